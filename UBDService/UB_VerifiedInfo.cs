using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_VerifiedInfo
/// </summary>
public class ub_VerifiedInfo
{
    public string userid;
    /// <summary>
    /// emailverify is a string; all fields start as null.
    /// </summary>
    public string emailverify;
    public string useraccount;  //useremail
    public string username; //nickname
	public ub_VerifiedInfo()
	{
	}
}

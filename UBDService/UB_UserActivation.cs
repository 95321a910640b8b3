using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_UserActivation
/// </summary>
public class ub_UserActivation
{
	/// <summary>
	/// All three fields are strings that start as null.
	/// </summary>
	public string userid;
	public string activekey;
    public string activationcode;
	public ub_UserActivation()
	{
	}
}

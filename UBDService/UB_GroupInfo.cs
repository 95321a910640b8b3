using System.Web;
using System.Xml.Serialization;


/// <summary>
/// Summary description for UB_GroupInfo
/// </summary>
public class ub_GroupInfo
{
	/// <summary>
	/// Nested owner and object records stay null unless assigned.
	/// </summary>
	public string groupid;
    public string groupname;
    public ub_UserInfo ownerinfo;
    public ub_ObjectInfo objectinfo;
    public ub_GroupInfo()
	{
	}
}

/*
 * Describes a guest with a sharecode valid until dateexpire, together with the owner's user info.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_GuestInfo
/// </summary>
public class ub_GuestInfo
{
    public int recindex;
    public string guestid;
    public string guestname;
    public string sharecode;
    public string dateexpire;
    public ub_UserInfo ownerinfo;
	public ub_GuestInfo()
	{
	}
}

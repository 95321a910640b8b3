/*
 * Describes a tracked object with identifier, nickname, icon, type, authcode and two VIP phones,
 * linked to its owner's ub_UserInfo and its ub_DeviceInfo.
 */
using System.Web;
using System.Xml.Serialization;


/// <summary>
/// Summary description for UB_ObjectInfo
/// </summary>
public class ub_ObjectInfo
{
	public string objectid;
    public string identifier;
    public string nickname;
	public string vipphone1;
    public string vipphone2;    
    public string uservipInherit;
    public string iconfile;
    public string objecttype;
    public string authcode;
    public ub_UserInfo ownerinfo;
    public ub_DeviceInfo deviceinfo;
    public string unreadcount;
    public ub_ObjectInfo()
	{
	}
}

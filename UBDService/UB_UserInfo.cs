/*
 * A user's account profile as strings: login, nickname, emails, time zone, two VIP phones,
 * pwdhelp, share code, device IMEI and serial, expiry flag and notification registration ID.
 */
using System.Web;
using System.Xml.Serialization;


/// <summary>
/// Summary description for UB_UserInfo
/// </summary>
public class ub_UserInfo
{
	public string userid;
    public string loginname;
    public string nickname;
    public string useremail;
    public string rescueemail;
    public string usertimezone;
    public string vipphone1;
    public string vipphone2;
    public string pwdhelp;
    public string sharecode;
    public string deviceimei;
    public string devicesno;
    public string isexpired;
    public string notifyregid;
    public ub_UserInfo()
	{
	}
}

using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_PushRegInfo
/// </summary>
public class ub_PushRegInfo
{
    public string pkpushid; //>0 is exists
    /// <summary>
    /// Every field, including the id and the enabled flag, is a string that starts as null.
    /// </summary>
    public string userid;
    public string devuuid;
    public string servicetype; //GCM, APNS
    public string senderid;
    public string regid;
    public string locale;
    public string enabled; //true, false
    public ub_PushRegInfo()
    {
    }
}

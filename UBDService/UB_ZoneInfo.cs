/*
 * A zone defined for a unit with its type, name and report mode, plus geometry and mode upload
 * fields and their UTC update and upload times.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_ZoneInfo
/// </summary>
public class ub_ZoneInfo
{
    public string zoneinfoid;
    public string unitid;
    public string zoneid;
    public string zonetype;
    public string zonename;
    public string reportmode;
    public string utcupdate;
    public string utcgeoupload;
    public string utcmodeupload;
    public string geoupload;
    public string modeupload;
    public ub_ZoneInfo()
    {
    }
}

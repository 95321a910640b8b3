using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_UnitInfo
/// </summary>
public class ub_UnitInfo
{
    /// <summary>
    /// recindex is the only int; numeric values such as vehiclestate, batteries and coordinates are
    /// carried as strings.
    /// </summary>
    public int recindex;
    public string lastposlogid;
    public string unitid;
    public string vehiclename;
    public string vehiclestate; //int
    public string hasobd;
    public string lastaccstate;
    public string eventcount;
    public string lastposdatetime;
    public string lastlocation;
    public string lastlatitude;
    public string lastlongitude;
    public string lastdirection;
    public string lastresource;//LBS Base Station ID OR Contents Of SMS OR WiFi
    public string ifonline;
    public string timezone;
    public string lastcarbattery;
    public string lastdevbattery;
    public string lastsatellite;
    public ub_UnitInfo()
    {
    }
}

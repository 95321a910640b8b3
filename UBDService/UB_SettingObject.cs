/*
 * Response envelope for device setting calls: a succ flag, error info, service key and record
 * counts. It carries one command job or a list of them, three ub_DeviceSettings members, zone info
 * and geometry lists, and a unit record.
 */
using System.Web;
using System.Xml.Serialization;
using System.Security.Cryptography;

/// <summary>
/// Summary description for UB_SettingObject
/// </summary>
public class UB_SettingObject
{
    public int succ;
    public ub_ErrorInfo errinfo;
    public string servicekey;

    public int totalRecords;
    public int recordCount;

    public ub_CommandJob commandJobInfo;    
    public ub_CommandJob[] commandJobList;

    public ub_DeviceSettings deviceSettings;
    public ub_DeviceSettings deviceDefSettings;
    public ub_DeviceSettings deviceWorkingSettings;
    
    
    public ub_ZoneInfo[] zoneInfoList;
    public ub_ZoneGeomentry[] zoneGeometryList;
    
    
    public ub_UnitInfo UnitInfo;
    

    public UB_SettingObject()
	{
	}
}

/*
 * Response envelope for account and asset management calls, with a succ flag, error info and
 * record counts. It holds single user, group, guest, object, device, zone, unit and maintenance
 * records and lists of objects, zones, geometries, track requests, maintenance entries, plants and
 * country codes. It also carries activation, verification and push registration data.
 */
using System.Web;
using System.Xml.Serialization;
using System.Security.Cryptography;

/// <summary>
/// Summary description for UB_ManageObject
/// </summary>
public class UB_ManageObject
{
    public int succ;          
    public ub_ErrorInfo errinfo;

    public int totalRecords;
    public int recordCount;        
    public ub_UserInfo userInfo;
    public ub_GroupInfo groupInfo;    
    public ub_GuestInfo guestInfo;
    public ub_ObjectInfo objectInfo;
    public ub_DeviceInfo deviceInfo;    
    public ub_ZoneInfo zoneInfo;    
    public ub_ZoneGeomentry zoneGeometry;

    public ub_UserActivation userActivation;
    public ub_VerifiedInfo userVerifedInfo;
    public ub_TrackRequest trackInfo;
    public ub_ObjectInfo[] objectList;
    public ub_ZoneInfo[] zoneInfoList;
    public ub_ZoneGeomentry[] zoneGeometryList;
    public ub_TrackRequest[] trackHistory;
    public ub_MaintenanceInfo[] maintenanceList;
    public ub_MaintenanceInfo maintenanceInfo;
    public string[] maintenancePlants;
  
    public ub_UnitInfo UnitInfo;
    public ub_CountryCode[] countrylist;

    public ub_PushRegInfo pushreginfo;


    public UB_ManageObject()
	{
	}
}

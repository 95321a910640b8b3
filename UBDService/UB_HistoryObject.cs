/*
 * Response envelope for history queries: a succ flag, error info, service key and record counts.
 * It carries arrays of track reports and vehicles, a trip summary, and event, track, speed,
 * mileage, temperature, RPM, voltage and fuel series typed from FMS_Service.
 */
using System.Web;
using FMS_Service;
using System.Xml.Serialization;
using System.Security.Cryptography;

/// <summary>
/// Summary description for UB_HistoryObject
/// </summary>
public class UB_HistoryObject
{
	public int succ;          /* 0 : all failed, 1 successful */
	public ub_ErrorInfo errinfo;
    public string servicekey;

    public int totalRecords;
    public int recordCount;

	public ub_TrackReport[] trackReport;
    public ub_UnitInfo[] vehicleList;

	
	public EventInfo2[] eventList;
	public TrackInfo2[] historyTrack;
	public TripInfo2 tripSummary;
	public SpeedInfo2[] historySpeed;
	public MileInfo2[] historyMile;	
	public TempInfo2[] historyTemp;
	public RpmInfo2[] historyRpm;
	public VoltInfo2[] historyVolt;
	public FuelInfo2[] historyFuel;

    public ub_UnitInfo UnitInfo;
	public UB_HistoryObject()
	{
	}
}

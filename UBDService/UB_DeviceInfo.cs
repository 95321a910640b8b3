/*
 * Describes a tracking device as strings: IMEI, serial number, model and type, the unit it belongs
 * to, SIM phone, frimware and notes.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_DeviceInfo
/// </summary>
public class ub_DeviceInfo
{
	public string deviceid;
    public string deviceimei;
    public string deviceserialno;
    public string devicemodel;
    public string unitid;
    public string devicetypeid;
    public string devicetype;
    public string devicesimphone;
    public string frimware;
    public string notes;
	public ub_DeviceInfo()
	{
    }
}

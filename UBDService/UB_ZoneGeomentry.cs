/*
 * One geometry entry of a zone for a unit: serialid, longitude, latitude, radius and tolerance,
 * all as strings.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_ZoneGeomentry
/// </summary>
public class ub_ZoneGeomentry
{
	public string zonegeoid;
    public string unitid;
    public string zoneid;
	public string serialid;
	public string longitude;
	public string latitude;
	public string radius;
    public string tolerance;
	public ub_ZoneGeomentry()
	{
	}
}

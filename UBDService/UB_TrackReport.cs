/*
 * One position report for a unit: time, longitude, latitude, report ID, speed, direction and
 * satellite as strings, with an integer recindex.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_TrackReport
/// </summary>
public class ub_TrackReport
{
    public int recindex;
    public string unitid;
    public string time;
    public string longitude;
    public string latitude;
    public string reportid;
    public string speed;
    public string direction;
    public string satellite;
    public ub_TrackReport()
	{
	}
}

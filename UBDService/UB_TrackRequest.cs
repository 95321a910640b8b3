/*
 * A tracking request for a unit by a user, with start and end times, interval, active flag, job
 * ID, trackminutes and track2now, all as strings.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for UB_TrackRequest
/// </summary>
public class ub_TrackRequest
{
	public string trackid; //>0 is exists
    public string unitid;
    public string userid;
	public string starttime;
    public string endtime;
	public string interval;
    public string active;
    public string jobid;
    public string trackminutes;
    public string track2now;
	public ub_TrackRequest()
	{
	}
}

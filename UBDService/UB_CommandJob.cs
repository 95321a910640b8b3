/*
 * Describes a command job for a unit and user as strings, with status, UTC times, send channel and
 * counts, plus its command items in commanditems.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for ub_commandJob
/// </summary>
public class ub_CommandJob
{
    public string unitid;
    public string userid;
    public string jobid;
    public string jobname;
    public string jobsuccess;
    public string jobstatus;
    public string utc_create;
    public string utc_expired;
    public string utc_close;
    public string sendchannel;
    public string commandcount;
    public string commandexecuted;
    public ub_CommandItem[] commanditems;
    public ub_CommandJob()
    {
    }
}

/*
 * Holds one command of a command job as strings: sequence, content, output IDs and UTC times for
 * creation, sending, expiry and closing.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for ub_commandItem
/// </summary>
public class ub_CommandItem
{
    public string commandid;
    public string commandseq;
    public string commandname;
    public string content;
    public string tempoutid;
    public string historyoutid;
    public string utc_create;
    public string utc_send;
    public string utc_expired;
    public string utc_close;
    public string success;
    public string status;    
    public ub_CommandItem()
    {
    }
}

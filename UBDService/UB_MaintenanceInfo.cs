/*
 * Records one maintenance job for a user's object as strings: the plan by days, mileage or date
 * with reminder thresholds, and the execution date, mileage, notes, plant, cost and currency.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for ub_MaintenanceInfo
/// </summary>
public class ub_MaintenanceInfo
{
    public string pkmaintid;
    public string userid;
    public string objectid;
    public string maintjob;
    public string plantype;
    public string plandays;
    public string planmileage;
    public string plandate;
    public string plandatefrom;
    public string reminddays;
    public string remindmileage;
    public string executedate;
    public string executmileage;
    public string executenotes;
    public string executeplant;
    public string executecost;
    public string executecostcurrency;
    public ub_MaintenanceInfo()
	{
	}
}

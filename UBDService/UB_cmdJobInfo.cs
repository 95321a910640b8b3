/*
 * Maps a ubc_cmdjob value to its command keyword by indexing a fixed string table.
 */
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Summary description for ub_cmdJobInfo
/// </summary>
public class ub_cmdJobInfo
{
    /// <summary>
    /// Slot 0 is empty so enum values index directly: cmdBackupPhone (9) gives "SMSLST,2" and
    /// cmdGuestPhone (12) gives the "ICL," prefix.
    /// </summary>
    private string[] Jobs ={"","POWER",
										"POWEREN",
                                        "IMPDET",
                                        "IMPEN",
                                        "OBDALRT",
                                        "OBDRPM",
                                        "OBDECT",
                                        "SMSLST,1",
                                        "SMSLST,2",
                                        "ICL,5", 
                                        "ICL,6", 
										"ICL,"//prefix
        };
    public string jobname;
    public string jobdesc;
    /// <summary>
    /// Values outside 0 to 12 throw IndexOutOfRangeException.
    /// </summary>
    public string getJobName(ubc_cmdjob eindex)
    {
        return Jobs[(int)eindex];
    }
}

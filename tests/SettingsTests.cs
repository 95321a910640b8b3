/*
 * Drives the device-settings handler methods against a freshly registered unit and checks both the
 * stored setting and the command job it queues. H, Succ, NewUnit, Job and Db come from
 * ZoneCommandTests through the static using. Set wraps each setter call, checking the stored
 * parameters and the waiting status before returning the job text, so most tests compare only that
 * string. One test marks a job done directly in UB_CommandItem, so the service then reports a
 * working setting beside the pending one.
 */
using System.Linq;
using System.Text.Json.Nodes;
using MySqlConnector;
using Xunit;
using static ZoneCommandTests;

/// <summary>Device settings, notifications and phone lists (issue 9).</summary>
public class SettingsTests
{
    /// <summary>Calls a setter; checks the stored setting's parameters and returns its queued job ("JobName:cmd|...").</summary>
    static string Set(string unit, string user, string method, string part, string pars, params (string, string)[] args)
    {
        var r = H(method, args.Append(("unitid", unit)).Append(("userid", user)).ToArray());
        Assert.Equal(1, Succ(r));
        var s = r["deviceSettings"][part];
        // The number of parameters compared comes from the commas in the expected string:
        // "11800,15,9000,15,3600,15" has five commas, so par1 to par6 are read and rejoined. A
        // missing parN casts to null and joins as an empty field, so the comparison fails instead
        // of throwing.
        Assert.Equal(pars, string.Join(",", Enumerable.Range(1, pars.Count(ch => ch == ',') + 1).Select(i => (string)s["par" + i])));
        Assert.Equal("0", (string)s["cmdstatus"]); // WAIT: queued for the device
        // The setting names one command item, and Job resolves it to its whole job, listing every
        // item in CommandSeq order.
        return Job((string)s["cmditemid"], true);
    }

    [Fact]
    public void DefaultAndWorkingSettingsAreRead()
    {
        var def = H("getDefDeviceSettings", ("protoid", "1"))["deviceDefSettings"];
        Assert.Equal(("15", "3600", "4000", "1"), ((string)def["PowerParameter"]["par2"], (string)def["PowerParameter"]["par5"],
            (string)def["OBDParameterRPM"]["par1"], (string)def["SubordinatePhone"]["par3"]));

        var (user, unit) = NewUnit();
        var fresh = H("getDeviceSettings", ("unitid", unit));
        Assert.Equal((1, "11500"), (Succ(fresh), (string)fresh["deviceDefSettings"]["PowerParameter"]["par1"])); // the unit's protocol
        // The ?? makes the check require both keys to be absent: a new unit has neither a pending
        // nor a working setting.
        Assert.Null(fresh["deviceSettings"] ?? fresh["deviceWorkingSettings"]);

        string item = (string)H("setImpactParameters", ("unitid", unit), ("userid", user), ("threshold", "7"))["deviceSettings"]["ImpactParameter"]["cmditemid"];
        using (var con = new MySqlConnection(Db))
        {   // the gateway reports the job executed
            con.Open();
            // Marks every item of the impact job done, with status 10 and success 1. The subquery
            // is wrapped in the derived table x because MySQL and MariaDB refuse a subquery on the
            // same table an UPDATE changes.
            new MySqlCommand("UPDATE UB_CommandItem SET Status = 10, Success = 1 WHERE FK_JobID = (SELECT FK_JobID FROM "
                + "(SELECT FK_JobID FROM UB_CommandItem WHERE PK_CommandItemID = " + int.Parse(item) + ") x)", con).ExecuteNonQuery();
        }
        // A second set after the first job has completed: the reads below expect 9 as the pending
        // setting and the completed 7 as the working one.
        H("setImpactParameters", ("unitid", unit), ("userid", user), ("threshold", "9"));
        var read = H("getDeviceSettings", ("unitid", unit), ("cmdname", "IMPDET"));
        Assert.Equal(("9", "0"), ((string)read["deviceSettings"]["ImpactParameter"]["par1"], (string)read["deviceSettings"]["ImpactParameter"]["cmdstatus"]));
        Assert.Equal(("7", "10"), ((string)read["deviceWorkingSettings"]["ImpactParameter"]["par1"], (string)read["deviceWorkingSettings"]["ImpactParameter"]["cmdstatus"]));

        var unknown = H("getDeviceSettings", ("unitid", "999999999"));
        Assert.Equal(0, (int)unknown["recordCount"]);
        Assert.Null(unknown["deviceDefSettings"] ?? unknown["deviceSettings"]);
        Assert.Equal(0, Succ(H("setPowerParameters", ("unitid", "999999999"), ("userid", user), ("mplow", "11800"), ("mplost", "9000"))));
    }

    [Fact]
    public void PowerSettingsAreStoredAndQueued()
    {
        var (user, unit) = NewUnit();
        Assert.Equal("POWER:AT$POWER=11800,15,9000,15,3600,15|SAVE",
            Set(unit, user, "setPowerParameters", "PowerParameter", "11800,15,9000,15,3600,15", ("mplow", "11800"), ("mplost", "9000")));
        // Option 0 gives the _DISABLE job name, and the job also carries AT$BBCTRL=0. The stored
        // setting has four parameters, while AT$POWEREN takes three.
        Assert.Equal("POWEREN_DISABLE:AT$POWEREN=0,1,3|AT$BBCTRL=0|SAVE", Set(unit, user, "setPowerNotify", "PowerNotify", "0,1,3,0", ("option", "0")));
    }

    [Fact]
    public void ImpactSettingsAreStoredAndQueued()
    {
        var (user, unit) = NewUnit();
        Assert.Equal("IMPDET:AT$IMPDET=5|SAVE", Set(unit, user, "setImpactParameters", "ImpactParameter", "5", ("threshold", "5")));
        Assert.Equal("IMPEN_ENABLE:AT$IMPEN=1,3|SAVE", Set(unit, user, "setImpactNotify", "ImpactNotify", "1,3", ("option", "1")));
    }

    [Fact]
    public void DriveNotifyIsStoredAndQueued()
    {
        var (user, unit) = NewUnit();
        Assert.Equal("IGNEN_DISABLE:AT$IGNEN=0,3|SAVE", Set(unit, user, "setDriveNotify", "DriveNotify", "0,3", ("option", "0")));
    }

    [Fact]
    public void ObdSettingsAreStoredAndQueued()
    {
        var (user, unit) = NewUnit();
        Assert.Equal("OBDRPM:AT$OBDRPM=4500,10|SAVE", Set(unit, user, "setOBDRPM", "OBDParameterRPM", "4500,10", ("rpm", "4500")));
        Assert.Equal("OBDECT:AT$OBDECT=110,10|SAVE", Set(unit, user, "setOBDECT", "OBDParameterECT", "110,10", ("ect", "110")));
        Assert.Equal("OBDALRT_ENABLE:AT$OBDALRT=1,3|SAVE", Set(unit, user, "setOBDNotify", "OBDNotify", "1,3", ("option", "1")));
    }

    [Fact]
    public void PhoneListsAreStoredAndQueued()
    {
        var (user, unit) = NewUnit();
        // The number is stored as given, dashes included, but the queued command carries it
        // without them: 0912-345-678 becomes 0912345678.
        Assert.Equal("SMSLST,1:AT$SMSLST=1,0912345678,1,0|SAVE", Set(unit, user, "setPrimaryPhone", "OwnerPhone", "0912-345-678,1,0", ("phone", "0912-345-678")));
        // Clearing stores 0 in place of the number and keeps the list's two trailing flags: 1,0
        // for the owner and backup lists, 0,1 for the subordinate list.
        Assert.Equal("SMSLST,1:AT$SMSLST=1,0,1,0|SAVE", Set(unit, user, "clearPrimaryPhone", "OwnerPhone", "0,1,0"));
        Assert.Equal("SMSLST,2:AT$SMSLST=2,0922000111,1,0|SAVE", Set(unit, user, "setBackupPhone", "BackupPhone", "0922000111,1,0", ("phone", "0922000111")));
        Assert.Equal("SMSLST,2:AT$SMSLST=2,0,1,0|SAVE", Set(unit, user, "clearBackupPhone", "BackupPhone", "0,1,0"));
        Assert.Equal("SMSLST,3:AT$SMSLST=3,0933000222,0,1|SAVE", Set(unit, user, "setSubordinatePhone", "SubordinatePhone", "0933000222,0,1", ("phone", "0933000222")));
        Assert.Equal("SMSLST,3:AT$SMSLST=3,0,0,1|SAVE", Set(unit, user, "clearSubordinatePhone", "SubordinatePhone", "0,0,1"));

        // Each role phone is also on the incoming call list (ICL 6/5/4); guests take the free places 1..3.
        string Guests(JsonNode r) => string.Join(",", r["deviceSettings"]["Guests"].AsArray().Select(g => g["commandkey"] + "=" + g["par1"]));
        // Guests renders each entry as commandkey=par1 in reply order. Places 4 to 6 read 0
        // because the role phones were cleared just above, and the first guest takes place 1.
        var add = H("addGuestPhone", ("unitid", unit), ("userid", user), ("phone", "0955111222"));
        Assert.Equal("1=0955111222,4=0,5=0,6=0", Guests(add));
        // With no iclgp given, the group configuration value in the job is 0.
        Assert.Equal("ICL,1:AT$ICL=1,0955111222|AT$ICLGPCFG=254,0|SAVE", Job((string)add["deviceSettings"]["Guests"][0]["cmditemid"], true));
        var second = H("addGuestPhone", ("unitid", unit), ("userid", user), ("phone", "0955333444"), ("iclgp", "1,1"));
        Assert.Equal("1=0955111222,2=0955333444,4=0,5=0,6=0", Guests(second));
        Assert.Equal("ICL,2:AT$ICL=2,0955333444|AT$ICLGPCFG=254,2|SAVE", Job((string)second["deviceSettings"]["Guests"][1]["cmditemid"], true)); // guest 2 on: bit 1
        // Deleting place 1 writes 0 there but leaves guest 2 in place 2. The job keeps the
        // configuration value 2 set by the second guest.
        var del = H("delGuestPhone", ("unitid", unit), ("userid", user), ("index", "1"));
        Assert.Equal("1=0,2=0955333444,4=0,5=0,6=0", Guests(del));
        Assert.Equal("ICL,1:AT$ICL=1,0|AT$ICLGPCFG=254,2|SAVE", Job((string)del["deviceSettings"]["Guests"][0]["cmditemid"], true));
    }
}

/*
 * Exercises geofence zones and command jobs through the handler, and holds the helpers that
 * SettingsTests imports statically. H builds the handler query from name-value tuples and parses
 * the JSON reply. NewUnit registers a protocol-1 UCAN product and an owner tied to it, then adds
 * the product as an object; Job reads a queued job back from the database. AddZones gives a unit
 * one circle and one three-point polygon, which the tests read back, change, upload as an AT
 * command job, cancel and delete, checking that another unit's user gets succ 0.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using MySqlConnector;
using Xunit;

/// <summary>Geofence zones and device command jobs (issue 8), through the handler as the app calls it.</summary>
public class ZoneCommandTests
{
    /// <summary>
    /// Values must not be null, since Uri.EscapeDataString rejects null; Sites.Call, by contrast,
    /// maps null to an empty string.
    /// </summary>
    internal static JsonNode H(string method, params (string, string)[] args) => JsonNode.Parse(Sites.Get(Sites.Handler
        + "?method=" + method + string.Concat(args.Select(a => "&" + a.Item1 + "=" + Uri.EscapeDataString(a.Item2)))));

    internal static int Succ(JsonNode n) => (int)n["succ"];

    internal const string Db = "Server=127.0.0.1;User ID=tracking;Password=tracking;Database=tracking";

    /// <summary>A new owner with a new UCAN device added as an object: (userid, unitid).</summary>
    internal static (string user, string unit) NewUnit()
    {
        // The same 12-character GUID slice keeps the IMEI, serial, user name and e-mail distinct
        // for each call.
        string s = Guid.NewGuid().ToString("N").Substring(0, 12), imei = "35" + s, serial = "SN" + s;
        H("regUBProduct", ("imei", imei), ("serino", serial), ("devtype", "UCAN"), ("firmware", "1.0"),
            ("hasbattery", "1"), ("notes", ""), ("protoid", "1"));
        // The owner is created with the product's IMEI and serial, and the same pair names the
        // product again in addObjectAsOwner.
        string user = (string)H("addUserAsOwner", ("username", "zc" + s), ("nickname", "zc"), ("pwd1", "pw" + s),
            ("email", "zc" + s + "@example.com"), ("imei", imei), ("serialno", serial))["userInfo"]["userid"];
        var obj = H("addObjectAsOwner", ("userid", user), ("devicename", "car" + s), ("imei", imei),
            ("serialno", serial), ("unitphone", "0911000000"));
        return (user, (string)obj["objectInfo"]["deviceinfo"]["unitid"]);
    }

    /// <summary>A queued job as the gateway reads it: "JobName:cmd|cmd|..." (by job id or by an item).</summary>
    internal static string Job(string id, bool byItem = false)
    {
        using var con = new MySqlConnection(Db);
        con.Open();
        // With byItem set, the subquery first finds the item's job, so any item id yields the
        // whole job; items are joined with | in CommandSeq order.
        var cmd = new MySqlCommand("SELECT j.JobName, i.Content FROM UB_CommandItem i JOIN UB_CommandJob j ON j.PK_JobID = i.FK_JobID"
            + " WHERE j.PK_JobID = " + (byItem ? "(SELECT FK_JobID FROM UB_CommandItem WHERE PK_CommandItemID = @id)" : "@id")
            + " ORDER BY i.CommandSeq", con);
        cmd.Parameters.AddWithValue("@id", int.Parse(id));
        using var r = cmd.ExecuteReader();
        string name = null, cmds = null;
        // Each row repeats the job name. With no rows, both values stay null and the result is
        // just ":".
        while (r.Read()) { name = r.GetString(0); cmds = cmds == null ? r.GetString(1) : cmds + "|" + r.GetString(1); }
        return name + ":" + cmds;
    }

    static (string circle, string poly) AddZones(string user, string unit)
    {
        // zoneid 0 asks for a new zone; the reply's zoneInfo carries the id given to it.
        var c = H("addUnitCircleZone", ("userid", user), ("unitid", unit), ("zoneid", "0"), ("zonename", "Home"),
            ("reportmode", "3"), ("latitude", "25.0330"), ("longitude", "121.5654"), ("radius", "500"));
        var p = H("addUnitPolyZone", ("userid", user), ("unitid", unit), ("zoneid", "0"), ("zonename", "Office"),
            ("reportmode", "1"), ("npoints", "3"), ("geostring", "25.04,121.50;25.05,121.52;-25.03,121.53"));
        Assert.Equal((1, 1), (Succ(c), Succ(p)));
        return ((string)c["zoneInfo"]["zoneid"], (string)p["zoneInfo"]["zoneid"]);
    }

    static JsonArray Geometry(string unit, string zone) => H("getZoneGeometry", ("unitid", unit), ("zoneid", zone))["zoneGeometryList"]?.AsArray();

    [Fact]
    public void ZonesAreStoredReadChangedAndDeleted()
    {
        var (user, unit) = NewUnit();
        var (circle, poly) = AddZones(user, unit);

        var zones = H("getUnitZones", ("unitid", unit))["zoneInfoList"].AsArray();
        Assert.Equal("Home:Circle:3,Office:Polygon:1", string.Join(",", zones.Select(z => z["zonename"] + ":" + z["zonetype"] + ":" + z["reportmode"])));
        var c = Geometry(unit, circle).Single();
        // Compared as decimals, so the sent 25.0330 matches however many trailing zeros come back.
        Assert.Equal((25.033m, 121.5654m, "500"), (decimal.Parse((string)c["latitude"]), decimal.Parse((string)c["longitude"]), (string)c["radius"]));
        // Points are numbered by serialid from 0 in input order. Formatting with 0.## drops
        // trailing zeros, so the sent 121.50 reads back as 121.5.
        Assert.Equal("0:25.04:121.5,1:25.05:121.52,2:-25.03:121.53", string.Join(",", Geometry(unit, poly)
            .Select(g => g["serialid"] + ":" + decimal.Parse((string)g["latitude"]).ToString("0.##") + ":" + decimal.Parse((string)g["longitude"]).ToString("0.##"))));

        // The change is made over SOAP and read through the handler, so both must reach the same
        // stored zone.
        var report = Sites.Call("UBDService.asmx", "UB_setUnitZoneReport", ("servicekey", "ST_UB"), ("unitid", unit), ("zoneid", circle), ("reportmode", "2"));
        Assert.Equal("1", (string)report.Element(Sites.Ns + "succ"));
        Assert.Equal("2", (string)H("getZoneInfo", ("unitid", unit), ("zoneid", circle))["zoneInfoList"][0]["reportmode"]);

        // A zone of another unit: not read, not deleted; nor may another unit's user add zones here.
        var (user2, unit2) = NewUnit();
        Assert.Equal(0, Succ(H("getZoneInfo", ("unitid", unit2), ("zoneid", circle))));
        Assert.Equal(0, Succ(H("getZoneGeometry", ("unitid", unit2), ("zoneid", circle))));
        Assert.Equal(0, Succ(H("delUnitZone", ("unitid", unit2), ("zoneid", circle))));
        Assert.Equal(0, Succ(H("addUnitCircleZone", ("userid", user2), ("unitid", unit), ("zoneid", "0"), ("zonename", "X"),
            ("reportmode", "3"), ("latitude", "25"), ("longitude", "121"), ("radius", "500"))));

        // Only the zone's own unit may delete it, and reading it afterwards fails.
        Assert.Equal(1, Succ(H("delUnitZone", ("unitid", unit), ("zoneid", circle))));
        Assert.Equal(0, Succ(H("getZoneInfo", ("unitid", unit), ("zoneid", circle))));
    }

    [Fact]
    public void UploadQueuesTheAtCommandsOfTheStoredZones()
    {
        var (user, unit) = NewUnit();
        var (circle, poly) = AddZones(user, unit);
        var c = Geometry(unit, circle).Single();
        // The polygon lines are built from the geometry exactly as returned, so the expected job
        // does not fix a number format.
        var points = Geometry(unit, poly).Select(g => "AT$GF=1," + g["serialid"] + "," + g["latitude"] + "," + g["longitude"]);

        var up = H("uploadUnitZones", ("unitid", unit), ("userid", user));
        Assert.Equal(1, Succ(up));
        var job = up["commandJobInfo"];
        // commandcount 10 equals the commands expected below: four fixed lines, three polygon
        // points and three more fixed lines.
        Assert.Equal(("GF", "0", "10"), ((string)job["jobname"], (string)job["jobstatus"], (string)job["commandcount"]));
        Assert.Equal("GF:AT$GF=-1|AT$GF=0,-1,1,3,100,450,550|AT$GF=0," + c["latitude"] + "," + c["longitude"]
            + "|AT$GF=1,-1,2,3,100,3|" + string.Join("|", points) + "|AT$GF=-2|AT$GFEN=0,3,3|AT$GFEN=1,1,3", Job((string)job["jobid"]));
        var zones = H("getUnitZones", ("unitid", unit));
        Assert.Equal((string)job["jobid"], (string)zones["commandJobInfo"]["jobid"]);
        // getUnitZones reports the same job, and its items' contents rebuild the exact text that
        // Job reads from the database.
        Assert.Equal(Job((string)job["jobid"]), "GF:" + string.Join("|", zones["commandJobInfo"]["commanditems"].AsArray().Select(i => (string)i["content"])));
        // Every stored zone is flagged as uploaded once the job is queued.
        Assert.All(zones["zoneInfoList"].AsArray(), z => Assert.Equal("true", (string)z["geoupload"]));
    }

    [Fact]
    public void CancellingStopsTheWaitingUploadJobOnlyOnce()
    {
        var (user, unit) = NewUnit();
        AddZones(user, unit);
        Assert.Null(H("cancelGFUploadJob", ("unitid", unit), ("userid", user))["commandJobInfo"]); // no job yet

        H("uploadUnitZones", ("unitid", unit), ("userid", user));
        var cancel = H("cancelGFUploadJob", ("unitid", unit), ("userid", user));
        // The cancel returns the waiting GF job with jobstatus 9.
        Assert.Equal((1, "GF", "9"), (Succ(cancel), (string)cancel["commandJobInfo"]["jobname"], (string)cancel["commandJobInfo"]["jobstatus"]));
        Assert.Equal(0, Succ(H("cancelGFUploadJob", ("unitid", unit), ("userid", user)))); // no job waits

        H("uploadUnitZones", ("unitid", unit), ("userid", user));
        // A new upload queues another GF job, which cancelUploadJob stops by job name, and
        // likewise only once.
        cancel = H("cancelUploadJob", ("unitid", unit), ("userid", user), ("jobname", "GF"));
        Assert.Equal((1, "9"), (Succ(cancel), (string)cancel["commandJobInfo"]["jobstatus"]));
        Assert.Equal(0, Succ(H("cancelUploadJob", ("unitid", unit), ("userid", user), ("jobname", "GF"))));
    }

    [Fact]
    public void ConnectionTryAndAtCommandsAreQueuedAsJobs()
    {
        var (user, unit) = NewUnit();
        var tryjob = H("tryDeviceConnection", ("unitid", unit), ("userid", user));
        Assert.Equal(1, Succ(tryjob));
        // A connection try queues a single command, so the job text has no | separator.
        Assert.Equal("tryDeviceConnection:AT$VERSION", Job((string)tryjob["commandJobInfo"]["jobid"]));

        // sendsave 1 adds a SAVE command after the given one; sendsave 0 queues the given command
        // alone.
        foreach (var (save, expected) in new[] { ("1", "sendATCommand:AT$TEST=1|SAVE"), ("0", "sendATCommand:AT$TEST=1") })
        {
            var r = Sites.Call("UBDService.asmx", "UB_sendATCommand", ("servicekey", "ST_UB"), ("unitid", unit), ("userid", user),
                ("commandstr", "AT$TEST=1"), ("sendsave", save));
            Assert.Equal("1", (string)r.Element(Sites.Ns + "succ"));
            Assert.Equal(expected, Job((string)r.Element(Sites.Ns + "commandJobInfo").Element(Sites.Ns + "jobid")));
        }
        // An unknown unit gets no job.
        Assert.Equal(0, Succ(H("tryDeviceConnection", ("unitid", "999999999"), ("userid", user))));
    }
}

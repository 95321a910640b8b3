/*
 * Tests the tracking handler methods against rows written straight into the database as the device
 * gateway would write them. Each test creates its own owner and unit with NewObject, then inserts
 * positions with Pos and events with Event. Both go through Exec, which opens a connection per
 * statement and returns the new row id. T turns minute offsets from Now into GMT time strings, so
 * the queried spans line up with the inserted rows. History reads track requests back over SOAP
 * instead of the handler.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using MySqlConnector;
using Xunit;

/// <summary>Track requests, last state, history, trips and messages (db/50_tracking.sql), on rows
/// that the tests insert as the device gateway would. Times are GMT.</summary>
public class TrackingTests
{
    /// <summary>
    /// Strips the seconds so that every time from T ends in :00; the fraction of a second remains,
    /// but T's format drops it.
    /// </summary>
    static readonly DateTime Now = DateTime.UtcNow.AddSeconds(-DateTime.UtcNow.Second);

    [Fact]
    public void TrackRequestsAreAddedListedCancelledAndDeleted()
    {
        var (user, _, unit) = NewObject();
        var (stranger, _, _) = NewObject();
        var add = H("addTrack", "userid", user, "unitid", unit, "time", "30", "interval", "60");
        Assert.Equal(1, (int)add["succ"]);
        string id = S(add["trackInfo"]["trackid"]);
        Assert.Equal("1", S(add["trackInfo"]["active"]));
        Assert.Equal(0, (int)H("addTrack", "userid", stranger, "unitid", unit, "time", "30", "interval", "60")["succ"]);

        var list = History(unit).Elements(Sites.Ns + "ub_TrackRequest").Single();
        Assert.Equal(id, (string)list.Element(Sites.Ns + "trackid"));
        Assert.Equal("30", (string)list.Element(Sites.Ns + "trackminutes"));

        Assert.Equal(0, (int)H("cancelTrack", "userid", stranger, "unitid", unit, "trackid", id)["succ"]);
        Assert.Equal(1, (int)H("cancelTrack", "userid", user, "unitid", unit, "trackid", id)["succ"]);
        // Cancelling keeps the request listed with active 0; only delTrack removes it.
        Assert.Equal("0", (string)History(unit).Descendants(Sites.Ns + "active").Single());
        Assert.Equal(1, (int)H("delTrack", "userid", user, "unitid", unit, "trackid", id)["succ"]);
        // History returns a childless element also when the reply has no trackHistory element, so
        // this check passes in both cases.
        Assert.Empty(History(unit).Elements());
    }

    [Fact]
    public void TrackReportListsThePositionsOfTheSpan()
    {
        var (_, _, unit) = NewObject();
        // Positions at 50, 10 and 5 minutes ago with speeds 20, 30 and 40. The span from -20 to 0
        // holds only the last two.
        Pos(unit, -50, 1, 0, 20);
        Pos(unit, -10, 2, 0, 30);
        Pos(unit, -5, 3, 0, 40);
        var rep = H("getTrackReport", "unitid", unit, "sdate", T(-20), "edate", T(0));
        Assert.Equal(2, (int)rep["recordCount"]);
        Assert.Equal(new[] { "30", "40" }, rep["trackReport"].AsArray().Select(r => S(r["speed"])));
        // A span covering only the last 4 minutes holds no position and yields error code 1013
        // rather than an empty list.
        Assert.Equal("1013", S(H("getTrackReport", "unitid", unit, "sdate", T(-4), "edate", T(0))["errinfo"]["errcode"]));
    }

    [Fact]
    public void LastStateAndLastTripComeFromTheNewestPositionAndTrip()
    {
        var (_, _, unit) = NewObject();
        Pos(unit, -120, 1, 0, 50);
        Pos(unit, -20, 2, 1, 0, report: 11);
        Pos(unit, -10, 3, 1, 60);
        Event(Pos(unit, -2, 4, 1, 0, 12.5), unit, 5);
        Exec($"INSERT INTO UB_Trip (FK_UnitID, UTC_TripStart) VALUES ({unit}, '{T(-20)}')");

        var car = H("getLastVehicleInfo", "unitid", unit)["vehicleList"][0];
        // The newest position is n 4 at -2 minutes, which gives latitude 24.004 and battery 12.5.
        // Its single event gives eventcount 1.
        Assert.Equal("24.004", S(car["lastlatitude"]));
        Assert.Equal("1", S(car["ifonline"]));
        Assert.Equal("2", S(car["vehiclestate"]));
        Assert.Equal("12.5", S(car["lastcarbattery"]));
        Assert.Equal("1", S(car["eventcount"]));

        var trip = H("getLastTripReport", "unitid", unit);
        // The report holds the positions from the trip start on: report 11 at -20, then report 0
        // at -10 and at -2. The position at -120 falls before the trip.
        Assert.Equal(new[] { "11", "0", "0" }, trip["trackReport"].AsArray().Select(r => S(r["reportid"])));
        Assert.Equal(unit, S(trip["UnitInfo"]["unitid"]));
    }

    [Fact]
    public void HistoryTrackReadsRecentAndOlderSpans()
    {
        var (_, _, unit) = NewObject();
        Pos(unit, -30, 1, 1, 40, mileage: 10);
        Pos(unit, -29, 2, 1, 40, mileage: 11);
        // Three days back, outside the recent span, so it is read with getTrackHistory over -4330
        // to -4300.
        Pos(unit, -4320, 3, 1, 30);
        var recent = H("getHistoryTrack", "unitid", unit, "sdate", T(-60), "edate", T(0));
        Assert.Equal(new[] { "24.001", "24.002" }, recent["historyTrack"].AsArray().Select(r => S(r["latitude"])));
        var older = H("getTrackHistory", "unitid", unit, "sdate", T(-4330), "edate", T(-4300));
        Assert.Equal("24.003", S(older["historyTrack"].AsArray().Single()["latitude"]));
    }

    [Fact]
    public void TripSummaryAddsUpMileageDriveIdleAndEvents()
    {
        var (_, _, unit) = NewObject();
        Pos(unit, -10, 1, 1, 0, mileage: 100);
        Pos(unit, -8, 2, 1, 0, mileage: 100);
        Pos(unit, -7, 3, 1, 72, mileage: 101.5);
        Event(Pos(unit, -6, 4, 1, 55, mileage: 102.5), unit, 2);
        var sum = H("getTripSummary", "unitid", unit, "sdate", T(-15), "edate", T(0))["tripSummary"];
        // The expected 2.5 is the rise from the first reading, 100, to the last, 102.5.
        Assert.Equal("2.5", S(sum["mileagekm"]));
        Assert.Equal("72", S(sum["speedmax"]));
        Assert.Equal("4", S(sum["drivetime"]));
        Assert.Equal("3", S(sum["idletime"]));
        Assert.Equal("1", S(sum["eventcount"]));
    }

    [Fact]
    public void MessagesAreListedAndAReadOneLeavesTheUnreadList()
    {
        var (user, _, unit) = NewObject();
        var (stranger, _, _) = NewObject();
        Pos(unit, -40, 1, 1, 10);
        long a = Pos(unit, -30, 2, 1, 0), b = Pos(unit, -20, 3, 1, 0);
        Event(a, unit, 2);
        Event(b, unit, 3);
        var list = H("getMessageList", "userid", user, "unitid", unit, "startdt", T(-60), "hours", "1");
        // Newest first: b at -20 comes before a at -30. The position at -40 has no event and is
        // not listed.
        Assert.Equal(new[] { b, a }, list["eventList"].AsArray().Select(m => (long)m["poslogid"]));
        var empty = H("getMessageList", "userid", user, "unitid", unit, "startdt", T(-60), "hours", "0");
        Assert.Equal(1, (int)empty["succ"]);
        Assert.Equal(0, (int)empty["recordCount"]);
        Assert.Equal(0, (int)H("getMessageList", "userid", stranger, "unitid", unit, "startdt", T(-60), "hours", "1")["succ"]);

        var read = H("setMessageRead", "userid", user, "poslogid", a.ToString());
        Assert.Equal(1, (int)read["eventList"][0]["messageread"]);
        Assert.Equal(0, (int)H("setMessageRead", "userid", stranger, "poslogid", b.ToString())["succ"]);
        var unread = H("getUnreadMessageList", "userid", user, "unitid", unit, "days", "1");
        Assert.Equal(new[] { b }, unread["eventList"].AsArray().Select(m => (long)m["poslogid"]));
    }

    /// <summary>
    /// Reads track requests from an hour before Now to an hour after. If the reply has no
    /// trackHistory element, an empty element named none is returned, so Elements yields nothing.
    /// </summary>
    static System.Xml.Linq.XElement History(string unit) =>
        Sites.Call("UBDService.asmx", "UB_getTrackHistory", ("servicekey", "ST_UB"), ("unitid", unit),
            ("startdt", T(-60)), ("enddt", T(60))).Element(Sites.Ns + "trackHistory") ?? new System.Xml.Linq.XElement("none");

    internal static string T(int minutes) => Now.AddMinutes(minutes).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
    internal static string S(JsonNode n) => n?.ToString();

    internal static JsonNode H(string method, params string[] kv)
    {
        // kv alternates names and values. Integer halving drops an odd trailing name, and only the
        // values are escaped.
        var q = string.Concat(Enumerable.Range(0, kv.Length / 2).Select(i => "&" + kv[2 * i] + "=" + Uri.EscapeDataString(kv[2 * i + 1])));
        return JsonNode.Parse(Sites.Get(Sites.Handler + "?method=" + method + q));
    }

    /// <summary>A new owner with a new product added as his object: (userid, objectid, unitid).</summary>
    internal static (string, string, string) NewObject()
    {
        // A 12-character slice of a new GUID keeps the user name, e-mail, IMEI and serial distinct
        // for each call.
        string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
        var user = H("addUserAsOwner", "username", "u" + tag, "nickname", "n" + tag, "pwd1", "pw" + tag, "email", tag + "@example.com", "imei", "", "serialno", "");
        string userid = S(user["userInfo"]["userid"]);
        // The user is created with an empty imei and serialno. The product, registered with
        // protocol 2, is tied to the user only by addObjectAsOwner.
        H("regUBProduct", "imei", "i" + tag, "serino", "s" + tag, "devtype", "UGO", "firmware", "1", "hasbattery", "1", "notes", "", "protoid", "2");
        var obj = H("addObjectAsOwner", "userid", userid, "devicename", "car" + tag, "imei", "i" + tag, "serialno", "s" + tag, "unitphone", "", "iconname", "car");
        return (userid, S(obj["objectInfo"]["objectid"]), S(obj["objectInfo"]["deviceinfo"]["unitid"]));
    }

    static long Pos(string unit, int minutes, int n, int acc, int speed, double? battery = null, int report = 0, double? mileage = null) =>
        Exec("INSERT INTO UB_PositionLog (FK_UnitID, PositionDateTime, UTC_Sync, Latitude, Longitude, Speed, ReportID, ACCState, Analoginput1, Mileage)"
            + $" VALUES ({unit}, '{T(minutes)}', UTC_TIMESTAMP(), ({24000 + n} / 1000), 121.5, {speed}, {report}, {acc}, @b, @m)", battery, mileage);

    static void Event(long poslogid, string unit, int report) =>
        Exec($"INSERT INTO UB_EventLog (FK_PositionLogID, FK_UnitID, ReportID, EventMessage) VALUES ({poslogid}, {unit}, {report}, 'event {report}')");

    static long Exec(string sql, object b = null, object m = null)
    {
        using var con = new MySqlConnection("Server=127.0.0.1;User ID=tracking;Password=tracking;Database=tracking");
        con.Open();
        using var cmd = new MySqlCommand(sql, con);
        cmd.Parameters.AddWithValue("@b", b);
        cmd.Parameters.AddWithValue("@m", m);
        cmd.ExecuteNonQuery();
        // LastInsertedId is the id of the row just inserted; Pos returns it, and Event takes it as
        // the poslogid.
        return cmd.LastInsertedId;
    }
}

/*
 * Covers extra country codes, push client registration and the push pipeline end to end. NewObject
 * creates an owner with one object and returns its user and unit ids. Event writes a position and
 * an event row straight into MySQL, and Push calls PushNotificationTest on UBDService.asmx with a
 * democase. The event test runs the cases in order: case 1 queues log rows for a position and
 * returns their ids, case 2 sends those queued ids through the relay, and case 3 queues and sends
 * in one call. Query, Scalar, Text and Exec open a connection per statement.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using MySqlConnector;
using Xunit;

/// <summary>Extra country codes, push registrations and push sending (db/70_push.sql, DBinfo.cs GCM)
/// through the push relay stand-in (stubs/PushRelay, the service's PushServiceURL). Positions and
/// events are inserted as the device gateway would.</summary>
public class PushTests
{
    [Fact]
    public void ExtraCountryCodesAreAddedAndListed()
    {
        var (user, _) = NewObject();
        // The apostrophes in the name come back unchanged in the list.
        var first = H("addExtraCountryCode", "code", "886", "name", "Taiwan 'ROC'", "userid", user);
        Assert.Equal(1, (int)first["succ"]);
        H("addExtraCountryCode", "code", "81", "name", "Japan", "userid", user);
        var list = H("getExtraCountryCode", "userid", user);
        Assert.Equal(2, (int)list["recordCount"]);
        // The list keeps insertion order, and use reads 1 for each code.
        Assert.Equal(new[] { "886:Taiwan 'ROC':1", "81:Japan:1" },
            list["countrylist"].AsArray().Select(c => $"{c["code"]}:{c["name"]}:{c["use"]}"));
        // An empty code, or user id 0 when listing, answers succ 0.
        Assert.Equal(0, (int)H("addExtraCountryCode", "code", "", "name", "none", "userid", user)["succ"]);
        Assert.Equal(0, (int)H("getExtraCountryCode", "userid", "0")["succ"]);
    }

    [Fact]
    public void PhonesRegisterUpdateAndMoveToAnotherUser()
    {
        var (user, _) = NewObject();
        var (other, _) = NewObject();
        string uuid = Guid.NewGuid().ToString("N");
        // Each field is read back as sent; enable 1 is answered as True.
        var reg = Register(user, uuid, "reg-a" + uuid, "1")["pushreginfo"];
        Assert.Equal(new[] { "GCM", "P" + user, uuid, "reg-a" + uuid, user, "zh-TW", "True" },
            new[] { "servicetype", "senderid", "devuuid", "regid", "userid", "locale", "enabled" }.Select(k => (string)reg[k]));
        var again = Register(user, uuid, "reg-b" + uuid, "false")["pushreginfo"];
        // The same uuid for the same user updates the existing row: pkpushid stays, while regid
        // and enabled change.
        Assert.Equal((string)reg["pkpushid"], (string)again["pkpushid"]);
        Assert.Equal("reg-b" + uuid, (string)again["regid"]);
        Assert.Equal("False", (string)again["enabled"]);
        // Registering the uuid for another user moves it, leaving no active row for the first
        // user.
        Register(other, uuid, "reg-c" + uuid, "1");
        Assert.Equal(1L, Scalar($"SELECT COUNT(*) FROM UB_PushNotifyReg WHERE ClientDevUUID = '{uuid}' AND UTC_Removed IS NULL AND FK_UserID = {other}"));
        Assert.Equal(0L, Scalar($"SELECT COUNT(*) FROM UB_PushNotifyReg WHERE ClientDevUUID = '{uuid}' AND UTC_Removed IS NULL AND FK_UserID = {user}"));
        // User id 0 or an empty regid is refused.
        Assert.Equal(0, (int)Register("0", uuid, "reg-d" + uuid, "1")["succ"]);
        Assert.Equal(0, (int)Register(user, uuid, "", "1")["succ"]);
    }

    [Fact]
    public void EventPushIsQueuedSentByTheRelayStoredAndMarkedRead()
    {
        var (user, unit) = NewObject();
        string tag = Guid.NewGuid().ToString("N");
        // Three phones: two enabled, one of them with a regid the relay rejects, and one disabled,
        // so only two rows are queued.
        Register(user, "a" + tag, "rega" + tag, "1");
        Register(user, "b" + tag, "bad reg" + tag, "1");
        Register(user, "c" + tag, "regc" + tag, "0");
        long pos = Event(unit, "Overspeed");

        // pushques is a comma list with a trailing comma, e.g. 17,18, which TrimEnd removes before
        // Split.
        string ques = Push(1, pos, "").Element(Sites.Ns + "pushques").Value;
        var ids = ques.TrimEnd(',').Split(',');
        Assert.Equal(2, ids.Length);
        // Each queued request names the user's project, the senderid of P plus the user id.
        Assert.All(ids, id => Assert.Contains("cmd=sendByProject&project=P" + user, Text($"reqString FROM UB_PushNotifyLog WHERE PK_PushLogID = {id}")));

        // Case 2 sends the queued ids and reports one status per row; both read 200 even for the
        // bad regid, whose failure shows only in the stored response.
        Assert.Equal("200:OK;200:OK;", Push(2, 0, ques).Element(Sites.Ns + "pushstatus").Value);
        // Shared tail of the log queries; callers prepend the column and append the quoted device
        // uuid.
        string ok = $"FROM UB_PushNotifyLog l JOIN UB_PushNotifyReg r ON r.PK_NotifyRegID = l.FK_NotifyRegID WHERE l.FK_PositionLogID = {pos} AND r.ClientDevUUID = ";
        Assert.Contains("\"success\":1", Text("l.resString " + ok + $"'a{tag}'"));
        Assert.StartsWith("0:", Text("l.resMessageID " + ok + $"'a{tag}'"));
        Assert.Contains("\"success\":0", Text("l.resString " + ok + $"'b{tag}'"));
        Assert.Contains("InvalidRegistration", Text("l.resString " + ok + $"'b{tag}'"));

        // The & in the message survives into the end of the relay's stored response.
        long second = Event(unit, "Zone exit & entry");
        Assert.Equal("200:OK;200:OK;", Push(3, second, "").Element(Sites.Ns + "pushstatus").Value);
        // Replace swaps the position id, keeping the following space so only that condition
        // changes.
        Assert.Contains(":Zone exit & entry\"}", Text("l.resString " + ok.Replace($"= {pos} ", $"= {second} ") + $"'a{tag}'"));
        Assert.Equal(2L, Scalar($"SELECT COUNT(*) FROM UB_PushNotifyLog WHERE FK_PositionLogID = {second} AND UTC_Notify IS NOT NULL"));

        // Only the rows of the given position are marked read; the second event's two rows stay
        // unread.
        Assert.Equal(1, (int)H("setPushNotifyRead", "userid", user, "unitid", unit, "poslogid", pos.ToString())["succ"]);
        Assert.Equal(0L, Scalar($"SELECT COUNT(*) FROM UB_PushNotifyLog WHERE FK_PositionLogID = {pos} AND UTC_Read IS NULL"));
        Assert.Equal(2L, Scalar($"SELECT COUNT(*) FROM UB_PushNotifyLog WHERE FK_PositionLogID = {second} AND UTC_Read IS NULL"));
        Assert.Equal(0, (int)H("setPushNotifyRead", "userid", "0", "unitid", unit, "poslogid", pos.ToString())["succ"]);
    }

    [Fact]
    public void EventOfAUserWithoutPhonesQueuesNothing()
    {
        var (_, unit) = NewObject();
        long pos = Event(unit, "Power off");
        Assert.Equal("", Push(1, pos, "").Element(Sites.Ns + "pushques").Value);
        // Case 3 may reply without pushstatus, so a missing element counts as an empty status.
        Assert.Equal("", Push(3, pos, "").Element(Sites.Ns + "pushstatus")?.Value ?? "");
        Assert.Equal(0L, Scalar($"SELECT COUNT(*) FROM UB_PushNotifyLog WHERE FK_PositionLogID = {pos}"));
    }

    /// <summary>
    /// Returns the gcmres element, the part of the reply each caller inspects.
    /// </summary>
    static XElement Push(int democase, long poslogid, string pushques) =>
        Sites.Call("UBDService.asmx", "PushNotificationTest", ("servicekey", "ST_UB"), ("democase", democase.ToString()),
            ("poslogid", poslogid.ToString()), ("pushques", pushques)).Element(Sites.Ns + "gcmres");

    /// <summary>
    /// senderid is P plus the user id, the project name later found in the relay request.
    /// </summary>
    static JsonNode Register(string user, string uuid, string regid, string enable) =>
        H("setPushNotifyClient", "servicetype", "GCM", "senderid", "P" + user, "devphone", "0912345678", "devuuid", uuid,
            "regid", regid, "userid", user, "lang", "zh-TW", "enable", enable);

    static JsonNode H(string method, params string[] kv)
    {
        var q = string.Concat(Enumerable.Range(0, kv.Length / 2).Select(i => "&" + kv[2 * i] + "=" + Uri.EscapeDataString(kv[2 * i + 1])));
        return JsonNode.Parse(Sites.Get(Sites.Handler + "?method=" + method + q));
    }

    /// <summary>A new owner with a new product added as his object: (userid, unitid).</summary>
    static (string, string) NewObject()
    {
        string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
        // The owner registers with no product; the product is registered afterwards and added as
        // his object, whose deviceinfo holds the unitid.
        var user = H("addUserAsOwner", "username", "p" + tag, "nickname", "n" + tag, "pwd1", "pw" + tag, "email", tag + "@example.com", "imei", "", "serialno", "");
        string userid = user["userInfo"]["userid"].ToString();
        H("regUBProduct", "imei", "i" + tag, "serino", "s" + tag, "devtype", "UGO", "firmware", "1", "hasbattery", "1", "notes", "", "protoid", "2");
        var obj = H("addObjectAsOwner", "userid", userid, "devicename", "car" + tag, "imei", "i" + tag, "serialno", "s" + tag, "unitphone", "", "iconname", "car");
        return (userid, obj["objectInfo"]["deviceinfo"]["unitid"].ToString());
    }

    /// <summary>A position with an event of the unit, as the device gateway writes them.</summary>
    static long Event(string unit, string message)
    {
        // The new position id links the event row and is the key Push and the log queries use.
        long pos = Exec($"INSERT INTO UB_PositionLog (FK_UnitID, PositionDateTime, UTC_Sync, Latitude, Longitude, ReportID) VALUES ({unit}, UTC_TIMESTAMP(), UTC_TIMESTAMP(), 24.1, 121.5, 2)");
        Exec($"INSERT INTO UB_EventLog (FK_PositionLogID, FK_UnitID, ReportID, EventMessage) VALUES ({pos}, {unit}, 2, '{message}')");
        return pos;
    }

    /// <summary>
    /// Callers pass the text after SELECT; a NULL or missing value becomes an empty string through
    /// Convert.ToString.
    /// </summary>
    static string Text(string selectRest) => Convert.ToString(Query("SELECT " + selectRest));
    /// <summary>
    /// No row gives 0, since Convert.ToInt64 of null is 0.
    /// </summary>
    static long Scalar(string sql) => Convert.ToInt64(Query(sql));

    static object Query(string sql)
    {
        using var con = new MySqlConnection("Server=127.0.0.1;User ID=tracking;Password=tracking;Database=tracking");
        con.Open();
        using var cmd = new MySqlCommand(sql, con);
        return cmd.ExecuteScalar();
    }

    static long Exec(string sql)
    {
        using var con = new MySqlConnection("Server=127.0.0.1;User ID=tracking;Password=tracking;Database=tracking");
        con.Open();
        using var cmd = new MySqlCommand(sql, con);
        cmd.ExecuteNonQuery();
        // The id MySQL gave the inserted row, which Event returns as the position id.
        return cmd.LastInsertedId;
    }
}

/*
 * Checks maintenance plans and work records of a tracked object through service methods such as
 * addMaintenancePlan and updMaintenanceExecute. Each test takes its user and object ids from the
 * first two parts of the tuple NewObject returns. A second object of another user checks that
 * records stay with their own object. Plan and Work send the fixed values the assertions compare
 * against.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;
using static TrackingTests;

/// <summary>Maintenance plans and records of an object (db/60_maintenance.sql).</summary>
public class MaintenanceTests
{
    /// <summary>
    /// Formatted once with the invariant culture, so digits and separators stay fixed whatever the
    /// machine's culture.
    /// </summary>
    static readonly string InTenDays = DateTime.UtcNow.AddDays(10).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

    [Fact]
    public void PlansAreAddedAndChanged()
    {
        var (user, obj, _) = NewObject();
        var plan = Plan(user, obj)["maintenanceInfo"];
        Assert.Equal("Oil", S(plan["maintjob"]));
        // plandays reads 10, matching the ten days up to InTenDays.
        Assert.Equal("10", S(plan["plandays"]));
        // The update sends every field again, with an empty plandatefrom, changing only the job
        // and the mileage.
        var upd = H("updMaintenancePlan", "userid", user, "objectid", obj, "maintid", S(plan["pkmaintid"]), "maintjob", "Oil and filter",
            "plantype", "1", "planmileage", "20000", "plandatefrom", "", "plandate", InTenDays);
        Assert.Equal(1, (int)upd["succ"]);
        Assert.Equal("Oil and filter", S(upd["maintenanceInfo"]["maintjob"]));
        Assert.Equal("20000", S(upd["maintenanceInfo"]["planmileage"]));
    }

    [Fact]
    public void RecordsOfWorkAreAddedAndChanged()
    {
        var (user, obj, _) = NewObject();
        var rec = Work(user, obj, "Garage A")["maintenanceInfo"];
        Assert.Equal("Garage A", S(rec["executeplant"]));
        // The execost of 120.5 sent by Work is read back as 120.50.
        Assert.Equal("120.50", S(rec["executecost"]));
        var upd = H("updMaintenanceExecute", "userid", user, "objectid", obj, "maintid", S(rec["pkmaintid"]), "maintjob", "Tyres",
            "exemileage", "15100", "exedate", InTenDays, "exenote", "four, driver's side first", "execost", "99", "execurrency", "EUR", "exeplant", "Garage B");
        Assert.Equal("Garage B", S(upd["maintenanceInfo"]["executeplant"]));
        // A note with a comma and an apostrophe comes back unchanged.
        Assert.Equal("four, driver's side first", S(upd["maintenanceInfo"]["executenotes"]));
        Assert.Equal("15100", S(upd["maintenanceInfo"]["executmileage"]));
    }

    [Fact]
    public void DeleteRemovesOnlyTheObjectsOwnRecord()
    {
        var (user, obj, _) = NewObject();
        var (other, otherObj, _) = NewObject();
        string id = S(Plan(user, obj)["maintenanceInfo"]["pkmaintid"]);
        // Another user's object cannot delete the record (succ 0); the owner's call then succeeds
        // and the record reads as missing.
        Assert.Equal(0, (int)H("delMaintenance", "userid", other, "objectid", otherObj, "maintid", id)["succ"]);
        Assert.Equal(1, (int)H("delMaintenance", "userid", user, "objectid", obj, "maintid", id)["succ"]);
        Assert.Null(H("getMaintenanceInfo", "userid", user, "objectid", obj, "maintid", id)["maintenanceInfo"]);
    }

    [Fact]
    public void HistoryInfoAndPlantsReadTheObjectsRecords()
    {
        var (user, obj, _) = NewObject();
        var (other, otherObj, _) = NewObject();
        string plan = S(Plan(user, obj)["maintenanceInfo"]["pkmaintid"]);
        Work(user, obj, "Garage A");
        string foreign = S(Work(other, otherObj, "Garage Z")["maintenanceInfo"]["pkmaintid"]);

        // recordCount 2 counts this object's plan and work record, not the other object's record.
        Assert.Equal(2, (int)H("getMaintenanceHistory", "userid", user, "objectid", obj)["recordCount"]);
        Assert.Equal(plan, S(H("getMaintenanceInfo", "userid", user, "objectid", obj, "maintid", plan)["maintenanceInfo"]["pkmaintid"]));
        // Asking for the other object's record under this object's ids gives no record and a count
        // of 0.
        var wrong = H("getMaintenanceInfo", "userid", user, "objectid", obj, "maintid", foreign);
        Assert.Null(wrong["maintenanceInfo"]);
        Assert.Equal(0, (int)wrong["recordCount"]);
        // Plants are asked once by objectid and once by userid, and each lists only its own
        // object's garage.
        Assert.Equal(new[] { "Garage A" }, H("getMaintenancePlants", "objectid", obj)["maintenancePlants"].AsArray().Select(S));
        Assert.Equal(new[] { "Garage Z" }, H("getMaintenancePlants", "userid", other)["maintenancePlants"].AsArray().Select(S));
    }

    static JsonNode Plan(string user, string obj) =>
        H("addMaintenancePlan", "userid", user, "objectid", obj, "maintjob", "Oil", "plantype", "1",
            "planmileage", "15000", "plandatefrom", "", "plandate", InTenDays);

    static JsonNode Work(string user, string obj, string plant) =>
        H("addMaintenanceExecute", "userid", user, "objectid", obj, "maintjob", "Tyres", "exemileage", "15000",
            "exedate", InTenDays, "exenote", "", "execost", "120.5", "execurrency", "EUR", "exeplant", plant);
}

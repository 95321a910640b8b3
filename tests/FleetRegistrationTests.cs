/*
 * Exercises the fleet registration methods of FWGlobalService.asmx over SOAP and checks both their
 * XML replies and the MySQL rows behind them. NewService inserts a UB_Global row built from a
 * random tag and returns its new id. Register asks the service for a registration code tied to
 * that id, and Code takes the code out of a successful reply. Later calls are keyed by that code,
 * while the tests reach into the database to count rows, age a code or add adverts. Every value
 * derives from one tag, so each test works on its own rows.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using MySqlConnector;
using Xunit;

/// <summary>The fleet app registration jobs of FWGlobalService.asmx (db/02_fleet.sql).</summary>
public class FleetRegistrationTests
{
    const string Asmx = "FWGlobalService.asmx";
    const string Db = "Server=127.0.0.1;User ID=tracking;Password=tracking;Database=tracking";
    /// <summary>
    /// Every element lookup, in V and in the tests, is made in this namespace.
    /// </summary>
    static readonly XNamespace Ns = Sites.FwNs;

    [Fact]
    public void DoFMUserRegisterStoresANewCodeForTheGlobalId()
    {
        string tag = Tag();
        long globalid = NewService(tag);
        // An empty product is answered as FMAndroid, as the next assertions show.
        var reply = Register(globalid, tag, "");
        Assert.Equal("1", V(reply, "succ"));
        var reg = reply.Element(Ns + "FMRegInfo");
        Assert.Equal(globalid.ToString(), V(reg, "globalid"));
        Assert.Equal("FMAndroid", V(reg, "product"));
        Assert.Equal("user" + tag, V(reg, "username"));
        Assert.Equal("site" + tag, V(reg, "fwsite"));
        Assert.Equal("false", V(reg, "expired"));
        Assert.Equal("1", V(reg, "active"));
        string code = V(reg, "userregcode");
        Assert.False(string.IsNullOrEmpty(code));

        // A second register for the same id yields a new code and keeps the first row, which the
        // count of 2 below confirms.
        var again = Register(globalid, tag, "FMiOS").Element(Ns + "FMRegInfo");
        Assert.Equal("FMiOS", V(again, "product"));
        Assert.NotEqual(code, V(again, "userregcode"));
        using var con = Open();
        using var cmd = new MySqlCommand("SELECT COUNT(*) FROM UB_FMUserRegister WHERE FK_GlobalID = @g", con);
        cmd.Parameters.AddWithValue("@g", globalid);
        Assert.Equal(2L, Convert.ToInt64(cmd.ExecuteScalar()));
    }

    [Fact]
    public void DoFMUserVerificationAnswersKnownUnknownAndExpiredCodes()
    {
        string tag = Tag();
        string code = Code(Register(NewService(tag), tag, "FMAndroid"));

        var reply = Sites.Call(Asmx, "doFMUserVerification", ("regcode", code));
        Assert.Equal("1", V(reply, "succ"));
        var reg = reply.Element(Ns + "FMRegInfo");
        // Verification by code leaves globalid empty in its reply, unlike the register reply,
        // which fills it.
        Assert.Equal("", V(reg, "globalid"));
        Assert.Equal(code, V(reg, "userregcode"));
        Assert.Equal("user" + tag, V(reg, "username"));
        Assert.Equal("false", V(reg, "expired"));
        Assert.False(string.IsNullOrEmpty(V(reg, "lastonline")));

        // "NO" plus the tag is a code never issued, so succ is 0.
        Assert.Equal("0", V(Sites.Call(Asmx, "doFMUserVerification", ("regcode", "NO" + tag)), "succ"));

        // The update must touch exactly one row holding the code; the service then still answers
        // succ 1 but with expired true.
        using (var con = Open())
        using (var cmd = new MySqlCommand("UPDATE UB_FMUserRegister SET Date_Expired = DATE_SUB(UTC_TIMESTAMP(), INTERVAL 2 DAY) WHERE UserRegCode = @c", con))
        {
            cmd.Parameters.AddWithValue("@c", code);
            Assert.Equal(1, cmd.ExecuteNonQuery());
        }
        var aged = Sites.Call(Asmx, "doFMUserVerification", ("regcode", code));
        Assert.Equal("1", V(aged, "succ"));
        Assert.Equal("true", V(aged.Element(Ns + "FMRegInfo"), "expired"));
    }

    [Fact]
    public void GetFMServiceInfoAnswersTheServiceOfTheCodesGlobalId()
    {
        string tag = Tag();
        string code = Code(Register(NewService(tag), tag, ""));

        var reply = Sites.Call(Asmx, "getFMServiceInfo", ("regcode", code));
        Assert.Equal("1", V(reply, "succ"));
        var svc = reply.Element(Ns + "FMServiceInfo");
        Assert.Equal("key" + tag, V(svc, "servicekey"));
        // Each URL comes back as NewService stored it, all built by Url from the same tag.
        Assert.Equal(Url(tag, "svc"), V(svc, "serviceurl"));
        Assert.Equal("Fleet " + tag, V(svc, "servicetitle"));
        Assert.Equal(Url(tag, "logo.png"), V(svc, "servicelogo"));
        Assert.Equal(Url(tag, "icon.png"), V(svc, "serviceicon"));
        Assert.Equal(Url(tag, "home.jpg"), V(svc, "homeimgurl"));
        Assert.Equal(Url(tag, "main.jpg"), V(svc, "mainimgurl"));
        Assert.Equal(Url(tag, "link"), V(svc, "mainlinkurl"));
        Assert.Equal(Url(tag, "app"), V(svc, "webappurl"));
        Assert.Equal("1", V(svc, "active"));

        Assert.Equal("0", V(Sites.Call(Asmx, "getFMServiceInfo", ("regcode", "NO" + tag)), "succ"));
    }

    [Fact]
    public void GetFMAdvertiseInfoAnswersTheStoredAdvertsOrTheDefault()
    {
        string tag = Tag();
        long globalid = NewService(tag);
        string code = Code(Register(globalid, tag, ""));
        // With no UB_Advertise rows for the id, the reply holds a single default image.
        Assert.Equal(new[] { "http://global.tracking.example/FleetMobileService/img/home.jpg" }, Adverts(code));

        using (var con = Open())
        using (var cmd = new MySqlCommand("INSERT INTO UB_Advertise (FK_GlobalID, AdvImg, AdvURL, SortOrder) VALUES (@g, @i2, @u, 2), (@g, @i1, @u, 1)", con))
        {
            cmd.Parameters.AddWithValue("@g", globalid);
            cmd.Parameters.AddWithValue("@i1", Url(tag, "adv1.jpg"));
            cmd.Parameters.AddWithValue("@i2", Url(tag, "adv2.jpg"));
            cmd.Parameters.AddWithValue("@u", Url(tag, "adv"));
            cmd.ExecuteNonQuery();
        }
        Assert.Equal(new[] { Url(tag, "adv1.jpg"), Url(tag, "adv2.jpg") }, Adverts(code));
    }

    [Fact]
    public void RepeatedCallsGiveBackTheirDatabaseConnections()
    {
        string tag = Tag();
        long globalid = NewService(tag);
        string code = Code(Register(globalid, tag, ""));
        // Thirty service calls (10 rounds of register, service info and advert info) may grow the
        // connection count by at most 2.
        long before = Sites.DbConnections();
        for (int i = 0; i < 10; i++)
        {
            Register(globalid, tag, "");
            Assert.Equal("1", V(Sites.Call(Asmx, "getFMServiceInfo", ("regcode", code)), "succ"));
            Sites.Call(Asmx, "getFMAdvertiseInfo", ("regcode", code));
        }
        Assert.True(Sites.DbConnections() - before <= 2, "connections left open");
    }

    /// <summary>
    /// 10 hex digits of a GUID, e.g. 3f9c0b12d4, keep names, keys and URLs apart per test.
    /// </summary>
    static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 10);

    /// <summary>
    /// The host name carries the tag, and file is appended after a slash, so each test's URLs are
    /// unique.
    /// </summary>
    static string Url(string tag, string file) => "http://fleet" + tag + ".example/" + file;

    /// <summary>
    /// Casting a missing element gives null instead of throwing, so an absent field fails by
    /// comparison; e itself must not be null.
    /// </summary>
    static string V(XElement e, string name) => (string)e.Element(Ns + name);

    /// <summary>
    /// The caller owns the opened connection and must dispose it.
    /// </summary>
    static MySqlConnection Open()
    {
        var con = new MySqlConnection(Db);
        con.Open();
        return con;
    }

    /// <summary>The operator's service row of a new global id.</summary>
    static long NewService(string tag)
    {
        using var con = Open();
        using var cmd = new MySqlCommand(
            "INSERT INTO UB_Global (FMServiceKey, FMServiceURL, FMServiceTitle, FMServiceLogo, FMServiceIcon, FMHomeImgURL, FMMainImgURL, FMMainLinkURL, FMWebAppURL) " +
            "VALUES (@k, @url, @t, @logo, @icon, @home, @main, @link, @app)", con);
        cmd.Parameters.AddWithValue("@k", "key" + tag);
        cmd.Parameters.AddWithValue("@t", "Fleet " + tag);
        // Seven URL parameters are filled from the same tag, the values GetFMServiceInfo later
        // compares.
        foreach (var (p, f) in new[] { ("@url", "svc"), ("@logo", "logo.png"), ("@icon", "icon.png"), ("@home", "home.jpg"), ("@main", "main.jpg"), ("@link", "link"), ("@app", "app") })
            cmd.Parameters.AddWithValue(p, Url(tag, f));
        cmd.ExecuteNonQuery();
        // The auto-increment id MySQL gave the new row becomes the global id.
        return cmd.LastInsertedId;
    }

    /// <summary>
    /// fwsite and username derive from the tag, so repeated calls with one tag register the same
    /// user again.
    /// </summary>
    static XElement Register(long globalid, string tag, string product) =>
        Sites.Call(Asmx, "doFMUserRegister", ("globalid", globalid.ToString()),
            ("fwsite", "site" + tag), ("username", "user" + tag), ("product", product));

    static string Code(XElement reply)
    {
        // Checking success first stops a failed register here instead of returning a null code.
        Assert.Equal("1", V(reply, "succ"));
        return V(reply.Element(Ns + "FMRegInfo"), "userregcode");
    }

    static string[] Adverts(string code)
    {
        var reply = Sites.Call(Asmx, "getFMAdvertiseInfo", ("regcode", code));
        Assert.Equal("1", V(reply, "succ"));
        // Reads the imgurl of each AdvertiseInfo under advinfo in reply order; a reply without
        // advinfo makes Elements run on null and throw.
        return reply.Element(Ns + "advinfo").Elements(Ns + "AdvertiseInfo").Select(a => V(a, "imgurl")).ToArray();
    }
}

/*
 * Exercises registration, login, lookup, update, deletion and groups end to end. Each test makes
 * fresh users whose names carry a random tag, so runs against the same database do not collide.
 * Tests call the handler through H, which builds a query string and parses the JSON reply, or
 * UBDService.asmx through Soap, which puts the servicekey argument first. Nested reply elements
 * are read with V. Assertions compare succ, returned user fields and errcode values.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Xunit;

/// <summary>Accounts (db/10_accounts.sql): register, log in, read and change a user, a user's
/// major group and guests, through the handler as the app calls it (SOAP where only SOAP has it).</summary>
public class AccountTests
{
    [Fact]
    public void OwnerNormalAndGuestRegisterAndATakenNameIsRefused()
    {
        // Tag gives 12 random hex digits, so these names and emails are new on every run and the
        // duplicate-name case below is the only collision.
        string t = Tag();
        var owner = H("addUserAsOwner", "username", "o" + t, "nickname", "Owner " + t, "pwd1", "pw", "email", "o" + t + "@test.example",
            "imei", "i" + t, "serialno", "s" + t)["userInfo"];
        Assert.Equal(new[] { "o" + t, "Owner " + t, "o" + t + "@test.example", "i" + t, "s" + t },
            new[] { "loginname", "nickname", "useremail", "deviceimei", "devicesno" }.Select(k => (string)owner[k]));
        // The owner's share code is what lets the guest below attach to this owner.
        string share = (string)owner["sharecode"];

        var normal = H("addUserAsNormal", "username", "n" + t, "nickname", "Normal", "pwd1", "pw", "email", "n" + t + "@test.example", "timeZone", "8");
        Assert.Equal(1, (int)normal["succ"]);
        Assert.Equal("8", (string)normal["userInfo"]["usertimezone"]);
        Assert.Equal("0", (string)normal["userInfo"]["isexpired"]);

        var guest = H("addUserAsGuest", "username", "g" + t, "nickname", "Guest", "pwd1", "pw", "email", "g" + t + "@test.example", "sharecode", share);
        Assert.Equal(share, (string)guest["userInfo"]["sharecode"]);

        // Registering the normal user's login name again is refused with succ 0 and errcode 2016.
        var taken = H("addUserAsNormal", "username", "n" + t, "nickname", "x", "pwd1", "pw", "email", "x@test.example", "timeZone", "0");
        Assert.Equal((0, "2016"), ((int)taken["succ"], (string)taken["errinfo"]["errcode"]));
        // A share code that no owner holds is refused with errcode 2018.
        var noOwner = H("addUserAsGuest", "username", "h" + t, "nickname", "x", "pwd1", "pw", "email", "h@test.example", "sharecode", "NOSUCH");
        Assert.Equal((0, "2018"), ((int)noOwner["succ"], (string)noOwner["errinfo"]["errcode"]));
    }

    [Fact]
    public void LoginWorksOnlyWithTheRightPassword()
    {
        var (id, name) = NewUser();
        // The password pw'1 contains a single quote, so a successful login also shows that the
        // value survives being put into SQL.
        var ok = H("verifyLogin", "username", name, "password", "pw'1");
        Assert.Equal((1, id, name), ((int)ok["succ"], (string)ok["userInfo"]["userid"], (string)ok["userInfo"]["loginname"]));
        var wrong = H("verifyLogin", "username", name, "password", "pw'2");
        Assert.Equal((0, "2017"), ((int)wrong["succ"], (string)wrong["errinfo"]["errcode"]));
        // An unknown login name gives errcode 1013, unlike the wrong password above, which gives
        // 2017.
        Assert.Equal("1013", (string)H("verifyLogin", "username", "no" + name, "password", "pw'1")["errinfo"]["errcode"]);
    }

    [Fact]
    public void UserIsReadByIdAndFoundByNameOrEmail()
    {
        var (id, name) = NewUser();
        var info = H("getUserInfo", "userid", id, "username", name);
        Assert.Equal((1, name + "@test.example"), ((int)info["succ"], (string)info["userInfo"]["useremail"]));
        // The id and name must belong to the same user; a name that does not match gives succ 0.
        Assert.Equal(0, (int)H("getUserInfo", "userid", id, "username", "other")["succ"]);

        // UB_getUserID finds the user by login name when email is empty, and by email when login
        // name is empty.
        Assert.Equal(id, V(Soap("UB_getUserID", ("userid", "0"), ("loginname", name), ("email", "")), "userInfo", "userid"));
        Assert.Equal(id, V(Soap("UB_getUserID", ("userid", "0"), ("loginname", ""), ("email", name + "@test.example")), "userInfo", "userid"));
        Assert.Equal("1013", V(Soap("UB_getUserID", ("userid", "0"), ("loginname", "no" + name), ("email", "")), "errinfo", "errcode"));
    }

    [Fact]
    public void AccountEmailAndPasswordChange()
    {
        var (id, name) = NewUser();
        var acc = H("updateAccount", "userid", id, "username", name, "nickname", "Renamed", "vipphone", "0911222333")["userInfo"];
        Assert.Equal(("Renamed", "0911222333"), ((string)acc["nickname"], (string)acc["vipphone1"]));
        Assert.Equal("new" + name + "@test.example", (string)H("updateEmail", "userid", id, "username", name, "newEmail", "new" + name + "@test.example")["userInfo"]["useremail"]);

        var wrongOld = H("updatePassword", "userid", id, "username", name, "password", "bad", "newpassword", "n3w");
        Assert.Equal((0, "2017"), ((int)wrongOld["succ"], (string)wrongOld["errinfo"]["errcode"]));
        // An empty old password is refused like a wrong one, with errcode 2017.
        var noOld = H("updatePassword", "userid", id, "username", name, "password", "", "newpassword", "n3w");
        Assert.Equal((0, "2017"), ((int)noOld["succ"], (string)noOld["errinfo"]["errcode"]));
        Assert.Equal(1, (int)H("updatePassword", "userid", id, "username", name, "password", "pw'1", "newpassword", "n3w")["succ"]);
        // After the change, only the new password logs in; the old one now fails.
        Assert.Equal(1, (int)H("verifyLogin", "username", name, "password", "n3w")["succ"]);
        Assert.Equal(0, (int)H("verifyLogin", "username", name, "password", "pw'1")["succ"]);
    }

    [Fact]
    public void SoapCallersUpdateWithEmailRegisterShareCodeAndDeviceAndDelete()
    {
        var (owner, _) = NewUser();
        var (id, name) = NewUser();
        // UB_updUserInfo2 checks the current password and echoes the stored fields back, joined
        // here with | to compare all five at once.
        var info2 = Soap("UB_updUserInfo2", ("userid", id), ("loginname", name), ("password", "pw'1"), ("nickname", "Two"), ("useremail", "two" + name + "@test.example"),
            ("vipphone1", "1"), ("vipphone2", "2"), ("usertimezone", "9")).Element(Sites.Ns + "userInfo");
        Assert.Equal("Two|two" + name + "@test.example|1|2|9", string.Join("|", new[] { "nickname", "useremail", "vipphone1", "vipphone2", "usertimezone" }.Select(k => V(info2, k))));
        Assert.Equal("2017", V(Soap("UB_updUserInfo2", ("userid", id), ("loginname", name), ("password", "bad"), ("nickname", "x"), ("useremail", ""),
            ("vipphone1", ""), ("vipphone2", ""), ("usertimezone", "")), "errinfo", "errcode"));

        // Registering a device for the first user returns that user's share code, which then makes
        // the second user that owner's guest.
        var dev = Soap("UB_updUserRegDevice", ("userid", owner), ("loginname", ""), ("deviceimei", "i" + name), ("devicesno", "s" + name)).Element(Sites.Ns + "userInfo");
        Assert.Equal("i" + name, V(dev, "deviceimei"));
        string share = V(dev, "sharecode");
        Assert.Equal("1", V(Soap("UB_updUserRegShareCode", ("userid", id), ("loginname", name), ("sharecode", share)), "succ"));
        Assert.Equal(owner, V(Soap("UB_getUserGuest", ("userid", id)), "groupInfo", "ownerinfo", "userid"));

        var refused = Soap("UB_delUserInfo", ("userid", id), ("loginname", name), ("oldpassword", "bad"), ("newpassword", ""));
        Assert.Equal("0|2017", V(refused, "succ") + "|" + V(refused, "errinfo", "errcode"));
        var del = Soap("UB_delUserInfo", ("userid", id), ("loginname", name), ("oldpassword", "pw'1"), ("newpassword", ""));
        // A successful deletion still carries an errcode, 2013, next to succ 1. The login attempt
        // that follows shows the account is gone.
        Assert.Equal("1|2013", V(del, "succ") + "|" + V(del, "errinfo", "errcode"));
        Assert.Equal(0, (int)H("verifyLogin", "username", name, "password", "pw'1")["succ"]);
    }

    [Fact]
    public void MajorGroupAndGuestOfTheOwnerByShareCode()
    {
        string t = Tag();
        var owner = H("addUserAsOwner", "username", "o" + t, "nickname", "O", "pwd1", "pw", "email", "o" + t + "@test.example", "imei", "", "serialno", "")["userInfo"];
        var guest = H("addUserAsGuest", "username", "g" + t, "nickname", "Guest " + t, "pwd1", "pw", "email", "g" + t + "@test.example", "sharecode", (string)owner["sharecode"])["userInfo"];

        var group = Soap("UB_getUserMajorGroup", ("userid", (string)owner["userid"])).Element(Sites.Ns + "groupInfo");
        Assert.Equal((string)owner["userid"], V(group, "ownerinfo", "userid"));
        Assert.NotEqual("", V(group, "groupid"));

        var g = Soap("UB_getUserGuest", ("userid", (string)guest["userid"])).Element(Sites.Ns + "groupInfo");
        // For a guest, groupid is the guest's own userid and groupname its nickname, while
        // ownerinfo holds the owner's userid and share code.
        Assert.Equal(((string)guest["userid"], "Guest " + t, (string)owner["userid"], (string)owner["sharecode"]),
            (V(g, "groupid"), V(g, "groupname"),
             V(g, "ownerinfo", "userid"), V(g, "ownerinfo", "sharecode")));
        // An owner is not anyone's guest, so the guest lookup gives succ 0.
        Assert.Equal("0", V(Soap("UB_getUserGuest", ("userid", (string)owner["userid"])), "succ"));
    }

    static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 12);

    /// <summary>A new normal user with password pw'1: (userid, loginname).</summary>
    static (string, string) NewUser()
    {
        // Every user made here has the password pw'1, which the tests above rely on.
        string name = "u" + Tag();
        var u = H("addUserAsNormal", "username", name, "nickname", "N", "pwd1", "pw'1", "email", name + "@test.example", "timeZone", "0");
        return ((string)u["userInfo"]["userid"], name);
    }

    /// <summary>
    /// Follows the path one child element at a time in Sites.Ns. XElement.Element returns null for
    /// a missing name, so an absent element ends in a NullReferenceException rather than an empty
    /// string.
    /// </summary>
    static string V(XElement e, params string[] path) => path.Aggregate(e, (x, n) => x.Element(Sites.Ns + n)).Value;

    static XElement Soap(string method, params (string, string)[] args) =>
        Sites.Call("UBDService.asmx", method, new[] { ("servicekey", "ST_UB") }.Concat(args).ToArray());

    /// <summary>
    /// Takes alternating names and values; with an odd count the last item is dropped by kv.Length
    /// / 2. Only values are escaped, so "a b" becomes a%20b, while the method and names go in as
    /// given.
    /// </summary>
    static JsonNode H(string method, params string[] kv) =>
        JsonNode.Parse(Sites.Get(Sites.Handler + "?method=" + method + string.Concat(Enumerable.Range(0, kv.Length / 2).Select(i => "&" + kv[2 * i] + "=" + Uri.EscapeDataString(kv[2 * i + 1])))));
}

/*
 * Tests devices and tracked objects through the handler in the order the app calls it. A product
 * is registered by imei and serial number, an owner registers with it, objects are added on
 * products, shared by an authorization code, then read, changed or deleted. Each test draws a
 * fresh tag, and the helpers build product (i and s plus tag), owner, guest and object from it, so
 * AddObject must follow Product for the same tag. Most assertions compare succ together with the
 * errcode read by Err.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

/// <summary>Devices and tracked objects (db/20_objects.sql): register products, add objects as owner,
/// share them by authorization code, read, change and delete them, through the handler as the app calls it.</summary>
public class ObjectTests
{
    [Fact]
    public void ProductIsRegisteredOnceAndFoundByImeiOrSerialNumber()
    {
        string t = Tag();
        // A note with quotes is accepted as it is; a new product answers errcode 1.
        var reg = H("regUBProduct", "imei", "i" + t, "serino", "s" + t, "devtype", "GT" + t, "firmware", "1.0", "hasbattery", "1", "notes", "a 'note'", "protoid", "2");
        Assert.Equal((1, "1"), ((int)reg["succ"], Err(reg)));
        var dev = reg["deviceInfo"];
        Assert.Equal(("i" + t, "s" + t, "GT" + t), ((string)dev["deviceimei"], (string)dev["deviceserialno"], (string)dev["devicetype"]));

        // The same imei and serial again keep the device id and answer errcode 0, even with a new
        // firmware.
        var again = H("regUBProduct", "imei", "i" + t, "serino", "s" + t, "devtype", "GT" + t, "firmware", "1.1", "hasbattery", "1", "notes", "", "protoid", "2");
        Assert.Equal((1, "0", (string)dev["deviceid"]), ((int)again["succ"], Err(again), (string)again["deviceInfo"]["deviceid"]));
        // The same imei with another serial is refused with succ 0 and -2.
        var clash = H("regUBProduct", "imei", "i" + t, "serino", "x" + t, "devtype", "GT", "firmware", "1", "hasbattery", "0", "notes", "", "protoid", "2");
        Assert.Equal((0, "-2"), ((int)clash["succ"], Err(clash)));

        Assert.Equal((string)dev["deviceid"], (string)H("getDeviceInfo", "imei", "i" + t)["deviceInfo"]["deviceid"]);
        Assert.Equal((string)dev["deviceid"], (string)H("getDeviceInfo", "serino", "s" + t)["deviceInfo"]["deviceid"]);
        var none = H("getDeviceInfo", "imei", "no" + t);
        Assert.Equal((0, "1013"), ((int)none["succ"], Err(none)));
    }

    [Fact]
    public void OwnerAddsObjectsOnRegisteredProductsOnly()
    {
        string t = Tag();
        Product("a" + t);
        Product("b" + t);
        string owner = Owner("a" + t);

        // addDeviceAsOwner without imei/serial: the device the owner registered with
        var first = H("addDeviceAsOwner", "userid", owner, "devicename", "Car " + t, "unitphone", "0911", "iconname", "car1");
        var o = first["objectInfo"];
        Assert.Equal((1, "1"), ((int)first["succ"], Err(first)));
        // No objecttype is sent and the reply shows car; the imei is i plus "a" plus the tag, the
        // product the owner registered with.
        Assert.Equal(("Car " + t, "car", "car1", owner, "ia" + t, "0911"), ((string)o["nickname"], (string)o["objecttype"], (string)o["iconfile"],
            (string)o["ownerinfo"]["userid"], (string)o["deviceinfo"]["deviceimei"], (string)o["deviceinfo"]["devicesimphone"]));
        Assert.NotEqual("", (string)o["deviceinfo"]["unitid"]);

        // AddObject sends person for any name but Car, so Bike becomes a person object.
        var second = AddObject(owner, "b" + t, "Bike");
        Assert.Equal(("1", "person"), (Err(second), (string)second["objectInfo"]["objecttype"]));
        // Adding the same product again answers succ 1 with 2013 and the existing object id, not a
        // second object.
        var same = AddObject(owner, "b" + t, "Bike");
        Assert.Equal((1, "2013", (string)second["objectInfo"]["objectid"]), ((int)same["succ"], Err(same), (string)same["objectInfo"]["objectid"]));

        var unknown = AddObject(owner, "z" + t, "X");
        Assert.Equal((0, "2011"), ((int)unknown["succ"], Err(unknown)));
        // The product a plus tag is already the first owner's object, so another owner is refused
        // with 2012.
        var taken = AddObject(Owner("c" + t), "a" + t, "Mine");
        Assert.Equal((0, "2012"), ((int)taken["succ"], Err(taken)));
    }

    [Fact]
    public void OwnerSharesByCodeAndGuestAddsTheObject()
    {
        string t = Tag();
        Product(t);
        string owner = Owner(t), other = Owner("o" + t);
        string objectid = (string)AddObject(owner, t, "Car")["objectInfo"]["objectid"];

        // A user who does not own the object gets no code.
        var notOwner = H("setObjectAuthCode", "userid", other, "objectid", objectid);
        Assert.Equal((0, "1013"), ((int)notOwner["succ"], Err(notOwner)));
        // Each call issues a new 8-character code, and the replaced one no longer finds the
        // object.
        string oldCode = (string)H("setObjectAuthCode", "userid", owner, "objectid", objectid)["objectInfo"]["authcode"];
        string code = (string)H("setObjectAuthCode", "userid", owner, "objectid", objectid)["objectInfo"]["authcode"];
        Assert.Equal(8, code.Length);
        Assert.NotEqual(oldCode, code);

        Assert.Equal(objectid, (string)H("guestLogin", "objectauthcode", code)["objectInfo"]["objectid"]);
        Assert.Equal(objectid, (string)H("getObjectInfoByAuthCode", "authcode", code)["objectInfo"]["objectid"]);
        var wrong = H("getObjectInfoByAuthCode", "authcode", oldCode);
        Assert.Equal((0, "1013"), ((int)wrong["succ"], Err(wrong)));

        string guest = Guest(owner);
        var badAdd = H("addObjectAsGuest", "userid", guest, "authcode", "WRONG" + t, "alias", "Dad");
        Assert.Equal((0, "1013"), ((int)badAdd["succ"], Err(badAdd)));
        var added = H("addObjectAsGuest", "userid", guest, "authcode", code, "alias", "Dad");
        Assert.Equal((1, "1", objectid), ((int)added["succ"], Err(added), (string)added["objectInfo"]["objectid"]));
        // Adding the same shared object twice answers 2013.
        Assert.Equal("2013", Err(H("addObjectAsGuest", "userid", guest, "authcode", code, "alias", "Dad")));
    }

    [Fact]
    public void OwnerAndGuestReadTheirObjects()
    {
        string t = Tag();
        Product("a" + t);
        Product("b" + t);
        string owner = Owner("a" + t);
        var car = AddObject(owner, "a" + t, "Car")["objectInfo"];
        AddObject(owner, "b" + t, "Bike");
        string guest = Guest(owner);
        string code = (string)H("setObjectAuthCode", "userid", owner, "objectid", (string)car["objectid"])["objectInfo"]["authcode"];
        H("addObjectAsGuest", "userid", guest, "authcode", code, "alias", "Dad");

        var read = H("getObjectInfo", "objectid", (string)car["objectid"])["objectInfo"];
        Assert.Equal(("Car", code, "ia" + t, owner), ((string)read["nickname"], (string)read["authcode"], (string)read["deviceinfo"]["deviceimei"], (string)read["ownerinfo"]["userid"]));

        // The owner's list holds both objects, Car then Bike, in the order they were added.
        var mine = H("getUserObjectList", "userid", owner);
        Assert.Equal((1, 2), ((int)mine["succ"], (int)mine["recordCount"]));
        Assert.Equal(new[] { "Car", "Bike" }, mine["objectList"].AsArray().Select(x => (string)x["nickname"]));
        // Single() requires exactly one entry: the shared object under the guest's alias, with the
        // owner's id and an empty authcode.
        var shared = H("getUserDeviceList", "userid", guest)["objectList"].AsArray();
        Assert.Equal(((string)car["objectid"], "Dad", owner, ""), ((string)shared.Single()["objectid"], (string)shared[0]["nickname"],
            (string)shared[0]["ownerinfo"]["userid"], (string)shared[0]["authcode"]));
    }

    [Fact]
    public void OnlyTheOwnerChangesOrDeletesAndGuestRemovesHisShare()
    {
        string t = Tag();
        Product(t);
        string owner = Owner(t);
        string objectid = (string)AddObject(owner, t, "Car")["objectInfo"]["objectid"];
        string guest = Guest(owner);
        string code = (string)H("setObjectAuthCode", "userid", owner, "objectid", objectid)["objectInfo"]["authcode"];
        H("addObjectAsGuest", "userid", guest, "authcode", code, "alias", "");

        // A guest cannot rename the object and gets 2014.
        var notOwner = H("updateObjectInfo", "userid", guest, "objectid", objectid, "nickname", "Mine");
        Assert.Equal((0, "2014"), ((int)notOwner["succ"], Err(notOwner)));
        // The owner changes name, icon, type and phone in one call, and the guest's list shows the
        // new name at once.
        var upd = H("updateObjectInfo", "userid", owner, "objectid", objectid, "nickname", "Van", "iconname", "van", "unitphone", "0922", "objecttype", "truck")["objectInfo"];
        Assert.Equal(("Van", "van", "truck", "0922"), ((string)upd["nickname"], (string)upd["iconfile"], (string)upd["objecttype"], (string)upd["deviceinfo"]["devicesimphone"]));
        Assert.Equal("Van", (string)H("getUserObjectList", "userid", guest)["objectList"][0]["nickname"]);

        // The guest cannot delete the object but deleteGuestObject drops his share; with no
        // objects left, listing and a second removal answer 1013.
        Assert.Equal("2014", Err(H("deleteObject", "userid", guest, "objectid", objectid)));
        var left = H("deleteGuestObject", "userid", guest, "objectid", objectid);
        Assert.Equal((1, "1", objectid), ((int)left["succ"], Err(left), (string)left["objectInfo"]["objectid"]));
        Assert.Equal("1013", Err(H("getUserObjectList", "userid", guest)));
        Assert.Equal("1013", Err(H("deleteGuestObject", "userid", guest, "objectid", objectid)));

        // After the owner deletes the object it is gone, and AddObject on the same product
        // succeeds again with errcode 1.
        Assert.Equal(1, (int)H("deleteOwnerObject", "userid", owner, "objectid", objectid)["succ"]);
        Assert.Equal("1013", Err(H("getObjectInfo", "objectid", objectid)));
        Assert.Equal("1013", Err(H("deleteObject", "userid", owner, "objectid", objectid)));
        Assert.Equal("1", Err(AddObject(owner, t, "Again")));
    }

    /// <summary>
    /// 12 hex digits of a GUID make imei, serial and user names unique per test.
    /// </summary>
    static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 12);

    /// <summary>
    /// If the reply has no errinfo, indexing the null node throws.
    /// </summary>
    static string Err(JsonNode reply) => (string)reply["errinfo"]["errcode"];

    /// <summary>
    /// Success is asserted so that a failed registration stops the test during setup.
    /// </summary>
    static void Product(string t) =>
        Assert.Equal(1, (int)H("regUBProduct", "imei", "i" + t, "serino", "s" + t, "devtype", "UGO", "firmware", "1", "hasbattery", "1", "notes", "", "protoid", "2")["succ"]);

    /// <summary>A new owner registered with product i/s + t: his userid.</summary>
    static string Owner(string t)
    {
        // The user name gets its own fresh tag, so owners of different products never share a
        // name.
        string name = "o" + Tag();
        return (string)H("addUserAsOwner", "username", name, "nickname", "Owner", "pwd1", "pw", "email", name + "@test.example",
            "imei", "i" + t, "serialno", "s" + t)["userInfo"]["userid"];
    }

    static string Guest(string ownerid)
    {
        // The guest joins through the owner's sharecode, read from getUserInfo, which ties the
        // guest to that owner.
        string share = (string)H("getUserInfo", "userid", ownerid)["userInfo"]["sharecode"];
        string name = "g" + Tag();
        return (string)H("addUserAsGuest", "username", name, "nickname", "Guest", "pwd1", "pw", "email", name + "@test.example", "sharecode", share)["userInfo"]["userid"];
    }

    /// <summary>
    /// objecttype is car only for the name Car and person for every other name.
    /// </summary>
    static JsonNode AddObject(string userid, string t, string name) =>
        H("addObjectAsOwner", "userid", userid, "devicename", name, "imei", "i" + t, "serialno", "s" + t, "unitphone", "", "iconname", "", "objecttype", name == "Car" ? "car" : "person");

    /// <summary>
    /// Turns alternating names and values into query parameters, escaping only the values, and
    /// parses the reply as JSON.
    /// </summary>
    static JsonNode H(string method, params string[] kv) =>
        JsonNode.Parse(Sites.Get(Sites.Handler + "?method=" + method + string.Concat(Enumerable.Range(0, kv.Length / 2).Select(i => "&" + kv[2 * i] + "=" + Uri.EscapeDataString(kv[2 * i + 1])))));
}

/*
 * Drives registration and activation end to end. Each test registers a fresh user through the
 * handler, finds the mail written for that address in the pickup directory, and cuts the
 * activation link and key out of its body. The link and key are then replayed against the two
 * activation pages and the activateAccount method. A direct MySQL update ages a code to reach the
 * expiry branch. H builds every handler request from alternating name/value pairs and Mail picks
 * and decodes one message, so Mail must run after the call that sends it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

/// <summary>Account activation and mails: the activation mail of a registration (read from the mail
/// pickup directory, as from the inbox), the two activation pages, activation by key, resending,
/// and the new-password mail.</summary>
public class ActivationTests
{
    /// <summary>
    /// Mail reads every .eml file here, so tests sharing the directory are told apart only by their
    /// recipient address.
    /// </summary>
    const string MailDir = "/tmp/tracking-mail"; // Web.config system.net/mailSettings
    const string Page = Sites.ObmeTia + "ObmeTia.aspx", OldPage = Sites.ObmeTia + "ObmeTiaActivation.aspx";

    [Fact]
    public void MailedLinkActivatesAndThePagesGreet()
    {
        var (name, email) = Register("addUserAsOwner", "imei", "", "serialno", "");
        var (link, _) = Activation(Mail(email));
        Assert.StartsWith(Page + "?activation=", link);
        // Before the link is opened isexpired reads 0; the expiry test below shows it reads 1 once
        // the code is older than 24 hours.
        Assert.Equal("0", Info(name)["isexpired"].ToString());
        Assert.Contains("Welcom to Nick " + name + ", Your account has been successfully enabled!", Sites.Get(link));
        // The older page takes only the code, cut from the link by Code, and still answers success
        // for a code already used on the newer page.
        Assert.Contains("Activation successful.", Sites.Get(OldPage + "?activation=" + Code(link)));
        // A new GUID is a code no mail has carried, so both pages must show their failure text.
        Assert.Contains("activation fails!", Sites.Get(Page + "?account=x&activation=" + Guid.NewGuid()));
        Assert.Contains("Sorry action failed.", Sites.Get(OldPage + "?activation=" + Guid.NewGuid()));
    }

    [Fact]
    public void CodeOlderThan24HoursHasExpired()
    {
        var (name, email) = Register("addUserAsNormal", "timeZone", "8");
        var (link, key) = Activation(Mail(email));
        using (var con = new MySqlConnection("Server=127.0.0.1;User ID=tracking;Password=tracking;Database=tracking"))
        {
            con.Open();
            // Backdating UTC_Insert by 24 hours and one second puts the code just past the 24-hour
            // limit instead of exactly on it.
            new MySqlCommand($"UPDATE UB_UserActivation SET UTC_Insert = UTC_TIMESTAMP() - INTERVAL 24 HOUR - INTERVAL 1 SECOND WHERE VerificationCode = '{Code(link)}'", con).ExecuteNonQuery();
        }
        Assert.Contains("this activaion email has expired!", Sites.Get(link));
        Assert.Contains("Sorry action failed.", Sites.Get(OldPage + "?activation=" + Code(link)));
        // After expiry the correct key no longer activates: errcode 2019 comes back and the user's
        // isexpired then reads 1.
        Assert.Equal("2019", H("activateAccount", "username", name, "activekey", key)["errinfo"]["errcode"].ToString());
        Assert.Equal("1", Info(name)["isexpired"].ToString());
    }

    [Fact]
    public void KeyActivatesAndAWrongOrMissingKeyFails()
    {
        var (name, email) = Register("addUserAsNormal", "timeZone", "0");
        var (_, key) = Activation(Mail(email));
        // Picks 000000 unless that is the real key, then 000001, so the sent key can never equal
        // the mailed one.
        var wrong = H("activateAccount", "username", name, "activekey", key == "000000" ? "000001" : "000000");
        Assert.Equal("0|1013", wrong["succ"] + "|" + wrong["errinfo"]["errcode"]);
        // Leaving activekey out gives succ 0 with no errinfo object at all, unlike the wrong-key
        // reply.
        var missing = H("activateAccount", "username", name);
        Assert.Equal(0, (int)missing["succ"]);
        Assert.Null(missing["errinfo"]);
        // The count from Sites.DbConnections is taken before and after 20 failing calls; growth
        // above 2 means the calls left connections open.
        long before = Sites.DbConnections();
        for (int i = 0; i < 20; i++)
            H("activateAccount", "username", name, "activekey", key == "000000" ? "000001" : "000000");
        Assert.True(Sites.DbConnections() - before <= 2, "connections left open");
        // The real key still works after 21 failures, so failed attempts neither use it up nor
        // block it.
        var ok = H("activateAccount", "username", name, "activekey", key);
        Assert.Equal("1|1|" + name, ok["succ"] + "|" + ok["userVerifedInfo"]["emailverify"] + "|" + ok["userVerifedInfo"]["useraccount"]);
    }

    [Fact]
    public void ResendMailsANewCodeInPlaceOfTheOld()
    {
        var (name, email) = Register("addUserAsNormal", "timeZone", "0");
        var (first, _) = Activation(Mail(email));
        // Resending replaces the code: Mail must now find exactly 2 messages, the first link fails
        // and only the second greets.
        Assert.Equal(1, (int)H("resendActivationEmail", "username", name)["succ"]);
        var (second, _) = Activation(Mail(email, 2));
        Assert.NotEqual(first, second);
        Assert.Contains("activation fails!", Sites.Get(first));
        Assert.Contains("Welcom to Nick " + name, Sites.Get(second));
    }

    [Fact]
    public void MailedNewPasswordLogsIn()
    {
        var (name, email) = Register("addUserAsNormal", "timeZone", "0");
        Assert.Equal(1, (int)H("sendPassword", "username", name)["succ"]);
        Assert.Equal(1, (int)H("getUserID", "username", name)["succ"]); // reads the id: no new password, no mail
        // The new password is the word characters after "Password = " in the second mail, the
        // first being the activation mail.
        string pwd = Regex.Match(Mail(email, 2), "Password = (\\w+)").Groups[1].Value;
        Assert.Equal(1, (int)H("verifyLogin", "username", name, "password", pwd)["succ"]);
        Assert.Equal(0, (int)H("verifyLogin", "username", name, "password", "pw")["succ"]);
        Assert.Equal("1013", H("sendPassword", "username", "no" + name)["errinfo"]["errcode"].ToString());
    }

    static (string, string) Register(string method, params string[] extra)
    {
        // The name is "a" plus 12 hex digits of a GUID, e.g. a3f9c0b12d4e5, so every test has its
        // own user and mail address.
        string name = "a" + Guid.NewGuid().ToString("N").Substring(0, 12), email = name + "@test.example";
        // Extra pairs are appended after the common fields, so callers pass them as alternating
        // names and values.
        var u = H(method, new[] { "username", name, "nickname", "Nick " + name, "pwd1", "pw", "email", email }.Concat(extra).ToArray());
        Assert.Equal(1, (int)u["succ"]);
        return (name, email);
    }

    /// <summary>
    /// getUserInfo gets both the numeric id, looked up over SOAP, and the user name.
    /// </summary>
    static JsonNode Info(string name) =>
        H("getUserInfo", "userid", Soap(name), "username", name)["userInfo"];

    /// <summary>
    /// Asks UB_getUserID by login name, with userid 0 and an empty email, and reads userInfo/userid
    /// from the reply in Sites.Ns.
    /// </summary>
    static string Soap(string name) =>
        Sites.Call("UBDService.asmx", "UB_getUserID", ("servicekey", "ST_UB"), ("userid", "0"), ("loginname", name), ("email", ""))
            .Element(Sites.Ns + "userInfo").Element(Sites.Ns + "userid").Value;

    /// <summary>The mail's link (an &amp; in the HTML is a plain &amp;) and its key.</summary>
    static (string, string) Activation(string body) =>
        (Regex.Match(body, "href='([^']*)'").Groups[1].Value, Regex.Match(body, "<u>(\\w+)</u>").Groups[1].Value);

    /// <summary>
    /// Takes everything after "activation=" up to the next &amp; or the end: a link ending in
    /// activation=abc&amp;x=1 gives abc.
    /// </summary>
    static string Code(string link) => Regex.Match(link, "activation=([^&]*)").Groups[1].Value;

    /// <summary>The newest of the mails to an address (there must be count of them), decoded.</summary>
    static string Mail(string to, int count = 1)
    {
        // A file is kept only if some line is exactly "To: " plus the escaped address, with an
        // optional carriage return, so a longer address containing this one does not match;
        // matches are ordered by last write time.
        var mails = Directory.GetFiles(MailDir, "*.eml").Select(f => (f, text: File.ReadAllText(f)))
            .Where(m => Regex.IsMatch(m.text, "^To: " + Regex.Escape(to) + "\r?$", RegexOptions.Multiline))
            .OrderBy(m => File.GetLastWriteTimeUtc(m.f)).ToList();
        // The count is checked before the newest is taken, so a missing or extra mail fails here
        // rather than yielding an old message.
        Assert.Equal(count, mails.Count);
        string eml = mails.Last().text;
        // Headers end at the first blank CRLF line and the body starts 4 characters later; with no
        // blank line IndexOf gives -1 and Substring(0, -1) throws.
        int split = eml.IndexOf("\r\n\r\n");
        string body = eml.Substring(split + 4);
        // Only the header part is searched for base64; whitespace and line breaks are stripped
        // before decoding as UTF-8, otherwise the body is returned as written.
        return eml.Substring(0, split).Contains("Content-Transfer-Encoding: base64")
            ? Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, "\\s", ""))) : body;
    }

    /// <summary>
    /// Pairs kv[0]=kv[1], kv[2]=kv[3] and so on, escaping values but not names: H("x", "a", "b c")
    /// requests ?method=x&amp;a=b%20c. An odd last element is dropped by kv.Length / 2.
    /// </summary>
    static JsonNode H(string method, params string[] kv) =>
        JsonNode.Parse(Sites.Get(Sites.Handler + "?method=" + method + string.Concat(Enumerable.Range(0, kv.Length / 2).Select(i => "&" + kv[2 * i] + "=" + Uri.EscapeDataString(kv[2 * i + 1])))));
}

/*
 * Exposes a set of web operations that each read named fields from the current HTTP request, pass
 * them to an ObmeTia.UBDService supplied by the caller, and return that call's result as a JSON
 * string built by JavaScriptSerializer. Every call sends the same fixed svrid "ST_UB". Many
 * methods wrap the call in try/catch, log the exception through g_logu and return a preset failure
 * JSON with errcode -1999. Registration and e-mail changes also call sendActivationEmail, which
 * gets an activation code from its own service instance and mails it through newSmtpClient.
 * Several public methods only forward to another one, and no state is shared between calls except
 * the logger.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

using System.Xml.Schema;


using System.Security.Cryptography;
using ObmeTia;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Net.Mail;

/// <summary>
/// Holds no per-request state, so one instance can serve any number of calls as long as the caller
/// passes the matching service and HttpContext each time. Request fields are read with the
/// HttpRequest indexer, which looks through query string, form, cookies and server variables and
/// yields null when a name is absent.
/// </summary>
public class ObmeTiaHandler
{
    /// <summary>
    /// Logger created once in the constructor and shared by every method. Catch blocks pass it
    /// "name|" followed by the full exception text. sendActivationEmail also logs each address it
    /// mails to successfully.
    /// </summary>
    LogUtility g_logu;
	public ObmeTiaHandler()
	{
        g_logu = new LogUtility();
	}

    /// <summary>
    /// Missing unitid or poslogid become "0" before the call, while a missing userid is passed on
    /// as null. The returned management object is serialized as it comes back.
    /// </summary>
    public string setPushNotifyRead(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "";
        string svrid = "ST_UB";
        string userid = context1.Request["userid"];
        string unitid = context1.Request["unitid"];
        string poslogid = context1.Request["poslogid"];
        if (unitid == null) unitid = "0";
        if (poslogid == null) poslogid = "0";
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_setPushNotifyRead(svrid, userid, unitid, poslogid);

        JavaScriptSerializer js = new JavaScriptSerializer();
        result = js.Serialize(mngObj);
        return result;
    }
    /// <summary>
    /// Passes all eight request fields on unchanged, in the order the service expects, with no
    /// defaults. A missing field reaches the service as null.
    /// </summary>
    public string setPushNotifyClient(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "";
        string svrid = "ST_UB";
        string servicetype = context1.Request["servicetype"];
        string senderid = context1.Request["senderid"];
        string devphone = context1.Request["devphone"];
        string devuuid = context1.Request["devuuid"];
        string regid = context1.Request["regid"];
        string userid = context1.Request["userid"];
        string lang = context1.Request["lang"];
        string enable = context1.Request["enable"];
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_setPushNotifyClient(svrid, servicetype, senderid, 
            devphone, devuuid, regid, userid, lang, enable);

        JavaScriptSerializer js = new JavaScriptSerializer();
        result = js.Serialize(mngObj);
        return result;
    }
    /// <summary>
    /// The last service argument is always an empty string here. Nothing is validated before the
    /// call, and any exception from the service reaches the caller because this method has no
    /// try/catch.
    /// </summary>
    public string addExtraCountryCode(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "";
        string svrid = "ST_UB";
        string code = context1.Request["code"];
        string name = context1.Request["name"];
        string userid = context1.Request["userid"];
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_addExtraCountryCode(svrid, code, name, userid, "");

        JavaScriptSerializer js = new JavaScriptSerializer();
        result = js.Serialize(mngObj);
        return result;
    }
    /// <summary>
    /// Lists the extra country codes for the given user, passing an empty string as the final
    /// argument just as addExtraCountryCode does.
    /// </summary>
    public string getExtraCountryCode(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "";
        string svrid = "ST_UB";
        string userid = context1.Request["userid"];
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_getExtraCountryCode(svrid, userid, "");

        JavaScriptSerializer js = new JavaScriptSerializer();
        result = js.Serialize(mngObj);
        return result;
    }

    /// <summary>
    /// The password comes from the "pwd1" field, not "password" as in accountLogin, and presetgroup
    /// is fixed at "0". The activation mail goes to the nickname and e-mail held in the returned
    /// userInfo, not to the request values. The mail's outcome is ignored, so the JSON shows only
    /// the registration result. On success userInfo is read with no null check, so the service must
    /// fill it whenever succ is 1.
    /// </summary>
    public string addUserAsOwner(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];
        string nickname = context1.Request["nickname"];
        string password = context1.Request["pwd1"];
        string email = context1.Request["email"];
        string imei = context1.Request["imei"];
        string serialno = context1.Request["serialno"];
        string retstring = "";
        string presetgroup = "0";
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_addUserAsOwner(svrid, username, password, nickname, email, "", "", presetgroup, imei, serialno);
        if (mngObj.succ == 1)
        {
            if ((mngObj.userInfo.userid != null))
            {
                sendActivationEmail(mngObj.userInfo.userid, mngObj.userInfo.nickname, mngObj.userInfo.useremail);
            }
        }

        JavaScriptSerializer js = new JavaScriptSerializer();
        retstring = js.Serialize(mngObj);

        return retstring;
    }

    /// <summary>
    /// Follows the same flow as addUserAsOwner but takes a time zone from "timeZone" and sends no
    /// imei, serial or group. Any exception, whether from the service or from reading userInfo, is
    /// logged and turns the response into an empty string rather than the -1999 JSON used
    /// elsewhere.
    /// </summary>
    public string addUserAsNormal(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];
        string nickname = context1.Request["nickname"];
        string password = context1.Request["pwd1"];
        string email = context1.Request["email"];
        string retstring = "";
        string tz = context1.Request["timeZone"];
        try
        {
            ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
            mngObj = obj.UB_addUserAsNormal(svrid, username, password, nickname, email, "", "", tz);
            if (mngObj.succ == 1)
            {
                if ((mngObj.userInfo.userid != null))
                {
                    sendActivationEmail(mngObj.userInfo.userid, mngObj.userInfo.nickname, mngObj.userInfo.useremail);
                }
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            retstring = js.Serialize(mngObj);

        }
        catch (Exception err)
        {
            string msg = "addUserAsNormal|";
            msg += err.ToString();
            g_logu.err(msg);
            retstring = "";
        }
        return retstring;
    }

    /// <summary>
    /// Registers a guest tied to the given sharecode. If the service reports success with a user
    /// id, the activation mail goes out exactly as in the other two registration paths. There is no
    /// try/catch, so a service exception reaches the caller.
    /// </summary>
    public string addUserAsGuest(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string objecttype = "0";// smartphone
        string username = context1.Request["username"];
        string nickname = context1.Request["nickname"];
        string password = context1.Request["pwd1"];
        string email = context1.Request["email"];
        string sharecode = context1.Request["sharecode"];
        string retstring = "";
        string presetgroup = "0";

        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_addUserAsGuest(svrid, objecttype, 
            username, password, nickname, email, "", 
            "", presetgroup, sharecode);

        if (mngObj.succ == 1)
        {
            if ((mngObj.userInfo.userid != null))
            {
                sendActivationEmail(mngObj.userInfo.userid, mngObj.userInfo.nickname, mngObj.userInfo.useremail);
            }
        }

        JavaScriptSerializer js = new JavaScriptSerializer();
        retstring = js.Serialize(mngObj);

        return retstring;
    }


    /// <summary>
    /// Kept as a second entry name for the same login. It returns exactly what accountLogin
    /// returns.
    /// </summary>
    public string verifyLogin(ObmeTia.UBDService obj, HttpContext context1)
    {
        return accountLogin(obj, context1);
    }
    /// <summary>
    /// Hands username and password from the request straight to the service and serializes whatever
    /// object comes back, whether the login succeeded or failed.
    /// </summary>
    public string accountLogin(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];
        string password = context1.Request["password"];
        object userobj = obj.UB_userLogin(svrid, username, password);
               
        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(userobj);
    }

    /// <summary>
    /// Looks an object up only by its auth code, sending empty strings for the id and the third
    /// argument. The call is the same as getObjectInfoByAuthCode; only the request field name
    /// differs ("objectauthcode" here, "authcode" there).
    /// </summary>
    public string guestLogin(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string objectauthcode = context1.Request["objectauthcode"];
        object objobj = obj.UB_getObjectInfo(svrid, "", "", objectauthcode);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(objobj);
    }

    /// <summary>
    /// The lookup tries "objectId" first and falls back to "objectid" only when the first lookup
    /// returns null. The id goes in the second argument, with empty strings for the other two
    /// lookup keys.
    /// </summary>
    public string getObjectInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string objectId=   context1.Request["objectId"];
        if (objectId == null) objectId = context1.Request["objectid"];
        object objobj = obj.UB_getObjectInfo(svrid, objectId, "", "");

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(objobj);
    }

    /// <summary>
    /// Same service call as guestLogin, with the code read from the "authcode" field.
    /// </summary>
    public string getObjectInfoByAuthCode(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string authcode = context1.Request["authcode"];
        object objobj = obj.UB_getObjectInfo(svrid, "", "", authcode);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(objobj);
    }

    /// <summary>
    /// The service takes the fields in a different order from the one they are read in: devtype
    /// comes before imei, and protoid comes before notes. Keep that order if you add fields. All
    /// values are passed as raw strings.
    /// </summary>
    public string regUBProduct(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string imei = context1.Request["imei"];
        string serino = context1.Request["serino"];
        string devtype = context1.Request["devtype"];
        string firmware = context1.Request["firmware"];
        string hasbattery = context1.Request["hasbattery"];
        string notes = context1.Request["notes"];
        string protoid = context1.Request["protoid"];
        object objobj = obj.UB_regUBProduct(svrid, devtype,
            imei, serino, firmware, hasbattery, protoid, notes);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(objobj);
    }

    /// <summary>
    /// Looks up a device by imei and serial number, leaving the first id argument empty.
    /// </summary>
    public string getDeviceInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string imei = context1.Request["imei"];
        string serino = context1.Request["serino"];
        object objobj = obj.UB_getDeviceInfo(svrid, "", imei, serino);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(objobj);
    }

 
    /// <summary>
    /// Alias whose result comes entirely from getLastVehicleInfo, which also accepts "objectId" in
    /// place of "unitid".
    /// </summary>
    public string getObjectLastInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        return getLastVehicleInfo(obj, context1);
    }

    /// <summary>
    /// The service takes userid before username, which is the reverse of the order they are read
    /// in. Either may be null if absent.
    /// </summary>
    public string getUserInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];
        string userid = context1.Request["userid"];
        object userobj = obj.UB_getUserInfo(svrid, userid, username);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(userobj);
    }

    /// <summary>
    /// Resolves a user id from username and e-mail. The second argument is fixed at "0", and the
    /// same call shape is used by sendPassword and resendActivationEmail with an empty e-mail.
    /// </summary>
    public string getUserID(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];
        string email = context1.Request["email"];
        object userobj = obj.UB_getUserID(svrid, "0", username, email);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(userobj);
    }

    /// <summary>
    /// Resets a password in three steps: find the user id by username, set a new random password
    /// with an empty current password, then mail it. If the lookup fails, that lookup result is
    /// returned. If the lookup succeeds but the update does not return both succ 1 and errcode "1",
    /// retstring stays empty and an empty string is returned. The new password itself never appears
    /// in the response.
    /// </summary>
    public string sendPassword(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];
        string newpwd = "";
        string retstring = "";

        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_getUserID(svrid, "0", username, "");

        JavaScriptSerializer js = new JavaScriptSerializer();

        if (mngObj.succ == 1)
        {
            string userid = (string.IsNullOrEmpty(mngObj.userInfo.userid)) ? "" : mngObj.userInfo.userid;
            // Guid.ToString() gives the hyphenated 36-character form, whose first hyphen is at
            // index 8. The first eight characters are therefore always hex digits, for example
            // "3f2a9c1b".
            newpwd = System.Guid.NewGuid().ToString().Substring(0, 8);
            ObmeTia.UB_ManageObject pwdObj = new ObmeTia.UB_ManageObject();
            pwdObj = obj.UB_updUserPassword(svrid, userid, username, "", newpwd);
            // The mail is sent only when both the success flag and errcode "1" hold. The address
            // comes from the update's userInfo, not from the request.
            if (pwdObj.succ == 1 && pwdObj.errinfo.errcode == "1")
            {
                try
                {
                    using (MailMessage mm = new MailMessage("noreply@tracker.example", pwdObj.userInfo.useremail))
                    {
                        mm.Subject = "Account Activation";
                        string body = "Hello " + username.Trim() + ",";
                        body = body + "<br /><br />Please Enter new password for login. <br /> <br /> Password = "+ newpwd;
                        body += "<br />You can change password after login.";
                        body += "<br /><br />Thank you, <br /><br /> Northwind Telematics Co.";
                        mm.Body = body;
                        mm.IsBodyHtml = true;
                        // newSmtpClient may switch delivery to a pickup directory taken from
                        // configuration. Disposing the client in the using block releases its
                        // connection after the one send.
                        using (SmtpClient smtp = newSmtpClient("192.168.1.2"))
                            smtp.Send(mm);
                    }

                    // "1" is an internal marker for a sent mail. It is replaced just below and
                    // never returned.
                    retstring = "1";
                }
                catch (Exception err)
                {
                    g_logu.err("sendPassword|" + err.ToString());
                    // A failed send returns this fixed JSON with errcode -1111. By this point the
                    // password has already been changed in the service.
                    retstring = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1111\",\"message\":\"1:\"}}";
                }
                    
            }
        }
        else
            retstring = js.Serialize(mngObj);

        // After a successful mail, the marker is swapped for the serialized user-id lookup object.
        if (retstring == "1")
            retstring = js.Serialize(mngObj);

        return retstring;
    }

    /// <summary>
    /// Only nickname and vipphone can change through this call. The two trailing arguments are
    /// fixed at "" and "0".
    /// </summary>
    public string updateAccount(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];

        string userid= context1.Request["userid"];
        string nickname = context1.Request["nickname"];
        string vipphone = context1.Request["vipphone"];

        object userobj = obj.UB_updUserInfo(svrid, userid, username, nickname, vipphone,"","0");
        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(userobj);
    }

    /// <summary>
    /// Both the current and the new password are sent to the service as given. Apart from the
    /// empty-password check there is no length or equality rule.
    /// </summary>
    public string updatePassword(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];

        string userid = context1.Request["userid"];
        string password = context1.Request["password"];
        string newpassword = context1.Request["newpassword"];
        // The service takes an empty current password as a reset (sendPassword's); a user changing it gives the current one.
        if (string.IsNullOrEmpty(password))
            return "{\"succ\":0, \"errinfo\":{\"errcode\":\"2017\",\"message\":\"\"}}";

        object userobj = obj.UB_updUserPassword(svrid, userid, username, password, newpassword);
        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(userobj);
    }

    /// <summary>
    /// The activation mail is sent to the new address using the request's userid and username, not
    /// values returned by the service. Its result does not change the response.
    /// </summary>
    public string updateEmail(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string username = context1.Request["username"];

        string userid = context1.Request["userid"];
        string newEmail = context1.Request["newEmail"];

        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        mngObj = obj.UB_updUserEmail(svrid, userid, username, newEmail);
        if (mngObj.succ == 1)
        {
            sendActivationEmail(userid, username, newEmail);
        }

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(mngObj);
    }

    /// <summary>
    /// Runs a chain: find the user id, load the user to get the stored e-mail, call UB_updUserEmail
    /// with that same address, then mail the activation link. mngObj is overwritten at each step.
    /// The response becomes the serialized update result only when every step succeeds and the id
    /// and e-mail are both non-empty; otherwise the preset -1999 JSON is returned.
    /// </summary>
    public string resendActivationEmail(ObmeTia.UBDService obj, HttpContext context1)
    {
        string retstring = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        string svrid = "ST_UB";
        string username = context1.Request["username"];
       
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        JavaScriptSerializer js = new JavaScriptSerializer();
        mngObj = obj.UB_getUserID(svrid, "0", username, "");

        string userid = "";
        string useremail = "";

        if (mngObj.succ == 1)
        {
            userid = (string.IsNullOrEmpty(mngObj.userInfo.userid)) ? "" : mngObj.userInfo.userid;
            if (userid != "")
            {
                mngObj = obj.UB_getUserInfo(svrid, userid, username);
                if (mngObj.succ == 1)
                {
                    useremail = (string.IsNullOrEmpty(mngObj.userInfo.useremail)) ? "" : mngObj.userInfo.useremail;
                    if (useremail != "")
                    {
                        // Re-submits the address the user already has, and the mail below is sent
                        // only if the service accepts it.
                        mngObj = obj.UB_updUserEmail(svrid, userid, username, useremail);
                        if (mngObj.succ == 1)
                        {
                            sendActivationEmail(userid, username, useremail);
                            retstring = js.Serialize(mngObj);
                        }
                    }
                }
            }

        }

       
        return retstring;
    }

    /// <summary>
    /// Attaches an existing object to a user through its auth code. A missing alias is sent as an
    /// empty string, while a missing userid or authcode stays null.
    /// </summary>
    public string addObjectAsGuest(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string userid = context1.Request["userid"];
        string authcode = context1.Request["authcode"];
        string alias = context1.Request["alias"];
        if (alias == null) alias = "";
        object devobj = obj.UB_addObjectAsGuest(svrid, userid, authcode, alias);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(devobj);
    }


    /// <summary>
    /// Alias whose result comes entirely from addObjectAsOwner.
    /// </summary>
    public string addDeviceAsOwner(ObmeTia.UBDService obj, HttpContext context1)
    {
        return addObjectAsOwner(obj, context1);
    }

    /// <summary>
    /// The device name is sent twice, filling two name arguments. The phone is read from
    /// "unitphone", and objecttype defaults to "car" only when the field is absent; an empty value
    /// is sent as is.
    /// </summary>
    public string addObjectAsOwner(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string userid = context1.Request["userid"];
        string devicename = context1.Request["devicename"];
        string imei = context1.Request["imei"];
        string serialno = context1.Request["serialno"];
        string phone = context1.Request["unitphone"];
        string iconname = context1.Request["iconname"];
        string objecttype = (context1.Request["objecttype"] != null) ? context1.Request["objecttype"] : "car";
        object devobj = obj.UB_addObjectAsOwner(svrid, devicename, devicename, userid,  imei, serialno, 
                             iconname, objecttype, phone);

        JavaScriptSerializer js = new JavaScriptSerializer();
        return js.Serialize(devobj);
    }


    /// <summary>
    /// The fallback JSON here carries the message "SystemError", while the other methods leave it
    /// empty. It is returned only when the service call or serialization throws.
    /// </summary>
    public string setObjectAuthCode(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"SystemError\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];

            object mngobj = obj.UB_setObjectAuthCode(svrid, userid, objectid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "setObjectAuthCode|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Alias chain: deleteObjectInfo forwards to deleteOwnerObject, which calls deleteObject with
    /// role "owner".
    /// </summary>
    public string deleteObjectInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        return deleteOwnerObject(obj, context1);
    }

    public string deleteOwnerObject(ObmeTia.UBDService obj, HttpContext context1)
    {
        return deleteObject(obj, context1, "owner");
    }

    /// <summary>
    /// Removes a guest's link to an object by calling deleteObject with role "guest".
    /// </summary>
    public string deleteGuestObject(ObmeTia.UBDService obj, HttpContext context1)
    {
        return deleteObject(obj, context1, "guest");
    }
    /// <summary>
    /// role picks the service call by exact, case-sensitive match on "owner" or "guest". Any other
    /// value returns the -1999 JSON without calling the service, and a null service result keeps
    /// that JSON too. Exceptions are logged under the tag "delTrack|".
    /// </summary>
    public string deleteObject(ObmeTia.UBDService obj, HttpContext context1, string role)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string objectid = context1.Request["objectid"];
            string userid = context1.Request["userid"];

            object devobj = null;
            if (role == "owner")
            {
                devobj = obj.UB_delObjectAsOwner(svrid, objectid, userid);
            }
            else if(role == "guest")
            {
                devobj = obj.UB_delObjectAsGuest(svrid, objectid, userid);
            }
            else
            {
                return result;
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            if (devobj != null)
            {
                result = js.Serialize(devobj);
            }
        }

        catch (Exception err)
        {
            string msg = "delTrack|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }


    /// <summary>
    /// The device name is read from the "nickname" field and sent twice, and objecttype defaults to
    /// "car" when absent, as in addObjectAsOwner. Exceptions here are also logged under
    /// "delTrack|".
    /// </summary>
    public string updateObjectInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];
            string devicename = context1.Request["nickname"];
            string iconname = context1.Request["iconname"];
            string phone = context1.Request["unitphone"];
            string objecttype = (context1.Request["objecttype"] != null) ? context1.Request["objecttype"] : "car";

            object devobj = obj.UB_updObjectInfo(svrid, userid, objectid, devicename,
                devicename, iconname, objecttype, phone);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(devobj);
        }
        catch (Exception err)
        {
            string msg = "delTrack|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Alias whose result comes entirely from getUserObjectList.
    /// </summary>
    public string getUserDeviceList(ObmeTia.UBDService obj, HttpContext context1)
    {
        return getUserObjectList(obj, context1);
    }

    /// <summary>
    /// Fetches the user's major group first, then lists that group's objects. If the group lookup
    /// fails with errcode "1013", group "0" is used instead. Any other failure, or a null result,
    /// leaves groupid empty, so the second call is skipped and the -1999 JSON is returned. For
    /// example, a major group with id 12 leads to UB_getUserGroupObject(svrid, userid, "12").
    /// </summary>
    public string getUserObjectList(ObmeTia.UBDService obj, HttpContext context1)
    {
        string svrid = "ST_UB";
        string userid = context1.Request["userid"];
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();
        string groupid = "";
        mngObj = obj.UB_getUserMajorGroup(svrid, userid);
        if (mngObj != null)
        {
            if (mngObj.succ == 1)
            {
                // groupid is turned into a string because the service's group call takes every
                // argument as a string.
                groupid = mngObj.groupInfo.groupid.ToString();

            }
            else
            {
                if (mngObj.errinfo.errcode == "1013")
                    groupid = "0";
            }

            if (groupid != null && groupid != "")
            {
                object obj1 = obj.UB_getUserGroupObject(svrid, userid, groupid);

                JavaScriptSerializer js = new JavaScriptSerializer();
                result = js.Serialize(obj1);
            }
        }
        return result;
    }

    // Mono's SmtpClient does not take deliveryMethod and specifiedPickupDirectory from the settings
    // (system.net/mailSettings/smtp) as .NET does; they are applied here.
    private static SmtpClient newSmtpClient(string host)
    {
        // The host passed in sets the SMTP server. Other client settings come from the SmtpClient
        // defaults unless the block below replaces them.
        SmtpClient smtp = new SmtpClient(host);
        System.Net.Configuration.SmtpSection cfg = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as System.Net.Configuration.SmtpSection;
        // Only a smtp section whose delivery method is SpecifiedPickupDirectory changes anything.
        // In that case the method and pickup folder are copied, and messages are written as files
        // instead of being sent over the network. A missing section or any other method leaves the
        // host-based client unchanged.
        if (cfg != null && cfg.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
        {
            smtp.DeliveryMethod = cfg.DeliveryMethod;
            smtp.PickupDirectoryLocation = cfg.SpecifiedPickupDirectory.PickupDirectoryLocation;
        }
        return smtp;
    }

    /// <summary>
    /// Builds and sends a bilingual HTML activation mail and returns "1" if sent, "0" if the
    /// activation code is empty or sending throws, and "" if the service returns no activation
    /// record. It creates its own UBDService instead of using the caller's. Every caller ignores
    /// the return value.
    /// </summary>
    private string sendActivationEmail(string pk_userID, string username, string email)
    {
        string retstring = "";
        string svrid = "ST_UB";
        string activationCode = "";
        string activekey = "";

        ObmeTia.UBDService obj = new ObmeTia.UBDService();
        ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();

        // Creates or renews the user's activation record. Both the link code (activationcode) and
        // the code the user types (activekey) come from this one response.
        mngObj = obj.UB_addUserActivation(svrid, pk_userID);
        if (mngObj.userActivation != null)
        {
            if (!string.IsNullOrEmpty(mngObj.userActivation.activationcode))
            {
                try
                {
                    activationCode = mngObj.userActivation.activationcode;
                    activekey = mngObj.userActivation.activekey;
                    using (MailMessage mm = new MailMessage("noreply@tracker.example", email))
                    {
                        mm.Subject = "UBuddy Account Activation - UCAN 好伙伴帳戶啟用";
                        // The default link carries the account name and activationcode as query
                        // parameters. A null username makes Trim throw here, which the catch turns
                        // into "0" and a log entry.
                        string strpara = "<a href='http://app.tracker.example/UBaudiWebService/ObmeTia.aspx?account=" + username.Trim()+"&activation="+activationCode+"'>";
                        // If AccountActiveURL is set and non-empty, it replaces the default link,
                        // and activationCode is appended directly to it. The setting must
                        // therefore end with the parameter that takes the code. For example, a
                        // value ending in "code=" with code ABC and account bob gives
                        // "…code=ABC&account=bob".
                        string url = System.Configuration.ConfigurationManager.AppSettings["AccountActiveURL"];
                        if (url != null && url != "")
                        {
                            strpara = "<a href='" + url + activationCode + "&account=" + username.Trim() + "'>";
                        }
                        string body = "Hello, " + username.Trim();
                        body = body + "<br />您好, " + username.Trim();
                        body = body + "<br /><br />Please " + strpara + "Click Here </a> to activate your account";
                        body = body + "<br />請 " + strpara + "點按此 </a> 以啟用您的帳戶";

                        // The mail shows activekey, not activationcode, as the code to type in by
                        // hand. This is the value activateAccount later checks.
                        body = body + "<br /><br />Or enter this activation code: <u>" + activekey + "</u> in UBuddy Account Activation Page";
                        body = body + "<br />或將此啟用碼: <u>" + activekey + "</u> 於 UCAN 好夥伴之帳戶啟用頁中輸入啟用之";
                        body += "<br /><br /> ** Please note that this activation only valid within 24 hours, if expired, please recreat it in Account Activation page";
                        body += "<br /> ** 請注意，帳戶電郵驗證啟用只在 24 小時內有效, 若已逾時, 請至帳戶啟用頁重新產製";
                        body += "<br /><br /> *** Account Activation page: Enter from the top right menu of the Login page";
                        body += "<br /> *** 帳戶啟用頁: 由登入頁右上角選單點選進入";
                        body += "<br /><br />Thanks,";
                        body += "<br />謝謝,";
                        body += "<br /><br /> Northwind Telematics Co.";
                        body += "<br /> 北風車聯團隊";
                        
                        mm.Body = body;
                        mm.IsBodyHtml = true;
                        using (SmtpClient smtp = newSmtpClient("192.168.1.2"))
                            smtp.Send(mm);
                        // The log entry is written only after Send returns without an exception,
                        // so it records delivered or queued mail only.
                        g_logu.log("sendActivationEmail|" + email);
                    }

                    retstring = "1";
                }
                catch (Exception err)
                {
                    string msg = "sendActivationEmail|";
                    msg += err.ToString();
                    g_logu.err(msg);
                    retstring = "0";  
                }
            }
            else retstring = "0";
        }
        return retstring;
    }

    /// <summary>
    /// When zoneid is absent it defaults to "0", and "0" means list every zone of the unit. Any
    /// other id fetches that single zone. A null service result keeps the -1999 JSON.
    /// </summary>
    public string getZoneInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string zoneid = "0";
            if (context1.Request["zoneid"] != null)
                zoneid = context1.Request["zoneid"];

            object retobj = null;
            if (zoneid == "0")
            {
                retobj = obj.UB_getUnitZones(svrid, unitid);
            }
            else
            {
                retobj = obj.UB_getZoneInfo(svrid, unitid, zoneid);
            }
            if (retobj != null)
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                result = js.Serialize(retobj);
            }
        }
        catch (Exception err)
        {
            string msg = "getZoneInfo|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Returns the shape of one zone. The unit and zone ids are passed as given, with no defaults.
    /// </summary>
    public string getZoneGeometry(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string zoneid = context1.Request["zoneid"];

            object retobj = obj.UB_getZoneGeometry(svrid, unitid, zoneid);
            
            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(retobj);
        }
        catch (Exception err)
        {
            string msg = "getZoneGeometry|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// The report mode comes from "reportmode", and latitude, longitude and radius are sent as
    /// unparsed strings. Format checks, if any, are left to the service.
    /// </summary>
    public string addUnitCircleZone(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string unitid = context1.Request["unitid"];
            string zoneid = context1.Request["zoneid"];
            string zonename = context1.Request["zonename"];
            string mode = context1.Request["reportmode"];
            string lat = context1.Request["latitude"];
            string lon = context1.Request["longitude"];
            string rad = context1.Request["radius"];

            object retobj = obj.UB_addUnitCircleZone(svrid, userid, unitid, zoneid, zonename, mode, lat, lon, rad);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(retobj);
        }
        catch (Exception err)
        {
            string msg = "addUnitCircleZone|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// npoints and geostring are sent unparsed. Nothing here checks that the point count matches
    /// the geometry string.
    /// </summary>
    public string addUnitPolyZone(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string unitid = context1.Request["unitid"];
            string zoneid = context1.Request["zoneid"];
            string zonename = context1.Request["zonename"];
            string mode = context1.Request["reportmode"];
            string npoints = context1.Request["npoints"];
            string geostring = context1.Request["geostring"];

            object retobj = obj.UB_addUnitPolyZone(svrid, userid, unitid, zoneid, zonename, mode, npoints, geostring);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(retobj);
        }
        catch (Exception err)
        {
            string msg = "addUnitPolyZone|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Removes one zone from a unit. Missing ids are passed as null, and any service exception
    /// yields the -1999 JSON.
    /// </summary>
    public string delUnitZone(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string zoneid = context1.Request["zoneid"];

            object retobj = obj.UB_delUnitZone(svrid, unitid, zoneid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(retobj);
        }
        catch (Exception err)
        {
            string msg = "delUnitZone|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Cancels the upload job named "GF". Because the name is not null, cancelUploadJob does not
    /// read "jobname" from the request.
    /// </summary>
    public string cancelGFUploadJob(ObmeTia.UBDService obj, HttpContext context1)
    {
        return  cancelUploadJob(obj, context1, "GF");
    }

    /// <summary>
    /// jobname is read from the request only when the caller passes null, so a fixed name from a
    /// wrapper always takes priority over the request.
    /// </summary>
    public string cancelUploadJob(ObmeTia.UBDService obj, HttpContext context1, string jobname)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            if (jobname == null)
                jobname = context1.Request["jobname"];

            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];

            object retobj = obj.UB_cancelUploadJob(svrid, unitid, userid, jobname);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(retobj);
        }
        catch (Exception err)
        {
            string msg = "cancelUploadJob|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Starts an upload job for the unit's zones. It pairs with cancelGFUploadJob, which cancels a
    /// job by name.
    /// </summary>
    public string uploadUnitZones(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
           
            object retobj = obj.UB_uploadUnitZones(svrid, unitid, userid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(retobj);
        }
        catch (Exception err)
        {
            string msg = "uploadUnitZones|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }


    /// <summary>
    /// sdate and edate are passed to the service as raw strings, so their format is whatever the
    /// client sent.
    /// </summary>
    public string getTrackReport(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string sdatetime = context1.Request["sdate"];
            string edatetime = context1.Request["edate"];
            object histobj = obj.UB_getTrackReport(svrid, unitid, sdatetime,
                edatetime);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "getTrackReport|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// "time" is a duration in minutes counted from now, in UTC. For example, time=30 at 08:15 UTC
    /// gives "…08:15" to "…08:45", with seconds dropped by the format. A missing field converts to
    /// 0, giving an empty window. Non-numeric text throws FormatException and ends in the -1999
    /// JSON. "interval" is sent unparsed, and the last argument is fixed at "0".
    /// </summary>
    public string addTrack(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string unitid = context1.Request["unitid"];
            string trackduration = context1.Request["time"];
            string interval = context1.Request["interval"];
            int iduration = Convert.ToInt32(trackduration);
            string fromdt = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm");
            string todt = System.DateTime.UtcNow.AddMinutes(iduration).ToString("yyyy-MM-dd HH:mm");
            object trackobj = obj.UB_addTrack(svrid, userid, unitid, fromdt, todt, interval, "0");

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(trackobj);
        }
        catch (Exception err)
        {
            string msg = "addTrack|";
            msg += err.ToString();
            g_logu.err(msg);
        }   
        return result;
    }

    /// <summary>
    /// Calls UB_getHistoryTrack, the same service method as getHistoryTrack, but without that
    /// method's check for an empty unitid.
    /// </summary>
    public string getTrackHistory(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string sdate = context1.Request["sdate"];
            string edate = context1.Request["edate"];
            object histobj = obj.UB_getHistoryTrack(svrid, unitid, sdate,
                edate);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "getTrackHistory|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }


    /// <summary>
    /// Stops one track request, identified by trackid, for the user and unit. delTrack below takes
    /// the same three ids.
    /// </summary>
    public string cancelTrack(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string unitid = context1.Request["unitid"];
            string trackid = context1.Request["trackid"];
            object trackobj = obj.UB_cancelTrack(svrid, userid, unitid, trackid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(trackobj);
        }
        catch (Exception err)
        {
            string msg = "cancelTrack|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
        
    }

    /// <summary>
    /// Deletes a track by user, unit and track id. Any exception is logged under the "delTrack|"
    /// tag.
    /// </summary>
    public string delTrack(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string unitid = context1.Request["unitid"];
            string trackid = context1.Request["trackid"];
            object trackobj = obj.UB_delTrack(svrid, userid, unitid, trackid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(trackobj);
        }
        catch (Exception err)
        {
            string msg = "delTrack|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;

    }

    /// <summary>
    /// Both username and activekey must be non-empty. Otherwise a new management object with succ
    /// set to 0 is serialized without calling the service. The first argument is fixed at "2", and
    /// activekey is the code shown in the activation mail.
    /// </summary>
    public string activateAccount(ObmeTia.UBDService obj, HttpContext context1)
    {
        string retstring = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string username = context1.Request["username"];
            string activekey = context1.Request["activekey"];

            ObmeTia.UB_ManageObject mngObj = new ObmeTia.UB_ManageObject();

            // IsNullOrEmpty covers both a missing field and an empty one, so the service is never
            // called with a blank key.
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(activekey))
            {
                mngObj = obj.UB_checkUserActivation(svrid, "2", username, activekey);
            }
            else
                mngObj.succ = 0;

            JavaScriptSerializer js = new JavaScriptSerializer();
            retstring = js.Serialize(mngObj);
        }
        catch (Exception err)
        {
            string msg = "activateAccount|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return retstring;
    }

    /// <summary>
    /// Builds a time window from "startdt" and a signed number of hours and fetches events in it.
    /// The checks only reject empty strings: a missing field passes them, then makes Int16.Parse
    /// throw, and ends in the -1999 JSON. When any field is empty, an error object with errcode
    /// "1011" is returned instead.
    /// </summary>
    public string getMessageList(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string unitid = context1.Request["unitid"];
            string sdate = context1.Request["startdt"];
            string hours = context1.Request["hours"];
            string edate = "";
            ObmeTia.UB_HistoryObject histobj = null;
            if (userid != "" && unitid != "" && sdate != "" && hours != "")
            {
                // A positive count looks forward from startdt. For example, 10:00 with hours=3
                // gives edate 13:00. Zero or a negative count uses startdt as the end: 10:00 with
                // hours=-3 gives sdate 07:00 and edate 10:00, and hours=0 gives an empty window.
                // Values outside the Int16 range throw and end in the -1999 JSON.
                if (Int16.Parse(hours) > 0)
                {
                    edate = DateTime.Parse(sdate).AddMinutes((Int64.Parse(hours) * 60)).ToString("yyyy-MM-dd HH:mm");
                }
                else
                {
                    edate = sdate;
                    sdate = DateTime.Parse(edate).AddMinutes((Int64.Parse(hours) * 60)).ToString("yyyy-MM-dd HH:mm");
                }
                histobj = obj.UB_getObjectEvents(svrid, userid, unitid, 
                    sdate, edate);
            }
            else
            {
                histobj = new ObmeTia.UB_HistoryObject();
                histobj.succ = 0;
                ObmeTia.ub_ErrorInfo err = new ObmeTia.ub_ErrorInfo();
                err.errcode = "1011";
                histobj.errinfo = err;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "geMessageList|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// "days" must be present and non-empty. A value of zero or less is replaced by "7". Results
    /// are requested in "desc" order, and empty fields give the errcode "1011" object.
    /// </summary>
    public string getUnreadMessageList(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string unitid = context1.Request["unitid"];
            string days = context1.Request["days"];
           
            
            ObmeTia.UB_HistoryObject histobj = null;
            if (userid != "" && unitid != "" && days != "" )
            {
                if (Int16.Parse(days) <= 0)
                {
                    days = "7";
                }
                histobj = obj.UB_getObjectUnreadMessages(svrid, userid, unitid,
                    days, "desc");
            }
            else
            {
                histobj = new ObmeTia.UB_HistoryObject();
                histobj.succ = 0;
                ObmeTia.ub_ErrorInfo err = new ObmeTia.ub_ErrorInfo();
                err.errcode = "1011";
                histobj.errinfo = err;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "geUnreadMessageList|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Marks one message, identified by poslogid, as read for the user. Empty fields return the
    /// errcode "1011" object without calling the service.
    /// </summary>
    public string setMessageRead(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string poslogid = context1.Request["poslogid"];
            string days = context1.Request["days"];

            ObmeTia.UB_HistoryObject histobj = null;
            if (userid != "" && poslogid != "")
            {
                histobj = obj.UB_setMessageRead(svrid, userid, poslogid);
            }
            else
            {
                histobj = new ObmeTia.UB_HistoryObject();
                histobj.succ = 0;
                ObmeTia.ub_ErrorInfo err = new ObmeTia.ub_ErrorInfo();
                err.errcode = "1011";
                histobj.errinfo = err;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "seMessageRead";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// unitid falls back to "objectId" when it is null or empty. This lets getObjectLastInfo
    /// callers use either field name. If the fallback is empty, an object with succ 0 is
    /// serialized.
    /// </summary>
    public string getLastVehicleInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];

            if (unitid == "" || unitid == null)
                unitid = context1.Request["objectId"];

            ObmeTia.UB_HistoryObject histobj = new ObmeTia.UB_HistoryObject();
            
            if (unitid != "")
            {
                histobj = obj.UB_getLastVehicleInfo(svrid, unitid);
            }
            else
                histobj.succ = 0;

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "getLastVehicleInfo|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// An empty unitid gives a serialized object with succ 0 instead of a service call.
    /// </summary>
    public string getLastTripReport(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];

            ObmeTia.UB_HistoryObject histobj = new ObmeTia.UB_HistoryObject();

            if (unitid != "")
            {
                histobj = obj.UB_getLastTripReport(svrid, unitid);
            }
            else
                histobj.succ = 0;

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "getLastTripReport|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Same empty-unit rule as getLastTripReport. The dates are passed unchecked, and the service
    /// call matches the one in getTrackHistory.
    /// </summary>
    public string getHistoryTrack(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string sdate = context1.Request["sdate"];
            string edate = context1.Request["edate"];

            ObmeTia.UB_HistoryObject histobj = new ObmeTia.UB_HistoryObject();

            if (unitid != "")
            {
                histobj = obj.UB_getHistoryTrack(svrid, unitid, sdate, edate);
            }
            else
                histobj.succ = 0;

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "getHistoryTrack|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }


    /// <summary>
    /// Has no empty-value checks. All three fields go to the service as given, and only an
    /// exception produces the -1999 JSON.
    /// </summary>
    public string getTripSummary(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string sdate = context1.Request["sdate"];
            string edate = context1.Request["edate"];

            ObmeTia.UB_HistoryObject histobj = null;

            histobj = obj.UB_getTripSummary(svrid, unitid,  sdate, 
                                              edate);
          
            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(histobj);
        }
        catch (Exception err)
        {
            string msg = "getTripSummary|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// The service takes objectid before userid. That is the reverse of the read order, and the
    /// same order holds for every maintenance call below.
    /// </summary>
    public string getMaintenanceHistory(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];

            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_getMaintenanceHistory(svrid, objectid, userid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "getMaintenanceHistory|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Fetches one maintenance record by its "maintid", along with the object and user ids.
    /// </summary>
    public string getMaintenanceInfo(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];
            string mid = context1.Request["maintid"];

            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_getMaintenanceInfo(svrid, objectid, userid, mid);
            
            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "getMaintenanceInfo|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// A missing or empty userid or objectid is sent as "0". Whether "0" widens the lookup depends
    /// on the service.
    /// </summary>
    public string getMaintenancePlants(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            if (userid == "" || userid == null) userid = "0";
            string objectid = context1.Request["objectid"];
            if (objectid == "" || objectid == null) objectid = "0";
            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_getMaintenancePlants(svrid, objectid, userid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "getMaintenancePlants|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    
    /// <summary>
    /// Deletes the maintenance record named by "maintid". The call takes the same id arguments as
    /// getMaintenanceInfo.
    /// </summary>
    public string delMaintenance(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];
            string id = context1.Request["maintid"];

            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_delMaintenance(svrid, objectid, userid, id);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "delMaintenance|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// A missing mileage becomes "0" and missing dates become "", while enable and bytime are
    /// always sent as "0". Unlike updMaintenancePlan, these defaults mean the service never gets
    /// null for those three fields.
    /// </summary>
    public string addMaintenancePlan(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];
            string mjob = context1.Request["maintjob"];
            string plantp = context1.Request["plantype"];
            string mlg = context1.Request["planmileage"];
            if (mlg == null) mlg = "0";
            string dtfrom = context1.Request["plandatefrom"];
            if (dtfrom == null) dtfrom = "";
            string dt = context1.Request["plandate"];
            if (dt == null) dt = "";
            string enable = "0";
            string bytime = "0";

            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_addMaintenancePlan(svrid, objectid, 
                                                userid, mjob,
                                                plantp, mlg, dtfrom, 
                                                dt, enable, bytime);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "addMaintenancePlan|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Records a finished maintenance job. Every field is forwarded as given, including nulls for
    /// absent ones.
    /// </summary>
    public string addMaintenanceExecute(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];
            string mjob = context1.Request["maintjob"];
            string mlg = context1.Request["exemileage"];
            string dt = context1.Request["exedate"];
            string note = context1.Request["exenote"];
            string cost = context1.Request["execost"];
            string currency = context1.Request["execurrency"];
            string plant = context1.Request["exeplant"];

            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_addMaintenanceExecute(svrid, objectid,
                                                userid, mjob,
                                                mlg,  dt,
                                                note, cost, currency, plant);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "addMaintenanceExecute|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Forwards every field as given, including nulls, apart from the same fixed "0" values for
    /// enable and bytime used by addMaintenancePlan.
    /// </summary>
    public string updMaintenancePlan(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];
            string mid = context1.Request["maintid"];
            string mjob = context1.Request["maintjob"];
            string plantp = context1.Request["plantype"];
            string mlg = context1.Request["planmileage"];
            string dtfrom = context1.Request["plandatefrom"];
            string dt = context1.Request["plandate"];
            string enable = "0";
            string bytime = "0";

            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_updMaintenancePlan(svrid, objectid,
                                                userid, mid, mjob,
                                                plantp, mlg, dtfrom,
                                                dt, enable, bytime);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "updMaintenancePlan|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Same fields as addMaintenanceExecute plus "maintid", which names the record to change.
    /// </summary>
    public string updMaintenanceExecute(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string userid = context1.Request["userid"];
            string objectid = context1.Request["objectid"];
            string mid = context1.Request["maintid"];
            string mjob = context1.Request["maintjob"];
            string mlg = context1.Request["exemileage"];
            string dt = context1.Request["exedate"];
            string note = context1.Request["exenote"];
            string cost = context1.Request["execost"];
            string currency = context1.Request["execurrency"];
            string plant = context1.Request["exeplant"];

            ObmeTia.UB_ManageObject mngobj = null;

            mngobj = obj.UB_updMaintenanceExecute(svrid, objectid,
                                                userid, mid, mjob,
                                                mlg, dt,
                                                note, cost, currency, plant);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(mngobj);
        }
        catch (Exception err)
        {
            string msg = "updMaintenanceExecute|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// protoid defaults to "1" when missing or empty, and unitid to "" when missing.
    /// </summary>
    public string getDefDeviceSettings(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string protoid = context1.Request["protoid"];
            string unitid = context1.Request["unitid"];
            if (protoid == null || protoid=="") protoid = "1";
            if (unitid == null) unitid = "";

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_getDefaultDeviceSettings(svrid, protoid, unitid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "getDefDeviceSettings|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// cmdname and cmdkey become "" when absent. unitid is sent as given.
    /// </summary>
    public string getDeviceSettings(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string cmdname = context1.Request["cmdname"];
            string cmdkey = context1.Request["cmdkey"];
            if (cmdname == null) cmdname = "";
            if (cmdkey == null) cmdkey = "";

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_getDeviceSettings(svrid, unitid, cmdname, cmdkey);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "getDeviceSettings|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// The command type is fixed at "1". Exceptions here are logged under the tag
    /// "setPowerParameters|".
    /// </summary>
    public string tryDeviceConnection(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_tryDeviceConnection(svrid, cmdtype, unitid, userid);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setPowerParameters|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }


    /// <summary>
    /// The low and lost voltage thresholds come from "mplow" and "mplost". The battery threshold is
    /// always sent as an empty string.
    /// </summary>
    public string setPowerParameters(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string powerlowvolt = context1.Request["mplow"];
            string powerlostvolt = context1.Request["mplost"];
            string batterylowvolt = "";

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_setPowerParameters(svrid, cmdtype, unitid, userid, powerlowvolt, powerlostvolt, batterylowvolt);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setPowerParameters|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Forwards the "option" field with the fixed command type "1". setDriveNotify, setImpactNotify
    /// and setOBDNotify follow the same pattern with their own service calls.
    /// </summary>
    public string setPowerNotify(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string option = context1.Request["option"];

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_setPowerNotify(svrid, cmdtype, unitid, userid, option);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setPowerNotify|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Same shape as setPowerNotify, calling the drive-notification setter instead.
    /// </summary>
    public string setDriveNotify(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string option = context1.Request["option"];

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_setDriveNotify(svrid, cmdtype, unitid, userid, option);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setDriveNotify|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// The impact threshold is read from "threshold" and sent as an unparsed string.
    /// </summary>
    public string setImpactParameters(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string impth = context1.Request["threshold"];

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_setImpactParameters(svrid, cmdtype, unitid, userid, impth);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setImpactParameters|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// Same shape as setPowerNotify, calling the impact-notification setter instead.
    /// </summary>
    public string setImpactNotify(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string option = context1.Request["option"];

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_setImpactNotify(svrid, cmdtype, unitid, userid, option);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setImpactNotify|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }


    /// <summary>
    /// obditem is upper-cased before matching, so "rpm" and "RPM" both select the RPM call. Each
    /// item reads its value from a request field of the same name in lower case. An unknown item
    /// returns the -1999 JSON without calling the service, and a null item throws inside the try,
    /// so the catch logs it.
    /// </summary>
    public string setOBDParameters(ObmeTia.UBDService obj, HttpContext context1, string obditem)
    {
        
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string option = "";
            ObmeTia.UB_SettingObject stngobj = null;
            switch (obditem.ToUpper())
            {
                case "RPM":
                    option = context1.Request["rpm"];
                    stngobj = obj.UB_setOBDRPM(svrid, cmdtype, unitid, userid, option);
                    break;
                case "ECT":
                    option = context1.Request["ect"];
                    stngobj = obj.UB_setOBDECT(svrid, cmdtype, unitid, userid, option);
                    break;
                default:
                    return result;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setOBDParameters-"+obditem+"|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }


    /// <summary>
    /// Same shape as the other notify setters, with "option" forwarded as given.
    /// </summary>
    public string setOBDNotify(ObmeTia.UBDService obj, HttpContext context1)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string option = context1.Request["option"];

            ObmeTia.UB_SettingObject stngobj = null;

            stngobj = obj.UB_setOBDNotify(svrid, cmdtype, unitid, userid, option);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setOBDNotify|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// action 0 always sends phone "0", which clears the slot. A positive action needs a real
    /// number, and a missing one returns a "Phone is required" error. A negative action sends the
    /// phone as given, or "0" if absent. A role other than the three handled leaves stngobj null,
    /// so the result is the JSON text "null".
    /// </summary>
    public string setSMSLSTPhone(ObmeTia.UBDService obj, HttpContext context1, ubc_smslstRole role, int action)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string phone = context1.Request["phone"];
            if (phone == null) phone = "0";  //set to 0 while deleting phone
            if (action == 0) phone = "0";//unset phone
            if(action > 0 && phone == "0"){
                result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"Phone is required\"}}";
                return result;
            }

            ObmeTia.UB_SettingObject stngobj = null;
            switch (role)
            {
                case ubc_smslstRole.Primary :
                    stngobj = obj.UB_setPrimaryPhone(svrid, cmdtype, unitid, userid, phone);
                    break;
                case ubc_smslstRole.Backup:
                    stngobj = obj.UB_setBackupPhone(svrid, cmdtype, unitid, userid, phone);
                    break;
                case ubc_smslstRole.Subordinate:
                    stngobj = obj.UB_setSubordinatePhone(svrid, cmdtype, unitid, userid, phone);
                    break;
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setSMSLSTPhone|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }

    /// <summary>
    /// iclgp defaults to "1,0". action 1 needs a phone other than "" or "0", and action -1 needs an
    /// index from 1 to 7. For example, index "8" or "0" returns the -1999 JSON, while "3" passes.
    /// Non-numeric text makes Int32.Parse throw, which ends in the same JSON. Other action values
    /// are not checked before the call.
    /// </summary>
    public string setGuestPhone(ObmeTia.UBDService obj, HttpContext context1,  int action)
    {
        string result = "{\"succ\":0, \"errinfo\":{\"errcode\":\"-1999\",\"message\":\"\"}}";
        try
        {
            string svrid = "ST_UB";
            string unitid = context1.Request["unitid"];
            string userid = context1.Request["userid"];
            string cmdtype = "1";//send atCmd via SMS
            string index = context1.Request["index"];
            if (index == null) index = "";  //set to "" while deleting phone
            string phone = context1.Request["phone"];
            if (phone == null) phone = "";  //set to "" while do not input
            string iclgp = context1.Request["iclgp"];
            if(iclgp == null) iclgp = "1,0";
            switch(action){
                case 1:
                    if (phone == "" || phone == "0"){
                        return result;
                    }
                    break;
                case -1:
                    if (index == ""){
                        return result;
                    }
                    if (Int32.Parse(index) > 7 || Int32.Parse(index) <= 0){
                        return result;
                    }
                    break;
            }

            ObmeTia.UB_SettingObject stngobj = null;
            stngobj = obj.UB_setGuestPhone(svrid, cmdtype, unitid, userid, index, phone, iclgp);

            JavaScriptSerializer js = new JavaScriptSerializer();
            result = js.Serialize(stngobj);
        }
        catch (Exception err)
        {
            string msg = "setGuestPhone|";
            msg += err.ToString();
            g_logu.err(msg);
        }
        return result;
    }
}

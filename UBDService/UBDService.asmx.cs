/*
 * Exposes an ASMX SOAP service for tracked units and their users, zones, tracks, messages,
 * maintenance and device settings. Most web methods follow one sequence: log the call, set
 * g_dbu.g_xdbconstr from servicekey, call UBServiceUtility, read its code through getErrInfo, map
 * that code onto succ and the record counts of a response envelope, then close g_dbu.g_sqlcon. The
 * connection string, the helper's g_servicekey and its error info are shared instance state, so
 * each is set or read right next to the call it concerns. Caught exceptions are logged and
 * returned as errcode "-19999". Many methods only fix an action code or role and delegate to a
 * common worker such as setUserInfo or setSMSLST.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Data.SqlClient;

/// <summary>
/// Marks the class as an ASMX SOAP service. Its messages are qualified by the namespace given here.
/// The binding claims WS-I Basic Profile 1.1 conformance, so every [WebMethod] in the class must be
/// published under a distinct operation name.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class UBDService : System.Web.Services.WebService
{
	
    /// <summary>
    /// Shared database helper. Web methods write its g_xdbconstr before calling a service helper
    /// and close its g_sqlcon afterwards. The same instance is handed to both service helpers when
    /// they are constructed.
    /// </summary>
    private DBUtility g_dbu;
    /// <summary>
    /// Logger. Most methods call log with a request line at the start, and every catch block calls
    /// err with the full exception text.
    /// </summary>
    private LogUtility g_logu;
    /// <summary>
    /// Main business helper behind nearly every web method. Besides its return values, it exposes
    /// the latest result code through getErrInfo and has a g_servicekey field that many methods set
    /// before calling it.
    /// </summary>
    private UBServiceUtility g_ubsu;
    /// <summary>
    /// Second helper, built on the same DBUtility. Here it picks a history database name from a
    /// date string and packs trip and track rows into response arrays.
    /// </summary>
    private FMServiceUtility g_su;
   
    /// <summary>
    /// ASMX creates a new service instance for each request, so this constructor, the culture
    /// settings and the helper objects all belong to a single call.
    /// </summary>
    public UBDService()
    {
        // Forces en-US on the request thread. Culture-sensitive parsing and formatting during the
        // call, such as Int32.Parse of result codes or number and date text, then behaves the same
        // whatever the server locale.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        // The UI culture is set to match, so any resource lookups during the call also resolve
        // against en-US.
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        
        g_logu = new LogUtility();
        // g_dbu must exist before the two helpers below because both are handed this same
        // instance. A connection string that a web method later writes into g_dbu is therefore set
        // on the object the helpers hold.
        g_dbu = new DBUtility();
        g_ubsu = new UBServiceUtility(g_dbu);
        g_su = new FMServiceUtility(g_dbu);
    }

    /// <summary>
    /// Finalizer, run by the garbage collector at an unspecified time after the request has
    /// finished. It logs a marker and then closes the connections held by FMServiceUtility and by
    /// DBUtility.
    /// </summary>
    ~UBDService()
    {
        g_logu.log("~UBDService");

        // FMServiceUtility keeps its own g_sqlcon, separate from the one web methods close after
        // each call. This is the only place in the class where that connection is closed.
        g_dbu.closeDBConnection(g_su.g_sqlcon);
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);

        g_su = null;
        g_dbu = null;
        g_logu = null;
    }

     /// <summary>
     /// Response envelope for PushNotificationTest. It only wraps the GCMResponse that the chosen
     /// test case fills in.
     /// </summary>
     public class PushResponse
    {

      public  GCMResponse  gcmres;

        public PushResponse()
        {
        }    
    }


    /// <summary>
    /// Test entry point for push notifications. democase picks one GCM operation, and that
    /// operation's string result is placed on the GCMResponse returned inside the envelope.
    /// </summary>
    [WebMethod]
    public PushResponse PushNotificationTest(string servicekey, int democase, string poslogid, string pushques)
    {
        // The GCM object and both response objects are created per call. The push test uses g_dbu
        // only to resolve and open the connection handed to GCM.
        GCM g = new GCM();
        PushResponse pr =  new PushResponse();
        GCMResponse gr = new GCMResponse();

	    string szRt = "";
 	    // The GCM object is given a connection opened directly from the XDB connection string
 	    // resolved here, instead of going through UBServiceUtility like the other operations.
 	    g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
        g.g_dbcon = g_dbu.getDBConnection(dbitem.XDB);
        


	   
        // Cases 1 to 3 start from the empty GCMResponse created above and set one field on it. A
        // democase outside 0 to 3 returns that empty response unchanged.
        switch (democase)
	    {
        case 0:
             // Case 0 replaces the response object entirely with the one GCMResponseTest builds.
             gr = g.GCMResponseTest();
		    break;
        case 1:
		    // Case 1 works from a position log id, and the returned string goes into pushques.
		    szRt = g.addPushNotify(poslogid);
		    gr.pushques = szRt;
		    break;
        case 2:
		    // Cases 2 and 3 call the same send routine with the caller's pushques. Case 2 passes
		    // an empty second argument, case 3 passes poslogid, and either result lands in
		    // pushstatus.
		    szRt = g.doPushNotify(pushques, "");
		    gr.pushstatus = szRt;
		    break;
        case 3:
		    szRt = g.doPushNotify(pushques, poslogid);
		    gr.pushstatus = szRt;
		    break;
	    }

        pr.gcmres = gr;
        return (pr);
    } 
     
     
    /******* UAS Method ********/
    [WebMethod]
    public UB_ManageObject UB_setPushNotifyRead(string servicekey, string userid, string unitid, string positionlogid)
    {
        // Marks a push notification as read for a user, unit and position log id. Success comes
        // from the helper's boolean alone; getErrInfo is not consulted, so a false result returns
        // succ 0 with an errinfo that carries no code.
        string szLogStr = "setPushNotifyRead|";
        szLogStr += userid + "," + unitid;
        g_logu.log(szLogStr);

        // The connection string for this servicekey is stored on the shared DBUtility before the
        // helper runs, because the helper holds that same object.
        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        // The envelope starts as a failure with zero counts. Only a positive helper result below
        // raises succ.
        ubmo.succ = 0;
        ubmo.recordCount = 0;
        ubmo.totalRecords = 0;

        try
        {      

            bool bRead = g_ubsu.setPushNotifyRead(userid, unitid, positionlogid);
            
            if (bRead)
            {
                ubmo.succ = 1;    
            }
            
        }
        catch (Exception e)
        {
            string szLogStr2 = "setPushNotifyRead|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            // -19999 is the code every web method here uses for an exception caught in its own
            // body, paired with the exception message. The full exception text, including the
            // stack, goes only to the error log.
            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        // The connection is closed after the try/catch, so the close runs both after success and
        // after a caught exception.
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);      

        // errinfo is attached last. The envelope therefore carries either the fresh empty object
        // or the exception code set in the catch block.
        ubmo.errinfo = ei;

        return (ubmo);
    }


    /// <summary>
    /// Passes a device's push registration details to the helper: sender id, phone, device uuid,
    /// registration id, user, locale, service type and an enable flag sent as text. A non-null
    /// ub_PushRegInfo is the only success test.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_setPushNotifyClient(string servicekey, string servicetype, string senderid, string devphone, string devuuid, string regid, string userid, string locale, string enable)
    {
        string szLogStr = "setPushNotifyClient|";
        // The log line records the registration id and device identifiers but neither servicetype
        // nor enable.
        szLogStr += senderid + "," + devphone + "," + devuuid + "," + regid + "," + userid+ "," + locale ;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubmo.succ = 0;
        ubmo.recordCount = 0;
        ubmo.totalRecords = 0;

        try
        {

            ub_PushRegInfo pi = g_ubsu.setPushNotifyClient(  servicetype,  senderid, devphone,  devuuid,   regid,  userid,  locale, enable);
            
            // getErrInfo is not read here. A null result leaves succ 0 and an errinfo without a
            // code.
            if ( pi != null )
            {
                ubmo.succ = 1;
                ubmo.pushreginfo = pi;

                // Both counts are fixed at 1 because the helper returns a single registration
                // object.
                ubmo.recordCount = 1;
                ubmo.totalRecords = 1;

            }
            
        }
        catch (Exception e)
        {
            string szLogStr2 = "setPushNotifyClient|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);

        ubmo.errinfo = ei;

        return (ubmo);
    }


  /// <summary>
  /// Adds a country code entry through the helper and returns the array the helper hands back. The
  /// array's length becomes both recordCount and totalRecords, so an empty non-null array still
  /// gives succ 1 with counts 0.
  /// </summary>
  [WebMethod]
    public UB_ManageObject UB_addExtraCountryCode(string servicekey, string code, string name, string userid, string lang)
    {
        string szLogStr = "addExtraCountryCode|";
        szLogStr += userid + ": " + code + ", " + name;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        ubmo.recordCount = 0;
        ubmo.totalRecords = 0;

        try
        {

            ub_CountryCode[] ccode = g_ubsu.addExtraCountryCode(code, name, userid, lang);

            if (ccode != null)
            {
                ubmo.succ = 1;
                ubmo.countrylist = ccode;
                // For example, a returned array of three entries gives succ 1, recordCount 3 and
                // totalRecords 3.
                ubmo.recordCount = ccode.Length;
                ubmo.totalRecords = ccode.Length;
            }

        }
        catch (Exception e)
        {
            string szLogStr2 = "addExtraCountryCode|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;
        return (ubmo);

    }

    /// <summary>
    /// Read-only counterpart of UB_addExtraCountryCode with the same envelope rules. Null means
    /// failure; any non-null array, even an empty one, means success, with its length as both
    /// counts.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getExtraCountryCode(string servicekey, string userid, string lang)
    {
        string szLogStr = "getExtraCountryCode|";
        szLogStr += userid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        ubmo.recordCount = 0;
        ubmo.totalRecords = 0;

        try
        {

            ub_CountryCode[] ccode = g_ubsu.getExtraCountryCode(userid, lang);

            if (ccode != null)
            {
                ubmo.succ = 1;
                ubmo.countrylist = ccode;
                ubmo.recordCount = ccode.Length;
                ubmo.totalRecords = ccode.Length;
            }

        }
        catch (Exception e)
        {
            string szLogStr2 = "getExtraCountryCode|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;
        return (ubmo);

    }

  
  #region user login access


    /// <summary>
    /// Authenticates loginname and password through UserLogin. Unlike the push and country-code
    /// methods, success is decided by the helper's error code: only "1" sets succ and attaches the
    /// user info, and any other code is returned to the caller as the helper reported it.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_userLogin(string servicekey, string loginname, string password)
    {
		string szLogStr = "userLogin|";
		// Only the login name is logged; the password never enters the log line.
		szLogStr += loginname;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);


        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        try
        {
            ub_UserInfo ui = g_ubsu.UserLogin(loginname, password);
            // The error info is fetched right after UserLogin so that it describes this call. From
            // here on, the envelope's errinfo is the helper's object, not the empty one created
            // above.
            ei = g_ubsu.getErrInfo();
            // Codes are compared as exact strings, so a code such as "01" would count as failure.
            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.userInfo = ui;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "UserLogin|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    }

    /// <summary>
    /// Looks up one user by userid and loginname, using query type 0 and an empty email.
    /// UB_getUserID calls the same helper with type 1 and the caller's email.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getUserInfo(string servicekey, string userid, string loginname)
    {
        int userquerytype = 0;
        string useremail = "";

        string szLogStr = "getUserInfo|";
        szLogStr += loginname;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        try
        {
            ub_UserInfo ui = g_ubsu.getUserInfo(userid, loginname,userquerytype,useremail);
            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.userInfo = ui;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "getUserInfo|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    }

    /// <summary>
    /// Same flow as UB_getUserInfo, but userquerytype is 1 and the caller's email is passed
    /// through, so the helper also receives an email.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getUserID(string servicekey, string userid, string loginname, string email)
    {
        int userquerytype = 1;

        string szLogStr = "getUserID|";
        szLogStr += loginname;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        try
        {
            ub_UserInfo ui = g_ubsu.getUserInfo(userid, loginname, userquerytype, email);
            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.userInfo = ui;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "getUserID|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    }

    /// <summary>
    /// Creates an owner account by calling setUserInfo with action "0", userid "0" and role
    /// "owner", including the device IMEI and serial number. The caller's password goes into the
    /// final newpassword slot; the password slot stays empty.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addUserAsOwner(string servicekey, string loginname, string password, string nickname,
        string useremail, string vipphone1, string vipphone2, string usertimezone,
        string deviceimei, string devicesno)
    {
        string szAction = "0";
        string szUserRole = "owner";
        // setUserInfo's positional order is: action, userid, loginname, nickname, email, two VIP
        // phones, timezone, role, IMEI, serial, sharecode, password, newpassword. The call below
        // fills these slots left to right.
        return setUserInfo(servicekey, szAction, "0", loginname, nickname,
	    useremail, vipphone1, vipphone2, usertimezone, szUserRole,
	    deviceimei, devicesno, "", "", password);
    }

    /// <summary>
    /// Normal-role account creation. It uses the same action "0" and userid "0", sends no device
    /// fields, and again the supplied password travels in the newpassword position.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addUserAsNormal(string servicekey, string loginname, string password, string nickname,
        string useremail, string vipphone1, string vipphone2, string usertimezone)
    {
        string szAction = "0";
        string szUserRole = "normal";
        return setUserInfo(servicekey, szAction, "0", loginname, nickname,
            useremail, vipphone1, vipphone2, usertimezone, szUserRole,
            "", "", "", "", password);
    }

    /// <summary>
    /// Guest-role account creation. Unlike the owner and normal variants, it forwards the caller's
    /// userid instead of "0" and fills the sharecode slot; the password is still sent in
    /// newpassword.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addUserAsGuest(string servicekey, string userid, string loginname, string password, string nickname,
        string useremail, string vipphone1, string vipphone2, string usertimezone, string sharecode)
    {
        string szAction = "0";
        string szUserRole = "guest";
        return setUserInfo(servicekey, szAction, userid, loginname, nickname,
            useremail, vipphone1, vipphone2, usertimezone, szUserRole,
            "", "", sharecode, "", password);
    }

    /// <summary>
    /// Profile update with action "1". Email, role, device fields and both password slots are sent
    /// empty, so only the names, the two VIP phones and the timezone carry values.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_updUserInfo(string servicekey, string userid, string loginname, string nickname,
        string vipphone1, string vipphone2,  string usertimezone)
    {
        string szAction = "1";
        return setUserInfo(servicekey, szAction, userid, loginname, nickname,
            "", vipphone1, vipphone2, usertimezone, "",
            "", "", "", "", "");
    }

    /// <summary>
    /// Second profile update, also with action "1". It additionally sends useremail and puts the
    /// caller's password in the password slot with newpassword empty, the reverse of the add
    /// methods.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_updUserInfo2(string servicekey, string userid, string loginname, string password, string nickname,
        string useremail, string vipphone1, string vipphone2, string usertimezone)
    {
        string szAction = "1";
        return setUserInfo(servicekey, szAction, userid, loginname, nickname,
            useremail, vipphone1, vipphone2, usertimezone, "",
            "", "", "", password, "");
    }

    /// <summary>
    /// Email-only change using action "3". Apart from userid and loginname, useremail is the only
    /// non-empty field.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_updUserEmail(string servicekey, string userid, string loginname,
        string useremail)
    {
        string szAction = "3";
        return setUserInfo(servicekey, szAction, userid, loginname, "",
            useremail, "", "", "", "",
            "", "", "", "", "");
    }

    /// <summary>
    /// Action "11" with role "guest" and a sharecode. UB_updUserRegDevice uses the same action code
    /// with role "owner" and device identifiers instead, so the role and the filled fields are what
    /// tell the two apart.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_updUserRegShareCode(string servicekey, string userid, string loginname,
        string sharecode)
    {
        string szAction = "11";
        string szUserRole = "guest";
        return setUserInfo(servicekey, szAction, userid, loginname, "",
            "", "", "", "", szUserRole,
            "", "", sharecode, "", "");
    }

    /// <summary>
    /// Owner-side use of action "11". The IMEI and serial number are the only payload besides the
    /// user keys.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_updUserRegDevice(string servicekey, string userid, string loginname,
        string deviceimei, string devicesno)
    {
        string szAction = "11";
        string szUserRole = "owner";
        return setUserInfo(servicekey, szAction, userid, loginname, "",
            "", "", "", "", szUserRole,
            deviceimei, devicesno, "", "", "");
    }


    /// <summary>
    /// Action "2". The current password goes in the password slot and the new one in newpassword.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_updUserPassword(string servicekey, string userid, string loginname,string password, string newpassword)
    {
        string szAction = "2";
        return setUserInfo(servicekey, szAction, userid, loginname, "", 
            "", "", "", "","",
            "", "", "", password, newpassword);
    }

    /// <summary>
    /// Action "-1" sends the same two password slots as a password change, mapping oldpassword to
    /// password and newpassword to newpassword. No other profile fields are filled.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_delUserInfo(string servicekey, string userid, string loginname, string oldpassword, string newpassword)
    {
        string szAction = "-1";
        return setUserInfo(servicekey, szAction, userid, loginname, "", 
            "", "", "", "","",
            "", "", "", oldpassword, newpassword);
    }
#endregion //user login access

    #region auxiliary public function, support general access
     /// <summary>
     /// Shared worker for every account-changing web method above. It logs the login name, sets the
     /// connection string, and passes all fields positionally to UBServiceUtility.setUserInfo,
     /// which decides what each action code does.
     /// </summary>
     private UB_ManageObject setUserInfo(string servicekey, string action, string userid, string loginname, string nickname,
        string useremail, string vipphone1, string vipphone2, string usertimezone, string userrole,
        string deviceimei, string devicesno, string sharecode, string password, string newpassword)
    {

        string szLogStr = "setUserInfo|";
        szLogStr += loginname;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        try
        {
            ub_UserInfo ui = g_ubsu.setUserInfo(action, userid, loginname, nickname,
            useremail, vipphone1, vipphone2, usertimezone, userrole,
            deviceimei, devicesno, sharecode, password, newpassword);
            ei = g_ubsu.getErrInfo();
            // Both "1" and "2013" count as success here, as in several zone, track, activation and
            // object writers below. Any other code returns succ 0 with the helper's error info.
            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.userInfo = ui;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "setUserInfo|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    }

    #endregion //auxiliary public function, support general access

    #region object method

    //UB device can be managed by different manager
    //Create Device belongs to owner, normal and guest
    //Set Device belongs to owner, normal and guest

    [WebMethod]
    public UB_ManageObject UB_getObjectInfo(string servicekey, string objectid, string unitid, string authcode)
    {
        // Fetches an object by objectid and unitid, optionally checked against an authorization
        // code. This log line records servicekey and authcode along with the ids.
        string szLogStr = "getObjectInfo|";
        szLogStr +=  servicekey + "," + objectid + "," + unitid + "," + authcode;
        g_logu.log(szLogStr);


        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ub_ObjectInfo oi;
            // An empty authcode selects the two-argument overload; any other value goes to the
            // overload that also takes the code. A null authcode makes Equals throw, and the catch
            // turns that into -19999.
            if (authcode.Equals(""))
            {
                oi = g_ubsu.getObjectInfo(objectid, unitid);
            }
            else
            {
                oi = g_ubsu.getObjectInfo(objectid, unitid, authcode);
            }

            ei = g_ubsu.getErrInfo();
            // errinfo is set here rather than after the try block. On success the helper's info is
            // returned, and if an exception occurs the catch assigns it again.
            ubmo.errinfo = ei;

            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.objectInfo = oi;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getObjectInfo|"; 
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);


            ei.errcode = "-19999";
            ei.message = e.Message;
            ubmo.errinfo = ei;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);

        return (ubmo);
    }


    /// <summary>
    /// Registers a device product from its type, IMEI, serial, firmware, battery flag, protocol id
    /// and notes. Success is numeric: any code that parses to zero or more, such as "0", "1" or
    /// "2013", counts, while negative codes fail.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_regUBProduct(string servicekey, string devtype, string devimei, string devserialno, 
        string firmware, string hasbattery, string protoid, string notes)
    {
        string szLogStr = "regUBProduct|";
        szLogStr += devimei + ";" + devserialno;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubmo.succ = 0;
        ubmo.totalRecords = 0;
        ubmo.recordCount = 0;

        try
        {
            ub_DeviceInfo di = g_ubsu.regUBProduct(devtype, devimei, devserialno,  firmware, hasbattery,  protoid, notes);
            ei = g_ubsu.getErrInfo();
            // Int32.Parse runs under the en-US culture set in the constructor. A non-numeric or
            // null code throws inside the try and is returned as -19999.
            if (Int32.Parse(ei.errcode) >= 0 )
            {
                ubmo.succ = 1;
                ubmo.deviceInfo = di;
                ubmo.totalRecords = 1;
                ubmo.recordCount = 1;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "regUBProduct|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);


            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    } //end of regUBProduct

    /// <summary>
    /// Looks up a device by primary id, IMEI or serial number. All three are forwarded, and the
    /// helper's code decides success.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getDeviceInfo(string servicekey, string pkdeviceid, string deviceimei, string devicesno)
    {
        string szLogStr = "getDeviceInfo|";
        szLogStr +=  servicekey + "," + pkdeviceid + "," + deviceimei + "," + devicesno;
        g_logu.log(szLogStr);


        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ub_DeviceInfo di = g_ubsu.getDeviceInfo(pkdeviceid, deviceimei, devicesno);

            ei = g_ubsu.getErrInfo();
            // errinfo is placed as in UB_getObjectInfo: set on the normal path, and set again in
            // the catch block.
            ubmo.errinfo = ei;

            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.deviceInfo = di;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getDeviceInfo|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);


            ei.errcode = "-19999";
            ei.message = e.Message;
            ubmo.errinfo = ei;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);

        return (ubmo);
    } //end of getDeviceInfo


    /// <summary>
    /// Returns the user's major group by calling getUserMajorGroup with action "0". The group info
    /// is attached only on code "1".
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getUserMajorGroup(string servicekey, string userid)
    {
        string szAction = "0";

        string szLogStr = "getUserGroup|";
        szLogStr += userid;
        g_logu.log(szLogStr);


        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ub_GroupInfo gp = g_ubsu.getUserMajorGroup( szAction,  userid);

            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.groupInfo = gp;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getUserInfo|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);


            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    } //UB_getUserMajorGroup

    /// <summary>
    /// Same shape as UB_getUserMajorGroup but calls getUserGuest, also with action "0".
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getUserGuest(string servicekey, string userid)
    {
        string szAction = "0";

        string szLogStr = "getUserGuest|";
        szLogStr += userid;
        g_logu.log(szLogStr);


        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ub_GroupInfo gp = g_ubsu.getUserGuest( szAction,  userid);

            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.groupInfo = gp;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getUserGuest|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);


            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    } // UB_getUserGuest

    /// <summary>
    /// Returns the objects in a user's group. The helper builds the entire UB_ManageObject,
    /// replacing the one created here, so this method only raises succ on code "1" and overwrites
    /// errinfo; record counts and lists come from the helper.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getUserGroupObject(string servicekey, string userid, string groupid)
    
    {

        string szLogStr = "getUserGroupObject|";
        szLogStr += userid;
        g_logu.log(szLogStr);


        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            // After this assignment, the initial succ 0 set above no longer applies; succ is
            // whatever the helper's object holds unless the code is "1".
            ubmo = g_ubsu.getUserGroupObject(userid, groupid);

            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getUserGroupObject|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);


            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);
    } //UB_getUserGroupObject
    
    /// <summary>
    /// Deletes an object from the owner side by sending action "-1" to setObjectInfo, with only
    /// objectid and userid filled.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_delObjectAsOwner(string servicekey, string objectid, string userid)
    {
        string szAction = "-1";
        // This envelope is discarded as soon as setObjectInfo returns its own.
        UB_ManageObject ubmo = new UB_ManageObject();
        
        ubmo = setObjectInfo(servicekey, szAction, objectid, "", "", userid,
        "", "", "", "", "", "");
        return (ubmo);
    }

    /// <summary>
    /// Guest-side removal uses action "-2", with the same sparse arguments as the owner delete.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_delObjectAsGuest(string servicekey, string objectid, string userid)
    {
        string szAction = "-2";
        UB_ManageObject ubmo = new UB_ManageObject();

        ubmo = setObjectInfo(servicekey, szAction, objectid, "", "", userid,
        "", "", "",  "","", "");

        return (ubmo);
    }

    /// <summary>
    /// Creates an object as owner: action "0" with objectid "0", plus identifier, nickname, device
    /// IMEI and serial, icon, object type and unit phone.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addObjectAsOwner(string servicekey, string identifier, string nickname, string userid, 
        string deviceimei, string devicesno, string iconname, string objecttype, string unitphone)
    {
        string szAction = "0";
        UB_ManageObject ubmo = new UB_ManageObject();

        ubmo = setObjectInfo(servicekey, szAction, "0", identifier, nickname, userid,
        deviceimei, devicesno, "", iconname, objecttype, unitphone);
        return (ubmo);
    }

    /// <summary>
    /// Asks the helper to set an authorization code on an object for userid. The updated
    /// ub_ObjectInfo is attached only on code "1".
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_setObjectAuthCode(string servicekey, string userid, string objectid)
    {
        string szLogStr = "setObjectAuthCode|";
        szLogStr += userid + "," + objectid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ub_ObjectInfo oi = g_ubsu.setObjectAuthCode(userid,  objectid);
            
            ei = g_ubsu.getErrInfo();
            ubmo.errinfo = ei;

            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
                ubmo.objectInfo = oi;
            }




        }
        catch (Exception e)
        {
            string szLogStr2 = "setObjectAuthCode|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;
        return (ubmo);

    }//end of UB_setObjectAuthCode

    /// <summary>
    /// Updates an object with action "1". Device identifiers and sharecode stay empty, so only
    /// identifier, nickname, icon, object type and unit phone carry values.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_updObjectInfo(string servicekey, string userid, string objectid, 
        string identifier, string nickname, string iconname, string objecttype, string unitphone)

    {
        string szAction = "1";
        UB_ManageObject ubmo = new UB_ManageObject();

        ubmo = setObjectInfo(servicekey, szAction, objectid, 
        identifier, nickname,  userid,
        "", "", "", iconname, objecttype, unitphone);
        return (ubmo);
    }

    /// <summary>
    /// Adds an existing object for a guest in two steps. First, getObjectInfo resolves the object
    /// from authcode alone, with objectid and unitid empty. Then setObjectInfo with action "2" is
    /// called, with alias as nickname and the authcode in the sharecode slot.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addObjectAsGuest(string servicekey, string userid, string authcode, string alias)
    {
        string szLogStr = "addObjectAsGuest|";
        szLogStr += servicekey + "," + userid + "," + authcode;
        g_logu.log(szLogStr);


        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            // If the code does not resolve to "1", the helper's error info is returned with succ 0
            // and setObjectInfo is not called.
            ub_ObjectInfo oi = g_ubsu.getObjectInfo("", "", authcode);
            ei = g_ubsu.getErrInfo();
            ubmo.errinfo = ei;

            if (ei.errcode == "1")
            {
                string szAction = "2";
                // setObjectInfo builds a fresh envelope, sets the connection string again and
                // closes the connection itself. On this path the whole response, including
                // errinfo, comes from that call, and the close below runs a second time.
                ubmo = setObjectInfo(servicekey, szAction, oi.objectid, "", alias, userid,
                "", "", authcode, "", "", "");
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "addObjectAsGuest|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);


            ei.errcode = "-19999";
            ei.message = e.Message;
            ubmo.errinfo = ei;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);

        return (ubmo);
    }//end of UB_addObjectAsGuest


	#endregion //end of object method

    #region Geo-Fence method

    /// <summary>
    /// Lists a unit's zones by asking getZoneInfo for zone "0". On code "1", it adds the unit's
    /// latest position data and its "GF" command job to the helper-built UB_SettingObject.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_getUnitZones(string servicekey, string unitid)
    {
        string szLogStr = "getUnitZones|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_SettingObject ubso = new UB_SettingObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubso.succ = 0;

        try
        {
            // The helper returns the whole settings object, so the one created above is replaced;
            // succ is raised only below.
            ubso = g_ubsu.getZoneInfo(unitid, "0");
            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1")
            {
                ubso.succ = 1;

                ub_UnitInfo ui = null;
                ub_CommandJob cji = null;
                // A null reader means no position row. In that case neither the unit info nor the
                // command job is attached, because the job lookup sits inside the same branch.
                System.Data.SqlClient.SqlDataReader vehicleitem = g_ubsu.getLastVehicleInfo(unitid);
                if (vehicleitem != null)
                {
                    // Only the first packed unit is used; an empty array leaves UnitInfo unset.
                    ub_UnitInfo[] ubu = g_ubsu.packVehicleInfo(vehicleitem);
                    if (ubu.Length >= 1)
                    {
                        ui = ubu[0];
                    }

                    // "0" and "GF" are fixed arguments to the job lookup. The returned job is
                    // attached only when it is not null.
                    cji = g_ubsu.getCommandJobInfo( unitid,  "0", "GF");
                }

                if (ui != null)
                {
                    ubso.UnitInfo = ui;
                }

                if (cji != null)
                {
                    ubso.commandJobInfo = cji;
                }
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getUnitZones|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubso.errinfo = ei;

        return (ubso);

    }//end of UB_getUnitZones

    /// <summary>
    /// Returns a single zone of a unit. The caller's zoneid is passed where UB_getUnitZones passes
    /// "0", and no vehicle or job data is added.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_getZoneInfo(string servicekey, string unitid, string zoneid)
    {
        string szLogStr = "getZoneInfo|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_SettingObject ubso = new UB_SettingObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubso.succ = 0;

        try
        {
            ubso = g_ubsu.getZoneInfo(unitid, zoneid);
            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1")
            {
                ubso.succ = 1;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getZoneInfo|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubso.errinfo = ei;

        return (ubso);

    }//end of UB_getZoneInfo


    /// <summary>
    /// Returns zone geometry as a helper-built UB_ManageObject. This method only sets succ on code
    /// "1" and overwrites errinfo.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getZoneGeometry(string servicekey, string unitid, string zoneid)
    {
        string szLogStr = "getZoneGeometry|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ubmo = g_ubsu.getZoneGeometry(unitid, zoneid);
            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
 
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getZoneGeometry|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);

    }//end of UB_getZoneGeometry

    /// <summary>
    /// Sends a circular zone to the helper. Coordinates and radius travel as strings and are
    /// interpreted by the helper. Codes "1" and "2013" return the resulting ub_ZoneInfo.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addUnitCircleZone(string servicekey, string userid, string unitid, string zoneid, string zonename,
                                        string reportmode, string latitude, string longitude, string radius)
    {
        string szLogStr = "addUnitCircleZone|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubmo.succ = 0;

        try
        {
            ub_ZoneInfo zi = g_ubsu.setCircleZone( userid,  unitid,  zoneid,  zonename,
              reportmode,  latitude, longitude,  radius);
            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.zoneInfo = zi;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "addUnitCircleZone|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo); //end of UB_addUnitCircleZone

    }

    /// <summary>
    /// Deletes a zone. The helper returns a status string directly, and succ is set only when it
    /// equals "1".
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_delUnitZone(string servicekey, string unitid, string zoneid)
    {

        string szLogStr = "DelUnitZone|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
           string ret = g_ubsu.delUnitZone(unitid,  zoneid);

            // getErrInfo is not read in this method, so a delete whose status is not "1" returns
            // succ 0 and an errinfo without a code.
            if (ret == "1")
            {
                ubmo.succ = 1;           
            }

        }
        catch (Exception e)
        {
            string szLogStr2 = "DelUnitZone|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);

    }

    /// <summary>
    /// Polygon counterpart of UB_addUnitCircleZone. npoints and geostring are forwarded unparsed,
    /// and the same two success codes apply.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addUnitPolyZone(string servicekey, string userid, string unitid, string zoneid, string zonename,
                                        string reportmode, string npoints, string geostring)
    {
        string szLogStr = "UB_addUnitPolyZone|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubmo.succ = 0;

        try
        {
            ub_ZoneInfo zi = g_ubsu.setPolyZone(userid,  unitid,  zoneid,  zonename,
               reportmode,  npoints,  geostring);

            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.zoneInfo = zi;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "UB_addUnitPolyZone|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);//end of UB_addUnitPolyZone

    }

    /// <summary>
    /// Changes only the report mode of an existing zone, with the same success codes and envelope
    /// as the zone writers above.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_setUnitZoneReport(string servicekey, string unitid, string zoneid,  string reportmode)
    {
        string szLogStr = "addUnitZoneReport|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubmo.succ = 0;

        try
        {
            ub_ZoneInfo zi = g_ubsu.setUnitZoneReport( unitid,  zoneid, reportmode);
            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.zoneInfo = zi;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "addUnitZoneReport|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);

    }

    /// <summary>
    /// Queues an upload of the unit's zones as a command job. The job object is attached before the
    /// code check, so even on failure the caller sees whatever job the helper returned; counts
    /// become 1 only on code "1".
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_uploadUnitZones(string servicekey, string unitid, string userid)
    {
        string szLogStr = "uploadUnitZones|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_SettingObject ubso = new UB_SettingObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubso.succ = 0;
        ubso.recordCount = 0;
        ubso.totalRecords = 0;

        try
        {
           ub_CommandJob cji = g_ubsu.uploadUnitZones(userid, unitid);
           ubso.commandJobInfo = cji;

            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubso.succ = 1;
                ubso.recordCount = 1;
                ubso.totalRecords = 1;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "uploadUnitZones|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubso.errinfo = ei;

        return (ubso);
    }
    /// <summary>
    /// Cancels a named upload job. Success is numeric and includes low codes: "1", "0" and any
    /// negative code pass the &lt;= 1 test, while "2013" fails. A non-numeric code throws and
    /// becomes -19999.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_cancelUploadJob(string servicekey, string unitid, string userid, string jobname)
    {
        string szLogStr = "cancelUploadJob|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_SettingObject ubso = new UB_SettingObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubso.succ = 0;
        ubso.recordCount = 0;
        ubso.totalRecords = 0;

        try
        {
           ub_CommandJob cji = g_ubsu.cancelUploadJob(userid, unitid, jobname);
           ubso.commandJobInfo = cji;

            ei = g_ubsu.getErrInfo();
            // Worked cases: "1" passes because 1 <= 1, "-3" passes, and "2" fails.
            if (Int32.Parse(ei.errcode) <= 1)
            {
                ubso.succ = 1;
                ubso.recordCount = 1;
                ubso.totalRecords = 1;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "cancelUploadJob|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubso.errinfo = ei;

        return (ubso);
    }
    /// <summary>
    /// Cancels the geo-fence upload job without a job name. Unlike UB_cancelUploadJob, it uses the
    /// exact "1" test.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_cancelGFUploadJob(string servicekey, string unitid, string userid)
    {
        string szLogStr = "cancelGFUploadJob|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_SettingObject ubso = new UB_SettingObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubso.succ = 0;
        ubso.recordCount = 0;
        ubso.totalRecords = 0;

        try
        {
            ub_CommandJob cji = g_ubsu.cancelGFUploadJob( userid,  unitid);

            ubso.commandJobInfo = cji;

            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubso.succ = 1;
                ubso.recordCount = 1;
                ubso.totalRecords = 1;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "cancelGFUploadJob|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubso.errinfo = ei;

        return (ubso);
    }
	
	#endregion //end of Geo-Fence method


	    //begin of User activation
    [WebMethod]
    public UB_ManageObject UB_addUserActivation(string servicekey, string userid)
    {
        // Creates an activation entry for a user. Codes "1" and "2013" return the
        // ub_UserActivation.
        string szLogStr = "addUserActivation|";
        szLogStr += userid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ub_UserActivation ua = g_ubsu.setUserActivation(userid);


            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.userActivation = ua;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "addUserActivation|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;

        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);

    }//end of addUserActivation

    #region Get Message
    /// <summary>
    /// Returns unread messages for a unit over the given number of days and sort order. The helper
    /// builds the whole history envelope; this method adds succ on code "1" and the errinfo.
    /// </summary>
    [WebMethod]
    public UB_HistoryObject UB_getObjectUnreadMessages(string servicekey, string userid,
                                        string unitid, string days, string orderby)
    {

        string szLogStr = "UB_getObjectUnreadMessages|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_HistoryObject ubho = new UB_HistoryObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubho.succ = 0;

        try
        {
            ubho = g_ubsu.getUnreadMessageList(userid, unitid, days, orderby);

            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubho.succ = 1;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "getUnreadMessages|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubho.errinfo = ei;

        return (ubho);

    }
    #endregion

    #region Get Message Task
    /// <summary>
    /// Separate SOAP operation that calls UB_getObjectMessages as a plain method, so logging,
    /// connection handling and the result are identical to that operation.
    /// </summary>
    [WebMethod]
    public UB_HistoryObject UB_getObjectEvents(string servicekey, string userid,
                                        string unitid, string startdt, string enddt)
    {
        return UB_getObjectMessages(servicekey, userid, unitid, startdt, enddt);
    }

    /// <summary>
    /// Returns messages for a unit between startdt and enddt, passed through as strings. The helper
    /// builds the envelope.
    /// </summary>
    [WebMethod]
    public UB_HistoryObject UB_getObjectMessages(string servicekey, string userid,
                                        string unitid, string startdt, string enddt)
    {

        string szLogStr = "UB_getObjectMessages|";
        szLogStr += userid + "," + unitid + "," + startdt + "," + enddt;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_HistoryObject ubho = new UB_HistoryObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        
        ubho.succ = 0;

        try
        {
            ubho = g_ubsu.getMessageList(userid, unitid, startdt, enddt);

            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubho.succ = 1;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "getObjectEvents|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubho.errinfo = ei;

        return (ubho);

    }
    #endregion //



    #region Track method

    /// <summary>
    /// Track report between two date strings, built entirely by getTrackReport. Unlike
    /// UB_getHistoryTrack, it uses the main connection string for servicekey rather than a history
    /// database name.
    /// </summary>
    [WebMethod]
    public UB_HistoryObject UB_getTrackReport(string servicekey,string unitid, string startdt, string enddt)
    {
        string szLogStr = "getTrackReport|";
        szLogStr += servicekey + ";" + unitid + ";" + startdt + ";" + enddt;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_HistoryObject ubho = new UB_HistoryObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubho.succ = 0;

        try
        {
            ubho = g_ubsu.getTrackReport(unitid, startdt, enddt);

            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubho.succ = 1;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getTrackReport|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubho.errinfo = ei;

        return (ubho);

    }//end of UB_getTrackReport

    /// <summary>
    /// Same flow as UB_getTrackReport, but the result is a UB_ManageObject from getTrackHistory.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_getTrackHistory(string servicekey,string unitid, string startdt, string enddt)
    {
        string szLogStr = "getTrackHistory|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ubmo = g_ubsu.getTrackHistory(unitid, startdt, enddt);
            
            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
            }

        }
        catch (Exception e)
        {
            string szLogStr2 = "getTrackHistory|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;

        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo); // end of UB_getTrackHistory
    }

    /// <summary>
    /// Schedules a track request from start, end, interval and job id strings. The resulting
    /// ub_TrackRequest is attached on code "1" or "2013".
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_addTrack(string servicekey, string userid, string unitid, string startdt, string enddt, string interval, string jobid)
    {
        string szLogStr = "addTrack|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);


        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubmo.succ = 0;

        try
        {
            ub_TrackRequest tr = g_ubsu.setTrack(userid, unitid, startdt, enddt, interval, jobid);
            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.trackInfo = tr;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "addTrack|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);

    } //end of UB_addTrack

    /// <summary>
    /// Cancels a track using the three-argument delTrack overload. UB_delTrack uses a four-argument
    /// overload with a leading "1", so the two operations reach different helper code.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_cancelTrack(string servicekey, string userid, string unitid, string trackid)
    { 
        string szLogStr = "cancelTrack|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        try
        {
            // The helper's envelope replaces the local one; only succ and errinfo are adjusted
            // afterwards.
            ubmo = g_ubsu.delTrack( userid, unitid, trackid);
            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
            }

        }
        catch (Exception e)
        {
            string szLogStr2 = "cancelTrack|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;

        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo); // end of UB_cancelTrack
    }

    /// <summary>
    /// Delete variant whose extra leading "1" makes overload resolution pick the four-argument
    /// delTrack.
    /// </summary>
    [WebMethod]
    public UB_ManageObject UB_delTrack(string servicekey, string userid, string unitid, string trackid)
    {
        string szLogStr = "delTrack|";
        szLogStr += unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        try
        {
            ubmo = g_ubsu.delTrack("1", userid, unitid, trackid);
            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1")
            {
                ubmo.succ = 1;
            }

        }
        catch (Exception e)
        {
            string szLogStr2 = "delTrack|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;

        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo); // end of UB_delTrack
    }


#endregion //end of Track method



    /// <summary>
    /// Checks a verification code for a username under the given action. The log line holds only
    /// fixed text, so neither the username nor the code is written to the log. Codes "1" and "2013"
    /// attach the verified info.
    /// </summary>
    [WebMethod]
     public UB_ManageObject UB_checkUserActivation(string servicekey, string action, string username, string verificationcode)
    {
        string szLogStr = "checkUserActivation|";
        szLogStr += "Verification ";
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;

        try
        {
            ub_VerifiedInfo vi = g_ubsu.checkUserActivation(action, username, verificationcode);

            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.userVerifedInfo = vi;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "checkUserActivation|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;

        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);

    }
    #region auxiliary public function, support general access
     /// <summary>
     /// Shared worker for the object web methods. It forwards the action code and all object fields
     /// positionally to UBServiceUtility.setObjectInfo, accepts "1" or "2013" as success, and
     /// closes the connection itself, so callers receive a complete envelope.
     /// </summary>
     private UB_ManageObject setObjectInfo(string servicekey, string action, string objectid, string identifier, string nickname, string pkuserid,
         string deviceimei, string devicesno,  string sharecode, string iconname, string objecttype, string unitphone)
    {

        // Object creates, updates and deletes that come through this worker reach the log only as
        // this fixed prefix, without any field values.
        string szLogStr = "setObjectInfo|";
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_ManageObject ubmo = new UB_ManageObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubmo.succ = 0;
        try
        {
            ub_ObjectInfo oi = g_ubsu.setObjectInfo(action, objectid,  identifier,  nickname,  pkuserid,
                deviceimei, devicesno, sharecode, iconname, objecttype, unitphone);

            ei = g_ubsu.getErrInfo();
            if (ei.errcode == "1" || ei.errcode == "2013")
            {
                ubmo.succ = 1;
                ubmo.objectInfo = oi;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "setObjectInfo|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;

        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubmo.errinfo = ei;

        return (ubmo);

    }//end of setObjectInfo

    /// <summary>
    /// Marks one position log entry as read for a user. The helper returns the whole history
    /// envelope.
    /// </summary>
    [WebMethod]
    public UB_HistoryObject UB_setMessageRead(string servicekey, string userid, string poslogid)
    {
        string szLogStr = "setMessageRead|";
        szLogStr += userid + "," + poslogid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

        UB_HistoryObject ubho = new UB_HistoryObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();

        ubho.succ = 0;

        try
        {
            ubho = g_ubsu.setMessageRead(userid, poslogid);

            ei = g_ubsu.getErrInfo();

            if (ei.errcode == "1")
            {
                ubho.succ = 1;
            }


        }
        catch (Exception e)
        {
            string szLogStr2 = "setMessageRead|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubho.errinfo = ei;

        return (ubho);


    }

    /// <summary>
    /// Returns a unit's latest position data. Success means only that the reader was not null: the
    /// packed array may be empty and succ is still 1 with counts 0, while a null reader gives succ
    /// 0 with no error code.
    /// </summary>
    [WebMethod]
    public UB_HistoryObject UB_getLastVehicleInfo(string servicekey, string unitid)
    {
        string szLogStr = "getLastVehicleInfo|";
        szLogStr += servicekey + ";" + unitid;
        g_logu.log(szLogStr);

        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);


        UB_HistoryObject ubho = new UB_HistoryObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubho.succ = 0;

        try
        {
            g_ubsu.g_servicekey = servicekey; // very important

            System.Data.SqlClient.SqlDataReader vehicleitem = g_ubsu.getLastVehicleInfo(unitid);
            if (vehicleitem != null)
            {

                ubho.vehicleList = g_ubsu.packVehicleInfo(vehicleitem);
                ubho.succ = 1;
                // recordCount is the packed array's length, for example 0 when the reader had no
                // rows.
                ubho.recordCount = ubho.vehicleList.Length;
                ubho.totalRecords = ubho.recordCount;
            }
        }
        catch (Exception e)
        {
            string szLogStr2 = "getLastVehicleInfo|";
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubho.errinfo = ei;

        return (ubho);

    } //end of getLastVehicle


     /// <summary>
     /// Returns a unit's last trip. The connection string is built by the two-argument
     /// getXDBConnectionString from servicekey and a history database name, and it is set before
     /// any query runs.
     /// </summary>
     [WebMethod]
     public UB_HistoryObject UB_getLastTripReport(string servicekey, string unitid)
     {
         string szLogStr = "getLastTrip|";
         szLogStr += servicekey + ";" + unitid;
         g_logu.log(szLogStr);

         UB_HistoryObject ubho = new UB_HistoryObject();
         ub_ErrorInfo ei = new ub_ErrorInfo();
         ubho.succ = 0;

         // getHistoryDB receives an empty date here, whereas the trip summary and history track
         // methods pass startdt.
         string szHDBName = g_su.getHistoryDB("");
         g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey, szHDBName);

         try
         {
             g_ubsu.g_servicekey = servicekey; // very important

             // The helper's envelope replaces the local one. succ is not set in this method, so it
             // is whatever getLastTripReport put there.
             ubho = g_ubsu.getLastTripReport(unitid);

             ub_UnitInfo ui = null;

             // Latest position data is read after the history connection string has been set. The
             // first packed unit, if any, is attached as UnitInfo.
             System.Data.SqlClient.SqlDataReader vehicleitem = g_ubsu.getLastVehicleInfo(unitid);
             if (vehicleitem != null)
             {
                 ub_UnitInfo[] ubu = g_ubsu.packVehicleInfo(vehicleitem);
                 if (ubu.Length >= 1)
                 {
                     ui = ubu[0];
                 }
             }

             if (ui != null)
             {
                 ubho.UnitInfo = ui;
             }
 

         }
         catch (Exception e)
         {
             string szLogStr2 = "getLastTrip|";
             szLogStr2 += e.ToString();
             g_logu.err(szLogStr2);

             ei.errcode = "-19999";
             ei.message = e.Message;
         }
         g_dbu.closeDBConnection(g_dbu.g_sqlcon);
         ubho.errinfo = ei;

         return (ubho);


     }//end of UB_getLastTripReport

    #region Trip Report

    /// <summary>
    /// Summarises trips between two dates. getHistoryDB picks the database name from startdt alone.
    /// The dataset comes from UBServiceUtility and is packed by FMServiceUtility into tripSummary.
    /// </summary>
    [WebMethod]
     public UB_HistoryObject UB_getTripSummary(string servicekey, string unitid, string startdt, string enddt)
     {
         string szLogStr = "getTripSummary|";
         szLogStr += servicekey + ";" + unitid + ";" + startdt + ";" + enddt;
         g_logu.log(szLogStr);

         UB_HistoryObject ubho = new UB_HistoryObject();
         ub_ErrorInfo ei = new ub_ErrorInfo();
         ubho.succ = 0;
         string szHDBName = g_su.getHistoryDB(startdt);
         g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey, szHDBName);

         try
         {
             g_ubsu.g_servicekey = servicekey;
             DataSet ds = g_ubsu.getTripDataSet(unitid, startdt, enddt);

             ubho.tripSummary = g_su.packTripSummary(ds);
             // Any dataset that packs without throwing yields succ 1 and recordCount 1.
             // totalRecords is not set and getErrInfo is not read.
             ubho.succ = 1;
             ubho.recordCount = 1;

         }
         catch (Exception e)
         {
             string szLogStr2 = "getTripSummary|"; 
             szLogStr2 += e.ToString();
             g_logu.err(szLogStr2);

             ei.errcode = "-19999";
             ei.message = e.Message;
         }
         g_dbu.closeDBConnection(g_dbu.g_sqlcon);
         ubho.errinfo = ei;

         return (ubho);

     }

    /// <summary>
    /// Returns track points between two dates from the history database chosen by startdt. The
    /// reader comes from UBServiceUtility, FMServiceUtility packs it, and the packed length gives
    /// both counts.
    /// </summary>
    [WebMethod]
    public UB_HistoryObject UB_getHistoryTrack(string servicekey, string unitid, string startdt, string enddt)
    {
        string szLogStr = "getHistoryTrack|";
        szLogStr += servicekey + ";" + unitid + ";" + startdt + ";" + enddt;
        g_logu.log(szLogStr);

        UB_HistoryObject ubho = new UB_HistoryObject();
        ub_ErrorInfo ei = new ub_ErrorInfo();
        ubho.succ = 0;
        string szHDBName = g_su.getHistoryDB(startdt);
        g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey, szHDBName);

        try
        {
            g_ubsu.g_servicekey = servicekey; // very important

            SqlDataReader sqlreader = g_ubsu.getHistoryTrack(unitid, startdt, enddt);
            ubho.historyTrack = g_su.packTrackInfo(sqlreader);
            ubho.succ = 1;
            ubho.recordCount = ubho.historyTrack.Length;
            ubho.totalRecords = ubho.recordCount;
        }
        catch (Exception e)
        {
            string szLogStr2 = "getHistoryTrack|"; 
            szLogStr2 += e.ToString();
            g_logu.err(szLogStr2);

            ei.errcode = "-19999";
            ei.message = e.Message;
        }
        g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        ubho.errinfo = ei;

        return (ubho);

    }

    #endregion //end of Trip Report
    #endregion
   
    #region Unit Maintenance

      /// <summary>
      /// Adds a maintenance plan with action "1" and pkmaintid "0". setMaintenance takes 17
      /// positional strings: action, object, user, maintenance id and job; plan type, mileage,
      /// date-from and date; six execution fields (mileage, date, note, cost, currency, plant);
      /// then remind days and remind mileage. Plan methods leave the six execution slots blank.
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_addMaintenancePlan(string servicekey, string objectid, string userid, 
          string maintjob, string plantype, string planmileage, string plandatefrom, string plandate,
          string reminddays, string remindmileage)
      {
          string szAction = "1";
          string szLogStr = "addMaintenancePlan|";
          szLogStr += servicekey + ";" + szAction + ";" + objectid + ";" + userid + ";"+ maintjob;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              // The helper's UB_ManageObject becomes the response. The maintenance writers never
              // read ei from the helper, so the errinfo set below carries a code only when this
              // method caught an exception.
              ubmo = g_ubsu.setMaintenance(szAction,  objectid,  userid,  "0", 
                  maintjob, plantype, planmileage, plandatefrom, plandate, 
                  "", "", "", "", "", "", reminddays, remindmileage);


          }
          catch (Exception e)
          {
              string szLogStr2 = "addMaintenancePlan|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;

          return (ubmo);

      }

      /// <summary>
      /// Records an executed maintenance with action "2". The plan fields and both remind fields
      /// are blank, and the six execution fields carry the caller's values.
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_addMaintenanceExecute(string servicekey, string objectid, string userid,
          string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant)
      {
          string szAction = "2";
          string szLogStr = "addMaintenanceExecute|";
          szLogStr += servicekey + ";" + szAction + ";" + objectid + ";" + userid + ";" + maintjob;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              ubmo = g_ubsu.setMaintenance(szAction, objectid, userid, "0",
                  maintjob, "", "", "", "", exemileage, exedate, exenote, 
                  execost, execurrency, exeplant, "", "");

          }
          catch (Exception e)
          {
              string szLogStr2 = "addMaintenanceExecute|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;

          return (ubmo);

      }

      /// <summary>
      /// Updates a plan with action "11". The layout matches UB_addMaintenancePlan, except that the
      /// caller's pkmaintid replaces "0".
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_updMaintenancePlan(string servicekey, string objectid, string userid, string pkmaintid,
          string maintjob, string plantype, string planmileage, string plandatefrom, string plandate,
          string reminddays, string remindmileage)
      {
          string szAction = "11";
          string szLogStr = "updMaintenancePlan|";
          szLogStr += servicekey + ";" + szAction + ";" + objectid + ";" + userid + ";" + pkmaintid;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              ubmo = g_ubsu.setMaintenance(szAction, objectid, userid, pkmaintid,
                  maintjob, plantype, planmileage, plandatefrom, plandate,
                  "", "", "", "", "", "", reminddays, remindmileage);


          }
          catch (Exception e)
          {
              string szLogStr2 = "updMaintenancePlan|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;

          return (ubmo);

      }

      /// <summary>
      /// Updates an execution record with action "12" and the caller's pkmaintid. The field layout
      /// matches UB_addMaintenanceExecute.
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_updMaintenanceExecute(string servicekey, string objectid, string userid, string pkmaintid,
          string maintjob, string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant)
      {
          string szAction = "12";
          string szLogStr = "updMaintenanceExecute|";
          szLogStr += servicekey + ";" + szAction + ";" + objectid + ";" + userid + ";" + pkmaintid;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              ubmo = g_ubsu.setMaintenance(szAction, objectid, userid, pkmaintid,
                  maintjob, "", "", "", "", exemileage, exedate, exenote,
                  execost, execurrency, exeplant, "", "");


          }
          catch (Exception e)
          {
              string szLogStr2 = "updMaintenanceExecute|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;

          return (ubmo);

      }

      /// <summary>
      /// Deletes a maintenance record with action "-1". Only object, user and pkmaintid are filled;
      /// the remaining 13 slots are empty strings.
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_delMaintenance(string servicekey, string objectid, string userid, string pkmaintid)
      {
          string szAction = "-1";
          string szLogStr = "delMaintenance|";
          szLogStr += servicekey + ";" + szAction + ";" + objectid + ";" + userid + ";" + pkmaintid;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              ubmo = g_ubsu.setMaintenance(szAction, objectid, userid, pkmaintid,
                  "", "", "", "", "", 
                  "", "", "", "", "", "", "", "");


          }
          catch (Exception e)
          {
              string szLogStr2 = "delMaintenance|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;

          return (ubmo);

      }
      /// <summary>
      /// Lists all of an object's maintenance records for a user, passing an empty pkmaintid. A
      /// non-null reader means success; if packing then reports a code other than "1", succ stays 1
      /// but the list is null and both counts are 0.
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_getMaintenanceHistory(string servicekey, string objectid, string userid)
      {
          string szLogStr = "getMaintenanceHistory|";
          szLogStr += servicekey + ";" + objectid + ";" + userid;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          ubmo.recordCount = 0;
          ubmo.totalRecords = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              System.Data.SqlClient.SqlDataReader sr = g_ubsu.getMaintenance(objectid, userid,"");
              if (sr != null)
              {
                  ubmo.succ = 1;

                  // The code is read after packing, so it reflects the helper's state once both
                  // the query and packMaintenanceInfo have run.
                  ub_MaintenanceInfo[]  umi = g_ubsu.packMaintenanceInfo(sr);
                  ei = g_ubsu.getErrInfo();

                  if (ei.errcode == "1")
                  {
                      ubmo.recordCount = umi.Length;
                      ubmo.totalRecords = ubmo.recordCount;
                      ubmo.maintenanceList = umi;

                  }
                  else
                  {
                      // Setting succ to 1 here makes a non-null reader with no usable records a
                      // successful empty list rather than an error; a null reader still leaves
                      // succ 0.
                      ubmo.succ = 1;
                      ubmo.recordCount = 0;
                      ubmo.totalRecords = 0;
                      ubmo.maintenanceList = null;
                  }

              }



          }
          catch (Exception e)
          {
              string szLogStr2 = "getMaintenanceHistory|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;

          return (ubmo);

      }

      /// <summary>
      /// Fetches one maintenance record by pkmaintid. On code "1", the first packed element becomes
      /// maintenanceInfo, which requires packMaintenanceInfo to return at least one element in that
      /// case. Other codes still give succ 1 with no record, and a null reader gives succ 0.
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_getMaintenanceInfo(string servicekey, string objectid, string userid, string pkmaintid)
      {
          string szLogStr = "getMaintenanceInfo|";
          szLogStr += servicekey + ";" + objectid + ";" + userid + ";" + pkmaintid;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              System.Data.SqlClient.SqlDataReader sr = g_ubsu.getMaintenance(objectid, userid, pkmaintid);
              if (sr != null)
              {

                  ub_MaintenanceInfo[] umi = g_ubsu.packMaintenanceInfo(sr);
                  ei = g_ubsu.getErrInfo();
                  if (ei.errcode == "1")
                  {
                      ubmo.succ = 1;
                      ubmo.recordCount = 1;
                      ubmo.totalRecords = 1;
                      ubmo.maintenanceInfo = umi[0];

                  }
                  else
                  {
                      ubmo.succ = 1;
                      ubmo.recordCount = 0;
                      ubmo.totalRecords = 0;
                      ubmo.maintenanceInfo = null;
                  }

              }



          }
          catch (Exception e)
          {
              string szLogStr2 = "getMaintenanceInfo|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;

          return (ubmo);

      }
      /// <summary>
      /// Returns maintenance plants in a helper-built envelope. ei is read from the helper here, so
      /// unlike the maintenance writers the helper's code reaches the caller; succ is left as the
      /// helper set it.
      /// </summary>
      [WebMethod]
      public UB_ManageObject UB_getMaintenancePlants(string servicekey, string objectid, string userid)
      {
          string szLogStr = "getMaintenancePlants|";
          szLogStr += servicekey + ";" + objectid + ";" + userid;
          g_logu.log(szLogStr);
          UB_ManageObject ubmo = new UB_ManageObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubmo.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              ubmo = g_ubsu.getMaintenancePlants(objectid, userid);
              ei = g_ubsu.getErrInfo();



          }
          catch (Exception e)
          {
              string szLogStr2 = "getMaintenancePlants|"; 
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubmo.errinfo = ei;
          return (ubmo);

      }
     #endregion //end of Unit Maintenance

      #region Connection and Setting

      /// <summary>
      /// Asks the helper to test a connection to the unit and returns the resulting command job
      /// only on code "1". proto is logged but not passed to the helper.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_tryDeviceConnection(string servicekey, string proto, string unitid, string userid)
      {
          string szLogStr = "tryDeviceConnection|";
          szLogStr += servicekey + ";" +  proto + ";" + unitid + ";" + userid+ ";" ;
          g_logu.log(szLogStr);
          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();

          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);
          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              ub_CommandJob cji = g_ubsu.tryDeviceConnection(unitid, userid);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.commandJobInfo = cji;
              }
              else //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }




          }
          catch (Exception e)
          {
              string szLogStr2 = "tryDeviceConnection|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }


      /// <summary>
      /// Sends a raw command string to a unit as a command job. sendsave decides the boolean passed
      /// to the helper.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_sendATCommand(string servicekey, string unitid, string userid, string commandstr, string sendsave)
      {
          string szLogStr = "UB_sendATCommand|";
          szLogStr += servicekey + ";" + unitid + ";" + userid + ";" + commandstr + ";";
          g_logu.log(szLogStr);
          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();
          ub_CommandJob cji = null;

          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              // sendsave "1" or any casing of "true", such as "True", sends true. Every other
              // value, including "0", "yes" or an empty string, sends false. A null sendsave fails
              // at ToLower and becomes -19999.
              if (sendsave == "1" || sendsave.ToLower()=="true")
              {
                  cji = g_ubsu.sendATCommand(unitid, userid, commandstr, true);
              }
              else
              {
                  cji = g_ubsu.sendATCommand(unitid, userid, commandstr, false);
              }

              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.commandJobInfo = cji;
              }
              else //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }
          }
          catch (Exception e)
          {
              string szLogStr2 = "UB_sendATCommand|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }

          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;

          return (ubso);
      }

      /// <summary>
      /// Reads the default settings for a protocol, optionally for a unit. Code "1" returns them
      /// with counts 1, code "0" is an empty but successful result, and any other code leaves succ
      /// 0.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_getDefaultDeviceSettings(string servicekey, string protoid, string unitid) 
      {

          // An empty or "0" protoid is mapped to "1" before logging and lookup, so such a request
          // is handled exactly like protoid "1".
          if (protoid == "" || protoid == "0")
          {
              protoid = "1";
          }

          string szLogStr = "getDefaultDeviceSettings|";
          szLogStr +=  servicekey + ";" + protoid ;
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();
          ubso.succ = 0;

          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {


              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings dds = g_ubsu.getDefaultDeviceSettings(protoid, "", unitid);

              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1")
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceDefSettings = dds;
              }
              
              if (ei.errcode == "0") // no such record
              {
                  ubso.succ = 1;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }
          }
          catch (Exception e)
          {
              string szLogStr2 = "getDefaultDeviceSettings|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;

          return (ubso);


      }
      [WebMethod]
      public UB_SettingObject UB_getDeviceSettings(string servicekey, string unitid, string commandname, string key) 
      {
          // This method writes no request log line; only exceptions reach the log.
          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();
          ubso.succ = 0;

          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {


              g_ubsu.g_servicekey = servicekey; // very important
             // first, query table for last send
              ub_DeviceSettings dds = g_ubsu.getDeviceSettings("0", unitid, commandname, key, "1");

              // ei is replaced after each query, so each attachment decision uses that query's own
              // code.
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1")
              {
                  ubso.deviceSettings = dds;
              }


              // second query table for now working, you may use query result to decide whether you need to send it again
              ub_DeviceSettings dws = g_ubsu.getDeviceSettings("0", unitid, commandname, key, "0");

              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1")
              {
                  ubso.deviceWorkingSettings = dws;
              }

              // third query table default
              ub_DeviceSettings ddefs = g_ubsu.getDefaultDeviceSettings("","",unitid);

              // This check reads the code of the default-settings query above, which received an
              // empty protoid. The "" to "1" mapping done in UB_getDefaultDeviceSettings does not
              // happen on this path.
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1")
              {
                  ubso.deviceDefSettings = ddefs;
              }

              ub_UnitInfo ui = null;
              // Reading position data does not touch ei, so the checks below still see the
              // default-settings query's code.
              System.Data.SqlClient.SqlDataReader vehicleitem = g_ubsu.getLastVehicleInfo(unitid);
              if (vehicleitem != null)
              {
                  ub_UnitInfo[] ubu = g_ubsu.packVehicleInfo(vehicleitem);
                  if (ubu.Length >= 1)
                  {
                      ui = ubu[0];
                  }
              }

              if (ui != null)
              {
                  ubso.UnitInfo = ui;
              }




              // Overall success follows only the last query that set ei. If the default lookup
              // returns "1", succ is 1 even when both earlier queries failed; "0" gives succ 1
              // with zero counts; any other code leaves succ 0, though earlier parts may already
              // be attached.
              if (ei.errcode == "1")
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;
              }

              if (ei.errcode == "0") // no such record
              {
                  ubso.succ = 1;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }

          }
          catch (Exception e)
          {
              string szLogStr2 = "getDeviceSettings|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;

          return (ubso);


      }

    /// <summary>
    /// Sends power voltage thresholds (power low, power lost, battery low) as a settings job. An
    /// empty proto becomes "1", while "0" is passed on unchanged, unlike in
    /// UB_getDefaultDeviceSettings.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_setPowerParameters(string servicekey, string proto, string unitid, string userid, 
          string powerlowvolt, string powerlostvolt, string batterylowvolt)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setPowerParameters|";
          szLogStr += servicekey + ";" +proto + ";" + unitid + ";" +userid + ";" +
                      powerlowvolt + ";" +powerlostvolt + ";" +batterylowvolt ;

          g_logu.log(szLogStr);
          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important
              
                  ub_DeviceSettings ds = g_ubsu.setPowerParameters(proto, unitid, userid,
                                                                    powerlowvolt, powerlostvolt, batterylowvolt);
                  ei = g_ubsu.getErrInfo();
                  // Code "1" attaches the resulting settings with counts 1. The "0" branch below
                  // only restates the initial failure values, and any other code also ends with
                  // succ 0 because nothing raises it.
                  if (ei.errcode == "1") // job done
                  {
                      ubso.succ = 1;
                      ubso.recordCount = 1;
                      ubso.totalRecords = 1;

                      ubso.deviceSettings = ds;
                  }
                  if (ei.errcode == "0") //fail
                  {
                      ubso.succ = 0;
                      ubso.recordCount = 0;
                      ubso.totalRecords = 0;
                  }

              


          }
          catch (Exception e)
          {
              string szLogStr2 = "setPowerParameters|"; 
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }

    /// <summary>
    /// Sets the power notification option for a unit, with the same proto default and code handling
    /// as UB_setPowerParameters.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_setPowerNotify(string servicekey, string proto, string unitid, string userid, 
       string option)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setPowerNotify|";
          szLogStr +=  servicekey + ";" +  proto + ";" + unitid + ";" + userid + ";" + option + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setPowerNotify(proto, unitid, userid, option);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;
              }
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }




          }
          catch (Exception e)
          {
              string szLogStr2 ="setPowerNotify|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }

    /// <summary>
    /// Drive notification counterpart of UB_setPowerNotify, with the same flow.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_setDriveNotify(string servicekey, string proto, string unitid, string userid, 
        string option)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setDriveNotify|";
          szLogStr += servicekey + ";" + proto + ";" + unitid + ";" + userid + ";" + option + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setDriveNotify(proto, unitid, userid, option);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;
              }
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }




          }
          catch (Exception e)
          {
              string szLogStr2 = "setDriveNotify|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }

    /// <summary>
    /// Impact notification counterpart of UB_setPowerNotify, with the same flow.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_setImpactNotify(string servicekey, string proto, string unitid, string userid, 
        string option)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setImpactNotify|";
          szLogStr +=  servicekey + ";" +  proto + ";" + unitid + ";" + userid + ";" + option + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setImpactNotify(proto, unitid, userid, option);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;
              }
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }




          }
          catch (Exception e)
          {
              string szLogStr2 = "setImpactNotify|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }

    /// <summary>
    /// Sets the impact threshold. proto is defaulted and logged but not forwarded, because
    /// setImpactParameters takes only unit, user and threshold.
    /// </summary>
    [WebMethod]
    public UB_SettingObject UB_setImpactParameters(string servicekey, string proto, string unitid, string userid, 
          string impthreshold)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setImpactParameters|";
          szLogStr += servicekey + ";" + proto + ";" + unitid + ";" + userid + ";" + impthreshold + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setImpactParameters(unitid, userid, impthreshold);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;
              }
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }




          }
          catch (Exception e)
          {
              string szLogStr2 ="setImpactParameters|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }

      /// <summary>
      /// Wraps UB_setOBDParameters with obditem "RPM" and a fixed duration of "10"; the caller
      /// supplies only the threshold.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_setOBDRPM(string servicekey, string proto, string unitid, string userid,
          string threshold)
      {

          return UB_setOBDParameters(servicekey, proto, unitid, userid, "RPM", threshold, "10");
      }

      /// <summary>
      /// Same wrapper for obditem "ECT", also with duration "10".
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_setOBDECT(string servicekey, string proto, string unitid, string userid,
          string threshold)
      {

          return UB_setOBDParameters(servicekey, proto, unitid, userid, "ECT", threshold, "10");
      }
      
      /// <summary>
      /// Public but not marked [WebMethod], so the wrappers above can call it but it is not
      /// published as a SOAP operation. It forwards to the helper in the helper's own argument
      /// order: proto, obditem, unitid, userid, threshold, duration.
      /// </summary>
      public UB_SettingObject UB_setOBDParameters(string servicekey, string proto, string unitid, string userid,
          string obditem, string threshold, string duration)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setOBDParameters|";
          szLogStr +=  servicekey + ";" +  proto + ";" + unitid + ";" + userid + ";" + obditem + ";" +threshold + ";" + duration + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setOBDParameters(proto, obditem, unitid,  userid, threshold, duration);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;
              }
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }

          }
          catch (Exception e)
          {
              string szLogStr2 ="setOBDParameters|"; 
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }

      /// <summary>
      /// Sets the OBD notification option, with the same flow as the power and drive notify
      /// methods.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_setOBDNotify(string servicekey, string proto, string unitid, string userid, 
          string option)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setOBDNotify|";
          szLogStr += servicekey + ";" +  proto + ";" + unitid + ";" +  userid + ";" + option + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setOBDNotify(proto, unitid, userid, option);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;
              }
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }

          }
          catch (Exception e)
          {
              string szLogStr2 ="setOBDNotify|"; 
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }

      // SETSMSLST
      private UB_SettingObject setSMSLST(string servicekey, string proto, string unitid, string userid, 
              string phone, ubc_smslstRole role)
      {
          // Worker behind the primary, backup and subordinate phone operations. It sets the phone
          // for the given role with setSMSLST, and on success also writes it to a guest slot with
          // setICL. An empty proto becomes "1" first.
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setSMSLST|";
          // The role only changes the log prefix; an enum value outside the three cases keeps
          // "setSMSLST|".
          switch (role)
          {
              case ubc_smslstRole.Primary:
                  szLogStr = "setPrimaryPhone|";
                  break;
              case ubc_smslstRole.Backup:
                  szLogStr = "setBackupPhone|";
                  break;
              case ubc_smslstRole.Subordinate:
                  szLogStr = "setSubordinatePhone|";
                  break;
          }


          szLogStr +=  servicekey + ";" +  proto + ";" + unitid + ";" +  userid + ";" + phone + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setSMSLST(proto, unitid, userid, role, phone);

              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;

                  // Each role maps to a fixed guest index: Primary 6, Backup 5, Subordinate 4. Any
                  // other role would pass an empty index to setICL.
                  string szGuestIndex = "";
                  switch (role)
                  {
                      case ubc_smslstRole.Primary:
                          szGuestIndex = "6";
                          break;
                      case ubc_smslstRole.Backup:
                          szGuestIndex = "5";
                          break;
                      case ubc_smslstRole.Subordinate:
                          szGuestIndex = "4";
                          break;
                  }

                  // This second call overwrites ei, so from here on the code that is checked and
                  // returned is setICL's, not setSMSLST's.
                  ub_DeviceSettings dsA =g_ubsu.setICL(proto,unitid, userid, szGuestIndex, phone);
                  ei = g_ubsu.getErrInfo();
                  // Guests are copied onto the first call's settings only when the guest-slot
                  // write returns "1" with a non-null Guests list; otherwise the first call's
                  // settings are returned as they were.
                  if (ei.errcode == "1" && dsA.Guests != null) // job done
                  {
                      ubso.succ = 1;
                      ubso.deviceSettings.Guests = dsA.Guests;
                  }
              }
              // Because ei may now hold setICL's code, a successful phone write followed by a
              // guest write returning "0" ends as succ 0 with zero counts, though deviceSettings
              // stays attached.
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }




          }
          catch (Exception e)
          {
              string szLogStr2 ="setSMSLST|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);

      }
      
      /// <summary>
      /// Primary-role entry point; all the work happens in setSMSLST with ubc_smslstRole.Primary,
      /// and on success the phone also goes to guest index 6.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_setPrimaryPhone(string servicekey, string proto, string unitid, string userid, 
         string phone)
      {

          return setSMSLST(servicekey, proto, unitid, userid, phone, ubc_smslstRole.Primary);
          
      }

      /// <summary>
      /// Backup-role entry point; on success the phone also goes to guest index 5.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_setBackupPhone(string servicekey, string proto, string unitid, string userid, 
         string phone)
      {
          return setSMSLST(servicekey, proto, unitid, userid, phone, ubc_smslstRole.Backup);
      }

      /// <summary>
      /// Subordinate-role entry point; on success the phone also goes to guest index 4.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_setSubordinatePhone(string servicekey, string proto, string unitid, string userid, 
         string phone)
      {
          return setSMSLST(servicekey, proto, unitid, userid, phone, ubc_smslstRole.Subordinate);
      }

      /// <summary>
      /// Writes a phone to a caller-chosen guest index using the six-argument setICL overload,
      /// which also takes iclgp. The three role-based phone methods use the five-argument overload
      /// with a fixed index instead.
      /// </summary>
      [WebMethod]
      public UB_SettingObject UB_setGuestPhone(string servicekey, string proto, string unitid, string userid, 
          string guestindex, string phone, string iclgp)
      {
          if (proto == "")
          {
              proto = "1";
          }

          string szLogStr = "setGuest|";
          szLogStr += servicekey + ";" +  proto + ";" + unitid + ";" +  userid + ";" + guestindex + ";" +  phone + ";";
          g_logu.log(szLogStr);

          UB_SettingObject ubso = new UB_SettingObject();
          ub_ErrorInfo ei = new ub_ErrorInfo();


          ubso.succ = 0;
          g_dbu.g_xdbconstr = g_dbu.getXDBConnectionString(servicekey);

          try
          {
              g_ubsu.g_servicekey = servicekey; // very important

              ub_DeviceSettings ds = g_ubsu.setICL(proto, unitid, userid, guestindex, phone, iclgp);
              ei = g_ubsu.getErrInfo();
              if (ei.errcode == "1") // job done
              {
                  ubso.succ = 1;
                  ubso.recordCount = 1;
                  ubso.totalRecords = 1;

                  ubso.deviceSettings = ds;
              }
              if (ei.errcode == "0") //fail
              {
                  ubso.succ = 0;
                  ubso.recordCount = 0;
                  ubso.totalRecords = 0;
              }




          }
          catch (Exception e)
          {
              string szLogStr2 ="setGuestPhone|";
              szLogStr2 += e.ToString();
              g_logu.err(szLogStr2);

              ei.errcode = "-19999";
              ei.message = e.Message;
          }
          g_dbu.closeDBConnection(g_dbu.g_sqlcon);
          ubso.errinfo = ei;
          return (ubso);
      }

      #endregion
};

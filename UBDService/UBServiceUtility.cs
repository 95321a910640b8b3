/*
 * Runs the data side of a vehicle-tracking service: most public methods build one stored-procedure
 * or function call, run it through DBUtility on g_sqlcon, and copy the returned rows into ub_*
 * objects, often through private pack* helpers that read the reader's current row or a DataSet
 * table. Results come back two ways: the returned object, and a code that setErrorInfo writes into
 * g_uberrinfo. Nested helpers also write that code, so most public methods set it again as their
 * last step, and a caller reads it through getErrInfo straight after the call. Many writes are
 * checked by reloading the record and comparing its ids with the inputs before reporting "1".
 * Device configuration goes through uploadDeviceSetting, which creates a command job, adds the AT
 * command, stores the parameters, adds any follow-up items and ends with SAVE. Geofence uploads
 * are built from zone rows by prepareGFUploadCommandSet.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using FMS_Service;

/// <summary>
/// Every call overwrites g_uberrinfo, so the error read through getErrInfo belongs to whichever
/// call on this instance finished last. Interleaving calls from several callers on one instance
/// therefore mixes up their codes.
/// </summary>
public class UBServiceUtility
{
    /// <summary>
    /// The connection handed to nearly every DBUtility call in this class. The finalizer closes it,
    /// and packVehicleInfo closes it through DBUtility after reading its rows.
    /// </summary>
    public SqlConnection g_sqlcon;
    /// <summary>
    /// The DBUtility given to the constructor. Every query here goes through its getDataSet or
    /// getDataReader, which take the command text, this connection and, for the parameterized
    /// calls, SqlParameter values built by sqlParam.
    /// </summary>
    public DBUtility g_dbu;
    /// <summary>
    /// Created per instance. Every catch block writes a "methodName|" prefix followed by the full
    /// exception text through its err method, and then carries on with a failure code rather than
    /// rethrowing.
    /// </summary>
    public LogUtility g_logu;
    public string g_servicekey;
    public SqlConnection g_fwrcon;
    /// <summary>
    /// The last-error slot. setErrorInfo replaces it with a new ub_ErrorInfo rather than changing
    /// the old one, so a reference obtained earlier from getErrInfo keeps its old code and message.
    /// </summary>
    public ub_ErrorInfo g_uberrinfo;
    /// <summary>
    /// Used here only to look up job names for the POWER and POWEREN commands through getJobName.
    /// </summary>
    public ub_cmdJobInfo g_cmdjobs;

    /// <summary>
    /// Only the database helper comes from outside. The log writer, an empty error slot and the
    /// job-name helper are created here, and no connection is opened here.
    /// </summary>
    public UBServiceUtility(DBUtility dbu)
    {
        g_dbu = dbu;
        g_logu = new LogUtility();
        g_uberrinfo = new ub_ErrorInfo();
        g_cmdjobs = new ub_cmdJobInfo();
    }

    /// <summary>
    /// Asks DBUtility to close the connection, then closes it directly in finally and drops the
    /// reference. The direct Close still runs when closeDBConnection throws, and the null check
    /// covers an instance that never received a connection.
    /// </summary>
    ~UBServiceUtility()
    {
        try
        {
            g_dbu.closeDBConnection(g_sqlcon);
        }
        finally
        {
            if (g_sqlcon != null)
                g_sqlcon.Close();
            g_sqlcon = null;
        }
    }

    #region mobile client push
    /// <summary>
    /// Returns true only when the procedure's first table starts with a "0" cell. Whatever that
    /// cell holds becomes the stored error code, and a missing table or row throws and is reported
    /// as -19999.
    /// </summary>
    public bool setPushNotifyRead(string userid, string unitid, string positionlogid)
    {
        bool btn = false;
        string errcode = "-9999";
        System.Data.DataSet ds = null;

        try
        {
            // Both ids are spliced unquoted into a comma-separated argument list, so an empty
            // value would leave two adjacent commas. "0" keeps the call well formed, for example
            // "ubp2_setPushSharpRead 7,0,0".
            if (unitid == "") unitid = "0";
            if (positionlogid == "") positionlogid = "0";

            string sqlstr = "ubp2_setPushSharpRead " + userid + "," + unitid + "," + positionlogid;
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            if (ds != null)
            {
                // An empty first table throws IndexOutOfRangeException on Rows[0]. The catch below
                // logs it and turns it into -19999.
                System.Data.DataTable dt = ds.Tables[0];
                errcode = dt.Rows[0][0].ToString();
                if (errcode == "0")
                    btn = true;
            }
        }
        catch (System.Exception e)
        {
            string msg = "setPushNotifyRead|";
            msg += e.ToString();
            g_logu.err(msg);
            errcode = "-19999";
        }
        setErrorInfo(errcode);
        return btn;
    }
    /// <summary>
    /// Sends all eight values as named parameters and lets packPushRegInfo build the result. That
    /// result is null unless the procedure reported "1" with a registration row. When getDataSet
    /// itself throws, the caller instead gets the fresh empty ub_PushRegInfo created here.
    /// </summary>
    public ub_PushRegInfo setPushNotifyClient(string servicetype, string senderid, string devphone, string devuuid, string regid, string userid, string locale, string enable)
    {
        ub_PushRegInfo reginfo = new ub_PushRegInfo();
        string errcode = "-9999";
        System.Data.DataSet ds = null;

        try
        {
            // The procedure's argument order is fixed by this text, and the parameter list passed
            // below supplies one value for each @name. sqlParam sends a null value as an empty
            // string.
            string sqlstr = "ubp2_setPushNotifyClient @servicetype,@senderid,@devphone,@devuuid,@regid,@userid,@locale,@enable";
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon, sqlParam("@servicetype", servicetype), sqlParam("@senderid", senderid), sqlParam("@devphone", devphone), sqlParam("@devuuid", devuuid), sqlParam("@regid", regid), sqlParam("@userid", userid), sqlParam("@locale", locale), sqlParam("@enable", enable));
            reginfo = packPushRegInfo(ds);
        }
        catch (System.Exception e)
        {
            string msg = "setPushNotifyClient|";
            msg += e.ToString();
            g_logu.err(msg);
            errcode = "-19999";
        }
        setErrorInfo(errcode);
        return reginfo;
    }
    #endregion

    /// <summary>
    /// Doubles single quotes in the name so that it stays inside its quoted literal. code is
    /// inserted as it stands and userid unquoted. The list comes from packCountryList, so it is
    /// null unless the procedure's status cell is "1" and its second table has rows.
    /// </summary>
    public ub_CountryCode[] addExtraCountryCode(string code, string name, string userid, string lang
        )
    {
        ub_CountryCode[] cclist = null;
        System.Data.DataSet ds = null;
        string errcode = "-9999";

        try
        {
            // Doubling is how a quote is written inside a T-SQL string literal: a'b becomes a''b
            // and is read back as a'b. A null name throws here and ends as -19999.
            name = name.Replace("'", "''");
            string sqlstr = "exec ubp2_addExtraCountryCode '" + code + "','" + name + "'," + userid;
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            cclist = packCountryList(ds);
        }
        catch (System.Exception e)
        {
            string msg = "addExtraCountryCode|";
            msg += e.ToString();
            g_logu.err(msg);
            errcode = "-19999";
        }
        setErrorInfo(errcode);
        return cclist;
    }

    /// <summary>
    /// Same result shape as addExtraCountryCode: packCountryList reads a status table followed by a
    /// table of CCode/CName rows, and returns null when the status is not "1" or no rows come back.
    /// </summary>
    public ub_CountryCode[] getExtraCountryCode(string userid, string lang)
    {
        ub_CountryCode[] cclist = null;
        System.Data.DataSet ds = null;
        string errcode = "-9999";

        try
        {
            string sqlstr = "exec ubp2_getExtraCountryCode " + userid;
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            cclist = packCountryList(ds);
        }
        catch (System.Exception e)
        {
            string msg = "getExtraCountryCode|";
            msg += e.ToString();
            g_logu.err(msg);
            errcode = "-19999";
        }
        setErrorInfo(errcode);
        return cclist;
    }
    /// <summary>
    /// Returns the slot itself, not a copy. Read it straight after the call whose outcome is
    /// wanted, because the next call on this instance replaces it.
    /// </summary>
    public ub_ErrorInfo getErrInfo()
    {
        return g_uberrinfo;
    }
    /// <summary>
    /// Subtracts ts from te, so the result is positive when te is later. For 10:00 to 11:30, Hour
    /// gives 1.5 and Minute gives 90. A mode that matches no case returns 0.
    /// </summary>
    public double getDatetimeDiff(ubc_timemode tmode, DateTime ts, DateTime te)
    {
        TimeSpan ctspan = te - ts;
        double rvd = 0;
        switch (tmode)
        {
            case ubc_timemode.Day:
                rvd = ctspan.TotalDays;
                break;
            case ubc_timemode.Hour:
                rvd = ctspan.TotalHours;
                break;
            case ubc_timemode.Minute:
                rvd = ctspan.TotalMinutes;
                break;
            case ubc_timemode.Second:
                rvd = ctspan.TotalSeconds;
                break;
        }
        return rvd;
    }
    /// <summary>
    /// Parses both strings with convert2DateTime and returns te minus ts in fractional minutes. A
    /// bad string throws, because nothing here catches it. packVehicleInfo multiplies this value by
    /// 60 to compare seconds.
    /// </summary>
    public double getDatetimeDiffMin(string tsstr, string testr)
    {
        DateTime ts = convert2DateTime(tsstr);
        DateTime te = convert2DateTime(testr);
        return getDatetimeDiff(ubc_timemode.Minute, ts, te);
    }
    /// <summary>
    /// Same as getDatetimeDiffMin but in seconds. For "10:00:00" to "10:00:45" it returns 45.
    /// </summary>
    public double getDatetimeDiffSec(string tsstr, string testr)
    {
        DateTime ts = convert2DateTime(tsstr);
        DateTime te = convert2DateTime(testr);
        return getDatetimeDiff(ubc_timemode.Second, ts, te);
    }
    /// <summary>
    /// Parses with the server's current culture, so whether "03/04/2020" means March or April
    /// depends on that setting. Unparseable text throws FormatException to the caller.
    /// </summary>
    public DateTime convert2DateTime(string dtstr)
    {
        return DateTime.Parse(dtstr, System.Globalization.CultureInfo.CurrentCulture);
    }
    /// <summary>
    /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
    /// it's becomes it''s. A null value becomes an empty literal rather than throwing.
    /// </summary>
    private static string quoteSqlText(string value)
    {
        if (value == null)
            return "";
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Runs the login procedure and reads only its first row for ErrCode and PK_UserID. With code
    /// "1" and a positive id it loads the full profile through getUserInfo(action 0), and an id
    /// mismatch turns the code into 1013. Any failure returns the empty ub_UserInfo created here.
    /// With no rows the stored code stays -9999.
    /// </summary>
    public ub_UserInfo UserLogin(string loginname, string password)
    {
        ub_UserInfo userinfo = new ub_UserInfo();
        int returnUserID = 0;
        string returnCode = "-9999";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp_userLogin '" + quoteSqlText(loginname) + "','" + quoteSqlText(password) + "'";
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                // The loop exists only to advance to the first row; both paths break after one
                // Read, so later rows are ignored.
                while (dr.Read())
                {
                    returnCode = getDBErrCode(dr);
                    if (returnCode != "1")
                        break;
                    // Reached only when ErrCode is "1". A non-numeric or NULL PK_UserID makes
                    // int.Parse throw, which ends as -19999.
                    returnUserID = int.Parse(dr["PK_UserID"].ToString());
                    break;
                }
                if ((returnCode == "1") && (returnUserID > 0))
                {
                    // getUserInfo records its own code. The setErrorInfo call at the end of this
                    // method replaces it with returnCode, which is only changed here when the ids
                    // disagree.
                    userinfo = getUserInfo(returnUserID.ToString(), loginname, 0, "");
                    if (userinfo.userid != returnUserID.ToString())
                        returnCode = "1013";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "getUserLogin|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return userinfo;
    }
    /// <summary>
    /// Passes action and pkuserid unquoted, nickname quoted through Replace, and every other text
    /// field through quoteSqlText, in the procedure's fixed order. On an ErrCode of "1" with a
    /// positive id it reloads the profile and forces the code to "1" when the ids agree, or 1013
    /// when they do not.
    /// </summary>
    public ub_UserInfo setUserInfo(string action, string pkuserid, string loginname, string nickname, string useremail,
                                   string vipphone1, string vipphone2, string usertimezone, string userrole,
                                   string deviceimei, string devicesno, string sharecode, string password, string newpassword)
    {
        ub_UserInfo userinfo = new ub_UserInfo();
        string returnCode = "-9999";
        int returnUserID = 0;
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            // Replace is called directly, so a null nickname throws NullReferenceException and the
            // method reports -19999 before anything is sent.
            nickname = nickname.Replace("'", "''");
            returnUserID = 0;
            sqlstr = "exec ubp2_setUserInfo " + action + "," + pkuserid + ",'" + quoteSqlText(loginname) + "','" + quoteSqlText(password) + "','" + quoteSqlText(newpassword) + "','" + quoteSqlText(useremail) + "','" + nickname + "','" + quoteSqlText(usertimezone) + "','" + quoteSqlText(deviceimei) + "','" + quoteSqlText(devicesno) + "','" + quoteSqlText(vipphone1) + "','" + quoteSqlText(vipphone2) + "','" + quoteSqlText(sharecode) + "','" + quoteSqlText(userrole) + "'";
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);

            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    returnCode = getDBErrCode(dr);
                    if (returnCode != "1")
                        break;
                    returnUserID = int.Parse(dr["PK_UserID"].ToString());
                    break;
                }
                if ((returnCode == "1") && (returnUserID > 0))
                {
                    userinfo = getUserInfo(returnUserID.ToString(), loginname, 0, "");
                    if (userinfo.userid != returnUserID.ToString())
                        returnCode = "1013";
                    else
                        returnCode = "1";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "setUserInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return userinfo;
    }
    /// <summary>
    /// Action 0 runs the profile procedure and fills every field from the row. Action 1 calls the
    /// ubf_verifyUserInfo function and returns an object holding only the id. Any other action
    /// leaves the command text empty. In both modes the returned id is checked before the code
    /// becomes "1", and 1013 covers every mismatch or empty result.
    /// </summary>
    public ub_UserInfo getUserInfo(string pkuserid, string loginname, int action, string email)
    {
        ub_UserInfo userinfo = new ub_UserInfo();
        string returnCode = "-9999";
        string sqlstr, tmpstr, returnUserId;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            returnUserId = "";
            tmpstr = "";
            switch (action)
            {
                case 0:
                    // The id goes unquoted and the login name goes through quoteSqlText, for
                    // example "exec ubp_getUserInfo 42,'abc'".
                    sqlstr = "exec ubp_getUserInfo " + pkuserid + ",'" + quoteSqlText(loginname) + "'";
                    tmpstr = sqlstr;
                    break;

                case 1:
                    // Selects the scalar function under the alias PK_UserID, so the reader has
                    // exactly one column and the action-1 branch below can read it by that name.
                    // The third argument is always an empty string.
                    sqlstr = "select [dbo].ubf_verifyUserInfo (" + pkuserid + ",'" + quoteSqlText(loginname) + "' , '' ,'" + quoteSqlText(email) + "') AS PK_UserID";
                    tmpstr = sqlstr;
                    break;


            }

            dr = g_dbu.getDataReader(tmpstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                // Reads only the first row. Every branch breaks after setting the code, leaving
                // the reader on that row for the pack step below.
                while (dr.Read())
                {
                    if (action == 1)
                    {
                        returnUserId = dr["PK_UserID"].ToString();
                        // DBNull.ToString() gives "", so a NULL function result lands in the 1013
                        // branch.
                        if (returnUserId != "")
                        {
                            returnCode = "1";
                            break;
                        }
                        else
                        {
                            returnCode = "1013";
                            break;
                        }
                    }
                    else
                    {
                        returnCode = getDBErrCode(dr);
                        if (returnCode != "1")
                            break;
                        returnUserId = dr["PK_UserID"].ToString();
                        break;
                    }
                }

                if (action == 0)
                {
                    // The comparison is on strings, so the procedure must return the id in exactly
                    // the caller's form: "42" matches "42" but not "042".
                    if ((returnCode == "1") && (returnUserId == pkuserid))
                    {
                        // packUserInfo reads the row the loop left the reader on. Its own success
                        // code is replaced later by this method's setErrorInfo.
                        userinfo = packUserInfo(dr);
                        if (userinfo.userid != returnUserId)
                            returnCode = "1013";
                    }
                    else
                        returnCode = "1013";
                }
                else
                {
                    if ((action == 1) && (returnCode == "1") && (returnUserId != ""))
                    {
                        // Only a positive id counts as verified, so a function result of "0"
                        // becomes 1013. A non-numeric result makes Convert.ToInt32 throw and ends
                        // as -19999.
                        if (Convert.ToInt32(returnUserId) > 0)
                        {
                            // The id is the only real value. The other fields are set to "" so
                            // that callers see empty strings rather than nulls.
                            userinfo.userid = dr["PK_UserID"].ToString();
                            userinfo.loginname = "";
                            userinfo.nickname = "";
                            userinfo.usertimezone = "";
                            userinfo.vipphone1 = "";
                            userinfo.vipphone2 = "";
                            userinfo.useremail = "";
                            userinfo.isexpired = "";
                            userinfo.rescueemail = "";
                            userinfo.deviceimei = "";
                            userinfo.devicesno = "";
                            userinfo.sharecode = "";
                        }
                        else
                            returnCode = "1013";

                    }
                    else
                        returnCode = "1013";
                }

            }
        }
        catch (System.Exception e)
        {
            string msg = "getUserInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }

        setErrorInfo(returnCode);
        return userinfo;
    }

    /// <summary>
    /// Calls the procedure with both ids unquoted, reads the first row's ErrCode and PK_ObjectID,
    /// and on "1" with a positive id reloads the object through getObjectInfo. The stored code is
    /// "1" only when the reloaded objectid matches. If the reader is null or has no rows, the code
    /// stays -9999.
    /// </summary>
    public ub_ObjectInfo setObjectAuthCode(string pkuserid, string pkobjectid)
    {
        ub_ObjectInfo oinfo = new ub_ObjectInfo();
        string returnCode = "-9999";
        int returnObjectID = 0;

        try
        {
            string sqlstr = "exec ubp2_setObjectAuthCode " + pkuserid + "," + pkobjectid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    returnCode = getDBErrCode(dr);
                    if (returnCode != "1")
                        break;
                    returnObjectID = int.Parse(dr["PK_ObjectID"].ToString());
                    break;
                }
                // Covers both a non-"1" ErrCode and a zero id. The loop breaks before parsing
                // PK_ObjectID when the code is not "1", so returnObjectID is still 0 in that case.
                if ((returnCode == "1") && (returnObjectID > 0))
                {
                    oinfo = getObjectInfo(returnObjectID.ToString(), "");
                    if (oinfo.objectid != returnObjectID.ToString())
                        returnCode = "1013";

                }
                else
                    returnCode = "1013";
            }
        }
        catch (System.Exception e)
        {
            string msg = "setObjectAuthCode|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return oinfo;
    }

    /// <summary>
    /// All eleven inputs go as named parameters. ErrCode "0" and "1" are both treated as success
    /// and normalized to "1". The code "2013" is kept, but its PK_ObjectID is still read so that
    /// the object is reloaded and returned with that code. Any other code returns an empty object.
    /// </summary>
    public ub_ObjectInfo setObjectInfo(string action, string pkobjectid, string identifier, string nickname, string pkuserid,
                                       string deviceimei, string devicesno, string sharecode, string iconname, string objecttype,
                                        string unitphone)
    {
        ub_ObjectInfo objinfo = new ub_ObjectInfo();
        string returnCode = "-9999";
        int returnObjectID = 0;

        try
        {
            string sqlstr = "exec ubp2_setObjectInfo2 @action,@pkobjectid,@identifier,@nickname,@pkuserid,@deviceimei,@devicesno,@sharecode,@iconname,@objecttype,@unitphone";
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon, sqlParam("@action", action), sqlParam("@pkobjectid", pkobjectid), sqlParam("@identifier", identifier), sqlParam("@nickname", nickname), sqlParam("@pkuserid", pkuserid), sqlParam("@deviceimei", deviceimei), sqlParam("@devicesno", devicesno), sqlParam("@sharecode", sharecode), sqlParam("@iconname", iconname), sqlParam("@objecttype", objecttype), sqlParam("@unitphone", unitphone));
            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    returnCode = getDBErrCode(dr);
                    if ((returnCode == "1") || (returnCode == "0"))
                    {
                        returnCode = "1";
                        returnObjectID = int.Parse(dr["PK_ObjectID"].ToString());
                    }

                    // Unlike "0" and "1", this code survives to the final setErrorInfo, so the
                    // caller gets both the object and 2013.
                    if (returnCode == "2013")
                        returnObjectID = int.Parse(dr["PK_ObjectID"].ToString());
                    break;
                }
                // The reload runs whenever an id was read, which covers both success and the 2013
                // case. A mismatched reload replaces either code with 1013.
                if (returnObjectID > 0)
                {
                    objinfo = getObjectInfo(returnObjectID.ToString(), "");
                    if (objinfo.objectid != returnObjectID.ToString())
                        returnCode = "1013";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "setObjectInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return objinfo;
    }

    /// <summary>
    /// Convenience overload that looks an object up without an auth code by passing an empty one.
    /// </summary>
    public ub_ObjectInfo getObjectInfo(string objectid, string unitid)
    {
        return getObjectInfo(objectid, unitid, "");
    }
    /// <summary>
    /// Empty ids become "0" because they go unquoted into the argument list, and the auth code goes
    /// inside quotes. The first row is packed with packObjectInfo. A null reader leaves -9999 and
    /// an empty result gives 1013.
    /// </summary>
    public ub_ObjectInfo getObjectInfo(string objectid, string unitid, string authcode)
    {
        ub_ObjectInfo objinfo = new ub_ObjectInfo();
        string returnCode = "-9999";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            if (objectid == "") objectid = "0";
            if (unitid == "") unitid = "0";
            sqlstr = "exec ubp_getObjectInfo " + objectid + "," + unitid + ",'" + authcode + "'";
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    // The loop breaks immediately, so it is a single Read that moves onto the
                    // first row. packObjectInfo reads the current row, and reading column values
                    // before any Read throws InvalidOperationException.
                    while (dr.Read())
                    {
                        break;
                    }

                    objinfo = packObjectInfo(dr);
                    if ((objinfo.objectid != objectid) && (objinfo.deviceinfo.unitid != unitid) && (objinfo.authcode != authcode))
                        returnCode = "1013";
                    else
                        returnCode = "1";
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getObjectInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return objinfo;
    }
    /// <summary>
    /// Text fields are quoted, notes with its quotes doubled, while hasbattery and protoid are
    /// spliced unquoted. The first column of the first row is taken as a numeric code. A code of
    /// zero or more packs the same row as device info, while a negative code returns an empty
    /// object carrying that code.
    /// </summary>
    public ub_DeviceInfo regUBProduct(string devtype, string devimei, string devserialno, string firmware, string hasbattery, string protoid, string notes)
    {
        ub_DeviceInfo devinfo = new ub_DeviceInfo();
        string returnCode = "-9999";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp2_regUBProduct  '" + devtype + "','" + devimei + "','" + devserialno + "','" + firmware + "'," + hasbattery + ",'" + notes.Replace("'", "''") + "'," + protoid;
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        returnCode = dr[0].ToString();
                        break;
                    }

                    // int.Parse on a non-numeric first column throws and ends as -19999. No rows
                    // gives "-1" in the else branch.
                    if (int.Parse(returnCode) >= 0)
                        devinfo = packDeviceInfo(dr);
                }
                else
                    returnCode = "-1";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "regUBProduct|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return devinfo;
    }
    /// <summary>
    /// All three keys are passed quoted, even the numeric id. The first row's PK_DeviceID must not
    /// be "0", and the device counts as found when either its IMEI or its serial number equals the
    /// input. For example, a matching IMEI with a different serial still gives "1".
    /// </summary>
    public ub_DeviceInfo getDeviceInfo(string pkdeviceid, string imei, string serino)
    {
        ub_DeviceInfo devinfo = new ub_DeviceInfo();
        string returnCode = "-9999";
        string returndeviceid = "0";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp2_getDeviceInfo '" + pkdeviceid + "','" + imei + "','" + serino + "'";
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        returndeviceid = dr["PK_DeviceID"].ToString();
                        break;
                    }
                    // The "0" default for returndeviceid also covers a first row whose PK_DeviceID
                    // is literally 0, which then reports 1013.
                    if (returndeviceid != "0")
                    {
                        devinfo = packDeviceInfo(dr);
                        if ((devinfo.deviceimei != imei) && (devinfo.deviceserialno != serino))
                            returnCode = "1013";
                        else
                            returnCode = "1";
                    }
                    else
                        returnCode = "1013";
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getDeviceInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return devinfo;
    }
    /// <summary>
    /// Reads the first row of the user's groups. The group id, name and owner id are copied after
    /// the loop, from the row the reader stopped on. The code is "1" only when the trimmed owner id
    /// equals userid, and an empty userid is sent as 0.
    /// </summary>
    public ub_GroupInfo getUserMajorGroup(string action, string userid)
    {
        ub_GroupInfo userDefGroup = new ub_GroupInfo();
        string returnCode = "-9999";
        string returnstr = "";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            if (userid == "")
                userid = "0";
            sqlstr = "exec ubp_getUserMajorGroup " + userid;
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        returnstr = dr["FK_OwnerID"].ToString();
                        break;
                    }

                    // These reads rely on the reader still sitting on the first row. The loop
                    // above always breaks after one Read, so later rows are never seen.
                    userDefGroup.groupid = dr["PK_GroupID"].ToString();
                    userDefGroup.groupname = dr["GroupName"].ToString();
                    ub_UserInfo uinfo = new ub_UserInfo();
                    uinfo.userid = dr["FK_OwnerID"].ToString();
                    userDefGroup.ownerinfo = uinfo;
                    // Only the returned value is trimmed, so an owner id of "5 " matches a userid
                    // of "5", but an input of " 5" never matches.
                    if (userDefGroup.ownerinfo.userid.Trim() != userid)
                        returnCode = "1013";
                    else
                        returnCode = "1";
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getUserGroup|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return userDefGroup;
    }

    /// <summary>
    /// Follows the same single-row pattern as getUserMajorGroup, but over the guest list. It fills
    /// the group fields from the first guest row and adds the owner's share code. An empty userid
    /// is sent as 0.
    /// </summary>
    public ub_GroupInfo getUserGuest(string action, string userid)
    {
        ub_GroupInfo guestGroup = new ub_GroupInfo();
        string returnstr = "";
        string returnCode = "-9999";

        try
        {
            if (userid == "")
                userid = "0";
            string sqlstr = "exec ubp_getUserGuests " + userid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        returnstr = dr["PK_GuestID"].ToString();
                        break;
                    }

                    guestGroup.groupid = dr["PK_GuestID"].ToString();
                    guestGroup.groupname = dr["GuestName"].ToString();
                    ub_UserInfo uinfo = new ub_UserInfo();
                    uinfo.userid = dr["FK_OwnerID"].ToString();
                    uinfo.sharecode = dr["ShareCode"].ToString();
                    guestGroup.ownerinfo = uinfo;
                    if (returnstr.Trim() != userid)
                        returnCode = "1013";
                    else
                        returnCode = "1";
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getUserGuest|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return guestGroup;
    }
    /// <summary>
    /// Copies up to 500 rows into a scratch array, then into an exact-sized objectList, setting
    /// succ to 1 and recordCount/totalRecords to the number copied. Each row yields an object with
    /// nested device and owner records. Any rows after the 500th are ignored, and totalRecords does
    /// not report them.
    /// </summary>
    public UB_ManageObject getUserGroupObject(string userid, string groupid)
    {
        UB_ManageObject uboinfo = new UB_ManageObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;
        string returnCode = "-9999";

        try
        {
            if (userid == "") userid = "0";
            if (groupid == "") groupid = "0";

            string sqlstr = "exec ubp_getUserGroupObjects " + userid + "," + groupid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    int recordCount = 0;
                    // The scratch array fixes the cap: GetUpperBound(0) is 499, so the check after
                    // each row stops the loop once 500 rows are stored.
                    ub_ObjectInfo[] oinfo = new ub_ObjectInfo[500];
                    while (dr.Read())
                    {
                        oinfo[recordCount] = new ub_ObjectInfo();
                        oinfo[recordCount].objectid = dr["PK_ObjectID"].ToString();
                        oinfo[recordCount].identifier = dr["ObjectIdentifier"].ToString();
                        oinfo[recordCount].nickname = dr["ObjectName"].ToString();
                        oinfo[recordCount].iconfile = dr["ObjectIconFile"].ToString();
                        oinfo[recordCount].objecttype = dr["ObjectType"].ToString();
                        oinfo[recordCount].authcode = dr["ObjectAuthCode"].ToString();
                        ub_DeviceInfo dinfo = new ub_DeviceInfo();
                        dinfo.unitid = dr["FK_UnitID"].ToString();
                        dinfo.devicetype = dr["DeviceType"].ToString();
                        dinfo.devicesimphone = dr["UnitSIMPhoneNumber"].ToString();
                        dinfo.deviceimei = dr["DeviceIMEI"].ToString();
                        dinfo.deviceserialno = dr["DeviceSerialNo"].ToString();

                        oinfo[recordCount].deviceinfo = dinfo;
                        ub_UserInfo ouinfo = new ub_UserInfo();
                        ouinfo.userid = dr["ObjectOwnerID"].ToString();
                        ouinfo.nickname = dr["ObjectOwnerName"].ToString();
                        ouinfo.loginname = dr["ObjectOwnerAccount"].ToString();
                        oinfo[recordCount].ownerinfo = ouinfo;
                        // The unread count defaults to "0" and is replaced only when
                        // UnreadPushCount is not NULL, so callers never see an empty string for a
                        // row with no pushes.
                        oinfo[recordCount].unreadcount = "0";

                        if (dr["UnreadPushCount"] != System.DBNull.Value)
                            oinfo[recordCount].unreadcount = dr["UnreadPushCount"].ToString();

                        recordCount++;
                        if (recordCount > oinfo.GetUpperBound(0))
                            break;
                    }

                    returnCode = "1";
                    uboinfo.succ = 1;
                    uboinfo.recordCount = recordCount;
                    uboinfo.totalRecords = uboinfo.recordCount;
                    // Trims the 500-slot scratch array down to exactly recordCount entries, so
                    // objectList.Length always equals recordCount.
                    uboinfo.objectList = new ub_ObjectInfo[recordCount];
                    for (int kk = 0; kk < recordCount; kk++)
                    {
                        uboinfo.objectList[kk] = new ub_ObjectInfo();
                        uboinfo.objectList[kk] = oinfo[kk];
                    }
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getUserGroupObject|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(returnCode);
        return uboinfo;
    }
    /// <summary>
    /// Reads up to 500 zone rows for a unit, where an empty zoneid is sent as 0. Each zone gets
    /// geoupload and modeupload flags derived from timestamps. The list is returned only when the
    /// first row's FK_UnitID equals the requested unitid. No rows, or a different unit, gives 1013.
    /// </summary>
    public UB_SettingObject getZoneInfo(string unitid, string zoneid)
    {
        UB_SettingObject uboinfo = new UB_SettingObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;
        string returnCode = "-9999";

        try
        {
            if (zoneid == "") zoneid = "0";

            string sqlstr = "exec ubp2_getUnitZoneInfo " + unitid + "," + zoneid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    int recordCount = 0;
                    ub_ZoneInfo[] zinfo = new ub_ZoneInfo[500];
                    while (dr.Read())
                    {
                        zinfo[recordCount] = new ub_ZoneInfo();
                        zinfo[recordCount].zoneinfoid = dr["PK_ZoneInfoID"].ToString();
                        zinfo[recordCount].unitid = dr["FK_UnitID"].ToString();
                        zinfo[recordCount].zoneid = dr["ZoneID"].ToString();
                        zinfo[recordCount].zonetype = dr["ZoneType"].ToString();
                        zinfo[recordCount].zonename = dr["ZoneName"].ToString();
                        zinfo[recordCount].reportmode = dr["ReportMode"].ToString();
                        zinfo[recordCount].utcupdate = dr["UTC_Update"].ToString();

                        // The update time is turned into a string and parsed back with the current
                        // culture, and both upload flags are compared against it. A NULL
                        // UTC_Update makes this Parse throw, and the whole call ends as -19999.
                        DateTime dt1 = DateTime.Parse(dr["UTC_Update"].ToString());

                        // A NULL upload time means no upload has been recorded, so the flag is
                        // "false" with an empty timestamp.
                        if (dr["UTC_geoUpload"] == System.DBNull.Value)
                        {
                            zinfo[recordCount].utcgeoupload = "";
                            zinfo[recordCount].geoupload = "false";
                        }
                        else
                        {
                            zinfo[recordCount].utcgeoupload = dr["UTC_geoUpload"].ToString();

                            DateTime dt2 = DateTime.Parse(dr["UTC_geoUpload"].ToString());

                            // An upload earlier than the last update is stale. Update 10:00 with
                            // upload 09:00 gives "false", while an upload at exactly 10:00 gives
                            // "true" because equal times are not "less than".
                            if (dt2 < dt1)
                            {
                                zinfo[recordCount].geoupload = "false";
                            }
                            else
                            {
                                zinfo[recordCount].geoupload = "true";
                            }
                        }

                        if (dr["UTC_modeUpload"] == System.DBNull.Value)
                        {
                            zinfo[recordCount].utcmodeupload = "";
                            zinfo[recordCount].modeupload = "false";
                        }
                        else
                        {
                            zinfo[recordCount].utcmodeupload = dr["UTC_modeUpload"].ToString();

                            // Same rule as the geometry flag, applied to the mode upload: "true"
                            // only when the mode was uploaded at or after the zone's last update.
                            DateTime dt2 = DateTime.Parse(dr["UTC_modeUpload"].ToString());

                            if (dt2 < dt1)
                            {
                                zinfo[recordCount].modeupload = "false";
                            }
                            else
                            {
                                zinfo[recordCount].modeupload = "true";
                            }
                        }
                        recordCount++;
                        if (recordCount > zinfo.GetUpperBound(0))
                            break;
                    }

                    // Compares the first row's unit id with the input as strings, so the
                    // procedure's output must use the same form as the caller's unitid.
                    if (zinfo[0].unitid == unitid)
                    {
                        returnCode = "1";
                        uboinfo.succ = 1;
                        uboinfo.recordCount = recordCount;
                        uboinfo.totalRecords = uboinfo.recordCount;
                        uboinfo.zoneInfoList = new ub_ZoneInfo[recordCount];
                        for (int kk = 0; kk < recordCount; kk++)
                        {
                            uboinfo.zoneInfoList[kk] = new ub_ZoneInfo();
                            uboinfo.zoneInfoList[kk] = zinfo[kk];
                        }

                    }
                    else
                        returnCode = "1013";
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getZoneInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return uboinfo;
    }
    /// <summary>
    /// Reads up to 500 geometry points for one unit zone, each with serial id, coordinates, radius
    /// and tolerance. The list is returned only when the first point's FK_UnitID matches the input.
    /// prepareGFUploadCommandSet uses this for circle and polygon commands.
    /// </summary>
    public UB_ManageObject getZoneGeometry(string unitid, string zoneid)
    {
        UB_ManageObject uboinfo = new UB_ManageObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;
        string returnCode = "-9999";

        try
        {
            // Unlike getZoneInfo, neither id is defaulted, so both must be non-empty for the
            // argument list to be well formed.
            string sqlstr = "exec ubp2_getUnitZoneGeometry " + unitid + "," + zoneid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    int recordCount = 0;
                    ub_ZoneGeomentry[] zinfo = new ub_ZoneGeomentry[500];
                    while (dr.Read())
                    {
                        zinfo[recordCount] = new ub_ZoneGeomentry();
                        zinfo[recordCount].zonegeoid = dr["PK_ZoneGeoID"].ToString();
                        zinfo[recordCount].unitid = dr["FK_UnitID"].ToString();
                        zinfo[recordCount].zoneid = dr["ZoneID"].ToString();
                        zinfo[recordCount].serialid = dr["SerialID"].ToString();
                        zinfo[recordCount].longitude = dr["Longitude"].ToString();
                        zinfo[recordCount].latitude = dr["Latitude"].ToString();
                        zinfo[recordCount].radius = dr["Radius"].ToString();
                        zinfo[recordCount].tolerance = dr["tolerance"].ToString();
                        recordCount++;
                        if (recordCount > zinfo.GetUpperBound(0))
                            break;
                    }

                    if (zinfo[0].unitid == unitid)
                    {
                        returnCode = "1";
                        uboinfo.succ = 1;
                        uboinfo.recordCount = recordCount;
                        uboinfo.totalRecords = uboinfo.recordCount;
                        uboinfo.zoneGeometryList = new ub_ZoneGeomentry[recordCount];
                        for (int kk = 0; kk < recordCount; kk++)
                        {
                            uboinfo.zoneGeometryList[kk] = new ub_ZoneGeomentry();
                            uboinfo.zoneGeometryList[kk] = zinfo[kk];
                        }

                    }
                    else
                        returnCode = "1013";
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getZoneGeometry|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return uboinfo;
    }
    /// <summary>
    /// Updates a zone's report mode and reads the zone back. Every row is packed and the last one
    /// wins. The code is "1" only when both the unit id and the zone id echo the inputs. If the
    /// reader is null or has no rows, the code stays -9999.
    /// </summary>
    public ub_ZoneInfo setUnitZoneReport(string unitid, string zoneid, string reportmode)
    {
        ub_ZoneInfo zoneinfo = new ub_ZoneInfo();
        string returnCode = "-9999";
        string outputunitid = "";
        string outputzoneid = "";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp2_setUnitZoneReport " + unitid + "," + zoneid + "," + reportmode;

            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    // Each iteration replaces zoneinfo and also rewrites the error slot through
                    // packZoneInfo, so only the final row and the final setErrorInfo below count.
                    zoneinfo = packZoneInfo(dr);
                }

                outputunitid = zoneinfo.unitid;
                outputzoneid = zoneinfo.zoneid;
                if ((unitid == outputunitid) && (zoneid == outputzoneid))
                    returnCode = "1";
                else
                    returnCode = "1013";
            }
        }
        catch (System.Exception e)
        {
            string msg = "addUnitZoneReport|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }

        setErrorInfo(returnCode);
        return zoneinfo;
    }

    /// <summary>
    /// Sends the circle definition with latitude, longitude and radius unquoted and a literal 0 as
    /// the sixth argument. It then reads the zone from the second result set. The code is "1" only
    /// when that zone's unit id equals unitid.
    /// </summary>
    public ub_ZoneInfo setCircleZone(string userid, string unitid, string zoneid, string zonename, string reportmode, string latitude, string longitude, string radius)
    {
        ub_ZoneInfo zoneinfo = new ub_ZoneInfo();
        string returnCode = "-9999";
        string outputunitid = "";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp2_setUnitCircleZone " + userid + "," + unitid + "," + zoneid + ",'" + zonename + "'," + reportmode +
                ", 0," + latitude + "," + longitude + "," + radius;

            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                // Drains the first result set so that NextResult can move to the second one. Its
                // rows are not used.
                while (dr.Read())
                {
                }

                // If no second result set exists, the loop below reads nothing. zoneinfo keeps a
                // null unitid, which never equals the input, so the call reports 1013.
                dr.NextResult();
                while (dr.Read())
                {
                    zoneinfo = packZoneInfo(dr);
                }

                outputunitid = zoneinfo.unitid;
                if (unitid == outputunitid)
                    returnCode = "1";
                else
                    returnCode = "1013";
            }
        }
        catch (System.Exception e)
        {
            string msg = "addUnitCircleZone|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }

        setErrorInfo(returnCode);
        return zoneinfo;
    }

    /// <summary>
    /// Same two-result-set flow as setCircleZone. The point count goes unquoted and the geometry
    /// text goes as a single quoted string.
    /// </summary>
    public ub_ZoneInfo setPolyZone(string userid, string unitid, string zoneid, string zonename, string reportmode, string npoints, string geostring)
    {
        ub_ZoneInfo zoneinfo = new ub_ZoneInfo();
        string returnCode = "-9999";
        string outputunitid = "";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp2_setUnitPolyZone " + userid + "," + unitid + "," + zoneid + ",'" + zonename + "'," + reportmode +
                "," + npoints + ",'" + geostring + "'";

            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                }

                dr.NextResult();
                while (dr.Read())
                {
                    zoneinfo = packZoneInfo(dr);
                }

                outputunitid = zoneinfo.unitid;
                if (unitid == outputunitid)
                    returnCode = "1";
                else
                    returnCode = "1013";
            }
        }
        catch (System.Exception e)
        {
            string msg = "setPolyZone|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }

        setErrorInfo(returnCode);
        return zoneinfo;
    }

    /// <summary>
    /// Returns the procedure's returncode directly and does not touch g_uberrinfo, so getErrInfo
    /// afterwards still shows the previous call's code. It returns "-1" when the reader is null or
    /// an exception is caught, and "0" when there are no rows.
    /// </summary>
    public string delUnitZone(string unitid, string zoneid)
    {
        string returnCode = "-1";

        try
        {
            string sqlstr = "exec ubp2_delUnitZone " + unitid + "," + zoneid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        // Every row is read and the last returncode wins.
                        returnCode = dr["returncode"].ToString();
                    }
                }
                else
                    returnCode = "0";
            }
        }
        catch (System.Exception e)
        {
            string msg = "delUnitZone|";
            msg += e.ToString();
            g_logu.err(msg);
        }
        return returnCode;
    }

    /// <summary>
    /// Expects two tables: the event rows, then a single count cell used as totalRecords. Events
    /// are packed through packEventInfo_2. Exception details go into uboinfo.errinfo, while the
    /// shared slot only gets returnCode. Fewer than two tables leaves succ 0 and code -9999.
    /// </summary>
    public UB_HistoryObject getUnreadMessageList(string pkuserid, string fkunitid, string days, string orderby)
    {
        UB_HistoryObject uboinfo = new UB_HistoryObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;
        uboinfo.totalRecords = 0;
        uboinfo.recordCount = 0;
        System.Data.DataSet ds;
        System.Data.DataTableReader drr = null;
        string returnCode = "-9999";

        try
        {
            // getUnreadEventListDataSet catches its own errors and returns null, so a failed query
            // shows up here as -9999 rather than -19999.
            ds = getUnreadEventListDataSet(pkuserid, fkunitid, days, orderby);
            if (ds != null)
            {
                if (ds.Tables.Count >= 2)
                {
                    drr = ds.Tables[0].CreateDataReader();

                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        System.Data.DataRow Row = ds.Tables[1].Rows[0];
                        if (Row[0] != System.DBNull.Value)
                            uboinfo.totalRecords = int.Parse(Row[0].ToString());
                        else
                            uboinfo.totalRecords = 0;
                    }
                }

                if (drr != null)
                {
                    uboinfo.eventList = packEventInfo_2(drr);
                    uboinfo.succ = 1;
                    uboinfo.recordCount = uboinfo.eventList.Length;
                    // totalRecords never drops below the rows actually returned. A count cell of 3
                    // with 5 event rows reports 5.
                    if (uboinfo.totalRecords < uboinfo.recordCount) uboinfo.totalRecords = uboinfo.recordCount;
                    returnCode = "1";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "getUnreadMessageList|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }

        uboinfo.errinfo = err;
        setErrorInfo(returnCode);
        return uboinfo;
    }


    /// <summary>
    /// Fetches one message by position log id. All filters are empty and the page values are "0",
    /// and because pkposlogid is not empty, getEventListDataSet takes its lookup-by-id form.
    /// </summary>
    public UB_HistoryObject getMessageInfo(string pkuserid, string pkposlogid)
    {
        return getMessageListPerPage(pkuserid, "", "", "", "0", "0", "", pkposlogid, "");
    }
    /// <summary>
    /// Passes empty eventtype and "desc" ordering to the eight-argument overload, which sends an
    /// empty pkposlogid and therefore uses the filtered form.
    /// </summary>
    public UB_HistoryObject getMessageList(string pkuserid, string fkunitid, string startdt, string enddt)
    {
        return getMessageListPerPage(pkuserid, fkunitid, startdt, enddt, "0", "0", "", "desc");
    }
    /// <summary>
    /// Adds an empty pkposlogid, so getEventListDataSet always takes the filtered branch for this
    /// overload.
    /// </summary>
    public UB_HistoryObject getMessageListPerPage(string pkuserid, string fkunitid, string startdt, string enddt, string pgno, string pgsize, string eventtype, string orderby)
    {
        return getMessageListPerPage(pkuserid, fkunitid, startdt, enddt, pgno, pgsize, eventtype, "", orderby);
    }
    /// <summary>
    /// Same two-table handling as getUnreadMessageList: events from table 0, total from the single
    /// cell of table 1, and totalRecords raised to at least the number of events packed.
    /// </summary>
    public UB_HistoryObject getMessageListPerPage(string pkuserid, string fkunitid, string startdt, string enddt, string pgno, string pgsize, string eventtype, string pkposlogid, string orderby)
    {
        UB_HistoryObject uboinfo = new UB_HistoryObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;
        uboinfo.totalRecords = 0;
        uboinfo.recordCount = 0;

        System.Data.DataSet ds;
        System.Data.DataTableReader drr = null;
        string returnCode = "-9999";

        try
        {
            ds = getEventListDataSet(pkuserid, fkunitid, startdt, enddt, pgno, pgsize, eventtype, pkposlogid,orderby);
            if (ds != null)
            {
                if (ds.Tables.Count >= 2)
                {
                    drr = ds.Tables[0].CreateDataReader();

                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        System.Data.DataRow Row = ds.Tables[1].Rows[0];
                        if (Row[0] != System.DBNull.Value)
                            uboinfo.totalRecords = int.Parse(Row[0].ToString());
                        else
                            uboinfo.totalRecords = 0;
                    }
                }

                if (drr != null)
                {
                    uboinfo.eventList = packEventInfo_2(drr);
                    uboinfo.succ = 1;
                    uboinfo.recordCount = uboinfo.eventList.Length;
                    if (uboinfo.totalRecords < uboinfo.recordCount) uboinfo.totalRecords = uboinfo.recordCount;

                    returnCode = "1";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "getMessageList|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        uboinfo.errinfo = err;
        setErrorInfo(returnCode);
        return uboinfo;
    }

    /// <summary>
    /// The user and unit ids are quoted, days is spliced unquoted, and orderby is appended as a
    /// final quoted argument. Returns null after logging any exception, which callers read as
    /// -9999.
    /// </summary>
    private System.Data.DataSet getUnreadEventListDataSet(string pkuserid, string fkunitid, string days, string orderby)
    {
        System.Data.DataSet ds;
        ub_ErrorInfo err = new ub_ErrorInfo();

        try
        {
            string sqlstr = "";
            sqlstr = "exec ubp2_getUnitUnreadMessages '" +
                        pkuserid + "','" + fkunitid + "'," + days;
            sqlstr += ",'" + orderby + "'";

            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
        }
        catch (System.Exception e)
        {
            ds = null;
            string msg = "getUnreadEventListDataSet|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }

        return ds;
    }

    private System.Data.DataSet getEventListDataSet(string pkuserid, string fkunitid, string startdt, string enddt, string pgno, string pgsize, string eventtype, string orderby)
    {
        return getEventListDataSet(pkuserid, fkunitid, startdt, enddt, pgno, pgsize, eventtype, "0", orderby);
    }
    /// <summary>
    /// A non-empty pkposlogid selects the lookup form: blank filters and zero page values, with the
    /// id in the ninth position. Otherwise the eight filter values go as parameters and the ninth
    /// argument is an empty literal. The same full parameter list is supplied for both forms.
    /// </summary>
    private System.Data.DataSet getEventListDataSet(string pkuserid, string fkunitid, string startdt, string enddt, string pgno, string pgsize, string eventtype, string pkposlogid, string orderby)
    {
        System.Data.DataSet ds;
        ub_ErrorInfo err = new ub_ErrorInfo();

        try
        {
            string sqlstr = "";
            if (pkposlogid != "")
            {
                sqlstr = "exec ubp2_getUnitMessagesPerPage '','','','',0,0,'','',@pkposlogid";
            }
            else
            {
                sqlstr = "exec ubp2_getUnitMessagesPerPage @pkuserid,@fkunitid,@startdt,@enddt";
                sqlstr += ",@pgno,@pgsize,@eventtype";
                sqlstr += ",@orderby";
                sqlstr += ",''";
            }
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon, sqlParam("@pkposlogid", pkposlogid), sqlParam("@pkuserid", pkuserid), sqlParam("@fkunitid", fkunitid), sqlParam("@startdt", startdt), sqlParam("@enddt", enddt), sqlParam("@pgno", pgno), sqlParam("@pgsize", pgsize), sqlParam("@eventtype", eventtype), sqlParam("@orderby", orderby));
        }
        catch (System.Exception e)
        {
            ds = null;
            string msg = "getEventListDataSet|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }

        return ds;
    }

    /// <summary>
    /// Marks one message read, then reloads it through getMessageInfo and returns that history
    /// object. ErrCode "0" and "1" both count as success, but a non-positive fkposlogid reports
    /// 1013 even after the database accepted the call. A non-numeric id makes long.Parse throw and
    /// ends as -19999.
    /// </summary>
    public UB_HistoryObject setMessageRead(string fkuserid, string fkposlogid)
    {
        UB_HistoryObject uboinfo = new UB_HistoryObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        string returnCode = "-9999";
        long returnPositionLogID = 0;

        try
        {
            string sqlstr = "exec ubp2_setMessageRead " + fkuserid + "," + fkposlogid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    returnCode = getDBErrCode(dr);
                    if (returnCode != "1")
                        break;
                    returnPositionLogID = long.Parse(dr["PositionLogID"].ToString());
                    break;
                }
                if ((returnCode == "1") || (returnCode == "0"))
                {
                    // getMessageInfo writes its own code into the slot, but the setErrorInfo at
                    // the end of this method replaces it with returnCode.
                    if (long.Parse(fkposlogid) > 0)
                    {
                        uboinfo = getMessageInfo(fkuserid, returnPositionLogID.ToString());
                    }
                    else
                    {
                        returnCode = "1013";
                        uboinfo.succ = 0;
                        err.errcode = returnCode;
                        uboinfo.errinfo = err;
                    }
                }
                else
                {
                    returnCode = "1013";
                    uboinfo.succ = 0;
                    err.errcode = returnCode;
                    uboinfo.errinfo = err;
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "setMessageRead|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return uboinfo;

    }
    /// <summary>
    /// Returns the unit's track points between the two quoted times through packTrackReport. An
    /// empty result still sets succ to 1 with zero records, code 1013 and message "No Data". A null
    /// reader gives -9999 "System Error". packTrackReport's own code is replaced by this method's
    /// err values.
    /// </summary>
    public UB_HistoryObject getTrackReport(string unitid, string startdt, string enddt)
    {
        UB_HistoryObject uboinfo = new UB_HistoryObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;

        try
        {
            string sqlstr = "exec ubp2_getTrackReports " + unitid + ",'" + startdt + "','" + enddt + "'";
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    ub_TrackReport[] trk = packTrackReport(dr);

                    err.errcode = "1";
                    uboinfo.succ = 1;
                    uboinfo.trackReport = trk;
                    uboinfo.recordCount = trk.Length;
                    uboinfo.totalRecords = uboinfo.recordCount;

                }
                else
                {
                    err.errcode = "1013";
                    err.message = "No Data";
                    uboinfo.succ = 1;
                    uboinfo.recordCount = 0;
                    uboinfo.totalRecords = uboinfo.recordCount;
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }

        }
        catch (System.Exception e)
        {
            string msg = "getTrackReport|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return uboinfo;
    }

    /// <summary>
    /// Copies up to 1000 rows into track points, with recindex numbering them from 0 in result
    /// order. Any rows after the 1000th are ignored. If a column is missing or any read fails, the
    /// catch returns the initial empty array, so points read before the failure are dropped.
    /// </summary>
    public ub_TrackReport[] packTrackReport(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_TrackReport[] ubt = new ub_TrackReport[0];

        try
        {
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    int recordCount = 0;
                    ub_TrackReport[] tr = new ub_TrackReport[1000];

                    while (dr.Read())
                    {
                        tr[recordCount] = new ub_TrackReport();
                        tr[recordCount].recindex = recordCount;
                        tr[recordCount].unitid = dr["FK_UnitID"].ToString();
                        tr[recordCount].time = dr["PositionDateTime"].ToString();
                        tr[recordCount].longitude = dr["Longitude"].ToString();
                        tr[recordCount].latitude = dr["Latitude"].ToString();
                        tr[recordCount].reportid = dr["ReportID"].ToString();
                        tr[recordCount].speed = dr["Speed"].ToString();
                        tr[recordCount].direction = dr["Direction"].ToString();
                        tr[recordCount].satellite = dr["NumberOfSatelite"].ToString();

                        recordCount++;
                        // GetUpperBound(0) is 999, so the loop stops right after the 1000th point
                        // is stored.
                        if (recordCount > tr.GetUpperBound(0))
                            break;
                    }
                    ubt = new ub_TrackReport[recordCount];
                    for (int kk = 0; kk < recordCount; kk++)
                    {
                        ubt[kk] = new ub_TrackReport();
                        ubt[kk] = tr[kk];
                    }

                }
                else
                {
                    err.errcode = "1013";
                    err.message = "No Data";
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }
        }
        catch (System.Exception e)
        {
            string msg = "packTrackReport|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return ubt;
    }

    /// <summary>
    /// Keeps only the points from the last row with ReportID "11" and an ACC state that is on. Each
    /// such row clears the buffer and restarts numbering at 0. For rows A(11,on) B C D(11,on) E,
    /// the result is D, E. With no such row, all rows up to the first 1000 are kept.
    /// </summary>
    public ub_TrackReport[] packLastTripTrack(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_TrackReport[] ubt = new ub_TrackReport[0];

        try
        {
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    int recordCount = 0;
                    ub_TrackReport[] tr = new ub_TrackReport[1000];
                    string acc_status = "";
                    string eventCode = "";
                    while (dr.Read())
                    {
                        acc_status = dr["accstate"].ToString();
                        eventCode = dr["ReportID"].ToString();
                        if (eventCode == "11")
                        {
                            // An ACC column of type bit turns into "True" through ToString, which
                            // is why the lower-case "true" is compared alongside "1".
                            if (acc_status == "1" || acc_status.ToLower() == "true")
                            {
                                recordCount = 0;
                                tr = new ub_TrackReport[1000];
                            }
                        }
                        tr[recordCount] = new ub_TrackReport();
                        tr[recordCount].recindex = recordCount;
                        tr[recordCount].unitid = dr["FK_UnitID"].ToString();
                        tr[recordCount].time = dr["PositionDateTime"].ToString();
                        tr[recordCount].longitude = dr["Longitude"].ToString();
                        tr[recordCount].latitude = dr["Latitude"].ToString();
                        tr[recordCount].reportid = dr["ReportID"].ToString();
                        tr[recordCount].speed = dr["Speed"].ToString();
                        tr[recordCount].direction = dr["Direction"].ToString();
                        tr[recordCount].satellite = dr["NumberOfSatelite"].ToString();

                        // The 1000-row cap counts from the last reset, so a long result is cut off
                        // after the last qualifying row plus 999 more.
                        recordCount++;
                        if (recordCount > tr.GetUpperBound(0))
                            break;
                    }
                    ubt = new ub_TrackReport[recordCount];
                    for (int kk = 0; kk < recordCount; kk++)
                    {
                        ubt[kk] = new ub_TrackReport();
                        ubt[kk] = tr[kk];
                    }

                }
                else
                {
                    err.errcode = "1013";
                    err.message = "No Data";
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }
        }
        catch (System.Exception e)
        {
            string msg = "packTrackReport|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return ubt;
    }

    /// <summary>
    /// Reads up to 500 track requests for a unit between the two quoted times into an exact-sized
    /// trackHistory array, with each request's schedule, state and linked job id. No rows gives
    /// 1013.
    /// </summary>
    public UB_ManageObject getTrackHistory(string unitid, string startdt, string enddt)
    {
        UB_ManageObject uboinfo = new UB_ManageObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;
        string returnCode = "-9999";

        try
        {
            string sqlstr = "exec ubp2_getTrackHistory " + unitid + ",'" + startdt + "','" + enddt + "'";
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    int recordCount = 0;
                    ub_TrackRequest[] trinfo = new ub_TrackRequest[500];
                    while (dr.Read())
                    {
                        trinfo[recordCount] = new ub_TrackRequest();
                        trinfo[recordCount].trackid = dr["PK_TrackID"].ToString();
                        trinfo[recordCount].unitid = dr["FK_UnitID"].ToString();
                        trinfo[recordCount].userid = dr["FK_UserID"].ToString();
                        trinfo[recordCount].starttime = dr["UTC_TrackStart"].ToString();
                        trinfo[recordCount].endtime = dr["UTC_TrackEnd"].ToString();
                        trinfo[recordCount].interval = dr["TrackInterval"].ToString();
                        trinfo[recordCount].active = dr["Activated"].ToString();
                        trinfo[recordCount].jobid = dr["FK_JobID"].ToString();
                        trinfo[recordCount].trackminutes = dr["TrackMinutes"].ToString();
                        trinfo[recordCount].track2now = dr["Track2NowMinutes"].ToString();
                        recordCount++;
                        if (recordCount > trinfo.GetUpperBound(0))
                            break;
                    }

                    returnCode = "1";
                    uboinfo.succ = 1;
                    uboinfo.recordCount = recordCount;
                    uboinfo.totalRecords = uboinfo.recordCount;
                    uboinfo.trackHistory = new ub_TrackRequest[recordCount];
                    for (int kk = 0; kk < recordCount; kk++)
                    {
                        uboinfo.trackHistory[kk] = new ub_TrackRequest();
                        uboinfo.trackHistory[kk] = trinfo[kk];
                    }

                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "getTrackHistory|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(returnCode);
        return uboinfo;
    }
    /// <summary>
    /// Adds a track request with the times quoted and the interval and job id unquoted. The first
    /// result set's returncode decides the outcome (the last row wins). On "1" the created request
    /// is read from the second result set.
    /// </summary>
    public ub_TrackRequest setTrack(string userid, string unitid, string startdt, string enddt, string interval, string jobid)
    {
        ub_TrackRequest trackinfo = new ub_TrackRequest();
        string returnCode = "-9999";
        string tmpcode = "";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp2_addTrack " + userid + "," + unitid + ",'" + startdt + "','" + enddt + "'," + interval + "," + jobid;
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);

            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    tmpcode = dr["returncode"].ToString();
                }
                if (tmpcode == "1")
                {
                    dr.NextResult();
                    // If the second set has several rows, each one overwrites trackinfo, so the
                    // last row is returned.
                    while (dr.Read())
                    {
                        trackinfo.trackid = dr["PK_TrackID"].ToString();
                        trackinfo.unitid = dr["FK_UnitID"].ToString();
                        trackinfo.userid = dr["FK_UserID"].ToString();
                        trackinfo.starttime = dr["UTC_TrackStart"].ToString();
                        trackinfo.endtime = dr["UTC_TrackEnd"].ToString();
                        trackinfo.interval = dr["TrackInterval"].ToString();
                        trackinfo.active = dr["Activated"].ToString();
                        trackinfo.jobid = dr["FK_JobID"].ToString();
                    }

                    returnCode = "1";
                }
                else
                    returnCode = "1013";
            }
        }
        catch (System.Exception e)
        {
            string msg = "addTrack|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }

        setErrorInfo(returnCode);
        return trackinfo;

    }

    /// <summary>
    /// Uses action "0", which cancels the track rather than deleting it.
    /// </summary>
    public UB_ManageObject delTrack(string userid, string unitid, string trackid)
    {
        return delTrack("0", userid, unitid, trackid);
    }
    /// <summary>
    /// Action "0" runs ubp2_cancelTrack and any other value runs ubp2_delTrack, both with the
    /// track, user and unit ids in that order. The outcome is in the error slot: "1" when the last
    /// row's returncode is "1", and 1013 otherwise.
    /// </summary>
    public UB_ManageObject delTrack(string action, string userid, string unitid, string trackid)
    {
        UB_ManageObject uboinfo = new UB_ManageObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;
        string returnCode = "-9999";
        string reCode = "";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            if (action == "0")
                sqlstr = "exec ubp2_cancelTrack " + trackid + "," + userid + "," + unitid;
            else
                sqlstr = "exec ubp2_delTrack " + trackid + "," + userid + "," + unitid;

            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        reCode = dr["returncode"].ToString();
                    }

                    if (reCode == "1")
                        returnCode = "1";
                    else
                        returnCode = "1013";
                }
                else
                    returnCode = "1013";
            }
            else
                returnCode = "-9999";
        }
        catch (System.Exception e)
        {
            string msg = "cancelTrack|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }

        setErrorInfo(returnCode);
        return uboinfo;
    }

    /// <summary>
    /// Packs every returned activation row (the last one wins) and reports "1" only when its
    /// FK_UserID equals the input. The activation code and key come from that row.
    /// </summary>
    public ub_UserActivation setUserActivation(string userid)
    {
        ub_UserActivation useract = new ub_UserActivation();
        string returnCode = "-9999";
        string rUserId = "";
        try
        {
            string sqlstr = "exec ubp2_setUserActivation " + userid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    useract = packUserActivationInfo(dr);
                }

                rUserId = useract.userid;
                if (userid == rUserId)
                    returnCode = "1";
                else
                    returnCode = "1013";
            }
        }
        catch (System.Exception e)
        {
            string msg = "addUserActivation|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return useract;
    }

    /// <summary>
    /// Passes action unquoted and the name and code through quoteSqlText. Each returned row is
    /// packed, and packVerifiedInfo stores that row's ErrCode in the slot. The method then passes
    /// that code on through getErrInfo, so the caller sees the database's own verification code.
    /// </summary>
    public ub_VerifiedInfo checkUserActivation(string action, string username, string verificationcode)
    {
        ub_VerifiedInfo uvinfo = new ub_VerifiedInfo();
        string returnCode = "-9999";
        string sqlstr;
        System.Data.SqlClient.SqlDataReader dr;

        try
        {
            sqlstr = "exec ubp2_checkUserActivation " + action + ",'" + quoteSqlText(username) + "','" + quoteSqlText(verificationcode) + "'";
            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if ((dr != null) && (dr.HasRows == true))
            {
                while (dr.Read())
                {
                    uvinfo = packVerifiedInfo(dr);
                }
                returnCode = getErrInfo().errcode;
            }
        }
        catch (System.Exception e)
        {
            string msg = "checkUserActivation|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return uvinfo;
    }

    #region error handle

    /// <summary>
    /// Builds the default message as the code followed by a colon, for example "1013:".
    /// </summary>
    private string getErrMessage(string errcode)
    {
        return errcode + ":";
    }
    /// <summary>
    /// A NULL ErrCode becomes -9999. A missing ErrCode column throws IndexOutOfRangeException,
    /// which is logged and becomes -19999. This helper does not write the shared error slot.
    /// </summary>
    private string getDBErrCode(System.Data.SqlClient.SqlDataReader dr)
    {
        string rt_code = "";
        try
        {
            if (dr["ErrCode"] == System.DBNull.Value)
                rt_code = "-9999";
            else
                rt_code = dr["ErrCode"].ToString();
        }
        catch (System.Exception e)
        {
            string msg = " getDBErrorCode|";
            msg += e.ToString();
            g_logu.err(msg);
            rt_code = "-19999";
        }


        return rt_code;
    }

    // A value for a @name in the command text; null goes as '', as it did when concatenated.
    private static SqlParameter sqlParam(string name, string value)
    {
        // SqlParameter(string, object) infers the database type from the value, so every argument
        // goes as text (nvarchar). Numeric procedure arguments are converted by the server.
        return new SqlParameter(name, value ?? "");
    }

    /// <summary>
    /// Records a code with no explicit message, so the stored message becomes the code followed by
    /// a colon.
    /// </summary>
    private void setErrorInfo(string errcode)
    {
        setErrorInfo(errcode, "");
    }

    /// <summary>
    /// Builds a new ub_ErrorInfo and assigns it to g_uberrinfo last, replacing the old object. A
    /// null or empty errmsg falls back to getErrMessage, so ("-9999", "") stores "-9999" with the
    /// message "-9999:".
    /// </summary>
    private void setErrorInfo(string errcode, string errmsg)
    {
        ub_ErrorInfo errinfo = new ub_ErrorInfo();

        if (errmsg == null) errmsg = "";

        try
        {
            errinfo.errcode = errcode;
            if (errmsg == "")
                errinfo.message = getErrMessage(errcode);
            else
                errinfo.message = errmsg;
        }
        catch (System.Exception e)
        {
            string msg = " setErrorInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            errinfo.errcode = "-19999";
            errinfo.message = e.Message;
        }
        g_uberrinfo = errinfo;
    }
    #endregion

    #region packager
    /// <summary>
    /// Expects a status cell in table 0 and the registration row in table 1. The object is built
    /// only when the status is "1" and table 1 has a row, so it returns null in every other case.
    /// An empty table 0 throws on Rows[0] and is logged as -19999.
    /// </summary>
    private ub_PushRegInfo packPushRegInfo(System.Data.DataSet ds)
    {
        ub_PushRegInfo reginfo = null;
        System.Data.DataRow dr = null;
        string returnCode = "-9999";

        try
        {
            if (ds != null && ds.Tables.Count >= 2 && ds.Tables[0].Rows.Count >= 0)
            {
                dr = ds.Tables[0].Rows[0];
                returnCode = dr[0].ToString();
                if (returnCode == "1")
                {
                    System.Data.DataTable dt = ds.Tables[1];
                    int count = dt.Rows.Count;
                    if (count > 0)
                    {
                        dr = ds.Tables[1].Rows[0];
                        reginfo = new ub_PushRegInfo();
                        reginfo.pkpushid = dr["PK_NotifyRegID"].ToString();
                        reginfo.servicetype = dr["ServiceType"].ToString();
                        reginfo.senderid = dr["SenderID"].ToString();
                        reginfo.devuuid = dr["ClientDevUUID"].ToString();
                        reginfo.regid = dr["ClientRegID"].ToString();
                        reginfo.userid = dr["FK_UserID"].ToString();
                        reginfo.locale = dr["Locale"].ToString();
                        reginfo.enabled = dr["Enabled"].ToString();
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "packPushRegInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return reginfo;
    }
    /// <summary>
    /// With status "1" in table 0, turns every row of table 1 into a country code whose use flag is
    /// "1", in table order. It returns null when the status differs or the table is empty, never a
    /// zero-length array.
    /// </summary>
    private ub_CountryCode[] packCountryList(System.Data.DataSet ds)
    {
        ub_CountryCode[] cclist = null;
        ub_CountryCode cc = null;
        System.Data.DataTable dt = null;
        System.Data.DataRow dr = null;
        string returnCode = "-9999";

        try
        {
            if (ds != null && ds.Tables.Count >= 2 && ds.Tables[0].Rows.Count >= 0)
            {
                dr = ds.Tables[0].Rows[0];
                returnCode = dr[0].ToString();
                if (returnCode == "1")
                {
                    dt = ds.Tables[1];
                    int count = dt.Rows.Count;
                    if (count > 0)
                    {
                        cclist = new ub_CountryCode[count];
                        for (int idx = 0; idx < count; idx++)
                        {
                            dr = ds.Tables[1].Rows[idx];
                            cc = new ub_CountryCode();
                            cc.code = dr["CCode"].ToString();
                            cc.name = dr["CName"].ToString();
                            cc.use = "1";
                            cclist[idx] = cc;
                        }
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "packCountryList|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return cclist;
    }

    /// <summary>
    /// Reads the reader's current row, so the caller must have called Read first. NULL text columns
    /// become "" through DBNull.ToString, and notifyregid is set to "" explicitly when
    /// PK_NotifyRegID is NULL. A missing column throws and is logged as -19999, and the partly
    /// filled object is returned.
    /// </summary>
    private ub_UserInfo packUserInfo(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_UserInfo uinfo = new ub_UserInfo();
        string returnCode = "-9999";

        try
        {
            uinfo.userid = dr["PK_UserID"].ToString();
            uinfo.loginname = dr["LoginName"].ToString();
            uinfo.nickname = dr["Nickname"].ToString();
            uinfo.usertimezone = dr["UserTimezone"].ToString();
            uinfo.vipphone1 = dr["VIPPhone_1"].ToString();
            uinfo.vipphone2 = dr["VIPPhone_2"].ToString();
            uinfo.useremail = dr["UserEmail"].ToString();
            uinfo.isexpired = dr["IsExpired"].ToString();
            uinfo.rescueemail = dr["RescueEmail"].ToString();
            uinfo.deviceimei = dr["DeviceIMEI"].ToString();
            uinfo.devicesno = dr["DeviceSerialNo"].ToString();
            uinfo.sharecode = dr["ShareCode"].ToString();
            uinfo.notifyregid = "";
            if (dr["PK_NotifyRegID"] != System.DBNull.Value)
            {
                uinfo.notifyregid = dr["PK_NotifyRegID"].ToString();
            }
            returnCode = "1";
        }
        catch (System.Exception e)
        {
            string msg = "packUserInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return uinfo;
    }

    /// <summary>
    /// Splits one flat row into three objects: the object itself, its owner with VIP phones, and
    /// its device with the unit id. The current-row rule and the -19999 fallback are the same as in
    /// packUserInfo.
    /// </summary>
    private ub_ObjectInfo packObjectInfo(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_ObjectInfo objinfo = new ub_ObjectInfo();
        ub_UserInfo userinfo = new ub_UserInfo();
        ub_DeviceInfo devinfo = new ub_DeviceInfo();
        string returnCode = "-9999";

        try
        {
            objinfo.identifier = dr["ObjectIdentifier"].ToString();
            objinfo.nickname = dr["ObjectName"].ToString();
            objinfo.objectid = dr["PK_ObjectID"].ToString();
            objinfo.uservipInherit = dr["UserVIPInherit"].ToString();
            objinfo.vipphone1 = dr["SMList_1"].ToString();
            objinfo.vipphone2 = dr["SMList_2"].ToString();
            objinfo.authcode = dr["AuthCode"].ToString();
            objinfo.objecttype = dr["ObjectType"].ToString();
            objinfo.iconfile = dr["ObjectIconFile"].ToString();
            userinfo.userid = dr["FK_OwnerID"].ToString();
            userinfo.nickname = dr["ObjectOwnerName"].ToString();
            userinfo.loginname = dr["ObjectOwnerAccount"].ToString();
            userinfo.vipphone1 = dr["VIPPhone_1"].ToString();
            userinfo.vipphone2 = dr["VIPPhone_2"].ToString();
            objinfo.ownerinfo = userinfo;
            devinfo.deviceid = dr["FK_DeviceID"].ToString();
            devinfo.deviceimei = dr["DeviceIMEI"].ToString();
            devinfo.devicemodel = dr["DeviceModel"].ToString();
            devinfo.devicetype = dr["DeviceType"].ToString();
            devinfo.deviceserialno = dr["DeviceSerialNo"].ToString();
            devinfo.devicesimphone = dr["UnitSIMPhoneNumber"].ToString();
            devinfo.unitid = dr["FK_UnitID"].ToString();
            objinfo.deviceinfo = devinfo;

            returnCode = "1";
        }
        catch (System.Exception e)
        {
            string msg = "packObjectInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return objinfo;

    }

    /// <summary>
    /// Reads the device columns from the current row, including the object type id as devicetypeid.
    /// Both regUBProduct and getDeviceInfo call it after advancing to the first row.
    /// </summary>
    private ub_DeviceInfo packDeviceInfo(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_DeviceInfo devinfo = new ub_DeviceInfo();
        string returnCode = "-9999";

        try
        {
            devinfo.deviceid = dr["PK_DeviceID"].ToString();
            devinfo.deviceimei = dr["DeviceIMEI"].ToString();
            devinfo.devicemodel = dr["DeviceModel"].ToString();
            devinfo.deviceserialno = dr["DeviceSerialNo"].ToString();
            devinfo.devicetypeid = dr["FK_ObjectTypeID"].ToString();
            devinfo.devicetype = dr["DeviceType"].ToString();
            returnCode = "1";
        }
        catch (System.Exception e)
        {
            string msg = "packDeviceInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return devinfo;

    }

    /// <summary>
    /// Packs one zone row and derives geoupload and modeupload the same way getZoneInfo does:
    /// "false" when the upload time is NULL or earlier than UTC_Update, otherwise "true". For
    /// example, update 12:00 with mode upload 12:05 gives modeupload "true".
    /// </summary>
    private ub_ZoneInfo packZoneInfo(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_ZoneInfo uzinfo = new ub_ZoneInfo();
        string returnCode = "-9999";

        try
        {
            uzinfo.zoneinfoid = dr["PK_ZoneInfoID"].ToString();
            uzinfo.unitid = dr["FK_UnitID"].ToString();
            uzinfo.zoneid = dr["ZoneID"].ToString();
            uzinfo.zonetype = dr["ZoneType"].ToString();
            uzinfo.zonename = dr["ZoneName"].ToString();
            uzinfo.reportmode = dr["ReportMode"].ToString();
            uzinfo.utcupdate = dr["UTC_Update"].ToString();

            DateTime dt1 = DateTime.Parse(dr["UTC_Update"].ToString());

            if (dr["UTC_geoUpload"] == System.DBNull.Value)
            {
                uzinfo.utcgeoupload = "";
                uzinfo.geoupload = "false";
            }
            else
            {
                uzinfo.utcgeoupload = dr["UTC_geoUpload"].ToString();

                DateTime dt2 = DateTime.Parse(dr["UTC_geoUpload"].ToString());

                if (dt2 < dt1)
                {
                    uzinfo.geoupload = "false";
                }
                else
                {
                    uzinfo.geoupload = "true";
                }
            }

            if (dr["UTC_modeUpload"] == System.DBNull.Value)
            {
                uzinfo.utcmodeupload = "";
                uzinfo.modeupload = "false";
            }
            else
            {
                uzinfo.utcmodeupload = dr["UTC_modeUpload"].ToString();

                DateTime dt2 = DateTime.Parse(dr["UTC_modeUpload"].ToString());

                if (dt2 < dt1)
                {
                    uzinfo.modeupload = "false";
                }
                else
                {
                    uzinfo.modeupload = "true";
                }
            }

            returnCode = "1";
        }
        catch (System.Exception e)
        {
            string msg = "packZoneInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return uzinfo;
    }

    /// <summary>
    /// Reads the user id, verification code and active key from the current row. setUserActivation
    /// compares the user id with its input.
    /// </summary>
    private ub_UserActivation packUserActivationInfo(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_UserActivation useract = new ub_UserActivation();
        string returnCode = "-9999";

        try
        {
            useract.userid = dr["FK_UserID"].ToString();
            useract.activationcode = dr["VerificationCode"].ToString();
            useract.activekey = dr["ActiveKey"].ToString();
            returnCode = "1";
        }
        catch (System.Exception e)
        {
            string msg = "packUserActivationInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return useract;
    }

    /// <summary>
    /// Takes the stored code from the row's ErrCode, not a fixed "1", which lets
    /// checkUserActivation return the database's verification result.
    /// </summary>
    private ub_VerifiedInfo packVerifiedInfo(System.Data.SqlClient.SqlDataReader dr)
    {
        ub_VerifiedInfo vinfo = new ub_VerifiedInfo();
        string returnCode = "-9999";

        try
        {
            vinfo.userid = dr["PK_UserID"].ToString();
            vinfo.emailverify = dr["EmailVerify"].ToString();
            vinfo.useraccount = dr["LoginName"].ToString();
            vinfo.username = dr["NickName"].ToString();
            returnCode = getDBErrCode(dr);
        }
        catch (System.Exception e)
        {
            string msg = "packVerifiedInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            returnCode = "-19999";
        }
        setErrorInfo(returnCode);
        return vinfo;
    }
    /// <summary>
    /// Turns up to 500 event rows into EventInfo2 objects. Rows with a position time get location,
    /// sensor, OBD and geofence fields. Rows without one get blank location fields, messageread 0,
    /// and leave the rest unset. Any exception is logged and returns the empty array, dropping rows
    /// already read, without touching the error slot.
    /// </summary>
    private EventInfo2[] packEventInfo_2(System.Data.DataTableReader dr)
    {
        EventInfo2[] outEinfo = new EventInfo2[0];

        try
        {
            int recordCount = 0;
            EventInfo2[] tmpEinfo = new EventInfo2[500];
            string location_poi, location_area, location_street;
            while (dr.Read())
            {
                tmpEinfo[recordCount] = new EventInfo2();
                // Both ids go through int.Parse, so a NULL or an id above int.MaxValue throws and
                // discards the whole batch.
                tmpEinfo[recordCount].recindex = int.Parse(dr["recIndex"].ToString());
                tmpEinfo[recordCount].poslogid = int.Parse(dr["positionlogid"].ToString());
                tmpEinfo[recordCount].unitid = dr["FK_UnitID"].ToString();
                if (dr["PositionDatetime"] == System.DBNull.Value)
                    tmpEinfo[recordCount].posdatetime = "";
                else
                    tmpEinfo[recordCount].posdatetime = dr["PositionDatetime"].ToString();
                if (tmpEinfo[recordCount].posdatetime != "")
                {
                    tmpEinfo[recordCount].latitude = dr["Latitude"].ToString();
                    tmpEinfo[recordCount].longitude = dr["Longitude"].ToString();
                    tmpEinfo[recordCount].direction = dr["Direction"].ToString();
                    tmpEinfo[recordCount].resource = dr["Resource"].ToString();
                    tmpEinfo[recordCount].reportid = dr["ReportID"].ToString();
                    location_area = dr["Location_area"].ToString();
                    location_street = dr["Location_street"].ToString();
                    location_poi = dr["Location_poi"].ToString();
                    // Uses the street when present and the point of interest otherwise, always
                    // followed by a space and the area. For example "Main St" and "Downtown" give
                    // "Main St Downtown", and an empty street with the POI "Mall" gives "Mall
                    // Downtown".
                    if (location_street == "")
                        tmpEinfo[recordCount].location = location_poi + " " + location_area;
                    else
                        tmpEinfo[recordCount].location = location_street + " " + location_area;

                    // FK_PositionLogID is not NULL only when a read mark exists for this event, so
                    // its presence alone sets messageread to 1.
                    if (dr["FK_PositionLogID"] == System.DBNull.Value)
                        tmpEinfo[recordCount].messageread = 0;
                    else
                        tmpEinfo[recordCount].messageread = 1;
                    tmpEinfo[recordCount].satellite = dr["NumberOfSatelite"].ToString();

                    // Missing voltages are reported as "0" rather than an empty string, while
                    // missing OBD and geofence values below stay "".
                    if (dr["Analoginput2"] == System.DBNull.Value)
                        tmpEinfo[recordCount].batteryvolt = "0";
                    else
                        tmpEinfo[recordCount].batteryvolt = dr["Analoginput2"].ToString();
                    if (dr["Analoginput1"] == System.DBNull.Value)
                        tmpEinfo[recordCount].mainpowervolt = "0";
                    else
                        tmpEinfo[recordCount].mainpowervolt = dr["Analoginput1"].ToString();
                    tmpEinfo[recordCount].OBDERPM = "";
                    tmpEinfo[recordCount].OBDECT = "";
                    tmpEinfo[recordCount].OBDDTC = "";
                    if (dr["ERPM"] != System.DBNull.Value)
                        tmpEinfo[recordCount].OBDERPM = dr["ERPM"].ToString();
                    if (dr["ECT"] != System.DBNull.Value)
                        tmpEinfo[recordCount].OBDECT = dr["ECT"].ToString();
                    if (dr["DTC"] != System.DBNull.Value)
                        tmpEinfo[recordCount].OBDDTC = dr["DTC"].ToString();
                    //Geofence information
                    tmpEinfo[recordCount].gfindex = "";
                    tmpEinfo[recordCount].gfname = "";
                    if (dr["GFIndex"] != System.DBNull.Value)
                        tmpEinfo[recordCount].gfindex = dr["GFIndex"].ToString();
                    if (dr["GFName"] != System.DBNull.Value)
                        tmpEinfo[recordCount].gfname = dr["GFName"].ToString();
                }
                else
                {
                    tmpEinfo[recordCount].latitude = "";
                    tmpEinfo[recordCount].longitude = "";
                    tmpEinfo[recordCount].direction = "";
                    tmpEinfo[recordCount].resource = "";
                    tmpEinfo[recordCount].reportid = "";
                    tmpEinfo[recordCount].location = "";
                    tmpEinfo[recordCount].messageread = 0;
                }
                recordCount++;
                if (recordCount > tmpEinfo.GetUpperBound(0))
                    break;
            }
            outEinfo = new EventInfo2[recordCount];
            for (int kk = 0; kk < recordCount; kk++)
            {
                outEinfo[kk] = new EventInfo2();
                outEinfo[kk] = tmpEinfo[kk];
            }
        }
        catch (System.Exception e)
        {
            string msg = "packEvnetInfo|";
            msg += e.ToString();
            g_logu.err(msg);
        }


        return outEinfo;
    }

    /// <summary>
    /// Asks the database to create the zone upload job. A status of 1 or more in table 0 makes the
    /// job row in table 1 the source of every returned job field. Otherwise the code stays -9999
    /// "System Error" and the returned job is empty.
    /// </summary>
    public ub_CommandJob uploadUnitZones(string userid, string unitid)
    {
        ub_CommandJob ucj = new ub_CommandJob();
        ub_ErrorInfo err = new ub_ErrorInfo();
        string jobid = "";
        System.Data.DataRow dr = null;
        System.Data.DataSet ds = null;
        err.errcode = "-9999";
        err.message = "System Error";
        try
        {
            string sqlstr = "exec ubp2_uploadUnitZones " + unitid + "," + userid;
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            if (ds != null && ds.Tables.Count >= 2 && ds.Tables[0].Rows.Count >= 0)
            {
                dr = ds.Tables[0].Rows[0];
                // short.Parse fails on a non-numeric or out-of-range status, and that failure ends
                // as -19999.
                if (short.Parse(dr[0].ToString()) >= 1)
                {
                    dr = ds.Tables[1].Rows[0];
                    jobid = dr["PK_JobID"].ToString();
                }
            }
            // dr still points at the job row from table 1 here, since that is the only way jobid
            // becomes non-empty. A jobid of "0" counts as no job.
            if (jobid != "" && int.Parse(jobid) > 0)
            {
                err.errcode = "1";
                err.message = "";
                ucj.jobid = jobid;
                ucj.jobname = dr["JobName"].ToString();
                ucj.jobsuccess = dr["JobSuccess"].ToString();
                ucj.jobstatus = dr["JobStatus"].ToString();
                ucj.utc_create = dr["UTC_Create"].ToString();
                ucj.commandcount = dr["CommandCount"].ToString();
                ucj.commandexecuted = dr["CommandExecuted"].ToString();
            }
        }
        catch (System.Exception e)
        {
            string msg = "uploadUnitZones|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return ucj;
    }

    /// <summary>
    /// Cancels the geofence upload job by using the job name "GF".
    /// </summary>
    public ub_CommandJob cancelGFUploadJob(string userid, string unitid)
    {
        return cancelUploadJob(userid, unitid, "GF");
    }
    /// <summary>
    /// Finds the unit's job with the given name, cancels it by id, and returns the job as reloaded
    /// after the cancel. It returns null when no such job exists or the cancel returned no rows.
    /// The stored code is then the first cell of the cancel result, "0" when nothing ran, or
    /// -19999.
    /// </summary>
    public ub_CommandJob cancelUploadJob(string userid, string unitid, string jobname)
    {
        ub_CommandJob ucj = new ub_CommandJob();
        ub_CommandJob oucj = null;
        ub_ErrorInfo err = new ub_ErrorInfo();

        System.Data.SqlClient.SqlDataReader dr = null;
        err.errcode = "0";
        err.message = "";
        string sqlstr = "";
        try
        {
            ucj = getCommandJobInfo(unitid, "0", jobname);
            if (ucj != null)
            {
                string jobid = ucj.jobid;
                // The enum is cast to short so that its numeric value, not its name, goes into the
                // command text. The literal 1 is the second argument.
                sqlstr = "exec ubp2_cancelCommandJob " + jobid + ",1 ," + (short)ubc_cmdJobSC.CJSCancelByUser;
                dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
                if (dr != null && dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        err.errcode = dr[0].ToString();
                        err.message = "";
                        oucj = getCommandJobInfo(unitid, "0", jobname);
                        break;
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "cancelUploadJob:" + jobname + "|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return oucj;
    }
    /// <summary>
    /// Builds the geofence command list, creates a "GF Upload" job, and adds each command as an
    /// item with sequence numbers 1 to n. It then returns fresh zone info. It returns null as soon
    /// as the job or any item is not created, and the job plus earlier items stay in the database.
    /// </summary>
    public UB_SettingObject uploadUnitZone_XX(string userid, string unitid)
    {
        string cmdtype = "0";
        string cmdstr = "";
        string cmdjobname = "";
        string cmdnote = "";
        ArrayList cmdss = prepareGFUploadCommandSet(userid, unitid);
        string rsv_cmdjobid = "";
        string rsv_cmditemid = "";

        System.Data.DataRow dr = null;
        System.Data.DataSet ds = null;
        System.Data.DataSet ds2 = null;

        // The list always starts with AT$GF=-1 when it has entries, so more than one entry means
        // there is at least one zone-related command to send.
        if (cmdss.Count > 1)
        {
            cmdjobname = "GF Upload";
            cmdnote = "Upload GF Geometry";
            cmdstr = "exec ubp2_addCommandJob " + unitid + "," + userid + ",'" + cmdjobname + "','" + cmdnote + "'," + cmdtype;

            // create command job
            ds = g_dbu.getDataSet(cmdstr, g_sqlcon);
            if (ds != null && ds.Tables.Count >= 2 && ds.Tables[0].Rows.Count >= 0)
            {
                //get result
                dr = ds.Tables[0].Rows[0];
                if (dr[0].ToString() == "1")
                {
                    dr = ds.Tables[1].Rows[0];
                    rsv_cmdjobid = dr["PK_JobID"].ToString();
                }
            }

            // Without a job id there is nothing to attach items to.
            if (rsv_cmdjobid == "") return null;

            // create command items
            ds = null;
            for (int i = 0; i <= cmdss.Count - 1; i++)
            {
                rsv_cmditemid = "";
                string atcmd = (string)cmdss[i];
                // Command sequence numbers start at 1 and follow the order
                // prepareGFUploadCommandSet produced, which is the order the device commands must
                // run in.
                int seq = i + 1;
                string cmditemseq = seq.ToString();
                string cmditemname = "GF";

                cmdstr = "exec ubp2_addCommandItem " + rsv_cmdjobid + "," + cmditemseq + "," + userid + ",'" + cmditemname + "','" + atcmd + "'," + cmdtype;
                ds2 = g_dbu.getDataSet(cmdstr, g_sqlcon);
                if (ds2.Tables[0].Rows.Count >= 0)
                {
                    //get result
                    dr = ds2.Tables[0].Rows[0];
                    if (dr[0].ToString() == "1")
                    {
                        dr = ds2.Tables[1].Rows[0];
                        rsv_cmditemid = dr["PK_CommandItemID"].ToString();
                    }
                }

                if (rsv_cmditemid == "") return null;

                if (atcmd.ToUpper() == "AT$GF=-2")
                {

                }
                if (atcmd.ToUpper().Substring(0, 8) == "AT$GFEN=")
                {
                }

            }
        }
        return getZoneInfo(unitid, "0");
    }

    /// <summary>
    /// Builds the ordered geofence commands for a unit. First comes AT$GF=-1, then definition lines
    /// for each circle or polygon zone, numbered by the zone's position in the list rather than its
    /// zone id. Then comes AT$GF=-2, and finally one AT$GFEN line per zone with its report mode. On
    /// an exception it returns the lines built so far.
    /// </summary>
    private ArrayList prepareGFUploadCommandSet(string userid, string unitid)
    {
        string atcmdstr = "";
        // Fixed values for the fourth and fifth fields of every zone header line. hysteresis
        // widens a circle's radius on both sides.
        string accuracy = "3";
        string expmilsec = "100";
        short hysteresis = 50;

        ArrayList als = new ArrayList();

        try
        {
            UB_SettingObject udzinfo = null;
            udzinfo = getZoneInfo(unitid, "0");
            if (udzinfo.succ == 1)
            {
                atcmdstr = "AT$GF=-1";
                als.Add(atcmdstr);      // delete all settings
                // Zones of other types write no definition lines here, but they still use up their
                // index and still get an AT$GFEN line in the final loop.
                if (udzinfo.zoneInfoList.Length > 0)
                {
                    for (int i = 0; i < udzinfo.zoneInfoList.Length; i++)
                    {
                        atcmdstr = "";
                        string userzoneid = udzinfo.zoneInfoList[i].zoneid;
                        string zonetype = udzinfo.zoneInfoList[i].zonetype;
                        UB_ManageObject udzginfo = null;

                        // Only the first letter of the type counts, upper-cased, so "circle" and
                        // "C" both select the circle branch. An empty type makes Substring throw,
                        // and the method returns the partial list.
                        switch (zonetype.ToUpper().Substring(0, 1))
                        {
                            case "C":
                                udzginfo = getZoneGeometry(unitid, userzoneid);
                                // A circle is sent only when its first geometry row has serial id
                                // "0". Its centre and radius come from that single row.
                                if ((udzginfo.zoneGeometryList.Length > 0) && (udzginfo.zoneGeometryList[0].serialid == "0"))
                                {
                                    short radius = short.Parse(udzginfo.zoneGeometryList[0].radius);
                                    // The header carries radius minus and plus 50. A radius of 300
                                    // gives "AT$GF=0,-1,1,3,100,250,350" for the first zone,
                                    // followed by "AT$GF=0,<lat>,<lon>". The short casts are
                                    // unchecked, so values beyond short's range wrap around.
                                    short radius1 = (short)(radius - hysteresis);
                                    short radius2 = (short)(radius + hysteresis);
                                    atcmdstr = "AT$GF=" + i.ToString() + ",-1,1," + accuracy + "," + expmilsec + "," + radius1.ToString() + "," + radius2.ToString();
                                    als.Add(atcmdstr);
                                    atcmdstr = "AT$GF=" + i.ToString() + "," + udzginfo.zoneGeometryList[0].latitude + "," + udzginfo.zoneGeometryList[0].longitude;
                                    als.Add(atcmdstr);

                                }
                                break;
                            case "P":
                                udzginfo = getZoneGeometry(unitid, userzoneid);
                                if (udzginfo.zoneGeometryList.Length > 0)
                                {
                                    int nSerial = udzginfo.zoneGeometryList.Length;
                                    // A polygon header carries the number of points, for example
                                    // "AT$GF=1,-1,2,3,100,4" for a four-point zone at index 1,
                                    // followed by one line per point with its serial id and
                                    // coordinates.
                                    atcmdstr = "AT$GF=" + i.ToString() + ",-1,2," + accuracy + "," + expmilsec + "," + nSerial.ToString();
                                    als.Add(atcmdstr);
                                    for (int j = 0; j < udzginfo.zoneGeometryList.Length; j++)
                                    {
                                        atcmdstr = "AT$GF=" + i.ToString() + "," + udzginfo.zoneGeometryList[j].serialid
                                                    + "," + udzginfo.zoneGeometryList[j].latitude + "," + udzginfo.zoneGeometryList[j].longitude;
                                        als.Add(atcmdstr);
                                    }
                                }
                                break;

                        }

                    }
                    atcmdstr = "AT$GF=-2";
                    als.Add(atcmdstr);
                    for (int i = 0; i < udzinfo.zoneInfoList.Length; i++)
                    {
                        // The enable lines use the same index i as the definition lines, so zone
                        // i's report mode applies to the geofence defined at slot i.
                        atcmdstr = "AT$GFEN=" + i.ToString() + "," + udzinfo.zoneInfoList[i].reportmode + ",3";
                        als.Add(atcmdstr);
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "prepareGFUploadCommandSet|";
            msg += e.ToString();
            g_logu.err(msg);
        }
        return als;
    }
    #endregion

    /// <summary>
    /// Returns the reader open on the shared connection. packVehicleInfo reads it and then closes
    /// that connection through DBUtility.
    /// </summary>
    public System.Data.SqlClient.SqlDataReader getLastVehicleInfo(string fkunitid)
    {
        string qstr = "exec ubp_getVehicleInfo " + fkunitid;
        System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(qstr, g_sqlcon);
        return dr;
    }
    /// <summary>
    /// Builds one status record per unit row (up to 500): display name, OBD flag, online flag, last
    /// position and sensor values, a vehicle state code and the 24-hour event count. Rows without a
    /// last position get blank fields and state "-1". Any exception returns an empty array and
    /// skips closing the connection.
    /// </summary>
    public ub_UnitInfo[] packVehicleInfo(System.Data.SqlClient.SqlDataReader dr)
    {
        string identifier;
        string objdesc;
        int lostmin;
        string p_dt;
        string s_dt;
        short ilast_reportid = 0;
        short vclstate = (short)ubc_unitState.offline;

        ub_UnitInfo[] outUnitinfo = new ub_UnitInfo[0];

        try
        {
            int recordCount = 0;
            ub_UnitInfo[] tmpUnitinfo = new ub_UnitInfo[500];
            while (dr.Read())
            {
                tmpUnitinfo[recordCount] = new ub_UnitInfo();
                tmpUnitinfo[recordCount].unitid = dr["FK_UnitID"].ToString();
                tmpUnitinfo[recordCount].recindex = int.Parse(dr["recIndex"].ToString());
                identifier = dr["Identifier"].ToString();
                // Removes the identifier from the description before combining the two: "Blue Van
                // ABC123" with identifier "ABC123" gives "Blue Van (ABC123)". An empty remainder
                // gives the identifier alone.
                if (dr["ObjectDescription"] == System.DBNull.Value)
                    objdesc = "";
                else
                    objdesc = dr["ObjectDescription"].ToString().Replace(identifier.Trim(), "");

                if (objdesc != "")
                    tmpUnitinfo[recordCount].vehiclename = objdesc.Trim() + " (" + identifier.Trim() + ")";
                else
                    tmpUnitinfo[recordCount].vehiclename = identifier.Trim();

                if (dr["FK_OBD_Type_ID"] == System.DBNull.Value)
                    tmpUnitinfo[recordCount].hasobd = "0";
                else
                    tmpUnitinfo[recordCount].hasobd = "1";

                // More than 3 lost minutes means offline ("0") and exactly -1 gives "-1". Every
                // other value, including 0 to 3 and other negatives, counts as online ("1").
                lostmin = int.Parse(dr["LostMinutes"].ToString());
                if (lostmin > 3)
                    tmpUnitinfo[recordCount].ifonline = "0";
                else if (lostmin == -1)
                    tmpUnitinfo[recordCount].ifonline = "-1";
                else
                    tmpUnitinfo[recordCount].ifonline = "1";

                if (dr["LastPositionDatetime"] == System.DBNull.Value)
                    tmpUnitinfo[recordCount].lastposdatetime = "";
                else
                    tmpUnitinfo[recordCount].lastposdatetime = dr["LastPositionDatetime"].ToString();

                if (tmpUnitinfo[recordCount].lastposdatetime != "")
                {
                    tmpUnitinfo[recordCount].lastaccstate = dr["LastACCState"].ToString();
                    tmpUnitinfo[recordCount].lastlatitude = dr["LastLatitude"].ToString();
                    tmpUnitinfo[recordCount].lastlongitude = dr["LastLongitude"].ToString();
                    tmpUnitinfo[recordCount].lastdirection = dr["LastDirection"].ToString();
                    tmpUnitinfo[recordCount].lastresource = dr["LastResource"].ToString();
                    tmpUnitinfo[recordCount].lastcarbattery = dr["LastCarBattery"].ToString();
                    tmpUnitinfo[recordCount].lastdevbattery = dr["LastBackupBattery"].ToString();
                    tmpUnitinfo[recordCount].lastsatellite = dr["LastSatellite"].ToString();

                    string location_area = dr["LastLocation_area"].ToString();
                    string location_street = dr["LastLocation_street"].ToString();
                    string location_poi = dr["LastLocation_poi"].ToString();

                    tmpUnitinfo[recordCount].lastlocation = "";
                    if (location_street == "")
                        tmpUnitinfo[recordCount].lastlocation = location_poi + " " + location_area;
                    else
                        tmpUnitinfo[recordCount].lastlocation = location_street + " " + location_area;

                    // short.Parse turns a NULL or out-of-range speed or report id into an
                    // exception, so one bad row empties the whole result.
                    short lastSpeed = short.Parse(dr["LastSpeed"].ToString());

                    ilast_reportid = short.Parse(dr["LastReportID"].ToString());

                    if (tmpUnitinfo[recordCount].ifonline == "1")
                    {
                        // Online with ACC on: below speed 5 is idle, report id 162 or 191 maps to
                        // speeding, and anything else is drive.
                        if (tmpUnitinfo[recordCount].lastaccstate == "1" ||
                                tmpUnitinfo[recordCount].lastaccstate.ToLower() == "true")
                        {
                            if (lastSpeed < 5)
                                vclstate = (short)ubc_unitState.idle;
                            else if (ilast_reportid == 162 || ilast_reportid == 191 )
                                vclstate = (short)ubc_unitState.speeding;
                            else
                                vclstate = (short)ubc_unitState.drive;
                        }
                        else
                        {
                            p_dt = dr["LastPositionDatetime"].ToString();
                            s_dt = dr["LastSyncGMT"].ToString();
                            // Online with ACC off starts as park, and the known report ids below
                            // replace it. Any other id keeps park.
                            vclstate = (short)ubc_unitState.park;
                            if (ilast_reportid == 201 )
                                vclstate = (short)ubc_unitState.lowwakup;
                            else if (ilast_reportid == 194)
                                vclstate = (short)ubc_unitState.deepwakup;
                            else if (ilast_reportid == 179)
                                vclstate = (short)ubc_unitState.park;
                            else if (ilast_reportid == 193)
                            {
                                // The minute difference times 60 gives seconds from the position
                                // time to the last sync. A position at 10:00:00 and a sync at
                                // 10:02:00 give 120, which is over 60, so the state is lowwakup. A
                                // 30-second gap gives lowsleep.
                                if (getDatetimeDiffMin(p_dt, s_dt) * 60 > 60)
                                    vclstate = (short)ubc_unitState.lowwakup;
                                else
                                    vclstate = (short)ubc_unitState.lowsleep;
                            }
                            else if (ilast_reportid == 202)
                                vclstate = (short)ubc_unitState.deepsleep;

                        }
                    }
                    else
                    {
                        // Offline units are mapped from the last report id alone. 193 and 201 both
                        // map to lowsleep, and every unlisted id maps to offline.
                        switch (ilast_reportid)
                        {
                            case 193:
                                vclstate = (short)ubc_unitState.lowsleep;
                                break;
                            case 202:
                                vclstate = (short)ubc_unitState.deepsleep;
                                break;
                            case 201:
                                vclstate = (short)ubc_unitState.lowsleep;
                                break;
                            case 194:
                                vclstate = (short)ubc_unitState.deepwakup;
                                break;
                            case 179:
                                vclstate = (short)ubc_unitState.offline;
                                break;
                            default:
                                vclstate = (short)ubc_unitState.offline;
                                break;
                        }

                    }

                    tmpUnitinfo[recordCount].vehiclestate = vclstate.ToString();
                    tmpUnitinfo[recordCount].eventcount = dr["Last24EventCount"].ToString();
                }
                else
                {
                    tmpUnitinfo[recordCount].lastlatitude = "";
                    tmpUnitinfo[recordCount].lastlongitude = "";
                    tmpUnitinfo[recordCount].lastdirection = "";
                    tmpUnitinfo[recordCount].lastresource = "";
                    tmpUnitinfo[recordCount].lastlocation = "";
                    tmpUnitinfo[recordCount].lastcarbattery = "";
                    tmpUnitinfo[recordCount].lastdevbattery = "";
                    tmpUnitinfo[recordCount].lastsatellite = "";
                    tmpUnitinfo[recordCount].vehiclestate = "-1";
                    tmpUnitinfo[recordCount].eventcount = "";
                }
                recordCount++;
                if (recordCount > tmpUnitinfo.GetUpperBound(0))
                    break;
            }
            // Runs only after every row has been read, which releases the connection that
            // getLastVehicleInfo left open for this reader.
            g_dbu.closeDBConnection(g_sqlcon);
            outUnitinfo = new ub_UnitInfo[recordCount];
            for (int kk = 0; kk < recordCount; kk++)
            {
                outUnitinfo[kk] = new ub_UnitInfo();
                outUnitinfo[kk] = tmpUnitinfo[kk];
            }
        }
        catch (System.Exception e)
        {
            string msg = "packVehicleInfo|";
            msg += e.ToString();
            g_logu.err(msg);
        }


        return outUnitinfo;
    }

    /// <summary>
    /// Returns the points of the unit's last trip through packLastTripTrack, which trims the rows
    /// to those after the last trip start. Empty and failing results are reported the same way as
    /// in getTrackReport.
    /// </summary>
    public UB_HistoryObject getLastTripReport(string unitid)
    {
        UB_HistoryObject uboinfo = new UB_HistoryObject();
        ub_ErrorInfo err = new ub_ErrorInfo();
        uboinfo.succ = 0;

        try
        {
            string sqlstr = "exec ubp2_getLastTripReport " + unitid;
            System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    ub_TrackReport[] trk = packLastTripTrack(dr);

                    err.errcode = "1";
                    uboinfo.trackReport = trk;
                    uboinfo.succ = 1;
                    uboinfo.recordCount = trk.Length;
                    uboinfo.totalRecords = uboinfo.recordCount;

                }
                else
                {
                    err.errcode = "1013";
                    err.message = "No Data";
                    uboinfo.succ = 1;
                    uboinfo.recordCount = 0;
                    uboinfo.totalRecords = uboinfo.recordCount;
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }

        }
        catch (System.Exception e)
        {
            string msg = "getLastTrip|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return uboinfo;
    }
    /// <summary>
    /// Uses the getDataSet overload that takes no connection argument, unlike the other queries in
    /// this class, and returns the DataSet directly without error handling or error codes.
    /// </summary>
    public System.Data.DataSet getTripDataSet(string fkunitid, string startdt, string enddt)
    {
        string sqlstr = "";
        sqlstr = "exec ubp_getTripDataSet '" + fkunitid + "','" + startdt + "','" + enddt + "'";
        System.Data.DataSet ds = g_dbu.getDataSet(sqlstr);
        return ds;
    }
    /// <summary>
    /// Requests a fixed column list, passed as the fourth quoted argument, and returns the open
    /// reader without error handling.
    /// </summary>
    public System.Data.SqlClient.SqlDataReader getHistoryTrack(string fkunitid, string startdt, string enddt)
    {
        string sqlstr = "";
        sqlstr = "exec ubp_getHistoryData '" +
                    fkunitid + "','" +
                    startdt + "','" +
                    enddt + "', 'longitude, latitude,direction,speed,reportid,accstate,location_area,location_street,location_poi,mileage'";

        System.Data.SqlClient.SqlDataReader dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
        return dr;
    }
    #region MOBILE MAINTENANCE
    /// <summary>
    /// An empty or "0" maintenance id both send 0. Any other id is passed unquoted to select that
    /// record. The reader is returned open for packMaintenanceInfo.
    /// </summary>
    public System.Data.SqlClient.SqlDataReader getMaintenance(string objectid, string userid, string pkmaintid)
    {
        System.Data.SqlClient.SqlDataReader dr = null;
        string sqlstr = "";
        if (pkmaintid == "" || pkmaintid == "0")
        {
            sqlstr = "exec ubp2_getMaintenance " + objectid + "," + userid + ",0";
        }
        else
        {
            sqlstr = "exec ubp2_getMaintenance " + objectid + "," + userid + "," + pkmaintid;
        }

        dr = g_dbu.getDataReader(sqlstr, g_sqlcon);

        return dr;
    }
    /// <summary>
    /// Packs up to 500 maintenance rows and stops at the first row whose ErrCode is not "1",
    /// keeping the rows before it. That row's code becomes the stored code. No rows, or a null
    /// reader, stores -9999 "System Error".
    /// </summary>
    public ub_MaintenanceInfo[] packMaintenanceInfo(System.Data.SqlClient.SqlDataReader dr)
    {

        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_MaintenanceInfo[] ubm = new ub_MaintenanceInfo[0];

        try
        {
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    ub_MaintenanceInfo[] tbm = new ub_MaintenanceInfo[500];
                    int recordCount = 0;

                    while (dr.Read())
                    {
                        err.errcode = getDBErrCode(dr);
                        if (err.errcode != "1")
                        {
                            break;
                        }
                        tbm[recordCount] = new ub_MaintenanceInfo();
                        tbm[recordCount].pkmaintid = dr["PK_MaintID"].ToString();
                        tbm[recordCount].objectid = dr["FK_ObjectID"].ToString();
                        tbm[recordCount].userid = dr["FK_UserID"].ToString();
                        tbm[recordCount].maintjob = dr["Abstract"].ToString();

                        tbm[recordCount].plantype = dr["Plan_Type"].ToString();
                        tbm[recordCount].planmileage = dr["Plan_Mileage"].ToString();
                        tbm[recordCount].plandatefrom = dr["Plan_DateFrom"].ToString();
                        tbm[recordCount].plandays = dr["Plan_Days"].ToString();
                        tbm[recordCount].plandate = dr["Plan_Date"].ToString();
                        tbm[recordCount].reminddays = dr["Remind_Days"].ToString();
                        tbm[recordCount].remindmileage = dr["Remind_Mileage"].ToString();

                        tbm[recordCount].executecost = dr["Execute_Cost"].ToString();
                        tbm[recordCount].executecostcurrency = dr["Execute_CostCurrency"].ToString();
                        tbm[recordCount].executedate = dr["Execute_Date"].ToString();
                        tbm[recordCount].executeplant = dr["Execute_Plant"].ToString();
                        tbm[recordCount].executenotes = dr["Execute_Notes"].ToString();
                        tbm[recordCount].executmileage = dr["Execute_Mileage"].ToString();

                        recordCount++;
                        if (recordCount > tbm.GetUpperBound(0))
                            break;
                    }

                    ubm = new ub_MaintenanceInfo[recordCount];
                    for (int kk = 0; kk < recordCount; kk++)
                    {
                        ubm[kk] = new ub_MaintenanceInfo();
                        ubm[kk] = tbm[kk];
                    }
                }
                else
                {
                    err.errcode = "-9999";
                    err.message = "System Error";
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }
        }
        catch (System.Exception e)
        {
            string msg = "packMaintenanceInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return ubm;


    }
    /// <summary>
    /// Action picks which fields are sent: "-1" deletes and sends placeholders, "1" and "11" send
    /// plan fields, and "2" and "12" send execution fields, while unused positions get literal
    /// blanks or zeros. Any other action leaves the command text empty. The outcome goes into
    /// uboinfo.errinfo, and this method never calls setErrorInfo itself.
    /// </summary>
    public UB_ManageObject setMaintenance(string action, string objectid, string userid, string pkmaintid,
                                       string maintjob, string plantype, string planmileage, string plandatefrom, string plandate,
                                       string exemileage, string exedate, string exenote, string execost, string execurrency, string exeplant,
                                       string reminddays, string remindmileage)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        UB_ManageObject uboinfo = new UB_ManageObject();
        uboinfo.succ = 0;
        uboinfo.totalRecords = 0;
        uboinfo.recordCount = 0;

        System.Data.SqlClient.SqlDataReader dr = null;
        string sqlstr = "";

        try
        {
            switch (action)
            {
                case "-1": //delete
                    sqlstr = "exec ubp2_setMaintenance @action,@objectid,@userid,@pkmaintid" +
                        ",'','',0,'','',0,'','','','','',0,0";
                    break;
                case "1":
                    // An empty mileage becomes "0" so that the numeric procedure argument receives
                    // a number rather than an empty string.
                    if (planmileage == "") planmileage = "0";
                    sqlstr = "exec ubp2_setMaintenance @action,@objectid,@userid,@pkmaintid" +
                        ",@maintjob,@plantype,@planmileage,@plandatefrom,@plandate,0,'','','','','',"
                        + "@reminddays,@remindmileage";
                    break;
                case "2":
                    if (exemileage == "" || exemileage == null) exemileage = "0";
                    sqlstr = "exec ubp2_setMaintenance @action,@objectid,@userid,@pkmaintid" +
                        ",@maintjob,'',0,'',''"
                        + ",@exemileage,@exedate,@exenote,@execost,@execurrency,@exeplant,0,0";
                    break;
                case "11":
                    if (planmileage == "" || planmileage == null) planmileage = "0";
                    sqlstr = "exec ubp2_setMaintenance @action,@objectid,@userid,@pkmaintid" +
                                       ",@maintjob,@plantype,@planmileage,@plandatefrom,@plandate,0,'','','','','',"
                                       + "@reminddays,@remindmileage";
                    break;
                case "12":
                    if (exemileage == "" || exemileage == null)
                    {
                        if (exemileage == "")
                        {
                            exemileage = "0";
                        }
                    }

                    sqlstr = "exec ubp2_setMaintenance @action,@objectid,@userid,@pkmaintid" +
                        ",@maintjob,'',0,'',''"
                        + ",@exemileage,@exedate,@exenote,@execost,@execurrency,@exeplant,0,0";
                    break;

            }

            dr = g_dbu.getDataReader(sqlstr, g_sqlcon, sqlParam("@action", action),
                sqlParam("@objectid", objectid),
                sqlParam("@userid", userid),
                sqlParam("@pkmaintid", pkmaintid),
                sqlParam("@maintjob", maintjob),
                sqlParam("@plantype", plantype),
                sqlParam("@planmileage", planmileage),
                sqlParam("@plandatefrom", plandatefrom),
                sqlParam("@plandate", plandate),
                sqlParam("@reminddays", reminddays),
                sqlParam("@remindmileage", remindmileage),
                sqlParam("@exemileage", exemileage),
                sqlParam("@exedate", exedate),
                sqlParam("@exenote", exenote),
                sqlParam("@execost", execost),
                sqlParam("@execurrency", execurrency),
                sqlParam("@exeplant", exeplant));
            if (dr != null)
            {
                if (dr.HasRows == true)
                {
                    // Only the first row's ErrCode is checked. A delete succeeds on "0" and every
                    // other action on "1".
                    dr.Read();
                    err.errcode = getDBErrCode(dr);
                    if (action == "-1")
                    {
                        if (err.errcode == "0")
                        {
                            uboinfo.succ = 1;
                            uboinfo.recordCount = 0;
                            uboinfo.totalRecords = 0;
                        }


                    }

                    else
                    {
                        if (err.errcode == "1")
                        {
                            uboinfo.succ = 1;
                            uboinfo.recordCount = 1;
                            uboinfo.totalRecords = 1;


                            ub_MaintenanceInfo[] ubm = packMaintenanceInfo(dr);
                            if (ubm.Length > 0)
                                uboinfo.maintenanceInfo = ubm[0];
                            else
                                uboinfo.maintenanceInfo = null;
                            // Takes the code that packMaintenanceInfo just stored, so the returned
                            // errinfo reflects the packing result rather than the first ErrCode.
                            err = getErrInfo();
                        }
                    }
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }
        }
        catch (System.Exception e)
        {
            string msg = "setMaintenance|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        uboinfo.errinfo = err;
        return uboinfo;

    }
    /// <summary>
    /// A userid other than "0" takes precedence and lists the user's service plants. Otherwise
    /// objectid is used, and when both are "0" it reports 1011 without querying. Non-empty
    /// Execute_Plant values are collected in row order, duplicates included. succ is 1 whenever the
    /// reader is not null, even with no rows.
    /// </summary>
    public UB_ManageObject getMaintenancePlants(string objectid, string userid)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        UB_ManageObject uboinfo = new UB_ManageObject();
        uboinfo.succ = 0;
        uboinfo.totalRecords = 0;
        uboinfo.recordCount = 0;
        uboinfo.maintenancePlants = null;
        System.Collections.ArrayList al = new System.Collections.ArrayList();

        System.Data.SqlClient.SqlDataReader dr = null;
        string sqlstr = "";
        try
        {
            if (userid != "0")
                sqlstr = "exec ubp2_getMaintenancePlants " + userid + ",0";
            else if (objectid != "0")
                sqlstr = "exec ubp2_getMaintenancePlants 0," + objectid;
            else
            {
                err.errcode = "1011";
                setErrorInfo(err.errcode, err.message);
                return uboinfo;
            }


            dr = g_dbu.getDataReader(sqlstr, g_sqlcon);
            if (dr != null)
            {
                uboinfo.succ = 1;
                if (dr.HasRows == true)
                {
                    while (dr.Read())
                    {
                        err.errcode = getDBErrCode(dr);
                        // The first row whose ErrCode is not "1" ends the scan, and that code
                        // becomes the stored code.
                        if (err.errcode != "1")
                        {
                            break;
                        }
                        string execplant = "";

                        if (dr["Execute_Plant"] != System.DBNull.Value)
                            execplant = dr["Execute_Plant"].ToString();

                        if (execplant != "")
                            al.Add(execplant);
                    }
                    int cc = al.Count;
                    if (cc > 0)
                    {
                        string[] ret_str = new string[cc];
                        for (int i = 0; i < cc; i++)
                            ret_str[i] = (string)al[i];

                        uboinfo.maintenancePlants = ret_str;
                        uboinfo.recordCount = cc;
                        uboinfo.totalRecords = cc;
                    }


                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }
        }
        catch (System.Exception e)
        {
            string msg = "getMaintenancePlants|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return uboinfo;
    }
    #endregion

    /// <summary>
    /// Get the default DeviceParSetting
    /// </summary>
    /// <param name="proto">protocol type</param>
    /// <param name="commandname">command name</param>
    /// <returns></returns>
    public ub_DeviceSettings getDefaultDeviceSettings(string proto, string commandname)
    {
        return getDefaultDeviceSettings(proto, commandname, "");
    }

    /// <summary>
    /// Get the default DeviceParSetting
    /// </summary>
    /// <param name="proto">protocol type</param>
    /// <param name="commandname">command name</param>
    /// <param name="unitid">unitid, can be "" </param>
    /// <returns></returns>
    public ub_DeviceSettings getDefaultDeviceSettings(string proto, string commandname, string unitid)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        System.Data.DataRow dr = null;
        System.Data.DataSet ds = null;
        System.Data.DataTable dtb = null;
        string sqlstr = "";
        ub_DeviceSettings dv = null;

        try
        {
            // The empty unitid from the two-argument overload is sent as an empty quoted string. A
            // status of "1" in table 0 makes table 1 the rows for packDefaultDeviceSettings, whose
            // stored code is then copied back as this method's result code.
            sqlstr = "exec ubp2_getDefaultDeviceSettings '" + proto + "','" + commandname + "','" + unitid + "'";
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            if (ds != null && ds.Tables.Count >= 2)
            {
                if (ds.Tables[0].Rows.Count >= 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    if (dr[0].ToString() == "1")
                    {
                        err.errcode = "1";
                        dtb = ds.Tables[1];
                    }
                }
            }
            else
            {
                err.message = "System Error";
                err.errcode = "-9999";
            }

            if (dtb != null)
            {
                dv = packDefaultDeviceSettings(dtb, proto);
                err = getErrInfo();
            }
        }
        catch (System.Exception e)
        {
            string msg = "getDefaultDeviceSettings|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return dv;
    }

    /// <summary>
    /// Groups rows by consecutive CommandName and CommandKey, so rows of one command must arrive
    /// next to each other. Each row's DefaultValue fills the field named by ParSeq. When the pair
    /// changes, the finished group is stored in the devset slot for its command name and a new
    /// group starts. ICL groups are not stored.
    /// </summary>
    private ub_DeviceSettings packDefaultDeviceSettings(System.Data.DataTable dt, string proto)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devset = new ub_DeviceSettings();
        ub_CommandSetting cpi = new ub_CommandSetting();
        DataRow dr = null;

        try
        {
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    int i;
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        dr = dt.Rows[i];
                        string cmdname = dr["CommandName"].ToString().Trim();
                        string cmdkey = "";
                        if (dr["CommandKey"] != System.DBNull.Value)
                            cmdkey = dr["CommandKey"].ToString().Trim();
                        int parseq = int.Parse(dr["ParSeq"].ToString());
                        string defaultvalue = "";
                        if (dr["DefaultValue"] != System.DBNull.Value)
                            defaultvalue = dr["DefaultValue"].ToString().Trim();

                        // The first row starts the first group, with this protocol and unit "0".
                        if (cpi.commandname == null || cpi.commandname == "")
                        {
                            cpi.protoid = proto;
                            cpi.unitid = "0";
                            cpi.commandname = cmdname; cpi.commandkey = cmdkey;
                        }

                        if (cpi.commandname != cmdname || cpi.commandkey != cmdkey)
                        {
                            switch (cpi.commandname)
                            {
                                case "ICL":
                                    break;
                                case "IGNEN":
                                    devset.DriveNotify = cpi;
                                    break;
                                case "IMPDET":
                                    devset.ImpactParameter = cpi;
                                    break;
                                case "IMPEN":
                                    devset.ImpactNotify = cpi;
                                    break;
                                case "POWER":
                                    devset.PowerParameter = cpi;
                                    break;
                                case "POWEREN":
                                    devset.PowerNotify = cpi;
                                    break;
                                case "OBDRPM":
                                    devset.OBDParameterRPM = cpi;
                                    break;
                                case "OBDECT":
                                    devset.OBDParameterECT = cpi;
                                    break;
                                case "OBDALRT":
                                    devset.OBDNotify = cpi;
                                    break;
                                // SMSLST groups go to the owner, backup or subordinate phone slot
                                // by key 1, 2 or 3. Other keys are dropped.
                                case "SMSLST":
                                    switch (cpi.commandkey)
                                    {
                                        case "1":
                                            devset.OwnerPhone = cpi;
                                            break;
                                        case "2":
                                            devset.BackupPhone = cpi;
                                            break;
                                        case "3":
                                            devset.SubordinatePhone = cpi;
                                            break;
                                    }
                                    break;
                            }


                            cpi = new ub_CommandSetting();
                            cpi.protoid = proto;
                            cpi.unitid = "0";
                            cpi.commandname = cmdname; cpi.commandkey = cmdkey;
                        }



                        // ParSeq 0 replaces the command key itself, and 1 to 10 fill par1 to
                        // par10. An empty default leaves the field as it was, and a ParSeq outside
                        // 0 to 10 is ignored.
                        switch (parseq)
                        {
                            case 0:
                                if (defaultvalue != "")
                                    cpi.commandkey = defaultvalue;
                                break;
                            case 1:
                                if (defaultvalue != "")
                                    cpi.par1 = defaultvalue;
                                break;
                            case 2:
                                if (defaultvalue != "")
                                    cpi.par2 = defaultvalue;
                                break;
                            case 3:
                                if (defaultvalue != "")
                                    cpi.par3 = defaultvalue;
                                break;
                            case 4:
                                if (defaultvalue != "")
                                    cpi.par4 = defaultvalue;
                                break;
                            case 5:
                                if (defaultvalue != "")
                                    cpi.par5 = defaultvalue;
                                break;
                            case 6:
                                if (defaultvalue != "")
                                    cpi.par6 = defaultvalue;
                                break;
                            case 7:
                                if (defaultvalue != "")
                                    cpi.par7 = defaultvalue;
                                break;
                            case 8:
                                if (defaultvalue != "")
                                    cpi.par8 = defaultvalue;
                                break;
                            case 9:
                                if (defaultvalue != "")
                                    cpi.par9 = defaultvalue;
                                break;
                            case 10:
                                if (defaultvalue != "")
                                    cpi.par10 = defaultvalue;
                                break;
                        }
                    }
                    err.errcode = "1";
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }
        }
        catch (System.Exception e)
        {
            string msg = "packDefaultDeviceSettings|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devset;
    }

    /// <summary>
    /// Passes an empty status, so the status argument sent to the procedure is an empty string.
    /// </summary>
    public ub_DeviceSettings getDeviceSettings(string devicekeyid, string unitid, string commandname, string commandkey)
    {
        return getDeviceSettings(devicekeyid, unitid, commandname, commandkey, "");
    }

    /// <summary>
    /// An empty unitid reports 1011 and returns null without querying, while an empty devicekeyid
    /// is sent as 0. A status of "1" with an empty second table gives an empty settings object and
    /// code "0". Rows are packed by packDeviceSettings, and the final code is this method's err
    /// values, not the packer's.
    /// </summary>
    public ub_DeviceSettings getDeviceSettings(string devicekeyid, string unitid, string commandname, string commandkey, string status)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings dv = null;
        System.Data.DataRow dr = null;
        System.Data.DataSet ds = null;
        System.Data.DataTable dtb = null;

        string sqlstr = "";
        if (devicekeyid == "") devicekeyid = "0";
        if (unitid == "")
        {
            setErrorInfo("1011", "");
            return null;
        }
        try
        {
            sqlstr = "exec ubp2_getDeviceSettings " + devicekeyid + "," + unitid + ",'" + commandname + "','" + commandkey + "','" + status + "'";
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            if (ds != null && ds.Tables.Count >= 2)
            {
                if (ds.Tables[0].Rows.Count >= 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    if (dr[0].ToString() == "1")
                    {
                        err.errcode = "1";
                        dtb = ds.Tables[1];
                    }
                }
            }
            else
            {
                err.message = "System Error";
                err.errcode = "-9999";
            }

            if (dtb != null)
            {
                dv = new ub_DeviceSettings();

                if (dtb.Rows.Count > 0)
                {
                    dv = packDeviceSettings(dtb);
                }
                else
                {
                    err.errcode = "0";
                }
            }
            else
            {
                err.errcode = "-9999";
                err.message = "System Error";
            }
        }
        catch (System.Exception e)
        {
            string msg = "getDeviceSettings|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return dv;
    }

    /// <summary>
    /// Creates one command setting per row, with NULL key, status, item id and parameters turned
    /// into trimmed "" values, and places it by CommandName. A later row with the same name
    /// replaces an earlier one, except ICL, whose rows are all kept in order. SMSLST rows are
    /// routed by key 1 to 3.
    /// </summary>
    private ub_DeviceSettings packDeviceSettings(System.Data.DataTable dt)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devset = new ub_DeviceSettings();
        ub_CommandSetting cpi = new ub_CommandSetting();
        DataRow dr = null;

        try
        {
            System.Collections.ArrayList alicl = new System.Collections.ArrayList();
            if (dt != null)
            {
                devset = new ub_DeviceSettings();
                if (dt.Rows.Count > 0)
                {
                    int i;
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        dr = dt.Rows[i];
                        string cmdname = dr["CommandName"].ToString();
                        cpi = new ub_CommandSetting();
                        cpi.protoid = "0";
                        cpi.unitid = dr["FK_UnitID"].ToString().Trim();
                        cpi.commandname = cmdname;
                        cpi.commandkey = "";
                        if (dr["Key"] != System.DBNull.Value)
                            cpi.commandkey = dr["Key"].ToString().Trim();
                        cpi.cmdstatus = "";
                        if (dr["Status"] != System.DBNull.Value)
                            cpi.cmdstatus = dr["Status"].ToString().Trim();
                        cpi.cmditemid = "";
                        if (dr["FK_CommandItemID"] != System.DBNull.Value)
                            cpi.cmditemid = dr["FK_CommandItemID"].ToString().Trim();

                        cpi.par1 = "";
                        if (dr["Par1"] != System.DBNull.Value)
                            cpi.par1 = dr["Par1"].ToString().Trim();
                        cpi.par2 = "";
                        if (dr["Par2"] != System.DBNull.Value)
                            cpi.par2 = dr["Par2"].ToString().Trim();
                        cpi.par3 = "";
                        if (dr["Par3"] != System.DBNull.Value)
                            cpi.par3 = dr["Par3"].ToString().Trim();
                        cpi.par4 = "";
                        if (dr["Par4"] != System.DBNull.Value)
                            cpi.par4 = dr["Par4"].ToString().Trim();
                        cpi.par5 = "";
                        if (dr["Par5"] != System.DBNull.Value)
                            cpi.par5 = dr["Par5"].ToString().Trim();
                        cpi.par6 = "";
                        if (dr["Par6"] != System.DBNull.Value)
                            cpi.par6 = dr["Par6"].ToString().Trim();
                        cpi.par7 = "";
                        if (dr["Par7"] != System.DBNull.Value)
                            cpi.par7 = dr["Par7"].ToString().Trim();
                        cpi.par8 = "";
                        if (dr["Par8"] != System.DBNull.Value)
                            cpi.par8 = dr["Par8"].ToString().Trim();
                        cpi.par9 = "";
                        if (dr["Par9"] != System.DBNull.Value)
                            cpi.par9 = dr["Par9"].ToString().Trim();
                        cpi.par10 = "";
                        if (dr["Par10"] != System.DBNull.Value)
                            cpi.par10 = dr["Par10"].ToString().Trim();

                        switch (cmdname)
                        {
                            case "ICL":
                                alicl.Add(cpi);
                                break;
                            case "IGNEN":
                                devset.DriveNotify = cpi;
                                break;
                            case "IMPDET":
                                devset.ImpactParameter = cpi;
                                break;
                            case "IMPEN":
                                devset.ImpactNotify = cpi;
                                break;
                            case "POWER":
                                devset.PowerParameter = cpi;
                                break;
                            case "POWEREN":
                                devset.PowerNotify = cpi;
                                break;
                            case "OBDRPM":
                                devset.OBDParameterRPM = cpi;
                                break;
                            case "OBDECT":
                                devset.OBDParameterECT = cpi;
                                break;
                            case "OBDALRT":
                                devset.OBDNotify = cpi;
                                break;
                            case "SMSLST":
                                switch (cpi.commandkey)
                                {
                                    case "1":
                                        devset.OwnerPhone = cpi;
                                        break;
                                    case "2":
                                        devset.BackupPhone = cpi;
                                        break;
                                    case "3":
                                        devset.SubordinatePhone = cpi;
                                        break;
                                }
                                break;
                        }
                    }

                    // Guests is assigned only when at least one ICL row exists, and keeps the row
                    // order, which setICL and getICLGPCFG rely on.
                    int iclcount = alicl.Count;
                    if (iclcount > 0)
                    {
                        ub_CommandSetting[] icl = new ub_CommandSetting[iclcount];
                        for (int idx = 0; idx < iclcount; idx++)
                            icl[idx] = (ub_CommandSetting)alicl[idx];
                        devset.Guests = icl;
                    }
                    err.errcode = "1";
                }
                else
                {
                    err.errcode = "0";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "packDeviceSettings|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devset;
    }

    /// <summary>
    /// Fills in the durations and the battery threshold before building the command. Each duration
    /// is "15" unless the protocol's default POWER settings supply par2, par4 or par6. An empty
    /// battery voltage takes the default par5, or else the literal "3600".
    /// </summary>
    public ub_DeviceSettings setPowerParameters(string proto, string unitid, string userid,
                                                string powerlowvolt, string powerlostvolt, string batterylowvolt)
    {
        string powerlowdur = "15";
        string powerlostdur = "15";
        string batterylowdur = "15";

        ub_DeviceSettings devset = getDefaultDeviceSettings(proto, "POWER");
        if (devset != null)
        {
            if (devset.PowerParameter != null)
            {
                if ((devset.PowerParameter.par2 != null) && (devset.PowerParameter.par2 != ""))
                    powerlowdur = devset.PowerParameter.par2;

                if ((devset.PowerParameter.par4 != null) && (devset.PowerParameter.par4 != ""))
                    powerlostdur = devset.PowerParameter.par4;

                if ((devset.PowerParameter.par6 != null) && (devset.PowerParameter.par6 != ""))
                    batterylowdur = devset.PowerParameter.par6;

                if (batterylowvolt == "")
                {
                    if ((devset.PowerParameter.par5 != null) && (devset.PowerParameter.par5 != ""))
                        batterylowvolt = devset.PowerParameter.par5;
                    else
                        batterylowvolt = "3600";
                }

            }
        }

        return setPowerParameters(proto, unitid, userid,
                                    powerlowvolt, powerlostvolt, batterylowvolt,
                                    powerlowdur, powerlostdur, batterylowdur);
    }


    /// <summary>
    /// Empty unitid reports 1011. The AT command interleaves thresholds and durations, so
    /// 11500/10500/3600 volts with 15-minute durations give "AT$POWER=11500,15,10500,15,3600,15".
    /// The stored parameters are passed in that same interleaved order, so the stored Par1 to Par6
    /// mirror the command's six fields.
    /// </summary>
    public ub_DeviceSettings setPowerParameters(string proto, string unitid, string userid,
                                    string powerlowvolt, string powerlostvolt, string batterylowvolt,
                                    string powerlowdur, string powerlostdur, string batterylowdur)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;

        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string jobname = g_cmdjobs.getJobName(ubc_cmdjob.cmdPOWER);
            string jobnote = "Set POWER Parameters";
            // A wait of "0" makes uploadDeviceSetting use the overloads that apply the default
            // 1440 minutes.
            string waitmin = "0";
            string par1 = "POWER";//command name
            string par2 = "";//command key

            string par3 = powerlowvolt;
            string par4 = powerlostvolt;
            string par5 = batterylowvolt;
            string par6 = powerlowdur;
            string par7 = powerlostdur;
            string par8 = batterylowdur;

            string atcommand = "AT$POWER=" + par3 + "," + par6 + "," + par4 + "," + par7 + "," + par5 + "," + par8;
            string par9 = ""; string par10 = ""; string par11 = ""; string par12 = "";
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par6, par4, par7, par5, par8, par9, par10, par11, par12);

            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setPowerParameters|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// poweronen defaults to "1" and action to "3", unless the protocol's POWEREN defaults supply
    /// par2 and par3.
    /// </summary>
    public ub_DeviceSettings setPowerNotify(string proto, string unitid, string userid, string option)
    {
        string poweronen = "1";
        string action = "3";

        ub_DeviceSettings devset = getDefaultDeviceSettings(proto, "POWEREN");
        if (devset != null)
        {
            if (devset.PowerNotify != null)
            {
                if ((devset.PowerNotify.par2 != null) && (devset.PowerNotify.par2 != ""))
                    poweronen = devset.PowerNotify.par2;

                if ((devset.PowerNotify.par3 != null) && (devset.PowerNotify.par3 != ""))
                    action = devset.PowerNotify.par3;
            }
        }
        return setPowerNotify(proto, unitid, userid, option, poweronen, action);
    }

    /// <summary>
    /// Job names end in _ENABLE for option "1" and _DISABLE for any other value. The command is
    /// "AT$POWEREN=&lt;option&gt;,&lt;poweronen&gt;,&lt;action&gt;", and uploadDeviceSetting also
    /// queues AT$BBCTRL for it. If the upload returns null or has no PowerNotify, the dereference
    /// below throws, and the method returns null with -19999.
    /// </summary>
    public ub_DeviceSettings setPowerNotify(string proto, string unitid, string userid, string option, string poweronen, string action)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string jobname = g_cmdjobs.getJobName(ubc_cmdjob.cmdPOWEREN);
            if (option == "1")
                jobname += "_ENABLE";
            else
                jobname += "_DISABLE";

            string jobnote = "Set POWER Notify";
            string waitmin = "0";
            string par1 = "POWEREN";//command name
            string par2 = "";//command key

            string par3 = option; //poweren
            string par4 = poweronen;//poweronen
            string par5 = action;//action
            string par6 = "0";
            string par7 = "";
            string par8 = "";
            string par9 = "";
            string par10 = "";
            string par11 = "";
            string par12 = "";
            string atcommand = "AT$POWEREN=" + par3 + "," + par4 + "," + par5;
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            if (devSettings.PowerNotify.cmditemid != "")
            {
                setRemoteNotification(unitid, userid, par1, option,
                    devSettings.PowerNotify.cmditemid);
            }
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setPowerNotify|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// Sends "AT$IMPDET=&lt;threshold&gt;" under the fixed job name IMPDET, and stores the
    /// threshold as the only parameter. Empty unitid reports 1011.
    /// </summary>
    public ub_DeviceSettings setImpactParameters(string unitid, string userid, string impthreshold)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string jobname = "IMPDET";
            string jobnote = "Set Impact Parameters";
            string waitmin = "0";
            string par1 = "IMPDET";//command name
            string par2 = "";//command key
            string par3 = impthreshold;
            string par4 = "";
            string par5 = "";
            string par6 = "";
            string par7 = "";
            string par8 = "";
            string par9 = "";
            string par10 = "";
            string par11 = "";
            string par12 = "";
            string atcommand = "AT$IMPDET=" + par3;
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setImpactParameters|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// The action defaults to "3" unless the protocol's IMPEN defaults supply par2.
    /// </summary>
    public ub_DeviceSettings setImpactNotify(string proto, string unitid, string userid, string option)
    {
        string action = "3";

        ub_DeviceSettings devset = getDefaultDeviceSettings(proto, "IMPEN");
        if (devset != null)
        {
            if ((devset.ImpactNotify != null) && (devset.ImpactNotify.par2 != null) && (devset.ImpactNotify.par2 != ""))
                action = devset.ImpactNotify.par2;
        }
        return setImpactNotify(proto, unitid, userid, option, action);
    }

    /// <summary>
    /// Job names follow the option the same way as setPowerNotify. The device gets
    /// "AT$IMPEN=&lt;option&gt;,&lt;action&gt;", and those two values are stored as the first two
    /// parameters.
    /// </summary>
    public ub_DeviceSettings setImpactNotify(string proto, string unitid, string userid, string option, string action)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string jobname = "IMPEN";
            if (option == "1")
                jobname += "_ENABLE";
            else
                jobname += "_DISABLE";
            string jobnote = "Set Impact Notify";
            string waitmin = "0";
            string par1 = "IMPEN";//command name
            string par2 = "";//command key
            string par3 = option;
            string par4 = action;
            string par5 = "";
            string par6 = "";
            string par7 = "";
            string par8 = "";
            string par9 = "";
            string par10 = "";
            string par11 = "";
            string par12 = "";
            string atcommand = "AT$IMPEN=" + par3 + "," + par4;
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            if (devSettings.ImpactNotify.cmditemid != "")
            {
                setRemoteNotification(unitid, userid, par1, option,
                    devSettings.ImpactNotify.cmditemid);

            }
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setImpactNotify|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// The action defaults to "3" unless the protocol's IGNEN defaults supply par2.
    /// </summary>
    public ub_DeviceSettings setDriveNotify(string proto, string unitid, string userid, string option)
    {
        string action = "3";
        ub_DeviceSettings devset = getDefaultDeviceSettings(proto, "IGNEN");
        if (devset != null)
        {
            if ((devset.DriveNotify != null) && (devset.DriveNotify.par2 != null) && (devset.DriveNotify.par2 != ""))
                action = devset.DriveNotify.par2;
        }
        return setDriveNotify(proto, unitid, userid, option, action);
    }

    /// <summary>
    /// Sends "AT$IGNEN=&lt;option&gt;,&lt;action&gt;" with a job name ending in _ENABLE or
    /// _DISABLE. Empty unitid reports 1011, and a null upload result throws below and ends as
    /// -19999.
    /// </summary>
    public ub_DeviceSettings setDriveNotify(string proto, string unitid, string userid, string option, string action)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string jobname = "IGNEN";
            if (option == "1")
                jobname += "_ENABLE";
            else
                jobname += "_DISABLE";

            string jobnote = "Set Drive Notify";
            string waitmin = "0";
            string par1 = "IGNEN";
            string par2 = "";//command key
            string par3 = option;
            string par4 = action;
            string par5 = "";
            string par6 = "";
            string par7 = "";
            string par8 = "";
            string par9 = "";
            string par10 = "";
            string par11 = "";
            string par12 = "";
            string atcommand = "AT$IGNEN=" + par3 + "," + par4;
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            if (devSettings.DriveNotify.cmditemid != "")
            {
                setRemoteNotification(unitid, userid, "IGNEN", option,
                    devSettings.DriveNotify.cmditemid);
            }
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setDriveNotify|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// obditem is matched case-insensitively. "RPM" builds
    /// "AT$OBDRPM=&lt;threshold&gt;,&lt;duration&gt;" under the job name OBDRPM, and "ECT" builds
    /// the same shape under OBDECT. The threshold and duration are stored as the first two
    /// parameters.
    /// </summary>
    public ub_DeviceSettings setOBDParameters(string proto, string obditem, string unitid, string userid,
                                              string threshold, string duration)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        ub_DeviceSettings dvs = null;
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string jobname, jobnote, waitmin, par1, par2, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12;
            string atcommand;

            jobname = ""; jobnote = ""; waitmin = "0";
            par1 = ""; par2 = ""; par3 = ""; par4 = ""; par5 = ""; par6 = ""; par7 = ""; par8 = ""; par9 = ""; par10 = ""; par11 = ""; par12 = ""; atcommand = "";

            par3 = threshold;
            par4 = duration;

            // These job and command names match the CommandName values the packers use, so the
            // stored setting lands in OBDParameterRPM or OBDParameterECT when read back.
            switch (obditem.ToUpper())
            {
                case "RPM":
                    jobname = "OBDRPM";
                    jobnote = "Set OBDPRM threshold";
                    par1 = "OBDRPM";
                    atcommand = "AT$OBDRPM=";
                    dvs = getDefaultDeviceSettings(proto, "OBDRPM");
                    if (dvs != null && dvs.OBDParameterRPM != null && dvs.OBDParameterRPM.par2 != null && dvs.OBDParameterRPM.par2 != "")
                        duration = dvs.OBDParameterRPM.par2;
                    break;
                case "ECT":
                    jobname = "OBDECT";
                    jobnote = "Set OBDECT threshold";
                    par1 = "OBDECT";
                    atcommand = "AT$OBDECT=";
                    dvs = getDefaultDeviceSettings(proto, "OBDECT");
                    if (dvs != null && dvs.OBDParameterECT != null && dvs.OBDParameterECT.par2 != null && dvs.OBDParameterECT.par2 != "")
                        duration = dvs.OBDParameterECT.par2;
                    break;

            }
            atcommand += par3 + "," + par4;
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setOBDParameters|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// The action defaults to "3" unless the protocol's OBDALRT defaults supply par2.
    /// </summary>
    public ub_DeviceSettings setOBDNotify(string proto, string unitid, string userid, string option)
    {
        string action = "3";
        ub_DeviceSettings devset = getDefaultDeviceSettings(proto, "OBDALRT");
        if (devset != null)
        {
            if ((devset.OBDNotify != null) && (devset.OBDNotify.par2 != null) && (devset.OBDNotify.par2 != ""))
                action = devset.OBDNotify.par2;
        }
        return setOBDNotify(proto, unitid, userid, option, action);
    }

    /// <summary>
    /// Sends "AT$OBDALRT=&lt;option&gt;,&lt;action&gt;" with a job name ending in _ENABLE for
    /// option "1" and _DISABLE otherwise. Empty unitid reports 1011.
    /// </summary>
    public ub_DeviceSettings setOBDNotify(string proto, string unitid, string userid, string option, string action)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string jobname = "OBDALRT";
            if (option == "1")
                jobname += "_ENABLE";
            else
                jobname += "_DISABLE";

            string jobnote = "Set OBD Notify";
            string waitmin = "0";
            string par1 = "OBDALRT";
            string par2 = "";//command key
            string par3 = option;
            string par4 = action;
            string par5 = "";
            string par6 = "";
            string par7 = "";
            string par8 = "";
            string par9 = "";
            string par10 = "";
            string par11 = "";
            string par12 = "";
            string atcommand = "AT$OBDALRT=" + par3 + "," + par4;
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            if (devSettings.OBDNotify.cmditemid != "")
            {
                setRemoteNotification(unitid, userid, "IGNEN", option,
                            devSettings.OBDNotify.cmditemid);
            }
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setOBDNotify|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// The role picks the list key and two flags: Primary gives key 1 with flags 1,0, Backup gives
    /// key 2 with flags 1,0, and Subordinate gives key 3 with flags 0,1. Any other role reports
    /// 1011. An empty phone is sent as "0". Empty unitid or userid also reports 1011.
    /// </summary>
    public ub_DeviceSettings setSMSLST(string proto, string unitid, string userid, ubc_smslstRole role, string phone)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        if ((unitid == "") || (userid == "")) { setErrorInfo("1011", ""); return null; }
        if (phone == "") { phone = "0"; }
        try
        {
            string jobname = "", jobnote = "", par1 = "", par2 = "", par3 = "", par4 = "";
            string waitmin = "0";
            par1 = "SMSLST";
            string par5 = "";
            string par6 = "";
            string par7 = "";
            switch (role)
            {
                case ubc_smslstRole.Primary:
                    jobname = "SMSLST,1";
                    jobnote = "Set Primary Phone";
                    par2 = "1";
                    par5 = "1";
                    par6 = "0";
                    break;
                case ubc_smslstRole.Backup:
                    jobname = "SMSLST,2";
                    jobnote = "Set Backup Phone";
                    par2 = "2";
                    par5 = "1";
                    par6 = "0";
                    break;
                case ubc_smslstRole.Subordinate:
                    jobname = "SMSLST,3";
                    jobnote = "Set Subordinate Phone";
                    par2 = "3";
                    par5 = "0";
                    par6 = "1";
                    break;
                default:
                    setErrorInfo("1011", "");
                    return null;

            }

            // Shifts the two flags into par4 and par5 and clears par6, so the stored parameters
            // are phone, flag, flag. Only the AT command loses the dashes: Backup with "555-0100"
            // sends "AT$SMSLST=2,5550100,1,0".
            par3 = phone;
            par4 = par5;
            par5 = par6;
            par6 = "";
            string par8 = "";
            string par9 = "";
            string par10 = "";
            string par11 = "";
            string par12 = "";
            string atcommand = phone.Replace("-", "");
            atcommand = "AT$SMSLST=" + par2 + "," + atcommand + "," + par4 + "," + par5;
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setSMSLST|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }

        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }
    /// <summary>
    /// The default group string "1,0" becomes the second and third stored parameters. Its second
    /// value is the one getICLGPCFG reads as on or off.
    /// </summary>
    public ub_DeviceSettings setICL(string proto, string unitid, string userid, string iclindex, string phone)
    {
        string iclgp = "1,0";
        return setICL(proto, unitid, userid, iclindex, phone, iclgp);
    }
    /// <summary>
    /// Requires unitid, userid, and either an index or a real phone. A given index with no phone
    /// writes "0", which later counts that slot as free. Without an index, it picks the lowest free
    /// slot from 1 to 3 among the stored ICL rows, or "1" when none exist. An unparseable stored
    /// key or status throws and ends as -19999.
    /// </summary>
    public ub_DeviceSettings setICL(string proto, string unitid, string userid, string iclindex, string phone, string iclgp)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings devSettings = null;
        if ((unitid == "") || (userid == "")) { setErrorInfo("1011", ""); return null; }
        if ((iclindex == "") && (phone == "")) { setErrorInfo("1011", ""); return null; }
        if ((iclindex == "") && (phone == "0")) { setErrorInfo("1011", ""); return null; }
        if ((iclindex != "") && (phone == "")) { phone = "0"; }
        // Four entries so that slot keys 1 to 3 index the array directly, with index 0 unused.
        // Unset entries start false, meaning free.
        bool[] iclmask = new bool[3 + 1];
        try
        {
            if (iclindex == "" && phone != "")
            {
                ub_DeviceSettings devset = getDeviceSettings("", unitid, "ICL", "", ""); // get all ICL key
                int guestscount = 0;
                if (devset != null && devset.Guests != null)
                    guestscount = devset.Guests.Length;

                // Stays "3" when slots 1 to 3 are all taken, so the newest entry overwrites slot
                // 3.
                iclindex = "3"; //try 3
                if (guestscount > 0)
                {
                    ub_CommandSetting icls;
                    for (int i = 0; i < guestscount; i++)
                    {
                        icls = devset.Guests[i];
                        if ((icls.commandkey != "") && (int.Parse(icls.commandkey) <= 3))
                        {
                            // The stored phone is par1. A value of one character or less, such as
                            // the "0" written when a slot is cleared, marks the slot free. A
                            // longer phone marks it taken only when its command status is zero or
                            // more. For example, slot 1 holds a phone with status 1, slot 2 holds
                            // "0" and slot 3 holds a phone, so the result is index 2.
                            if (icls.par1.Length <= 1)
                                iclmask[int.Parse(icls.commandkey)] = false;
                            else
                            {
                                if (int.Parse(icls.cmdstatus) >= 0)
                                    iclmask[int.Parse(icls.commandkey)] = true;
                                else
                                    iclmask[int.Parse(icls.commandkey)] = false;
                            }
                        }
                    }

                    for (int j = 1; j <= 3; j++)
                    {
                        if (iclmask[j] == false)
                        {
                            iclindex = j.ToString();
                            break;
                        }
                    }

                }
                else
                    iclindex = "1";
            }

            string jobname = "ICL,"+iclindex;
            string jobnote = "set ICL Phone";
            string waitmin = "0";
            string par1 = "ICL";
            string par2 = iclindex;

            string par3 = phone;

            string par4 = "";
            string par5 = "";
            string par6 = "";
            string par7 = "";
            string par8 = "";
            string par9 = "";
            string par10 = "";
            string par11 = "";
            string par12 = "";

            // Dashes are removed for the device command only. The stored parameter keeps the phone
            // as entered.
            string phone2 = phone.Replace("-", "");
            string atcommand = "AT$ICL=" + iclindex + "," + phone2;

            char[] delimiterChars = { ',' };
            string[] clgp = { "1", "0" };

            // The group string is split on commas: the first part goes to par4 and the second to
            // par5, which uploadDeviceSetting stores as Par2 and Par3. A single value leaves par5
            // empty.
            if (iclgp != null)
            {
                clgp = iclgp.Split(delimiterChars);
                if (clgp.Length >= 1)
                    par4 = clgp[0];
                if (clgp.Length >= 2)
                    par5 = clgp[1];

            }
            devSettings = uploadDeviceSetting(unitid, userid, jobname, jobnote, par1, par2, atcommand, waitmin, par3, par4, par5, par6, par7, par8, par9, par10, par11, par12);
            err = getErrInfo();
        }
        catch (System.Exception e)
        {
            string msg = "setICL|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }

        setErrorInfo(err.errcode, err.message);
        return devSettings;
    }

    /// <summary>
    /// Creates a job with a 1-minute wait holding one AT$VERSION item, and returns the job id with
    /// that item's id. If job creation fails, the code stays "", and a created job whose item fails
    /// comes back without items. Empty unitid reports 1011 and returns null.
    /// </summary>
    public ub_CommandJob tryDeviceConnection(string unitid, string userid)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_CommandJob uci = new ub_CommandJob();
        err.errcode = "";
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string cmdjobid = "";
            string cmdItemid = "";
            string waitmin = "1";

            cmdjobid = addCommandJob(unitid, userid, "tryDeviceConnection",
                                            "Try Device Connection", waitmin);
            if (cmdjobid != "")
            {
                uci = new ub_CommandJob();
                uci.jobid = cmdjobid;

                ub_CommandItem[] uitems = new ub_CommandItem[1];
                string cmdItemid1 = "1";
                string commandname1 = "getVersion";
                string commandstr1 = "AT$VERSION";
                cmdItemid = addCommandItem(cmdjobid, userid, cmdItemid1, commandname1, commandstr1, waitmin);
                if (cmdItemid != "")
                {
                    uitems[0] = new ub_CommandItem();
                    uitems[0].commandid = cmdItemid;
                    uci.commanditems = uitems;
                    err.errcode = "1";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "tryDeviceConnection|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return uci;
    }

    /// <summary>
    /// Queues the raw command as item 1 with a 2-minute wait, and a SAVE item as item 2 when
    /// sendsave is true. The returned item list holds only the last item created, so with sendsave
    /// it carries the SAVE item's id. If the SAVE item fails, no items are returned and the code
    /// stays "".
    /// </summary>
    public ub_CommandJob sendATCommand(string unitid, string userid, string commandstr, bool sendsave)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_CommandJob uci = new ub_CommandJob();
        err.errcode = "";
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string cmdjobid = "";
            string cmdItemid = "";
            string waitmin = "2";

            cmdjobid = addCommandJob(unitid, userid, "sendATCommand",
                                            "Send Device AT Command", waitmin);
            if (cmdjobid != "")
            {
                uci = new ub_CommandJob();
                uci.jobid = cmdjobid;

                ub_CommandItem[] uitems = new ub_CommandItem[1];
                string cmdItemid1 = "1";
                string commandname1 = "atcommand";
                string commandstr1 = commandstr;
                cmdItemid = addCommandItem(cmdjobid, userid, cmdItemid1, commandname1, commandstr1, waitmin);
                if (cmdItemid != "")
                {
                    if (sendsave == true)
                    {
                        cmdItemid1 = "2";
                        commandname1 = "SAVE atcommand";
                        commandstr1 = "SAVE";
                        cmdItemid = addCommandItem(cmdjobid, userid, cmdItemid1, commandname1, commandstr1, waitmin);
                    }
                }

                if (cmdItemid != "")
                {
                    uitems[0] = new ub_CommandItem();
                    uitems[0].commandid = cmdItemid;
                    uci.commanditems = uitems;
                    err.errcode = "1";
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "sendATCommand|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return uci;
    }

    public ub_CommandJob getCommandJobInfo(string unitid, string pkjobid, string jobname)
    {
        //note: exec ubp2_getCommandJobInfo <unitid>,<pkjobid>,<jobname>
        ub_ErrorInfo err = new ub_ErrorInfo();
        // The job is accepted only when its name equals the requested name, ignoring case and
        // surrounding spaces. Items from the optional third table are attached. The stored code is
        // the status cell, or 1013 when no matching job was found.
        ub_CommandJob uci = new ub_CommandJob();
        err.errcode = "";
        System.Data.DataSet ds = null;
        System.Data.DataRow dr = null;
        System.Data.DataTable dtb = null;

        // An empty job id becomes 0 so that the unquoted argument list stays well formed, which
        // lets callers look a job up by unit and name alone.
        if (pkjobid == "") pkjobid = "0";
        if (unitid == "") { setErrorInfo("1011", ""); return null; }
        try
        {
            string sqlstr = "exec ubp2_getCommandJobInfo " + unitid + "," + pkjobid + ",'" + jobname + "'";
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            if (ds != null && ds.Tables.Count >= 2)
            {
                if (ds.Tables[0].Rows.Count >= 0)
                {
                    dr = ds.Tables[0].Rows[0];

                    err.errcode = dr[0].ToString();
                    if (dr[0].ToString() == "1")
                    {
                        dtb = ds.Tables[1];
                        ub_CommandJob tbm = packCommandJobInfo(dtb);
                        if (tbm != null && tbm.jobname.ToLower().Trim() == jobname.ToLower().Trim())
                        {
                            uci = tbm;
                            if (ds.Tables.Count >= 3)
                                dtb = ds.Tables[2];
                            else
                                dtb = null;

                            if (dtb != null)
                            {
                                ub_CommandItem[] items = packCommandItems(dtb);
                                uci.commanditems = items;
                            }
                        }
                    }
                }
            }
            // A missing or non-matching job returns null rather than an empty object, which is
            // what cancelUploadJob tests for. A null jobname throws in the comparison instead, and
            // the catch returns the empty job object with -19999.
            if (uci.jobid == null)
            {

                setErrorInfo("1013", "");
                return null;
            }
        }
        catch (System.Exception e)
        {
            string msg = "getCommandJobInfo|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return uci;
    }

    /// <summary>
    /// Reads only the first row. An empty table gives null, which getCommandJobInfo treats as no
    /// match.
    /// </summary>
    private ub_CommandJob packCommandJobInfo(System.Data.DataTable dt)
    {
        ub_CommandJob uci = null;
        System.Data.DataRow dr = null;

        if (dt.Rows.Count > 0)
        {
            uci = new ub_CommandJob();
            dr = dt.Rows[0];
            uci.jobid = dr["PK_JobID"].ToString();
            uci.jobname = dr["JobName"].ToString();
            uci.jobstatus = dr["JobStatus"].ToString();
            uci.jobsuccess = dr["JobSuccess"].ToString();
            uci.unitid = dr["FK_UnitID"].ToString();
            uci.userid = dr["FK_UserID"].ToString();
            uci.utc_close = dr["UTC_Close"].ToString();
            uci.utc_create = dr["UTC_Create"].ToString();
            uci.utc_expired = dr["UTC_Expired"].ToString();
            uci.sendchannel = dr["Channel_Send"].ToString();

        }
        return uci;
    }
    /// <summary>
    /// Returns one item per row in table order. An empty table gives a zero-length array, never
    /// null.
    /// </summary>
    private ub_CommandItem[] packCommandItems(System.Data.DataTable dt)
    {
        ub_CommandItem[] uci = null;
        uci = new ub_CommandItem[dt.Rows.Count];
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            System.Data.DataRow dr = dt.Rows[i];
            uci[i] = new ub_CommandItem();
            uci[i].commandid = dr["PK_CommandItemID"].ToString();
            uci[i].commandseq = dr["CommandSeq"].ToString();
            uci[i].commandname = dr["CommandName"].ToString();
            uci[i].content = dr["Content"].ToString();
            uci[i].tempoutid = dr["TempOutID"].ToString();
            uci[i].historyoutid = dr["HistoryOutID"].ToString();
            uci[i].utc_create = dr["UTC_Create"].ToString();
            uci[i].utc_send = dr["UTC_Send"].ToString();
            uci[i].utc_expired = dr["UTC_Expired"].ToString();
            uci[i].utc_close = dr["UTC_Close"].ToString();
            uci[i].success = dr["Success"].ToString();
            uci[i].status = dr["Status"].ToString();
        }
        return uci;
    }
    /// <summary>
    /// Runs the device-setting steps in a fixed order. It creates a job, adds the AT command as
    /// item 1, and stores the parameters against that item id. It then adds AT$BBCTRL for POWEREN
    /// or AT$ICLGPCFG for ICL, and finally a "SAVE &lt;command&gt;" item. Sequence numbers follow
    /// that order. Returns null when unitid is empty or no item was created.
    /// </summary>
    private ub_DeviceSettings uploadDeviceSetting(string unitid, string userid, string jobname, string jobnote,
        string cmdname, string cmdkey, string cmdstr, string waitmin,
        string par1, string par2, string par3, string par4, string par5, string par6,
        string par7, string par8, string par9, string par10)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        ub_DeviceSettings uds = null;
        System.Data.DataRow dr = null;
        System.Data.DataSet ds = null;
        System.Data.DataTable dtb = null;
        string sqlstr = "";
        if (unitid == "")
        {
            setErrorInfo("1011", "");
            return null;
        }
        try
        {
            string devicekeyid = "0";
            string jobid = "";
            string itemid = "";
            int idx = 0;

            // A wait of zero or less selects the overloads with the 1440-minute default. Every
            // caller in this class passes "0". short.Parse throws on non-numeric text.
            if (short.Parse(waitmin) > 0)
            {
                jobid = addCommandJob(unitid, userid, jobname, jobnote, waitmin);
            }
            else
            {
                jobid = addCommandJob(unitid, userid, jobname, jobnote);
            }
            if (jobid != "")
            {
                idx = idx + 1;
                if (short.Parse(waitmin) > 0)
                {
                    itemid = addCommandItem(jobid, userid, idx.ToString(), cmdname, cmdstr, waitmin);
                }
                else
                {
                    itemid = addCommandItem(jobid, userid, idx.ToString(), cmdname, cmdstr);
                }
            }
            if (itemid != "")
            {
                // set settings
                sqlstr = "exec ubp2_setDeviceSetting 0,@unitid,@cmdname,@cmdkey,@par1,@par2,@par3,@par4,@par5,@par6,@par7,@par8,@par9,@par10,''," + devicekeyid + "," + itemid;
                ds = g_dbu.getDataSet(sqlstr, g_sqlcon, sqlParam("@unitid", unitid), sqlParam("@cmdname", cmdname), sqlParam("@cmdkey", cmdkey), sqlParam("@par1", par1), sqlParam("@par2", par2), sqlParam("@par3", par3), sqlParam("@par4", par4), sqlParam("@par5", par5), sqlParam("@par6", par6), sqlParam("@par7", par7), sqlParam("@par8", par8), sqlParam("@par9", par9), sqlParam("@par10", par10));

                if (ds != null && ds.Tables.Count >= 2)
                {
                    if (ds.Tables[0].Rows.Count >= 0)
                    {
                        dr = ds.Tables[0].Rows[0];
                        if (dr[0].ToString() == "1")
                        {
                            err.errcode = "1";
                            dtb = ds.Tables[1];
                            uds = packDeviceSettings(dtb);
                        }
                    }
                }
                else
                {
                    err.message = "System Error";
                    err.errcode = "-9999";
                }

                // If storing the settings did not produce "1", uds is still null here. This check
                // then throws for POWEREN and ICL and ends as -19999, while the command items
                // already added stay in place.
                if (cmdname == "POWEREN" && uds.PowerNotify.cmditemid != "")
                {
                    idx = idx + 1;
                    if (short.Parse(waitmin) > 0)
                    {
                        // par1 here is the POWEREN option passed by setPowerNotify, so enabling
                        // sends "AT$BBCTRL=1".
                        addCommandItem(jobid, userid, idx.ToString(), "BBCTRL", "AT$BBCTRL=" + par1, waitmin);
                    }
                    else
                    {
                        addCommandItem(jobid, userid, idx.ToString(), "BBCTRL", "AT$BBCTRL=" + par1);
                    }
                }

                if (cmdname == "ICL" && itemid != "")
                {

                    ub_CommandSetting[] guests = null;
                    if (uds.Guests != null)
                    {
                        guests = uds.Guests;
                        // The group mask is built from every stored guest slot after the new ICL
                        // value has been saved, so the item reflects all current slots rather than
                        // just the one changed.
                        string icltmpcfg = getICLGPCFG(guests);
                        if ( icltmpcfg != "")
                        {
                            cmdstr = "AT$ICLGPCFG=" + icltmpcfg;
                        }
                        idx = idx + 1;
                        if (short.Parse(waitmin) > 0)
                        {
                            addCommandItem(jobid, userid, idx.ToString(), "ICLGPCFG", cmdstr, waitmin);
                        }
                        else
                        {
                            addCommandItem(jobid, userid, idx.ToString(), "ICLGPCFG", cmdstr);
                        }
                    }
                }

                // SAVE is always added last, after any extra items, so that the device stores
                // everything sent before it.
                idx = idx + 1;
                if (short.Parse(waitmin) > 0)
                {
                    addCommandItem(jobid, userid, idx.ToString(), "SAVE " + cmdname, "SAVE", waitmin);
                }
                else
                {
                    addCommandItem(jobid, userid, idx.ToString(), "SAVE " + cmdname, "SAVE");
                }
            }
        }
        catch (System.Exception e)
        {
            string msg = "uploadDeviceSetting|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return uds;
    }
    /// <summary>
    /// Uses a 1440-minute wait, which is what the zero-wait paths in uploadDeviceSetting rely on.
    /// </summary>
    private string addCommandJob(string unitid, string userid, string jobname, string jobnote)
    {
        short waitpoint = 1440;
        string waitmin = waitpoint.ToString();
        return addCommandJob(unitid, userid, jobname, jobnote, waitmin);
    }
    /// <summary>
    /// Appends 1 as the last argument and returns the new PK_JobID, or "" when the status cell is
    /// not "1" or the call fails. The status cell becomes the stored code.
    /// </summary>
    private string addCommandJob(string unitid, string userid, string jobname, string jobnote, string waitmin)
    {
        ub_ErrorInfo err = new ub_ErrorInfo();
        string jobid = "";
        string sqlstr = "";
        System.Data.DataSet ds = null;
        System.Data.DataRow dr = null;
        try
        {
            sqlstr = "exec ubp2_addCommandJob " + unitid + "," + userid + ",'" + jobname + "','" + jobnote + "'," + waitmin + ",1";

            ds = g_dbu.getDataSet(sqlstr, g_sqlcon);
            if (ds != null && ds.Tables.Count >= 2)
                if (ds.Tables[0].Rows.Count >= 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    err.errcode = dr[0].ToString();
                    if (dr[0].ToString() == "1")
                    {
                        dr = ds.Tables[1].Rows[0];
                        jobid = dr["PK_JobID"].ToString();
                    }
                }
        }
        catch (System.Exception e)
        {
            string msg = "addCommandJob|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return jobid;
    }
    /// <summary>
    /// Uses the same 1440-minute default as the four-argument addCommandJob.
    /// </summary>
    private string addCommandItem(string cmdjobid, string userid, string seq, string cname, string commandstr)
    {
        short waitpoint = 1440;
        string waitmin = waitpoint.ToString();
        return addCommandItem(cmdjobid, userid, seq, cname, commandstr, waitmin);
    }

    /// <summary>
    /// Sends the item values as parameters and 1 as the final argument. Returns PK_CommandItemID,
    /// or "" when the status is not "1". Callers treat "" as failure and stop adding further items.
    /// </summary>
    private string addCommandItem(string cmdjobid, string userid, string seq, string cname, string commandstr, string waitmin)
    {

        ub_ErrorInfo err = new ub_ErrorInfo();
        string itemid = "";
        string sqlstr = "";
        System.Data.DataSet ds = null;
        System.Data.DataRow dr = null;
        try
        {

            sqlstr = "exec ubp2_addCommandItem @cmdjobid,@seq,@cname,@commandstr,@waitmin,1";
            ds = g_dbu.getDataSet(sqlstr, g_sqlcon, sqlParam("@cmdjobid", cmdjobid), sqlParam("@seq", seq), sqlParam("@cname", cname), sqlParam("@commandstr", commandstr), sqlParam("@waitmin", waitmin));
            if (ds != null && ds.Tables.Count >= 2)
                if (ds.Tables[0].Rows.Count >= 0)
                {
                    dr = ds.Tables[0].Rows[0];
                    err.errcode = dr[0].ToString();
                    if (dr[0].ToString() == "1")
                    {
                        dr = ds.Tables[1].Rows[0];
                        itemid = dr["PK_CommandItemID"].ToString();
                    }
                }
        }
        catch (System.Exception e)
        {
            string msg = "addCommandItem|";
            msg += e.ToString();
            g_logu.err(msg);
            err.errcode = "-19999";
            err.message = e.Message;
        }
        setErrorInfo(err.errcode, err.message);
        return itemid;
    }

    private string setRemoteNotification(string unitid, string userid, string cname, string option, string cmditemid)
    {
        return "";
    }
    private string getICLGPCFG(ub_CommandSetting[] guests)
    {
        string rstr = "";

        if (guests != null)
        {
            // One byte per slot, each holding 0 or 1, for up to eight guest slots.
            byte[] bits = new byte[8]; //8 bit, 8 guests
            for (int i = 0; i < bits.Length; i++)
                bits[i] = 0;

            string gpcfg = "254";
            string gpc = "0";

            for (int i = 0, size = guests.Length; i < size; i++)
            {
                if (guests[i].par3 != null)
                {
                    if (guests[i].par3 == "1") //on
                    {
                        // Slot keys are 1-based, so key k sets bits[k - 1].
                        int idx = int.Parse(guests[i].commandkey);
                        bits[idx - 1] = 1;
                    }
                }
            }

           int guestBits = 0; // one bit a guest: guest 1 is bit 0
           for (int i = 0; i < bits.Length; i++)
               guestBits |= bits[i] << i;
           // The mask is written as a decimal number, so all eight slots on gives 255.
           gpc = guestBits.ToString();
           rstr = gpcfg + "," + gpc;
        }
        return rstr;

    }
}

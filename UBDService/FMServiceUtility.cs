/*
 * Builds T-SQL commands for a fleet-tracking web service and runs them through the DBUtility in
 * g_dbu on the connection field g_sqlcon. It then turns the rows into arrays of service data
 * objects for units, events, trips and history series. Text values go into the SQL through
 * escapeSqlString, quoteSqlString or quoteSqlIdentifier, not as parameters. Methods that return a
 * SqlDataReader or DataSet leave the reading to the caller. The pack methods drain a reader into a
 * fixed-size buffer, call closeDBConnection on g_sqlcon and copy the filled slots into an array of
 * exact length. The reading and packing methods catch exceptions, log them through LogUtility with
 * the method name, and return a default or partly built result.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Web.Configuration;
using System.Web.Services;
using System.Configuration;
using FMS_Service;

/// <summary>
/// Holds one DBUtility, one LogUtility and the connection field g_sqlcon that every query method on
/// an instance shares. The pack methods close that connection once they have drained a reader.
/// </summary>
public class FMServiceUtility
{
    /// <summary>
    /// Passed to every g_dbu call except the one in getTripDataSet; it starts null, and the
    /// constructor does not assign it.
    /// </summary>
    public SqlConnection g_sqlcon = null;
    public DBUtility g_dbu = null;
    /// <summary>
    /// Receives every caught exception; each log line starts with a method name followed by a |
    /// separator.
    /// </summary>
    public LogUtility g_logu = null;
    public string g_servicekey;
    public SqlConnection g_fwrcon = null;

    /// <summary>
    /// Stores the DBUtility used for every query and creates the logger; g_sqlcon is not assigned
    /// here.
    /// </summary>
    public FMServiceUtility(DBUtility dbu)
	{
        g_dbu = dbu;
        g_logu = new LogUtility();
	}

    /// <summary>
    /// Runs on the garbage collector's finalizer thread, at a time the program does not choose, and
    /// closes g_sqlcon through g_dbu. The finally clears the field even when closing throws.
    /// </summary>
    ~FMServiceUtility()
    {
        try { g_dbu.closeDBConnection(g_sqlcon); }
        finally { g_sqlcon = null; }
    }

    /// <summary>
    /// Doubles every single quote so the value can sit inside a T-SQL string literal without ending
    /// it; for example, it's becomes it''s. A null value is passed through unchanged.
    /// </summary>
    private string escapeSqlString(string value)
    {
        if (value == null)
        {
            return value;
        }
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Wraps the escaped value in single quotes, so ab'c becomes 'ab''c'. A null value concatenates
    /// as an empty string, so null yields '' (an empty literal), not SQL NULL.
    /// </summary>
    private string quoteSqlString(string value)
    {
        return "'" + escapeSqlString(value) + "'";
    }

    /// <summary>
    /// Brackets a column name and doubles any closing bracket inside it, so a]b becomes [a]]b];
    /// null becomes [].
    /// </summary>
    private string quoteSqlIdentifier(string name)
    {
        return "[" + (name ?? "").Replace("]", "]]") + "]";
    }

    #region public information functions
    //cmd: GetLatestVersion
    public string getLatestVersion()
    {
        // Fallback returned when the reader is null, has no row, or reading throws.
        string rtstring = "1.0.1";
        string sql = "";
        sql = "exec FM_getProductVersion FMAndroid";

        // Runs the procedure with the literal argument FMAndroid and reads only the first column
        // of the first row.
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        try
        {
            // A null reader skips the read, and the fallback is returned after the connection is
            // closed.
            if (dr != null)
            {
                // The result of Read is not checked; with no row, the indexer below throws
                // InvalidOperationException, which lands in the catch and leaves the fallback in
                // place.
                dr.Read();
                rtstring = dr[0].ToString();
            }
            // Reached only on the success path; when an exception is caught, the connection is not
            // closed here.
            g_dbu.closeDBConnection(g_sqlcon);
        }
        catch (Exception ex)
        {
            string outstr = "getLatestVersion|";
            outstr = outstr + ex.ToString() + "|" + sql;
            g_logu.err(outstr);
        }
        return rtstring;
    }

    public string getObjectData(string fkunitid, string datafld)
    {
        string rtstring = "";
        string sql = "";
        // Selects the one column named by datafld for the given unit, bracketing the name and
        // quoting the unit id. With no matching row or an unknown column, the exception is logged
        // and the empty string is returned.
        sql = "select " + quoteSqlIdentifier(datafld) + " from unitinfo where fk_unitid=" + quoteSqlString(fkunitid);
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        try
        {
            if (dr != null)
            {
                dr.Read();
                // Indexed by the caller's datafld as given; the bracketed select returns a column
                // under that same name.
                rtstring = dr[datafld].ToString();
            }
            g_dbu.closeDBConnection(g_sqlcon);
        }
        catch (Exception ex)
        {
            string outstr = "getObjectData|";
            outstr = outstr + ex.ToString() + "|" + sql;
            g_logu.err(outstr);
        }
        return rtstring;
    }
    #endregion

    #region public time process functions

    public string convertLocalTime2GMT(string localdt, short timezone)
    {
        string sttimestr = "";
        // In a custom format the / is replaced by the current culture's date separator, so the
        // text can differ between servers with different cultures.
        sttimestr = convertLocalTime2GMT_DT(localdt, timezone).ToString("yyyy/MM/dd HH:mm:ss");
        return sttimestr;
    }

    /// <summary>
    /// Parses localdt with en-US rules and subtracts timezone minutes, so timezone is the local
    /// offset east of GMT in minutes. For example, 10:30 with timezone 480 gives 02:30, and with
    /// -300 it gives 15:30. Only this minute shift is applied; no DateTimeKind conversion takes
    /// place.
    /// </summary>
    public DateTime convertLocalTime2GMT_DT(string localdt, short timezone)
    {
        // Returned unchanged when parsing fails, so unreadable input yields the current UTC time
        // instead of an error.
        DateTime gmttime = DateTime.UtcNow;
        try
        {
            DateTime tmptime;
            // The en-US culture reads an ambiguous numeric date month first, whatever the server's
            // culture is.
            System.IFormatProvider culture = new System.Globalization.CultureInfo("en-US", false);
            tmptime = DateTime.Parse(localdt, culture);
            gmttime = tmptime.AddMinutes(-1 * timezone);
        }
        catch (Exception ex)
        {
            string outstr = "convertLocalTime2GMT|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return gmttime;
    }

    public string convert2DateTimeString(string localdt, string dtformat)
    {
        string sttimestr = "";
        System.IFormatProvider culture = System.Globalization.CultureInfo.CurrentCulture;
        // Parses with the server's current culture and reformats with dtformat. Nothing is caught,
        // so unparsable text throws FormatException and null throws ArgumentNullException to the
        // caller.
        sttimestr = DateTime.Parse(localdt, culture).ToString(dtformat);
        return sttimestr;
    }

    public string convert2DateTime(string localdt, string dtformat)
    {
        string sttimestr = "";
        System.IFormatProvider culture = System.Globalization.CultureInfo.CurrentCulture;
        // Same steps and result as convert2DateTimeString.
        sttimestr = DateTime.Parse(localdt, culture).ToString(dtformat);
        return sttimestr;
    }

    public string getHistoryDB(string sdtstr_gmt)
    {
        DateTime startdt_gmt = new DateTime();
        // Returned for an empty start string and for any start older than 1440 minutes (24 hours).
        // For example, a start 3 hours ago gives 1, and one 30 hours ago gives 2.
        string historydb = "2";
        // sdtstr_gmt must not be null, because calling Equals on null throws
        // NullReferenceException.
        if (!sdtstr_gmt.Equals(""))
        {
            // Offset 0 only parses the text with en-US rules. If parsing fails, the helper returns
            // the current UTC time, which is always inside the window, so unreadable input selects
            // 1.
            startdt_gmt = convertLocalTime2GMT_DT(sdtstr_gmt, 0);
            if (startdt_gmt > DateTime.UtcNow.AddMinutes(-1 * 1440))
            {
                historydb = "1";
            }
        }

        return historydb;
    }

    #endregion

    //cmd: OC_Login	
    public SqlDataReader getUserLogin(string username, string password)
    {
        // Defaults to 1 when the useMD5 app setting is absent. Only the exact text 1 selects the
        // MD5 branch; any other configured value falls through to the plain comparison.
        string useMD5 = "1";//md5
        if (ConfigurationManager.AppSettings["useMD5"] != null)
        {
            useMD5 = ConfigurationManager.AppSettings["useMD5"];
        }

        string sql = "";
        if (useMD5.Equals("1"))
        {
            // A row matches when the stored password equals the given text either as is or after
            // dbo.MD5. The inner join to Fleet means a user whose primary fleet row is missing
            // returns no row.
            sql = "select a.pk_userid,a.username,a.fk_primaryfleetid,b.fleetname from userinfo a Join Fleet b on a.fk_primaryfleetid=b.pk_fleetid where  a.username='" +
                   escapeSqlString(username) + "' and (a.password='" + escapeSqlString(password) + "' or a.password=dbo.MD5('" + escapeSqlString(password) + "') )";
        }
        else
        {
            sql = "select a.pk_userid,a.username,a.fk_primaryfleetid,b.fleetname from userinfo a Join Fleet b on a.fk_primaryfleetid=b.pk_fleetid where  a.username='" +
                  escapeSqlString(username) + "' and a.password='" + escapeSqlString(password) + "'";
        }
        // The reader is returned open; its rows carry pk_userid, username, fk_primaryfleetid and
        // fleetname.
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetAuthFunctionList
    public SqlDataReader getUserAuthFunctions(string pkuserid)
    {

        // The user id goes in as one quoted literal, and the reader is handed back unread for the
        // caller to consume.
        string sql = "exec FM_getUserAuthFunctions " + quoteSqlString(pkuserid);
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetUserAuthFleetList
    public SqlDataReader getUserFleets(string pkuserid)
    {

        // Runs FM_getUserAuthFleets for the user and returns the open reader.
        string sql = "exec FM_getUserAuthFleets " + quoteSqlString(pkuserid);
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetUserVehicleList
    public SqlDataReader getUserVehicles(string pkuserid)
    {
        // Same procedure and argument as getUserWatchs, so both methods return the same rows.
        string sql = "exec FM_getUserWatchUnits " + quoteSqlString(pkuserid);
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetUserWatchVehiclesList
    //cmd: OC_GetUserWatchList
    public SqlDataReader getUserWatchs(string pkuserid)
    {
        string sql = "exec FM_getUserWatchUnits " + quoteSqlString(pkuserid);
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    public DataSet getUserWatchsDataSet(string pkuserid)
    {
        // Same command as getUserWatchs, but getDataSet loads the rows into a DataSet instead of
        // returning a live reader.
        string sql = "exec FM_getUserWatchUnits " + quoteSqlString(pkuserid);
        DataSet ds = g_dbu.getDataSet(sql, g_sqlcon);
        return ds;
    }

    //cmd: OC_SetUserWatchVehicles
    public SqlDataReader setUserWatchUnit(string pkuserid, string fkunitid, string action)
    {
        // Stays empty when action matches none of the accepted forms; then no SQL runs and null is
        // returned.
        string sql = "";
        SqlDataReader dr = null;
        // Words match in any letter case, such as ADD or Add, while numbers match only as exact
        // text. A null action throws NullReferenceException at ToLower.
        if ((action.ToLower() == "add") || (action == "1"))
            sql = "exec FM_setUserWatchUnits " + quoteSqlString(pkuserid) + "," + quoteSqlString(fkunitid) + ",1";
        if ((action.ToLower() == "del") || (action == "-1"))
            sql = "exec FM_setUserWatchUnits " + quoteSqlString(pkuserid) + "," + quoteSqlString(fkunitid) + ",-1"; //1 add , -1 remove
        // Clear sends 0 for both the unit and the mode, so fkunitid is ignored.
        if ((action.ToLower() == "clear") || (action == "0"))
            sql = "exec FM_setUserWatchUnits " + quoteSqlString(pkuserid) + ",0,0";//clear
        if (sql != "")
        {
            dr = g_dbu.getDataReader(sql, g_sqlcon);
        }
        return dr;
    }

    //cmd: OC_GetUserWatchVehiclesStatusList and OC_GetUserVehicleListFilterByFleetID
    public SqlDataReader getFleetVehicles(string pkfleetid, string searchstring, bool searchsubfleets)
    {
        // Calls the paged overload with user id 0, page number and page size 0, and an empty
        // vehicle-state filter.
        return getFleetVehicles("0",pkfleetid,searchstring,searchsubfleets,0,0,"");
    }
        
    //cmd: OC_GetUserVehicleListFilterByFleetID
    public SqlDataReader getFleetVehicles(string pkuserid, string pkfleetid, string searchstring, bool searchsubfleets, int pgno, int pgsize, string vehiclestate)
    {
        string sql;
        SqlDataReader dr;

        // The two branches differ only in the fourth argument: 1 when sub-fleets are searched, 0
        // otherwise. For user 7, fleet 3, search ab, sub-fleets, page 2 of size 20 and state 1,
        // the finished command is exec FM_getUserFleetUnitsWithOnlineFilter
        // '7','3','ab',1,2,20,'1'.
        if (searchsubfleets)
        {
            sql = "exec FM_getUserFleetUnitsWithOnlineFilter " + quoteSqlString(pkuserid)+""+",'" + escapeSqlString(pkfleetid) + "'" + ",'" + escapeSqlString(searchstring) + "'" + ",1," + pgno.ToString() + "," + pgsize.ToString();
        }
        else
        {
            sql = "exec FM_getUserFleetUnitsWithOnlineFilter " + quoteSqlString(pkuserid) + "" + ",'" + escapeSqlString(pkfleetid) + "'" + ",'" + escapeSqlString(searchstring) + "'" + ",0," + pgno.ToString() + "," + pgsize.ToString();
        }
        // Page number and size are ints and go in unquoted; every text argument, including this
        // state filter, is escaped and quoted.
        sql = sql + ",'" + escapeSqlString(vehiclestate) + "'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    /// <summary>
    /// Builds exactly the same command as the paged getFleetVehicles but returns a DataSet. A
    /// DataTableReader over it is the input type that packUnitInfo_2 accepts.
    /// </summary>
    public DataSet getFleetVehiclesDataSet(string pkuserid, string pkfleetid, string searchstring, bool searchsubfleets, int pgno, int pgsize, string vehiclestate)
    {
        string sql;
        DataSet ds;

        if (searchsubfleets)
        {
            sql = "exec FM_getUserFleetUnitsWithOnlineFilter " + quoteSqlString(pkuserid) + "" + ",'" + escapeSqlString(pkfleetid) + "'" + ",'" + escapeSqlString(searchstring) + "'" + ",1," + pgno.ToString() + "," + pgsize.ToString();
        }
        else
        {
            sql = "exec FM_getUserFleetUnitsWithOnlineFilter " + quoteSqlString(pkuserid) + "" + ",'" + escapeSqlString(pkfleetid) + "'" + ",'" + escapeSqlString(searchstring) + "'" + ",0," + pgno.ToString() + "," + pgsize.ToString();
        }
        sql = sql + ",'" + escapeSqlString(vehiclestate) + "'";
        ds = g_dbu.getDataSet(sql, g_sqlcon);
        return ds;
    }

    //cmd: OC_GetVehicleInfo
    public SqlDataReader getVehicleInfo(string fkunitid)
    {
        // Returns the open reader for the single unit.
        string sql = "exec FM_getVehicleInfo " + quoteSqlString(fkunitid);
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetEventList
    public SqlDataReader getEventList_bak(string pkuserid, string fkunitid, string startdt, string enddt, string pgno, string pgsize, string eventtype)
    {
        string sql = "";
        SqlDataReader dr;

        // A non-empty unit id takes precedence over the user id. The first two arguments become ''
        // and the unit id, or the user id and '', or two empty literals when both ids are empty.
        // Start and end go in as text, with no parsing or time-zone shift.
        if (fkunitid != "")
        {
            sql = "exec FM_getUnitAlertsPerPage " + "'" + "'," + quoteSqlString(fkunitid) + ",'" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'";
        }
        else if (pkuserid != "")
        {
            sql = "exec FM_getUnitAlertsPerPage " + quoteSqlString(pkuserid) + ",'" + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'";
        }
        else
        {
            sql = "exec FM_getUnitAlertsPerPage " + "'" + "','" + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'";
        }

        // Page number and size arrive as strings and are sent as quoted literals, unlike the
        // unquoted int paging of getFleetVehicles; eventtype is the seventh argument.
        sql = sql + "," + quoteSqlString(pgno) + "," + quoteSqlString(pgsize) + ",'" + escapeSqlString(eventtype) + "'";

        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    /// <summary>
    /// Builds the same command as getEventList_bak with poslogid as an eighth argument and returns
    /// a DataSet. packEventInfo_2 is the packer that also reads a positionlogid column.
    /// </summary>
    public DataSet getEventListDataSet(string pkuserid, string fkunitid, string startdt, string enddt, string pgno, string pgsize, string eventtype, string poslogid)
    {
        string sql = "";
        DataSet ds;

        if (fkunitid != "")
        {
            sql = "exec FM_getUnitAlertsPerPage " + "'" + "'," + quoteSqlString(fkunitid) + ",'" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'";
        }
        else if (pkuserid != "")
        {
            sql = "exec FM_getUnitAlertsPerPage " + quoteSqlString(pkuserid) + ",'" + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'";
        }
        else
        {
            sql = "exec FM_getUnitAlertsPerPage " + "'" + "','" + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'";
        }

        sql = sql + "," + quoteSqlString(pgno) + "," + quoteSqlString(pgsize) + ",'" + escapeSqlString(eventtype) + "'";
        sql = sql + ",'" + escapeSqlString(poslogid) + "'";

        ds = g_dbu.getDataSet(sql, g_sqlcon);
        return ds;
    }

    //cmd: OC_GetNotice
    public SqlDataReader getNews(string pkuserid)
    {
        // Returns the open reader from FM_getNotices for the user.
        string sql = "exec FM_getNotices "+quoteSqlString(pkuserid);
        SqlDataReader dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    #region retrive history data

    //cmd: OC_GetHistorySpeed
    public SqlDataReader getHistorySpeed_GPS(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // FM_getHistoryData takes unit id, start, end and a fourth text argument naming the
        // columns to return. Here that column is speed, the one packSpeedInfo reads.
        sql = "exec FM_getHistoryData '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "','" + "speed'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryMile
    public SqlDataReader getHistoryMile_GPS(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // Asks for the mileage column, which packMileInfo turns into a running total.
        sql = "exec FM_getHistoryData '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + "," + "'mileage'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryVolt
    public SqlDataReader getHistoryVolt_GPS(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // The alias analoginput9 as volt names the column volt, which is the name packVoltInfo
        // reads.
        sql = "exec FM_getHistoryData '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + "," + "'analoginput9 as volt'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistorySpeed_OBD
    public SqlDataReader getHistorySpeed_OBD(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // OBD history uses FM_getHistoryData_OBD with the same argument order. vs is aliased to
        // speed, so packSpeedInfo can read OBD rows too.
        sql = "exec FM_getHistoryData_OBD '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + ", 'vs as speed'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryMile_OBD
    public SqlDataReader getHistoryMile_OBD(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // obdo is aliased to mileage, the column packMileInfo reads.
        sql = "exec FM_getHistoryData_OBD '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + ", 'obdo as mileage'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryFuelUsed_OBD
    public SqlDataReader getHistoryFuelUsed_OBD(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // tfu is requested without an alias; packFuelInfo reads the tfu column directly.
        sql = "exec FM_getHistoryData_OBD '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + ", 'tfu'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryRPM_OBD
    public SqlDataReader getHistoryRPM_OBD(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // erpm is aliased to rpm, the column packRPMInfo filters on.
        sql = "exec FM_getHistoryData_OBD '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + ", 'erpm as rpm'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryECTemp_OBD
    public SqlDataReader getHistoryECTemp_OBD(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // ect is aliased to temp, the column packTempInfo filters on.
        sql = "exec FM_getHistoryData_OBD '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + ", 'ect as temp'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryCMVolt_OBD
    public SqlDataReader getHistoryCMVolt_OBD(string fkunitid, string startdt, string enddt)
    {
        string sql;
        SqlDataReader dr;
        // cmv is aliased to volt, so packVoltInfo serves both the GPS and the OBD voltage series.
        sql = "exec FM_getHistoryData_OBD '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" + ", 'cmv as volt'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    //cmd: OC_GetHistoryTrack
    public SqlDataReader getHistoryTrack(string fkunitid, string startdt, string enddt)
    {

        string sql;
        SqlDataReader dr;
        // The column list matches what packTrackInfo reads, but packTrackInfo also reads
        // PositionDatetime and fk_unitid, which this list does not name.
        sql = "exec FM_getHistoryData '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'" +
              ", 'longitude, latitude,direction,speed,reportid,accstate,location_area,location_street,location_poi,mileage'";
        dr = g_dbu.getDataReader(sql, g_sqlcon);
        return dr;
    }

    public DataSet getTripDataSet(string fkunitid, string startdt, string enddt)
    {

        string sql;
        DataSet ds;
        sql = "exec FM_getTripDataSet '" + escapeSqlString(fkunitid) + "','" + escapeSqlString(startdt) + "','" + escapeSqlString(enddt) + "'";
        // Unlike the other queries, getDataSet is called here without g_sqlcon.
        ds = g_dbu.getDataSet(sql);
        return ds;
    }

    /// <summary>
    /// Turns the three tables of a trip DataSet into one TripInfo2. Table 0 gives maxima and
    /// minima, table 1 the event count, and table 2 the position rows from which distance, fuel,
    /// economy and drive time are computed. Every value is text, with N/A where a source column is
    /// null or a computed total is not positive. Fewer than three tables throws at the Tables
    /// lookup; like any exception, it is logged and the partly filled object is returned.
    /// </summary>
    public TripInfo2 packTripSummary(DataSet ds)
    {
        TripInfo2 tripsum = new TripInfo2();
        // Declared outside table 0's block so the drive-time step can use it. It stays -1, later
        // reported as 0, when table 0 has no row or unitidlesum is null.
        int idletime = -1;
        try
        {
            if (ds != null)
            {
                DataTable dt0 = ds.Tables[0];
                DataTable dt1 = ds.Tables[1];
                DataTable dt2 = ds.Tables[2];


                //Summary
                if (dt0.Rows.Count >= 1)
                {
                    DataRow dr = dt0.Rows[0];
                    //MaxSpeed
                    string maxspeed = "-1";
                    if (dr["speedmax"] != System.DBNull.Value)
                    {
                        maxspeed = dr["speedmax"].ToString();
                    }

                    //IdleTime
                    if (dr["unitidlesum"] != System.DBNull.Value)
                    {
                        // int.Parse needs whole seconds as text; a decimal value throws here and
                        // sends the whole summary to the catch.
                        idletime = int.Parse(dr["unitidlesum"].ToString());
                    } else
                    {
                        idletime = -1;
                    }

                    //OBD
                    string obdspeedmax = "-1";
                    if (dr["speedmax_obd"] != System.DBNull.Value)
                    {
                        obdspeedmax = dr["speedmax_obd"].ToString();
                    }                    
                    string rpmmin = "-1";
                    if (dr["rpmmin"] != System.DBNull.Value)
                    {
                        rpmmin = dr["rpmmin"].ToString();
                    }
                    string rpmmax = "-1";
                    if (dr["rpmmax"] != System.DBNull.Value)
                    {
                        rpmmax = dr["rpmmax"].ToString();
                    }
                    string voltmin = "-1";
                    if (dr["voltmin"] != System.DBNull.Value)
                    {
                        voltmin = dr["voltmin"].ToString();
                    }
                    string voltmax = "-1";
                    if (dr["voltmax"] != System.DBNull.Value)
                    {
                        voltmax = dr["voltmax"].ToString();
                    }
                    string tempmin = "-1";
                    if (dr["tempmin"] != System.DBNull.Value)
                    {
                        tempmin = dr["tempmin"].ToString();
                    }
                    string tempmax = "-1";
                    if (dr["tempmax"] != System.DBNull.Value)
                    {
                        tempmax = dr["tempmax"].ToString();
                    }

                    if (maxspeed != "-1")
                    {
                        tripsum.speedmax = maxspeed;
                    }
                    else
                    {
                        tripsum.speedmax = "N/A";
                    }
                    if (obdspeedmax != "-1")
                    {
                        tripsum.obd_speedmax = obdspeedmax;
                    }
                    else
                    {
                        tripsum.obd_speedmax = "N/A";
                    }

                    if (rpmmin != "-1")
                    {
                        tripsum.obd_rpmmin = rpmmin;
                    }
                    else
                    {
                        tripsum.obd_rpmmin = "N/A";
                    }
                    if (rpmmax != "-1")
                    {
                        tripsum.obd_rpmmax = rpmmax;
                    }
                    else
                    {
                        tripsum.obd_rpmmax = "N/A";
                    }

                    if (voltmin != "-1")
                    {
                        tripsum.obd_voltmin = voltmin;
                    }
                    else
                    {
                        tripsum.obd_voltmin = "N/A";
                    }
                    if (voltmax != "-1")
                    {
                        tripsum.obd_voltmax = voltmax;
                    }
                    else
                    {
                        tripsum.obd_voltmax = "N/A";
                    }

                    if (tempmin != "-1")
                    {
                        tripsum.obd_tempmin = tempmin;
                    }
                    else
                    {
                        tripsum.obd_tempmin = "N/A";
                    }
                    if (tempmax != "-1")
                    {
                        tripsum.obd_tempmax = tempmax;
                    }
                    else
                    {
                        tripsum.obd_tempmax = "N/A";
                    }
                }

                //Events
                if (dt1.Rows.Count >= 1)
                {
                    DataRow dr = dt1.Rows[0];
                    // Only the first row's EventCount is used.
                    tripsum.eventcount = dr["EventCount"].ToString();
                }

                //Calcylated data
                if (dt2.Rows.Count >= 1)
                {
                    int i = 0;
                    // mileage, mileage_obd and tfu are cumulative counters. Only positive steps
                    // between consecutive non-null readings add to the trip totals, so a counter
                    // that drops is never subtracted.
                    double lastmileage=-1;
                    double lastmileage_obd=-1;
                    double lastfuelused = -1;

                    double triptrack = 0;
                    double triptrack_obd = 0;
                    double tripfuelused = 0;
                    double literper100km = 0;

                    double mileage = 0;
                    double mileage_obd = 0;
                    double fuelused = 0;

                    String sspeed = "";

                    // Parsed with the server's current culture. The first row seeds lastdt, so the
                    // first pass through the loop adds no time.
                    DateTime lastdt = DateTime.Parse(dt2.Rows[0]["positiondatetime"].ToString());
                    int drivesec = 0;
                    for (i = 0; i < dt2.Rows.Count; i++)
                    {
                        DataRow dr = dt2.Rows[i];

                        //GPS mileage
                        if (dr["mileage"] != System.DBNull.Value)
                        {
                            mileage = double.Parse(dr["mileage"].ToString());
                            // The GPS baseline moves to every non-null reading, even 0 or a lower
                            // one. For example, 100.0, 100.5, 99.0, 101.0 adds 0.5 and then 2.0,
                            // for a total of 2.5.
                            if ((lastmileage >= 0) && (mileage > lastmileage))
                            {
                                triptrack = triptrack + mileage - lastmileage;
                            }
                            lastmileage = mileage;
                        }

                        //OBD mileage
                        if (dr["mileage_obd"] != System.DBNull.Value)
                        {
                            mileage_obd = double.Parse(dr["mileage_obd"].ToString());
                            if ((lastmileage_obd >= 0)&&(mileage_obd > lastmileage_obd))
                            {
                                triptrack_obd = triptrack_obd + mileage_obd - lastmileage_obd;
                            }
                            // The OBD baseline ignores zero readings, so 120, 0, 125 adds 5,
                            // whereas the GPS rule above would reset to 0 and then add 125.
                            if (mileage_obd>0)
                            {
                                lastmileage_obd = mileage_obd;
                            }
                        }
                        
                        //OBD Fuel used
                        if (dr["tfu"] != System.DBNull.Value)
                        {
                            fuelused = double.Parse(dr["tfu"].ToString());
                            if ((lastfuelused >= 0) && (fuelused > lastfuelused))
                            {
                                tripfuelused = tripfuelused + fuelused - lastfuelused;                                
                            }
                            // Applies the same zero-skipping baseline as OBD mileage, here to the
                            // tfu fuel counter.
                            if (fuelused > 0)
                            {
                                lastfuelused = fuelused;
                            }
                        }                      

                        sspeed = dr["speed"].ToString();
                        DateTime dt = DateTime.Parse(dr["positiondatetime"].ToString());
                        if (i>0)
                        {
                            TimeSpan ts = new TimeSpan(dt.Ticks - lastdt.Ticks);
                            // Sums days, hours, minutes and whole seconds, so milliseconds are
                            // dropped.
                            int diffsec = ts.Days * 24 * 3600 + ts.Hours * 60 * 60 + ts.Minutes * 60 + ts.Seconds;
                            // Gaps of up to 300 seconds count as driving. A longer gap, such as a
                            // 20-minute stop, adds nothing, though that row still becomes the new
                            // reference time.
                            if (diffsec < (5*60+1))
                            {
                                drivesec = drivesec + diffsec;
                            } 
                        }
                        lastdt = dt;                        

                    }

                    if (triptrack > 0)
                    {
                        // Rounded to one decimal; Math.Round's default rounds exact halves to the
                        // even digit.
                        tripsum.mileagekm = Math.Round(triptrack, 1).ToString();
                    }
                    else
                    {
                        tripsum.mileagekm = "N/A";
                    }
                    
                    if (triptrack_obd > 0)
                    {
                        tripsum.obd_mileagekm = Math.Round(triptrack_obd, 1).ToString();
                    }
                    else
                    {
                        tripsum.obd_mileagekm = "N/A";
                    }

                    // Starts as N/A and is replaced only when the fuel total is positive.
                    tripsum.obd_fuelliter = "N/A";                    
                    if ( tripfuelused > 0 )
                    {
                        tripsum.obd_fuelliter = Math.Round(tripfuelused, 1).ToString();
                    }
                    tripsum.obd_literper100km = "N/A";
                    // Economy needs at least 10 km of OBD distance and some fuel; for example, 6
                    // litres over 75 km gives 6 / 0.75 = 8.0.
                    if ((triptrack_obd >= 10) && (tripfuelused > 0))
                    {
                        literper100km = tripfuelused / (triptrack_obd / 100);
                        if (literper100km>0)
                        {
                            tripsum.obd_literper100km = Math.Round(literper100km,1).ToString();
                        }
                    }

                    // Converts seconds to whole minutes with to-even rounding, so 1830 seconds
                    // (30.5) rounds to 30 and 1890 seconds (31.5) rounds to 32. drivetime and
                    // idletime are set only when table 2 has rows.
                    tripsum.drivetime = Math.Round(drivesec / 60.0, 0).ToString();                    
                    if (idletime < 0)
                    {
                        tripsum.idletime = "0";
                    }
                    else
                    {
                        // Converts idle seconds the same way; for example, 150 seconds is 2.5 and
                        // rounds to 2.
                        tripsum.idletime = Math.Round((idletime) / 60.0, 0).ToString();
                    }

                    
                }                
            }
        }
        catch (Exception ex)
        {
            string outstr = "packTripSummary|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return tripsum;
    }

    #endregion

    #region information process functions

    /// <summary>
    /// Reads unit rows from a DataTableReader into UnitInfo2 objects, deriving a display name, OBD
    /// flag, online flag, location text and state code for each row. At most 1000 rows are kept,
    /// after which g_sqlcon is closed and the filled slots are copied into an array of exact
    /// length. Any exception, such as a non-numeric recIndex or LostMinutes, is logged, and the
    /// empty array is returned without the rows read so far.
    /// </summary>
    public UnitInfo2[] packUnitInfo_2(DataTableReader dr)
    {
        // Remains the zero-length result unless the whole read and copy finish.
        UnitInfo2[] unit = new UnitInfo2[0];
        
        try
        {
            int count = 0;           

            UnitInfo2[] tmpunit = new UnitInfo2[1000];
            while (dr.Read())
            {

                tmpunit[count] = new UnitInfo2();

                tmpunit[count].unitid = dr["FK_UnitID"].ToString();
                tmpunit[count].recindex = int.Parse(dr["recIndex"].ToString());
                string identify = dr["Identifier"].ToString();

                string name = "";
                if (dr["ObjectDescription"] == System.DBNull.Value)
                {
                    name = "";
                }
                else
                {
                    // The trimmed Identifier is removed from the description, so Truck 12 ABC123
                    // with identifier ABC123 becomes Truck 12 (ABC123), and a description that is
                    // only the identifier leaves just ABC123. A blank Identifier makes Replace
                    // throw ArgumentException, which ends in the catch.
                    name = dr["ObjectDescription"].ToString().Replace(identify.Trim(),"" );
                }
                if (name != "")
                {
                    tmpunit[count].vehiclename = name.Trim() + " (" + identify.Trim() + ")";
                }
                else
                {
                    tmpunit[count].vehiclename = identify.Trim();
                }

                // Any non-null FK_OBD_Type_ID marks the unit as having OBD.
                if (dr["FK_OBD_Type_ID"] == System.DBNull.Value)
                {
                    tmpunit[count].hasobd = "0";
                }
                else
                {
                    tmpunit[count].hasobd = "1";
                }

                // LostMinutes above 3 gives 0 (offline), and exactly -1 gives -1. Every other
                // value, 0 to 3 or a negative other than -1, gives 1 (online). For example, 2
                // gives 1 and 4 gives 0.
                int lostminutes = int.Parse(dr["LostMinutes"].ToString());                
                if (lostminutes > 3)
                {
                    tmpunit[count].ifonline = "0";
                }
                else if (lostminutes == -1)
                {
                    tmpunit[count].ifonline = "-1";
                }
                else
                {
                    tmpunit[count].ifonline = "1";
                }

                if (dr["LastPositionDatetime"] == System.DBNull.Value)
                {
                    tmpunit[count].lastposdatetime = "";
                }
                else
                {
                    tmpunit[count].lastposdatetime=dr["LastPositionDatetime"].ToString();
                }
                
                // Position fields, location and state are filled only when a last position time
                // exists. Otherwise they are blanked, lastaccstate is left unset, and vehiclestate
                // is -1.
                if (tmpunit[count].lastposdatetime != "")
                {
                    tmpunit[count].lastaccstate = dr["LastACCState"].ToString();
                    tmpunit[count].lastlatitude = dr["LastLatitude"].ToString();
                    tmpunit[count].lastlongitude = dr["LastLongitude"].ToString();
                    tmpunit[count].lastdirection = dr["LastDirection"].ToString();
                    tmpunit[count].lastresource = dr["LastResource"].ToString();                    

                    string area = dr["LastLocation_area"].ToString();
                    string street = dr["LastLocation_street"].ToString();
                    string poi = dr["LastLocation_poi"].ToString();
                    // An empty street falls back to the POI name, and area is always appended
                    // after a space, so three empty parts give a single space.
                    if (street == "")
                    {
                        tmpunit[count].lastlocation = poi + " " + area;
                    }
                    else
                    {
                        tmpunit[count].lastlocation = street + " " + area;
                    }

                    // short.Parse fails on a null, decimal or out-of-range LastSpeed or
                    // LastReportID, which ends the whole read in the catch.
                    short lastspeed = short.Parse(dr["LastSpeed"].ToString());
                    short lastreportid = short.Parse(dr["LastReportID"].ToString());
                    // Online with ACC text 1 gives 2 below speed 5, 4 for report id 162 or 191,
                    // and 3 otherwise. Online with any other ACC value gives 1, and an ifonline of
                    // 0 or -1 gives 0. For example, online with ACC 1, speed 40 and report 10
                    // gives 3.
                    if (tmpunit[count].ifonline=="1")
                    {
                        if (tmpunit[count].lastaccstate == "1")
                        {
                            if (lastspeed < 5)
                                tmpunit[count].vehiclestate = "2"; //Online & Stop & ACC ON
                            else
                            {
                                if (lastreportid == 162 || lastreportid == 191) //AVL
                                {
                                    tmpunit[count].vehiclestate = "4"; //Online & AVL
                                }
                                else
                                {
                                    tmpunit[count].vehiclestate = "3"; //Online & Run & ACC ON 
                                }
                            }
                        }
                        else
                        {
                            tmpunit[count].vehiclestate = "1"; //Online & ACC OFF
                        }
                    }
                    else
                    {
                        tmpunit[count].vehiclestate = "0"; //Offline
                    }

                    tmpunit[count].eventcount = dr["Last24EventCount"].ToString();
                    tmpunit[count].add2watched = dr["Add2Watched"].ToString();
                }
                else
                {
                    tmpunit[count].lastlatitude = "";
                    tmpunit[count].lastlongitude = "";
                    tmpunit[count].lastdirection = "";
                    tmpunit[count].lastresource = "";
                    tmpunit[count].lastlocation = "";
                    tmpunit[count].vehiclestate = "-1";
                    tmpunit[count].eventcount = "";
                    tmpunit[count].add2watched = dr["Add2Watched"].ToString();
                }
                count++;
                // GetUpperBound(0) is 999, so the loop stops after the 1000th row and any later
                // rows are dropped.
                if (count > tmpunit.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            // Copies only the filled slots. The UnitInfo2 created in each step is replaced at once
            // by the buffered object, so the result holds the same objects that were filled in the
            // loop.
            unit = new UnitInfo2[count];
            for (int i = 0; i < count; i++)
            {
                unit[i] = new UnitInfo2();
                unit[i] = tmpunit[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packUnitInfo_2|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return unit;
    }
    
    /// <summary>
    /// Uses the same mapping, 1000-row limit and error handling as packUnitInfo_2, but reads from a
    /// SqlDataReader and has a wider ACC test.
    /// </summary>
    public UnitInfo2[] packUnitInfo(SqlDataReader dr)
    {
        UnitInfo2[] unit = new UnitInfo2[0];
        
        try
        {
            int count = 0;           

            UnitInfo2[] tmpunit = new UnitInfo2[1000];
            while (dr.Read())
            {

                tmpunit[count] = new UnitInfo2();
                tmpunit[count].unitid = dr["FK_UnitID"].ToString();
                tmpunit[count].recindex = int.Parse(dr["recIndex"].ToString());
                string identify = dr["Identifier"].ToString();

                string name = "";
                if (dr["ObjectDescription"] == System.DBNull.Value)
                {
                    name = "";
                }
                else
                {
                    name = dr["ObjectDescription"].ToString().Replace(identify.Trim(),"" );
                }
                if (name != "")
                {
                    tmpunit[count].vehiclename = name.Trim() + " (" + identify.Trim() + ")";
                }
                else
                {
                    tmpunit[count].vehiclename = identify.Trim();
                }

                if (dr["FK_OBD_Type_ID"] == System.DBNull.Value)
                {
                    tmpunit[count].hasobd = "0";
                }
                else
                {
                    tmpunit[count].hasobd = "1";
                }

                int lostminutes = int.Parse(dr["LostMinutes"].ToString());
                if (lostminutes > 3)
                {
                    tmpunit[count].ifonline = "0";
                }
                else if (lostminutes == -1)
                {
                    tmpunit[count].ifonline = "-1";
                }
                else
                {
                    tmpunit[count].ifonline = "1";
                }

                if (dr["LastPositionDatetime"] == System.DBNull.Value)
                {
                    tmpunit[count].lastposdatetime = "";
                }
                else
                {
                    tmpunit[count].lastposdatetime = dr["LastPositionDatetime"].ToString();
                }

                if (tmpunit[count].lastposdatetime != "")
                {
                    tmpunit[count].lastaccstate = dr["LastACCState"].ToString();
                    tmpunit[count].lastlatitude = dr["LastLatitude"].ToString();
                    tmpunit[count].lastlongitude = dr["LastLongitude"].ToString();
                    tmpunit[count].lastdirection = dr["LastDirection"].ToString();
                    tmpunit[count].lastresource = dr["LastResource"].ToString();

                    string area = dr["LastLocation_area"].ToString();
                    string street = dr["LastLocation_street"].ToString();
                    string poi = dr["LastLocation_poi"].ToString();
                    if (street == "")
                    {
                        tmpunit[count].lastlocation = poi + " " + area;
                    }
                    else
                    {
                        tmpunit[count].lastlocation = street + " " + area;
                    }

                    short lastspeed = short.Parse(dr["LastSpeed"].ToString());
                    short lastreportid = short.Parse(dr["LastReportID"].ToString());
                    if (tmpunit[count].ifonline == "1")
                    {
                        // Unlike packUnitInfo_2, the text true in any letter case also counts as
                        // ACC on, which matches how a bit column renders through ToString.
                        if (tmpunit[count].lastaccstate == "1" || (tmpunit[count].lastaccstate.ToLower() == "true"))
                        {
                            if (lastspeed < 5)
                                tmpunit[count].vehiclestate = "2"; //Online & Stop & ACC ON
                            else
                            {
                                if (lastreportid == 162 || lastreportid == 191) //AVL
                                {
                                    tmpunit[count].vehiclestate = "4"; //Online & AVL
                                }
                                else
                                {
                                    tmpunit[count].vehiclestate = "3"; //Online & Run & ACC ON 
                                }
                            }
                        }
                        else
                        {
                            tmpunit[count].vehiclestate = "1"; //Online & ACC OFF
                        }
                    }
                    else
                    {
                        tmpunit[count].vehiclestate = "0"; //Offline
                    }

                    tmpunit[count].eventcount = dr["Last24EventCount"].ToString();
                    tmpunit[count].add2watched = dr["Add2Watched"].ToString();
                }
                else
                {
                    tmpunit[count].lastlatitude = "";
                    tmpunit[count].lastlongitude = "";
                    tmpunit[count].lastdirection = "";
                    tmpunit[count].lastresource = "";
                    tmpunit[count].lastlocation = "";
                    tmpunit[count].vehiclestate = "-1";
                    tmpunit[count].eventcount = "";
                    tmpunit[count].add2watched = dr["Add2Watched"].ToString();
                }
                count++;
                if (count > tmpunit.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            unit = new UnitInfo2[count];
            for (int i = 0; i < count; i++)
            {
                unit[i] = new UnitInfo2();
                unit[i] = tmpunit[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packUnitInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return unit;
    }

    /// <summary>
    /// Reads only the first row into one VehicleInfo2 and maps each null column to an empty string.
    /// The result of Read is not checked, so an empty result throws on the first column access.
    /// That exception is logged under packVehicleInfo, the connection is not closed, and the
    /// default object is returned.
    /// </summary>
    public VehicleInfo2 packCarInfo(SqlDataReader dr)
    {
        VehicleInfo2 car = new VehicleInfo2();
        try
        {
            dr.Read();
            
            string identify = dr["Identifier"].ToString();
            string name = "";
            if (dr["ObjectDescription"] == System.DBNull.Value)
            {
                name = "";
            }
            else
            {
                name = dr["ObjectDescription"].ToString().Replace(identify.Trim(),"" );
            }
            if (name != "")
            {
                // Unlike the list packers, the remaining description is not trimmed, so spaces
                // left around the removed identifier stay in the name.
                car.vehiclename = name + " (" + identify.Trim() + ")";
            }
            else
            {
                car.vehiclename = identify.Trim();
            }

            if (dr["FK_UnitID"] == System.DBNull.Value)
            {
                car.unitid = "";
            }
            else
            {
                car.unitid = dr["FK_UnitID"].ToString();
            }

            if (dr["UnitSIMPhoneNumber"] == System.DBNull.Value)
            {
                car.sim = "";
            }
            else
            {
                car.sim = dr["UnitSIMPhoneNumber"].ToString();
            }

            if (dr["Driver"] == System.DBNull.Value)
            {
                car.driver = "";
            }
            else
            {
                car.driver = dr["Driver"].ToString();
            }

            if (dr["OBDTypeName"] == System.DBNull.Value)
            {
                car.obdtype = "";
            }
            else
            {
                car.obdtype = dr["OBDTypeName"].ToString();
            }

            if (dr["Manufacturer"] == System.DBNull.Value)
            {
                car.manufacturer = "";
            }
            else
            {
                car.manufacturer = dr["Manufacturer"].ToString();
            }

            if (dr["YearOfManufacture"] == System.DBNull.Value)
            {
                car.year = "";
            }
            else
            {
                car.year = dr["YearOfManufacture"].ToString();
            }
            g_dbu.closeDBConnection(g_sqlcon);
        }
        catch (Exception ex)
        {
            string outstr = "packVehicleInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return car;
    }

    /// <summary>
    /// Packs alert rows into EventInfo2 objects, keeping at most 500. As with the unit packers,
    /// g_sqlcon is closed after the read, and any exception yields the empty array.
    /// </summary>
    public EventInfo2[] packEventInfo_bak(SqlDataReader dr)
    {
        EventInfo2[] tmpevent = new EventInfo2[0];
        try
        {
            int count = 0;
            EventInfo2[] events = new EventInfo2[500];
            while (dr.Read())
            {
                events[count] = new EventInfo2();
                events[count].recindex = int.Parse(dr["recIndex"].ToString());
                events[count].unitid = dr["FK_UnitID"].ToString();

                string identify = dr["Identifier"].ToString();
                // There is no null check here; DBNull.ToString() returns an empty string, so a
                // null description gives just the identifier.
                string name = dr["ObjectDescription"].ToString().Replace(identify.Trim(),"" );
                if (name != "")
                {
                    events[count].vehiclename = name.Trim() + " (" + identify.Trim() + ")";
                }
                else
                {
                    events[count].vehiclename = identify.Trim();
                }
                events[count].add2watched = dr["add2watched"].ToString();

                if (dr["PositionDatetime"] == System.DBNull.Value)
                {
                    events[count].posdatetime = "";
                }
                else
                {
                    events[count].posdatetime = dr["PositionDatetime"].ToString();
                }

                // Coordinates, direction, resource and location are read only for rows with a
                // position time; other rows get empty strings.
                if (events[count].posdatetime != "")
                {
                    events[count].latitude = dr["Latitude"].ToString();
                    events[count].longitude = dr["Longitude"].ToString();
                    events[count].direction = dr["Direction"].ToString();
                    events[count].resource = dr["Resource"].ToString();

                    string area = dr["Location_area"].ToString();
                    string street = dr["Location_street"].ToString();
                    string poi = dr["Location_poi"].ToString();
                    if (street == "")
                    {
                        events[count].location = poi + " " + area;
                    }
                    else
                    {
                        events[count].location = street + " " + area;
                    }
                }
                else
                {
                    events[count].latitude = "";
                    events[count].longitude = "";
                    events[count].direction = "";
                    events[count].resource = "";
                    events[count].location = "";
                }
                count++;
                // GetUpperBound(0) is 499 here, so at most 500 events are kept.
                if (count > events.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            tmpevent = new EventInfo2[count];
            for (int i = 0; i < count; i++)
            {
                tmpevent[i] = new EventInfo2();
                tmpevent[i] = events[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packEventInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return tmpevent;
    }
    
    /// <summary>
    /// Works like packEventInfo_bak but over a DataTableReader, with a 1000-row limit and
    /// positionlogid parsed into poslogid. A null or non-numeric positionlogid throws and empties
    /// the result.
    /// </summary>
    public EventInfo2[] packEventInfo_2(DataTableReader dr)
    {
        EventInfo2[] tmpevent = new EventInfo2[0];
        try
        {
            int count = 0;
            EventInfo2[] events = new EventInfo2[1000];
            while (dr.Read())
            {
                events[count] = new EventInfo2();
                events[count].recindex = int.Parse(dr["recIndex"].ToString());
                events[count].poslogid = int.Parse(dr["positionlogid"].ToString());
                events[count].unitid = dr["FK_UnitID"].ToString();

                string identify = dr["Identifier"].ToString();
                string name = dr["ObjectDescription"].ToString().Replace(identify.Trim(),"" );
                if (name != "")
                {
                    events[count].vehiclename = name.Trim() + " (" + identify.Trim() + ")";
                }
                else
                {
                    events[count].vehiclename = identify.Trim();
                }
                events[count].add2watched = dr["add2watched"].ToString();

                if (dr["PositionDatetime"] == System.DBNull.Value)
                {
                    events[count].posdatetime = "";
                }
                else
                {
                    events[count].posdatetime = dr["PositionDatetime"].ToString();
                }

                if (events[count].posdatetime != "")
                {
                    events[count].latitude = dr["Latitude"].ToString();
                    events[count].longitude = dr["Longitude"].ToString();
                    events[count].direction = dr["Direction"].ToString();
                    events[count].resource = dr["Resource"].ToString();

                    string area = dr["Location_area"].ToString();
                    string street = dr["Location_street"].ToString();
                    string poi = dr["Location_poi"].ToString();
                    if (street == "")
                    {
                        events[count].location = poi + " " + area;
                    }
                    else
                    {
                        events[count].location = street + " " + area;
                    }
                }
                else
                {
                    events[count].latitude = "";
                    events[count].longitude = "";
                    events[count].direction = "";
                    events[count].resource = "";
                    events[count].location = "";
                }
                count++;
                if (count > events.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            tmpevent = new EventInfo2[count];
            for (int i = 0; i < count; i++)
            {
                tmpevent[i] = new EventInfo2();
                tmpevent[i] = events[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packEventInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return tmpevent;
    }

    #endregion

    #region history data process functions

    /// <summary>
    /// Turns history rows into TrackInfo2 points and numbers trips. Rows without a time or at 0,0
    /// are skipped, and consecutive rows at the same coordinates collapse into one point. bp and
    /// bp2 record how far processing got and are written into the error logs. At most 3000 points
    /// are kept, after which the connection is closed and the points are copied into an array of
    /// exact length.
    /// </summary>
    public TrackInfo2[] packTrackInfo(SqlDataReader dr)
    {
        TrackInfo2[] track = new TrackInfo2[0];
        // bp2 holds the count of points stored so far, and bp marks the last step reached; both
        // appear in the log messages.
        int bp2 = 100;
        int bp = 100;
        string lastlong = "";
        string lastlat = "";
        string time = "";
        string area = "";
        string street = "";
        string poi = "";
        // Stays 0 for an empty reader and becomes 1 as soon as rows exist.
        short tripno = 0;
        string accstate = "";
        string lastacc = "";
        float mileage = 0;
        float lastmileage = 0;
        // A sentinel start value that the first row with a usable time replaces; the comparison
        // below uses it to detect that first row.
        DateTime firstTime = DateTime.Parse("2000/01/01");
        DateTime lastTime;
        // Counts points stored in the current trip. A split happens only after more than one, so a
        // trip holds at least two points before the next one starts.
        short validdatapoints = 0;
        bp = 101;

        try
        {
            bp = 102;
            int count = 0;
            bp = 103;
            TrackInfo2[] tmptrack = new TrackInfo2[3000];
            bp = 104;
            // An empty reader skips the loop, and an empty array is returned after the connection
            // is closed.
            if (dr.HasRows)
            {
                tripno = 1;//start a trip
                while (dr.Read())
                {
                    bp = 112;
                    // An exception while reading the time or coordinates is logged here, and
                    // processing of the row continues below.
                    try
                    {
                        bp = 0;
                        if (dr["PositionDatetime"] == System.DBNull.Value)
                        {
                            bp = 2;
                            time = "";
                            bp = 3;
                        }
                        else if (dr["longitude"].ToString() == "0" && dr["latitude"].ToString() == "0")
                        {
                            time = "";
                        }
                        else
                        {
                            bp = 4;
                            time = dr["PositionDatetime"].ToString();
                            bp = 5;
                        }
                    }
                    catch (Exception ex)
                    {
                        g_logu.err("PositionDatetime toString error:" + bp.ToString() + " | " + ex.ToString());
                    }
                    bp = 11;
                    if (time != "")
                    {
                        if (firstTime == DateTime.Parse("2000/01/01"))
                        {
                            firstTime = DateTime.Parse(dr["positiondatetime"].ToString());
                        }
                        // Only a value reading true in any letter case becomes 1; every other
                        // value becomes 0.
                        accstate = dr["accstate"].ToString();
                        if (accstate.ToLower() == "true")
                        {
                            accstate = "1";
                        }
                        else {
                            accstate = "0";                        
                        }
                        if (dr["mileage"] != System.DBNull.Value)
                        {
                            mileage = float.Parse(dr["mileage"].ToString());
                        }
                        else
                        {
                            mileage = 0;
                        }
                        lastTime = DateTime.Parse(dr["positiondatetime"].ToString());
                        // firstTime holds the time of the previous usable row, because it is moved
                        // forward below. diffsec is therefore the gap between consecutive usable
                        // rows, not the time since the start.
                        TimeSpan ts = new TimeSpan(lastTime.Ticks - firstTime.Ticks);

                        int diffsec = ts.Days * 24 * 3600 + ts.Hours * 60 * 60 + ts.Minutes * 60 + ts.Seconds;
                        // ACC changing from 0 to 1 after more than 60 seconds starts a new trip;
                        // otherwise, a gap over 300 seconds with rising mileage does. lastacc
                        // starts empty, so the first row cannot trigger the ACC rule. For example,
                        // with two points stored, rows at 10:00:00 with ACC 0 and 10:03:00 with
                        // ACC 1 give tripno 2 from the second row on.
                        if (lastacc == "0" && accstate == "1" && diffsec>60)
                        {
                            if (validdatapoints > 1)
                            {
                                tripno++;   //ACC from OFF to ON, a new trip 
                                validdatapoints = 0;
                            }
                        }
                        else if ( (diffsec > 300)&&(validdatapoints>1)&&(mileage>lastmileage))
                        {
                            tripno++;  //Gap from last point >5 minutes, a new trip
                            validdatapoints = 0;
                        }
                        lastacc = accstate;
                        firstTime = lastTime;
                        lastmileage = mileage;

                        // A point is stored only for the first row or when latitude or longitude
                        // differs from the last stored point. Repeated positions still update the
                        // ACC, time and mileage state above.
                        if ((dr["latitude"].ToString() != lastlat) || (dr["longitude"].ToString() != lastlong) || (count == 0))
                        {
                            tmptrack[count] = new TrackInfo2();
                            // recindex is 1-based and follows storage order.
                            tmptrack[count].recindex = (count + 1);
                            tmptrack[count].unitid = dr["fk_unitid"].ToString();
                            bp = 12;
                            tmptrack[count].time = time;
                            bp = 13;
                            tmptrack[count].latitude = dr["latitude"].ToString();
                            tmptrack[count].longitude = dr["longitude"].ToString();
                            tmptrack[count].direction = dr["direction"].ToString();
                            tmptrack[count].speed = dr["speed"].ToString();
                            area = dr["Location_area"].ToString();
                            street = dr["Location_street"].ToString();
                            poi = dr["Location_poi"].ToString();
                            if (street == "")
                            {
                                tmptrack[count].location = poi + " " + area;
                            }
                            else
                            {
                                tmptrack[count].location = street + " " + area;
                            }

                            lastlat = dr["latitude"].ToString();
                            lastlong = dr["longitude"].ToString();
                            tmptrack[count].reportid = dr["reportid"].ToString();
                            tmptrack[count].tripno = tripno.ToString();
                            count++;
                            bp2 = count;
                            validdatapoints++;
                        }
                    }
                    // Checked after each row, so reading stops once 3000 points are stored.
                    if (count > tmptrack.GetUpperBound(0))
                    {
                        break;
                    }
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            track = new TrackInfo2[count];
            for (int i = 0; i < count; i++)
            {
                track[i] = new TrackInfo2();
                track[i] = tmptrack[i];
            }
        }
        catch (Exception ex)
        {
            // Combines the stored-point count and the last marker to locate the failure; the empty
            // array is returned.
            string outstr = "packTrackInfo|" + bp2.ToString() + ": bp=" + bp.ToString() + ";" + ex.ToString();
            g_logu.err(outstr);
        }
        return track;
    }

    /// <summary>
    /// Copies speed and time from each row, up to 3000, without filtering. If an exception occurs,
    /// the initial one-slot array holding null is returned.
    /// </summary>
    public SpeedInfo2[] packSpeedInfo(SqlDataReader dr)
    {
        int count = 0;
        string time = "";
        string speed = "";
        SpeedInfo2[] speeds = new SpeedInfo2[1];

        SpeedInfo2[] tmp = new SpeedInfo2[3000];

        try
        {
            while (dr.Read())
            {
                speed = dr["speed"].ToString();
                time = dr["positiondatetime"].ToString();
                tmp[count] = new SpeedInfo2();
                tmp[count].time = time;
                tmp[count].aSpeed = speed;
                count++;
                if (count > tmp.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            speeds = new SpeedInfo2[count];
            for (int i = 0; i < count; i++)
            {
                speeds[i] = new SpeedInfo2();
                speeds[i] = tmp[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packSpeedInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }       
        return speeds;
    }

    /// <summary>
    /// Keeps only rows whose rpm is non-null and parses as a short above 0, up to 3000 stored
    /// points. A decimal or out-of-range value throws, and the one-slot array holding null is
    /// returned.
    /// </summary>
    public RpmInfo2[] packRPMInfo(SqlDataReader dr)
    {
        int count = 0;
        string time = "";
        string rpm = "";
        RpmInfo2[] rpms = new RpmInfo2[1];

        RpmInfo2[] tmp = new RpmInfo2[3000];

        try
        {
            while (dr.Read())
            {
                if (dr["rpm"] != System.DBNull.Value)
                {
                    rpm = dr["rpm"].ToString();
                    if (short.Parse(rpm) > 0)
                    {
                        time = dr["positiondatetime"].ToString();
                        tmp[count] = new RpmInfo2();
                        tmp[count].time = time;
                        tmp[count].aRpm = rpm;
                        count++;
                    }
                }
                // count grows only for stored rows, so skipped rows never count toward the limit.
                if (count > tmp.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            rpms = new RpmInfo2[count];
            for (int i = 0; i < count; i++)
            {
                rpms[i] = new RpmInfo2();
                rpms[i] = tmp[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packRPMInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return rpms;
    }

    /// <summary>
    /// Uses the same filtering as packRPMInfo for the temp column; values of 0 and below are
    /// dropped, so a reading of exactly 0 never appears.
    /// </summary>
    public TempInfo2[] packTempInfo(SqlDataReader dr)
    {
        int count = 0;
        string time = "";
        string temp = "";
        TempInfo2[] temps = new TempInfo2[1];

        TempInfo2[] tmp = new TempInfo2[3000];

        try
        {
            while (dr.Read())
            {
                if (dr["temp"] != System.DBNull.Value)
                {
                    temp = dr["temp"].ToString();
                    if (short.Parse(temp) > 0)
                    {
                        time = dr["positiondatetime"].ToString();
                        tmp[count] = new TempInfo2();
                        tmp[count].time = time;
                        tmp[count].aTemp = temp;
                        count++;
                    }
                }
                if (count > tmp.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            temps = new TempInfo2[count];
            for (int i = 0; i < count; i++)
            {
                temps[i] = new TempInfo2();
                temps[i] = tmp[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packTempInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return temps;
    }

    /// <summary>
    /// Uses the same pattern for volt, but parses as a double, so decimal readings such as 12.6 are
    /// kept; non-positive values are dropped.
    /// </summary>
    public VoltInfo2[] packVoltInfo(SqlDataReader dr)
    {
        int count = 0;
        string time = "";
        string volt = "";
        VoltInfo2[] volts = new VoltInfo2[1];

        VoltInfo2[] tmp = new VoltInfo2[3000];

        try
        {
            while (dr.Read())
            {
                // Read before the null test; DBNull.ToString() is empty, and the test keeps that
                // empty text away from Double.Parse.
                volt = dr["volt"].ToString();
                if (dr["volt"] != System.DBNull.Value)
                {
                    if (Double.Parse(volt) > 0)
                    {
                        time = dr["positiondatetime"].ToString();
                        tmp[count] = new VoltInfo2();
                        tmp[count].time = time;
                        tmp[count].aVolt = volt;
                        count++;
                    }
                }
                if (count > tmp.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            volts = new VoltInfo2[count];
            for (int i = 0; i < count; i++)
            {
                volts[i] = new VoltInfo2();
                volts[i] = tmp[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packTempInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return volts;
    }

    /// <summary>
    /// Turns cumulative mileage readings into a running distance from the first reading, one point
    /// per non-null row, up to 3000. Rows with null mileage are skipped, and the returned array is
    /// empty if anything throws.
    /// </summary>
    public MileInfo2[] packMileInfo(SqlDataReader dr)
    {
        int count = 0;
        string time = "";
        string mile = "0";
        MileInfo2[] mileages = new MileInfo2[0];

        MileInfo2[] tmp = new MileInfo2[3000];
        double totalmile = 0;
        double lastmile = 0;
        double curmile = -1;


        try
        {
            while (dr.Read())
            {
                if (dr["mileage"] != System.DBNull.Value)
                {
                    curmile = Double.Parse(dr["mileage"].ToString());
                    // A baseline of 0 or less is replaced by the current reading, so the first
                    // reading, and any reading after a zero, adds nothing. For example, 500.0,
                    // 500.4, 0, 501.0 gives 0, 0.4, 0.4, 0.4, because the zero resets the baseline
                    // and the step to 501.0 is not counted.
                    if (lastmile <= 0)
                    {
                        lastmile = curmile;
                    }
                    // Drops in the counter are never subtracted; only positive steps add to the
                    // total.
                    if ((curmile - lastmile) > 0)
                    {
                        totalmile = totalmile + (curmile - lastmile);
                    }
                    lastmile = curmile;
                    // Each point carries the total so far, rounded to one decimal.
                    mile = Math.Round(totalmile, 1).ToString();
                    time = dr["positiondatetime"].ToString();
                    tmp[count] = new MileInfo2();
                    tmp[count].time = time;
                    tmp[count].aMile = mile;
                    count++;
                }
                if (count > tmp.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            mileages = new MileInfo2[count];
            for (int i = 0; i < count; i++)
            {
                mileages[i] = new MileInfo2();
                mileages[i] = tmp[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packMileInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return mileages;
    }

    /// <summary>
    /// Applies the same running-total rules as packMileInfo to the tfu fuel counter. Each point
    /// holds the fuel used since the first non-zero reading, rounded to one decimal.
    /// </summary>
    public FuelInfo2[] packFuelInfo(SqlDataReader dr)
    {
        int count = 0;
        string time = "";
        string fuel = "0";
        FuelInfo2[] fuelsused = new FuelInfo2[0];

        FuelInfo2[] tmp = new FuelInfo2[3000];
        double totalfuel = 0;
        double lastfuel = 0;
        double curfuel = -1;


        try
        {
            while (dr.Read())
            {
                if (dr["tfu"] != System.DBNull.Value)
                {
                    curfuel = Double.Parse(dr["tfu"].ToString());
                    // As in packMileInfo, a zero reading resets the baseline, so 40.0, 41.2, 0,
                    // 42.0 gives 0, 1.2, 1.2, 1.2.
                    if (lastfuel <= 0)
                    {
                        lastfuel = curfuel;
                    }
                    if ((curfuel - lastfuel) > 0)
                    {
                        totalfuel = totalfuel + (curfuel - lastfuel);
                    }
                    lastfuel = curfuel;
                    fuel = Math.Round(totalfuel, 1).ToString();
                    time = dr["positiondatetime"].ToString();
                    tmp[count] = new FuelInfo2();
                    tmp[count].time = time;
                    tmp[count].aFuel = fuel;
                    count++;
                }
                if (count > tmp.GetUpperBound(0))
                {
                    break;
                }
            }
            g_dbu.closeDBConnection(g_sqlcon);
            fuelsused = new FuelInfo2[count];
            for (int i = 0; i < count; i++)
            {
                fuelsused[i] = new FuelInfo2();
                fuelsused[i] = tmp[i];
            }
        }
        catch (Exception ex)
        {
            string outstr = "packFuelInfo|";
            outstr += ex.ToString();
            g_logu.err(outstr);
        }
        return fuelsused;
    }

    #endregion




}

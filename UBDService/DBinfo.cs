/*
 * Holds small data types for push results and the GCM class, which records and sends push
 * notifications. addPushNotify reads an event position row and finds the owner's enabled
 * registrations. For each registration it inserts a UB_PushNotifyLog row holding a prebuilt GET
 * request, and it returns the new ids as a comma list. doPushNotify takes such a list, or builds
 * one from a position log id, sends each stored request, parses the reply with parseGCMResponse
 * and writes the status and result fields back to the log row. g_dbcon must be set before either
 * call; both open and close it, and doPushNotify disposes it at the end, which clears its
 * connection string, so it must be replaced before the next call. The parsers scan the text for
 * quoted keys instead of using a JSON library.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;

public class DBInfo
{
    private SqlConnection sqlcon;

	public DBInfo()
	{
	}
}
/// <summary>
/// code holds the HTTP status of a reply, 1 when sending or reading failed, and 0 when the request
/// could not be created. description holds the status text or the exception message.
/// </summary>
public class myHttpStatus
{
    public int code;
    public string description;

    public myHttpStatus()
    { }
}
public class myPushServiceInfo
{
    /// <summary>
    /// Read from the PushServiceURL app setting, with a built-in default when the setting is
    /// missing.
    /// </summary>
    public string serviceURL = System.Configuration.ConfigurationManager.AppSettings["PushServiceURL"] ?? "http://push.example/gcmserver.ashx";
    /// <summary>
    /// Sender id that doPushNotify_GCM uses when it is given an empty one.
    /// </summary>
    public string serviceSenderID = "YOUR_SENDER_ID";

    public myPushServiceInfo()
    {
    }
}
public class GCMResult
{
    public string registration_id = "";
    public string message_id = "";
    public string error = "";

    /// <summary>
    /// Assigns the field named by par. For any other name it changes nothing and returns false.
    /// parseGCMResult relies on this to fill each result.
    /// </summary>
    public bool set(string par, string val)
    {
        bool rt = true;
        switch (par)
        {
            case "registration_id":
                registration_id = val;
                break;
            case "message_id":
                message_id = val;
                break;
            case "error":
                error = val;
                break;
            default:
                rt = false;
                break;
        }
        return rt;
    }
}
public class GCMResponse
{
    public string multicast_id { get; set; }
    /// <summary>
    /// response is the whole reply body; result is the raw text of its results array.
    /// </summary>
    public string response;
    public string result;
    public int success = 0;
    public int failure = 0;
    public int canonical_ids = 0;
    public GCMResult[] results;

    public myHttpStatus httpstatus;
    public string pushques;
    public string pushstatus;
    
    /// <summary>
    /// Counts go through short.Parse, so "1" gives 1, while a non-numeric value or one outside the
    /// short range throws to the caller. Unknown names return false.
    /// </summary>
    public bool set(string par, string val)
    {
        bool rt = true;
        switch (par)
        {
            case "multicast_id":
                multicast_id = val;
                break;
            case "success":
                success = short.Parse(val);
                break;
            case "failure":
                failure = short.Parse(val);
                break;
            case "canonical_ids":
                canonical_ids = short.Parse(val);
                break;
            default:
                rt = false;
                break;
        }
        return rt;
    }
}
public class PostData
{
    public string name;
    public string value;
    /// <summary>
    /// Same pattern as GCMResult.set, for name and value only.
    /// </summary>
    public bool set(string par, string val)
    {
        bool rt = true;
        switch (par)
        {
            case "name":
                name= val;
                break;
            case "value":
                value= val;
                break;
            default:
                rt = false;
                break;
        }
        return rt;
    }
}
/// <summary>
/// GCM 的摘要描述
/// </summary>
class GCM
{
    public SqlConnection g_dbcon;
    /// <summary>
    /// Expects the results text that parseGCMResponse cuts out. For example, with
    /// [{"error":"NotRegistered"} it drops everything up to the first brace and splits on braces,
    /// which leaves the single entry "error":"NotRegistered". Text between objects, such as a
    /// separating comma, becomes its own entry and gives a GCMResult with all fields empty. Any
    /// exception returns null.
    /// </summary>
    public GCMResult[] parseGCMResult(string jsontxt)
    {
        GCMResult[] rt = null;
        char[] flags;
        int idx;
        string[] fields;
        string[] parfields;
        int si = 0, ei = 0;
        string valstr;
        int i;
        try
        {
            flags = new char[] { '{', '}' };
            idx = jsontxt.IndexOf("{");
            jsontxt = jsontxt.Substring(idx + 1);
            
            fields = jsontxt.Split(flags, StringSplitOptions.RemoveEmptyEntries);
            parfields = new string[] { "registration_id", "message_id", "error" };
            if (fields.Length > 0)
            {
                rt = new GCMResult[fields.Length];
                si = 0;
                ei = 0;
                valstr = "";
                for (i = 0; i < fields.Length; i++)
                {
                    string fieldstr;
                    string str;
                    GCMResult result;
                    fieldstr = fields[i];
                    result = new GCMResult();
                    for (int j = 0; j < parfields.Length; j++)
                    {
                        str = "\"" + parfields[j] + "\":\"";
                        // Only quoted values are found. A value ends at the next quote-comma, or
                        // at the last character of the entry. In the example above si is 9 and ei
                        // is 22, which gives "NotRegistered".
                        idx = fieldstr.IndexOf(str);
                        if (idx >= 0)
                        {
                            si = (idx + str.Length);
                            str = "\",";
                            idx = fieldstr.IndexOf(str, si);
                            if (idx > 0)
                            {
                                ei = idx;
                            }
                            else
                            {
                                ei = fieldstr.Length - 1;
                            }
                            if (ei > si)
                            {
                                valstr = fieldstr.Substring(si, ei - si);
                                result.set(parfields[j], valstr);
                            }
                        }
                    }
                    rt[i] = result;
                }
            }
        }
        catch(Exception ex)
        {
            rt = null;
        }
        return rt;
    }
    /// <summary>
    /// For each key it finds "key": and takes the text up to the next comma, or up to "]" for
    /// results. For example, "success":0, gives "0". The first occurrence in the whole text wins,
    /// keys that are not found keep their defaults, and exceptions from set are not caught here.
    /// </summary>
    public GCMResponse parseGCMResponse(string jsontxt)
    {
        GCMResponse rt=new GCMResponse();
        string valstr="";
        int i;
        int idx;
        int si = 0, ei = 0;
        string[] fields;
        fields = new string[] { "multicast_id", "success", "failure", "canonical_ids", "results" };
        for (i = 0; i < fields.Length; i++)
        {
            string str;
            str = "\"" + fields[i] + "\":";
            idx = jsontxt.IndexOf(str);
            if (idx >= 0)
            {
                si = (idx + str.Length);
                if (fields[i] == "results")
                {
                    str = "]";
                }
                else
                {
                    str = ",";
                }
                idx = jsontxt.IndexOf(str,si);
                if (idx > 0)
                {
                    ei = idx;
                }
                else
                {
                    // With no terminator the value runs to the second-to-last character of the
                    // text.
                    ei = jsontxt.Length-1;
                }
                if (ei > si)
                {
                    valstr = jsontxt.Substring(si, ei - si);
                    if (fields[i] == "results")
                    {
                        rt.result = valstr;
                        // valstr still starts with "[" here; parseGCMResult skips past the first
                        // brace.
                        rt.results = parseGCMResult(valstr);
                    }
                    else
                    {
                        rt.set(fields[i], valstr);
                    }
                }
            }
        }
        return rt;
    }
    /// <summary>
    /// Parses a fixed sample reply, with a logged request in front of it. The result is success 0,
    /// failure 1, canonical_ids 0 and one result whose error is NotRegistered.
    /// </summary>
    public GCMResponse GCMResponseTest()
    {
        string teststr;
        GCMResponse gcmres;

        teststr = "GCM Handler start with API Key YOUR_API_KEY : { \"registration_ids\": [ \"YOUR_REGISTRATION_ID\" ], \"data\": {\"tickerText\":\"TickerText-3\", \"contentTitle\":\"TitleText-3\", \"message\": \"MessageText-NNN\"}}";
        teststr += "{\"multicast_id\":6719685309916822406,\"success\":0,\"failure\":1,\"canonical_ids\":0,\"results\":[{\"error\":\"NotRegistered\"}]}";
        gcmres = parseGCMResponse(teststr);
        return gcmres;
    }

    /// <summary>
    /// httpstatus is always set. A non-success HTTP status makes GetResponse throw a WebException,
    /// and that exception, like a parse exception, ends in the inner catch with code 1. In that
    /// case the returned response is still the empty one created at the top.
    /// </summary>
    public GCMResponse doHttpRequestGET(string url)
    {
        GCMResponse gcmres=new GCMResponse();
        myHttpStatus myStatus=new myHttpStatus();
        HttpWebRequest req = null;
        try
        {
            req = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                req.Method = "GET";
                req.ContentType = "application/x-www-form-urlencoded";
                HttpWebResponse webres=(HttpWebResponse)req.GetResponse();
                Stream stream = webres.GetResponseStream();
                // The body is decoded as UTF-16 (Encoding.Unicode).
                StreamReader sr = new StreamReader(stream, Encoding.Unicode);
                string responseStr=sr.ReadToEnd();
                gcmres = parseGCMResponse(responseStr);
                gcmres.response = responseStr;
                
                // The status code is taken as a number, for example 200.
                myStatus.code = (short)webres.StatusCode;
                myStatus.description = webres.StatusDescription;
                webres.Close();
                stream.Close();
                sr.Close();
            }
            catch (Exception exx)
            {
                myStatus.code = 1;
                myStatus.description = exx.Message;
            }
            req.Abort();
        }
        catch (Exception ex)
        {
            myStatus.code = 0;
            myStatus.description = ex.Message;
            if (req != null)
            {
                req.Abort();
            }
        }
        gcmres.httpstatus = myStatus;
        return gcmres;
    }
    /// <summary>
    /// Sends poststr as a UTF-8 form body. The reply body is read but not used; only the status is
    /// returned.
    /// </summary>
    public myHttpStatus doHttpRequestPOST(string url,string poststr)
    {
        myHttpStatus rt=new myHttpStatus();
        HttpWebRequest req = null;
        try
        {
            req = (HttpWebRequest)WebRequest.Create(url);
        }
        catch (Exception ex)
        {
            rt.code = 0;
            rt.description = ex.Message;
            if (req != null)
            {
                req.Abort();
            }
            return rt;
        }
        try
        {
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            byte[] tPostBuffer = Encoding.UTF8.GetBytes(poststr);
            req.ContentLength = tPostBuffer.Length;
            Stream stream = req.GetRequestStream();
            stream.Write(tPostBuffer, 0, tPostBuffer.Length);
            stream.Close();
           
            HttpWebResponse webres = (HttpWebResponse)req.GetResponse();
            stream = webres.GetResponseStream();
            StreamReader sr = new StreamReader(stream, Encoding.Unicode);
            string str = sr.ReadToEnd();
            rt.code = (short)webres.StatusCode;
            rt.description = webres.StatusDescription;
            webres.Close();
            stream.Close();
            sr.Close();
            req.Abort();
        }
        catch (Exception ex)
        {
            rt.code = 1;
            rt.description = ex.Message;
            req.Abort();
        }
        return rt;    
    }
    /*----------------------------------------------------------------*/
    /// <summary>
    /// GCM push
    /// </summary>
    public myHttpStatus doPushNotify_GCM(string senderid,string regid,string message,string title,string ticker)
    {
        string poststr;
        myPushServiceInfo psInfo=new myPushServiceInfo();
        string url=psInfo.serviceURL;
        if (senderid == "")
        {
            senderid = psInfo.serviceSenderID;
        }
        poststr = "cmd=sendByProject&project={0}&regID={1}&message={2}&title={3}&ticker={4}";
        poststr = string.Format(poststr, System.Web.HttpUtility.UrlEncode(senderid), System.Web.HttpUtility.UrlEncode(regid), System.Web.HttpUtility.UrlEncode(message), System.Web.HttpUtility.UrlEncode(title), System.Web.HttpUtility.UrlEncode(ticker));
        myHttpStatus rt = new myHttpStatus();
        rt = doHttpRequestPOST(url,poststr);
        return rt;
    }
    /// <summary>
    /// Returns the new UB_PushNotifyLog ids, each followed by a comma, for example "12,13,". It
    /// returns "" when g_dbcon is null or nothing matches, and the exception message on failure.
    /// </summary>
    public string addPushNotify(string poslogid)
    {
        string rt = "";
        string ownerid = "";
        string senderid = "";
        string notifyregid;
        string clientregid;
        string title;
        string ticker;
        string message;
        string reportid;
        string reqstr;

        try

        {
            if (g_dbcon == null)
            {
                return rt;
            }
            SqlConnection sqlcon = g_dbcon;
            SqlDataReader sqry;
            string sqlstr;
            SqlCommand sqlcmd;
            myPushServiceInfo psInfo;
            string url;
            string poststr;
            string tableFlds;
            string tableData;
            SqlCommand sqlcmd2;
            int notifylogid;
            try
            {
                // g_dbcon must be closed on entry; otherwise Open throws and the message is
                // returned.
                sqlcon.Open();
                sqlstr = "SELECT TOP 1 [FK_UnitID],[PositionDateTime],[EventMessage],[ReportID],[NickName],[FK_OwnerID] FROM [UB_EventPositionView] WHERE FK_PositionLogID = @poslogid";
                sqlcmd = new SqlCommand(sqlstr, sqlcon);
                sqlcmd.Parameters.AddWithValue("@poslogid", poslogid);
                sqry = sqlcmd.ExecuteReader();
                if (sqry != null)
                {
                    if (sqry.Read())
                    {
                        ownerid = sqry["FK_OwnerID"].ToString();
                        ticker = sqry["EventMessage"].ToString();
                        reportid = sqry["ReportID"].ToString();
                        title = sqry["NickName"].ToString();
                        // The first reader must be closed before the next command runs on the same
                        // connection.
                        sqry.Close();
                        
                        sqlstr = "SELECT [PK_NotifyRegID],[ClientRegID],[SenderID],[ServiceType] FROM [UB_PushNotifyReg] WHERE FK_UserID = @userid";
                        sqlstr += " AND Enabled = 1 AND UTC_Removed is Null";
                        
                        sqlcmd = new SqlCommand(sqlstr, sqlcon);
                        sqlcmd.Parameters.AddWithValue("@userid", ownerid);
                        sqry = sqlcmd.ExecuteReader();
                        if (sqry != null)
                        {
                            DataTable regs = new DataTable();
                            // Reading every registration into a table first leaves the connection
                            // free for the INSERT commands below.
                            regs.Load(sqry);
                            foreach (DataRow reg in regs.Rows)
                            {
                                notifyregid = reg["PK_NotifyRegID"].ToString();
                                senderid = reg["SenderID"].ToString();
                                clientregid=reg["ClientRegID"].ToString();
                                message=title + ":"+ ticker;
                                psInfo = new myPushServiceInfo();
                                url=psInfo.serviceURL;
                                poststr = "cmd=sendByProject&project={0}&regID={1}&message={2}&title={3}&ticker={4}";
                                // In the stored request, message is NickName:EventMessage, while
                                // the title and ticker slots carry the position log id and the
                                // registration id.
                                reqstr = url+"?"+ string.Format(poststr, System.Web.HttpUtility.UrlEncode(senderid), System.Web.HttpUtility.UrlEncode(clientregid), System.Web.HttpUtility.UrlEncode(message), System.Web.HttpUtility.UrlEncode(poslogid), System.Web.HttpUtility.UrlEncode(notifyregid));
                                tableFlds = "FK_PositionLogID,FK_NotifyRegID,UTC_Insert,reqString";
                                tableData = "@poslogid";
                                tableData = tableData + ", @notifyregid";
                                tableData += ", getUTCDate()";
                                tableData = tableData + ", @reqstr";
                                sqlstr = "INSERT INTO [UB_PushNotifyLog] (" + tableFlds + ") VALUES(" + tableData + ");";
                                // SCOPE_IDENTITY returns the id of the row just inserted, which is
                                // then converted to int.
                                sqlstr += "SELECT SCOPE_IDENTITY();";
                                sqlcmd2 = new SqlCommand(sqlstr, sqlcon);
                                sqlcmd2.Parameters.AddWithValue("@poslogid", poslogid);
                                sqlcmd2.Parameters.AddWithValue("@notifyregid", notifyregid);
                                sqlcmd2.Parameters.AddWithValue("@reqstr", reqstr);
                                notifylogid=Convert.ToInt32(sqlcmd2.ExecuteScalar());
                                rt = rt + notifylogid.ToString() + ",";
                            }
                            sqry.Close();
                        }
                    }
                }
                sqlcon.Close();
            }
            finally
            {
                if (sqlcon != null)
                {
                    sqlcon.Close();
                }
            }            
        }
        catch (Exception ex1)
        {
            rt = ex1.Message;
        }
        return rt;
    }
    /// <summary>
    /// A non-empty pushques takes precedence. Otherwise a non-empty poslogid creates new log
    /// entries first. The return value holds "code:description;" for each request sent, or an
    /// exception message.
    /// </summary>
    public string doPushNotify(string pushques,string poslogid)
    {
        string rt = "";
        GCMResponse gcmres=null;
        myHttpStatus myStatus=new myHttpStatus();
        string reqstr="";
        string notifylogIDs="";
        string gcmMesageID = "";
        string gcmClientRegID = "";
        string gcmError ="";
        try
        {
            if (g_dbcon == null)
            {
                return rt;
            }
            if (pushques == "")
            {
                if (poslogid != "")
                {
                    notifylogIDs = addPushNotify(poslogid);
                }
            }
            else
            {
                notifylogIDs=pushques;
            }
            string sqlstr;
            if (notifylogIDs != "")
            {
                List<string> idlist = new List<string>();
                // Entries that are not integers are dropped, so "12, x,13," becomes "12,13" before
                // it is placed in the IN list.
                foreach (string idstr in notifylogIDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int id;
                    if (int.TryParse(idstr.Trim(), out id))
                    {
                        idlist.Add(id.ToString());
                    }
                }
                sqlstr = "SELECT * FROM UB_PushNotifyLog WHERE PK_PushLogID IN (" + string.Join(",", idlist) + ")";
                SqlConnection sqlcon=g_dbcon;
                try
                {
                    sqlcon.Open();
                    /*執行SQL字串*/
                    SqlCommand sqlcmd = new SqlCommand(sqlstr, sqlcon);
                    SqlDataReader sqry = sqlcmd.ExecuteReader();
                    if (sqry != null)
                    {
                        DataTable logs = new DataTable();
                        // Loading all rows first frees the connection for the UPDATE commands
                        // below.
                        logs.Load(sqry);
                        foreach (DataRow row in logs.Rows)
                        {
                            if (row["reqString"] != DBNull.Value)
                            {
                                reqstr = row["reqString"].ToString();
                                string notifyregid = row["FK_NotifyRegID"].ToString();
                                string pushlogid = row["PK_PushLogID"].ToString();
                                if (reqstr != "")
                                {
                                    gcmres = doHttpRequestGET(reqstr);
                                    myStatus = gcmres.httpstatus;
                                    string pushstatus = myStatus.code.ToString()+":"+myStatus.description;
                                    sqlstr = "UPDATE [UB_PushNotifyLog] SET [UTC_Notify] = getUTCDate()";
                                    sqlstr = sqlstr + ", [PushStatus] = @pushstatus";
                                    sqlstr = sqlstr + ", [resString] = @resString";
                                    // The result columns are written only when the reply reports
                                    // success and its results parsed. Only the first result is
                                    // used.
                                    if (gcmres.success > 0)
                                    {
                                        GCMResult [] results = gcmres.results;
                                        if (results != null)
                                        {
                                            GCMResult result = results[0];
                                            gcmMesageID = result.message_id;
                                            gcmClientRegID = result.registration_id;
                                            gcmError = result.error;
                                            sqlstr = sqlstr + ", [resMessageID] = @resMessageID";
                                            sqlstr = sqlstr + ", [resClientRegID] = @resClientRegID";
                                            sqlstr = sqlstr + ", [resError] = @resError";
                                        }

                                    }
                                    sqlstr = sqlstr + " WHERE [PK_PushLogID] = @pushlogid";
                                    sqlcmd = new SqlCommand(sqlstr,sqlcon);
                                    sqlcmd.Parameters.AddWithValue("@pushstatus", pushstatus);
                                    // A failed request leaves response null, which is stored as a
                                    // database NULL.
                                    sqlcmd.Parameters.AddWithValue("@resString", (object)gcmres.response ?? DBNull.Value);
                                    sqlcmd.Parameters.AddWithValue("@resMessageID", (object)gcmMesageID ?? DBNull.Value);
                                    sqlcmd.Parameters.AddWithValue("@resClientRegID", (object)gcmClientRegID ?? DBNull.Value);
                                    // All res parameters are always added; they only take effect
                                    // when their columns are in the SET list.
                                    sqlcmd.Parameters.AddWithValue("@resError", (object)gcmError ?? DBNull.Value);
                                    sqlcmd.Parameters.AddWithValue("@pushlogid", pushlogid);
                                    sqlcmd.ExecuteNonQuery();
                                    rt = rt+ pushstatus+";";
                                }
                            }
                        }
                    }
                    sqlcon.Close();
                }
                finally
                {
                    if (sqlcon != null)
                    {
                        // Disposing clears the connection string of g_dbcon, so it cannot be
                        // opened again.
                        sqlcon.Dispose();
                    }
                }            
            }
        }
        catch (Exception ex)
        {
            // An exception replaces any statuses gathered so far with its message.
            rt = ex.Message;
        }
        return rt;
    }
    /// <summary>
    /// Takes the text between the first "{" and the first "}", splits it on commas and then on
    /// colons, and joins each pair as key=value with "&amp;". For example, {"a":"1","b":"2"} gives
    /// "a"="1"&amp;"b"="2", with the quotes kept. Pieces that do not split into exactly two parts,
    /// such as a value containing a colon, are skipped. Text without braces returns "".
    /// </summary>
    private string convJSON2POSTDATA(string jsondata)
    {
        string rt="";
        try {
            char[] flags;
            int fidx, lidx;
            string fields;
            string[] dfields;
            char[] kvflag;
            int i;
            string dfstr;
            string[] kv;
            string kvstr;
            flags = new char[1] { ',' };
            fidx = jsondata.IndexOf("{");
            lidx = jsondata.IndexOf("}");
            fields = jsondata.Substring(fidx + 1, lidx - (fidx + 1));
            dfields = fields.Split(flags, StringSplitOptions.RemoveEmptyEntries);
            if (dfields.Length > 0)
            {
                kvflag = new char[1] { ':' };
                for (i = 0; i < dfields.Length; i++)
                {
                    dfstr = dfields[i];
                    kv = dfstr.Split(kvflag, StringSplitOptions.RemoveEmptyEntries);
                    if (kv.Length == 2)
                    {
                     
                        kvstr = kv[0] + "=" + kv[1];
                        if (rt == "")
                        {
                            rt = kvstr;
                        }
                        else
                        {
                            rt = rt + "&" + kvstr;
                        }   
                    }
                }
            }
        }
        catch(Exception ex)
        {
            rt = "";
        }
        return rt;
    }
}

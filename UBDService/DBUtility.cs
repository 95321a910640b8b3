/*
 * Opens SQL Server connections from app settings or from a per-company connection string, and runs
 * queries that return a reader or a DataSet, logging through LogUtility. getXDBConnectionString
 * looks up a company's connection string in the XDB table. A caller can store that string in
 * g_xdbconstr so that later getDBConnection calls for any item other than FWResource use it.
 * getDataReader leaves its connection open for the reader and records it in g_sqlcon, so the
 * caller must close that connection afterwards. getDataSet closes its connection once the data is
 * filled.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;


/// <summary>
/// servicedb 的摘要描述
/// </summary>
public class DBUtility
{
    public LogUtility g_logu;
    /// <summary>
    /// Connection string for items other than FWResource. An empty value means the
    /// XDBConnectionString app setting is used instead.
    /// </summary>
    public String g_xdbconstr;
    /// <summary>
    /// Connection last used by getDataReader or getDataSet. After getDataReader it is the open
    /// connection behind the returned reader.
    /// </summary>
    public SqlConnection g_sqlcon;

    public DBUtility()
    {
        g_logu = new LogUtility();
        g_xdbconstr = "";
    }
    public string getXDBConnectionString(string servicekey)
    {
        // Connection id "1" selects the ConnectionString_SQL column.
        return getXDBConnectionString(servicekey, "1");
    }
    public string getXDBConnectionString(string servicekey,string connectionid)
    {
        string rt = "";
        String company="",sqlstr="";
        SqlConnection sqlcon = null;
        try {
            // The company is the text before the first dot, but only when that dot is at index 2
            // or later. For example, "abc.svc" gives "abc", while "a.b" or ".x" keep the whole
            // key.
            if (servicekey.IndexOf(".") > 1)
            {
                company = servicekey.Substring(0, servicekey.IndexOf("."));
            }
            else
            {
                company = servicekey;
            }
            string csname="";
            switch(connectionid)
            {
                case "1":
                    csname = "ConnectionString_SQL";
                    break;
                case "2":
                    csname = "ConnectionString_SQL_2";
                    break;
            }
            sqlcon = getDBConnection(dbitem.XDB);
            // The CASE falls back to ConnectionString_SQL when the chosen column is null, so id
            // "2" still yields a string for companies that have no second one. Single quotes in
            // the company are doubled.
            sqlstr = "Select CASE WHEN "+csname+" is Null THEN  ConnectionString_SQL ELSE  " +csname+" END AS ConnectionString_SQL  From XDB Where company='"+company.Replace("'", "''")+"'";
            SqlDataReader sqry = null;
            // Passing dolog false keeps the query out of the normal log. If the query fails,
            // getDataReader adds it to the error entry instead.
            sqry = getDataReader(sqlstr, sqlcon, dbitem.XDB,false);
            sqlcon = g_sqlcon;
            if (sqry != null)
            {
                // With several matching rows the last one wins. With no rows rt stays empty.
                while (sqry.Read())
                {
                    if (sqry["ConnectionString_SQL"] != null)
                    {
                        rt = sqry["ConnectionString_SQL"].ToString();
                    }
                }
            }
        }
        catch(Exception ex)
        {
            String logstr;
            logstr = "getXDBConnectionString|";
            logstr = logstr + ex.ToString() + ":"+sqlstr;
            g_logu.err(logstr);
            // Any failure returns the empty string, the same result as an unknown company.
            rt = "";
        }
        finally
        {
            // getDataReader opens its own connection (left in g_sqlcon); closing it closes the reader too.
            closeDBConnection(sqlcon);
        }
        return rt;
    }
    public SqlConnection getDBConnection()
    {
        return getDBConnection(dbitem.FWResource);
    }
    /// <summary>
    /// Returns an unopened connection, or null when no connection string is found or the
    /// SqlConnection constructor throws, for example on a malformed string.
    /// </summary>
    public SqlConnection getDBConnection(dbitem dbitem)
    {
        SqlConnection rt;
        string dbconstr = "";
        try
        {
            if (dbitem == dbitem.FWResource)
            {
                dbconstr = System.Configuration.ConfigurationManager.AppSettings["FWResource"];   
            }
            else
            {
                dbconstr = g_xdbconstr;
                // A null g_xdbconstr skips this fallback and ends in a null connection.
                if (dbconstr == "")
                {
                    dbconstr = System.Configuration.ConfigurationManager.AppSettings["XDBConnectionString"];
                }
            }
            if (dbconstr != "" && dbconstr != null)
            {
                rt = new SqlConnection(dbconstr);        
            }
            else
            {
                rt = null;
            }
        }
        catch (Exception ex)
        {
            string logstr;
            logstr = "getDBConnection|";
            logstr += ex.ToString();
            g_logu.err(logstr);
            rt = null;
        }
        return rt;
    }
    /// <summary>
    /// Null is ignored. The finally block calls Close and logs a second time, so a connection that
    /// was open produces two close log lines.
    /// </summary>
    public void closeDBConnection(SqlConnection sqlcon)
    {
        try
        {
            if (sqlcon != null)
            {
                if (sqlcon.State != System.Data.ConnectionState.Closed)
                {
                    sqlcon.Close();
                    g_logu.log("closeDBConnection: closed");
                }
            }
        }
        finally
        {
            if (sqlcon != null)
            {
                sqlcon.Close();
                g_logu.log("closeDBConnection: closed");
            }
        }
    }
    /*------------------------------------------------------------------------------------------------*/
    public SqlDataReader getDataReader(string sqlstr, SqlConnection sqlcon, params SqlParameter[] pars)
    {
        return getDataReader(sqlstr, sqlcon, dbitem.FWResource, true, pars);
    }
    public SqlDataReader getDataReader(string sqlstr, SqlConnection sqlcon, dbitem dbitem)
    {
        return getDataReader(sqlstr, sqlcon, dbitem,true);
    }
    /// <summary>
    /// A passed connection is never reused: it is closed and replaced by a fresh one from
    /// getDBConnection(dbitem). g_sqlcon is updated even on failure, and null is returned when no
    /// connection can be made or the query throws.
    /// </summary>
    public SqlDataReader getDataReader(string sqlstr, SqlConnection sqlcon, dbitem dbitem,bool dolog, params SqlParameter[] pars)
    {
        SqlDataReader rt;
        SqlCommand sqlcmd;
        try
        {
            if (sqlcon == null)
            {
                sqlcon = getDBConnection(dbitem);
            }
            else
            {
                closeDBConnection(sqlcon);
                sqlcon = null;
                sqlcon = getDBConnection(dbitem);
            }
            if (sqlcon == null)
            {
                rt = null;
            }
            else
            {
                if(dolog)
                {
                    g_logu.log("sqlstr=" + sqlstr+";db=" + sqlcon.DataSource + ":" + sqlcon.Database);
                }
                if (sqlcon.State != System.Data.ConnectionState.Open)
                {
                    sqlcon.Open();
                }
                sqlcmd = new SqlCommand(sqlstr, sqlcon);
                sqlcmd.Parameters.AddRange(pars);
                rt = sqlcmd.ExecuteReader();
            }
        }
        catch (Exception ex)
        {
            string logstr;
            logstr = "getDataReader|";
            logstr += ex.ToString();
            // When the query was kept out of the normal log, it is added here so the error entry
            // still records it.
            if (!dolog)
            {
                logstr = logstr + ";sql="+sqlstr;
            }
            g_logu.err(logstr);
            rt = null;
        }
        g_sqlcon = sqlcon;
        return rt;
    }
    public DataSet getDataSet(string sqlstr, SqlConnection sqlcon,dbitem dbitem)
    {
        return getDataSet(sqlstr,sqlcon,dbitem,true);
    }
    /// <summary>
    /// Unlike getDataReader, this reuses a passed connection, opens it if needed and closes it
    /// after Fill. It returns null if no connection can be made or the query fails.
    /// </summary>
    public DataSet getDataSet(string sqlstr, SqlConnection sqlcon, dbitem dbitem, bool dolog, params SqlParameter[] pars)
    {
        DataSet rt = new DataSet();
        SqlCommand sqlcmd;
        SqlDataAdapter sqadap;
        try
        {
            if (sqlcon == null)
            {
                sqlcon = getDBConnection(dbitem);
            }
            if (sqlcon == null)
            {
                // This early return skips the g_sqlcon update below.
                return null;
            }
            else
            {
                if (dolog)
                {
                    g_logu.log("sqlstr=" + sqlstr + ";db=" + sqlcon.DataSource + ":" + sqlcon.Database);
                }
                if (sqlcon.State != System.Data.ConnectionState.Open)
                {
                    sqlcon.Open();
                }
                sqlcmd = new SqlCommand(sqlstr, sqlcon);
                sqlcmd.Parameters.AddRange(pars);
                sqadap = new SqlDataAdapter(sqlcmd);
                sqadap.Fill(rt);
                sqlcon.Close();
            }
        }
        catch (Exception ex)
        {
            string logstr;
            logstr = "getDataSet|";
            logstr += ex.ToString();
            if (!dolog)
            {
                logstr = logstr + ";sql=" + sqlstr;
            }
            g_logu.err(logstr);
            rt = null;
            if (sqlcon != null)
                sqlcon.Close();
        }
        g_sqlcon = sqlcon;
        return rt;
    }
     public DataSet getDataSet(string sqlstr,SqlConnection sqlcon, params SqlParameter[] pars)
     {
         return getDataSet(sqlstr, sqlcon, dbitem.FWResource, true, pars);
     }
     public DataSet getDataSet(string sqlstr)
     {
         // Runs a query with no parameters against FWResource on a fresh connection.
         return getDataSet(sqlstr, null, dbitem.FWResource);
     }
}

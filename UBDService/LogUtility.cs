/*
 * Appends pipe-separated lines to per-day files named yyyyMMdd.log under the mapped current web
 * directory. log writes timestamp, LOG, client IP and message to the log folder. err writes
 * timestamp, ERR and message to both the err and log folders. Write failures are swallowed, and
 * both methods return 0 in every case.
 */
using System;
using System.IO;
using System.Web;

/// <summary>
/// Summary description for LogUtility
/// </summary>
public class LogUtility
{
    public HttpServerUtility g_server=null;
	public LogUtility()
	{
        // Needs a current HTTP request; without one HttpContext.Current is null and construction
        // throws.
        g_server = HttpContext.Current.Server;        
	}
    /// <summary>
    /// Prefers the X-Forwarded-For header and falls back to REMOTE_ADDR when that header is missing
    /// or empty; returns an empty string rather than null.
    /// </summary>
    public string ip()
    {
        string ip = "";
        try
        {
            ip = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (ip != null)
            {
                if (ip == string.Empty)
                    ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            }
            else
            {
                ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            }
            if (ip == null)
                ip = "";
        }
        catch (Exception e)
        {
            ip = "";
            // err does not call ip, so logging this failure cannot recurse.
            err(e.StackTrace);
        }
        return ip;
        
    }
    public int log(string logItem)
    {
        try
        {
            string filename;
            string fileformat;
            string logpath;
            string logstring;
            DateTime dt = System.DateTime.Now;
            filename = dt.ToString("yyyyMMdd");
            fileformat = ".log";
            // File.AppendAllText creates the daily file but not the folder, so a missing log
            // folder makes the write fail silently.
            logpath = g_server.MapPath(".");
            logpath += "\\log\\";
            logpath = logpath + filename + fileformat;
            logstring = System.DateTime.Now.ToString() + "|" + "LOG" + "|"+ip()+"|"+ logItem;
            logstring += "\r\n";
            File.AppendAllText(logpath, logstring);
        }
        catch (Exception)
        {
        }
        return 0;
    }
    public int err(string errItem)
    {
        try
        {
            string filename;
            string fileformat;
            string logpath;
            string logpath1;
            string logstring;
            DateTime dt = System.DateTime.Now;
            filename = dt.ToString("yyyyMMdd");
            fileformat = ".log";
            logpath = g_server.MapPath(".");
            logpath1 = logpath;
            logpath += "\\err\\";
            logpath = logpath + filename + fileformat;
            logpath1 += "\\log\\";
            logpath1 = logpath1 + filename + fileformat;
            logstring = System.DateTime.Now.ToString() + "|" + "ERR" + "|"+errItem;
            logstring += "\r\n";

            File.AppendAllText(logpath,logstring);
            File.AppendAllText(logpath1, logstring);
        }
        catch (Exception)
        {
        }
        return 0;
    }
}

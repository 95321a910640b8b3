/*
 * Runs registration and service-lookup stored procedures against the FWResource database over one
 * connection that the constructor opens and the finalizer closes. Each query builds an exec string
 * with single-quoted arguments, gets a reader from DBUtility and maps its columns onto
 * FMRegisterInfo, FMServiceInfo or AdvertiseInfo. getFMServiceInfo and getFMAdvertiseInfo return
 * open readers that pair with packFMServiceInfo and packFMAdvertiseInfo, which read the rows and
 * then close DBUtility's connection. getFMServiceInfo first resolves the registration code through
 * getFMUserReginfo to get the global ID.
 */
using System;
using System.Data.SqlClient;

/// <summary>
/// Summary description for FWGServiceUtility
/// </summary>
public class FWGServiceUtility
{

    /// <summary>
    /// Opened once in the constructor and passed to every query made by this instance.
    /// </summary>
    public SqlConnection g_sqlcon = null;
    public DBUtility g_dbu;
    public LogUtility g_logu;
	public FWGServiceUtility()
	{
        g_dbu = new DBUtility();
        g_logu = new LogUtility();         
        g_sqlcon = g_dbu.getDBConnection(dbitem.FWResource);
	}
    /// <summary>
    /// Runs when the garbage collector finalizes the object; the finally clears the field even if
    /// closing throws.
    /// </summary>
    ~FWGServiceUtility()
    {
        try
        {
            g_dbu.closeDBConnection(g_sqlcon);
        }
        finally
        {
            g_sqlcon=null;
        }
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside the quoted literal of the exec string,
    /// e.g. it's becomes it''s; null yields an empty string.
    /// </summary>
    private static string escapeSql(string value)
    {
        if (value == null)
        {
            return "";
        }
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Returns the trimmed first column of the last row whose value is not NULL; an empty string
    /// means no code came back.
    /// </summary>
    public string doFMUserRegister(string globalid, string fwsite, string username, string product)
    {
        string strcmd = "exec FWG_doFMUserRegister '"+escapeSql(globalid)+"','"+escapeSql(fwsite)+"','"+escapeSql(username)+"','"+escapeSql(product)+"'";
        SqlDataReader dr = g_dbu.getDataReader(strcmd, g_sqlcon, dbitem.FWResource);
        
        string regcode= "";
        if (dr != null)
        {
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    if (dr[0] != DBNull.Value)
                    {
                        regcode = dr[0].ToString().Trim();
                    }
                }
            }
            g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        }
        return regcode;
    }

    /// <summary>
    /// Maps only the first row, because the loop breaks after it. expired becomes true when
    /// Date_Expired falls before today. A NULL date sets it false, and a date of today or later
    /// leaves it as constructed. A NULL Active column is reported as "0".
    /// </summary>
    public FMRegisterInfo getFMUserReginfo(string regcode)
    {
        string strcmd = "exec FWG_getUserRegisterInfo'" + escapeSql(regcode)+"'";
        SqlDataReader dr = g_dbu.getDataReader(strcmd, g_sqlcon, dbitem.FWResource);
        FMRegisterInfo fmreginfo = new FMRegisterInfo();
        if (dr != null)
        {
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    fmreginfo.globalid = dr["FK_GlobalID"].ToString();
                    fmreginfo.product = dr["ProductCode"].ToString();
                    fmreginfo.username = dr["RegisterUser"].ToString();
                    fmreginfo.userregcode = dr["UserRegCode"].ToString();
                    fmreginfo.fwsite = dr["FWSite"].ToString();
                    if (dr["Date_Expired"] != DBNull.Value)
                    {
                        // The value round-trips through ToString and Parse under the thread
                        // culture, which FWGlobalService sets to en-US.
                        DateTime dt = DateTime.Parse(dr["Date_Expired"].ToString());
                        if (dt < DateTime.Today)
                        {
                            fmreginfo.expired = true;
                        }
                    }
                    else
                    {
                        fmreginfo.expired = false;
                    }
                    if (dr["Date_LastOnline"] != DBNull.Value)
                    {
                        fmreginfo.lastonline = dr["Date_LastOnline"].ToString();
                    }
                    if (dr["Active"] != DBNull.Value)
                    {
                        fmreginfo.active = dr["Active"].ToString();
                    }
                    else
                    {
                        fmreginfo.active = "0";
                    }
                    break;
                }
            }
            g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        }
        return fmreginfo;
    }
    /// <summary>
    /// Looks the code up through getFMUserReginfo first. A global ID of 0 or less returns a null
    /// reader. If no registration row is found, int.Parse sees whatever globalid was initialized to
    /// and may throw, and the FWGlobalService callers catch that.
    /// </summary>
    public SqlDataReader getFMServiceInfo(string regcode)
    {
        FMRegisterInfo ifmregisterinfo = getFMUserReginfo(regcode);

        SqlDataReader dr=null;
        if (int.Parse(ifmregisterinfo.globalid) > 0)
        {

            string strcmd = "exec FWG_getFMServiceInfo '" + ifmregisterinfo.globalid + "'";

            dr = g_dbu.getDataReader(strcmd, g_sqlcon, dbitem.FWResource);
           
        }
        return dr;
    }
    /// <summary>
    /// An empty code skips the query and returns null, but a null code still runs it with ''
    /// because escapeSql maps null to an empty string.
    /// </summary>
    public SqlDataReader getFMAdvertiseInfo(string regcode)
    {
        SqlDataReader dr=null;
        if (regcode != "")
        {
            String strcmd = "exec FWG_getAdvertiseInfo '" + escapeSql(regcode) + "'";
            dr = g_dbu.getDataReader(strcmd, g_sqlcon, dbitem.FWResource);

        }
        return dr;
    }
    /// <summary>
    /// Every row overwrites the same object, so the last row wins; VehicleStateStyle has its own
    /// try so a result set without that column leaves it empty.
    /// </summary>
    public FMServiceInfo packFMServiceInfo(SqlDataReader dr)
    {
        FMServiceInfo fmservice = new FMServiceInfo();
        if (dr != null)
        {
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    fmservice.active = dr["Active"].ToString();
                    fmservice.serviceurl = dr["FMServiceURL"].ToString();
                    fmservice.servicelogo = dr["FMServiceLogo"].ToString();
                    fmservice.serviceicon = dr["FMServiceIcon"].ToString();
                    fmservice.servicetitle = dr["FMServiceTitle"].ToString();
                    fmservice.servicekey = dr["FMServiceKey"].ToString();
                    fmservice.homeimgurl = dr["FMHomeImgURL"].ToString();
                    fmservice.mainimgurl = dr["FMMainImgURL"].ToString();
                    fmservice.mainlinkurl = dr["FMMainLinkURL"].ToString();
                    fmservice.webappurl = dr["FMWebAppURL"].ToString();
                    fmservice.vstatestyle=""; 
                    try{
                        fmservice.vstatestyle= dr["VehicleStateStyle"].ToString();
                    }catch(Exception){
                    }
                }
            }
            g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        }
        return fmservice;
    }
    /// <summary>
    /// Starts with one default advert, so a null or empty reader or a failed read still returns one
    /// entry. Otherwise up to six rows are kept in read order: 8 rows give 6 entries, 2 rows give
    /// 2.
    /// </summary>
    public AdvertiseInfo[] packFMAdvertiseInfo(SqlDataReader dr)
    {
        AdvertiseInfo[] advinfo = new AdvertiseInfo[0];
        advinfo = new AdvertiseInfo[1];
        advinfo[0] = new AdvertiseInfo();
        advinfo[0].imgurl = "http://global.tracking.example/FleetMobileService/img/home.jpg";
        advinfo[0].linkurl = "http://www.vendor.example";
        try
        {

            if (dr != null)
            {
                int i = 0;
                if (dr.HasRows)
                {
                    AdvertiseInfo[] a = new AdvertiseInfo[6];
                    while (i < a.Length && dr.Read())
                    {
                        a[i] = new AdvertiseInfo();
                        a[i].imgurl = dr["AdvImg"].ToString();
                        a[i].linkurl = dr["AdvURL"].ToString();

                        i++;
                    }
                    advinfo = new AdvertiseInfo[i];
                    for (int j = 0; j < i; j++)
                    {
                        advinfo[j] = new AdvertiseInfo();
                        advinfo[j] = a[j];                        
                    }
                }
            }
            g_dbu.closeDBConnection(g_dbu.g_sqlcon);
        }
        catch (Exception e)
        {
            string strerr = "packAdvertiseInfo|";
            strerr += e.ToString();
            // Logged rather than thrown; whatever advinfo held at that point is returned.
            g_logu.err(strerr);
        }
        return advinfo;
    }
}

/*
 * Exposes four registration and service-info operations both as ASMX web methods and as WCF
 * operations that require ASP.NET compatibility mode. Each operation logs its call with its
 * arguments, builds an FWGlobalObject preset to failure and passes the database work to
 * FWGServiceUtility. It switches the response to success only when the returned data passes a
 * check. Exceptions are logged through LogUtility and never reach the caller, who gets the failure
 * object instead. The constructor pins the thread culture to en-US, which fixes how dates are
 * formatted and parsed downstream.
 */
using System;
using System.Web;
using System.Web.Services;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data.SqlClient;
using System.Threading;
using System.Globalization;

/// <summary>
/// Summary description for FWGlobalService
/// </summary>
[WebService(Namespace = "http://tracking.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[ServiceContract(Namespace = "http://tracking.example/")]
[AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
public class FWGlobalService
{
    private DBUtility g_dbu;
    private FWGServiceUtility g_su;
    private LogUtility g_logu;
    /// <summary>
    /// Builds a fresh FWGServiceUtility, which opens its database connection here; both it and
    /// LogUtility read HttpContext.Current, so construction must happen inside a request.
    /// </summary>
    public FWGlobalService()
    {
        //Locale Setting
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        
        g_logu = new LogUtility();
        g_su = new FWGServiceUtility();
        g_dbu = new DBUtility();
    }

    [OperationContract]
    [WebMethod]
    public FWGlobalObject doFMUserRegister(string globalid, string fwsite, string username, string product)
    {
        string strmd = "doFMUserRegister|";
        strmd += globalid + "," + fwsite + "," + username + "," + product;
        g_logu.log(strmd);

        // Only an empty product is replaced; a null product passes through and escapeSql later
        // sends it as an empty string.
        if (product == "")
        {
            product = "FMAndroid";
        }
        FWGlobalObject jsonRetObj = new FWGlobalObject();
        jsonRetObj.succ = 0;
        jsonRetObj.info = "FleetEZ User Register Fail";
        string userregcode = "";
        try
        {
            userregcode = g_su.doFMUserRegister(globalid,fwsite,username,product);
            if (userregcode != "")
            {
                FMRegisterInfo fmreg = g_su.getFMUserReginfo(userregcode);
                // Success requires the stored registration to read back with the same code the
                // register call returned.
                if (fmreg.userregcode == userregcode)
                {
                    jsonRetObj.FMRegInfo = fmreg;
                    jsonRetObj.RecordCount = 1;
                    jsonRetObj.succ = 1;
                    jsonRetObj.info = "FleetEZ User Register Succeed";

                }

            }
        }
        catch (Exception e)
        {
            string strerr = "doFMUserRegister|";
            strerr += e.ToString();
            g_logu.err(strerr);
        }
        return jsonRetObj;
    }
    [WebMethod]
    [OperationContract]
    public FWGlobalObject doFMUserVerification(string regcode)
    {
        string strmd = "doFMUserVerification|";
        strmd += regcode;
        g_logu.log(strmd);

        FWGlobalObject jsonRetObj = new FWGlobalObject();
        jsonRetObj.succ = 0;
        jsonRetObj.info = "FleetEZ User Verification Fail";
        jsonRetObj.RecordCount = 0;
        try
        {
            FMRegisterInfo fmreg = g_su.getFMUserReginfo(regcode);
            // A registration counts as found when its global ID is neither null nor empty; the ID
            // is then blanked before the object goes back to the caller.
            if (fmreg.globalid != null)
            {
                if (fmreg.globalid != "")
                {
                    jsonRetObj.succ = 1;
                    jsonRetObj.info = "FleetEZ User Verification Succeed";
                    jsonRetObj.FMRegInfo = fmreg;
                    jsonRetObj.FMRegInfo.globalid = "";
                    jsonRetObj.RecordCount = 1;
                }
            }
        }
        catch (Exception e)
        {
            string strerr = "doFMUserVerification|";
            strerr += e.ToString();
            g_logu.err(strerr);
        }

        return jsonRetObj;
    }
    [OperationContract]
    [WebMethod]
    public FWGlobalObject getFMServiceInfo(string regcode)
    {
        string strmd = "getFMServiceInfo|";
        strmd += regcode;
        g_logu.log(strmd);
        
        FWGlobalObject jsonRetObj = new FWGlobalObject();
        jsonRetObj.succ = 0;
        jsonRetObj.info = "get FleetEZ Service Info. Fail";
        // Preset so a failed call still returns an FMServiceInfo with an empty serviceurl.
        jsonRetObj.FMServiceInfo = new FMServiceInfo();
        jsonRetObj.FMServiceInfo.serviceurl = "";
        try
        {
            SqlDataReader dr = g_su.getFMServiceInfo(regcode);
            FMServiceInfo fmservice = g_su.packFMServiceInfo(dr);
            jsonRetObj.FMServiceInfo = fmservice;
            // Success needs a non-empty service key and a globalid other than "0"; the response
            // then has globalid blanked and advinfo set to an empty array.
            if ((fmservice.globalid != "0") && (fmservice.servicekey != ""))
            {

                jsonRetObj.succ = 1;
                jsonRetObj.info = "get FleetEZ Service Info. Succeed";
                jsonRetObj.RecordCount = 1;
                jsonRetObj.TotalRecords = 1;
                jsonRetObj.FMServiceInfo.globalid = "";
                jsonRetObj.advinfo = new AdvertiseInfo[0];
            }
        }
        catch(Exception e)
        {
            string strerr = "getFMServiceInfo|";
            strerr += e.ToString();
            g_logu.err(strerr);
        }
        return jsonRetObj;
    }
    [WebMethod]
    [OperationContract]
    public FWGlobalObject getFMAdvertiseInfo(string regcode)
    {
        string strmd = "getFMAdvertiseInfo|";
        strmd += regcode;
        g_logu.log(strmd);

        FWGlobalObject jsonRetObj = new FWGlobalObject();
        jsonRetObj.succ = 0;
        jsonRetObj.info = "get FleetEZ Advertise Info. Fail";
        jsonRetObj.RecordCount = 0;
        try
        {
            SqlDataReader dr = g_su.getFMAdvertiseInfo(regcode);
            AdvertiseInfo[] advertiseinfo = g_su.packFMAdvertiseInfo(dr);
            // packFMAdvertiseInfo starts with one default entry and replaces it only after reading
            // rows, so a missing or empty result still reaches here with length 1.
            if (advertiseinfo.Length > 0)
            {
                jsonRetObj.succ = 1;
                jsonRetObj.info = "get FleetEZ Advertise Info. Succeed";
                jsonRetObj.advinfo = advertiseinfo;
                jsonRetObj.RecordCount = advertiseinfo.Length;
            }
        }
        catch (Exception e)
        {
            string strerr = "getFMAdvertiseInfo|";
            strerr += e.ToString();
            g_logu.err(strerr);
        }
        return jsonRetObj;
    }
}

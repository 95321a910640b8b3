/*
 * Serves an HTTP endpoint that reads a "method" request value, logs the query string with
 * credential values masked, and hands the request to the matching ObmeTiaHandler method along with
 * a UBDService proxy and the current HttpContext. A new proxy is built on every request. Its URL
 * comes from the "ObmeTia.UBDService" app setting when that is set, and the process-wide
 * certificate check is installed before any handler can make an outgoing call. Whatever string the
 * chosen handler returns is written unchanged as the response body, and names the switch does not
 * list get a fixed JSON error. Session state is required, so handler methods can use the session
 * through the context.
 */
using ObmeTia;
using System.Web;
using System.Net;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;

/// <summary>
/// Implementing IRequiresSessionState makes ASP.NET load the session with read/write access and
/// hold the session lock, so concurrent requests from the same session run one after another rather
/// than in parallel.
/// </summary>
public class ObmeTia_Handler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Each handler instance gets its own ObmeTiaHandler. Because IsReusable is false, that is one
    /// per request.
    /// </summary>
    private ObmeTiaHandler g_handler = new ObmeTiaHandler();   

	/// <summary>
	/// Nothing runs here; the g_handler field initializer has already created the ObmeTiaHandler by
	/// the time this body executes.
	/// </summary>
	public ObmeTia_Handler()
	{
	}

    /// <summary>
    /// Steps run in a fixed order: log the query, read the method name, install the certificate
    /// callback, build and point the proxy, dispatch, then write the result. The callback and URL
    /// must be in place before dispatch because every handler method receives the already
    /// configured proxy.
    /// </summary>
    public void ProcessRequest(HttpContext context)
    {
        // A fresh LogUtility is made per request. The mask only matches a key at the start of the
        // query or right after '&', ignoring case, so "a=1&PassWord=x&pwd1=y" is logged as
        // "a=1&PassWord=***&pwd1=***".
        LogUtility log = new LogUtility();
        // The query string is logged before dispatch, so requests with unknown or missing
        // methods are recorded too; passwords and activation keys are masked.
        log.log(System.Text.RegularExpressions.Regex.Replace(context.Request.QueryString.ToString(),
            "(^|&)(password|pwd1|newpassword|activekey)=[^&]*", "$1$2=***", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
        string method;
        // Starts empty so every path through the switch leaves something to write; a case that
        // assigns nothing sends an empty body.
        string result = "";
        // The HttpRequest indexer searches the query string, then form fields, cookies and server
        // variables, so the method name may also arrive in a POST body. A missing value gives
        // null, which no case matches, so it falls to default.
        method = context.Request["method"];

        // ServicePointManager is static, so this callback governs every outgoing HTTPS call in the
        // application domain, not only this proxy, and it is reassigned on each request. A
        // certificate is accepted only when there are no policy errors, so a name mismatch or
        // untrusted chain makes the proxy call throw.
        ServicePointManager.ServerCertificateValidationCallback = delegate(object s,
                    X509Certificate certificate, X509Chain chain,
                    System.Net.Security.SslPolicyErrors sslPolicyErrors){ return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; };

        // Created per request and passed to each handler method, so handlers share this one
        // instance and its URL for the duration of the request.
        UBDService service = new UBDService();
        string strUrl = ConfigurationManager.AppSettings["ObmeTia.UBDService"];
        // A missing or empty "ObmeTia.UBDService" app setting leaves the proxy's built-in default
        // URL in place.
        if (strUrl != null && strUrl != "")
            service.Url = strUrl;

        // Matching is exact and case-sensitive: "Test" or "verifylogin" fall through to default.
        // Each handler reads its own parameters from the context; this switch only picks which one
        // runs.
        switch (method)
        {
            case "test":
                // Echoes the URL the proxy will actually use after the app setting override,
                // without calling the remote service, which makes it a quick way to check
                // configuration.
                result = "{test:" + service.Url + "}";
                break;
            case "addUserAsOwner":
                result = g_handler.addUserAsOwner(service, context);
                break;
            case "addUserAsNormal":
                result = g_handler.addUserAsNormal(service, context);
                break;
            case "activateAccount":
                result = g_handler.activateAccount(service, context);
                break;
            case "verifyLogin":
                result = g_handler.verifyLogin(service, context);
                break;
            case "guestLogin":
                result = g_handler.guestLogin (service, context);
                break;
            case "addUserAsGuest":
                result = g_handler.addUserAsGuest(service, context);
                break;
            case "getUserInfo":
                result = g_handler.getUserInfo(service, context);
                break;
            case "updateAccount":
                result = g_handler.updateAccount(service, context);
                break;
            case "updatePassword":
                result = g_handler.updatePassword(service, context);
                break;
            case "updateEmail":
                result = g_handler.updateEmail(service, context);
                break;
            case "getUserID":
                result = g_handler.getUserID(service, context);
                break;
            case "sendPassword":
                result = g_handler.sendPassword(service, context);
                break;
            case "resendActivationEmail":
                result = g_handler.resendActivationEmail(service, context);
                break;                
            case "addDeviceAsOwner":
                result = g_handler.addDeviceAsOwner(service, context);
                break;
            case "addObjectAsOwner":
                result = g_handler.addObjectAsOwner(service, context);
                break;
            case "addObjectAsGuest":
                result = g_handler.addObjectAsGuest(service, context);
                break;

            case "setObjectAuthCode":
                result = g_handler.setObjectAuthCode(service, context);
                break;
            case "getUserDeviceList":
                result = g_handler.getUserDeviceList(service, context);
                break;
            case "getUserObjectList":
                result = g_handler.getUserObjectList(service, context);
                break;
            case "getDeviceInfo":
                result = g_handler.getDeviceInfo(service, context);
                break;
            case "getObjectInfo":
                result = g_handler.getObjectInfo(service, context);
                break;
            case "getObjectLastInfo":
                result = g_handler.getObjectLastInfo(service, context);
                break;
            case "getObjectInfoByAuthCode":
                result = g_handler.getObjectInfoByAuthCode(service, context);
                break;
                
            case "updateObjectInfo":
                result = g_handler.updateObjectInfo(service, context);
                break;
            case "deleteObject":
                // Clients send "deleteObject", while the handler method is named deleteObjectInfo;
                // renaming either side must keep the public action name stable.
                result = g_handler.deleteObjectInfo(service, context);
                break;
            case "deleteGuestObject":
                result = g_handler.deleteGuestObject(service, context);
                break;
            case "deleteOwnerObject":
                result = g_handler.deleteOwnerObject(service, context);
                break;

            case "getZoneInfo":
                result = g_handler.getZoneInfo(service, context);
                break;
            case "getUnitZones":
                result = g_handler.getZoneInfo(service, context);
                break;
            case "getZoneGeometry":
                result = g_handler.getZoneGeometry(service, context);
                break;

            case "addUnitCircleZone":
                result = g_handler.addUnitCircleZone(service, context);
                break;
            case "addUnitPolyZone":
                result = g_handler.addUnitPolyZone(service, context);
                break;
            case "delUnitZone":
                result = g_handler.delUnitZone(service, context);
                break;
            case "getTrackReport":
                result = g_handler.getTrackReport(service, context);
                break;

            case "addTrack":
                result = g_handler.addTrack(service, context);
                break;
            case "getTrackHistory":
                result = g_handler.getTrackHistory(service, context);
                break;
            case "getTripSummary":
                result = g_handler.getTripSummary(service, context);
                break;
            case "cancelTrack":
                result = g_handler.cancelTrack(service, context);
                break;
            case "delTrack":
                result = g_handler.delTrack(service, context);
                break;

            case "getMessageList":
                result = g_handler.getMessageList(service, context);
                break;
            case "getUnreadMessageList":
                result = g_handler.getUnreadMessageList(service, context);
                break;
            case "setMessageRead":
                result = g_handler.setMessageRead(service, context);
                break;                
            case "uploadUnitZones":
                result = g_handler.uploadUnitZones(service, context);
                break;
            case "cancelGFUploadJob":
                result = g_handler.cancelGFUploadJob(service, context);
                break;
            case "cancelUploadJob":
                result = g_handler.cancelUploadJob(service, context, null);
                break;

            case "getLastVehicleInfo":
                result = g_handler.getLastVehicleInfo(service, context);
                break;
            case "getLastTripReport":
                result = g_handler.getLastTripReport(service, context);
                break;
            case "getHistoryTrack":
                result = g_handler.getHistoryTrack(service, context);
                break;


            case "addMaintenancePlan":
                result = g_handler.addMaintenancePlan(service, context);
                break;
            case "addMaintenanceExecute":
                result = g_handler.addMaintenanceExecute(service, context);
                break;
            case "delMaintenance":
                result = g_handler.delMaintenance(service, context);
                break;
            case "updMaintenancePlan":
                result = g_handler.updMaintenancePlan(service, context);
                break;
            case "updMaintenanceExecute":
                result = g_handler.updMaintenanceExecute(service, context);
                break;
            case "getMaintenanceHistory":
                result = g_handler.getMaintenanceHistory(service, context);
                break;
            case "getMaintenanceInfo":
                result = g_handler.getMaintenanceInfo(service, context);
                break;
            case "getMaintenancePlants":
                result = g_handler.getMaintenancePlants(service, context);
                break;


            case "getDefDeviceSettings":
                result = g_handler.getDefDeviceSettings(service, context);
                break;
            case "getDeviceSettings":
                result = g_handler.getDeviceSettings(service, context);
                break;


            case "setPowerParameters":
                result = g_handler.setPowerParameters(service, context);
                break;
            case "setPowerNotify":
                result = g_handler.setPowerNotify(service, context);
                break;

            case "setImpactParameters":
                result = g_handler.setImpactParameters(service, context);
                break;
            case "setImpactNotify":
                result = g_handler.setImpactNotify(service, context);
                break;

            case "setDriveNotify":
                result = g_handler.setDriveNotify(service, context);
                break;

            // Both OBD threshold actions share setOBDParameters and differ only in the string
            // passed, "RPM" or "ECT". Adding another group means a new case here plus a string the
            // handler accepts.
            case "setOBDRPM":
                result = g_handler.setOBDParameters(service, context, "RPM");
                break;
            case "setOBDECT":
                result = g_handler.setOBDParameters(service, context, "ECT");
                break;
            case "setOBDNotify":
                result = g_handler.setOBDNotify(service, context);
                break;

            // All six role phone actions go through setSMSLSTPhone. The role argument selects
            // Primary, Backup or Subordinate, and the last argument is 1 to set and 0 to clear, as
            // the //1 and //0 marks note.
            case "setPrimaryPhone"://1
                result = g_handler.setSMSLSTPhone(service, context, ubc_smslstRole.Primary, 1);
                break;
            case "clearPrimaryPhone"://0
                result = g_handler.setSMSLSTPhone(service, context, ubc_smslstRole.Primary, 0);
                break;

            case "setBackupPhone"://1
                result = g_handler.setSMSLSTPhone(service, context, ubc_smslstRole.Backup, 1);
                break;
            case "clearBackupPhone"://0
                result = g_handler.setSMSLSTPhone(service, context, ubc_smslstRole.Backup, 0);
                break;

            case "setSubordinatePhone":
                result = g_handler.setSMSLSTPhone(service, context, ubc_smslstRole.Subordinate, 1);
                break;
            case "clearSubordinatePhone":
                result = g_handler.setSMSLSTPhone(service, context, ubc_smslstRole.Subordinate, 0);
                break;

            // Guest phones use 1 to add and -1 to delete, unlike the 1/0 pair passed for the role
            // phones above, so the two flag conventions must not be mixed when adding cases.
            case "addGuestPhone":
                result = g_handler.setGuestPhone(service, context, 1);
                break;
            case "delGuestPhone":
                result = g_handler.setGuestPhone(service, context, -1);
                break;

            case "tryDeviceConnection":
                result = g_handler.tryDeviceConnection(service, context);
                break;
            case "regUBProduct":
                result = g_handler.regUBProduct(service, context);
                break;
            case "addExtraCountryCode":
                result = g_handler.addExtraCountryCode(service, context);
                break;
            case "getExtraCountryCode":
                result = g_handler.getExtraCountryCode(service, context);
                break;
                
            case "setPushNotifyClient":
                result = g_handler.setPushNotifyClient(service, context);
                break;

            case "setPushNotifyRead":
                result = g_handler.setPushNotifyRead(service, context);
                break;

            case "getDriveSummaryPerDay":
                break;
            case "getDriveSummaryPerWeek":
                break;
            case "getDriveSummaryPerMonth":
                break;

            case "getDriveBehaviorPerDay":
                break;
            case "getDriveBehaviorPerWeek":
                break;
            case "getDriveBehaviorPerMonth":
                break;

            // Reached for any unlisted name and for a null method. The reply is a JSON object with
            // succ 0, so clients can tell a bad action name apart from a handler's own result.
            default:
                result = "{\"succ\":0,\"message\":\"invalid method\"}";
                break;
        }

        // The string is written as-is with no content type set here, so the ASP.NET default
        // content type applies to every reply, including the JSON error and the test echo.
        context.Response.Write(result);
    }
    
    /// <summary>
    /// Returning false makes ASP.NET create a new handler instance for every request, so the
    /// g_handler field and any state it keeps are never shared between concurrent requests.
    /// </summary>
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}

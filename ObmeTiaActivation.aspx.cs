/*
 * On first load, sends the activation value from the query string to the ObmeTia UBD web service
 * and writes one of three outcome messages into lblMessage. An appSettings entry can redirect the
 * service proxy before the call.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class ObmeTiaActivation : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        // The check runs only on the initial request, not on postbacks.
        if (IsPostBack == false)
        {
            // A missing or empty query value is replaced by Guid.Empty's string, so the service
            // always receives a GUID-formatted code.
            string activationCode = string.IsNullOrEmpty(Request.QueryString["activation"]) ? Guid.Empty.ToString() : Request.QueryString["activation"];
            ObmeTia.UBDService objUB = new ObmeTia.UBDService();

            string serviceurl = System.Configuration.ConfigurationManager.AppSettings["ObmeTia.UBDService"];
            // A missing or empty setting leaves the proxy's default URL in place.
            if (serviceurl != null && serviceurl != "")
            {
                objUB.Url = serviceurl;
            }

            ObmeTia.UB_ManageObject objResult = new ObmeTia.UB_ManageObject();
            objResult = objUB.UB_checkUserActivation("ST_UB", "1", "", activationCode);
            // succ == 1 only means the call succeeded; activation also requires emailverify 1 and
            // a positive userid.
            if (objResult.succ == 1)
            {
                int emailVerify = Convert.ToInt32(objResult.userVerifedInfo.emailverify);
                int userID = Convert.ToInt32(objResult.userVerifedInfo.userid);
                if (emailVerify == 1 && userID > 0)
                {
                    lblMessage.InnerHtml = "Activation successful.";
                }
                else
                {
                    lblMessage.InnerHtml = "Invalid Activation code.";
                }
            }
            else
            {
                lblMessage.InnerHtml = "Sorry action failed.";
            }
        }
    }
}

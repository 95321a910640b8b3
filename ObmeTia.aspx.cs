/*
 * Activates an account from an emailed link. On the first request only, it reads the activation
 * code and account email from the query string and asks the configured web service to check the
 * code. The reply decides which English and Chinese messages are written into the page for
 * success, an expired link or failure.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography.X509Certificates;
using System.Web.SessionState;
using System.Net.Security;
using ObmeTia;

public partial class ObmeTiaActivation : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            String sActivation = "", sEmail = "";

            // A missing or blank activation value is replaced by the empty GUID string, so the
            // service is always called with some code.
            sActivation = ((Request.QueryString["activation"] != null) && (Request.QueryString["activation"] != "")) ? Request.QueryString["activation"] : System.Guid.Empty.ToString();

            sEmail = ((Request.QueryString["account"] != null) && (Request.QueryString["account"] != "")) ? Request.QueryString["account"] : "";

            // This callback is static, so it covers every outgoing HTTPS call in the application
            // and accepts a certificate only when no policy error is reported.
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (se, cert, chain, sslerror) => { return sslerror == SslPolicyErrors.None; };
            
            UBDService wsUB = new UBDService();
            string m_url = System.Configuration.ConfigurationManager.AppSettings["ObmeTia.UBDService"];
            if (m_url != null && m_url != "")
                wsUB.Url = m_url;

            UB_ManageObject smUbRc = new UB_ManageObject();

            smUbRc = wsUB.UB_checkUserActivation("ST_UB", "1", "", sActivation);

            // Starts as the query-string email and is replaced only by a successful reply's user
            // name.
            string userName = sEmail;
            if (smUbRc.succ == 1)
            {
                int emailverify = Convert.ToInt32(smUbRc.userVerifedInfo.emailverify);
                int userid = Convert.ToInt32(smUbRc.userVerifedInfo.userid);
                userName = smUbRc.userVerifedInfo.username;
                // A reply with succ 1 still gets the failure text unless it has both the verify
                // flag 1 and a positive user id.
                if (emailverify == 1 && userid > 0)
                {

                    // InnerHtml renders markup, so names are HTML-encoded, while fixed strings
                    // such as the later line breaks stay raw.
                    lblMessage_en.InnerHtml = "Welcom to " + HttpUtility.HtmlEncode(userName) + ", Your account has been successfully enabled!";
                    lblMessage_tw.InnerHtml = "歡迎 " + HttpUtility.HtmlEncode(userName) + "，您的帳戶已成功啟用！";
                }
                else
                {
                    lblMessage_en.InnerHtml = "Sorry, UBuddy accoun (" + HttpUtility.HtmlEncode(sEmail) + ") activation fails!";
                    lblMessage_tw.InnerHtml = "抱歉，DRAVATO 好夥伴帳戶 (" + HttpUtility.HtmlEncode(sEmail) + ") 啟用失敗！";

                }
            }
            else if (smUbRc.errinfo.errcode == "2019")
            {
                lblMessage_en.InnerHtml = "Sorry, this activaion email has expired! <br> You may resend this from 'Account Activation' page.";
                lblMessage_tw.InnerHtml = "抱歉，此封帳戶啟用郵件已過時效！<br> 您可至 APP 的 '帳戶啟用' 頁重新傳送。";
            }
            else
            {
                lblMessage_en.InnerHtml = "Sorry, UBuddy account (" + HttpUtility.HtmlEncode(sEmail) + ") activation fails!";
                lblMessage_tw.InnerHtml = "抱歉，DRAVATO 好夥伴帳戶 (" + HttpUtility.HtmlEncode(sEmail) + ") 啟用失敗！";

                lblMessage2_en.InnerHtml = "Please try again later, or contact us: ";
                lblMessage2_tw.InnerHtml = "請稍後再試，或請聯絡我們：</br></br>ubuddy@mail.example。";
            }
        }
    }
}

public partial class ObmeTiaActivation {

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage_en;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage_tw;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage2_en;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage2_tw;
}

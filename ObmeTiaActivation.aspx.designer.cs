public partial class ObmeTiaActivation {
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}

namespace SecondEdition {
public partial class Common_JQueryControls_dialog
{
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidConfirm;
}
}

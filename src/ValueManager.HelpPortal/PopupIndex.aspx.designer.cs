namespace ValueManager.HelpPortal
{
    public partial class PopupIndex
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

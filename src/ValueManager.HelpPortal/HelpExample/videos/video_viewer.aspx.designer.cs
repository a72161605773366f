namespace ValueManager.HelpPortal.videos
{
    public partial class video_viewer
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Literal litVirtualPathFile;
    }
}

/*
 * Code-behind whose Page_Load is empty, so the page runs no server code when it loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ValueManager.HelpPortal
{
    public partial class PopupIndex : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Serves a page with no server-side logic; as a plain Page it skips the base culture, rights and
 * layout handling.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp;

   
public partial class Application : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

/*
 * Code-behind for a bare page that derives directly from Page, with only a server form and an
 * empty Page_Load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class VariableMessageSignPanel : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

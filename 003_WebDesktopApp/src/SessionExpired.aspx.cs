/*
 * Passes the "req" query value on to the page markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class SessionExpired : System.Web.UI.Page
{
    /// <summary>
    /// Holds the "req" query value URL-encoded, or stays empty when that value is absent.
    /// </summary>
    public string requestPath = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["req"] != null)
        {
            requestPath = HttpUtility.UrlEncode(Request.QueryString["req"]);
        }
    }
}

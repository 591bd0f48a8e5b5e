/*
 * Shows a page telling the user that access was refused. On the first request it registers two
 * stylesheets and right-aligns the logo when RTL is supported. It then fills the label either with
 * the HTML-encoded page query value or with the localized description of the function named by
 * functionCode.
 */
using System;
using System.Web;

using System.Data;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

public class NotAllowed :OMNIAPage
{

    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Image _Logo1;
    protected System.Web.UI.WebControls.Localize Localize1;
    protected System.Web.UI.WebControls.Localize Localize2;
    protected System.Web.UI.WebControls.Label _lPage;

    public override string GetPageAccessFunctionCode()
    {
        return null;// NO ACCESS CHECK, THIS PAGE MERELY SAYS THAT YOU DON'T HAVE ACCESS TO SOMETHING
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!IsPostBack)
        {
            RegisterClientStyleResourceInHeader(OMNIAPage.GetJSFrameworkRoot()+"ext/desktop/css/desktop.css");
            RegisterClientStyleResourceInHeader("UI/layout.css");


            if (isRTLSupported)
                _Logo1.ImageAlign = ImageAlign.Right;

            string strPage = "undefined";
            if (Request.QueryString["page"] != null)
            {
                strPage = Request.QueryString["page"];
                // The value comes straight from the query string, so it is HTML-encoded before
                // display.
                _lPage.Text = HttpUtility.HtmlEncode(strPage);
                return;
            }
            else if (Request["functionCode"] != null)
            {
                WebDesktopApp.WS_Access.WS_Access2 wsAccess = new WebDesktopApp.WS_Access.WS_Access2();
                DataTable dtTemp = wsAccess.GetUserFunctionByCode(Request["functionCode"]);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    string userFunctionDescription = dtTemp.Rows[0]["Description"].ToString().Trim();
                    // The label is set only when the SystemSettings resource holds the description
                    // text as a key. A missing key makes ToString throw, which the empty catch
                    // swallows, leaving the label unchanged.
                    try
                    {
                        userFunctionDescription = GetGlobalResourceObject("SystemSettings", dtTemp.Rows[0]["Description"].ToString().Trim()).ToString();
                        _lPage.Text = userFunctionDescription;
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}

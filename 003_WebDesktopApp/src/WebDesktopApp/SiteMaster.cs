/*
 * Master page that keeps typed fields for its markup controls: two content placeholders, a script
 * manager, a login view and two anchors. Its load handler adds no behaviour.
 */
namespace WebDesktopApp
{
    using System;
    using AjaxControlToolkit;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class SiteMaster : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder HeadContent;
        protected ScriptManager MasterPageScriptManager;
        protected LoginView HeadLoginView;
        protected HtmlAnchor HeadHomeLink;
        protected HtmlAnchor HeadAboutLink;
        protected ContentPlaceHolder MainContent;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

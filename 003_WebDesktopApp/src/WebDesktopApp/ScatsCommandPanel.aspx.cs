/*
 * Builds the ExtJS 6.5.2 SCATS command panel for a single controller. Requests naming several
 * colon-separated controllers, or any intersections, are redirected to UserCommandsPanel.aspx with
 * the same query string. Otherwise Page_Load lays out a center region holding myPanel and a
 * resizable east region. On the first render, the PreRender handler writes into the header the
 * i18n script, a controllerId variable, the controller list script from CommandManager and
 * ScatsCommandPanel.js.
 */
using System;
using System.Globalization;
using System.Web;

namespace WebDesktopApp
{   
    /// <summary>
    /// Scats Controllers Panel. Generates the javascript core for the Controllers Panel, using JS framework ExtJS.
    /// Entry Path: "ScatsCommandPanel.aspx"
    /// </summary>
    public partial class ScatsCommandPanel : OMNIAPage
    {

        /// <summary>
        /// Mapeamento do load da página "ScatsCommandPanel.aspx" (vista do painel de comandos).
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            string controllers = Request["controllers"]?.ToString();
            string intersections = Request["intersections"]?.ToString();

            // Only a colon-separated list counts as several controllers: "12:15" splits into 2
            // parts and redirects, while "12" stays on this page.
            if (controllers != null && controllers != "" && controllers.Split(":".ToCharArray()).Length > 1)
            {
                // Response.Redirect with one argument ends the response, so nothing after it runs
                // for this request.
                Response.Redirect("UserCommandsPanel.aspx?" + Request.QueryString.ToString());
            }
            if (intersections != null && intersections != "")
            {
                Response.Redirect("UserCommandsPanel.aspx?" + Request.QueryString.ToString());
            }

            // Subscribed on every load, postbacks included; the handler itself skips postbacks.
            PreRender += ScatsCommandPanel_PreRender;

            ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

            this.Layout.is4Layout = true;
            if (!IsPostBack)
            {
                this.Layout.RenderAnyWay = true;
                this.Layout.CenterRegion.Visible = true;
                this.Layout.CenterRegion.Layout = "border";
                this.Layout.CenterRegion.AutoScroll = false;
                this.Layout.EastRegion.Visible = true;
                this.Layout.EastRegion.Collapsed = false;
                this.Layout.EastRegion.AutoScroll = false;
                this.Layout.EastRegion.Collapsible = false;
                this.Layout.EastRegion.Split = true;
                // The east region opens 550 wide, and the split bar lets the user resize it
                // between 400 and 800.
                this.Layout.EastRegion.Width = 550;
                this.Layout.EastRegion.MaximumSize = 800;
                this.Layout.EastRegion.MinimumSize = 400;
                this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
            }
        }

        /// <summary>
        /// PreRender function...
        /// Get initial data and register client scripts/extjs components
        /// </summary>
        private void ScatsCommandPanel_PreRender(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                OMNIA master = (OMNIA)this.Master;
                string controllers = Request["controllers"].ToString();

                CommandManager _commandManager = new CommandManager();

                master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nScatsCommandPanel.js");
                // The raw controllers value is the same text passed to GetControllersList below;
                // ToScriptValue turns it into a JavaScript number or quoted string literal.
                master.RegisterClientScriptResourceInHeader("var controllerId = " + ToScriptValue(controllers) + ";", false);
                master.RegisterClientScriptResourceInHeader(_commandManager.GetControllersList(controllers, ""), false);
                master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=ScatsCommandPanel.js");
            }
        }

        /// <summary>
        /// Integer text becomes canonical digits, e.g. " 042" gives 42 and "-7" gives -7. Anything
        /// else becomes a double-quoted, escaped JavaScript string, e.g. 12:15 becomes "12:15".
        /// </summary>
        private static string ToScriptValue(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return HttpUtility.JavaScriptStringEncode(value, true);
        }

        /// <summary>
        /// Gets the rights to access this page
        /// </summary>
        public override string GetPageAccessFunctionCode()
        {
            return "COMMANDPANEL_ACCESS";
        }
    }
}

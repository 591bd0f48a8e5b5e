/*
 * Builds a page showing a timeline-based diagram with an optional log search button, in an ExtJS
 * 3.4.1 border layout. On the first request, Page_Load writes two client variables from the query
 * string and adds the script panel. PreRender then registers the Timeline loader settings, the
 * Timeline and page scripts and the stylesheet.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_TrafficData;

public partial class Runner : OMNIAPage
{

    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(Runner_PreRender);

        //set the extjs version
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        if (!IsPostBack)
        {
            string config;
            // Only 0 hides the button. Any other number shows it, and a missing or non-numeric
            // value makes int.Parse throw.
            if (int.Parse(Request["showLogSearch"]) == 0)
                config = "var showBtnLogSearch=false;";
            else
                config = "var showBtnLogSearch=true;";
            // Encoding escapes quotes and backslashes so the query value stays inside the
            // single-quoted JavaScript literal.
            config += "var controllers='" + HttpUtility.JavaScriptStringEncode(Request["controllers"]) + "';";
            RegisterClientScriptResourceInHeader(config, false);

            this.Layout.RenderAnyWay = true;
            //set layout of the center region to border layout.
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;

            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    #region PreRender
    void Runner_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = ((OMNIA)this.Master);

            // The Timeline globals are registered before timeline-api.js below, so they are
            // written into the header ahead of that script.
            master.RegisterClientScriptResourceInHeader("Timeline_ajax_url = 'UI/timeline/timeline_ajax/simile-ajax-api.js';" +
                "Timeline_urlPrefix='UI/timeline/timeline_js/';" +
                "Timeline_parameters='bundle=true';"
                , false);

            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
            master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=UI/timeline/timeline_js/timeline-api.js&cache=1");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=Runner.js");
            master.RegisterClientStyleResourceInHeader("UI/timeline/style.css");
        }
    }

    #endregion

    public override string GetPageAccessFunctionCode()
    {
        return "SIGNALGROUPDIAGRAM_ACCESS";
    }
}

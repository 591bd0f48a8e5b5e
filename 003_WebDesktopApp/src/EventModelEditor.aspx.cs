/*
 * Builds the first-request view of the event model editor, a single-panel ExtJS 6.5.2 page. On the
 * first load, InitPage reads the model id from the query string, sets up the layout and subscribes
 * the PreRender handler. That handler writes header JavaScript: an optional window id, a blocking
 * Ajax fetch of severity colour classes, a subSystem object holding the model id, and the RTL
 * flag. The editor's own scripts are then loaded.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class EventModelEditor : OMNIAPage
{
    /// <summary>
    /// id of event model
    /// </summary>
    private Int32 idModel = 0;

    /// <summary>
    /// Page load event handler
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // InitPage runs only on the first request, so on a postback the PreRender handler is never
        // subscribed and no header scripts are written.
        if (!this.IsPostBack)
        {
            this.InitPage();
        }
    }

    private void InitPage()
    {
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        int uiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
        
        // A missing or invalid idModel stays 0, and that 0 is passed on into subSystem.idModel.
        int.TryParse(Request["idModel"], out this.idModel);
        this.PreRender += new EventHandler(this.EventModelEditor_PreRender);

        if (!this.IsPostBack)
        {
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;

            this.Layout.CenterRegion.Visible = true;
            // Only the center region is shown, and it uses a fit layout so the editor fills the
            // page.
            this.Layout.CenterRegion.Layout = "fit";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.WestRegion.Visible = false;
            this.Layout.EastRegion.Visible = false;
            this.Layout.SouthRegion.Visible = false;
        }
    }

    /// <summary>
    /// Pre render event handler
    /// </summary>
    private void EventModelEditor_PreRender(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;

            // Unlike the corridor page, only the window id is defined here, with no close helper.
            if (Request["tabid"] != null)
            {
                string tabid = string.IsNullOrEmpty(Request["tabid"].ToString()) ? string.Empty : Request["tabid"].ToString();

                master.RegisterClientScriptResourceInHeader(@"
                    var windowid = 'w" + HttpUtility.JavaScriptStringEncode(tabid) + @"';

                ", false);

            }

            // The request uses async: false, so the page waits for the response before running
            // later scripts. On failure, colorClassSeverity stays null.
            master.RegisterClientScriptResourceInHeader(@"
                    var colorClassSeverity = null;

                   function getClassSeverity()
			{
				var classSeverity = '';
				var url = './EventManagerHandler.ashx?request=colorseverity';
				Ext.Ajax.request({

				method: 'POST',
            url: url,
            params: { },
            async: false,
            success: function(response) {
				classSeverity = Ext.util.JSON.decode(response.responseText);
				colorClassSeverity = classSeverity;
			},
            failure: function(response) {

			},
        })
}
getClassSeverity();
                ", false);

            // The model id is inserted as a number; for example, idModel=5 gives "idModel:5".
            master.RegisterClientScriptResourceInHeader(" var subSystem = " +
                        "{ " +
                        "id: 'evm', " +
                        "description: 'Event Model', " +
                        "iconCls: 'icon-systems-traffic-control', " +
                        "'default': true, " +
                        "idModel:" + this.idModel.ToString() +
                        "};", false);

            // The right-to-left flag is taken from the session and passed to the client as a
            // boolean.
            master.RegisterClientScriptResourceInHeader(" var isRTL = " + (RTL.IsSupported(this.Session) ? "true" : "false") + ";", false);

            master.RegisterClientScriptResourceInHeader("Frontend/2/js/functions.js");

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventModelEditor.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventConfigurator.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventModelEditor.js");

        }
    }

    /// <summary>
    /// Get the access function code for a page
    /// </summary>
    /// <returns>access function code</returns>
    public override string GetPageAccessFunctionCode()
    {
        // The base page checks this code to grant access to the editor.
        return "EVENT_MODEL_ACCESS";
    }
}

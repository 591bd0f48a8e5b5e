/*
 * Sets up an event model list page. Page_Load configures the shared Layout's center region as a
 * border layout holding one ExtJavascriptControl, and subscribes a PreRender handler. On the first
 * request, that handler uses the session's user rights and the UIVersion setting to emit header
 * scripts: a version variable, translations, an ExtJS panel class, a synchronous severity-color
 * lookup, and further page scripts. The panel's add tool appears only for users allowed to edit
 * EVENT_MODEL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Configuration;


public partial class EventModelSelector : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Subscribing here means the handler runs later in this same request, after load, so all
        // script registration happens in PreRender rather than in Page_Load.
        this.PreRender += EventModel_PreRender;

        OMNIA m = (OMNIA)this.Master;
        m.FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        //Tell the layout that we use a none standard containg class
        Layout.is4Layout = true;

        //Doing a full initialization is mandatory at creation layout (the creation does not call PreRender method, because it was not an URL request)
        Layout.RenderAnyWay = true;

        //Tell the layout to make the center region visible,this will cause the region to be initialized
        Layout.CenterRegion.Visible = true;

        //Set the layout type of the center region
        Layout.CenterRegion.Layout = "border";

        //Tell the layout not to add scrollbars to the center region
        Layout.CenterRegion.AutoScroll = false;

        //Add a java script user control to the center region
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }

    private void EventModel_PreRender(object sender, EventArgs e)
    {
        // Scripts are registered only on the initial request; a postback adds none of them again.
        if (!IsPostBack)
        {
            //Reference the inherited OMNIA master page
            OMNIA master = (OMNIA)this.Master;

            // These session-held rights decide below whether the panel gets its add tool.
            OmniaUserRights oOmniaUserRights = OmniaUserRights.GetRightsFromSession(this.Session);

            // Convert.ToInt32 turns a missing UIVersion setting (null) into 0, so the script
            // becomes "var OmniaVersion = 0;"; a non-numeric value throws a FormatException.
            int version = System.Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            // Inline code is registered with false as the second argument, while script paths such
            // as the i18n file use the one-argument call.
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + version.ToString() + ";", false);

            master.RegisterClientScriptResourceInHeader(@"JavaScriptHandler.ashx?fileId=i18nEventModelSelector.js");

            {
                // Without the EVENT_MODEL edit right the conditional adds nothing, giving "tools:
                // []". With it, the array holds one plus tool whose callback calls
                // parent.openWindow with 'idModel=0'.
                string ModelPanel = "Ext.define('Omnia.EventModelSelector.ux.ListPanel', {" +
                                                    "extend: 'Ext.panel.Panel'," +
                                                    "alias: 'widget.listPanel'," +
                                                    "alternateClassName: 'ralvodorListPanel'," +
                                                    "header:{" +
                                                        "title: 'Event models'," +
                                                        "style:{" +
                                                            "backgroundColor: '#157FCC'," +
                                                            "backgroundImage: 'none'" +
                                                        "}" +
                                                    "}," +
                                                    "html: 'Here we place the grid with all event models'," +
                                                    "iconCls: 'bogus'," +
                                                    "tools: [" +

                                                    (oOmniaUserRights.UserCanEdit("EVENT_MODEL") ? "{" +
                                                            "type: 'plus'," +
                                                            "callback: function() { var url = 'EventModelEditor.aspx';  parent.openWindow('evtmodeledit', 'Event Model Configurator', 'idModel=0');}}" : "") +
                                                            "]," +
                                                    "maximizable: true," +
                                                    "minimizable: true," +
                                                    "closable: false" +
                                                "}); ";



                //Register the severity color lookup
                master.RegisterClientScriptResourceInHeader("\r\n                    var colorClassSeverity = null;\r\n" +
                    "\r\n                   function getClassSeverity()\r\n" +
                    "\t\t\t{\r\n" +
                    "\t\t\t\tvar classSeverity = '';\r\n" +
                    "\t\t\t\tvar url = './EventManagerHandler.ashx?request=colorseverity';\r\n" +
                    "\t\t\t\tExt.Ajax.request({\r\n" +
                    "\r\n\t\t\t\tmethod: 'POST',\r\n" +
                    "            url: url,\r\n" +
                    "            params: { },\r\n" +
                    "            async: false,\r\n" +
                    "            success: function(response) {\r\n" +
                    "\t\t\t\tclassSeverity = Ext.util.JSON.decode(response.responseText);\r\n" +
                    "\t\t\t\tcolorClassSeverity = classSeverity;\r\n" +
                    "\t\t\t},\r\n" +
                    "            failure: function(response) {\r\n" +
                    "\r\n\t\t\t},\r\n" +
                    "        })\r\n" +
                    "}\r\n" +
                    "getClassSeverity();\r\n                ", false);

                // The alias 'widget.listPanel' defined above matches the "listPanel" name given to
                // the ExtJavascriptControl in Page_Load.
                master.RegisterClientScriptResourceInHeader(ModelPanel, false);

                //Register functions.js.
                master.RegisterClientScriptResourceInHeader(@"Frontend/2/js/functions.js");

                //Register i18n event oveview.
                master.RegisterClientScriptResourceInHeader(@"JavaScriptHandler.ashx?fileId=i18nEventOverview.js");

                // Registered last in this handler, after the panel class, the severity lookup and
                // functions.js.
                master.RegisterClientScriptResourceInHeader(@"JavaScriptHandler.ashx?fileId=EventModelSelector.js");
            }
        }
    }

    /// <summary>
    /// Returns a fixed access code, separate from the EVENT_MODEL code that gates the add tool.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "EVENT_MODEL_ACCESS";
    }
}

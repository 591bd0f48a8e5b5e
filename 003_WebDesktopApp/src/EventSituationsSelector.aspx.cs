using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Configuration;


public partial class EventSituationsSelector : OMNIAPage
{
    /// <summary>
    /// This is the same layout setup as the event model page; only the resources and rights differ.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler keeps the name EventModel_PreRender but builds the situations panel.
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
        if (!IsPostBack)
        {
            //Reference the inherited OMNIA master page
            OMNIA master = (OMNIA)this.Master;

            OmniaUserRights oOmniaUserRights = OmniaUserRights.GetRightsFromSession(this.Session);

            // A missing UIVersion key gives 0; a non-numeric value throws FormatException.
            int version = System.Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + version.ToString() + ";", false);

            master.RegisterClientScriptResourceInHeader(@"JavaScriptHandler.ashx?fileId=i18nEventSituationsSelector.js");

            {


                // The label serves as both the panel title and the editor window title. It is
                // placed raw inside single quotes in the script, so it must not contain a single
                // quote or a backslash. If the lookup yields null, both titles are empty.
                string strEventSituationsSelector = (string)HttpContext.GetGlobalResourceObject("EventSituations", "EventSituationsLabel");

                // The plus tool is emitted only for users who may edit EVENT_SITUATION; otherwise
                // tools is an empty array. idSituation=0 opens the editor for a new situation.
                // Unlike the model page, no severity lookup is registered here.
                string ModelPanel = "Ext.define('Omnia.EventSituationsSelector.ux.ListPanel', {" +
                                                    "extend: 'Ext.panel.Panel'," +
                                                    "alias: 'widget.listPanel'," +
                                                    "alternateClassName: 'ralvodorListPanel'," +
                                                    "header:{" +
                                                        "title: '" + strEventSituationsSelector + "'," +
                                                        "style:{" +
                                                            "backgroundColor: '#157FCC'," +
                                                            "backgroundImage: 'none'" +
                                                        "}" +
                                                    "}," +
                                                    "html: 'Here we place the grid with all event models'," +
                                                    "iconCls: 'bogus'," +
                                                    "tools: [" +

                                                    (oOmniaUserRights.UserCanEdit("EVENT_SITUATION") ? "{" +
                                                            "type: 'plus'," +
                                                            "callback: function() { var url = 'EventSituationsEditor.aspx';  parent.openWindow('evtsituationsedit', '" + strEventSituationsSelector + "', 'idSituation=0');}}" : "") +
                                                            "]," +
                                                    "maximizable: true," +
                                                    "minimizable: true," +
                                                    "closable: false" +
                                                "}); ";

                 
                master.RegisterClientScriptResourceInHeader(ModelPanel, false); 
                
                master.RegisterClientScriptResourceInHeader(@"JavaScriptHandler.ashx?fileId=EventSituationsSelector.js");
            }
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        // A user needs this right to open the page. The separate EVENT_SITUATION edit right only
        // controls the plus tool.
        return "EVENT_SITUATION_ACCESS";
    }
}

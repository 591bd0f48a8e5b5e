/*
 * Sets up the response plan grid page. Page_Load selects the ExtJS version, gives the center
 * region a border layout with one component built from listPanelId and listPanel, and hooks
 * PreRender. On the first request the PreRender handler declares client globals and loads the
 * shared grid scripts. It then writes an Ext.define for a listPanel widget whose plus tool depends
 * on the user's EVENT_MODEL edit right, and loads ResponsePlanGrid.js. Last, it writes script that
 * creates the listPanel instance around gridObjects. The class definition comes before the snippet
 * that creates it, and ResponsePlanGrid.js sits between them.
 */
using System;
using System.Configuration;
using System.Web;

public partial class ResponsePlanGrid : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every load, and its IsPostBack check decides whether anything
        // is written.
        this.PreRender += new EventHandler(this.TestGrid_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }
    
   private void TestGrid_PreRender(Object sender, EventArgs e)
   {
       if (!IsPostBack)
       {
           OMNIA master = (OMNIA)Master;
           // userRights decides below whether the panel header gets a plus tool.
           OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(Session);
           // A missing UIVersion setting becomes 0 and a non-numeric one throws FormatException.
           int uiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

           master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + uiVersion + ";", false);
           master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventConfigurator.js");
           master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
           master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");


           // true only for MAIL export with a non-empty e-mail address, otherwise false.
           if (CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !String.IsNullOrEmpty(CurrentUser._strEMail))
           {
               master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
           }
           else
           {
               master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
           }

           

           // Ext.define builds the listPanel widget class, and its alias widget.listPanel lets
           // Ext.widget('listPanel', ...) create it in the later snippet. The tools array holds a
           // plus tool only when the user can edit EVENT_MODEL; otherwise it is written as tools:
           // []. The plus callback calls parent.openWindow for evtmodeledit with idModel=0. The
           // class name and header title match the ones in TestGrid.aspx.cs.
           string jsCode = "Ext.define('Omnia.TestGrid.ux.ListPanel', {" +
                                "extend: 'Ext.panel.Panel'," +
                                "alias: 'widget.listPanel'," +
                                "alternateClassName: 'arcnosListPanel'," +
                                "header:{" +
                                    "title: 'Test Grid'," +
                                    "style:{" +
                                        "backgroundColor: '#157FCC'," +
                                        "backgroundImage: 'none'" +
                                    "}" +
                                "}," +
                                "html: 'Here we place the grid with all event models'," +
                                "iconCls: 'bogus'," +
                                "tools: [" + (userRights.UserCanEdit("EVENT_MODEL") ? "{type: 'plus'," +
                                             "callback: function() { var url = 'ResponsePlanGrid.aspx'; " +
                                            " parent.openWindow('evtmodeledit', 'Event Model Configurator', 'idModel=0');}}" : "") +
                               "],maximizable: true,minimizable: true,closable: false}); ";

           // The inline class definition is added before ResponsePlanGrid.js is requested.
           master.RegisterClientScriptResourceInHeader(jsCode, false);
           master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ResponsePlanGrid.js");


           // Creates the center panel listPanelId and gives it a resize listener that keeps the
           // outer desktop window width in step with the collapse state of the systemsContainer
           // west panel. While that state is unchanged, each resize records
           // listPanelOriginalWidth, unless the listener caused the resize itself; it is the
           // active window width minus the west panel width when expanded. For a 1000 window and a
           // 200 west panel this gives 800. When the state flips, the window is set to that width
           // plus the west panel width, and resizedForCollapse makes the next resize skip
           // recording.
           var panel = @"
               var listPanel = Ext.widget('listPanel', {
    id: 'listPanelId',
    region: 'center',
    layout: 'fit',
    resizeable: true,
    items: [
        gridObjects
    ],
    listeners: {
        resize: function (a, w, h) {
            if (Ext.get('systemsContainer') != null) {
                var westpanel = Ext.get('systemsContainer').component;
                if (westpanel.collapsed === lastStateCollapsed) {
                    if (!resizedForCollapse) {

                        if (!westpanel.collapsed) {
                            listPanelOriginalWidth = parent.myOmniaApp.getDesktop().getActiveWindow().width - westpanel.width;
                        }
                        else {
                            listPanelOriginalWidth = parent.myOmniaApp.getDesktop().getActiveWindow().width;
                        }

                    }

                    resizedForCollapse = false;
                    return;
                }
                else {

                    lastStateCollapsed = westpanel.collapsed;
                    var delta = westpanel.width;
                    if (delta) {
                        parent.myOmniaApp.getDesktop().getActiveWindow().setWidth(delta + listPanelOriginalWidth);
                    }
                    else {
                        parent.myOmniaApp.getDesktop().getActiveWindow().setWidth(listPanelOriginalWidth);
                    }
                    resizedForCollapse = true;

                }
            }
        }
    }
});
                ";

           // Written last, after the listPanel class and the scripts above are in the header.
           master.RegisterClientScriptResourceInHeader(panel, false);
       }
   }

    /// <summary>
    /// Gets the access function code.
    /// </summary>
    /// <value>The access function code.</value>
    public override string GetPageAccessFunctionCode()
    {
        return "EVENT_MODEL_ACCESS";
    }
}

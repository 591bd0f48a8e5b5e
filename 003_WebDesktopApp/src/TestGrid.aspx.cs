/*
 * Sets up the test grid page. Page_Load selects the ExtJS version, gives the center region a
 * border layout with one component built from listPanelId and listPanel, and hooks PreRender. On
 * the first request the PreRender handler declares OmniaVersion and downloadManagerUseEmail and
 * loads the localisation and shared grid scripts. It then writes an Ext.define for the listPanel
 * widget class, whose header tools depend on the user's EVENT_MODEL edit right, and finally loads
 * TestGrid.js.
 */
using System;
using System.Configuration;
using System.Web;

public partial class TestGrid : OMNIAPage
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
           OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(Session);
           // A missing UIVersion setting becomes 0 and a non-numeric one throws FormatException.
           int uiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

           master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + uiVersion + ";", false);
           master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nTestGrid.js");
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
           

           // The plus tool and its trailing comma are written only for users who can edit
           // EVENT_MODEL. The minus tool is always present and calls bulkinsert. With the right,
           // tools holds plus then minus; without it, only minus. The plus callback calls
           // parent.openWindow for evtmodeledit with idModel=0.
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
                                             "callback: function() { var url = 'EventModelEditor.aspx'; " +
                                            " parent.openWindow('evtmodeledit', 'Event Model Configurator', 'idModel=0');}}," :"" ) +
                                      
                                    "{type: 'minus'," +
                                     "callback: function() { bulkinsert() }" +
                               "}],maximizable: true,minimizable: true,closable: false}); ";

           // The class definition goes into the header before TestGrid.js, which is added next.
           master.RegisterClientScriptResourceInHeader(jsCode, false);
           master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TestGrid.js");
        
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

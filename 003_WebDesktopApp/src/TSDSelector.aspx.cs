/*
 * Sets up the time-space diagram selector page. On first load it picks ExtJS 6.5.2 and gives the
 * centre region a border layout holding a listPanel component. It shows the east region when RTL
 * is supported for the session, and otherwise the west region capped at a size of 550. Its
 * PreRender handler writes the UI version and the i18n script. It then builds, as a string, an
 * Ext.define for the list panel class; the panel's tools hold help and, only for users with
 * TIMESPACEDIAGRAM edit rights, a plus tool that opens the editor with configId=0. TSDSelector.js
 * is registered last.
 */
using System;
using System.Configuration;
using System.Web.UI.WebControls;

    public partial class TSDSelector : OMNIAPage
    {
        protected Controls_WestPanelExtended westPanel;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                InitPage();
        }

        private void InitPage()
        {
            OMNIA o = (OMNIA)this.Master;
            int UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

            o.FrameWorkVersion = OMNIA.ExtJSVersion.v652;
            
            this.PreRender += new EventHandler(BusApproachingGraph_PreRender);

            if (!IsPostBack)
            {
                //RTL aggiunti da me x sistemare per RTL
                this.Layout.is4Layout = true;
                this.Layout.RenderAnyWay = true;
                this.Layout.CenterRegion.Visible = true;
                this.Layout.CenterRegion.Layout = "border";
                this.Layout.CenterRegion.Collapsible = false;
                this.Layout.CenterRegion.AutoScroll = false; // va in parziale già dai 800.

                //Inserisco il nuovo pannello
                this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
                
                // In RTL mode the side panel moves to the east region, and the 550 maximum size is
                // set only on the west region.
                if (RTL.IsSupported(Session))
                {
                    this.Layout.EastRegion.Visible = true;
                }
                else
                { 
                    this.Layout.WestRegion.Visible = true;
                    this.Layout.WestRegion.MaximumSize = 550;
                }


            }
        }

        private void BusApproachingGraph_PreRender(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                OMNIA o = (OMNIA)this.Master;
                OmniaUserRights UserRights = OmniaUserRights.GetRightsFromSession(Session);

                // A missing UIVersion setting converts to 0, while a non-numeric value makes
                // Convert.ToInt32 throw.
                o.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);


                o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nTSDSelector.js");

                // The tools array is left open here so the optional plus tool can be appended
                // before the array is closed below; the help entry ends with a comma in either
                // case.
                string code = "Ext.define('Omnia.TSDSelector.ux.ListPanel', {extend: 'Ext.panel.Panel',alias: 'widget.listPanel',alternateClassName: 'ralvodorListPanel',header:{title: TSDSelectorData.Label.ConfigurationTitle,style:{backgroundColor: '#157FCC',backgroundImage: 'none'}},html: 'Here we place the grid with all configurations',iconCls: 'bogus',tools: [{type: 'help',callback: function() {legendWindow.show();}},";
                if (UserRights.UserCanEdit("TIMESPACEDIAGRAM"))
                    code += "{type: 'plus',callback: function() { closeWindow(); var url = 'TSDEditor.aspx';  parent.openWindow('tsdedit', 'Edit', 'configId=0');}}";

                // Closes the tools array and the class definition; the panel can be maximized and
                // minimized but not closed.
                code += "],maximizable: true,minimizable: true,closable: false}); ";

                o.RegisterClientScriptResourceInHeader(code, false);

                o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TSDSelector.js");
            }
        }

        public override string GetPageAccessFunctionCode()
        {
            return "TIMESPACEDIAGRAM_ACCESS";
        }




    }

/*
 * Sets up the time-space diagram editor page. On the first, non-postback request it asks the
 * master page for ExtJS 6.5.2 and reads configId from the request. It then lays out one centre
 * region with fit layout and hides the west, east and south regions. A PreRender handler attached
 * during that setup writes header scripts for the client: a subsystem object carrying the
 * configuration id, the RTL flag and a MAX_GROUPS limit, then the editor's script files. The
 * page's access function code names the edit right.
 */
using System;
using System.Configuration;
using System.Web.UI.WebControls;

    public partial class TSDEditor : OMNIAPage
    {
        int configurationId;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                InitPage();
        }

        private void InitPage()
        {
            ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

            int UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

            // When configId is missing or not a number, TryParse leaves configurationId at 0, and
            // the client script then receives configurationId:0.
            int.TryParse(Request["configId"], out configurationId);

            // The handler is attached only on first load, because InitPage runs only then; it
            // reads the configurationId field set just above in the same request.
            this.PreRender += new EventHandler(BusApproachingGraph_PreRender);

            if (!IsPostBack)
            {
                this.Layout.is4Layout = true;
                this.Layout.RenderAnyWay = true;
                this.Layout.CenterRegion.Visible = true;
                this.Layout.CenterRegion.Layout = "fit";
                this.Layout.CenterRegion.AutoScroll = false; // va in parziale già dai 800.
                this.Layout.WestRegion.Visible = false;
                this.Layout.EastRegion.Visible = false;
                this.Layout.SouthRegion.Visible = false;
            }
        }

        private void BusApproachingGraph_PreRender(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                OMNIA o = (OMNIA)this.Master;

                o.RegisterClientScriptResourceInHeader(" var subSystem = { id: 'tc', areaType: 1, description: 'Traffic Control', iconCls: 'icon-systems-traffic-control', 'default': true, configurationId:" + configurationId.ToString() + ",  areaId: 0};", false);
                o.RegisterClientScriptResourceInHeader(" var isRTL = " + (RTL.IsSupported(Session) ? "true" : "false") + ";", false);

                // maxGroups falls back to 30 when the setting is missing, is not an integer, or is
                // negative; a value of 0 is kept as it is.
                const int DEFAULT_MAXNUMBER = 30;
                int maxGroups;
                if (!int.TryParse(ConfigurationManager.AppSettings["MaxNumberOfGroups"], out maxGroups))
                {
                    maxGroups = DEFAULT_MAXNUMBER;
                }
                if (maxGroups < 0)
                {
                    maxGroups = DEFAULT_MAXNUMBER;
                }

                o.RegisterClientScriptResourceInHeader("var MAX_GROUPS = " + maxGroups.ToString() + ";", false);

                // The drag-and-drop plugin and the i18n strings are registered ahead of
                // TSDEditor.js.
                o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaTSDTreeDragAndDropPlugin.js");

                o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nTSDEditor.js");
                o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TSDEditor.js");
            }
        }
        public override string GetPageAccessFunctionCode()
        {
            return "TIMESPACEDIAGRAM_EDIT";
        }




    }

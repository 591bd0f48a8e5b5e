/*
 * Builds a page for browsing stored camera pictures and video. Page_Load sets up the layout,
 * showing the west selection tree only when the request has no cameraid parameter. On the first
 * load it also adds the center component and sets the west panel to show only its CCTV part in the
 * "aitekstorage" context. The PreRender handler reads the videotype, cameraid and dateTime query
 * parameters and the portal parameters from the configuration web service. It writes these into
 * inline JavaScript globals with two helper functions, then registers the input, date picker,
 * player and page scripts.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesktopApp.WS_Configuration;


namespace WebDesktopApp
{
    public class TorranixStorage : OMNIAPage
    {
        protected Controls_WestPanelExtended _westPanel;

        public override string GetPageAccessFunctionCode()
        {
            return "TORRANIX_STORAGE_ACCESS";
        }

        protected void Page_Load(Object sender, EventArgs e)
        {

            ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

            this.Layout.is4Layout = true;
            this.PreRender += new EventHandler(TorranixStorage_PreRender);
            

            this.Layout.RenderAnyWay = true;

            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;

            // initialize west region
            if (Request["cameraid"] == null)
            {
                // When cameraid is present, these settings are skipped and the west region keeps
                // whatever state the layout gives it.
                Layout.WestRegion.TitleBar = false;
                Layout.WestRegion.AutoScroll = false;
                Layout.WestRegion.Layout = "border";
                Layout.WestRegion.Visible = true;
                Layout.WestRegion.MaximumSize = 550;
                // The title comes from the WebResources global resource SelectionTreeLabel; if
                // that entry is missing, ToString is called on null and throws.
                Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
                Layout.WestRegion.Collapsible = true;
                Layout.WestRegion.Collapsed = false;
            }

            // Runs only on the initial request; on postbacks neither the center component nor the
            // west panel properties are set here.
            if (!IsPostBack)
            {
                this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

                // Repeats the cameraid test above, so the west panel is configured only when its
                // region was set up.
                if (Request["cameraid"] == null)
                {

                    _westPanel.PanelContext = "aitekstorage";
                    _westPanel.ShowOnlyCCTVPanel = true;
                    _westPanel.Visible = true;
                }
                
                
            }

          
        }

        private void TorranixStorage_PreRender(object sender, EventArgs e)
        {

            OMNIA theMaster = (OMNIA)Master;

            // recover parameters
            int videotype = 2;
            if (Request["videotype"] != null)
            {
                // videotype defaults to 2; int.Parse throws FormatException for a non-numeric
                // value such as "abc", while "1" gives 1.
                videotype = int.Parse(Request["videotype"]);
            }

            string cameraname = "";
            string externalcode = "";
            // Stays -1 when no cameraid is given and is written unquoted into the script, giving
            // for example videoType1URL 'TorranixPlayer.aspx?id=-1&videotype=1'.
            int cameraid = -1;
            string cameraDateTime = "";

            if (Request["cameraid"] != null)
            {
                cameraid = int.Parse(Request["cameraid"]);
            }
            if (Request["dateTime"] != null)
            {
                // Encoded because the value is placed inside a single-quoted JavaScript literal
                // below; quotes and backslashes are escaped so they cannot end the string.
                cameraDateTime = HttpUtility.JavaScriptStringEncode(Request["dateTime"].ToString());
            }

            string sBaseAddress = "";
            string sun = "";
            string spw = "";

            // get parameters OMNIA
            WebDesktopApp.WS_Configuration.WS_Configuration configC = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // Rows pair ParameterName with ParameterValue; a null table leaves all three values
            // empty. A repeated name overwrites earlier ones, so the last row wins. A DBNull value
            // gives null through the as-cast, which the later concatenation renders as an empty
            // string.
            System.Data.DataTable myParameters = configC.WGetTorranixFrontendParameters();
            if (myParameters != null)
            {
                foreach (System.Data.DataRow dr in myParameters.Rows)
                {
                    if (dr["ParameterName"].ToString() == "PORTAL_URL")
                    {
                        sBaseAddress = dr["ParameterValue"] as string;
                    }

                    if (dr["ParameterName"].ToString() == "PORTAL_USERNAME")
                    {
                        sun = dr["ParameterValue"] as string;
                    }

                    if (dr["ParameterName"].ToString() == "PORTAL_PASSWORD")
                    {
                        spw = dr["ParameterValue"] as string;
                    }

                }
            }

            theMaster.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            // Numbers such as cameraid and videoType are emitted bare, and text values inside
            // quotes. Both helper functions act only when cameraid and getCameraData are already
            // defined. Each stores the clicked camera id in the global cameraid, sets cmbVideoType
            // to 1 for pictures or 2 for video, and calls getCameraData. The video variant first
            // resets OmniaDate to the current date and time, when that object exists.
            theMaster.RegisterClientScriptResourceInHeader(@"
                    var sBaseAddress = '" + sBaseAddress + @"';
                    var sun = '" + sun + @"';
                    var spw = '" + spw + @"';
                    //var portalUrl = 'https://vms.example/api/aivu_vms';
                    var portalUrl = 'https://192.168.55.11/api/aivu_vms';
                    var portalUrlUsername = 'portal_user';
                    var portalUrlPassword = '<PORTAL_PASSWORD>';
                    var sourceNVS = '" + externalcode + @"';
                    var cameraid = " + cameraid.ToString() + @";
                    var externalcode = '';
                    var cameraName = '" + cameraname + @"';
                    var cameraDateTime = '" + cameraDateTime + @"';
                    var videoType = " + videotype.ToString() + @";
                    var videoType1URL = 'TorranixPlayer.aspx?id=" + cameraid.ToString() + @"&videotype=1';
                    var videoType2URL = 'TorranixPlayer.aspx?id=" + cameraid.ToString() + @"&videotype=2';

                    function openTorranixStoragePicture(camid, description) {
                        if (typeof cameraid !== 'undefined') {
                            if (typeof getCameraData !== 'undefined') {
                                cameraid = camid;
                                Ext.getCmp('cmbVideoType').setValue(1);
                                getCameraData();
                            }
                        }
                    }

                    function openTorranixStorageVideo(camid, description) {
                        if (typeof cameraid !== 'undefined') {
                            if (typeof getCameraData !== 'undefined') {
                                cameraid = camid;
                                Ext.getCmp('cmbVideoType').setValue(2);
                                
                                if (typeof OmniaDate !== 'undefined') {
                                    var selectedDate = new Date();
                                    OmniaDate.currentLevel = 'DONE';
                                    OmniaDate.selectedDay = OmniaDate.shortFormatDate(selectedDate);
                                    OmniaDate.selectedHour = selectedDate.getHours();
                                    OmniaDate.selectedMinute = selectedDate.getMinutes() + ':' + selectedDate.getSeconds();
                                    OmniaDate.setDate(selectedDate);
                                    OmniaDate.refresh();
                                    OmniaDate.previousDate = selectedDate;
                                }

                                getCameraData();
                            }
                        }
                    }
                ", false);

            #region gestiore video

            // Scripts for mouse wheel, touch gesture and gamepad input, all registered with the
            // flag set to true.
            theMaster.RegisterClientScriptResourceInHeader(@"Scripts/jquery.mousewheel.js", true);
            theMaster.RegisterClientScriptResourceInHeader(@"Scripts/hammer.js", true);
            theMaster.RegisterClientScriptResourceInHeader(@"Scripts/gamepad.js", true);
            
            #endregion

            theMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EpicDatePicker.js&cache=1");
            // The player script uses the same true flag as the input scripts; the localization
            // file is registered before the page script, which comes last.
            theMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=Torranix.js", true);
            theMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nTorranixStorage.js");
            theMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TorranixStorage.js&cache=1");

        }

    }
}

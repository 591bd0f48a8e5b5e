/*
 * Sets up a multi-camera video page with a camera-only west panel and one client-side main
 * container. On first load it writes everything the client player needs as global script
 * variables. The PreRender handler collects query values, video offsets and durations from the
 * configuration service, and the current user's saved workspace views, each expanded with its
 * cameras by getViewsLayout and serialised to JSON. With a user in session it also builds a media
 * endpoint and token from encrypted server data, emits user details and lock flags, and registers
 * the player scripts and stylesheet. LogManualLock is a page method that records a camera lock
 * being granted or released.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json;
using WebDesktopApp.Utility.Security;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;

public partial class MultiVideoPlayer : OMNIAPage
{
    /// <summary>
    /// Filled from the query string with int.TryParse, so a missing or non-numeric value leaves 0.
    /// </summary>
    private int idBookmark = 0;
    private int isSnapshot = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
                     
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        PreRender += new EventHandler(MultiVideoPlayer_PreRender);

        

        if (!IsPostBack)
        {

            Layout.is4Layout = true;
            Layout.RenderAnyWay = true;
            Layout.WestRegion.Visible = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";

            // This context and the camera-only flag are set on the shared west panel control
            // before the layout renders.
            _westPanel.PanelContext = "MultiVideoPlayer";

            // INIT WESTPANEL
            _westPanel.ShowOnlyCCTVPanel = true;
            Layout.WestRegion.TitleBar = false;
            Layout.WestRegion.AutoScroll = true;
            Layout.WestRegion.Layout = "border";

            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("mainContainerIdCCTV", "mainContainer"));
        }
    }

    /// <summary>
    /// restituisce se utente è autorizzato o no
    /// </summary>
    private bool CheckUserAutorization(DataTable functions, string FunctionCode, long objectArea)
    {
        // True when any row's trimmed FunctionCode equals FunctionCode and its AreaID equals
        // objectArea. Thanks to &&, long.Parse runs only for rows whose code matches, and it
        // throws if such a row holds a non-numeric AreaID.
        return functions.Rows.Cast<DataRow>()
                .Where(myRow => myRow["FunctionCode"].ToString().Trim() == FunctionCode && long.Parse(myRow["AreaID"].ToString()) == objectArea)
                .Any();
    }

    private void MultiVideoPlayer_PreRender(object sender, EventArgs e)
    {
  
        if (!IsPostBack)
        {
            

            OMNIA omniaMaster = (OMNIA)this.Master;
            // The user is cast from session. The block that emits user data and the player scripts
            // runs only when this is non-null.
            User currentUser = (User) System.Web.HttpContext.Current.Session["currentUser"];
            int oVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            WS_Configuration _clientConfig = new WS_Configuration();
            int configDuration = 5;

            // The duration comes from the configuration service and is emitted unquoted as
            // configDuration.
            configDuration = _clientConfig.GetGenetecProtectionDuration();

            string cameraIds = Request["ids"];


            if (Request["idBookmark"] != null)
            {
                // TryParse writes 0 into the field when the text is not a number.
                int.TryParse(Request["idBookmark"], out idBookmark);
            }

            if (Request["isSnapshot"] != null)
            {
                int.TryParse(Request["isSnapshot"], out isSnapshot);
            }

            int isPlayingLiveVideo = 0;
            if(Request["isPlayingLiveVideo"] != null)
                isPlayingLiveVideo = int.Parse(Request["isPlayingLiveVideo"]);

            string selectedEventCode = "";

            if(Request["selectedEventCode"] != null)
                selectedEventCode = Request["selectedEventCode"];

            int genetecStorageDurationDays = 1;

            if (Request["GenetecStorageDurationDays"] != null)
                genetecStorageDurationDays = int.Parse(Request["GenetecStorageDurationDays"]);

            string bookmarkDate = "";

            if (Request["bookmarkDate"] != null)
                bookmarkDate = Request["bookmarkDate"];

            string selectedVideoDateString = "";
            if (Request["selectedVideoDateString"] != null)
                selectedVideoDateString = Request["selectedVideoDateString"];

            int genetecOffsetProtection = _clientConfig.GetGenetecOffsetProtection();
            int genetecOffsetBookmark = _clientConfig.GetGenetecOffsetBookmark();
            int genetecOffsetStartPlaybackVideo = _clientConfig.GetGenetecOffsetStartPlaybackVideo();



            WS_Configuration _clientConfigTilesSize = new WS_Configuration();
            WS_Access2 _clientAccess = new WS_Access2();


            // The rows of this table are later read by fixed position, not by name.
            DataTable _dtResultVideoPanelsSize = _clientConfigTilesSize.GetGenetecVideoPanelSizes();

            // One row per saved view of the user. Each row's TabNo is used again to fetch that
            // view's cameras.
            DataTable workspaceResult = _clientAccess.GetWorkSpace(currentUser._iUserID);

            List<view> viewsList = new List<view>();

            if (workspaceResult != null && workspaceResult.Rows.Count > 0)
            {
                for (int i = 0; i < workspaceResult.Rows.Count; i++)
                {
                    DataRow dr = workspaceResult.Rows[i];
                    // Title, TilesNo and TabNo are cast directly, so a DBNull or differently typed
                    // column throws InvalidCastException.
                    view view = new view();

                    view.title = (string)dr["Title"];
                    view.tilesNo = (int)dr["TilesNo"];
                    view.tabNo = (int)dr["TabNo"];

                    // This adds one service call per view, fetching the camera layout for this tab
                    // and the session user.
                    view.layouts = getViewsLayout((int)dr["TabNo"]);
                   
                    viewsList.Add(view);
                }
            }


            // The list is serialised and then string-encoded, so the client gets Workspace as JSON
            // text to parse, for example
            // [{"id":0,"title":"Main","tilesNo":4,"tabNo":1,"layouts":[...]}].
            var jsonWorkspace = JsonConvert.SerializeObject(viewsList);

            omniaMaster.RegisterClientScriptResourceInHeader(@"const Workspace = '" + HttpUtility.JavaScriptStringEncode(jsonWorkspace) + @"';", false);

            // Rows 0 to 9 are picked by fixed index, so the table must hold at least ten rows in
            // the order the service returns them. Each ParamValue is inserted unquoted as a
            // number.
            if ( _dtResultVideoPanelsSize!= null && _dtResultVideoPanelsSize.Rows.Count > 0)
            {
                
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                        var  VideoWidthLayoutOne= " + _dtResultVideoPanelsSize.Rows[7]["ParamValue"].ToString() + @";
                        var  VideoWidthLayoutSix = " + _dtResultVideoPanelsSize.Rows[8]["ParamValue"].ToString() + @";
						var  VideoWidthLayoutFour = " + _dtResultVideoPanelsSize.Rows[5]["ParamValue"].ToString() + @";
						var VideoHeightLayoutOne = " + _dtResultVideoPanelsSize.Rows[2]["ParamValue"].ToString() + @"
						var VideoHeightLayoutFour = " + _dtResultVideoPanelsSize.Rows[0]["ParamValue"].ToString() + @";
						var VideoHeightLayoutSix = " + _dtResultVideoPanelsSize.Rows[3]["ParamValue"].ToString() + @"
						var  VideoWidthLayoutNine= " + _dtResultVideoPanelsSize.Rows[6]["ParamValue"].ToString() + @";
						var VideoHeightLayoutNine = " + _dtResultVideoPanelsSize.Rows[1]["ParamValue"].ToString() + @";
						var VideoHeightLayoutSixFirstElement = " + _dtResultVideoPanelsSize.Rows[4]["ParamValue"].ToString() + @";
						var VideoWidthLayoutSixFirstElement = " + _dtResultVideoPanelsSize.Rows[9]["ParamValue"].ToString() + @";

				", false);
                
            }
            
            if (currentUser != null)
            {
                // Falls back to 5 when the configuration service fails.
                int downloadOffset = GetDownloadOffset();
                string webSocketUrl = ConfigurationManager.AppSettings["VideoManagerWebSocketUrl"];

                // Rows 0 to 3 are expected to hold endpoint, user, domain and password in that
                // order. User and password are stored encrypted.
                DataTable additionalData = _clientConfig.GetGenetecMediaServerData();

                if (additionalData != null)
                {
                    // Any failure here, such as fewer than four rows or a decryption error, is
                    // logged and skipped. In that case sMediaEndpoint and sToken are not declared
                    // for the client.
                    try
                    {
                        Crypter crypter = new Crypter();
                        string sMediaEndpoint = additionalData.Rows[0]["ParamValue"] as string;
                        string sMediaUser = additionalData.Rows[1]["ParamValue"] as string;
                        string sMediaDomain = additionalData.Rows[2]["ParamValue"] as string;
                        string sMediaPass = additionalData.Rows[3]["ParamValue"] as string;

                        string _DecryptedMediaUser = crypter.Decrypt(sMediaUser);
                        string _DecryptedMediaPass = crypter.Decrypt(sMediaPass);

                        // The token is the Base64 form of ASCII text built as
                        // domain;password:user, for example domain D, password p and user u give
                        // "D;p:u" before encoding.
                        string sToken = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(sMediaDomain + ";" + _DecryptedMediaPass + ":" + _DecryptedMediaUser));

                        omniaMaster.RegisterClientScriptResourceInHeader(@"const sMediaEndpoint = '" + sMediaEndpoint + @"';const sToken = '" + sToken + @"';", false);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.Message + " - " + ex.StackTrace);
                    }
                }
                
               

                string period = Request["period"];

                // The three lock flags are fixed here at true, false and false. They reach the
                // client as the strings 'True' and 'False' from bool.ToString.
                bool isCameraLocked = true;

                WS_Access2 _ws = new WS_Access2();

                bool canUserLock = false;
                bool canUserForceLock = false;

                // Query and user strings are escaped with JavaScriptStringEncode. Counts and ids
                // are inserted as bare numbers, while the three offsets are quoted and arrive as
                // strings. userIsSupervisor is 'True' only for a user with exactly one role equal
                // to SV, so SV plus any other role gives 'False'.
                omniaMaster.RegisterClientScriptResourceInHeader(@"
                        
                            const cameraIds = '" + HttpUtility.JavaScriptStringEncode(cameraIds) + @"';
                                var webSocketUrl = '" + webSocketUrl + @"';
                                var genetecOffsetProtection = '" + genetecOffsetProtection.ToString() + @"';
                                var genetecOffsetBookmark = '" + genetecOffsetBookmark.ToString() + @"';
                                var genetecOffsetStartPlaybackVideo = '" + genetecOffsetStartPlaybackVideo.ToString () + @"';
                                var selectedVideoDateString = '" + HttpUtility.JavaScriptStringEncode(selectedVideoDateString) + @"';
                                var bookmarkDate = '" + HttpUtility.JavaScriptStringEncode(bookmarkDate) + @"';
                                var period = '" + HttpUtility.JavaScriptStringEncode(period) + @"';
                                var configDuration = " + configDuration.ToString() + @";
                                var isSnapshot = " + isSnapshot.ToString() + @";
                                var userID = " + currentUser._iUserID.ToString() + @";

                                var isPlayingLiveVideo = " + isPlayingLiveVideo.ToString() + @";
                                var selectedEventCode = '" + HttpUtility.JavaScriptStringEncode(selectedEventCode) + @"';
                                var genetecStorageDurationDays = " + genetecStorageDurationDays.ToString() + @";
                                var idBookmark = " + idBookmark.ToString() + @";
                                var downloadOffset = " + downloadOffset.ToString() + @";

								var userFirstName = '" + HttpUtility.JavaScriptStringEncode(currentUser._strUsername) + @"';
                                var userLastName = '" + HttpUtility.JavaScriptStringEncode(currentUser._strLastName) + @"';
                                var userIsSupervisor = '" + (currentUser._vUserRoles.Count() == 1 && currentUser._vUserRoles.First() == "SV").ToString() + @"';
                                var isCameraLocked = '" + isCameraLocked.ToString() + @"';
                                var canUserLock = '" + canUserLock.ToString() + @"';
                                var canUserForceLock = '" + canUserForceLock.ToString() + @"';


                        ", false);

                omniaMaster.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
                omniaMaster.RegisterClientScriptResourceInHeader("Scripts/Genetec/gwp.js", true);
                
                omniaMaster.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + oVersion.ToString() + ";", false);

                omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
                
                omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");

                omniaMaster.RegisterClientScriptResourceInHeader("Scripts/jquery.mousewheel.js", true);
                omniaMaster.RegisterClientScriptResourceInHeader("Scripts/hammer.js", true);
                omniaMaster.RegisterClientScriptResourceInHeader("Scripts/gamepad.js", true);

                // The stylesheet is registered with its own method, separate from the scripts.
                omniaMaster.RegisterClientStyleResourceInHeader("Css/MultiVideoPlayer.css");

                omniaMaster.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=i18nCameraStreamPlayer.js");
                omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMultiVideoPlayer.js");
                // The page script is registered last, after its localisation script and the shared
                // grid and input scripts.
                omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MultiVideoPlayer.js");
            }
        }
    }
    /// <summary>
    /// Maps each row of the view-layout table for a tab to a layouts item: CamCode becomes Code,
    /// CamDesc becomes text, CamId becomes objectid, and Guid and TabNo are copied. viewId stays 0.
    /// Direct casts throw InvalidCastException on a DBNull column.
    /// </summary>
    private List<layouts> getViewsLayout(int tabNo)
    {
        WS_Access2 _ws = new WS_Access2();

        // Requires a user in session, because the cast result is dereferenced for its id.
        DataTable viewLayoutList = _ws.GetViewLayout(tabNo, ((User)Session["currentUser"])._iUserID);

        List<layouts> viewCommepositionList = new List<layouts>();

        for (int i = 0; i < viewLayoutList.Rows.Count; i++)
        {
            DataRow dr = viewLayoutList.Rows[i];
            layouts viewComposition = new layouts();

            viewComposition.Code = (string)dr["CamCode"];
            viewComposition.Guid = (string)dr["Guid"];
            viewComposition.text = (string)dr["CamDesc"];
            viewComposition.tabNo = (int)dr["TabNo"];
            viewComposition.objectid = (int)dr["CamId"];

            viewCommepositionList.Add(viewComposition);

        }

        return viewCommepositionList;
    }

    public override string GetPageAccessFunctionCode()
    {
        // The base page uses this value as the access function code for this page.
        return "CORRIDOR_EDIT";
    }

    /// <summary>
    /// Gets the download offset.
    /// </summary>
    /// <returns></returns>
    public int GetDownloadOffset()
    {
        // Any exception from the configuration client is caught and the method returns 5 instead.
        try
        {
            WS_Configuration _clientConfig = new WS_Configuration();

            return _clientConfig.GetGenetecDownloadOffset();

        }
        catch (Exception ex)
        {

        }
        return 5;
    }

    /// <summary>
    /// Callable from client script with session state. It logs a Run operation on the camera under
    /// VIDEOPAGE_ACCESS, with Lock set to Granted when lastLockIsManual is true and to Released
    /// otherwise.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void LogManualLock(int cameraId, bool lastLockIsManual)
    {
        Dictionary<string, object> jsonParam = new Dictionary<string, object>();

        if (lastLockIsManual)
        {
            jsonParam.Add("Lock", "Granted");
        }
        else
        {
            jsonParam.Add("Lock", "Released");                
        }
        OMNIAPage.LogUserAction("Operation", "VIDEOPAGE_ACCESS", "Run", "Camera", cameraId, jsonParam);
    }

    /// <summary>
    /// One workspace view as serialised to the client. Property names become JSON keys exactly as
    /// written.
    /// </summary>
    public class view
    {
        public int id { get; set; }
        public string title { get; set; }
        public int tilesNo { get; set; }
        public int tabNo { get; set; }
        public List<layouts> layouts { get; set; }
    }

    /// <summary>
    /// One camera placed in a view: objectid holds the camera id, text its description, and Code
    /// and Guid its identifiers from the layout table.
    /// </summary>
    public class layouts
    {
        public int objectid { get; set; }
        public int tabNo { get; set; }
        public int viewId { get; set; }
        public string text { get; set; }
        public string Code { get; set; }
        public string Guid { get; set; }
    }
}

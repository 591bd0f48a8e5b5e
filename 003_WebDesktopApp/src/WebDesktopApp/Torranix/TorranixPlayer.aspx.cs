/*
 * Hosts the video player page for one camera and two page methods for camera locking. On first
 * load, the PreRender handler maps the query-string camera id to its external code and source. It
 * also reads the portal address and credentials from the frontend parameters and writes them as
 * global JavaScript variables ahead of the player scripts. The static web methods read the session
 * user and ask the configuration service to report or change a camera's lock.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp.Torranix
{
    public class TorranixPlayer : OMNIAPage
    {
        public override string GetPageAccessFunctionCode()
        {
            return "VIDEO_STREAMING_ACCESS";
        }

        /// <summary>
        /// Returns -1 when no user is in session, when the service returns no table, or when the
        /// table has no rows. Returns 1 when lock rows exist but none belongs to this user, and 2
        /// as soon as a row's LockedUserID equals the session user's id. Example: rows locked by
        /// users 7 and 9, checked by user 9, give 2.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static int CameraLockStatus(int cameraId)
        {
            User usrInfo = (User)HttpContext.Current.Session["currentUser"];

            if (usrInfo != null)
            {
                WS_Configuration.WS_Configuration ws = new WS_Configuration.WS_Configuration();

                var dt = ws.CameraLockers(cameraId);

                int status = -1;

                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        status = 1;
                    }

                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        // The DBNull check runs first, so the int cast only sees rows with a
                        // locker id. Rows with a null LockedUserID leave the status at 1.
                        if (!(row["LockedUserID"] == DBNull.Value) && (int)row["LockedUserID"] == usrInfo._iUserID)
                        {
                            status = 2;
                            break;
                        }
                    }
                }
              

                return status;

            }
            else
            {
                return -1;
            }


        }

        /// <summary>
        /// Sets or clears the lock on cameraId for the session user and returns the service's
        /// result. Without a session user it only logs and returns false.
        /// </summary>
        [System.Web.Services.WebMethod]
        public static bool CameraLock(int cameraId,bool locked)
        {
            User usrInfo = (User)HttpContext.Current.Session["currentUser"];
            WS_Configuration.WS_Configuration ws = new WS_Configuration.WS_Configuration();
            if (usrInfo != null)
            {
                bool toReturn =  ws.CameraLock(usrInfo._iUserID, cameraId, locked);

                Logger.Info("New locked status for camera:" + cameraId.ToString() + ", user:" + usrInfo._iUserID.ToString() + " is:" + toReturn.ToString());

                return toReturn;
            }
            else {

                Logger.Info("currentUser is null");
              
                return false;
            }
           
        }

        /// <summary>
        /// Runs on every request, but the panel component is added only on first load. The
        /// PreRender handler is attached each time because every request builds a new page
        /// instance.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            PreRender += TorranixPlayer_PreRender;


            ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;



            Layout.is4Layout = true;
            Layout.RenderAnyWay = true;

            Layout.CenterRegion.Visible = true;
            // A "fit" layout with scrolling off lets the single panel fill the centre region.
            Layout.CenterRegion.Layout = "fit";
            Layout.CenterRegion.AutoScroll = false;
            if (!IsPostBack)
            {
                Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
            }
        }

        /// <summary>
        /// Works only on first load. Throws if id is missing or not an integer. Registers no script
        /// when there is no session user or the camera table is null.
        /// </summary>
        private void TorranixPlayer_PreRender(object sender, EventArgs e) {
            OMNIA master = (OMNIA)Master;

            
              if (!IsPostBack)
              {

                // "h264" is the default when the query has no videotype.
                string videoType = "h264";

                if (Request["videotype"] != null) {
                    videoType = Request["videotype"];
                }

                int cameraId = int.Parse(Request["id"]);



                WS_Access.User usrInfo = (WS_Access.User)HttpContext.Current.Session["currentUser"];

                if (usrInfo != null)
                {
             
                    WS_Configuration.WS_Configuration ws = new WS_Configuration.WS_Configuration();

                    DataTable cameraTable = ws.WGetCameraDetails(usrInfo._iUserID, cameraId);

                    // Only null is checked before the first row is read, so the table must hold at
                    // least one row.
                    if (cameraTable != null)
                    {
                        string cameraID = cameraTable.Rows[0]["ExternalCode"] as string;
                        string cameraSource = cameraTable.Rows[0]["CameraSource"] as string;
                        string baseUrl = "";
                        string baseUrlWS = "";
                        string username = "";
                        string password = "";
                        // Rows are scanned in order, and a later row with the same parameter name
                        // overwrites an earlier one. Names that never appear leave the empty
                        // defaults.
                        DataTable torranixConfigTable = ws.WGetTorranixFrontendParameters();

                        if (torranixConfigTable != null) {
                            foreach (System.Data.DataRow rt in torranixConfigTable.Rows) {

                                if(rt["ParameterName"].ToString() == "PORTAL_URL")
                                {
                                    baseUrl = rt["ParameterValue"] as string;

                                }

                                if (rt["ParameterName"].ToString() == "PORTAL_USERNAME")
                                {
                                    username = rt["ParameterValue"] as string;

                                }

                                if (rt["ParameterName"].ToString() == "PORTAL_PASSWORD")
                                {
                                    password = rt["ParameterValue"] as string;

                                }

                            }
                        }

                     
                        if (!String.IsNullOrEmpty(baseUrl) && baseUrl.Contains("https://")) {
                            baseUrlWS = baseUrl.Replace("https://", "");
                        }



                        // Each string is JavaScript-encoded before going inside single quotes.
                        // cameraId is an int, so it is concatenated without encoding. The three
                        // URLs reopen this page for the same camera with a different videotype.
                        master.RegisterClientScriptResourceInHeader(@"
                            var sBaseAddress = '" + HttpUtility.JavaScriptStringEncode(baseUrl) + @"';
                            var sWsBaseAddress = '" + HttpUtility.JavaScriptStringEncode(baseUrlWS) + @"';
                            var sun = '" + HttpUtility.JavaScriptStringEncode(username) + @"';
                            var spw = '" + HttpUtility.JavaScriptStringEncode(password) + @"';
                            var sourceNVS = '" + HttpUtility.JavaScriptStringEncode(cameraSource) + @"';
                            var cameraName = '" + HttpUtility.JavaScriptStringEncode(cameraID) + @"';
                            var videoType = '" + HttpUtility.JavaScriptStringEncode(videoType) + @"';
                            var videoTypeH264 = 'TorranixPlayer.aspx?id=" + cameraId + @"&videotype=aivu/h264';
                            var videoType1URL = 'TorranixPlayer.aspx?id=" + cameraId + @"&videotype=mjpg';
                            var videoType2URL = 'TorranixPlayer.aspx?id=" + cameraId + @"&videotype=webm';
                            var omniaCameraId = " + cameraId + @";
                        ", false);

                        master.RegisterClientScriptResourceInHeader("Scripts/aivu-mediaplayer.js", true);
                        master.RegisterClientScriptResourceInHeader("Scripts/jquery.mousewheel.js", true);
                        master.RegisterClientScriptResourceInHeader("Scripts/hammer.js", true);
                        master.RegisterClientScriptResourceInHeader("Scripts/gamepad.js", true);
                        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=Torranix.js", true);

                    }

                }
            }
        }
    }
}

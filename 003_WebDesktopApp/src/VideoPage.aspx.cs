/*
 * Serves a page that plays one camera's video stream and relays pan, tilt, zoom, preset and wipe
 * commands for a camera. On the first load, Page_Load reads the camera id from the request and
 * looks up the camera through the status web service. It then writes header script that defines
 * GuiID and m_htmlData, an HTML player object pointed at the camera's Url, and adds a script panel
 * to the center region. The PreRender handler adds the page script after that. Each static web
 * method checks the caller's session rights, parses a camera GUID string and forwards one command
 * to the communication service client; any failure is swallowed, so callers never see an error.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using WebDesktopApp;

public partial class VideoPage : OMNIAPage
{
    protected HtmlTableRow presetButtonTR;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every request, but it only registers script when the request
        // is not a postback.
        PreRender += new EventHandler(VideoPage_PreRender);
        OMNIA mast = (OMNIA)Master;
        // Selects the v341 framework version on the master page before any layout or script is set
        // up.
        mast.FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        // The east region, titled PTZ, is 400 pixels wide and starts collapsed.
        this.Layout.EastRegion.Visible = true;
        this.Layout.EastRegion.Title = "PTZ";
        this.Layout.EastRegion.Collapsed = true;
        this.Layout.EastRegion.AutoScroll = false;
        this.Layout.EastRegion.Width = 400;

        if (!IsPostBack)
        {            
            String cameraIdStr = Request["cameraid"];
            // If cameraid is missing or not an integer, the parse exception is ignored and
            // cameraId stays 0, so the lookup below still runs with 0.
            int cameraId = 0;            
            String videoUrl = String.Empty;
            if (!String.IsNullOrEmpty(cameraIdStr))
            {
                try
                {
                    cameraId = int.Parse(cameraIdStr);
                }
                catch { }
            }

            WebDesktopApp.WS_Status.WS_Status2 statusService = new WebDesktopApp.WS_Status.WS_Status2();
            // Only the first row of the returned table is used; with a null or empty table,
            // videoUrl stays empty and no GuiID variable is emitted.
            System.Data.DataTable cam = statusService.VPGetCameraByCameraId(cameraId);
            if (cam != null) 
            {
                if (cam.Rows.Count > 0)
                {
                    videoUrl = cam.Rows[0]["Url"].ToString();
                    string camGUI = cam.Rows[0]["GuiId"].ToString();
                    // The GUI id is written as a single-quoted JavaScript string in a global
                    // variable named GuiID.
                    mast.RegisterClientScriptResourceInHeader("var GuiID = '" + camGUI + "';", false);                    
                }
            }
            
            StringBuilder builder = new StringBuilder();
            // m_htmlData is a single-quoted JavaScript literal, so the markup inside it uses only
            // double quotes for its attributes.
            builder.Append("var m_htmlData = '");

            builder.Append(
                @"<object classid=""clsid:9BE31822-FDAD-461B-AD51-BE1D1C159921"" " +
                        "codebase=\"http://downloads.videolan.org/pub/videolan/vlc/latest/win32/axvlc.cab\" " +
                        @"width=""100%"" height=""100%"" id=""vlc"" events=""True"">");

            // The stream URL is written twice: as the Src parameter of the object and as the
            // target of the nested embed element, which browsers use when they don't load the
            // object.
            builder.Append("<param name=\"Src\" value=\"" + videoUrl + "\"></param> " +
                           "<param name=\"ShowDisplay\" value=\"true\" ></param>" +
                           "<param name=\"AutoLoop\" value=\"no\"></param>" +
                           "<param name=\"AutoPlay\" value=\"yes\"></param>" +
                           "<embed type=\"application/x-google-vlc-plugin\" name=\"vlcfirefox\" autoplay=\"yes\" loop=\"no\" width=\"100%\" height=\"100%\" target=\"" + videoUrl + "\"></embed>" +
                           "</object>" +
                           "';");

            // The whole builder text is one script statement that assigns the markup string, added
            // to the page header.
            mast.RegisterClientScriptResourceInHeader(builder.ToString(), false);            
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));            
            
        }
    }

    /// <summary>
    /// This is the access code for the page, and every web method below checks the same code
    /// against the session rights.
    /// </summary>
    public override string GetPageAccessFunctionCode() { return "VIDEOPAGE_ACCESS"; }
    
    private void VideoPage_PreRender(object sender, EventArgs e)
    {
        // The condition matches Page_Load, so the page script is only added on the first load,
        // after the variables that Page_Load wrote.
        if (!IsPostBack)
        {
            OMNIA mast = (OMNIA)Master;
            mast.RegisterClientScriptResourceInHeader("Scripts/VideoPage.js");
        }
    }
    
    [WebMethod]
    public static void StartPanTilt(string guid, int pan, int tilt)
    {
        // A user without the right gets a silent return, with no command sent and no error
        // reported.
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient service = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            // Pan and tilt commands are always sent with priority 1.
            int priority = 1;

            // A string that isn't a valid GUID throws here; the empty catch below drops it, so no
            // command reaches the service.
            Guid objectGuid = new Guid(guid);

            service.RequestCameraCommandStartPanTilt(objectGuid, pan, tilt, priority);
        }
        catch
        {
        }
    }

    [WebMethod]
    public static void StopPanTilt(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient service = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            Guid objectGuid = new Guid(guid);

            service.RequestCameraCommandStopPanTilt(objectGuid);
        }
        catch
        {
        }
    }

    [WebMethod]
    public static void StopZoom(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient service = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            Guid objectGuid = new Guid(guid);

            service.RequestCameraCommandStopZoom(objectGuid);
        }
        catch
        {
        }
    }

    [WebMethod]
    public static void StartZoom(string guid, int speed, string typeOfZoom)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient service = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            int direction = 1;
            // Only the exact, case-sensitive value "near" gives direction 1; any other string
            // gives -1. A null typeOfZoom throws inside the try and sends nothing.
            if (typeOfZoom.Equals("near"))
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }
            Guid objectGuid = new Guid(guid);

            service.RequestCameraCommandStartZoom(objectGuid, direction, speed);
        }
        catch
        {
        }
    }

    [WebMethod]
    public static void GoToPreset(string guid, int presetNumber)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient service = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            Guid objectGuid = new Guid(guid);

            // The preset number is shifted down by one before sending, so preset 1 from the caller
            // goes out as 0.
            service.RequestCameraCommandGoToPreset(objectGuid, presetNumber - 1);
        }
        catch
        {
        }
    }

    [WebMethod]
    public static void StartWipe(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient service = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            Guid objectGuid = new Guid(guid);

            service.RequestCameraCommandStartWipe(objectGuid);
        }
        catch
        {
        }
    }

    [WebMethod]
    public static void StopWipe(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient service = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
            Guid objectGuid = new Guid(guid);

            service.RequestCameraCommandStopWipe(objectGuid);
        }
        catch
        {
        }
    }
}

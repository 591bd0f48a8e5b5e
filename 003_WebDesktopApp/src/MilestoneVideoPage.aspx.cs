/*
 * Builds a camera video page with a collapsed east region titled "PTZ": on first load it reads a
 * camera id from the query string, looks the camera up through the WS_Status2 service, and emits
 * header script holding player markup whose source is the camera Url as stored. The GuiId is
 * exposed as a global script variable, and PreRender adds a script file from the Scripts folder.
 * The static web methods cover pan/tilt, zoom, presets and wipe; each checks the session's
 * VIDEOPAGE_ACCESS right, parses a guid string and forwards one command through a new
 * ServerWSContractsClient.
 */
using System;
using System.Web;
using System.Text;

using System.Data;
using System.Data.SqlClient;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp.OmniaCommunicationService;

public class MilestoneVideoPage : OMNIAPage
{
    #region private members

    /// <summary>
    /// Protected so ASP.NET can bind it to a server-side table row with the same id in the page
    /// markup.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlTableRow presetButtonTR;

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request, but the handler acts only on first load and runs after
        // Page_Load's script registrations.
        PreRender += new EventHandler(MilestoneVideoPage_PreRender);

        OMNIA omnia = (OMNIA)Master;
        //Load 3.4.1
        omnia.FrameWorkVersion = OMNIA.ExtJSVersion.v341;


        // ********************
        // CENTER REGION
        // ********************
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;


        // ********************
        // EAST REGION
        // ********************
        Layout.EastRegion.Visible = true;
        // The east region is set up on every request, postbacks included, and starts collapsed at
        // a width of 400.
        Layout.EastRegion.Title = "PTZ";
        Layout.EastRegion.Collapsed = true;
        Layout.EastRegion.AutoScroll = false;
        Layout.EastRegion.Width = 400;

        // On a postback none of the camera lookup or script registration runs.
        if (!IsPostBack)
        {
            String cameraid = Request["cameraid"];
            int iCameraId = 0;
            String url = String.Empty;

            // A missing, empty, non-numeric or out-of-range cameraid leaves iCameraId at 0, and
            // the lookup below still runs with 0.
            if (!String.IsNullOrEmpty(cameraid))
            {
                try
                {
                    iCameraId = int.Parse(cameraid);
                }
                catch
                {
                }
            }

            WebDesktopApp.WS_Status.WS_Status2 wsStatus = new WebDesktopApp.WS_Status.WS_Status2();
            DataTable dtCamera = wsStatus.VPGetCameraByCameraId(iCameraId);

            // Only the first row is read; a null or empty table leaves url empty, so the player
            // gets an empty source.
            if (dtCamera != null && dtCamera.Rows.Count > 0)
            {
                url = dtCamera.Rows[0]["Url"].ToString();
                String guiId = dtCamera.Rows[0]["GuiId"].ToString();
                // GuiId is placed unescaped between single quotes, so it must contain no quote or
                // line break for the script to stay valid.
                omnia.RegisterClientScriptResourceInHeader("var GuiID = '" + guiId + "';", false);
            }
            //Script for rendering the media component

            StringBuilder scriptData = new StringBuilder();

            // The whole player markup sits inside one single-quoted script string, so url must
            // contain no single or double quote.
            scriptData.Append("var m_htmlData = '");
            // The embed element nested inside the object is the fallback that browsers ignoring
            // the object element render instead.
            scriptData.Append("<object classid=\"clsid:9BE31822-FDAD-461B-AD51-BE1D1C159921\" codebase=\"http://downloads.videolan.org/pub/videolan/vlc/latest/win32/axvlc.cab\" width=\"100%\" height=\"100%\" id=\"vlc\" events=\"True\">");
            scriptData.Append("<param name=\"Src\" value=\"" + url + "\"></param> ");
            scriptData.Append("<param name=\"ShowDisplay\" value=\"true\" ></param>");
            scriptData.Append("<param name=\"AutoLoop\" value=\"no\"></param>");
            scriptData.Append("<param name=\"AutoPlay\" value=\"yes\"></param>");
            // The embed carries the same url in its target attribute, so both players open the
            // same stream.
            scriptData.Append("<embed type=\"application/x-google-vlc-plugin\" name=\"vlcfirefox\" autoplay=\"yes\" loop=\"no\" width=\"100%\" height=\"100%\" target=\"" + url + "\"></embed>");
            scriptData.Append("</object>");
            scriptData.Append("';");
            omnia.RegisterClientScriptResourceInHeader(scriptData.ToString(), false);
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        }
    }
    public override string GetPageAccessFunctionCode()
    {
        return "VIDEOPAGE_ACCESS";
    }
    void MilestoneVideoPage_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omnia = (OMNIA)Master;
            // Unlike Page_Load's inline scripts, this file is referenced by its path and is added
            // only on first load.
            omnia.RegisterClientScriptResourceInHeader("Scripts/MilestoneVideoPage.js");
        }
    }

    [System.Web.Services.WebMethod]
    public static void StartPanTilt(string guid, int pan, int tilt)
    {
        // Without the right the call returns without sending anything; a null or malformed guid
        // throws inside the try and is absorbed, so nothing is sent either.
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;
        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();
            
            Guid id = new Guid(guid);
            // The zoom argument is fixed at 1, while pan and tilt pass through unchanged.
            int zoomLevel = 1;

            ServerProxy.RequestCameraCommandStartPanTilt(id, pan, tilt, zoomLevel);
        }
        catch (Exception ex)
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void StopPanTilt(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Stops the pan/tilt movement for the camera, with no other argument.
            ServerProxy.RequestCameraCommandStopPanTilt(id);
        }
        catch (Exception ex)
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void StopZoom(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Stops the zoom for the camera, taking only its id.
            ServerProxy.RequestCameraCommandStopZoom(id);
        }
        catch (Exception ex)
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void StartZoom(string guid, int speed,string typeOfZoom)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();
            int zoomLevel = 1;
            // The comparison is exact and case-sensitive: "near" gives 1, and any other value,
            // such as "far" or "Near", gives -1. A null typeOfZoom throws here, so nothing is
            // sent.
            if (typeOfZoom.Equals("near"))
            { zoomLevel = 1; }
            else
            { zoomLevel = -1; }

            Guid id = new Guid(guid);

            // The direction goes in the level slot and speed passes through unchanged.
            ServerProxy.RequestCameraCommandStartZoom(id, zoomLevel, speed);
        }
        catch (Exception ex)
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void GoToPreset(string guid, int presetNumber)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Client preset numbers are shifted down by one before sending, e.g. presetNumber 3 is
            // sent as 2 and 1 as 0.
            ServerProxy.RequestCameraCommandGoToPreset(id, presetNumber-1);
        }
        catch (Exception ex)
        {
        }
    }
    [System.Web.Services.WebMethod]
    public static void StartWipe(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Takes only the camera id, as the wipe commands in the control page do.
            ServerProxy.RequestCameraCommandStartWipe(id);
        }
        catch (Exception ex)
        {
        }
    }
    [System.Web.Services.WebMethod]
    public static void StopWipe(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Takes only the camera id; it is sent through its own new proxy, separate from the
            // one StartWipe used.
            ServerProxy.RequestCameraCommandStopWipe(id);
        }
        catch (Exception ex)
        {
        }
    }


}

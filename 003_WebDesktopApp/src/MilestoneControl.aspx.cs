/*
 * Builds a camera view page: on first load it reads a camera id from the query string, looks the
 * camera up through the WS_Status2 service, and emits header script that embeds the camera address
 * in an iframe with id "vlc". A presetCommand script function sends messages into that frame, and
 * the camera GuiId is also exposed as a global script variable. The PreRender handler adds one
 * more script after Page_Load's registrations. Each static web method checks the session's
 * VIDEOPAGE_ACCESS right, parses a guid string and forwards a single camera command through a new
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
using WebDesktopApp.WS_Status;

public class MilestoneControl : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // The handler is attached on every request but acts only when IsPostBack is false; it runs
        // after Page_Load, so its script is registered after the ones made here.
        PreRender += new EventHandler(MilestoneControl_PreRender);
        // The master page must be an OMNIA instance, otherwise this cast throws.
        OMNIA omnia = (OMNIA)Master;
        //Load 3.4.1
        omnia.FrameWorkVersion = OMNIA.ExtJSVersion.v341;


        // ********************
        // CENTER REGION
        // ********************
        Layout.RenderAnyWay = true;
        // The iframe emitted below is sized 100% by 100%, so the center region uses a border
        // layout with scrolling turned off.
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        // On a postback none of the camera lookup or script registration runs.
        if (!IsPostBack)
        {
            String cameraid = Request["cameraid"];
            int iCameraId = 0;
            String url = String.Empty;
            String guiId = String.Empty;

            // A missing, empty, non-numeric or out-of-range cameraid leaves iCameraId at 0, and
            // the lookup below still runs with 0.
            if (!String.IsNullOrEmpty(cameraid))
            {
                try
                {
                    iCameraId = int.Parse(cameraid);
                }
                catch{}
            }

            WebDesktopApp.WS_Status.WS_Status2 wsStatus = new WebDesktopApp.WS_Status.WS_Status2();
            // Only the first row is read; a null or empty table leaves url and guiId empty, so the
            // iframe src and the postMessage target are emitted as empty strings.
            DataTable dtCamera = wsStatus.VPGetCameraByCameraId(iCameraId);

            if (dtCamera != null && dtCamera.Rows.Count > 0)
            {
                url = dtCamera.Rows[0]["Url"].ToString();
                guiId = dtCamera.Rows[0]["GuiId"].ToString();
                // The frame address is Url with GuiId appended directly, e.g. Url "base/" and
                // GuiId "42" give "base/42".
                url += guiId;
                // GuiId is placed unescaped between single quotes, so it must contain no quote or
                // line break for the script to stay valid.
                omnia.RegisterClientScriptResourceInHeader("var GuiID = '" + guiId + "';", false);
            }

            //Script for execution the presetsCommands
            StringBuilder scriptData = new StringBuilder();
            // postMessage gets the frame address as its target origin, so the browser delivers cmd
            // only if the framed document comes from that origin.
            scriptData.Append(@"
			function presetCommand(cmd) {
				var iframex = document.getElementById('vlc').contentWindow;
				iframex.postMessage(cmd, """ + url + @""");
			}
			"
			);

            scriptData.Append("var presets = null;");
            // m_htmlData holds the iframe markup inside a single-quoted script string, so url must
            // contain no single or double quote.
            scriptData.Append("var m_htmlData = '");
            scriptData.Append("<iframe src=\"" + url + "\" width=\"100%\" height=\"100%\" id=\"vlc\"></iframe>");
            scriptData.Append("';");
            omnia.RegisterClientScriptResourceInHeader(scriptData.ToString(), false);
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        }
    }

    void MilestoneControl_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omnia = (OMNIA)Master;
            // Registered only on first load, after Page_Load has added GuiID and m_htmlData to the
            // header.
            omnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MilestoneVideoPage.js");
        }
    }
    public override string GetPageAccessFunctionCode()
    {
        // This access code is the same right that every web method below checks.
        return "VIDEOPAGE_ACCESS";
    }

    [System.Web.Services.WebMethod]
    public static void StartWipe(string guid)
    {
        // Static web methods get no page instance, so each one re-checks the right from the
        // session; without it the call returns without sending anything.
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            // A null or malformed guid makes the Guid constructor throw; the catch below absorbs
            // it and no command is sent.
            Guid id = new Guid(guid);

            // A new proxy is created on each call.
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

            ServerProxy.RequestCameraCommandStopWipe(id);
        }
        catch (Exception ex)
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void IrisOpen(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Opening the iris maps to the service's IrisUp command.
            ServerProxy.RequestCameraCommandIrisUp(id);
        }
        catch (Exception ex)
        {
        }
    }
    [System.Web.Services.WebMethod]
    public static void IrisClose(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Closing the iris maps to the service's IrisDown command.
            ServerProxy.RequestCameraCommandIrisDown(id);
        }
        catch (Exception ex)
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void IrisReset(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {

            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // The reset takes only the camera id, with no level or speed argument.
            ServerProxy.RequestCameraCommandIrisReset(id);
        }
        catch (Exception ex)
        {
        }
    }
    [System.Web.Services.WebMethod]
    public static void FocusNear(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Focusing near maps to the service's FocusUp command.
            ServerProxy.RequestCameraCommandFocusUp(id);
        }
        catch (Exception ex)
        {
        }
    }
    [System.Web.Services.WebMethod]
    public static void FocusFar(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Focusing far maps to the service's FocusDown command.
            ServerProxy.RequestCameraCommandFocusDown(id);
        }
        catch (Exception ex)
        {
        }

    }

    [System.Web.Services.WebMethod]
    public static void AutoFocus(string guid)
    {
        if (!OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("VIDEOPAGE_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return;

        try
        {
            ServerWSContractsClient ServerProxy = new ServerWSContractsClient();

            Guid id = new Guid(guid);

            // Auto focus takes only the camera id.
            ServerProxy.RequestCameraCommandFocusAuto(id);
        }
        catch (Exception ex)
        {
        }

    }
}

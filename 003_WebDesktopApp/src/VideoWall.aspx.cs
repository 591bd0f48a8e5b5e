/*
 * Sets up the video wall page. On first load it reads the camera id from the request, falling back
 * to 1, gets the monitor count from the video wall configuration, writes both as the JavaScript
 * globals m_camid and m_nmon, and adds the center panel. Its PreRender handler then adds the
 * wall's stylesheet and script.
 */
using System;
using WebDesktopApp.WS_Configuration;

public partial class VideoWall : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(VideoWall_PreRender);

        OMNIA oMaster = (OMNIA)Master;

        oMaster.FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {
            // Camera Id from url
            int cameraId = 1;
            try
            {
                // Request["id"] searches the query string, form, cookies and server variables.
                // Int32.Parse throws on null or bad text, and the empty catch keeps 1.
                cameraId = Int32.Parse(Request["id"]);
            }
            catch
            {
            }

            // Video Wall Configuration from database
            WS_Configuration ws_conf = new WS_Configuration();
            int nMon = ws_conf.GetVideoWallConfiguration();

            // Script with cameraId and monitors
            string customRegScr =
                "var m_camid = " + cameraId.ToString() + "; " +
                "var m_nmon = " + nMon.ToString() + ";";

            oMaster.RegisterClientScriptResourceInHeader(customRegScr, false);

            ExtJavascriptControl myPanel;
            myPanel = new ExtJavascriptControl("myPanelId", "myPanel");

            this.Layout.CenterRegion.AddComponent(myPanel);
        }
    }

    private void VideoWall_PreRender(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA oMaster = (OMNIA)Master;

            oMaster.RegisterClientStyleResourceInHeader("Css/videowall.css");
            oMaster.RegisterClientScriptResourceInHeader("Scripts/VideoWall.js?refresh");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "VIDEO_WALL_ACCESS";
    }
}

/*
 * Sets up the video storage page. Page_Load lays out the border regions, shows the selection tree
 * in the west region only when no camid is in the query string, and adds the center panel. The
 * PreRender handler it attaches writes the page's JavaScript globals and script includes. Both
 * steps run only on the first request, not on postbacks. The globals carry the selected camera, an
 * optional one-hour window from alarmdate, a default period and the storage span in whole days.
 */
using System;
using System.Web;
using WebDesktopApp.WS_Configuration;

public partial class VideoStorage : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(VideoStorage_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {
            var camid = Request.QueryString["camid"];

            if (string.IsNullOrEmpty(camid))
            {
                // show west panel
                this.Layout.WestRegion.TitleBar = false;
                this.Layout.WestRegion.AutoScroll = false;
                this.Layout.WestRegion.Visible = true;
                this.Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
                this.Layout.WestRegion.Width = 238;
                this.Layout.WestRegion.Collapsible = true;
                this.Layout.WestRegion.Collapsed = false;

                this._westPanel.PanelContext = "vs";
            }

            // center panel
            ExtJavascriptControl myPanel;
            myPanel = new ExtJavascriptControl("myPanelId", "myPanel");

            this.Layout.CenterRegion.AddComponent(myPanel);
        }
    }

    private void VideoStorage_PreRender(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            var camid = Request.QueryString["camid"];
            var alarmdate = Request.QueryString["alarmdate"];

            OMNIA miomnia = ((OMNIA)this.Master);

            int selectedCameraId;
            // A camid that is not an integer becomes -1, so the client always gets a numeric id.
            miomnia.RegisterClientScriptResourceInHeader(" var selectedcameraid = " + (int.TryParse(camid, out selectedCameraId) ? selectedCameraId.ToString() : "-1") + ";", false);
            miomnia.RegisterClientScriptResourceInHeader(GetDateScript(alarmdate), false);
            miomnia.RegisterClientScriptResourceInHeader(GetPeriodScript(camid), false);

            // only available time for Video Download (OMNIAWeb Video Storage)
            miomnia.RegisterClientScriptResourceInHeader(" var totDaysAgo = " + GetVideoStorageAvailableTime() + ";", false);
            
            // scripts custom for this page
            miomnia.RegisterClientScriptResourceInHeader(OMNIAPage.GetJSFrameworkRoot() + "ext341/examples/ux/PagingMemoryProxy.js");
            miomnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WindowTorranix.js");
            miomnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nVideoStorage.js");
            miomnia.RegisterClientScriptResourceInHeader("Scripts/VideoStorage.js");
        }
    }

    private string GetDateScript(string date)
    {
        string outscript = string.Empty;

        if (!string.IsNullOrEmpty(date))
        {
            // The date text is JavaScript-encoded inside quotes. The script parses it, shifts it
            // by getTimezoneOffset() minutes (times 60000 to get milliseconds), and sets the end
            // one hour after the shifted start.
            outscript = @"
                var sdate = '" + HttpUtility.JavaScriptStringEncode(date) + @"';

                var selectedcameradatefrom = new Date(sdate);
                selectedcameradatefrom =   new Date( selectedcameradatefrom.getTime() + ( selectedcameradatefrom.getTimezoneOffset() * 60000 ) );
                var selectedcameradateto = new Date(selectedcameradatefrom);
                selectedcameradateto.setHours(selectedcameradatefrom.getHours()+1);
            ";
        }
        else
        {
            outscript = @"
                var selectedcameradatefrom = null;
                var selectedcameradateto = null;
            ";
        }

        return outscript;
    }

    private string GetPeriodScript(string id)
    {
        // period is 60 only when the page opened without a camera id; with one it stays null.
        string outscript = "var period = null;";

        if (string.IsNullOrEmpty(id))
        {
            outscript = @"
                period = 60;
            ";
        }

        return outscript;
    }

    private string GetVideoStorageAvailableTime()
    {
        // gets the days
        WS_Configuration ws_conf = new WS_Configuration();


        // Stays 0 if the lookup or the conversion fails, and the client then gets 0 days.
        int maxRangeSeconds = 0;

        try
        {
            maxRangeSeconds = Convert.ToInt32(ws_conf.GetVideoStorageAvailableTimeRangeParameters().Rows[0]["ParamValue"]);
        }
        catch (Exception)
        {

        }

        TimeSpan maxdays = TimeSpan.FromSeconds(maxRangeSeconds);

        // Only whole days are returned: 200000 seconds is 2 days 7:33:20, so the result is "2".
        return maxdays.Days.ToString();
    }

    public override string GetPageAccessFunctionCode()
    {
        return "VIDEO_STORAGE_ACCESS";
    }
}

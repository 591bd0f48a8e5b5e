/*
 * Serves the video streaming selector page and the page methods it exposes to the browser. On
 * first load it writes id, play, type and an optional time from the query string into JavaScript
 * globals and adds the center panel; the PreRender handler adds the page's scripts. PlayLive,
 * PlayBackVbid and PlayBackLpr resolve a camera GUID and ask the communication service to play it,
 * live or from a given time, on a numbered tile for the calling client's address. These methods
 * return nothing and swallow every error, so the browser gets no failure signal.
 */
using System;
using System.Web;
using WebDesktopApp.WS_Configuration;


public partial class VideoStreamingSelector : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(SystemOverview_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {
            var id = Request.QueryString["id"];
            var play = Request.QueryString["play"];
            var type = Request.QueryString["type"];
            var time = Request.QueryString["time"];

            int typeValue;
            // type is emitted unquoted, so only an integer passes through; anything else becomes
            // JavaScript null.
            string typeScript = int.TryParse(type, out typeValue) ? typeValue.ToString() : "null";

            // script custom for this page
            string customRegScr = @"
				var _sObjId = '" + HttpUtility.JavaScriptStringEncode(id) + @"';
				var _sObjPlay = '" + HttpUtility.JavaScriptStringEncode(play) + @"';
				var _sObjType = " + typeScript + ";" +
                (!string.IsNullOrEmpty(time) ? "var _sObjTime = new Date('" + HttpUtility.JavaScriptStringEncode(time) + "');" : string.Empty);

            ((OMNIA)Master).RegisterClientScriptResourceInHeader(customRegScr, false);

            // Center panel
            ExtJavascriptControl myPanel;
            myPanel = new ExtJavascriptControl("myPanelId", "myPanel");

            this.Layout.CenterRegion.AddComponent(myPanel);
        }
    }

    private void SystemOverview_PreRender(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA miomnia = ((OMNIA)this.Master);

            miomnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nVideoStreamingSelector.js");
            miomnia.RegisterClientScriptResourceInHeader("Scripts/VideoStreamingSelector.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return null;
    }

    [System.Web.Services.WebMethod]
    public static void PlayLive(string id, string tileNumber)
    {
        try
        {
            string ip;
            ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];

            // A request from the local IPv6 loopback is redirected to a fixed address written in
            // the code, so the camera command targets that host instead.
            if (ip == "::1")
            {
                ip = "192.168.1.47";
            }

            WS_Configuration ws_conf = new WS_Configuration();
            // The camera GUID comes from the configuration service by id; an empty result skips
            // the command silently.
            string guid = ws_conf.VideoSearchGetCameraGuiId(id);

            if (!string.IsNullOrEmpty(guid))
            {
                WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient videopreview = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                // A non-numeric tile number or a malformed GUID throws here and is swallowed by
                // the catch.
                int tileNum = Int32.Parse(tileNumber);
                videopreview.RequestCameraCommandPlayLive(ip, new Guid(guid), tileNum);
            }
        }
        catch
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void PlayBackVbid(string id, string tileNumber, string time)
    {
        try
        {
            string ip;
            ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];

            if (ip == "::1")
            {
                ip = "192.168.1.47";
            }

            WS_Configuration ws_conf = new WS_Configuration();
            // Here id is looked up as a unit id to find the camera GUID before playback.
            string guid = ws_conf.VideoSearchGetGetCameraGuiIdFromVbidUnitId(id);

            if (!string.IsNullOrEmpty(guid))
            {
                WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient videopreview = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                int tileNum = Int32.Parse(tileNumber);

                DateTime dNow = GetDate(time);
                videopreview.RequestCameraCommandPlayBack(ip, new Guid(guid), tileNum, dNow);
            }
        }
        catch
        {
        }
    }

    [System.Web.Services.WebMethod]
    public static void PlayBackLpr(string id, string tileNumber, string time)
    {
        try
        {
            string ip;
            ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            if (ip == "::1")
            {
                ip = "192.168.1.47";
            }

            // Unlike the other two methods, this one uses id directly as the camera GUID, with no
            // lookup.
            if (!string.IsNullOrEmpty(id))
            {
                WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient videopreview = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                int tileNum = Int32.Parse(tileNumber);

                DateTime dNow = GetDate(time);
                videopreview.RequestCameraCommandPlayBack(ip, new Guid(id), tileNum, dNow);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Takes month, day and year from the three '/' fields and hours and minutes from the ':'
    /// fields, with seconds set to 0. A null string, a missing field or a bad number falls back to
    /// DateTime.Now, so playback then starts from the current local time.
    /// </summary>
    private static DateTime GetDate(string sDate)
    {
        // sDate = "MM/dd/YYYY HH:mm"
        int year, month, day, hours;
        DateTime dNow = DateTime.Now;
        try
        {
            //make a date from the fields.
            string[] dates = sDate.Split(' ');
            string[] ymd = dates[0].Split('/');
            string[] hm = dates[1].Split(':');
            year = Convert.ToInt32(ymd[2]);
            month = Convert.ToInt32(ymd[0]);
            day = Convert.ToInt32(ymd[1]);
            hours = Convert.ToInt32(hm[0]);
            int minutes = 0;
            minutes = Convert.ToInt32(hm[1]);
            dNow = new DateTime(year, month, day, hours, minutes, 0);
        }
        catch
        {
        }

        return dNow;

    }
}

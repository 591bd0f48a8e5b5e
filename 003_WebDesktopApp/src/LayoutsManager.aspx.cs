/*
 * Builds the video-wall layout page. When no camid is given, Page_Load shapes the center region
 * and shows a collapsible west selection tree limited to the CCTV panel. On the first request, the
 * PreRender handler writes global JavaScript variables into the header, then adds the localization
 * and page scripts. These variables describe the camera (id, external code, description and host
 * address), the requested layout id, the configuration string and the window id. With camid
 * present, the camera data comes from a configuration web service; without it the client gets only
 * cameraid = -1.
 */
using System;
using System.Data;
using System.Web;

public class LayoutsManager : OMNIAPage
{
    /// <summary>
    /// West tree control, configured in Page_Load only when no camid query value is present.
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;

    /// <summary>
    /// Page Load handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v510;
        this.Layout.is4Layout = true;
        this.PreRender += new EventHandler(LayoutsManager_PreRender);
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        // Request[...] searches the query string, form, cookies and server variables, while the
        // first-request branch below reads only the query string.
        if (Request["camid"] == null)
        {
            this.Layout.WestRegion.TitleBar = false;
            this.Layout.WestRegion.AutoScroll = false;
            this.Layout.WestRegion.Layout = "border";
            this.Layout.WestRegion.Visible = true;
            this.Layout.WestRegion.MaximumSize = 550;
            this.Layout.WestRegion.Title = this.GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
            this.Layout.WestRegion.Collapsible = true;
            this.Layout.WestRegion.Collapsed = false;
        }

        if (!IsPostBack)
        {
            string camid = Request.QueryString["camid"];
            if (!String.IsNullOrEmpty(camid))
            {
                //parse as int
                try
                {
                    int camId = Int32.Parse(camid);
                }
                catch
                {
                    //NOP
                }
            }
            else
            {
                // The tree appears only without a camera id, restricted to CCTV under this panel
                // context.
                _westPanel.PanelContext = "aitekvideowall";
                _westPanel.ShowOnlyCCTVPanel = true;
                _westPanel.Visible = true;
            }

            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        }
    }

    private void LayoutsManager_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = ((OMNIA)Master);
            string camid = Request.QueryString["camid"];
            if (!String.IsNullOrEmpty(camid))
            {
                //parse as int
                try
                {
                    // Int32.Parse throws on non-numeric or out-of-range text, and the catch
                    // swallows it. In that case none of this block's variables are written,
                    // cameraid included. For example, camid=abc leaves cameraid undefined on the
                    // client, since the -1 branch is not taken.
                    int camId = Int32.Parse(camid);
                    master.RegisterClientScriptResourceInHeader("var cameraid = " + camId + ";", false);

                    WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
                    // Looks up the camera; a null or empty table keeps the defaults set below.
                    DataTable camInfo = ws.TorranixGetCameraById(camId);

                    // Defaults used when the lookup finds no row: a localized undefined-camera
                    // label, and code "00".
                    string cameradescr = HttpContext.GetGlobalResourceObject("MenuResources", "UndefinedCamera").ToString();

                    string externCode = "00";

                    if (camInfo != null && camInfo.Rows.Count > 0)
                    {
                        DataRow row = camInfo.Rows[0];
                        if (row["ExternalCode"] != DBNull.Value)
                        {
                            // The description is taken from ExternalCode and URL-encoded with
                            // spaces as %20 rather than '+', e.g. "Cam 1" becomes "Cam%201".
                            cameradescr = HttpUtility.UrlEncode(row["ExternalCode"].ToString()).Replace("+", "%20");
                        }
                        if (row["ExternalCode"] != DBNull.Value)
                        {
                            externCode = row["ExternalCode"].ToString();
                        }
                    }


                    string layout = Request.QueryString["layout"];
                    if (string.IsNullOrEmpty(layout))
                    {
                        // A missing or non-numeric layout becomes -1; a numeric one is written
                        // unquoted, e.g. layout=3 yields var videowallLayout = 3;.
                        master.RegisterClientScriptResourceInHeader(string.Format("var videowallLayout = {0};", "-1"), false);
                    }
                    else
                    {
                        double layoutId;
                        // TryParse uses the current culture, and the raw text rather than the
                        // parsed double is what gets emitted.
                        if (Double.TryParse(layout, out layoutId))
                        {
                            master.RegisterClientScriptResourceInHeader(string.Format("var videowallLayout = {0};", layout), false);
                        }
                        else
                        {
                            master.RegisterClientScriptResourceInHeader(string.Format("var videowallLayout = {0};", "-1"), false);
                        }
                    }

                    string conf = Request.QueryString["conf"];
                    if (string.IsNullOrEmpty(conf))
                    {
                        master.RegisterClientScriptResourceInHeader(string.Format("var videowallLayoutConfiguration = '{0}';", string.Empty), false);
                    }
                    else
                    {
                        // conf sits inside single quotes in the script, so it is
                        // JavaScript-string-encoded first.
                        master.RegisterClientScriptResourceInHeader(string.Format("var videowallLayoutConfiguration = '{0}';", HttpUtility.JavaScriptStringEncode(conf)), false);
                    }

                    string tabid = "";
                    if (!string.IsNullOrEmpty(Request.QueryString["tabid"]))
                    {
                        string valAppend = Request["tabid"].ToString();
                        // The window id gets a 'w' prefix, e.g. tabid=5 gives var wid = 'w5';.
                        tabid = tabid + " var wid = 'w" + HttpUtility.JavaScriptStringEncode(valAppend) + "'; ";
                    }
                    else
                    {
                        tabid = tabid + " var wid = ''; ";
                    }

                    master.RegisterClientScriptResourceInHeader(tabid, false);
                    master.RegisterClientScriptResourceInHeader(string.Format("var cameraExternalCode = '{0}';", HttpUtility.JavaScriptStringEncode(externCode)), false);
                    master.RegisterClientScriptResourceInHeader(string.Format("var cameradescr = '{0}';", HttpUtility.JavaScriptStringEncode(cameradescr)), false);
                    string cameraExternalIp = "0.0.0.0";
                    if (camInfo != null && camInfo.Rows.Count > 0)
                    {
                        DataRow row = camInfo.Rows[0];
                        if (row["Url"] != DBNull.Value)
                        {
                            cameraExternalIp = row["Url"].ToString().Replace("http://", "");
                            string[] splitString = cameraExternalIp.Split('/');
                            if (splitString.Length > 0)
                            {
                                cameraExternalIp = splitString[0];
                                cameraExternalIp += ":80";
                            }
                        }
                    }

                    master.RegisterClientScriptResourceInHeader(string.Format("var camipVsr = '{0}';", HttpUtility.JavaScriptStringEncode(cameraExternalIp)), false);

                }
                catch
                {
                    //NOP
                }
            }
            else
            {
                // Without camid only cameraid = -1 is emitted; the layout, window and other camera
                // variables stay undefined.
                master.RegisterClientScriptResourceInHeader("var cameraid = -1;", false);
            }

            // These scripts are added on every first request, whether or not the camera block
            // succeeded.
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nLayoutManager.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=LayoutsManager.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "VIDEO_WALL_ACCESS";
    }

}

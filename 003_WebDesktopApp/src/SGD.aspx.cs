/*
 * Hosts a group diagram page. Page_Load configures a single center panel and sets the window title
 * from the GroupDiagramLabel resource. On the first request it also writes the controller id from
 * the query string as a global variable. The PreRender handler, subscribed in Page_Load, then adds
 * the group, ruler, detector and test scripts, so the variable is registered before them.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Http;
using System.Web.Services;
using System.Net.Http;
using WebDesktopApp.WS_Topology;
using WebDesktopApp.WS_Configuration;

public class SGD : OMNIAPage
{
    /// <summary>
    /// Used to specify access function code
    /// </summary>
    /// <returns></returns>
    public override string GetPageAccessFunctionCode()
    {
        return null;
    }

    /// <summary>
    /// Page Load Handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        OMNIA master = ((OMNIA)Master);
        master.FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.PreRender += new EventHandler(SGD_PreRender);
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));


        if (!IsPostBack)
        {
            string controllerId = Request.QueryString["controllerId"];
            // The -1 default stays when controllerId is absent or fails Int32.Parse. For example,
            // controllerId=12 gives var _controllerID = 12; while controllerId=x gives -1.
            string controllerIdScript = "var _controllerID = -1;";
            if (!String.IsNullOrEmpty(controllerId))
            {
                //parse as int
                try
                {
                    int ctrId = Int32.Parse(controllerId);
                    // The parsed int, not the raw text, is formatted in, so only digits with an
                    // optional minus sign reach the script.
                    controllerIdScript = string.Format("var _controllerID = {0};", ctrId);
                }
                catch
                {
                    //NOP
                }
            }

            master.RegisterClientScriptResourceInHeader(controllerIdScript, false);

        }

        // Runs on postbacks too, unlike the script registration.
        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "GroupDiagramLabel").ToString();
    }

    /// <summary>
    /// Page PreRender Event Hanlder
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SGD_PreRender(object sender, EventArgs e)
    {
        // Script files are added only on the first request.
        if (!IsPostBack)
        {

            OMNIA master = ((OMNIA)Master);



            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SGD-Group.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SGD-Ruler.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SGD-Detector.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SGDTest.js");
        }
    }
}

/*
 * Serves the bus-approaching graph for one vehicle and controller. The first request sets the
 * ExtJS version to v421 and a border layout, and writes the query-string values into inline script
 * variables. At pre-render it adds the localisation and page scripts through
 * JavaScriptHandler.ashx. Each header registration is inserted after the previous one, so the
 * variables come before the scripts that read them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp;

public partial class BusApproachingGraph : OMNIAPage
{
    #region "Events"

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitPage();
        }
    }

    #endregion

    #region "Methods"

    private void InitPage()
    {
        OMNIA page = (OMNIA)Master;
        page.FrameWorkVersion = OMNIA.ExtJSVersion.v421;
        this.PreRender += new System.EventHandler(BusApproachingGraph_PreRender);

        if (!IsPostBack)
        {
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.CenterRegion.AddComponent(new ExtComponents.ExtJavascriptControl("myPanelId", "myPanel"));

            // vehicleid, controllerid and locationtime are all required, and a missing one throws
            // here. int.Parse below throws on non-integer ids, so only numbers reach the inline
            // script.
            string strVehicleId = Request.QueryString["vehicleid"].ToString();
            string strControllerId = Request.QueryString["controllerid"].ToString();
            string strLocationTime = Request.QueryString["locationtime"].ToString();
            page.RegisterClientScriptResourceInHeader("var vehicleId = " + int.Parse(strVehicleId) + ";", false);
            page.RegisterClientScriptResourceInHeader("var controllerId = " + int.Parse(strControllerId) + ";", false);
            // The time is placed inside a single-quoted JavaScript string, so it is encoded first.
            page.RegisterClientScriptResourceInHeader("var sLocationTime = '" + HttpUtility.JavaScriptStringEncode(strLocationTime) + "';", false);
        }
    }

    private void BusApproachingGraph_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA page = (OMNIA)Master;
            page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nBusApproachingGraph.js");
            page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=BusApproachingGraph.js");
        }
    }

    #endregion

    #region "Override"
    public override string GetPageAccessFunctionCode()
    {
        return "BUS_APPROACHING_GRAPH_ACCESS";
    }

    #endregion
}

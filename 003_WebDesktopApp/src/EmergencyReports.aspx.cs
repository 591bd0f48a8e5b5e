/*
 * Sets up the emergency reports page: the Ext JS 5.1 border layout with a central panel, global
 * JavaScript variables built from the query string and the user's export preference, and the
 * script files the client side needs. Page_Load runs first and, on the first request only, writes
 * inline variable declarations into the header. The PreRender handler it attaches then registers
 * the script files. A numeric ctrlid hides the west panel, and the west region is shown only while
 * that panel is still visible.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq;

public partial class EmergencyReports : OMNIAPage
{
    /// <summary>
    /// Left-hand panel; it is hidden when the page opens for a single controller and otherwise gets
    /// the emergencyreports context at the end of Page_Load.
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;

    /// <summary>
    /// RequestTypeID of an emergency request: -1 an operator's notification, 25 a vehicle's
    /// hardware request (whose details are resource keys).
    /// </summary>
    public enum RequestType
    {
        Notification = -1,
        HardwareRequest = 25
    }

    public enum DetailsType
    {
        Vehicle
    }

    public override string GetPageAccessFunctionCode() { return "EMERGENCY_REPORTS_ACCESS"; }

    protected void Page_Load(object sender, EventArgs e)
    {
        OMNIA mast = (OMNIA)Master;

        mast.FrameWorkVersion = OMNIA.ExtJSVersion.v510;

        this.Layout.is4Layout = true;
        // PreRender runs after Page_Load, so the script paths registered in
        // EmergencyReports_PreRender come after the inline variables written below.
        PreRender += new EventHandler(EmergencyReports_PreRender);
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        if (!IsPostBack)
        {
            // QueryString contains the dates that should be used
            // when the emergency reports page is opened when a
            // user clicks one of the reports links on the event details page
            string sQueryFromDate = Request.QueryString["from"];
            string sQueryToDate = Request.QueryString["to"];
            string sQueryControllerId = Request.QueryString["ctrlid"];

            // Stays -1 when ctrlid is absent or not an integer. Example: ?ctrlid=12 yields var
            // _currentControllerFilterID = 12; and hides the west panel and region. With
            // ?ctrlid=abc, int.Parse throws, the empty catch swallows it, and -1 with a visible
            // west panel remains.
            string cmdSetCurrentControllerFilterID = "var _currentControllerFilterID = -1;";
            if (!String.IsNullOrEmpty(sQueryControllerId))
            {
                try
                {
                    int iControllerId = int.Parse(sQueryControllerId);
                    cmdSetCurrentControllerFilterID = string.Format("var _currentControllerFilterID = {0};", iControllerId);

                    _westPanel.Visible = false;
                    this.Layout.WestRegion.Visible = false;
                }
                catch
                {
                }
            }

            string cmdSetCurrentSQueryDates =
                @"
			var _sDateFrom = null;
			var _sDateTo = null;";
            // Both dates are emitted only when from is present; a to value without from is ignored
            // and both stay null. JavaScriptStringEncode escapes quotes and backslashes so each
            // value stays inside its single-quoted literal.
            if ((sQueryFromDate != null) && (sQueryToDate != null))
            {
                cmdSetCurrentSQueryDates =
                    @"
					var _sDateFrom = '" + System.Web.HttpUtility.JavaScriptStringEncode(sQueryFromDate) + @"';
					var _sDateTo = '" + System.Web.HttpUtility.JavaScriptStringEncode(sQueryToDate) + @"';";
            }
            else if ((sQueryFromDate != null) && (sQueryToDate == null))
            {
                cmdSetCurrentSQueryDates =
                    @"
					var _sDateFrom = '" + System.Web.HttpUtility.JavaScriptStringEncode(sQueryFromDate) + @"';
					var _sDateTo = null;";
            }

            mast.RegisterClientScriptResourceInHeader(cmdSetCurrentControllerFilterID, false);
            mast.RegisterClientScriptResourceInHeader(cmdSetCurrentSQueryDates, false);

            
            // downloadManagerUseEmail is true only when the export preference is MAIL and an
            // e-mail address is set; otherwise it is false.
            if (this.CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !String.IsNullOrEmpty(this.CurrentUser._strEMail))
            {
                mast.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                mast.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }          
        }

        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "EmergencyReportsLabel").ToString();

        // Skipped when a valid ctrlid hid the panel above; otherwise the west region is shown and
        // the panel gets its context.
        if (_westPanel.Visible)
        {
            this.Layout.WestRegion.Visible = true;            
            _westPanel.PanelContext = "emergencyreports";
        }
    }

    private void EmergencyReports_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA mast = (OMNIA)Master;
            
            // Runs only on the first request. EmergencyReports.js is served through
            // JavaScriptHandler.ashx by file id.
            mast.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/xDateTime.js");
            mast.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/grid/Printer.js");

            mast.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EmergencyReports.js");
        }
    }
}

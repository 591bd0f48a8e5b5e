/*
 * Sets up the vehicle management page on the Ext JS 5.1 border layout, with a central panel and a
 * selection tree in a 300-pixel west region. On the first request, Page_Load writes the vehicle id
 * from the query string as a global JavaScript variable. The PreRender handler then adds the
 * emergency authorization expiration period from the configuration service, followed by the page's
 * script files.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Text;

public partial class VehicleManagement : OMNIAPage
{
    protected Controls_WestPanelExtended _westPanel;
    public override string GetPageAccessFunctionCode() { return "VEHICLE_MANAGEMENT_ACCESS"; }

    protected void Page_Load(object sender, EventArgs e)
    {
        OMNIA mast = (OMNIA)Master;

        mast.FrameWorkVersion = OMNIA.ExtJSVersion.v510;

        this.Layout.is4Layout = true;
        PreRender += new EventHandler(VehicleManagement_PreRender);
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        
        if (!IsPostBack)
        {
            string strVehId = null;
            if (Request.QueryString["id"] != null)
            {
                try
                {
                    // Round-tripping through int.Parse lets only a number into the script.
                    // Example: ?id=42 gives var m_selected_vehicleID = 42;, while ?id=abc throws,
                    // the empty catch leaves strVehId null, and the variable is set to null.
                    strVehId = int.Parse(Request.QueryString["id"].ToString()).ToString();
                }
                catch 
                { 
                }
            }
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(strVehId))
            {
                sb.Append("var m_selected_vehicleID = " + strVehId + ";");
            }
            else
            {
                sb.Append("var m_selected_vehicleID = null;");
            }
            mast.RegisterClientScriptResourceInHeader(sb.ToString(), false);
        }



        // The west region settings and the panel context are applied on every request, postbacks
        // included.
        this.Layout.WestRegion.Visible = true;
        this.Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
        this.Layout.WestRegion.Collapsed = false;
        this.Layout.WestRegion.AutoScroll = false;
        this.Layout.WestRegion.Width = 300;


        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "VehicleManagementLabel").ToString();

        _westPanel.PanelContext = "vehiclemanagement";
        

    }


    
    private void VehicleManagement_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA mast = (OMNIA)Master;

            WebDesktopApp.WS_Configuration.WS_Configuration confService = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // The configuration value is written as a global variable before VehicleManagement.js
            // is registered.
            mast.RegisterClientScriptResourceInHeader("var EmergencyAuthorizationExpirationPeriod = " + confService.GetEmergencyAuthorizationExpirationPeriod().ToString() + "; ", false);
            mast.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            mast.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/ImageField.js");
            mast.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=VehicleManagement.js");
        }
    }
}

/*
 * Builds the system overview page, which is an ExtJS border layout with a selection tree on the
 * west and tabbed device and alarm grids, and answers the grids' data requests. On the first
 * request, Page_Load and the PreRender handler write JavaScript into the page header: rights
 * flags, configuration values, system alarm type IDs and generated store, filter and column
 * definitions for the controller and environment sensor grids. The browser then calls the static
 * WebMethods. Most of them fetch a DataTable from the WS_Status2 service, or from the diagnostic
 * gateway when one is configured, and flatten each row into a positional object array that must
 * match the client field order. The two static URL fields, set in Page_Load, choose between local
 * and gateway data for all later WebMethod calls. The paginated camera and VMS methods build a SQL
 * WHERE fragment from the client grid filters and return typed lists together with a total row
 * count.
 */
using System;
using System.Data;
using System.Collections;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using WebDesktopApp.Classes;
using System.Resources;
using System.Web.Configuration;

/// <summary>
/// Code-behind for the overview page. Layout, CurrentUser, Master and the rights helpers come from
/// OMNIAPage or the ASP.NET Page base, not from this class; the nested Camera, VMS and list types
/// at the end carry paginated results back to the client.
/// </summary>
public class SystemOverview : OMNIAPage
{
    #region Variables

    /// <summary>
    /// West panel control. This class never creates it; Page_Load only sets its PanelContext on the
    /// first request, so it must already be instantiated by the page before Page_Load runs, or that
    /// assignment throws NullReferenceException.
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;
    /// <summary>
    /// Base address of the diagnostic gateway, taken from the system parameter
    /// DiagnosticGatewayApiAddress on each first-time page load. Because the field is static, it is
    /// shared by every request and user in the application domain. It stays empty until some page
    /// load has filled it, so until then every WebMethod uses the direct WS_Status2 path.
    /// GetDBColumnName also reads it to decide whether camera and VMS column names are left
    /// untranslated.
    /// </summary>
    private static string urlDiagnosticGatewayApiAddress = "";
    /// <summary>
    /// Gateway table endpoint, formed by appending Diagnostic/GetDataTable/ to the base address
    /// with no separator added. Example: a base address ending in api/ gives
    /// api/Diagnostic/GetDataTable/. It is empty exactly when the base address is empty, and the
    /// WebMethods test this field, not the base address, to pick the data source.
    /// </summary>
    private static string urlDGApiSPWithoutParams = "";
    #endregion

    #region Page Events
    /// <summary>
    /// Page Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every request, postbacks included, because Page_Load runs
        // each time; SystemOverview_PreRender then does its work only when IsPostBack is false, so
        // scripts are registered once per fresh page.
        PreRender += SystemOverview_PreRender;
        // The master is cast to OMNIA; hosting the page under any other master throws
        // InvalidCastException here, before any layout setting is applied.
        OMNIA master = (OMNIA)base.Master;
        // The framework version is set on the master before PreRender registers scripts. The
        // generated grid code below uses the ExtJS 3 API, for example Ext.data.ArrayStore.
        master.FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        // RenderAnyWay is set before the region settings. The centre region gets a border layout
        // without scrolling, and the west region is shown expanded, cannot collapse and has no
        // title bar, although its Title is still set below.
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;
        Layout.WestRegion.TitleBar = false;
        Layout.WestRegion.AutoScroll = false;
        Layout.WestRegion.Visible = true;
        // GetGlobalResourceObject gives null for a missing key, and ToString on null throws
        // NullReferenceException, so the WebResources file must define SelectionTreeLabel for the
        // page to load.
        Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
        Layout.WestRegion.Collapsible = false;
        Layout.WestRegion.Collapsed = false;


        // Everything in this block runs only on the first GET. Postbacks skip it, so the rights
        // script, the AutoupdateReset value and the shared gateway URLs are not refreshed by a
        // postback.
        if (!IsPostBack)
        {
            // The rights_* flags are registered here in Page_Load, before the PreRender handler
            // registers its scripts, so they are added ahead of SystemOverview.js.
            CreatePanelsFromUserRights();
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
            // PanelContext "so" is the only context value this page sets on the west panel.
            _westPanel.PanelContext = "so";
            // A new WS_Configuration proxy is created at each point of use in this class; none is
            // cached across methods or requests.
            WebDesktopApp.WS_Configuration.WS_Configuration config = new WebDesktopApp.WS_Configuration.WS_Configuration();

            // The service value is concatenated unquoted into the script, so whatever its ToString
            // produces must already be a valid JavaScript expression for AutoupdateReset.
            master.RegisterClientScriptResourceInHeader("var AutoupdateReset = " + config.GetSystemOverviewAutoupdateReset().ToString() + "; ", false);
            // The default "" is used when the parameter is absent. Since the target field is
            // static, this assignment changes the data source for all users' later WebMethod
            // calls, not only for this page.
            urlDiagnosticGatewayApiAddress = config.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();
            // The empty-string check keeps the endpoint empty when no gateway is configured.
            // Otherwise a bare Diagnostic/GetDataTable/ would turn on gateway mode with no host.
            urlDGApiSPWithoutParams = (urlDiagnosticGatewayApiAddress == "" ? "" : urlDiagnosticGatewayApiAddress + "Diagnostic/GetDataTable/");
        }
    }

    /// <summary>
    /// Reports SYSTEMOVERVIEW_ACCESS as the access function code for this page.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "SYSTEMOVERVIEW_ACCESS";
    }

    /// <summary>
    /// Registers the header variables and script includes once per first request. The order of
    /// calls matters. Plain values and i18n files come first. The generated controller block
    /// defines renderers that the environment sensor block uses, so it is registered before that
    /// block. SystemOverview.js follows all the generated variables.
    /// </summary>
    private void SystemOverview_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Optional activetab query parameter that selects the tab the client opens first; it
            // is null when absent.
            string activeTab = Request.QueryString["activetab"];

            OMNIA master = (OMNIA)base.Master;

            // Email delivery for downloads is chosen only when the user's export preference equals
            // USERREQUESTFILEEXPORT.MAIL and an email address is stored. A MAIL preference with an
            // empty address still gives false.
            if (CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !string.IsNullOrEmpty(CurrentUser._strEMail))
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }

            // getActiveTab is always declared, as an empty string, so the client can read it
            // safely; a second script reassigns it only for a non-empty query value.
            // JavaScriptStringEncode escapes quotes and backslashes, so the value cannot close the
            // string literal; activetab=cameras yields getActiveTab = 'cameras'.
            master.RegisterClientScriptResourceInHeader(" var getActiveTab = ''; ", false);
            if (!String.IsNullOrEmpty(activeTab))
            {
                master.RegisterClientScriptResourceInHeader(" getActiveTab = '" + HttpUtility.JavaScriptStringEncode(activeTab) + "'; ", false);
            }


            // Includes use two forms: JavaScriptHandler.ashx with a fileId, or a plain path under
            // Scripts/. Calls without the false argument pass a script location rather than inline
            // code.
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=DetailedEastPanel.js");
            // Adds the alarm_blocking, work_on_site and manual_alarm flags. They overlap in
            // meaning with some rights_* flags but use different variable names.
            master.RegisterClientScriptResourceInHeader(GetAreasPermission(), false);

            // Port value for the client. TryParse leaves 0 when the serverWSPort appSetting is
            // missing or not an integer, and any value not above zero falls back to 8082.
            // Examples: "abc" becomes 0 and then 8082, "-5" becomes 8082, "9000" stays 9000.
            int serverWSPort;
            Int32.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out serverWSPort);
            serverWSPort = serverWSPort > 0 ? serverWSPort : 8082;

            string serverWSPortJS = "var serverWSPort = " + serverWSPort + ";";

            master.RegisterClientScriptResourceInHeader(serverWSPortJS, false);

            // Nine service lookups, one for the system node and one per object name, each emitted
            // as a JavaScript number. Each lookup returns -1 when the configuration service finds
            // no row, so the client always gets a numeric variable, never an undefined one.
            string systemAlarmTypeJS = "var systemNodeId = " + GetSystemAlarmTypeID().ToString() + ";";
            systemAlarmTypeJS += "var systemCameraNodeId = " + GetSystemObjectAlarmTypeID("Camera").ToString() + ";";
            systemAlarmTypeJS += "var systemLprUnitNodeId = " + GetSystemObjectAlarmTypeID("LprUnit").ToString() + ";";
            systemAlarmTypeJS += "var systemVariableMessageSignNodeId = " + GetSystemObjectAlarmTypeID("VariableMessageSign").ToString() + ";";
            systemAlarmTypeJS += "var systemEnvironmentSensorNodeId = " + GetSystemObjectAlarmTypeID("EnvironmentSensor").ToString() + ";";
            systemAlarmTypeJS += "var systemParkingHouseNodeId = " + GetSystemObjectAlarmTypeID("ParkingHouse").ToString() + ";";
            systemAlarmTypeJS += "var systemParkingSignNodeId = " + GetSystemObjectAlarmTypeID("ParkingSign").ToString() + ";";
            systemAlarmTypeJS += "var systemVehicleNodeId = " + GetSystemObjectAlarmTypeID("Vehicle").ToString() + ";";
            systemAlarmTypeJS += "var systemVbidUnitNodeId = " + GetSystemObjectAlarmTypeID("VbidUnit").ToString() + ";";

            master.RegisterClientScriptResourceInHeader(systemAlarmTypeJS, false);

            // Get Parameter for Traffic AVL Refresh
            String trafficAVLRefresh = ((ConfigurationManager.AppSettings["TrafficAVLRefresh"] != null) ? ConfigurationManager.AppSettings["TrafficAVLRefresh"] : "30000").ToString();
            // When the TrafficAVLRefresh appSetting is missing, 30000 is used. The value is
            // inserted unquoted, so a configured value must be a bare JavaScript number.
            master.RegisterClientScriptResourceInHeader(" var trafficAVLRefresh = " + trafficAVLRefresh + "; ", false);

            // Ext.ux extensions, the print helper and the page-method proxy are registered before
            // SystemOverview.js. PageMethodProxy is the data proxy type the ExtJS stores can use
            // to call the static WebMethods below.
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.menu.StoreMenu.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Hashtable.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.grid.BufferView.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=print.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");

            master.RegisterClientScriptResourceInHeader("Scripts/OmniaCheckColumn.js");

            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowAlarmWorkOnSite.js");

            // The i18n files define StatusReportForm and SystemOverviewForm. The generated column
            // arrays read labels such as StatusReportForm.LabelCode as soon as they run, so these
            // files come before the two generated blocks.
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStatusReport.js");

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSystemOverview.js");
            // The controller block defines visualStatus and extendedVisualStatus, which the
            // environment sensor columns registered on the next line also reference. Swapping the
            // two calls would leave those renderers undefined when the sensor array is built.
            master.RegisterClientScriptResourceInHeader(this.GetControllerJsElements(), false);
            master.RegisterClientScriptResourceInHeader(this.GetEnvironmentSensorJsElements(), false);
            // SystemOverview.js is registered after every generated variable and store definition
            // above; DateTime and the work order window script follow it.
            master.RegisterClientScriptResourceInHeader("Scripts/SystemOverview.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js");

            master.RegisterClientScriptResourceInHeader("Scripts/SoSrWorkOrderWindow.js");

            //alarm blocking period
            WebDesktopApp.WS_Configuration.WS_Configuration config = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // The configured blocking period is multiplied by 1000 before it is emitted; for
            // example 3600 becomes 3600000. The variable is declared in its own inline script.
            int defaultAlarmEndInterval = config.GetAlarmDefaultBlockingPeriodParameters() * 1000;
            master.RegisterClientScriptResourceInHeader(@"
                var defaultAlarmEndInterval = " + defaultAlarmEndInterval.ToString() + @";
            ", false);

            //parameters for work order
            master.RegisterClientScriptResourceInHeader(GetWorkOrderParameters(config), false);

        }
    }

    /// <summary>
    /// Turns the work order parameter table into JavaScript declarations. ParamName selects one of
    /// four variables and unknown names are ignored. List values are comma-separated strings that
    /// become array literals by replacing each comma with ','; for example "CAM,VMS" gives
    /// ['CAM','VMS'] and "A, B" gives ['A',' B'] with the space kept. Contractor and site ID go
    /// between single quotes as stored. A later row with the same ParamName appends a second
    /// declaration of the same variable.
    /// </summary>
    private string GetWorkOrderParameters(WebDesktopApp.WS_Configuration.WS_Configuration config)
    {
        // The service call is outside the try block, so a failure here propagates to the PreRender
        // handler, whereas errors while reading rows only empty the result.
        DataTable dt = config.GetWorkOrderParameters();
        string ret = "";

        try
        {
            // Row values are read through ToString, so a DBNull ParamValue becomes an empty
            // string. For a list parameter that gives [''], an array with one empty item, not an
            // empty array.
            foreach (DataRow row in dt.Rows)
            {
                switch (row["ParamName"].ToString())
                {
                    case "WorkOrderAllowedDevices":
                        ret += "var workOrderAllowedDevices = ['" + row["ParamValue"].ToString().Replace(",", "','") + "'];";
                        break;
                    case "WorkOrderContractor":
                        ret += "var workOrderContractor = '" + row["ParamValue"].ToString() + "';";
                        break;
                    case "WorkOrderSiteId":
                        ret += "var workOrderSiteId= '" + row["ParamValue"].ToString() + "';";
                        break;
                    case "WorkOrderWorkTypes":
                        ret += "var workOrderWorkTypes = ['" + row["ParamValue"].ToString().Replace(",", "','") + "'];";
                        break;
                }
            }
        }
        catch
        {
            // Any exception in the loop, such as a missing ParamName or ParamValue column,
            // discards all declarations gathered so far rather than keeping a partial script.
            ret = "";
        }

        // Makes sure the client always gets a workOrderAllowedDevices declaration, even when the
        // table had no such row or reading it failed. In that case the whole returned string is
        // just this empty-array declaration.
        if (!ret.Contains("var workOrderAllowedDevices"))
        {
            ret = "var workOrderAllowedDevices = []";
        }
        
        return ret;
    }

    #endregion 

    #region Grids template management

    /// <summary>
    /// Constructs the JScript for controller columns and stores
    /// </summary>
    /// <returns></returns>
    private string GetControllerJsElements()
    {
        // Builds the controller grid script in three parts: fixed renderer functions and empty
        // lookup stores; the fields array, the filters array and the columns array; then showANV.
        // The per-installation parameters are appended to fields and columns in the same order
        // that GetControllers writes their values into each row, because the client maps row
        // values to fields by position.
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        WebDesktopApp.WS_Configuration.WS_Configuration objConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // objectParameters feeds the fields, the filters and the columns. objectStatusParameters
        // feeds only the fields and the columns, and its filter type comes from TypeName. Both
        // tables are read again by GetControllers, which must list the keys in this same order.
        DataTable objectParameters = objStatus.GetObjectParametersFields("Controller");
        DataTable objectStatusParameters = objStatus.GetMoreObjectStatusFields("Controller");
        StringBuilder strElements = new StringBuilder();
        // The PlanName column starts hidden whenever the table returned by GetScatsConfiguration
        // has any columns, even with zero rows.
        bool SRColumnsHidden = (objConfig.GetScatsConfiguration().Columns.Count > 0);


        // Renderer rules: visualStatus shows work-on-site first, then the yellow icon when every
        // active alarm is acknowledged, then the manual icon when every active alarm is manual,
        // otherwise the generic warning. For example, 2 active, 2 acknowledged and 2 manual alarms
        // show yellow. coloraStati and workingMode wrap known English values in a coloured span
        // with a StatusReportForm label and return any other value unchanged. The ArrayStores
        // start empty and serve the listlocal filters.
        strElements.Append(@"
        function visualStatus(val, meta, record, rowIndex, colIndex, store) {
            var image = '';
            //console.log(record.data);
            if (record.data.ActiveWorkOnSite > 0) {
                image = 'traffic-cone.png';
            } else {
                if (record.data.ActiveAlarms > 0) {

                    
                    if (record.data.ActiveAckAlarms > 0 && record.data.ActiveAckAlarms == record.data.ActiveAlarms){
                        image = 'warning-yellow.png';
		            }
    	            else {
                        if (record.data.ActiveManualAlarms > 0 && record.data.ActiveManualAlarms == record.data.ActiveAlarms){
                            image = 'all-manual-alarms-big.png';
		                }
                        else {
                            image = 'warning.png';
                        }
    	            }
                }
            }

            if (image != '') {
                var url = 'Img/' + image;
                image = ""<img src='"" + url + ""' alt='' height='14'/>"";
            }

            return image;
        }

        function extendedVisualStatus(val, meta, record, rowIndex, colIndex, store) {
            var image = """";
            //console.log(record.data.BlockedAlarms);
            if (record.data.BlockedAlarms > 0) {
                image = 'alarmr-blocked.png';
                image = '<img src=""Img/'+image+'"" alt="""" height=""14""/>';
            }
            //alert(image);
            return image;
        }
        
           function coloraStati(val) {
    if (val == ""No info"" || val == ""No Info"")
        return '<span style=""color:gray;"">' + StatusReportForm.Status.NoInfo + '</span>';
    else if (val == ""Down"")
            return '<span style=""color:red;"">' + StatusReportForm.Status.Down + '</span>';
        else if (val == ""Restarting"")
            return '<span style=""color:blue;"">' + StatusReportForm.Status.Restarting + '</span>';
        else if (val == ""Up"")
            return '<span style=""color:green;"">' + StatusReportForm.Status.Up + '</span>';
        else if (val == ""On"")
            return '<span style=""color:green;"">' + StatusReportForm.Status.On + '</span>';
        return val;
    }
    function workingMode(val) {
        if (val == ""No info"" || val == ""No Info"")
            return '<span style=""color:gray;"">' + StatusReportForm.WorkingMode.NoInfo + '</span>';
        else if (val == ""Fixed Time OFF"")
                return '<span style=""color:red;"">' + StatusReportForm.WorkingMode.FixOff + '</span>';
        else if (val == ""Fixed Time ON"")
            return '<span style=""color:blue;"">' + StatusReportForm.WorkingMode.FixOn + '</span>';
        else if (val == ""Restarting"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.Restart + '</span>';
        else if (val == ""Controlled - Local Mode"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.LocalMode + '</span>';
        else if (val == ""Centralized"")
                return '<span style=""color:red;"">' + StatusReportForm.WorkingMode.CentralizedMode + '</span>';
        else if (val == ""Dark"")
            return '<span style=""color:blue;"">' + StatusReportForm.WorkingMode.DarkModeOn + '</span>';
        else if (val == ""Failure Mode (dark)"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.failDark + '</span>';
        else if (val == ""Flash"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.FlashOn + '</span>';
        else if (val == ""Failure Mode (flash)"")
                return '<span style=""color:red;"">' + StatusReportForm.WorkingMode.failFlash + '</span>';
        else if (val == ""Isolated Mode"")
            return '<span style=""color:blue;"">' + StatusReportForm.WorkingMode.IsolatedMode + '</span>';
        else if (val == ""Linked Mode"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.LinkedMode + '</span>';
        else if (val == ""Traffic based"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.TrafficBased + '</span>';
        else if (val == ""Coordinated Mode"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.CoordinatedMode + '</span>';
        else if (val == ""Manual Control"")
            return '<span style=""color:green;"">' + StatusReportForm.WorkingMode.ManualMode + '</span>';
        return val;
    }
    function visualDetectionStatus(val, meta, record, rowIndex, colIndex, store) {
            var image = '';
            //console.log(record.data);
            if (record.data.ActiveAlarms > 0) {
                if (record.data.ActiveAckAlarms > 0 && record.data.ActiveAckAlarms == record.data.ActiveAlarms){
                    image = 'warning-yellow.png';
		        }
    	        else {
                    image = 'warning.png';
    	        }
    	    }

            if (image != '') {
                var url = 'Img/' + image;
                image = ""<img src='"" + url + ""' alt='' height='14'/>"";
            }

            return image;
        }

        function extendedVisualDetectionStatus(val, meta, record, rowIndex, colIndex, store) {
            var image = """";
            if (record.data.BlockedAlarms > 0) {
                image = 'alarmr-blocked.png';
                image = '<img src=""Img/'+image+'"" alt="""" height=""14""/>';
            }
            return image;
        }

 

    var dsControllerTypeList = new Ext.data.ArrayStore({
	        idProperty: 'id',
            //	inserire il nome della colonna del db per l'id search
            nomeColonnaID: 'ControllerTypeID',
            fields: [
		        {name: 'id', type: 'string'},
		        {name: 'text', type: 'string'}
	        ]
        });

        var dsControllerStatusList = new Ext.data.ArrayStore({
	        idProperty: 'id',
            //	inserire il nome della colonna del db per l'id search
            nomeColonnaID: 'ControllerStatusID',
            fields: [
		        {name: 'id', type: 'string'},
		        {name: 'text', type: 'string'}
	        ]
        });


        var dsControllerOpModeList = new Ext.data.ArrayStore({
	        idProperty: 'id',
            //	inserire il nome della colonna del db per l'id search
            nomeColonnaID: 'ControllerOpModeID',
            fields: [
		        {name: 'id', type: 'string'},
		        {name: 'text', type: 'string'}
	        ]
        });

        var dsControllerSource = new Ext.data.ArrayStore({
	        idProperty: 'id',
            //	inserire il nome della colonna del db per l'id search
            nomeColonnaID: 'ControllerStatusSourceID',
            fields: [
		        {name: 'id', type: 'string'},
		        {name: 'text', type: 'string'}
	        ]
        });

        var dsControllerAlarmStatus = new Ext.data.ArrayStore({
	        idProperty: 'id',
            nomeColonnaID: 'ControllerAlarmStatus',
            fields: [
		        {name: 'id', type: 'string'},
		        {name: 'text', type: 'string'}
	        ]
        });

        var dsControllerBlockedAlarms = new Ext.data.ArrayStore({
	        idProperty: 'id',
            nomeColonnaID: 'ControllerBlockedAlarms',
            fields: [
		        {name: 'id', type: 'string'},
		        {name: 'text', type: 'string'}
	        ]
        });

		
        ");

        // Fixed store fields. Their order is the positional layout of each GetControllers row: ID
        // at index 0 through ControllerBlockedAlarms at index 25, with the dynamic parameters and
        // Color following. Inserting or reordering a field here requires the same change in
        // GetControllers.
        strElements.Append(@"
            var controllersStoreFields = [
	            {name: 'ID', type: 'string'},
				{name: 'GUID', type: 'string'},
	            {name: 'ControllerExternalCode', type: 'string'},
                {name: 'ControllerDescription', type: 'string'},
	            {name: 'ControllerType', type: 'string'},
	            {name: 'IntersectionDescription', type: 'string'},
	            {name: 'StatusTime', type: 'date'},
	            {name: 'ControllerStatusDescription', type: 'string'},
	            {name: 'OperativeMode', type: 'string'},
	            {name: 'ControllerCustomModeDescription', type: 'string'},
	            {name: 'Source', type: 'string'},
	            {name: 'PlanName', type: 'string'},
                {name: 'ControllerID', type: 'int'},
                {name: 'ActiveAlarms', type: 'int'},
	            {name: 'ActiveAckAlarms', type: 'int'},
	            {name: 'ActiveManualAlarms', type: 'int'},
                {name: 'ActiveWorkOnSite', type: 'int'},
                {name: 'LastWorkOnSiteID', type: 'int'},
                {name: 'ControllerTypeID', type: 'int'},
                {name: 'BlockedAlarms', type: 'int'},
	            {name: 'Contractor', type: 'string'},
	            {name: 'Responsible', type: 'string'},
				{name: 'ControllerUrl', type: 'string'},
	            {name: 'LastUpdate', type: 'date'},
	            {name: 'ControllerAlarmStatus', type: 'string'},
	            {name: 'ControllerBlockedAlarms', type: 'string'}
        ");

        // Becomes true only if some object parameter key equals ANV_CODE exactly, case-sensitive.
        // It is set inside the filters loop below and emitted as the last statement.
        bool showANV = false;
        foreach (DataRow row in objectParameters.Rows)
        {
            // Each parameter adds a field named by ParameterKey and typed by TypeName; key ZONE
            // with type string gives ,{name: 'ZONE',type: 'string'}. The leading comma continues
            // the array opened in the fixed block.
            strElements.Append(",{name: '" + row["ParameterKey"].ToString() + "',type: '" + row["TypeName"].ToString() + "'}");
        }

        // Status parameter fields follow all object parameter fields, matching objectParsColumns
        // in GetControllers, which adds keys from the same two tables in the same order.
        foreach (DataRow row in objectStatusParameters.Rows)
        {
            strElements.Append(",{name: '" + row["ParameterKey"].ToString() + "',type: '" + row["TypeName"].ToString() + "'}");
        }
        // Color is always the last field, matching the last slot GetControllers fills in every
        // row.
        strElements.Append(",{name: 'Color', type: 'string'}");
        // The list filters point at the empty stores defined earlier. ControllerStatusDescription
        // and OperativeMode also reuse coloraStati and workingMode, so filter choices look the
        // same as the grid cells.
        strElements.Append(@"];

        var arrayFiltersController = [
	        {
		        type: 'listlocal',
		        dataIndex: 'ControllerAlarmStatus',
		        store: dsControllerAlarmStatus
	        },
	        {
		        type: 'listlocal',
		        dataIndex: 'ControllerBlockedAlarms',
		        store: dsControllerBlockedAlarms
	        },
	        {
		        type: 'string',
		        dataIndex: 'ControllerExternalCode'
	        },
	        {
		        type: 'listlocal',
		        dataIndex: 'ControllerType',
		        store: dsControllerTypeList
	        },
	        {
		        type: 'string',
		        dataIndex: 'IntersectionDescription'
	        },
            {
		        type: 'date',
		        dataIndex: 'StatusTime'
	        },
            {
		        type: 'string',
		        dataIndex: 'ControllerCustomModeDescription'
	        },
	        {
		        type: 'listlocal',
		        dataIndex: 'ControllerStatusDescription',
                renderer: coloraStati,
		        store: dsControllerStatusList
	        },
	        {
		        type: 'listlocal',
		        dataIndex: 'OperativeMode',
                renderer: workingMode,
		        store: dsControllerOpModeList
	        },
	        {
		        type: 'listlocal',
		        dataIndex: 'Source',
		        store: dsControllerSource
	        },
            {
		        type: 'string',
		        dataIndex: 'Contractor'
	        },
            {
		        type: 'string',
		        dataIndex: 'Responsible'
	        },
            {
		        type: 'date',
		        dataIndex: 'LastUpdate'
	        },
	        {
		        type: 'string',
		        dataIndex: 'PlanName'
	        }");

        // Every object parameter also gets a plain string filter; status parameters get no filter
        // entry here, only a filter setting inside their column definition.
        foreach (DataRow aRow in objectParameters.Rows)
        {
            string rowKey = aRow["ParameterKey"].ToString();
            if (rowKey.Equals("ANV_CODE"))
            {
                showANV = true;
            }
            strElements.Append(@"
                ,
                { 
		            dataIndex: '" + rowKey + @"',  
		            type: 'string'				
	            }
                ");
        }
        strElements.Append(@"]; ");

        // Fixed columns. The two alarm columns are bound to the summary fields
        // ControllerAlarmStatus and ControllerBlockedAlarms but drawn by the icon renderers, which
        // read the counts from the record. PlanName's hidden flag is spliced in as a literal true
        // or false from SRColumnsHidden.
        strElements.Append(@"
            var controllerColumns = [
                {  
		            header: StatusReportForm.LabelAlarmState,
                    renderer: visualStatus,
					dataIndex: 'ControllerAlarmStatus',
                    width: 100
	            },
	            {  
		            header: StatusReportForm.LabelAlarmBlockState,
                    renderer: extendedVisualStatus,
					dataIndex: 'ControllerBlockedAlarms',
                    width: 100
	            },
	            {  
		            header: StatusReportForm.LabelCode,   
		            dataIndex: 'ControllerExternalCode', 
		            sortable: true,
		            filter: {
			            type: 'string'
		            }		
	            },
	            {  
		            header: StatusReportForm.LabelModel,   
		            dataIndex: 'ControllerType', 
		            sortable: true,
		            filter: {
			            type: 'string'
		            }		
	            },
	            { 
		            header: StatusReportForm.LabelDescription,  
		            dataIndex: 'IntersectionDescription',  
		            width: 120,  
		            sortable: true,
		            filter: {
			            type: 'string'
		            }		
		
	            },
                { 
		            header: StatusReportForm.LabelTime,  
		            dataIndex: 'StatusTime',
                    width: 150,
                    sortable: true,
                    //hidden: true,
		            filter: {
			            type: 'date'
		            },
		            renderer: Omnia.Util.Date.ToDateTimeAndMsString
	            },
	            { 
		            header: StatusReportForm.LabelStatus,  
		            dataIndex: 'ControllerStatusDescription',  
		            sortable: true,
		            renderer: coloraStati,
		            filter: {
			            type: 'string'
		            }
	            },
	            { 
		            header: StatusReportForm.LabelWorkingMode,  
		            dataIndex: 'OperativeMode',  
		            sortable: true,
                    renderer: workingMode,
		            filter: {
			            type: 'string'
		            }
	            },
	            { 
		            header: StatusReportForm.LabelCustomMode,  
		            dataIndex: 'ControllerCustomModeDescription',  
		            sortable: true,
		            filter: {
			            type: 'string'
		            },
		            hidden: true	
	            },
	            { 
		            header: StatusReportForm.LabelSource,  
		            dataIndex: 'Source',  
		            sortable: true,
		            filter: {
			            type: 'string'
		            }		
		
	            },
	            { 
		            header: StatusReportForm.LabelPlan,  
		            dataIndex: 'PlanName',  
                    hidden: " + (SRColumnsHidden ? "true" : "false") + @",
		            sortable: true,
		            filter: {
			            type: 'string'
		            }		
		
	            },
	            { 
		            header: SystemOverviewForm.Label.Contractor,  
		            dataIndex: 'Contractor',  
		            sortable: true,
                    filter: {
			            type: 'string'
		            }
	            },
	            { 
		            header: SystemOverviewForm.Label.Responsible,  
		            dataIndex: 'Responsible',  
		            sortable: true,
		            filter: {
			            type: 'string'
		            }				
	            }
	            
            
        ");
        // The header text comes from the SystemOverviewLabel global resource keyed by
        // ParameterLabel. For a missing key, ?. gives null, which concatenates as an empty string,
        // so the header becomes ''. The text sits between single quotes as returned by the
        // resource.
        foreach (DataRow row in objectParameters.Rows)
        {
            strElements.Append(@"
                ,
                { 
		            header: '" + HttpContext.GetGlobalResourceObject("SystemOverviewLabel", row["ParameterLabel"].ToString())?.ToString() + @"',  
		            dataIndex: '" + row["ParameterKey"].ToString() + @"',  
		            sortable: true,
		            filter: {
			            type: 'string'
		            }					
	            }
                ");
        }
        // Status parameter columns use TypeName as their filter type, whereas object parameter
        // columns always filter as string.
        foreach (DataRow row in objectStatusParameters.Rows)
        {
            strElements.Append(@"
                ,
                { 
		            header: '" + HttpContext.GetGlobalResourceObject("SystemOverviewLabel", row["ParameterLabel"].ToString())?.ToString() + @"',  
		            dataIndex: '" + row["ParameterKey"].ToString() + @"',  
		            sortable: true,
		            filter: {
			            type: '" + row["TypeName"].ToString() + @"'
		            }					
	            }
                ");
        }
        strElements.Append(@"];");
        // bool.ToString gives True or False; ToLowerInvariant turns that into the JavaScript
        // literals true and false.
        strElements.Append("var showANV = " + showANV.ToString().ToLowerInvariant() + @";");
        return strElements.ToString();
    }

    /// <summary>
    /// Constructs the JScript for environment sensors columns and stores
    /// </summary>
    /// <returns></returns>
    private string GetEnvironmentSensorJsElements()
    {
        // Builds the sensor store fields and columns and adds one field and one column per
        // configured measurement, using the measurement's Name. The two alarm columns reuse
        // visualStatus and extendedVisualStatus from the controller block, and they have no
        // dataIndex, since those renderers read the counts from the record.
        StringBuilder strElements = new StringBuilder();
        WebDesktopApp.WS_Configuration.WS_Configuration config = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // The arguments -1, null, null are passed as given. A null table skips both measurement
        // loops, leaving only the fixed fields and columns.
        DataTable measurements = config.GetAvailablesEnviromentMeasures(-1, null, null);

        // healthRender colours by the raw English value: gray for Unknown, #ff6633 for Medium, red
        // for Low and green for anything else. It shows the value itself, not a translated label.
        strElements.Append(@"

            function healthRender(val)
            {
                var color = ""green"";
                if (val == ""Unknown"")
                {
                    color = ""gray"";
                }
                if (val == ""Medium"")
                {
                    color = ""#ff6633"";
                }
                if (val == ""Low"")
                {
                    color = ""red"";
                }

                return '<span style=""color:' + color + ';"">' + val + '</span>';
            }

            var environmentSensorStoreColumns = [
	            { name: 'ID', type: 'string' },
	            { name: 'EnvironmentSensorExternalCode', type: 'string' },
	            { name: 'EnvironmentSensorDescription', type: 'string' },
	            { name: 'EnvironmentSensorStatusDescription', type: 'string' },
	            { name: 'StatusTime', type: 'date' },
	            { name: 'MeasureTime', type: 'date' },
	            { name: 'EnvironmentSensorTypeDescription', type: 'string' },
                { name: 'ActiveAlarms', type: 'int' },
                { name: 'ActiveAckAlarms', type: 'int' },
                { name: 'ActiveWorkOnSite', type: 'int' },
                { name: 'LastWorkOnSiteID', type: 'int' },
                { name: 'BlockedAlarms', type: 'int' },
                { name: 'EnvironmentSensorID', type: 'int' },
                { name: 'ObjectID', type: 'int' },
                { name: 'ObjectAlarmID', type: 'int' },
                { name: 'ObjectAlarmInstanceID', type: 'int' },
                { name: 'Color', type: 'string' }");

        if (measurements != null)
        {
            foreach (DataRow dr in measurements.Rows)
            {
                string measurementID = dr["EnvironmentMeasurementID"].ToString();
                string measurementDescription = dr["Name"].ToString();
                // The measurement Name is the store field name, the column dataIndex and, in
                // GetEnvironmentSensors, the sensor row column that is read. Renaming a
                // measurement therefore changes all three places together.
                strElements.Append(@"
                    ,{ name: '" + measurementDescription + @"', type: 'string' }
                ");
            }
        }

        strElements.Append(@"
            ];

            var environmentSensorColumns = [
                {
                    header: StatusReportForm.LabelAlarmState,
                    renderer: visualStatus,
                    width: 100
                },
                {
                    header: StatusReportForm.LabelAlarmBlockState,
                    renderer: extendedVisualStatus,
                    width: 100
                },
	            {
	                header: StatusReportForm.LabelCode,
	                dataIndex: 'EnvironmentSensorExternalCode',
	                sortable: true,
	                width: 80,
	    		    filter: {
	    			    type: 'string'
	    		    }
	            },
                {
                    header: StatusReportForm.LabelModel,
                    dataIndex: 'EnvironmentSensorTypeDescription',
                    sortable: true,
                    width: 120,
	    		    filter: {
	    			    type: 'string'
	    		    }
                },
	            {
	                header: StatusReportForm.LabelDescription,
	                dataIndex: 'EnvironmentSensorDescription',
	                sortable: true,
	                width: 120,
	    		    filter: {
	    			    type: 'string'
	    		    }
	            },
                {
                    header: StatusReportForm.LabelTime,
                    dataIndex: 'StatusTime',
                    sortable: true,
                    renderer: Omnia.Util.Date.ToDateTimeString,
                    width: 140,
	    		    filter: {
	    			    type: 'date'
	    		    }
                },
	            {
	                header: StatusReportForm.LabelStatus,
	                dataIndex: 'EnvironmentSensorStatusDescription',
	                sortable: true,
	                renderer: healthRender,
	                width: 80,
	    		    filter: {
	    			    type: 'string'
	    		    }
	            },
	            {
	                header: SystemOverviewForm.Label.MeasureTime,
	                dataIndex: 'MeasureTime',
	                sortable: true,
	                renderer: Omnia.Util.Date.ToDateTimeString,
	                width: 140,
	    		    filter: {
	    			    type: 'date'
	    		    }
	            }");

        if (measurements != null)
        {
            foreach (DataRow dr in measurements.Rows)
            {
                string measurementID = dr["EnvironmentMeasurementID"].ToString();
                string measurementDescription = dr["Name"].ToString();
                strElements.Append(@"
                    ,
	                {
	                    header: '" + HttpContext.GetGlobalResourceObject("EnvironmentMeasures", measurementDescription).ToString() + @"',
	                    dataIndex: '" + measurementDescription + @"',
	                    sortable: true,
	                    width: 140
	                }
                ");
            }
        }

        strElements.Append(@"
            ];
        ");

        return strElements.ToString();

    }

    /// <summary>
    /// Constructs the JScript to manage theavailabls panels
    /// </summary>
    private void CreatePanelsFromUserRights()
    {
        // Reads the user's rights once from the session and writes one rights_* boolean per right,
        // always as true or false, never omitted. Most flags use UserCanAccess. WORK_ON_SITE and
        // the three manual alarm rights use UserCanEdit. Communications start, restart and stop
        // and force detector use UserCan limited to the CONTROLLER object type.
        OmniaUserRights RightsUser = OmniaUserRights.GetRightsFromSession(Session);
        StringBuilder sb = new StringBuilder();
       

        if (RightsUser.UserCanAccess("TRAFFIC_CONTROL"))
        {
            sb.Append(@"var rights_TRAFFIC_CONTROL = true;");
        }
        else
        {
            sb.Append(@"var rights_TRAFFIC_CONTROL = false;");
        }
        if (RightsUser.UserCanAccess("ALARMS_ACKNOWLEDGE"))
        {
            sb.Append(@"var rights_ALARMS_ACKNOWLEDGE = true;");
        }
        else
        {
            sb.Append(@"var rights_ALARMS_ACKNOWLEDGE = false;");
        }
        if (RightsUser.UserCanAccess("CCTV"))
        {
            sb.Append(@"var rights_CCTV = true;");
        }
        else
        {
            sb.Append(@"var rights_CCTV = false;");
        }
        if (RightsUser.UserCanAccess("VMS"))
        {
            sb.Append(@"var rights_VMS = true;");
        }
        else
        {
            sb.Append(@"var rights_VMS = false;");
        }
        if (RightsUser.UserCanAccess("LPR"))
        {
            sb.Append(@"var rights_LPR = true;");
        }
        else
        {
            sb.Append(@"var rights_LPR = false;");
        }
        if (RightsUser.UserCanAccess("STREETLIGHTS"))
        {
            sb.Append(@"var rights_STREETLIGHTS = true;");
        }
        else
        {
            sb.Append(@"var rights_STREETLIGHTS = false;");
        }
        if (RightsUser.UserCanAccess("PARKINGS"))
        {
            sb.Append(@"var rights_PARKINGS = true;");
        }
        else
        {
            sb.Append(@"var rights_PARKINGS = false;");
        }
        if (RightsUser.UserCanAccess("ENVIRONMENT"))
        {
            sb.Append(@"var rights_ENVIRONMENT = true;");
        }
        else
        {
            sb.Append(@"var rights_ENVIRONMENT = false;");
        }
        if (RightsUser.UserCanAccess("AVL"))
        {
            sb.Append(@"var rights_AVL = true;");
        }
        else
        {
            sb.Append(@"var rights_AVL = false;");
        }
        // Edit level is required here, so a user who may only view work on site gets false.
        if (RightsUser.UserCanEdit("WORK_ON_SITE"))
        {
            sb.Append(@"var rights_WORK_ON_SITE = true;");
        }
        else
        {
            sb.Append(@"var rights_WORK_ON_SITE = false;");
        }
        if (RightsUser.UserCanEdit("MANUAL_ALARMS"))
        {
            sb.Append(@"var rights_MANUAL_ALARMS = true;");
        }
        else
        {
            sb.Append(@"var rights_MANUAL_ALARMS = false;");
        }
        if (RightsUser.UserCanEdit("ADD_MANUAL_ALARMS"))
        {
            sb.Append(@"var rights_ADD_MANUAL_ALARMS = true;");
        }
        else
        {
            sb.Append(@"var rights_ADD_MANUAL_ALARMS = false;");
        }
        if (RightsUser.UserCanEdit("CLOSE_MANUAL_ALARMS"))
        {
            sb.Append(@"var rights_CLOSE_MANUAL_ALARMS = true;");
        }
        else
        {
            sb.Append(@"var rights_CLOSE_MANUAL_ALARMS = false;");
        }
        if (RightsUser.UserCanAccess("ALARMS_BLOCKING"))
        {
            sb.Append(@"var rights_ALARMS_BLOCKING = true;");
        }
        else
        {
            sb.Append(@"var rights_ALARMS_BLOCKING = false;");
        }
        if (RightsUser.UserCanAccess("EQUIPMENT_MANAGEMENT"))
        {
            sb.Append(@"var rights_EQUIPMENT_MANAGEMENT = true;");
        }
        else
        {
            sb.Append(@"var rights_EQUIPMENT_MANAGEMENT = false;");
        }
        if (RightsUser.UserCanAccess("STATUSREPORT"))
        {
            sb.Append(@"var rights_STATUSREPORT = true;");
        }
        else
        {
            sb.Append(@"var rights_STATUSREPORT = false;");
        }
        // The VIDEO_WALL right is published under a different client name,
        // rights_VIDEO_LAYOUT_MANAGEMENT; client code must use that name.
        if (RightsUser.UserCanAccess("VIDEO_WALL"))
        {
            sb.Append(@"var rights_VIDEO_LAYOUT_MANAGEMENT = true;");
        }
        else
        {
            sb.Append(@"var rights_VIDEO_LAYOUT_MANAGEMENT = false;");
        }

        // These checks are limited to controllers through OBJECT_TYPE.CONTROLLER, so a user's
        // rights on other object types do not affect them.
        if (RightsUser.UserCan("EXECUTE_COMMUNICATIONS_START", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            sb.Append(@"var rights_EXECUTE_COMMUNICATIONS_START = true;");
        }
        else
        {
            sb.Append(@"var rights_EXECUTE_COMMUNICATIONS_START = false;");
        }
        if (RightsUser.UserCan("EXECUTE_COMMUNICATIONS_RESTART", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            sb.Append(@"var rights_EXECUTE_COMMUNICATIONS_RESTART = true;");
        }
        else
        {
            sb.Append(@"var rights_EXECUTE_COMMUNICATIONS_RESTART = false;");
        }
        if (RightsUser.UserCan("EXECUTE_COMMUNICATIONS_STOP", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            sb.Append(@"var rights_EXECUTE_COMMUNICATIONS_STOP = true;");
        }
        else
        {
            sb.Append(@"var rights_EXECUTE_COMMUNICATIONS_STOP = false;");
        }

        if (RightsUser.UserCanAccess("EXTERNALAPPLICATION"))
        {
            sb.Append(@"var rights_EXTERNALAPPLICATION = true;");
        }
        else
        {
            sb.Append(@"var rights_EXTERNALAPPLICATION = false;");
        }

        if (RightsUser.UserCan("EXECUTE_FORCE_DETECTOR", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            sb.Append(@"var rights_EXECUTE_FORCE_DETECTOR = true;");
        }
        else
        {
            sb.Append(@"var rights_EXECUTE_FORCE_DETECTOR = false;");
        }

        if (RightsUser.UserCanAccess("VIDEO_STREAMING"))
        {
            sb.Append(@"var rights_VIDEO_STREAMING = true;");
        }
        else
        {
            sb.Append(@"var rights_VIDEO_STREAMING = false;");
        }


        OMNIA master = (OMNIA)base.Master;
        
     
        // All the flags go out in a single inline header script.
        master.RegisterClientScriptResourceInHeader(sb.ToString(), false);
    }

    #endregion
    #region WebMethods
    /// <summary>
    /// Controller alarm rows for the alarms grid. In local mode, filterAreas has the literal text
    /// undefined replaced by 0 (for example "3,undefined" becomes "3,0") and null becomes an empty
    /// string. In gateway mode, the procedure name SOGetAlarms and the filter as received go to the
    /// REST table call with an empty third argument. Each row becomes a 33-slot array in fixed
    /// positions.
    /// </summary>
    [WebMethod]
    public static object[][] GetAlarms(string filterAreas)
    {
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetAlarms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayApi dgh = new DiagnosticGatewayApi(urlDGApiSPWithoutParams);
            dt = dgh.GetDataFromRestService("SOGetAlarms", filterAreas, "");
        }
        

        ArrayList array = new ArrayList();

        // A null table yields an empty array, never null, so the client always receives an array.
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string ControllerExternalCode = "";
                string ControllerType = "";
                string IntersectionDescription = "";
                string ControllerDescription = "";
                string eventDescription = "";
                string description = "";
                string createdBy = "";
                int? detector = null;

                // Nullable text columns default to empty strings. Node path, alarm description,
                // details and creator are trimmed; codes and type are kept as stored.
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString().Trim();

                }

                if (dr["ControllerExternalCode"] != DBNull.Value)
                {
                    ControllerExternalCode = dr["ControllerExternalCode"].ToString();
                }
                if (dr["ControllerType"] != DBNull.Value)
                {
                    ControllerType = dr["ControllerType"].ToString();
                }
                if (dr["IntersectionDescription"] != DBNull.Value)
                {
                    // Both descriptions have apostrophes removed. Replace is called twice with the
                    // same character, so the second call changes nothing.
                    IntersectionDescription = dr["IntersectionDescription"].ToString().Replace("'", "").Replace("'", "");
                }
                if (dr["ControllerDescription"] != DBNull.Value)
                {
                    ControllerDescription = dr["ControllerDescription"].ToString().Replace("'", "").Replace("'", "");
                }
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    eventDescription = dr["AlarmDescription"].ToString().Trim();
                }
                if (dr["AlarmDetails"] != DBNull.Value)
                {
                    description = dr["AlarmDetails"].ToString().Trim();
                }
                if (dr["CreatedBy"] != DBNull.Value)
                {
                    createdBy = dr["CreatedBy"].ToString().Trim();
                }

                

                // Gets a number from the alarm details: after detector= if present, otherwise
                // after signalgroup=. Example: "lamp,detector=17,phase=2" leaves "17,phase=2"
                // after the marker, which is cut at the first comma, giving 17. A marker at index
                // 0 is not matched because the test is > 0. A value that does not parse is caught
                // and leaves detector null.
                if (description.IndexOf(@"detector=") > 0)
                {
                    try
                    {
                        // 9 is the length of detector=. When no comma follows, the whole remainder
                        // is parsed, so "detector=5" at the end of the text gives 5.
                        var aa = description.Substring(description.IndexOf(@"detector=") + 9, description.Length - (description.IndexOf(@"detector=") + 9));
                        detector = int.Parse(aa.IndexOf(',') > 0 ? aa.Substring(0, aa.IndexOf(',')) : aa);
                    }
                    catch { }
                }
                else if (description.IndexOf(@"signalgroup=") > 0)
                {
                    try
                    {
                        // 12 is the length of signalgroup=, and the same comma rule applies. This
                        // branch runs only when detector= is absent or sits at index 0.
                        var aa = description.Substring(description.IndexOf(@"signalgroup=") + 12, description.Length - (description.IndexOf(@"signalgroup=") + 12));
                        detector = int.Parse(aa.IndexOf(',') > 0 ? aa.Substring(0, aa.IndexOf(',')) : aa);
                    }
                    catch { }
                }

                object[] row = null;
                
                    // 33 slots. The indices are the contract with the client reader, so adding a
                    // value means changing the size, the client field list and every later index
                    // together.
                    row = new object[33];
                
                
                // gen-<index> is only the row's position in this response, so the same alarm can
                // get a different ID on the next call if the row order changes.
                row[0] = "gen-" + i.ToString();
                // Slot 1 carries the node path translated through SystemObjectLabel, and slot 26
                // keeps the untranslated path.
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = ControllerExternalCode;
                row[3] = IntersectionDescription;
                row[4] = ControllerDescription;
                row[5] = ControllerType;
                // Direct casts require non-null AlarmTime, AlarmCount, Blocked, Acknowledged,
                // ControllerAlarmID, ObjectTypeID and WorkOrder. A DBNull in any of them throws
                // InvalidCastException and fails the whole call, not just the row.
                row[6] = (DateTime)dr["AlarmTime"];
                row[7] = eventDescription;
                row[8] = description;
                row[9] = (Int32)dr["AlarmCount"];
                row[10] = (dr["ControllerErrorNumber"] != DBNull.Value ? dr["ControllerErrorNumber"] : null);
                row[11] = (dr["ControllerID"] != DBNull.Value ? dr["ControllerID"] : null);
                row[12] = (dr["ControllerErrorID"] != DBNull.Value ? dr["ControllerErrorID"] : null);
                row[13] = (dr["InfoByte1"] != DBNull.Value ? dr["InfoByte1"] : null);
                row[14] = (dr["InfoByte2"] != DBNull.Value ? dr["InfoByte2"] : null);
                // -1 marks a missing error type. It is tested below to choose the unknown label
                // and also reaches the client in slot 15.
                row[15] = (dr["ControllerErrorTypeID"] != DBNull.Value ? dr["ControllerErrorTypeID"] : -1);
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = (Boolean)dr["Blocked"];
                row[18] = (Boolean)dr["Acknowledged"];
                row[19] = (dr["BlockedBy"] != DBNull.Value ? dr["BlockedBy"].ToString() : "");
                row[20] = (dr["AcknowledgedBy"] != DBNull.Value ? dr["AcknowledgedBy"].ToString() : "");
                row[21] = (Int32)dr["ControllerAlarmID"];

                string ControllerErrorTypeDescription = "";
                // Code and description are joined with " - " only when both are non-empty.
                // Example: E12 and Lamp out give "E12 - Lamp out"; only Lamp out gives "Lamp out";
                // only E12 gives "E12".
                if (dr["ControllerErrorTypeID"] != DBNull.Value)
                {
                    string ControllerErrorTypeCode = (String)(dr["ControllerErrorTypeCode"] != DBNull.Value ? dr["ControllerErrorTypeCode"] : "");
                    string ControllerErrorDescription = (String)(dr["ControllerErrorTypeDescription"] != DBNull.Value ? dr["ControllerErrorTypeDescription"] : "");
                    ControllerErrorTypeDescription = ControllerErrorTypeCode + ((ControllerErrorDescription.Length > 0 && ControllerErrorTypeCode.Length > 0) ? (" - " + ControllerErrorDescription) : ControllerErrorDescription);
                    ControllerErrorTypeDescription = ControllerErrorTypeDescription.Trim();
                }
                // A missing error type replaces the text with the translated SOLabelUnknown label.
                // The (Int32) unbox works only while ControllerErrorTypeID is an int column.
                if ((Int32)row[15] == -1)
                {
                    ControllerErrorTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                // The exact text Manual is translated from SystemSettings; every other text goes
                // through MenuResources. TranslateString returns the text unchanged when there is
                // no entry, so untranslated codes still show.
                if (ControllerErrorTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[22] = TranslateString(resourceFilename, ControllerErrorTypeDescription);
                row[23] = (dr["ControllerErrorCode"] != DBNull.Value ? dr["ControllerErrorCode"] : null);
                // Severity goes through Util.TranslateSeverity as text; AnvCode and Color are read
                // with ToString, so DBNull becomes an empty string.
                row[24] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[25] = dr["AnvCode"].ToString(); 
                row[26] = nodePath;
                row[27] = (dr["Note"] != DBNull.Value ? dr["Note"] : "");
                row[28] = (Int32)dr["ObjectTypeID"];
                // The detector or signal group number, or null when the details carry neither
                // marker.
                row[29] = detector;
                row[30] = dr["Color"].ToString();
                row[31] = createdBy;
                row[32] = (Int32)dr["WorkOrder"];

                array.Add(row);
            }
        }

        return (object[][])array.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Parses the alarm time with DateTime.Parse under the server thread's culture, so the client
    /// must send a format that culture accepts; otherwise FormatException is thrown. The close time
    /// sent to the service is the web server's local DateTime.Now.
    /// </summary>
    [WebMethod]
    public static Boolean CloseControllerAlarm(int controllerId, String serverAlarmTime, int controllerErrorId, Byte infoByte1, Byte infoByte2)
    {
        DateTime serverAlarmTimeDateTime = DateTime.Parse(serverAlarmTime);
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        return objStatus.CloseControllerAlarm(controllerId, serverAlarmTimeDateTime, controllerErrorId, infoByte1, infoByte2, DateTime.Now);
    }

    /// <summary>
    /// Controller status rows with dynamic parameter columns. The parameter tables always come from
    /// WS_Status2, even in gateway mode, because the column layout is defined locally. The gateway
    /// branch calls DG_GetControllers in context SO with filterAreas as received and fixed values
    /// for the remaining arguments.
    /// </summary>
    [WebMethod]
    public static object[][] GetControllers(string filterAreas)
    {
        // Retrive the user to trace the Request
        WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt;

        if (urlDGApiSPWithoutParams == "")
        {
            dt = objStatus.SOGetControllers((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayCalls dgh = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
            dt = dgh.GetDevices("DG_GetControllers", "SO", filterAreas, "-1", null, null, "", "");
        }

        ArrayList array = new ArrayList();

        DataTable objectParameters = objStatus.GetObjectParametersFields("Controller");
        DataTable objectStatusParameters = objStatus.GetMoreObjectStatusFields("Controller");
        // Keys are listed in the same order as GetControllerJsElements appends fields: object
        // parameters first, then status parameters. Keys that are DBNull are skipped here.
        DataTable objectParsColumns = new DataTable();
        objectParsColumns.Columns.Add("ParameterKey");
        foreach (DataRow row in objectParameters.Rows)
        {
            if (row["ParameterKey"] != DBNull.Value)
            {
                DataRow newRow = objectParsColumns.NewRow();
                newRow["ParameterKey"] = row["ParameterKey"].ToString();
                objectParsColumns.Rows.Add(newRow);
            }
        }


        foreach (DataRow row in objectStatusParameters.Rows)
        {
            if (row["ParameterKey"] != DBNull.Value)
            {
                DataRow newRow = objectParsColumns.NewRow();
                newRow["ParameterKey"] = row["ParameterKey"].ToString();
                objectParsColumns.Rows.Add(newRow);
            }
        }

        // count is the number of dynamic slots per row, one per key.
        int count = objectParsColumns.Rows.Count;

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                // A row without a GUID gets this default string instead of null.
                string GUID = "00000000-0000-0000-0000-000000000000";
                string ControllerExternalCode = "";
                string ControllerDescription = "";
                string ControllerType = "";
                string IntersectionDescription = "";
                string ControllerStatusDescription = "";
                string PlanName = "";
                string OperativeMode = "";
                string CustomMode = "";
                string Source = "";

                string Contractor = string.Empty;
                string Responsible = string.Empty;
                string ControllerUrl = string.Empty;


                // Get GUID
                if (dr["GUID"] != DBNull.Value)
                {
                    GUID = dr["GUID"].ToString();
                }
                // Get Description
                if (dr["ControllerDescription"] != DBNull.Value)
                {
                    ControllerDescription = dr["ControllerDescription"].ToString();
                }
                if (dr["Contractor"] != DBNull.Value)
                {
                    Contractor = dr["Contractor"].ToString();
                }
                if (dr["Responsible"] != DBNull.Value)
                {
                    Responsible = dr["Responsible"].ToString();
                }
                if (dr["ControllerUrl"] != DBNull.Value)
                {
                    ControllerUrl = dr["ControllerUrl"].ToString();
                }

                if (dr["ControllerExternalCode"] != DBNull.Value)
                {
                    ControllerExternalCode = dr["ControllerExternalCode"].ToString();
                }
                if (dr["ControllerType"] != DBNull.Value)
                {
                    ControllerType = dr["ControllerType"].ToString();
                }
                if (dr["IntersectionDescription"] != DBNull.Value)
                {
                    IntersectionDescription = dr["IntersectionDescription"].ToString();
                }
                if (dr["ControllerStatusDescription"] != DBNull.Value)
                {
                    // Status, operative mode and source are localized through the
                    // DeviceStatusViewer.ascx resources; only the status is trimmed. All other
                    // texts are sent as stored.
                    ControllerStatusDescription = LocalizeString(dr["ControllerStatusDescription"].ToString()).Trim();
                }

                if (dr["PlanName"] != DBNull.Value)
                {
                    PlanName = dr["PlanName"].ToString();
                }

                if (dr["ControllerCustomModeDescription"] != DBNull.Value)
                {
                    CustomMode = dr["ControllerCustomModeDescription"].ToString(); ;
                }

                if (dr["OperativeMode"] != DBNull.Value)
                {
                    OperativeMode = LocalizeString(dr["OperativeMode"].ToString());
                }

                if (dr["Source"] != DBNull.Value)
                {
                    Source = LocalizeString(dr["Source"].ToString());
                }

                // colNumber 27 counts the 26 fixed slots plus Color. Layout: fixed values at 0-25,
                // one slot per key starting at 26, and Color last. Example: count 3 gives an array
                // of 30, keys at 26-28, Color at 29.
                Int32 colNumber = 27;
                // These casts require non-null counters in the source row; a DBNull throws
                // InvalidCastException for the whole call.
                Int32 activeAlarms = (Int32)dr["ActiveAlarms"];
                Int32 activeAckAlarms = (Int32)dr["ActiveAckAlarms"];
                Int32 activeManualAlarms = (Int32)dr["ActiveManualAlarms"];
                Int32 activeWorkOnSite = (Int32)dr["ActiveWorkOnSite"];

                Int32 BlockedAlarms = (Int32)dr["BlockedAlarms"];


                Object[] row = new Object[colNumber + count];
                row[0] = "gen-" + i.ToString();
                row[1] = GUID;
                row[2] = ControllerExternalCode;
                row[3] = ControllerDescription;
                row[4] = ControllerType;
                row[5] = IntersectionDescription;
                // StatusTime and LastUpdateTime stay as stored objects or null; they are not
                // formatted here.
                row[6] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[7] = ControllerStatusDescription;
                row[8] = OperativeMode;
                row[9] = CustomMode;
                row[10] = Source;
                row[11] = PlanName;
                row[12] = (Int32)dr["ControllerID"];
                row[13] = activeAlarms;
                row[14] = activeAckAlarms;
                row[15] = activeManualAlarms;
                row[16] = activeWorkOnSite;
                row[17] = (dr["LastWorkOnSiteID"] != DBNull.Value ? dr["LastWorkOnSiteID"] : null);
                row[18] = (dr["ControllerTypeID"] != DBNull.Value ? dr["ControllerTypeID"] : null);
                row[19] = BlockedAlarms;
                row[20] = Contractor;
                row[21] = Responsible;
                row[22] = ControllerUrl;
                row[23] = (dr["LastUpdateTime"] != DBNull.Value ? dr["LastUpdateTime"] : null);
                // Text summaries for the two listlocal filters, built from the same counters the
                // icon renderers use.
                row[24] = GetControllerAlarmStatus(activeAlarms, activeAckAlarms, activeManualAlarms, activeWorkOnSite);
                row[25] = GetControllerBlocckedAlarms(BlockedAlarms);

                int u = 0;
                // t runs from colNumber - 1 (26) up to, but not including, the last index, so
                // exactly count keys are copied in objectParsColumns order. dr[column] throws
                // ArgumentException when the source table lacks that column, and DBNull values are
                // copied as they are.
                for (int t = colNumber - 1; t < (row.Length)-1; t++)
                {
                    string column = objectParsColumns.Rows[u]["ParameterKey"].ToString();
                    row[t] = dr[column];
                    u++;
                }
                row[((colNumber + count) - 1)] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])array.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Joins up to four localized labels with *-*-*: work on site when aws &gt; 0; all acknowledged
    /// when aaa is positive and equals aa; manual when ama &gt; 0; automatic when aa exceeds ama.
    /// Example: aa=3, aaa=1, ama=1, aws=0 gives the manual label, the separator, then the automatic
    /// label. The trailing separator is removed from its last occurrence; when no condition holds,
    /// the result is empty.
    /// </summary>
    private static string GetControllerAlarmStatus(Int32 aa, Int32 aaa, Int32 ama, Int32 aws)
    {
        string separator = "*-*-*";
        string returnStr = "";

        if (aws > 0)
            returnStr += HttpContext.GetGlobalResourceObject("MenuResources", "WorkOnSite").ToString() + separator;
        if (aaa > 0 && aaa == aa)
            returnStr += HttpContext.GetGlobalResourceObject("SystemOverview", "AllAcknowledged").ToString() + separator;
        if (ama > 0)
            returnStr += HttpContext.GetGlobalResourceObject("SystemOverview", "ActiveManualAlarm").ToString() + separator;
        if (aa > ama)
            returnStr += HttpContext.GetGlobalResourceObject("SystemOverview", "ActiveAutomaticAlarm").ToString() + separator;

        if (returnStr != "")
            returnStr = returnStr.Remove(returnStr.LastIndexOf(separator));

        return returnStr;
    }

    /// <summary>
    /// Returns the Blocked label when ba is positive and NotBlocked otherwise, including for zero
    /// and negative counts.
    /// </summary>
    private static string GetControllerBlocckedAlarms(Int32 ba)
    {
        string returnStr = "";

        if (ba > 0)
            returnStr = HttpContext.GetGlobalResourceObject("SystemOverview", "Blocked").ToString();
        else
            returnStr = HttpContext.GetGlobalResourceObject("SystemOverview", "NotBlocked").ToString();

        return returnStr;
    }

    /// <summary>
    /// Detector rows with 12 slots. Only the gateway call passes a sort, StatusTime DESC,
    /// ExternalCode; the local call leaves the order to SOGetDetectors.
    /// </summary>
    [WebMethod]
    public static object[][] GetDetectors(string filterAreas)
    {
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetDetectors((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayApi dgh = new DiagnosticGatewayApi(urlDGApiSPWithoutParams);
            dt = dgh.GetDataFromRestService("SOGetDetectors", filterAreas, "StatusTime DESC, ExternalCode");
        }
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string ExternalCode = "";
                string ProgressID = "";
                string MaintenanceCode = "";
                string ControllerExternalCode = "";
                string Type = "";
                string ETASerial = "";
                string Road = "";
                string Status = "";
                // Stays -1 when ControllerID is null or not an integer; the parse error is caught.
                Int32 controllerId = -1;

                //Controller ID
                if (dr["ControllerID"] != DBNull.Value)
                {
                    try
                    {
                        controllerId = Int32.Parse(dr["ControllerID"].ToString());
                    }
                    catch { }
                }

                // ProgressID 
                if (dr["ProgressID"] != DBNull.Value)
                {
                    ProgressID = dr["ProgressID"].ToString();
                }
                // ExternalCode 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    ExternalCode = dr["ExternalCode"].ToString();
                }
                // ETASerial 
                if (dr["DetectionUnitCode"] != DBNull.Value)
                {
                    ETASerial = dr["DetectionUnitCode"].ToString();
                }
                // MaintenanceCode 
                if (dr["MaintenanceCode"] != DBNull.Value)
                {
                    MaintenanceCode = dr["MaintenanceCode"].ToString().Trim();
                }
                // ControllerExternalCode 
                if (dr["ControllerExternalCode"] != DBNull.Value)
                {
                    ControllerExternalCode = dr["ControllerExternalCode"].ToString();
                }
                // Type 
                if (dr["DetectorType"] != DBNull.Value)
                {
                    // Detector types are translated through the Detector global resource and fall
                    // back to the stored name.
                    Type = LocalizeDetector(dr["DetectorType"].ToString()).Trim();
                }
                // Road 
                if (dr["Road"] != DBNull.Value)
                {
                    Road = dr["Road"].ToString().Trim();
                }
                // Status 
                if (dr["StatusDescription"] != DBNull.Value)
                {
                    Status = LocalizeString(dr["StatusDescription"].ToString()).Trim();
                }

                object[] row = new object[12];
                row[0] = "gen-" + i.ToString();
                row[1] = ControllerExternalCode;
                row[2] = ETASerial;
                row[3] = ProgressID;
                row[4] = MaintenanceCode;
                row[5] = Type;
                row[6] = ExternalCode;
                row[7] = Road;
                row[8] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[9] = Status;
                row[10] = controllerId;
                row[11] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Detection unit rows with 13 slots. Unlike most grids, slot 0 is the DetectionUnitID itself
    /// rather than a gen- index, and the same ID is repeated in slot 12. IDs default to -1 when
    /// null or not an integer. The alarm counters stay null when DBNull instead of failing a cast.
    /// </summary>
    [WebMethod]
    public static object[][] GetDetectionUnits(string filterAreas)
    {
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetDetectionUnits((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayCalls dgh = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
            dt = dgh.GetDevices("DG_GetDetectionUnits", "SO", filterAreas, "-1", null, null, "", "");
        }
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                Int32 detectionUnitID = -1;
                string externalCode = "";
                string name = "";
                string description = "";
                Int32 detectionUnitStatusId = -1;
                string status = "";
                Int32 areaID = -1;


                // Detection Unit ID 
                if (dr["DetectionUnitID"] != DBNull.Value)
                {
                    try
                    {
                        detectionUnitID = Int32.Parse(dr["DetectionUnitID"].ToString());
                    }
                    catch { }
                }
                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }
                // Name
                if (dr["Name"] != DBNull.Value)
                {
                    name = dr["Name"].ToString().Trim();
                }
                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString();
                }
                // DetectionUnitStatusID 
                if (dr["DetectionUnitStatusID"] != DBNull.Value)
                {
                    try
                    {
                        detectionUnitStatusId = Int32.Parse(dr["DetectionUnitStatusID"].ToString());
                    }
                    catch { }
                }
                // Status 
                if (dr["Status"] != DBNull.Value)
                {
                    status = LocalizeString(dr["Status"].ToString()).Trim();
                }

                // AreaID 
                if (dr["AreaID"] != DBNull.Value)
                {
                    try
                    {
                        areaID = Int32.Parse(dr["AreaID"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[13];
                row[0] = detectionUnitID;
                row[1] = externalCode;
                row[2] = name;
                row[3] = description;
                row[4] = (dr["Time"] != DBNull.Value ? dr["Time"] : null);
                row[5] = detectionUnitStatusId;
                row[6] = status;
                row[7] = (dr["ActiveAlarms"] != DBNull.Value ? dr["ActiveAlarms"] : null);
                row[8] = (dr["ActiveAckAlarms"] != DBNull.Value ? dr["ActiveAckAlarms"] : null);
                row[9] = (dr["BlockedAlarms"] != DBNull.Value ? dr["BlockedAlarms"] : null);
                row[10] = areaID;
                row[11] = dr["Color"].ToString();
                row[12] = detectionUnitID;

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }
    /// <summary>
    /// Roadside unit rows with 11 slots, always read through WS_Status2; there is no gateway
    /// branch.
    /// </summary>
    [WebMethod]
    public static object[][] GetRoadsideUnits(string filterAreas)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetRoadsideUnits((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string status = "";
                string type = "";
                string IntersectionDescription = "";
                string restart = "";
                string restartDescription = "";
                string RoadsideUnitPlanName = "";

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                if (dr["RoadsideUnitTypeName"] != DBNull.Value)
                {
                    try
                    {
                        // Translation through the SystemOverview resource. For a missing key,
                        // ToString throws NullReferenceException, and the catch keeps the raw type
                        // name.
                        type = HttpContext.GetGlobalResourceObject("SystemOverview", dr["RoadsideUnitTypeName"].ToString()).ToString();
                    }
                    catch
                    {
                        type = dr["RoadsideUnitTypeName"].ToString();
                    }
                    
                }

                // IntersectionDescription 
                if (dr["IntersectionDescription"] != DBNull.Value)
                {
                    IntersectionDescription = dr["IntersectionDescription"].ToString().Trim();
                }
                // RestartID 
                if (dr["RestartID"] != DBNull.Value)
                {
                    restart = dr["RestartID"].ToString();
                    // The description looks up restart_<RestartID>; RestartID 4 gives the key
                    // restart_4. When there is no match, the bare ID is shown, and slot 6 keeps
                    // the raw ID for filtering.
                    restartDescription = LocalizeString(restart, "restart_");
                }

                if (dr["RoadsideUnitPlanName"] != DBNull.Value)
                {
                    RoadsideUnitPlanName = dr["RoadsideUnitPlanName"].ToString().Trim();
                }
                // RoadsideUnitStatusDescription 
                if (dr["RoadsideUnitStatusDescription"] != DBNull.Value)
                {
                    status = LocalizeString(dr["RoadsideUnitStatusDescription"].ToString());
                }

                object[] row = new object[11];
                row[0] = "gen-" + i.ToString();
                row[1] = externalCode;
                row[2] = type;
                row[3] = IntersectionDescription;
                row[4] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[5] = status;
                row[6] = restart;
                row[7] = restartDescription;
                row[8] = (dr["RestartTime"] != DBNull.Value ? dr["RestartTime"] : null);
                row[9] = RoadsideUnitPlanName;
                row[10] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }


    /// <summary>
    /// Service status rows with 6 slots. There is no area filter and no gateway branch.
    /// </summary>
    [WebMethod]
    public static object[][] GetServices()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetServices();

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string serviceName = "";
                string serviceDescription = "";
                string exeName = "";
                string serverName = "";
                string description = "";

                // name 
                if (dr["Name"] != DBNull.Value)
                {
                    serviceName = dr["Name"].ToString().Trim();
                }

                // serviceDescription 
                if (dr["ServiceDescription"] != DBNull.Value)
                {
                    serviceDescription = dr["ServiceDescription"].ToString().Trim();
                }
                // ExeName 
                if (dr["ExeName"] != DBNull.Value)
                {
                    exeName = dr["ExeName"].ToString().Trim();
                }
                // WorkstationName 
                if (dr["WorkstationName"] != DBNull.Value)
                {
                    serverName = dr["WorkstationName"].ToString().Trim();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = LocalizeString(dr["Description"].ToString());
                }
                object[] row = new object[6];
                row[0] = "gen-" + i.ToString();
                // ServiceDescription is shown when it is non-empty; otherwise the service Name is
                // shown.
                row[1] = string.IsNullOrEmpty(serviceDescription)?serviceName:serviceDescription;
                row[2] = exeName;
                row[3] = serverName;
                row[4] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[5] = description;

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Parking alarm rows with 23 slots. The same layout is used by GetEnvironmentSensorAlarms:
    /// identity and texts in 0-6, the Blocked and Acknowledged flags in 7-8, the object and alarm
    /// IDs in 9-11, type ID and type text in 12-13, code, details, server time and severity in
    /// 14-17, then node path, note, BlockedBy, AcknowledgedBy and Color.
    /// </summary>
    [WebMethod]
    public static object[][] GetParkingAlarms(string filterAreas)
    {
        // get all the alarms for the user
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetParkingAlarms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string externalCode = "";
                string description = "";
                string alarmDescription = "";
                Int32 alarmCount = 1;

                // Node 
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString();
                }

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString().Trim();
                }
                // AlarmDescription 
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    alarmDescription = LocalizeString(dr["AlarmDescription"].ToString());
                }
                // AlarmCount 
                if (dr["AlarmCount"] != DBNull.Value)
                {
                    // AlarmCount defaults to 1 when null or not an integer, and it is sent as a
                    // string.
                    try
                    {
                        alarmCount = Int32.Parse(dr["AlarmCount"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[23];
                row[0] = "gen-" + i.ToString();
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = externalCode;
                row[3] = description;
                row[4] = (dr["AlarmTime"] != DBNull.Value ? dr["AlarmTime"] : null);
                row[5] = alarmDescription;
                row[6] = alarmCount.ToString();
                row[7] = (Boolean)dr["Blocked"];
                row[8] = (Boolean)dr["Acknowledged"];
                row[9] = (dr["ObjectID"]);
                row[10] = (dr["ObjectAlarmID"]);
                row[11] = (Int32)dr["ObjectAlarmInstanceID"];
                // Keeps the boxed database value when present and otherwise the boxed int -1. The
                // (Int32) unbox below works only while AlarmTypeID is an int column.
                row[12] = dr["AlarmTypeID"] != DBNull.Value ? dr["AlarmTypeID"] : -1;
                string AlarmTypeDescription = "";
                if (dr["AlarmTypeID"] != DBNull.Value)
                {
                    string AlarmTypeCode = (String)(dr["AlarmTypeCode"] != DBNull.Value ? dr["AlarmTypeCode"] : "");
                    string AlarmDescription = (String)(dr["AlarmTypeDescription"] != DBNull.Value ? dr["AlarmTypeDescription"] : "");
                    // Code and description are joined with " - " only when both are non-empty, as
                    // in the controller alarms.
                    AlarmTypeDescription = AlarmTypeCode + ((AlarmDescription.Length > 0 && AlarmTypeCode.Length > 0) ? (" - " + AlarmDescription) : AlarmDescription);
                    AlarmTypeDescription = AlarmTypeDescription.Trim();
                }
                if ((Int32)row[12] == -1)
                {
                    AlarmTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                if (AlarmTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[13] = TranslateString(resourceFilename, AlarmTypeDescription);
                row[14] = dr["AlarmCode"].ToString(); ;
                row[15] = dr["ObjectAlarmDetails"].ToString();
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[18] = nodePath;
                row[19] = (dr["Note"] != DBNull.Value ? dr["Note"] : "");
                row[20] = dr["BlockedBy"].ToString();
                row[21] = dr["AcknowledgedBy"].ToString();
                row[22] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Parking house rows with 18 slots, with occupancy figures computed from the four place
    /// counts. Each count defaults to 0 when null or not an integer.
    /// </summary>
    [WebMethod]
    public static object[][] GetParkingHouses(string filterAreas)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetParkingHouses((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string description = "";
                string status = "";
                string type = "";
                string freespots = "";
                string occupancyLevel = "";
                string occupiedSpots = "";
                int reservedPlaces = 0;
                int notReservedPlaces = 0;
                int reservedOccupancy = 0;
                int notReservedOccupancy = 0;
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";

                // ParkingHouseExternalCode 
                if (dr["ParkingHouseExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ParkingHouseExternalCode"].ToString();
                }

                // ParkingHouseDescription 
                if (dr["ParkingHouseDescription"] != DBNull.Value)
                {
                    description = dr["ParkingHouseDescription"].ToString().Trim();
                }
                if (dr["ReservedPlaces"] != DBNull.Value)
                {
                    try
                    {
                        reservedPlaces = Int32.Parse(dr["ReservedPlaces"].ToString());
                    }
                    catch { }
                }
                if (dr["NotReservedPlaces"] != DBNull.Value)
                {
                    try
                    {
                        notReservedPlaces = Int32.Parse(dr["NotReservedPlaces"].ToString());
                    }
                    catch { }
                }

                if (dr["ReservedOccupancy"] != DBNull.Value)
                {
                    try
                    {
                        reservedOccupancy = Int32.Parse(dr["ReservedOccupancy"].ToString());
                    }
                    catch { }
                }
                if (dr["NotReservedOccupancy"] != DBNull.Value)
                {
                    try
                    {
                        notReservedOccupancy = Int32.Parse(dr["NotReservedOccupancy"].ToString());
                    }
                    catch { }
                }

                // ParkingHouseType 
                if (dr["ParkingHouseType"] != DBNull.Value)
                {
                    type = dr["ParkingHouseType"].ToString();
                }
                // ParkingHouseStatus 
                if (dr["ParkingHouseStatusDescription"] != DBNull.Value)
                {
                    status = dr["ParkingHouseStatusDescription"].ToString();
                }

                // occupancyLevel is the percentage of non-reserved places in use, rounded down.
                // Example: 37 of 50 gives Math.Floor(74.0), so "74". With 0 places the text is
                // "100", and over-occupancy can exceed 100, for example 60 of 50 gives "120".
                if (notReservedPlaces != 0)
                {
                    occupancyLevel = Math.Floor((double)notReservedOccupancy / notReservedPlaces * 100).ToString();
                }
                else
                {
                    occupancyLevel = "100";
                }

                // Despite its name, occupiedSpots holds the free non-reserved places, with the
                // total in brackets. Example: 50 places and 37 occupied give "13 (50)".
                // Over-occupancy clamps to "0 (50)", and no places gives "0 (0)".
                if (notReservedPlaces > 0)
                {
                    if (notReservedOccupancy <= notReservedPlaces)
                        occupiedSpots = (notReservedPlaces - notReservedOccupancy).ToString() + " (" + notReservedPlaces.ToString() + ")";
                    else
                        occupiedSpots = "0 (" + notReservedPlaces.ToString() + ")";
                }
                else
                    occupiedSpots = "0 (0)";
                // freespots applies the same rule to the reserved places. For example, 10 reserved
                // places with 4 taken give "6 (10)".
                if (reservedPlaces > 0)
                {
                    if (reservedOccupancy <= reservedPlaces)
                        freespots = (reservedPlaces - reservedOccupancy).ToString() + " (" + reservedPlaces.ToString() + ")";
                    else
                        freespots = "0 (" + reservedPlaces.ToString() + ")";
                }
                else
                    freespots = "0 (0)";

                // A Free status is shown as Full only when both texts are "0 (0)", which happens
                // only when neither place count is positive; over-occupied houses keep their
                // stored status.
                if (occupiedSpots == "0 (0)" && freespots == "0 (0)" && status == "Free")
                {
                    status = "Full";
                }

                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }



                object[] row = new object[18];
                row[0] = "gen-" + i.ToString();
                row[1] = externalCode;
                row[2] = description;
                row[3] = type;
                row[4] = occupancyLevel;
                row[5] = occupiedSpots;
                row[6] = freespots;
                row[7] = status;
                row[8] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                // The counters and ParkingHouseID are unboxed directly, so a DBNull in any of them
                // fails the whole call.
                row[9] = (Int32)dr["ActiveAlarms"];
                row[10] = (Int32)dr["ActiveAckAlarms"];
                row[11] = (Int32)dr["ActiveWorkOnSite"];
                row[12] = (Int32)dr["LastWorkOnSiteID"];
                row[13] = (Int32)dr["BlockedAlarms"];
                row[14] = (Int32)dr["ParkingHouseID"];
                row[15] = objectAlarmID;
                row[16] = objectAlarmInstanceID;
                row[17] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Parking sign rows with 15 slots, always from WS_Status2. Status and type are sent
    /// untranslated.
    /// </summary>
    [WebMethod]
    public static object[][] GetParkingSigns(string filterAreas)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetParkingSigns((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string description = "";
                string status = "";
                string type = "";
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";

                // ParkingSignExternalCode 
                if (dr["ParkingSignExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ParkingSignExternalCode"].ToString();
                }

                // ParkingSignDescription 
                if (dr["ParkingSignDescription"] != DBNull.Value)
                {
                    description = dr["ParkingSignDescription"].ToString();
                }

                // ParkingSignType 
                if (dr["ParkingSignType"] != DBNull.Value)
                {
                    type = dr["ParkingSignType"].ToString();
                }
                // ParkingSignStatus 
                if (dr["ParkingSignStatusDescription"] != DBNull.Value)
                {
                    status = dr["ParkingSignStatusDescription"].ToString();
                }

                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }



                object[] row = new object[15];
                row[0] = "gen-" + i.ToString();
                row[1] = externalCode;
                row[2] = description;
                row[3] = type;
                row[4] = status;
                row[5] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[6] = (Int32)dr["ActiveAlarms"];
                row[7] = (Int32)dr["ActiveAckAlarms"];
                row[8] = (Int32)dr["ActiveWorkOnSite"];
                row[9] = (Int32)dr["LastWorkOnSiteID"];
                row[10] = (Int32)dr["BlockedAlarms"];
                row[11] = (Int32)dr["ParkingSignID"];
                row[12] = objectAlarmID;
                row[13] = objectAlarmInstanceID;
                row[14] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Camera alarm rows with 25 slots. They match the parking alarm layout up to slot 17; then the
    /// camera Url takes slot 18, which shifts node path, note, BlockedBy, AcknowledgedBy and Color
    /// one place later, and WorkOrder is added at 24.
    /// </summary>
    [WebMethod]
    public static object[][] GetCameraAlarms(string filterAreas)
    {
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetCameraAlarms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayApi dgh = new DiagnosticGatewayApi(urlDGApiSPWithoutParams);
            dt = dgh.GetDataFromRestService("SOGetCameraAlarms", filterAreas, "");
        }
        
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string externalCode = "";
                string description = "";
                string alarmDescription = "";
                string linkUrl = string.Empty;
                Int32 alarmCount = 1;

                // url link 
                if (dr["Url"] != DBNull.Value)
                {
                    linkUrl = dr["Url"].ToString();
                }

                // Node 
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString();
                }

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString().Trim();
                }
                // AlarmDescription 
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    alarmDescription = LocalizeString(dr["AlarmDescription"].ToString());
                }
                // AlarmCount 
                if (dr["AlarmCount"] != DBNull.Value)
                {
                    try
                    {
                        alarmCount = Int32.Parse(dr["AlarmCount"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[25];
                row[0] = "gen-" + i.ToString();
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = externalCode;
                row[3] = description;
                row[4] = (dr["AlarmTime"] != DBNull.Value ? dr["AlarmTime"] : null);
                row[5] = alarmDescription;
                row[6] = alarmCount.ToString();
                row[7] = (Boolean)dr["Blocked"];
                row[8] = (Boolean)dr["Acknowledged"];
                row[9] = (dr["ObjectID"]);
                row[10] = (dr["ObjectAlarmID"]);
                row[11] = (Int32)dr["ObjectAlarmInstanceID"];
                row[12] = dr["AlarmTypeID"] != DBNull.Value ? dr["AlarmTypeID"] : -1;
                string AlarmTypeDescription = "";
                if (dr["AlarmTypeID"] != DBNull.Value)
                {
                    // The type text is the stored description alone, without the code prefix used
                    // for controller, parking and vehicle alarms. The cast throws
                    // InvalidCastException if the description is DBNull while AlarmTypeID is set.
                    AlarmTypeDescription = (String)dr["AlarmTypeDescription"];
                }
                if ((Int32)row[12] == -1)
                {
                    AlarmTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                if (AlarmTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[13] = TranslateString(resourceFilename, AlarmTypeDescription);
                row[14] = dr["AlarmCode"].ToString(); ;
                row[15] = dr["ObjectAlarmDetails"].ToString();
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[18] = linkUrl;
                row[19] = nodePath;
                row[20] = (dr["Note"] != DBNull.Value ? dr["Note"] : "");
                row[21] = dr["BlockedBy"].ToString();
                row[22] = dr["AcknowledgedBy"].ToString();
                row[23] = dr["Color"].ToString();
                row[24] = (Int32) dr["WorkOrder"];
                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Camera rows with 16 slots for the non-paginated grid, always from WS_Status2. The snapshot
    /// sits in slot 1, before the external code.
    /// </summary>
    [WebMethod]
    public static object[][] GetCameras(string filterAreas)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetCameras((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                string snapshot = string.Empty;
                string externalCode = "";
                string description = "";
                string type = "";
                string status = "";
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";

                // Snapshot 
                if (dr["Snapshot"] != DBNull.Value)
                {
                    snapshot = dr["Snapshot"].ToString();
                }

                // CameraExternalCode 
                if (dr["CameraExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["CameraExternalCode"].ToString();
                }

                // CameraDescription 
                if (dr["CameraDescription"] != DBNull.Value)
                {
                    description = dr["CameraDescription"].ToString();
                }

                // CameraType 
                if (dr["CameraType"] != DBNull.Value)
                {
                    type = dr["CameraType"].ToString();
                }
                // CameraStatus 
                if (dr["CameraStatusDescription"] != DBNull.Value)
                {
                    status = dr["CameraStatusDescription"].ToString();
                }

                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }

                

                object[] row = new object[16];
                row[0] = "gen-" + i.ToString();
                row[1] = snapshot;
                row[2] = externalCode;
                row[3] = description;
                row[4] = type;
                row[5] = status;                
                row[6] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[7] = (Int32)dr["ActiveAlarms"];
                row[8] = (Int32)dr["ActiveAckAlarms"];
                row[9] = (Int32)dr["ActiveWorkOnSite"];
                row[10] = (Int32)dr["LastWorkOnSiteID"];
                row[11] = (Int32)dr["BlockedAlarms"];
                row[12] = (Int32)dr["CameraID"];
                row[13] = objectAlarmID;
                row[14] = objectAlarmInstanceID;
                row[15] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static CameraList GetCamerasPaginated(int PageNumber, int MaximumRows,
                                         string SortField, string Direction,
                                         object[][] filters, string sFrom, string sTo, string sArea)
    {                      

        CameraList cameras = new CameraList();
        string source = "camera"; // source of the call
        
        // For areas filter
        string aree = ((sArea != null) ? (" AND " + sArea) : "");

        // The WHERE fragment is built in order: the area clause when sArea is not null, then one
        // AND clause per grid filter from buildTextFiltert. sFrom and sTo do not take part.
        if (filters != null && filters.Length > 0)
        {                      
            aree = aree + buildTextFiltert(filters, source);
        }
        // StatusReport.SafeWhere processes the assembled fragment, and when StatusReport.SafeSort
        // returns null, both sort field and direction are cleared, so the query runs without a
        // requested order.
        aree = StatusReport.SafeWhere(aree);
        if (StatusReport.SafeSort(SortField, Direction) == null)
            SortField = Direction = "";
        DataTable dt;

        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            // In local mode, GetDBColumnName maps the client field name to the aliased database
            // column. In gateway mode it returns the name unchanged and DG_GetCameras receives the
            // fragment as built.
            dt = objStatus.SOGetCamerasPaginated(PageNumber,
                                    MaximumRows,
                                    aree,
                                    GetDBColumnName(SortField, source),
                                    Direction);
        }
        else
        {
            DiagnosticGatewayCalls dgh = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
            dt = dgh.GetDevicesPaginated("DG_GetCameras", "SO", PageNumber, MaximumRows, aree, GetDBColumnName(SortField, source), Direction);
        }

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                // ValorizzaCamera gets the row index within this page, so IDs restart at gen-0 on
                // every page.
                Camera objCamera = ValorizzaCamera(dr, i);

                cameras.lstCameras.Add(objCamera);
            }
            if (dt.Rows.Count > 0)
            {
                int rowCount = 0;
                // TotRows on the first row carries the total number of matches across all pages. A
                // null or non-numeric value leaves 0, and an empty page keeps the RowCount of 0
                // set by the constructor.
                Int32.TryParse(dt.Rows[0]["TotRows"]?.ToString(), out rowCount);

                cameras.RowCount = rowCount;
            }
        }

        return cameras;
    }

    /// <summary>
    /// Copies one camera row into a Camera object. Texts default to empty strings, description,
    /// type and status are trimmed, and the integer fields are filled only when their text parses.
    /// </summary>
    private static Camera ValorizzaCamera(DataRow row, Int32 nRec)
    {
        string externalCode = "";
        string cameraID = string.Empty;
        string type = "";
        string description = "";
        string status = "";
        string snapshot = string.Empty;
        string objectAlarmID = "";
        string objectAlarmInstanceID = "";

        // cameraID 
        if (row["CameraID"] != DBNull.Value)
        {
            cameraID = row["CameraID"].ToString();
        }

        // Snapshot 
        if (row["Snapshot"] != DBNull.Value)
        {
            snapshot = row["Snapshot"].ToString();
        }

        // Description 
        if (row["CameraDescription"] != DBNull.Value)
        {
            description = row["CameraDescription"].ToString().Trim();
        }

        // CameraExternalCode 
        if (row["CameraExternalCode"] != DBNull.Value)
        {
            externalCode = row["CameraExternalCode"].ToString();
        }
        // CameraType 
        if (row["CameraType"] != DBNull.Value)
        {
            type = row["CameraType"].ToString().Trim();
        }
        
        // CameraStatusDescription 
        if (row["CameraStatusDescription"] != DBNull.Value)
        {
            status = row["CameraStatusDescription"].ToString().Trim();
        }

        if (row["ObjectAlarmID"] != DBNull.Value)
        {
            objectAlarmID = row["ObjectAlarmID"].ToString();
        }

        if (row["ObjectAlarmInstanceID"] != DBNull.Value)
        {
            objectAlarmInstanceID = row["ObjectAlarmInstanceID"].ToString();
        }

        

        Camera objCamera = new Camera();
        objCamera.ID = "gen-" + nRec.ToString();
        objCamera.Snapshot = snapshot;
        objCamera.CameraExternalCode = externalCode;
        objCamera.CameraDescription = description;
        objCamera.CameraType = type;
        objCamera.CameraStatusDescription = status;
        // StatusTime stays DateTime.MinValue when the column is DBNull, because the property is
        // not nullable.
        if (row["StatusTime"] != DBNull.Value) objCamera.StatusTime = (DateTime)row["StatusTime"];
        
        
        // TryParse sets iVal to 0 on failure, but each property is assigned only on success.
        // DBNull gives an empty string, so the property keeps its default 0.
        Int32 iVal = 0;
        if (Int32.TryParse(row["ActiveAlarms"]?.ToString(), out iVal))
        {
            objCamera.ActiveAlarms = iVal;
        }

        if (Int32.TryParse(row["ActiveAckAlarms"]?.ToString(), out iVal))
        {
            objCamera.ActiveAckAlarms = iVal;
        }

        if (Int32.TryParse(row["ActiveWorkOnSite"]?.ToString(), out iVal))
        {
            objCamera.ActiveWorkOnSite = iVal;
        }

        if (Int32.TryParse(row["LastWorkOnSiteID"]?.ToString(), out iVal))
        {
            objCamera.LastWorkOnSiteID = iVal;
        }

        if (Int32.TryParse(row["BlockedAlarms"]?.ToString(), out iVal))
        {
            objCamera.BlockedAlarms = iVal;
        }

        // ObjectID is filled from CameraID, so the object ID in the client is the camera's own ID.
        if (Int32.TryParse(row["CameraID"]?.ToString(), out iVal))
        {
            objCamera.ObjectID = iVal;
        }
       
        objCamera.ObjectAlarmID = objectAlarmID;
        objCamera.ObjectAlarmInstanceID = objectAlarmInstanceID;
        // The direct string cast throws InvalidCastException when Color is DBNull, unlike the
        // ToString reads used in the array-building methods.
        objCamera.Color = (String)row["Color"];

        return objCamera;
    }

    [WebMethod]
    public static object[][] GetStreetLightAlarms(string filterAreas)
    {
        return (object[][])(new ArrayList().ToArray(typeof(object[])));
    }


    [WebMethod]
    public static object[][] GetLuminaires(string filterAreas)
    {
        return null;
    }

    /// <summary>
    /// Also called from PreRender to emit systemNodeId. Returns the first cell of the first row,
    /// unboxed as Int32, or -1 when the table is null or empty.
    /// </summary>
    [WebMethod]
    public static Int32 GetSystemAlarmTypeID()
    {
        WebDesktopApp.WS_Configuration.WS_Configuration objConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = objConfig.GetSystemAlarmTypeID();
        Int32 returnValue = -1;
        if (dt != null && dt.Rows.Count > 0)
        {
            returnValue = (Int32)dt.Rows[0][0];
        }
        return returnValue;
    }

    /// <summary>
    /// The same lookup, keyed by object name, for the per-object alarm type variables written in
    /// PreRender; it returns -1 when nothing is found.
    /// </summary>
    private Int32 GetSystemObjectAlarmTypeID(String objectName)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration objConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = objConfig.GetSystemObjectAlarmTypeID(objectName);
        Int32 returnValue = -1;
        if (dt != null && dt.Rows.Count > 0)
        {
            returnValue = (Int32)dt.Rows[0][0];
        }
        return returnValue;
    }

    /// <summary>
    /// Environment sensor alarm rows with the 23-slot parking alarm layout. The type text is the
    /// bare description, as in the camera alarms.
    /// </summary>
    [WebMethod]
    public static object[][] GetEnvironmentSensorAlarms(string filterAreas)
    {
        DataTable dt;

        if (urlDGApiSPWithoutParams == "")
        {
            // get all the alarms for the user
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetEnvironmentSensorAlarms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayApi dgh = new DiagnosticGatewayApi(urlDGApiSPWithoutParams);
            dt = dgh.GetDataFromRestService("SOGetEnvironmentSensorAlarms", filterAreas, "");
        }


        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string externalCode = "";
                string description = "";
                string alarmDescription = "";
                Int32 alarmCount = 1;

                // Node 
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString();
                }

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString().Trim();
                }
                // AlarmDescription 
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    alarmDescription = LocalizeString(dr["AlarmDescription"].ToString());
                }
                // AlarmCount 
                if (dr["AlarmCount"] != DBNull.Value)
                {
                    try
                    {
                        alarmCount = Int32.Parse(dr["AlarmCount"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[23];
                row[0] = "gen-" + i.ToString();
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = externalCode;
                row[3] = description;
                row[4] = (dr["AlarmTime"] != DBNull.Value ? dr["AlarmTime"] : null);
                row[5] = alarmDescription;
                row[6] = alarmCount.ToString();
                row[7] = (Boolean)dr["Blocked"];
                row[8] = (Boolean)dr["Acknowledged"];
                row[9] = (dr["ObjectID"]);
                row[10] = (dr["ObjectAlarmID"]);
                row[11] = (Int32)dr["ObjectAlarmInstanceID"];
                row[12] = dr["AlarmTypeID"] != DBNull.Value ? dr["AlarmTypeID"] : -1;
                string AlarmTypeDescription = "";
                if (dr["AlarmTypeID"] != DBNull.Value)
                {
                    AlarmTypeDescription = (String)dr["AlarmTypeDescription"];
                }
                if ((Int32)row[12] == -1)
                {
                    AlarmTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                if (AlarmTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[13] = TranslateString(resourceFilename, AlarmTypeDescription);
                row[14] = dr["AlarmCode"].ToString(); ;
                row[15] = dr["ObjectAlarmDetails"].ToString();
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[18] = nodePath;
                row[19] = (dr["Note"] != DBNull.Value ? dr["Note"] : "");
                row[20] = dr["BlockedBy"].ToString();
                row[21] = dr["AcknowledgedBy"].ToString();
                row[22] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Sensor rows whose length grows with the number of configured measurements. The measurement
    /// table is loaded again on every call, and its order fixes which slot each value lands in.
    /// </summary>
    [WebMethod]
    public static object[][] GetEnvironmentSensors(string filterAreas)
    {
        String filter = (filterAreas != null ? filterAreas.Replace("undefined", "0") : "");
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetEnvironmentSensors(filter);
        }
        else
        {
            DiagnosticGatewayCalls dgh = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
            dt = dgh.GetDevices("DG_GetEnvironmentSensors", "SO", filterAreas, "-1", null, null, "", "");
        }
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            // The measurement list is fetched only when the sensor table is non-null. Its Count is
            // read without a null check.
            WebDesktopApp.WS_Configuration.WS_Configuration config = new WebDesktopApp.WS_Configuration.WS_Configuration();
            DataTable measurements = config.GetAvailablesEnviromentMeasures(-1, null, null);
            int numeroMisure = measurements.Rows.Count;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string description = "";
                string type = "";
                string status = "";
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";

                // Get External Code
                if (dr["EnvironmentSensorExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["EnvironmentSensorExternalCode"].ToString();
                }
                // Get Description
                if (dr["EnvironmentSensorDescription"] != DBNull.Value)
                {
                    description = dr["EnvironmentSensorDescription"].ToString();
                }

                // Status
                if (dr["EnvironmentSensorStatusDescription"] != DBNull.Value)
                {
                    status = dr["EnvironmentSensorStatusDescription"].ToString();
                }
                //Type
                if (dr["EnvironmentSensorTypeDescription"] != DBNull.Value)
                {
                    type = dr["EnvironmentSensorTypeDescription"].ToString();
                }

                // id Allarme
                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                // id Instanza di un allarme
                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }

                Int32 colNumber = 17;

                // arrayDim is 17 + measurement count + 2. Example: with 3 measurements there are
                // 22 slots; slots 0-15 hold the fixed values, 17-19 the measurements and 21 the
                // Color, and slots 16 and 20 stay null.
                Int32 arrayDim = colNumber + numeroMisure + 2;  // Numero di colonne +  misurazioni

                object[] row = new object[arrayDim];
                row[0] = "gen-" + i.ToString();
                row[1] = externalCode;
                row[2] = description;
                row[3] = status;
                row[4] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[5] = (dr["MeasureTime"] != DBNull.Value ? dr["MeasureTime"] : null);
                row[6] = type;
                row[7] = (Int32)dr["ActiveAlarms"];
                row[8] = (Int32)dr["ActiveAckAlarms"];
                row[9] = (Int32)dr["ActiveWorkOnSite"];
                row[10] = (Int32)dr["LastWorkOnSiteID"];
                row[11] = (Int32)dr["BlockedAlarms"];
                row[12] = (Int32)dr["EnvironmentSensorID"];
                // Slot 12 holds the unboxed EnvironmentSensorID and slot 13 the same column as a
                // boxed value.
                row[13] = (dr["EnvironmentSensorID"]);
                row[14] = objectAlarmID;
                row[15] = objectAlarmInstanceID;

                foreach (DataRow row1 in measurements.Rows)
                {
                    // Each measurement is read from the sensor row column of the same Name. A
                    // missing column throws ArgumentException, and DBNull becomes an empty string.
                    if (dr[row1["Name"].ToString()] != DBNull.Value)
                    {
                        row[colNumber] = dr[row1["Name"].ToString()];
                    }
                    else
                    {
                        row[colNumber] = "";
                    }
                    colNumber++;
                }

                row[(arrayDim - 1)] = dr["Color"].ToString();
                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Vehicle alarm rows with 21 slots, always from WS_Status2. The layout matches the parking
    /// alarms up to the note at 19, with Color at 20; there are no BlockedBy or AcknowledgedBy
    /// slots.
    /// </summary>
    [WebMethod]
    public static object[][] GetVehicleAlarms(string filterAreas)
    {
        // get all the alarms for the user
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetVehicleAlarms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string externalCode = "";
                string description = "";
                string alarmDescription = "";
                Int32 alarmCount = 1;

                // Node 
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString();
                }

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString().Trim();
                }
                // AlarmDescription 
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    alarmDescription = LocalizeString(dr["AlarmDescription"].ToString());
                }
                // AlarmCount 
                if (dr["AlarmCount"] != DBNull.Value)
                {
                    try
                    {
                        alarmCount = Int32.Parse(dr["AlarmCount"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[21];
                row[0] = "gen-" + i.ToString();
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = externalCode;
                row[3] = description;
                row[4] = (dr["AlarmTime"] != DBNull.Value ? dr["AlarmTime"] : null);
                row[5] = alarmDescription;
                row[6] = alarmCount.ToString();
                row[7] = (Boolean)dr["Blocked"];
                row[8] = (Boolean)dr["Acknowledged"];
                row[9] = (dr["ObjectID"]);
                row[10] = (dr["ObjectAlarmID"]);
                row[11] = (Int32)dr["ObjectAlarmInstanceID"];
                row[12] = dr["AlarmTypeID"] != DBNull.Value ? dr["AlarmTypeID"] : -1;
                string AlarmTypeDescription = "";
                if (dr["AlarmTypeID"] != DBNull.Value)
                {
                    string AlarmTypeCode = (String)(dr["AlarmTypeCode"] != DBNull.Value ? dr["AlarmTypeCode"] : "");
                    string AlarmDescription = (String)(dr["AlarmTypeDescription"] != DBNull.Value ? dr["AlarmTypeDescription"] : "");
                    AlarmTypeDescription = AlarmTypeCode + ((AlarmDescription.Length > 0 && AlarmTypeCode.Length > 0) ? (" - " + AlarmDescription) : AlarmDescription);
                    AlarmTypeDescription = AlarmTypeDescription.Trim();
                }
                if ((Int32)row[12] == -1)
                {
                    AlarmTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                if (AlarmTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[13] = TranslateString(resourceFilename, AlarmTypeDescription);
                row[14] = dr["AlarmCode"].ToString(); ;
                row[15] = dr["ObjectAlarmDetails"].ToString();
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[18] = nodePath;
                row[19] = (dr["Note"] != DBNull.Value ? dr["Note"] : "");
                row[20] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Vehicle rows with 15 slots, always from WS_Status2. The type is translated through
    /// DBResources and the status through MenuResources.
    /// </summary>
    [WebMethod]
    public static object[][] GetVehicles(string filterAreas)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetVehicles((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string description = "";
                string type = "";
                string status = "";
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";

                // VehicleExternalCode 
                if (dr["VehicleExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["VehicleExternalCode"].ToString();
                }

                // VehicleDescription 
                if (dr["VehicleDescription"] != DBNull.Value)
                {
                    description = dr["VehicleDescription"].ToString();
                }

                // VehicleType 
                if (dr["VehicleType"] != DBNull.Value)
                {
                    type = dr["VehicleType"].ToString();
                }

                // VehicleStatusDescription 
                if (dr["VehicleStatusDescription"] != DBNull.Value)
                {
                    status = dr["VehicleStatusDescription"].ToString();
                }

                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }

                if (!String.IsNullOrEmpty(type))
                {
                    try
                    {
                        // For a missing key, ToString throws NullReferenceException, and the empty
                        // catch keeps the stored type text.
                        type = HttpContext.GetGlobalResourceObject("DBResources", type).ToString();
                    }
                    catch { }
                }

                object[] row = new object[15];
                row[0] = "gen-" + i.ToString();
                row[1] = externalCode;
                row[2] = description;
                row[3] = type;
                row[4] = TranslateString("MenuResources", status);
                row[5] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[6] = (Int32)dr["ActiveAlarms"];
                row[7] = (Int32)dr["ActiveAckAlarms"];
                row[8] = (Int32)dr["ActiveWorkOnSite"];
                row[9] = (Int32)dr["LastWorkOnSiteID"];
                row[10] = (Int32)dr["BlockedAlarms"];
                row[11] = (Int32)dr["VehicleID"];
                row[12] = objectAlarmID;
                row[13] = objectAlarmInstanceID;
                row[14] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// VBID unit rows with 16 slots; the Url sits at slot 5, before StatusTime.
    /// </summary>
    [WebMethod]
    public static object[][] GetVbidUnits(string filterAreas)
    {
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetVbidUnits((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayApi dgh = new DiagnosticGatewayApi(urlDGApiSPWithoutParams);
            dt = dgh.GetDataFromRestService("SOGetVbidUnits", filterAreas, "");
        }
        

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string description = "";
                string type = "";
                string status = "";
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";
                string urlLink = "";

                // VbidUnitExternalCode 
                if (dr["VbidUnitExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["VbidUnitExternalCode"].ToString();
                }

                // VbidUnitDescription 
                if (dr["VbidUnitDescription"] != DBNull.Value)
                {
                    description = dr["VbidUnitDescription"].ToString();
                }

                // VbidUnitType 
                if (dr["VbidUnitType"] != DBNull.Value)
                {
                    type = dr["VbidUnitType"].ToString();
                }

                // VbidUnitStatusDescription 
                if (dr["VbidUnitStatusDescription"] != DBNull.Value)
                {
                    status = dr["VbidUnitStatusDescription"].ToString();
                }

                if (dr["Url"] != DBNull.Value)
                {
                    urlLink = dr["Url"].ToString();
                }

                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }



                object[] row = new object[16];
                row[0] = "gen-" + i.ToString();
                row[1] = externalCode;
                row[2] = description;
                row[3] = type;
                row[4] = status;
                row[5] = urlLink;
                row[6] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[7] = (Int32)dr["ActiveAlarms"];
                row[8] = (Int32)dr["ActiveAckAlarms"];
                row[9] = (Int32)dr["ActiveWorkOnSite"];
                row[10] = (Int32)dr["LastWorkOnSiteID"];
                row[11] = (Int32)dr["BlockedAlarms"];
                row[12] = (Int32)dr["VbidUnitID"];
                row[13] = objectAlarmID;
                row[14] = objectAlarmInstanceID;
                row[15] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// VMS alarm rows with 24 slots: the parking alarm layout plus WorkOrder at 23. The type text
    /// is the bare description.
    /// </summary>
    [WebMethod]
    public static object[][] GetVmsAlarms(string filterAreas)
    {
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            // get all the alarms for the user
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetVmsAlarms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        }
        else
        {
            DiagnosticGatewayApi dgh = new DiagnosticGatewayApi(urlDGApiSPWithoutParams);
            dt = dgh.GetDataFromRestService("SOGetVmsAlarms", filterAreas, "");
        }
        
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string externalCode = "";
                string description = "";
                string alarmDescription = "";
                Int32 alarmCount = 1;

                // Node 
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString();
                }

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString().Trim();
                }
                // AlarmDescription 
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    alarmDescription = LocalizeString(dr["AlarmDescription"].ToString());
                }
                // AlarmCount 
                if (dr["AlarmCount"] != DBNull.Value)
                {
                    try
                    {
                        alarmCount = Int32.Parse(dr["AlarmCount"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[24];
                row[0] = "gen-" + i.ToString();
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = externalCode;
                row[3] = description;
                row[4] = (dr["AlarmTime"] != DBNull.Value ? dr["AlarmTime"] : null);
                row[5] = alarmDescription;
                row[6] = alarmCount.ToString();
                row[7] = (Boolean)dr["Blocked"];
                row[8] = (Boolean)dr["Acknowledged"];
                row[9] = (dr["ObjectID"]);
                row[10] = (dr["ObjectAlarmID"]);
                row[11] = (Int32)dr["ObjectAlarmInstanceID"];
                row[12] = dr["AlarmTypeID"] != DBNull.Value ? dr["AlarmTypeID"] : -1;
                string AlarmTypeDescription = "";
                if (dr["AlarmTypeID"] != DBNull.Value)
                {
                    AlarmTypeDescription = (String)dr["AlarmTypeDescription"];
                }
                if ((Int32)row[12] == -1)
                {
                    AlarmTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                if (AlarmTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[13] = TranslateString(resourceFilename, AlarmTypeDescription);
                row[14] = dr["AlarmCode"].ToString(); ;
                row[15] = dr["ObjectAlarmDetails"].ToString();
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[18] = nodePath;
                row[19] = (dr["Note"] != DBNull.Value ? dr["Note"] : "");
                row[20] = dr["BlockedBy"].ToString();
                row[21] = dr["AcknowledgedBy"].ToString();
                row[22] = dr["Color"].ToString();
                row[23] = (Int32)dr["WorkOrder"];
                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }


    /// <summary>
    /// Parses the service string as a boolean. Anything other than true or false, ignoring case,
    /// gives false.
    /// </summary>
    [WebMethod]
    public static bool GetShowVms()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        bool result = false;
        bool.TryParse(objStatus.GetShowVms(), out result);
        return result;
    }

    /// <summary>
    /// Same parsing rule as GetShowVms, applied to the camera switch.
    /// </summary>
    [WebMethod]
    public static bool GetShowCamera()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        bool result = false;
        bool.TryParse(objStatus.GetShowCamera(), out result);
        return result;
    }

    /// <summary>
    /// Chooses the bold and regular texts by deviceType, vms or camera, ignoring case. Other types
    /// pass two empty texts. The resulting string comes from WS_Configuration.GetNoDataImage.
    /// </summary>
    [WebMethod]
    public static String GetNoDataImage(String deviceType)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration config = new WebDesktopApp.WS_Configuration.WS_Configuration();
        String boldText = "";
        String regularText = "";
        if (deviceType.ToLower().Equals("vms"))
        {
            boldText = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataBoldText").ToString();
            regularText = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataRegularText").ToString();
        }
        else if (deviceType.ToLower().Equals("camera"))
        {
            boldText = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataBoldText").ToString();
            regularText = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataRegularText").ToString();
        }

        return config.GetNoDataImage(boldText, regularText);
    }


    /// <summary>
    /// VMS rows with 17 slots, always from WS_Status2; Util.GetVMSStatusTranslated is passed along
    /// with the filter. The status text is then translated through the SystemOverview resource,
    /// with the stored text kept when there is no entry.
    /// </summary>
    [WebMethod]
    public static object[][] GetVms(string filterAreas)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetVms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""), Util.GetVMSStatusTranslated());

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string description = "";
                string type = "";
                string status = "";
                string urlLink = "";
                string snapshot = string.Empty;
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";

                // Snapshot 
                if (dr["Snapshot"] != DBNull.Value)
                {
                    snapshot = dr["Snapshot"].ToString();
                }

                // VmsExternalCode 
                if (dr["VmsExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["VmsExternalCode"].ToString();
                }

                // VmsDescription 
                if (dr["VmsDescription"] != DBNull.Value)
                {
                    description = dr["VmsDescription"].ToString();
                }

                // VmsType 
                if (dr["VmsTypeName"] != DBNull.Value)
                {
                    type = dr["VmsTypeName"].ToString();
                }

                // VmsStatusDescription 
                if (dr["VmsStatusDescription"] != DBNull.Value)
                {
                    status = dr["VmsStatusDescription"].ToString();
                }

                if (dr["Url"] != DBNull.Value)
                {
                    urlLink = dr["Url"].ToString();
                }

                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }



                object[] row = new object[17];
                row[0] = "gen-" + i.ToString();
                row[1] = snapshot;
                row[2] = externalCode;
                row[3] = description;
                row[4] = type;
                row[5] = TranslateString("SystemOverview", status);
                row[6] = urlLink;
                row[7] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[8] = (Int32)dr["ActiveAlarms"];
                row[9] = (Int32)dr["ActiveAckAlarms"];
                row[10] = (Int32)dr["ActiveWorkOnSite"];
                row[11] = (Int32)dr["LastWorkOnSiteID"];
                row[12] = (Int32)dr["BlockedAlarms"];
                row[13] = (Int32)dr["VariableMessageSignID"];
                row[14] = objectAlarmID;
                row[15] = objectAlarmInstanceID;
                row[16] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Each entry holds the localized Description twice, as value and as label, plus a null third
    /// element. The list is empty when the service returns null.
    /// </summary>
    [WebMethod]
    public static Object[][] GetVmsStatusList()
    {
        ArrayList resultList = new ArrayList();

        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dtList = objStatus.SRGetDeviceStatusList("VariableMessageSign", Util.GetVMSStatusTranslated());
        if (dtList != null)
        {
            foreach (DataRow dr in dtList.Rows)
            {
                String termID = dr["StatusID"].ToString();
                String termResourceValue = dr["Description"].ToString();

                resultList.Add(new Object[]{
                    LocalizeString(termResourceValue),LocalizeString(termResourceValue), null
                });
            }
        }
        
        return (Object[][])resultList.ToArray(typeof(Object[]));
    }

    /// <summary>
    /// VMS counterpart of GetCamerasPaginated, with the same filter building, sort clearing and
    /// TotRows handling. The gateway call uses DG_GetVms. The translated status dictionary is
    /// fetched once per call and shared by all rows.
    /// </summary>
    [WebMethod]
    public static VMSList GetVmsPaginated(int PageNumber, int MaximumRows,
                                         string SortField, string Direction,
                                         object[][] filters, string sFrom, string sTo, string sArea)
    {
        VMSList vmss = new VMSList();
        string source = "vms"; // source of the call
        // For areas filter
        string aree = ((sArea != null) ? (" AND " + sArea) : "");

        if (filters != null && filters.Length > 0)
        {

            aree = aree + buildTextFiltert(filters, source);


        }
        aree = StatusReport.SafeWhere(aree);
        if (StatusReport.SafeSort(SortField, Direction) == null)
            SortField = Direction = "";
        DataTable dt;
        if (urlDGApiSPWithoutParams == "")
        {
            WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
            dt = objStatus.SOGetVmsPaginated(PageNumber,
                                    MaximumRows,
                                    aree,
                                    GetDBColumnName(SortField, source),
                                    Direction,
                                    Util.GetVMSStatusTranslated());
        }
        else
        {
            DiagnosticGatewayCalls dgh = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
            dt = dgh.GetDevicesPaginated("DG_GetVms", "SO", PageNumber, MaximumRows, aree, GetDBColumnName(SortField, source), Direction);
        }
        Dictionary<string, string> dictTranslatedStatus = Util.GetDictionaryVMSStatusTranslated();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                VMS objVMS = ValorizzaVMS(dr, i, dictTranslatedStatus);

                vmss.lstVMS.Add(objVMS);
            }
            if (dt.Rows.Count > 0)
            {
                int rowCount = 0;
                Int32.TryParse(dt.Rows[0]["TotRows"]?.ToString(), out rowCount);

                vmss.RowCount = rowCount;
            }


        }

        return vmss;
    }

    /// <summary>
    /// Copies one VMS row into a VMS object; the defaults and TryParse rules are the same as in
    /// ValorizzaCamera.
    /// </summary>
    private static VMS ValorizzaVMS(DataRow row, Int32 nRec, Dictionary<string, string> dicStatusTranslated)
    {
        string externalCode = "";
        string type = "";
        string snapshot = string.Empty;
        string description = "";
        string status = "";
        string urlLink = "";
        string objectAlarmID = "";
        string objectAlarmInstanceID = "";

        // Snapshot 
        if (row["Snapshot"] != DBNull.Value)
        {
            snapshot = row["Snapshot"].ToString();
        }

        // Description 
        if (row["VmsDescription"] != DBNull.Value)
        {
            description = row["VmsDescription"].ToString().Trim();
        }

        // VmsExternalCode 
        if (row["VmsExternalCode"] != DBNull.Value)
        {
            externalCode = row["VmsExternalCode"].ToString();
        }
        // VmsType 
        if (row["VmsTypeName"] != DBNull.Value)
        {
            type = row["VmsTypeName"].ToString().Trim();
        }
        
        // VmsStatusDescription 
        if (row["VmsStatusDescription"] != DBNull.Value)
        {
            // The status text comes from the dictionary when the trimmed VmsStatusID is a key,
            // otherwise from the trimmed stored description. Example: ID 2 found in the dictionary
            // gives its translated text. The branch is entered only when VmsStatusDescription is
            // not DBNull.
            status = dicStatusTranslated.ContainsKey(row["VmsStatusID"].ToString().Trim()) ? dicStatusTranslated[row["VmsStatusID"].ToString().Trim()] : row["VmsStatusDescription"].ToString().Trim();
        }

        if (row["Url"] != DBNull.Value)
        {
            urlLink = row["Url"].ToString().Trim();
        }

        if (row["ObjectAlarmID"] != DBNull.Value)
        {
            objectAlarmID = row["ObjectAlarmID"].ToString();
        }

        if (row["ObjectAlarmInstanceID"] != DBNull.Value)
        {
            objectAlarmInstanceID = row["ObjectAlarmInstanceID"].ToString();
        }

        

        VMS objVMS = new VMS();
        objVMS.ID = "gen-" + nRec.ToString();
        objVMS.Snapshot = snapshot;
        objVMS.VmsExternalCode = externalCode;
        objVMS.VmsDescription = description;
        objVMS.VmsTypeName = type;
        objVMS.VmsStatusDescription = status;
        objVMS.Url = urlLink;
        if (row["StatusTime"] != DBNull.Value) objVMS.StatusTime = (DateTime)row["StatusTime"];
        
        
        Int32 iVal = 0;
        if (Int32.TryParse(row["ActiveAlarms"]?.ToString(), out iVal))
        {
            objVMS.ActiveAlarms = iVal;
        }

        if (Int32.TryParse(row["ActiveAckAlarms"]?.ToString(), out iVal))
        {
            objVMS.ActiveAckAlarms = iVal;
        }

        if (Int32.TryParse(row["ActiveWorkOnSite"]?.ToString(), out iVal))
        {
            objVMS.ActiveWorkOnSite = iVal;
        }

        if (Int32.TryParse(row["LastWorkOnSiteID"]?.ToString(), out iVal))
        {
            objVMS.LastWorkOnSiteID = iVal;
        }

        if (Int32.TryParse(row["BlockedAlarms"]?.ToString(), out iVal))
        {
            objVMS.BlockedAlarms = iVal;
        }

        // ObjectID is filled from VariableMessageSignID.
        if (Int32.TryParse(row["VariableMessageSignID"]?.ToString(), out iVal))
        {
            objVMS.ObjectID = iVal;
        }
       
        objVMS.ObjectAlarmID = objectAlarmID;
        objVMS.ObjectAlarmInstanceID = objectAlarmInstanceID;
        objVMS.Color = (String)row["Color"];

        return objVMS;
    }

    /// <summary>
    /// LPR alarm rows with the 23-slot parking alarm layout. AlarmTypeID is unboxed inline, and
    /// BlockedBy and AcknowledgedBy are passed as raw values, so they may be DBNull rather than
    /// strings.
    /// </summary>
    [WebMethod]
    public static object[][] GetLprAlarms(string filterAreas)
    {
        // get all the alarms for the user
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetLprUnitAlarms((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));
        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string externalCode = "";
                string description = "";
                string alarmDescription = "";
                Int32 alarmCount = 1;

                // Node 
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString();
                }

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString().Trim();
                }
                // AlarmDescription 
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    alarmDescription = LocalizeString(dr["AlarmDescription"].ToString());
                }
                // AlarmCount 
                if (dr["AlarmCount"] != DBNull.Value)
                {
                    try
                    {
                        alarmCount = Int32.Parse(dr["AlarmCount"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[23];
                row[0] = "gen-" + i.ToString();
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = externalCode;
                row[3] = description;
                row[4] = (dr["AlarmTime"] != DBNull.Value ? dr["AlarmTime"] : null);
                row[5] = alarmDescription;
                row[6] = alarmCount.ToString();
                row[7] = (Boolean)dr["Blocked"];
                row[8] = (Boolean)dr["Acknowledged"];
                row[9] = (dr["ObjectID"]);
                row[10] = (dr["ObjectAlarmID"]);
                row[11] = (Int32)dr["ObjectAlarmInstanceID"];
                row[12] = (dr["AlarmTypeID"] != DBNull.Value ? (Int32)dr["AlarmTypeID"] : -1);
                string AlarmTypeDescription = "";
                if (dr["AlarmTypeID"] != DBNull.Value)
                {
                    string AlarmTypeCode = (String)(dr["AlarmTypeCode"] != DBNull.Value ? dr["AlarmTypeCode"] : "");
                    string AlarmDescription = (String)(dr["AlarmTypeDescription"] != DBNull.Value ? dr["AlarmTypeDescription"] : "");
                    AlarmTypeDescription = AlarmTypeCode + ((AlarmDescription.Length > 0 && AlarmTypeCode.Length > 0) ? (" - " + AlarmDescription) : AlarmDescription);
                    AlarmTypeDescription = AlarmTypeDescription.Trim();
                }
                if ((Int32)row[12] == -1)
                {
                    AlarmTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                if (AlarmTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[13] = TranslateString(resourceFilename, AlarmTypeDescription);
                row[14] = dr["AlarmCode"].ToString(); ;
                row[15] = dr["ObjectAlarmDetails"].ToString();
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[18] = nodePath;
                row[19] = (dr["Note"] != DBNull.Value ? dr["Note"] : "");
                row[20] = dr["BlockedBy"];
                row[21] = dr["AcknowledgedBy"];
                row[22] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// LPR unit rows with 17 slots; LprUnitID fills both slot 12 and slot 13.
    /// </summary>
    [WebMethod]
    public static object[][] GetLpr(string filterAreas)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetLprUnits((filterAreas != null ? filterAreas.Replace("undefined", "0") : ""));

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string externalCode = "";
                string description = "";
                string type = "";
                string status = "";
                string objectAlarmID = "";
                string objectAlarmInstanceID = "";
                string urlLink = "";

                // LprUnitExternalCode 
                if (dr["LprUnitExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["LprUnitExternalCode"].ToString();
                }

                // LprUnitDescription 
                if (dr["LprUnitDescription"] != DBNull.Value)
                {
                    description = dr["LprUnitDescription"].ToString();
                }

                // LprUnitType 
                if (dr["LprUnitTypeName"] != DBNull.Value)
                {
                    type = dr["LprUnitTypeName"].ToString();
                }

                // LprUnitStatusDescription 
                if (dr["LprUnitStatusDescription"] != DBNull.Value)
                {
                    status = dr["LprUnitStatusDescription"].ToString();
                }

                if (dr["Url"] != DBNull.Value)
                {
                    urlLink = dr["Url"].ToString();
                }

                if (dr["ObjectAlarmID"] != DBNull.Value)
                {
                    objectAlarmID = dr["ObjectAlarmID"].ToString();
                }

                if (dr["ObjectAlarmInstanceID"] != DBNull.Value)
                {
                    objectAlarmInstanceID = dr["ObjectAlarmInstanceID"].ToString();
                }



                object[] row = new object[17];
                row[0] = "gen-" + i.ToString();
                row[1] = externalCode;
                row[2] = description;
                row[3] = type;
                row[4] = status;
                row[5] = urlLink;
                row[6] = (dr["StatusTime"] != DBNull.Value ? dr["StatusTime"] : null);
                row[7] = (Int32)dr["ActiveAlarms"];
                row[8] = (Int32)dr["ActiveAckAlarms"];
                row[9] = (Int32)dr["ActiveWorkOnSite"];
                row[10] = (Int32)dr["LastWorkOnSiteID"];
                row[11] = (Int32)dr["BlockedAlarms"];
                row[12] = (Int32)dr["LprUnitID"];
                row[13] = (Int32)dr["LprUnitID"];
                row[14] = objectAlarmID;
                row[15] = objectAlarmInstanceID;
                row[16] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Returns the index of the first row whose columns 14 and 15, compared as strings, equal code
    /// and descr. It returns -1 when nothing matches or the table is null.
    /// </summary>
    private static Int32 searchAlarmInArray(DataTable Array, String code, String descr)
    {
        if (Array != null)
        {
            Int32 Value = -1;
            for (int i = 0; i < Array.Rows.Count; i++)
            {
                if (Array.Rows[i][14].ToString() == code && Array.Rows[i][15].ToString() == descr)
                {
                    Value = i;
                    break;
                }
            }
            return Value;
        }
        else
            return -1;
    }
    /// <summary>
    /// Service alarm rows with 20 slots, without an area filter. After severity come node path at
    /// 18 and Color at 19, with no note or BlockedBy and AcknowledgedBy slots.
    /// </summary>
    [WebMethod]
    public static object[][] GetServiceAlarms()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetServiceAlarms();

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string nodePath = "";
                string externalCode = "";
                string description = "";
                string alarmDescription = "";
                Int32 alarmCount = 1;

                // Node 
                if (dr["Object"] != DBNull.Value)
                {
                    nodePath = dr["Object"].ToString();
                }

                // External Code 
                if (dr["ExternalCode"] != DBNull.Value)
                {
                    externalCode = dr["ExternalCode"].ToString();
                }

                // Description 
                if (dr["Description"] != DBNull.Value)
                {
                    description = dr["Description"].ToString().Trim();
                }
                // AlarmDescription 
                if (dr["AlarmDescription"] != DBNull.Value)
                {
                    alarmDescription = LocalizeString(dr["AlarmDescription"].ToString());
                }
                // AlarmCount 
                if (dr["AlarmCount"] != DBNull.Value)
                {
                    try
                    {
                        alarmCount = Int32.Parse(dr["AlarmCount"].ToString());
                    }
                    catch { }
                }

                object[] row = new object[20];
                row[0] = "gen-" + i.ToString();
                row[1] = TranslateString("SystemObjectLabel", nodePath);
                row[2] = externalCode;
                row[3] = description;
                row[4] = (dr["AlarmTime"] != DBNull.Value ? dr["AlarmTime"] : null);
                row[5] = alarmDescription;
                row[6] = alarmCount.ToString();
                row[7] = (Boolean)dr["Blocked"];
                row[8] = (Boolean)dr["Acknowledged"];
                row[9] = (dr["ObjectID"]);
                row[10] = (dr["ObjectAlarmID"]);
                row[11] = (Int32)dr["ObjectAlarmInstanceID"];
                row[12] = dr["AlarmTypeID"] != DBNull.Value ? dr["AlarmTypeID"] : -1;
                string AlarmTypeDescription = "";
                if (dr["AlarmTypeID"] != DBNull.Value)
                {
                    string AlarmTypeCode = (String)(dr["AlarmTypeCode"] != DBNull.Value ? dr["AlarmTypeCode"] : "");
                    string AlarmDescription = (String)(dr["AlarmTypeDescription"] != DBNull.Value ? dr["AlarmTypeDescription"] : "");
                    AlarmTypeDescription = AlarmTypeCode + ((AlarmDescription.Length > 0 && AlarmTypeCode.Length > 0) ? (" - " + AlarmDescription) : AlarmDescription);
                    AlarmTypeDescription = AlarmTypeDescription.Trim();
                }
                if ((Int32)row[12] == -1)
                {
                    AlarmTypeDescription = TranslateString("MenuResources", "SOLabelUnknown");
                }
                string resourceFilename = "MenuResources";
                if (AlarmTypeDescription == "Manual")
                {
                    resourceFilename = "SystemSettings";
                }
                row[13] = TranslateString(resourceFilename, AlarmTypeDescription);
                row[14] = dr["AlarmCode"].ToString(); ;
                row[15] = dr["ObjectAlarmDetails"].ToString();
                row[16] = (dr["ServerTime"] != DBNull.Value ? dr["ServerTime"] : null);
                row[17] = Util.TranslateSeverity(dr["Severity"].ToString());
                row[18] = nodePath;
                row[19] = dr["Color"].ToString();

                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Builds three permission flags. The rights are read from the session separately for each
    /// check. An edit right is required for work_on_site and manual_alarm.
    /// </summary>
    public String GetAreasPermission()
    {

        string returnString = string.Empty;
        if (OmniaUserRights.GetRightsFromSession(Session).UserCanAccess("ALARMS_BLOCKING"))
        {
            returnString += " var alarm_blocking = true; ";
        }
        else
        {
            returnString += " var alarm_blocking = false; ";
        }

        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("WORK_ON_SITE"))
        {
            returnString += " var work_on_site = true; ";
        }
        else
        {
            returnString += " var work_on_site = false; ";
        }

        if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("MANUAL_ALARMS"))
        {
            returnString += " var manual_alarm = true; ";
        }
        else
        {
            returnString += " var manual_alarm = false; ";
        }

        return returnString;

    }

    /// <summary>
    /// Closes an alarm for the session user. HttpContext.Current.Session must hold currentUser, or
    /// reading _iUserID throws NullReferenceException. The last argument is the four-character
    /// string "null", not a null reference.
    /// </summary>
    [WebMethod]
    public static Boolean CloseAlarm(Int32 AlarmId, String ObjectType)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        // Retrive the user to trace the Request
        WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

        return objStatus.SOCloseAlarm(AlarmId, ObjectType, currentUser._iUserID, "null");
    }

    /// <summary>
    /// Closes an object alarm by ID and object name through WS_Status2 and returns its result.
    /// </summary>
    [WebMethod]
    public static Boolean CloseObjectAlarm(Int32 AlarmId, String objectName)
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        return objStatus.SOCloseObjectAlarm(AlarmId, objectName);
    }

    /// <summary>
    /// Returns at most one row of 25 slots. After the gen-1 ID come twelve pairs in fixed order,
    /// the total count and then the active count, for controllers, roadside units, detectors,
    /// detection units, cameras, VBID units, variable message signs, LPR units, parking houses,
    /// parking signs, environment sensors and vehicles. An empty table gives an empty array.
    /// </summary>
    [WebMethod]
    public static object[][] GetCountDevices()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
        DataTable dt = objStatus.SOSRCountDevices(currentUser._iUserID);

        ArrayList array = new ArrayList();

        if (dt != null && dt.Rows.Count > 0)
        {
            object[] row = new object[25];
            DataRow dr = dt.Rows[0];
            row[0] = "gen-1";
            row[1] = dr["nControllers"];
            row[2] = dr["nControllersAttivi"];
            row[3] = dr["nRoadsideUnits"];
            row[4] = dr["nRoadsideUnitsAttivi"];
            row[5] = dr["nDetectors"];
            row[6] = dr["nDetectorsAttivi"];
            row[7] = dr["nDetectionUnits"];
            row[8] = dr["nDetectionUnitsAttivi"];
            row[9] = dr["nCameras"];
            row[10] = dr["nCamerasAttive"];
            row[11] = dr["nVbidUnits"];
            row[12] = dr["nVbidUnitsAttivi"];
            row[13] = dr["nVariableMessageSigns"];
            row[14] = dr["nVariableMessageSignsAttivi"];
            row[15] = dr["nLprUnits"];
            row[16] = dr["nLprUnitsAttivi"];
            row[17] = dr["nParkingHouses"];
            row[18] = dr["nParkingHousesAttivi"];
            row[19] = dr["nParkingSigns"];
            row[20] = dr["nParkingSignsAttivi"];
            row[21] = dr["nEnvironmentSensors"];
            row[22] = dr["nEnvironmentSensorsAttivi"];
            row[23] = dr["nVehicles"];
            row[24] = dr["nVehiclesAttivi"];

            array.Add(row);
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Turns client grid filters into SQL AND clauses. Each filter is [field name, settings
    /// dictionary]; the field is mapped through GetDBColumnName. Filter types other than numeric,
    /// string, date, omnia and listlocal add nothing.
    /// </summary>
    private static string buildTextFiltert(object[][] filters, string source)
    {
        String aree = "";
        for (int i = 0; i < filters.Length; i++)
        {
            object[] filter = filters[i];
            string columnName = GetDBColumnName(filter[0].ToString(), source);
            Dictionary<string, object> test = (Dictionary<string, object>)filter[1];

            string type = test["type"].ToString();

            switch (type)
            {
                case "numeric":

                    string comparison = test["comparison"].ToString();
                    string value = test["value"].ToString();
                    string op = ">";

                    // lt gives <, gt gives >, and any other comparison gives =.
                    switch (comparison)
                    {
                        case "lt":
                            op = " < ";
                            break;
                        case "gt":
                            op = " > ";
                            break;
                        default:
                            op = " = ";
                            break;
                    }

                    double numericValue;
                    // A value that does not parse as double drops this filter. Invariant
                    // formatting keeps the decimal point, so for example " AND X > 5.5" regardless
                    // of the server culture.
                    if (!Double.TryParse(value, out numericValue))
                    {
                        break;
                    }

                    aree += " AND " + columnName + op + numericValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    break;

                case "string":
                    // Single quotes are doubled and the value is wrapped for a contains match, for
                    // example O'Hara becomes LIKE '%O''Hara%'.
                    string value1 = test["value"].ToString().Replace("'", "''");
                    aree += " AND " + columnName + " LIKE '%" + value1 + "%'";
                    break;
                case "date":

                    string comparisonDate = test["comparison"].ToString();
                    // DateTime.Parse uses the server culture, and a bad value throws
                    // FormatException out of the whole call.
                    DateTime valueDate = DateTime.Parse(test["value"].ToString());
                    string opDate = "";

                    // lt selects days before D, gt selects days from D+1 onward, and the default
                    // selects the whole day D, from D inclusive to D+1 exclusive. All bounds are
                    // written as yyyy-MM-dd.
                    switch (comparisonDate)
                    {
                        case "lt":
                            opDate = "(" + columnName +
                                         " < '" +
                                         valueDate.ToString("yyyy-MM-dd") +
                                         "')";
                            break;
                        case "gt":
                            opDate = "(" + columnName +
                                     " >= '" +
                                     valueDate.AddDays(1).ToString("yyyy-MM-dd") +
                                     "')";
                            break;
                        default:
                            opDate = "(" + columnName +
                                     " >= '" +
                                     valueDate.ToString("yyyy-MM-dd") +
                                     "' and " + columnName +
                                     " < '" +
                                     valueDate.AddDays(1).ToString("yyyy-MM-dd") +
                                     "')";
                            break;
                    }




                    aree += " AND " + opDate;

                    break;

                case "omnia":
                case "listlocal":

                    // The column comes from the columName entry of the settings, not from
                    // filter[0]. The settings must contain a value entry that is an object array.
                    string countStr = GetDBColumnName(test["columName"].ToString(), source);
                    object[] values = (object[])test["value"];
                    // Empty strings become an IS NULL alternative. Example: A, "", B gives " AND
                    // (col IN ('A', 'B') OR col IS NULL)". When the last item is empty, the text
                    // ends in ", ", which the TrimEnd below removes.
                    if (values.Length > 1)
                    {
                        bool hasNulValue = false;
                        string allValues = "";
                        for (int j = 0; j < values.Length; j++)
                        {
                            string valArr = values[j].ToString().Replace("'", "''");

                            if (valArr == "")
                            {
                                hasNulValue = true;
                            }
                            else
                            {
                                if (j + 1 == values.Length)
                                {
                                    allValues = allValues + "'" + valArr + "'";
                                }
                                else
                                {
                                    allValues = allValues + "'" + valArr + "', ";
                                }

                            }
                        }
                        allValues = allValues.TrimEnd(',', ' ');
                        if (hasNulValue)
                        {
                            aree += " AND (" + countStr + " IN (" + allValues + ") OR " + countStr + " IS NULL)";
                        }
                        else
                        {
                            aree += " AND " + countStr + " IN (" + allValues + ")";
                        }
                    }
                    else
                    {
                        // A single non-empty value gives an equality test; a single empty value,
                        // or no values at all, gives IS NULL.
                        if (values.Length > 0)
                        {
                            string valArr = values[0].ToString().Replace("'", "''");
                            if (valArr != "")
                            {
                                aree += " AND " + countStr + " = '" + valArr + "'";
                            }
                            else
                            {
                                aree += " AND " + countStr + " IS NULL";
                            }
                        }
                        else
                        {
                            aree += " AND " + countStr + " IS NULL";
                        }

                    }
                    break;
            }
        }
        return aree;
    }

    /// <summary>
    /// Maps client field names to aliased database columns for the camera and VMS queries. When a
    /// gateway address is set, camera and VMS names are returned unchanged. StatusTime depends on
    /// the source, and unknown names pass through as they are.
    /// </summary>
    private static string GetDBColumnName(string filerColumnName, string source)
    {
        String colName = filerColumnName;

        if (source == "camera" || source == "vms")
        {
            if (!String.IsNullOrEmpty(urlDiagnosticGatewayApiAddress))
            {
                return colName;
            }
        }

        switch (filerColumnName)
        {
            case "CameraExternalCode":
                colName = "C.ExternalCode";
                break;
            case "CameraType":
                colName = "CT.Name";
                break;
            case "CameraDescription":
                colName = "C.Description";
                break;
            case "CameraStatusDescription":
                colName = "CL.Description";
                break;
            case "VmsExternalCode":
                colName = "V.ExternalCode";
                break;
            case "VmsTypeName":
                colName = "Sty.description";
                break;
            case "VmsDescription":
                colName = "P.description";
                break;
            case "VmsStatusDescription":
                colName = "D.status";
                break;
            case "VmsStatusID":
                colName = "D.status";
                break;
            case "StatusTime":
                switch (source)
                {
                    case "camera":
                        colName = "CS.StatusTime";
                        break;
                    case "vms":
                        colName = "S.lastUpdate";
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }

        return colName;
    }

    [WebMethod]
    public static object[][] GetControllerTypeList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetControllerTypeList();

        ArrayList array = new ArrayList();

        // Every list starts with a null-ID entry labelled SRBlankFilterItemLabel, so the filter
        // offers a blank choice. The raw resource object is stored without ToString.
        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["ControllerTypeID"].ToString();
                string name = dr["Name"].ToString();

                values = new object[2] { id, name };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static object[][] GetControllerStatusList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetControllerStatusList();

        ArrayList array = new ArrayList();

        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["ControllerStatusID"].ToString();
                string name = dr["Description"].ToString();

                values = new object[2] { id, LocalizeString(name) };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static object[][] GetControllerErrorTypeList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        // Display names join code and description with " - " under the same rule as the controller
        // alarm rows.
        DataTable dt = objStatus.SOGetControllerErrorTypeList();

        ArrayList array = new ArrayList();

        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["ControllerErrorTypeID"].ToString();
                string code = (String)(dr["ControllerErrorTypeCode"] != DBNull.Value ? dr["ControllerErrorTypeCode"] : "");
                string descr = (String)(dr["ControllerErrorTypeDescription"] != DBNull.Value ? dr["ControllerErrorTypeDescription"] : "");
                string name = code + ((descr.Length > 0 && code.Length > 0) ? (" - " + descr) : descr);
                name = name.Trim();
                values = new object[2] { id, name };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static object[][] GetControllerErrorCodeList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SOGetControllerErrorCodeList();

        ArrayList array = new ArrayList();

        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                // The error code is used both as ID and as display text, the display text after
                // localization.
                string id = dr["ControllerErrorCode"].ToString();
                string code = dr["ControllerErrorCode"].ToString();

                values = new object[2] { id, LocalizeString(code) };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static object[][] GetControllerOpModeList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetControllerOpModeList();

        ArrayList array = new ArrayList();

        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["ControllerOpModeID"].ToString();
                string name = dr["Description"].ToString();

                values = new object[2] { id, LocalizeString(name) };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static object[][] GetControllerSourceList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetControllerSourceList();

        ArrayList array = new ArrayList();

        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["ControllerStatusSourceID"].ToString();
                string name = dr["Description"].ToString();

                values = new object[2] { id, LocalizeString(name) };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// This list gets no blank entry. Type names are translated through the Detector resource.
    /// </summary>
    [WebMethod]
    public static object[][] GetDetectorTypeList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetDetectorTypeList();

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["DetectorTypeID"].ToString();
                String detectorType = dr["Name"].ToString();
                object[] values = new object[2] { id, LocalizeDetector(detectorType) };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static object[][] GetDetectorStatusList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetDetectorStatusList();

        ArrayList array = new ArrayList();

        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["DetectorStatusID"].ToString();
                string name = dr["Description"].ToString();

                values = new object[2] { id, LocalizeString(name) };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    [WebMethod]
    public static object[][] GetRoadsideUnitStatusList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetRoadsideUnitStatusList();

        ArrayList array = new ArrayList();

        object[] values = new object[2] { null, HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel") };
        array.Add(values);

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string id = dr["RoadsideUnitStatusID"].ToString();
                string name = dr["Description"].ToString();

                values = new object[2] { id, LocalizeString(name) };

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// The raw RestartID is both value and label; an empty ID is labelled with the blank-item text.
    /// </summary>
    [WebMethod]
    public static object[][] GetRoadsideUnitRestartList()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetRoadsideUnitRestartList();

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string restart = dt.Rows[i]["RestartID"].ToString();

                object[] values = new object[2];
                values[0] = restart;
                if (restart.Length > 0)
                {
                    values[1] = restart;
                }
                else
                {
                    values[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");
                }

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Same values as GetRoadsideUnitRestartList, but labelled with the restart_ translations. A
    /// DBNull ID looks up the key restart_ alone; when that has no entry, the result is empty and
    /// the blank-item label is used.
    /// </summary>
    [WebMethod]
    public static object[][] GetRoadsideUnitRestartDescription()
    {
        WebDesktopApp.WS_Status.WS_Status2 objStatus = new WebDesktopApp.WS_Status.WS_Status2();
        DataTable dt = objStatus.SRGetRoadsideUnitRestartList();

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                string rst = dr["RestartID"].ToString();
                string restartCode = "";
                if (dr["RestartID"] != DBNull.Value)
                {
                    restartCode = dr["RestartID"].ToString();
                }
                string restart = LocalizeString(restartCode, "restart_");

                object[] values = new object[2];
                values[0] = rst;
                if (restart.Length > 0)
                {
                    values[1] = restart;
                }
                else
                {
                    values[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");
                }

                array.Add(values);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Area rows of [AreaID, parentAreaID, Description] for the session user. AreaID is unboxed
    /// directly, parentAreaID is passed raw, and a DBNull description becomes an empty string.
    /// </summary>
    [WebMethod]
    public static object[][] GetAreasList(string areaType)
    {
        WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

        WebDesktopApp.WS_Topology.WS_Topology2 objTopology = new WebDesktopApp.WS_Topology.WS_Topology2();
        DataTable dt = objTopology.SOGetAreas(currentUser._iUserID, areaType);

        ArrayList array = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                int eventID = (int)dr["AreaID"];
                string name = "";
                if (dr["Description"] != DBNull.Value)
                {
                    name = dr["Description"].ToString();
                }

                object[] row = new object[3];
                row[0] = eventID;
                row[1] = dr["parentAreaID"];
                row[2] = name;
                array.Add(row);
            }
        }

        return (object[][])(array.ToArray(typeof(object[])));
    }

    /// <summary>
    /// Empty input is returned at once. The lookup in the DeviceStatusViewer.ascx local resource
    /// happens only when the session holds a Culture. Without one, the original text is returned
    /// unchanged. A missing key throws inside the try, so the text falls back to the original.
    /// </summary>
    protected static String LocalizeString(String originalString)
    {
        string _l = originalString;
        if (originalString.Length <= 0)
            return originalString;
        try
        {
            string controlFile = "~/Controls/DeviceStatusViewer.ascx";
            if (HttpContext.Current.Session["Culture"] != null)
            {
                _l = HttpContext.GetLocalResourceObject(controlFile, originalString, new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
            }
        }
        catch { _l = ""; }
        if (_l.Length <= 0)
        {
            return originalString;
        }
        return _l;
    }

    /// <summary>
    /// Looks the text up as a key in the named global resource. A missing key makes ToString throw
    /// inside the try, leaving an empty result that falls back to the original, so callers never
    /// get an empty string for non-empty input.
    /// </summary>
    protected static String TranslateString(String resourcesName, String originalString)
    {
        string _l = originalString;
        if (originalString.Length <= 0)
            return originalString;
        try
        {           
             _l = HttpContext.GetGlobalResourceObject(resourcesName, originalString).ToString();
            
        }
        catch { _l = ""; }
        if (_l.Length <= 0)
        {
            return originalString;
        }
        return _l;
    }

    /// <summary>
    /// Looks up prefix + original, for example restart_ and 4 give restart_4. A missing session
    /// Culture or key throws inside the try, and the original text is then returned without the
    /// prefix.
    /// </summary>
    protected static String LocalizeString(String originalString, String prefix)
    {
        string _l = prefix + originalString;
        if (_l.Length <= 0)
            return "";
        try
        {
            _l = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", _l, new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
        }
        catch { _l = ""; }
        if (_l.Length <= 0)
        {
            return originalString;
        }
        return _l;
    }

  
    /// <summary>
    /// Translates through the Detector global resource and falls back to the original text when the
    /// key is missing.
    /// </summary>
    protected static String LocalizeDetector(String originalString)
    {
        string _l = originalString;
        if (originalString.Length <= 0)
            return originalString;
        try
        {
            _l = HttpContext.GetGlobalResourceObject("Detector", originalString) .ToString();

        }
        catch { _l = ""; }
        if (_l.Length <= 0)
        {
            return originalString;
        }
        return _l;
    }

    /// <summary>
    /// Data holder for one paginated camera row, filled only by ValorizzaCamera; the integers
    /// default to 0 and StatusTime to DateTime.MinValue.
    /// </summary>
    public class Camera
    {
        private String _ID;
        private String _Snapshot;
        private String _CameraExternalCode;
        private String _CameraDescription;
        private String _CameraType;
        private String _CameraStatusDescription;
        private DateTime _StatusTime;
        private int _ActiveAlarms;
        private int _ActiveAckAlarms;
        private int _ActiveWorkOnSite;
        private int _LastWorkOnSiteID;
        private int _BlockedAlarms;
        private int _ObjectID;
        private String _ObjectAlarmID;
        private String _ObjectAlarmInstanceID;

        private String _color;


        public Camera()
        {
        }

        public String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public String Snapshot
        {
            get
            {
                return _Snapshot;
            }
            set
            {
                _Snapshot = value;
            }
        }

        public String CameraExternalCode
        {
            get
            {
                return _CameraExternalCode;
            }
            set
            {
                _CameraExternalCode = value;
            }
        }

        public String CameraDescription
        {
            get
            {
                return _CameraDescription;
            }
            set
            {
                _CameraDescription = value;
            }
        }

        public String CameraType
        {
            get
            {
                return _CameraType;
            }
            set
            {
                _CameraType = value;
            }
        }

        public String CameraStatusDescription
        {
            get
            {
                return _CameraStatusDescription;
            }
            set
            {
                _CameraStatusDescription = value;
            }
        }

        public DateTime StatusTime
        {
            get
            {
                return _StatusTime;
            }
            set
            {
                _StatusTime = value;
            }
        }

        public int ActiveAlarms
        {
            get
            {
                return _ActiveAlarms;
            }
            set
            {
                _ActiveAlarms = value;
            }
        }

        public int ActiveAckAlarms
        {
            get
            {
                return _ActiveAckAlarms;
            }
            set
            {
                _ActiveAckAlarms = value;
            }
        }

        public int ActiveWorkOnSite
        {
            get
            {
                return _ActiveWorkOnSite;
            }
            set
            {
                _ActiveWorkOnSite = value;
            }
        }

        public int LastWorkOnSiteID
        {
            get
            {
                return _LastWorkOnSiteID;
            }
            set
            {
                _LastWorkOnSiteID = value;
            }
        }

        public int BlockedAlarms
        {
            get
            {
                return _BlockedAlarms;
            }
            set
            {
                _BlockedAlarms = value;
            }
        }

        public int ObjectID
        {
            get
            {
                return _ObjectID;
            }
            set
            {
                _ObjectID = value;
            }
        }

        public String ObjectAlarmID
        {
            get
            {
                return _ObjectAlarmID;
            }
            set
            {
                _ObjectAlarmID = value;
            }
        }

        public String ObjectAlarmInstanceID
        {
            get
            {
                return _ObjectAlarmInstanceID;
            }
            set
            {
                _ObjectAlarmInstanceID = value;
            }
        }

        public String Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }
    }

    /// <summary>
    /// Result of GetCamerasPaginated. lstCameras holds the current page, and RowCount holds the
    /// total matches reported by TotRows, or 0.
    /// </summary>
    public class CameraList
    {
        public List<Camera> lstCameras = new List<Camera>();
        private int _rowCount;

        public CameraList()
        {
            lstCameras = new List<Camera>();
            _rowCount = 0;
        }

        public int RowCount
        {
            get
            {
                return _rowCount;
            }
            set
            {
                _rowCount = value;
            }
        }
    }

    /// <summary>
    /// Data holder for one paginated VMS row, filled only by ValorizzaVMS; it has the same defaults
    /// as Camera, plus Url.
    /// </summary>
    public class VMS
    {
        private String _ID;
        private String _Snapshot;
        private String _VmsExternalCode;
        private String _VmsDescription;
        private String _VmsTypeName;
        private String _VmsStatusDescription;
        private String _Url;
        private DateTime _StatusTime;
        private int _ActiveAlarms;
        private int _ActiveAckAlarms;
        private int _ActiveWorkOnSite;
        private int _LastWorkOnSiteID;
        private int _BlockedAlarms;
        private int _ObjectID;
        private String _ObjectAlarmID;
        private String _ObjectAlarmInstanceID;

        private String _color;


        public VMS()
        {
        }

        public String ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public String Snapshot
        {
            get
            {
                return _Snapshot;
            }
            set
            {
                _Snapshot = value;
            }
        }

        public String VmsExternalCode
        {
            get
            {
                return _VmsExternalCode;
            }
            set
            {
                _VmsExternalCode = value;
            }
        }

        public String VmsDescription
        {
            get
            {
                return _VmsDescription;
            }
            set
            {
                _VmsDescription = value;
            }
        }

        public String VmsTypeName
        {
            get
            {
                return _VmsTypeName;
            }
            set
            {
                _VmsTypeName = value;
            }
        }

        public String VmsStatusDescription
        {
            get
            {
                return _VmsStatusDescription;
            }
            set
            {
                _VmsStatusDescription = value;
            }
        }

        public String Url
        {
            get
            {
                return _Url;
            }
            set
            {
                _Url = value;
            }
        }

        public DateTime StatusTime
        {
            get
            {
                return _StatusTime;
            }
            set
            {
                _StatusTime = value;
            }
        }

        public int ActiveAlarms
        {
            get
            {
                return _ActiveAlarms;
            }
            set
            {
                _ActiveAlarms = value;
            }
        }

        public int ActiveAckAlarms
        {
            get
            {
                return _ActiveAckAlarms;
            }
            set
            {
                _ActiveAckAlarms = value;
            }
        }

        public int ActiveWorkOnSite
        {
            get
            {
                return _ActiveWorkOnSite;
            }
            set
            {
                _ActiveWorkOnSite = value;
            }
        }

        public int LastWorkOnSiteID
        {
            get
            {
                return _LastWorkOnSiteID;
            }
            set
            {
                _LastWorkOnSiteID = value;
            }
        }

        public int BlockedAlarms
        {
            get
            {
                return _BlockedAlarms;
            }
            set
            {
                _BlockedAlarms = value;
            }
        }

        public int ObjectID
        {
            get
            {
                return _ObjectID;
            }
            set
            {
                _ObjectID = value;
            }
        }

        public String ObjectAlarmID
        {
            get
            {
                return _ObjectAlarmID;
            }
            set
            {
                _ObjectAlarmID = value;
            }
        }

        public String ObjectAlarmInstanceID
        {
            get
            {
                return _ObjectAlarmInstanceID;
            }
            set
            {
                _ObjectAlarmInstanceID = value;
            }
        }

        public String Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }
    }

    /// <summary>
    /// Result of GetVmsPaginated. lstVMS holds the current page, and RowCount holds the TotRows
    /// total, or 0.
    /// </summary>
    public class VMSList
    {
        public List<VMS> lstVMS = new List<VMS>();
        private int _rowCount;

        public VMSList()
        {
            lstVMS = new List<VMS>();
            _rowCount = 0;
        }

        public int RowCount
        {
            get
            {
                return _rowCount;
            }
            set
            {
                _rowCount = value;
            }
        }
    }
    #endregion
}

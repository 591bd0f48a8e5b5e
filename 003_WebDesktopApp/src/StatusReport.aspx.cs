/*
 * Builds the status report page. On every request Page_Load sets up the ExtJS border layout, with
 * a collapsible west selection tree and a border-layout center region, and hooks
 * StatusReport_PreRender. On non-postback requests it also writes JavaScript globals into the page
 * header through the OMNIA master page: the user's module rights, the download-by-email flag, an
 * optional single-object filter and date range from the query string, and the configured server
 * port. PreRender then registers the client script files and inline script built from web service
 * data: the controller store, its filters and grid columns (extended by one entry per extra
 * controller field), and the work order parameters. Static helpers turn grid filter descriptors
 * into an SQL condition string, parse date-time text, look up localized resource strings and map
 * lowercase object names to type names.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;

public partial class StatusReport : OMNIAPage
{
    private const int MAXROWS = 50000;

    /// <summary>
    /// West panel control whose PanelContext Page_Load sets to "sr", or to "sr_no_actions" when the
    /// page is opened filtered on a single object from the query string.
    /// </summary>
    protected global::Controls_WestPanelExtended _westPanel;

    /// <summary>
    /// Runs on every request, postbacks included. The layout settings are reapplied each time,
    /// while the client script and the center component are added only when IsPostBack is false.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The PreRender handler is attached on every load, but it does its work only on
        // non-postback requests, so postbacks register no scripts again.
        PreRender += new EventHandler(StatusReport_PreRender);

        // The master page is cast to OMNIA here and reused below; with a master of any other type
        // this cast throws.
        OMNIA customMaster = (OMNIA)Master;
        customMaster.FrameWorkVersion = OMNIA.ExtJSVersion.v341;                                

        Layout.WestRegion.TitleBar = false;
        Layout.WestRegion.AutoScroll = false;
        Layout.WestRegion.Visible = true;
        // The title is the WebResources global resource SelectionTreeLabel. The key has to exist,
        // because ToString is called directly on the lookup result.
        Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
        Layout.WestRegion.Collapsible = true;
        Layout.WestRegion.Collapsed = false;        
        Layout.RenderAnyWay = true;

        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {            
            CreatePanelsFromUserRights();
            // Downloads go by e-mail only when the user's _intFileExport setting equals 2 and an
            // e-mail address is present. In every other case downloadManagerUseEmail is written as
            // false, so the client variable is always defined.
            if (CurrentUser._intFileExport == 2 && !string.IsNullOrEmpty(CurrentUser._strEMail))
            {                
                customMaster.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);                
            }
            else
            {
                customMaster.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);                
            }

            // otypeid and id pick a single object to report on. Both must be present; if either is
            // missing, the page keeps the west tree and uses the "sr" panel context.
            string sFilterObjId = Request.QueryString["otypeid"];
            string sFilterId = Request.QueryString["id"];
            if ((sFilterObjId != null) && (sFilterId != null))
            {
                // With a single-object filter the west selection tree is hidden and the panel is
                // switched to its no-actions context.
                Layout.WestRegion.Visible = false;
                _westPanel.PanelContext = "sr_no_actions";

                WebDesktopApp.WS_Access.WS_Access2 wsAccess = new WebDesktopApp.WS_Access.WS_Access2();
                Int32 _filterObjTypeId = -1;
                try
                {
                    // The converted id is not kept: this call only checks that id is numeric. Any
                    // conversion failure is swallowed and _filterObjTypeId stays -1. Because id is
                    // converted first, a non-numeric id leaves it at -1 even when otypeid is
                    // valid: id=abc with otypeid=5 gives -1.
                    Convert.ToInt32(sFilterId);
                    _filterObjTypeId = Convert.ToInt32(sFilterObjId);
                }
                catch { }
                // The id goes in as a JavaScript-encoded, quoted string. The type id goes in
                // unquoted as the digits of an Int32, for example -1 when conversion failed.
                string codeToRegister = @"
					var _sFilterObjId = '" + HttpUtility.JavaScriptStringEncode(sFilterId) + @"';
					var _filterObjTypeId = " + _filterObjTypeId.ToString() + ";";

                // Registered through the page's own RegisterClientScriptResourceInHeader, while
                // the other inline snippets go through the master page.
                this.RegisterClientScriptResourceInHeader(codeToRegister, false);
            }
            else
            {
                _westPanel.PanelContext = "sr";
            }


            WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();                        


            // Adds to the center region, which uses the border layout set above, a client
            // component built as ExtJavascriptControl with the ids myPanelId and myPanel.
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        }
    }

    /// <summary>
    /// Emits one header script that declares a boolean global rights_&lt;NAME&gt; for each of nine
    /// module rights read from the session's OmniaUserRights, plus showAccumulatedAlarms from the
    /// configuration service. Each variable is declared in both branches, so client code can read
    /// every flag without first checking that it exists.
    /// </summary>
    private void CreatePanelsFromUserRights()
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(this.Session);                
        StringBuilder sb = new StringBuilder();

        if (rights.UserCanAccess("TRAFFIC_CONTROL"))
        {
            sb.Append("var rights_TRAFFIC_CONTROL = true;");
        }
        else
        {
            sb.Append("var rights_TRAFFIC_CONTROL = false;");
        }

        if (rights.UserCanAccess("ALARMS_ACKNOWLEDGE"))
        {
            sb.Append("var rights_ALARMS_ACKNOWLEDGE = true;");
        }
        else
        {
            sb.Append("var rights_ALARMS_ACKNOWLEDGE = false;");
        }
        
        if (rights.UserCanAccess("CCTV"))
        {
            sb.Append("var rights_CCTV = true;");
        }
        else
        {
            sb.Append("var rights_CCTV = false;");
        }

        if (rights.UserCanAccess("VMS"))
        {
            sb.Append("var rights_VMS = true;");
        }
        else
        {
            sb.Append("var rights_VMS = false;");
        }

        if (rights.UserCanAccess("LPR"))
        {
            sb.Append("var rights_LPR = true;");
        }
        else
        {
            sb.Append("var rights_LPR = false;");
        }

        if (rights.UserCanAccess("STREETLIGHTS"))
        {
            sb.Append("var rights_STREETLIGHTS = true;");
        }
        else
        {
            sb.Append("var rights_STREETLIGHTS = false;");
        }

        if (rights.UserCanAccess("PARKINGS"))
        {
            sb.Append("var rights_PARKINGS = true;");
        }
        else
        {
            sb.Append("var rights_PARKINGS = false;");
        }

        if (rights.UserCanAccess("ENVIRONMENT"))
        {
            sb.Append("var rights_ENVIRONMENT = true;");
        }
        else
        {
            sb.Append("var rights_ENVIRONMENT = false;");
        }

        if (rights.UserCanAccess("AVL"))
        {
            sb.Append("var rights_AVL = true;");
        }
        else
        {
            sb.Append("var rights_AVL = false;");
        }

        WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // Only the exact value 1 turns accumulated alarms on; any other value returned by
        // GetShowAccumulatedAlarms gives false.
        if (ws.GetShowAccumulatedAlarms() == 1)
        {
            sb.Append("var showAccumulatedAlarms = true;");
        }
        else
        {
            sb.Append("var showAccumulatedAlarms = false;");
        }


        ((OMNIA)this.Master).RegisterClientScriptResourceInHeader(sb.ToString(), false);
    }

    /// <summary>
    /// On non-postback requests, registers script files and inline snippets in sequence. The inline
    /// coloraStati function defined here is used by name as a renderer in the grid columns built by
    /// GetControllerJsElements, which is registered later in this same method.
    /// </summary>
    private void StatusReport_PreRender(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            OMNIA customMaster = (OMNIA)Master;

            customMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            customMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Hashtable.js");
            customMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.CustomAlarmProxy.js");
            customMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=print.js");
            customMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            customMaster.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowAlarmWorkOnSite.js");
            customMaster.RegisterClientScriptResourceInHeader(GetAlarmFilters(), false);            
            customMaster.RegisterClientScriptResourceInHeader(GetAlarmTypeFilters(), false);
            customMaster.RegisterClientScriptResourceInHeader(GetSystemDevices(), false);            
            // coloraStati maps the status texts No info/No Info, Down, Restarting, Up and On to
            // localized StatusReportForm.Status labels shown in gray, red, blue or green. Any
            // other value is returned unchanged. The comparisons are exact, so a value such as
            // "down" passes through without styling.
            customMaster.RegisterClientScriptResourceInHeader(@"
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
                ", false);
            // rights_VIDEO_STORAGE follows the same rule as the rights in
            // CreatePanelsFromUserRights: it is always declared, and it is true only when the
            // session rights allow VIDEO_STORAGE.
            if (OmniaUserRights.GetRightsFromSession(this.Session).UserCanAccess("VIDEO_STORAGE"))
            {
                customMaster.RegisterClientScriptResourceInHeader(@"var rights_VIDEO_STORAGE = true;", false);
            }
            else
            {
                customMaster.RegisterClientScriptResourceInHeader(@"var rights_VIDEO_STORAGE = false;", false);
            }
            
            // The from and to query values become _sDateFrom and _sDateTo, JavaScript-encoded and
            // quoted. If both are given, both are set. If only from is given, _sDateTo stays null.
            // If only to is given, or neither, both stay null, so a lone to value is ignored.
            string sFilterFrom = Request.QueryString["from"];
            string sFilterTo = Request.QueryString["to"];
            string codeSnippet = @"
			var _sDateFrom = null;
			var _sDateTo = null;";

            if ((sFilterFrom != null) && (sFilterTo != null))
            {
                codeSnippet = @"
					var _sDateFrom = '" + HttpUtility.JavaScriptStringEncode(sFilterFrom) + @"';
					var _sDateTo = '" + HttpUtility.JavaScriptStringEncode(sFilterTo) + @"';";
            }
            else
            {
                if ((sFilterFrom != null) && (sFilterTo == null))
                {
                    codeSnippet = @"
					var _sDateFrom = '" + HttpUtility.JavaScriptStringEncode(sFilterFrom) + @"';
					var _sDateTo = null;";
                }
            }
            customMaster.RegisterClientScriptResourceInHeader(codeSnippet, false);


            int serverWSPort;
            // TryParse leaves 0 when the setting is missing or not numeric. Any value that is not
            // a positive integer, such as a missing value, text, 0 or -1, therefore falls back to
            // 8082.
            int.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out serverWSPort);
            serverWSPort = serverWSPort > 0 ? serverWSPort : 8082;

            string codeserverWSPort = "var serverWSPort = " + serverWSPort.ToString() + ";";

            customMaster.RegisterClientScriptResourceInHeader(codeserverWSPort, false);
            
            customMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
            customMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStatusReport.js");
            // This snippet is generated on each non-postback request, because the controller
            // store, filters and columns depend on the web service data read in
            // GetControllerJsElements.
            customMaster.RegisterClientScriptResourceInHeader(GetControllerJsElements(), false);
            customMaster.RegisterClientScriptResourceInHeader("Scripts/StatusReport.js");
            customMaster.RegisterClientScriptResourceInHeader("Scripts/SoSrWorkOrderWindow.js");
            customMaster.RegisterClientScriptResourceInHeader(GetWorkOrderParameters(), false);
        }
    }

    /// <summary>
    /// Overrides the OMNIAPage member and returns the access function code STATUSREPORT_ACCESS for
    /// this page.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "STATUSREPORT_ACCESS";
    }
    
    /// <summary>
    /// Turns the work order parameter rows into JavaScript globals, picking each row by ParamName
    /// and taking its value from ParamValue. For the list parameters, each comma is replaced with
    /// ',' to form an array literal: A,B,C gives ['A','B','C'], and an empty value gives [''].
    /// </summary>
    private string GetWorkOrderParameters()
    {       
        WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // This service call sits outside the try, so its failure propagates to the caller. Only
        // errors while reading the rows, a null table included, are caught below.
        DataTable dt = ws.GetWorkOrderParameters();
        string js = "";

        try
        {
            foreach (DataRow r in dt.Rows) {

                switch (r["ParamName"].ToString())
                {
                    case "WorkOrderAllowedDevices":
                        js += "var workOrderAllowedDevices = ['" + r["ParamValue"].ToString().Replace(",", "','") + "'];";
                        break;
                    case "WorkOrderContractor":
                        js += "var workOrderContractor = '" + r["ParamValue"].ToString() + "';";
                        break;
                    case "WorkOrderSiteId":
                        js += "var workOrderSiteId= '" + r["ParamValue"].ToString() + "';";
                        break;
                    case "WorkOrderWorkTypes":
                        js += "var workOrderWorkTypes = ['" + r["ParamValue"].ToString().Replace(",","','") + "'];";
                        break;                
                }
            }
        }
        catch {
            // Any failure while reading the rows discards every variable built so far.
            js = "";
        }

        // When no WorkOrderAllowedDevices row was produced, the whole string is replaced by an
        // empty allowed-devices array. workOrderContractor, workOrderSiteId and workOrderWorkTypes
        // are then not emitted, even if their rows were present.
        if (!js.Contains("var workOrderAllowedDevices")){
            js = "var workOrderAllowedDevices = []";
        }

        return js;
    }

    /// <summary>
    /// Generates the controller grid script: a PageMethodProxy that calls the page method
    /// GetControllers, a JsonStore for its results, empty lookup stores for the multi-value
    /// filters, the filter definitions, the column model and a showANV flag. Each row from
    /// GetMoreControllerFields adds one store field, one filter and one column, in row order, so
    /// all three follow the same extra fields.
    /// </summary>
    private string GetControllerJsElements()
    {        
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();
        WebDesktopApp.WS_Configuration.WS_Configuration scatsWs = new WebDesktopApp.WS_Configuration.WS_Configuration();

        DataTable dt = ws.GetMoreControllerFields();
        
        StringBuilder sbMod = new StringBuilder();

        // PlanName is hidden whenever the table from GetScatsConfiguration has any columns: 3
        // columns give hidden: true, 0 columns give hidden: false.
        bool showScatsColumn = scatsWs.GetScatsConfiguration().Columns.Count > 0;
	    // The store reads records from lstControllers and the total from RowCount, keyed by ID.
	    // The fixed field list is left open, without a closing bracket, so the extra fields can be
	    // appended each with a leading comma.
	    sbMod.Append(@"
            
            var	controllersProxy = new Ext.data.PageMethodProxy({  
                    pageMethod: 'GetControllers'
            });
            
            var ControllerStore = new Ext.data.JsonStore({  
	            root: 'lstControllers',  
	            totalProperty: 'RowCount',  
	            idProperty: 'ID',  
	            fields: [
		            {name: 'ID', type: 'string'},
		            {name: 'ControllerExternalCode', type: 'string'},
		            {name: 'ControllerType', type: 'string'},                    
                    {name: 'BlockedAlarms', type: 'int'},
		            {name: 'IntersectionDescription', type: 'string'},
		            {name: 'StatusTime', type: 'date'},
		            {name: 'ControllerStatusDescription', type: 'string'},
		            {name: 'OperativeMode', type: 'string'},
		            {name: 'ControllerCustomModeDescription', type: 'string'},
		            {name: 'Source', type: 'string'},
		            {name: 'PlanName', type: 'string'},
		            {name: 'OperationResponsible', type: 'string'},
		            {name: 'OperationContractor', type: 'string'},
		            {name: 'LastUpdateTime', type: 'date'},
					{name: 'Color', type: 'string'}");

        // Each extra field becomes {name: ParameterKey, type: TypeName}, so TypeName is written as
        // the ExtJS field type.
        foreach (DataRow r in dt.Rows) {
            sbMod.Append(",{name: '" + r["ParameterKey"].ToString() + "',type: '" + r["TypeName"].ToString() + "'}");
        }

	    // Closes the field list. The store starts at offset 0 with limit 25, sorts on the server,
	    // and enables ControllerPrint and ControllerExport after each load.
	    sbMod.Append(@"],
	            baseParams: { 'start': 0, 'limit':25, 'from': null, 'to': null, 'area': null },
	            remoteSort:true,  
	            proxy:controllersProxy,
	            listeners: {
		            load: function( store, records, options ) {
		                ControllerPrint.enable();
			            ControllerExport.enable();
		            }
	            }
            });
        ");

	    // The four ArrayStores start empty and back the 'omnia' filters below; 'omnia' is also the
	    // filter type that buildTextFiltert turns into an IN list. extendedVisualStatus shows the
	    // blocked-alarm icon only when BlockedAlarms is above 0. workingMode maps exact operative
	    // mode texts to colored StatusReportForm.WorkingMode labels and returns unknown values
	    // unchanged.
	    sbMod.Append(@"

            var dsControllerTypeList = new Ext.data.ArrayStore({
	            idProperty: 'id',
            //	inserire il nome della colonna del db per l'id search
	            nomeColonnaID: 'ControllerTypeID',
	            fields: [
		            {name: 'id', type: 'string'},
		            {name: 'text', type: 'string'}
	            ]
            });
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

            var filtersControllerFields = [	
                {
	                type: 'string',
	                dataIndex: 'ControllerExternalCode'
                }, 
                {
	                type: 'omnia',
	                dataIndex: 'ControllerType',
	                store: dsControllerTypeList
                },
                {
	                type: 'string',
	                dataIndex: 'IntersectionDescription'
                },		
                {
	                type: 'string',
	                dataIndex: 'OperationContractor'
                },	
                {
                    type: 'date',
                    dataIndex: 'StatusTime'
                },
                {
	                type: 'string',
	                dataIndex: 'OperationResponsible'
                },	
                {
	                type: 'string',
	                dataIndex: 'ControllerCustomModeDescription'
                },	
                {
	                type: 'omnia',
	                dataIndex: 'ControllerStatusDescription',
	                store: dsControllerStatusList
                },
                {
	                type: 'omnia',
	                dataIndex: 'OperativeMode',
	                store: dsControllerOpModeList
                },
                {
	                type: 'omnia',
	                dataIndex: 'Source',
	                store: dsControllerSource		
                },
                {
	                type: 'date',
	                dataIndex: 'LastUpdateTime'
                },
                {
	                type: 'string',
	                dataIndex: 'PlanName'
                }");

            // Each extra field gets a plain string filter, whatever its TypeName.
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows) {
                    sbMod.Append(@"
                    ,
                    { 
		                dataIndex: '" + r["ParameterKey"].ToString() + @"',  
		                type: 'string'				
	                }
                    ");
                }
            }
	        
        // Closes filtersControllerFields. The fixed part ended without a trailing comma, which is
        // why each appended entry begins with one.
        sbMod.Append("];");

	    // Fixed column order: code, model, description, status time, last update (hidden), status,
	    // working mode, custom mode (hidden), source, plan, contractor, responsible. Model,
	    // status, working mode and source are not sortable. The renderers coloraStati, workingMode
	    // and Omnia.Util.Date.ToDateTimeAndMsString are referenced by name and must be defined
	    // before the columns are used.
	    sbMod.Append(@"    
        var gridControllerColumn = [
        //	{  
        //		header: ""ID"",  
        //		id: 'ID',  
        //		dataIndex: 'ID',  
        //		hidden:true	
        //	},
//            {  
//		            header: '',
//                    renderer: extendedVisualStatus,
//                    width: 24
//	            },
	        {  
		        header: StatusReportForm.LabelCode,   
		        dataIndex: 'ControllerExternalCode', 
		        sortable: true,  
	            width: 80,
		        filter: {
			        type: 'string'
		        }		
	        },
	        {  
		        header: StatusReportForm.LabelModel,   
		        dataIndex: 'ControllerType', 
		        sortable: false,  
	            width: 80,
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
	            width: 160,
		        sortable: true,
		        filter: {
			        type: 'date'
		        },
		        renderer: Omnia.Util.Date.ToDateTimeAndMsString
	        },
	        { 
		        header: StatusReportForm.LastUpdate,  
		        dataIndex: 'LastUpdateTime', 
	            width: 160, 
		        sortable: true,
		        filter: {
			        type: 'date'
		        },
                hidden: true,
				renderer: Omnia.Util.Date.ToDateTimeAndMsString
	        },
	        { 
		        header: StatusReportForm.LabelStatus,  
		        dataIndex: 'ControllerStatusDescription',   
		        width: 120,   
		        sortable: false,
                renderer:coloraStati,
		        filter: {
			        type: 'string'
		        }
	        },
	        { 
		        header: StatusReportForm.LabelWorkingMode,  
		        dataIndex: 'OperativeMode',    
	            width: 80,
		        sortable: false,
                renderer: workingMode,
		        filter: {
			        type: 'string'
		        }
	        },
	        {
		        header: StatusReportForm.LabelCustomMode,  
		        dataIndex: 'ControllerCustomModeDescription',    
	            width: 120,
		        sortable: true,
		        filter: {
			        type: 'string'
		        },
		        hidden: true	
	        },
	        { 
		        header: StatusReportForm.LabelSource,  
		        dataIndex: 'Source',    
	            width: 80,
		        sortable: false,
		        filter: {
			        type: 'string'
		        }		
		
	        },
	        { 
		        header: StatusReportForm.LabelPlan,  
		        dataIndex: 'PlanName',  
	            width: 80, 
                hidden: " + (showScatsColumn ? "true" : "false") + @",
		        sortable: true,
		        filter: {
			        type: 'string'
		        }		
		
	        },
	        { 
		        header: StatusReportForm.OperationContractor,  
		        dataIndex: 'OperationContractor',  
	            width: 120, 
		        sortable: true,
		        filter: {
			        type: 'string'
		        }	
	        },
	        { 
		        header: StatusReportForm.OperationResponsible,  
		        dataIndex: 'OperationResponsible',  
	            width: 120, 
		        sortable: true,
		        filter: {
			        type: 'string'
		        }		
		
	        }");

        // Becomes true when any extra field's ParameterKey is exactly ANV_CODE (case-sensitive),
        // and is then emitted as showANV.
        bool containsANVCode = false;

        if (dt != null)
        {
            foreach (DataRow r in dt.Rows)
            {
                if (r["ParameterKey"].ToString().Equals("ANV_CODE"))
                {
                    containsANVCode = true;
                }

                // The header is the SystemOverviewLabel resource named by ParameterLabel. When
                // that lookup returns null, ?. yields null and the concatenation writes an empty
                // header ''.
                sbMod.Append(@"
                        ,
                        { 
		                    header: '" + System.Web.HttpContext.GetGlobalResourceObject("SystemOverviewLabel", r["ParameterLabel"].ToString())?.ToString() + @"',  
		                    dataIndex: '" + r["ParameterKey"].ToString() + @"',    
	                        width: 100,
		                    sortable: true,
		                    filter: {
			                    type: 'string'
		                    }				
	                    }
                        ");
            }            
        }
	    sbMod.Append("];");
        // bool.ToString gives True or False, so it is lowercased to make a JavaScript literal.
        sbMod.Append("var showANV = "+containsANVCode.ToString().ToLowerInvariant()+";");


	    return sbMod.ToString();
    }

    /// <summary>
    /// Translates grid filters into one SQL condition string. Each entry is an array: item 0 is the
    /// column (dataIndex), item 1 a Dictionary with type, value and, for numeric and date,
    /// comparison. Every clause is appended as AND after the leading true test. Example: Name with
    /// type string and value O'Neil gives (0 = 0) AND Name LIKE '%O''Neil%'. Entries with an
    /// unknown type add nothing.
    /// </summary>
    private static string buildTextFiltert(object[][] filters)
    {
        string htmlFilter = "(0 = 0)"; // sempre vero altrimenti non può concatenare and

        //ogni iterazione rappresenta una colonna della grid
        for (int i = 0; i < filters.Length; i++)
        {
            object[] o = filters[i];
            string dataIndex = o[0].ToString();
            // A dataIndex that is not a plain identifier (starting with a letter or underscore,
            // then letters, digits, underscores or dots) skips the whole entry, because the name
            // is written into the condition unquoted.
            if (!Regex.IsMatch(dataIndex, "^[A-Za-z_][A-Za-z0-9_.]*$"))
                continue;
            // o[1] must be a Dictionary<string, object>, or this cast throws; a missing type key
            // throws KeyNotFoundException.
            Dictionary<string, object> condition = (Dictionary<string, object>)o[1];
            string type = condition["type"].ToString();

            switch (type)
            {
                case "numeric":
                    string comparisonOperator = condition["comparison"].ToString();
                    string value = condition["value"].ToString();
                    double numericValue;
                    // A value that does not parse as an invariant-culture double drops this
                    // filter. The check only decides whether the filter applies; the appended text
                    // is the original value. Example: comparison lt with value 10 gives AND Price
                    // < 10; eq or any other comparison gives =.
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out numericValue))
                        break;

                    string temp = ">";
                    switch (comparisonOperator)
                    {
                        case "lt":
                            temp = " < ";
                            break;
                        case "gt":
                            temp = " > ";
                            break;
                        default:
                            temp = " = ";
                            break;
                    }

                    htmlFilter = htmlFilter + " AND " + dataIndex + temp + value;
                    break;
                case "string":
                    // Single quotes are doubled for the SQL string literal, and the value may
                    // match anywhere in the column: ab gives LIKE '%ab%'.
                    string strValue = condition["value"].ToString().Replace("'", "''");
                    htmlFilter = htmlFilter + " AND " + dataIndex + " LIKE '%" + strValue + "%'";
                    break;
                case "date":
                    string dateComparisonOperator = condition["comparison"].ToString();
                    // DateTime.Parse uses the current culture, and unparseable text throws out of
                    // this method. Only the day is kept, compared as yyyy-MM-dd text.
                    DateTime dateValue = DateTime.Parse(condition["value"].ToString());
                    string strTemp = "";
                    // lt means strictly before day D. gt means from day D+1 onward, so after the
                    // whole of day D. Anything else, such as eq, is the half-open range from D to
                    // D+1, covering every time on day D.
                    switch (dateComparisonOperator)
                    {
                        case "lt":
                            strTemp = "(" + dataIndex + " < '" + dateValue.ToString("yyyy-MM-dd") + "')";
                            break;
                        case "gt":
                            strTemp = "(" + dataIndex + " >= '" + dateValue.AddDays(1).ToString("yyyy-MM-dd") + "')";
                            break;
                        default:
                            strTemp = "(" + dataIndex + " >= '" + dateValue.ToString("yyyy-MM-dd") + "' and " + dataIndex + " < '" + dateValue.AddDays(1).ToString("yyyy-MM-dd") + "')";
                            break;
                    }
                    htmlFilter = htmlFilter + " AND " + strTemp;
                    break;
                case "omnia":
                    // This type filters on the column named by columName, not on dataIndex, so
                    // that name gets its own identifier check. Its value must be an object array,
                    // or the cast throws.
                    string colNameType = condition["columName"].ToString();
                    if (!Regex.IsMatch(colNameType, "^[A-Za-z_][A-Za-z0-9_.]*$"))
                        break;
                    object osValueList = condition["value"];
                    object[] valueList = (object[])osValueList;

                    // An empty string in the list stands for NULL. Values A, empty, B give AND
                    // (col IN ('A', 'B') OR col IS NULL); values A, B give AND col IN ('A', 'B').
                    if (valueList.Length > 1)
                    {
                        bool isNullIncluded = false;
                        string valuesList = "";

                        for (int j = 0; j < valueList.Length; j++)
                        {
                            String strValueListItem = valueList[j].ToString().Replace("'", "''");
                            if (strValueListItem != "")
                            {
                                if ((j + 1) == valueList.Length)
                                    valuesList = valuesList + "'" + strValueListItem + "'";
                                else
                                    valuesList = valuesList + "'" + strValueListItem + "', ";
                            }
                            else
                            {
                                isNullIncluded = true;
                            }
                        }
                        if (isNullIncluded)
                        {
                            htmlFilter = htmlFilter + " AND (" + colNameType + " IN (" + valuesList + ") OR " + colNameType + " IS NULL)";
                        }
                        else
                        {
                            htmlFilter = htmlFilter + " AND " + colNameType + " IN (" + valuesList + ")";
                        }
                    }
                    else if (valueList.Length == 1)
                    {
                        // A single value gives an equality test, or IS NULL when that value is
                        // empty.
                        String singleValue = valueList[0].ToString().Replace("'", "''");
                        if (singleValue != "")
                        {
                            htmlFilter = htmlFilter + " AND " + colNameType + " = '" + singleValue + "'";
                        }
                        else
                        {
                            htmlFilter = htmlFilter + " AND " + colNameType + " IS NULL";
                        }
                    }
                    else
                    {
                        // An empty value list filters to NULL values only.
                        htmlFilter = htmlFilter + " AND " + colNameType + " IS NULL";
                    }
                    break;
            }
        }
        return htmlFilter;
    }

    /// <summary>
    /// Parses text of the form month/day/year hour:minute: split first on spaces, then on '/' and
    /// ':'. Seconds are always 0 and any further tokens are ignored. Every exception is caught, so
    /// null input, missing parts, non-numeric parts or an impossible value such as month 13 all
    /// return null.
    /// </summary>
    static Nullable<System.DateTime> getDate(string sDate)
    {
        int y, d, m, h;
        int min = 0;
        Nullable<System.DateTime> r = new Nullable<System.DateTime>();
        r = null;

        try
        {
            string[] sData = sDate.Split(' ');
            string[] data = sData[0].Split('/');
            y = Convert.ToInt32(data[2]);
            // The first date field is the month and the second the day, so 1/2 gives month 1, day
            // 2.
            m = Convert.ToInt32(data[0]);
            d = Convert.ToInt32(data[1]);
            string[] ora = sData[1].Split(':');
            h = Convert.ToInt32(ora[0]);
            min = Convert.ToInt32(ora[1]);
            r = new Nullable<System.DateTime>(new System.DateTime(y, m, d, h, min, 0));
        }
        catch
        {
            r = null;
        }

        return r;
    }

    /// <summary>
    /// Looks up originalString as a key in the resourcesName global resources, using the culture
    /// name in Session["Culture"]. An empty input is returned at once. A missing session culture,
    /// an unknown culture name or a missing resource (whose null result fails at ToString) all land
    /// in the catch, and the original text is returned. originalString must not be null, since its
    /// Length is read before the try.
    /// </summary>
    protected static string TranslateString(string resourcesName, string originalString)
    {
        string stringTranslated = originalString;

        if (originalString.Length <= 0)
        {
            return originalString;
        }

        try
        {
            stringTranslated = System.Web.HttpContext.GetGlobalResourceObject(resourcesName, originalString, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
        }
        catch { stringTranslated = ""; }

        // A resource that exists but is empty also falls back to the original text.
        if (stringTranslated.Length <= 0)
        {
            return originalString;
        }

        return stringTranslated;
    }

    /// <summary>
    /// Removes every space, then maps known lowercase object names to type names: operative area
    /// gives Area, vbid gives VbidUnit, parksign gives ParkingSign. Matching is case-sensitive, so
    /// Operative Area only loses its spaces and comes back as OperativeArea. Any unmatched name is
    /// returned with its spaces removed.
    /// </summary>
    protected static string GetObjectName(string originalString)
    {
        string objectNamePreferences = originalString.Replace(" ", "");

        switch (objectNamePreferences)
        {
            case "controller":
                objectNamePreferences = "Controller";
                break;
            case "roadsideunit":
                objectNamePreferences = "RoadsideUnit";
                break;
            case "detector":
                objectNamePreferences = "Detector";
                break;
            case "operativearea":
                objectNamePreferences = "Area";
                break;
            case "camera":
                objectNamePreferences = "Camera";
                break;
            case "vbid":
                objectNamePreferences = "VbidUnit";
                break;
            case "lpr":
                objectNamePreferences = "LprUnit";
                break;
            case "parkinghouse":
                objectNamePreferences = "ParkingHouse";
                break;
            case "parksign":
                objectNamePreferences = "ParkingSign";
                break;
            case "vms":
                objectNamePreferences = "VariableMessageSign";
                break;
        }

        return objectNamePreferences;
    }
}

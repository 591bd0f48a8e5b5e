/*
 * Builds the live status page and its client-side configuration. On the first request Page_Load
 * writes the user's rights as script variables and lays out the west panel and a centerContainer.
 * It optionally switches to a single-object filtered view taken from the query string, and
 * declares the autoupdate reset value from the configuration service. The PreRender handler then
 * declares the export flag, version, system node ids, refresh interval, alarm end interval and
 * work order settings alongside the page's script files. Static page methods let client script
 * fetch a no-data image and the system alarm type id, and close an alarm for the session's user.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using System.Web.Services;
using System.Web.Http;
using System.Net.Http;
using WebDesktopApp.WS_Configuration;

/// <summary>
/// Live Status Page
/// </summary>
public partial class LiveStatus : OMNIAPage
{
    /// <summary>
    /// West panel control whose PanelContext is "lst" for the normal page and "lst_no_actions" for
    /// the filtered single-object view.
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;

    ///<summary>
    /// Creates the current page instance.
    ///</summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        OMNIA master = (OMNIA)this.Master;
        master.FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        
        // Attached on every request; the handler registers nothing on postbacks.
        this.PreRender += new System.EventHandler(LiveStatus_PreRender);

        if (!IsPostBack)
        {
            // Runs before the layout setup, so in call order the rights variables come ahead of
            // every other header script of the page.
            CreatePanelsFromUserRights();
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;
            this.Layout.WestRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";

            _westPanel.PanelContext = "lst";
            
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("centerContainerId", "centerContainer"));

            string otypeid = Request.QueryString["otypeid"];
            string id1 = Request.QueryString["id"];
            string selectedsystem = Request.QueryString["selectedsystem"];
            string areas = Request.QueryString["areas"];

            
            // The filtered view needs otypeid, id and selectedsystem all present; areas is
            // optional and becomes an empty string when missing.
            if (otypeid != null && id1 != null && selectedsystem != null) //si nous voulons voir la page VSP issue de la page AlarmReport ou LiveStatus:
            {
                // The west region is hidden and the panel context switched so the filtered view
                // shows no west actions.
                Layout.WestRegion.Visible = false;
                _westPanel.PanelContext = "lst_no_actions";

                // Fallbacks when parsing fails: a type id of -1 and empty areas.
                int otypeidAvecValeur = -1;
                string areasAvecValeur = "";
                try //on cast car on a besoin de deux types: un "number" pour la redirection vers LiveStatus et un "string" plus tard pour le passage en paramatres vers Module.js
                {
                    // The result is discarded; a non-numeric id only makes this throw, which skips
                    // both assignments, so id=abc&otypeid=5 still gives _filterObjTypeId = -1 and
                    // empty areas.
                    Convert.ToInt32(id1);
                    otypeidAvecValeur = Convert.ToInt32(otypeid);
                    areasAvecValeur = areas;
                }
                catch { /* les lignes d'avant n'ont pas d'importance dans le try catch */}

                //on envoie les valeurs obtenues avant à Module.js
                string scriptStringFromPage = @"
					var _sFilterObjId = '" + HttpUtility.JavaScriptStringEncode(id1) + @"';
					var _filterObjTypeId = " + otypeidAvecValeur.ToString() + @";
                    var _filterObjAreas = '" + HttpUtility.JavaScriptStringEncode(areasAvecValeur) + @"';
                    var _filterObjSelectedSystem = '" + HttpUtility.JavaScriptStringEncode(selectedsystem) + @"';";
                // The type id is emitted as an unquoted number, and the three strings are
                // JavaScript-string encoded inside single quotes.
                this.RegisterClientScriptResourceInHeader(scriptStringFromPage, false);


            }
            else // livestatus page classique:
            {
                _westPanel.PanelContext = "lst";
            }

            WebDesktopApp.WS_Configuration.WS_Configuration c = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // The service's value is inserted unquoted, so it must already be a valid JavaScript
            // literal such as a number or true.
            master.RegisterClientScriptResourceInHeader("var AutoupdateReset = " + c.GetSystemOverviewAutoupdateReset() + "; ", false);
         }
    }

    /// <summary>
    /// Page method callable from client script. The device type is lowercased before comparison, so
    /// "Camera" and "camera" select the same texts; any other type sends two empty strings to the
    /// service, and a null deviceType throws at ToLower.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string GetNoDataImage(string deviceType)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration c = new WebDesktopApp.WS_Configuration.WS_Configuration();
        string strBold = "";
        string strRegular = "";
        if(deviceType.ToLower().Equals("vms"))
        {
            strBold = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataBoldText").ToString();
            strRegular = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataRegularText").ToString();
        }
        else if(deviceType.ToLower().Equals("camera"))
        {
            strBold = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataBoldText").ToString();
            strRegular = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataRegularText").ToString();
        }

        // The configuration service builds the image; this method only picks the localized texts.
        return c.GetNoDataImage(strBold, strRegular);
    }

    private void LiveStatus_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;
            // True only when the export mode is MAIL and the user has a non-empty e-mail address.
            if ((CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL) &&
         (!string.IsNullOrEmpty(CurrentUser._strEMail)))
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }

            // A missing UIVersion setting becomes 0; a non-integer value throws.
            int version = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + version.ToString() + ";", false);
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nLiveStatus.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=LiveStatus.js");
      
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowAlarmWorkOnSiteV2.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=Snapshots.js");
            master.RegisterClientScriptResourceInHeader("UI/DateTimePicker.js");
            master.RegisterClientScriptResourceInHeader("UI/DateTimeField.js");
            // Unlike the other file registrations here, these two pass an explicit true as the
            // second argument.
            master.RegisterClientScriptResourceInHeader("Scripts/Typo/typo.js", true);
            master.RegisterClientScriptResourceInHeader("Scripts/Typo/spellCheckEditor.js", true);

            master.RegisterClientScriptResourceInHeader("Scripts/SoSrWorkOrderWindowV2.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.menu.StoreMenu.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            
            // Each id comes from its own configuration service call and is -1 when no row is
            // returned, e.g. no Camera row gives "var systemCameraNodeId = -1;". All ten
            // declarations are joined into one inline script registered just below.
            string systemVariableDeclarations = "var systemNodeId = " + GetSystemAlarmTypeID().ToString() + ";";
            systemVariableDeclarations += "var systemCameraNodeId = " + this.GetSystemObjectAlarmTypeID("Camera").ToString() + ";";
            systemVariableDeclarations += "var systemLprUnitNodeId = " + this.GetSystemObjectAlarmTypeID("LprUnit").ToString() + ";";
            systemVariableDeclarations += "var systemVariableMessageSignNodeId = " + this.GetSystemObjectAlarmTypeID("VariableMessageSign").ToString() + ";";
            systemVariableDeclarations += "var systemEnvironmentSensorNodeId = " + this.GetSystemObjectAlarmTypeID("EnvironmentSensor").ToString() + ";";
            systemVariableDeclarations += "var systemParkingHouseNodeId = " + this.GetSystemObjectAlarmTypeID("ParkingHouse").ToString() + ";";
            systemVariableDeclarations += "var systemParkingSignNodeId = " + this.GetSystemObjectAlarmTypeID("ParkingSign").ToString() + ";";
            systemVariableDeclarations += "var systemVehicleNodeId = " + this.GetSystemObjectAlarmTypeID("Vehicle").ToString() + ";";
            systemVariableDeclarations += "var systemVbidUnitNodeId = " + this.GetSystemObjectAlarmTypeID("VbidUnit").ToString() + ";";
            systemVariableDeclarations += "var systemTunnelNodeId = " + this.GetSystemObjectAlarmTypeID("Tunnel").ToString() + ";";
            master.RegisterClientScriptResourceInHeader(systemVariableDeclarations, false);

            // Defaults to "30000" when the setting is absent; the value goes into the script
            // unquoted, so it must be a JavaScript number.
            string trafficAVLRefresh = (ConfigurationManager.AppSettings["TrafficAVLRefresh"] != null ? ConfigurationManager.AppSettings["TrafficAVLRefresh"] : "30000").ToString();
            master.RegisterClientScriptResourceInHeader(" var trafficAVLRefresh = " + trafficAVLRefresh + "; ", false);
            
            WebDesktopApp.WS_Configuration.WS_Configuration c = new WebDesktopApp.WS_Configuration.WS_Configuration();

            // The configured period is multiplied by 1000 before it reaches the client, so 60 is
            // emitted as 60000.
            int defaultAlarmEndInterval = c.GetAlarmDefaultBlockingPeriodParameters() * 1000;

            master.RegisterClientScriptResourceInHeader(@"
                var defaultAlarmEndInterval = " + defaultAlarmEndInterval + @";
            ", false);

            // Adds the work order declarations built from the configuration's parameter table.
            master.RegisterClientScriptResourceInHeader(GetWorkOrderParameters(c), false);
        }
    }

    /// <summary>
    /// Turns the parameter table into JavaScript declarations, matching rows by ParamName and
    /// ignoring names it does not know. List parameters are split on commas, so a
    /// WorkOrderWorkTypes value of "A,B" becomes "var workOrderWorkTypes = ['A','B'];", while
    /// scalar values are placed inside single quotes unchanged.
    /// </summary>
    private string GetWorkOrderParameters(WebDesktopApp.WS_Configuration.WS_Configuration config)
    {
        DataTable dt = config.GetWorkOrderParameters();

        string resultString = "";

        try
        {
            // A null table throws here and is handled by the catch below like any other failure.
            foreach (DataRow row in dt.Rows)
            {
                switch (row["ParamName"].ToString())
                {
                    case "WorkOrderAllowedDevices":
                        resultString += "var workOrderAllowedDevices = ['" + row["ParamValue"].ToString().Replace(",", "','") + "'];";
                        break;
                    case "WorkOrderContractor":
                        resultString += "var workOrderContractor = '" + row["ParamValue"].ToString() + "';";
                        break;
                    case "WorkOrderSiteId":
                        resultString += "var workOrderSiteId= '" + row["ParamValue"].ToString() + "';";
                        break;
                    case "WorkOrderWorkTypes":
                        resultString += "var workOrderWorkTypes = ['" + row["ParamValue"].ToString().Replace(",", "','") + "'];";
                        break;
                }
            }
        }
        catch
        {
            resultString = "";
        }

        // When no allowed-devices entry was produced, including after a failure, the result is
        // replaced rather than appended to. Only "var workOrderAllowedDevices = []" is then
        // returned, and any contractor, site or work type declarations are dropped.
        if (!resultString.Contains("var workOrderAllowedDevices"))
        {
            resultString = "var workOrderAllowedDevices = []";
        }

        return resultString;
    }

    /// <summary>
    /// Access function code reported for this page.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "SYSTEMOVERVIEW_ACCESS";
    }

    /// <summary>
    /// Writes every right as a boolean script variable, so client code can read each one without
    /// checking for undefined. Module rights use UserCanAccess, work-on-site and manual alarm
    /// rights use UserCanEdit, and communications and force-detector commands use UserCan against
    /// the CONTROLLER object type. All declarations are concatenated into one inline script,
    /// separated only by their semicolons.
    /// </summary>
    private void CreatePanelsFromUserRights()
    {
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        System.Text.StringBuilder js = new System.Text.StringBuilder();
        if(rights.UserCanAccess("TRAFFIC_CONTROL"))
        {
            js.Append("var rights_TRAFFIC_CONTROL = true;");
        }
        else
        {
            js.Append("var rights_TRAFFIC_CONTROL = false;");
        }

        if (rights.UserCanAccess("ALARMS_ACKNOWLEDGE"))
        {
            js.Append("var rights_ALARMS_ACKNOWLEDGE = true;");
        }
        else
        {
            js.Append("var rights_ALARMS_ACKNOWLEDGE = false;");
        }

        if (rights.UserCanAccess("CCTV"))
        {
            js.Append("var rights_CCTV = true;");
        }
        else
        {
            js.Append("var rights_CCTV = false;");
        }

        if (rights.UserCanAccess("VMS"))
        {
            js.Append("var rights_VMS = true;");
        }
        else
        {
            js.Append("var rights_VMS = false;");
        }

        if (rights.UserCanAccess("LPR"))
        {
            js.Append("var rights_LPR = true;");
        }
        else
        {
            js.Append("var rights_LPR = false;");
        }

        if (rights.UserCanAccess("STREETLIGHTS"))
        {
            js.Append("var rights_STREETLIGHTS = true;");
        }
        else
        {
            js.Append("var rights_STREETLIGHTS = false;");
        }

        if (rights.UserCanAccess("PARKINGS"))
        {
            js.Append("var rights_PARKINGS = true;");
        }
        else
        {
            js.Append("var rights_PARKINGS = false;");
        }

        if (rights.UserCanAccess("ENVIRONMENT"))
        {
            js.Append("var rights_ENVIRONMENT = true;");
        }
        else
        {
            js.Append("var rights_ENVIRONMENT = false;");
        }

        if (rights.UserCanAccess("AVL"))
        {
            js.Append("var rights_AVL = true;");
        }
        else
        {
            js.Append("var rights_AVL = false;");
        }

        if (rights.UserCanEdit("WORK_ON_SITE"))
        {
            js.Append("var rights_WORK_ON_SITE = true;");
        }
        else
        {
            js.Append("var rights_WORK_ON_SITE = false;");
        }

        if (rights.UserCanEdit("MANUAL_ALARMS"))
        {
            js.Append("var rights_MANUAL_ALARMS = true;");
        }
        else
        {
            js.Append("var rights_MANUAL_ALARMS = false;");
        }

        if (rights.UserCanEdit("ADD_MANUAL_ALARMS"))
        {
            js.Append("var rights_ADD_MANUAL_ALARMS = true;");
        }
        else
        {
            js.Append("var rights_ADD_MANUAL_ALARMS = false;");
        }

        if (rights.UserCanEdit("CLOSE_MANUAL_ALARMS"))
        {
            js.Append("var rights_CLOSE_MANUAL_ALARMS = true;");
        }
        else
        {
            js.Append("var rights_CLOSE_MANUAL_ALARMS = false;");
        }

        if (rights.UserCanAccess("ALARMS_BLOCKING"))
        {
            js.Append("var rights_ALARMS_BLOCKING = true;");
        }
        else
        {
            js.Append("var rights_ALARMS_BLOCKING = false;");
        }

        if (rights.UserCanAccess("EQUIPMENT_MANAGEMENT"))
        {
            js.Append("var rights_EQUIPMENT_MANAGEMENT = true;");
        }
        else
        {
            js.Append("var rights_EQUIPMENT_MANAGEMENT = false;");
        }

        if (rights.UserCanAccess("STATUSREPORT"))
        {
            js.Append("var rights_STATUSREPORT = true;");
        }
        else
        {
            js.Append("var rights_STATUSREPORT = false;");
        }

        // The VIDEO_WALL right is published as rights_VIDEO_LAYOUT_MANAGEMENT, so client code must
        // read it under that name.
        if (rights.UserCanAccess("VIDEO_WALL"))
        {
            js.Append("var rights_VIDEO_LAYOUT_MANAGEMENT = true;");
        }
        else
        {
            js.Append("var rights_VIDEO_LAYOUT_MANAGEMENT = false;");
        }

        // Checked against the CONTROLLER object type; the restart, stop and force-detector
        // commands use the same form.
        if (rights.UserCan("EXECUTE_COMMUNICATIONS_START", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            js.Append("var rights_EXECUTE_COMMUNICATIONS_START = true;");
        }
        else
        {
            js.Append("var rights_EXECUTE_COMMUNICATIONS_START = false;");
        }

        if (rights.UserCan("EXECUTE_COMMUNICATIONS_RESTART", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            js.Append("var rights_EXECUTE_COMMUNICATIONS_RESTART = true;");
        }
        else
        {
            js.Append("var rights_EXECUTE_COMMUNICATIONS_RESTART = false;");
        }

        if (rights.UserCan("EXECUTE_COMMUNICATIONS_STOP", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            js.Append("var rights_EXECUTE_COMMUNICATIONS_STOP = true;");
        }
        else
        {
            js.Append("var rights_EXECUTE_COMMUNICATIONS_STOP = false;");
        }

        if (rights.UserCanAccess("EXTERNALAPPLICATION"))
        {
            js.Append("var rights_EXTERNALAPPLICATION = true;");
        }
        else
        {
            js.Append("var rights_EXTERNALAPPLICATION = false;");
        }

        if (rights.UserCan("EXECUTE_FORCE_DETECTOR", OmniaUserRights.OBJECT_TYPE.CONTROLLER))
        {
            js.Append("var rights_EXECUTE_FORCE_DETECTOR = true;");
        }
        else
        {
            js.Append("var rights_EXECUTE_FORCE_DETECTOR = false;");
        }

        if (rights.UserCanAccess("VIDEO_STREAMING"))
        {
            js.Append("var rights_VIDEO_STREAMING = true;");
        }
        else
        {
            js.Append("var rights_VIDEO_STREAMING = false;");
        }

        ((OMNIA)this.Master).RegisterClientScriptResourceInHeader(js.ToString(), false);
    }

        /// <summary>
        /// Page method that is also called directly during PreRender. It returns the first column
        /// of the first row, which must be a boxed Int32 or the cast throws; a null or empty table
        /// gives -1.
        /// </summary>
        [System.Web.Services.WebMethod]
    public static int GetSystemAlarmTypeID()
    {
        WebDesktopApp.WS_Configuration.WS_Configuration cnf = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable result = cnf.GetSystemAlarmTypeID();

        int value = -1;
        if (result != null && result.Rows.Count > 0)
        {
            value = (Int32)result.Rows[0][0];
        }
        
        return value; 
    }

    /// <summary>
    /// Does the same lookup as GetSystemAlarmTypeID for one named object type, such as "Camera",
    /// returning -1 when nothing is found; it is private, so only PreRender uses it.
    /// </summary>
    private int GetSystemObjectAlarmTypeID(string objectName)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration cnf = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable result = cnf.GetSystemObjectAlarmTypeID(objectName);
        
        int value = -1;
        if (result != null && result.Rows.Count > 0)
        {
            value = (Int32)result.Rows[0][0];
        }
        
        return value;
    }

    /// <summary>
    /// Page method that closes an alarm through the status service for the user stored in the
    /// session under "currentUser", returning the service's result. If the session holds no such
    /// user, the cast yields null and reading _iUserID throws. The literal string "null" is passed
    /// as the last argument.
    /// </summary>
    [System.Web.Services.WebMethod()]
    public static bool CloseAlarm(int AlarmId, string ObjectType)
    {
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();
        WebDesktopApp.WS_Access.User CurrentUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
        return ws.SOCloseAlarm(AlarmId, ObjectType, CurrentUser._iUserID, "null");
    }
}

/*
 * Serves a report setup page and the static page methods its client script calls to read and save
 * report configurations. On first load the page sets a border layout, adds a client panel and
 * calls ReadNPRA, and PreRender then registers the client scripts. Each read method gets a
 * DataTable from a new WS_Configuration client and turns every row into an object[] whose column
 * order the client depends on. SaveReportConfiguration takes the edited data back as nested
 * dictionaries and arrays and repacks it in the same orders for one update call. Most methods
 * first check the RTD_PLUGIN_SETUP system right in the session and return an empty or false result
 * without it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using WebDesktopApp.WS_Configuration;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;

public partial class RTD : OMNIAPage
{
    /// <summary>
    /// The page access check uses the same function code that the page methods below check against
    /// the session rights.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "RTD_PLUGIN_SETUP";
    }

    /// <summary>
    /// The layout settings run on every request, but the panel and the ReadNPRA call happen only on
    /// the first GET. The Boolean result of ReadNPRA is not used.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // The handler is attached on each request because event subscriptions do not persist
        // between requests. The handler itself does nothing on postbacks.
        this.PreRender += new EventHandler(RTD_PreRender);

        //set the extjs version
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        // The center region must use a border layout without scrolling so that the client panel
        // added below can fill it.
        this.Layout.RenderAnyWay = true;
        //set layout of the center region to border layout.
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        // The component is added only when the page is not a postback, so a postback does not add
        // a second panel.
        if (!IsPostBack)
        {
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
            ReadNPRA();
        }
    }

    #region PreRender
    /// <summary>
    /// Registers the header scripts for the first render only. The PageMethodProxy script is
    /// registered together with the others because the client loads its grids through the static
    /// WebMethods in this class.
    /// </summary>
    void RTD_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = ((OMNIA)this.Master);
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            master.RegisterClientScriptResourceInHeader("Scripts/OmniaRadioSelectionModel.js?refresh=true");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=RTD.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
        }
    }
    #endregion

    /// <summary>
    /// Returns one six-element row per report: id, mail recipients as an array, data coverage, time
    /// resolution, description and free text. The client reads these fields by position.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetReports()
    {
        // When the right is missing, the method returns an empty array rather than throwing, so
        // the client just sees no reports.
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        WS_Configuration c = new WS_Configuration();
        DataTable table = c.GetRTDReports();
        ArrayList result = new ArrayList();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow datarow = table.Rows[i];
                object[] row = new object[6];
                row[0] = datarow["ReportID"];
                // Splits the stored recipient string on semicolons, so "x;y" becomes ["x","y"]. An
                // empty value gives an empty array. A DBNull value also gives an empty array,
                // because its ToString is empty.
                row[1] = (datarow["MailList"].ToString().Length > 0) ? datarow["MailList"].ToString().Split(new char[] { ';' }) : new object[0];
                row[2] = datarow["DataCoverage"];
                row[3] = datarow["TimeResolution"];
                row[4] = datarow["Description"];
                row[5] = datarow["Free_Text"];
                result.Add(row);
            }
        }
        // ToArray with typeof(object[]) builds a real object[][] whose elements are object[], so
        // the as cast succeeds instead of giving null.
        return result.ToArray(typeof(object[])) as object[][];

    }

    /// <summary>
    /// The 15 columns are in the same order that SaveReportConfiguration later rebuilds from the
    /// client's section records, so the two methods must change together.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetSectionsForReport(int reportid)
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        WS_Configuration c = new WS_Configuration();
        DataTable table = c.GetRTDSectionsForReport(reportid);
        ArrayList result = new ArrayList();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow datarow = table.Rows[i];
                object[] row = new object[15];
                row[0] = datarow["SectionID"];
                row[1] = datarow["NPRA_Number"];
                row[2] = datarow["MunicipalityInfo"];
                row[3] = datarow["Owner"];
                row[4] = datarow["PlaceName"];
                row[5] = datarow["RoadID"];
                row[6] = datarow["Coordinate"];
                row[7] = datarow["ComputerApplicationMaker"];
                row[8] = datarow["AdjInfo"];
                row[9] = datarow["Mot_Dir_Name"];
                row[10] = datarow["Med_Dir_Name"];
                row[11] = datarow["Mot_Dir_Descr"];
                row[12] = datarow["Med_Dir_Descr"];

                row[13] = datarow["Mot_Speed_Max"];
                row[14] = datarow["Med_Speed_Max"];
                result.Add(row);
            }
        }
        return result.ToArray(typeof(object[])) as object[][];
    }

    /// <summary>
    /// Builds the MOT rows for a report. GetMedsForReport builds rows with the same six-field
    /// layout, and SaveReportConfiguration reads them back.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetMotsForReport(int reportid)
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        WS_Configuration c = new WS_Configuration();
        DataTable table = c.GetRTDMotsForReport(reportid);
        ArrayList result = new ArrayList();

        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow datarow = table.Rows[i];

                // The label starts with ProgressID and adds each optional part that is not DBNull.
                // For example, ProgressID 12, MaintenanceCode "D12 ", DetectorType 3 and
                // ExternalCode "X " give "12 'D12' (3) - X".
                string description = datarow["ProgressID"].ToString();
                // The maintenance code is left out when it equals the ProgressID text, so the same
                // value is not shown twice.
                if (!(datarow["MaintenanceCode"] is DBNull) && datarow["MaintenanceCode"].ToString() != datarow["ProgressID"].ToString())
                    description += " '" + datarow["MaintenanceCode"].ToString().Trim() + "'";
                if (!(datarow["DetectorType"] is DBNull))
                    description += " (" + datarow["DetectorType"] + ")"; // type
                if (!(datarow["ExternalCode"] is DBNull))
                    description += " - " + datarow["ExternalCode"].ToString().Trim();
                string operation = "+";
                // The cast needs the column to hold a boxed int. The value -1 maps to "-" and any
                // other value maps to "+", which SaveReportConfiguration turns back into -1 or 1.
                if ((int)datarow["Operation"] == -1)
                    operation = "-";

                object[] row = new object[6];
                row[0] = datarow["SectionID"];
                row[1] = datarow["ProgressID"];
                row[2] = description;
                row[3] = datarow["ReportedName"];
                row[4] = operation;
                row[5] = datarow["ControllerID"];
                result.Add(row);
            }
        }
        return result.ToArray(typeof(object[])) as object[][];

    }

    /// <summary>
    /// Uses the same label and operation rules as GetMotsForReport, but reads GetRTDMedsForReport.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetMedsForReport(int reportid)
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        WS_Configuration c = new WS_Configuration();
        DataTable table = c.GetRTDMedsForReport(reportid);
        ArrayList result = new ArrayList();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow datarow = table.Rows[i];

                string description = datarow["ProgressID"].ToString();
                if (!(datarow["MaintenanceCode"] is DBNull) && datarow["MaintenanceCode"].ToString() != datarow["ProgressID"].ToString())
                    description += " '" + datarow["MaintenanceCode"].ToString().Trim() + "'";
                if (!(datarow["DetectorType"] is DBNull))
                    description += " (" + datarow["DetectorType"] + ")"; // type
                if (!(datarow["ExternalCode"] is DBNull))
                    description += " - " + datarow["ExternalCode"].ToString().Trim();
                string operation = "+";
                if ((int)datarow["Operation"] == -1)
                    operation = "-";

                object[] row = new object[6];
                row[0] = datarow["SectionID"];
                row[1] = datarow["ProgressID"];
                row[2] = description;
                row[3] = datarow["ReportedName"];
                row[4] = operation;
                row[5] = datarow["ControllerID"];
                result.Add(row);
            }
        }
        return result.ToArray(typeof(object[])) as object[][];

    }

    /// <summary>
    /// Turns null into an empty string and anything else into its ToString text. A DBNull value
    /// therefore also becomes an empty string.
    /// </summary>
    private static string NullToBlank(object obj)
    {
        if (obj == null)
            return "";
        else
            return obj.ToString();
    }

    #region GetTrafficControllers
    /// <summary>
    /// Identifies the user through the "currentUser" session object rather than through the rights
    /// check. The call fails if that session entry is missing.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static object[][] GetControllers()
    {
        WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];

        int iUserId = currentUser._iUserID;

        WS_Configuration c = new WS_Configuration();
        // Passes 0 as the second argument of GetControllersForUserAndArea. Each result row holds
        // the controller id and its description.
        DataTable table = c.GetControllersForUserAndArea(iUserId, 0);
        table.DefaultView.Sort = "Description ASC";
        ArrayList result = new ArrayList();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow datarow = table.Rows[i];
                object[] row = new object[2];
                row[0] = datarow["ControllerID"];
                row[1] = datarow["Description"];
                result.Add(row);
            }
        }
        return result.ToArray(typeof(object[])) as object[][];
    }
    #endregion


    [System.Web.Services.WebMethod(EnableSession = true)]
    public static object[][] GetSections()
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];

        WS_Configuration c = new WS_Configuration();
        DataTable table = c.GetSections();
        table.DefaultView.Sort = "Number ASC";
        ArrayList result = new ArrayList();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow datarow = table.Rows[i];
                // The column names here are lower case. DataRow lookup by name falls back to a
                // case-insensitive match, so "number" also finds a column named Number.
                object[] row = new object[5];
                row[0] = datarow["number"];
                row[1] = datarow["name"];
                row[2] = datarow["mot"];
                row[3] = datarow["med"];
                row[4] = datarow["roadtype"];
                result.Add(row);
            }
        }
        return result.ToArray(typeof(object[])) as object[][];
    }

    /// <summary>
    /// Builds the detector rows for one controller with the same label rule as the MOT and MED
    /// rows. Each row carries the requested controller id as its first field.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static object[][] GetDetectors(int controllerid)
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return new object[0][];
        WS_Configuration c = new WS_Configuration();
        DataTable table = c.GetDetectorsForController(controllerid);
        ArrayList result = new ArrayList();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow datarow = table.Rows[i];
                string description = datarow["ProgressID"].ToString();
                if (!(datarow["MaintenanceCode"] is DBNull) && datarow["MaintenanceCode"].ToString() != datarow["ProgressID"].ToString())
                    description += " '" + datarow["MaintenanceCode"].ToString().Trim() + "'";
                if (!(datarow["DetectorType"] is DBNull))
                    description += " (" + datarow["DetectorType"] + ")"; // type
                if (!(datarow["ExternalCode"] is DBNull))
                    description += " - " + datarow["ExternalCode"].ToString().Trim();
                object[] row = new object[3];
                row[0] = controllerid;
                row[1] = datarow["ProgressID"];
                row[2] = description;
                result.Add(row);
            }
        }
        return result.ToArray(typeof(object[])) as object[][];
    }



    /// <summary>
    /// Receives the client's JSON as dictionaries and object arrays. It rebuilds the report
    /// parameters, the recipients, the MOT and MED rows and the section rows, then saves them all
    /// in one service call.
    /// </summary>
    [System.Web.Services.WebMethod(EnableSession = true)]
    public static bool SaveReportConfiguration(int reportid, object reportconfig, object[] sections, object[] mots, object[] meds)
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return false;
        Dictionary<string, object> config = (Dictionary<string, object>)reportconfig;

        // The params array is read by position: description, data coverage, interval, resolution,
        // free text. A number that int.Parse cannot read throws before anything is saved.
        object[] parameters = (object[])config["params"];
        String description = (String)parameters[0];
        Int32 dataCoverage = int.Parse(parameters[1].ToString());
        Int32 interval = int.Parse(parameters[2].ToString());
        int resolution = int.Parse(parameters[3].ToString());
        string freeText = parameters[4].ToString();

        // Only the "mailbox" field of each recipient is kept, in the order the client sent them.
        object[] recipients = (object[])config["recipients"];
        ArrayList mailList = new ArrayList();
        for (int i = 0; i < recipients.Length; i++)
        {
            Dictionary<string, object> rec = (Dictionary<string, object>)(recipients)[i];
            mailList.Add(rec["mailbox"]);
        }

        //Sektion, SignalGroup od, som skickas till databasen
        WS_Configuration c = new WS_Configuration();
        ArrayList dwdata = new ArrayList();
        ArrayList controllerids = new ArrayList();
        for (int i = 0; i < mots.Length; i++)
        {
            Dictionary<string, object> mot = (Dictionary<string, object>)mots[i];

            // Each detector row has the layout sectionid, progressid, report name, detector type,
            // operation, controllerid. Type 1 marks a MOT row and type 2 marks a MED row.
            Int32 detectortype = 1;  // MOT

            Int32 operation = 1;
            if (mot["operation"].ToString() == "-")
                operation = -1;

            object[] reportrow = new object[] { mot["sectionid"], mot["progressid"], mot["motreportname"], detectortype, operation, mot["controllerid"] };
            dwdata.Add(reportrow);

            // Contains compares with Equals, so each controller id is listed once even when
            // several detectors use it.
            if (!controllerids.Contains(mot["controllerid"]))
                controllerids.Add(mot["controllerid"]);
        }

        for (int i = 0; i < meds.Length; i++)
        {
            Dictionary<string, object> med = (Dictionary<string, object>)meds[i];

            Int32 detectortype = 2;  // MED

            Int32 operation = 1;
            if (med["operation"].ToString() == "-")
                operation = -1;

            object[] reportrow = new object[] { med["sectionid"], med["progressid"], med["medreportname"], detectortype, operation, med["controllerid"] };
            dwdata.Add(reportrow);

            if (!controllerids.Contains(med["controllerid"]))
                controllerids.Add(med["controllerid"]);


        }

        ArrayList sectionList = new ArrayList();
        for (int i = 0; i < sections.Length; i++)
        {
            Dictionary<string, object> sect = (Dictionary<string, object>)sections[i];
            // The order must match the 15 columns that GetSectionsForReport returns.
            object[] s = new object[] { sect["sectionid"], sect["number"], sect["municipalityinfo"], sect["owner"], sect["placename"], sect["roadid"], sect["coordinate"],
                sect["computerapplicationmaker"], sect["adjinfo"], sect["motname"], sect["medname"], sect["motdescr"], 
                sect["meddescr"], sect["motspeedmax"], sect["medspeedmax"] };
            sectionList.Add(s);
        }

        // A false result is turned into an exception, so a normal return from this method is
        // always true.
        bool retval = c.UpdateRTDConfigurationForReport(reportid, description, dataCoverage, interval, resolution, freeText, sectionList.ToArray(), dwdata.ToArray(), controllerids.ToArray(), mailList.ToArray());
        if (!retval)
            throw new Exception("UpdateRTDConfigurationForReport failed!!!");
        return retval;

    }

    [System.Web.Services.WebMethod]
    public static bool InsertReport(string description)
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return false;
        WS_Configuration c = new WS_Configuration();
        // The new report gets the given description and fixed numeric values for the other
        // arguments. Its configuration is then edited through SaveReportConfiguration.
        return c.InsertRTDReport(description, 1440, 15, 1440);
    }

    [System.Web.Services.WebMethod]
    public static bool DeleteReport(int reportid)
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return false;
        WS_Configuration c = new WS_Configuration();
        return c.DeleteRTDReport(reportid);
    }

    /// <summary>
    /// Called from Page_Load on the first GET. It is not a WebMethod, so the client script cannot
    /// call it directly.
    /// </summary>
    public static bool ReadNPRA()
    {
        WS_Configuration c = new WS_Configuration();
        return c.ReadNPRAFile();
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static String GetComputerApplicationMaker()
    {
        if (!OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session).UserCan("RTD_PLUGIN_SETUP", OmniaUserRights.OBJECT_TYPE.SYSTEM)) return "";

        WS_Configuration c = new WS_Configuration();
        DataTable table = c.GetComputerAppMaker();
        String result = "";
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Each pass overwrites the result, so the last row's value is returned. An empty
                // or null table gives "".
                result = table.Rows[i]["value"].ToString();
            }
        }
        return result;
    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static string GetSystemTimeOffset()
    {
        // Only the whole-hour part of the offset is used, so +5:30 gives "GMT+5" and -3:30 gives
        // "GMT-3".
        int timeOffset = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Hours;
        string gmtOffset = "GMT";
        // A negative number's ToString already includes the minus sign, so only zero and positive
        // offsets need "+" added, for example "GMT+0" or "GMT+2".
        if (timeOffset < 0)
            gmtOffset += timeOffset.ToString();
        else
            gmtOffset += "+" + timeOffset.ToString();
        return gmtOffset;
    }
}

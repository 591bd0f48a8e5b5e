/*
 * Serves the setup page for Mastra reports. On the first request, Page_Load and its PreRender
 * handler build an ExtJS shell. After that, the page's script calls the static WebMethods to read
 * and change data. Each read method asks WS_Configuration for a DataTable and turns every row into
 * an object array with fixed positions, so callers depend on index order rather than column names.
 * SaveReportConfiguration works the other way: it unpacks dictionaries sent by the client into
 * positional arrays for a single update call. The session-enabled methods read the signed-in user
 * from Session["currentUser"].
 */
using System;
using System.Web;
using System.Web.UI;
using System.Security.Permissions;
using System.Collections;
using System.Web.Services;
using System.Collections.Generic;
using System.Data;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using CommonLibrary;
using WebDesktopApp.WS_Topology;

public partial class Mastra : OMNIAPage
{
    #region Page Life Cycle Events

    /// <summary>
    /// Gives the base page this page's function code; the export page returns a different one.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "MASTRA_PLUGIN_SETUP";
    }

   
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached here so that it runs later in the same request, after the layout
        // setup below.
        PreRender += new EventHandler(Mastra_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        Layout.RenderAnyWay = true;

        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

       

        if (!IsPostBack)
        {
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    private void Mastra_PreRender(object sender, EventArgs e)
    {
        // Header scripts are registered only on the first request, in the order listed.
        if (!IsPostBack)
        {
            OMNIA omnia = (OMNIA)this.Master;
            omnia.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            omnia.RegisterClientScriptResourceInHeader("Scripts/OmniaRadioSelectionModel.js?refresh=true");
            omnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=Mastra.js");
            omnia.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");            
        }
    }

    [WebMethod]
    public static object[][] GetReports()
    {
        // Returns one array per report: [ReportID, Description, FileName, mail list, DataCoverage,
        // TimeResolution, NoCountTimeout]. A null table gives an empty outer array, not null.
        WS_Configuration ws = new WS_Configuration();
        DataTable dt = ws.GetMastraReports();
        ArrayList resultArray = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                object[] tempArray = new object[7];

                tempArray[0] = row["ReportID"];
                tempArray[1] = row["Description"];
                tempArray[2] = row["FileName"];
                // MailList is split on ';', so "one;two" becomes ["one","two"]. An empty or DBNull
                // value (whose ToString is empty) becomes an empty array, and a trailing ';'
                // leaves an empty last entry.
                tempArray[3] = row["MailList"].ToString().Length > 0
                                   ? row["MailList"].ToString().Split(new[] { ';' })
                                   : new object[0];
                tempArray[4] = row["DataCoverage"];
                tempArray[5] = row["TimeResolution"];
                tempArray[6] = row["NoCountTimeout"];
                resultArray.Add(tempArray);
            }
        }
        // ToArray(typeof(object[])) builds a real object[][] that the cast accepts; the plain
        // ToArray() returns object[], and casting that to object[][] would throw.
        return (object[][])resultArray.ToArray(typeof(object[]));
    }

    [WebMethod]
    public static object[][] GetSitesForReport(int reportid)
    {
        // Returns [SiteID, ControllerID, ControllerDescription] for each site linked to the
        // report.
        WS_Configuration ws = new WS_Configuration();
        DataTable dt = ws.GetMastraSitesForReport(reportid);
        ArrayList resultArray = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                object[] tempArray = new object[3];

                tempArray[0] = row["SiteID"];
                tempArray[1] = row["ControllerID"];
                tempArray[2] = row["ControllerDescription"];
                resultArray.Add(tempArray);
            }
        }

        return (object[][])resultArray.ToArray(typeof(object[]));
    }

    [WebMethod]
    public static object[][] GetDetectorsForReport(int reportid)
    {
        // Returns [SiteID, ProgressID, label, ReportedName] per channel, with the label built
        // exactly as in GetDetectors.
        WS_Configuration ws = new WS_Configuration();
        DataTable dt = ws.GetMastraChannelsForReport(reportid);
        ArrayList resultArray = new ArrayList();
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];

                // The label starts from ProgressID and adds each optional part only when its
                // column is not DBNull. Example: ProgressID 3, MaintenanceCode " D3 ",
                // DetectorType Loop and ExternalCode "X1" give "3 'D3' (Loop) - X1".
                string description = row["ProgressID"].ToString();
                // A maintenance code equal to the ProgressID is left out because it would repeat
                // the number; the comparison uses the untrimmed value.
                if (!(row["MaintenanceCode"] is DBNull)
                    && (row["MaintenanceCode"].ToString() != row["ProgressID"].ToString()))
                {
                    description = description + " '" + row["MaintenanceCode"].ToString().Trim() + "'";
                }

                if (!(row["DetectorType"] is DBNull))
                {
                    description = description + " (" + row["DetectorType"] + ")";
                }

                if (!(row["ExternalCode"] is DBNull))
                {
                    description = description + " - " + row["ExternalCode"].ToString().Trim();
                }

                object[] tempArray = new object[4];
                tempArray[0] = row["SiteID"];
                tempArray[1] = row["ProgressID"];
                tempArray[2] = description;
                tempArray[3] = row["ReportedName"];

                resultArray.Add(tempArray);
            }
        }
        return (object[][])resultArray.ToArray(typeof(object[]));
    }

    static string NullToBlank(object obj)
    {
        if (obj == null)
            return "";

        return obj.ToString();
    }

    [WebMethod(EnableSession = true)]
    public static object[][] GetControllers()
    {
        // Lists the controllers returned for the current user, sorted by Description;
        // Session["currentUser"] must hold a User.
        User user = (User)HttpContext.Current.Session["currentUser"];
        WS_Configuration ws = new WS_Configuration();
        DataTable dt = ws.GetControllersForUserAndArea(user._iUserID, 0);
        dt.DefaultView.Sort = "Description ASC";
        ArrayList resultArray = new ArrayList();
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows are read through DefaultView rather than dt.Rows, so the Description sort
                // set above decides the output order.
                DataRow row = dt.DefaultView[i].Row;
                object[] tempArray = new object[2];

                tempArray[0] = row["ControllerID"];
                tempArray[1] = row["Description"];
                resultArray.Add(tempArray);
            }
        }

        return (object[][])resultArray.ToArray(typeof(object[]));
    }

    [WebMethod(EnableSession = true)]
    public static object[][] GetDetectors(int controllerid)
    {
        // Returns [controllerid, ProgressID, label] for each detector of the controller; the first
        // element repeats the argument rather than reading a column.
        WS_Configuration ws = new WS_Configuration();
        DataTable dt = ws.GetDetectorsForController(controllerid);
        ArrayList resultArray = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];

                string description = row["ProgressID"].ToString();
                if (!(row["MaintenanceCode"] is DBNull)
                    && (row["MaintenanceCode"].ToString() != row["ProgressID"].ToString()))
                {
                    description = description + " '" + row["MaintenanceCode"].ToString().Trim() + "'";
                }

                if (!(row["DetectorType"] is DBNull))
                {
                    description = description + " (" + row["DetectorType"] + ")";
                }

                if (!(row["ExternalCode"] is DBNull))
                {
                    description = description + " - " + row["ExternalCode"].ToString().Trim();
                }

                object[] tempArray = new object[3];
                tempArray[0] = controllerid;
                tempArray[1] = row["ProgressID"];
                tempArray[2] = description;
                resultArray.Add(tempArray);
            }
        }

        return (object[][])resultArray.ToArray(typeof(object[]));
    }

    [WebMethod(EnableSession = true)]
    public static bool SaveReportConfiguration(int reportid, object reportconfig, object[] sites, object[] detectors)
    {
        // The casts expect reportconfig as a dictionary with "params" = [filename, description,
        // coverage, resolution, timeout] and "recipients" = objects with "mailbox", sites as
        // objects with siteid/controllerid, and detectors as objects with
        // siteid/progressid/reportname.
        Dictionary<string, object> reportConfig = (Dictionary<string, object>)reportconfig;

        //Report params
        object[] param = (object[])reportConfig["params"];
        string filename = (string)param[0];
        string description = (string)param[1];
        // Numbers go through ToString and int.Parse, so a JSON number and a numeric string both
        // work; non-numeric text throws FormatException.
        int dataCoverage = int.Parse(param[2].ToString());
        int resolution = int.Parse(param[3].ToString());
        int timeout = int.Parse(param[4].ToString());

        //Recipient mail addresses
        object[] recipients = (object[])reportConfig["recipients"];
        ArrayList recipientsArray = new ArrayList();
        for (int i = 0; i < recipients.Length; i++)
        {
            Dictionary<string, object> recipient = (Dictionary<string, object>)recipients[i];
            recipientsArray.Add(recipient["mailbox"]);
        }

        WS_Configuration ws_conf = new WS_Configuration();

        //Detectors
        ArrayList detArray = new ArrayList();
        for (int i = 0; i < detectors.Length; i++)
        {
            Dictionary<string, object> det = (Dictionary<string, object>)detectors[i];
            // Each detector becomes [siteid, progressid, reportname]; this is the order the update
            // call receives.
            object[] tempDetArray = new object[3] { det["siteid"], det["progressid"], det["reportname"] };
            detArray.Add(tempDetArray);
        }

        //Sites (controllers)
        ArrayList sitesArray = new ArrayList();
        for (int i = 0; i < sites.Length; i++)
        {
            Dictionary<string, object> site = (Dictionary<string, object>)sites[i];
            object[] tempSiteArray = new object[2] { site["siteid"], site["controllerid"] };
            sitesArray.Add(tempSiteArray);
        }

        // Report fields, sites, detectors and recipients all travel in one service call.
        bool ret = ws_conf.UpdateMastraConfigurationForReport(reportid, filename, description, dataCoverage, resolution, timeout,
                                                      sitesArray.ToArray(), detArray.ToArray(),
                                                      recipientsArray.ToArray());
        // A false result is turned into an exception so that the page-method call reports an error
        // to the client. As a result, a normal return is always true.
        if (!ret)
            throw new Exception("UpdateMastraConfigurationForReport failed!!!");

        return ret;
    }

   

    [WebMethod]
    public static bool InsertReport(string description)
    {
        WS_Configuration ws = new WS_Configuration();
        // A new report gets the caller's description plus a fixed file-name pattern and fixed
        // numeric defaults; SaveReportConfiguration can change them later.
        return ws.InsertMastraReport(description, "Omnia<yyMMdd>.mastra", 1440, 15, 1440);
    }

    [WebMethod]
    public static bool DeleteReport(int reportid)
    {
        WS_Configuration ws = new WS_Configuration();
        // Passes the service result straight back.
        return ws.DeleteMastraReport(reportid);
    }    
    #endregion
}

/*
 * Sets up the event overview page and serves its event data as JSON. On the first GET, Page_Load
 * sets up the master layout and subscribes a PreRender handler. That handler writes JavaScript
 * globals into the page header: a module flag, the video-streaming right and an optional map
 * centre and radius taken from the query string. It then registers the configuration, the style
 * sheet and the client script files in a fixed order. GetEvents is a static web method that loads
 * the session user's active events, turns each DataTable row into a dynamic object with short keys
 * plus one "ex" key per extended status column, and serializes the list. GetStatusString turns
 * status IDs into localized text for it.
 */
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Schema;
using System.Xml.Serialization;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Status;

public partial class EventOverview : OMNIAPage
{

    #region Events

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The handler is attached on every request, postbacks included. It checks IsPostBack
        // itself, so its work runs only on the first GET. Each request gets a new page instance,
        // so the handler is never attached twice.
        PreRender += EventOverview_PreRender;
        Master.FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        Layout.is4Layout = true;
        WS_Configuration _WS_Configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
        if (!IsPostBack)
        {
            // The layout properties are set only on the first GET. A postback leaves the center
            // region and its component as they were configured on that initial load.
            Layout.RenderAnyWay = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        }
    }

    private void EventOverview_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The rights are read from the session once, here. The flags written below become
            // JavaScript globals in the page header.
            OMNIA master = (OMNIA)Master; OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session); StringBuilder sb = new StringBuilder();
            WebDesktopApp.WS_Configuration.WS_Configuration configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // The system parameter value is pasted straight into the script as a JavaScript
            // expression. "0" is passed as the value to use when the parameter is absent.
            sb.Append("var sisisumoduleactive = " + configuration.GetParameterValueFromSystemParameters("IsISUModuleActive", "0") + ";");
            if (rights.UserCanAccess("VIDEO_STREAMING"))
            {
                sb.Append("var rights_VIDEO_STREAMING = true;");
            }
            else
            {
                sb.Append("var rights_VIDEO_STREAMING = false;");
            }
            // The coordinates are parsed only when both "object" and "id" are in the query string.
            // Each of centerX, centerY and radiusByArcLength is emitted on its own, so one that is
            // missing or unparsable leaves its variable undeclared. For example,
            // "?object=a&id=1&centerX=10.5" emits only "var centerX = 10.5;".
            if (Request.QueryString["object"] != null && Request.QueryString["id"] != null)
            {
                double centerX;
                // TryParse tries the invariant culture first and then the server culture, and the
                // output uses the invariant culture so JavaScript always gets a dot decimal. For
                // example, "12,5" under an Italian culture parses to 12.5 and is written as 12.5.
                bool success = double.TryParse(Request.QueryString["centerX"], NumberStyles.Float, CultureInfo.InvariantCulture, out centerX) || double.TryParse(Request.QueryString["centerX"], out centerX);
                if (success == true)
                {
                    sb.Append("var centerX = " + centerX.ToString(CultureInfo.InvariantCulture) + ";");
                }
                double centerY;
                success = double.TryParse(Request.QueryString["centerY"], NumberStyles.Float, CultureInfo.InvariantCulture, out centerY) || double.TryParse(Request.QueryString["centerY"], out centerY);
                if (success == true)
                {
                    sb.Append("var centerY = " + centerY.ToString(CultureInfo.InvariantCulture) + ";");
                }
                double radius;
                // The query parameter radiusByArcLength is published to the client under the
                // variable name radiusMeters.
                success = double.TryParse(Request.QueryString["radiusByArcLength"], NumberStyles.Float, CultureInfo.InvariantCulture, out radius) || double.TryParse(Request.QueryString["radiusByArcLength"], out radius);
                if (success == true)
                {
                    sb.Append("var radiusMeters = " + radius.ToString(CultureInfo.InvariantCulture) + ";");
                }
            }
            // The inline globals are registered before every other header script in this method.
            // Calls that pass script text give false as the second argument, while calls that pass
            // a file path leave it out.
            master.RegisterClientScriptResourceInHeader(sb.ToString(), false);
            master.RegisterClientScriptResourceInHeader(EventUtils.GetConfig(), false);
            master.RegisterClientStyleResourceInHeader("Css/eventconfigurator.css");
            master.RegisterClientScriptResourceInHeader("Frontend/2/js/functions.js");
            // The request sets async to false, so the browser waits for the severity colours
            // before it goes on, and colorClassSeverity is filled when the call returns. If the
            // request fails, the failure callback does nothing and colorClassSeverity stays null.
            master.RegisterClientScriptResourceInHeader(@"
                    var colorClassSeverity = null;

                   function getClassSeverity()
			{
				var classSeverity = '';
				var url = './EventManagerHandler.ashx?request=colorseverity';
				Ext.Ajax.request({

				method: 'POST',
            url: url,
            params: { },
            async: false,
            success: function(response) {
				classSeverity = Ext.util.JSON.decode(response.responseText);
				colorClassSeverity = classSeverity;
			},
            failure: function(response) {

			},
        })
}
getClassSeverity();
                ", false);
            // The remaining files load in the order listed. The i18n and shared scripts come
            // before EventOverview.js, which is registered last.
            master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/grid/Printer.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventConfigurator.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=UserAssignment.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=i18nEventOverview.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowTorranix.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=EventManagement.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=EventOverview.js");
        }
    }

    /// <summary>
    /// Overrides the base page hook and returns the access function code tied to this page.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "EVENT_OVERVIEW_ACCESS";
    }
    #endregion
    /// <summary>
    /// Json.NET serializes this as {"total": n, "data": [...]}. When there are no events it stays
    /// at total 0 with an empty data list.
    /// </summary>
    public class EventList
    {

        private int _rowCount;
        public int total
        {
            set
            {
                _rowCount = value;
            }
            get
            {
                return _rowCount;
            }
        }

        /// <summary>
        /// This is a public field, not a property, and Json.NET still serializes it. Each item is
        /// an ExpandoObject, which is written out as a JSON object with one key per member added.
        /// </summary>
        public List<dynamic> data = new List<dynamic>();
    }

    #region WebMethods

    [System.Web.Services.WebMethod()]
    public static string GetEvents()
    {
        EventList events = new EventList();
        WS_Configuration _WS_Configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // Each extended column row maps its EventStatusExtColumnID to an object holding the column
        // name and its parameter type ID (tid). The tid later decides how ColumnValue is
        // converted.
        DataTable eventStatusExtColumnsDataTable = _WS_Configuration.GetExtendedStatusColumns();

        Dictionary<int, dynamic> extColumnsIdentification = new Dictionary<int, dynamic>();

        if (eventStatusExtColumnsDataTable != null && eventStatusExtColumnsDataTable.Rows.Count > 0)
        {
            for (int i = 0; i < eventStatusExtColumnsDataTable.Rows.Count; i++)
            {
                DataRow dr = eventStatusExtColumnsDataTable.Rows[i];

                string columnName = dr["ColumnName"].ToString();
                // The ID columns are cast directly, so a DBNull there throws InvalidCastException.
                // Dictionary.Add throws ArgumentException if the same EventStatusExtColumnID
                // appears twice.
                int eventStatusExtColumnID = (int)dr["EventStatusExtColumnID"];
                int idParameterType = (int)dr["ParameterTypeID"];
                dynamic parameters = new ExpandoObject();
                parameters.colName = columnName;
                parameters.tid = idParameterType;
                extColumnsIdentification.Add(eventStatusExtColumnID, parameters);
            }
        }

        // If the session has no "currentUser", reading _iUserID throws a NullReferenceException.
        WebDesktopApp.WS_Access.User session = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
        WS_Status2 _WS_Status = new WS_Status2();
        DataTable dt = _WS_Status.GetActiveEvents(session._iUserID);

        if (dt != null && dt.Rows.Count > 0)
        {
            List<dynamic> eventList = new List<dynamic>();

            foreach (DataRow dr in dt.Rows)
            {

                // The members added to this ExpandoObject become the JSON keys the client reads,
                // such as evtid, source, code and desc. Most nullable columns map DBNull to null.
                dynamic e = new ExpandoObject();
                e.evtid = (int)dr["EventID"];
                if (dr["Source"] != DBNull.Value)
                {
                    e.source = (string)dr["Source"];
                }
                else
                {
                    e.source = null;
                }

                if (dr["ExternalCode"] != DBNull.Value)
                {
                    e.code = (string)dr["ExternalCode"];
                }
                else
                {
                    e.code = null;
                }

                if (dr["TypeName"] != DBNull.Value)
                {
                    e.type = (string)dr["TypeName"];
                }
                else
                {
                    e.type = null;
                }

                if (dr["Description"] != DBNull.Value)
                {
                    e.desc = (string)dr["Description"];
                }
                else
                {
                    e.desc = null;
                }

                DateTime? eventTime = null;
                if (dr["EventTime"] != DBNull.Value)
                {
                    // ToUniversalTime treats a DateTime of Unspecified kind, as DataTable values
                    // usually are, as server local time. On a server at UTC+1, 10:00 becomes 09:00
                    // UTC.
                    eventTime = ((DateTime)dr["EventTime"]).ToUniversalTime();
                }
                e.etime = eventTime;
                // status holds the localized text for EventStatusID, and statusid below holds the
                // numeric value. Here EventStatusID is cast without a DBNull check.
                e.status = GetStatusString((int)dr["EventStatusID"]);
                DateTime? statusTime = null;
                if (dr["StatusTime"] != DBNull.Value)
                {
                    statusTime = ((DateTime)dr["StatusTime"]).ToUniversalTime();
                }
                e.stime = statusTime;
                if (dr["Username"] != DBNull.Value)
                {
                    e.user = (string)dr["Username"];
                }
                else
                {
                    e.user = null;
                }

                if (dr["Note"] != DBNull.Value)
                {
                    e.note = (string)dr["Note"];
                }
                else
                {
                    e.note = null;
                }

                if (dr["GartatroEventInstanceID"] != DBNull.Value)
                {
                    e.mid = (int)dr["GartatroEventInstanceID"];
                }
                else
                {
                    e.mid = null;
                }

                if (dr["GartatroEventCode"] != DBNull.Value)
                {
                    e.mcode = (string)dr["GartatroEventCode"];
                }
                else
                {
                    e.mcode = null;
                }

                if (dr["WGS84Latitude"] != DBNull.Value)
                {
                    e.lat = (double)dr["WGS84Latitude"];
                }
                else
                {
                    e.lat = null;
                }

                if (dr["WGS84Longitude"] != DBNull.Value)
                {
                    e.lon = (double)dr["WGS84Longitude"];
                }
                else
                {
                    e.lon = null;
                }

                if (dr["EventStatusExtendedID"] != DBNull.Value)
                {
                    e.stexid = (int)dr["EventStatusExtendedID"];
                }
                else
                {
                    e.stexid = null;
                }

                if (dr["EventStatusID"] != DBNull.Value)
                {
                    e.statusid = (int)dr["EventStatusID"];
                }
                else
                {
                    e.statusid = null;
                }

                if (dr["EventTypeID"] != DBNull.Value)
                {
                    e.typeid = (int)dr["EventTypeID"];
                }
                else
                {
                    e.typeid = null;
                }

                if (dr["AlarmInstanceID"] != DBNull.Value)
                {
                    e.alminstid = (int)dr["AlarmInstanceID"];
                }
                else
                {
                    e.alminstid = null;
                }

                // HasVideo is read as a plain int with no DBNull check, so a null in that column
                // throws.
                e.hasvideo = (int)dr["HasVideo"];

                if (dr["VideoExtCode"] != DBNull.Value)
                {
                    e.videoextcode = dr["VideoExtCode"].ToString();
                }
                else
                {
                    // Unlike the other fields, the two video fields fall back to an empty string
                    // rather than null.
                    e.videoextcode = string.Empty;
                }

                if (dr["VideoBaseUrl"] != DBNull.Value)
                {
                    e.videobaseurl = dr["VideoBaseUrl"].ToString();
                }
                else
                {
                    e.videobaseurl = string.Empty;
                }

                int? extParameterId = null;
                if (dr["EventStatusExtColumnID"] != DBNull.Value)
                {
                    extParameterId = (int)dr["EventStatusExtColumnID"];
                }
                // Casting the ExpandoObject to a dictionary lets the code add keys built at
                // runtime, such as "ex12".
                IDictionary<string, object> extRow = (IDictionary<string, object>)e;

                // Every event gets a key for every extended column, so all rows share the same set
                // of keys. Only the column whose ID matches this row's EventStatusExtColumnID gets
                // a value. For example, with extended columns 4 and 7 and a row whose ID is 7, the
                // row gets ex4 = null and ex7 = ColumnValue.
                foreach (KeyValuePair<int, dynamic> item in extColumnsIdentification)
                {
                    string colKey = "ex" + item.Key;
                    if (extParameterId.HasValue && item.Key == extParameterId)
                    {
                        // The tid decides the conversion: 1 becomes an int, 2 a bool parsed from
                        // the text, 3 a UTC DateTime, and anything else a string. A DBNull
                        // ColumnValue makes the casts throw. Boolean.Parse accepts only "true" or
                        // "false" in any case, so text like "1" throws FormatException.
                        switch ((int)(item.Value.tid))
                        {
                            case 1:
                                extRow[colKey] = (int)dr["ColumnValue"];
                                break;

                            case 2:
                                extRow[colKey] = Boolean.Parse(dr["ColumnValue"].ToString());
                                break;

                            case 3:
                                extRow[colKey] = ((DateTime)dr["ColumnValue"]).ToUniversalTime();
                                break;

                            default:
                                extRow[colKey] = (string)dr["ColumnValue"];
                                break;
                        }
                    }
                    else
                    {
                        extRow[colKey] = null;
                    }
                }
                eventList.Add(e);
            }

            // total and data are replaced only when at least one event was built. Otherwise the
            // defaults from EventList are serialized.
            if (eventList != null && eventList.Count > 0)
            {
                events.total = eventList.Count;
                events.data = eventList.ToList();
            }
        }

        return JsonConvert.SerializeObject(events);
    }

    /// <summary>
    /// Maps status IDs 1 to 7 to keys of the "EventReport" global resources, so 5 returns the
    /// localized "Active" text. Any other ID returns an empty string. If a resource key is missing,
    /// GetGlobalResourceObject returns null and ToString throws.
    /// </summary>
    private static string GetStatusString(int status)
    {
        switch (status)
        {
            case 1:
                {
                    return HttpContext.GetGlobalResourceObject("EventReport", "New").ToString();
                }

            case 2:
                {
                    return HttpContext.GetGlobalResourceObject("EventReport", "Closed").ToString();
                }

            case 3:
                {
                    return HttpContext.GetGlobalResourceObject("EventReport", "Expired").ToString();
                }

            case 4:
                {
                    return HttpContext.GetGlobalResourceObject("EventReport", "Rejected").ToString();
                }

            case 5:
                {
                    return HttpContext.GetGlobalResourceObject("EventReport", "Active").ToString();
                }

            case 6:
                {
                    return HttpContext.GetGlobalResourceObject("EventReport", "Solved").ToString();
                }

            case 7:
                {
                    return HttpContext.GetGlobalResourceObject("EventReport", "Reopened").ToString();
                }

            default:
                {
                    return "";
                }
        }
    }




    #endregion

}

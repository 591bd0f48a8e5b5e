/*
 * Serves a log search page whose grid is built in client script. On the first load, Page_Load
 * writes the controller list and an optional from/to range from the request into header variables,
 * and PreRender adds the script files. The grid gets its rows through the static GetLogs page
 * method. GetLogs turns the client's filter list into a filter expression, parses the date bounds,
 * checks the sort field and direction, and asks the WS_Search service for the total count and one
 * page of recording sessions. Column names from the client are used only when isSafeIdentifier
 * accepts them, and list values only when isNumber does.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_Search;
using System.Collections.Generic;

public class LogSearch : OMNIAPage 
{
    protected void Page_Load(object sender, System.EventArgs e)
    {
        this.PreRender += new EventHandler(LogSearch_PreRender);

        OMNIA myMaster = (OMNIA)Master;
        myMaster.FrameWorkVersion = OMNIA.ExtJSVersion.v341;
          
        //Page Layout
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {

            String clientScript = "";
            // The Request indexer looks for controllers in the query string, form, cookies and
            // server variables, in that order.
            clientScript += "var controllers = '" + HttpUtility.JavaScriptStringEncode(Request["controllers"]) + "';";
            String sFrom = Request.QueryString["from"];
            String sTo = Request.QueryString["to"];

            // Both bounds must be present; if either one is missing, both client variables are set
            // to null.
            if (sFrom != null && sTo != null)
            {
                String dateScript = @"
					var _sDateFrom = '" + HttpUtility.JavaScriptStringEncode(sFrom) + @"';
					var _sDateTo = '" + HttpUtility.JavaScriptStringEncode(sTo) + @"';";


                clientScript += dateScript;
            }
            else
            {
                String dateScript = @"
					var _sDateFrom = null;
					var _sDateTo = null;";

                clientScript += dateScript;
            }

            myMaster.RegisterClientScriptResourceInHeader(clientScript, false);

            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "LOG_LIBRARY_ACCESS";
    }

    private void LogSearch_PreRender(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA myMaster = (OMNIA)Master;

            // register script files in header if the page is first access, not the async post back
            myMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            myMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            myMaster.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
            myMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nLogSearch.js");
            myMaster.RegisterClientScriptResourceInHeader("Scripts/LogSearch.js?refresh");
        }
    }

    #region Helper
    /// <summary>
    /// True only for a non-empty name made of letters, digits and underscores, so spaces, quotes,
    /// dots and brackets are refused before a name is placed into a filter or sort expression.
    /// </summary>
    private static bool isSafeIdentifier(string sName)
    {
        return !String.IsNullOrEmpty(sName) && sName.All(ch => Char.IsLetterOrDigit(ch) || ch == '_');
    }

    /// <summary>
    /// Accepts invariant-culture numbers with a sign, a decimal point and an exponent, such as
    /// -1.5e3; 1,5 fails because thousands separators are not part of NumberStyles.Float.
    /// </summary>
    private static bool isNumber(string sValue)
    {
        decimal number;
        return Decimal.TryParse(sValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
    }

    /// <summary>
    /// Each filter is a pair of key and settings; the settings carry type and value, plus columName
    /// for the omnia type. The result starts as (0 = 0) so that every clause can be appended with
    /// AND. A filter with another type, or with a name that fails isSafeIdentifier, adds nothing.
    /// </summary>
    private static string buildTextFiltert(object[][] filters)
    {
        //Filterpanels
        string sTextFilter = "(0 = 0)";
        for (int i = 0; i < filters.Length; i++)
        {
            object[] filterVal = filters[i];

            string sKey = filterVal[0].ToString();
            Dictionary<string, object> fVal = (Dictionary<string, object>)filterVal[1];
            string sType = fVal["type"].ToString();

            if (sType.Equals("string"))
            {
                string sVal = fVal["value"].ToString();

                if (!isSafeIdentifier(sKey))
                    continue;
                // Single quotes are doubled so the value stays inside the LIKE literal.
                string sSqlVal = sVal.Replace("'", "''");

                if (sKey.Equals("LogDescription"))
                {
                    // GetLogs shows logs without a description using this same resource text, so
                    // when the typed text is part of it, rows with a null description match as
                    // well.
                    if (HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString().Contains(sVal))
                        sTextFilter += " AND (" + sKey + " LIKE '%" + sSqlVal + "%' OR " + sKey + " IS NULL)";
                    else
                        sTextFilter += " AND " + sKey + " LIKE '%" + sSqlVal + "%'";
                }
                else
                    sTextFilter += " AND " + sKey + " LIKE '%" + sSqlVal + "%'";

            }
            else if (sType.Equals("omnia"))
            {
                string sVal = fVal["columName"].ToString();

                if (!isSafeIdentifier(sVal))
                    continue;

                object[] valArray = (object[])fVal["value"];
                // With several values, empty strings ask for NULL, numbers go into the IN list and
                // any other text is dropped. Example: 3, empty, 7 on column Col gives AND (Col IN
                // (3, 7) OR Col IS NULL).
                if (valArray.Length > 1)
                {
                    Boolean nullFilter = false;
                    List<string> values = new List<string>();
                    for (int j = 0; j < valArray.Length; j++)
                    {
                        string temp = valArray[j].ToString();
                        if (temp != "")
                        {
                            if (isNumber(temp))
                                values.Add(temp);
                        }
                        else
                        {
                            nullFilter = true;
                        }
                    }
                    string stringVal = String.Join(", ", values.ToArray());
                    if (nullFilter)
                    {
                        if (values.Count > 0)
                            sTextFilter += " AND (" + sVal + " IN (" + stringVal + ") OR " + sVal + " IS NULL)";
                        else
                            sTextFilter += " AND " + sVal + " IS NULL";
                    }
                    else
                    {
                        sTextFilter += " AND " + sVal + " IN (" + stringVal + ")";
                    }
                }
                else
                {
                    // With a single value, a number gives an equality test, an empty string gives
                    // IS NULL, and anything else adds nothing.
                    string val = valArray[0].ToString();
                    if (val != "")
                    {
                        if (isNumber(val))
                            sTextFilter += " AND " + sVal + " = " + val;
                    }
                    else
                    {
                        sTextFilter += " AND " + sVal + " IS NULL";
                    }
                }
            }
        }
        return sTextFilter;
    }

    /// <summary>
    /// Expects month/day/year, a space, then hour:minute; seconds are set to 0 and any further time
    /// parts are ignored. Any parse or range failure returns null, so that bound is left out of the
    /// search.
    /// </summary>
    private static DateTime? getDate(string sDate)
    {
        int iYear, iMonth, iDay, iHour, iMinute;
        iMinute = 0;

        DateTime? resVal = null;
        try
        {
            //parse date
            string[] dateTime = sDate.Split(' ');

            string[] date = dateTime[0].Split('/');
            string[] time = dateTime[1].Split(':');

            iYear = Convert.ToInt32(date[2]);
            iMonth = Convert.ToInt32(date[0]);
            iDay = Convert.ToInt32(date[1]);

            iHour = Convert.ToInt32(time[0]);
            iMinute = Convert.ToInt32(time[1]);

            resVal = new DateTime(iYear, iMonth, iDay, iHour, iMinute, 0);
        }
        catch
        {
            resVal = null;
        }

        return resVal;
    }
    #endregion

    #region WebMethods
    /// <summary>
    /// Called by the client grid; PageNumber arrives as a row offset and is turned into a page
    /// number below.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static LogList GetLogs(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        LogList logList = new LogList();

        WS_Search ws = new WS_Search();

        int? searchArea = null;
        if (!String.IsNullOrEmpty(sArea))
        {
            // A non-numeric sArea is swallowed and searchArea stays null.
            try
            {
                searchArea = int.Parse(sArea);
            }
            catch
            { }
        }
        
        //Building textbox filter as string
        string sTextFilter = null;
        // Without filters, sTextFilter stays null instead of becoming (0 = 0).
        if (filters != null) 
        {
            sTextFilter = buildTextFiltert(filters);
        }

        //parse date strings
        DateTime? dateFrom = null;
        DateTime? dateTo = null;
        if (sFrom != null && sFrom.Length > 0)
        {
            dateFrom = getDate(sFrom);
        }

        if (sTo != null && sTo.Length > 0)
        {
            dateTo = getDate(sTo);
        }         


        //create sort
        if (Direction == "")
        {
            Direction = "ASC";
        }

        string sDirection = Direction.ToUpper();
        if (sDirection != "ASC" && sDirection != "DESC")
            sDirection = "ASC";

        // An empty or refused sort field falls back to StartTime with no direction.
        string sSortExpression = null;
        if (SortField != "" && isSafeIdentifier(SortField))
        {
            sSortExpression = SortField + " " + sDirection;
        }
        else
            sSortExpression = "StartTime";
       

        logList.RowCount = ws.RecordingSessionsCount(searchArea, sTextFilter, dateFrom, dateTo);

        // The service takes a 1-based page number: offset 40 with 20 rows per page gives 40 / 20 +
        // 1 = 3.
        DataTable groups = ws.GetRecordingSessions(PageNumber / MaximumRows + 1, MaximumRows, sTextFilter, sSortExpression, searchArea, dateFrom, dateTo);

        if(groups != null)
        {
            for (int i = 0; i < groups.Rows.Count; i++)
            {
                DataRow rows = groups.Rows[i];

                String logsDescription = HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString();
                if ((rows["LogDescription"] != System.DBNull.Value))
                {
                    logsDescription = rows["LogDescription"].ToString();
                }

                // ID is the row's position within this page, not a database key; a null EndTime
                // stays null, and a null LogDescription is shown as the resource default text.
                Log log = new Log()
                {
                    ID = i.ToString(),
                    LogNumber = rows["LogID"].ToString(),
                    ControllerID = rows["ControllerID"].ToString(),
                    ExternalCode = rows["ExternalCode"].ToString(),
                    ControllerDescription = rows["ControllerDescription"].ToString(),
                    LogDescription = logsDescription,
                    ScheduleID = rows["ScheduleID"].ToString(),
                    ScheduleDescription = rows["ScheduleDescription"].ToString(),
                    StartTime = (DateTime)rows["StartTime"],
                    EndTime = (rows["EndTime"] != System.DBNull.Value) ? (DateTime?)rows["EndTime"] : (DateTime?)null
                };

                logList.lstLogs.Add(log);
            }
        }
        return logList;
       
    }
    #endregion
}

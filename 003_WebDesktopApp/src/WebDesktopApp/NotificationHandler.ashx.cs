/*
 * Serves the notification report for one HTTP request, either as one JSON page of rows or as an
 * Excel export. ProcessRequest reads the query parameters, turns the client's JSON filter and
 * sorter lists into SQL-style condition text and a comma-separated sort list through
 * GetFilterConditions and GetSortConditions, and passes them with the paging values to
 * WS_LogManager. On the JSON path each DataRow is copied into an NData item with its dates shifted
 * to UTC, and the items are wrapped with a total count from a second query. On the export path,
 * EventType codes are first replaced by localized resource text and the table is handed to
 * DataExport. Column names in filters and sorters come only from translateToValidPropertyValue,
 * and filter operators must match OperatorPattern.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace WebDesktopApp
{
  /// <summary>
  /// Returns the notification report as JSON or exports it to Excel
  /// </summary>
  public class NotificationHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
  {
    HttpContext _context;

    /// <summary>
    /// Accepts zero to two characters from &lt; &gt; = !, or LIKE / NOT LIKE in any case, with
    /// optional spaces around them. The empty string also matches because of {0,2}. A filter whose
    /// operator fails this test is dropped entirely.
    /// </summary>
    private static readonly Regex OperatorPattern = new Regex("^ *(?:[<>=!]{0,2}|(?:NOT +)?LIKE) *$", RegexOptions.IgnoreCase);

    /// <summary>
    /// False makes ASP.NET create a new handler per request, so the per-request _context field is
    /// never shared between requests.
    /// </summary>
    public bool IsReusable
    {
      get
      {
        return false;
      }
    }

    public void ProcessRequest(HttpContext context)
    {
      _context = context;

      string objectName = string.Empty;
      // Without objType nothing is queried, and the response is just flushed and ended with an
      // empty body.
      if (context.Request["objType"] != null)
      {
        objectName = this.translateToValidObjectName(context.Request["objType"].ToString());
        
        string strFrom = String.Empty;
        if (context.Request["from"] != null)
          strFrom = context.Request["from"].ToString();

        string strTo = String.Empty;
        if (context.Request["to"] != null)
          strTo = context.Request["to"].ToString();

        string filterConditions = String.Empty;
        if (context.Request["filters"] != null)
          filterConditions = GetFilterConditions(context.Request["filters"].ToString());

        string sortConditions = String.Empty;
        if (context.Request["sorters"] != null)
          sortConditions = GetSortConditions(context.Request["sorters"].ToString());

        // Convert.ToInt32 turns a missing parameter (null) into 0 but throws FormatException on
        // non-numeric text.
        int pageValue = Convert.ToInt32(context.Request["page"]);
        int startValue = Convert.ToInt32(context.Request["start"]);
        int limitValue = Convert.ToInt32(context.Request["limit"]);
        // Convert.ToBoolean accepts "true"/"false" in any case; any other text throws.
        bool isDataExporting = context.Request["isexport"] != null ? Convert.ToBoolean(context.Request["isexport"]) : false;

        WS_LogManager.WS_LogManager logManager = new WS_LogManager.WS_LogManager();
        DataTable table = logManager.GetNotifications(objectName, pageValue, limitValue , startValue, filterConditions , sortConditions, strFrom , strTo, isDataExporting);
        if (table != null)
        {
          if (!isDataExporting)
          {
            // The count query uses the same object name, filters and date range as the page query
            // but not the paging or sort values, so Count is the total across all pages.
            DataTable tableCount = logManager.GetNotificationCount(objectName, filterConditions, strFrom, strTo);
            List<NData> result = new List<NData>();

            for (int i = 0; i < table.Rows.Count; i++)
            {
              DataRow row = table.Rows[i];
              NData item = new NData();
              // A direct cast, so Escalation must be a non-null boolean column; the string columns
              // use "as" and become null on DBNull.
              item.Escalation = (bool)row["Escalation"];
              item.ObjectCode = row["ObjectCode"] as string;
              item.ObjectDescription = row["ObjectDescription"] as string;
              item.EventType = row["EventType"] as string;
              item.EventDate = null;
              if (row["EventDate"] != DBNull.Value)
              { item.EventDate = ((DateTime)row["EventDate"]).ToUniversalTime(); }
              item.EventDescription = row["EventDescription"] as string;
              item.Receiver = row["Receiver"] as string;
              item.Group = row["Group"] as string;
              item.NotificationDate = null;
              if (row["NotificationDate"] != DBNull.Value)
              { item.NotificationDate = ((DateTime)row["NotificationDate"]).ToUniversalTime(); }
              item.OpenedBy = row["OpenedBy"] as string;
              item.AcknowledgedBy = row["AcknowledgedBy"] as string;
              item.AcknowledgeDate = null;
              if (row["AcknowledgeDate"] != DBNull.Value)
              { item.AcknowledgeDate = ((DateTime)row["AcknowledgeDate"]).ToUniversalTime(); }
              item.ClosureDate = null;
              if (row["ClosureDate"] != DBNull.Value)
              { item.ClosureDate = ((DateTime)row["ClosureDate"]).ToUniversalTime(); }
              item.ClosedBy = row["ClosedBy"] as string;
              result.Add(item);
            }

            NotificationResponse notifResponse = new NotificationResponse();
            notifResponse.list = result;
            // Reads RowCount from the first row only; a null or empty count table yields 0.
            notifResponse.Count = tableCount != null && tableCount.Rows.Count > 0 ? Convert.ToInt32(tableCount.Rows[0]["RowCount"]) : 0;
            context.Response.ContentType = "application/json";
            context.Response.Write(JsonConvert.SerializeObject(notifResponse));            
          }
          else
          {
            // Runs before the export so the spreadsheet shows translated event types instead of
            // raw codes.
            this.getProperResources(ref table);

            DataExport export = new DataExport(table, HttpContext.Current.Response, HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "NotificationReport");
            bool viewState = export.SaveToExcel(false);

            // The boolean that SaveToExcel returns is kept in session as "1" or "0" under
            // SendMailOK.
            context.Session["SendMailOK"] = viewState ? "1" : "0";
          }
        }
      }

      context.Response.Flush();
      // Response.End raises ThreadAbortException in ASP.NET to stop the request, so no code after
      // this point runs.
      context.Response.End();
    }

    /// <summary>
    /// Builds one condition per filter object with property, operator, type and value, and joins
    /// them with AND. Example: [{property:"ObjectCode",operator:"gt",type:"int",value:5}] gives
    /// "O.ExternalCode &gt; 5". Returns null, not an empty string, when no condition survives.
    /// </summary>
    private string GetFilterConditions(string stringFilter)
    {
      ArrayList filter = new ArrayList();

      if (stringFilter != null)
      {
        List<dynamic> filterValues = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);

        for (int i = 0; i < filterValues.Count; i++)
        {
        string propertyName = translateToValidPropertyValue(filterValues[i]["property"].Value);

        string operatorValue = Convert.ToString((object)filterValues[i]["operator"].Value);
        // Maps the short names lt, gt and eq to symbols; any other operator text is kept unchanged
        // and must then pass OperatorPattern.
        switch (operatorValue)
        {
            case "lt":
            {
                operatorValue = "<";
                break;
            }
            case "gt":
            {
                operatorValue = ">";
                break;
            }
            case "eq":
            {
                operatorValue = "=";
                break;
            }
        }

        if (!OperatorPattern.IsMatch(operatorValue))
            continue;

        string condition = null;

        switch (Convert.ToString((object)filterValues[i]["type"].Value))
        {
            case "int":
            {
                string intValue = Convert.ToString((object)filterValues[i]["value"].Value, CultureInfo.InvariantCulture);
                decimal number;
                // The number is only checked with an invariant-culture parse; the original text,
                // not the parsed decimal, goes into the condition. Text that does not parse drops
                // the filter.
                if (decimal.TryParse(intValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    condition = propertyName + " " + operatorValue + " " + intValue;
                break;
            }
            case "boolean":
            {
                // Requires a JSON boolean value; true with eq on Escalation gives "E.Escalation =
                // 1".
                string _valueToSet = (filterValues[i]["value"].Value ? "1" : "0");
                condition = propertyName + " " + operatorValue + " " + _valueToSet;
                break;
            }
            case "string":
            {
                string stringValue = Convert.ToString((object)filterValues[i]["value"].Value);
                // Wraps the value in % for a LIKE-style match with quotes doubled, so LIKE and
                // O'Brien on OpenedBy give "E.OpenedBy LIKE'%O''Brien%'".
                condition = propertyName + " " + operatorValue + "'%" + EscapeSqlValue(stringValue) + "%'";
                break;
            }
            case "date":
            {
                // DateTime.Parse uses the current culture and throws on unparseable text.
                DateTime date = DateTime.Parse(filterValues[i]["value"].Value.ToString());
                // Dates are compared by whole day. With day D, ">" becomes ">= D+1", "<" becomes
                // "< D", and "=" becomes the range from D inclusive to D+1 exclusive. Any other
                // operator leaves condition null and the filter is dropped.
                switch (operatorValue)
                {
                    case ">":
                    {
                        condition = propertyName + ">='" + date.AddDays(1).ToString("yyyy-MM-dd") + "'";
                        break;
                    }

                    case "<":
                    {
                        condition = propertyName + "<'" + date.ToString("yyyy-MM-dd") + "'";
                        break;
                    }
                    case "=":
                    {
                        condition = "(" + propertyName + " >= '" + date.ToString("yyyy-MM-dd") + "' AND " + propertyName + "<'" + date.AddDays(1).ToString("yyyy-MM-dd") + "')";
                        break;
                    }
                }
                break;
            }
            case "list":
            {
                List<string> listValues = new List<string>();
                // Each array element is turned into text with quotes doubled, so ["A","B'C"] gives
                // "IN ('A','B''C')". An empty array gives "IN ('')".
                foreach (object listItem in filterValues[i]["value"])
                    listValues.Add(EscapeSqlValue(Convert.ToString(listItem)));
                condition = propertyName + " IN ('" + String.Join("','", listValues) + "')";
                break;
            }
        }

        if (condition != null)
            filter.Add(condition);
        }
      }

    return filter.Count > 0 ? String.Join(" AND ", (string[])filter.ToArray(typeof(string))) : null;
    }

    private string EscapeSqlValue(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Joins "column direction" pairs with commas, e.g. [{property:"EventDate",direction:"desc"}]
    /// gives "E.EventDate desc". A direction other than ASC or DESC (compared case-insensitively)
    /// is replaced by an empty string, leaving only the column and a trailing space.
    /// </summary>
    private string GetSortConditions(string stringSort)
    {
      ArrayList sort = new ArrayList();

      if (stringSort != null)
      {
        List<dynamic> sortValues = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);

      for (int i = 0; i < sortValues.Count; i++)
      {
        string direction = Convert.ToString((object)sortValues[i]["direction"].Value);
        if (!String.Equals(direction, "ASC", StringComparison.OrdinalIgnoreCase) && !String.Equals(direction, "DESC", StringComparison.OrdinalIgnoreCase))
          direction = String.Empty;

        string _condition = translateToValidPropertyValue(sortValues[i]["property"].Value) + " " + direction;
        sort.Add(_condition);
      }
      }

      return sort.Count > 0 ? String.Join(", ", (string[])sort.ToArray(typeof(string))) : null;
    }

    /// <summary>
    /// Replaces each row's EventType with its entry in the NotificationReport global resources,
    /// keyed by the trimmed code. When the lookup returns null, ToString throws, the empty catch
    /// swallows it, and the original code stays.
    /// </summary>
    private void getProperResources(ref DataTable grid)
    {
      if (grid == null)
      { return; }

      for (int i = 0; i < grid.Rows.Count; i++)
      {
        DataRow row = grid.Rows[i];
        try
        {
          row["EventType"] = HttpContext.GetGlobalResourceObject("NotificationReport", row["EventType"].ToString().Trim()).ToString();
        }
        catch { }
      }
    }

    /// <summary>
    /// Maps a client column name to a fixed query expression. Names are case-sensitive, and any
    /// unlisted name returns an empty string.
    /// </summary>
    private string translateToValidPropertyValue(string rawPropertyValue)
    {
        string value = String.Empty;

        switch (rawPropertyValue)
        {
            case "Escalation":
                value = "E.Escalation";
                break;
            case "ObjectCode":
                value = "O.ExternalCode";
                break;
            case "ObjectDescription":
                value = "O.Description";
                break;
            case "EventType":
                value = "E.EventType";
                break;
            case "EventDate":
                value = "E.EventDate";
                break;
            case "EventDescription":
                value = "E.EventDescription";
                break;
            case "NotificationDate":
                value = "NSCC.SentDate";
                break;
            case "Receiver":
                // Receiver has no single column, so sorting and filtering use the concatenated
                // first and last name.
                value = "(NSCC.FirstName + ' ' + NSCC.LastName)";
                break;
            case "Group":
                value = "NG.Description";
                break;
            case "OpenedBy":
                value = "E.OpenedBy";
                break;
            case "AcknowledgedBy":
                value = "E.AcknowledgedBy";
                break;
            case "AcknowledgeDate":
                value = "E.AcknowledgeDate";
                break;
            case "ClosureDate":
                value = "E.ClosureDate";
                break;
            case "ClosedBy":
                value = "E.ClosedBy";
                break;
        }
        return value;
    }

    /// <summary>
    /// Only "controller" (exact case) is recognized; every other input becomes an empty string.
    /// </summary>
    private string translateToValidObjectName(string rawObjectName)
    {
      string value = String.Empty;

        if (rawObjectName == "controller")
            value = "Controller";
        

        return value;
    }

    /// <summary>
    /// JSON shape of one report row. The date fields are null when the database value was DBNull.
    /// </summary>
    public class NData
    {
      public bool Escalation { get; set; }
      public string ObjectCode { get; set; }
      public string ObjectDescription { get; set; }
      public string EventType { get; set; }
      public DateTime? EventDate { get; set; }
      public string EventDescription { get; set; }
      public string Receiver { get; set; }
      public string Group { get; set; }
      public DateTime? NotificationDate { get; set; }
      public string OpenedBy { get; set; }
      public string AcknowledgedBy { get; set; }
      public DateTime? ClosureDate { get; set; }
      public DateTime? AcknowledgeDate { get; set; }
      public string ClosedBy { get; set; }
    }

    /// <summary>
    /// Json.NET keeps the property names as written by default, so the payload has a lowercase
    /// "list" and a capitalized "Count".
    /// </summary>
    public class NotificationResponse
    {
      public List<NData> list { get; set; }
      public int Count { get; set; }
    }
  }
}

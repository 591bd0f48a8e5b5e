/*
 * Answers OD matrix grid requests with JSON. "data" and "daydata" build the matrix from the
 * GetMatrixOD table of WS_Gartatro and page it, "daytype" lists the available day types, and
 * anything else returns "[]". GetData turns each table row into a JObject: the first column is a
 * localized row label and the other columns hold rounded numbers as strings. GetMatrixData then
 * slices that list and wraps it with the total count, and the request is ended after the single
 * write.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;


namespace WebDesktopApp
{
  public class MatrixODHandler : OmniaBaseHandler
  {
    #region Private variables
    private HttpContext _context;
    #endregion

    #region Public methods
    public override void ProcessRequest(HttpContext context)
    {
      base.ProcessRequest(context);
      _context = context;
      // Replaced by application/json below before anything is written.
      _context.Response.ContentType = "text/plain";

      string result = string.Empty;

      if (_context.Request["request"] != null)
      {
        switch (_context.Request["request"].ToString().ToLower())
        {
          case "data":
          case "daydata":
            result = GetMatrixData();
            break;

          case "daytype":
            result = GetDayType();
            break;
        }
      }

      // Unknown request values, and a matrix call that skips paging, leave result empty, so the
      // client still gets valid JSON.
      if (result == string.Empty)
        result = "[]";

      _context.Response.ContentType = "application/json";
      _context.Response.Write(result);

      _context.Response.Flush();
      // Ends the response so nothing more is appended after the JSON.
      _context.Response.End();
    }
    #endregion

    #region Private methods
    private string GetMatrixData()
    {
      string result = string.Empty;
      // An explicit culture parameter wins over the session culture; it localizes the header of
      // the first column.
      string culture = _context.Request["culture"] != null ? _context.Request["culture"].ToString() : (string)HttpContext.Current.Session["Culture"];
      List<JObject> jReader = GetData(culture);

      int _start = -1;
      int _limit = -1;

      // TryParse writes 0 on failure, so a missing start or limit becomes 0 rather than staying
      // -1. Only an explicit -1 skips paging.
      int.TryParse(_context.Request["start"], out _start);
      int.TryParse(_context.Request["limit"], out _limit);

      if (_start != -1 && _limit != -1)
      {
        // A limit of 0 means all remaining rows. With 35 rows, start=20 and limit=0 returns rows
        // 20 to 34, while limit=10 returns rows 20 to 29. Count is 35 either way.
        _limit = _limit > 0 ? _limit : jReader.Count;


        List<JObject> LinqResultList = (from g in jReader select g).Skip(_start).Take(_limit).ToList();


        JArray LinqResultListJarray = new JArray();
        foreach (JObject jo in LinqResultList)
        {
          LinqResultListJarray.Add(jo);
        }

        result = JsonConvert.SerializeObject(new JObject { { "list", LinqResultListJarray }, { "Count", jReader.Count } });

      }

      return result;
    }

    private List<JObject> GetData(string culture)
    {
      List<JObject> result = new List<JObject>();

      WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();

      string dayType = _context.Request["dayType"];

      // A blank dayType is passed to the service as null.
      if (string.IsNullOrWhiteSpace(dayType))
        dayType = null;

      int hourAggregationLevelFrom = 0;
      int.TryParse(_context.Request["hourAggregationLevelFrom"], out hourAggregationLevelFrom);
      int hourAggregationLevelTo = 0;
      int.TryParse(_context.Request["hourAggregationLevelTo"], out hourAggregationLevelTo);

      // A missing or unparseable day is passed as null.
      DateTime? date = DateTime.TryParse(_context.Request["day"], out DateTime parsedDate) ? parsedDate : (DateTime?)null;

      DataTable result1 = ws.GetMatrixOD(dayType, hourAggregationLevelFrom, hourAggregationLevelTo, date);

      foreach (DataRow dr in result1.AsEnumerable())
      {
        JObject row = new JObject();
        int index = 0;
        bool containsData = false;

        foreach (DataColumn col in result1.Columns)
        {
          // Only the header of the first column is translated through the MatrixOD resource. The
          // other columns keep their table names, which are also the keys used to read their
          // values below.
          string columnName = index < 1 ? HttpContext.GetGlobalResourceObject("MatrixOD", col.ColumnName, new CultureInfo(culture)).ToString() : col.ColumnName;

          string valueAsString = dr[col.ColumnName].ToString();

          if (index < 1)
          {
            row.Add(columnName, valueAsString);
          }
          else
          {
            double? value = dr.Field<double?>(columnName);

            if (value.HasValue)
            {
              containsData = true;
              // Math.Round rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
              value = Math.Round(value.Value);
            }

            row.Add(columnName, value?.ToString() ?? "");
          }

          index++; 
        }

        // Rows whose numeric cells are all empty are dropped; a row with a single value stays.
        if (containsData)
          result.Add(row);
      }

      // With no data rows, one row holding every header with empty values is returned so the
      // client still gets the column names. Here the label is looked up without the request
      // culture.
      if (!result.Any())
      {
        int index = 0;
        JObject row = new JObject();
        foreach (DataColumn col in result1.Columns)
        {
          string columnName = index < 1 ? HttpContext.GetGlobalResourceObject("MatrixOD", col.ColumnName).ToString() : col.ColumnName;

          row.Add(columnName, "");
          index++;
        }
        result.Add(row);
      }

      return result;

    }

    private string GetDayType()
    {
      List<JObject> result = new List<JObject>();
      WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
      JObject obj;

      DataTable result1 = ws.GetDayType();
      List<string> parameters = new List<string>();

      if (result1 != null && result1.Rows.Count > 0)
      {
        foreach (DataRow dr in result1.Rows)
        {
          obj = new JObject();
          // Each row's day_type becomes {"dayType": value}; a null or empty table yields "[]".
          obj.Add("dayType", (dr["day_type"]).ToString());
          result.Add(obj);
        }
      }

      return JsonConvert.SerializeObject(result);
    }
    #endregion
  }
}

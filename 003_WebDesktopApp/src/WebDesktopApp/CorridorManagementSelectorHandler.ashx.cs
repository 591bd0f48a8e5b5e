/*
 * Serves corridor lists as JSON for "request=corridors" calls. ProcessRequest reads the paging,
 * filter and sorter parameters, and GetCorridorsJSON fetches a DataTable from the WS_Gartatro
 * service through GetCorridorsData. ParseToCorridorsDataDtos turns its rows into DTOs, and
 * CastDataDtosToJSObject turns those into JObjects for serialization. Success or failure comes
 * back as a Tuple whose Item1 picks the status code and whose Item2 holds the body. The two static
 * URL strings are shared by every instance and filled from system parameters on first use.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using WebDesktopApp.WS_Gartatro;

namespace WebDesktopApp
{
  public class CorridorManagementSelectorHandler : OmniaBaseHandler
  {
    #region Local variables

    /// <summary>
    /// Set per request in ProcessRequest before any private method reads the request or writes the
    /// response.
    /// </summary>
    HttpContext _context;

    /// <summary>
    /// Static, so it is shared across requests. It stays empty when the DiagnosticGatewayApiAddress
    /// parameter is empty, and initStrings then runs again on the next request.
    /// </summary>
    private static string urlDiagnosticGatewayApiAddress = "";
    private static string urlDGApiSPWithoutParams = "";

    #endregion // Local variables

    /// <summary>
    /// One corridor as sent to the client; ReverseCorridorId is null when the row holds no reverse
    /// corridor and serializes as JSON null.
    /// </summary>
    public class LM_CorridorDataDto
    {
      public int Id { get; set; }
      public string Name { get; set; }
      public Nullable<int> ReverseCorridorId { get; set; }
    }



    #region Public methods

    public override void ProcessRequest(HttpContext context)
    {
      base.ProcessRequest(context);
      Tuple<bool, string> getResult = null;

      // When both strings are empty, initStrings has not yet produced an address.
      if (string.IsNullOrWhiteSpace(urlDiagnosticGatewayApiAddress) && string.IsNullOrWhiteSpace(urlDGApiSPWithoutParams))
      {
        initStrings();
      }
      _context = context;
      _context.Response.ContentType = "application/json";
      // A missing or non-numeric value falls back to page 0 and 1000 rows per page.
      int _currentPage = int.TryParse(_context.Request["currentPage"], out int val) ? val : 0;
      int _rowsPerPage = int.TryParse(_context.Request["rowsPerPage"], out val) ? val : 1000;
      string filters = _context.Request["filters"];
      string _sorters = _context.Request["sorters"];

      // Any other request value leaves getResult null and takes the 500 branch below.
      if (_context.Request["request"] == "corridors")
      {
        getResult = GetCorridorsJSON(_currentPage, _rowsPerPage, filters, _sorters);
      }

      // Item2 is the JSON array on success, or an {"ErrorMessage":...} object when fetching or
      // serializing threw.
      if (getResult != null && getResult.Item1)
      {
        _context.Response.Write(getResult.Item2);
      }
      else
      {
        _context.Response.StatusCode = 500;
        _context.Response.Write(getResult?.Item2);
      }
    }

    #endregion // Public methods;

    #region Private methods

    private void initStrings()
    {

      WebDesktopApp.WS_Configuration.WS_Configuration _wsConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
      urlDiagnosticGatewayApiAddress = _wsConfig.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();
      // With an address "X/" this yields "X/Diagnostic/GetDataTable/"; an empty address keeps both
      // strings empty.
      urlDGApiSPWithoutParams = (urlDiagnosticGatewayApiAddress == "") ? "" : urlDiagnosticGatewayApiAddress + "Diagnostic/GetDataTable/";
    }

    private Tuple<bool, string> GetCorridorsJSON(int currentPage, int rowsPerPage, string filters, string sorters)
    {
      bool _gotData = false;
      string wsCorridorsData = "";

      try
      {
        List<LM_CorridorDataDto> corridorsDataList = GetCorridorsData(currentPage, rowsPerPage, filters, sorters);

        wsCorridorsData = JsonConvert.SerializeObject(CastDataDtosToJSObject(corridorsDataList));


        _gotData = true;
      }
      catch (Exception ex)
      {
        // Any exception from the service call, the parsing or the serialization lands here, and
        // its message becomes the ErrorMessage value.
        wsCorridorsData = "{\"ErrorMessage\":\"" + ex.Message + "\"}";
      }

      return new Tuple<bool, string>(_gotData, wsCorridorsData);
    }

    private List<JObject> CastDataDtosToJSObject(List<LM_CorridorDataDto> dtos)
    {
      List<JObject> jsObjectList = new List<JObject>();
      // A DTO whose JObject cannot be built is dropped instead of failing the whole list.
      foreach (LM_CorridorDataDto assembly in dtos)
      {
        JObject jo;

        try
        {
          jo =
          new JObject
          {
            { "Id", assembly.Id },
            { "Name", assembly.Name },
            { "ReverseCorridorId", assembly.ReverseCorridorId }
          };

        }
        catch (Exception)
        {
          jo = null;
        }

        if (jo != null)
        {
          jsObjectList.Add(jo);
        }

      }

      return jsObjectList;
    }

    private List<LM_CorridorDataDto> GetCorridorsData(int currentPage, int rowsPerPage, string filters, string sorters)
    {
      WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
      System.Data.DataTable dt = ws.GetCorridors(currentPage, rowsPerPage, filters, sorters);

      return ParseToCorridorsDataDtos(dt);
    }



    private List<LM_CorridorDataDto> ParseToCorridorsDataDtos(DataTable dt)
    {
      List<LM_CorridorDataDto> assemblyList = new List<LM_CorridorDataDto>();

      // A null or empty table yields an empty list, which serializes as "[]" and still counts as
      // success.
      if (dt != null && dt.Rows.Count > 0)
      {
        LM_CorridorDataDto assembly;
        foreach (DataRow row in dt.Rows)
        {
          try
          {
            // Field<int> throws on a DBNull CorridorId, so such a row is logged and skipped below
            // rather than aborting the parse.
            assembly = new LM_CorridorDataDto
            {
              Id = row.Field<int>("CorridorId"),
              Name = row.Field<string>("Name"),
              ReverseCorridorId = row.Field<Nullable<int>>("ReverseCorridorId")
            };
          }
          catch (Exception ex)
          {
            Logger.Error("[Parsing error]" + ex.Message);
            assembly = null;
          }
          if (assembly != null)
          {
            assemblyList.Add(assembly);
          }
        }
      }

      return assemblyList;
    }

    #endregion // Private methods
  }
}

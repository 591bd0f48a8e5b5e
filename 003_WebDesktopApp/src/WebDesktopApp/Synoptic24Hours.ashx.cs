/*
 * Serves the Synoptic24Hours grid as JSON for action "tab". Util parses the filter and sorter
 * parameters into a where string and an order string, and WS_Diagnostic2 returns the matching
 * rows. The handler then pages those rows with start and limit and writes the page along with the
 * total count. Any other or missing action gets an empty body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WebDesktopApp.WS_Diagnostic;


namespace WebDesktopApp
{
  /// <summary>
  /// Represents the Omnia handler that provides the Synoptic24Hours data
  /// </summary>
  public class Synoptic24HoursHandler : OmniaBaseHandler
  {
    HttpContext _context;

    private void AllowBrowserCaching()
    {
      _context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
    }

    public override void ProcessRequest(HttpContext context)
    {
      base.ProcessRequest(context);
      _context = context;

      int _start = -1;
      int _limit = -1;
      // Both stay empty when no sorter or filter condition is parsed, and are passed to the
      // service that way.
      string sortString = "";
      string whereString = null;
      string sorter = null;
      string whereFilter = "";


      AllowBrowserCaching();
      context.Response.ContentType = "application/json";
      context.Response.ContentEncoding = System.Text.Encoding.UTF8;
      if (_context.Request["action"] != null && context.Request["action"].Equals("tab"))
      {
        if (_context.Request["filters"] != null)
        {
          whereString = _context.Request["filters"];
        }
        if (_context.Request["sorters"] != null)
        {
          sorter = _context.Request["sorters"];
        }

        List<Util.Sorter> sortList = new List<Util.Sorter>();
        List<Util.Filter> filterList = new List<Util.Filter>();

        if (sorter != null)
          sortList = Util.GetSortConditions(sorter);
        if (whereString != null)
          filterList = Util.GetFilterConditions(whereString);

        if (sortList.Count > 0)
        {
          sortString = Util.GetOrderString(sortList);
        }

        if (filterList.Count > 0)
        {
          whereFilter = Util.GetWhereString(filterList);
        }

        WS_Diagnostic2 ws = new WS_Diagnostic2();
        // Filtering and sorting happen in the service; this handler only pages the result.
        WebDesktopApp.WS_Diagnostic.Synoptic24HoursDto resultDtos = ws.GetSynoptic24Hours(whereFilter, sortString);

        if (_context.Request["start"] != null)
        {
          int.TryParse(_context.Request["start"], out _start);
        }
        else
        {
          _start = 0;
        }
        if (_context.Request["limit"] != null)
        {
          int.TryParse(_context.Request["limit"], out _limit);
        }
        else
        {
          // Without limit, the whole result fits on one page; an unparseable start or limit
          // becomes 0 through TryParse.
          _limit = resultDtos.Count;
        }
        WebDesktopApp.WS_Diagnostic.Synoptic24HoursDto dto = new WebDesktopApp.WS_Diagnostic.Synoptic24HoursDto();

        if (resultDtos.Count > 0)
        {
          WebDesktopApp.WS_Diagnostic.Synoptic24HoursList[] cdto = (
              from g in resultDtos.list
              select g).
              Skip(_start).Take(_limit).ToArray();

          if (cdto.Any())
          {
            dto.list = cdto;
            // Count is the total before paging; an empty page leaves the new dto unchanged.
            dto.Count = resultDtos.Count;
          }
        }

        context.Response.Write(JsonConvert.SerializeObject(dto));

        context?.Response?.Flush();
        context?.Response?.End();
      }
    }      
  }
}

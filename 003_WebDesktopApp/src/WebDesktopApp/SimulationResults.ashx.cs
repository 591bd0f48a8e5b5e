using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OmniaGatewayHandlers;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using Braroro.Elvovia.TC.Omnia.PtvAdapterClient;
using WebDesktopApp.WS_Simulations;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp
{
  /// <summary>
  /// Grid envelope: Count is the total before paging, and list holds only the requested page.
  /// </summary>
  public class MicroSimulationResultsGridDto
  {
    public int Count { get; set; }

    public MicroSimulationResultsDto[] list { get; set; }
  }

  public class SimulationResultsHandler : OmniaBaseHandler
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

      PtvAdapterApiClient ptvAdapter = null;
      try
      {
        ptvAdapter = new PtvAdapterApiClient(
        HttpClientProvider.Instance.GetOrAdd(
            "PtvAdapter",
            tag =>
            {
              // Takes the ParamValue of the first BaseUri row in the PtvAdapter section. First
              // throws when no such row exists. Requests time out after 200 seconds.
              string baseUri = new WS_Configuration.WS_Configuration()
              .GetSystemParametersBySection("PtvAdapter")
              .AsEnumerable().ToList().Where(x => x.Field<string>("ParamName").Equals("BaseUri")).First().Field<string>("ParamValue");

              return new HttpClientProviderOptions(tag, new Uri(baseUri), TimeSpan.FromSeconds(200));
            }
            )
        );
      }
      catch (Exception)
      {

      }
     

      // A start or limit that is present but non-numeric becomes 0, because TryParse writes 0 on
      // failure. A limit of 0 gives an empty page.
      int _start = -1;
      int _limit = -1;
      string sortString = null;
      string whereString = null;

      AllowBrowserCaching();
      context.Response.ContentType = "application/json";
      context.Response.ContentEncoding = System.Text.Encoding.UTF8;
      WebDesktopApp.WS_Simulations.WS_Simulations ws = new WebDesktopApp.WS_Simulations.WS_Simulations();

      if (_context.Request["action"] != null)
      {
        if (context.Request["action"].Equals("getSimulationResults"))
        {
          if (_context.Request["filters"] != null)
          {
            whereString = _context.Request["filters"];
          }
          if (_context.Request["sorters"] != null)
          {
            sortString = _context.Request["sorters"];
          }

          List<Util.Sorter> sortList = new List<Util.Sorter>();
          List<Util.Filter> filterList = new List<Util.Filter>();

          if (sortString != null)
            sortList = Util.GetSortConditions(sortString);
          if (whereString != null)
            filterList = Util.GetFilterConditions(whereString);

          if (sortList.Count > 0)
          {
            string sortStr = Util.GetOrderString(sortList);
          }

          if (filterList.Count > 0)
          {
            string whereStr = Util.GetWhereString(filterList);
          }

          // Status 1 is the default. A present but non-numeric value leaves 0.
          int simulationStatus = 1;
          if (_context.Request["simulationStatus"] != null)
          {
            int.TryParse(_context.Request["simulationStatus"], out simulationStatus);
          }

          SimulationResultsDto resultDtos = ws.GetSimulationResults(simulationStatus);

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
            // Without a limit, the whole result set is one page.
            _limit = resultDtos.Count;
          }

          var dto = new SimulationResultsDto();

          if (resultDtos.Count > 0)
          {
            // For status 1, only KPIs that occur under more than one ExternalSimulationId in the
            // same SimulationGroupId are kept, so each KPI can be compared across runs. Other
            // statuses keep every item. Example: a group has runs A and B, KPI 5 is in both and
            // KPI 7 only in A, so only the KPI 5 rows remain.
            var contd = (from d in resultDtos.list
                         group d by d.SimulationGroupId into g
                         let commonKpis = from x in g group x by x.KpiId into y where y.GroupBy(l => l.ExternalSimulationId).Count() > 1 select y.Key
                         from x in g
                         where simulationStatus != 1 || commonKpis.Contains(x.KpiId)
                         select x).Skip(_start).Take(_limit);

            WebDesktopApp.WS_Simulations.SimulationResultsDtoItem[] cdto = (contd).ToArray();
            // An empty page leaves dto with Count 0 and a null list.
            if (cdto.Any())
            {
              dto.list = cdto;
              // Count is the total before the status filter and paging, so it can exceed the rows
              // the filter leaves.
              dto.Count = resultDtos.Count;
            }
          }

          context.Response.Write(JsonConvert.SerializeObject(dto));

          context?.Response?.Flush();
          // Response.End aborts the thread, so nothing after it runs for this request.
          context?.Response?.End();
        }

        if (context.Request["action"].Equals("getLastMicroSimulationResults"))
        {
          if (_context.Request["filters"] != null)
          {
            whereString = _context.Request["filters"];
          }
          if (_context.Request["sorters"] != null)
          {
            sortString = _context.Request["sorters"];
          }

          List<Util.Sorter> sortList = new List<Util.Sorter>();
          List<Util.Filter> filterList = new List<Util.Filter>();

          if (sortString != null)
            sortList = Util.GetSortConditions(sortString);
          if (whereString != null)
            filterList = Util.GetFilterConditions(whereString);

          if (sortList.Count > 0)
          {
            string sortStr = Util.GetOrderString(sortList);
          }

          if (filterList.Count > 0)
          {
            string whereStr = Util.GetWhereString(filterList);
          }

          ICollection<MicroSimulationResultsDto> resultDtosCollection = ptvAdapter.GetLastMicroSimulationResultsAsync();
          MicroSimulationResultsGridDto resultDtos = new MicroSimulationResultsGridDto()
          {
            Count = resultDtosCollection.Count,
            list = resultDtosCollection.ToArray()
          };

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
            _limit = resultDtos.Count;
          }

          var dto = new MicroSimulationResultsGridDto();

          if (resultDtos.Count > 0)
          {
            // Unlike simulation results, no grouping is done here. Rows are paged in the order
            // returned.
            var contd = (from d in resultDtos.list
                         select d).Skip(_start).Take(_limit);

            MicroSimulationResultsDto[] cdto = (contd).ToArray();
            if (cdto.Any())
            {
              dto.list = cdto;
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
}

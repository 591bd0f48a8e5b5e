using System;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.Web;
using System.ServiceModel;
using WebDesktopApp.WS_Gartatro;
using ImportFile;
using System.Runtime.Serialization.Json;
using System.Data;

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {

        private Object GetModels(int scenarioID, int stepcodeID, int page, int start, int limit, CFilter[] filters, CSort[] sort, HttpContext context, bool onlyactive)
        {
            dynamic result = new ExpandoObject();
            List<ExpandoObject> rows = new List<ExpandoObject>();

            WS_Gartatro.WS_Gartatro mystic = new WS_Gartatro.WS_Gartatro();
            DataTable models = mystic.TSGetEventModels(scenarioID, stepcodeID, Util.GetCurrentLangForGartatro(context, true));

            if (models != null && models.Rows.Count > 0)
            {
                result.total = 0;

                var rowsEnum = models.AsEnumerable().Select(x => x);

                if (onlyactive)
                    rowsEnum = models.AsEnumerable().Where(x => x.Field<int>("selected").Equals(1));

                if (rowsEnum != null && rowsEnum.Count() > 0)
                    result.total = rowsEnum.Count();

                result.success = true;

                try
                {
                    // If a row fails to convert, the loop stops, and rows added up to that point
                    // are still returned.
                    foreach (DataRow o in rowsEnum)
                    {
                        dynamic obj = new ExpandoObject();
                        obj.ModelID = (int)o["id_evtModel"];
                        obj.ModelSelected = (int)o["selected"];
                        // The "as string" casts give null for DBNull or non-string values instead
                        // of throwing.
                        obj.ModelName = o["name"] as string;
                        obj.ModelDesc = o["descr"] as string;
                        obj.ModelType = o["typeDescr"] as string;
                        obj.ModelSubType = o["subtypeDescr"] as string;
                        obj.ModelX = o["X"] as string;
                        obj.ModelY = o["Y"] as string;
                        rows.Add(obj);
                    }
                }
                catch { }

                if (filters != null)
                {
                    rows = FilterData(rows, filters);
                    // Total is recounted after filtering, so it counts matching rows rather than
                    // all loaded rows.
                    result.total = rows.Count;
                }
                if (sort != null)
                    rows = SortData(rows, sort);

                if (start > -1 && limit > -1)
                {
                    // Paging comes after filtering and sorting, and total stays the pre-paging
                    // count; for example, start 20 and limit 10 return items 20 to 29 of the
                    // sorted list.
                    result.rows = rows.Skip(start).Take(limit);
                }
                else
                {
                    result.rows = rows;
                }
            }
            else
            {
                // An empty or null table still reports success, with zero rows.
                result.rows = new string[0];
                result.success = true;
                result.total = 0;
            }
            return result;
        }
    }
}

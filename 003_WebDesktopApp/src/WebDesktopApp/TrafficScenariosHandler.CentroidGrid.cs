/*
 * Builds a paged grid response of centroids for one scenario and step. Rows come as a DataTable
 * from the WS_Gartatro service and can be narrowed to those whose selected column equals 1. Each
 * row becomes an ExpandoObject with Centroid* properties, and FilterData and then SortData run on
 * that list before start and limit cut out a page. The returned dynamic object carries success,
 * total and rows; when the table is null or empty it holds an empty rows array and total 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Dynamic;
using System.Web.Script.Serialization;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Web.Services.Protocols;
using System.Xml.XPath;

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {
        /// <summary>
        /// A negative start or limit turns paging off, and a null filters or sort skips that step.
        /// </summary>
        private object GetCentroids(int scenarioID, int stepcodeID, int page, int start, int limit, CFilter[] filters, CSort[] sort, HttpContext context, bool onlyactive)
        {
            dynamic result = new ExpandoObject();

            List<ExpandoObject> data = new List<ExpandoObject>();

            WebDesktopApp.WS_Gartatro.WS_Gartatro WS_Gartatro_server = new WS_Gartatro.WS_Gartatro();
            DataTable dt = WS_Gartatro_server.TSGetCentroids(scenarioID, stepcodeID);

            if (dt != null && dt.Rows.Count > 0)
            {
                result.total = 0;

                var baseRows = dt.AsEnumerable().Select(x => x); //all

                // With onlyactive, the sequence of all rows is replaced by one that keeps only
                // rows whose int selected column is 1.
                if(onlyactive)
                    baseRows = dt.AsEnumerable().Where(x => x.Field<int>("selected").Equals(1)); //only selected
    
                if (baseRows != null && baseRows.Count() > 0)
                {
                    // Total first counts the rows before any filter, and stays 0 when onlyactive
                    // leaves none.
                    result.total = baseRows.Count();
                }
            
                result.success = true;
                    foreach (DataRow r in baseRows)
                    {
                        // A row whose cast or parse throws is left out of data, and the loop goes
                        // on with the next row.
                        try
                        {
                            dynamic item = new ExpandoObject();
                            item.CentroidID = (int)r["ID_ZONE"];
                            item.CentroidDesc = r["zone_name"] as string;
                            item.CentroidSelected = (int)r["selected"];
                            item.CentroidType = "";
                            // A DBNull origin leaves CentroidType as an empty string rather than
                            // null; otherwise its text is parsed to int.
                            if (r["origin"] != DBNull.Value)
                                item.CentroidType = int.Parse(r["origin"].ToString());
                            item.CentroidMeasure = "";
                            if (r["UM"] != DBNull.Value)
                                item.CentroidMeasure = (short)r["UM"];

                            // The flow fields use null, not an empty string, when their column is
                            // DBNull.
                            item.CentroidFlow = null;
                            if (r["flow_var"] != DBNull.Value)
                                item.CentroidFlow = (int)r["flow_var"];
                            item.CentroidFlowO = null;
                            if (r["org_flow"] != DBNull.Value)
                                item.CentroidFlowO = (double)r["org_flow"];
                            item.CentroidFlowD = null;
                            if (r["dst_flow"] != DBNull.Value)
                                item.CentroidFlowD = (double)r["dst_flow"];
                            item.CentroidFlowOD = null;
                            if (r["flowOD"] != DBNull.Value)
                                item.CentroidFlowOD = (double)r["flowOD"];

                            data.Add(item);
                        }
                        catch
                        {

                        }
                    }
                    if (filters != null)
                    {
                        data = FilterData(data, filters);
                        // After filtering, total is reset to the filtered count, so paging follows
                        // the narrowed set.
                        result.total = data.Count();
                    }

                    if (sort != null)
                    {
                        data = SortData(data, sort);
                    }

                    if (start > -1 && limit > -1)
                    {
                        // For example, start 20 and limit 10 yield items 21 to 30 of the filtered,
                        // sorted list; Skip and Take run only when rows is enumerated.
                        result.rows = data.Skip(start).Take(limit);
                    }
                    else
                    {
                        result.rows = data;
                    }
                
            }
            else
            {
                result.rows = new string[] { };
                result.success = true;
                result.total = 0;
            }
            return result;
        }
    }
}

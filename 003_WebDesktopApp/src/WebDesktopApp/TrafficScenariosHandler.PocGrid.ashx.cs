/*
 * Turns the POC rows that the WS_Gartatro web service returns for one scenario and step code into
 * a paged grid payload. Each DataRow becomes an ExpandoObject with poc-prefixed fields. The list
 * then passes through FilterData, then SortData, then Skip/Take. The result is a dynamic object
 * with success, total and rows. A null or empty table still reports success, with zero rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Dynamic;
using System.Web.Security;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {       
        #region Private Methods

        /// <summary>
        /// onlyactive picks TSGetSelectedPOCs over TSGetPOCs. If start or limit is negative, paging
        /// is off and every row is returned.
        /// </summary>
        private object GetPOCs(int scenarioID, int stepcodeID, int page, int start, int limit, CFilter[] filters, CSort[] sort, HttpContext context, bool onlyactive)
        {
            dynamic ret = new ExpandoObject();
            List<ExpandoObject> rows = new List<ExpandoObject>();
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            DataTable table = null;
            if(onlyactive) {
                table = ws.TSGetSelectedPOCs(scenarioID, stepcodeID);
            }
            else {
                table = ws.TSGetPOCs(scenarioID, stepcodeID);
            }
            if (table != null && table.Rows.Count > 0)
            {
                ret.total = 0;
                // total starts as the raw table row count, taken before any row is dropped during
                // conversion.
                var results = from x in table.AsEnumerable() select x;
                if (results != null && results.Count() > 0)
                {
                    ret.total = results.Count();
                }

                ret.success = true;
                foreach (DataRow item in results)
                {
                    // Any cast or parse that throws skips only that row, and the loop goes on with
                    // the next one.
                    try
                    {
                        dynamic dyn = new ExpandoObject();
                        dyn.pocID = (int)item["id"];
                        dyn.pocArcID = (int)item["IdArc"];
                        dyn.pocDesc = item["road_name"] as string;
                        dyn.pocSelected = (int)item["Selected"];
                        dyn.pocMeasure = 0;
                        dyn.pocValue = 0;
                        if (item["SimulatedMean"] != DBNull.Value)
                        {
                            // Numeric columns go through ToString and float.Parse, then the int
                            // cast truncates, so "12.7" becomes 12.
                            dyn.pocValue = (int)float.Parse(item["SimulatedMean"].ToString());
                        }
                        dyn.pocPValue = null;
                        if (item["PValue"] != DBNull.Value)
                            dyn.pocPValue = (int)float.Parse(item["PValue"].ToString());

                        dyn.pocGeom = null;
                        if (item["the_geom"] != DBNull.Value)
                            dyn.pocGeom = item["the_geom"].ToString().ConvertCoordinatesToArray();
                        // pocRealMean and pocMeasureType are only set when their column holds a
                        // value, so those properties can be missing on some rows.
                        if (item["RealMean"] != DBNull.Value)
                            dyn.pocRealMean = (int)float.Parse(item["RealMean"].ToString());
                        if (item["MeasureType"] != DBNull.Value)
                            dyn.pocMeasureType = (int)float.Parse(item["MeasureType"].ToString());
                        rows.Add(dyn);

                    }
                    catch { }
                }

                if (filters != null)
                {
                    rows = FilterData(rows, filters);
                    // total is recounted after filtering, so paging works over the filtered rows
                    // rather than the raw table.
                    ret.total = rows.Count;
                }

                if (sort != null)
                {
                    rows = SortData(rows, sort);
                }

                if (start > -1 && limit > -1)
                {
                    // For example, start 20 and limit 10 return the 21st through 30th rows of the
                    // filtered, sorted list.
                    ret.rows = rows.Skip(start).Take(limit);
                }
                else
                {
                    ret.rows = rows;
                }
            }
            else
            {
                // An empty array keeps rows a list in the payload when the service returned no
                // data.
                ret.rows = new string[] { };
                ret.success = true;
                ret.total = 0;
            }
            return ret;
        }
        #endregion
    }
}

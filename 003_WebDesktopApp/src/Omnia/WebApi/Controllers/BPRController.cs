/*
 * Web API controller whose index action builds a chart model for one arc. It asks the web service
 * for the arc's data, builds a localized title, samples a travel time curve and adds measured
 * points when the arc is flagged as measured. Only the object type "arc" is handled; any other
 * type returns a model with all members null. Post, Put and Delete accept input and do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Http;

namespace Omnia.WebApi.Controllers
{
    public class BPRController : OmniaBasicController
    {
        // GET api/bpr
        [ActionName("index")]
		public string Get()
        {
			// Returns the same constant string on every call and reads no data.
			return "value";
		}

        // GET api/bpr/5
        /// <param name="id">object id</param>
		/// <param name="objectType">object type: arc or node</param>
		/// <param name="stepCode">step code</param>
        [ActionName("index")]
        public Models.BPRModel Get(Int32 id, String objectType, String stepCode)
        {
            Models.BPRModel retVal = new Models.BPRModel();

            WebDesktopApp.WS_Gartatro.WS_Gartatro ws = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

            if (objectType == "arc")
            {
                // Exactly one row is required. A null table, no rows or several rows go to the
                // else branch, which sets only a "No data" title and leaves curve and points null.
                DataTable dt = ws.GetBRPData(id, stepCode);

                if (dt != null && dt.Rows.Count == 1)
                {
                    String roadName = dt.Rows[0]["road_name"].ToString();
                    String length = dt.Rows[0]["length"].ToString();
                    Int32 lanes = Convert.ToInt32(dt.Rows[0]["lanes"]);

                    String title = System.Web.HttpContext.GetGlobalResourceObject("MapInteraction", "BPRLabel").ToString();
                    title += " - ";
                    // The description resource is a format string that receives id, road name,
                    // length and lanes as arguments 0 to 3.
                    title += String.Format(System.Web.HttpContext.GetGlobalResourceObject("MapInteraction", "BPRArcDescription").ToString(),
                                            id, roadName, length, lanes);

                    Models.CurveValues curve = new Models.CurveValues();

                    Int32 curveType = Convert.ToInt32(dt.Rows[0]["cdefl"]);
                    Double free_t_time = Convert.ToDouble(dt.Rows[0]["free_t_time"]);
                    Double coeff2 = Convert.ToDouble(dt.Rows[0]["coeff2"]);
                    Double coeff3 = Convert.ToDouble(dt.Rows[0]["coeff3"]);
                    Int32 traffic_specified_capacity = Convert.ToInt32(dt.Rows[0]["cap"]);


                    // Only curve type B fills the curve; A, C, D and unknown types leave it as an
                    // empty list.
                    switch (curveType)
                    {
                        case (int)WebDesktopApp.Net.Model.StandardCurve.A:
                            break;

                        case (int)WebDesktopApp.Net.Model.StandardCurve.B:

                            // Samples every 100 flow units up to, but not including, 2000 per
                            // lane. For example, 2 lanes give flows 0 to 3900, which is 40 points.
                            for (int flow = 0; flow < 2000 * lanes; flow += 100)
                            {
                                double v = (double)flow / traffic_specified_capacity;
                                // The formula is t = free time × (1 + coeff2 × v^coeff3). For
                                // example, free time 10, coeff2 0.15, coeff3 4, flow 500 and
                                // capacity 1000 give v = 0.5 and t = 10 × (1 + 0.15 × 0.0625) =
                                // 10.09375. The cast to double keeps the division from truncating.
                                // A capacity of 0 gives NaN at flow 0 and infinity above it.
                                double t = free_t_time * (1 + coeff2 * (Math.Pow(v, coeff3)));

                                Models.CurveValue value = new Models.CurveValue();
                                value.flow = flow;
                                value.ttime = t;

                                curve.Add(value);
                            }
                            break;

                        case (int)WebDesktopApp.Net.Model.StandardCurve.C:
                        case (int)WebDesktopApp.Net.Model.StandardCurve.D:
                            break;

                        default:
                            break;
                    }

                    Boolean measured = Convert.ToBoolean(dt.Rows[0]["measured"]);

                    //List of BPR Measurements
                    Models.PointValues pointValue = new Models.PointValues();


                    // Measures are fetched only when the flag is set; otherwise points stays an
                    // empty list.
                    if (measured)
                    {
                        DataTable points2 = ws.GetBRPMeasures(id);

                        foreach (DataRow row in points2.Rows)
                        {
                            Double flow = Convert.ToDouble(row["flow"]);
                            Double t_time = Convert.ToDouble(row["t_time"]);

                            Models.PointValue val = new Models.PointValue();
                            val.flow_point = flow;
                            val.ttime_point = t_time;

                            pointValue.Add(val);
                        }
                    }
                    
                    
                    retVal.title = title;
                    retVal.curve = curve;
                    retVal.points = pointValue;
                }
                else
                {
                    String title = System.Web.HttpContext.GetGlobalResourceObject("MapInteraction", "BPRLabel").ToString();
                    title +=" - ";
                    title += System.Web.HttpContext.GetGlobalResourceObject("Network", "No data").ToString();

                    retVal.title = title;
                }
            }

            return retVal;
        }

        // POST api/bpr
        public void Post([FromBody]String value)
        {
        }

        // PUT api/bpr/5
        public void Put(Int32 id, [FromBody]String value)
        {
        }

        // DELETE api/bpr/5
        public void Delete(Int32 id)
        {
        }
    }
}

/*
 * Serves road status as GeoJSON. It fetches one row per road vertex from the diagnostic web
 * service and groups consecutive rows with the same RoadID into one LineString feature. The
 * FeatureCollection text is then built by hand with a StringBuilder. Vertex coordinates arrive as
 * WGS84 longitude/latitude and pass through the converter from Global before being written with
 * invariant formatting.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Text;
using ProjNet.CoordinateSystems;


namespace WebDesktopApp
{
    public class MapViewRoadsHandler : IHttpHandler
    {
        
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json";

            var converter = Global.GetCoordinateConverter();

            WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 wsRoad = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();
                            DataTable dtRoadsOverview = wsRoad.NGetRoadsStatusOverview();

                            System.Text.StringBuilder str = new System.Text.StringBuilder();
                            
                            str.Append("{\"features\":[");

                            // Rows must be grouped by RoadID: the inner loop consumes a run of
                            // equal ids and moves i, so a road whose rows are not adjacent becomes
                            // several features. An empty table yields {"features":],"type" :
                            // "FeatureCollection"}.
                            for (int i = 0; i < dtRoadsOverview.Rows.Count; i++)
                            {
                                DataRow dr = dtRoadsOverview.Rows[i];
                                string roadId = dr["RoadID"].ToString();
                                string roadName = HttpUtility.JavaScriptStringEncode(dr["RoadName"].ToString());
                                // A null TrafficValue is written as 0.
                                int roadTrafficValue = int.Parse((dr["TrafficValue"] != DBNull.Value ? dr["TrafficValue"] : 0).ToString());

                                string roadCoordinates = "";
                                                     
                                // Walks the run from this road's first row; each match bumps i,
                                // and the first different id sets i to j - 1 so the outer i++
                                // lands on that row. Trace with rows A, A, B: the A feature ends
                                // with i = 1, the comma test 1 < 2 adds a separator, and i++
                                // starts B at row 2.
                                for (int j = i; j < dtRoadsOverview.Rows.Count; j++)
                                {
                                    DataRow drr = dtRoadsOverview.Rows[j];
                                    string vRoadId = drr["RoadID"].ToString();
                                    int vertexId = int.Parse(drr["VertexID"].ToString());
                                    
                                    if (roadId == vRoadId)
                                    {
                                        i++;
                                        // Vertices missing either WGS84 value are skipped, so a
                                        // road can end up with fewer points or an empty
                                        // coordinates array.
                                        if (drr["WGS84Latitude"] != DBNull.Value && drr["WGS84Longitude"] != DBNull.Value)
                                        {
                                            double wgsLongitude = double.Parse(drr["WGS84Longitude"].ToString());
                                            double wgsLatitude = double.Parse(drr["WGS84Latitude"].ToString());

                                            // The transform works in [x, y] order, hence longitude
                                            // before latitude; the output is in the converter's
                                            // target system.
                                            var converted = converter.MathTransform.Transform(new double[] { wgsLongitude, wgsLatitude });                    
                                            string vertex = InvariantDouble(converted[0]) + ", " + InvariantDouble(converted[1]);
                                            if (roadCoordinates != "")
                                            {
                                                roadCoordinates += ",";
                                            }
                                            roadCoordinates += "[" + vertex + "]";
                                        }

                                    }
                                    else
                                    {
                                        i = j - 1;
                                        break;
                                    }
                                }


                                str.Append(@"
			{ 
	""geometry"":{ 
		""coordinates"":[ "+ roadCoordinates + @"], ""type"" : ""LineString""
	},
	""properties"":{ 
		""id"": """ + HttpUtility.JavaScriptStringEncode(roadId) + @""",
			""trafficvalue"": " + roadTrafficValue.ToString() + @",
			""description"": """ + roadName + @"""		
	");

                                str.Append(@"
	},
	""type"" : ""Feature""
	}				
					");

                                // After a run that reaches the last row, i has been pushed to
                                // Rows.Count, so no trailing comma is written; otherwise i sits
                                // just before the next road's first row.
                                if (i < dtRoadsOverview.Rows.Count - 1)
                                {
                                    str.Append(",\r\n	");
                                }
                            }
                            str.Append("],\"type\" : \"FeatureCollection\"}");


                            context.Response.Write(str);
                            context.Response.End();


        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

         /// <summary>
         /// Formats with the invariant culture so 12.5 is written as 12.5, not 12,5 under a
         /// comma-decimal culture, which would break the JSON number arrays.
         /// </summary>
         private string InvariantDouble(double d)
        {
            return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        
    }
}

/*
 * Serves emergency-route segments as a GeoJSON FeatureCollection for a signed-in user.
 * ProcessRequest reads the session user and rights, and fetches the status overview table from the
 * diagnostic web service only when the user holds the ACTIVATE_EMERGENCYROUTE system right. Each
 * row becomes a two-point LineString whose endpoints pass through the shared coordinate converter,
 * with IDs, a status code and an escaped title as properties. The JSON is built by hand in one
 * StringBuilder and written once at the end.
 */
using System;
using System.Web;
using WebDesktopApp;
using System.Data;
using System.Globalization;
using System.Text;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Diagnostic;
using WebDesktopApp.WS_Map;
using ProjNet.CoordinateSystems.Transformations;

namespace WebDesktopApp
{
	public class MapViewEmergencyRoutesHandler : OmniaBaseHandler
	{
		public override void ProcessRequest(HttpContext context)
		{
			WebDesktopApp.WS_Access.User currUser = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
			// Without a session user the request ends before any content type or body is written.
			if (currUser == null)
				return;

			OmniaUserRights omniaRights = OmniaUserRights.GetRightsFromSession(context.Session);

			base.ProcessRequest(context);

			context.Response.ContentType = "application/json";

			StringBuilder sb = new StringBuilder();
			sb.Append("{\"features\":[");
			// Without this right the response is still a valid but empty FeatureCollection.
			if (omniaRights.UserCan("ACTIVATE_EMERGENCYROUTE", OmniaUserRights.OBJECT_TYPE.SYSTEM) == true)
			{
				using (WS_Diagnostic2 ws = new WS_Diagnostic2())
				using (DataTable tableits = ws.NGetEmergencyRoutesStatusOverview(currUser._iUserID, -1, false, false))
				{
					if (tableits != null)
					{
						ICoordinateTransformation GPS2UTMTranform = Global.GetCoordinateConverter();

						for (int k = 0; k < tableits.Rows.Count; k++)
						{
							DataRow row = tableits.Rows[k];
							int iEmergencyRouteID = 0;
							int iEmergencySectorID = 0;
							int iLocatingSegmentID = 0;
							int iAreaID = 0;

							// Null ID columns fall back to 0, so they appear as 0 in the output.
							if (row["AreaID"] != System.DBNull.Value)
								iAreaID = (int)row["AreaID"];

							if (row["EmergencyRouteID"] != System.DBNull.Value)
								iEmergencyRouteID = (int)row["EmergencyRouteID"];

							if (row["EmergencySectorID"] != System.DBNull.Value)
								iEmergencySectorID = (int)row["EmergencySectorID"];

							if (row["LocatingSegmentID"] != System.DBNull.Value)
								iLocatingSegmentID = (int)row["LocatingSegmentID"];

							// The values are unboxed as float and then widened to double, so a
							// column of any other type throws here.
							double LongitudeA = (float)row["LongitudeA"];
							double LatitudeA = (float)row["LatitudeA"];
							double LongitudeB = (float)row["LongitudeB"];
							double LatitudeB = (float)row["LatitudeB"];

							#region Get Geometry
							double[] p1 = new double[2] { LongitudeA, LatitudeA };
							double[] pt1 = GPS2UTMTranform.MathTransform.Transform(p1);

							double[] p2 = new double[2] { LongitudeB, LatitudeB };
							double[] pt2 = GPS2UTMTranform.MathTransform.Transform(p2);
							#endregion

							String geoJSON = "";

							int halfstate = 0;
							// Flags are checked in priority order: executed gives 3, active 2,
							// waiting 1, otherwise 0. A row with IsActive=1 and IsWaiting=1
							// therefore gets 2.
							if ((int)row["IsExecuted"] == 1) 
								halfstate = 3;
							else if ((int)row["IsActive"] == 1) 
								halfstate = 2;
							else if ((int)row["IsWaiting"] == 1) 
								halfstate = 1;
							else 
								halfstate = 0;

							String JSONStr = "";

							String description = "";
							DBNull dbnull = System.DBNull.Value;
							// Escaping keeps quotes or backslashes in the description from
							// breaking the hand-built JSON string.
							if (row["Description"] != dbnull)
								description = HttpUtility.JavaScriptStringEncode((string)row["Description"]);

							geoJSON = "";
							// Invariant formatting stops cultures with a decimal comma from
							// writing 1,5, which would split one coordinate into two JSON numbers.
							geoJSON += "[" + (InvariantDouble(pt1[0])) + ", " + (InvariantDouble(pt1[1])) + "],";
							geoJSON += "[" + (InvariantDouble(pt2[0])) + ", " + (InvariantDouble(pt2[1])) + "]";
							// The hashid joins the segment ID and the status, so segment 42 with
							// status 2 gives "42-2", and the key changes whenever the status does.
							sb.Append(@"
					{ 
					""geometry"":{ 
						""coordinates"":[ " + geoJSON + @"], ""type"" : ""LineString""
					},
					""properties"":{ 
							""hashid"":""" + iLocatingSegmentID.ToString() + "-" + halfstate.ToString() + @""",
							""id"": " + iLocatingSegmentID.ToString() + @",
							""areaid"": " + iAreaID.ToString() + @",
							""routeid"": " + iEmergencyRouteID.ToString() + @",
							""sectorid"": " + iEmergencySectorID.ToString() + @",
							""segmentid"": " + iLocatingSegmentID.ToString() + @",
							""status"": " + halfstate.ToString() + @",
							""title"": """ + description + @"""	,	
							""description"": """ + JSONStr + @""",
							""omniatype"":""emergencyroute""                        		
					");

							sb.Append(@"
					},
					""type"" : ""Feature""
					}				
				");

							// A separator follows every feature except the last, so the array has
							// no trailing comma.
							if (k < tableits.Rows.Count - 1)
							{
								sb.Append(@",
					");

							}
						}
					}
				}
			}
			sb.Append("],\"type\" : \"FeatureCollection\"}");

			context.Response.Write(sb);
		}
		#region Properties
		public bool IsReusable
		{
			get
			{
				return false;
			}
		}
		#endregion

		private String InvariantDouble(Double d)
		{
			return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}

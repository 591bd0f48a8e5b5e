/*
 * Returns bus tracking data for a report, as JSON or as an Excel export. ProcessRequest reads
 * objType and vehicleid, asks the status service for locations, events or info, maps each row into
 * LData or EData, and wraps the list with its count in a response object. When isexport is true,
 * locations and events are passed to DataExport with the requested fields and headers instead;
 * info has no export path. Without objType, or with an unknown value, the response is flushed and
 * ended empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Newtonsoft.Json;

namespace WebDesktopApp
{
	/// <summary>
	/// endpoint to retreive utopia buses data
	/// </summary>
	public class BusTrackingHandler : OmniaBaseHandler
	{
		/// <summary>
		/// Set again on every request; IsReusable returns false, so an instance is not shared
		/// between requests.
		/// </summary>
		private HttpContext _context;

    /// <summary>
    /// Liefert die Daten für den BusTracking-Report.
    /// </summary>
    /// <param name="context">Ein HttpContext-Objekt, das Informationen über diaen Request enthält.</param>
    public override void ProcessRequest(HttpContext context)
		{
			// liefert alle nötigen Basis-User Informationen
			base.ProcessRequest(context);
			_context = context;
			string objType = string.Empty;
			string vehicleid = string.Empty;

			if (context.Request["objType"] != null)
			{
				objType = context.Request["objType"].ToString();
				// Once objType is present, vehicleid is required; if it is missing, ToString
				// throws.
				vehicleid = context.Request["vehicleid"].ToString();
				WS_Status.WS_Status2 stats = new WS_Status.WS_Status2();

				bool isExport = false;
				if (context.Request["isexport"] != null)
					isExport = Convert.ToBoolean(context.Request["isexport"]);

				switch (objType)
				{
					case "locations":
						// A null table writes no body.
						DataTable dt1 = stats.GetUtopiaBusLocations(vehicleid);
						// definition der Daten
						if (dt1 != null)
						{
							if (!isExport)
							{
								List<LData> data = new List<LData>();

								for (int i = 0; i < dt1.Rows.Count; i++)
								{
									DataRow dr = dt1.Rows[i];
									LData obj = new LData();

                                    if (dr["Time"] != DBNull.Value)
                                        obj.Time = ((DateTime)dr["Time"]).ToUniversalTime();

                                    // as string yields null for DBNull instead of throwing.
                                    obj.Route = dr["Route"] as string;
									obj.Line = dr["Line"] as string;
									obj.LastMarker = dr["LastMarker"] as string;
									obj.Intersection = dr["Intersection"] as string;
									obj.SignalGroup = dr["SignalGroup"] as string;
									obj.Movement = dr["Movement"] as string;

                                    if (dr["DistanceFromMarker"] != DBNull.Value)
                                        obj.DistanceFromMarker = Convert.ToInt32(dr["DistanceFromMarker"]);

                                    if (dr["ArriveIn"] != DBNull.Value)
                                        obj.ArriveIn = Convert.ToInt32(dr["ArriveIn"]);

                                    if (dr["Adjustment"] != DBNull.Value)
                                        obj.Adjustment = Convert.ToInt32(dr["Adjustment"]);

                                    if (dr["DistanceToIntersection"] != DBNull.Value)
                                        obj.DistanceToIntersection = Convert.ToInt32(dr["DistanceToIntersection"]);

                                    data.Add(obj);
								}

								LocationResponse response = new LocationResponse();
								response.list = data;
								response.Count = data.Count;

								context.Response.ContentType = "application/json";
								context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.None));
							}
							// wenn der User excel Format im Report selektiert hat , wird es in excel exportiert .
							else
							{
								// The export works on the raw table rather than the mapped list;
								// the request's fields and headers decide which columns are
								// written.
								DataExport dx = new DataExport(dt1, HttpContext.Current.Response, HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "BusTrackingReport");
								dx.SaveToExcel(false);
							}
						}
						break;
					case "events":
						DataTable dt2 = stats.GetUtopiaBusEvents(vehicleid);

						// definition der Daten
						if (dt2 != null)
						{
							if (!isExport)
							{
								List<EData> data = new List<EData>();

								for (int i = 0; i < dt2.Rows.Count; i++)
								{
									DataRow dr = dt2.Rows[i];
									EData obj = new EData();

                                    if (dr["EventTime"] != DBNull.Value)
                                        obj.EventTime = ((DateTime)dr["EventTime"]).ToUniversalTime();

                                    obj.Description = dr["Description"] as string;

									data.Add(obj);
								}

								EventResponse response = new EventResponse();
								response.list = data;
								response.Count = data.Count;

								context.Response.ContentType = "application/json";
								context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.None));
							}
							// wenn der User excel Format im Report selektiert hat , wird es in excel exportiert .
							else
							{
								DataExport dx = new DataExport(dt2, HttpContext.Current.Response, HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "BusTrackingReport");
								dx.SaveToExcel(false);
							}
						}
						break;
					case "info":
						// Info ignores isexport and always answers with JSON.
						DataTable dt3 = stats.GetUtopiaBusInfo(vehicleid);
						// definition der Daten
						if (dt3 != null)
						{
							List<LData> data = new List<LData>();

							for (int i = 0; i < dt3.Rows.Count; i++)
							{
								DataRow dr = dt3.Rows[i];
								LData obj = new LData();
								obj.Route = dr["Route"] as string;
								obj.Line = dr["Line"] as string;
								// The ExternalCode column goes into LastMarker. The other LData
								// members keep their defaults, null or 0.
								obj.LastMarker = dr["ExternalCode"] as string;

								data.Add(obj);
							}
							LocationResponse response = new LocationResponse();
							response.list = data;
							response.Count = data.Count;

							context.Response.ContentType = "application/json";
							context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(response, Newtonsoft.Json.Formatting.None));
						}
						break;
				}
			}

			// Runs after every branch, including the export and the empty cases.
			context.Response.Flush();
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
		/// Shared by location and info rows. Time is nullable so that a missing time serializes as
		/// null.
		/// </summary>
		public class LData
		{
			public DateTime? Time { get; set; }
			public string Route { get; set; }
			public string Line { get; set; }
			public string LastMarker { get; set; }
			public string Intersection { get; set; }
			public string SignalGroup { get; set; }
			public string Movement { get; set; }
			public int DistanceFromMarker { get; set; }
			public int DistanceToIntersection { get; set; }
			public int ArriveIn { get; set; }
			public int Adjustment { get; set; }
		}

		/// <summary>
		/// Newtonsoft uses the property names, so the JSON keys are "list" and "Count".
		/// </summary>
		public class LocationResponse
		{
			public List<LData> list { get; set; }
			public int Count { get; set; }
		}

		public class EData
		{
			public DateTime? EventTime { get; set; }
			public string Description { get; set; }
		}

		public class EventResponse
		{
			public List<EData> list { get; set; }
			public int Count { get; set; }
		}


	}
}

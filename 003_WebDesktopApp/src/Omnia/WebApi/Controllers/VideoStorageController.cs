/*
 * Serves a video storage grid and its context menus. The index post turns a date range, a slot
 * length and filters into one row per camera per time slot that has a recording. It downloads
 * recording periods from a central service, rounds each start up to a slot boundary and keys the
 * results by camera identifier. It then reads camera and alarm rows from the status service,
 * narrows them by camera, area and a JSON filter, and emits matching slots sorted and paged. The
 * menu actions return JSON whose values hold JavaScript that opens URLs built by PlayUrl,
 * DownloadUrl and TimePart.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Dynamic;
using System.Data;
using System.Net;
using System.Net.Http.Formatting;
using System.Web;
using WebDesktopApp;
using WebDesktopApp.WS_Topology;
using WS_Status = WebDesktopApp.WS_Status;
using WS_Topology = WebDesktopApp.WS_Topology;
using System.Configuration;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Omnia.WebApi.Controllers
{
	/// <summary>
	/// Actions are routed by ActionName: index and period each have a GET method and a POST method
	/// under one action name.
	/// </summary>
	public class VideoStorageController : OmniaBasicController
	{

		[ActionName("index")]
		public object Get()
		{
			// Returns the same data/total shape as the index post, but empty, so a plain GET of
			// the grid shows no rows.
			return new
			{
				data = new List<object>(),
				total = 0
			};
		}
		/// <summary>
		/// Looks the camera up through the topology service and returns null when id is not
		/// positive or no row comes back. When several rows come back, only the first row's
		/// external code and URL are returned.
		/// </summary>
		[ActionName("info")]
		public object GetCameraById(int id)
		{	
			if (id > 0)
			{
				WebDesktopApp.WS_Topology.WS_Topology2 ws = new WS_Topology.WS_Topology2();
				DataTable dt = ws.WGetCamera(id);
				
				if (dt != null && dt.Rows.Count > 0)
				{
				    return dt.AsEnumerable().Select(r => new
					{
						cameraid = id,
						externalcode = r.Field<string>("ExternalCode"),
						url = r.Field<string>("Url")
					}).First();
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns alarm codes as id/text pairs and null when the service gives no rows. The Select
		/// is lazy, so the rows are projected when the result is serialized.
		/// </summary>
		[ActionName("getalarmcodes")]
		public object GetCameraAlarmCode()
		{
			DataTable alarmCodesDefined = null;
			WebDesktopApp.WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
			alarmCodesDefined = ws.GetCameraAlarmCode();
						
			if (alarmCodesDefined != null && alarmCodesDefined.Rows.Count > 0)
			{
				return alarmCodesDefined.AsEnumerable().Select(r => new
				{
					id = r.Field<string>("AlarmCode"),
					text = this.GetCameraAlarmValue(r.Field<string>("AlarmCode"), r.Field<string>("AlarmDescription"))
				});
			}
			
			return null;
		}
		
		/// <summary>
		/// Builds the label: code "A1" with description "Motion" gives "A1 - Motion", and a null or
		/// empty description leaves just "A1".
		/// </summary>
		private string GetCameraAlarmValue(string id, string text)
		{
		    string value = id;
		    if (!string.IsNullOrEmpty(text))
		    {
		        value = value + " - " + text;
		    }
		    return value;		    
		}
		
		/// <summary>
		/// Both dates are required. If either is missing, or any step below throws, the response
		/// has an empty data list and total stays 0 unless it was already set.
		/// </summary>
		[ActionName("index")]
		public object Post(VideoRequest req)
		{
			List<object> list = new List<object>();
			int total = 0;
			if (req.datefrom != null && req.dateto != null)
			{
				try
                {
				    // ConvertToDate yields null for text it cannot parse. A null start skips all
				    // work, while a null end is replaced on the next step.
				    DateTime? dfrom = ConvertToDate(req.datefrom);
				    DateTime? dto = ConvertToDate(req.dateto);
				    
				    // Caps the end at the current time rounded up to a slot boundary and also
				    // fills it in when it is null, so dto always has a value from here on.
				    dto = GetMaxDateToValue(dto, req.period);
				    
				    if(dfrom.HasValue && dto.HasValue)
				    {
				        using (WebClient webClient = new WebClient())
				        {
				            webClient.Encoding = System.Text.Encoding.UTF8;
				            
				            // This default address is used when the application setting is absent
				            // or empty.
				            string centralURL = "http://localhost:9999/cgi-bin/recordings";
                            if (ConfigurationManager.AppSettings["TorranixCentral"] != null && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["TorranixCentral"]))
                            {
								centralURL = ConfigurationManager.AppSettings["TorranixCentral"];
                            }
				            
				            // Produces a query such as ?from=<from>:00&to=<to>:00&groupby=15,
				            // appending seconds to the minute-precision times and passing the slot
				            // length as the grouping.
				            string url = string.Format("{3}?from={0}:00&to={1}:00&groupby={2}",
                                                       dfrom.Value.ToString("yyyy-MM-ddTHH:mm"),
                                                       dto.Value.ToString("yyyy-MM-ddTHH:mm"),
                                                       req.period,
                                                       centralURL);				            
				            
				            // The reply is wrapped as a JSONP call, so the callback prefix and the
				            // closing "')" are stripped before parsing.
				            dynamic obj = JObject.Parse(webClient.DownloadString(url).Replace("jsonpCallback('", "").Replace("')", ""));
				            				            
				            
				            // Maps each recording name to its slot-rounded period starts. Later
				            // lookups use the camera's GuiID column as the key.
				            Dictionary<string, List<DateTime>> aitecvudata = new Dictionary<string, List<DateTime>>();
				            foreach(dynamic q in (IEnumerable<dynamic>)obj.aivu.recs)
				            {
				                string uid = q.name;
				                
				                List<DateTime> datelist = new List<DateTime>();
				                // An entry without periods still gets an empty list, so its camera
				                // exists in the map but never matches a slot.
				                if(q.periods != null)
				                {
				                    foreach(var period in q.periods)
				                    {
				                        DateTime dr = period.startime.Value;
				                        // Rounds up to the next slot boundary: with period 15, a
				                        // start at 10:07 becomes 10:15 and a start at 10:00 stays
				                        // 10:00.
				                        datelist.Add(NormalizeDateTime(dr, req.period));
				                    }
				                }
				                
				                // When a name repeats, the first entry's list is kept and the
				                // later lists are dropped.
				                if(!aitecvudata.ContainsKey(uid))
				                {
				                    aitecvudata.Add(uid, datelist);
				                }
				            }
				            
				            WebDesktopApp.WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
				            
				            // Rows carry camera details plus an optional alarm. Only cameras
				            // present in this table can reach the grid.
				            DataTable alarms = ws.GetVideoStorage(dfrom.Value, dto.Value);
				            // Set when an alarm filter is applied. While it is set, only slots
				            // with at least one alarm are emitted.
				            bool cameraAlarm = false;
				            if (alarms != null && alarms.Rows.Count > 0)
							{
								// Grouping with the alarm code keeps one entry per camera per
								// distinct code, so the alarm filter can match on codes before
								// camlist collapses the cameras again.
								var cams = alarms.AsEnumerable()
									.Select(c => new
									        {
									            id = c.Field<int>("CameraID"),
									            code = c.Field<string>("ExternalCode"),
									            desc = c.Field<string>("Description"),
									            areaid = c.Field<int>("AreaID"),
									            url = c.Field<string>("Url"),
									            alarmtime = c.Field<DateTime?>("AlarmTime"),
									            alarmdesc = c.Field<string>("AlarmDescription"),
									            guid = c.Field<string>("GuiID"),
									            alarmcode = c.Field<string>("AlarmCode")
									        })	
									.GroupBy(c => new { c.id, c.code, c.desc, c.areaid, c.url, c.guid,c.alarmcode })
									.Select(g => new { g, cams = g.ToList() })
									.Select(a => new
									        {
									            id = a.g.Key.id,
									            code = a.g.Key.code,
									            desc = a.g.Key.desc,
									            areaid = a.g.Key.areaid,
									            url = a.g.Key.url,
									            guid = a.g.Key.guid,
									            alarmcode = a.g.Key.alarmcode
									        });
								
								// A cameraid of -1 means all cameras.
								if (req.cameraid != -1)
                                {
                                  cams = cams.Where(c => c.id.Equals(req.cameraid));
                                }

								// Keeps only cameras whose AreaID is among the areas returned for
								// the requested area. A null table leaves the list unfiltered.
								if (req.areaid.HasValue)
								{
									WebDesktopApp.WS_Topology.WS_Topology2 wsTopology = new WS_Topology.WS_Topology2(); 
									DataTable dt = wsTopology.WGetChildsArea(req.areaid.Value);
									if (dt != null)
									{
										var areaList = dt.AsEnumerable().Select(a => a.Field<int>("AreaID")).ToList();
										cams = cams.Where(c => areaList.Contains(c.areaid));
									}
									
								}
								
								// filter
                                if (!string.IsNullOrEmpty(req.filter))
                                {
	                                try
	                                {
	                                	// Template for the filter JSON: an array of objects with
	                                	// field, value and comparison.
	                                	var definition1 = new[]
	                                    {
	                                        new
	                                        {
	                                            field = string.Empty,
	                                            value = new object(),
	                                            comparison = string.Empty
	                                        }
	                                    };
	                                    // Filters apply in order, each narrowing the previous
	                                    // result. If one throws, for example when an alarm value
	                                    // is not an array, the loop stops and the filters already
	                                    // applied stay in effect.
	                                    var filters = JsonConvert.DeserializeAnonymousType(req.filter, definition1);
	                                    for (int i = 0; i < filters.Length; i++)
	                                    {
	                                        var f = filters[i];
	                                        if(cams == null)
                                        	{
                                        		break;
                                        	}
	                                        
	                                        switch(f.field)
	                                        {
	                                        	case "alarm":
        												// The alarm value must be an array of code
        												// fragments, each matched as a substring of the
        												// row's alarm code.
        												JArray ja = (JArray)f.value;
        												if(ja.Count > 1)
        												{
												        	// Starts from an empty list typed like cams and
												        	// appends the matches for each code. A camera
												        	// matching two codes is added twice, but the
												        	// regrouping into camlist removes the repeat.
												        	var camstmp = cams.Where(row => false).ToList();
												        	
												        	foreach(string s in ja)
												        	{
												        		var p = cams.Where(row => row.alarmcode != null && row.alarmcode.Contains(s));
												        		camstmp.AddRange(p);
												        	}
												        	
												        	cams = camstmp != null ? camstmp.ToList() : null;
												        	cameraAlarm = true;
													        break;
        												}
													    
										        		// A single code is matched directly. An empty array
										        		// throws here, which ends filtering.
										        		var val2 = ja[0].ToString();
	                                   					var camsupd2 = cams.Where(row => row.alarmcode != null && row.alarmcode.Contains(val2));
	                                   					cams = camsupd2 != null ? camsupd2.ToList() : null;
	                                   					cameraAlarm = true;
										        	break;
	                                        	case "code":
	                                        		// Substring match on the external code. A null code
	                                        		// throws, which ends filtering.
	                                        		var camsupd = cams.Where(row => row.code.Contains(f.value.ToString()));
	                                        		if(camsupd == null)
                                        			{
                                        				cams = null;
                                        				break;
                                        			}
	                                        		
	                                        		cams = camsupd.ToList();
	                                        		break;
	                                        	case "description":
	                                        		// Substring match on the description, with the same
	                                        		// behavior on null as the code filter.
	                                        		var camsupd1 = cams.Where(row => row.desc.Contains(f.value.ToString()));
	                                        		if(camsupd1 == null)
                                        			{
                                        				cams = null;
                                        				break;
                                        			}
	                                        		
	                                        		cams = camsupd1.ToList();
	                                        		
	                                        		break;
                                    		
	                                        }
	                                        
	                                    }
	                                }
	                                catch
	                                {
	
	                                }
                                }
								
								
								// Collapses the per-code entries back to one entry per camera,
								// dropping the alarm code.
								var camlist = cams.GroupBy(c => new { c.id, c.code, c.desc, c.areaid, c.url, c.guid })
									.Select(g => new { g, cams = g.ToList() })
									.Select(a => new
									        {
									            id = a.g.Key.id,
									            code = a.g.Key.code,
									            desc = a.g.Key.desc,
									            areaid = a.g.Key.areaid,
									            url = a.g.Key.url,
									            guid = a.g.Key.guid
									        });
								
								
									
								// Counts whole slots: 10:00 to 12:00 with period 15 gives 120 / 15
								// = 8 slots, starting 10:00 through 11:45. A trailing partial slot
								// is left out.
								int periodcnt = (int)(dto.Value - dfrom.Value).TotalMinutes / req.period;
								List<VideoData> tmp = new List<VideoData>();
								
								for (int i = 0; i < periodcnt; i++)
                                {
								    // Recording keys lie on multiples of the period counted from
								    // DateTime ticks zero. Slots therefore match them only when
								    // dfrom also lies on such a boundary, for example 10:00 or
								    // 10:15 for period 15.
								    int addper = i * req.period;
								    DateTime fromtime = dfrom.Value.AddMinutes(addper);					    
								    
								    foreach (var cam in camlist)
                                    {
                                        // A row is emitted only when the camera's GuiID has a
                                        // recording whose rounded start equals this slot start
                                        // exactly.
                                        if (aitecvudata.ContainsKey(cam.guid) && aitecvudata[cam.guid].Contains(fromtime))
                                        {
                                            // Selects every alarm row of this camera in [fromtime,
                                            // fromtime + period), whatever the alarm-code filter
                                            // was. The query runs again for each Count call.
                                            var alarmsupd = alarms.AsEnumerable().Select(c => new
											          {
											          	 id = c.Field<int>("CameraID"),
											          	 alarmtime = c.Field<DateTime?>("AlarmTime"),
											          }).Where(p => (p.id == cam.id
											                 && p.alarmtime != null
											                 && p.alarmtime >= fromtime && p.alarmtime < fromtime.AddMinutes(req.period)));
											
											VideoData vdata = new VideoData();
											vdata.camid = cam.id;
                                            // alarm is "1" when the slot has any alarm and "0"
                                            // otherwise.
                                            vdata.alarm = alarmsupd != null ? (alarmsupd.Count() != 0 ? "1" : "0") : "0";
                                            vdata.code = cam.code;
                                            vdata.description = cam.desc;
                                            // The slot start is treated as local time and
                                            // converted to UTC for the client.
                                            vdata.videotime = fromtime.ToUniversalTime();
                                            vdata.baseurl = cam.url;
                                            vdata.alarmcount = alarmsupd != null ? alarmsupd.Count() : 0;
                                            
                                            if(cameraAlarm)
                                            {
                                            	if(vdata.alarmcount > 0)
                                            	{
                                            		tmp.Add(vdata);
                                            	}
                                            }
                                            else
                                            {
                                            	tmp.Add(vdata);
                                            }
                                        }
                                    }
								}
								
								// Sorts on the chosen column: dir "ASC" ascends and any other
								// value descends, while the tie-break is always ascending. An
								// unknown sort name keeps the generated order, which is slot time
								// first, then camlist order.
								if (!string.IsNullOrEmpty(req.sort))
				                {
				                    switch (req.sort)
				                    {
				                        case "code":
				                            if (req.dir == "ASC")
				                                tmp = tmp.OrderBy(row => row.code).ThenBy(row => row.videotime).ToList();
				                            else
				                                tmp = tmp.OrderByDescending(row => row.code).ThenBy(row => row.videotime).ToList();
				                            break;
				                        case "description":
				                            if (req.dir == "ASC")
				                                tmp = tmp.OrderBy(row => row.description).ThenBy(row => row.videotime).ToList();
				                            else
				                                tmp = tmp.OrderByDescending(row => row.description).ThenBy(row => row.videotime).ToList();
				                            break;
				                        case "videotime":
				                            if (req.dir == "ASC")
				                                tmp = tmp.OrderBy(row => row.videotime).ThenBy(row => row.code).ToList();
				                            else
				                                tmp = tmp.OrderByDescending(row => row.videotime).ThenBy(row => row.code).ToList();
				                            break;
				                    }
				                }
				                else
				                {
				        			// Default order is slot time, then camera code.
				        			tmp = tmp.OrderBy(row => row.videotime).ThenBy(row => row.code).ToList();
				                }
                                
                                // total counts every row before paging, so the client can size its
                                // pager.
                                total = tmp.Count;
                                // Rounds start down to a page boundary: start 25 with limit 10
                                // skips 20 rows and takes 10. A limit of 0 throws
                                // DivideByZeroException, which the catch below handles.
                                list = tmp.Skip((req.start / req.limit) * req.limit).Take(req.limit).ToList<object>();
							}					        
				            				            
				        }
				    }
                }
                catch(Exception ex)
                {
                    string message = "Videostorage exception";
					// Adds the line number of the throwing frame to the log message. Without debug
					// symbols, GetFileLineNumber returns 0.
					System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(ex, true);
					if (trace != null)
					{
					    System.Diagnostics.StackFrame frame  = trace.GetFrame(0);
					    if (frame != null)
					    {
					        int linenumber = frame.GetFileLineNumber();
					        message = message + " at line " + linenumber;
					    }
					}
					
					message = message + ", ex:" + ex.Message;
					Logger.Debug(message);
                }
			}
			
			return new { data = list, total = total };
		}
		
        /// <summary>
        /// Rounds date up to the next multiple of period minutes counted from DateTime ticks zero,
        /// and exact boundaries stay as they are. With period 20, 10:41 floors to 10:40 and the
        /// nonzero remainder moves it to 11:00. A period of 0 makes DivRem divide by zero.
        /// </summary>
        private DateTime NormalizeDateTime(DateTime date, int period)
        {
		    DateTime normalizeDt;
		    long remainder;
		    
		    // The number of ticks in one interval of 'period' minutes...
		    long ticksPerInterval = period * TimeSpan.TicksPerMinute;
		
		    // N = Round down ticksTotal against period...
		    long normalizedTicks = Math.DivRem(date.Ticks, ticksPerInterval, out remainder) * ticksPerInterval;
		    normalizeDt = new DateTime(normalizedTicks);		    
		    if (remainder > 0)
		        normalizeDt = normalizeDt.AddSeconds(period * 60);
		    
		    return normalizeDt;
        }
        
        /// <summary>
        /// Returns dto unchanged when it is set and not later than now. Otherwise it returns now
        /// rounded up the same way as NormalizeDateTime, so 14:07 with period 10 gives 14:10 and
        /// the last slot can include the current time.
        /// </summary>
        private DateTime GetMaxDateToValue(DateTime? dto, int period)
        {
        	DateTime d = DateTime.Now;
        	if(dto == null || dto > d)
        	{
		    	DateTime normalizeDt;
			    long remainder;
			    
			    // The number of ticks in one interval of 'period' minutes...
			    long ticksPerInterval = period * TimeSpan.TicksPerMinute;
			
			    // N = Round down ticksTotal against period...
			    long normalizedTicks = Math.DivRem(d.Ticks, ticksPerInterval, out remainder) * ticksPerInterval;
			    normalizeDt = new DateTime(normalizedTicks);		    
			    if (remainder > 0)
			        normalizeDt = normalizeDt.AddSeconds(period * 60);
			    
			    return normalizeDt;
        	}
        	
        	return (DateTime)dto;
        }

		
		/// <summary>
		/// GET and POST both return the same fixed list.
		/// </summary>
		[ActionName("period")]
		public object GetPeriod()
		{
			return Period();
		}
		
		[ActionName("period")]
		public object PostPeriod()
		{
			return Period();
		}
		
		
		/// <summary>
		/// Lists the slot lengths in minutes that serve as the period value for the index post.
		/// total matches the six entries.
		/// </summary>
		private object Period()
		{
			
			return new
			{
				data = new List<object> {
					new { id = 60, text = "60" },
					new { id = 30, text = "30" },
					new { id = 20, text = "20" },
					new { id = 15, text = "15" },
					new { id = 10, text = "10" },
					new { id = 5, text = "5" },
				},
				total = 6
			};
		}
		
		
		/// <summary>
		/// Builds a cell's context menu: one entry per alarm of the camera in [videotime, videotime
		/// + resolution), newest first, followed by play, download and close items. Values hold
		/// JavaScript expressions and functions, so plain text is wrapped in single quotes to form
		/// a string literal.
		/// </summary>
		[ActionName("menu")]
		public object GetMenu(int objectid, DateTime videotime, int resolution, string baseurl, string extcode)
		{
			DateTime videotimefrom = videotime;
			DateTime videotimeto = videotimefrom.AddMinutes(resolution);
			WebDesktopApp.WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
			DataTable dt = ws.GetVideoStorage(videotimefrom, videotimeto);
			
			JArray ret = new JArray();
			if (dt != null && dt.Rows.Count > 0)
			{
				var alarms = dt.AsEnumerable().Select(c => new
				                                      {
				                                      	id = c.Field<int>("CameraID"),
				                                      	alarmtime = c.Field<DateTime?>("AlarmTime"),
				                                      	desc = c.Field<string>("AlarmDescription")
				                                      }).Where(p => (p.id == objectid && p.alarmtime != null));
				
				if (alarms != null)
				{
					foreach (var alarm in alarms.OrderByDescending(x => x.alarmtime))
					{
						JObject alarmjson = new JObject();
						// The label is the alarm time and description. JavaScriptStringEncode
						// escapes quotes in the description so it stays inside the literal.
						alarmjson.Add("text", "'" + alarm.alarmtime.Value.ToString("HH:mm:ss") + " - " + HttpUtility.JavaScriptStringEncode(alarm.desc) + "'");
						alarmjson.Add("iconCls", "icon-et-warning-open");
						// Creates a submenu that loads menu1 for this alarm, passing the alarm
						// time as a UTC ISO string plus the camera's base URL and external code.
						alarmjson.Add("menu", @"new Ext.ux.menu.StoreMenu({
								//textEval: true,
        						proxy: new Ext.data.HttpProxy({
        							method: 'GET',
        							headers: { 'Accept': 'application/json' },
        							url: 'api/videostorage/menu1/'
        						}),
        						baseParams: {
        							alarmtime: new Date('" + alarm.alarmtime.Value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ") + @"'),
        							baseurl: '" + HttpUtility.JavaScriptStringEncode(baseurl) + @"',
        							extcode: '" + HttpUtility.JavaScriptStringEncode(extcode) + @"',
        						}
        					})");
						
						ret.Add(alarmjson);
					}
				}
				
				
				
			}			

		
			JObject playFromArchive = new JObject();
			JObject downloadStreaming = new JObject();
			JObject closeMenu = new JObject();
			
			// Adding 5 seconds cancels the 5 seconds that PlayUrl and DownloadUrl subtract, so
			// both start exactly at videotime.
			string playFromPath = HttpUtility.JavaScriptStringEncode(this.PlayUrl(videotime.AddSeconds(5), baseurl, "_"+extcode));
			string downloadPath = HttpUtility.JavaScriptStringEncode(this.DownloadUrl(videotime.AddSeconds(5), baseurl, extcode));
			
			playFromArchive.Add("text", "'" + HttpContext.GetGlobalResourceObject("MenuResources", "PlaybackFromArchive").ToString() + "'");
			playFromArchive.Add("iconCls", "icon-communication-start");
			// The handler appends a hidden zero-size iframe whose src is the URL, so the browser
			// fetches it without leaving the page.
			string playposfunction = @"function(){Ext.DomHelper.append(document.body, {tag: 'iframe',id: 'playbackIframe',frameBorder: 0,width: 0,height: 0,css: 'display:none;visibility:hidden;height:0px;',src: '" + playFromPath + @"'});}";
			playFromArchive.Add("handler", playposfunction);
			ret.Add(playFromArchive);

		
			downloadStreaming.Add("text", "'" + HttpContext.GetGlobalResourceObject("MenuResources", "DownloadStreaming").ToString() + "'");
			downloadStreaming.Add("iconCls", "downloadlist-icon");
			string downloadStreamingfunction = @"function(){Ext.DomHelper.append(document.body, {tag: 'iframe',id: 'downloadIframe',frameBorder: 0,width: 0,height: 0,css: 'display:none;visibility:hidden;height:0px;',src: '" + downloadPath +@"'});}";			
			downloadStreaming.Add("handler", downloadStreamingfunction);
			ret.Add(downloadStreaming);

			
			// Left unquoted, so the client resolves it as a JavaScript expression instead of
			// literal text.
			closeMenu.Add("text", "Omnia.Globals.Close");
			closeMenu.Add("iconCls", "icon-close");		
			string playfunction = @"function(){this.hide();}";
			closeMenu.Add("handler", playfunction);
			ret.Add(closeMenu);
			
			return ret;
		}
		
		/// <summary>
		/// Submenu for one alarm, with play and download both starting 5 seconds before alarmtime.
		/// Its text values are plain strings, not quoted literals.
		/// </summary>
		[ActionName("menu1")]
		public object GetMenu1(DateTime alarmtime, string baseurl, string extcode)
		{
			JArray ret = new JArray();
			
			JObject playFromArchive = new JObject();
			JObject downloadStreaming = new JObject();			
			string playFromPath = HttpUtility.JavaScriptStringEncode(this.PlayUrl(alarmtime, baseurl, "_" + extcode));
			string downloadPath = HttpUtility.JavaScriptStringEncode(this.DownloadUrl(alarmtime, baseurl, extcode));
			
			playFromArchive.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "PlaybackFromArchive").ToString());
			playFromArchive.Add("iconCls", "icon-communication-start");
			string playposfunction = @"function(){Ext.DomHelper.append(document.body, {tag: 'iframe',id: 'playbackIframe',frameBorder: 0,width: 0,height: 0,css: 'display:none;visibility:hidden;height:0px;',src: '" + playFromPath + @"'});}";
			playFromArchive.Add("handler", playposfunction);
			
			downloadStreaming.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "DownloadStreaming").ToString());
			downloadStreaming.Add("iconCls", "downloadlist-icon");
			string downloadStreamingfunction = @"function(){Ext.DomHelper.append(document.body, {tag: 'iframe',id: 'downloadIframe',frameBorder: 0,width: 0,height: 0,css: 'display:none;visibility:hidden;height:0px;',src: '" + downloadPath + @"'});}";			
			downloadStreaming.Add("handler", downloadStreamingfunction);
			
			ret.Add(playFromArchive);
			ret.Add(downloadStreaming);
			
			return ret;
		}
		
		/// <summary>
		/// Builds the recording path from the base URL, the day as ddMMyyyy, the prefixed code,
		/// TimePart and a fixed extension. The start is 5 seconds before alarmTime.
		/// </summary>
		private string PlayUrl(DateTime alarmTime, string baseUrl, string extCode)
		{
			DateTime fromDate = alarmTime.AddSeconds(-5);
			return baseUrl + fromDate.ToString("ddMMyyyy") + extCode + TimePart(fromDate) + ".d263";
		}
		
		/// <summary>
		/// Requests a five-minute window starting 5 seconds before alarmTime. An alarm at 13:27:08
		/// gives from ending in 132703 and to ending in 133202, both in yyyyMMddHHmmss form.
		/// </summary>
		private string DownloadUrl(DateTime alarmTime, string baseUrl, string extCode)
		{
			DateTime fromDate = alarmTime.AddSeconds(-5);
			DateTime toDate = fromDate.AddMinutes(5);
			return baseUrl + "cgi-bin/download?concam=" + extCode + "&from=" + fromDate.ToString("yyyyMMddHHmmss") + "&to=" + toDate.ToString("yyyyMMddHHmmss");
		}
		
		/// <summary>
		/// Encodes the time of day as a five-minute block index, the minutes into that block and
		/// the seconds. For 13:27:08, (13*60+27)/5 = 161 and 27 % 5 = 2, giving "_0161_02_08". The
		/// block index runs from 0 to 287 and is padded to four digits.
		/// </summary>
		private string TimePart(DateTime value)
		{
			var val = (value.Hour*60 + value.Minute) / 5;
			string valueHour;
			if (val < 10)
				valueHour = "000" + val;
			else if (val < 100)
				valueHour = "00" + val;
			else
				valueHour = "0" + val;
			
			var val1 = value.Minute % 5;
			string valueMinute;
			if (val1 < 10)
				valueMinute = "0" + val1;
			else
				valueMinute = val1.ToString();
			
			string valueSecond;
			if (value.Second < 10)
				valueSecond = "0" + value.Second;
			else
				valueSecond = value.Second.ToString();
            
			return "_" + valueHour + "_" + valueMinute + "_" + valueSecond;
		}

		/// <summary>
		/// Parses "year-month-day hour:minute" text and sets seconds to 0. Any missing part,
		/// non-number or out-of-range value returns null.
		/// </summary>
		private static DateTime? ConvertToDate(string sDate)
		{
			int year, month, day, hour;
			int minute = 0;
			DateTime? dt = null;
			try
			{
				string[] DateTimeArray = sDate.Split(' ');
				string[] DateArray = DateTimeArray[0].Split('-');

				string[] TimeArray = DateTimeArray[1].Split(':');

				year = System.Convert.ToInt32(DateArray[0]);
				month = System.Convert.ToInt32(DateArray[1]);
				day = System.Convert.ToInt32(DateArray[2]);
				hour = System.Convert.ToInt32(TimeArray[0]);
				minute = System.Convert.ToInt32(TimeArray[1]);
				dt = new DateTime(year, month, day, hour, minute, 0);
			}
			catch
			{
				dt = null;
			}

			return dt;
		}

		/// <summary>
		/// Grid request: start and limit page the rows, and period is the slot length in minutes.
		/// cameraid -1 means all cameras, areaid is optional, and filter is a JSON array of
		/// field/value objects.
		/// </summary>
		public class VideoRequest
		{
			public int start { get; set; }
			public int limit { get; set; }
			public string datefrom { get; set; }
			public string dateto { get; set; }
			public int period { get; set; }
			public string sort { get; set; }
			public string dir { get; set; }
			public string filter { get; set; }
			public int cameraid { get; set; }
			public int? areaid {get; set;}
		}

		
		
		/// <summary>
		/// One grid row is one camera's recording slot. alarm ("1"/"0") and alarmcount describe
		/// alarms in that slot, and videotime is the slot start in UTC.
		/// </summary>
		public class VideoData
		{
			public int camid { get; set; }
			public string alarm { get; set; }
			public string code { get; set; }
			public string description { get; set; }
			public DateTime videotime { get; set; }
			public string baseurl { get; set; }
			public int alarmcount { get; set; }
		}
		
	}
}

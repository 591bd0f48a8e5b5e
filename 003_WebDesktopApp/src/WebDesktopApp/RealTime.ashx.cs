/*
 * Answers polling calls chosen by the "action" request value: a controller alarm count from the
 * diagnostic gateway, notifier markup for system alarms and for in-progress events, or a check
 * that the user is still active. Alarm and event polls keep the previous result table in session
 * ("SystemAlarmsNotifier", "EventsNotifier"). Each poll compares the fresh table with that
 * snapshot and then replaces it, so markup appears only when something new shows up. Replies are
 * plain text shaped as JavaScript array literals.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using WebDesktopApp.WS_Configuration;
using System.Web.Configuration;
using System.Text;
using WebDesktopApp.Classes;
using WebDesktopApp.WS_Map;
using WebDesktopApp.WS_Topology;
using WebDesktopApp.WS_Access;
using System.Threading.Tasks;
using System.Globalization;
namespace WebDesktopApp
{
	public class RealTime : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		public bool IsReusable { get { return true; } }

		#region
		/// <summary>
		/// Returns value unchanged when it has at most maxChars characters, otherwise the first
		/// maxChars plus "...". A 30-character code with a limit of 25 comes back as 28 characters.
		/// value must not be null.
		/// </summary>
		public string Truncate(string value, int maxChars)
		{
			return value.Length <= maxChars ? value : value.Substring(0, maxChars) + "...";
		}
		#endregion

		#region Methods
		/// <summary>
		/// Every branch needs a User stored under "currentUser" in session. Without one, or with an
		/// unrecognised action, an empty string is written.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
			context.Response.ContentType = "text/plain";
			string result = "";
            User utente = (User)context.Session["currentUser"];
            if (utente != null)
            {
				if (context.Request["action"] == "getactivealarms")
				{
					WebDesktopApp.WS_Configuration.WS_Configuration generalInformation = new WebDesktopApp.WS_Configuration.WS_Configuration();
					string apiUrl = generalInformation.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();
					if (!apiUrl.Equals(""))
					{
						string url = apiUrl + "Diagnostic/GetDataTable/";
					}

					DiagnosticGatewayCalls diagnosticGatewayCall = new DiagnosticGatewayCalls(apiUrl);
					int totalCount = -1;
					int intpageCount = 0;

					// The filter selects controller alarms that are not blocked, newest first. The
					// total written back through the ref argument is what reaches the response.
					DataTable controllerAlarms = diagnosticGatewayCall.GetDataTablePaginated("SOGetAlarms", "SO", intpageCount, 1, "Object IN('controller') AND Blocked = False", "AlarmTime DESC", "", ref totalCount, ref intpageCount);

					// Seven alarms give "[{count:7}]". If the call leaves totalCount untouched,
					// the reply is "[{count:-1}]".
					result = "[{count:" + totalCount.ToString() + "}]";
				}

				if (context.Request["action"] == "getactivesystemalarms")
				{
					WebDesktopApp.WS_Access.WS_Access2 ws_a = new WebDesktopApp.WS_Access.WS_Access2();
					DataTable activeAlarms = ws_a.GetActiveSystemAlarmsList();
					// AlreadySeen is added so it can be carried over from the previous snapshot
					// and filtered on when markup is built. The default set afterwards applies
					// only to rows added later.
					activeAlarms.Columns.Add("AlreadySeen", typeof(bool));
					activeAlarms.Columns["AlreadySeen"].DefaultValue = false;

					if (HttpContext.Current.Session["SystemAlarmsNotifier"] != null)
					{
						var oldAlarms = (DataTable)HttpContext.Current.Session["SystemAlarmsNotifier"];
						// Comparison must happen before the session entry is overwritten, because
						// CheckNewAlarm reads the old snapshot and copies its AlreadySeen values
						// into the new rows.
						bool isNewAlarm = CheckNewAlarm(oldAlarms, activeAlarms);

						if (activeAlarms != null)
						{
							HttpContext.Current.Session["SystemAlarmsNotifier"] = activeAlarms;
						}

						result = GetAlarmsOutput(activeAlarms, isNewAlarm);
					}
					else
					{
						// Rows that existed when the column was added hold DBNull rather than the
						// later default, so each is set to false explicitly. GetAlarmsOutput casts
						// this value to bool.
						foreach (DataRow row in activeAlarms.Rows)
							row["AlreadySeen"] = false;

						HttpContext.Current.Session["SystemAlarmsNotifier"] = activeAlarms;

						bool isNewAlarm = activeAlarms != null && activeAlarms.Rows.Count > 0;
						result = GetAlarmsOutput(activeAlarms, isNewAlarm);
					}
				}
				if (context.Request["action"] == "getnewevents")
				{
					if (HttpContext.Current.Session["EventsNotifier"] != null)
					{
						// The list is fetched on a worker thread. The lambda therefore uses the
						// captured context rather than HttpContext.Current, which is not set on
						// pool threads.
						var task = Task<DataTable>.Factory.StartNew(() =>
						{
							WebDesktopApp.WS_Access.WS_Access2 ws_a = new WebDesktopApp.WS_Access.WS_Access2();
							return ws_a.GetActiveEventsList((int)WS_AccessEnum.ActiveEventState.InProgress, Util.GetCurrentLangForGartatro(context, true));
						});
						var taskMsg = Task<DataTable>.Factory.StartNew(() =>
						{
							WebDesktopApp.WS_Access.WS_Access2 ws_a = new WebDesktopApp.WS_Access.WS_Access2();
							return ws_a.GetActiveEventsList((int)WS_AccessEnum.ActiveEventState.VmsMalfunction, Util.GetCurrentLangForGartatro(context, true));
						});

						task.Wait();

						var oldEvents = (DataTable)HttpContext.Current.Session["EventsNotifier"];
						// A snapshot holding EventIds 1 and 2 and a fresh list with 2 and 3 gives
						// true, because 3 is missing from the snapshot.
						bool isNewEvent = CheckNewEvent(oldEvents, task.Result);

						task.Wait();

						if (task.Result != null)
						{
							HttpContext.Current.Session["EventsNotifier"] = task.Result;
						}

						result = GetEventsOutput(task.Result, isNewEvent);
					}
					else
					{
						WebDesktopApp.WS_Access.WS_Access2 ws_a = new WebDesktopApp.WS_Access.WS_Access2();
						DataTable activeEvents = ws_a.GetActiveEventsList((int)WS_AccessEnum.ActiveEventState.InProgress, Util.GetCurrentLangForGartatro(context, true));

						HttpContext.Current.Session["EventsNotifier"] = activeEvents;
						bool isNewEvent = activeEvents != null && activeEvents.Rows.Count > 0;
						result = GetEventsOutput(activeEvents, isNewEvent);
					}
				}

                if (context.Request["action"] == "checkUserIsStillActive")
                {
                    WebDesktopApp.WS_Access.WS_Access2 ws_a = new WebDesktopApp.WS_Access.WS_Access2();
                    ws_a.UpdateLastWebUserTime(context.Session.SessionID);

                    //se l'utente non è in break va controllato che sia ancora attivo o meno
                    if (!(ws_a.CheckUserOnBreak(context.Session.SessionID)))
                    {
                        // controllo se l'utente loggato è ancora attivo
                        result = ws_a.CheckIfUserIsStillActive(utente._iUserID);
                        // A "KO" answer also records a logout time for the session. The service's
                        // text is written to the client as is.
                        if (result == "KO")
                        {
                            ws_a.UpdateLogoutUserTime(context.Session.SessionID);
                        }
                    }
                    else
                    {
                        result = "OK";
                    }
                }
			}
			context.Response.Write(result);
			context.Response.End();
		}

		/// <summary>
		/// Returns true as soon as one fresh row has an EventId absent from the old table. Returns
		/// false when either table is null or every id is already known. The old rows are scanned
		/// once for each new row.
		/// </summary>
		private bool CheckNewEvent(DataTable oldEvents, DataTable newEvents)
		{
			if (oldEvents != null && newEvents != null)
			{
				foreach (DataRow newEvt in newEvents.Rows)
				{
					DataRow oldEvt = oldEvents?.AsEnumerable()?.FirstOrDefault(x => Convert.ToInt32(x["EventId"]) == Convert.ToInt32(newEvt["EventId"]));
					if (oldEvt == null)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// When something new arrived, builds a one-row table with a single clickable notice, plus
		/// a header list with a localised title taken in the session's "Culture". The reply holds
		/// two single-quoted strings, content first and header second; both are empty otherwise.
		/// </summary>
		private string GetEventsOutput(DataTable activeEvents, bool isNewEvent)
		{
			if (isNewEvent && activeEvents != null && activeEvents.Rows.Count > 0)
			{
				StringBuilder strBHeader = new StringBuilder();
				StringBuilder strBContent = new StringBuilder();

				strBContent.Append("<table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\">");
				strBContent.Append("<tr>");
				strBContent.Append("<td style=\"text-align:center;\"></td>");

				strBContent.Append("<td style=\"text-align:center;width:200px;\">");
				strBContent.Append("<ul id=\"eventList\" style=\"list-style-type: none;padding:0; margin:0;\">");
				strBHeader.Append("<ul id=\"eventHeaderList\" style=\"list-style-type: none;padding:0; margin:0;\">");
				string cssDisplay = string.Empty;
				cssDisplay = "display:block;";
				strBHeader.Append("<li id=\"eventHeader\" style=\"" + cssDisplay + "\">" + HttpContext.GetGlobalResourceObject("MenuResources", "NewNotification", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString()))?.ToString() + "</li>");
				// The "{0}" marker in the localised text becomes the number of active events, so
				// five rows show 5. The click handler refers to a client-side EventNotifierID
				// variable.
				strBContent.Append("<li id=\"eventItem\" onclick=\"javascript:openEvents(EventNotifierID);\" style=\"" + cssDisplay + "cursor: pointer;\">" + HttpContext.GetGlobalResourceObject("MenuResources", "NewNotificationDescription", new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString().Replace("{0}", activeEvents.Rows.Count.ToString()) + "</li>");
				strBHeader.Append("</ul>");

				strBContent.Append("</ul>");
				strBContent.Append("</td>");
				strBContent.Append("<td style=\"text-align:center;\"></td>");

				strBContent.Append("</tr>");
				strBContent.Append("</table>");

				return "[{notifierElements:['" + strBContent.ToString() + "','" + strBHeader.ToString() + "']}]";
			}
			else
			{
				return "[{notifierElements:['','']}]";
			}
		}

		/// <summary>
		/// An alarm is matched on instance id together with AlarmCount, so an instance whose count
		/// went from 2 to 3 counts as new and its AlreadySeen is reset to false. Every row is
		/// visited so each gets its flag copied or reset. A null table returns false and leaves the
		/// flags untouched.
		/// </summary>
		private bool CheckNewAlarm(DataTable oldAlarms, DataTable newlarms)
		{
			if (oldAlarms != null && newlarms != null)
			{
				bool hasNewAlarms = false;

				foreach (DataRow newAlarm in newlarms.Rows)
				{
					DataRow oldAlarm = oldAlarms?.AsEnumerable()?.FirstOrDefault(x => Convert.ToInt32(x["SoftwareModuleAlarmInstanceID"]) == Convert.ToInt32(newAlarm["SoftwareModuleAlarmInstanceID"]) && Convert.ToInt32(x["AlarmCount"]) == Convert.ToInt32(newAlarm["AlarmCount"]));
					if (oldAlarm == null)
					{
						//nuovo allarme
						newAlarm["AlreadySeen"] = false;
						hasNewAlarms = true;
					}
					else
					{
						newAlarm["AlreadySeen"] = (bool)oldAlarm["AlreadySeen"];
					}

				}

				return hasNewAlarms;
			}

			return false;
		}
		
		/// <summary>
		/// Builds a pager with one item per unseen alarm, numbered from 1. Only the first item is
		/// shown and the rest are hidden. Back and next arrows appear when the table has more than
		/// one row, letting client script step through the items.
		/// </summary>
		private string GetAlarmsOutput(DataTable activeAlarms, bool isNewAlarm)
		{
			if (isNewAlarm && activeAlarms != null && activeAlarms.Rows.Count > 0)
			{
				StringBuilder strBHeader = new StringBuilder();
				StringBuilder strBContent = new StringBuilder();

				strBContent.Append("<table cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%\">");
				strBContent.Append("<tr>");
				strBContent.Append("<td style=\"text-align:center;\">" + (activeAlarms.Rows.Count > 1 ? "<span id=\"btnBack\" onclick=\"javascript:btnBackClick(actualSelected,1)\" style=\"cursor: pointer;\"><img src=\"Img/1leftarrow16x16.png\" /></span>" : "") + "</td>");

				strBContent.Append("<td style=\"text-align:center;width:200px;\">");
				strBContent.Append("<ul id=\"systemAlarmList\" style=\"list-style-type: none;padding:0; margin:0;\">");
				strBHeader.Append("<ul id=\"systemAlarmHeaderList\" style=\"list-style-type: none;padding:0; margin:0;\">");

				
				int index = 1;
				foreach (DataRow alarm in activeAlarms.Rows)
				{
					if (!((bool)alarm["AlreadySeen"]))
					{
						string cssDisplay = string.Empty;
						if (index == 1)
							cssDisplay = "display:block;";
						else
							cssDisplay = "display:none;";

						cssDisplay += "cursor: pointer;";
						// The header shows ExternalCode HTML-encoded and cut to 25 characters, so
						// a 40-character code appears as 25 characters plus "...".
						strBHeader.Append("<li id=\"systemAlarmHeader" + index + "\" style=\"" + cssDisplay + "\">" + HttpUtility.HtmlEncode(Truncate(alarm["ExternalCode"].ToString(), 25)) + "</li>");
						// The item text joins AlarmDescription and Description with ": " and is
						// cut to 50 characters. The click passes the alarm instance id to the
						// client callback.
						strBContent.Append("<li id=\"systemAlarmItem" + index + "\" onclick=\"postbackNotifierOmnia2(" + (alarm["SoftwareModuleAlarmInstanceID"]?.ToString()) + ",notifierID)\" style=\"" + cssDisplay + "\">" + HttpUtility.HtmlEncode(Truncate((alarm["AlarmDescription"]?.ToString() + ": " + alarm["Description"]?.ToString()).ToString(), 50)) + "</li>");
						index++;
					}
				}
				strBHeader.Append("</ul>");

				strBContent.Append("</ul>");
				strBContent.Append("</td>");
				strBContent.Append("<td style=\"text-align:center;\">" + (activeAlarms.Rows.Count > 1 ? "<span id=\"btnNext\" onclick=\"javascript:btnNextClick(actualSelected,1)\" style=\"cursor: pointer;\"><img src=\"Img/1rightarrow16x16.png\" /></span>" : "") + "</td>");

				strBContent.Append("</tr>");
				strBContent.Append("</table>");

				return "[{notifierElements:['" + strBContent.ToString() + "','" + strBHeader.ToString() + "']}]";
			}
			else
			{
				return "[{notifierElements:['','']}]";
			}
		}
		#endregion
	}
}

/*
 * Serves a priority report page. On first load it sets up an ExtJS border layout and either shows
 * a west selection panel or, when the query string names an object and an id, hides that panel and
 * passes the pair to the browser as script variables. Before rendering, it emits client globals
 * for export by mail, a date range and a graph right, then the report scripts. Static page methods
 * answer the browser's grid requests: they turn its filter arrays, area clause, sort field and
 * date strings into SQL fragments, ask the status web service for a row count and one page of
 * rows, and map each row into the nested result classes sent back.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Collections.Generic;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Status;

/// <summary>
/// Page whose server side only builds the layout and script globals; all report data is fetched
/// later through the static web methods below, which share no instance state with the page.
/// </summary>
public class PriorityReport : OMNIAPage
{
	/// <summary>
	/// West selection panel that gets a filter action and an open-controller command in normal
	/// mode, and is hidden when the page is opened for one object.
	/// </summary>
	protected Controls_WestPanel _westPanel;
	private const int MAXROWS = 50000;
	protected void Page_Load(object sender, EventArgs e)
	{
		// The handler is attached on every load, but its body acts only on the first request.
		PreRender += new EventHandler(PriorityReport_PreRender);

		((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;
		// The centre region is forced visible with a border layout and no scrolling, so the panel
		// added below fills it and handles its own layout.
		Layout.RenderAnyWay = true;
		Layout.CenterRegion.Visible = true;
		Layout.CenterRegion.Layout = "border";
		Layout.CenterRegion.AutoScroll = false;

		// Layout and script setup happen only on the first GET; postbacks keep what view state
		// restored.
		if (!IsPostBack)
		{
			string sObject = Request.QueryString["object"];
			string sObjectId = Request.QueryString["id"];

			// Both query values must be present to enter single-object mode; if only one is given,
			// the normal west panel is built instead.
			if (sObject != null && sObjectId != null)
			{
				// Values are JavaScript-string-encoded so quotes or line breaks in the query
				// string cannot end the literal.
				string sScriptDeclaration =
					@"
					_sFilterObjId = '" + HttpUtility.JavaScriptStringEncode(sObjectId) + @"';
					_sFilterObjType = '" + HttpUtility.JavaScriptStringEncode(sObject) + @"';";
				AddDeclarationScriptBlock(sScriptDeclaration);
				Layout.WestRegion.Visible = false;
				_westPanel.Visible = false;
			}
			else
			{
				Layout.WestRegion.TitleBar = false;
				Layout.WestRegion.AutoScroll = false;
				Layout.WestRegion.Visible = true;
				Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
				Layout.WestRegion.Width = 238;
				Layout.WestRegion.Collapsible = true;
				Layout.WestRegion.Collapsed = false;

				_westPanel.AddClientAction(GetGlobalResourceObject("MenuResources", "SRLabelFilterArea").ToString(), "forceFilterAreaSR", "x-tool-filter2", "NOPERMISSION");
				// The controller command carries the same access code that
				// GetPageAccessFunctionCode returns, while the filter-area action is tagged
				// NOPERMISSION.
				_westPanel.AddClientCommand(Controls_WestPanel.ObjectTypes.Controller, GetGlobalResourceObject("MenuResources", "SRLabelOpenController").ToString(), "fnPRopenController", "x-tool-filter2", "PRIORITY_REPORT_ACCESS");
			}

			// The centre holds a single client component; its content is built by the report
			// script registered in PreRender.
			Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
		}
	}

	/// <summary>
	/// Emits page-level JavaScript globals and script includes in the header, once per first
	/// request. The globals are registered before PriorityReport.js, which is added last.
	/// </summary>
	void PriorityReport_PreRender(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			OMNIA o = (OMNIA)Master;
			// For variable "downloadManagerUseEmail" a new declaration is needed to perform more checks.
			if (CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !string.IsNullOrEmpty(CurrentUser._strEMail))
			{
				o.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
			}
			else
			{
				o.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
			}
			o.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
			o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=print.js");

			o.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");

			string sDateFrom = Request.QueryString["from"];
			string sDateTo = Request.QueryString["to"];
			// Both dates must be present; with only one, both globals are set to null, so the
			// client always sees the two variables defined.
			if (sDateFrom != null && sDateTo != null)
			{
				string sScriptDeclaration =
					@"
					var _sDateFrom = '" + HttpUtility.JavaScriptStringEncode(sDateFrom) + @"';
					var _sDateTo = '" + HttpUtility.JavaScriptStringEncode(sDateTo) + @"';";
				o.RegisterClientScriptResourceInHeader(sScriptDeclaration, false);
			}
			else
			{
				string sScriptDeclaration =
					@"
					var _sDateFrom = null;
					var _sDateTo = null;";
				o.RegisterClientScriptResourceInHeader(sScriptDeclaration, false);
			}
			// The graph right is read from the rights cached in the session and exposed as a
			// boolean global.
			if (OmniaUserRights.GetRightsFromSession(Session).UserCanAccess("BUS_APPROACHING_GRAPH"))
			{
				o.RegisterClientScriptResourceInHeader(" var rights_BUS_APPROACHING_GRAPH = true; ", false);
			}
			else
			{
				o.RegisterClientScriptResourceInHeader(" var rights_BUS_APPROACHING_GRAPH = false; ", false);
			}

			o.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
			o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nPriorityReport.js");
			o.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStatusReport.js");
			o.RegisterClientScriptResourceInHeader("Scripts/PriorityReport.js?refresh");
		}
	}

	/// <summary>
	/// Returns the access code the base page checks before serving this page.
	/// </summary>
	public override string GetPageAccessFunctionCode()
	{
		return ("PRIORITY_REPORT_ACCESS");
	}

	#region WebMethods
	/// <summary>
	/// Accepts an identifier that starts with a letter or underscore followed by letters, digits,
	/// underscores or dots, so "PP.RouteID" passes while "Route ID" or "x;y" fail. Every column or
	/// sort name concatenated into SQL here goes through this check first.
	/// </summary>
	private static bool isSafeColumnName(string sName)
	{
		return !string.IsNullOrEmpty(sName) && Regex.IsMatch(sName, @"^[A-Za-z_][A-Za-z0-9_\.]*$");
	}

	/// <summary>
	/// Leaves a value unquoted only when it is not forced to text and looks like a plain signed
	/// decimal. For example, "12" gives 12, "-3.5" gives -3.5, "1e5" gives '1e5', and "O'Neil"
	/// gives 'O''Neil' with the quote doubled. The callers force text for RouteID, so "12" there
	/// becomes '12'.
	/// </summary>
	private static string formatOmniaValue(bool bIsText, string sValue)
	{
		if (!bIsText && Regex.IsMatch(sValue, @"^-?[0-9]+(\.[0-9]+)?$"))
			return sValue;
		return "'" + sValue.Replace("'", "''") + "'";
	}

	/// <summary>
	/// Builds a WHERE fragment from the grid's filters, each an array of a column name and a
	/// dictionary with a "type" key. It starts from "(0 = 0)" so every condition can be appended
	/// with " AND ". Filters of an unknown type, or with a name that fails isSafeColumnName, are
	/// dropped silently.
	/// </summary>
	private static string buildTextFiltert(Object[][] filters)
	{
		string sWhereClause = "(0 = 0)";

		for (int i = 0; i < filters.Length; i++)
		{
			Object[] filter = filters[i];
			string cn = filter[0].ToString();

			Dictionary<string, Object> clauses = (Dictionary<string, Object>)filter[1];
			string type = clauses["type"].ToString();


			switch (type)
			{

				case "string":
					string strClassVal = clauses["value"].ToString();
					if (isSafeColumnName(cn))
						sWhereClause += String.Format(" AND {0} LIKE '%{1}%'", cn, strClassVal.Replace("'", "''"));
					break;

				case "omnia":
					// The column comes from the "columName" key rather than the filter's own name,
					// and the value is an array in which an empty string stands for NULL.
					string sColumnName = clauses["columName"].ToString();
					Object[] oOmniaAux = (Object[])clauses["value"];
					if (!isSafeColumnName(sColumnName))
						break;
					// For example, Area with values "3", "" and "5" gives " AND (Area IN (3, 5) OR
					// Area IS NULL)"; if every value is empty, it gives " AND Area IS NULL".
					if (oOmniaAux.Length > 1)
					{
						bool bIsNull = false;
						string sClause = "";
						for (int j = 0; j < oOmniaAux.Length; j++)
						{
							string sValue = oOmniaAux[j].ToString();
							if (sValue != "")
							{
								if (sClause != "")
									sClause += ", ";
								sClause += formatOmniaValue(sColumnName == "RouteID", sValue);
							}
							else
								bIsNull = true;
						}
						if (sClause == "")
							sWhereClause += String.Format(" AND {0} IS NULL", sColumnName);
						else if (bIsNull)
							sWhereClause += String.Format(" AND ({0} IN ({1}) OR {0} IS NULL)", sColumnName, sClause);
						else
							sWhereClause += String.Format(" AND {0} IN ({1})", sColumnName, sClause);

					}
					else
					{
						// The single-value branch reads element 0, so the value array must hold at
						// least one item.
						string sValue = oOmniaAux[0].ToString();
						if (sValue != "")
							sWhereClause += " AND " + sColumnName + " = " + formatOmniaValue(sColumnName == "RouteID", sValue);
						else
							sWhereClause += " AND " + sColumnName + " IS NULL";
					}
					break;

				default:
					break;
			}
		}
		return sWhereClause;
	}

	/// <summary>
	/// Same filter parsing as the overload above, plus a "numeric" type. An "omnia" filter is not
	/// added to the returned clause: it is prefixed with "PP." and written to one of the two ref
	/// outputs. A filter on RouteID sets the route clause; one on any other column sets the
	/// controller clause. A later omnia filter of the same kind replaces an earlier one, and an
	/// output stays unchanged when no such filter comes in.
	/// </summary>
	private static string buildTextFiltert(Object[][] filters, ref string sWhereClauseController, ref string sWhereClauseRoute)
	{
		string sWhereClause = "(0 = 0)";

		for (int i = 0; i < filters.Length; i++)
		{
			Object[] filter = filters[i];
			string cn = filter[0].ToString();

			Dictionary<string, Object> clauses = (Dictionary<string, Object>)filter[1];
			string type = clauses["type"].ToString();


			switch (type)
			{

				case "string":
					string strClassVal = clauses["value"].ToString();
					if (isSafeColumnName(cn))
						sWhereClause += String.Format(" AND {0} LIKE '%{1}%'", cn, strClassVal.Replace("'", "''"));
					break;
				case "numeric":
					string sNumericValue = clauses["value"].ToString();
					string sComparison = "";
					// "lt" maps to <, "gt" maps to >, and any other comparison, including a
					// missing operator, falls back to =.
					switch (clauses["comparison"].ToString())
					{
						case "lt":
							sComparison = "<";
							break;
						case "gt":
							sComparison = ">";
							break;
						default:
							sComparison = "=";
							break;
					}
					double dNumericValue;
					// The value must parse as an invariant-culture float, but the original text is
					// what gets inserted. For example, Runs with "gt" and "2.5" gives " AND Runs >
					// 2.5", while a value such as "abc" drops the filter.
					if (isSafeColumnName(cn) && double.TryParse(sNumericValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dNumericValue))
						sWhereClause += String.Format(" AND {0} {1} {2}", cn, sComparison, sNumericValue);
					break;

				case "omnia":
					string sColumnName = clauses["columName"].ToString();
					Object[] oOmniaAux = (Object[])clauses["value"];
					if (!isSafeColumnName(sColumnName))
						break;

					sColumnName = "PP." + sColumnName;
					// Each omnia filter builds its own "(0 = 0)"-based fragment, so the controller
					// and route clauses can stand alone in the service call.
					string sWhereClauseAux = "(0 = 0)";
					if (oOmniaAux.Length > 1)
					{
						bool bIsNull = false;
						string sClause = "";
						for (int j = 0; j < oOmniaAux.Length; j++)
						{
							string sValue = oOmniaAux[j].ToString();
							if (sValue != "")
							{
								if (sClause != "")
									sClause += ", ";
								sClause += formatOmniaValue(sColumnName == "PP.RouteID", sValue);
							}
							else
								bIsNull = true;
						}
						if (sClause == "")
							sWhereClauseAux += String.Format(" AND {0} IS NULL", sColumnName);
						else if (bIsNull)
							sWhereClauseAux += String.Format(" AND ({0} IN ({1}) OR {0} IS NULL)", sColumnName, sClause);
						else
							sWhereClauseAux += String.Format(" AND {0} IN ({1})", sColumnName, sClause);

					}
					else
					{
						string sValue = oOmniaAux[0].ToString();
						if (sValue != "")
							sWhereClauseAux += " AND " + sColumnName + " = " + formatOmniaValue(sColumnName == "PP.RouteID", sValue);
						else
							sWhereClauseAux += " AND " + sColumnName + " IS NULL";
					}
					// The check runs on the prefixed name, so only a filter whose column is
					// exactly RouteID goes to the route clause.
					if (sColumnName != "PP.RouteID")
						sWhereClauseController = sWhereClauseAux;
					else
						sWhereClauseRoute = sWhereClauseAux;
					break;

				default:
					break;
			}
		}
		return sWhereClause;
	}
	/// <summary>
	/// Parses "month/day/year hour:minute": the first space-separated token is split on '/' and the
	/// second on ':', and seconds are always zero. Any missing part, non-numeric piece or
	/// out-of-range value is caught and gives null instead of an exception.
	/// </summary>
	private static DateTime? getDate(string sDate)
	{
		int iYear, iMonth, iDay, iHour, iMinute = 0;
		try
		{
			//{formato fecha (24h)} {hh}:{ii}
			string[] aConfigRow = sDate.Split(' ');

			// Start Date
			string[] aDate = aConfigRow[0].Split('/');
			string[] aTime = aConfigRow[1].Split(':');

			iYear = Convert.ToInt32(aDate[2]);
			iMonth = Convert.ToInt32(aDate[0]);
			iDay = Convert.ToInt32(aDate[1]);
			iHour = Convert.ToInt32(aTime[0]);
			iMinute = Convert.ToInt32(aTime[1]);

			return new DateTime(iYear, iMonth, iDay, iHour, iMinute, 0);
		}
		catch
		{
			return null;
		}
	}

	/// <summary>
	/// Returns one page of priority performance rows and the total count for the grid. PageNumber
	/// is treated as a start offset: for example, 100 with MaximumRows 50 asks the service for page
	/// 3, and MaximumRows must not be zero.
	/// </summary>
	[System.Web.Services.WebMethod()]
	public static PriorityPerformanceList GetPriorityPerformances(int PageNumber, int MaximumRows, string SortField, string Direction, Object[][] filters, string sFrom, string sTo, string sArea)
	{
		PriorityPerformanceList oPriorityPerformanceList = new PriorityPerformanceList();
		WS_Status2 ws_status = new WS_Status2();
		string sWhereClauseController = null;
		string sWhereClauseRoute = null;

		// Create the 'where' clause:
		string sTextWhere = null;
		// The area clause passes through StatusReport.SafeWhere before it is joined to the filter
		// clause with AND. Without filters, it becomes the whole clause; with neither, the clause
		// stays null.
		sArea = StatusReport.SafeWhere(sArea);

		if (filters != null)
		{
			sTextWhere = buildTextFiltert(filters, ref sWhereClauseController, ref sWhereClauseRoute);
			if (sArea != null)
			{
				sTextWhere += " AND " + sArea;
			}
		}
		else
		{
			if (sArea != null)
			{
				sTextWhere = sArea;
			}
		}


		DateTime? dFrom = null;
		// Empty or unparsable dates leave the bound as null, and that null is passed to the
		// service unchanged.
		if (sFrom != null && sFrom.Length > 0)
		{
			// sFrom is formated mm/dd/aaaa hh:mm
			dFrom = getDate(sFrom);
		}

		DateTime? dTo = null;
		if (sTo != null && sTo.Length > 0)
		{
			// sFrom is formated mm/dd/aaaa hh:mm
			dTo = getDate(sTo);
		}


		string sSort = null;
		// Create the 'order by':
		if (SortField != "" && isSafeColumnName(SortField))
		{
			string sDirection = Direction.ToUpper() == "DESC" ? "DESC" : "ASC";
			// RouteID is added as a second key so rows with equal sort values keep a stable order
			// between pages, e.g. "Delay DESC, RouteID ASC".
			if (SortField != "RouteID")
				sSort = SortField + " " + sDirection + ", RouteID ASC";
			else
				sSort = SortField + " " + sDirection;
		}
		else
		{
			sSort = "RouteID ASC";
		}
		// Get the subset of records and the total count using a datareader:
		oPriorityPerformanceList.RowCount = ws_status.PRCountPriorityPerformances(sTextWhere, dFrom, dTo, sWhereClauseController, sWhereClauseRoute);
		DataTable dt = ws_status.PRGetPriorityPerformances((PageNumber / MaximumRows) + 1, MaximumRows, sTextWhere, sSort, dFrom, dTo, sWhereClauseController, sWhereClauseRoute);

		if (dt != null)
		{

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow r = dt.Rows[i];
				string route = "";
				string controller = "";
				string sRouteID = "";
				// Get the Route ID
				if (r["RouteID"] != System.DBNull.Value)
				{
					// Get the Route
					sRouteID = r["RouteID"].ToString();
					// A RouteID of "-1" is shown as the localized "any" label, but RouteID itself
					// still carries "-1".
					if (sRouteID != "-1")
						route = sRouteID;
					else
						route = HttpContext.GetGlobalResourceObject("MenuResources", "PRAnyLabel").ToString();
				}
				// Get the Controller
				if (r["ControllerExternalCode"] != System.DBNull.Value)
				{
					controller = r["ControllerExternalCode"].ToString();
				}

				PriorityPerformance pp = new PriorityPerformance();
				// Ids restart at gen-0 on every call, so they are unique only within one response
				// page.
				pp.ID = "gen-" + i.ToString();
				pp.ControllerExternalCode = controller;
				pp.RouteExternalCode = route;
				pp.RouteID = sRouteID;
				if (r["Correction"] != DBNull.Value)
				{
					// Math.Round rounds halves to even by default, so 2.5 becomes 2 and 3.5
					// becomes 4; a NULL cell leaves the field null instead of zero.
					pp.Correction = Math.Round(double.Parse(r["Correction"].ToString()), 0);
				}
				else// 03/10/2014 If the process ends with error, no statistics are processed.
				{
					pp.Correction = null;
				}
				if (r["Delay"] != DBNull.Value)
				{
					pp.Delay = Math.Round(double.Parse(r["Delay"].ToString()), 0);
				}
				else // 03/10/2014 If the process ends with error, no statistics are processed.
				{
					pp.Delay = null;
				}
				if (r["GreenSplit"] != DBNull.Value)
				{
					pp.GreenSplit = Math.Round(double.Parse(r["GreenSplit"].ToString()));
				}
				else // 03/10/2014 If the process ends with error, no statistics are processed.
				{
					pp.GreenSplit = null;
				}
				if (r["NoWait"] != DBNull.Value)
				{
					pp.NoWait = Math.Round(double.Parse(r["NoWait"].ToString()), 0);
				}
				else // 03/10/2014 If the process ends with error, no statistics are processed.
				{
					pp.NoWait = null;
				}
				if (r["Polling"] != DBNull.Value)
				{
					pp.Polling = Math.Round(double.Parse(r["Polling"].ToString()), 0);
				}
				else
				{
					pp.Polling = null;
				}
				if (r["Runs"] != DBNull.Value)
				{
					pp.Runs = int.Parse(r["Runs"].ToString());
				}
				else
				{
					pp.Runs = null;
				}
				if (r["ShortWait"] != DBNull.Value)
				{
					pp.ShortWait = Math.Round(double.Parse(r["ShortWait"].ToString()), 0);
				}
				else
				{
					pp.ShortWait = null;
				}
				if (r["Waiting"] != DBNull.Value)
				{
					pp.Waiting = Math.Round(double.Parse(r["Waiting"].ToString()), 0);
				}
				else
				{
					pp.Waiting = null;
				}

				oPriorityPerformanceList.lstPp.Add(pp);
			}
		}

		return oPriorityPerformanceList;
	}

	/// <summary>
	/// Returns one page of individual priority requests and the total count. It uses the simpler
	/// filter builder, so numeric filters are ignored and omnia filters go straight into the main
	/// clause without the "PP." prefix.
	/// </summary>
	[System.Web.Services.WebMethod()]
	public static PriorityRequestList GetPriorityRequests(int PageNumber, int MaximumRows, string SortField, string Direction, Object[][] filters, string sFrom, string sTo, string sArea)
	{
		PriorityRequestList oPriorityRequestList = new PriorityRequestList();
		WS_Status2 ws_status = new WS_Status2();

		// Create the 'where' clause:
		string sTextWhere = null;
		sArea = StatusReport.SafeWhere(sArea);

		if (filters != null)
		{
			sTextWhere = buildTextFiltert(filters);
			if (sArea != null)
			{
				sTextWhere += " AND " + sArea;
			}
		}
		else
		{
			if (sArea != null)
			{
				sTextWhere = sArea;
			}
		}

		DateTime? dFrom = null;
		if (sFrom != null && sFrom.Length > 0)
		{
			// sFrom is formated mm/dd/aaaa hh:mm
			dFrom = getDate(sFrom);
		}

		DateTime? dTo = null;
		if (sTo != null && sTo.Length > 0)
		{
			// sFrom is formated mm/dd/aaaa hh:mm
			dTo = getDate(sTo);
		}

		string sSort = null;
		// Create the 'order by':
		if (SortField != "" && isSafeColumnName(SortField))
		{
			string sDirection = Direction.ToUpper() == "DESC" ? "DESC" : "ASC";
			// The default and secondary key is ArrivalTime descending, so the newest requests come
			// first and ties are broken by time.
			if (SortField != "ArrivalTime")
				sSort = SortField + " " + sDirection + ", ArrivalTime DESC";
			else
				sSort = SortField + " " + sDirection;
		}
		else
		{
			sSort = "ArrivalTime DESC";
		}

		// Get the subset of records and the total count using a datareader:
		oPriorityRequestList.RowCount = ws_status.PRCountPriorityRequests(sTextWhere, dFrom, dTo);
		DataTable dt = ws_status.PRGetPriorityRequests((PageNumber / MaximumRows) + 1, MaximumRows, sTextWhere, sSort, dFrom, dTo);

		if (dt != null)
		{

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				DataRow r = dt.Rows[i];
				string sRouteExternalCode = "";
				string sControllerExternalCode = "";
				string sRoadsideUnitExternalCode = "";
				string sMovementExternalCode = "";
				string sSignalGroupMaintenanceCode = "";

				if (r["RouteExternalCode"] != System.DBNull.Value)
				{
					sRouteExternalCode = r["RouteExternalCode"].ToString();
				}

				if (r["ControllerExternalCode"] != System.DBNull.Value)
				{
					sControllerExternalCode = r["ControllerExternalCode"].ToString();
				}

				if (r["RoadsideUnitExternalCode"] != System.DBNull.Value)
				{
					sRoadsideUnitExternalCode = r["RoadsideUnitExternalCode"].ToString();
				}

				if (r["MovementExternalCode"] != System.DBNull.Value)
				{
					sMovementExternalCode = r["MovementExternalCode"].ToString();
				}
				if (r["SignalGroupMaintenanceCode"] != System.DBNull.Value)
				{
					sSignalGroupMaintenanceCode = r["SignalGroupMaintenanceCode"].ToString();
				}

				// ArrivalTime is cast directly and must never be NULL; all the other timing
				// columns are measured from it.
				DateTime dtArrivalTime = (DateTime)r["ArrivalTime"];
				DateTime? dtCrossingConfirmation = null;
				DateTime? dtCrossingGreenEnd = null;
				DateTime? dtCrossingGreenStart = null;
				DateTime? dtCrossingTime = null;
				DateTime? dtFirstArrivalPrediction = null;
				DateTime? dtFirstGreenEnd = null;
				DateTime? dtFirstGreenStart = null;
				DateTime? dtFirstPredictionAt = null;

				// Each timing column holds seconds relative to arrival. For example, an arrival at
				// 10:00:00 with CrossingTime 42 gives 10:00:42, and a NULL offset keeps the field
				// null.
				if (r["CrossingConfirmation"] != System.DBNull.Value)
				{
					dtCrossingConfirmation = (DateTime)r["ArrivalTime"];
					dtCrossingConfirmation = dtCrossingConfirmation.Value.AddSeconds(double.Parse(r["CrossingConfirmation"].ToString()));
				}
				if (r["CrossingGreenEnd"] != System.DBNull.Value)
				{
					dtCrossingGreenEnd = (DateTime)r["ArrivalTime"];
					dtCrossingGreenEnd = dtCrossingGreenEnd.Value.AddSeconds(double.Parse(r["CrossingGreenEnd"].ToString()));
				}
				if (r["CrossingGreenStart"] != System.DBNull.Value)
				{
					dtCrossingGreenStart = (DateTime)r["ArrivalTime"];
					dtCrossingGreenStart = dtCrossingGreenStart.Value.AddSeconds(double.Parse(r["CrossingGreenStart"].ToString()));
				}
				if (r["CrossingTime"] != System.DBNull.Value)
				{
					dtCrossingTime = (DateTime)r["ArrivalTime"];
					dtCrossingTime = dtCrossingTime.Value.AddSeconds(double.Parse(r["CrossingTime"].ToString()));
				}

				if (r["FirstArrivalPrediction"] != System.DBNull.Value)
				{
					dtFirstArrivalPrediction = (DateTime)r["ArrivalTime"];
					dtFirstArrivalPrediction = dtFirstArrivalPrediction.Value.AddSeconds(double.Parse(r["FirstArrivalPrediction"].ToString()));
				}
				if (r["FirstGreenEnd"] != System.DBNull.Value)
				{
					dtFirstGreenEnd = (DateTime)r["ArrivalTime"];
					dtFirstGreenEnd = dtFirstGreenEnd.Value.AddSeconds(double.Parse(r["FirstGreenEnd"].ToString()));
				}
				if (r["FirstGreenStart"] != System.DBNull.Value)
				{
					dtFirstGreenStart = (DateTime)r["ArrivalTime"];
					dtFirstGreenStart = dtFirstGreenStart.Value.AddSeconds(double.Parse(r["FirstGreenStart"].ToString()));
				}
				if (r["FirstPredictionAt"] != System.DBNull.Value)
				{
					dtFirstPredictionAt = (DateTime)r["ArrivalTime"];
					dtFirstPredictionAt = dtFirstPredictionAt.Value.AddSeconds(double.Parse(r["FirstPredictionAt"].ToString()));
				}

				PriorityRequest pr = new PriorityRequest();
				pr.ID = "gen-" + i.ToString();
				pr.ArrivalTime = dtArrivalTime;
				pr.ArrivalTimeAdjustment = (r["ArrivalTimeAdjustment"] == System.DBNull.Value) ? (int?)null : int.Parse(r["ArrivalTimeAdjustment"].ToString());
				pr.ControllerExternalCode = sControllerExternalCode;
				pr.CrossingConfirmation = dtCrossingConfirmation;
				pr.CrossingGreenEnd = dtCrossingGreenEnd;
				pr.CrossingGreenStart = dtCrossingGreenStart;
				pr.CrossingTime = dtCrossingTime;
				pr.FirstArrivalPrediction = dtFirstArrivalPrediction;
				pr.FirstGreenEnd = dtFirstGreenEnd;
				pr.FirstGreenStart = dtFirstGreenStart;
				pr.FirstPredictionAt = dtFirstPredictionAt;
				pr.JumpAhead = (r["JumpAhead"] == System.DBNull.Value) ? (int?)null : int.Parse(r["JumpAhead"].ToString());
				pr.JumpBack = (r["JumpBack"] == System.DBNull.Value) ? (int?)null : int.Parse(r["JumpBack"].ToString());
				pr.MovementExternalCode = sMovementExternalCode;
				pr.MovementID = (r["MovementID"] == System.DBNull.Value) ? (int?)null : int.Parse(r["MovementID"].ToString());
				pr.PollingPeriod = (r["PollingPeriod"] == System.DBNull.Value) ? (int?)null : int.Parse(r["PollingPeriod"].ToString());
				pr.PredictionsNumber = (r["PredictionsNumber"] == System.DBNull.Value) ? (int?)null : int.Parse(r["PredictionsNumber"].ToString());
				pr.RoadsideUnitExternalCode = sRoadsideUnitExternalCode;
				pr.RouteExternalCode = sRouteExternalCode;
				pr.RouteID = (r["RouteID"] != System.DBNull.Value) ? r["RouteID"].ToString() : null;
				pr.SignalGroupMaintenanceCode = sSignalGroupMaintenanceCode;
				pr.SignalGroupProgressID = (r["SignalGroupProgressID"] == System.DBNull.Value) ? (int?)null : int.Parse(r["SignalGroupProgressID"].ToString());
				pr.Trip = (r["Trip"] != System.DBNull.Value) ? r["Trip"].ToString() : null;
				pr.Vehicle = (r["Vehicle"] != System.DBNull.Value) ? r["Vehicle"].ToString() : null;
				pr.WaitingTime = (r["WaitingTime"] == System.DBNull.Value) ? (int?)null : int.Parse(r["WaitingTime"].ToString());
				pr.Weight = (r["Weight"] == System.DBNull.Value) ? (int?)null : int.Parse(r["Weight"].ToString());
				pr.RoadsideUnitID = (r["RoadsideUnitID"] == System.DBNull.Value) ? (int?)null : int.Parse(r["RoadsideUnitID"].ToString());
				// ControllerID is required: a NULL cell turns into an empty string, which
				// int.Parse rejects.
				pr.ControllerID = int.Parse(r["ControllerID"].ToString());
			 
				// When VehicleID is NULL or not an integer, the parse error is swallowed and the
				// property keeps its default of 0.
				try {
					pr.VehicleID = int.Parse(r["VehicleID"].ToString());
				}catch{}

				oPriorityRequestList.lstPr.Add(pr);
			}
		}

		return oPriorityRequestList;
	}

	/// <summary>
	/// Returns the controller choices as [ControllerID, ExternalCode] string pairs, or an empty
	/// array when the service returns no table.
	/// </summary>
	[System.Web.Services.WebMethod()]
	public static Object[][] PRGetControllerList()
	{
		WS_Status2 ws_status = new WS_Status2();
		DataTable DT = ws_status.PRGetControllerList();
		ArrayList a = new ArrayList();
		if (DT != null)
		{

			for (int i = 0; i < DT.Rows.Count; i++)
			{
				DataRow r = DT.Rows[i];

				string sControllerID = r["ControllerID"].ToString();
				string sExternalCode = r["ExternalCode"].ToString();
				object[] aux = { sControllerID, sExternalCode };
				a.Add(aux);
			}
		}
		return ((Object[][])a.ToArray(typeof(Object[])));


	}

	/// <summary>
	/// Returns route choices in which the RouteID is both the value and the displayed text.
	/// </summary>
	[System.Web.Services.WebMethod()]
	public static Object[][] PRGetRouteList()
	{
		WS_Status2 ws_status = new WS_Status2();
		DataTable DT = ws_status.PRGetRouteList();
		ArrayList a = new ArrayList();
		if (DT != null)
		{

			for (int i = 0; i < DT.Rows.Count; i++)
			{
				DataRow r = DT.Rows[i];

				string sRouteID = r["RouteID"].ToString();
				object[] aux = { sRouteID, sRouteID };
				a.Add(aux);
			}
		}
		return ((Object[][])a.ToArray(typeof(Object[])));


	}

	/// <summary>
	/// Returns [AreaID, parentAreaID, Description] triples for the user stored in session under
	/// "currentUser". Rows whose parent is NULL are left out, so the 0 default is never returned.
	/// AreaID and parentAreaID must be boxed ints for the direct casts.
	/// </summary>
	[System.Web.Services.WebMethod()]
	public static Object[][] GetAreasList()
	{
		User currentUser = (User)HttpContext.Current.Session["currentUser"];
		WS_Status2 ws_status = new WS_Status2();
		DataTable DT = ws_status.PRGetAreas(currentUser._iUserID);

		ArrayList a = new ArrayList();
		if (DT != null)
		{
			for (int i = 0; i < DT.Rows.Count; i++)
			{
				DataRow r = DT.Rows[i];
				int iAreaID = (int)r["AreaID"];
				int iParentAreaID = 0;
				string sDescription = "";
				if (r["Description"] != System.DBNull.Value)
				{
					sDescription = r["Description"].ToString();
				}
				if (r["parentAreaID"] != System.DBNull.Value)
				{
					iParentAreaID = (int)r["parentAreaID"];
					object[] aux = { iAreaID, iParentAreaID, sDescription };
					a.Add(aux);
				}
			}
		}
		return ((Object[][])a.ToArray(typeof(Object[])));
	}
	#endregion

	/// <summary>
	/// One priority request as sent to the browser; nullable members mirror NULL database cells,
	/// and the timing members are absolute times already derived from ArrivalTime.
	/// </summary>
	public class PriorityRequest
	{
		private string _ID;
		private int? _RoadsideUnitID;
		private string _RoadsideUnitExternalCode;
		private int _ControllerID;
		private string _ControllerExternalCode;
		private int? _MovementID;
		private string _MovementExternalCode;
		private int? _SignalGroupProgressID;
		private string _SignalGroupMaintenanceCode;
		private string _RouteID;
		private string _RouteExternalCode;
		private string _Trip;
		private string _Vehicle;
		private int? _Weight;
		private DateTime _ArrivalTime;
		private DateTime? _FirstArrivalPrediction;
		private DateTime? _FirstPredictionAt;
		private DateTime? _FirstGreenStart;
		private DateTime? _FirstGreenEnd;
		private DateTime? _CrossingGreenStart;
		private DateTime? _CrossingGreenEnd;
		private DateTime? _CrossingTime;
		private DateTime? _CrossingConfirmation;
		private int? _WaitingTime;
		private int? _PredictionsNumber;
		private int? _ArrivalTimeAdjustment;
		private int? _PollingPeriod;
		private int? _JumpAhead;
		private int? _JumpBack;
		private int _VehicleID;

		public string ID { get { return _ID; } set { _ID = value; } }
		public int? RoadsideUnitID { get { return _RoadsideUnitID; } set { _RoadsideUnitID = value; } }
		public string RoadsideUnitExternalCode { get { return _RoadsideUnitExternalCode; } set { _RoadsideUnitExternalCode = value; } }
		public int ControllerID { get { return _ControllerID; } set { _ControllerID = value; } }
		public string ControllerExternalCode { get { return _ControllerExternalCode; } set { _ControllerExternalCode = value; } }
		public int? MovementID { get { return _MovementID; } set { _MovementID = value; } }
		public string MovementExternalCode { get { return _MovementExternalCode; } set { _MovementExternalCode = value; } }
		public int? SignalGroupProgressID { get { return _SignalGroupProgressID; } set { _SignalGroupProgressID = value; } }
		public string SignalGroupMaintenanceCode { get { return _SignalGroupMaintenanceCode; } set { _SignalGroupMaintenanceCode = value; } }
		public string RouteID { get { return _RouteID; } set { _RouteID = value; } }
		public string RouteExternalCode { get { return _RouteExternalCode; } set { _RouteExternalCode = value; } }
		public string Trip { get { return _Trip; } set { _Trip = value; } }
		public string Vehicle { get { return _Vehicle; } set { _Vehicle = value; } }
		public int? Weight { get { return _Weight; } set { _Weight = value; } }
		public DateTime ArrivalTime { get { return _ArrivalTime; } set { _ArrivalTime = value; } }
		public DateTime? FirstArrivalPrediction { get { return _FirstArrivalPrediction; } set { _FirstArrivalPrediction = value; } }
		public DateTime? FirstPredictionAt { get { return _FirstPredictionAt; } set { _FirstPredictionAt = value; } }
		public DateTime? FirstGreenStart { get { return _FirstGreenStart; } set { _FirstGreenStart = value; } }
		public DateTime? FirstGreenEnd { get { return _FirstGreenEnd; } set { _FirstGreenEnd = value; } }
		public DateTime? CrossingGreenStart { get { return _CrossingGreenStart; } set { _CrossingGreenStart = value; } }
		public DateTime? CrossingGreenEnd { get { return _CrossingGreenEnd; } set { _CrossingGreenEnd = value; } }
		public DateTime? CrossingTime { get { return _CrossingTime; } set { _CrossingTime = value; } }
		public DateTime? CrossingConfirmation { get { return _CrossingConfirmation; } set { _CrossingConfirmation = value; } }
		public int? WaitingTime { get { return _WaitingTime; } set { _WaitingTime = value; } }
		public int? PredictionsNumber { get { return _PredictionsNumber; } set { _PredictionsNumber = value; } }
		public int? ArrivalTimeAdjustment { get { return _ArrivalTimeAdjustment; } set { _ArrivalTimeAdjustment = value; } }
		public int? PollingPeriod { get { return _PollingPeriod; } set { _PollingPeriod = value; } }
		public int? JumpAhead { get { return _JumpAhead; } set { _JumpAhead = value; } }
		public int? JumpBack { get { return _JumpBack; } set { _JumpBack = value; } }
		public int VehicleID { get { return _VehicleID; } set { _VehicleID = value; } }
	}

	/// <summary>
	/// Response for the request grid: RowCount is the total number of matching rows, and lstPr
	/// holds only the requested page.
	/// </summary>
	public class PriorityRequestList
	{
		private int _rowCount;

		public PriorityRequestList() { }

		public int RowCount
		{
			get { return _rowCount; }
			set { _rowCount = value; }
		}

		public List<PriorityRequest> lstPr = new List<PriorityRequest>();
	}

	/// <summary>
	/// One performance row for the browser; the double members are already rounded to whole
	/// numbers, and RouteExternalCode may hold the localized "any" label.
	/// </summary>
	public class PriorityPerformance
	{
		private string _ID;
		private string _ControllerExternalCode;
		private string _RouteID;
		private string _RouteExternalCode;
		private int? _Runs;
		private double? _Waiting;
		private double? _Delay;
		private double? _NoWait;
		private double? _ShortWait;
		private double? _GreenSplit;
		private double? _Correction;
		private double? _Polling;

		public string ID { get { return _ID; } set { _ID = value; } }
		public string ControllerExternalCode { get { return _ControllerExternalCode; } set { _ControllerExternalCode = value; } }
		public string RouteID { get { return _RouteID; } set { _RouteID = value; } }
		public string RouteExternalCode { get { return _RouteExternalCode; } set { _RouteExternalCode = value; } }
		public int? Runs { get { return _Runs; } set { _Runs = value; } }
		public double? Waiting { get { return _Waiting; } set { _Waiting = value; } }
		public double? Delay { get { return _Delay; } set { _Delay = value; } }
		public double? NoWait { get { return _NoWait; } set { _NoWait = value; } }
		public double? ShortWait { get { return _ShortWait; } set { _ShortWait = value; } }
		public double? GreenSplit { get { return _GreenSplit; } set { _GreenSplit = value; } }
		public double? Correction { get { return _Correction; } set { _Correction = value; } }
		public double? Polling { get { return _Polling; } set { _Polling = value; } }
	}

	/// <summary>
	/// Response for the performance grid: RowCount is the filtered total from the count call, and
	/// lstPp holds the rows of the requested page.
	/// </summary>
	public class PriorityPerformanceList
	{
		private int _rowCount;

		public PriorityPerformanceList() { }

		public int RowCount
		{
			get { return _rowCount; }
			set { _rowCount = value; }
		}

		public List<PriorityPerformance> lstPp = new List<PriorityPerformance>();
	}
}

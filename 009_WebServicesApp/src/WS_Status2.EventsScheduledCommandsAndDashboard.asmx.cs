/*
 * Exposes SOAP web methods that read traffic-system events, manage scheduled commands and build
 * status-report counts and pages from the database. The event methods all follow one pattern: they
 * turn an intersection, area or global scope into filter values, fill a VD_SystemEventsDataTable
 * through its table adapter, and convert the rows with GetObjectEvents. The report methods either
 * pass filters to a stored procedure chosen by a system or device code, or, for controllers, run
 * SQL text that GetControllersQuery assembles. Free-text WHERE and ORDER BY fragments from callers
 * go through SafeWhere, SafeOrderBy or WhereValuesToParameters before they reach the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Management.Instrumentation;
using System.Text;
using System.Web;
using System.Web.Security;
using Microsoft.SqlServer.Server;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Web.Services;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Linq;
using CommonLibrary;
using System.Globalization;
using Newtonsoft.Json.Linq;
using TrafficEventManagerClient;
using System.Data.Common;
using System.Collections;
using WebServicesApp.Classes;
using WS_StatusSetTableAdapters = WebServicesApp.Classes.WS_StatusSetTableAdapters;

#region "classe WS_Status"
public partial class WS_Status2 : WS_Status
{
	/// <summary>
	/// Holds null, the same value IntersectionEvents passes as its event-type list.
	/// </summary>
	const string K_EVENTLIST_ALL = null;
	/// <summary>
	/// Comma-separated event type ids sent as eventIDList by the list, area and system event
	/// queries, so those results leave out type 7.
	/// </summary>
	const string K_EVENTLIST_WITHOUT_DETECTORS = "1,2,3,4,5,6,8";  // 7 -> Detector

	/// <summary>
	/// Backing field for DetectorHelper; it is reassigned from the cache on every read, so it only
	/// holds the last instance fetched.
	/// </summary>
	private DetectorHelper _dh;

	public WS_Status2()
	{
	}

	/// <summary>
	/// Shares one DetectorHelper through the ASP.NET cache and needs HttpContext.Current to be set.
	/// An instance created at time t has an absolute expiry of t plus 5 minutes, and use does not
	/// extend it (NoSlidingExpiration). The next read after that creates a fresh instance.
	/// </summary>
	private DetectorHelper DetectorHelper
	{
		get
		{
			string key = "WS_Status_DetectorHelper";

			_dh = (DetectorHelper)System.Web.HttpContext.Current.Cache[key];
			if (_dh == null)
			{
				// Inserisco una variabile di gestione nella Cache
				_dh = new DetectorHelper();

				DateTime expirationTime = DateTime.Now.AddMinutes(5);

				System.Web.HttpContext.Current.Cache.Insert(
					key,
					_dh,
					null,
					expirationTime,
					System.Web.Caching.Cache.NoSlidingExpiration
				);
			}

			return (_dh);
		}
	}

	#region EventList

	/// <summary>
	/// Returns event list for an intersection list
	/// </summary>
	/// <param name="intersectionList"></param>
	/// <returns></returns>
	[WebMethod(Description = "Returns event list for a list of intersection")]
	[XmlInclude(typeof(ControllerStatus))]
	[XmlInclude(typeof(ControllerAlarms))]
	[XmlInclude(typeof(DetectorStatus))]
	[XmlInclude(typeof(RequestEvent))]
	[XmlInclude(typeof(ControllerPlanRequest))]
	[XmlInclude(typeof(RoadsideUnitStatus))]
	[XmlInclude(typeof(RoadsideUnitPlanRequest))]
	[XmlInclude(typeof(SpecialRequest))]
	public ObjectEvent[] IntersectionListEvents(int[] intersectionList, int timeWindow)
	{
		// The query window is anchored at the server's local time now, with timeWindow passed
		// through unchanged.
		DateTime currTime = System.DateTime.Now;
		Nullable<int> streetID = null;
		Nullable<int> equipmentID = null;
		// This runs before the length check, so it also runs for an empty array.
		string controllerList = this.GetControllersFromIntersections(intersectionList);
		string lastEventIdIgnoreList = null;
		string eventIDList = K_EVENTLIST_WITHOUT_DETECTORS;

		// An empty intersection list returns null rather than an empty array, which callers must
		// handle.
		if (intersectionList.Length > 0)
		{
			WS_StatusSet.VD_SystemEventsDataTable eventList = new WS_StatusSet.VD_SystemEventsDataTable();
			using (WS_StatusSetTableAdapters.VD_SystemEventsTableAdapter adapter = new WS_StatusSetTableAdapters.VD_SystemEventsTableAdapter())
			{
				adapter.FillByParameters(
					eventList,
					currTime,
					timeWindow,
					streetID,
					equipmentID,
					controllerList,
					lastEventIdIgnoreList,
					eventIDList,
					false // getChildrenEvents
				);

				// The return sits inside the using block, so the adapter is disposed before the
				// converted events reach the caller.
				return (GetObjectEvents(eventList));
			}
		}
		return (null);
	}

	/// <summary>
	/// Returns event list for an area
	/// </summary>
	/// <param name="areaId"></param>
	/// <returns></returns>
	[WebMethod(Description = "Returns event list for an area")]
	[XmlInclude(typeof(ControllerStatus))]
	[XmlInclude(typeof(ControllerAlarms))]
	[XmlInclude(typeof(DetectorStatus))]
	[XmlInclude(typeof(RequestEvent))]
	[XmlInclude(typeof(ControllerPlanRequest))]
	[XmlInclude(typeof(RoadsideUnitStatus))]
	[XmlInclude(typeof(RoadsideUnitPlanRequest))]
	[XmlInclude(typeof(SpecialRequest))]
	public ObjectEvent[] AreaEvents(int areaId, int timeWindow)
	{
		int intersectionId;
		int[] intersectionList = new int[0];
		DbManager dManager = new DbManager();
		dManager.AddParameter("@areaId", areaId);
		// The stored procedure must return an int IntersectionId column; any other type makes the
		// cast below throw.
		System.Data.DataTable dSet = dManager.ExecuteQuery("GetIntersectionListFromArea");
		// If the query returns null, the list stays empty and IntersectionListEvents then returns
		// null.
		if (dSet != null)
		{
			intersectionList = new int[dSet.Rows.Count];
			for (int i = 0; i < dSet.Rows.Count; i++)
			{
				intersectionId = (int)dSet.Rows[i]["IntersectionId"];
				intersectionList[i] = intersectionId;
			}
		}
		return (IntersectionListEvents(intersectionList, timeWindow));
	}

	/// <summary>
	/// Return the global event list
	/// </summary>
	/// <param name="timeWindow"></param>
	/// <returns></returns>
	[WebMethod(Description = "Return the global event list")]
	[XmlInclude(typeof(ControllerStatus))]
	[XmlInclude(typeof(ControllerAlarms))]
	[XmlInclude(typeof(RoadsideUnitStatus))]
	[XmlInclude(typeof(RequestEvent))]
	[XmlInclude(typeof(ControllerStatusRequest))]
	[XmlInclude(typeof(ControllerPlanRequest))]
	[XmlInclude(typeof(RoadsideUnitPlanRequest))]
	[XmlInclude(typeof(SpecialRequest))]
	public ObjectEvent[] SystemEvents(int timeWindow)
	{
		DateTime currTime = System.DateTime.Now;
		// Nulls for street, equipment and controller list leave those filters open, so only time
		// window and event types limit the rows.
		Nullable<int> streetID = null; // Controllers on all streets
		Nullable<int> equipmentID = null;
		string controllerList = null;   // All controllers
		string lastEventIdIgnoreList = null;
		string eventIDList = K_EVENTLIST_WITHOUT_DETECTORS;

		WS_StatusSet.VD_SystemEventsDataTable eventList = new WS_StatusSet.VD_SystemEventsDataTable();
		using (WS_StatusSetTableAdapters.VD_SystemEventsTableAdapter adapter = new WS_StatusSetTableAdapters.VD_SystemEventsTableAdapter())
		{
			adapter.FillByParameters(
				eventList,
				currTime, // fromDateTime
				timeWindow, // timeWindow in ms
				streetID,
				equipmentID,
				controllerList,
				lastEventIdIgnoreList,
				eventIDList,
				false // getChildrenEvents
			);
		}
		return (GetObjectEvents(eventList));
	}
	#endregion

	//webmethod per le intersezioni

	#region WS_BALoginTableAdaper

	#region

	/// <summary>
	/// Returns event list for an intersection
	/// </summary>
	/// <param name="intersectionId"></param>
	/// <returns></returns>
	[WebMethod(Description = "Returns event list for an intersection")]
	[XmlInclude(typeof(ControllerStatus))]
	[XmlInclude(typeof(ControllerAlarms))]
	[XmlInclude(typeof(DetectorStatus))]
	[XmlInclude(typeof(RequestEvent))]
	[XmlInclude(typeof(ControllerPlanRequest))]
	[XmlInclude(typeof(RoadsideUnitStatus))]
	[XmlInclude(typeof(RoadsideUnitPlanRequest))]
	[XmlInclude(typeof(SpecialRequest))]
	public ObjectEvent[] IntersectionEvents(int intersectionId, int timeWindow)
	{
		// Unlike IntersectionListEvents, eventIDList stays null here, so detector events are not
		// excluded.
		DateTime currTime = System.DateTime.Now;
		Nullable<int> streetID = null;
		Nullable<int> equipmentID = null;
		string controllerList = null;
		string lastEventIdIgnoreList = null;
		string eventIDList = null;

		WS_Topology2 serv = new WS_Topology2();
		// The controller element strings come from the topology service and are each turned into
		// an object below to read its id.
		string[] strControllerElement = serv.GetControllersFromIntersectionRoadsideUnit(intersectionId);
		System.Collections.ArrayList listID = new System.Collections.ArrayList();

		// No controllers for the intersection gives an empty array, not null, so no database query
		// is made.
		if (strControllerElement.Length > 0)
		{
			for (int i = 0; i < strControllerElement.Length; i++)
			{
				// Each element must create a CommonLibrary.Controller; any other object type makes
				// this cast throw.
				CommonLibrary.Controller cont = (CommonLibrary.Controller)CommonLibrary.OmniaUIObject.CreateObject(strControllerElement[i]);
				string contId = cont.GetObjectId().ToString();
				listID.Add(contId);
			}
			// Ids are joined into the same comma-separated form used for controllerList elsewhere,
			// for example "12,15".
			controllerList = string.Join(",", (string[])listID.ToArray(typeof(string)));
		}
		else
			return (new ObjectEvent[0]);

		WS_StatusSet.VD_SystemEventsDataTable eventList = new WS_StatusSet.VD_SystemEventsDataTable();
		using (WS_StatusSetTableAdapters.VD_SystemEventsTableAdapter adapter = new WS_StatusSetTableAdapters.VD_SystemEventsTableAdapter())
		{
			adapter.FillByParameters(
				eventList,
				currTime,
				timeWindow,
				streetID,
				equipmentID,
				controllerList,
				lastEventIdIgnoreList,
				eventIDList,
				false // getChildrenEvents
			);
		}

		return (GetObjectEvents(eventList));
	}

	#endregion
	#endregion

	#region

	[WebMethod(Description = "Checks if there are new events from selected time")]
	public bool HasNewSystemEvents(DateTime fromTime)
	{
		using (WS_StatusSetTableAdapters.QueriesTableAdapter adapter = new WS_StatusSetTableAdapters.QueriesTableAdapter())
		{
			// HasNewEvents is treated as a count: zero means false and any other value, negative
			// included, means true.
			if (((int)adapter.HasNewEvents(fromTime)) == 0)
				return (false);
			else
				return (true);
		}
	}
	#endregion

	#region Scheduled commands
	[WebMethod(Description = "Delete a scheduled command previously insert")]
	public bool DeleteScheduledCommand(int RequestID)
	{
		DbManager dManager = new DbManager();
		// The parameter name is passed without the @ prefix that the other calls in this class
		// use.
		dManager.AddParameter("RequestID", RequestID);
		// Returns DbManager's own success flag; nothing is checked here.
		return dManager.ExecuteNonQuery("DeleteScheduledCommand");
	}

	[WebMethod(Description = "Show active scheduled command list")]
	public System.Data.DataTable ShowActiveScheduledCommand()
	{
		DbManager dManager = new DbManager();
		return dManager.ExecuteQuery("ShowActiveScheduledCommand");
	}
	#endregion

	#region Status Report Operative mode Second Version
	/**
	 * Function to count rows number returned by Alarms list
	 * All Arguments opcional, but required to send "null" to functio 
	 */
	[WebMethod(Description = "Count rows number of Status Report Alarms")]
	public int SRCountAlarms(string sWhereClause, DateTime? dtFrom, DateTime? dtTo, string system)
	{
		// The same three filter parameters are added before the switch, so every count procedure
		// receives an identical signature.
		DbManager dManager = new DbManager();
		System.Data.DataTable dt = new System.Data.DataTable();
		// An empty or null clause is sent as a null parameter; a non-empty one is passed through
		// SafeWhere first.
		if (sWhereClause != null && sWhereClause.Length != 0)
			dManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
		else
			dManager.AddParameter("@p_where_clause", null);

		if (dtFrom.HasValue)
			dManager.AddParameter("@p_from_date", dtFrom);
		else
			dManager.AddParameter("@p_from_date", null);

		if (dtTo.HasValue)
			dManager.AddParameter("@p_to_date", dtTo);
		else
			dManager.AddParameter("@p_to_date", null);

		// The system code picks the stored procedure. An unknown or null code runs nothing and
		// leaves dt as an empty table, so the method returns 0.
		switch (system)
		{ 
			case "CET":
				dt = dManager.ExecuteQuery("SRCountAlarms");
				break;
			case "CCTV":
				dt = dManager.ExecuteQuery("SRCountCCTVAlarms");
				break;
			case "VMS":
				dt = dManager.ExecuteQuery("SRCountVMSAlarms");
				break;
			case "LPR":
				dt = dManager.ExecuteQuery("SRCountLprUnitsAlarms");
				break;
			case "SERV":
				dt = dManager.ExecuteQuery("SRCountServiceAlarms");
				break;
			case "PARK":
				dt = dManager.ExecuteQuery("SRCountParkingAlarms");
				break;
			case "ENV":
				dt = dManager.ExecuteQuery("SRCountEnvironmentSensorAlarms");
				break;
			case "AVL":
				dt = dManager.ExecuteQuery("SRCountAVLAlarms");
				break;
			case "TUN":
				dt = dManager.ExecuteQuery("SRCountTunnelAlarms");
				break;
			default:
				break;
		}

		int rowsNum = 0;

		if (dt != null && dt.Rows.Count > 0)
		{
			// The first column of the first row must be an int count.
			rowsNum = (int)dt.Rows[0][0];			
		}
		return rowsNum;
	}
	
	/// <summary>
	/// Function to count rows number returned by Devices list
	/// All Arguments opcional, but required to send "null" to functio 
	/// </summary>
	[WebMethod(Description = "Count rows number of Status Report Devices")]
	public int SRCountDevices(string sWhereClause, DateTime? dtFrom, DateTime? dtTo, string sp)
	{
		// Rewrites the clause for the controller schema. For example "ObjectID = 5 AND Object =
		// 'X'" becomes "ControllerID = 5 ". The matching here is case-sensitive.
		if (!string.IsNullOrEmpty(sWhereClause))
		{
			sWhereClause = sWhereClause.Replace("ObjectID", "ControllerID");

			if (sWhereClause.IndexOf("AND Object =") != -1)
			{
				sWhereClause = sWhereClause.Split(new string[] { "AND Object =" }, StringSplitOptions.None)[0];
			}
		}

		DbManager dManager = new DbManager();
		System.Data.DataTable dt = null;
		// Only the SRCountControllers name goes through the text query. Any other name is mapped
		// to a stored procedure by DeviceReportProcedure. sp must not be null, because Equals is
		// called on it.
		if (sp.Equals("SRCountControllers"))
		{
			// The command type must be set to Text before executing, because the query is raw SQL
			// rather than a procedure name.
			dManager.CommandType = CommandType.Text;

			// WhereValuesToParameters receives dManager so any parameters it creates are bound to
			// the manager that runs the query. With getRowNumber true, the page values 1 and 25 do
			// not affect the count query.
			string query = this.GetControllersQuery(1, 25, WhereValuesToParameters(dManager, sWhereClause), null, dtFrom, dtTo, true);
			dt = dManager.ExecuteQuery (query);
		}
		else
		{
			dManager.CommandType = CommandType.StoredProcedure;

			if (sWhereClause != null && sWhereClause.Length != 0)
				dManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
			else
				dManager.AddParameter("@p_where_clause", null);
			 				
			if (dtFrom.HasValue)
				dManager.AddParameter("@p_from_date", dtFrom);
			else
				dManager.AddParameter("@p_from_date", null);

			if (dtTo.HasValue)
				dManager.AddParameter("@p_to_date", dtTo);
			else
				dManager.AddParameter("@p_to_date", null);

			// These three parameters are the same ones SRCountAlarms sends.
			dt = dManager.ExecuteQuery(DeviceReportProcedure(sp));
		}

		int rowsNum = 0;

		if (dt != null)
		{
			// Reads the count from the first cell.
			rowsNum = (int)dt.Rows[0][0];
		}

		return rowsNum;			
	}

	/// <summary>
	/// Function to count rows number of the accumulated alarms returns 
	/// </summary>
	/// <param name="sDev"></param>
	/// <param name="dtFrom"></param>
	/// <param name="dtTo"></param>
	/// <param name="filters"></param>
	/// <param name="area"></param>
	/// <returns></returns>
	[WebMethod(Description = "Count of Alarms accumulated by Alarm ID")]
	public int SRCountAccumulatedAlarms(string sDev, DateTime? dtFrom, DateTime? dtTo, string filters, string area)
	{
		DbManager dManager = new DbManager();
		// sDev is passed as given, while filters and area go through SafeWhere; empty strings
		// become null.
		dManager.AddParameter("@Dev", sDev);
		 
		if (dtFrom.HasValue)
			dManager.AddParameter("@DateFrom", dtFrom);
		else
			dManager.AddParameter("@DateFrom", null);

		if (dtTo.HasValue)
			dManager.AddParameter("@DateTo", dtTo);
		else
			dManager.AddParameter("@DateTo", null);

		if (string.IsNullOrEmpty(filters))
			dManager.AddParameter("@filters", null);
		else
			dManager.AddParameter("@filters", SafeWhere(filters));

		if (string.IsNullOrEmpty(area))
			dManager.AddParameter("@area", null);
		else
			dManager.AddParameter("@area", SafeWhere(area));

		// The result's first cell is read as the int count below.
		System.Data.DataTable dt = dManager.ExecuteQuery("SRCountAccumulatedAlarms");

		int rowsNum = 0;

		if (dt != null)
		{
			rowsNum = (int)dt.Rows[0][0];
		}

		return rowsNum;
	}

	/// <summary>
	/// Function to get accumulated alarms returns 
	/// </summary>
	/// <param name="sDev"></param>
	/// <param name="dtFrom"></param>
	/// <param name="dtTo"></param>
	/// <param name="filters"></param>
	/// <param name="area"></param>
	/// <returns></returns>
	[WebMethod(Description = "List of Alarms accumulated by Alarm ID")]
	public DataTable SRAccumulatedAlarms(int Page, int PageSize, string sDev, DateTime? dtFrom, DateTime? dtTo, string filters, string area)
	{
		// Same parameters as SRCountAccumulatedAlarms plus page number and page size, so counts
		// and pages are computed over the same filter.
		DbManager dManager = new DbManager();
		dManager.AddParameter("@p_page", Page);
		dManager.AddParameter("@p_page_size", PageSize);

		dManager.AddParameter("@Dev", sDev);

		if (dtFrom.HasValue)
			dManager.AddParameter("@DateFrom", dtFrom);
		else
			dManager.AddParameter("@DateFrom", null);

		if (dtTo.HasValue)
			dManager.AddParameter("@DateTo", dtTo);
		else
			dManager.AddParameter("@DateTo", null);

		if (string.IsNullOrEmpty(filters))
			dManager.AddParameter("@filters", null);
		else
			dManager.AddParameter("@filters", SafeWhere(filters));

		if (string.IsNullOrEmpty(area))
			dManager.AddParameter("@area", null);
		else
			dManager.AddParameter("@area", SafeWhere(area));
		  			
		return dManager.ExecuteQuery("SRAccumulatedAlarms");
	}


	/// <summary>
	/// Function to List Alarms
	/// All Arguments opcional, but required to send "null" to function
	/// </summary>
	[WebMethod(Description = "Get Alarms history")]
	public DataTable SRGetAlarms(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, string system)
	{
		DbManager dManager = new DbManager();
		System.Data.DataTable dt = new System.Data.DataTable();
		// A timeout of 300 is set because alarm history procedures can run over large date ranges.
		dManager.SetTimeout(300);

		dManager.AddParameter("@p_page", Page);
		dManager.AddParameter("@p_page_size", PageSize);

		if (sWhereClause != null && sWhereClause.Length != 0)
			dManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
		else
			dManager.AddParameter("@p_where_clause", null);

		if (sOrderByClause != null && sOrderByClause.Length != 0)
			dManager.AddParameter("@p_order_by", SafeOrderBy(sOrderByClause));
		else
			dManager.AddParameter("@p_order_by", null);

		if (dtFrom.HasValue)
			dManager.AddParameter("@p_from_date", dtFrom);
		else
			dManager.AddParameter("@p_from_date", null);

		if (dtTo.HasValue)
			dManager.AddParameter("@p_to_date", dtTo);
		else
			dManager.AddParameter("@p_to_date", null);

		// Codes match SRCountAlarms case for case, so a count and its page use the matching Count
		// and Get procedures. An unknown code returns an empty table with no columns.
		switch (system)
		{
			case "CET":
				dt = dManager.ExecuteQuery("SRGetAlarms");
				break;
			case "CCTV":
				dt = dManager.ExecuteQuery("SRGetCCTVAlarms");
				break;
			case "VMS":
				dt = dManager.ExecuteQuery("SRGetVMSAlarms");				
					break;
			case "LPR":
				dt = dManager.ExecuteQuery("SRGetLprUnitsAlarms");
				break;
			case "SERV":
				dt = dManager.ExecuteQuery("SRGetServiceAlarms");
				break;
			case "PARK":
				dt = dManager.ExecuteQuery("SRGetParkingAlarms");
				break;
			case "ENV":
				dt = dManager.ExecuteQuery("SRGetEnvironmentSensorAlarms");
				break;
			case "AVL":
				dt = dManager.ExecuteQuery("SRGetAVLAlarms");				  
				break;
			case "TUN":
				dt = dManager.ExecuteQuery("SRGetTunnelAlarms");
				break;
			default:					
				break;
		}

		return dt;
	}

	// Converti la data in stringa per la query SQL
	string TimeToSQL(DateTime? t)
	{
		// A missing value becomes the unquoted SQL keyword NULL.
		if (!t.HasValue)
			return "NULL";
		return TimeToSQL(t.Value);
	}

	// Converti la data in stringa per la query SQL
	string TimeToSQL(DateTime t)
	{
		// DateTime.MinValue is also treated as "no date" and becomes NULL.
		if (t == DateTime.MinValue)
			return "NULL";

		// Formats with the invariant culture so the literal does not depend on server locale; the
		// result is a quoted 'yyyy-MM-ddTHH:mm:ss.fff' string with milliseconds.
		return "'" + t.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
	}

	[WebMethod(Description = "Get Controllers history")]
	public DataTable SRGetControllers(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo)
	{
		// The query is raw SQL, so the manager runs in Text mode with a timeout of 300; the where
		// parameters are bound to this same manager.
		DbManager man = new DbManager();
		man.CommandType = CommandType.Text;
		man.SetTimeout(300);

		// La colonna objectid corrisponde a ControllerID
		string query = this.GetControllersQuery(Page, PageSize, WhereValuesToParameters(man, sWhereClause), SafeOrderBy(sOrderByClause), dtFrom, dtTo, false);

		return man.ExecuteQuery(query);
	}

	/// <summary>
	/// Builds one SQL batch as text: a controller status query with report columns, a date-range
	/// filter and either a count or a paged result. The result only works when run on a manager
	/// that already holds the parameters produced by WhereValuesToParameters.
	/// </summary>
	private string GetControllersQuery(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, bool getRowNumber = false)
	{
		// This separate manager only reads parameter definitions; it does not run the final query.
		DbManager man = new DbManager();
		man.CommandType = CommandType.Text;

		// La colonna objectid corrisponde a ControllerID
		if (!string.IsNullOrEmpty(sWhereClause))
		{
			// Example: "objectid = 4 and Object = 2" becomes "ControllerID = 4 ". The cut at "and
			// object =" is case-insensitive and drops everything after it.
			sWhereClause = sWhereClause.Replace("objectid", "ControllerID").Replace("ObjectID", "ControllerID");

			int indexAnd = sWhereClause.ToLower().IndexOf("and object =");
			if (indexAnd != -1) sWhereClause = sWhereClause.Remove(indexAnd);
		}

		// The template has three slots: {0} for extra status-parameter columns, {1} for their
		// joins, and {2} for the source that supplies the CS status rows. It is formatted in two
		// stages further down.
		string cs =
			@"
		SELECT
		C.ControllerID,
		C.Description AS [ControllerDescription],
		I.Description AS [IntersectionDescription],
		CT.ControllerTypeID,
		CT.Name AS ControllerType,
		C.ExternalCode AS [ControllerExternalCode],
		CS.StatusTime,
		CS.LastUpdateTime,
		CSL.ControllerStatusID,
		CSL.Description AS [ControllerStatusDescription],
		COML.ControllerOpModeID,
		COML.Description AS [OperativeMode],
		CASE WHEN CS.PlanID IS NULL THEN '' ELSE CASE WHEN CP.Name IS NULL THEN CAST(CS.PlanID AS NVARCHAR) ELSE dbo.fnSprintf('%s%s', CAST(CS.PlanID AS NVARCHAR)+','+' - '+CP.Name, ',') END END AS [PlanName],
		CSSL.ControllerStatusSourceID,
		CSSL.Description AS [Source],
		CCML.CustomModeID AS [ControllerCustomModeID],
		CCML.Description AS [ControllerCustomModeDescription],
		ISNULL(I.AreaID, 0) AS [AreaID],
		C.RoadsideUnitID,
		dbo.GetBlockedAlarmsCount(C.ControllerID,0) as BlockedAlarms,
		CB.Contractor AS OperationContractor,
		CB.Responsible AS OperationResponsible,
		dbo.fnGetControllerStatusColor(C.ControllerID, CS.ControllerStatusID, CS.ControllerOpModeID) AS [Color]
		{0}
		FROM
		Controllers C
		{2}
		INNER JOIN
		Intersections I ON I.ControllerID = CS.ControllerID
		LEFT JOIN
		ControllerTypes CT ON CT.ControllerTypeID = C.ControllerTypeID
		LEFT JOIN
		ControllerStatusList CSL ON CSL.ControllerStatusID = CS.ControllerStatusID
		LEFT JOIN
		ControllerStatusSourceList CSSL ON CSSL.ControllerStatusSourceID = CS.ControllerStatusSourceID
		LEFT JOIN
		ControllerOpModeList COML ON COML.ControllerOpModeID = CS.ControllerOpModeID
		LEFT JOIN
		PL_ControllerPlans CP ON CP.ProgressID = CS.PlanID AND CP.ControllerID = CS.ControllerID AND (CP.ControllerPlanTypeID IS NULL OR CP.ControllerPlanTypeID = 1)
		LEFT JOIN
		ControllerCustomModeList CCML ON CCML.CustomModeID = CS.CustomModeID
		LEFT JOIN 
		ControllerBaseParameters CB ON CB.ControllerID = C.ControllerID
		{1}
		WHERE C.Visible = 1 AND C.Deleted = 0
		";

		// Prendo i campi dei parametri degli status da tradurre in colonne
		const string SP_CONTROLLERSTATUS_PARAMETER_FIELDS =
			@"SELECT ControllerStatusParameterID, ParameterKey FROM ControllerStatusParameters WHERE ShowInReports = 1";

		StringBuilder sb = new StringBuilder();
		StringBuilder sb1 = new StringBuilder();

		// Each status parameter marked ShowInReports adds one column and one LEFT JOIN. Rows whose
		// ParameterKey is DBNull are skipped.
		System.Data.DataTable dt = man.ExecuteQuery(SP_CONTROLLERSTATUS_PARAMETER_FIELDS);
		if (dt != null)
		{
			foreach (DataRow dr in dt.Rows)
			{
				string f = string.Empty; string f1 = string.Empty;
				if (dr["ParameterKey"] != DBNull.Value)
				{
					// For id 3 and key Speed this yields ",CSP3.ParameterValue AS Speed" and a
					// join aliased CSP3 on the same status instance; the key is used as the column
					// name as it stands.
					f = string.Format(",CSP{0}.ParameterValue AS {1}", dr["ControllerStatusParameterID"].ToString(),
						dr["ParameterKey"].ToString()
					);
					f1 = string.Format(" LEFT JOIN D_ControllerStatusParameters CSP{0} ON CSP{0}.ControllerStatusInstanceID = CS.ControllerStatusInstanceID AND CSP{0}.ControllerStatusParameterID = {0}",
						dr["ControllerStatusParameterID"].ToString()
					);
					sb.Append(f);
					sb1.Append(f1);
				}
			}
		}

		// Filtro per la data
		string select, queryFrom, queryJoinD_CS, queryJoinCS, queryUnionAll, optionalDeviceTableHistory;

		select = string.Empty;
		queryFrom = string.Empty;
		queryJoinD_CS = string.Empty;
		queryJoinCS = string.Empty;
		queryUnionAll = string.Empty;
		optionalDeviceTableHistory = string.Empty;

		// Four cases. No dates means no filter. Only dtTo keeps rows up to it. Only dtFrom keeps
		// rows from it onward. Both keep the closed range. Any supplied dtFrom also adds a second
		// branch further down.
		if (!dtFrom.HasValue)
		{
			if (dtTo.HasValue)
			{
				// from is not supplied ... get historical data!
				select = string.Format(" WHERE AA.StatusTime <= {0}", TimeToSQL(dtTo));
			}
		}
		else
		{
			// For each controller, this picks its latest status strictly before dtFrom, which is
			// the status in force when the range starts.
			queryFrom = string.Format(
				@"
				INNER JOIN
				(
					SELECT ControllerID, MAX(StatusTime)AS StatusTime
					from D_ControllerStatus
					WHERE StatusTime < {0}
					GROUP BY ControllerID
				) CSGrpBy
				ON C.ControllerID = CSGrpBy.ControllerID
				INNER JOIN
				D_ControllerStatus CS
				ON CS.ControllerID = CSGrpBy.ControllerID AND CS.StatusTime = CSGrpBy.StatusTime
			", TimeToSQL(dtFrom)
			);

			if (!dtTo.HasValue)
			{
				// from supplied but to is not ... from to now!
				select = string.Format(" WHERE AA.StatusTime >= {0}", TimeToSQL(dtFrom));
			}
			else
			{
				select = string.Format(" WHERE AA.StatusTime >= {0} AND AA.StatusTime <= {1}", TimeToSQL(dtFrom), TimeToSQL(dtTo));
			}

			// The second branch is a copy of the template. Its {2} slot is filled with the
			// latest-status join, and "{0}" and "{1}" are re-emitted so the column and join slots
			// survive for the final format.
			queryUnionAll = string.Format(
				@"
			UNION ALL
			{0}
			", String.Format(cs, "{0}", "{1}", queryFrom)
			);
		}

		// #tmp holds the filtered status history; both the count and the paged query create it
		// first and drop it at the end.
		optionalDeviceTableHistory = string.Format(
			"SELECT * into #tmp FROM D_ControllerStatus AA {0}", select
		);

		queryJoinCS = string.Format("INNER JOIN #tmp CS ON CS.ControllerID = C.ControllerID");

		// The first branch joins Controllers to the filtered history in #tmp.
		queryJoinD_CS = string.Format(
			"{0}", string.Format(cs, "{0}", "{1}", queryJoinCS)
		);

		// The inner Format concatenates both branches, which still contain {0} and {1}. The outer
		// Format fills every copy with the status-parameter columns and joins. Text placed into
		// the branches before this point must contain no braces.
		string result = string.Format(
			string.Format(
			@"
			{0}
			{1}", queryJoinD_CS, queryUnionAll),
			sb.ToString(), sb1.ToString()
		);

		// Controller parameter definitions add a second layer of columns. These are joined outside
		// the status query, on firstQuery.ControllerID.
		DataTable tmp_dt = this.GetControllerParametersFields();
		StringBuilder sbCP = new StringBuilder();
		StringBuilder sb2 = new StringBuilder();
		foreach (DataRow dr1 in tmp_dt.Rows)
		{
			string f = string.Empty; string f1 = string.Empty;
			// A definition with a null key gets no column, but its LEFT JOIN is still appended.
			if (dr1["ParameterKey"] != DBNull.Value)
			{
				f = ",CPV" + dr1["ControllerParameterID"].ToString() + ".ParameterValue AS " +
						dr1["ParameterKey"].ToString() + " ";
			}
			f1 = " LEFT JOIN (SELECT ParameterValue, ControllerID FROM ControllerParameterValues WHERE ControllerParameterID = " +
				dr1["ControllerParameterID"].ToString() + ") CPV" + dr1["ControllerParameterID"].ToString() + " ON firstQuery.ControllerID = CPV" + dr1["ControllerParameterID"].ToString() + ".ControllerID";
			sbCP.Append(f);
			sb2.Append(f1);
		}

		string selectRowsTotal = string.Empty;

		// The count form creates #tmp, counts distinct rows that pass the caller's WHERE, and
		// drops #tmp. No ORDER BY or paging is applied.
		if (getRowNumber)
		{
			/* Ottengo nel resultset il numero di eventi aperti */
			selectRowsTotal = string.Format(
				@"
			{4}
			SELECT
			COUNT(1) AS Num
			FROM 
			(
				SELECT
				DISTINCT
				firstQuery.*
				{0}
				FROM
				(
				{2}
				) firstQuery
				{1} 
			) BASE_TBL
			{3}

			DROP TABLE #tmp
			", sbCP.ToString(), sb2.ToString(), result, string.IsNullOrEmpty(sWhereClause) ? "" : string.Format("WHERE {0}", sWhereClause), optionalDeviceTableHistory
			);
		}
		else
		{

			// Paging batch. Distinct rows are copied into #mylist with an IDENTITY rowID, using
			// the caller's WHERE and ORDER BY. Then (Page - 1) * PageSize + 1 gives the first row:
			// Page 3 with PageSize 25 gives 51. SET ROWCOUNT 51 lets the assignment run over 51
			// rows, leaving the variable on the rowID where the page starts. SET ROWCOUNT 25 then
			// returns up to 25 rows from there, each carrying TotRows. A page past the end returns
			// no rows but keeps the TotRows column.
			selectRowsTotal = string.Format(
			@"
			DECLARE @p_total_rows_num INT 
			DECLARE @p_first_selecting_row_num INT 
			DECLARE @p_first_selecting_row_id INT
            {7}
            CREATE INDEX TMP_INDEX ON #tmp (StatusTime)
			SELECT 
			IDENTITY(INT, 1,1) rowID, 
			BASE_TBL.*
			INTO #mylist 
			FROM 
			(
				SELECT
				DISTINCT
				firstQuery.*
				{2}
				FROM
				(
				{4}
				) firstQuery
				{3} 
			) BASE_TBL
			{5}
			{6}

			SELECT @p_total_rows_num = COUNT(rowID) from #mylist
			SELECT @p_first_selecting_row_num = ({0} - 1) * {1} + 1

			IF (@p_first_selecting_row_num <= @p_total_rows_num)
			BEGIN
		
				SET ROWCOUNT @p_first_selecting_row_num
				SELECT @p_first_selecting_row_id = rowID
				FROM #mylist

				SET ROWCOUNT {1}
				SELECT
				*, @p_total_rows_num AS TotRows
				FROM
				#mylist
				WHERE rowID >= @p_first_selecting_row_id
	   
			END
			ELSE
			BEGIN
				SELECT
				*, @p_total_rows_num AS TotRows
				FROM
				#mylist
                WHERE 0=1
			END

			DROP TABLE #mylist
            DROP TABLE #tmp",
			Page, PageSize, sbCP.ToString(), sb2.ToString(), result, string.IsNullOrEmpty(sWhereClause) ? "" : string.Format("WHERE {0}", sWhereClause), string.IsNullOrEmpty(sOrderByClause) ? "" : string.Format("ORDER BY {0}", sOrderByClause), optionalDeviceTableHistory
			);
		}

		// READ UNCOMMITTED applies to the whole batch, so report reads do not wait on locks and
		// may include uncommitted rows.
		string rs = string.Format(
							@"
			SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED
		{0}",
							selectRowsTotal
						);
		return rs;

	}
	#endregion
}

#endregion

/*
 * Exposes SOAP web methods that read and write data through DbManager. The methods cover paged and
 * counted queries for recording sessions and notes, adding, updating and deleting notes, an
 * XML-driven search, and many lookup lists built from fixed SQL text. Each method creates its own
 * DbManager and builds its parameters before the single call that runs the command, so no state is
 * shared between calls. Optional filters given as empty strings or missing nullable values are
 * passed as null parameters. The search first turns the XML into filter requests through
 * SearchFilters, then reads results by that search's identifier.
 */
using System;
using System.Data;
using System.Xml;
using System.ComponentModel;
using OmniaBaseLibrary;
using System.Web.Services;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Xml.XPath;

[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_Search : WebService
{
	public WS_Search()
	{
	}


	#region Logs Functions

	/// <summary>
	/// Adds page, page size, optional where and order-by clauses, controller and date range as
	/// parameters, then runs the named command. CommandType is not set here, so DbManager's default
	/// decides how "Search_GetRecordingSessions" is run. A null or zero-length clause string is
	/// sent as null.
	/// </summary>
	[WebMethod(Description = "Retrieve all information about recording sessions during a period")]
	public DataTable GetRecordingSessions(int Page, int PageSize, string sWhereClause, string sOrderByClause, Nullable<int> ControllerID, Nullable<DateTime> dtFrom, Nullable<DateTime> dtTo)
	{

		DbManager _dbManager = new DbManager();

		_dbManager.AddParameter("@p_page", Page);
		_dbManager.AddParameter("@p_page_size", PageSize);
		if (sWhereClause != null && sWhereClause.Length > 0)
			_dbManager.AddParameter("@p_where_clause", sWhereClause);
		else
			_dbManager.AddParameter("@p_where_clause", null);

		if (sOrderByClause != null && sOrderByClause.Length > 0)
			_dbManager.AddParameter("@p_order_by", sOrderByClause);
		else
			_dbManager.AddParameter("@p_order_by", null);

		// The controller parameter is named without the @ prefix, as in every other "ControllerID"
		// parameter in this class.
		if (ControllerID.HasValue == true)
			_dbManager.AddParameter("ControllerID", ControllerID);
		else
			_dbManager.AddParameter("ControllerID", null);

		if (dtFrom.HasValue == true)
			_dbManager.AddParameter("@p_from_date", dtFrom);
		else
			_dbManager.AddParameter("@p_from_date", null);

		if (dtTo.HasValue == true)
			_dbManager.AddParameter("@p_to_date", dtTo);
		else
			_dbManager.AddParameter("@p_to_date", null);

		return _dbManager.ExecuteQuery("Search_GetRecordingSessions");
	}


	/// <summary>
	/// Takes the same filter parameters as GetRecordingSessions but without page, page size or
	/// ordering, and returns a single integer.
	/// </summary>
	[WebMethod(Description = "Count rows number of Logs")]
	public int RecordingSessionsCount(Nullable<int> ControllerID, string sWhereClause, Nullable<DateTime> dtFrom, Nullable<DateTime> dtTo)
	{
		DbManager dbManager = new DbManager();

		if (ControllerID.HasValue == true)
			dbManager.AddParameter("ControllerID", ControllerID);
		else
			dbManager.AddParameter("ControllerID", null);

		if (sWhereClause != null && sWhereClause.Length > 0)
			dbManager.AddParameter("@p_where_clause", sWhereClause);
		else
			dbManager.AddParameter("@p_where_clause", null);

		if (dtFrom.HasValue == true)
			dbManager.AddParameter("@p_from_date", dtFrom);
		else
			dbManager.AddParameter("@p_from_date", null);

		if (dtTo.HasValue == true)
			dbManager.AddParameter("@p_to_date", dtTo);
		else
			dbManager.AddParameter("@p_to_date", null);




		DataTable dtCount = dbManager.ExecuteQuery("Search_RecordingSessionsCount");

		int iCount = 0;
		// Reads the first cell of the first row and casts it directly, so the command must return
		// an int in that cell. A null table yields 0.
		if (dtCount != null)
			iCount = (int)dtCount.Rows[0][0];

		return iCount;
	}


	/// <summary>
	/// Passes only the controller id; every row the named command returns goes back unchanged.
	/// </summary>
	[WebMethod(Description = "Retrieve all information about SignalGroups")]
	public DataTable GetSignalGroupsData(int ControllerID)
	{

		DbManager dbManager = new DbManager();
		dbManager.AddParameter("ControllerID", ControllerID);

		return dbManager.ExecuteQuery("Search_GetSignalGroupsDataUI");
	}

	#endregion

	#region Search Functions

	/// <summary>
	/// Parses the XML search string into SearchFilters, runs "Search_DeleteRequests", then has the
	/// filters write their requests. When that succeeds, it reads the matching data by the filters'
	/// SearchID. Returns null when the XML cannot be loaded, when SearchFilters throws, or when
	/// writing the requests reports false.
	/// </summary>
	[WebMethod(Description = "Retrieve all occurencec from specific XML query")]
	public DataTable Search(int ControllerID, string xmlSearchString)
	{
		DbManager dbManager = new DbManager();
		XmlDocument xmlDoc = new XmlDocument();
		// With a null XmlResolver, LoadXml does not fetch external DTDs or entities referenced by
		// the input.
		xmlDoc.XmlResolver = null;
		SearchFilters filters;
		// The catch has no exception type, so any failure while parsing or building the filters
		// ends the call with null.
		try
		{
			xmlDoc.LoadXml(xmlSearchString);
			// dbManager is passed by ref because later steps run on this same instance.
			filters = new SearchFilters(ControllerID, xmlDoc, ref dbManager);
		}
		catch
		{
			return null;
		}
		dbManager.CommandType = CommandType.StoredProcedure;
		// Runs as a stored procedure before the filter requests are written. It runs on the same
		// DbManager, with whatever parameters SearchFilters may have added.
		dbManager.ExecuteNonQuery("Search_DeleteRequests");
		// FiltersToSqlScript writes through "Search_Requests" for this controller. Its boolean
		// result decides whether any data is read.
		if (filters.FiltersToSqlScript(ref dbManager, "Search_Requests", ControllerID))
		{
			// SearchID is sent as a uniqueidentifier so the final read returns only rows tied to
			// this search.
			dbManager.AddParameter("SearchId", filters.SearchID, SqlDbType.UniqueIdentifier, null);
			// CommandType is set again because FiltersToSqlScript received the manager by ref and
			// may have changed it.
			dbManager.CommandType = CommandType.StoredProcedure;
			return dbManager.ExecuteQuery("Search_GetData");
		}

		return null;
	}

	#endregion

	#region Notes Functions

	/// <summary>
	/// Mirrors GetRecordingSessions, except the controller id is a required int and is always sent,
	/// so notes are always limited to one controller.
	/// </summary>
	[WebMethod(Description = "Retrieve all information about notes during a period")]
	public DataTable GetNotes(int Page, int PageSize, string sWhereClause, string sOrderByClause, int ControllerID, Nullable<DateTime> dtFrom, Nullable<DateTime> dtTo)
	{

		DbManager _dbManager = new DbManager();

		_dbManager.AddParameter("@p_page", Page);
		_dbManager.AddParameter("@p_page_size", PageSize);
		if (sWhereClause != null && sWhereClause.Length > 0)
			_dbManager.AddParameter("@p_where_clause", sWhereClause);
		else
			_dbManager.AddParameter("@p_where_clause", null);

		if (sOrderByClause != null && sOrderByClause.Length > 0)
			_dbManager.AddParameter("@p_order_by", sOrderByClause);
		else
			_dbManager.AddParameter("@p_order_by", null);

		_dbManager.AddParameter("ControllerID", ControllerID);

		if (dtFrom.HasValue == true)
			_dbManager.AddParameter("@p_from_date", dtFrom);
		else
			_dbManager.AddParameter("@p_from_date", null);

		if (dtTo.HasValue == true)
			_dbManager.AddParameter("@p_to_date", dtTo);
		else
			_dbManager.AddParameter("@p_to_date", null);

		return _dbManager.ExecuteQuery("Note_GetNotes");
	}


	/// <summary>
	/// Filters mirror GetNotes without paging or ordering. The result is read from the first cell
	/// of "Note_NotesCount".
	/// </summary>
	[WebMethod(Description = "Count rows number of Notes")]
	public int NotesCount(int ControllerID, string sWhereClause, Nullable<DateTime> dtFrom, Nullable<DateTime> dtTo)
	{

		DbManager _dbManager = new DbManager();

		_dbManager.AddParameter("ControllerID", ControllerID);

		if (sWhereClause != null && sWhereClause.Length > 0)
			_dbManager.AddParameter("@p_where_clause", sWhereClause);
		else
			_dbManager.AddParameter("@p_where_clause", null);

		if (dtFrom.HasValue == true)
			_dbManager.AddParameter("@p_from_date", dtFrom);
		else
			_dbManager.AddParameter("@p_from_date", null);

		if (dtTo.HasValue == true)
			_dbManager.AddParameter("@p_to_date", dtTo);
		else
			_dbManager.AddParameter("@p_to_date", null);

		DataTable dtCount = _dbManager.ExecuteQuery("Note_NotesCount");

		int iCount = 0;

		// A null table yields 0. Otherwise the first cell must hold an int, or the cast throws.
		if (dtCount != null)
			iCount = (int)dtCount.Rows[0][0];

		return iCount;
	}


	/// <summary>
	/// Adds a note for a controller and time. Returns -1 when ExecuteScalar reports that it did not
	/// execute. Otherwise it returns the value ExecuteScalar wrote into iRowsAffected.
	/// </summary>
	[WebMethod(Description = "Add a note")]
	public int NotesAdd(int ControllerID, DateTime NoteTime, string Note)
	{
		DbManager _dbManager = new DbManager();

		_dbManager.AddParameter("ControllerID", ControllerID);
		_dbManager.AddParameter("NoteTime", NoteTime);
		_dbManager.AddParameter("Note", Note);

		// Starts at -1, so the value stays -1 unless ExecuteScalar overwrites it.
		int iRowsAffected = -1;
		Boolean bExecuted = _dbManager.ExecuteScalar("Note_AddNote", ref iRowsAffected);
		if (!bExecuted)
		{
			return -1;
		}

		return iRowsAffected;
	}

	/// <summary>
	/// Uses the same pattern as NotesAdd, but the note is chosen by NoteID. A failed execution
	/// returns -1.
	/// </summary>
	[WebMethod(Description = "Update a note")]
	public int NotesUpdate(int NoteID, DateTime NoteTime, string Note)
	{
		DbManager _dbManager = new DbManager();

		_dbManager.AddParameter("NoteID", NoteID);
		_dbManager.AddParameter("NoteTime", NoteTime);
		_dbManager.AddParameter("Note", Note);

		int iRowsAffected = -1;
		Boolean bExecuted = _dbManager.ExecuteScalar("Note_UpdateNote", ref iRowsAffected);
		if (!bExecuted)
		{
			return -1;
		}

		return iRowsAffected;
	}


	/// <summary>
	/// Same pattern, with only the note id as a parameter. -1 means the command did not execute.
	/// </summary>
	[WebMethod(Description = "Delete a note")]
	public int NotesDelete(int NoteID)
	{
		DbManager _dbManager = new DbManager();

		_dbManager.AddParameter("NoteID", NoteID);

		int iRowsAffected = -1;
		Boolean bExecuted = _dbManager.ExecuteScalar("Note_DeleteNote", ref iRowsAffected);
		if (!bExecuted)
		{
			return -1;
		}

		return iRowsAffected;
	}

	#endregion


	#region Alarm Functions for AlarmsSummaryObject

	/// <summary>
	/// Each lookup method in this region runs fixed SQL text through ExecuteQueryWithPrepare with
	/// no parameters. It returns the table as read, aliasing type ids to AlarmTypeID where a caller
	/// needs a common column name.
	/// </summary>
	[WebMethod(Description = "")]
	public DataTable SOGetLprAlarmTypeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = "SELECT LprUnitAlarmTypeID  AS AlarmTypeID, Description, CodeDescription FROM LprUnitAlarmTypes";
		DataTable dtLprAlarmType = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtLprAlarmType;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetLprAlarmCodeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// DISTINCT returns each alarm code once, however many alarms share it.
		String sQuery = "SELECT DISTINCT AlarmCode FROM LprUnitAlarms";
		DataTable dtLprAlarmCode = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtLprAlarmCode;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVideoAlarmTypeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Builds AlarmTypeDescription from both parts. CodeDescription "E1" and Description
		// "Fault" give "E1 - Fault". With only one part present, that part alone is used. With
		// both null or empty, the result is an empty string. UNION merges camera and VBID types
		// into one AlarmTypeID column and drops duplicate rows, so equal ids from the two tables
		// can both appear when their texts differ.
		String sQuery = @"SELECT 
							CameraAlarmTypeID AS AlarmTypeID, 
							Description, 
							CodeDescription,
							(CASE WHEN ISNULL(CodeDescription, '') <> '' THEN CodeDescription ELSE '' END) + 
							(CASE WHEN ISNULL(CodeDescription, '') <> '' AND ISNULL(Description, '') <> '' THEN ' - ' ELSE '' END) + ISNULL(Description, '') AS AlarmTypeDescription
						FROM CameraAlarmTypes
						UNION
						SELECT 
							VbidUnitAlarmTypeID AS AlarmTypeID, 
							Description, 
							CodeDescription,
							(CASE WHEN ISNULL(CodeDescription, '') <> '' THEN CodeDescription ELSE '' END) + 
							(CASE WHEN ISNULL(CodeDescription, '') <> '' AND ISNULL(Description, '') <> '' THEN ' - ' ELSE '' END) + ISNULL(Description, '') AS AlarmTypeDescription
						FROM VbidUnitAlarmTypes";
		DataTable dtVideoAlarmType = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVideoAlarmType;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVehicleAlarmTypeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = "SELECT VehicleAlarmTypeID AS AlarmTypeID, Description, CodeDescription FROM VehicleAlarmTypes";
		DataTable dtVehicleAlarmType = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVehicleAlarmType;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVideoAlarmCodeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// UNION combines the codes of both alarm tables and removes codes present in both, so each
		// code appears once.
		String sQuery = @"SELECT DISTINCT AlarmCode FROM CameraAlarms
			UNION
			SELECT DISTINCT AlarmCode FROM VbidUnitAlarms";
		DataTable dtVideoAlarmCode = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVideoAlarmCode;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVehicleAlarmCodeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = "SELECT DISTINCT AlarmCode FROM VehicleAlarms";
		DataTable dtVehicleAlarmCode = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVehicleAlarmCode;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetLprStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Description
                          FROM LprUnitStatusList";
		DataTable dtLprStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtLprStatus;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetDetectionUnitStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Returns the status id along with the text; the LPR, parking and vehicle status lists
		// return only Description.
		String sQuery = @"SELECT DetectionUnitStatusID, Description
                        FROM DetectionUnitStatusList";
		DataTable dtDetectionUnitStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtDetectionUnitStatus;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetParkingAlarmCodeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Parking house and parking sign alarm codes are merged into one distinct list.
		String sQuery = @"SELECT DISTINCT AlarmCode FROM ParkingHouseAlarms UNION SELECT DISTINCT AlarmCode FROM ParkingSignAlarms";
		DataTable dtParkingAlarmCode = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtParkingAlarmCode;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetParkingAlarmTypeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Type ids from the two tables share the AlarmTypeID column, so the same number may refer
		// to a house type and to a sign type.
		String sQuery = @"SELECT ParkingHouseAlarmTypeID AS AlarmTypeID, Description, CodeDescription FROM ParkingHouseAlarmTypes
		UNION SELECT ParkingSignAlarmTypeID AS AlarmTypeID, Description, CodeDescription FROM ParkingSignAlarmTypes";
		DataTable dtParkingAlarmType = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtParkingAlarmType;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetParkingSignStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Description
                        FROM ParkingSignStatusList";
		DataTable dtParkingSignStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtParkingSignStatus;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetParkingHouseStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Description
                        FROM ParkingHouseStatusList";
		DataTable dtParkingHouseStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtParkingHouseStatus;
	}


	[WebMethod(Description = "")]
	public DataTable SOGetEvironmentSensorStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT EnvironmentSensorStatusID, Description
                        FROM EnvironmentSensorStatusList";
		DataTable dtEnvironmentSensorModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtEnvironmentSensorModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVbidStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT VbidUnitStatusID, Description
                FROM VbidUnitStatusList";
		DataTable dtVbidStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVbidStatus;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVehicleStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Description
                FROM VehicleStatusList";
		DataTable dtVehicleStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVehicleStatus;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetServiceStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT SoftwareStatusID, Description
                        FROM SoftwareModuleStatusList";
		DataTable dtServiceStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtServiceStatus;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetCameraStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT CameraStatusID, Description
                        FROM CameraStatusList";
		DataTable dtCameraStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtCameraStatus;
	}


	[WebMethod(Description = "")]
	public DataTable SOGetEnvironmentSensorModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Returns the type id with Name; several other model lists return only Name.
		String sQuery = @"SELECT EnvironmentSensorTypeID,Name
                        FROM EnvironmentSensorTypes";
		DataTable dtEnvironmentSensorModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtEnvironmentSensorModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVbidModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT VbidUnitTypeID, Name
                        FROM VbidUnitTypes";
		DataTable dtVbidModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVbidModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVehicleModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Name
                        FROM VehicleTypes";
		DataTable dtVehicleModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVehicleModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetCameraModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Lists only camera types used by cameras whose Deleted flag is 0, each name once, in
		// alphabetical order. The nolock hints read without taking shared locks.
		String sQuery = @"SELECT DISTINCT ct.Name 
                        FROM Cameras c (nolock)
                        INNER JOIN CameraTypes ct (nolock)
                            ON c.CameraTypeID = ct.CameraTypeID
                        WHERE Deleted = 0
                        ORDER BY ct.Name";
		DataTable dtCameraModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtCameraModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetParkingSignModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Name
                        FROM ParkingSignTypes";
		DataTable dtParkingSignModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtParkingSignModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetParkingHouseModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Name
                        FROM ParkingHouseTypes";
		DataTable dtParkingHouseModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtParkingHouseModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVmsModelList()
	{
		// Uses the "GartatroDb" connection string from configuration instead of DbManager's
		// default connection. A missing entry throws here.
		DbManager _dbManager = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
		_dbManager.CommandType = CommandType.Text;
		// Only styles with disabled = 0 are returned, ordered by description, which is aliased to
		// name to match the other model lists.
		String sQuery = @"
			SELECT styleId, description AS name 
			FROM S_VMS_STYLES 
			WHERE disabled = 0
			ORDER BY description
		";
		DataTable dtVmsModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVmsModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetLprModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Name
                        FROM LprUnitTypes";
		DataTable dtLprModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtLprModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetDetectionUnitModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT DetectionUnitTypeID, Name
                        FROM DetectionUnitTypes";
		DataTable dtDetectionUnitModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtDetectionUnitModel;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetRoadsideUnitModelList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT Name
                        FROM RoadsideUnitTypes";
		DataTable dtRoadsideUnitModel = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtRoadsideUnitModel;
	}

	/// <summary>
	/// The id arrives as a string and is passed as a parameter as-is. This method uses ExecuteQuery
	/// rather than ExecuteQueryWithPrepare.
	/// </summary>
	[WebMethod(Description = "")]
	public DataTable GetVmsExternalCode(string id)
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT ExternalCode
                          FROM VariableMessageSigns 
                            WHERE VariableMessageSignID = @VariableMessageSignID";
		_dbManager.AddParameter("@VariableMessageSignID", id);
		DataTable dtVmsExternalCode = _dbManager.ExecuteQuery(sQuery);
		return dtVmsExternalCode;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVmsStatusList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = @"SELECT  VariableMessageSignStatusID, Description
                          FROM VariableMessageSignStatusList";
		DataTable dtVmsStatus = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVmsStatus;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVmsAlarmTypeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Uses the same code-and-description concatenation as SOGetVideoAlarmTypeList, so "E1" and
		// "Fault" yield "E1 - Fault".
		String sQuery = @"	SELECT 
							VariableMessageSignAlarmTypeID AS AlarmTypeID, 
							Description, 
							CodeDescription,
							(CASE WHEN ISNULL(CodeDescription, '') <> '' THEN CodeDescription ELSE '' END) + 
							(CASE WHEN ISNULL(CodeDescription, '') <> '' AND ISNULL(Description, '') <> '' THEN ' - ' ELSE '' END) + ISNULL(Description, '') AS AlarmTypeDescription
						FROM VariableMessageSignAlarmTypes";
		DataTable dtVmsAlarmType = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVmsAlarmType;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetVmsAlarmCodeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = "SELECT DISTINCT AlarmCode FROM VariableMessageSignAlarms";
		DataTable dtVehicleAlarmCode = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtVehicleAlarmCode;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetEnvironmentSensorAlarmTypeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		// Builds AlarmTypeDescription with the same code-and-description rule as the other alarm
		// type lists.
		String sQuery = @"SELECT 
            				EnvironmentSensorAlarmTypeID AS AlarmTypeID, 
            				Description, 
            				CodeDescription,
							(CASE WHEN ISNULL(CodeDescription, '') <> '' THEN CodeDescription ELSE '' END) + 
							(CASE WHEN ISNULL(CodeDescription, '') <> '' AND ISNULL(Description, '') <> '' THEN ' - ' ELSE '' END) + ISNULL(Description, '') AS AlarmTypeDescription
            			FROM EnvironmentSensorAlarmTypes";
		DataTable dtEnvironmentSensorAlarmType = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtEnvironmentSensorAlarmType;
	}

	[WebMethod(Description = "")]
	public DataTable SOGetEnvironmentSensorAlarmCodeList()
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;
		String sQuery = "SELECT DISTINCT AlarmCode FROM EnvironmentSensorAlarms";
		DataTable dtEnvironmentSensorAlarmCode = _dbManager.ExecuteQueryWithPrepare(sQuery);
		return dtEnvironmentSensorAlarmCode;
	}

	#endregion

	/// <summary>
	/// Runs the "GetMapObjectsByType" stored procedure with the given type name as ObjectName and
	/// returns its rows.
	/// </summary>
	[WebMethod(Description = "")]
	public DataTable GetMapObjectsByType(string sObjectType)
	{
		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.StoredProcedure;

		_dbManager.AddParameter("ObjectName", sObjectType);

		return _dbManager.ExecuteQuery("GetMapObjectsByType");
	}

	#region Print Notes

	/// <summary>
	/// Returns notes of every controller whose NoteTime lies within the range, both ends included.
	/// The rows are unordered and unpaged.
	/// </summary>
	[WebMethod(Description = "")]
	public DataTable GetNotesForPrint(DateTime dtFrom, DateTime dtTo)
	{

		DbManager _dbManager = new DbManager();
		_dbManager.CommandType = CommandType.Text;

		_dbManager.AddParameter("@p_from_date", dtFrom);
		_dbManager.AddParameter("@p_to_date", dtTo);

		return _dbManager.ExecuteQuery(@"
		SELECT
			ControllerID,
			NoteID,
			NoteTime,
			Note
		FROM
			D_Notes
		WHERE
			NoteTime <= @p_to_date
		AND
			NoteTime >= @p_from_date");
	}

	#endregion


	#region Class Parameters

	[WebMethod(Description = "")]
	public DataTable GetClassParameters(int subSystemId)
	{
		DbManager dbManager = new DbManager();
		dbManager.CommandType = CommandType.Text;

		// subSystemId is an int, so only its digits and sign enter the text. All columns of the
		// matching CD_Parameters rows are returned.
		return dbManager.ExecuteQuery("SELECT * FROM CD_Parameters WHERE SubSystemID = " + subSystemId.ToString().Trim());
	}
	#endregion
}

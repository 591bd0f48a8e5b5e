/*
 * Exposes road-network topology over ASMX web methods: intersections, controllers, roadside units,
 * detectors, measurement stations, roads, plans, scheduler tasks and UI layout data, all read from
 * or written to the database. Reads take one of two routes. Methods that return typed tables fill
 * a TdoHelper procedure result built from the "OmniaDb" connection string, then merge it into a
 * fresh OMNIA_workDataSet table. The others run DbManager stored procedures or SQL text and turn
 * each row into a CommonLibrary object whose ToString() text becomes one array entry or one XML
 * child. Writes pass parameters to a stored procedure and return the DbManager boolean.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using CommonLibrary;
using System.Data.Sql;
using System.Data.SqlTypes;
using System.Globalization;
using System.Configuration;
using OmniaTDO;
using WebServicesApp.Classes;
using TrafficEventManagerClient;
using System.Xml;

[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public partial class WS_Topology : System.Web.Services.WebService {
    public WS_Topology() { }

	#region DbManager methods

	/// <summary>
	/// Returns the measurement-station rows for RoadID as a typed table. If the fill throws, the
	/// exception is swallowed and the caller gets the empty table with the right schema, so an
	/// empty result can mean either no stations or a failed query.
	/// </summary>
	[WebMethod(Description = "Returns the measurement stations of a road")]
	public OMNIA_workDataSet.MapGuideGetMeasurementStationsDataTable GetMeasurementStations(int RoadID)
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		// The connection string is read outside the try block, so a missing "OmniaDb" entry throws
		// a NullReferenceException from ToString() instead of yielding an empty table; the same
		// holds for every TdoHelper-based method below.
		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.MapGuideGetMeasurementStations.Merge(oTdoHelper.pMapGuideGetMeasurementStations.FillDataTable(RoadID));
        }
		catch 
		{
		}
		// The table is returned from a new data set, so its typed schema is always present even
		// when the merge added no rows.
		return oOMNIA_workDataSet.MapGuideGetMeasurementStations;
	}

	/// <summary>
	/// Same fill-merge-swallow pattern as GetMeasurementStations, with no filter: the whole
	/// intersection list used by the map view.
	/// </summary>
	[WebMethod(Description = "Returns the controller list for MapGuide")]
	public OMNIA_workDataSet.MapGuideGetIntersectionListDataTable GetMapViewIntersectionList()
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.MapGuideGetIntersectionList.Merge(oTdoHelper.pMapGuideGetIntersectionList.FillDataTable());
        }
		catch 
		{
		}
		return oOMNIA_workDataSet.MapGuideGetIntersectionList;
	}

	/// <summary>
	/// Runs GetIntersectionList and returns one serialized CommonLibrary.Intersection per row.
	/// Nullable columns are copied only when present, so absent values keep whatever the
	/// Intersection constructor set. Returns null rather than an empty array when the query gives
	/// no table.
	/// </summary>
	[WebMethod(Description = "Returns the controller list")]
    public string[] GetIntersectionList(bool bOnlyWithController)
    {
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable;
        string[]									arController = null;
        int											i;

        // When the flag is false the parameter is left out entirely, not sent as 0, so the
        // procedure's own handling of a missing @bOnlyWithController applies.
        if (bOnlyWithController)
            oDbManager.AddParameter("@bOnlyWithController", 1);
        dataTable = oDbManager.ExecuteQuery("GetIntersectionList");
        if (dataTable != null)
        {
            arController = new string[dataTable.Rows.Count];
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                System.Data.DataRow						dataRow = dataTable.Rows[i];
                CommonLibrary.Intersection				dataIntersection;

				// IntersectionID is the one column read without a null check; a null there makes
				// Convert.ToInt32 return 0 and the entry gets id 0.
				dataIntersection = new CommonLibrary.Intersection(Convert.ToInt32(dataRow["IntersectionID"]));
                if (!dataRow.IsNull("Description"))
                    dataIntersection._strDescription = dataRow["Description"].ToString();
                if (!dataRow.IsNull("ControllerID"))
                    dataIntersection._iControllerId = Convert.ToInt32(dataRow["ControllerID"]);
                if (!dataRow.IsNull("ControllerDescription"))
                    dataIntersection._strControllerDescription = dataRow["ControllerDescription"].ToString();
                if (!dataRow.IsNull("RoadsideUnitID"))
                    dataIntersection._iRoadsideUnitId = Convert.ToInt32(dataRow["RoadsideUnitID"]);
                if (!dataRow.IsNull("AreaID"))
                    dataIntersection._iAreaId = Convert.ToInt32(dataRow["AreaID"]);
                // The array holds the object's ToString() text, which clients turn back into
                // objects; for example, GetControllerTurns and GetSystemObjectList rebuild objects
                // with OmniaUIObject.CreateObject.
                arController[i] = dataIntersection.ToString();
            }
        }
        return arController;
    }

	/// <summary>
	/// Returns the typed rows for one intersection, with position data, through the same
	/// fill-merge-swallow pattern; a failed fill yields an empty table.
	/// </summary>
	[WebMethod(Description = "Returns the list of controllers controlling this intersection with position data")]
	public OMNIA_workDataSet.MapGuideGetIntersectionDataTable GetIntersection(int intersectionId)
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.MapGuideGetIntersection.Merge(oTdoHelper.pMapGuideGetIntersection.FillDataTable(intersectionId));
        }
		catch 
		{
		}
		return oOMNIA_workDataSet.MapGuideGetIntersection;
	}

	/// <summary>
	/// Runs GetControllerList and returns one serialized CommonLibrary.Controller per row, or null
	/// when no table comes back. Description, type id and type description are read
	/// unconditionally; roadside unit and the four coordinates only when not null.
	/// GetSystemObjectList builds on this list.
	/// </summary>
	[WebMethod(Description = "Returns the controller list")]
	public virtual string[] GetControllerList()
    {
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable;
        string[]									arController = null;
        int											i;

        dataTable = oDbManager.ExecuteQuery("GetControllerList");
        if (dataTable != null)
        {
            arController = new string[dataTable.Rows.Count];
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                CommonLibrary.Controller				oController;
                string									x;

                oController = new CommonLibrary.Controller(Convert.ToInt32(dataTable.Rows[i]["ControllerID"]));
                oController._strDescription = dataTable.Rows[i]["Description"].ToString();
                oController._iTypeID = Convert.ToInt32(dataTable.Rows[i]["ControllerTypeID"]);
                oController._strTypeDescription = dataTable.Rows[i]["ControllerTypeDescription"].ToString();
                if (!dataTable.Rows[i].IsNull("RoadsideUnitID"))
                    oController._iRoadsideUnitID = Convert.ToInt32(dataTable.Rows[i]["RoadsideUnitID"]);
                // Coordinates are normalised before parsing: the text form of the value has any
                // comma replaced by the invariant decimal point and is then parsed with the
                // invariant culture. For example "12,5" becomes "12.5" and then 12.5f. This works
                // whether the column holds a decimal-comma string or a number formatted under a
                // comma culture.
                if (!dataTable.Rows[i].IsNull("JunctionX"))
                {
                    x = dataTable.Rows[i]["JunctionX"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
					oController._posX = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                if (!dataTable.Rows[i].IsNull("JunctionY"))
                {
                    x = dataTable.Rows[i]["JunctionY"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
					oController._posY = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                if (!dataTable.Rows[i].IsNull("MapViewX"))
                {
                    x = dataTable.Rows[i]["MapViewX"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
                    oController._mapPosX = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                if (!dataTable.Rows[i].IsNull("MapViewY"))
                {
                    x = dataTable.Rows[i]["MapViewY"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
                    oController._mapPosY = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                arController[i] = oController.ToString();
            }
        }
        return arController;
    }

	/// <summary>
	/// Returns typed rows for one roadside unit. The catch keeps the exception message only in a
	/// local variable, so as in the other typed-table methods the caller receives an empty table on
	/// failure.
	/// </summary>
	[WebMethod(Description = "Returns the roadside unit list")]
	public virtual OMNIA_workDataSet.MapGuideGetRoadsideUnitDataTable GetRoadsideUnit(int roadsideUnitID)
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.MapGuideGetRoadsideUnit.Merge(oTdoHelper.pMapGuideGetRoadsideUnit.FillDataTable(roadsideUnitID));
        }
		catch (Exception err)
		{
			String sTest = err.Message;
		}
		return oOMNIA_workDataSet.MapGuideGetRoadsideUnit;
	}

	/// <summary>
	/// Runs GetRoadsideUnitList and serializes one CommonLibrary.RoadsideUnit per row. Unlike
	/// GetControllerList, the array starts empty, so a missing table returns a zero-length array
	/// rather than null.
	/// </summary>
	[WebMethod(Description = "Returns the roadside unit list")]
    public string[] GetRoadsideUnitList()
    {
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable;
        string[]									arRsu = new string[0];
        int											i;

        dataTable = oDbManager.ExecuteQuery("GetRoadsideUnitList");
        if (dataTable != null)
        {
            arRsu = new string[dataTable.Rows.Count];
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                CommonLibrary.RoadsideUnit				oRsu;
                string									x;

                oRsu = new CommonLibrary.RoadsideUnit(Convert.ToInt32(dataTable.Rows[i]["RoadsideUnitID"]));
                oRsu._iTypeID = Convert.ToInt32(dataTable.Rows[i]["RoadsideUnitTypeID"]);
                oRsu._strTypeDescription = dataTable.Rows[i]["RoadsideUnitTypeDescription"].ToString();
                // Same comma-to-invariant-point conversion as in GetControllerList, applied to the
                // junction and map-view coordinates of the unit.
                if (!dataTable.Rows[i].IsNull("JunctionX"))
                {
                    x = dataTable.Rows[i]["JunctionX"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
					oRsu._posX = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                if (!dataTable.Rows[i].IsNull("JunctionY"))
                {
                    x = dataTable.Rows[i]["JunctionY"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
					oRsu._posY = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                if (!dataTable.Rows[i].IsNull("MapViewX"))
                {
                    x = dataTable.Rows[i]["MapViewX"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
                    oRsu._mapPosX = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                if (!dataTable.Rows[i].IsNull("MapViewY"))
                {
                    x = dataTable.Rows[i]["MapViewY"].ToString().Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
                    oRsu._mapPosY = (float)Convert.ToDouble(x, CultureInfo.InvariantCulture);
                }
                arRsu[i] = oRsu.ToString();
            }
        }
		return arRsu;
    }

	/// <summary>
	/// Selects the whole controller status table through TdoHelper's table accessor
	/// (SelectDataTable, not a procedure fill) and returns it merged into the typed table, or empty
	/// if the select throws.
	/// </summary>
	[WebMethod(Description = "Returns the status list for controllers")]
	public OMNIA_workDataSet.ControllerStatusListDataTable GetControllerStatusList()
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.ControllerStatusList.Merge(oTdoHelper.tControllerStatusList.SelectDataTable());
        }
		catch 
		{
		}
		return oOMNIA_workDataSet.ControllerStatusList;
	}

	/// <summary>
	/// Shortcut that forwards to the two-argument GetControllerObjectList overload with true as the
	/// second argument; GetSystemObjectList calls the same overload with false.
	/// </summary>
	[WebMethod(Description = "Returns the list of objects connected to a specific controller")]
    public string[] GetControllerObjectList(int ControllerID)
    {
        return GetControllerObjectList(ControllerID, true);
    }

	/// <summary>
	/// Builds a one-line display text for a controller from an inline SQL join of Controllers,
	/// ControllerTypes and Intersections. The result starts as the numeric id and is then replaced
	/// and extended field by field. A controller with no matching intersection row gets no row from
	/// the inner join and keeps the plain id, e.g. "17".
	/// </summary>
	[WebMethod(Description = "Returns a general description for the required controller")]
    public virtual string GetControllerDescriptionDravirex(int ControllerID)
    {
        // The id text is the fallback when there is no row, or when ExternalCode is null.
        string										ret = ControllerID.ToString();
        DbManager									oDbm = new DbManager();
        System.Data.DataTable						dt;

        oDbm.CommandType = CommandType.Text;
        oDbm.AddParameter("@controllerId", ControllerID);
        dt = oDbm.ExecuteQuery(
			@"
			select distinct
			C.ControllerID,
			C.ExternalCode as ControllerExternalCode,
			I.Description as IntersectionDescription,
			CT.Name as ControllerType
			from Controllers C
			inner join ControllerTypes CT on CT.ControllerTypeID = C.ControllerTypeID
			inner join Intersections I on C.ControllerID = I.ControllerID
			where C.ControllerID = @controllerId
		");
        // Only the first row is used; the distinct select can still return several rows if a
        // controller has more than one intersection.
        if (dt != null && dt.Rows.Count > 0)
        {
            if (dt.Rows[0]["ControllerExternalCode"] != DBNull.Value)
                ret = dt.Rows[0]["ControllerExternalCode"].ToString().Trim();
            if (dt.Rows[0]["ControllerType"] != DBNull.Value)
            {
                // Trace for code "C17 ", type "ABC", intersection " Main ": ret becomes "C17",
                // this line adds a space, the next adds " (ABC)" giving "C17  (ABC)", then " -
                // Main" gives "C17  (ABC) - Main". An empty but non-null type still leaves the
                // trailing space.
                if (ret.Length > 0) ret += " ";
                if (!string.IsNullOrEmpty(dt.Rows[0]["ControllerType"].ToString()))
                    ret += @" (" + dt.Rows[0]["ControllerType"] + ")";
            }
            // The separator is added only when something precedes it; ret always holds at least
            // the id or the trimmed code at this point.
            if (dt.Rows[0]["IntersectionDescription"] != DBNull.Value)
            {
                if (ret.Length > 0)
                    ret += " - ";
                ret += dt.Rows[0]["IntersectionDescription"].ToString().Trim();
            }
        }

        return ret;
    }

	/// <summary>
	/// Reads the SVG background of an intersection from SvgIntersectionBackground. Columns are read
	/// by position: 0 file text, 1 left, 2 top, 3 width, 4 height, 5 colour. Any null column, or no
	/// row at all, leaves the constructor defaults: an empty file name, zero geometry and "white".
	/// </summary>
	[WebMethod(Description = "Returns the file name used for the intersection representation")]
	public WS_GetControllerBackgroundFileResponse GetControllerBackgroundFile(int IntersectionID)
    {
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable;
        WS_GetControllerBackgroundFileResponse		oResponse = new WS_GetControllerBackgroundFileResponse();

        oDbManager.AddParameter("@intersectionID", IntersectionID);
        dataTable = oDbManager.ExecuteQuery("SvgIntersectionBackground");
        if (dataTable != null && dataTable.Rows.Count > 0)
        {
            // Column 0 is read without a null check; a DBNull becomes an empty string through
            // ToString().
            oResponse._strSvgBackground = dataTable.Rows[0][0].ToString();
            if (!dataTable.Rows[0].IsNull(1))
                oResponse._iBackgroundLeft = Convert.ToInt32(dataTable.Rows[0][1]);
            if (!dataTable.Rows[0].IsNull(2))
                oResponse._iBackgroundTop = Convert.ToInt32(dataTable.Rows[0][2]);
            if (!dataTable.Rows[0].IsNull(3))
                oResponse._iBackgroundWidth = Convert.ToInt32(dataTable.Rows[0][3]);
            if (!dataTable.Rows[0].IsNull(4))
                oResponse._iBackgroundHeight = Convert.ToInt32(dataTable.Rows[0][4]);
            if (!dataTable.Rows[0].IsNull(5))
                oResponse._sBackgroundColor = Convert.ToString(dataTable.Rows[0][5]);
        }
        return oResponse;
    }

	/// <summary>
	/// Returns the plan list for a controller; bReturnNotDescribed is passed straight to the
	/// procedure fill. As elsewhere, a thrown exception is swallowed and an empty typed table
	/// returned.
	/// </summary>
	[WebMethod(Description = "Returns the list of plans defined for this controller")]
	public virtual OMNIA_workDataSet.GetControllerPlanListDataTable GetControllerPlanList(int controllerId, bool bReturnNotDescribed)
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			var oGetControllerPlanList = oTdoHelper.pGetControllerPlanList.FillDataTable(controllerId, bReturnNotDescribed);
			oOMNIA_workDataSet.GetControllerPlanList.Merge(oGetControllerPlanList);
		}
		catch 
		{
		}

		return oOMNIA_workDataSet.GetControllerPlanList;
	}

	/// <summary>
	/// Roadside-unit counterpart of GetControllerPlanList, with the same argument pass-through and
	/// the same empty-table result on failure.
	/// </summary>
	[WebMethod(Description = "Returns the list of plans defined for this roadside unit")]
	public virtual OMNIA_workDataSet.GetRoadsideUnitPlanListDataTable GetRoadsideUnitPlanList(int roadsideUnitId, bool bReturnNotDescribed)
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			var resultList = oTdoHelper.pGetRoadsideUnitPlanList.FillDataTable(roadsideUnitId, bReturnNotDescribed);
			oOMNIA_workDataSet.GetRoadsideUnitPlanList.Merge(resultList);
		}
		catch 
		{
		}

		return oOMNIA_workDataSet.GetRoadsideUnitPlanList;
	}

	/// <summary>
	/// Scalar lookup: retValue starts at 0 and is passed by ref, so 0 comes back whenever
	/// ExecuteScalar leaves it unchanged. The three lookups that follow use the same pattern with
	/// their own procedure and parameter name.
	/// </summary>
	[WebMethod(Description = "Returns the roadside unit controlling the specified controller")]
	public int GetRoadsideUnitFromController(int controllerId)
	{
		DbManager										oDbManager = new DbManager();
		int												retValue = 0;

		oDbManager.AddParameter("@ControllerId", controllerId);
		oDbManager.ExecuteScalar("GetRoadsideUnitFromController", ref retValue);
		return retValue;
	}

	/// <summary>
	/// Returns the controller id for an intersection, or 0 under the same ref-default rule as
	/// GetRoadsideUnitFromController.
	/// </summary>
	[WebMethod(Description = "Returns the controller that manages an intersection")]
	public int GetControllerFromIntersection(int intersectionId)
	{
		DbManager										oDbManager = new DbManager();
		int												retValue = 0;

		oDbManager.AddParameter("@intersectionId", intersectionId);
		oDbManager.ExecuteScalar("GetControllerFromIntersection", ref retValue);
		return retValue;
	}

	/// <summary>
	/// Returns the controller id a lamp is wired to, or 0 under the same ref-default rule.
	/// </summary>
	[WebMethod(Description = "Returns the controller to which a lamp is connected")]
	public int GetControllerFromLamp(int lampId)
	{
		DbManager										oDbManager = new DbManager();
		int												retValue = 0;

		oDbManager.AddParameter("@LampId", lampId);
		oDbManager.ExecuteScalar("GetControllerFromLamp", ref retValue);
		return retValue;
	}

	/// <summary>
	/// Returns the signal group id of a lamp, or 0 under the same ref-default rule; UpdateLampGroup
	/// writes the same relation.
	/// </summary>
	[WebMethod(Description = "Returns the signal group associated to a lamp")]
	public int GetSignalGroupFromLamp(int lampId)
	{
		DbManager										oDbManager = new DbManager();
		int												retValue = 0;

		oDbManager.AddParameter("@LampId", lampId);
		oDbManager.ExecuteScalar("GetSignalGroupFromLamp", ref retValue);
		return retValue;
	}

	/// <summary>
	/// Lists intersections the map view does not yet have, as serialized CommonLibrary.Intersection
	/// strings. Unlike GetIntersectionList, ControllerID is converted without a null check. Objects
	/// are built in one pass and serialized in a second.
	/// </summary>
	[WebMethod(Description = "Return the list of intersection not yet loaded into mapguide")]
	public string[] GetNewIntersectionList()
    {
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable;
        CommonLibrary.Intersection[]				arIntersection;
        string[]									arSerializedInters = new string[0];
        int											i;

        dataTable = oDbManager.ExecuteQuery("MapGuideGetNewIntersections");
        // The row-count test always passes once the table is non-null, so only a missing table
        // skips the block; an empty table yields a zero-length array either way.
        if (dataTable != null && dataTable.Rows.Count >= 0)
        {
            arIntersection = new Intersection[dataTable.Rows.Count];
            for (i = 0; i < dataTable.Rows.Count; i++)
            {
                arIntersection[i] = new CommonLibrary.Intersection(Convert.ToInt32(dataTable.Rows[i]["IntersectionID"]));
                arIntersection[i]._strDescription = dataTable.Rows[i]["Description"].ToString();
                arIntersection[i]._iControllerId = Convert.ToInt32(dataTable.Rows[i]["ControllerID"]);
                arIntersection[i]._strControllerDescription = dataTable.Rows[i]["ControllerDescription"].ToString();
            }
            arSerializedInters = new string[arIntersection.Length];
            for (i = 0; i < arIntersection.Length; i++)
                arSerializedInters[i] = arIntersection[i].ToString();
        }
        return arSerializedInters;
    }


    /// <summary>
    /// Absolute move of a map object. Only the field names "IntID" and "ContrID" are handled, and
    /// both are treated as an intersection id passed to UpdateIntersectionPosition. Any other name
    /// returns false without touching the database.
    /// </summary>
    [WebMethod(Description = "Update the position of the object in the database (using absolute values)")]
    public bool UpdateObjectPosition(int idObj, string strIdFieldName, double dNewX, double dNewY, int symbolDimension)
    {
        bool ret = false;

        if (strIdFieldName == "IntID" || strIdFieldName == "ContrID")

        {
            ret = UpdateIntersectionPosition((int)idObj, dNewX, dNewY, (int)symbolDimension);
        }
        return ret;
    }

    /// <summary>
    /// Relative move for the same two field names. It reads the stored map position, adds the
    /// offsets and writes the sum through UpdateIntersectionPosition. For example, a stored (100,
    /// 200) with offsets (5, -10) is written as (105, 190).
    /// </summary>
    [WebMethod(Description = "Update the position of the object in the database (using offsets)")]
    public bool UpdateObjectPositionByOffset(int idObj, string strIdFieldName, double dOffsetX, double dOffsetY, int symbolDimension)
    {
        double dX, dY;
        bool ret = false;

        dX = dY = 0;
        if (strIdFieldName == "IntID" || strIdFieldName == "ContrID")
        {
            // If the intersection has no row or either map coordinate is null, nothing is written
            // and the method returns false; dX and dY stay 0 in that case and are never used.
            if (GetIntersectionCurrentPosition((int)idObj, ref dX, ref dY))
            {
                ret = UpdateIntersectionPosition((int)idObj, dX + dOffsetX, dY + dOffsetY, (int)symbolDimension);
            }
        }
        return ret;
    }

    [WebMethod(Description = "Update the position of a road vertex in the database (using absolute values)")]
    public bool UpdateRoadPosition(int roadId, int vertexId, double dNewX, double dNewY)
    {
        DbManager									oDbManager = new DbManager();

        oDbManager.AddParameter("@roadId", roadId);
        oDbManager.AddParameter("@vertex", vertexId);
        oDbManager.AddParameter("@mapX", dNewX);
        oDbManager.AddParameter("@mapY", dNewY);
        // 1 marks @mapX and @mapY as the new position; UpdateRoadPositionByOffset sends 0 with the
        // same parameter names carrying deltas.
        oDbManager.AddParameter("@absolute", 1);

        return oDbManager.ExecuteNonQuery("MapGuideUpdateRoadPosition");
    }

    [WebMethod(Description = "Update the position of a road vertex in the database (using offsets)")]
    public bool UpdateRoadPositionByOffset(int roadId, int vertexId, double dOffsetX, double dOffsetY)
    {
        DbManager									oDbManager = new DbManager();

        oDbManager.AddParameter("@roadId", roadId);
        oDbManager.AddParameter("@vertex", vertexId);
        oDbManager.AddParameter("@mapX", dOffsetX);
        oDbManager.AddParameter("@mapY", dOffsetY);
        oDbManager.AddParameter("@absolute", 0);

        return oDbManager.ExecuteNonQuery("MapGuideUpdateRoadPosition");
    }

    [WebMethod(Description = "Update the position of a measurement station in the database (using offsets)")]
    public bool UpdateMeasurementStationPositionByOffset(int measurementStationId, double dOffsetX, double dOffsetY)
    {
        DbManager									oDbManager = new DbManager();

        oDbManager.AddParameter("@measurementStationId", measurementStationId);
        oDbManager.AddParameter("@mapX", dOffsetX);
        oDbManager.AddParameter("@mapY", dOffsetY);
        oDbManager.AddParameter("@absolute", 0);

        return oDbManager.ExecuteNonQuery("MapGuideUpdateMeasurementStationPosition");
    }

    /// <summary>
    /// Writes an intersection's map position and symbol size in one procedure call. Both
    /// UpdateObjectPosition variants end here, so this is the single write path for intersection
    /// placement.
    /// </summary>
    [WebMethod(Description = "Update the position of the object in the database")]
    public bool UpdateIntersectionPosition(int iIntersectionId, double dX, double dY, int symbolDimension)
    {
        DbManager									oDbManager = new DbManager();

        // Initialize parameters
        oDbManager.AddParameter("@IntersectionId", iIntersectionId);
        oDbManager.AddParameter("@mapX", dX);
        oDbManager.AddParameter("@mapY", dY);
        oDbManager.AddParameter("@symbolDimension", symbolDimension);

        return oDbManager.ExecuteNonQuery("MapGuideUpdateIntersectionPosition");
    }

    /// <summary>
    /// Reassigns a lamp to a signal group; the reverse lookup is GetSignalGroupFromLamp.
    /// </summary>
    [WebMethod(Description = "Update the signal group owner of the specified lamp")]
    public bool UpdateLampGroup(int LampId, int SignalGroupId)
    {
        DbManager									oDbManager = new DbManager();

        // Initialize parameters
        oDbManager.AddParameter("@LampId", LampId);
        oDbManager.AddParameter("@SignalGroupId", SignalGroupId);
        return oDbManager.ExecuteNonQuery("UpdateLampGroup");
    }

    /// <summary>
    /// Returns the controller row(s) followed by the detectors of one controller, all serialized.
    /// SvgObjectDimension supplies default symbol sizes. A controller or detector row that lacks
    /// its own width or height takes the default from the first dimension row, if there is one.
    /// Otherwise the size stays at the object's constructor value.
    /// </summary>
    [WebMethod(Description = "Returns the detectors for a controller")]
    public string[] GetControllerDetectors(int ControllerID)
    {
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable, ctDataTable;
        string[]									strRetVal = null;
        int											i, h = 0;

        oDbManager.AddParameter("@controllerId", ControllerID);
        // The defaults row is read once and reused for every object in both loops below.
        ctDataTable = oDbManager.ExecuteQuery("SvgObjectDimension");
        // A parameter is added immediately before each query; the method repeats this for every
        // ExecuteQuery call, so a new query should add its parameters the same way.
        oDbManager.AddParameter("@ControllerId", ControllerID);
        dataTable = oDbManager.ExecuteQuery("SvgControllerDetails");
        CommonLibrary.Controller[] arController = new CommonLibrary.Controller[dataTable.Rows.Count];
        for (i = 0; i < dataTable.Rows.Count; i++)
        {
            arController[i] = new CommonLibrary.Controller(Convert.ToInt32(dataTable.Rows[i]["ControllerID"]));
            arController[i]._iTypeID = Convert.ToInt32(dataTable.Rows[i]["ControllerTypeID"]);
            arController[i]._strDescription = dataTable.Rows[i]["Description"].ToString();
            arController[i]._strTypeDescription = dataTable.Rows[i]["TypeDescription"].ToString();
            // Width and height are taken from the row only as a pair; if either is null both come
            // from the defaults, so an object never mixes its own width with a default height.
            if (!dataTable.Rows[i].IsNull("SymbolWidth") && !dataTable.Rows[i].IsNull("SymbolHeight"))
            {
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolWidth"], ref arController[i]._width);
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolHeight"], ref arController[i]._height);
            }
            else if (ctDataTable.Rows.Count > 0)
            {
                // MyConvert.ToInt32 writes into the field by ref, so the default width and height
                // land directly on the object.
                MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolWidth"], ref arController[i]._width);
                MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolHeight"], ref arController[i]._height);
            }
            if (!dataTable.Rows[i].IsNull("JunctionX"))
                arController[i]._posX = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionX"]);
            if (!dataTable.Rows[i].IsNull("JunctionY"))
                arController[i]._posY = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionY"]);
        }

        oDbManager.AddParameter("@ControllerId", ControllerID);
        dataTable = oDbManager.ExecuteQuery("SvgDetectorDetails");
        Detector[] arDetector = new Detector[dataTable.Rows.Count];
        for (i = 0; i < dataTable.Rows.Count; i++)
        {
            arDetector[i] = new Detector(Convert.ToInt32(dataTable.Rows[i]["DetectorID"]));
            arDetector[i]._iTypeID = Convert.ToInt32(dataTable.Rows[i]["DetectorTypeID"]);
            arDetector[i]._strTypeDescription = dataTable.Rows[i]["TypeDescription"].ToString();
            arDetector[i]._iControllerID = Convert.ToInt32(dataTable.Rows[i]["ControllerID"]);
            arDetector[i]._iProgressID = Convert.ToInt32(dataTable.Rows[i]["ProgressID"]);
            arDetector[i]._strMaintenanceCode = dataTable.Rows[i]["MaintenanceCode"].ToString();
            if (!dataTable.Rows[i].IsNull("MeasurementStationID"))
                arDetector[i]._MeasurementStationID = Convert.ToInt32(dataTable.Rows[i]["MeasurementStationID"]);
            if (!dataTable.Rows[i].IsNull("JunctionX"))
                arDetector[i]._posX = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionX"]);
            if (!dataTable.Rows[i].IsNull("JunctionY"))
                arDetector[i]._posY = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionY"]);
            if (!dataTable.Rows[i].IsNull("SymbolWidth") && !dataTable.Rows[i].IsNull("SymbolHeight"))
            {
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolWidth"], ref arDetector[i]._width);
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolHeight"], ref arDetector[i]._height);
            }
            else if (ctDataTable.Rows.Count > 0)
            {
                MyConvert.ToInt32(ctDataTable.Rows[0]["DetectorSymbolWidth"], ref arDetector[i]._width);
                MyConvert.ToInt32(ctDataTable.Rows[0]["DetectorSymbolHeight"], ref arDetector[i]._height);
            }
        }
        // Output order is fixed: all controllers first, then all detectors, with h running across
        // both loops. For one controller and four detectors the array has five entries, controller
        // at index 0.
        strRetVal = new String[arController.Length + arDetector.Length];
        for (i = 0; i < arController.Length; i++)
            strRetVal[h++] = arController[i].ToString();
        for (i = 0; i < arDetector.Length; i++)
            strRetVal[h++] = arDetector[i].ToString();
        return strRetVal;
    }

    /// <summary>
    /// Same controller block and symbol-size fallback as GetControllerDetectors, followed by the
    /// measurement stations attached to the controller. Stations carry only their id and road name.
    /// The result is controllers first, then stations.
    /// </summary>
    [WebMethod(Description = "Returns the measurement stations for a controller")]
	public virtual string[] GetControllerStations(int ControllerID)
	{
		DbManager oDbManager = new DbManager();
		System.Data.DataTable dataTable, ctDataTable;
		string[] strRetVal = null;
		int i, h = 0;

		oDbManager.AddParameter("@controllerId", ControllerID);
		ctDataTable = oDbManager.ExecuteQuery("SvgObjectDimension");
		oDbManager.AddParameter("@ControllerId", ControllerID);
		dataTable = oDbManager.ExecuteQuery("SvgControllerDetails");
		CommonLibrary.Controller[] arController = new CommonLibrary.Controller[dataTable.Rows.Count];
		for (i = 0; i < dataTable.Rows.Count; i++)
		{
			arController[i] = new CommonLibrary.Controller(Convert.ToInt32(dataTable.Rows[i]["ControllerID"]));
			arController[i]._iTypeID = Convert.ToInt32(dataTable.Rows[i]["ControllerTypeID"]);
			arController[i]._strDescription = dataTable.Rows[i]["Description"].ToString();
			arController[i]._strTypeDescription = dataTable.Rows[i]["TypeDescription"].ToString();
			if (!dataTable.Rows[i].IsNull("SymbolWidth") && !dataTable.Rows[i].IsNull("SymbolHeight"))
			{
				MyConvert.ToInt32(dataTable.Rows[i]["SymbolWidth"], ref arController[i]._width);
				MyConvert.ToInt32(dataTable.Rows[i]["SymbolHeight"], ref arController[i]._height);
			}
			else if (ctDataTable.Rows.Count > 0)
			{
				MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolWidth"], ref arController[i]._width);
				MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolHeight"], ref arController[i]._height);
			}
			if (!dataTable.Rows[i].IsNull("JunctionX"))
				arController[i]._posX = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionX"]);
			if (!dataTable.Rows[i].IsNull("JunctionY"))
				arController[i]._posY = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionY"]);
		}

		oDbManager.AddParameter("@ControllerId", ControllerID);
		// The procedure name is written with square brackets, the SQL-quoted form of the name.
		dataTable = oDbManager.ExecuteQuery("[GetMeasurementStationsFromController]");
		MeasurementStation[] arMs = new MeasurementStation[dataTable.Rows.Count];
		for (i = 0; i < dataTable.Rows.Count; i++)
		{
			arMs[i] = new MeasurementStation(Convert.ToInt32(dataTable.Rows[i]["MeasurementStationID"]));
			arMs[i]._strRoadDescription = dataTable.Rows[i]["RoadName"].ToString();
		}
		strRetVal = new String[arController.Length + arMs.Length];
		for (i = 0; i < arController.Length; i++)
			strRetVal[h++] = arController[i].ToString();
		for (i = 0; i < arMs.Length; i++)
			strRetVal[h++] = arMs[i].ToString();
		return strRetVal;
	}

    /// <summary>
    /// Same controller block as GetControllerDetectors, followed by the movements on the
    /// controller's roads, each with road id, progress id, description and road name. Its output,
    /// controllers then movements, is the input that GetControllerTurns parses.
    /// </summary>
    [WebMethod(Description = "Returns the movements for a controller roads")]
	public virtual string[] GetControllerRoadsMovements(int ControllerID)
    {
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable, ctDataTable;
        string[]									strRetVal = null;
        int											i, h=0;

        oDbManager.AddParameter("@controllerId", ControllerID);
        ctDataTable = oDbManager.ExecuteQuery("SvgObjectDimension");
        oDbManager.AddParameter("@ControllerId", ControllerID);
        dataTable = oDbManager.ExecuteQuery("SvgControllerDetails");
        CommonLibrary.Controller[] arController = new CommonLibrary.Controller[dataTable.Rows.Count];
        for(i=0; i<dataTable.Rows.Count; i++)
        {
            arController[i] = new CommonLibrary.Controller(Convert.ToInt32(dataTable.Rows[i]["ControllerID"]));
            arController[i]._iTypeID = Convert.ToInt32(dataTable.Rows[i]["ControllerTypeID"]);
            arController[i]._strDescription = dataTable.Rows[i]["Description"].ToString();
            arController[i]._strTypeDescription = dataTable.Rows[i]["TypeDescription"].ToString();
            if (!dataTable.Rows[i].IsNull("SymbolWidth") && !dataTable.Rows[i].IsNull("SymbolHeight"))
            {
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolWidth"], ref arController[i]._width);
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolHeight"], ref arController[i]._height);
            }
            else if (ctDataTable.Rows.Count > 0)
            {
                MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolWidth"], ref arController[i]._width);
                MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolHeight"], ref arController[i]._height);
            }
            if (!dataTable.Rows[i].IsNull("JunctionX"))
                arController[i]._posX = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionX"]);
            if (!dataTable.Rows[i].IsNull("JunctionY"))
                arController[i]._posY = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionY"]);
        }

        oDbManager.AddParameter("@ControllerId", ControllerID);
        // Movement ids come from this list; GetControllerTurns later filters its deserialized
        // objects by type to find them again.
        dataTable = oDbManager.ExecuteQuery("[GetRoadsMovementsFromController]");
        Movement[] arMov = new Movement[dataTable.Rows.Count];
        for(i=0; i<dataTable.Rows.Count; i++)
        {
            arMov[i] = new Movement(Convert.ToInt32(dataTable.Rows[i]["MovementID"]));
            arMov[i]._iRoadID = int.Parse(dataTable.Rows[i]["RoadID"].ToString());
            arMov[i]._iProgressID = int.Parse(dataTable.Rows[i]["ProgressID"].ToString());
            arMov[i]._strMovementDescription = dataTable.Rows[i]["Description"].ToString();
            arMov[i]._strRoadName = dataTable.Rows[i]["RoadName"].ToString();
        }
        strRetVal = new String[arController.Length+arMov.Length];
        for(i=0; i<arController.Length; i++)
            strRetVal[h++] = arController[i].ToString();
        for(i=0; i<arMov.Length; i++)
            strRetVal[h++] = arMov[i].ToString();
        return strRetVal;
    }

    /// <summary>
    /// Extends GetControllerRoadsMovements with turns. Each serialized object is rebuilt, and for
    /// every Movement its turns are fetched and appended. The result is the original strings
    /// unchanged, followed by every turn. Example: one controller and two movements with 3 and 2
    /// turns give 3 + 5 = 8 entries.
    /// </summary>
    [WebMethod(Description = "Returns the turns on roads entering into an intersection controlled by the specified controller")]
    public virtual string[] GetControllerTurns(int ControllerID)
    {
        DbManager oDbManager = new DbManager();
        oDbManager.CommandType = CommandType.StoredProcedure;
        System.Data.DataTable dataTable;
        CommonLibrary.Turn[] arTurn = null;
        int i;
        // This call returns controller and movement strings together, which is why each entry is
        // type-checked below.
        string[] arCtrlObjs = GetControllerRoadsMovements(ControllerID);

        foreach (string sCtrlObj in arCtrlObjs)
        {
            CommonLibrary.OmniaUIObject oControlObject;
            oControlObject = OmniaUIObject.CreateObject(sCtrlObj);
            // The type test compares the runtime type's full name, so only objects created as
            // exactly CommonLibrary.Movement qualify; a subclass would be skipped.
            if (oControlObject.GetType().ToString() == "CommonLibrary.Movement")
            {
                Movement oMov = (Movement)oControlObject;
                // One DbManager serves every movement query, with @movementId added before each
                // ExecuteQuery as in the other multi-query methods.
                oDbManager.AddParameter("@movementId", oControlObject.objectId);
                dataTable = oDbManager.ExecuteQuery("GetTurnsFromMovement");
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // The turn array grows by copying: on the first non-empty result it is sized
                    // to that result; afterwards a larger array is allocated, the old turns are
                    // copied in and i continues from the old length.
                    if (arTurn == null)
                    {
                        arTurn = new Turn[dataTable.Rows.Count];
                        i = 0;
                    }
                    else
                    {
                        Turn[] newArTurn = new Turn[arTurn.Length + dataTable.Rows.Count];
                        arTurn.CopyTo(newArTurn, 0);
                        i = arTurn.Length;
                        arTurn = newArTurn;
                    }
                    foreach (DataRow row in dataTable.Rows)
                    {
                        arTurn[i] = new Turn(Convert.ToInt32(row["TurnID"]));
                        arTurn[i]._iMovementID = Convert.ToInt32(row["MovementID"]);
                        arTurn[i]._iOriginRoadID = Convert.ToInt32(row["originRoadID"]);
                        arTurn[i]._iProgressID = Convert.ToInt32(row["ProgressID"]);
                        arTurn[i]._strOriginRoadName = row["originRoadName"].ToString();
                        arTurn[i]._iDestinationRoadID = Convert.ToInt32(row["destinationRoadID"]);
                        arTurn[i]._strDestinationRoadName = row["destinationRoadName"].ToString();
                        i++;
                    }
                }
            }
        }

        string[] ret;
        // When no movement has turns, arTurn stays null and the result is just a copy of the
        // controller and movement strings.
        ret = new string[arCtrlObjs.Length + (arTurn != null ? arTurn.Length : 0)];
        arCtrlObjs.CopyTo(ret, 0);
        if (arTurn != null)
        {
            i = arCtrlObjs.Length;
            foreach (Turn oTurn in arTurn)
                ret[i++] = oTurn.ToString();
        }
        return ret;
    }

	/// <summary>
	/// Same controller block as GetControllerDetectors, followed by the controller's stages. Each
	/// stage is keyed by its ProgressID, not by a stage id column. The result is controllers first,
	/// then stages.
	/// </summary>
	[WebMethod(Description = "Returns the stages for a controller")]
	public virtual string[] GetControllerStages(int ControllerID)
	{
        DbManager									oDbManager = new DbManager();
        System.Data.DataTable						dataTable, ctDataTable;
        string[]									strRetVal = null;
        int											i, h=0;

        oDbManager.AddParameter("@controllerId", ControllerID);
        ctDataTable = oDbManager.ExecuteQuery("SvgObjectDimension");
        oDbManager.AddParameter("@ControllerId", ControllerID);
        dataTable = oDbManager.ExecuteQuery("SvgControllerDetails");
        CommonLibrary.Controller[] arController = new CommonLibrary.Controller[dataTable.Rows.Count];
        for(i=0; i<dataTable.Rows.Count; i++)
        {
            arController[i] = new CommonLibrary.Controller(Convert.ToInt32(dataTable.Rows[i]["ControllerID"]));
            arController[i]._iTypeID = Convert.ToInt32(dataTable.Rows[i]["ControllerTypeID"]);
            arController[i]._strDescription = dataTable.Rows[i]["Description"].ToString();
            arController[i]._strTypeDescription = dataTable.Rows[i]["TypeDescription"].ToString();
            if (!dataTable.Rows[i].IsNull("SymbolWidth") && !dataTable.Rows[i].IsNull("SymbolHeight"))
            {
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolWidth"], ref arController[i]._width);
                MyConvert.ToInt32(dataTable.Rows[i]["SymbolHeight"], ref arController[i]._height);
            }
            else if (ctDataTable.Rows.Count > 0)
            {
                MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolWidth"], ref arController[i]._width);
                MyConvert.ToInt32(ctDataTable.Rows[0]["ControllerSymbolHeight"], ref arController[i]._height);
            }
            if (!dataTable.Rows[i].IsNull("JunctionX"))
                arController[i]._posX = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionX"]);
            if (!dataTable.Rows[i].IsNull("JunctionY"))
                arController[i]._posY = (float)Convert.ToDouble(dataTable.Rows[i]["JunctionY"]);
        }

        oDbManager.AddParameter("@ControllerId", ControllerID);
        dataTable = oDbManager.ExecuteQuery("[GetStagesFromController]");
        ControllerStage[] arStage = new ControllerStage[dataTable.Rows.Count];
        for(i=0; i<dataTable.Rows.Count; i++)
        {
            arStage[i] = new ControllerStage(Convert.ToInt32(dataTable.Rows[i]["ProgressID"]));
            arStage[i]._iControllerID = int.Parse(dataTable.Rows[i]["ControllerID"].ToString());
        }
        strRetVal = new String[arController.Length+arStage.Length];
        for(i=0; i<arController.Length; i++)
            strRetVal[h++] = arController[i].ToString();
        for(i=0; i<arStage.Length; i++)
            strRetVal[h++] = arStage[i].ToString();
        return strRetVal;
	}

    /// <summary>
    /// Runs SvgSymbols for the given symbol type and returns one serialized CommonLibrary.Symbol
    /// per row, holding id, type and link name. The row table is used without a null check.
    /// </summary>
    [WebMethod(Description = "Returns avaibles UI Symbols for a typed (or not) object")]
    public string[] GetUISymbols(string SymbolType)
    {
        DbManager oDbManager = new DbManager();
        System.Data.DataTable dataTable;
        String[] strRetVal = null;
        int i;
        CommonLibrary.Symbol[] arSymbol;

        oDbManager.AddParameter("@SymbolType", SymbolType);
        dataTable = oDbManager.ExecuteQuery("[SvgSymbols]");
        arSymbol = new Symbol[dataTable.Rows.Count];
        for (i = 0; i < dataTable.Rows.Count; i++)
        {
            arSymbol[i] = new CommonLibrary.Symbol(Convert.ToInt32(dataTable.Rows[i]["SymbolID"]));
            arSymbol[i]._SymbolType = dataTable.Rows[i]["SymbolType"].ToString();
            arSymbol[i]._LinkName = dataTable.Rows[i]["LinkName"].ToString();
        }

        strRetVal = new String[ arSymbol.Length];

        int k = 0;
        for (i = 0; i < arSymbol.Length; i++)
            strRetVal[k++] = arSymbol[i].ToString();

        return strRetVal;
    }

	/// <summary>
	/// Typed list of roads the map view does not yet have, with the usual empty table on failure.
	/// AddNewRoad is the matching step that gives such a road its first vertices.
	/// </summary>
	[WebMethod(Description = "Return the list of roads not yet loaded into mapguide")]
	public OMNIA_workDataSet.MapGuideGetNewRoadsDataTable GetNewRoadsList()
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.MapGuideGetNewRoads.Merge(oTdoHelper.pMapGuideGetNewRoads.FillDataTable());
        }
		catch 
		{
		}
		return oOMNIA_workDataSet.MapGuideGetNewRoads;
	}

	/// <summary>
	/// Creates the map geometry of a road from its origin and destination positions through
	/// MapGuideAddRoad; the boolean is the DbManager result.
	/// </summary>
	[WebMethod(Description = "add a new road defining vertex from origin and destination position")]
	public bool AddNewRoad(int roadId)
	{
		DbManager										oDbManager = new DbManager();

		oDbManager.AddParameter("@roadId", roadId);

		return oDbManager.ExecuteNonQuery("MapGuideAddRoad");
	}

	/// <summary>
	/// Inserts a vertex next to vertexId on a road; addBefore is sent as 1 for before and 0 for
	/// after.
	/// </summary>
	[WebMethod(Description = "add a new vertex to the specified road")]
	public bool AddNewVertex(int roadId, int vertexId, bool addBefore)
	{
		DbManager										oDbManager = new DbManager();

		oDbManager.AddParameter("@roadId", roadId);
		oDbManager.AddParameter("@vertex", vertexId);
		oDbManager.AddParameter("@bAddBefore", addBefore? 1 : 0);

		return oDbManager.ExecuteNonQuery("MapGuideAddRoadVertex");
	}

	/// <summary>
	/// Returns the vertices of one road as a typed table, or an empty table if the fill throws.
	/// These are the vertexId values that UpdateRoadPosition and AddNewVertex take.
	/// </summary>
	[WebMethod(Description = "get road vertex")]
	public OMNIA_workDataSet.MapGuideGetRoadVertexDataTable GetRoadVertex(int roadId)
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.MapGuideGetRoadVertex.Merge(oTdoHelper.pMapGuideGetRoadVertex.FillDataTable(roadId));
        }
		catch 
		{
		}
		return oOMNIA_workDataSet.MapGuideGetRoadVertex;
	}

	/// <summary>
	/// Removes a road's map geometry through MapGuideRemoveRoad.
	/// </summary>
	[WebMethod(Description = "remove a road from the map")]
	public bool RemoveRoad(int roadId)
	{
		DbManager										oDbManager = new DbManager();

		oDbManager.AddParameter("@roadId", roadId);

		return oDbManager.ExecuteNonQuery("MapGuideRemoveRoad");
	}

	/// <summary>
	/// Returns the roads that start from or arrive at an intersection, as a typed table, with the
	/// usual empty table on failure.
	/// </summary>
	[WebMethod(Description = "return the list of roads starting from and arriving to an intersection")]
	public OMNIA_workDataSet.MapGuideGetRoadsDataTable GetRoads(int intersectionId)
	{
		TdoHelper										oTdoHelper;
		OMNIA_workDataSet								oOMNIA_workDataSet;

		oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
		oOMNIA_workDataSet = new OMNIA_workDataSet();
		try
		{
			oOMNIA_workDataSet.MapGuideGetRoads.Merge(oTdoHelper.pMapGuideGetRoads.FillDataTable(intersectionId));
        }
		catch 
		{
		}
		return oOMNIA_workDataSet.MapGuideGetRoads;
	}


    /// <summary>
    /// Returns a user's scheduler tasks as a typed table; a failed fill gives an empty table.
    /// </summary>
    [WebMethod(Description = "Get Scheduler Tasks")]
    public OMNIA_workDataSet.GetSchedulerTasksDataTable GetSchedulerTasks(int UserID)
    {
        TdoHelper oTdoHelper;
        OMNIA_workDataSet oOMNIA_workDataSet;
        DataTable dt;

        oTdoHelper = new TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        oOMNIA_workDataSet = new OMNIA_workDataSet();
        try
        {
            dt = oTdoHelper.pGetSchedulerTasks.FillDataTable(UserID);
            oOMNIA_workDataSet.GetSchedulerTasks.Merge(dt);
        }
        catch
        {
        }
        return oOMNIA_workDataSet.GetSchedulerTasks;
    }

    /// <summary>
    /// Deletes one scheduled task through DbManager's ExecuteNonQueryWithPrepare, which only this
    /// method uses here.
    /// </summary>
    [WebMethod(Description = "Delete a Scheduled Task")]
    public bool DeleteSchedulerTask(int ScheduleID)
    {
        DbManager oDbManager = new DbManager();

        // Initialize parameters
        oDbManager.AddParameter("@ScheduleID", ScheduleID);

        return oDbManager.ExecuteNonQueryWithPrepare("DeleteSchedulerTask");
    }

    /// <summary>
    /// Inserts a scheduled task; the attribute points callers to InsertSchedulerTaskExt.
    /// </summary>
    [Obsolete("InsertSchedulerTask is deprecated, please use InsertSchedulerTaskExt instead.")]
    [WebMethod(Description = "Insert a Scheduled Task")]
    public bool InsertSchedulerTask(int ControllerID, string ScheduleDescription, int LogID, DateTime StartValidityDate, DateTime EndValidityDate, int Repeat, int UserID)
    {
        DbManager oDbManager = new DbManager();

        // Initialize parameters
        oDbManager.AddParameter("@ControllerID", ControllerID);
        oDbManager.AddParameter("@ScheduleDescription", ScheduleDescription);
        // A LogID of zero or less is stored as a database NULL, so 0 and -1 both mean "no log
        // entry".
        if (LogID > 0)
            oDbManager.AddParameter("@LogID", LogID);
        else
            oDbManager.AddParameter("@LogID", DBNull.Value);
        oDbManager.AddParameter("@StartValidityDate", StartValidityDate);
        oDbManager.AddParameter("@EndValidityDate", EndValidityDate);
        oDbManager.AddParameter("@Repeat", Repeat);
        oDbManager.AddParameter("@UserID", UserID);

        return oDbManager.ExecuteNonQuery("InsertSchedulerTask");
    }

    /// <summary>
    /// Returns every controller, each followed at once by its own objects. Example: controllers A
    /// with three objects and B with one give [A, a1, a2, a3, B, b1]. The array is reallocated and
    /// copied on every controller.
    /// </summary>
    [WebMethod(Description = "Returns the list of objects defined in the total system")]
    public string[] GetSystemObjectList()
    {
        string[] arController = GetControllerList();
        string[] rt = new string[0];
        for (int i = 0; i < arController.Length; i++)
        {
            // Each serialized controller is parsed back into an object only to get its id for the
            // per-controller lookup; the original string is what goes into the result.
            CommonLibrary.Controller controller = (CommonLibrary.Controller)CommonLibrary.OmniaUIObject.CreateObject(arController[i]);
            string[] arCtrlObjects = GetControllerObjectList(controller.objectId, false);
            // The +1 reserves the slot for the controller string itself, placed just before its
            // objects.
            string[] arNewObjs = new string[rt.Length + arCtrlObjects.Length + 1];
            rt.CopyTo(arNewObjs, 0);
            arNewObjs[rt.Length] = arController[i];
            arCtrlObjects.CopyTo(arNewObjs, rt.Length + 1);
            rt = arNewObjs;
        }
        return rt;
    }


    #endregion // DbManager methods

    #region UI functions

    /// <summary>
    /// Stores the layout of one object on an intersection's UI drawing: position, size, angle,
    /// symbol and label placement and visibility. All values go unchanged to
    /// SetUIIntersectionObject.
    /// </summary>
    [WebMethod(Description = "none")]
    public bool SetUIIntersectionObject(int IntersectionID, int ObjectID, string Type, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@IntersectionID", IntersectionID);
        dbManager.AddParameter("@ObjectID", ObjectID);
        dbManager.AddParameter("@Type", Type);
        dbManager.AddParameter("@X", X);
        dbManager.AddParameter("@Y", Y);
        dbManager.AddParameter("@Width", Width);
        dbManager.AddParameter("@Height", Height);
        dbManager.AddParameter("@Angle", Angle);
        dbManager.AddParameter("@SymbolID", SymbolID);
        dbManager.AddParameter("@labelX", labelX);
        dbManager.AddParameter("@labelY", labelY);
        dbManager.AddParameter("@labelVisible", labelVisible);

        return dbManager.ExecuteNonQuery("SetUIIntersectionObject");
    }
    #endregion // UI functions

    /// <summary>
    /// Reads LabelVisible for one object from a per-type UI table. Invalid Type or no matching row
    /// gives false; a row with a null LabelVisible gives true.
    /// </summary>
    [WebMethod(Description = "none")]
    public bool GetLabelVisibility(int objectId, string Type)
    {
        // Type is spliced into the SQL text as table and column names, where it cannot be a
        // parameter, so it is restricted to letters and digits; anything else returns false before
        // any query runs.
        if (string.IsNullOrEmpty(Type) || !Type.All(char.IsLetterOrDigit))
            return false;
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@objID", objectId);
        // For Type "Detector" the text becomes "SELECT LabelVisible FROM UI_Detectors WHERE
        // DetectorID = @objID"; only the id is a real parameter.
        DataTable dataTable = dbManager.ExecuteQuery("SELECT LabelVisible FROM UI_" + Type + "s WHERE " + Type + "ID = @objID");
        if (dataTable != null && dataTable.Rows.Count > 0)
        {
            if (dataTable.Rows[0]["LabelVisible"] == DBNull.Value)
                return true;
            return Convert.ToBoolean(dataTable.Rows[0]["LabelVisible"]);
        }
        return false;
    }

    #region Scope data implementation

	/// <summary>
	/// Returns all other-device types as XML: a &lt;root&gt; holding one &lt;OtherDeviceType&gt;
	/// per row with &lt;_id&gt; and &lt;_name&gt; children. A missing table yields an empty
	/// &lt;root/&gt;.
	/// </summary>
	[WebMethod(Description = "Returns the list of device types managed by Omnia")]
	public XmlDocument GetDeviceTypes()
	{
		DbManager oDbManager = new DbManager();
		oDbManager.CommandType = CommandType.Text;
		XmlDocument xmlReturn = new XmlDocument();
		xmlReturn.LoadXml("<root/>");
		string sQuery =
@"
			select OtherDeviceTypeID, [Name] 
			from dbo.OtherDeviceTypes";
		DataTable dataTable = oDbManager.ExecuteQuery(sQuery);

		for (int i = 0; dataTable != null && i < dataTable.Rows.Count; i++)
		{
			DataRow row = dataTable.Rows[i];
			XmlDocument document = new XmlDocument();
			document.LoadXml("<OtherDeviceType><_id/><_name/></OtherDeviceType>");
			// InnerText is used so names are escaped by the XML library rather than inserted as
			// markup.
			document.SelectSingleNode("/OtherDeviceType/_id").InnerText = row["OtherDeviceTypeID"].ToString();
			document.SelectSingleNode("/OtherDeviceType/_name").InnerText = row["Name"].ToString();

			// The fragment lives in a separate XmlDocument, so it must be imported into xmlReturn
			// before it can be appended.
			xmlReturn.DocumentElement.AppendChild(xmlReturn.ImportNode(document.DocumentElement.CloneNode(true), true));
		}

		return xmlReturn;
	}

	/// <summary>
	/// Returns all areas with AreaID &gt; 0, ordered by parent then description, as XML. Each row
	/// becomes a CommonLibrary.Area whose ToString() must be well-formed XML, because it is parsed
	/// with LoadXml and then imported under &lt;root&gt;.
	/// </summary>
	[WebMethod(Description = "Returns the list of areas")]
	public System.Xml.XmlDocument GetAreas()
	{
		DbManager oDbManager = new DbManager();
		oDbManager.CommandType = CommandType.Text;
		System.Xml.XmlDocument xmlReturn = new System.Xml.XmlDocument();
		xmlReturn.LoadXml("<root/>");
		// WGS84 longitude is returned as centerX and latitude as centerY, so x/y here are lon/lat,
		// not map-view coordinates.
		string sQuery =
@"
			select AreaID, [Description], parentAreaID, WGS84Longitude as 'centerX', WGS84Latitude as 'centerY', zoomScale 
			from dbo.Areas 
			where AreaID>0 ORDER BY parentAreaID, [Description] ASC";
		DataTable dataTable = oDbManager.ExecuteQuery(sQuery);
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = dataTable.Rows[i];
				CommonLibrary.Area oArea;

				oArea = new CommonLibrary.Area(Convert.ToInt32(dataRow["AreaID"]));
				oArea._strDescription = dataRow["Description"].ToString();

				if (!dataRow.IsNull("parentAreaID"))
					oArea._iParentArea = Convert.ToInt32(dataRow["parentAreaID"]);
				if (!dataRow.IsNull("centerX"))
					oArea._posX = (float)Convert.ToDouble(dataRow["centerX"]);
				if (!dataRow.IsNull("centerY"))
					oArea._posY = (float)Convert.ToDouble(dataRow["centerY"]);
				if (!dataRow.IsNull("zoomScale"))
					oArea._iZoomScale = (float)Convert.ToDouble(dataRow["zoomScale"]);

				XmlDocument document = new XmlDocument();
				document.LoadXml(oArea.ToString());

				xmlReturn.DocumentElement.AppendChild(xmlReturn.ImportNode(document.DocumentElement.CloneNode(true), true));
			}
		}

		return xmlReturn;
	}

	/// <summary>
	/// XML counterpart of GetIntersectionList, limited to one area through
	/// GetIntersectionListFromArea; same null-tolerant field copy, with each Intersection's
	/// ToString() parsed as XML and imported under &lt;root&gt;.
	/// </summary>
	[WebMethod(Description = "Returns the list of intersections inside a specific area")]
	public System.Xml.XmlDocument GetIntersectionListFilteredByArea(int areaId)
	{
		DbManager oDbManager = new DbManager();
		System.Xml.XmlDocument xmlReturn = new System.Xml.XmlDocument();
		xmlReturn.LoadXml("<root/>");

		oDbManager.AddParameter("@areaId", areaId);
		DataTable dataTable = oDbManager.ExecuteQuery("GetIntersectionListFromArea");
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = dataTable.Rows[i];
				CommonLibrary.Intersection dataIntersection;

				dataIntersection = new CommonLibrary.Intersection(Convert.ToInt32(dataRow["IntersectionID"]));
				if (!dataRow.IsNull("Description"))
					dataIntersection._strDescription = dataRow["Description"].ToString();
				if (!dataRow.IsNull("ControllerID"))
					dataIntersection._iControllerId = Convert.ToInt32(dataRow["ControllerID"]);
				if (!dataRow.IsNull("ControllerDescription"))
					dataIntersection._strControllerDescription = dataRow["ControllerDescription"].ToString();
				if (!dataRow.IsNull("RoadsideUnitID"))
					dataIntersection._iRoadsideUnitId = Convert.ToInt32(dataRow["RoadsideUnitID"]);
				if (!dataRow.IsNull("AreaID"))
					dataIntersection._iAreaId = Convert.ToInt32(dataRow["AreaID"]);

				XmlDocument document = new XmlDocument();
				document.LoadXml(dataIntersection.ToString());

				xmlReturn.DocumentElement.AppendChild(xmlReturn.ImportNode(document.DocumentElement.CloneNode(true), true));
			}
		}

		return xmlReturn;
	}

	/// <summary>
	/// XML list of controllers in one area, from GetControllerListFromArea; every field but the id
	/// is copied only when not null, and each Controller's ToString() is parsed as XML and imported
	/// under &lt;root&gt;.
	/// </summary>
	[WebMethod(Description = "Returns the list of controllers inside a specific area")]
	public virtual System.Xml.XmlDocument GetControllerListFilteredByArea(int areaId)
	{
		DbManager oDbManager = new DbManager();
		System.Xml.XmlDocument xmlReturn = new System.Xml.XmlDocument();
		xmlReturn.LoadXml("<root/>");

		oDbManager.AddParameter("@areaId", areaId);
		DataTable dataTable = oDbManager.ExecuteQuery("GetControllerListFromArea");
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = dataTable.Rows[i];
				CommonLibrary.Controller oController;

				oController = new CommonLibrary.Controller(Convert.ToInt32(dataRow["ControllerID"]));
				if (!dataRow.IsNull("Description"))
					oController._strDescription = dataRow["Description"].ToString();
				if (!dataRow.IsNull("ControllerTypeID"))
					oController._iTypeID = Convert.ToInt32(dataRow["ControllerTypeID"]);
				if (!dataRow.IsNull("TypeDescription"))
					oController._strTypeDescription = dataRow["TypeDescription"].ToString();
				if (!dataRow.IsNull("RoadsideUnitID"))
					oController._iRoadsideUnitID = Convert.ToInt32(dataRow["RoadsideUnitID"]);

				XmlDocument document = new XmlDocument();
				document.LoadXml(oController.ToString());

				xmlReturn.DocumentElement.AppendChild(xmlReturn.ImportNode(document.DocumentElement.CloneNode(true), true));
			}
		}

		return xmlReturn;
	}

	/// <summary>
	/// Returns an OtherDeviceSet filled with two unfiltered selects: every device type, then every
	/// device with its type and area. Neither query is wrapped in a try block, so database errors
	/// reach the caller.
	/// </summary>
	[WebMethod(Description = "Returns the list of intersections inside a specific area")]
	public OtherDeviceSet GetOtherDeviceList()
	{
		OtherDeviceSet oOtherDeviceSet = new OtherDeviceSet();
		DbManager oDbManager = new DbManager();
		oDbManager.CommandType = CommandType.Text;

		string sQuery =
@"
			select OtherDeviceTypeID, [Name]
			from dbo.OtherDeviceTypes
		";
		// Types are merged before devices; the typed set's own relations, if any, would then find
		// the parent rows already loaded.
		oOtherDeviceSet.OtherDeviceTypes.Merge(oDbManager.ExecuteQuery(sQuery));

		sQuery =
@"
			select OtherDeviceID, OtherDeviceTypeID, [Description], AreaID 
			from dbo.OtherDevices
		";
		oOtherDeviceSet.OtherDevices.Merge(oDbManager.ExecuteQuery(sQuery));

		return oOtherDeviceSet;
	}

    /// <summary>
    /// Reads an intersection's stored map-view position into dX and dY. Returns false, leaving both
    /// untouched, when there is no row or either coordinate is null; UpdateObjectPositionByOffset
    /// relies on this to skip the write.
    /// </summary>
    protected bool GetIntersectionCurrentPosition(int intersectionId, ref double dX, ref double dY)
    {
        DbManager oDbManager = new DbManager();
        System.Data.DataTable dataTable;
        bool bRet = true;

        oDbManager.AddParameter("@IntersectionId", intersectionId);
        dataTable = oDbManager.ExecuteQuery("MapGuideGetIntersectionCurPos");
        // Only the first row is used when MapGuideGetIntersectionCurPos returns several.
        if (dataTable == null || dataTable.Rows.Count <= 0)
            return false;
        if (!dataTable.Rows[0].IsNull("MapViewX") && !dataTable.Rows[0].IsNull("MapViewY"))
        {
            dX = Convert.ToDouble(dataTable.Rows[0]["MapViewX"]);
            dY = Convert.ToDouble(dataTable.Rows[0]["MapViewY"]);
        }
        else
            bRet = false;
        return bRet;
    }

    /// <summary>
    /// Result type of GetControllerBackgroundFile; its public fields are what the web service
    /// serializes to the client, and the constructor values are the reply when no background row
    /// exists.
    /// </summary>
    public class WS_GetControllerBackgroundFileResponse
    {
        public string _strSvgBackground;
        public int _iBackgroundTop;
        public int _iBackgroundLeft;
        public int _iBackgroundWidth;
        public int _iBackgroundHeight;
        public string _sBackgroundColor;

        public WS_GetControllerBackgroundFileResponse()
        {
            _strSvgBackground = "";
            _iBackgroundTop = 0;
            _iBackgroundLeft = 0;
            _iBackgroundWidth = 0;
            _iBackgroundHeight = 0;
            // The background colour defaults to "white" instead of empty, so a reply built from no
            // row still names a colour.
            _sBackgroundColor = "white";
        }
    }

	#endregion
}

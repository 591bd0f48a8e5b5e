/*
 * Serves database lookups and a few writes as web methods: counts of stations, sensors, detectors
 * and measurements, GUID lookups by a hyphen-joined code, configuration values from
 * SystemParameters and N_NetworkParameters, per-user grid layouts, status and mode lists, and
 * intersection graphics for a controller. Each method creates its own DbManager, sets the command
 * type, binds any parameters and runs one query or procedure, so calls share no state. Most
 * parameter readers start from a hard-coded default and replace it only when the first returned
 * row holds a parsable value. GetScatsPhases is the only multi-step flow: it checks for new
 * encoded controller data, decodes it, stores per-phase graphics, the decoded model as JSON and a
 * navigator graphic, then reads the stored graphics back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Web.Services;

public partial class WS_Configuration : System.Web.Services.WebService {
    /// <summary>
    /// Counts stations whose Deleted flag is 0 and whose SubsystemId matches a row in Subsystems;
    /// because of the inner join, a station pointing at a missing subsystem is not counted even
    /// when it is not deleted.
    /// </summary>
    [WebMethod(Description = "Get measurement stations count")]
    public int GetMeasurementStationsCount() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "SELECT count(*) as counter FROM MeasurementStations sx INNER JOIN Subsystems dx ON sx.SubsystemId = dx.SubsystemId WHERE SX.Deleted = 0";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        // COUNT(*) with no GROUP BY yields exactly one row, even for an empty table, so Rows[0]
        // exists; the value is read back through the alias "counter" and converted to an int.
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);
    }

    /// <summary>
    /// Counts every ParkingHouseMeasurements row, with no Deleted filter and no join, unlike the
    /// station, sensor and detector counts.
    /// </summary>
    [WebMethod(Description = "Get parking houses measurements count")]
    public int GetParkingHouseMeasurementsCount() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "SELECT count(*) as counter FROM ParkingHouseMeasurements";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);
    }

    /// <summary>
    /// Same shape as the station count: rows with Deleted = 0 that join to an existing subsystem.
    /// </summary>
    [WebMethod(Description = "Get count of environment sensors")]
    public int GetEnvironmentSensorCount() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "SELECT count(*) as counter FROM EnvironmentSensors sx INNER JOIN Subsystems dx ON sx.SubsystemId = dx.SubsystemId" +
                        " WHERE SX.Deleted = 0";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);
    }

    /// <summary>
    /// Counts non-deleted detectors that join to a subsystem, using the same inner-join rule as the
    /// station count.
    /// </summary>
    [WebMethod(Description = "Get environment of detectors")]
    public int GetDetectorsCount() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "SELECT count(*) as counter FROM Detectors sx INNER JOIN Subsystems dx ON sx.SubsystemId = dx.SubsystemId " +
                        "WHERE SX.Deleted = 0";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);
    }

    /// <summary>
    /// Counts every DetectorMeasurements row without filtering.
    /// </summary>
    [WebMethod(Description = "Get detectors measurements count")]
    public int GetDetectorsMeasurementsCount() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "SELECT count(*) as counter FROM DetectorMeasurements";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);
    }

    /// <summary>
    /// Filters only on Deleted = 0 and does not join Subsystems, so units whose subsystem row is
    /// missing are still counted.
    /// </summary>
    [WebMethod(Description = "Get environment of detectors")]
    public int GetDetectionUnitsCount()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "SELECT COUNT(*) as counter FROM DetectionUnits WHERE Deleted = 0";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);
    }

    /// <summary>
    /// Finds sensors whose ExternalId and Description, joined by a hyphen, equal sensorCode; for
    /// example ExternalId 12 and Description "North" match the code "12-North". The table may hold
    /// zero, one or several GUID rows and is returned unchanged.
    /// </summary>
    [WebMethod(Description = "Get guid from environment sensor code")]
    public DataTable GetGuidFromEnvironmentSensorCode(String sensorCode) {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Each single quote in the code is doubled so it stays part of the SQL string literal; a
        // null sensorCode throws on Replace before any query runs.
        String strSQL = "SELECT [GUID] FROM EnvironmentSensors WHERE CONCAT(externalId,'-',Description) = '" + sensorCode.Replace("'", "''") + "'";
        return dbManager.ExecuteQuery(strSQL);
    }

    [WebMethod(Description = "Get guid from detector code")]
    public DataTable GetGuidFromDetectorCode(String detectorCode) {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        String strSQL = "SELECT [GUID] FROM Detectors WHERE CONCAT(externalId,'-',Description) = '" + detectorCode.Replace("'", "''") + "'";
        return dbManager.ExecuteQuery(strSQL);
    }

    [WebMethod(Description = "Get guid from parking house code")]
    public DataTable GetGuidFromParkingHousesCode(String parkingHouseCode) {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        String strSQL = "SELECT [GUID] FROM ParkingHouses WHERE CONCAT(externalId,'-',Description) = '" + parkingHouseCode.Replace("'", "''") + "'";
        return dbManager.ExecuteQuery(strSQL);
    }

    [WebMethod(Description = "Get guid from measurement station code")]
    public DataTable GetGuidFromMeasurementStationsCode(String measurementStationsCode)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        String strSQL = "SELECT [GUID] FROM MeasurementStations WHERE CONCAT(ExternalId,'-',ExternalCode) = '" + measurementStationsCode.Replace("'", "''") + "'";
        return dbManager.ExecuteQuery(strSQL);
    }

    [WebMethod(Description = "Get guid from network path code")]
    public DataTable GetGuidFromNetworkPathCode(String networkPathCode)
    {
        // Unlike every other method, this one passes an explicit connection string taken from a
        // separately named configuration entry; if that entry is missing the indexer returns null
        // and reading ConnectionString throws.
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbManager.CommandType = CommandType.Text;

        // Paths match on ID_PATH and name joined by a hyphen.
        String strSQL = "SELECT [GUID] FROM D_PATH WHERE CONCAT(ID_PATH,'-',name) = '" + networkPathCode.Replace("'", "''") + "'";

        return dbManager.ExecuteQuery(strSQL);
    }

    [WebMethod(Description = "Get count of environment measurements")]
    public int GetEnvironmentMeasurementsCount() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        String strSQL = "SELECT count(*) as counter FROM EnvironmentMeasurements";
        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);
    }

    /// <summary>
    /// Counts every GISAssetCamera row without filtering.
    /// </summary>
    [WebMethod(Description = "Single Asset Monitor Data")]
    public int GetGISAssetCameraCount()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        String strSQL = "SELECT count(*) as counter FROM GISAssetCamera";
        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        return Convert.ToInt32(dtResult.Rows[0]["counter"]);

    }

    [WebMethod(Description = "")]
    public DataTable GetServiceRequestsAssetFault(int page, int limit, String incidentID)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        String strSQL = String.Format("exec GetServiceRequestOverview {0},{1}",page,limit);

        // A null incidentID also enters this branch, since null is not equal to "", and is then
        // bound as an empty string; only an exact empty string leaves out the third argument.
        if (incidentID != "") {

            strSQL = strSQL + ", @incidentID";
            dbManager.AddParameter("@incidentID", incidentID ?? String.Empty);
        }

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        return dtResult;

    }

    [WebMethod(Description = "")]
    public int GetServiceRequestsAssetCount()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Counts every D_ServiceRequestAssetFault row; the alias is given without AS but is still
        // read back as "counter".
        String strSQL = "SELECT COUNT(*) counter FROM  D_ServiceRequestAssetFault";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return Convert.ToInt32(dtResult.Rows[0]["counter"]);

    }

    [WebMethod(Description = "")]
    public DataTable GetServiceRequestsEAMSDetails(String incidentId)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // The parameter is added before the SQL text is built; a null incidentId is bound as an
        // empty string rather than as a database NULL.
        dbManager.AddParameter("@incidentId", incidentId ?? String.Empty);
        String strSQL = "exec GetServiceRequestsEAMSDetails @incidentId";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        return dtResult;

    }

    [WebMethod(Description = "")]
    public DataTable GetServiceRequestsStatusList()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Returns every status row, with its id and the Description column renamed to Status.
        String strSQL = @"
            SELECT
                 ServiceRequestStatusID
                ,Description AS Status
            FROM ServiceRequestStatusList
        ";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        return dtResult;

    }

    [WebMethod(Description = "Get Range (km) for events search near camera")]
    public DataTable GetCameraEventsRange() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Returns whole SystemParameters rows for CameraEventsRange, not just the value, so
        // callers pick the column themselves; a missing parameter gives an empty table.
        String strSQL = "select * from SystemParameters where ParamName = 'CameraEventsRange'";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return dtResult;
    }

    /// <summary>
    /// Returns true only when the first row has a non-NULL ParamValue that parses as true; a
    /// missing parameter or a NULL value gives false.
    /// </summary>
    [WebMethod(Description = "Get Reliability Event visible or not")]
    public bool GetReliabilityEventField() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "select ParamValue from SystemParameters where ParamName = 'EnableReliabilityEventField'";
        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        bool enableReliabilityEventField = false;
        if ((dtResult != null) && (dtResult.Rows.Count > 0))
        {
            DataRow dr1 = dtResult.Rows[0];

            try
            {
                if (dr1["ParamValue"] != DBNull.Value)
                {
                    // bool.Parse accepts only "True" or "False", in any letter case and with
                    // surrounding white space; text such as "1" or "yes" throws, and the empty
                    // catch keeps false.
                    enableReliabilityEventField = bool.Parse(dr1["ParamValue"].ToString());
                }

            }
            catch
            {
            }

        }

        return enableReliabilityEventField;
    }

    [WebMethod(Description = "Get Range (km) for events search near camera")]
    public DataTable GetEnableEventTabs() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Both tab flags come back in one table; either row may be missing and no default is
        // supplied here.
        String strSQL = "select * from SystemParameters where ParamName IN ('EnableEventTabAttributes', " +
                                                                            "'EnableEventTabParameters')";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return dtResult;
    }

    [WebMethod(Description = "Get Range of video sizes")]
    public DataTable GetGenetecVideoPanelSizes() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Requests ten width and height parameters: one pair for each of the four layouts plus one
        // for the first element of the six layout. Names with no row simply give fewer rows.
        String strSQL = "select * from SystemParameters where ParamName IN ('VideoWidthLayoutOne', 'VideoHeightLayoutOne'," +
                                                                            "'VideoWidthLayoutFour', 'VideoHeightLayoutFour'," +
                                                                            "'VideoWidthLayoutSix','VideoHeightLayoutSix'," +
                                                                            "'VideoWidthLayoutNine','VideoHeightLayoutNine'," +
                                                                            "'VideoHeightLayoutSixFirstElement','VideoWidthLayoutSixFirstElement')";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return dtResult;
    }

    /// <summary>
    /// Protection offset in seconds, defaulting to 10 when there is no row, the value is NULL or
    /// the text is not an integer.
    /// </summary>
    [WebMethod(Description = "Get Genetec Offset in seconds for video Protection")]
    public int GetGenetecOffsetProtection() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "select * from SystemParameters where ParamName = 'GenetecOffsetProtection_seconds'";
                
        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        int timeOffSet = 10;

        if ((dtResult != null) && (dtResult.Rows.Count > 0))
        {
            DataRow dr1 = dtResult.Rows[0];

            try
            {
                if (dr1["ParamValue"] != DBNull.Value)
                {
                    // Int32.Parse throws on text such as "10s" or on values beyond Int32 range
                    // such as "3000000000"; the empty catch then keeps the default of 10.
                    timeOffSet = Int32.Parse(dr1["ParamValue"].ToString());
                }
                
            }
            catch
            {
            }
            
        }

        return timeOffSet;
    }

    [WebMethod(Description = "Get Genetec Offset in seconds for bookmark date")]
    public int GetGenetecOffsetBookmark() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        String strSQL = "select * from SystemParameters where ParamName = 'GenetecOffsetBookmark_seconds'";
        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        int timeOffSet = 10;

        if ((dtResult != null) && (dtResult.Rows.Count > 0))
        {
            DataRow dr1 = dtResult.Rows[0];

            try
            {
                if (dr1["ParamValue"] != DBNull.Value)
                {
                    timeOffSet = Int32.Parse(dr1["ParamValue"].ToString());
                }

            }
            catch
            {
            }

        }

        return timeOffSet;
    }

    [WebMethod(Description = "Get Range (km) for events search near camera")]
    public DataTable GetEnableNotifPopups() {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Selects only the name and value of the three popup flags, so callers have to match rows
        // by ParamName; the row order is not fixed because there is no ORDER BY.
        String strSQL = @"	SELECT ParamName, ParamValue FROM SystemParameters
							WHERE ParamName IN(
								'NOTIF_POPUP_EVENT_ENABLED',
								'NOTIF_POPUP_STRATEGY_ENABLED',
								'NOTIF_POPUP_SYSTEM_ALARM_ENABLED'
							)";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        return dtResult;
    }
		
    [WebMethod(Description = "Get if camera show PTZ")]
    public bool GetCameraShowPtz(String GuiID) {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@guiId", GuiID ?? String.Empty);
        String strSQL = "select * from Cameras where GuiID = @guiId";
                
        DataTable dtResult = dbManager.ExecuteQuery(strSQL);
        bool genetecCameraShowPtz = false;
        if ((dtResult != null) && (dtResult.Rows.Count > 0))
        {
            DataRow dr1 = dtResult.Rows[0];

            try
            {
                if (dr1["Ptz"] != DBNull.Value)
                {
                    // Parsing goes through the column's text, so a Boolean column whose text is
                    // "True" or "False" parses, while text such as "1" throws and the empty catch
                    // leaves false.
                    genetecCameraShowPtz = bool.Parse(dr1["Ptz"].ToString());
                }
                
            }
            catch
            {
            }
            
        }

        return genetecCameraShowPtz;
    }


    [WebMethod(Description = "Get Genetec Offset StartPlaybackVideo in seconds")]
    public int GetGenetecOffsetStartPlaybackVideo()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // top(1) means a duplicated parameter name still yields a single row; the default offset
        // is 10 seconds.
        String strSQL = "select top(1) * from SystemParameters where ParamName = 'GenetecOffsetStartPlaybackVideo_seconds'";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        int timeOffSet = 10;

        if ((dtResult != null) && (dtResult.Rows.Count > 0))
        {
            DataRow dr1 = dtResult.Rows[0];

            try
            {
                if (dr1["ParamValue"] != DBNull.Value)
                {
                    timeOffSet = Int32.Parse(dr1["ParamValue"].ToString());
                }

            }
            catch
            {
            }

        }

        return timeOffSet;
    }


    [WebMethod(Description = "Get Genetec Download Offset in minutes")]
    public int GetGenetecDownloadOffset()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Download offset in minutes, defaulting to 5 when the parameter is missing, NULL or not
        // an integer.
        String strSQL = "select top(1) * from SystemParameters where ParamName = 'GenetecDownloadOffset_Minutes'";

        DataTable dtResult = dbManager.ExecuteQuery(strSQL);

        int timeOffSet = 5;

        if ((dtResult != null) && (dtResult.Rows.Count > 0))
        {
            DataRow dr1 = dtResult.Rows[0];

            try
            {
                if (dr1["ParamValue"] != DBNull.Value)
                {
                    timeOffSet = Int32.Parse(dr1["ParamValue"].ToString());
                }

            }
            catch
            {
            }

        }

        return timeOffSet;
    }
    
    [WebMethod(Description = "Get Path Measure Offset in minutes")]
    public int GetPathMeasureOffset()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Reads from N_NetworkParameters rather than SystemParameters, and the default here is 0.
        String strSQL = "select [ParamValue] from [N_NetworkParameters] where [ParamName] = 'PathMeasuresOffset'";

        DataTable dtResult = null;
        int offSetValue = 0;

        try
        {
            dtResult = dbManager.ExecuteQuery(strSQL);

            // No row-count check is made: an empty result makes Rows[0] throw and a null table
            // throws a null reference, and the catch turns either case into 0.
            DataRow dr = dtResult.Rows[0];

            // On failure TryParse writes 0 into offSetValue, so a NULL value (whose text is empty)
            // or text like "abc" returns 0 without an exception.
            if (Int32.TryParse(dr["ParamValue"].ToString(), out offSetValue))
            {
                return offSetValue;
            }
        }
        catch (Exception)
        {
            offSetValue = 0;
        }

        return offSetValue;
    }
            
    [WebMethod(Description = "Get Path Measure StepIndex")]
    public int GetPathMeasureStepIndex()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Step index read from N_NetworkParameters, starting from 1.
        String strSQL = "select [ParamValue] from [N_NetworkParameters] where [ParamName] = 'PathMeasuresStepIndex'";

        DataTable dtResult = null;
        int stepIntegterValue = 1;

        try
        {
            dtResult = dbManager.ExecuteQuery(strSQL);

            DataRow dr = dtResult.Rows[0];

            // TryParse sets stepIntegterValue to 0 when it fails, and that 0 is what the method
            // returns, so "abc" or a NULL value gives 0; only an exception, such as an empty
            // result, sets the value back to 1.
            if (Int32.TryParse(dr["ParamValue"].ToString(), out stepIntegterValue))
            {
                return stepIntegterValue;
            }
        }
        catch (Exception)
        {
            stepIntegterValue = 1;
        }

        return stepIntegterValue;
    }

    [WebMethod(Description = "Get Path Measure table name")]
    public String GetPathMeasureTableName(String context)
    {
        String tableParameter = String.Empty;
        // Maps context without regard to case: "pre" selects PathPreTable, while "OBS" and any
        // other text select PathObsTable. A null context throws on ToUpper before the query runs.
        switch (context.ToUpper())
        {
            case "PRE":
                tableParameter = "PathPreTable";
                break;

            case "OBS":
                tableParameter = "PathObsTable";
                break;

            default:
                tableParameter = "PathObsTable";
                break;

        }

        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Only one of the two fixed parameter names chosen above is concatenated, never the
        // caller's text.
        String strSQL = "select [ParamValue] from [N_NetworkParameters] where [ParamName] = '" + tableParameter + "'";

        DataTable dtResult = null;
        String tableName = String.Empty;

        try
        {
            dtResult = dbManager.ExecuteQuery(strSQL);

            // Only null is checked here; an empty table throws on Rows[0] and the empty catch
            // returns String.Empty. A NULL ParamValue also gives an empty string through ToString.
            if (dtResult != null)
            {
                DataRow dr = dtResult.Rows[0];

                tableName = dr["ParamValue"].ToString();
            }
        }
        catch (Exception)
        {
        }

        return tableName;
    }

    [WebMethod(Description = "Get ShowMinorPaths Default Config")]
    public int GetShowMinorPathsDefaultConfig() {
       
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Integer flag with a default of 1. The query runs before the try, so any exception from
        // ExecuteQuery is not caught in this method; only parse failures are caught, and they keep
        // the default of 1.
        String strSQL = "select ParamValue from SystemParameters where ParamName = 'ShowMinorPaths'";
        DataTable dtResult = null;
        int minorPaths = 1;
        dtResult = dbManager.ExecuteQuery(strSQL);
        try
        {
            if ((dtResult != null) && (dtResult.Rows.Count > 0))
            {
                DataRow dr1 = dtResult.Rows[0];

                if (dr1["ParamValue"] != DBNull.Value)
                {
                    minorPaths = Int32.Parse(dr1["ParamValue"].ToString());
                }
            }
        }
        catch (Exception)
        {
            // Rimane a 1
        }
        return minorPaths;
    }

    [WebMethod(Description = "Save OmniaGrid configuration")]
    public bool SaveOmniaGridConfiguration(int userId, String moduleIdentifier, int objectId, String userFields, String userFilters, String userSorters)
    {
        // result starts as true and the empty catch never changes it, so an exception while
        // building the parameters or running the procedure still returns true; otherwise the value
        // reported by ExecuteNonQuery is returned.
        bool result = true;
        try
        {
            DbManager dbManager = new DbManager();

            String strSQL = @"SP_SaveOmniaGridConfiguration";

            dbManager.CommandType = CommandType.StoredProcedure;

            // The int parameters pass null as their size, while the string parameters give 50 for
            // the module identifier and 5000 for the three serialized grid settings.
            dbManager.AddParameter("@UserID", userId, SqlDbType.Int, null);
            dbManager.AddParameter("@ModuleIdentifier", moduleIdentifier, SqlDbType.VarChar, 50);
            dbManager.AddParameter("@ObjectID", objectId, SqlDbType.Int, null);
            dbManager.AddParameter("@UserFields", userFields, SqlDbType.VarChar, 5000);
            dbManager.AddParameter("@UserFilters", userFilters, SqlDbType.VarChar, 5000);
            dbManager.AddParameter("@UserSorters", userSorters, SqlDbType.VarChar, 5000);

            result = dbManager.ExecuteNonQuery(strSQL);
            
        }
        catch
        {
        }

        return result;
    }

    [WebMethod(Description = "Load OmniaGrid configuration")]
    public DataTable LoadOmniaGridConfiguration(int userId, String moduleIdentifier, int objectId)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        dbManager.CommandType = CommandType.Text;

        // Loads the saved fields, filters and sorters for one user, module and object id, all
        // bound as parameters; no saved row gives an empty table.
        dbManager.AddParameter("@userId", userId, SqlDbType.Int, null);
        dbManager.AddParameter("@moduleIdentifier", moduleIdentifier, SqlDbType.VarChar, 50);
        dbManager.AddParameter("@objectId", objectId, SqlDbType.Int, null);

        String strSQL = @"	SELECT UserFields, UserFilters, UserSorters FROM OmniaGridUserConfiguration
							WHERE UserID = @userId AND moduleIdentifier = @moduleIdentifier AND ObjectID = @objectId";

        return dbManager.ExecuteQuery(strSQL);

    }

    [WebMethod(Description = "Returns all details on a specific parking house")]
    public DataTable GetParkingHouse(Int32 parkingHouseId) {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // The id is bound as a parameter, and the whole ParkingHouses row (every column) is
        // returned.
        dbManager.AddParameter("@parkingHouseId", parkingHouseId);

        String qstring = "SELECT * FROM ParkingHouses WHERE ParkingHouseID = @parkingHouseId";
        return dbManager.ExecuteQuery(qstring);
    }

    [WebMethod(Description = "Get parameter value from SystemParameters table.")]
    public string GetParameterValueFromSystemParameters(string paramName, string defaultValue)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // A null paramName is bound as an empty string, so it can only match a parameter whose
        // name is empty.
        dbManager.AddParameter("@paramName", paramName ?? String.Empty);

        string sql = @"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = @paramName
        ";
        DataTable result = dbManager.ExecuteQuery(sql);

        // defaultValue is returned when no row exists or the stored value is NULL; otherwise the
        // stored text is returned unchanged, even when it is empty. For example, an unknown name
        // with default "x" returns "x".
        string returnParam = defaultValue;
        if (result != null && result.Rows.Count > 0)
        {
            if (result.Rows[0]["ParamValue"] != DBNull.Value)
            {
                returnParam = result.Rows[0]["ParamValue"].ToString();
            }
        }

        return returnParam;
    }

    [WebMethod(Description = "Logo file (in WebData/UI) put at the top of exported reports; empty for none")]
    public string IncludeLogoInReports()
    {
        // With "" as the default, a missing or NULL parameter reads as no logo.
        return GetParameterValueFromSystemParameters("IncludeLogoInReports", "");
    }

    [WebMethod(Description = "get Subsystems")]
    public DataTable GetSubsystems() {
      
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Lists subsystems that are visible and not deleted and whose id is above 0, so id 0 and
        // negative ids are never returned.
        string sql = @"
			SELECT 
				SubSystemID
				, Name
			FROM SubSystems
			WHERE SubSystemID > 0
			AND   Visible = 1
			AND   Deleted = 0
        ";

        DataTable result = dbManager.ExecuteQuery(sql);
        return result;
    }

    [WebMethod(Description = "get Subsystems")]
    public DataTable GetSubsystemsByDeviceType(Int32 DeviceTypeId, String DeviceType) {

        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // DeviceType is trimmed and bound; a null DeviceType throws on ToString before the query
        // runs.
        dbManager.AddParameter("@deviceType", DeviceType.ToString().Trim());

        // DeviceTypeId is an int written straight into the SQL text. Because the WHERE clause
        // tests SSYM columns, subsystems with no mapping row are dropped, so the left outer join
        // returns the same rows as an inner join.
        string sql = @"
                 SELECT 
	            SSY.SubSystemID
	          , SSY.Name
			FROM SubSystems SSY
            left outer join   DeviceTypeSubSystem SSYM on SSY.SubSystemID=SSYM.SubSystemID
			WHERE SSYM.DeviceTypeId = " + DeviceTypeId + @"
			AND   SSY.Visible = 1
			AND   SSY.Deleted = 0
            AND   SSYM.DeviceType = @deviceType
			
        ";
        
        DataTable result = dbManager.ExecuteQuery(sql);

        return result;
    }
    //=============================================================================
    // Get the svg for the phases and navigator to draw the intersection.
    //=============================================================================
    [WebMethod(Description = "Get the phases svg of a controller.")]
    public DataTable GetScatsPhases(int controllerId)
    {
        // New graphics are generated only when the existence check reports new data. Either way
        // the stored graphics are read back afterwards, so when decoding fails or a save is only
        // logged, the graphics that were already stored are still returned.
        if (ExistScatsRecenterData(controllerId))
        {
            UpdateScatsPhases(controllerId);
        }
        return GetScatsPhasesFromDb(controllerId);
    }

    [WebMethod(Description = "Get the svg for navigator controller.")]
    public string GetScatsNavigator(int controllerId)
    {
        string navigator = "";

        DataTable dt = GetScatsNavigatorFromDb(controllerId);
        // Only exactly one row is used; zero rows, several rows or a null table (the fetch returns
        // null after logging an exception) leave the empty string.
        if (dt?.Rows.Count == 1)
        {
            navigator = dt.Rows[0].Field<string>("NavigatorGraphic");
        }

        return navigator;
    }

    [WebMethod(Description = "Get the decoded scats' data.")]
    public string GetDecodedScats(int controllerId)
    {
        // Returns the DecodedData text fetched for the controller, or an empty string when it is
        // not exactly one row or the fetch fails.
        return GetDecodedScatsData(controllerId);
    }

    [WebMethod(Description = "Temporary method to get the arms data for drawing the intersection (SCATS' Phases test)")]
    public string GetScatsArms(int controllerId)
    {
        string jsonArms = "";
        WebServicesApp.DataModel.SiteGraphicsDecoded decodedGraphic;
        // Decodes the current hex dump directly, with no new-data check and without saving
        // anything, unlike the update path.
        string hexDump = GetScatsHexDump(controllerId);

        if (WebServicesApp.Classes.ScatsDecoder.DecodeHexDump(hexDump, out decodedGraphic))
        {
            // Builds one JSON-like object per arm by string concatenation and joins them with
            // commas, with no enclosing brackets. For arm 1, angle 90, offset 0, a street index
            // matching "Main" and next site 42 this gives {"Arm": 1, "Angle": 90, "Offset": 0,
            // "RoadName": "Main", "NextSite": 42}. When no street matches, ?. yields null, which
            // concatenates as empty text, giving "RoadName": "".
            jsonArms = string.Join(",", decodedGraphic.Arms.Select(arm =>
                    "{\"Arm\": " + arm.ArmNumber.ToString()
                    + ", \"Angle\": " + arm.AngleOfArm
                    + ", \"Offset\": " + arm.Offset
                    + ", \"RoadName\": \"" + decodedGraphic.Streets.Find(street => street.IndexNumber == arm.StreetNameIndex)?.StreetName
                    + "\", \"NextSite\": " + arm.NextInterectionAlongArm + "}"
                ));
        }

        return jsonArms;
    }
    #region Sit changeRequest
    [WebMethod(Description = "Get OpMode of type of object")]
    public DataTable GetOperationModeListByObjectType(String objectType)
    {
        // Any exception is logged together with its stack trace and the method returns null, so
        // callers must handle a null table as well as an empty one.
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@objectType", objectType, SqlDbType.NVarChar, null);
            result = dbManager.ExecuteQuery("GetOperationModeListByObjectType");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetOperationModeListByObjectType>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get StatusList of type of object")]
    public DataTable GetStatusListByObjectType(String objectType)
    {
        // Same call, logging and null-on-exception pattern as the operation-mode list, using the
        // status procedure.
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@objectType", objectType, SqlDbType.NVarChar, null);
            result = dbManager.ExecuteQuery("GetStatusListByObjectType");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetStatusListByObjectType>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get ErrorSeverityList of type of object")]
    public DataTable GetErrorSeverityList()
    {
        // The procedure takes no parameters; it returns null after a logged exception.
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            result = dbManager.ExecuteQuery("GetErrorSeverityList");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetErrorSeverityList>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }
    #endregion

    /// <summary>
    /// Reads the stored phase graphics for the controller through GetSiteGraphics; it returns null
    /// after logging any exception, and GetScatsPhases passes that result straight to its caller.
    /// </summary>
    private DataTable GetScatsPhasesFromDb(int controllerId)
    {
        DataTable dataTable = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@controllerId", controllerId, SqlDbType.Int, null);
            dataTable = dbManager.ExecuteQuery("GetSiteGraphics");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetScatsPhasesFromDb>: " + e.Message + "\n" + e.StackTrace);
        }

        return dataTable;
    }

    /// <summary>
    /// Fetches the navigator row that GetScatsNavigator then reads from the NavigatorGraphic
    /// column.
    /// </summary>
    private DataTable GetScatsNavigatorFromDb(int controllerId)
    {
        DataTable dataTable = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@controllerId", controllerId, SqlDbType.Int, null);
            dataTable = dbManager.ExecuteQuery("GetSiteNavigator");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetScatsNavigatorFromDb>: " + e.Message + "\n" + e.StackTrace);
        }

        return dataTable;
    }

    /// <summary>
    /// True only when the procedure returns exactly one row whose NewData value is 1.
    /// Field&lt;int&gt; throws when NewData is NULL or not an int; the catch logs that and the
    /// result stays false, which skips regeneration.
    /// </summary>
    private bool ExistScatsRecenterData(int controllerId)
    {
        bool existNewData = false;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@controllerId", controllerId, SqlDbType.Int, null);
            DataTable newData = dbManager.ExecuteQuery("ExistNewScatsData");
            if (newData?.Rows.Count == 1)
            {
                existNewData = newData.Rows[0].Field<int>("NewData") == 1;
            }
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <ExistRecenterData>: " + e.Message + "\n" + e.StackTrace);
        }

        return existNewData;
    }

    /// <summary>
    /// Reads the column named NewData again, this time as a string holding the encoded hex dump. It
    /// returns an empty string unless exactly one row comes back; an exception is logged and also
    /// gives an empty string.
    /// </summary>
    private string GetScatsHexDump(int controllerId)
    {
        string hexDump = "";
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@controllerId", controllerId, SqlDbType.Int, null);
            DataTable newData = dbManager.ExecuteQuery("GetNewEncodedScatsData");
            if (newData?.Rows.Count == 1)
            {
                hexDump = newData.Rows[0].Field<string>("NewData");
            }
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetScatsHexDump>: " + e.Message + "\n" + e.StackTrace);
        }

        return hexDump;
    }

    private void UpdateScatsPhases(int controllerId)
    {
        // The order is: decode, save each phase graphic under its key, store the whole decoded
        // model as JSON, then save the navigator. If decoding fails nothing is written. Each save
        // only logs its own failure, so the writes after it still run and only some of the
        // graphics may end up stored.
        if (WebServicesApp.Classes.ScatsDecoder.DecodeHexDump(GetScatsHexDump(controllerId), out WebServicesApp.DataModel.SiteGraphicsDecoded decodedGraphic))
        {
            foreach (KeyValuePair<string,string> kvp in WebServicesApp.Classes.ScatsPhases.GetNewGraphics(decodedGraphic))
            {
                SaveNewPhasesGraphic(controllerId, kvp.Key, kvp.Value);
            }

            SetDecodedScatsData(controllerId, Newtonsoft.Json.JsonConvert.SerializeObject(decodedGraphic));
            string navigator = WebServicesApp.Classes.ScatsPhases.GetScatsNavigator(decodedGraphic);
            if (!string.IsNullOrWhiteSpace(navigator))
            {
                // The navigator goes through the same save procedure under the phase code "NAV"; a
                // blank or whitespace-only navigator is not saved.
                SaveNewPhasesGraphic(controllerId, "NAV", navigator);
            }
        }
    }

    /// <summary>
    /// Returns the value reported by ExecuteNonQuery, or false after logging an exception;
    /// UpdateScatsPhases ignores this return value.
    /// </summary>
    private bool SaveNewPhasesGraphic(int controllerId, string phaseCode, string newPhasesGraphic)
    {
        bool existNewData = false;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@controllerId", controllerId, SqlDbType.Int, null);
            dbManager.AddParameter("@phaseCode", phaseCode, SqlDbType.NVarChar, null);
            dbManager.AddParameter("@phasesGraphic", newPhasesGraphic, SqlDbType.NVarChar, null);
            existNewData = dbManager.ExecuteNonQuery("SaveNewScatsData");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <SaveNewPhasesGraphic>: " + e.Message + "\n" + e.StackTrace);
        }

        return existNewData;
    }

    /// <summary>
    /// Stores the JSON text of the decoded model for the controller; the same log-and-return-false
    /// handling applies as for the phase graphics.
    /// </summary>
    private bool SetDecodedScatsData(int controllerId, string decodedData)
    {
        bool existNewData = false;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@controllerId", controllerId, SqlDbType.Int, null);
            dbManager.AddParameter("@decodedData", decodedData, SqlDbType.NVarChar, null);
            existNewData = dbManager.ExecuteNonQuery("SetDecodedScatsData");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <SetDecodedScatsData>: " + e.Message + "\n" + e.StackTrace);
        }

        return existNewData;
    }

    private string GetDecodedScatsData(int controllerId)
    {
        // Returns an empty string unless the procedure yields exactly one row; a NULL DecodedData
        // comes back as null through Field<string>.
        string decodedScats = "";
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@controllerId", controllerId, SqlDbType.Int, null);
            DataTable dtDecodedScats = dbManager.ExecuteQuery("GetDecodedScatsData");
            if (dtDecodedScats?.Rows.Count == 1)
            {
                decodedScats = dtDecodedScats.Rows[0].Field<string>("DecodedData");
            }
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetDecodedScatsData>: " + e.Message + "\n" + e.StackTrace);
        }

        return decodedScats;
    }
    #region GenetecGWP
    [WebMethod(Description = "Get Genetec Media Server information")]
    public DataTable GetGenetecMediaServerData()
    {
        // Runs a parameterless procedure and returns its table, or null after a logged exception.
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            result = dbManager.ExecuteQuery("GenetecGWP");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GenetecGWP>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }
    #endregion
    
}

using System;
using System.Data;
using System.Linq;
using System.Web.Services;

/// <summary>
/// The system settings page (severity palette and matrix, alarm types and alarms by system),
/// the fault-management service levels and the alarm lists of the status pages.
/// </summary>
public partial class WS_Configuration
{
    #region Severity palette and matrix

    [WebMethod(Description = "Add the missing severity matrix cells (each error severity for each object priority)")]
    public void GenerateDefaultConfiguration()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string strSQL = @"
            INSERT INTO SeverityMatrix (ErrorSeverityID, ObjectPriorityID, SelectedSeverityID)
            SELECT ES.ErrorSeverityID, OP.ObjectPriorityID, ES.ErrorSeverityID
            FROM ErrorSeverity ES
            CROSS JOIN ObjectPriorities OP
            WHERE ES.ErrorSeverityID > 0
            AND NOT EXISTS (SELECT 1 FROM SeverityMatrix SM WHERE SM.ErrorSeverityID = ES.ErrorSeverityID AND SM.ObjectPriorityID = OP.ObjectPriorityID)";
        dbManager.ExecuteNonQuery(strSQL);
    }

    [WebMethod(Description = "Get the colour of each error severity")]
    public DataTable GetSeverityColors()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            result = dbManager.ExecuteQuery("SELECT Description AS DESCR, MapIconColor AS SEVERITY_COLOR FROM ErrorSeverity ORDER BY ErrorSeverityID");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetSeverityColors>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Set the colour of an error severity")]
    public void UpdateSeverityColors(string color, string severityIndex)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@Color", color ?? string.Empty);
        dbManager.AddParameter("@ErrorSeverityID", severityIndex);
        dbManager.ExecuteNonQuery("UPDATE ErrorSeverity SET MapIconColor = @Color WHERE ErrorSeverityID = @ErrorSeverityID");
    }

    [WebMethod(Description = "Get the severity matrix, by error severity and object priority")]
    public DataTable GetSeverityMatrixData()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            string strSQL = @"
                SELECT ES.Description AS MATRIXSEVERITY
                FROM SeverityMatrix SM
                LEFT JOIN ErrorSeverity ES ON ES.ErrorSeverityID = SM.SelectedSeverityID
                ORDER BY SM.ErrorSeverityID, SM.ObjectPriorityID";
            result = dbManager.ExecuteQuery(strSQL);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetSeverityMatrixData>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Set the severity of a cell of the severity matrix")]
    public bool ChangeSeverityMatrixData(string matrixSeverity, string objectPriority, string errorSeverity)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@SelectedSeverityID", matrixSeverity);
        dbManager.AddParameter("@ObjectPriorityID", objectPriority);
        dbManager.AddParameter("@ErrorSeverityID", errorSeverity);
        return dbManager.ExecuteNonQuery("UPDATE SeverityMatrix SET SelectedSeverityID = @SelectedSeverityID WHERE ObjectPriorityID = @ObjectPriorityID AND ErrorSeverityID = @ErrorSeverityID");
    }

    #endregion

    #region Alarm types and alarms

    [WebMethod(Description = "Get the controller error types")]
    public DataTable GetControllerErrorTypes()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            result = dbManager.ExecuteQuery("SELECT ControllerErrorTypeID, Description, CodeDescription FROM ControllerErrorTypes ORDER BY Description");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetControllerErrorTypes>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get the controller error types with their severity")]
    public DataTable GetControllerErrorTypesTableConfiguration()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            result = dbManager.ExecuteQuery("SELECT ControllerErrorTypeID AS ID, CodeDescription AS TYPE, Description AS TYPEDESCR, ErrorSeverityID AS SEVERITYLEVEL FROM ControllerErrorTypes ORDER BY ControllerErrorTypeID");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetControllerErrorTypesTableConfiguration>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get the id of the controllers' System alarm type")]
    public DataTable GetSystemAlarmTypeID()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            result = dbManager.ExecuteQuery("SELECT ControllerErrorTypeID FROM ControllerErrorTypes WHERE Description = 'System'");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetSystemAlarmTypeID>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get the id of the System alarm type of an object type (Camera, LprUnit, ...)")]
    public DataTable GetSystemObjectAlarmTypeID(string objectName)
    {
        // objectName is spliced into the table and column names, so only letters, digits and
        // underscores are let through.
        if (string.IsNullOrEmpty(objectName) || !objectName.All(c => char.IsLetterOrDigit(c) || c == '_'))
            return null;

        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            result = dbManager.ExecuteQuery("SELECT " + objectName + "AlarmTypeID FROM " + objectName + "AlarmTypes WHERE Description = 'System'");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetSystemObjectAlarmTypeID>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get the alarm types of a system")]
    public DataTable GetErrorTypeSystemSettings(string system, bool withEmptySelection)
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.AddParameter("@system", system);
            dbManager.AddParameter("@withEmptySelection", withEmptySelection);
            result = dbManager.ExecuteQuery("GetErrorTypeSystemSettings");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetErrorTypeSystemSettings>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get the status list of a system")]
    public DataTable GetStatusListSystemSettings(string system)
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.AddParameter("@system", system);
            result = dbManager.ExecuteQuery("GetStatusListSystemSettings");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetStatusListSystemSettings>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get the controller alarms of an alarm type (NULL: the unassigned ones)")]
    public DataTable GetGenericAlarms(string id)
    {
        DataTable result = null;
        try
        {
            int typeId;
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@ControllerErrorTypeID", int.TryParse(id, out typeId) ? (object)typeId : DBNull.Value, SqlDbType.Int);
            string strSQL = @"
                SELECT CT.Name AS CONTROLLERTYPE, CE.ControllerErrorID AS ALARMID, CE.ControllerErrorTypeID AS ID,
                    CE.ControllerErrorCode AS ControllerCode, CE.Description, CE.ErrorSeverityID AS Severity
                FROM ControllerErrors CE
                LEFT JOIN ControllerTypes CT ON CT.ControllerTypeID = CE.ControllerTypeID
                WHERE CE.ControllerErrorTypeID = @ControllerErrorTypeID OR (@ControllerErrorTypeID IS NULL AND CE.ControllerErrorTypeID IS NULL)
                ORDER BY CT.Name, CE.ControllerErrorCode";
            result = dbManager.ExecuteQuery(strSQL);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetGenericAlarms>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Get the alarms of an alarm type of a system")]
    public DataTable GetGenericAlarmsBySystem(string id, string system)
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.AddParameter("@id", id);
            dbManager.AddParameter("@system", system);
            result = dbManager.ExecuteQuery("GetGenericAlarmsBySystem");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetGenericAlarmsBySystem>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Add an alarm to a system")]
    public void InsertNewConfigurationAlarm(string system, string severity, string alarmTypeId, string description, string typeId, string externalAlarmCode, string objectTypeId, int? hysteresis)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@system", system);
        dbManager.AddParameter("@severity", severity);
        dbManager.AddParameter("@alarmTypeId", alarmTypeId);
        dbManager.AddParameter("@description", description);
        dbManager.AddParameter("@typeId", typeId);
        dbManager.AddParameter("@externalAlarmCode", externalAlarmCode);
        dbManager.AddParameter("@objectTypeId", (object)objectTypeId ?? DBNull.Value);
        dbManager.AddParameter("@hysteresis", (object)hysteresis ?? DBNull.Value, SqlDbType.Int);
        dbManager.ExecuteNonQuery("InsertNewConfigurationAlarm");
    }

    [WebMethod(Description = "Update an alarm of a system")]
    public void UpdateConfigurationAlarms(string system, string id, string severity, string alarmType, string description, string externalAlarmCode, string objectTypeId, int? hysteresis)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@system", system);
        dbManager.AddParameter("@id", id);
        dbManager.AddParameter("@severity", severity);
        dbManager.AddParameter("@alarmType", alarmType);
        dbManager.AddParameter("@description", description);
        dbManager.AddParameter("@externalAlarmCode", externalAlarmCode);
        dbManager.AddParameter("@objectTypeId", (object)objectTypeId ?? DBNull.Value);
        dbManager.AddParameter("@hysteresis", (object)hysteresis ?? DBNull.Value, SqlDbType.Int);
        dbManager.ExecuteNonQuery("UpdateConfigurationAlarms");
    }

    [WebMethod(Description = "Delete an alarm of a system")]
    public bool DeleteAlarmsOnSystemSettings(string id, string system)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@id", id);
        dbManager.AddParameter("@system", system);
        return dbManager.ExecuteNonQuery("DeleteAlarmsOnSystemSettings");
    }

    [WebMethod(Description = "Get the alarms of every device type (code, alarm type and device)")]
    public DataTable GetAlarms()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            string strSQL = @"
                SELECT ControllerErrorID AS ID, ControllerErrorCode AS AlarmCode, ControllerErrorTypeID AS AlarmTypeID, 'CET' AS dev FROM ControllerErrors
                UNION ALL SELECT DetectionUnitAlarmID, AlarmCode, DetectionUnitAlarmTypeID, 'DU' FROM DetectionUnitAlarms
                UNION ALL SELECT ParkingHouseAlarmID, AlarmCode, ParkingHouseAlarmTypeID, 'PH' FROM ParkingHouseAlarms
                UNION ALL SELECT ParkingSignAlarmID, AlarmCode, ParkingSignAlarmTypeID, 'PS' FROM ParkingSignAlarms
                UNION ALL SELECT CameraAlarmID, AlarmCode, CameraAlarmTypeID, 'CAM' FROM CameraAlarms
                UNION ALL SELECT VbidUnitAlarmID, AlarmCode, VbidUnitAlarmTypeID, 'VBID' FROM VbidUnitAlarms
                UNION ALL SELECT VariableMessageSignAlarmID, AlarmCode, VariableMessageSignAlarmTypeID, 'VMS' FROM VariableMessageSignAlarms
                UNION ALL SELECT LprUnitAlarmID, AlarmCode, LprUnitAlarmTypeID, 'LPR' FROM LprUnitAlarms
                UNION ALL SELECT EnvironmentSensorAlarmID, AlarmCode, EnvironmentSensorAlarmTypeID, 'ENV' FROM EnvironmentSensorAlarms
                UNION ALL SELECT VehicleAlarmID, AlarmCode, VehicleAlarmTypeID, 'VEH' FROM VehicleAlarms";
            result = dbManager.ExecuteQuery(strSQL);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetAlarms>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Default alarm blocking period, in seconds")]
    public int GetAlarmDefaultBlockingPeriodParameters()
    {
        int period = 0;
        try
        {
            int.TryParse(GetParameterValueFromSystemParameters("AlarmDefaultBlockingPeriod", "0"), out period);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetAlarmDefaultBlockingPeriodParameters>: " + e.Message + "\n" + e.StackTrace);
        }
        return period;
    }

    #endregion

    #region Fault management: service levels

    [WebMethod(Description = "Get the controller errors with their type, severity and service level")]
    public DataTable GetControllerErrors()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            string strSQL = @"
                SELECT CE.ControllerErrorID, CE.ControllerTypeID, CT.Name AS ControllerType,
                    CE.ControllerErrorTypeID, CET.Description AS ControllerErrorType,
                    CE.ErrorSeverityID, ES.Description AS ErrorSeverity,
                    CE.Description, CE.ServiceLevelID, SL.Description AS ServiceLevel
                FROM ControllerErrors CE
                LEFT JOIN ControllerTypes CT ON CT.ControllerTypeID = CE.ControllerTypeID
                LEFT JOIN ControllerErrorTypes CET ON CET.ControllerErrorTypeID = CE.ControllerErrorTypeID
                LEFT JOIN ErrorSeverity ES ON ES.ErrorSeverityID = CE.ErrorSeverityID
                LEFT JOIN ServiceLevels SL ON SL.ServiceLevelID = CE.ServiceLevelID
                ORDER BY CT.Name, CE.ControllerErrorCode";
            result = dbManager.ExecuteQuery(strSQL);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetControllerErrors>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Set the service level of a controller error")]
    public bool SetControllerErrorServiceLevel(int errorId, int serviceLevelId)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@ServiceLevelID", serviceLevelId, SqlDbType.Int);
        dbManager.AddParameter("@ControllerErrorID", errorId, SqlDbType.Int);
        return dbManager.ExecuteNonQuery("UPDATE ControllerErrors SET ServiceLevelID = @ServiceLevelID WHERE ControllerErrorID = @ControllerErrorID");
    }

    [WebMethod(Description = "Get the service levels")]
    public DataTable GetServiceLevels()
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            result = dbManager.ExecuteQuery("SELECT ServiceLevelID, Description FROM ServiceLevels ORDER BY ServiceLevelID");
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <GetServiceLevels>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Add (id 0) or rename a service level; returns its row")]
    public DataTable UpdateServiceLevel(int serviceLevelId, string serviceLevel)
    {
        DataTable result = null;
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@ServiceLevelID", serviceLevelId, SqlDbType.Int);
            dbManager.AddParameter("@Description", serviceLevel ?? string.Empty);
            string strSQL = @"
                IF @ServiceLevelID = 0
                BEGIN
                    SELECT @ServiceLevelID = ISNULL(MAX(ServiceLevelID), 0) + 1 FROM ServiceLevels
                    INSERT INTO ServiceLevels (ServiceLevelID, Description) VALUES (@ServiceLevelID, @Description)
                END
                ELSE
                    UPDATE ServiceLevels SET Description = @Description WHERE ServiceLevelID = @ServiceLevelID
                SELECT ServiceLevelID, Description FROM ServiceLevels WHERE ServiceLevelID = @ServiceLevelID";
            result = dbManager.ExecuteQuery(strSQL);
        }
        catch (Exception e)
        {
            Logger.AddExceptionLogString("Exception on <UpdateServiceLevel>: " + e.Message + "\n" + e.StackTrace);
        }
        return result;
    }

    [WebMethod(Description = "Delete a service level")]
    public bool DeleteServiceLevel(int serviceLevelId)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@ServiceLevelID", serviceLevelId, SqlDbType.Int);
        return dbManager.ExecuteNonQuery("DELETE FROM ServiceLevels WHERE ServiceLevelID = @ServiceLevelID");
    }

    #endregion
}

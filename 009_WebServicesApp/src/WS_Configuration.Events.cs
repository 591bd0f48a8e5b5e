using System;
using System.Data;
using System.Linq;
using System.Web.Services;

public partial class WS_Configuration
{
    #region Events

    [WebMethod(Description = "Events - Add an operator event at a position, with its first status (New); returns its id")]
    public int AddEvent(double lat, double lon, string description, string type, int typeId, int areaId, DateTime time, int cameraId, int userId, string note)
    {
        return InsertEvent("(SELECT EventSourceID FROM EventSourceList WHERE Name = 'OPERATOR')", type, lat, lon, description, typeId, areaId, time, userId, note, null, null);
    }

    [WebMethod(Description = "Events - Add the event of a traffic event manager instance, with its first status (New); returns its id")]
    public int AddGartatroEvent(int eventInstanceId, double lat, double lon, string description, string eventCode, int typeId, int areaId, DateTime time, int userId, string note)
    {
        // Source 1, the traffic monitor, as the notifier's events of the traffic event manager have.
        return InsertEvent("1", eventCode, lat, lon, description, typeId, areaId, time, userId, note, eventInstanceId, eventCode);
    }

    /// <summary>
    /// Inserts the event, its position and its status New; returns the new EventID, or -1 when the
    /// insert fails. An area id of zero or less is stored as NULL.
    /// </summary>
    private int InsertEvent(string eventSource, string externalCode, double lat, double lon, string description, int typeId, int areaId, DateTime time, int userId, string note, int? gartatroEventInstanceId, string gartatroEventCode)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@ExternalCode", (object)externalCode ?? DBNull.Value, SqlDbType.NVarChar);
        manager.AddParameter("@Description", (object)description ?? DBNull.Value, SqlDbType.NVarChar);
        manager.AddParameter("@EventTypeID", typeId, SqlDbType.Int);
        manager.AddParameter("@EventTime", time, SqlDbType.DateTime);
        manager.AddParameter("@AreaID", areaId > 0 ? (object)areaId : DBNull.Value, SqlDbType.Int);
        manager.AddParameter("@Latitude", lat, SqlDbType.Float);
        manager.AddParameter("@Longitude", lon, SqlDbType.Float);
        manager.AddParameter("@UserID", userId, SqlDbType.Int);
        manager.AddParameter("@Note", (object)note ?? DBNull.Value, SqlDbType.NVarChar);
        manager.AddParameter("@GartatroEventInstanceID", (object)gartatroEventInstanceId ?? DBNull.Value, SqlDbType.Int);
        manager.AddParameter("@GartatroEventCode", (object)gartatroEventCode ?? DBNull.Value, SqlDbType.NVarChar);
        string sqlQuery = @"
            DECLARE @EventID int
            INSERT INTO Events (ExternalCode, Description, EventTypeID, EventSourceID, EventTime, AreaID, Visible, Deleted)
            VALUES (@ExternalCode, @Description, @EventTypeID, " + eventSource + @", @EventTime, @AreaID, 1, 0)
            SET @EventID = SCOPE_IDENTITY()
            INSERT INTO UI_Events (EventID, WGS84Latitude, WGS84Longitude)
            VALUES (@EventID, @Latitude, @Longitude)
            INSERT INTO D_EventStatus (EventID, StatusTime, EventStatusID, LastUpdateTime, UserID, Note, GartatroEventInstanceID, GartatroEventCode)
            VALUES (@EventID, @EventTime, 1, GETDATE(), @UserID, @Note, @GartatroEventInstanceID, @GartatroEventCode)
            SELECT @EventID";
        int eventId = -1;
        manager.ExecuteScalar(sqlQuery, ref eventId);
        return eventId;
    }

    [WebMethod(Description = "Events - Add a status to an event, with its extended values (1 activate VMS, 2 dispatch TPD) when given")]
    public bool AddEventStatus(int eventId, DateTime statusTime, int statusId, string note, int userId, int? gartatroEventInstanceId, string gartatroEventCode, bool? activateVms, bool? dispatchTpd)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@EventID", eventId, SqlDbType.Int);
        manager.AddParameter("@StatusTime", statusTime, SqlDbType.DateTime);
        manager.AddParameter("@EventStatusID", statusId, SqlDbType.Int);
        manager.AddParameter("@Note", (object)note ?? DBNull.Value, SqlDbType.NVarChar);
        manager.AddParameter("@UserID", userId, SqlDbType.Int);
        manager.AddParameter("@GartatroEventInstanceID", (object)gartatroEventInstanceId ?? DBNull.Value, SqlDbType.Int);
        manager.AddParameter("@GartatroEventCode", (object)gartatroEventCode ?? DBNull.Value, SqlDbType.NVarChar);
        // The values are kept as the text that the readers parse back with Boolean.Parse.
        manager.AddParameter("@ActivateVms", activateVms.HasValue ? (object)activateVms.Value.ToString() : DBNull.Value, SqlDbType.NVarChar);
        manager.AddParameter("@DispatchTpd", dispatchTpd.HasValue ? (object)dispatchTpd.Value.ToString() : DBNull.Value, SqlDbType.NVarChar);
        string sqlQuery = @"
            DECLARE @EventStatusExtendedID int = NULL
            IF @ActivateVms IS NOT NULL OR @DispatchTpd IS NOT NULL
            BEGIN
                SELECT @EventStatusExtendedID = ISNULL(MAX(EventStatusExtendedID), 0) + 1 FROM D_EventStatusExtended
                INSERT INTO D_EventStatusExtended (EventStatusExtendedID, EventStatusExtColumnID, ColumnValue)
                SELECT @EventStatusExtendedID, 1, @ActivateVms WHERE @ActivateVms IS NOT NULL
                UNION ALL
                SELECT @EventStatusExtendedID, 2, @DispatchTpd WHERE @DispatchTpd IS NOT NULL
            END
            INSERT INTO D_EventStatus (EventID, StatusTime, EventStatusID, LastUpdateTime, UserID, Note, GartatroEventInstanceID, GartatroEventCode, EventStatusExtendedID)
            VALUES (@EventID, @StatusTime, @EventStatusID, GETDATE(), @UserID, @Note, @GartatroEventInstanceID, @GartatroEventCode, @EventStatusExtendedID)";
        return manager.ExecuteNonQuery(sqlQuery);
    }

    [WebMethod(Description = "Events - Get the id of the event area at a position (0 when none)")]
    public int GetEventAreaID(double lat, double lon)
    {
        int areaId = 0;
        DataTable areas = GetEventAreasByCoordinate((float)lon, (float)lat);
        if (areas != null && areas.Rows.Count > 0 && areas.Rows[0]["ids"] != DBNull.Value)
        {
            int.TryParse(areas.Rows[0]["ids"].ToString().Split(',')[0], out areaId);
        }
        return areaId;
    }

    [WebMethod(Description = "Events - Get the event types (EventTypeID, Name)")]
    public DataTable GetEventTypeList()
    {
        return new WS_Status2().SRGetEventModelList();
    }

    [WebMethod(Description = "Events - Get the event types of the event type menus")]
    public DataTable GetEvents()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT EventTypeID, Description, DefaultEventMenu, DefaultVisibility, UserID
            FROM EventTypes";
        return manager.ExecuteQuery(sqlQuery);
    }

    [WebMethod(Description = "Events - Get the extended columns of the event status")]
    public DataTable GetExtendedStatusColumns()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT EventStatusExtColumnID, ColumnName, ParameterTypeID
            FROM EventStatusExtColumns";
        return manager.ExecuteQuery(sqlQuery);
    }

    #endregion

    #region Scheduler

    private const string ExtendedTasksQuery = @"
            SELECT
                T.ScheduleID,
                T.TaskID,
                T.Status,
                T.ScheduleDescription,
                T.StartValidityDate,
                T.EndValidityDate,
                T.StartValidityTime,
                T.EndValidityTime,
                T.ValidityDayOfWeek,
                T.LogID,
                L.Description AS LogDescription,
                L.LogSignalGroups,
                L.LogDetectors,
                L.LogInputs,
                L.LogOutputs,
                L.SamplingPeriod,
                L.I,
                L.O,
                C.ControllerID,
                C.ExternalCode AS ControllerExternalCode,
                CT.Name AS ControllerType,
                I.Description AS IntersectionDescription
            FROM TM_Scheduling T
            INNER JOIN Controllers C ON C.ControllerID = T.ControllerID
            LEFT JOIN ControllerTypes CT ON CT.ControllerTypeID = C.ControllerTypeID
            LEFT JOIN Intersections I ON I.ControllerID = C.ControllerID
            LEFT JOIN D_Logs L ON L.LogID = T.LogID
            WHERE T.Visible = 1 AND T.Deleted = 0";

    [WebMethod(Description = "Scheduler - Get the scheduled tasks with their controller and log")]
    public DataTable GetExtendedTasks()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteQuery(ExtendedTasksQuery);
    }

    [WebMethod(Description = "Scheduler - Get the scheduled tasks of a controller with their log")]
    public DataTable GetExtendedControllersForScheduler(int controllerId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
        return manager.ExecuteQuery(ExtendedTasksQuery + " AND T.ControllerID = @ControllerID");
    }

    [WebMethod(Description = "Scheduler - Delete a scheduled task")]
    public bool DeleteSchedule(int scheduleId)
    {
        return new WS_Topology().DeleteSchedulerTask(scheduleId);
    }

    [WebMethod(Description = "Scheduler - Get the controllers with their intersection and type")]
    public DataTable GetControllers()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT
                C.ControllerID,
                C.ControllerTypeID,
                CT.Name AS ControllerTypeName,
                I.IntersectionID,
                I.Description AS IntersectionDescription
            FROM Controllers C
            INNER JOIN Intersections I ON I.ControllerID = C.ControllerID
            LEFT JOIN ControllerTypes CT ON CT.ControllerTypeID = C.ControllerTypeID
            WHERE C.Visible = 1 AND C.Deleted = 0";
        return manager.ExecuteQuery(sqlQuery);
    }

    [WebMethod(Description = "Scheduler - Get the controllers with their code, type name and description")]
    public DataTable GetControllersList()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT C.ControllerID, C.ExternalCode, CT.Name, C.Description
            FROM Controllers C
            LEFT JOIN ControllerTypes CT ON CT.ControllerTypeID = C.ControllerTypeID
            WHERE C.Visible = 1 AND C.Deleted = 0";
        return manager.ExecuteQuery(sqlQuery);
    }

    #endregion

    #region Devices

    /// <summary>
    /// The device's id, code and description from the table of its type (deviceType "Vehicle":
    /// Vehicles), with the extra columns named in extraColumns (",AuthorizationEnd"); null when a
    /// name is not a plain identifier.
    /// </summary>
    [WebMethod(Description = "Get a device with extra columns")]
    public DataTable GetDevice(int deviceId, string deviceType, string extraColumns)
    {
        string[] columns = (extraColumns ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToArray();
        if (!IsSafeIdentifier(deviceType) || !columns.All(IsSafeIdentifier))
            return null;

        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@DeviceID", deviceId, SqlDbType.Int);
        string sqlQuery = string.Format("SELECT {0}ID, ExternalCode, Description{1} FROM {0}s WHERE {0}ID = @DeviceID",
            deviceType, string.Concat(columns.Select(c => ", " + c)));
        return manager.ExecuteQuery(sqlQuery);
    }

    [WebMethod(Description = "Map Popup - Get the vehicles with their GUID")]
    public DataTable MPGetVehiclesList()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT VehicleID, GUID, ExternalCode, Description
            FROM Vehicles
            WHERE Visible = 1 AND Deleted = 0";
        return manager.ExecuteQuery(sqlQuery);
    }

    [WebMethod(Description = "Report 3M - Get the hot lists")]
    public DataTable GetHotLists()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT HotListID, Name, Description, Version, LastUpdate
            FROM HotLists";
        return manager.ExecuteQuery(sqlQuery);
    }

    #endregion

    #region Map View

    [WebMethod(Description = "Map View - NORMEVIA Base URL")]
    public DataTable GetNORMEVIABaseLayer()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT ParamValue
            FROM SystemParameters
            WHERE ParamName IN ('NORMEVIAServer', 'NORMEVIAUsername', 'NORMEVIAPassword', 'NORMEVIAToken')
			ORDER BY ParamName ASC";
        return manager.ExecuteQuery(sqlQuery);
    }

    [WebMethod(Description = "Map View - NORMEVIA save token")]
    public void GetNORMEVIASaveToken(string token)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@token", token ?? string.Empty, SqlDbType.NVarChar);
        string sqlQuery = @"
            UPDATE SystemParameters
			SET ParamValue = @token
			WHERE ParamName = 'NORMEVIAToken'";
        manager.ExecuteNonQuery(sqlQuery);
    }

    #endregion
}

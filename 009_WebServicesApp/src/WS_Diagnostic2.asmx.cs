using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.Services;
using OmniaTDO;
using WebServicesApp.Classes;

/// <summary>
/// The diagnostic services of the map, the device panels and the commands overview: status overviews,
/// active alarms and controller requests. A null table means that the query failed (DbManager logs it).
/// dFrom/dTo bound the time window of a status or alarm: null mean no lower bound and "now".
/// </summary>
[WebService(Namespace = "http://service.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_Diagnostic2 : System.Web.Services.WebService
{
    /// <summary>The time of the last status of {0}.{1}ID in the window, from D_{1}Status.</summary>
    private const string LastStatusTime = @"(SELECT TOP 1 StatusTime FROM D_{1}Status WHERE {1}ID = {0}.{1}ID
            AND (@DateFrom IS NULL OR StatusTime >= @DateFrom) AND (@DateTo IS NULL OR StatusTime <= @DateTo) ORDER BY StatusTime DESC)";

    /// <summary>The alarms of the table aliased {0} raised in the window and still active at its end.</summary>
    private const string ActiveInWindow = @"({0}.AlarmEndTime IS NULL OR {0}.AlarmEndTime > ISNULL(@DateTo, GETDATE()))
            AND (@DateFrom IS NULL OR {0}.AlarmTime >= @DateFrom) AND (@DateTo IS NULL OR {0}.AlarmTime <= @DateTo)";

    #region Status

    [WebMethod(Description = "Get the status list of an Object")]
    public OMNIA_workDataSet GetObjectStatusList(string strObjectType, ref string strDataSetTableName)
    {
        return new WS_Diagnostic().GetObjectStatusList(strObjectType, ref strDataSetTableName);
    }

    /// <summary>
    /// The controllers (controllerId, or all with -1) with their intersection, map position, last status in the
    /// window, roadside unit, alarm counts, highest alarm severity and work on site.
    /// </summary>
    [WebMethod(Description = "Get the status overview of the controllers")]
    public DataTable NGetControllersStatusOverview(int controllerId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager manager = Window(dFrom, dTo);
        manager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT
            C.ControllerID, C.GUID, C.ExternalCode AS ControllerExternalCode, CT.Name AS ControllerType,
            I.IntersectionID, I.Description AS IntersectionDescription, I.AreaID, IT.Name AS IntersectionTypeName,
            UII.WGS84Latitude AS Latitude, UII.WGS84Longitude AS Longitude, UII.MapLabelX, UII.MapLabelY, UII.MapLabelVisibility, UII.MapLabelColor,
            ISNULL(CB.Url, '') AS ControllerUrl, CB.Contractor, CB.Responsible,
            CS.ControllerStatusInstanceID, CS.ControllerStatusID, CSL.Description AS ControllerStatus,
            CAST(CS.ControllerOpModeID AS int) AS ControllerOperationModeID, OM.Description AS ControllerOperationMode,
            CAST(CS.CustomModeID AS int) AS ControllerCustomModeID, CML.Description AS ControllerCustomModeDescription,
            CAST(CS.PlanID AS int) AS ControllerPlanProgressID, CP.Name AS ControllerPlan, CSSL.Description AS ControllerSourceDescription,
            ISNULL(CCS.StrategyCondition, 0) AS StrategyCondition,
            R.RoadsideUnitID, R.ExternalCode AS RoadsideUnitExternalCode, RT.Name AS RoadsideUnitType,
            RS.RoadsideUnitStatusID, RSL.Description AS RoadsideUnitStatus, CAST(RP.ProgressID AS int) AS RoadsideUnitPlanProgressID, RP.Name AS RoadsideUnitPlan,
            ISNULL(A.ActiveAlarms, 0) AS ActiveAlarms, ISNULL(A.Acknowledge, 0) AS Acknowledge, ISNULL(A.ActiveManualAlarms, 0) AS ActiveManualAlarms,
            H.HighestErrorSeverity, H.HighestErrorType, ES.Description AS Severity,
            ISNULL(W.ActiveWorkOnSite, 0) AS ActiveWorkOnSite, ISNULL(W.LastWorkOnSiteID, 0) AS LastWorkOnSiteID
            FROM Controllers C
            INNER JOIN ControllerTypes CT ON CT.ControllerTypeID = C.ControllerTypeID
            LEFT JOIN Intersections I ON I.ControllerID = C.ControllerID
            LEFT JOIN UI_Intersections UII ON UII.IntersectionID = I.IntersectionID
            LEFT JOIN IntersectionParameters IP ON IP.IntersectionID = I.IntersectionID
            LEFT JOIN IntersectionTypes IT ON IT.IntersectionTypeID = IP.IntersectionTypeID
            LEFT JOIN ControllerBaseParameters CB ON CB.ControllerID = C.ControllerID
            LEFT JOIN D_ControllerCurrentStatus CCS ON CCS.ControllerID = C.ControllerID
            LEFT JOIN D_ControllerStatus CS ON CS.ControllerID = C.ControllerID AND CS.StatusTime = " + string.Format(LastStatusTime, "C", "Controller") + @"
            LEFT JOIN ControllerStatusList CSL ON CSL.ControllerStatusID = CS.ControllerStatusID
            LEFT JOIN ControllerOpModeList OM ON OM.ControllerOpModeID = CS.ControllerOpModeID
            LEFT JOIN ControllerCustomModeList CML ON CML.CustomModeID = CS.CustomModeID
            LEFT JOIN ControllerStatusSourceList CSSL ON CSSL.ControllerStatusSourceID = CS.ControllerStatusSourceID
            LEFT JOIN PL_ControllerPlans CP ON CP.ProgressID = CS.PlanID AND CP.ControllerID = C.ControllerID
            LEFT JOIN RoadsideUnits R ON R.RoadsideUnitID = C.RoadsideUnitID
            LEFT JOIN RoadsideUnitTypes RT ON RT.RoadsideUnitTypeID = R.RoadsideUnitTypeID
            LEFT JOIN D_RoadsideUnitStatus RS ON RS.RoadsideUnitID = R.RoadsideUnitID AND RS.StatusTime = " + string.Format(LastStatusTime, "R", "RoadsideUnit") + @"
            LEFT JOIN RoadsideUnitStatusList RSL ON RSL.RoadsideUnitStatusID = RS.RoadsideUnitStatusID
            LEFT JOIN PL_RoadsideUnitPlans RP ON RP.ProgressID = RS.RoadsideUnitPlanID AND RP.RoadsideUnitID = R.RoadsideUnitID
            LEFT JOIN (
                SELECT CA.ControllerID, COUNT(1) AS ActiveAlarms,
                SUM(CASE WHEN CA.Acknowledged = 1 THEN 1 ELSE 0 END) AS Acknowledge,
                SUM(CASE WHEN CET.ControllerErrorTypeID = 0 THEN 1 ELSE 0 END) AS ActiveManualAlarms
                FROM D_ControllerAlarms CA
                INNER JOIN ControllerErrors CE ON CE.ControllerErrorID = CA.ControllerErrorID
                LEFT JOIN ControllerErrorTypes CET ON CET.ControllerErrorTypeID = CE.ControllerErrorTypeID
                WHERE CA.Blocked = 0 AND Visible = 1 AND " + string.Format(ActiveInWindow, "CA") + @"
                GROUP BY CA.ControllerID
            ) A ON A.ControllerID = C.ControllerID
            OUTER APPLY (
                SELECT TOP 1 ISNULL(AE.ErrorSeverityID, SM.SelectedSeverityID) AS HighestErrorSeverity, AT.Description AS HighestErrorType
                FROM D_ControllerAlarms D
                INNER JOIN ControllerErrors AE ON AE.ControllerErrorID = D.ControllerErrorID
                LEFT JOIN ControllerErrorTypes AT ON AT.ControllerErrorTypeID = AE.ControllerErrorTypeID
                LEFT JOIN SeverityMatrix SM ON SM.ErrorSeverityID = AT.ErrorSeverityID AND SM.ObjectPriorityID = C.ObjectPriorityID
                WHERE D.ControllerID = C.ControllerID AND " + string.Format(ActiveInWindow, "D") + @"
                ORDER BY ISNULL(AE.ErrorSeverityID, SM.SelectedSeverityID) DESC
            ) H
            LEFT JOIN ErrorSeverity ES ON ES.ErrorSeverityID = H.HighestErrorSeverity
            LEFT JOIN (
                SELECT ControllerID, SUM(CASE WHEN StartTime <= GETDATE() AND GETDATE() <= EndTime THEN 1 ELSE 0 END) AS ActiveWorkOnSite, MAX(WorkOnSiteID) AS LastWorkOnSiteID
                FROM WorkOnSite GROUP BY ControllerID
            ) W ON W.ControllerID = C.ControllerID
            WHERE C.Visible = 1 AND C.Deleted = 0 AND (@ControllerID = -1 OR C.ControllerID = @ControllerID)
            ORDER BY C.ControllerID");
    }

    /// <summary>The controller's row of the status overview; false, with every out value 0 or empty, when there is none.</summary>
    [WebMethod(Description = "Get the current status of a controller with its descriptions")]
    public bool GetCurrentControllerStatusAdvanced(int ControllerID, out int statusID, out string statusDescription, out int opModeID, out string opModeDescription,
        out int customModeID, out string customModeDescription, out int planID, out string planName)
    {
        DataRow row = FirstRow(NGetControllersStatusOverview(ControllerID, null, null));
        statusID = Int(row, "ControllerStatusID");
        statusDescription = Text(row, "ControllerStatus");
        opModeID = Int(row, "ControllerOperationModeID");
        opModeDescription = Text(row, "ControllerOperationMode");
        customModeID = Int(row, "ControllerCustomModeID");
        customModeDescription = Text(row, "ControllerCustomModeDescription");
        planID = Int(row, "ControllerPlanProgressID");
        planName = Text(row, "ControllerPlan");
        return row != null;
    }

    /// <summary>A roadside unit with its last status, restart and plan, at its controller's intersection.</summary>
    [WebMethod(Description = "Get the current status of a roadside unit")]
    public DataTable NGetRsuStatusById(int rsuid)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@RoadsideUnitID", rsuid, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT TOP 1
            R.RoadsideUnitID, R.ExternalCode AS RoadsideUnitExternalCode, RT.Name AS RoadsideUnitType,
            ISNULL(RS.RoadsideUnitStatusID, -1) AS StatusID, ISNULL(SL.Description, 'No Info') AS StatusDescription,
            RS.RestartID, RS.RestartTime, ISNULL(RP.ProgressID, 0) AS RoadsideUnitPlanProgressID, ISNULL(RP.Name, '') AS RoadsideUnitPlanName,
            UII.WGS84Longitude AS Longitude, UII.WGS84Latitude AS Latitude
            FROM RoadsideUnits R
            INNER JOIN RoadsideUnitTypes RT ON RT.RoadsideUnitTypeID = R.RoadsideUnitTypeID
            LEFT JOIN D_RoadsideUnitStatus RS ON RS.RoadsideUnitID = R.RoadsideUnitID
            AND RS.StatusTime = (SELECT TOP 1 StatusTime FROM D_RoadsideUnitStatus WHERE RoadsideUnitID = R.RoadsideUnitID ORDER BY StatusTime DESC)
            LEFT JOIN RoadsideUnitStatusList SL ON SL.RoadsideUnitStatusID = RS.RoadsideUnitStatusID
            LEFT JOIN PL_RoadsideUnitPlans RP ON RP.ProgressID = RS.RoadsideUnitPlanID AND RP.RoadsideUnitID = R.RoadsideUnitID
            LEFT JOIN Controllers C ON C.RoadsideUnitID = R.RoadsideUnitID
            LEFT JOIN Intersections I ON I.ControllerID = C.ControllerID
            LEFT JOIN UI_Intersections UII ON UII.IntersectionID = I.IntersectionID
            WHERE R.RoadsideUnitID = @RoadsideUnitID");
    }

    /// <summary>The roadside unit's status from NGetRsuStatusById; false, with every out value 0, empty or DateTime.MinValue, when there is none.</summary>
    [WebMethod(Description = "Get the current status of a roadside unit with its plan")]
    public bool GetCurrentRoadsideunitStatusAdvanced(int rsuID, out int statusID, out int restartID, out DateTime restartTime, out int planID, out string planName)
    {
        DataRow row = FirstRow(NGetRsuStatusById(rsuID));
        statusID = Int(row, "StatusID");
        restartID = Int(row, "RestartID");
        restartTime = row == null || row.IsNull("RestartTime") ? DateTime.MinValue : Convert.ToDateTime(row["RestartTime"]);
        planID = Int(row, "RoadsideUnitPlanProgressID");
        planName = Text(row, "RoadsideUnitPlanName");
        return row != null;
    }

    /// <summary>An object of type obj ("VariableMessageSign", "VbidUnit", "LprUnit"): its code and the Url of its base parameters.</summary>
    [WebMethod(Description = "Get the status overview of an object")]
    public DataTable NGetObjectStatusOverview(int objId, string obj)
    {
        if (!IsName(obj))
            return null;

        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@ObjectID", objId, SqlDbType.Int);
        return manager.ExecuteQuery(string.Format(@"
            SELECT P.{0}ID, P.ExternalCode AS Code, P.Description, B.Url
            FROM {0}s P
            LEFT JOIN {0}BaseParameters B ON B.{0}ID = P.{0}ID
            WHERE P.{0}ID = @ObjectID", obj));
    }

    /// <summary>The roads' vertices in order, each with its road's name and traffic value.</summary>
    [WebMethod(Description = "Get the roads with their traffic value")]
    public DataTable NGetRoadsStatusOverview()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteQuery(@"
            SELECT R.RoadID, R.Name AS RoadName, R.TrafficValue, V.VertexID, V.WGS84Latitude, V.WGS84Longitude
            FROM Roads R
            INNER JOIN UI_Vertex V ON V.RoadID = R.RoadID
            ORDER BY R.RoadID, V.VertexID");
    }

    /// <summary>
    /// The segments of the user's emergency routes (of controllerId, or all with -1) with the emergency in progress on
    /// each; onlyActive keeps the segments that have one, headingNotNULL those with a heading.
    /// </summary>
    [WebMethod(Description = "Get the emergency routes of the user with their emergencies")]
    public DataTable NGetEmergencyRoutesStatusOverview(int userId, int controllerId, bool onlyActive, bool headingNotNULL)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@UserID", userId, SqlDbType.Int);
        manager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
        manager.AddParameter("@OnlyActive", onlyActive, SqlDbType.Bit);
        manager.AddParameter("@HeadingNotNull", headingNotNULL, SqlDbType.Bit);
        return manager.ExecuteQuery(@"
            SELECT
            ER.EmergencyRouteID, ERS.EmergencySectorID, ER.LocatingSegmentID, ERL.AreaID, ER.Description, ER.Heading, ER.DoubleWayAction,
            ER.LongitudeA, ER.LatitudeA, ER.LongitudeB, ER.LatitudeB,
            C.ExternalCode AS ControllerExternalCode, C.Description AS ControllerDescription, I.Description AS IntersectionDescription,
            E.RequestStart, E.RequestEnd, E.Details, U.Username AS UserName, V.ExternalCode AS VehicleExternalCode,
            ISNULL(E.IsWaiting, 0) AS IsWaiting, ISNULL(E.IsActive, 0) AS IsActive, ISNULL(E.IsExecuted, 0) AS IsExecuted
            FROM EmergencyRoutes ER
            INNER JOIN EmergencyRouteList ERL ON ERL.EmergencyRouteID = ER.EmergencyRouteID
            LEFT JOIN EmergencyRouteSectors ERS ON ERS.EmergencyRouteID = ER.EmergencyRouteID
            LEFT JOIN Controllers C ON C.ControllerID = ER.ControllerID
            LEFT JOIN Intersections I ON I.ControllerID = C.ControllerID
            LEFT JOIN D_Emergencies E ON E.LocatingSegmentID = ER.LocatingSegmentID AND GETDATE() BETWEEN E.RequestStart AND E.RequestEnd
            LEFT JOIN Users U ON U.UserID = E.UserID
            LEFT JOIN Vehicles V ON V.VehicleID = E.Vehicle
            WHERE ERL.Visible = 1 AND ERL.Deleted = 0
            AND ERL.EmergencyRouteID IN (SELECT DeviceID FROM GetDevicesForUserFilteredByArea('ER', @UserID, 0, 1))
            AND (@ControllerID = -1 OR ER.ControllerID = @ControllerID)
            AND (@OnlyActive = 0 OR E.RequestStart IS NOT NULL)
            AND (@HeadingNotNull = 0 OR ER.Heading IS NOT NULL)
            ORDER BY ER.EmergencyRouteID, ER.LocatingSegmentID");
    }

    /// <summary>A detector with its last status, and its controller's last status.</summary>
    [WebMethod(Description = "Intersection view - Get detector status")]
    public DataTable IV_GetDetectorStatus(string detectorId)
    {
        int id;
        if (!int.TryParse(detectorId, out id))
            return null;

        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@DetectorID", id, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT
            D.DetectorID, D.MaintenanceCode, D.ProgressID, DT.Name AS DetectorType, S.StatusTime, SL.Description AS DetectorStatus,
            C.ExternalCode AS ControllerExternalCode, CS.StatusTime AS ControllerStatusTime, CSL.Description AS ControllerStatus,
            UD.WGS84Longitude AS Longitude, UD.WGS84Latitude AS Latitude
            FROM Detectors D
            LEFT JOIN DetectorTypes DT ON DT.DetectorTypeID = D.DetectorTypeID
            LEFT JOIN UI_Detectors UD ON UD.DetectorID = D.DetectorID
            LEFT JOIN D_DetectorStatus S ON S.DetectorID = D.DetectorID
            AND S.StatusTime = (SELECT TOP 1 StatusTime FROM D_DetectorStatus WHERE DetectorID = D.DetectorID ORDER BY StatusTime DESC)
            LEFT JOIN DetectorStatusList SL ON SL.DetectorStatusID = S.DetectorStatusID
            LEFT JOIN Controllers C ON C.ControllerID = D.ControllerID
            LEFT JOIN D_ControllerStatus CS ON CS.ControllerID = C.ControllerID
            AND CS.StatusTime = (SELECT TOP 1 StatusTime FROM D_ControllerStatus WHERE ControllerID = C.ControllerID ORDER BY StatusTime DESC)
            LEFT JOIN ControllerStatusList CSL ON CSL.ControllerStatusID = CS.ControllerStatusID
            WHERE D.DetectorID = @DetectorID");
    }

    /// <summary>A lamp with its signal group's number and its controller's last status.</summary>
    [WebMethod(Description = "Intersection view - Get lamp status")]
    public DataTable IV_GetLampStatus(string lampId)
    {
        int id;
        if (!int.TryParse(lampId, out id))
            return null;

        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@LampID", id, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT
            L.LampID, L.MaintenanceCode, SG.ProgressID,
            C.ExternalCode AS ControllerExternalCode, CS.StatusTime AS ControllerStatusTime, CSL.Description AS ControllerStatus
            FROM Lamps L
            LEFT JOIN SignalGroups SG ON SG.SignalGroupID = L.SignalGroupID
            LEFT JOIN Controllers C ON C.ControllerID = L.ControllerID
            LEFT JOIN D_ControllerStatus CS ON CS.ControllerID = C.ControllerID
            AND CS.StatusTime = (SELECT TOP 1 StatusTime FROM D_ControllerStatus WHERE ControllerID = C.ControllerID ORDER BY StatusTime DESC)
            LEFT JOIN ControllerStatusList CSL ON CSL.ControllerStatusID = CS.ControllerStatusID
            WHERE L.LampID = @LampID");
    }

    /// <summary>A vehicle of the user's areas with its emergency in progress and its authorization status (Status).</summary>
    [WebMethod(Description = "Get the emergency of a vehicle")]
    public DataTable NGetVehicleEmergencyByVehicleId(int vehicleid, int userid)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@VehicleID", vehicleid, SqlDbType.Int);
        manager.AddParameter("@UserID", userid, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT
            V.VehicleID AS ObjectID, V.ExternalCode, V.Description, E.RequestStart, E.RequestEnd,
            dbo.fnGetEmergencyStatus(V.AuthorizationEnd) AS Status, V.AuthorizationEnd
            FROM Vehicles V
            LEFT JOIN D_Emergencies E ON E.Vehicle = V.VehicleID AND E.RequestStart = (
                SELECT TOP 1 RequestStart FROM D_Emergencies WHERE Vehicle = V.VehicleID AND GETDATE() BETWEEN RequestStart AND RequestEnd ORDER BY RequestStart DESC
            )
            WHERE V.VehicleID = @VehicleID AND V.AreaID IN (SELECT AreaID FROM dbo.fnGetAreas(@UserID))");
    }

    /// <summary>The status parameters (ParameterKey, ParameterValue) of a status instance of deviceType ("Controller", ...).</summary>
    [WebMethod(Description = "Get the status parameters of a device status")]
    public DataTable GetDeviceStatusParameterValuesByInstanceId(string deviceType, int instanceId)
    {
        if (!IsName(deviceType))
            return null;

        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@InstanceID", instanceId, SqlDbType.Int);
        return manager.ExecuteQuery(string.Format(@"
            SELECT SP.ParameterKey, P.ParameterValue
            FROM D_{0}StatusParameters P
            INNER JOIN {0}StatusParameters SP ON SP.{0}StatusParameterID = P.{0}StatusParameterID
            WHERE P.{0}StatusInstanceID = @InstanceID", deviceType));
    }

    /// <summary>The days (granularity 1), hours (2) or minutes (3) from from to to in which the controller sent a status (StatusTime).</summary>
    [WebMethod(Description = "Get the presence of a controller's signal")]
    public DataTable GetControllerSignalPresence(int controllerID, DateTime from, DateTime to, int granularity)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@ControllerID", controllerID, SqlDbType.Int);
        manager.AddParameter("@From", from, SqlDbType.DateTime);
        manager.AddParameter("@To", to, SqlDbType.DateTime);
        manager.AddParameter("@Granularity", granularity, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT DISTINCT
            CASE @Granularity
                WHEN 1 THEN DATEADD(day, DATEDIFF(day, 0, StatusTime), 0)
                WHEN 2 THEN DATEADD(hour, DATEDIFF(hour, 0, StatusTime), 0)
                ELSE DATEADD(minute, DATEDIFF(minute, 0, StatusTime), 0)
            END AS StatusTime
            FROM D_ControllerStatus
            WHERE ControllerID = @ControllerID AND StatusTime >= @From AND StatusTime <= @To
            ORDER BY StatusTime");
    }

    /// <summary>
    /// The detection units with their last status (reason) and the share (percent) of the last 24 hours spent in
    /// status 1 (active); filter (" AND [field] = ...") and sortField ("[field] DESC, ...") name the fields of
    /// Synoptic24HoursList.
    /// </summary>
    [WebMethod(Description = "Get the synoptic of the detection units in the last 24 hours")]
    public Synoptic24HoursDto GetSynoptic24Hours(string filter, string sortField)
    {
        DateTime now = DateTime.Now;
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@From", now.AddHours(-24), SqlDbType.DateTime);
        manager.AddParameter("@To", now, SqlDbType.DateTime);
        DataTable units = manager.ExecuteQuery(@"
            SELECT
            DU.DetectionUnitID AS detectionUnitId, DU.Description AS description, DU.ExternalCode AS detectionUnitExtCode,
            S.StatusTime AS lastUpdate, CAST(ISNULL(P.Up, 0) * 100.0 / DATEDIFF(second, @From, @To) AS float) AS percUp, SL.Description AS reason
            FROM DetectionUnits DU
            LEFT JOIN D_DetectionUnitStatus S ON S.DetectionUnitID = DU.DetectionUnitID
            AND S.StatusTime = (SELECT TOP 1 StatusTime FROM D_DetectionUnitStatus WHERE DetectionUnitID = DU.DetectionUnitID ORDER BY StatusTime DESC)
            LEFT JOIN DetectionUnitStatusList SL ON SL.DetectionUnitStatusID = S.DetectionUnitStatusID
            LEFT JOIN (
                SELECT DetectionUnitID, SUM(CASE WHEN DetectionUnitStatusID = 1 THEN DATEDIFF(second, StatusTime, NextTime) ELSE 0 END) AS Up
                FROM (
                    SELECT DetectionUnitID, DetectionUnitStatusID, StatusTime,
                    ISNULL(LEAD(StatusTime) OVER (PARTITION BY DetectionUnitID ORDER BY StatusTime), @To) AS NextTime
                    FROM D_DetectionUnitStatus
                    WHERE StatusTime >= @From AND StatusTime <= @To
                ) T
                GROUP BY DetectionUnitID
            ) P ON P.DetectionUnitID = DU.DetectionUnitID
            WHERE DU.Visible = 1 AND DU.Deleted = 0");
        if (units == null)
            return null;

        try
        {
            Synoptic24HoursDto synoptic = new Synoptic24HoursDto { list = new List<Synoptic24HoursList>() };
            string rowFilter = Regex.Replace(filter ?? "", @"^\s*AND\s", "", RegexOptions.IgnoreCase);
            foreach (DataRowView unit in new DataView(units, rowFilter, sortField, DataViewRowState.CurrentRows))
            {
                synoptic.list.Add(new Synoptic24HoursList
                {
                    detectionUnitId = (int)unit["detectionUnitId"],
                    description = unit["description"] as string,
                    detectionUnitExtCode = unit["detectionUnitExtCode"] as string,
                    lastUpdate = unit["lastUpdate"] as DateTime? ?? DateTime.MinValue,
                    percUp = (double)unit["percUp"],
                    reason = unit["reason"] as string
                });
            }
            synoptic.Count = synoptic.list.Count;
            return synoptic;
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }

        return null;
    }

    #endregion

    #region Alarms

    [WebMethod(Description = "Get the active alarms of a controller")]
    public DataTable NGetControllerActiveAlarmsByControllerId(int controllerid, DateTime? dFrom, DateTime? dTo)
    {
        return ActiveAlarms("Controller", controllerid, dFrom, dTo);
    }

    [WebMethod(Description = "Get the active alarms of a roadside unit")]
    public DataTable NGetRoadsideUnitActiveAlarmsByRoadsideUnitId(int roadsideunitid, DateTime? dFrom, DateTime? dTo)
    {
        return ActiveAlarms("RoadsideUnit", roadsideunitid, dFrom, dTo);
    }

    [WebMethod(Description = "Get the active alarms of an LPR unit")]
    public DataTable NGetLprUnitActiveAlarmsByLprUnitId(int lprunitid, DateTime? dFrom, DateTime? dTo)
    {
        return ActiveAlarms("LprUnit", lprunitid, dFrom, dTo);
    }

    [WebMethod(Description = "Get the active alarms of a vehicle")]
    public DataTable NGetVehicleActiveAlarmsByVehicleId(int vehicleid, DateTime? dFrom, DateTime? dTo)
    {
        return ActiveAlarms("Vehicle", vehicleid, dFrom, dTo);
    }

    [WebMethod(Description = "Get the active alarms of a parking house")]
    public DataTable NGetParkingHouseActiveAlarmsByParkingHouseId(int parkingHouseId, DateTime? dFrom, DateTime? dTo)
    {
        return ActiveAlarms("ParkingHouse", parkingHouseId, dFrom, dTo);
    }

    [WebMethod(Description = "Get the active alarms of a parking sign")]
    public DataTable NGetParkingSignActiveAlarmsByParkingSignId(int parkingSignId, DateTime? dFrom, DateTime? dTo)
    {
        return ActiveAlarms("ParkingSign", parkingSignId, dFrom, dTo);
    }

    /// <summary>The parameters of a vehicle alarm instance: the vehicles engaged on it (their GUIDs as ParameterValue).</summary>
    [WebMethod(Description = "Get the vehicles engaged on an alarm")]
    public DataTable NGetEngagedVehicleByAlarmInstanceId(int alarmInstanceId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@AlarmInstanceID", alarmInstanceId, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT AP.ParameterProgressID, AP.ParameterName, AP.ParameterValue
            FROM D_VehicleAlarms D
            INNER JOIN D_VehicleAlarmsParameters AP ON D.VehicleAlarmInstanceID = AP.VehicleAlarmInstanceID
            WHERE D.VehicleAlarmInstanceID = @AlarmInstanceID
            ORDER BY AP.ParameterProgressID");
    }

    /// <summary>
    /// The alarms of one object of objectType raised in the window and active at its end, newest first; a controller
    /// alarm's description has its info bytes put in for its "%d".
    /// </summary>
    private DataTable ActiveAlarms(string objectType, int objectId, DateTime? dFrom, DateTime? dTo)
    {
        string alarms = objectType == "Controller"
            ? @"
            SELECT
            CASE
                WHEN (len(ISNULL(D.Description, A.Description)+'X') - len(replace(ISNULL(D.Description, A.Description),'%d','')+'X')) = 4
                    THEN stuff(stuff(ISNULL(D.Description, A.Description), charindex('%d', ISNULL(D.Description, A.Description)),len(D.InfoByte1)+1, D.InfoByte1),charindex('%d', ISNULL(D.Description, A.Description), charindex('%d', ISNULL(D.Description, A.Description)) +1) - 1, len(D.InfoByte2)+1, D.InfoByte2)
                WHEN (len(ISNULL(D.Description, A.Description)+'X') - len(replace(ISNULL(D.Description, A.Description),'%d','')+'X')) = 2
                    THEN REPLACE(ISNULL(D.Description, A.Description), '%d', D.InfoByte1)
                ELSE ISNULL(D.Description, A.Description)
            END AS AlarmDescription,
            D.AlarmTime, D.Blocked, D.Acknowledged, AT.Description AS AlarmTypeDescription
            FROM D_ControllerAlarms D
            INNER JOIN ControllerErrors A ON A.ControllerErrorID = D.ControllerErrorID
            LEFT JOIN ControllerErrorTypes AT ON AT.ControllerErrorTypeID = A.ControllerErrorTypeID"
            : string.Format(@"
            SELECT D.Description AS AlarmDescription, D.AlarmTime, D.Blocked, D.Acknowledged, AT.Description AS AlarmTypeDescription
            FROM D_{0}Alarms D
            INNER JOIN {0}Alarms A ON A.{0}AlarmID = D.{0}AlarmID
            LEFT JOIN {0}AlarmTypes AT ON AT.{0}AlarmTypeID = A.{0}AlarmTypeID", objectType);

        DbManager manager = Window(dFrom, dTo);
        manager.AddParameter("@ObjectID", objectId, SqlDbType.Int);
        return manager.ExecuteQuery(alarms + @"
            WHERE D." + objectType + "ID = @ObjectID AND " + string.Format(ActiveInWindow, "D") + @"
            ORDER BY D.AlarmTime DESC");
    }

    #endregion

    #region Requests

    /// <summary>The visible controller requests, one row for each of their parameters, newest first.</summary>
    [WebMethod(Description = "Get the controller requests")]
    public DataTable GetControllerRequests()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteQuery(@"
            SELECT
            R.RequestID, R.GroupId, C.ExternalCode AS Code, C.Description, R.CommandName AS CommandDescription, RS.Description AS Status,
            U.Username AS [User], R.UserNotes AS Notes, R.RequestTime, R.StartTime, R.StopTime AS EndTime, R.CanRestored,
            P.ParameterName, P.ParameterValue AS Parameter
            FROM Requests R
            INNER JOIN Controllers C ON C.GUID = R.AssetGUID
            LEFT JOIN RequestStatusList RS ON RS.RequestStatusID = R.RequestStatusID
            LEFT JOIN Users U ON U.UserID = R.UserID
            LEFT JOIN RequestParameters P ON P.RequestID = R.RequestID
            WHERE R.Visible = 1
            ORDER BY R.RequestTime DESC, R.RequestID");
    }

    [WebMethod(Description = "Get the requests of a group")]
    public DataTable GetRequestsByGroupId(string groupId)
    {
        int id;
        if (!int.TryParse(groupId, out id))
            return null;

        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@GroupId", id, SqlDbType.Int);
        return manager.ExecuteQuery("SELECT RequestID, GroupId FROM Requests WHERE GroupId = @GroupId");
    }

    [WebMethod(Description = "Get the state of a request")]
    public DataTable GetControllerRequestStates(int requestId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@RequestID", requestId, SqlDbType.Int);
        return manager.ExecuteQuery("SELECT RequestStatusID FROM Requests WHERE RequestID = @RequestID");
    }

    /// <summary>The statuses that the request's controller sent from the request on, each with the request's status.</summary>
    [WebMethod(Description = "Get the events of a request")]
    public DataTable GetControllerRequestEvents(int requestId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@RequestID", requestId, SqlDbType.Int);
        return manager.ExecuteQuery(@"
            SELECT
            CS.StatusTime, RS.Description AS StatusName, CSL.Description AS ControllerStatus, OM.Description AS WorkingMode,
            CP.Name AS [Plan], CSSL.Description AS Source, CML.Description AS Custom
            FROM Requests R
            INNER JOIN Controllers C ON C.GUID = R.AssetGUID
            INNER JOIN D_ControllerStatus CS ON CS.ControllerID = C.ControllerID AND CS.StatusTime >= R.RequestTime AND CS.StatusTime <= ISNULL(R.StopTime, GETDATE())
            LEFT JOIN RequestStatusList RS ON RS.RequestStatusID = R.RequestStatusID
            LEFT JOIN ControllerStatusList CSL ON CSL.ControllerStatusID = CS.ControllerStatusID
            LEFT JOIN ControllerOpModeList OM ON OM.ControllerOpModeID = CS.ControllerOpModeID
            LEFT JOIN PL_ControllerPlans CP ON CP.ProgressID = CS.PlanID AND CP.ControllerID = C.ControllerID
            LEFT JOIN ControllerStatusSourceList CSSL ON CSSL.ControllerStatusSourceID = CS.ControllerStatusSourceID
            LEFT JOIN ControllerCustomModeList CML ON CML.CustomModeID = CS.CustomModeID
            WHERE R.RequestID = @RequestID
            ORDER BY CS.StatusTime");
    }

    [WebMethod(Description = "Hide a request from the overview")]
    public bool SetRequestVisibility(int RequestId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@RequestID", RequestId, SqlDbType.Int);
        return manager.ExecuteNonQuery("UPDATE Requests SET Visible = 0 WHERE RequestID = @RequestID");
    }

    [WebMethod(Description = "Hide the requests of a group from the overview")]
    public bool SetRequestVisibilityByGroup(int GroupId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@GroupId", GroupId, SqlDbType.Int);
        return manager.ExecuteNonQuery("UPDATE Requests SET Visible = 0 WHERE GroupId = @GroupId");
    }

    #endregion

    /// <summary>A text query's DbManager with the window's bounds @DateFrom and @DateTo.</summary>
    private static DbManager Window(DateTime? dFrom, DateTime? dTo)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@DateFrom", (object)dFrom ?? DBNull.Value, SqlDbType.DateTime);
        manager.AddParameter("@DateTo", (object)dTo ?? DBNull.Value, SqlDbType.DateTime);
        return manager;
    }

    // Object types name tables and columns, which cannot be parameters: only letters, digits and underscores.
    private static bool IsName(string objectType)
    {
        return objectType != null && Regex.IsMatch(objectType, "^[A-Za-z0-9_]+$");
    }

    private static DataRow FirstRow(DataTable table)
    {
        return table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
    }

    private static int Int(DataRow row, string column)
    {
        return row == null || row.IsNull(column) ? 0 : Convert.ToInt32(row[column]);
    }

    private static string Text(DataRow row, string column)
    {
        return row == null || row.IsNull(column) ? string.Empty : row[column].ToString();
    }
}

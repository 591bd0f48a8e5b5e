/*
 * Serves map-layer data as DataTables for several device kinds: message signs, plate-reading
 * units, incident events, vehicles, areas and V2X roadside units. Most methods create their own
 * DbManager, bind @UserID and @AreaID, and assemble one SQL batch. For signs, plate units and
 * events, the SQL is built from WS_Configuration fragments: a severity prelude and date-range
 * filters filled in by string replacement. The sign and plate-unit queries can also get an
 * external asset prelude. The sign method then runs a second query on the "GartatroDb" connection
 * and merges panel data into the first result by GUID.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Security.AccessControl;
using System.Data.SqlClient;
using System.Configuration;

public partial class WS_Topology2 : WS_Topology
{
    #region VMSMethods 

    /// <summary>
    /// Get VariableMessageSigns
    /// </summary>
    /// <param name="userId">User ID - mandatory</param> 
    /// <param name="areaId">Area ID - mandatory (può essere passato anche -1)</param> 
    /// <param name="dFrom">StartTime - non mandatory</param> 
    /// <param name="dTo">EndTime, se non valorizzato viene valorizzato con dataora attuale - non mandatory</param> 
    /// <param name="caller">chiave api esterna</param>
    [WebMethod(Description = "")]
    public DataTable WGetVariableMessageSigns(int userId, int areaId, DateTime? dFrom, DateTime? dTo, string caller = null)
    {
        caller = caller != null ? caller.ToLower() : null;
        DbManager u = new DbManager();
        u.CommandType = CommandType.Text;
        // The device list is narrowed by GetDevicesForUserFilteredByArea('VMS', @UserID, @AreaID,
        // 1) in the SQL below, so these two parameters must stay bound under these exact names.
        u.AddParameter("@UserID", userId, SqlDbType.Int);
        u.AddParameter("@AreaID", areaId, SqlDbType.Int);

        string tableString = string.Empty;
        // Adds the current-status join. Signs with no row in D_VariableMessageSignCurrentStatus
        // still appear, and ISNULL turns their StrategyCondition into 0.
        tableString = "LEFT JOIN D_VariableMessageSignCurrentStatus VCS ON VCS.VariableMessageSignID = P.VariableMessageSignID";

        WS_Configuration conf = new WS_Configuration();
        // The prelude returned here is placed before the SELECT. The SELECT joins @tableSeverity
        // without declaring it, so it depends on this prelude coming first in the same batch.
        string severityColorsQ = conf.GetSeverityColors("VariableMessageSign", dFrom, dTo);
        // GetDateRangeControls returns a template with {l-operator}, {alias} and {field}
        // placeholders. Each copy is filled with " AND ", no alias, and either Status or Alarm, so
        // it can be appended directly after an existing WHERE condition.
        string dateRangeControlsStatus = conf.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string dateRangeControlsAlarm = conf.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");

        // A non-empty result switches on three parts of the query together: the prelude text, the
        // five ServiceRequest columns and the LEFT JOIN on #AssetData. That temporary table must
        // therefore exist once the prelude has run.
        var externalAssetQuery = GetExternalAssetMapping("VariableMessageSign");

        #region Query

        // For each sign, the status subquery picks the latest StatusTime inside the date range.
        // The alarm subquery counts alarm rows per sign that pass the end-date and range filters,
        // and signs with none get 0. Only visible, non-deleted signs that have both WGS84
        // coordinates are returned.
        string q = (!string.IsNullOrEmpty(externalAssetQuery) ? externalAssetQuery + " \r\n\t\t\t" : string.Empty) + severityColorsQ + @"
            SELECT
                P.GUID,
                P.VariableMessageSignID,  	             
	            P.ExternalCode as Code,
	            P.Description,
				P.AreaID,
	            T.Name as Model,
				isnull(S.VariableMessageSignStatusID ,0) as VariableMessageSignStatusID,
	            SL.Description as Status,
	            S.StatusTime as Time,
                WGS84Longitude,
	            WGS84Latitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
	            p.PanelURL,
	            p.PanelWidth,       
	            p.PanelHeight,
				isnull(L.ActiveAlarms,0) as ActiveAlarms,
                VBP.Url AS Url,
				ISNULL(VCS.StrategyCondition, 0) as StrategyCondition,
                SEV.Severity" + (!string.IsNullOrEmpty(externalAssetQuery) ? ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" : string.Empty) + @"
            FROM VariableMessageSigns P
            LEFT JOIN UI_VariableMessageSigns H on
            H.VariableMessageSignID = P.VariableMessageSignID
            INNER JOIN VariableMessageSignTypes T on
            T.VariableMessageSignTypeID = P.VariableMessageSignTypeID 
            LEFT JOIN D_VariableMessageSignStatus S on S.VariableMessageSignID = P.VariableMessageSignID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_VariableMessageSignStatus WHERE VariableMessageSignID = H.VariableMessageSignID " + dateRangeControlsStatus + @" ORDER BY StatusTime DESC)
            LEFT JOIN VariableMessageSignStatusList SL on SL.VariableMessageSignStatusID = S.VariableMessageSignStatusID
			LEFT JOIN (
				select VariableMessageSignID, isnull(count(1),0) as ActiveAlarms from D_VariableMessageSignAlarms DVA where " + conf.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DVA") + @" " + dateRangeControlsAlarm + @" group by VariableMessageSignID
			) L on L.VariableMessageSignID = P.VariableMessageSignID 
            LEFT JOIN VariableMessageSignBaseParameters VBP ON P.VariableMessageSignID = VBP.VariableMessageSignID
            " + tableString + @"
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.VariableMessageSignID " + (!string.IsNullOrEmpty(externalAssetQuery) ? " LEFT JOIN #AssetData AD ON P.VariableMessageSignID = AD.VariableMessageSignID " : string.Empty) + @"
            where P.Visible = 1 and P.Deleted = 0 and WGS84Longitude is not null and WGS84Latitude is not null
			AND P.VariableMessageSignID in (select DeviceID from GetDevicesForUserFilteredByArea('VMS', @UserID,@AreaID,1))
         
            order by P.ExternalCode, P.Description
        ";
        #endregion

        // This result holds the database codes and descriptions. The loop below may overwrite them
        // with values from the panel database.
        DataTable dt = u.ExecuteQueryWithPrepare(q);

        // The panel lookup uses a separate connection string, "GartatroDb", with no parameters. It
        // reads every panel once, and that set is then searched for each sign row.
        DbManager gartatroUsr = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        gartatroUsr.CommandType = CommandType.Text;
        q = @"select p.PanelId, p.Description, s.description as Model, p.GUID, p.IsLaneManagement
                from S_VMS_PANELS p
                join S_VMS_STYLES s on p.styleId = s.styleId";

        var gartatroPanels = gartatroUsr.ExecuteQueryWithPrepare(q);

        //Codice, Descrizione e modello prendono i valori da Gartatro
        dt.Columns.Add("PanelId");
        if (!dt.Columns.Contains("IsLaneManagement"))
        {
            dt.Columns.Add("IsLaneManagement");
        }

        // For every sign, this searches the whole panel table for a matching GUID. Both GUID
        // values are cast straight to Guid, so a DBNull GUID on either side throws instead of
        // being skipped.
        foreach (DataRow row in dt.Rows)
        {
            var panelNew = from myRow in gartatroPanels.AsEnumerable()
                    where myRow.Field<Guid>("GUID") == (Guid)row["GUID"]
                    select myRow;

            // If several panels share a GUID, the first one returned is used. Signs with no
            // matching panel keep their database Code, Description and Model, and their PanelId
            // and IsLaneManagement stay DBNull.
            if (panelNew != null && panelNew.Count() > 0)
            {
                DataRow rowGartatro = panelNew.FirstOrDefault();

                if(rowGartatro != null)
                {
                    // Code is replaced by the panel's PanelId, so after the merge Code and PanelId
                    // hold the same value for matched signs.
                    row["Code"] = rowGartatro["PanelId"];
                    row["Description"] = rowGartatro["Description"];
                    row["Model"] = rowGartatro["Model"];
                    row["PanelId"] = rowGartatro["PanelId"];
                    row["IsLaneManagement"] = rowGartatro["IsLaneManagement"];
                }
            }
        }

        return dt;
    }

    /// <summary>
    /// Returns gartatro panels id base on GUID parameter
    /// </summary>
    /// <param name="guid">GUID</param>
    [WebMethod(Description = "Returns gartatro panels id base on GUID parameter")]
    public DataTable WGetVMSPanelIDs(string guid)
    {
        DbManager gartatroUsr = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        gartatroUsr.CommandType = CommandType.Text;
        // A null guid is sent as DBNull. Under standard SQL null comparison, GUID=NULL matches no
        // row, so the method returns an empty table.
        gartatroUsr.AddParameter("@GUID", (object)guid ?? DBNull.Value, SqlDbType.NVarChar);

        string q = @"SELECT PanelId FROM S_VMS_PANELS WHERE GUID=@GUID";

        return gartatroUsr.ExecuteQuery(q);
    }
    #endregion VMSMethods 

    
    #region LprTransitMethods 

    /// <summary>
    /// Get LprUnits
    /// </summary>
    /// <param name="userId">User ID - mandatory</param> 
    /// <param name="areaId">Area ID - mandatory (può essere passato anche -1)</param> 
    /// <param name="dFrom">StartTime - non mandatory</param> 
    /// <param name="dTo">EndTime, se non valorizzato viene valorizzato con dataora attuale - non mandatory</param> 
    [WebMethod(Description = "")]
    public DataTable WGetLprUnits(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager u = new DbManager();
        u.CommandType = CommandType.Text;
        // These names are used by GetDevicesForUserFilteredByArea('LPR', ...) in the WHERE clause
        // below.
        u.AddParameter("@UserID", userId, SqlDbType.Int);
        u.AddParameter("@AreaID", areaId, SqlDbType.Int);

        WS_Configuration conf = new WS_Configuration();
        // Same composition as the sign query: the severity prelude declares what @tableSeverity
        // needs, and the two range fragments are filled for the Status and Alarm fields.
        string severityColorsQ = conf.GetSeverityColors("LprUnit", dFrom, dTo);
        string dateRangeControlsStatus = conf.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string dateRangeControlsAlarm = conf.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");
        // When non-empty, this prelude adds the #AssetData join, keyed on LprUnitID, and the five
        // ServiceRequest columns, exactly as in the sign query.
        var externalAssetQuery = GetExternalAssetMapping("LprUnit");

        #region Query
        // There is no current-status join or panel merge here. Each unit gets its latest status
        // within the range and its count of alarms that pass the filters, and units without WGS84
        // coordinates are excluded.
        string q = (!string.IsNullOrEmpty(externalAssetQuery) ? externalAssetQuery + " \r\n\t\t\t" : string.Empty) + severityColorsQ + @"
		    select
                P.LprUnitID,
				P.GuiID,  	             
	            P.ExternalCode as Code,
	            P.Description,
				P.AreaID,
	            T.Name as Model,
				isnull(S.LprUnitStatusID ,0) as LprUnitStatusID,
	            SL.Description as Status,
	            S.StatusTime as Time,
	            WGS84Longitude,
	            WGS84Latitude, 
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,   
                MapLabelColor,   
	            isnull(L.ActiveAlarms,0) as ActiveAlarms,
				LBP.Url AS Url,
                SEV.Severity" + (!string.IsNullOrEmpty(externalAssetQuery) ? ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" : string.Empty) + @"
            from LprUnits P
            LEFT join UI_LprUnits H on
            H.LprUnitID = P.LprUnitID
            inner join LprUnitTypes T on
            T.LprUnitTypeID = P.LprUnitTypeID 
            left join D_LprUnitStatus S on S.LprUnitID = P.LprUnitID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_LprUnitStatus WHERE LprUnitID = H.LprUnitID " + dateRangeControlsStatus + @" ORDER BY StatusTime DESC)
            left join LprUnitStatusList SL on SL.LprUnitStatusID = S.LprUnitStatusID
            left join (select LprUnitID, isnull(count(1),0) as ActiveAlarms from D_LprUnitAlarms DLA where " + conf.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DLA") + @" " + dateRangeControlsAlarm + @" group by LprUnitID) L on L.LprUnitID = P.LprUnitID 
			left join LprUnitBaseParameters LBP ON P.LprUnitID = LBP.LprUnitID
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.LprUnitID " + (!string.IsNullOrEmpty(externalAssetQuery) ? " LEFT JOIN #AssetData AD ON P.LprUnitID = AD.LprUnitID " : string.Empty) + @"
            where P.Visible = 1 and P.Deleted = 0 and WGS84Longitude is not null and WGS84Latitude is not null
			AND P.LprUnitID in (select DeviceID from GetDevicesForUserFilteredByArea('LPR', @UserID,@AreaID,1))
            order by P.ExternalCode, P.Description
        ";
        #endregion

        return u.ExecuteQueryWithPrepare(q);
    }
    #endregion LprTransitMethods 

    #region EventMethods 

    /// <summary>
    /// Get Event
    /// </summary>
    /// <param name="userId">User ID - mandatory</param> 
    /// <param name="areaId">Area ID - mandatory (può essere passato anche -1)</param> 
    /// <param name="dFrom">StartTime - non mandatory</param> 
    /// <param name="dTo">EndTime, se non valorizzato viene valorizzato con dataora attuale - non mandatory</param> 
    [WebMethod(Description = "")]
    public DataTable WGetIncidentEvents(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager u = new DbManager();
        u.CommandType = CommandType.Text;
        u.AddParameter("@UserID", userId, SqlDbType.Int);
        u.AddParameter("@AreaID", areaId, SqlDbType.Int);

        WS_Configuration conf = new WS_Configuration();
        // The event query uses the severity prelude and status range filter, but no external asset
        // prelude.
        string severityColorsQ = conf.GetSeverityColors("Event", dFrom, dTo);
        // This fragment is inserted in four places below. Each selects an event's latest status by
        // StatusTime and then by LastUpdateTime within the range, so ties on StatusTime are
        // settled by the later update.
        string dateRangeControlsStatus = conf.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");

        #region Query
        // The inner SELECT keeps events whose latest status is 1, 5 or 7 and has not expired, from
        // sources allowed by fnGetEventRightsForUser(@UserID). Window functions run after that
        // WHERE, so they group only the surviving events by identical latitude and longitude. The
        // outer filter RowID = 1 keeps one event per location: the one with the newest EventTime,
        // then the newest LastUpdateTime. For example, three events at one point return a single
        // row with CountRow 3. COUNT skips null latitudes, so those events get count 0.
        string q = severityColorsQ + @"
			SELECT
			*
	        FROM
	        (
            SELECT
                P.EventID,  	             
	            P.ExternalCode as Code,
	            P.Description,
		        P.EventTypeID,
		        P.EventSourceID,
		        ESL.Name AS EventSourceName,
		        P.EventTime,
		        P.AreaID,
				P.AlarmInstanceID,
	            T.Name as Model,
				S.EventStatusExtendedID,
				S.GartatroEventInstanceID,
				S.GartatroEventCode,
				CASE 
				WHEN
				COUNT(H.WGS84Latitude) OVER(PARTITION BY H.WGS84Latitude, H.WGS84Longitude) > 1 THEN 
				ISNULL((SELECT TOP 1 X.EventStatusID FROM D_EventStatus X WHERE X.EventID IN (SELECT EventID FROM UI_Events WHERE WGS84Latitude = H.WGS84Latitude AND WGS84Longitude = H.WGS84Longitude) 
				AND X.EventStatusID IN (1,7)
				AND X.StatusTime = (SELECT TOP 1 StatusTime FROM D_EventStatus WHERE EventID = X.EventID " + dateRangeControlsStatus + @" ORDER BY StatusTime DESC, LastUpdateTime DESC)
				AND X.LastUpdateTime = (SELECT TOP 1 LastUpdateTime FROM D_EventStatus WHERE EventID = X.EventID " + dateRangeControlsStatus + @" ORDER BY StatusTime DESC, LastUpdateTime DESC)
				), 5)
				ELSE
				S.EventStatusID
				END AS EventStatusID,
	            SL.Description as Status,
	            S.StatusTime as StatusTime,
				S.Note,
		        PointProgressID,
		        PointRadius,
	            WGS84Longitude,
	            WGS84Latitude,
		        (CASE
		        WHEN P.EventSourceID = 3 AND P.AlarmInstanceID IS NOT NULL THEN 1
		        ELSE 0
		        END) AS HasVideo,
		        (CASE
		        WHEN P.EventSourceID = 3 AND P.AlarmInstanceID IS NOT NULL THEN
		        (SELECT C.ExternalCode FROM D_CameraAlarms D LEFT JOIN Cameras C ON D.CameraID = C.CameraID WHERE CameraAlarmInstanceID = P.AlarmInstanceID)
		        ELSE NULL
		        END) AS VideoExtCode,
		        (CASE
		        WHEN P.EventSourceID = 3 AND P.AlarmInstanceID IS NOT NULL THEN
		        (SELECT C.Url FROM D_CameraAlarms D LEFT JOIN Cameras C ON D.CameraID = C.CameraID WHERE CameraAlarmInstanceID = P.AlarmInstanceID)
		        ELSE NULL
		        END) AS VideoBaseUrl, 
				(CASE
		        WHEN P.EventSourceID = 10 AND P.AlarmInstanceID IS NOT NULL THEN
		        (SELECT COUNT(1) FROM D_VehicleAlarms D LEFT JOIN D_VehicleAlarmsParameters AP ON D.VehicleAlarmInstanceID = AP.VehicleAlarmInstanceID WHERE D.VehicleAlarmInstanceID = P.AlarmInstanceID)
		        ELSE NULL
		        END) AS VehiclesEngaged, 
		        ROW_NUMBER() OVER (PARTITION BY H.WGS84Latitude, H.WGS84Longitude ORDER BY P.EventTime DESC, LastUpdateTime DESC) AS RowID,
				COUNT(H.WGS84Latitude) OVER(PARTITION BY H.WGS84Latitude, H.WGS84Longitude) AS CountRow,
                SEV.Severity
			FROM Events P
            inner join UI_Events H on
            H.EventID = P.EventID
            inner join EventTypes T on
            T.EventTypeID = P.EventTypeID 
            inner join D_EventStatus S ON S.EventID = P.EventID AND 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_EventStatus WHERE EventID = H.EventID " + dateRangeControlsStatus + @" ORDER BY StatusTime DESC, LastUpdateTime DESC)
			AND S.LastUpdateTime = (SELECT TOP 1 LastUpdateTime FROM D_EventStatus WHERE EventID = H.EventID " + dateRangeControlsStatus + @"  ORDER BY StatusTime DESC, LastUpdateTime DESC)
            left join EventStatusList SL on SL.EventStatusID = S.EventStatusID
	        left join EventSourceList ESL on ESL.EventSourceID = P.EventSourceID
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.EventID 
            WHERE 
			P.Visible = 1 AND P.Deleted = 0 AND P.EventTime IS NOT NULL AND S.EventStatusID IN (1, 5, 7) 
			AND (S.ExpirationTime is null or S.ExpirationTime > getdate() )
			AND P.EventSourceID IN (SELECT * FROM dbo.fnGetEventRightsForUser(@UserID)) 
	        ) AS PART
	        WHERE PART.RowID = 1
        ";
        #endregion

        return u.ExecuteQueryWithPrepare(q);
    }
    #endregion EventMethods 

    #region AvlMethods 

    /// <summary>
    /// Get Vehicles
    /// </summary>
    /// <param name="userId">User ID - mandatory</param> 
    /// <param name="areaId">Area ID - mandatory (può essere passato anche -1)</param> 
    [WebMethod(Description = "")]
    public DataTable WGetVehicles(int userId, int areaId)
    {
        DbManager u = new DbManager();
        u.CommandType = CommandType.Text;
        // Only the device filter function in the WHERE clause uses these parameters. This query
        // applies no date range.
        u.AddParameter("@UserID", userId, System.Data.SqlDbType.Int);
        u.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int);

        #region Query
        // Each vehicle's latest status is taken over its whole history. The status list is joined
        // on ISNULL(..., 0), so a vehicle with no status maps to list entry 0. The filter
        // SL.VehicleStatusID <> 4 drops status 4 and also any vehicle with no matching list row,
        // because the comparison with NULL is not true.
        string q = @"
            select
				P.VehicleID,  	             
				P.ExternalCode as Code,
				P.Description,
				P.AreaID,
				T.VehicleTypeID,
				T.Name as Model,
				isnull(S.VehicleStatusID ,0) as VehicleStatusID,
				SL.Description as Status,
				SL.VehicleStatusID,
				S.StatusTime as Time,
				WGS84Longitude,
				WGS84Latitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
				isnull(L.ActiveAlarms,0) as ActiveAlarms,
				isnull(L2.ActiveAlarms,0) as ActiveLeavingAlarms,
				S.Authorized AS Authorized,
				S.CallEmergency,
				dbo.fnGetEmergencyStatus(P.AuthorizationEnd) AS EmergencyStatus  

			from Vehicles P
			left join UI_Vehicles H on
			H.VehicleID = P.VehicleID
			inner join VehicleTypes T on
			T.VehicleTypeID = P.VehicleTypeID 
			left join D_VehicleStatus S on S.VehicleID = P.VehicleID and 
			S.StatusTime = (SELECT TOP 1 StatusTime FROM D_VehicleStatus WHERE VehicleID = H.VehicleID ORDER BY StatusTime DESC)
			left join VehicleStatusList SL on SL.VehicleStatusID = isnull(S.VehicleStatusID,0)
			left join (
				select VehicleID, isnull(count(1),0) as ActiveAlarms 
				from D_VehicleAlarms DVA 
				LEFT JOIN VehicleAlarms VA ON DVA.VehicleAlarmID = VA.VehicleAlarmID 
				LEFT JOIN VehicleAlarmTypes VAT ON VA.VehicleAlarmTypeID = VAT.VehicleAlarmTypeID 
				where (AlarmEndTime is null OR AlarmEndTime > getdate()) AND VAT.VehicleAlarmTypeID <> 2 group by VehicleID
			) L on L.VehicleID = P.VehicleID
			left join (
				select VehicleID, isnull(count(1),0) as ActiveAlarms 
				from D_VehicleAlarms DVA 
				LEFT JOIN VehicleAlarms VA ON DVA.VehicleAlarmID = VA.VehicleAlarmID 
				LEFT JOIN VehicleAlarmTypes VAT ON VA.VehicleAlarmTypeID = VAT.VehicleAlarmTypeID 
				where (AlarmEndTime is null OR AlarmEndTime > getdate()) AND VAT.VehicleAlarmTypeID = 2 group by VehicleID
			) L2 on L2.VehicleID = P.VehicleID
            LEFT JOIN D_Emergencies E ON E.Vehicle = H.VehicleID AND E.RequestStart = (
				SELECT TOP 1 RequestStart FROM D_Emergencies WHERE Vehicle = H.VehicleID AND GETDATE() BETWEEN RequestStart AND RequestEnd ORDER BY RequestStart DESC
            ) 

			where P.Visible = 1 and P.Deleted = 0 --and P.VehicleTypeID  = 1 
			and SL.VehicleStatusID <> 4  
			and P.VehicleID in (select DeviceID from GetDevicesForUserFilteredByArea('AVL', @UserID,@AreaID,1))
			order by T.VehicleTypeID, P.ExternalCode, P.Description
        ";
        #endregion

        return u.ExecuteQueryWithPrepare(q);
    }
    #endregion AvlMethods 

    #region AreaMethods

    /// <summary>
    /// Get Areas
    /// </summary>
    /// <param name="userID">User ID - mandatory</param> 
    [WebMethod(Description = "")]
    public DataTable WGetAreas(int userID)
    {
        // A negative userID skips the query, and the method returns null rather than an empty
        // table.
        DataTable dt = null;

        if (userID >= 0)
        {
            DbManager u = new DbManager();
            u.CommandType = CommandType.Text;
            u.AddParameter("@USRID", userID, SqlDbType.Int);

            #region Query
            // For each area, FOR XML PATH('') concatenates its UI_Areas points in ProgressId order
            // as "[lon , lat]" pieces with no separator, for example [lonA , latA][lonB , latB].
            // The outer REPLACE of '][' with '],[' turns that into a comma-separated list of
            // pairs. Only areas returned by GetUserAreas(@USRID) that have at least one point are
            // included.
            string q = @"
            SELECT 
				a.AreaID,
				a.Description,
				a.Color,
				a.Opacity,
				a.BorderSize,
				replace(UIA.Coordinates, '][', '],[') as Coordinates
			FROM Areas a
			INNER JOIN dbo.GetUserAreas(@USRID) CK on CK.AreaID = a.AreaID
			INNER JOIN (
			select t.AreaId, STUFF((
					select '[' + CAST(t1.WGS84Longitude AS NVARCHAR(MAX)) + ' , ' + CAST(t1.WGS84Latitude AS NVARCHAR(MAX)) + ']'
					from UI_Areas t1
					where t1.AreaId = t.AreaId
					ORDER BY AreaId, ProgressId
					for xml path(''), type
				).value('.', 'varchar(max)'), 1, 0, '') AS Coordinates
			from UI_Areas t
			group by t.AreaId 
			) UIA ON a.AreaID = UIA.AreaID
			where a.AreaID in (SELECT DISTINCT AreaID from ui_areas)
				ORDER BY AreaID ASC
        ";
            #endregion

            // This runs through ExecuteQuery instead of the prepared variant that the other
            // methods use. The result is assigned only inside the branch.
            dt = u.ExecuteQuery(q);
        }


        return dt;
    }
    #endregion AreaMethods

    #region V2X
    /// <summary>
    /// Get V2XRoadsideUnit
    /// </summary>
    /// <param name="userId">User ID - mandatory</param> 
    /// <param name="areaId">Area ID - mandatory (può essere passato anche -1)</param> 
    [WebMethod(Description = "")]
    public DataTable WGetV2XRoadsideUnit(int userId, int areaId)
    {
        DbManager u = new DbManager();
        u.CommandType = CommandType.Text;
        u.AddParameter("@UserID", userId, SqlDbType.Int);
        u.AddParameter("@AreaID", areaId, SqlDbType.Int);

        #region Query
        // Rows are filtered only by Visible and Deleted, not by the bound user or area. Each unit
        // gets its latest status with no date range, and units without a status row come back with
        // status ID 0.
        string q = @"
            select
                P.V2XRoadsideUnitID,  	             
	            P.ExternalCode as Code,
	            P.Description,
				P.AreaID,
	            T.Name as Model,
				isnull(S.V2XRoadsideUnitStatusID ,0) as V2XRoadsideUnitStatusID,
	            SL.Description as Status,
	            S.StatusTime,
	            WGS84Longitude,
	            WGS84Latitude,
				Radius
            from V2XRoadsideUnits P
            LEFT join UI_V2XRoadsideUnits H on
            H.V2XRoadsideUnitID = P.V2XRoadsideUnitID
            inner join V2XRoadsideUnitTypes T on
            T.V2XRoadsideUnitTypeID = P.V2XRoadsideUnitTypeID 
            left join D_V2XRoadsideUnitStatus S on S.V2XRoadsideUnitID = P.V2XRoadsideUnitID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_V2XRoadsideUnitStatus WHERE V2XRoadsideUnitID = H.V2XRoadsideUnitID ORDER BY StatusTime DESC)
            left join V2XRoadsideUnitStatusList SL on SL.V2XRoadsideUnitStatusID = S.V2XRoadsideUnitStatusID
            where P.Visible = 1 and P.Deleted = 0

            order by P.ExternalCode, P.Description
        ";
        #endregion

        return u.ExecuteQueryWithPrepare(q);
    }

    /// <summary>
    /// Get V2XRoadsideUnitCommands
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetV2XRoadsideUnitCommands()
    {
        DbManager u = new DbManager();
        u.CommandType = CommandType.Text;

        #region Query
        // Returns the whole command catalogue, sorted by Name, with no parameters or filters.
        string q = @"
				SELECT 
					CommandID
					,Name
					,[Description]
				FROM UC_V2XRoadsideUnitCommands
				ORDER BY Name
        ";
        #endregion

        return u.ExecuteQueryWithPrepare(q);
    }

    /// <summary>
    /// Get V2XRoadsideUnitParameters
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetV2XRoadsideUnitParameters()
    {
        DbManager u = new DbManager();
        u.CommandType = CommandType.Text;

        #region Query
        // Only parameters marked UserEditable = 1 are listed, sorted by ParameterKey.
        string q = @"
				SELECT
					V2XRoadsideUnitParameterID
					,ParameterKey
				FROM V2XRoadsideUnitParameters
				WHERE UserEditable = 1
				ORDER BY ParameterKey
        ";
        #endregion

        return u.ExecuteQueryWithPrepare(q);
    }
    #endregion V2X
}

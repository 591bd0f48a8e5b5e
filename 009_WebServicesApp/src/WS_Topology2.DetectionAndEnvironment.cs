/*
 * Web methods that query the database through DbManager and return a DataTable for map display of
 * detection units, parking sign rows, environment sensors, paths and variable message signs. The
 * list methods share one pattern. Optional asset-mapping SQL from GetExternalAssetMapping and
 * severity SQL from WS_Configuration.GetSeverityColors are placed ahead of the main SELECT, which
 * then left-joins the #AssetData table and @tableSeverity that those prefixes supply. Date-range
 * text from GetDateRangeControls has its placeholders replaced and is spliced into the subqueries
 * that pick the latest status, alarm or measure row. The sign list also reads panels from the
 * GartatroDb connection and overwrites matching rows by GUID.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Linq;
using System.Configuration;

public partial class WS_Topology2 : WS_Topology
{
    #region Detection DDU

    /// <summary>
    /// Returns one row per visible, undeleted detection unit that has map coordinates and that
    /// GetDevicesForUserFilteredByArea lists for the user and area under 'DET'. Each row carries
    /// the unit's latest status in the range, its active alarm count and its severity, and rows are
    /// ordered by external code, then description.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetDetectionUnitsMV(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;

        // Only the user and area are bound as parameters; the date bounds reach the SQL as text
        // through the range and severity strings below.
        db.AddParameter("@UserID", userId, SqlDbType.Int);
        db.AddParameter("@AreaID", areaId, SqlDbType.Int);
        WS_Configuration cfg = new WS_Configuration();
        // The query joins @tableSeverity without declaring it or adding it as a parameter, so the
        // text returned here, placed ahead of the main batch, is where that table variable has to
        // be defined.
        string strColorsTable = cfg.GetSeverityColors("DetectionUnit", dFrom, dTo);
        // The same range template is specialised twice: with field Status it limits the subquery
        // that picks the latest status time, and with Alarm it limits the alarm count.
        // {l-operator} becomes AND because the text follows an existing WHERE condition, and
        // {alias} is blanked so the columns stay unqualified.
        string strStatusDateRange = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string strAlarmsDateRange = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");

        // When non-empty, the mapping text runs first, and the query adds five ServiceRequest
        // columns and a left join on #AssetData keyed by DetectionUnitID; when empty, neither is
        // added, so the output column set depends on this value.
        string strAssetMapping = GetExternalAssetMapping("DetectionUnit");
        // #AlarmCount is dropped before it is filled, in case an earlier batch on the connection
        // left it, and dropped again at the end. Units with no matching alarms are absent from it
        // and get ActiveAlarms 0 through ISNULL. The status join matches the row whose StatusTime
        // equals the newest time in range. A unit with no such row gets status ID 0 and a null
        // description, and two rows sharing that newest time return the unit twice.
        string query =
        (!String.IsNullOrEmpty(strAssetMapping) ? strAssetMapping + " \r\n\t\t\t" : string.Empty) +
        strColorsTable +
        @"

			IF OBJECT_ID('tempdb..#AlarmCount') IS NOT NULL
				DROP TABLE #AlarmCount

			select DDUA.DetectionUnitID, isnull(count(1),0) as ActiveAlarms 
			INTO #AlarmCount
			from D_DetectionUnitAlarms DDUA 
				join DetectionUnits du on du.DetectionUnitID = DDUA.DetectionUnitID and du.Deleted = 0 and du.Visible = 1
			where " + cfg.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DDUA") + " " + strAlarmsDateRange + @" group by DDUA.DetectionUnitID

			SELECT 
			DU.DetectionUnitID AS DetectionUnitID,
			DU.ExternalCode AS Code,
			DU.Description AS Descr,
			DUT.Name AS Model,
			I.AreaID,
			DUSL.Description AS StatusDescr,
			isnull(DDUS.DetectionUnitStatusID ,0) as DetectionUnitStatusID,
			DDUS.StatusTime AS StatusTime,
			WGS84Longitude,
	        WGS84Latitude,
            MapLabelX,
            MapLabelY,
            MapLabelVisibility,
            MapLabelColor,
			ISNULL(ADU.ActiveAlarms, 0) AS ActiveAlarms,
            SEV.Severity" + (!String.IsNullOrEmpty(strAssetMapping) ? ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" : string.Empty) + @"
			FROM DetectionUnits DU
			INNER JOIN UI_DetectionUnits UIDU
			ON DU.DetectionUnitID = UIDU.DetectionUnitID
			INNER JOIN DetectionUnitTypes DUT
			ON DU.DetectionUnitTypeID = DUT.DetectionUnitTypeID
			INNER JOIN Intersections I
			ON I.IntersectionID = DU.IntersectionID
			LEFT JOIN D_DetectionUnitStatus DDUS
			ON DDUS.DetectionUnitID = DU.DetectionUnitID
			AND DDUS.StatusTime = (SELECT TOP 1 StatusTime FROM D_DetectionUnitStatus WHERE DetectionUnitID = UIDU.DetectionUnitID " + strStatusDateRange + @" ORDER BY StatusTime DESC)
			LEFT JOIN DetectionUnitStatusList DUSL ON DUSL.DetectionUnitStatusID = DDUS.DetectionUnitStatusID
            left join #AlarmCount ADU on ADU.DetectionUnitID = DU.DetectionUnitID
			LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = DU.DetectionUnitID" + (!String.IsNullOrEmpty(strAssetMapping) ? " LEFT JOIN #AssetData AD ON DU.DetectionUnitID = AD.DetectionUnitID " : string.Empty) + @"
			WHERE UIDU.WGS84Longitude is not null and UIDU.WGS84Latitude is not null and DU.Visible = 1 and DU.Deleted = 0
			AND DU.DetectionUnitID in (select DeviceID from GetDevicesForUserFilteredByArea('DET', @UserID,@AreaID,1))
            order by DU.ExternalCode, DU.Description


			IF OBJECT_ID('tempdb..#AlarmCount') IS NOT NULL
				DROP TABLE #AlarmCount
        ";
        // The whole text runs as one batch with @UserID and @AreaID bound.
        DataTable table = db.ExecuteQueryWithPrepare(query);
        return (table);
    }
    #endregion
    #region ParkingSigns
    /// <summary>
    /// Returns the display rows of one parking sign, each paired with the message text for the same
    /// row number from a single measurement snapshot, ordered by DisplayRowID.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetParkingSignDisplay(int parkingsignId, DateTime? MeasureTime)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;

        db.AddParameter("@ID", parkingsignId, SqlDbType.Int);

        // Without MeasureTime the snapshot is the newest one; with it, the newest at or before
        // that time. @MeasureTime is bound only in that case because only then does the query text
        // reference it.
        string strAdditionalFilters = string.Empty;
        if (MeasureTime.HasValue)
        {
            strAdditionalFilters = @" AND MeasureTime <= @MeasureTime";
            db.AddParameter("@MeasureTime", MeasureTime.Value, SqlDbType.DateTime);
        }

        // The derived table keeps every measure row of the sign whose MeasureTime equals the
        // chosen snapshot time, so all rows of the display come from the same moment. For example,
        // snapshots at 10:00 and 10:05 with MeasureTime 10:03 give the 10:00 rows. If no snapshot
        // qualifies, the inner joins return an empty table, and a display row with no message in
        // that snapshot is left out.
        string query = @"
            SELECT
                P.ParkingSignID,
                D.DisplayRowID,
                D.DisplayTypeID,
                D.PositionX,
                D.PositionY,
								D.Width,
								D.Height,
								D.FontSize,
								D.FontFamily,
								D.FontColor,
								D.TextHorizontalAlign,
								D.TextVerticalAlign,
								D.BackgroundColor,
                TM.ParkingSignMessage
            FROM
            ParkingSigns P
            INNER JOIN
                ParkingSignDisplays D
                ON D.ParkingSignDisplayID = P.ParkingSignID
            INNER JOIN
				(SELECT *
				from TM_ParkingSignMeasures
				where ParkingSignID = @ID and 
				MeasureTime = (select top 1 MeasureTime from TM_ParkingSignMeasures 
				where ParkingSignID = @ID " + strAdditionalFilters + @" order by MeasureTime desc)) AS TM
                ON TM.ParkingSignID = P.ParkingSignID
                AND D.DisplayRowID = TM.ParkingSignRowID
            WHERE
                P.ParkingSignID = @ID
            ORDER BY D.DisplayRowID

        ";

        DataTable table = db.ExecuteQueryWithPrepare(query);
        return (table);
    }
    #endregion
    #region Environment

    /// <summary>
    /// Lists visible, undeleted environment sensors with their latest status in range, their newest
    /// measurement values and their severity. Area 0 or 900 skips the per-user 'ENV' device filter
    /// and lists every sensor; any other area uses the filter. Coordinates are not required because
    /// the UI table is left-joined.
    /// </summary>
    [WebMethod(Description = "WGetAllEnvironmentSensors")]
    public DataTable WGetAllEnvironmentSensors(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;

        db.AddParameter("@UserID", userId, SqlDbType.Int);
        db.AddParameter("@AreaID", areaId, SqlDbType.Int);
        WS_Configuration cfg = new WS_Configuration();
        // The severity text must supply @tableSeverity for the join on EnvironmentSensorID; the
        // asset mapping works as in the detection-unit query, keyed on EnvironmentSensorID.
        string strColorsTable = cfg.GetSeverityColors("EnvironmentSensor", dFrom, dTo);
        string strStatusDateRange = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string strAssetMapping = GetExternalAssetMapping("EnvironmentSensor");
        // Measurement values come from the row with the newest MeasureTime overall, because the
        // date range limits only the status subquery. A sensor with no measurements still appears
        // with null readings, and one with no status in range gets status ID 0 and a null Status.
        string query =
        (!String.IsNullOrEmpty(strAssetMapping) ? strAssetMapping + " \r\n\t\t\t" : string.Empty) +
        strColorsTable +
        @"
            select
                P.EnvironmentSensorID,  	             
	            P.ExternalCode as Code,
	            P.Description,
				P.AreaID,
	            TP.Name as Model,
				isnull(S.EnvironmentSensorStatusID ,0) as EnvironmentSensorStatusID,
	            SL.Description as Status,
	            S.StatusTime as Time,
	            WGS84Longitude,
	            WGS84Latitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
				T.COLevel,
				T.NOLevel,
				T.NO2Level,
				T.SoundLevel,
				T.RelativeHumidity,
				T.Temperature,
				T.BatteryVoltage,
				T.Hops,
                T.MeasureTime,
                SEV.Severity" + (!String.IsNullOrEmpty(strAssetMapping) ? ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" : string.Empty) + @"
            from EnvironmentSensors P
            LEFT join UI_EnvironmentSensors H on
            H.EnvironmentSensorID = P.EnvironmentSensorID
            LEFT JOIN EnvironmentSensorTypes TP on
            TP.EnvironmentSensorTypeID = P.EnvironmentSensorTypeID 
            left join D_EnvironmentSensorStatus S on S.EnvironmentSensorID = P.EnvironmentSensorID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_EnvironmentSensorStatus WHERE EnvironmentSensorID = H.EnvironmentSensorID " + strStatusDateRange + @" ORDER BY StatusTime DESC)
            left join EnvironmentSensorStatusList SL on SL.EnvironmentSensorStatusID = S.EnvironmentSensorStatusID
			LEFT JOIN TM_EnvironmentSensorMeasures T ON T.EnvironmentSensorID = P.EnvironmentSensorID
				AND T.MeasureTime = (SELECT TOP 1 MeasureTime FROM TM_EnvironmentSensorMeasures WHERE EnvironmentSensorID = P.EnvironmentSensorID ORDER BY MeasureTime DESC)
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.EnvironmentSensorID " + (!String.IsNullOrEmpty(strAssetMapping) ? " LEFT JOIN #AssetData AD ON P.EnvironmentSensorID = AD.EnvironmentSensorID " : string.Empty) + @" 
            where P.Visible = 1 and P.Deleted = 0
			AND ( P.EnvironmentSensorID in (select DeviceID from GetDevicesForUserFilteredByArea('ENV', @UserID,@AreaID,1) )or @AreaID = 0 or @AreaID = 900)

            order by P.ExternalCode, P.Description
        ";
        DataTable table = db.ExecuteQueryWithPrepare(query);
        return (table);
    }

    /// <summary>
    /// Same columns, joins and ordering as WGetAllEnvironmentSensors, but every sensor must be
    /// listed by GetDevicesForUserFilteredByArea for the user and area under 'ENV'; no area value
    /// bypasses that check.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetEnvironmentSensors(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;

        db.AddParameter("@UserID", userId, SqlDbType.Int);
        db.AddParameter("@AreaID", areaId, SqlDbType.Int);
        WS_Configuration cfg = new WS_Configuration();
        string strColorsTable = cfg.GetSeverityColors("EnvironmentSensor", dFrom, dTo);
        string strStatusDateRange = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}","").Replace("{field}","Status");
        string strAssetMapping = GetExternalAssetMapping("EnvironmentSensor");
        string query =
        (!String.IsNullOrEmpty(strAssetMapping) ? strAssetMapping + " \r\n\t\t\t" : string.Empty) +
        strColorsTable + 
        @"
            select
                P.EnvironmentSensorID,  	             
	            P.ExternalCode as Code,
	            P.Description,
				P.AreaID,
	            TP.Name as Model,
				isnull(S.EnvironmentSensorStatusID ,0) as EnvironmentSensorStatusID,
	            SL.Description as Status,
	            S.StatusTime as Time,
	            WGS84Longitude,
	            WGS84Latitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
				T.COLevel,
				T.NOLevel,
				T.NO2Level,
				T.SoundLevel,
				T.RelativeHumidity,
				T.Temperature,
				T.BatteryVoltage,
				T.Hops,
                T.MeasureTime,
                SEV.Severity" + (!String.IsNullOrEmpty(strAssetMapping) ? ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" : string.Empty) + @"
            from EnvironmentSensors P
            LEFT join UI_EnvironmentSensors H on
            H.EnvironmentSensorID = P.EnvironmentSensorID
            LEFT JOIN EnvironmentSensorTypes TP on
            TP.EnvironmentSensorTypeID = P.EnvironmentSensorTypeID 
            left join D_EnvironmentSensorStatus S on S.EnvironmentSensorID = P.EnvironmentSensorID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_EnvironmentSensorStatus WHERE EnvironmentSensorID = H.EnvironmentSensorID " + strStatusDateRange + @" ORDER BY StatusTime DESC)
            left join EnvironmentSensorStatusList SL on SL.EnvironmentSensorStatusID = S.EnvironmentSensorStatusID
			LEFT JOIN TM_EnvironmentSensorMeasures T ON T.EnvironmentSensorID = P.EnvironmentSensorID
				AND T.MeasureTime = (SELECT TOP 1 MeasureTime FROM TM_EnvironmentSensorMeasures WHERE EnvironmentSensorID = P.EnvironmentSensorID ORDER BY MeasureTime DESC)
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.EnvironmentSensorID " + (!String.IsNullOrEmpty(strAssetMapping) ? " LEFT JOIN #AssetData AD ON P.EnvironmentSensorID = AD.EnvironmentSensorID " : string.Empty) + @" 
            where P.Visible = 1 and P.Deleted = 0
			AND P.EnvironmentSensorID in (select DeviceID from GetDevicesForUserFilteredByArea('ENV', @UserID,@AreaID,1))
            order by P.ExternalCode, P.Description
        ";
        DataTable table = db.ExecuteQueryWithPrepare(query);
        return (table);
    }
    #endregion
    #region Paths

	[WebMethod(Description = "")]
	public DataTable WGetPaths()
	{
		// Runs the stored procedure on the GartatroDb connection rather than the default one used by
		// the other methods.
		DbManager db = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
		// The procedure is called by name with no parameters, and its result table is returned
		// unchanged.
		db.CommandType = System.Data.CommandType.StoredProcedure;
		return db.ExecuteQuery("dbo.TopologyGetPaths");
	}

	#endregion
    #region Environment extra

    /// <summary>
    /// Returns either a full row or only a Status column for one sensor, depending on how recent
    /// its last measurement is, so callers have to check which columns are present.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetEnvironmentSensor(int sensorId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        db.AddParameter("@EnvironmentSensorID", sensorId, SqlDbType.Int);

        WS_Configuration cfg = new WS_Configuration();
        // strFilter limits measurement times and strFilter1 limits status times; both come from
        // the same range, with only the {field} value differing.
        string strFilter = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}","").Replace("{field}","Measure");
        string strFilter1 = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}","").Replace("{field}","Status");
        // The IF compares the hour difference between now and the newest
        // TM_EnvironmentMeasurements row with 1. DATEDIFF counts hour boundaries crossed, so 10:59
        // to 11:58 gives 1 and passes, while 09:59 to 11:00 gives 2 and fails. A sensor with no
        // measurements makes the scalar subquery NULL, the comparison is not true, and the ELSE
        // branch runs. The first branch returns at most one row with status and coordinates; the
        // ELSE branch returns only the status description.
        string query =
@"
           
            if ( select top(1) datediff(hour, T.MeasureTime, GETDATE()) from TM_EnvironmentMeasurements T where T.EnvironmentSensorID = @EnvironmentSensorID order by T.MeasureTime desc) <=1
select top 1
                P.EnvironmentSensorID,  	             
	            P.ExternalCode as Code,
	            P.Description,
	            --T.Name as Model,
				isnull(S.EnvironmentSensorStatusID ,0) as EnvironmentSensorStatusID,
	            SL.Description as Status,
	            S.StatusTime as Time,
	            WGS84Longitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
	            WGS84Latitude
            from EnvironmentSensors P
            LEFT join UI_EnvironmentSensors H on
            H.EnvironmentSensorID = P.EnvironmentSensorID
            --inner join EnvironmentSensorTypes T on
            --T.EnvironmentSensorTypeID = P.EnvironmentSensorTypeID 
            left join D_EnvironmentSensorStatus S on S.EnvironmentSensorID = P.EnvironmentSensorID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_EnvironmentSensorStatus WHERE EnvironmentSensorID = H.EnvironmentSensorID " + strFilter1 + @" ORDER BY StatusTime DESC)
            left join EnvironmentSensorStatusList SL on SL.EnvironmentSensorStatusID = S.EnvironmentSensorStatusID
			LEFT JOIN TM_EnvironmentMeasurements T ON T.EnvironmentSensorID = P.EnvironmentSensorID
			AND T.MeasureTime = (SELECT TOP 1 MeasureTime FROM TM_EnvironmentMeasurements WHERE EnvironmentSensorID = P.EnvironmentSensorID " + strFilter + @" ORDER BY MeasureTime DESC)
            
            where P.EnvironmentSensorID = @EnvironmentSensorID and P.Visible = 1 and P.Deleted = 0  
            order by P.ExternalCode, P.Description
			else
			select
	            SL.Description as Status
            from EnvironmentSensors P
            LEFT join UI_EnvironmentSensors H on
            H.EnvironmentSensorID = P.EnvironmentSensorID
            --inner join EnvironmentSensorTypes T on
            --T.EnvironmentSensorTypeID = P.EnvironmentSensorTypeID 
            left join D_EnvironmentSensorStatus S on S.EnvironmentSensorID = P.EnvironmentSensorID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_EnvironmentSensorStatus WHERE EnvironmentSensorID = H.EnvironmentSensorID " + strFilter1 + @" ORDER BY StatusTime DESC)
            left join EnvironmentSensorStatusList SL on SL.EnvironmentSensorStatusID = S.EnvironmentSensorStatusID
			LEFT JOIN TM_EnvironmentSensorMeasures T ON T.EnvironmentSensorID = P.EnvironmentSensorID
			AND T.MeasureTime = (SELECT TOP 1 MeasureTime FROM TM_EnvironmentSensorMeasures WHERE EnvironmentSensorID = P.EnvironmentSensorID " + strFilter + @" ORDER BY MeasureTime DESC)
            
            where P.EnvironmentSensorID = @EnvironmentSensorID and P.Visible = 1 and P.Deleted = 0 
            order by P.ExternalCode, P.Description
        
        ";

        DataTable table = db.ExecuteQueryWithPrepare(query);
        return (table);
    }
    /// <summary>
    /// Returns at most one row: the Measure value of the given measurement ID for the sensor, the
    /// newest within the range, with its image when EnvironmentMeasurementImages has one for that
    /// ID. No match gives an empty table.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetEnvironmentMeasures1234(int sensorId, int measurementId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        db.AddParameter("@EnvironmentSensorID", sensorId, SqlDbType.Int);
        db.AddParameter("@EnvironmentMeasurementID", measurementId, SqlDbType.Int);

        WS_Configuration cfg = new WS_Configuration();
        // With field Measure, the range applies to measurement time and is appended after the
        // sensor and measurement ID conditions.
        string strFilter = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Measure");

        string query =
        @"
            SELECT TOP 1 Measure, I.Image
            FROM [TM_EnvironmentMeasurements] TM 
			LEFT JOIN EnvironmentMeasurementImages I ON I.EnvironmentMeasurementID = TM.EnvironmentMeasurementID
            WHERE TM.EnvironmentSensorID = @EnvironmentSensorID 
            AND TM.EnvironmentMeasurementID = @EnvironmentMeasurementID " + strFilter + @"
            ORDER BY TM.MeasureTime DESC
        ";

        DataTable table = db.ExecuteQueryWithPrepare(query);
        return (table);
    }
    /// <summary>
    /// Returns at most one MeasureTime for the sensor: the newest overall, or the newest at or
    /// before MeasureTime when it is given. For example, times 08:00 and 09:00 with MeasureTime
    /// 08:30 give 08:00.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetEnvironmentMeasureTime1234(int sensorId, DateTime? MeasureTime)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;

        // The filter text and its parameter are added together, since the query references
        // @MeasureTime only when a value is supplied.
        string strAdditionalFilters = string.Empty;
        if (MeasureTime.HasValue)
        {
            strAdditionalFilters = @" AND MeasureTime <= @MeasureTime";
            db.AddParameter("@MeasureTime", MeasureTime.Value, SqlDbType.DateTime);
        }

        db.AddParameter("@EnvironmentSensorID", sensorId, SqlDbType.Int);
        string query =
        @"
            SELECT TOP 1 MeasureTime 
            FROM [TM_EnvironmentMeasurements] 
            where EnvironmentSensorID = @EnvironmentSensorID
                " + strAdditionalFilters + @"
            ORDER BY MeasureTime DESC
        ";

        DataTable table = db.ExecuteQueryWithPrepare(query);
        return (table);
    }
    #endregion

	#region VMS web service

	/// <summary>
	/// Lists visible, undeleted signs that have coordinates, with their latest status in range,
	/// active alarms, base-parameter URL, strategy condition and severity, then overlays panel data
	/// read from GartatroDb. Area 0 or 400 skips the per-user 'VMS' device filter.
	/// </summary>
	[WebMethod(Description = "")]
	public DataTable WGetAllVariableMessageSigns(int userId, int areaId, DateTime? dFrom, DateTime? dTo, string caller = null)
	{
		caller = caller != null ? caller.ToLower() : null;
		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;

		db.AddParameter("@UserID", userId, SqlDbType.Int);
		db.AddParameter("@AreaID", areaId, SqlDbType.Int);
		string left = string.Empty;
		// The current-status join supplies StrategyCondition, which ISNULL turns into 0 for signs
		// that have no current-status row.
		left = "LEFT JOIN D_VariableMessageSignCurrentStatus VCS ON VCS.VariableMessageSignID = P.VariableMessageSignID";
		WS_Configuration cfg = new WS_Configuration();
		// The severity text supplies @tableSeverity, and the asset mapping adds #AssetData columns
		// keyed on VariableMessageSignID, as in the other list methods.
		string strColorsTable = cfg.GetSeverityColors("VariableMessageSign", dFrom, dTo);
		string strStatusDateRange = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
		string strAlarmsDateRange = cfg.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");
		string strAssetMapping = GetExternalAssetMapping("VariableMessageSign");

		// Alarms are counted per sign in a derived table, filtered by the end-date alarm filter
		// with alias DVA and by the alarm range; signs absent from it get ActiveAlarms 0. The type
		// join is INNER, so a sign whose type ID matches no VariableMessageSignTypes row is
		// omitted. GUID is selected so the merge below can match panels.
		string query =
			(!String.IsNullOrEmpty(strAssetMapping) ? strAssetMapping + " \r\n\t\t\t" : string.Empty) +
			strColorsTable + @"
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
                SEV.Severity" + (!String.IsNullOrEmpty(strAssetMapping) ? ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" : string.Empty) + @"
            FROM VariableMessageSigns P
            LEFT JOIN UI_VariableMessageSigns H on
            H.VariableMessageSignID = P.VariableMessageSignID
            INNER JOIN VariableMessageSignTypes T on
            T.VariableMessageSignTypeID = P.VariableMessageSignTypeID 
            LEFT JOIN D_VariableMessageSignStatus S on S.VariableMessageSignID = P.VariableMessageSignID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_VariableMessageSignStatus WHERE VariableMessageSignID = H.VariableMessageSignID " + strStatusDateRange + @" ORDER BY StatusTime DESC)
            LEFT JOIN VariableMessageSignStatusList SL on SL.VariableMessageSignStatusID = S.VariableMessageSignStatusID
			LEFT JOIN (
				select VariableMessageSignID, isnull(count(1),0) as ActiveAlarms from D_VariableMessageSignAlarms DVA where " + cfg.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DVA") + " " + strAlarmsDateRange + @" group by VariableMessageSignID
			) L on L.VariableMessageSignID = P.VariableMessageSignID 
            LEFT JOIN VariableMessageSignBaseParameters VBP ON P.VariableMessageSignID = VBP.VariableMessageSignID
            " + left + @"
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.VariableMessageSignID " + (!String.IsNullOrEmpty(strAssetMapping) ? " LEFT JOIN #AssetData AD ON P.VariableMessageSignID = AD.VariableMessageSignID " : string.Empty) + @"
            where P.Visible = 1 and P.Deleted = 0 and WGS84Longitude is not null and WGS84Latitude is not null
			AND (P.VariableMessageSignID in (select DeviceID from GetDevicesForUserFilteredByArea('VMS', @UserID,@AreaID,1)) or @AreaID = 0 or @AreaID = 400 )
         
            order by P.ExternalCode, P.Description
        ";

		DataTable table = db.ExecuteQueryWithPrepare(query);

		string inIDs = "";
		foreach (DataRow row in table.Rows)
		{
			inIDs = inIDs + ",'" + row["GUID"].ToString() + "'";
		}
		if (!string.IsNullOrEmpty(inIDs))
			inIDs = inIDs.Remove(0, 1);

		// A second DbManager is opened on the GartatroDb connection string, looked up by name in
		// the configuration.
		DbManager remoteDB = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
		remoteDB.CommandType = CommandType.Text;

		query = @"select p.PanelId, p.Description, s.description as Model, p.GUID, p.IsLaneManagement
                from S_VMS_PANELS p
                join S_VMS_STYLES s on p.styleId = s.styleId";

		// Reads every panel and style pair from the GartatroDb connection with no filter, so it
		// fetches all panels whatever rows the first query returned.
		DataTable wgeTable = remoteDB.ExecuteQueryWithPrepare(query);

		// join delle due tabelle
		table.Columns.Add("PanelId");
		// PanelId is a new column, so signs with no matching panel keep their own code,
		// description and model and have a null PanelId.
		try
		{
			foreach (DataRow row in table.Rows)
			{

				// For each local sign, the whole panel table is scanned for an equal GUID. The
				// cast throws if the sign's GUID is null, and Field<Guid> throws on a panel row
				// with a null GUID.
				var wgeResults = from myRow in wgeTable.AsEnumerable()
								 where myRow.Field<Guid>("GUID") == (Guid)row["GUID"]
								 select myRow;
				if (wgeResults != null && wgeResults.Count() > 0)
				{
					// When several panels share a GUID, the first one in the panel table is used.
					DataRow wgeData = wgeResults.FirstOrDefault();
					if (wgeData != null)
					{
						// Code is replaced by the panel ID, so after the merge Code and PanelId
						// hold the same value for matched signs.
						row["Code"] = wgeData["PanelId"];
						row["Description"] = wgeData["Description"];
						row["Model"] = wgeData["Model"];
						row["PanelId"] = wgeData["PanelId"];
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Any failure during the merge propagates to the caller, so no partially merged table
			// is returned.
			throw ex;
		}

		// Rows keep the order of the first query, by external code and then description, even
		// where Code was replaced.
		return table;
	}

	#endregion
}

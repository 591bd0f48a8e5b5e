/*
 * Serves road-network, traffic-event and roadside-equipment data as web methods over a SQL
 * database reached through DbManager. Each method builds one SQL text batch, binds any parameters
 * on the same DbManager, runs it, and most hand back the resulting DataTable. The shared state is
 * the connection string field; every method makes its own DbManager per call. Free-text filters
 * pass CheckSqlFragment and are then rewritten by GetParameterizedSql, which binds their values on
 * the query's DbManager, so it must run before ExecuteQuery. The two equipment methods also read
 * VariableMessageSigns through a DbManager built without that connection string and merge the rows
 * by GUID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Web.Services;
using AccessLibrary;

/// <summary>
/// WebServices per l'applicazione Gartatro
/// </summary>
public partial class WS_Gartatro : System.Web.Services.WebService {

    /// <summary>
    /// Closes an event by copying its current instance row into a new row with status 'T', archived
    /// 0, and validTo and stopTime set to the database's current time, then repointing the event at
    /// its newest instance; every other column is copied unchanged.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Events Overview - Terminate event")]
    public void TerminateEventOverview(int eventInstanceId, string eventCode) {        
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        oDBM.AddParameter("@eventInstanceId", eventInstanceId, SqlDbType.Int, 10);
        oDBM.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
        
        // Both statements run in one batch, with the insert first so the update's TOP(1) ... DESC
        // lookup already sees the new row; if eventInstanceId matches no row nothing is inserted
        // and the event is pointed at its highest existing instance, or at NULL when the code has
        // none.
        string sSql = @"

           insert into D_EVT_EVENTINSTANCE (
      [eventCode]
      ,[situationId]
      ,[status]
      ,[archived]
      ,[valid]
      ,[creatorUserId]
      ,[validatorUserId]
      ,[validFrom]
      ,[validTo]
      ,[updateTime]
      ,[startTime]
      ,[stopTime]
      ,[visible]
      ,[simulated]
      ,[predicted]
      ,[priority]
      ,[severity]
      ,[source]
      ,[supplierCode]
      ,[eventTypeId]
      ,[eventSubtypeId]
      ,[notes]
      ,[roadName]
      ,[roadCode]
      ,[placeName]
      ,[secondPlaceName]
      ,[streetName]
      ,[directionName]
      ,[bearing]
      ,[locationType]
      ,[x]
      ,[y]
      ,[srs]
      ,[arcId]
      ,[tmcCid]
      ,[tmcTabCd]
      ,[tmcRoadLcd]
      ,[tmcDirection]
      ,[tmcPriPointLcd]
      ,[tmcPriDistance]
      ,[tmcSecPointLcd]
      ,[tmcSecDistance]
      ,[mpkGeocode]
      ,[mpkCountryCode]
      ,[mpkPlace]
      ,[mpkPostCode]
      ,[mpkRegion]
      ,[mpkStreetName]
      ,[mpkHouseNumber]
      ,[datex2Status]
      ,[onBothDir]
      ,[id_evtModel]
      ,[details]
      ,[published]
      ,[eventTitle]
      ,[eventThirdPartyAgencyId]
      ,[assigneeUserId])
  select [eventCode]
      ,[situationId]
      ,'T'
      ,0
      ,[valid]
      ,[creatorUserId]
      ,[validatorUserId]
      ,[validFrom]
      ,GETDATE()
      ,[updateTime]
      ,[startTime]
      ,GETDATE()
      ,[visible]
      ,[simulated]
      ,[predicted]
      ,[priority]
      ,[severity]
      ,[source]
      ,[supplierCode]
      ,[eventTypeId]
      ,[eventSubtypeId]
      ,[notes]
      ,[roadName]
      ,[roadCode]
      ,[placeName]
      ,[secondPlaceName]
      ,[streetName]
      ,[directionName]
      ,[bearing]
      ,[locationType]
      ,[x]
      ,[y]
      ,[srs]
      ,[arcId]
      ,[tmcCid]
      ,[tmcTabCd]
      ,[tmcRoadLcd]
      ,[tmcDirection]
      ,[tmcPriPointLcd]
      ,[tmcPriDistance]
      ,[tmcSecPointLcd]
      ,[tmcSecDistance]
      ,[mpkGeocode]
      ,[mpkCountryCode]
      ,[mpkPlace]
      ,[mpkPostCode]
      ,[mpkRegion]
      ,[mpkStreetName]
      ,[mpkHouseNumber]
      ,[datex2Status]
      ,[onBothDir]
      ,[id_evtModel]
      ,[details]
      ,[published]
      ,[eventTitle]
      ,[eventThirdPartyAgencyId]
      ,[assigneeUserId] from D_EVT_EVENTINSTANCE WHERE eventInstanceId = @eventInstanceId

	  UPDATE D_EVT_EVENT SET eventInstanceId = (SELECT TOP(1) EVI.eventInstanceId FROM D_EVT_EVENTINSTANCE EVI WHERE eventCode = @EVENTCODE order by EVI.eventInstanceId DESC) WHERE eventCode = @EVENTCODE
        ";

        oDBM.ExecuteNonQuery(sSql);
    }

    /// <summary>
    /// Returns the parameter rows of one arc for one step code, with its road name, length and
    /// lanes; the LEFT JOIN keeps arcs that have no name row (road_name is NULL), while the inner
    /// join to S_ARC drops parameters of arcs missing there.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetBRPData(int arcId, string stepCode) {   
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        oDBM.AddParameter("@stepCode", stepCode, SqlDbType.VarChar);
        
        // measured is 1 only when detector is above zero; a zero or NULL detector gives 0.
        string sSql = @"
            SELECT 
                par.date, 
	            par.STEP_CODE, 
	            par.ID_ARC, 
	            par.cdefl, 
	            par.coeff1, 
	            par.coeff2, 
	            par.coeff3, 
	            par.coeff4, 
	            par.coeff5, 
	            par.coeff6, 
	            par.coeff7, 
	            par.coeff8, 
	            par.coeff9, 
	            par.coeff10, 
	            par.cap, 
	            par.free_t_time, 
                road_name, length, lanes,
                CASE 
                    WHEN detector > 0 THEN 1 
                    ELSE 0
                END AS measured
            FROM D_ASN_ARC_PARAM_60 par
	            LEFT JOIN S_TOPONOM_AUX_ARC_NAMES topo ON (par.ID_ARC = topo.ID_ARC)
	            JOIN S_ARC AS a ON (par.ID_ARC = a.ID_ARC)
            where
	            par.ID_ARC = " + arcId + @"
	            and STEP_CODE = @stepCode";

        return oDBM.ExecuteQuery(sSql);
    }

    /// <summary>
    /// Returns flow and travel-time pairs for one arc: a positive t_time is used as stored,
    /// otherwise time is derived as length / (speed * 1000 / 3600), e.g. length 500 and speed 36
    /// give 500 / 10 = 50.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetBRPMeasures(int arcId) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        // The WHERE clause keeps only rows with positive flow and a positive speed or t_time, so
        // one CASE branch always applies and t_time is never NULL.
        string sSql = string.Format(@"
						SELECT M.flow,
						CASE
							WHEN M.t_time > 0 THEN M.t_time
							WHEN M.speed > 0 THEN A.length / (M.speed * 1000.0 / 3600.0)
						END AS t_time
						FROM I_MEAS_ARC_5 M
						INNER JOIN S_ARC A ON M.ID_ARC = A.ID_ARC
						WHERE M.ID_ARC = {0} AND (M.speed > 0 OR M.t_time > 0) AND M.flow > 0", arcId);

        return oDBM.ExecuteQuery(sSql);
    }

    /// <summary>
    /// Lists paths with their geometry as text, leaving out paths whose the_geom is NULL.
    /// </summary>
    [WebMethod(Description="Get Network Paths")]
	public DataTable GetNetworkPaths() {
		var oDBM = new DbManager(m_strConnString);
		oDBM.CommandType = CommandType.Text;
		
		string sSql = @"
			SELECT 
			ID_PATH,
			name,
			ST.AsText(the_geom) AS the_geom
			FROM
			D_PATH
			WHERE the_geom IS NOT NULL
		";
		
		return oDBM.ExecuteQuery(sSql);
	}

    /// <summary>
    /// Not marked as a web method, so only server code can call it.
    /// </summary>
    public DataTable GetNetworkPaths(int page, int limit) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        string sSql = @"
			SELECT 
			ID_PATH,
			name,
			ST.AsText(the_geom) AS the_geom
			FROM
			D_PATH
			WHERE the_geom IS NOT NULL
		";

        return oDBM.ExecuteQuery(sSql);
    }

    /// <summary>
    /// Finds the day_type of the latest-dated D_DAY_TYPE row and maps it to its S_DAY_TYPE id; 1 is
    /// returned when no row is found.
    /// </summary>
    [WebMethod(Description="Get Current DayTypeID")]
    public int GetCurrentDayTypeID() {
        int iID = 1;

        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        string sSql = "SELECT id FROM S_DAY_TYPE WHERE day_type = (SELECT TOP 1 day_type FROM [D_DAY_TYPE] ORDER BY date DESC)";

        DataTable tab = oDBM.ExecuteQuery(sSql);
        if (tab != null && tab.Rows.Count > 0) {
            // A NULL id turns into an empty string here, and int.Parse then throws
            // FormatException.
            iID = int.Parse(tab.Rows[0][0].ToString());
        }

        return iID;
    }

    /// <summary>
    /// Returns a single row of four columns, each the first id one subquery finds, or NULL when its
    /// table (after the disabled filter, where present) has no rows.
    /// </summary>
    [WebMethod(Description="Get Network Object Counts")]
    public DataTable GetNetworkObjectCounts() {
		var oDBM = new DbManager(m_strConnString);
		oDBM.CommandType = CommandType.Text;

		string sSql = @"
			SELECT
	            (SELECT TOP 1 id_arc FROM S_ARC A WHERE A.disabled = 0) AS ARCS,
	            (SELECT TOP 1 id_node FROM S_NODE N WHERE N.disabled = 0) AS NODES,
	            (SELECT TOP 1 id_zone FROM S_ZONE) AS CONNECTORS,
	            (SELECT TOP 1 id_path FROM D_PATH) AS PATHS
		";
		
		return oDBM.ExecuteQuery(sSql);
	}

    /// <summary>
    /// Finds enabled arcs whose road name contains every space-separated word of the search text;
    /// when preventInjection returns false no query is run and null is returned.
    /// </summary>
    [WebMethod(Description="Get arcs filtered by name")]
    public DataTable GetArcByName(string sSearchValue) {
        bool bInjection = OmniaUtils.Utilities.preventInjection(sSearchValue);
        var oDBM = new DbManager(m_strConnString);
        DataTable tabRes = null;
        if (bInjection) {
            // Doubling single quotes keeps each word inside its '%...%' literal, since the words
            // are written into the SQL text.
            sSearchValue = sSearchValue.Replace("'", "''");
            sSearchValue = sSearchValue.Trim();
            string[] sSearchSplit = sSearchValue.Split(' ');

            oDBM.CommandType = CommandType.Text;
            string sSql = @"
				SELECT 
                    n.id_arc AS id, 
                    road_name AS name,
                    the_geom_Envelope_MinX AS startx,	
                    the_geom_Envelope_MinY AS starty,	
                    the_geom_Envelope_MaxX AS endx,	
                    the_geom_Envelope_MaxY AS endy,
                    case when (id_arc_brother is null OR id_arc_brother <= 0) then 0 else 1 end as bothDirection
                FROM S_TOPONOM_AUX_ARC_NAMES n
                LEFT JOIN S_ARC a ON a.ID_ARC = n.id_arc
                WHERE a.disabled = 0 AND ";

            // Each word adds one LIKE condition, e.g. "via roma" gives road_name like '%via%' AND
            // road_name like '%roma%'; an empty search or a double space yields '%%', which
            // matches any non-null name.
            foreach (var item in sSearchSplit) {
                sSql += " road_name like '%" + item + "%' AND";
            }
            // Drops the trailing "AND" left by the last loop pass; the base text already ends in
            // "AND ", so at least one condition must follow it, and Split always returns at least
            // one item.
            sSql = sSql.Remove(sSql.Length - 3);
            tabRes = oDBM.ExecuteQuery(sSql);
        }
        return tabRes;
    }

    [WebMethod(Description="Get vendorId from arcId")]
    public DataTable GetVendorId(int arcId) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        oDBM.AddParameter("@arcId",arcId, SqlDbType.Int);

        string sSql = @"SELECT arc.[id_arc_vendor] as vendorId 
                FROM S_ARC arc                
                WHERE arc.id_arc = @arcId 
                ";

        return oDBM.ExecuteQuery(sSql);
    }

	/// <summary>
	/// Finds up to 20 enabled arcs whose geometry crosses a square of 0.01 on each side around (x,
	/// y), nearest first by distance from the point to the middle of each arc's envelope.
	/// </summary>
	[WebMethod(Description="Get arcs filtered by coordinates")]
	public DataTable GetArcByCoords(float x,float y) {
		var oDBM = new DbManager(m_strConnString);
		oDBM.CommandType = CommandType.Text;
		
		// Forcing "." as decimal separator keeps the numbers written into the SQL valid under
		// cultures that would format them with a comma.
		System.Globalization.CultureInfo culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
		culture.NumberFormat.NumberDecimalSeparator = ".";

		// The square is a closed ring whose first corner is repeated at the end, e.g. x 12.5, y
		// 41.9 give corners 12.49 41.89, 12.51 41.89, 12.51 41.91, 12.49 41.91; it is built with
		// spatial reference id 4326, and a temp table left over on the connection is dropped
		// first.
		string sSql = @"
			
			IF OBJECT_ID('tempdb..#tabMatchingArcs') IS NOT NULL
                DROP TABLE #tabMatchingArcs

            DECLARE @h geometry; 
			DECLARE @x1 AS float;
			SET @x1 = "+ (x - 0.01).ToString(culture) + @";
			DECLARE @y1 AS float;
			SET @y1 = "+ (y - 0.01).ToString(culture) + @";
			DECLARE @x2 AS float;
			SET @x2 = "+ (x + 0.01).ToString(culture) + @";
			DECLARE @y2 AS float;
			SET @y2 = "+ (y + 0.01).ToString(culture) + @";
			DECLARE @sAreaDefinition AS VARCHAR(MAX);
			SET @sAreaDefinition = 'POLYGON((' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + '))';
			SET @h = geometry::STGeomFromText(@sAreaDefinition, 4326); 

			DECLARE @center_x AS float;
			DECLARE @center_y AS float;
			SET @center_x = "+ x.ToString(culture) + @";
			SET @center_y = "+ y.ToString(culture) + @";
			DECLARE @center geography = 'POINT(' + CAST(@center_x AS VARCHAR(MAX)) + ' ' + CAST(@center_y AS VARCHAR(MAX)) + ')'
			
            SELECT 
				n.id_arc AS id, 
				road_name AS name,
				the_geom_Envelope_MinX AS startx,	
				the_geom_Envelope_MinY AS starty,	
				the_geom_Envelope_MaxX AS endx,	
				the_geom_Envelope_MaxY AS endy,
				@center.STDistance(geography::STPointFromText('POINT(' + CAST((the_geom_Envelope_MinX + the_geom_Envelope_MaxX)/2 AS VARCHAR(MAX)) + ' ' + CAST((the_geom_Envelope_MinY + the_geom_Envelope_MaxY)/2 AS VARCHAR(MAX)) + ')', 4326)) AS Distance,
                case when (id_arc_brother is null OR id_arc_brother <= 0) then 0 else 1 end as bothDirection
			INTO #tabMatchingArcs
			FROM S_TOPONOM_AUX_ARC_NAMES n
			LEFT JOIN S_ARC a ON a.ID_ARC = n.id_arc
				WHERE a.disabled = 0 
			AND (a.the_geom_native.STIntersects(@h) = 1)
			

			SELECT 
				TOP 20
				id, name, startx, starty, endx, endy, Distance, bothDirection
			FROM #tabMatchingArcs
			ORDER BY Distance ASC
		";

		return oDBM.ExecuteQuery(sSql);
	}
    
    /// <summary>
    /// Returns subsystems that are neither deleted nor disabled, with their type description; the
    /// inner join drops subsystems whose Type has no S_EQP_TYPE row.
    /// </summary>
    [WebMethod(Description = "Get Gartatro Subsystems")]
    public DataTable GetGartatroSubsystem(string sFilters) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        CheckSqlFragment(sFilters);
        // A null or empty filter adds nothing; otherwise its values become @filter0, @filter1 ...
        // parameters, and it may name only the listed columns, placed right after the fixed
        // conditions and before ORDER BY.
        string sSql = @"

            SELECT 
	            S.*, 
				T.descr
            FROM S_EQP_SUBSYSTEM  S
            JOIN S_EQP_TYPE T ON S.Type = T.id_type
            WHERE S.isDeleted <> 1 
	            AND S.isDisabled <> 1
                " + (String.IsNullOrEmpty(sFilters) ? "" : GetParameterizedSql(oDBM, "@filter", sFilters, "S.main_type", "S.Id", "S.Type", "S.Description", "S.FormType", "S.GUIFilter", "S.id_gateway", "S.id_system_agreement", "S.RefTable", "T.descr")) + @"
			ORDER BY S.Id ASC

		";

        return oDBM.ExecuteQuery(sSql);
    }

    /// <summary>
    /// Returns up to 20 enabled arcs crossing the polygon given as WKT ring text, in no set order,
    /// plus the polygon's centroid as centerX and centerY on every row.
    /// </summary>
    [WebMethod(Description = "Get arcs filtered by Area")]
    public DataTable GetArcByArea(string coords) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;
        
        System.Globalization.CultureInfo culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
        culture.NumberFormat.NumberDecimalSeparator = ".";

        // coords is wrapped as POLYGON((coords)), so it must be a closed "x y, x y, ..." ring; a
        // null coords throws NullReferenceException here, before any SQL runs.
        oDBM.AddParameter("@coordsValue", coords.ToString(), SqlDbType.VarChar);

        string sSql = "";
        sSql = @"
			
			IF OBJECT_ID('tempdb..#tabMatchingArcs') IS NOT NULL
                DROP TABLE #tabMatchingArcs

            DECLARE @h geometry; 
			DECLARE @coords as VARCHAR(MAX);

			
			SET @coords = @coordsValue;
          


			SET @h = geometry::STGeomFromText('POLYGON((' + @coords + '))', 4326)
			
            SELECT 
				n.id_arc AS id, 
				road_name AS name,
				the_geom_Envelope_MinX AS startx,	
				the_geom_Envelope_MinY AS starty,	
				the_geom_Envelope_MaxX AS endx,	
				the_geom_Envelope_MaxY AS endy,
                @h.STCentroid().ToString() as center,
                case when (id_arc_brother is null OR id_arc_brother <= 0) then 0 else 1 end as bothDirection
			INTO #tabMatchingArcs
			FROM S_TOPONOM_AUX_ARC_NAMES n
			LEFT JOIN S_ARC a ON a.ID_ARC = n.id_arc
				WHERE a.disabled = 0 
			AND (a.the_geom_native.STIntersects(@h) = 1)
			

			SELECT 
				TOP 20
				id, name, startx, starty, endx, endy, bothDirection ,@h.STCentroid().STX as centerX ,@h.STCentroid().STY as centerY

			FROM #tabMatchingArcs
		";

        return oDBM.ExecuteQuery(sSql);
    }

    /// <summary>
    /// Lists equipment from the table named by refTable, filtered on S.GUI_filter and skipping
    /// deleted or disabled rows, then adds ExternalId, PriorityId and VariableMessageSignID taken
    /// from VariableMessageSigns.
    /// </summary>
    [WebMethod(Description="Get Gartatro Equipments")]
	public DataTable GetGartatroEquipments(string refTable, string sFilters) {
		var oDBM = new DbManager(m_strConnString);
		oDBM.CommandType = CommandType.Text;

        string vmsFields = "";
        // Only for S_VMS_PANELS is a column list built, with aliases such as id, descr and id_arc;
        // Timeout is the largest timeout among the panel's modules.
        if (refTable == "S_VMS_PANELS") {
            vmsFields = @"
                    panelId as id, 
	                styleId, 
	                description as descr, 
	                arcId as id_arc, 
	                longitude as coord_X, 
	                latitude as coord_Y, 
	                IP, 
	                Port, 
	                isHistoryEnabled,
                    CombineMaxPriorityMessages AS isCombinable,
	                (select max(timeout) from S_VMS_PANELMODULES T where T.panelId = S.panelId) as Timeout, 
	                compassId, 
	                fepId,
	                name, 
	                distance, 
	                disabled, 
	                ownerId, 
	                customOrder, 
	                GUI_Filter as GUI, 
	                id_type, 
	                isDeleted, 
	                id_system, 
	                orientation, 
	                isVirtual, 
	                detailsURL, 
	                cast (S.detailsURL as nvarchar(max)) detailsURLNVC, 
	                isLocked,
                    GUID 
                ";
        }
		
        CheckSqlFragment(sFilters);
		string sSql = @"
			SELECT 
	            " + vmsFields+ @" 
            FROM " + QuoteColumnName(refTable) + @" S
	            where (1 = 1)
	            " + GetParameterizedSql(oDBM, "@filter", sFilters, "S.GUI_filter") + @"
	            AND S.isDeleted <> 1 
	            AND S.disabled <> 1";

        DataTable tabSql= oDBM.ExecuteQuery(sSql);

        // Built without the connection string, so VariableMessageSigns is read through whatever
        // connection DbManager uses by default.
        DbManager rdDBM = new DbManager();
        rdDBM.CommandType = CommandType.Text;

        string readerSql = @"
			SELECT GUID,ExternalId,ObjectPriorityID, VariableMessageSignID FROM VariableMessageSigns 
	            where 
	            Deleted <> 1 
	            AND Visible <> 0";

        DataTable tabReader = rdDBM.ExecuteQuery(readerSql);
        
        // The three added columns stay NULL for rows whose GUID has no match among the visible,
        // non-deleted signs.
        tabSql.Columns.Add("ExternalId");
        tabSql.Columns.Add("PriorityId");
        tabSql.Columns.Add("VariableMessageSignID");
        foreach (DataRow drSql in tabSql.Rows) {
            foreach (DataRow drReader in tabReader.Rows) {
                // Equals compares the boxed cell values, so a match needs the same type as well as
                // the same value; break keeps the first matching sign, and the scan is rows times
                // signs.
                if (drSql["GUID"].Equals(drReader["GUID"])){
                    drSql["PriorityId"]= drReader["ObjectPriorityID"];
                    drSql["ExternalId"]= drReader["ExternalId"];
                    drSql["VariableMessageSignID"] = drReader["VariableMessageSignID"];
                    break;
                }
            }
        }

        return tabSql;
	}

    /// <summary>
    /// Returns the equipment row linked to one visible, non-deleted sign, looked up by
    /// VariableMessageSignID, with the same three sign columns added.
    /// </summary>
    [WebMethod(Description = "Get Gartatro Single Equipments")]
    public DataTable GetGartatroEquipmentByExternalId(string refTable, string sFilters, int vms_id) {

        DbManager rdDBM = new DbManager();
        rdDBM.CommandType = CommandType.Text;

        // The sign is read first because its GUID selects the equipment row below; if no sign
        // matches, Rows[0] throws IndexOutOfRangeException.
        string readerSql = @"
			SELECT GUID,ExternalId,ObjectPriorityID, VariableMessageSignID
			FROM VariableMessageSigns 
	        where Deleted <> 1 
	            AND Visible <> 0
			    AND VariableMessageSignID = " + vms_id;

        DataTable tabReader = rdDBM.ExecuteQuery(readerSql);


        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        string vmsFields = "";
        if (refTable == "S_VMS_PANELS") {
            vmsFields = @"
                    panelId as id, 
	                styleId, 
	                S.description as descr, 
	                arcId as id_arc, 
	                longitude as coord_X, 
	                latitude as coord_Y, 
	                IP, 
	                Port, 
	                isHistoryEnabled,
                    CombineMaxPriorityMessages AS isCombinable,
	                (select max(timeout) from S_VMS_PANELMODULES T where T.panelId = S.panelId) as Timeout, 
	                compassId, 
	                fepId,
	                name, 
	                distance, 
	                S.disabled, 
	                ownerId, 
	                customOrder, 
	                GUI_Filter as GUI, 
	                id_type, 
	                isDeleted, 
	                id_system, 
	                orientation, 
	                isVirtual, 
	                detailsURL, 
	                cast (S.detailsURL as nvarchar(max)) detailsURLNVC, 
	                isLocked,
                    S.GUID 
                ";
        }

        CheckSqlFragment(sFilters);
        // The GUID is written into the SQL as a quoted literal, so only equipment with exactly
        // that GUID can be returned.
        string sSql = @"
			SELECT 
	            " + vmsFields + @" 
            FROM " + QuoteColumnName(refTable) + @" S
	        WHERE (1 = 1)
	            " + GetParameterizedSql(oDBM, "@filter", sFilters, "S.GUI_filter") + @"
	            AND S.isDeleted <> 1 
	            AND S.disabled <> 1
				AND S.GUID = '"+ tabReader.Rows[0]["GUID"] + @"'";

        DataTable tabSql = oDBM.ExecuteQuery(sSql);

        // Same GUID merge as in GetGartatroEquipments; with a single sign row it fills at most the
        // rows sharing its GUID.
        tabSql.Columns.Add("ExternalId");
        tabSql.Columns.Add("PriorityId");
        tabSql.Columns.Add("VariableMessageSignID");
        foreach (DataRow drSql in tabSql.Rows) {
            foreach (DataRow drReader in tabReader.Rows) {
                if (drSql["GUID"].Equals(drReader["GUID"])) {
                    drSql["PriorityId"] = drReader["ObjectPriorityID"];
                    drSql["ExternalId"] = drReader["ExternalId"];
                    drSql["VariableMessageSignID"] = drReader["VariableMessageSignID"];
                    break;
                }
            }
        }

        return tabSql;


    }
    /// <summary>
    /// Lists enabled equipment types; the LEFT JOIN keeps types with no translation in sLang, whose
    /// translation is then NULL.
    /// </summary>
    [WebMethod(Description = "Get Gartatro Subsystem's Types")]
    public DataTable GetGartatroSubsystemTypes(string sLang) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;
        oDBM.AddParameter("@lang", sLang, SqlDbType.VarChar);
        string sSql = @"
			SELECT id_type, descr, RefTable, translation  FROM S_EQP_TYPE eqpt
            LEFT JOIN S_TRANSLATIONS t ON (eqpt.transId = t.transId AND t.language = @lang)
            WHERE isDisabled = 0
		";

        return oDBM.ExecuteQuery(sSql);
    }
    /// <summary>
    /// Lists every gateway with its translation in sLang, NULL when none exists; there is no
    /// disabled filter here.
    /// </summary>
    [WebMethod(Description="Get Gartatro's Gateways")]
    public DataTable GetGartatroGateways(string sLang) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;
        oDBM.AddParameter("@lang", sLang, SqlDbType.VarChar);

        string sSql = @"
            SELECT  GATEWAY_ID AS id, descr, translation
            FROM S_EQP_GATEWAY gtw
            LEFT JOIN S_TRANSLATIONS t ON (gtw.transId = t.transId AND t.language = @lang)
		";

        return oDBM.ExecuteQuery(sSql);
    }
    /// <summary>
    /// Returns one row with the largest value of idField plus one, or 1 when the table is empty or
    /// holds only NULLs there, e.g. max 41 gives 42.
    /// </summary>
    [WebMethod(Description="Get NextID")]
    public DataTable GetNextID(string tableName,string idField) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        string sSql = @"
            SELECT ISNULL(MAX("+QuoteColumnName(idField)+@"), 0) + 1 AS NextId FROM "+QuoteColumnName(tableName)+ @"
		";

        return oDBM.ExecuteQuery(sSql);
    }
    /// <summary>
    /// Sets isLocked to userID for lock and lock_all, or to 0 for unlock and unlock_all, returning
    /// ExecuteNonQuery's result.
    /// </summary>
    [WebMethod(Description="Get NextID")]
    public bool SetLockUnlock(string tableName,string eqpId,string sAction,string userID) {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;
        oDBM.AddParameter("@userID", userID, SqlDbType.VarChar);
        oDBM.AddParameter("@eqpId", eqpId, SqlDbType.VarChar);

        string sSql ="";
        // Any other sAction adds no UPDATE, so the statement sent is only the WHERE clause built
        // below.
        if(sAction == "lock" || sAction =="lock_all")
        {
            sSql += "UPDATE "+QuoteColumnName(tableName)+" SET isLocked = @userID";
        }
        if (sAction == "unlock" || sAction == "unlock_all"){
            sSql += "UPDATE "+ QuoteColumnName(tableName) + " SET isLocked = 0 ";
        }

        string whereClause = "";
        // Single-row actions match eqpId against the key column used by each table: panelId for
        // S_VMS_PANELS, ID_PARK for S_PARKS, id for all others; the _all actions use WHERE (1 = 1)
        // and touch every row.
        if (sAction != "unlock_all" && sAction != "lock_all") {
            if(tableName == "S_VMS_PANELS") {
                whereClause += @" WHERE panelId = @eqpId";
            } else if (tableName == "S_PARKS") {
                whereClause += @" WHERE ID_PARK = @eqpId";
            }
            else {
                whereClause += @" WHERE id = @eqpId";
            }
        }
        else {
            whereClause += @" WHERE (1 = 1) ";
        }

        sSql += whereClause;
        return oDBM.ExecuteNonQuery(sSql);
    }

    /// <summary>
    /// Lists VMS styles that are not disabled.
    /// </summary>
    [WebMethod(Description = "Get VMS Styles")]
    public DataTable GetVMSStyles() {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        string sSql = @"
            SELECT  styleId, description
                FROM S_VMS_STYLES WHERE disabled <> 1 
		";

        return oDBM.ExecuteQuery(sSql);
    }

    /// <summary>
    /// Returns all columns of every sign manager row where isDisabled is 0.
    /// </summary>
    [WebMethod(Description = "Get Sign Managers")]
    public DataTable GetSignManagers() {
        var oDBM = new DbManager(m_strConnString);
        oDBM.CommandType = CommandType.Text;

        string sSql = @"
            SELECT  * FROM S_VMS_FEPS WHERE isDisabled = 0
		";

        return oDBM.ExecuteQuery(sSql);
    }

    /// <summary>
    /// The where or order by text that 003 writes from a grid's filters and sorters or a panel's
    /// condition (conditions and sort keys on the given columns, plain or bracketed), each quoted (or N'' quoted) or numeric
    /// value moved into a parameter of db named prefix and its number (0, 1...). Any other word or sign is refused, as
    /// CheckSqlFragment refuses.
    /// </summary>
    internal static string GetParameterizedSql(DbManager db, string prefix, string fragment, params string[] columns)
    {
        StringBuilder sql = new StringBuilder();
        // end holds where the last accepted token stopped, so it can be checked against the
        // fragment length; values numbers the parameters.
        int end = 0, values = 0;
        fragment = fragment ?? "";
        // \G pins each match to where the previous one ended, so an unreadable character stops
        // matching and leaves end short; groups are 1 quoted text, 2 number, 3 name or bracketed
        // name, 4 operator or punctuation, with IgnoreCase also accepting a lowercase e in
        // exponents.
        foreach (Match token in Regex.Matches(fragment, @"\G\s*(?:N?'((?:[^']|'')*)'|(-?\d+(?:\.\d+)?(?:E[-+]?\d+)?)|([A-Za-z_][\w\.]*|\[\w+\](?:\.\[\w+\])*)|(<=|>=|<>|!=|[=<>(),]))", RegexOptions.IgnoreCase))
        {
            end = token.Index + token.Length;
            string word = token.Groups[3].Value;
            if (token.Groups[1].Success || token.Groups[2].Success)
            {
                // E.g. prefix "@filter" gives @filter0, @filter1 ... in the order the values
                // appear.
                string name = prefix + values++;
                // Doubled quotes inside text are folded back to single quotes, and numbers are
                // parsed with the invariant culture, so "3.5" is always three and a half.
                if (token.Groups[1].Success)
                    db.AddParameter(name, token.Groups[1].Value.Replace("''", "'"), SqlDbType.NVarChar);
                else
                    db.AddParameter(name, double.Parse(token.Groups[2].Value, CultureInfo.InvariantCulture), SqlDbType.Float);
                sql.Append(" " + name);
            }
            else if (word.Length == 0 || Regex.IsMatch(word, "^(and|not|like|in|asc|desc)$", RegexOptions.IgnoreCase) || columns.Contains(word.Replace("[", "").Replace("]", ""), StringComparer.OrdinalIgnoreCase))
            {
                // Trimmed tokens are rejoined with single spaces, e.g. "AND S.Type = 3 AND T.descr
                // like N'a''b'" becomes " AND S.Type = @filter0 AND T.descr like @filter1" with
                // values 3.0 and a'b.
                sql.Append(" " + token.Value.Trim());
            }
            else
            {
                // Setting end to -1 makes the length check below fail for refused words.
                end = -1;
                break;
            }
        }
        // Success needs the matches to reach the last non-space character; an empty, null or blank
        // fragment gives end 0 against length 0 and returns "", and parameters already added
        // before an exception stay on db.
        if (end != fragment.TrimEnd().Length)
        {
            throw new ArgumentException("Invalid SQL fragment", "fragment");
        }
        return sql.ToString();
    }
}

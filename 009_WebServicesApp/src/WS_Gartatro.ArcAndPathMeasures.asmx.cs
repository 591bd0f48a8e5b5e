/*
 * Serves web methods that read zone, arc, area and path data from a SQL Server spatial and traffic
 * database and return it as DataTables. Each method creates a DbManager, binds some values as
 * parameters and splices others straight into T-SQL text, then runs a single ExecuteQuery.
 * Bounding-box methods format coordinates with a cloned culture that uses a dot as decimal
 * separator, so the numbers read as SQL float literals. Time-based methods snap the requested time
 * to a period taken from the trailing number of a configured table or step name before putting it
 * in the query. Three methods catch any exception and return null instead of a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using System.Web;
using System.Text;
using System.IO;
using System.Linq;
using System.Drawing.Imaging;
using System.Threading;
using System.Globalization;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using System.Data.SqlTypes;
using System.Reflection.Emit;

/// <summary>
/// WebService per ambiente GARTATRO
/// Summary description for WS_Gartatro
/// </summary>
public partial class WS_Gartatro : System.Web.Services.WebService
{
    #region Zone Supply
    /// <summary>
    /// Returns one row with TotalCount, the number of S_ZONE rows whose coord_X and coord_Y fall
    /// inside the inclusive box x1..x2, y1..y2. BETWEEN expects x1 &lt;= x2 and y1 &lt;= y2; with
    /// the bounds swapped no row matches and the count is 0. A non-empty roadNameFilter further
    /// narrows the count to zones where any listed column contains the filter text.
    /// </summary>
    [WebMethod(Description = "Zones List total count")]
    public DataTable GetMapZonesByBoundsCount(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = System.Data.CommandType.Text;

        var roadNameFilterSWhere = string.Empty;
        if (!String.IsNullOrEmpty(roadNameFilter))
        {
            // The filter is bound once, and every LIKE clause built below reuses it.
            // fieldsToFilter is read only on this branch, so it may be null when no filter is
            // given.
            db.AddParameter("@roadNameFilter", roadNameFilter, SqlDbType.NVarChar);
            string[] strToJoinWhere = new string[fieldsToFilter.Length];
            for (int i = 0; i < fieldsToFilter.Length; i++)
                strToJoinWhere[i] = " " + QuoteColumnName(fieldsToFilter[i].Replace("id_arc", "A.id_arc")) + " LIKE '%' + @roadNameFilter + '%' ";

            string whereStrCondidtion = String.Join(" OR ", strToJoinWhere);
            // For two fields the result is " AND ( f1 LIKE … OR f2 LIKE … ) ". The parentheses
            // keep the ORs from escaping the AND with the box condition it is appended to.
            roadNameFilterSWhere = " AND ( " + whereStrCondidtion + " ) ";
        }
        // The culture is cloned so the thread's own culture is left unchanged. Under a
        // comma-decimal culture, 12.5 would otherwise print as "12,5" and break the SET
        // statements.
        CultureInfo cul = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
        cul.NumberFormat.NumberDecimalSeparator = ".";
        string strSQL = @"

            DECLARE @h geometry; 
			DECLARE @x1 AS float;
			SET @x1 = " + x1.ToString(cul) + @";
			DECLARE @y1 AS float;
			SET @y1 = " + y1.ToString(cul) + @";
			DECLARE @x2 AS float;
			SET @x2 = " + x2.ToString(cul) + @";
			DECLARE @y2 AS float;
			SET @y2 = " + y2.ToString(cul) + @";
			
            SELECT 
		        COUNT(ID_ZONE) AS TotalCount
            FROM S_ZONE A
            WHERE A.coord_X BETWEEN @x1 AND @x2
				AND A.coord_Y BETWEEN @y1 AND @y2
        " + roadNameFilterSWhere
        + @"";
        
        // Any failure in ExecuteQuery is swallowed, so callers receive null rather than an
        // exception.
        DataTable t = null;
        try
        {
            t = db.ExecuteQuery(strSQL);
        }
        catch
        {
            t = null;
        }
        return t;
    }
    #endregion
    #region Arcs supply

    /// <summary>
    /// Binds arcId as an int parameter and returns every matching road_name row. The table has zero
    /// rows for an arc without a name entry. There is no try/catch, so query errors reach the web
    /// service caller.
    /// </summary>
    [WebMethod(Description = "Get roadname from arcId")]
    public DataTable GetRoadName(int arcId)
    {
        DbManager db = new DbManager(m_strConnString) { CommandType = System.Data.CommandType.Text };
        db.AddParameter("@arcId", arcId, SqlDbType.Int);

        var queryString = "SELECT road_name FROM S_TOPONOM_AUX_ARC_NAMES WHERE id_arc=@arcId";
        return db.ExecuteQuery(queryString);

    }
    #endregion

    #region GeomArea

    /// <summary>
    /// Wraps the caller's "x y, x y, …" list in WKT POLYGON (( … )) and replaces the Geom of area
    /// areaId. The replacement happens only if no other area of the same areaType has an equal or
    /// intersecting geometry. The returned row holds isExisted, isIntersected and areas, the
    /// comma-joined Descriptions of the conflicting areas. As WKT requires, the ring's first and
    /// last points must be equal.
    /// </summary>
    [WebMethod(Description = "create area geom ")]
    public DataTable CreateAreaGeom(string coordinatesString, int areaId, int areaTypeId)
    {
        DbManager db = new DbManager();
        db.CommandType = System.Data.CommandType.Text;

        var coordinates = new StringBuilder("POLYGON ((");
        // A null string yields "POLYGON (())". STGeomFromText cannot parse that, so the catch
        // below returns null.
        coordinates.Append(coordinatesString ?? "");
        coordinates.Append("))");

        try
        {
            db.AddParameter("@coordinates", coordinates.ToString(), SqlDbType.VarChar);
            // The equality test runs before the intersection test because equal geometries also
            // intersect. Outcomes: an equal shape sets isExisted = 1 and leaves isIntersected
            // NULL; an intersecting shape sets isIntersected = 1 and leaves isExisted NULL;
            // neither sets both to 0 and runs the UPDATE. The UPDATE only changes an existing
            // areaId row. If no such row exists, nothing is written, yet both flags still report
            // 0.
            string strSQL = $@"

        DECLARE @coords VARCHAR(MAX);
        DECLARE @geom GEOMETRY;
        DECLARE @Existed BIT;
        DECLARE @Intersected BIT;

        SET @coords  = @coordinates;
        SET @geom  = GEOMETRY::STGeomFromText(@coords, 4326);

   IF NOT EXISTS (SELECT 1 FROM Areas WHERE Geom.STEquals(@geom) = 1 AND areaType ='{areaTypeId}' and  areaId != {areaId} ) -- we can insert same geometries to same   area 
    BEGIN
        IF NOT EXISTS (SELECT 1 FROM Areas WHERE Geom.STIntersects(@geom) = 1 AND areaType ='{areaTypeId}' and areaId != {areaId}) -- we can intersect with the same area but not other areas
    BEGIN
        UPDATE Areas
        SET Geom = @geom
        WHERE areaId = '{areaId}' ;
        SET @Existed = 0; 
        SET @Intersected = 0;

    END
    ELSE
    BEGIN
        SET @Intersected = 1;
    END
END
 ELSE
BEGIN
    SET @Existed = 1;
END

SELECT @Existed as isExisted ,@Intersected as isIntersected ,STRING_AGG(a.Description, ', ') as areas
FROM Areas a WHERE (Geom.STEquals(@geom) = 1 Or Geom.STIntersects(@geom) = 1)  AND areaType ='{areaTypeId}' and  areaId != {areaId}  ;
          ";

            return db.ExecuteQuery(strSQL);
        }
        catch (Exception)
        {
            // Covers invalid WKT and any other SQL error; the caller cannot tell them apart.
            return null;
        }
    }

    #endregion

    #region utility methods

    /// <summary>
    /// Dates at least resolution seconds before now are returned unchanged; only recent or future
    /// dates are adjusted. Example with the default 300: for 18:13:44 within five minutes of now, m
    /// = 5 and rMin = 10, which gives 18:10:00. The step back below then gives 18:05:00.
    /// </summary>
    private DateTime RoundUpDate(DateTime date, int resolution = 5 * 60)
    {
        // Data Troncata: 09/01/2020 18:13:44 Data Arrotondata: 09/01/2020 18:10:00
        if ((DateTime.Now - date).TotalSeconds < resolution)
        {
            // Integer division, so resolution must be at least 60. Below that, m is 0 and the next
            // line divides by zero.
            int m = resolution / 60;
            int rMin = (date.Minute / m) * m;
            date = new DateTime(date.Year, date.Month, date.Day, date.Hour, rMin, 0);

            // traffic view works on file15,file30sa,file45 and file60sa,normally we need  to round down to lower value
            date = date.AddMinutes(-1 * m);
        }
        return date;
    }

    /// <summary>
    /// Rounds down, never up, to a whole multiple of timePeriod seconds counted in ticks from
    /// DateTime.MinValue. Because a day divides evenly by 300 or 900 seconds, the result lines up
    /// with the clock: 10:44:59 with 900 gives 10:30:00. The result has DateTimeKind.Unspecified. A
    /// timePeriod of 0 divides by zero.
    /// </summary>
    private DateTime RoundUpDateByCustomPeriod(DateTime time, int timePeriod)
    {
        // timePeriod is promoted to long by the multiplication with TicksPerSecond, so large
        // periods do not overflow int.
        long ticks = timePeriod * TimeSpan.TicksPerSecond;
        long newTicks = (time.Ticks / ticks) * ticks;
        return new DateTime(newTicks);
    }

    #endregion



    #region "Arc measures methods"

    /// <summary>The columns of the arc measures that their list filters and sorts on.</summary>
    private static readonly string[] ArcMeasuresColumns = { "Distance", "id_arc", "road_name", "length", "NodeA", "NodeB", "startx", "starty", "endx", "endy", "flow", "t_time", "speed", "dens", "cong_level", "anom_level", "load_level", "x", "y", "the_geom", "id_arc_vendor", "funcRoundClass", "flow_profile", "t_time_profile", "speed_profile" };

    /// <summary>
    /// Returns one page of arcs that intersect the box, each joined with its name, nodes,
    /// endpoints, midpoint, WKT geometry and its measures at one snapped time. It also carries the
    /// geography distance from the box centre and the total filtered count. Arcs without measures
    /// still appear, with STEP_CODE -1 and null values.
    /// </summary>
    [WebMethod(Description = "Paged Arc measures List")]
    public DataTable GetMapArcMeasuresByBounds(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string mapDate, string context, string dayType, string predictedPeriod, string caller)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = System.Data.CommandType.Text;
        // string.Join throws on a null array, so sFilters and sSorters must be non-null. These
        // calls also run outside the try, so their failures reach the caller.
        CheckSqlFragment(string.Join(" AND ", sFilters));
        CheckSqlFragment(string.Join(", ", sSorters));

        CultureInfo culInfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
        culInfo.NumberFormat.NumberDecimalSeparator = ".";

        WS_TrafficData2 wsTraffic = new WS_TrafficData2();
        // Elements 1 to 3 are read: a table name, a step code and a maximum step index, so the
        // array needs at least four entries. A non-numeric index gives -1, which turns off the
        // predicted-period shift.
        string[] arrArcMeasureParams = wsTraffic.GetArcMeasuresParameters();
        string preTableName = arrArcMeasureParams[1];
        string aStepCode = arrArcMeasureParams[2];
        int maxStepIndex = -1;
        if (!int.TryParse(arrArcMeasureParams[3], out maxStepIndex))
            maxStepIndex = -1;

        // Parsed with the invariant culture and outside any try, so an unparseable mapDate throws
        // to the caller instead of returning null.
        DateTime measurementDateTime = DateTime.Parse(mapDate, CultureInfo.InvariantCulture);

        if (!string.IsNullOrWhiteSpace(caller) && caller == "GenericOmniaMap")
        {

            // apply specific offset by context for predictive and historic view
            WS_TrafficData2 wsTraff = new WS_TrafficData2();
            int offsetDatetimeInMinutes = wsTraff.GetOffsetValueByContext(context);
            DateTime offsettedTime = measurementDateTime.AddMinutes(offsetDatetimeInMinutes);

            // ToUpper makes the context match case-insensitive. A null context throws here, since
            // this branch is reached whenever caller is GenericOmniaMap.
            switch (context.ToUpper())
            {
                case ("PRE"):

                    // The period comes from the last underscore-separated part of the step code,
                    // so "X_15" gives 15 minutes, or 900 seconds. If that part is not numeric,
                    // TryParse writes 0, secondsPre becomes 0, and the rounding call divides by
                    // zero.
                    string[] stepCodeParts = aStepCode.Split('_');
                    int minutesPre = 5;
                    if (stepCodeParts != null && stepCodeParts.Length > 0)
                        int.TryParse(stepCodeParts.Last(), out minutesPre);
                    int secondsPre = minutesPre * 60;

                    offsettedTime = RoundUpDateByCustomPeriod(offsettedTime, secondsPre);

                    // predictive view
                    if (!string.IsNullOrWhiteSpace(predictedPeriod) && maxStepIndex > 0)
                    {
                        switch (predictedPeriod)
                        {
                            case ("15"):
                                {
                                    offsettedTime = offsettedTime.AddMinutes(15);
                                    break;
                                }
                            case ("30"):
                                {
                                    offsettedTime = offsettedTime.AddMinutes(30);
                                    break;
                                }
                            case ("45"):
                                {
                                    offsettedTime = offsettedTime.AddMinutes(45);
                                    break;
                                }
                            case ("60"):
                                {
                                    offsettedTime = offsettedTime.AddMinutes(60);
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                    break;

                case ("ASN"):
                    // The ASN view takes its period from the last part of the table name instead,
                    // with the same behaviour on non-numeric input. Every other context snaps to
                    // 300 seconds.
                    string[] preTableNameParts = preTableName.Split('_');
                    int minutesAsn = 5;
                    if (preTableNameParts != null && preTableNameParts.Length > 0)
                        int.TryParse(preTableNameParts.Last(), out minutesAsn);
                    int secondsAsn = minutesAsn * 60;

                    offsettedTime = RoundUpDateByCustomPeriod(offsettedTime, secondsAsn);
                    break;

                default:
                    offsettedTime = RoundUpDateByCustomPeriod(offsettedTime, 300);
                    break;
            }
            // No culture is passed, so ':' in the format takes the current culture's time
            // separator.
            mapDate = offsettedTime.ToString("yyyy-MM-ddTHH:mm:ss");
        }
        else
        {
            // Callers other than GenericOmniaMap get no context offset. They use RoundUpDate's
            // five-minute floor and step-back, and only when the date is recent.
            measurementDateTime = RoundUpDate(measurementDateTime);
            mapDate = measurementDateTime.ToString("yyyy-MM-ddTHH:mm:ss");
        }




        // #tableArcs holds the enabled arcs that intersect the closed box ring, and @idString
        // lists them comma-separated. GetArcMeasures runs twice for the same instant: once as
        // 'PRE' into @ret and once as 'Profile' into @ret_temp. The inner join keeps only arcs
        // found in both. Arcs missing from @ret are added with STEP_CODE -1. Arcs in @ret but not
        // in @ret_temp appear in neither insert. The inner SELECT's column order must match the
        // INSERT column list, because SELECT * feeds it by position. Inserting with ORDER BY gives
        // rowID in sort order. The final WHERE then returns rows startRowNumber+1 through
        // rowsPerPage*pageNum; for example, 50, 50 and 2 give rows 51–100. ORDER BY is always
        // emitted, so sSorters needs at least one entry.
        var strSQL = $@"
            IF OBJECT_ID('tempdb..#tableArcs') IS NOT NULL
                DROP TABLE #tableArcs
            
            DECLARE @date as smalldatetime 
			SET @date = '{mapDate}'

            DECLARE @h geometry; 
			DECLARE @x1 AS float;
            SET @x1 = {x1.ToString(culInfo)};
			DECLARE @y1 AS float;
			SET @y1 = {y1.ToString(culInfo)};
			DECLARE @x2 AS float;
			SET @x2 = {x2.ToString(culInfo)};
			DECLARE @y2 AS float;
			SET @y2 = {y2.ToString(culInfo)};
			DECLARE @sAreaDefinition AS VARCHAR(MAX);
			SET @sAreaDefinition = 'POLYGON((' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + '))';
			SET @h = geometry::STGeomFromText(@sAreaDefinition, 4326); 

			DECLARE @center_x AS float;
			DECLARE @center_y AS float;
			SET @center_x = (@x1 + @x2) / 2;
			SET @center_y = (@y1 + @y2) / 2;
			DECLARE @center geography = 'POINT(' + CAST(@center_x AS VARCHAR(MAX)) + ' ' + CAST(@center_y AS VARCHAR(MAX)) + ')'
			
			DECLARE @ret TABLE (
				[date] [smalldatetime] NULL,
				[STEP_CODE] [smallint]  NULL,
				[ID_ARC] [int] NULL,
				[flow] [real] NULL,
				[t_time] [real] NULL,
				[speed] [real] NULL,
				[dens] [real] NULL,
				[cong_level] [real] NULL,
				[anom_level] [real] NULL,
				[load_level] [real] NULL,
                [contest] varchar(max) NULL
			)
			DECLARE @ret_temp TABLE (
    [date] [smalldatetime] NULL,
    [STEP_CODE] [smallint]  NULL,
    [ID_ARC] [int] NULL,
    [flow] [real] NULL,
    [t_time] [real] NULL,
    [speed] [real] NULL,
    [dens] [real] NULL,
    [cong_level] [real] NULL,
    [anom_level] [real] NULL,
    [load_level] [real] NULL,
    [contest] varchar(max) NULL
)
            SELECT 
				A.id_arc
				INTO #tableArcs
			FROM S_ARC A
					LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (N.id_arc = A.id_arc)
			WHERE (disabled = 0)
			AND (the_geom_native.STIntersects(@h) = 1)
            			
            DECLARE @idString varchar(MAX)

			SELECT 
			   @idString = STUFF( (SELECT ',' + CAST(id_arc AS VARCHAR(MAX))
										 FROM #tableArcs 
										 FOR XML PATH('')), 
										1, 1, '')
			
			DECLARE @smalldate AS VARCHAR(20)
			SET @smalldate = CONVERT(varchar(20), @date, 120)

			INSERT INTO @ret  exec GetArcMeasures @idString, @smalldate, @smalldate, 'PRE', '', -1, 1, 'D_PRE_ARC_15', 'D_ASN_ARC_15', ''
		    INSERT INTO @ret_temp   EXEC GetArcMeasures @idString, @smalldate, @smalldate, 'Profile','', -1, 1, 'D_PRE_ARC_15', 'D_ASN_ARC_15', ''
			

			DECLARE @tbMeas AS TABLE (
	            rowID INT IDENTITY(1,1),
				date smalldatetime null,
				STEP_CODE smallint not null,
				ID_ARC int not null,
				flow real null, 
				t_time real null,
				speed real null,
				
				dens real null,
				cong_level real null,
				anom_level real null,
				load_level real null,
				distance float null,
				flow_profile real null, 
				t_time_profile real null,
				speed_profile real null
			)

			/*ADDING ARCS WITH MEASURES*/
			INSERT INTO @tbMeas (date,STEP_CODE,ID_ARC,flow,t_time,speed,dens,cong_level,anom_level,load_level,distance,flow_profile,t_time_profile,speed_profile)
			SELECT Z.date,Z.STEP_CODE,Z.ID_ARC,Z.flow,Z.t_time,Z.speed,Z.dens,Z.cong_level,Z.anom_level,Z.load_level,NULL,rt.flow,rt.t_time,rt.speed
			FROM @ret Z inner join @ret_temp rt on rt.ID_ARC=z.ID_ARC
			
			/*ADDING ARCS WITHOUT MEASURES*/		
			INSERT INTO @tbMeas (date,STEP_CODE,ID_ARC,flow,t_time,speed,dens,cong_level,anom_level,load_level,distance)
			SELECT NULL,-1,Z.ID_ARC,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL
				FROM #tableArcs Z
				WHERE Z.ID_ARC NOT IN (SELECT ID_ARC FROM @ret)

			DECLARE @tbMeasForOrder AS TABLE (
	            rowID INT IDENTITY(1,1),
				road_name NVARCHAR(MAX) null,
	            length REAL null,
				NodeA int null,
				NodeB int null,
	            startx float not null,
	            starty float not null,
	            endx float not null,
	            endy float not null,
				x float null,
				y float null,
				the_geom VARCHAR(MAX) null,
				ID_ARC int not null,
				flow real null, 
				t_time real null,
				speed real null,
				dens real null,
				cong_level real null,
				anom_level real null,
				load_level real null,
				id_arc_vendor VARCHAR(MAX) null,
				distance float null,
				funcRoundClass int not null,
				flow_profile real null, 
				t_time_profile real null,
				speed_profile real null
			)
				
			/* HERE I SORT */
			INSERT INTO @tbMeasForOrder (distance,ID_ARC,road_name,length, NodeA, NodeB, startx, starty, endx, endy,flow,t_time,speed,dens,cong_level,anom_level,load_level,x,y,the_geom,id_arc_vendor,funcRoundClass,flow_profile,t_time_profile,speed_profile)
            SELECT *
            FROM (
			    SELECT 
				    ZZ.Distance,
	                A.id_arc,
	                N.road_name,
					A.length,
					sn_a.ID_NODE AS NodeA,
					sn_b.ID_NODE AS NodeB,
					ST.X(ST.StartPoint(A.the_geom)) AS startx,	
					ST.Y(ST.StartPoint(A.the_geom)) AS starty,	
					ST.X(ST.EndPoint(A.the_geom)) AS endx,	
					ST.Y(ST.EndPoint(A.the_geom)) AS endy,
				    M.flow,
				    M.t_time,
				    M.speed,
				    M.dens,
				    M.cong_level,
				    M.anom_level,
				    M.load_level,
                    (A.the_geom_Envelope_MinX + A.the_geom_Envelope_MaxX)/2 AS x,
				    (A.the_geom_Envelope_MinY + A.the_geom_Envelope_MaxY)/2 AS y,
                    ST.AsText(A.the_geom) AS the_geom,
				    A.id_arc_vendor,
				    A.PUT_Class AS funcRoundClass,
					M.flow_profile,
					M.t_time_profile,
					M.speed_profile
                FROM S_ARC A
				    LEFT JOIN (
						    SELECT 
							    ID_ARC,
							    @center.STDistance(geography::STPointFromText('POINT(' + CAST((the_geom_Envelope_MinX + the_geom_Envelope_MaxX)/2 AS VARCHAR(MAX)) + ' ' + CAST((the_geom_Envelope_MinY + the_geom_Envelope_MaxY)/2 AS VARCHAR(MAX)) + ')', 4326)) AS Distance
						    FROM S_ARC
						    WHERE 
							    ID_ARC IN (SELECT ID_ARC FROM #tableArcs)
					    ) ZZ ON ZZ.ID_ARC = A.ID_ARC
					    LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (N.id_arc = A.id_arc)
                        left join S_NODE sn_a on sn_a.ID_NODE = A.NA
						left join S_NODE sn_b on sn_b.ID_NODE = A.NB
					    INNER JOIN 
					    @tbMeas M ON (M.id_arc = A.id_arc)
            ) arcs
            { (sFilters.Length > 0 ? " WHERE " + GetParameterizedSql(db, "@filter", string.Join(" AND ", sFilters), ArcMeasuresColumns) : "") }
			ORDER BY " + GetParameterizedSql(db, "@sorter", string.Join(", ", sSorters), ArcMeasuresColumns) + @"
					
            DECLARE @TotalCount AS INT
			SET @TotalCount = (SELECT COUNT(ID_ARC) FROM @tbMeasForOrder)
					
			SELECT *, @TotalCount AS TotalCount FROM @tbMeasForOrder	
			where rowID > " + startRowNumber.ToString() + " AND rowID <= " + (rowsPerPage * pageNum).ToString() + @"
        ";

        // Any SQL error, including one caused by the filter or sort text, is returned as null.
        DataTable t = null;
        try
        {
            t = db.ExecuteQuery(strSQL);
        }
        catch
        {
            t = null;
        }
        return t;
    }
    #endregion

    #region Path measures Methods

    /// <summary>
    /// Reads the OBS table name and offset from WS_Configuration and floors whenDate to the period
    /// given by the table name's trailing number. It then queries the day table
    /// DAY_yyyymmdd_&lt;name&gt; in the database named after the current one plus "_HIS". The
    /// result is one row per matching D_PATH with NAME, LENGTH, OBS_SPEED and OBS_T_TIME; the
    /// measures are NULL when the day table or a matching row is missing.
    /// </summary>
    [WebMethod(Description = "Get OBS Data for Path")]
    public DataTable GetDataForPath_Obs(string pathID, DateTime whenDate)
    {
        WS_Configuration wsConfig = new WS_Configuration();
        int offsetDatetimeInSeconds = wsConfig.GetPathMeasureOffset();
        string tableName = wsConfig.GetPathMeasureTableName("OBS");
      
        // As in the arc method, a non-numeric last part makes TryParse write 0, and the rounding
        // call then divides by zero.
        string[] tableNameParts = tableName.Split('_');
        int minutes = 5;
        if (tableNameParts != null && tableNameParts.Length > 0)
            int.TryParse(tableNameParts.Last(), out minutes);

        int seconds = minutes * 60;

        // Example: a table name ending in "_5" gives 300 seconds, so 10:07:30 becomes 10:05:00.
        DateTime measurementDateTime = RoundUpDateByCustomPeriod(whenDate, seconds);

        DbManager db = new DbManager(m_strConnString);
        db.CommandType = System.Data.CommandType.Text;
        // pathID is bound as text and cast to bigint in SQL, so a non-numeric id fails in the
        // query and the error reaches the caller. The text form is spliced into the inner batch
        // because EXEC (@sql) cannot see the outer parameters or variables.
        db.AddParameter("@pathID", pathID, SqlDbType.VarChar);

        // Style 112 turns @measDate into yyyymmdd for the table name. The inner batch declares
        // @measDate again because EXEC runs in its own scope. If no row exists for the step code
        // on that calendar day, @measDate moves back by @offset through DATEADD(minute, …), so the
        // configured value is applied as minutes. The step code is then recomputed from the new
        // time. The style 110 round trip drops the time, so only the date part is compared. The
        // LEFT JOIN keeps the path row even when no measure matches.
        string DBQuery = $@"
		DECLARE @measDate datetime;
		SET @measDate = '{measurementDateTime.ToString("yyyy-MM-ddTHH:mm:00", CultureInfo.InvariantCulture)}';
		DECLARE @sql AS varchar(max)
		DECLARE @dbHist AS varchar(max)
		DECLARE @tableName AS varchar(max)
		DECLARE @tableNameTemplate AS varchar(max)
		DECLARE @pathIdText AS varchar(20)
		SET @pathIdText = CAST(CAST(@pathID AS bigint) AS varchar(20))
		SET @dbHist = DB_NAME() + '_HIS'
		SET @tableNameTemplate = @dbHist + '.dbo.DAY_YYYYMMDD_{tableName}'

		SET @dbHist = DB_NAME() + '_HIS.'
	    SET @tableName = REPLACE(@tableNameTemplate, 'YYYYMMDD', CONVERT(varchar(20), @measDate, 112))

        declare @dbName AS varchar(max);
		set @dbName =  DB_NAME() + '_HIS';	

		SET @sql = '
		DECLARE @measDate datetime;
		SET @measDate = ''{measurementDateTime.ToString("yyyy-MM-ddTHH:mm:00", CultureInfo.InvariantCulture)}'';

        declare @offset int = {offsetDatetimeInSeconds};

        IF NOT EXISTS (SELECT * FROM [' + @dbName + '].sys.objects WHERE object_id = OBJECT_ID(N''' + @tableName + ''') AND type in (N''U''))
	        BEGIN

		        SELECT
		            P.name AS NAME,
		            P.length AS LENGTH,
		            NULL AS OBS_SPEED,
		            NULL AS OBS_T_TIME
		        FROM D_PATH P		
		        WHERE P.ID_PATH = ' + @pathIdText + '

	        END
        ELSE
            BEGIN
            
                if not exists(SELECT ID_PATH, obs_t_time, obs_speed, [date] as measureDate 
								                FROM ' + @tableName + '
								                WHERE STEP_CODE = dbo.fnGetStepCode(@measDate, {seconds})
									                and ([date] is not null and cast(convert(varchar(10), [date], 110) as datetime) = 
                                                            cast(convert(varchar(10), @measDate, 110) as datetime)))
		         begin
			        set @measDate = DATEADD(minute, (- @offset), @measDate);
		         end

		         SELECT
		                P.name AS NAME,
		                P.length AS LENGTH,
		                M.obs_speed AS OBS_SPEED,
		                M.obs_t_time AS OBS_T_TIME
		         FROM D_PATH P
		            LEFT JOIN
		                (SELECT ID_PATH, obs_t_time, obs_speed, [date] as measureDate 
                            FROM ' + @tableName + '
		                    WHERE STEP_CODE = dbo.fnGetStepCode(@measDate, {seconds})) AS M 
                                ON M.ID_PATH = P.ID_PATH 
                                AND M.ID_PATH = ' + @pathIdText + '
                                and (
                                        M.measureDate is not null and
                                        cast(convert(varchar(10), M.measureDate, 110) as datetime) = cast(convert(varchar(10), @measDate, 110) as datetime)
                                    )
		          WHERE P.ID_PATH = ' + @pathIdText + '

            END '

		EXEC (@sql);

		";
        // Zero rows when pathID matches no D_PATH entry. There is no try/catch here.
        return db.ExecuteQuery(DBQuery);
    }

    /// <summary>
    /// Works like GetDataForPath_Obs, but on the PRE day table. The period falls back on the table
    /// name's trailing number, and rows are further limited to the configured STEP_INDEX. It
    /// returns SPEED, T_TIME, FLOW and DENS instead of the observed pair.
    /// </summary>
    [WebMethod(Description = "Get PRE Data for Path")]
    public DataTable GetDataForPath_Pre(string pathID, DateTime whenDate)
    {
        WS_Configuration wsConfig = new WS_Configuration();
        int offsetDatetimeInSeconds = wsConfig.GetPathMeasureOffset();
        string tableName = wsConfig.GetPathMeasureTableName("PRE");
        string[] tableNameParts = tableName.Split('_');
        int minutes = 15;
        if (tableNameParts != null && tableNameParts.Length > 0)
            int.TryParse(tableNameParts.Last(), out minutes);

        int seconds = minutes * 60;

        DateTime measurementDateTime = RoundUpDateByCustomPeriod(whenDate, seconds);
        // The step index is spliced as a number into both the existence check and the join, so
        // both read the same forecast step.
        int stepIndex = wsConfig.GetPathMeasureStepIndex();

        DbManager db = new DbManager(m_strConnString);
        db.CommandType = System.Data.CommandType.Text;
        db.AddParameter("@pathID", pathID, SqlDbType.VarChar);

        // The existence check includes STEP_INDEX. When the shifted time is used, the join
        // therefore reads the same step index at the earlier step code.
        string DBQuery = $@"
		DECLARE @measDate datetime;
		SET @measDate = '{measurementDateTime.ToString("yyyy-MM-ddTHH:mm:00", CultureInfo.InvariantCulture)}';
		DECLARE @sql AS varchar(max)
		DECLARE @dbHist AS varchar(max)
		DECLARE @tableName AS varchar(max)
		DECLARE @tableNameTemplate AS varchar(max)
		DECLARE @pathIdText AS varchar(20)
		SET @pathIdText = CAST(CAST(@pathID AS bigint) AS varchar(20))
		SET @dbHist = DB_NAME() + '_HIS'
		SET @tableNameTemplate = @dbHist + '.dbo.DAY_YYYYMMDD_{tableName}'

		SET @dbHist = DB_NAME() + '_HIS.'
	    SET @tableName = REPLACE(@tableNameTemplate, 'YYYYMMDD', CONVERT(varchar(20), @measDate, 112))

        declare @dbName AS varchar(max);
		set @dbName =  DB_NAME() + '_HIS';

		SET @sql = '
		DECLARE @measDate datetime;
		SET @measDate = ''{measurementDateTime.ToString("yyyy-MM-ddTHH:mm:00", CultureInfo.InvariantCulture)}'';

        declare @offset int = {offsetDatetimeInSeconds};

        IF NOT EXISTS (SELECT * FROM [' + @dbName + '].sys.objects WHERE object_id = OBJECT_ID(N''' + @tableName + ''') AND type in (N''U''))
	        BEGIN

		        SELECT
		            P.name AS NAME,
		            P.length AS LENGTH,
		            NULL AS SPEED,
		            NULL AS T_TIME,
                    NULL AS FLOW,
                    NULL AS DENS
		        FROM D_PATH P		
		        WHERE P.ID_PATH = ' + @pathIdText + '

	        END
        ELSE
            BEGIN

                if not exists(SELECT ID_PATH, t_time, speed, [date] as measureDate 
								        FROM ' + @tableName + '
								        WHERE STEP_CODE = dbo.fnGetStepCode(@measDate, {seconds})
                                            and STEP_INDEX = {stepIndex}
									        and ([date] is not null and cast(convert(varchar(10), [date], 110) as datetime) = 
                                                    cast(convert(varchar(10), @measDate, 110) as datetime)))
		        begin
			        set @measDate = DATEADD(minute, (- @offset), @measDate);
		        end

		        SELECT
		            P.name AS NAME,
		            P.length AS LENGTH,
		            M.speed AS SPEED,
		            M.t_time AS T_TIME,
                    M.flow AS FLOW,
                    M.dens AS DENS
		        FROM D_PATH P
		        LEFT JOIN
		            (SELECT ID_PATH, t_time, speed, flow, dens, [date] as measureDate 
                        FROM ' + @tableName + '
		                WHERE STEP_CODE = dbo.fnGetStepCode(@measDate, {seconds}) and STEP_INDEX = {stepIndex}
                    ) AS M 
                        ON M.ID_PATH = P.ID_PATH 
                        AND M.ID_PATH = ' + @pathIdText + '
                        and (
                                M.measureDate is not null and
                                cast(convert(varchar(10), M.measureDate, 110) as datetime) = cast(convert(varchar(10), @measDate, 110) as datetime)
                            )
		        WHERE P.ID_PATH = ' + @pathIdText + '

            END '

		EXEC (@sql);";

        // As in GetDataForPath_Obs, an unknown path gives an empty table and errors are not
        // caught.
        return db.ExecuteQuery(DBQuery);
    }

    #endregion
}

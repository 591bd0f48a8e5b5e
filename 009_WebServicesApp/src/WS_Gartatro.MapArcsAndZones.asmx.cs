/*
 * Web service methods that query SQL Server spatial tables for a map view: two paged arc lists
 * (one chosen by a polygon, one by a text match), a count of arcs inside a rectangle, and a paged
 * zone list inside a rectangle. Each method builds one T-SQL batch as a string, runs it through a
 * new DbManager on m_strConnString, and returns the resulting DataTable, or null if the call
 * throws. The arc lists put matching ids in #tableArcs and #tableArcFicts. They then copy sorted
 * detail rows into @tableArcs, whose identity rowID numbers them in ORDER BY order, and return one
 * page of that table with the total row count. The count and zone methods build a rectangle
 * polygon from two corners and can add an OR of LIKE tests over columns the caller names.
 */
using System;
using System.Web.Services;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
    public partial class WS_Gartatro : System.Web.Services.WebService
    {
        /// <summary>The columns of the arcs that the arc lists filter and sort on.</summary>
        private static readonly string[] ArcsColumns = { "ID_ARC", "Description", "length", "NodeA", "NodeB", "startx", "starty", "endx", "endy", "x", "y", "the_geom", "the_node_geom", "the_zone_geom", "ArcType", "id_arc_vendor", "Distance", "funcRoundClass" };

        /// <summary>
        /// Arc List
        /// </summary>
        [WebMethod(Description = "Paged Arcs List")]
        public DataTable GetMapAreaArcsByBounds(int pageNum, int rowsPerPage, int startRowNumber, string coords, string[] sFilters, string[] sSorters, string arcType)
        {
            DbManager db = new DbManager(m_strConnString);
            // The whole batch, with its temp tables, table variable and final page selection, goes
            // to db.ExecuteQuery as a single text command; this same db is later handed to
            // GetParameterizedSql for the WHERE and ORDER BY parts.
            db.CommandType = CommandType.Text;

            System.Threading.Thread thread = System.Threading.Thread.CurrentThread;
            System.Globalization.CultureInfo culture = thread.CurrentCulture; 
            culture = (System.Globalization.CultureInfo)culture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";

            // sFilters and sSorters are joined exactly as they are joined in the query below and
            // passed to CheckSqlFragment before any SQL is built; a null array makes string.Join
            // throw here, outside the try, so the caller gets the exception and not a null table.
            CheckSqlFragment(string.Join(" AND ", sFilters));
            CheckSqlFragment(string.Join(", ", sSorters));
            // The batch first drops any leftover #tableArcs and #tableArcFicts so that SELECT INTO
            // can create them again. coords is a comma-separated ring of 'x y' pairs, for example
            // '9 45, 10 45, 10 46, 9 45', with single quotes doubled before it is spliced in;
            // MakeValid repairs a ring that crosses itself. @center is the polygon's centroid as a
            // geography point. Each arc's Distance is the STDistance from @center to the midpoint
            // of the arc's start and end points, which is in meters for SRID 4326.
            string sqlString = @"
            
			IF OBJECT_ID('tempdb..#tableArcs') IS NOT NULL
                DROP TABLE #tableArcs


			IF OBJECT_ID('tempdb..#tableArcFicts') IS NOT NULL
                DROP TABLE #tableArcFicts
            
            DECLARE @h geometry; 
			DECLARE @coords as VARCHAR(MAX);

			
			SET @coords = '" + coords.ToString().Replace("'", "''") + @"';


			SET @h = geometry::STGeomFromText('POLYGON((' + @coords + '))', 4326).MakeValid()
			DECLARE @center geography = geography::STPointFromText(@h.STCentroid().STAsText(), 4326);

            " + (arcType.Contains("normal")? @"

			SELECT 
	            A.id_arc,
                A.PUT_Class
				INTO #tableArcs
            FROM S_ARC A
            LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (N.id_arc = A.id_arc)
			WHERE (disabled = 0) AND (the_geom_native.STIntersects(@h) = 1)
            
            " : "")
				+ (arcType.Contains("fictitious")? @"
			SELECT 
	            A.id_arc,
                A.PUT_Class
				INTO #tableArcFicts
            FROM S_ARC_FICTITIOUS A
            LEFT JOIN S_ZONE SZ 
					ON SZ.ID_ZONE = A.NA 
					OR SZ.ID_ZONE = A.NB
			WHERE (A.the_geom_native.STIntersects(@h) = 1)
            
            " : "")
            + @"
            

            DECLARE @tableArcs AS TABLE (
	            rowID INT IDENTITY(1,1),
	            id_arc int not null,
	            description NVARCHAR(MAX) null,
	            length REAL null,
				NodeA int null,
				NodeB int null,
	            startx float not null,
	            starty float not null,
	            endx float not null,
	            endy float not null,
	            x float not null,
	            y float not null,
                the_geom VARCHAR(MAX) null,
				the_node_geom VARCHAR(MAX) null,
				the_zone_geom VARCHAR(MAX) null,
				ArcType REAL null,
				id_arc_vendor VARCHAR(MAX) null,
				distance VARCHAR(MAX) null,
				funcRoundClass int not null
            )
            
            " + (!string.IsNullOrEmpty(arcType)? @"
            INSERT INTO @tableArcs (
	            id_arc, description, length, NodeA, NodeB, startx, starty, endx, endy, x, y, the_geom, the_node_geom, the_zone_geom, ArcType, id_arc_vendor, Distance, funcRoundClass
            )
			SELECT	
				*
			FROM (
                " + (arcType.Contains("normal")?  @"
				SELECT	--archi
					A.ID_ARC,
					N.road_name AS Description,
					A.length,
					sn_a.ID_NODE AS NodeA,
					sn_b.ID_NODE AS NodeB,
					ST.X(ST.StartPoint(A.the_geom)) AS startx,	
					ST.Y(ST.StartPoint(A.the_geom)) AS starty,	
					ST.X(ST.EndPoint(A.the_geom)) AS endx,	
					ST.Y(ST.EndPoint(A.the_geom)) AS endy,
					(A.the_geom_Envelope_MinX + A.the_geom_Envelope_MaxX)/2 AS x,
					(A.the_geom_Envelope_MinY + A.the_geom_Envelope_MaxY)/2 AS y,
					ST.AsText(A.the_geom) AS the_geom,
					NULL AS the_node_geom,
					NULL AS the_zone_geom,
					CASE 
						WHEN detector > 0 THEN 2
						ELSE 1
					END AS ArcType,
					A.id_arc_vendor,
					ZZ.Distance,
                    TA.PUT_Class AS funcRoundClass
				FROM S_ARC A
						INNER JOIN #tableArcs TA ON TA.ID_ARC = A.ID_ARC
                        left join S_NODE sn_a on sn_a.ID_NODE = A.NA
						left join S_NODE sn_b on sn_b.ID_NODE = A.NB
						LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (N.id_arc = A.id_arc)
						LEFT JOIN (
							SELECT 
								ID_ARC,
								@center.STDistance(geography::STPointFromText('POINT(' + CAST((ST.X(ST.StartPoint(the_geom)) + ST.X(ST.EndPoint(the_geom)))/2 AS VARCHAR(MAX)) + ' ' + CAST((ST.Y(ST.StartPoint(the_geom)) + ST.Y(ST.EndPoint(the_geom)))/2 AS VARCHAR(MAX)) + ')', 4326)) AS Distance
 
							FROM S_ARC
							WHERE 
								ID_ARC IN (SELECT ID_ARC FROM #tableArcs)
						) ZZ ON ZZ.ID_ARC = A.ID_ARC
                " : "")
                + @"
                " + (arcType.Contains("fictitious") && arcType.Contains("normal")? "UNION ALL" : "")
                + @"
                " + (arcType.Contains("fictitious")? @"
				SELECT	--archi connettori
					SAF.ID_ARC,
					SZ.zone_name AS Description,
					ROUND(geography::STPointFromText('POINT(' + CAST(ST.X(ST.StartPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ' ' + CAST(ST.Y(ST.StartPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ')', 4326).STDistance(geography::STPointFromText('POINT(' + CAST(ST.X(ST.EndPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ' ' + CAST(ST.Y(ST.EndPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ')', 4326)), 0)
					AS length,
					SAF.NA AS NodeA,
					SAF.NB AS NodeB,
					ST.X(ST.StartPoint(SAF.the_geom)) AS startx, 
					ST.Y(ST.StartPoint(SAF.the_geom)) AS starty,
					ST.X(ST.EndPoint(SAF.the_geom)) AS endx,
					ST.Y(ST.EndPoint(SAF.the_geom)) AS endy,
					(ST.X(ST.StartPoint(SAF.the_geom)) + ST.X(ST.EndPoint(SAF.the_geom)))/2 AS x,
					(ST.Y(ST.StartPoint(SAF.the_geom)) + ST.Y(ST.EndPoint(SAF.the_geom)))/2 AS y,
					ST.AsText(SAF.the_geom) AS the_geom,
					ST.AsText(SN.the_geom) AS the_node_geom,
					ST.AsText(SZ.the_geom) AS the_zone_geom,
					3 AS ArcType,
					NULL AS id_arc_vendor,
					ZZ.Distance,
                    TA.PUT_Class AS funcRoundClass
				FROM S_ARC_FICTITIOUS SAF
				INNER JOIN #tableArcFicts TA ON TA.ID_ARC = SAF.ID_ARC
				LEFT JOIN (
							SELECT 
								ID_ARC,
								@center.STDistance(geography::STPointFromText('POINT(' + CAST((ST.X(ST.StartPoint(the_geom)) + ST.X(ST.EndPoint(the_geom)))/2 AS VARCHAR(MAX)) + ' ' + CAST((ST.Y(ST.StartPoint(the_geom)) + ST.Y(ST.EndPoint(the_geom)))/2 AS VARCHAR(MAX)) + ')', 4326)) AS Distance
							FROM S_ARC_FICTITIOUS
							WHERE 
								ID_ARC IN (SELECT ID_ARC FROM #tableArcFicts)
						) ZZ ON ZZ.ID_ARC = SAF.ID_ARC
				LEFT JOIN S_NODE SN 
					ON SN.ID_NODE = SAF.NA 
					OR SN.ID_NODE = SAF.NB
				LEFT JOIN S_ZONE SZ 
					ON SZ.ID_ZONE = SAF.NA 
					OR SZ.ID_ZONE = SAF.NB
				WHERE SN.disabled = 0	
                " : "")
                + @"
			) arcs
            " + (sFilters.Length > 0? " WHERE " + GetParameterizedSql(db, "@filter", string.Join(" AND ", sFilters), ArcsColumns) : "") + @"
			ORDER BY " + GetParameterizedSql(db, "@sorter", string.Join(", ", sSorters), ArcsColumns) + @"

            " : "")
            + @"

			DECLARE @TotalCount AS INT
			SET @TotalCount = (SELECT COUNT(ID_ARC) FROM @tableArcs)

            SELECT id_arc, description, length, NodeA, NodeB, startx, starty, endx, endy, x, y, the_geom, the_node_geom, the_zone_geom, ArcType, id_arc_vendor, Distance, funcRoundClass, @TotalCount AS TotalCount
            FROM @tableArcs
            WHERE rowID > " + startRowNumber.ToString() + @"
	            AND rowID <= " + (rowsPerPage * pageNum).ToString() + @"
        ";
            
            // arcType is matched by substring: 'normal' adds enabled S_ARC rows, 'fictitious' adds
            // S_ARC_FICTITIOUS rows, and a value holding both puts UNION ALL between them. A null
            // arcType throws while the string is built. Normal arcs get ArcType 2 when detector is
            // above 0 and 1 otherwise, with x and y at the centre of the stored envelope.
            // Fictitious arcs get ArcType 3, and their length is the geography distance between
            // the two endpoints rounded to whole units. Because S_NODE and S_ZONE are joined on
            // either endpoint, one fictitious arc can give one row for each matching node and
            // zone.
            DataTable table = null;

            try
            {
                // The final SELECT keeps rows with rowID > startRowNumber and rowID <= rowsPerPage
                // * pageNum. For example, pageNum 3, rowsPerPage 20 and startRowNumber 40 give
                // rows 41 to 60. TotalCount repeats the full size of @tableArcs on every row, and
                // an empty arcType leaves @tableArcs empty, so no rows come back.
                table = db.ExecuteQuery(sqlString);
            }
            catch
            {
                // Every failure ends here as a null return. That includes a non-empty arcType
                // naming neither kind, which leaves an empty subquery in the INSERT and so fails
                // in SQL.
                table = null;
            }
            return table;
        }

        /// <summary>
        /// Filtered Arc List
        /// </summary>
        [WebMethod(Description = "Paged Arcs List")]
        public DataTable GetFilteredMapArcs(int pageNum, int rowsPerPage, int startRowNumber, string filterTxt, string[] sFilters, string[] sSorters, string arcType)
        {
            // Arcs are chosen by text here instead of by area, and there is no @center, so no
            // distance is worked out; the batch shape and the paging are the same as in
            // GetMapAreaArcsByBounds.
            DbManager db = new DbManager(m_strConnString);
            db.CommandType = CommandType.Text;

            System.Threading.Thread thread = System.Threading.Thread.CurrentThread;
            System.Globalization.CultureInfo culture = thread.CurrentCulture; 
            culture = (System.Globalization.CultureInfo)culture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";

            // A null or empty filterTxt returns null before any database work is done, so this
            // method never lists every arc.
            if(string.IsNullOrEmpty(filterTxt))
            {
                return null;
            }
            // The same CheckSqlFragment step as in the area list, again outside the try, so null
            // arrays surface as exceptions.
            CheckSqlFragment(string.Join(" AND ", sFilters));
            CheckSqlFragment(string.Join(", ", sSorters));

            // filterTxt has its quotes doubled and is assigned to a varchar(100), so any text past
            // 100 characters is cut off. Normal arcs match when the id or the first 50 characters
            // of road_name contain the text; fictitious arcs match on the id only. For example,
            // '12' matches arc 1123 and any road name holding 12. Distance is missing from the
            // INSERT column list, so that column comes back null, and the ZZ subqueries carry only
            // ID_ARC.
            string sqlString = @"
            
			IF OBJECT_ID('tempdb..#tableArcs') IS NOT NULL
                DROP TABLE #tableArcs


			IF OBJECT_ID('tempdb..#tableArcFicts') IS NOT NULL
                DROP TABLE #tableArcFicts
            
           DECLARE @filterTxt AS varchar(100);
           SET @filterTxt = '" + filterTxt.Replace("'", "''") + @"';
            

            " + (arcType.Contains("normal") ? @"

			SELECT 
	            A.id_arc,
                A.PUT_Class
				INTO #tableArcs
            FROM S_ARC A
            LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (N.id_arc = A.id_arc)
			WHERE (disabled = 0) AND (CAST(A.id_arc AS varchar(50)) LIKE '%' + @filterTxt + '%' or CAST(N.road_name AS varchar(50)) LIKE '%' + @filterTxt + '%');
            
            " : "")
                + (arcType.Contains("fictitious") ? @"
			SELECT 
	            A.id_arc,
                A.PUT_Class
				INTO #tableArcFicts
            FROM S_ARC_FICTITIOUS A
            LEFT JOIN S_ZONE SZ 
					ON SZ.ID_ZONE = A.NA 
					OR SZ.ID_ZONE = A.NB
			WHERE (disabled = 0) AND CAST(A.id_arc AS varchar(50)) LIKE '%' + @filterTxt + '%';
            
            " : "")
            + @"
            

            DECLARE @tableArcs AS TABLE (
	            rowID INT IDENTITY(1,1),
	            id_arc int not null,
	            description NVARCHAR(MAX) null,
	            length REAL null,
				NodeA int null,
				NodeB int null,
	            startx float not null,
	            starty float not null,
	            endx float not null,
	            endy float not null,
	            x float not null,
	            y float not null,
                the_geom VARCHAR(MAX) null,
				the_node_geom VARCHAR(MAX) null,
				the_zone_geom VARCHAR(MAX) null,
				ArcType REAL null,
				id_arc_vendor VARCHAR(MAX) null,
				distance float null,
				funcRoundClass int not null
            )
            
            " + (!string.IsNullOrEmpty(arcType) ? @"
            INSERT INTO @tableArcs (
	            id_arc, description, length, NodeA, NodeB, startx, starty, endx, endy, x, y, the_geom, the_node_geom, the_zone_geom, ArcType, id_arc_vendor, funcRoundClass
            )
			SELECT	
				*
			FROM (
                " + (arcType.Contains("normal") ? @"
				SELECT	--archi
					A.ID_ARC,
					N.road_name AS Description,
					A.length,
					sn_a.ID_NODE AS NodeA,
					sn_b.ID_NODE AS NodeB,
					ST.X(ST.StartPoint(A.the_geom)) AS startx,	
					ST.Y(ST.StartPoint(A.the_geom)) AS starty,	
					ST.X(ST.EndPoint(A.the_geom)) AS endx,	
					ST.Y(ST.EndPoint(A.the_geom)) AS endy,
					(A.the_geom_Envelope_MinX + A.the_geom_Envelope_MaxX)/2 AS x,
					(A.the_geom_Envelope_MinY + A.the_geom_Envelope_MaxY)/2 AS y,
					ST.AsText(A.the_geom) AS the_geom,
					NULL AS the_node_geom,
					NULL AS the_zone_geom,
					CASE 
						WHEN detector > 0 THEN 2
						ELSE 1
					END AS ArcType,
					A.id_arc_vendor,
                    TA.PUT_Class AS funcRoundClass
				FROM S_ARC A
						INNER JOIN #tableArcs TA ON TA.ID_ARC = A.ID_ARC
                        left join S_NODE sn_a on sn_a.ID_NODE = A.NA
						left join S_NODE sn_b on sn_b.ID_NODE = A.NB
						LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (N.id_arc = A.id_arc)
						LEFT JOIN (
							SELECT 
								ID_ARC
							FROM S_ARC
							WHERE 
								ID_ARC IN (SELECT ID_ARC FROM #tableArcs)
						) ZZ ON ZZ.ID_ARC = A.ID_ARC
                " : "")
                + @"
                " + (arcType.Contains("fictitious") && arcType.Contains("normal")? "UNION ALL" : "")
                + @"
                " + (arcType.Contains("fictitious") ? @"
				SELECT	--archi connettori
					SAF.ID_ARC,
					SZ.zone_name AS Description,
					ROUND(geography::STPointFromText('POINT(' + CAST(ST.X(ST.StartPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ' ' + CAST(ST.Y(ST.StartPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ')', 4326).STDistance(geography::STPointFromText('POINT(' + CAST(ST.X(ST.EndPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ' ' + CAST(ST.Y(ST.EndPoint(SAF.the_geom)) AS VARCHAR(MAX)) + ')', 4326)), 0)
					AS length,
					SAF.NA AS NodeA,
					SAF.NB AS NodeB,
					ST.X(ST.StartPoint(SAF.the_geom)) AS startx, 
					ST.Y(ST.StartPoint(SAF.the_geom)) AS starty,
					ST.X(ST.EndPoint(SAF.the_geom)) AS endx,
					ST.Y(ST.EndPoint(SAF.the_geom)) AS endy,
					(ST.X(ST.StartPoint(SAF.the_geom)) + ST.X(ST.EndPoint(SAF.the_geom)))/2 AS x,
					(ST.Y(ST.StartPoint(SAF.the_geom)) + ST.Y(ST.EndPoint(SAF.the_geom)))/2 AS y,
					ST.AsText(SAF.the_geom) AS the_geom,
					ST.AsText(SN.the_geom) AS the_node_geom,
					ST.AsText(SZ.the_geom) AS the_zone_geom,
					3 AS ArcType,
					NULL AS id_arc_vendor,
                    TA.PUT_Class AS funcRoundClass
				FROM S_ARC_FICTITIOUS SAF
				INNER JOIN #tableArcFicts TA ON TA.ID_ARC = SAF.ID_ARC
				LEFT JOIN (
							SELECT 
								ID_ARC
							FROM S_ARC_FICTITIOUS
							WHERE 
								ID_ARC IN (SELECT ID_ARC FROM #tableArcFicts)
						) ZZ ON ZZ.ID_ARC = SAF.ID_ARC
				LEFT JOIN S_NODE SN 
					ON SN.ID_NODE = SAF.NA 
					OR SN.ID_NODE = SAF.NB
				LEFT JOIN S_ZONE SZ 
					ON SZ.ID_ZONE = SAF.NA 
					OR SZ.ID_ZONE = SAF.NB
				WHERE SN.disabled = 0	
                " : "") 
                + @"
			) arcs
            " + (sFilters.Length > 0? " WHERE " + GetParameterizedSql(db, "@filter", string.Join(" AND ", sFilters), ArcsColumns) : "") + @"
			ORDER BY " + GetParameterizedSql(db, "@sorter", string.Join(", ", sSorters), ArcsColumns) + @"

            " : "")
            + @"

			DECLARE @TotalCount AS INT
			SET @TotalCount = (SELECT COUNT(ID_ARC) FROM @tableArcs)

            SELECT id_arc, description, length, NodeA, NodeB, startx, starty, endx, endy, x, y, the_geom, the_node_geom, the_zone_geom, ArcType, id_arc_vendor, Distance, funcRoundClass, @TotalCount AS TotalCount
            FROM @tableArcs
            WHERE rowID > " + startRowNumber.ToString() + @"
	            AND rowID <= " + (rowsPerPage * pageNum).ToString() + @"
        ";
            
            DataTable table = null;

            try
            {
                // The page window, the TotalCount and the handling of an empty arcType all behave
                // as in the area list.
                table = db.ExecuteQuery(sqlString);
            }
            catch
            {
                // Any exception, including the empty-subquery case for an arcType naming neither
                // kind, becomes a null return.
                table = null;
            }
            return table;
        }

        /// <summary>
        /// Total arc count
        /// </summary>
        [WebMethod(Description = "Arcs List total count")]
        public DataTable GetMapArcsByBoundsCount(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter)
        {
            // Counts enabled S_ARC rows whose native geometry intersects the rectangle with
            // corners (x1, y1) and (x2, y2), with no paging; the result has one row with a single
            // TotalCount column.
            DbManager db = new DbManager(m_strConnString);
            db.CommandType = CommandType.Text;

            string filterRoadName = string.Empty;

            // When roadNameFilter is not empty, each entry of fieldsToFilter, with id_arc
            // rewritten to A.id_arc, goes through QuoteColumnName and becomes one LIKE test, and
            // the tests are joined with OR into one AND group. For example, fields {road_name,
            // id_arc} and filter 12 give AND ( road_name LIKE '%12%' OR A.id_arc LIKE '%12%' )
            // with the names in their QuoteColumnName form. fieldsToFilter must not be null here,
            // and an empty array leaves AND ( ), which fails in SQL and gives null.
            if(!string.IsNullOrEmpty(roadNameFilter))
            {
                string[] compiledFields = new string[fieldsToFilter.Length];

                for (int i = 0; i < fieldsToFilter.Length; i++)
                {
                    // Single quotes in the filter are doubled so the value stays inside the LIKE
                    // literal; any % or _ it contains still acts as a wildcard.
                    compiledFields[i] = " " + QuoteColumnName(fieldsToFilter[i].Replace("id_arc", "A.id_arc")) + " LIKE '%" + roadNameFilter.Replace("'", "''") + "%' ";
                }

                string sCompiledFields = string.Join(" OR ", compiledFields);
                filterRoadName = " AND ( " + sCompiledFields + " ) ";
            }

            // The cloned culture writes '.' as the decimal separator, so each float becomes a
            // valid SQL literal whatever the thread culture is. Under a comma culture, 45.5f would
            // otherwise print as 45,5 and split into two values.
            System.Threading.Thread thread = System.Threading.Thread.CurrentThread;
            System.Globalization.CultureInfo culture = thread.CurrentCulture; 
            culture = (System.Globalization.CultureInfo)culture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";


            // The ring runs (x1,y1), (x2,y1), (x2,y2), (x1,y2) and back to (x1,y1), so it closes
            // on its first point as WKT requires. The text filter is appended after the intersect
            // test, so its columns are read from S_ARC A.
            string sqlString = @"

            DECLARE @h geometry; 
			DECLARE @x1 AS float;
			SET @x1 = " + x1.ToString(culture) + @";
			DECLARE @y1 AS float;
			SET @y1 = " + y1.ToString(culture) + @";
			DECLARE @x2 AS float;
			SET @x2 = " + x2.ToString(culture) + @";
			DECLARE @y2 AS float;
			SET @y2 = " + y2.ToString(culture) + @";
			DECLARE @sAreaDefinition AS VARCHAR(MAX);
			SET @sAreaDefinition = 'POLYGON((' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + '))';
			SET @h = geometry::STGeomFromText(@sAreaDefinition, 4326); 

            SELECT 
		        COUNT(ID_ARC) AS TotalCount
            FROM S_ARC A
            WHERE (disabled = 0) 
            AND (the_geom_native.STIntersects(@h) = 1)
        " + filterRoadName;
            
            DataTable table = null;

            try
            {
                table = db.ExecuteQuery(sqlString);
            }
            catch
            {
                // Errors, for example a name in fieldsToFilter that S_ARC does not have, are
                // turned into a null return.
                table = null;
            }
            return table;
        }

        /// <summary>
        /// Lists one page of S_ZONE rows whose coord_X and coord_Y fall inside the rectangle,
        /// sorted by a column the caller chooses.
        /// </summary>
        [WebMethod(Description = "Zones List")]
        public DataTable GetMapZonesByBounds(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string sorter, string sortDirection)
        {
            DbManager db = new DbManager(m_strConnString);
            db.CommandType = CommandType.Text;

            string filterRoadName = string.Empty;

            // The optional text filter is built exactly as in GetMapArcsByBoundsCount and is
            // appended after the rectangle test of the zone query.
            if (!string.IsNullOrEmpty(roadNameFilter))
            {
                string[] compiledFields = new string[fieldsToFilter.Length];

                for (int i = 0; i < fieldsToFilter.Length; i++)
                {
                    compiledFields[i] = " " + QuoteColumnName(fieldsToFilter[i].Replace("id_arc", "A.id_arc")) + " LIKE '%" + roadNameFilter.Replace("'", "''") + "%' ";
                }

                string sCompiledFields = string.Join(" OR ", compiledFields);
                filterRoadName = " AND ( " + sCompiledFields + " ) ";
            }

            // sorter is spliced into ORDER BY as it stands. Anything that is not a plain or dotted
            // identifier (letters, digits, underscores and dots, not starting with a digit or dot)
            // is therefore replaced by road_name. sortDirection is reduced below to DESC for a
            // case-insensitive match and to ASC for any other value, null included.
            if (string.IsNullOrEmpty(sorter) || !System.Text.RegularExpressions.Regex.IsMatch(sorter, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                sorter = "road_name";
            }

            System.Threading.Thread thread = System.Threading.Thread.CurrentThread;
            System.Globalization.CultureInfo culture = thread.CurrentCulture;
            culture = (System.Globalization.CultureInfo)culture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";

            // Zones are chosen with BETWEEN on the stored coordinates, so x1 must not exceed x2
            // and y1 must not exceed y2; with x1 = 10 and x2 = 9, no zone matches. The sorted rows
            // go into @tableZones, whose identity rowID follows the ORDER BY, and the page is cut
            // with the same rowID window as the arc lists, without a total count.
            string sqlString = @"
 
            DECLARE @h geometry; 
			DECLARE @x1 AS float;
			SET @x1 = " + x1.ToString(culture) + @";
			DECLARE @y1 AS float;
			SET @y1 = " + y1.ToString(culture) + @";
			DECLARE @x2 AS float;
			SET @x2 = " + x2.ToString(culture) + @";
			DECLARE @y2 AS float;
			SET @y2 = " + y2.ToString(culture) + @";
			DECLARE @sAreaDefinition AS VARCHAR(MAX);
			SET @sAreaDefinition = 'POLYGON((' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + '))';
			SET @h = geometry::STGeomFromText(@sAreaDefinition, 4326); 

			DECLARE @center_x AS float;
			DECLARE @center_y AS float;
			SET @center_x = (@x1 + @x2) / 2;
			SET @center_y = (@y1 + @y2) / 2;
			DECLARE @center geography = 'POINT(' + CAST(@center_x AS VARCHAR(MAX)) + ' ' + CAST(@center_y AS VARCHAR(MAX)) + ')'


			DECLARE @tableZones AS TABLE (
	            rowID INT IDENTITY(1,1),
	            ID_ZONE int not null,
	            zone_name NVARCHAR(MAX) null,
	            x float not null,
	            y float not null
            )

            INSERT INTO @tableZones (
	            ID_ZONE, zone_name, x, y
            )
			SELECT 
	            Z.ID_ZONE,
				Z.zone_name,
				Z.coord_X AS x,
				Z.coord_Y AS y
            FROM S_ZONE Z
			LEFT JOIN (
						SELECT 
							T.ID_ZONE,
							@center.STDistance(geography::STPointFromText('POINT(' + CAST(T.coord_X AS VARCHAR(MAX)) + ' ' + CAST(T.coord_Y AS VARCHAR(MAX)) + ')', 4326)) AS Distance
						FROM S_ZONE T
						WHERE T.coord_X BETWEEN @x1 AND @x2
							AND T.coord_Y BETWEEN @y1 AND @y2
					) ZZ ON ZZ.ID_ZONE = Z.ID_ZONE
			WHERE Z.coord_X BETWEEN @x1 AND @x2
				AND Z.coord_Y BETWEEN @y1 AND @y2
                " + filterRoadName + @"
			ORDER BY " + sorter + " " + (string.Equals(sortDirection, "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC") + @"

			SELECT ID_ZONE, zone_name, x, y
            FROM @tableZones
            WHERE rowID > " + startRowNumber.ToString() + @"
	            AND rowID <= " + (rowsPerPage * pageNum).ToString() + @"
            
        ";

            DataTable table = null;

            try
            {
                // The DataTable holds only ID_ZONE, zone_name, x and y for the requested page.
                table = db.ExecuteQuery(sqlString);
            }
            catch
            {
                // Any exception, for example from a sorter naming a column the query lacks, gives
                // null.
                table = null;
            }
            return table;
        }
    }

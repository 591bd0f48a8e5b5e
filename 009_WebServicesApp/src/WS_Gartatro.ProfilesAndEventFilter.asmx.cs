/*
 * Exposes web methods that build T-SQL batches as text and run them through DbManager: counting
 * map arcs inside a rectangle, reading a scenario's selected points of control, reading and
 * assigning day-type profiles, regenerating a scenario's step codes, and reading event-filter
 * settings from SystemParameters. Caller values are written straight into the SQL text. String
 * inputs have single quotes doubled, and floats are written with a dot decimal separator. Only
 * GetHistoricalEvents binds a real parameter. Some methods catch query failures and return null.
 * The settings readers fall back to fixed defaults when the parameter row is missing or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Services;
using System.Globalization;
using System.Threading;
using System.Security.Cryptography;
using System.Xml.XPath;
using Tdo;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ServiceModel;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlTypes;

	public partial class WS_Gartatro : System.Web.Services.WebService
	{
		#region Map Viewer

		#region Map Links
		/// <summary>
		/// Counts enabled arcs whose native geometry intersects the rectangle with corners (x1,y1)
		/// and (x2,y2), optionally narrowed by a text match. The result is a one-row table with a
		/// TotalCount column, or null if the query throws. COUNT runs over rows of the LEFT JOIN
		/// with the names table, so an arc with several name rows adds one per row.
		/// </summary>
		[WebMethod(Description = "Arcs List total count")]
		public DataTable GetMapArcMeasuresByBoundsCount(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string mapDate, string context, string dayType)
		{
			DbManager db = new DbManager(m_strConnString);

			db.CommandType = CommandType.Text;

			string filterExpression = string.Empty;
			// Each entry of fieldsToFilter becomes one LIKE term, and the terms are ORed together.
			// "id_arc" is rewritten to "A.id_arc" because both S_ARC and the names table have that
			// column. For example, fields {"road_name","id_arc"} with filter "O'Brien" give "
			// [road_name] LIKE '%O''Brien%' OR [A].[id_arc] LIKE '%O''Brien%' ".
			if (!string.IsNullOrEmpty(roadNameFilter))
			{
				string escapedRoadNameFilter = roadNameFilter.Replace("'", "''");
				string[] filters = new string[fieldsToFilter.Length];
				for (int filterIndex = 0; filterIndex < fieldsToFilter.Length; filterIndex++)
					filters[filterIndex] = " " + QuoteColumnName(fieldsToFilter[filterIndex].Replace("id_arc", "A.id_arc")) + " LIKE '%" + escapedRoadNameFilter + "%' ";
				string filterString = string.Join(" OR ", filters);
				filterExpression = " AND ( " + filterString + " ) ";
			}

			// The thread culture is cloned and only its decimal separator is changed. This makes
			// 12.5 print as "12.5" rather than "12,5" under cultures such as Italian, which would
			// otherwise break the SET literals below.
			CultureInfo dotDecimalSeparatorProvider = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			dotDecimalSeparatorProvider.NumberFormat.NumberDecimalSeparator = ".";

			// 300 / 60 gives 5, so the step number is the minute of the day modulo 5. For example,
			// 08:07 gives (7 + 480) % 5 = 2. DateTime.Parse runs outside the try block, so an
			// unparsable mapDate throws to the caller instead of returning null.
			int microSimulationStepCode = 300;
			// parsing date
			DateTime mapDateParsed = DateTime.Parse(mapDate, CultureInfo.InvariantCulture);
			// calculate step code
			int microSimulationStepCodeNumber = (mapDateParsed.Minute + mapDateParsed.Hour * 60) % (microSimulationStepCode / 60);

			// Quotes are doubled because the value is embedded inside '...' in the SET @date
			// statement.
			string mapDateValue = mapDate.Replace("'", "''");

			// The rectangle is built as WKT with five points, the first repeated last to close the
			// ring, and SRID 4326. The geometry is compared with STIntersects, so arcs only
			// touching or crossing the edge are counted. Only the final SELECT produces the
			// returned result set.
			string sqlQuery = $@"

            IF OBJECT_ID('tempdb..#tableArcs') IS NOT NULL
                DROP TABLE #tableArcs

            DECLARE @date as smalldatetime 
			SET @date = '{mapDateValue}'

            DECLARE @h geometry; 
			DECLARE @x1 AS float;
            SET @x1 = {x1.ToString(dotDecimalSeparatorProvider)};
			DECLARE @y1 AS float;
			SET @y1 = {y1.ToString(dotDecimalSeparatorProvider)};
			DECLARE @x2 AS float;
			SET @x2 = {x2.ToString(dotDecimalSeparatorProvider)};
			DECLARE @y2 AS float;
			SET @y2 = {y2.ToString(dotDecimalSeparatorProvider)};
			DECLARE @sAreaDefinition AS VARCHAR(MAX);
			SET @sAreaDefinition = 'POLYGON((' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + ', ' + CAST(@x2 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y2 AS VARCHAR(MAX)) + ', ' + CAST(@x1 AS VARCHAR(MAX)) + ' ' + CAST(@y1 AS VARCHAR(MAX)) + '))';
			SET @h = geometry::STGeomFromText(@sAreaDefinition, 4326); 
			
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
			
            SELECT 
	            COUNT(A.ID_ARC) AS TotalCount
            FROM S_ARC A
                    LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (N.id_arc = A.id_arc)
            WHERE (disabled = 0)
            AND (the_geom_native.STIntersects(@h) = 1)
            {filterExpression}

        ";

			DataTable table = null;
			// Any failure, whether connection, SQL syntax or a bad filter field name, is
			// swallowed, so callers must treat null as "no count".
			try
			{
				table = db.ExecuteQuery(sqlQuery);
			}
			catch
			{
				table = null;
			}
			return table;
		}
		#endregion
		#endregion

		#region Traffic Scenarios
		#region Get
		/// <summary>
		/// Returns the selected checkpoints of one scenario with their road name ('' when none) and
		/// the arc geometry as WKT. A constant Selected = 1 is added to each row.
		/// </summary>
		[WebMethod(Description = "TrafficScenarios - Get Selected Points Of Control")]
		public DataTable TSGetSelectedPOCs(int scenarioID, int stepcodeID)
		{
			DbManager db = new DbManager(m_strConnString);
			db.CommandType = CommandType.Text;

			string subquery = string.Empty;
			// A stepcodeID of 1440 means no step filter, so checkpoints of every step code come
			// back. This matches TSGenerateStepCodeForPOC, where 1440 expands into the 24 codes 0,
			// 60, ..., 1380.
			if (stepcodeID != 1440)
			{
				subquery = string.Format("AND C.STEP_CODE = {0}", stepcodeID);
			}

			// The INNER JOIN to S_ARC drops checkpoints whose arc no longer exists. The integers
			// are formatted directly, so no escaping is needed. There is no try/catch here, so
			// query errors reach the caller.
			string sqlQuery = string.Format(@"
		SELECT
		D.*,
		ST.AsText(A.the_geom) AS the_geom
		FROM
		(
		SELECT
		C.id,
		C.IdArc,
		1 AS Selected,
		C.PValue,
		C.SimulatedMean,
		ISNULL(AN.road_name, '') AS road_name,
		C.RealMean,
		C.MeasureType
		FROM
		S_TrfS_CheckPoints_PointControl_Selected C
		LEFT JOIN S_TOPONOM_AUX_ARC_NAMES AN ON AN.ID_ARC = C.IdArc
		WHERE C.IdScenario = {0}
		{1}
		) D
		INNER JOIN S_ARC A ON A.ID_ARC = D.IdArc
		", scenarioID, subquery);

			return db.ExecuteQuery(sqlQuery);
		}
		#endregion
		#endregion

		#region EVENT PARAMETERS
		#region Profiles
		/// <summary>
		/// Lists the day types flagged bUsedByOperator in id order. The translation column falls
		/// back to day_type_description when there is no S_TRANSLATIONS row for the culture. A null
		/// culture becomes '', which matches only rows stored with an empty language.
		/// </summary>
		[WebMethod(Description = "GetAvaliableProfiles")]
		public DataTable GetAvaliableProfiles(string culture)
		{
			DbManager db = new DbManager(m_strConnString);

			db.CommandType = CommandType.Text;

			string sqlQuery = @"
            select day_type, day_type_description,  isnull(translation, day_type_description) as translation
            from
                S_DAY_TYPE dt
                left join S_TRANSLATIONS t on(dt.transId = t.transId AND t.language  = '" + (culture ?? string.Empty).Replace("'", "''") + @"')
            where bUsedByOperator = 1
            order by id
            
        ";
			DataTable table = null;
			try
			{
				table = db.ExecuteQuery(sqlQuery);
			}
			catch
			{
				table = null;
			}
			return table;

		}

		/// <summary>
		/// Returns at most one operator day type among those assigned in D_DAY_TYPE on the latest
		/// date that is not after referenceDate. An empty table means no assignment exists up to
		/// that date.
		/// </summary>
		[WebMethod(Description = "GetAvaliableProfiles")]
		public DataTable GetAvaliableProfilesByDate(string culture, DateTime referenceDate)
		{
			DbManager db = new DbManager(m_strConnString);

			db.CommandType = CommandType.Text;

			string sqlQuery = @"
            select top 1 day_type, day_type_description,  isnull(translation, day_type_description) as translation
            from
                S_DAY_TYPE dt
                left join S_TRANSLATIONS t on(dt.transId = t.transId AND t.language  = '" + (culture ?? string.Empty).Replace("'", "''") + @"')
            where bUsedByOperator = 1 AND day_type IN (select day_type from D_DAY_TYPE ddt where date in (select max(date) from D_DAY_TYPE where date <= @ReferenceDate))
        ";
			// @ReferenceDate is a text placeholder, not a bound parameter. It is replaced by a
			// quoted literal in invariant yyyy-MM-dd HH:mm:ss form, so the result does not depend
			// on the server culture.
			sqlQuery = sqlQuery.Replace("@ReferenceDate", "'" + referenceDate.ToString(@"yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
			DataTable table = null;
			try
			{
				table = db.ExecuteQuery(sqlQuery);
			}
			catch
			{
				table = null;
			}
			return table;
		}

		[WebMethod(Description = "SetProfile")]
		public int SetProfile(string profile, int userID)
		{
			int returnedId = -1;
			DbManager db = new DbManager(m_strConnString);

			db.CommandType = CommandType.Text;

			string sqlQuery =
				string.Format(@"DECLARE @DTID TABLE (ID int)
		INSERT INTO D_DAY_TYPE(day_type, ownerid)
		OUTPUT INSERTED.id INTO @DTID
		VALUES ('{0}', {1})
		SELECT id FROM S_DAY_TYPE WHERE day_type = (SELECT TOP 1 day_type FROM D_DAY_TYPE WHERE id = (SELECT TOP 1 ID FROM @DTID))",
					(profile ?? string.Empty).Replace("'", "''"),
					userID);

			DataTable table = db.ExecuteQuery(sqlQuery);
			if (table != null && table.Rows.Count > 0)
			{
				returnedId = Int32.Parse(table.Rows[0]["id"].ToString());
			}
			return returnedId;

		}

		#endregion
		#region Points of Control
		/// <summary>
		/// Replaces, rather than appends, a scenario's step codes. The DELETE and the INSERT go in
		/// one batch, and the result is whatever ExecuteNonQuery reports.
		/// </summary>
		[WebMethod(Description = "TrafficScenarios - Generate Step Code for POCs generations")]
		public bool TSGenerateStepCodeForPOC(int scenarioID, int stepcodeID)
		{
			DbManager db = new DbManager(m_strConnString);
			db.CommandType = CommandType.Text;

			string sqlQuery = string.Format(@"DELETE FROM S_TrfS_Scenario_Step_Code WHERE idScenario = {0}", scenarioID);

			// 1440 expands into 24 rows, from 0 to 1380 in steps of 60. Any other value is
			// inserted as a single row unchanged.
			if (1440 == stepcodeID)
			{
				sqlQuery += string.Format(
		@" INSERT INTO[S_TrfS_Scenario_Step_Code]([idScenario],[STEP_CODE]) 
			SELECT {0},0
			UNION ALL SELECT {0},60
			UNION ALL SELECT {0},120
			UNION ALL SELECT {0},180
			UNION ALL SELECT {0},240
			UNION ALL SELECT {0},300
			UNION ALL SELECT {0},360
			UNION ALL SELECT {0},420
			UNION ALL SELECT {0},480
			UNION ALL SELECT {0},540
			UNION ALL SELECT {0},600
			UNION ALL SELECT {0},660
			UNION ALL SELECT {0},720
			UNION ALL SELECT {0},780
			UNION ALL SELECT {0},840
			UNION ALL SELECT {0},900
			UNION ALL SELECT {0},960
			UNION ALL SELECT {0},1020
			UNION ALL SELECT {0},1080
			UNION ALL SELECT {0},1140
			UNION ALL SELECT {0},1200
			UNION ALL SELECT {0},1260
			UNION ALL SELECT {0},1320
			UNION ALL SELECT {0},1380", scenarioID);
			}
			else
			{
				sqlQuery += string.Format(
					@" INSERT INTO[S_TrfS_Scenario_Step_Code]([idScenario],[STEP_CODE]) SELECT {0},{1}", scenarioID, stepcodeID);
			}

			return db.ExecuteNonQuery(sqlQuery);

		}
		#endregion
		#region Event Filter
		#region Settings
		/// <summary>
		/// Converts the MapEventPlanningInterval parameter, in seconds, into whole days using
		/// integer division. For example, 604800 gives 7 and 100000 gives 1. It returns 0 when the
		/// row is missing or null. Unlike GetPlannedInterval, Convert.ToInt32 throws on blank or
		/// non-numeric text.
		/// </summary>
		[WebMethod(Description = "Filter Events - Get days of filter events")]
		public int GetDaysPlannedInterval()
		{
			int daysParamValue = 0;

			// The parameterless DbManager is used here and in the other settings readers, not
			// m_strConnString.
			DbManager db = new DbManager();
			db.CommandType = CommandType.Text;

			string sqlQuery = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'MapEventPlanningInterval'";
			DataTable table = db.ExecuteQuery(sqlQuery);

			if (table != null && table.Rows.Count > 0 && table.Rows[0]["ParamValue"] != DBNull.Value)
			{
				daysParamValue = Convert.ToInt32(table.Rows[0]["ParamValue"].ToString()) / 86400;
			}

			return daysParamValue;
		}


		[WebMethod(Description = "Filter Events - Get planned events")]
		// Metodo che restituisce il tempo finale del filtro degli eventi programmati
		public DateTime GetPlannedInterval()
		{
			// 604800 seconds is 7 days and applies when the row is missing, null or blank. If the
			// text is present but not an integer, TryParse sets the value to 0, so the method
			// returns the current time.
			int secondsParamValue = 604800;
			DbManager db = new DbManager();
			db.CommandType = CommandType.Text;

			string sqlQuery = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'MapEventPlanningInterval'";
			DataTable table = db.ExecuteQuery(sqlQuery);

			if (table != null && table.Rows.Count > 0 && table.Rows[0]["ParamValue"] != DBNull.Value)
			{
				int.TryParse(String.IsNullOrWhiteSpace(table.Rows[0]["ParamValue"].ToString()) ? "604800" : table.Rows[0]["ParamValue"].ToString(), out secondsParamValue);
			}
			return DateTime.Now.AddSeconds(secondsParamValue); // aggiungo ai secondi della data corrente i secondi del parametro            
		}

		[WebMethod(Description = "Filter Events - Get events scheduled from")]
		// Ottengo la data di inizio dei soli eventi programmati (finestra pianificazione)
		public DateTime GetEventsScheduledFrom()
		{
			// With no usable value the offset is 0, so the window starts now. A negative value
			// moves the start into the past.
			int secondsParamValue = 0;
			DbManager db = new DbManager();
			db.CommandType = CommandType.Text;

			string sqlQuery = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'eventsScheduledFrom'";
			DataTable table = db.ExecuteQuery(sqlQuery);

			if (table != null && table.Rows.Count > 0 && table.Rows[0]["ParamValue"] != DBNull.Value)
			{
				int.TryParse(String.IsNullOrWhiteSpace(table.Rows[0]["ParamValue"].ToString()) ? "0" : table.Rows[0]["ParamValue"].ToString(), out secondsParamValue);
			}
			return DateTime.Now.AddSeconds(secondsParamValue); // aggiungo ai secondi della data corrente i secondi del parametro            
		}

		[WebMethod(Description = "Filter Events - Get events scheduled to")]
		// Ottengo la data di fine dei soli eventi programmati (finestra pianificazione)
		public DateTime GetEventsScheduledTo()
		{
			// Ottengo la data di fine dei soli eventi programmati (finestra pianificazione)
			int secondsParamValue = 0;
			DbManager db = new DbManager();
			db.CommandType = CommandType.Text;

			string sqlQuery = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'eventsScheduledTo'";
			DataTable table = db.ExecuteQuery(sqlQuery);

			// A missing, null or empty value yields the far-future sentinel, meaning no upper
			// limit. Whitespace-only text passes the != "" check and becomes "0", giving the
			// current time, as does any non-numeric text.
			if (table != null && table.Rows.Count > 0 && table.Rows[0]["ParamValue"] != DBNull.Value && table.Rows[0]["ParamValue"].ToString() != "")
			{
				int.TryParse(String.IsNullOrWhiteSpace(table.Rows[0]["ParamValue"].ToString()) ? "0" : table.Rows[0]["ParamValue"].ToString(), out secondsParamValue);
				return DateTime.Now.AddSeconds(secondsParamValue); // aggiungo ai secondi della data corrente i secondi del parametro
			}
			else
				return new DateTime(9999, 12, 31, 23, 59, 59);   // 31/12/9999 : infinito
		}

		[WebMethod(Description = "Filter Events - Get type filter events selected")]
		// Ottengo modalità di ricerca selezionata 
		public String GetTypeFilterEvents()
		{
			// Returns the stored mode text as is, including an empty string. The value
			// "plannedInterval" is used only when the row is missing or null.
			DbManager db = new DbManager();
			db.CommandType = CommandType.Text;

			string sqlQuery = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'TypeFilterEvents'";
			DataTable table = db.ExecuteQuery(sqlQuery);

			if (table != null && table.Rows.Count > 0 && table.Rows[0]["ParamValue"] != DBNull.Value)
			{
				return table.Rows[0]["ParamValue"].ToString();
			}
			return "plannedInterval";
		}
		#endregion
		#endregion
		#endregion

		#region Private Functions
		/// <summary>
		/// Brackets every dot-separated part of a column name. Parts that are already bracketed are
		/// unwrapped first, with "]]" turned back into "]", so quoting twice does not nest
		/// brackets. For example, "A.id_arc" gives "[A].[id_arc]", and "[x]]y]" stays "[x]]y]".
		/// </summary>
		private static string QuoteColumnName(string column)
		{
			string[] parts = column.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i].Trim();
				if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
					part = part.Substring(1, part.Length - 2).Replace("]]", "]");
				parts[i] = "[" + part.Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}

		/// <summary>
		/// Builds the event list as it stood at mapDate. The security database name comes from the
		/// InitialCatalog of the OmniaDb connection string and is used for the cross-database joins
		/// to Users.
		/// </summary>
		private DataTable GetHistoricalEvents(string mapDate, string language)
		{
			SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
			string securityDbName = connectionStringBuilder.InitialCatalog;

			DbManager db = new DbManager(m_strConnString);

			db.CommandType = CommandType.Text;

			// The language is upper-cased and bound as a real @LANG parameter. A null language
			// throws here.
			db.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 5);
            string eventTableName = "#EVENT";

			// The quote-escaped mapDate is compared as a string literal against startTime,
			// updateTime and stopTime, so it must be in a form SQL Server can convert.
			string mapDateValue = (mapDate ?? string.Empty).Replace("'", "''");

			// Fills #EVENT with one instance per event: the highest eventInstanceId among active
			// ('A') instances that started and were updated by mapDate. An event is excluded if
			// any non-active instance had started and stopped by mapDate. The temp table is
			// dropped first so a leftover one from the same session does not make SELECT INTO
			// fail.
			string H2HEventFilter =
				@"

            IF OBJECT_ID('tempdb.." + eventTableName + @"') IS NOT NULL
	            DROP TABLE " + eventTableName + @"

            select 
	            e.inputTime, 
                e.readonly,
	            ei.* 
            INTO " + eventTableName + @"
            from D_EVT_EVENT e
	            inner join D_EVT_EVENTINSTANCE ei on ei.eventCode = e.eventCode
                inner join (select a.eventCode, a.eventInstanceId from
					(SELECT ei.eventCode, MAX(ei.eventInstanceId) as eventInstanceId 
                    FROM D_EVT_EVENTINSTANCE ei 
					join D_EVT_EVENT e on e.eventCode = ei.eventCode
					where ei.startTime <= '" + mapDateValue + "' and ei.status = 'A' and updateTime <= '" + mapDateValue + @"'
					GROUP BY ei.eventCode) a 
					left join 
					(SELECT ei.eventCode
					FROM D_EVT_EVENTINSTANCE ei 
					join D_EVT_EVENT e on e.eventCode = ei.eventCode
					where ei.startTime <= '" + mapDateValue + "' and ei.status != 'A' and stopTime <= '" + mapDateValue + @"'
					GROUP BY ei.eventCode) T on a.eventCode = T.eventCode 
					where T.eventCode is null) EV on ei.eventCode = EV.eventCode and ei.eventInstanceId = EV.eventInstanceId";
			// scheduled and planned are both 1 when startTime is more than one minute after now.
			// Expired is 1 when startTime is more than a minute in the past and the event was
			// input more than a minute before it started. VmsEventId is set only when an
			// undeleted, unexpired proposal of insertType 3 references the VMS event. The inner
			// joins drop events without a type mapping, macro type or subtype.
			string sqlQuery = 
				H2HEventFilter +
			@"

            SELECT 
                EV.eventCode, 
                EV.inputTime, 
                EV.readonly,
                EV.eventInstanceId,
                (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EV.eventTypeId) as eventTypeId,
                EV.eventSubtypeId,
                EV.valid,
                EV.status,
                EV.source,
                EV.x, EV.y, EV.srs,
                case when (U.FirstName is null and U.LastName is null) then '' else U.FirstName + ' ' + U.LastName end as userName,
				case when (UA.FirstName is null and UA.LastName is null) then '' else UA.FirstName + ' ' + UA.LastName end as Assignee,
                EV.startTime, EV.stopTime, EV.updateTime, EV.validFrom, EV.validTo,
                case when (DATEDIFF(minute,getdate(),EV.startTime) > 1) then 1 else 0 end as scheduled,
                ISNULL(ISNULL(NULLIF(dbo.fnGetEventLocationDescription(EV.eventInstanceId, EV.locationType), ''), EV.streetName), '') as road_name,
                EV.severity,
				case when (DATEDIFF(minute,getdate(),EV.startTime) > 1) then 1 else 0 end as planned,
                TM.iconName AS itype,
                TR1.translation as typeDescr,
                TR2.translation as subtypeDescr,
				EV.eventTitle,
                case when (DATEDIFF(minute,EV.startTime, getdate()) > 1) AND (DATEDIFF(minute,EV.inputTime, EV.startTime )> 1) then 1 else 0 end as Expired,
                CASE WHEN VEV.id IS NOT NULL AND VP.insertBy IS NOT NULL THEN VEV.id ELSE NULL END AS VmsEventId
            FROM " + eventTableName + @" EV
                JOIN S_EVTDD_TYPEMAPPING TM ON (EV.eventTypeId = TM.eventTypeId AND EV.eventSubtypeId = TM.eventSubtypeId)
                join S_EVTDD_MACROTYPES TYP on (TYP.eventMacroTypeId = (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EV.eventTypeId))
                JOIN S_EVTDD_SUBTYPES STYP ON (STYP.eventSubtypeId = EV.eventSubtypeId)
                LEFT JOIN S_EVTDD_TRANSLATIONS TR1 ON (TR1.nameId = TYP.nameId and TR1.languageCode=@LANG)
                LEFT JOIN S_EVTDD_TRANSLATIONS TR2 ON (TR2.nameId = STYP.nameId and TR2.languageCode=@LANG)
                LEFT JOIN S_TOPONOM_AUX_ARC_NAMES N ON (EV.arcId = N.id_arc)
			    LEFT JOIN " + securityDbName + @"..Users U on (EV.creatorUserId = U.UserId)
			    LEFT JOIN " + securityDbName + @"..Users UA on (EV.assigneeUserId = UA.UserId)
                LEFT JOIN D_VMS_EVENTS VEV ON EV.eventInstanceId = VEV.eventInstanceId
                LEFT JOIN (SELECT DISTINCT insertBy FROM D_VMS_VU_PROPOSAL WHERE insertType=3 AND isDeleted=0 AND isExpired=0) VP ON VEV.id = VP.insertBy
            WHERE (1=1)

            IF OBJECT_ID('tempdb.." + eventTableName + @"') IS NOT NULL
	            DROP TABLE " + eventTableName + @"
            ";

			// #EVENT is dropped at the end of the same batch, so nothing remains in the session
			// afterwards. No try/catch wraps this call.
			return db.ExecuteQuery(sqlQuery);
		}
		#endregion
	}


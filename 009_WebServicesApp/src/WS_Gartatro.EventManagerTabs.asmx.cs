/*
 * Web methods for an event manager and its map popup, each reading or changing SQL Server rows
 * through its own DbManager. Event methods merge, discard and roll back events by updating
 * D_EVT_EVENT and D_EVT_EVENTINSTANCE. Other methods read VMS status, event attributes, path arc
 * lists, tab enumerations and severity classes. Most lookups are thin wrappers that add parameters
 * and return a DataTable; the only state they share is m_strConnString. Two calls depend on order:
 * CreateParametersInstance links its row to the most recently created event instance, and
 * RollBackMerge finds its rows through the mergedInto values that Merge writes.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web.Configuration;
using ProjNet.CoordinateSystems;
using Newtonsoft.Json;

public partial class WS_Gartatro : System.Web.Services.WebService
{
	#region EventManager
	/// <summary>
	/// EventManager - Discard an event inside a merge
	/// </summary>
	/// <param name="eventCode"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Discard an event inside a merge")]
	public bool DiscardMergeEvent(string eventCode)
	{

		// Closes the open instances behind an event code, then archives the event rows with that
		// code. A SqlException gives false; any other exception type reaches the caller.
		try
		{
			DbManager dbM = new DbManager(m_strConnString);
			dbM.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
			dbM.CommandType = System.Data.CommandType.Text;
			string SQLString = string.Empty;

			//update D_EVT_EVENTINTANCE
			SQLString = @"
            
            UPDATE D_EVT_EVENTINSTANCE
                    SET status ='C',
	                    archived=1,
                        stopTime=GETDATE()
	                    WHERE 
	                    eventInstanceId IN
                    (SELECT EI.eventinstanceId FROM D_EVT_EVENTINSTANCE as EI
                    JOIN  D_EVT_EVENT as E
                     ON EI.eventInstanceId = E.eventInstanceId
                     WHERE  EI.eventCode= @EVENTCODE);";

			// The event row is archived only when the instance update reports success; otherwise
			// the method returns false and leaves D_EVT_EVENT untouched.
			if (dbM.ExecuteNonQuery(SQLString))
			{
				// The code is added as a parameter again before the second statement runs on the
				// same DbManager.
				dbM.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
				//update D_EVT_EVENT
				SQLString = @"UPDATE  D_EVT_EVENT
			    SET     archived = 1
			    WHERE   eventCode = @eventCode;";

				return dbM.ExecuteNonQuery(SQLString);
			}
			return false;
		}
		catch (SqlException ex)
		{
			ex.ToString();
			return false;
		}
	}
	/// <summary>
	/// EventManager - insert the eventCode inside mergeInto field
	/// </summary>
	/// <param name="eventCode"></param>
	/// <param name="eventMerge"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - insert the eventCode inside mergeInto field")]
	public bool Merge(string eventCode, string eventMerge)
	{
		// Writes eventCode into the mergedInto column of the row whose code is eventMerge. For
		// example, Merge("A", "B") makes B point at A. Nothing is archived here; RollBackMerge
		// later finds the merged children through this column.
		try
		{
			DbManager dbM = new DbManager(m_strConnString);
			dbM.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
			dbM.AddParameter("@EVENTMERGE", eventMerge, SqlDbType.VarChar, 90);
			dbM.CommandType = System.Data.CommandType.Text;
			string SQLString = string.Empty;

			//update D_EVT_EVENT
			SQLString = @"    
                    UPDATE  D_EVT_EVENT
                    SET mergedInto = @EVENTCODE
                            
                    where   eventCode = @EVENTMERGE;";

			return dbM.ExecuteNonQuery(SQLString);
		}
		catch (SqlException ex)
		{
			ex.ToString();
			return false;
		}
	}
	/// <summary>
	/// EventManager - Rollback an event inside a merge
	/// </summary>
	/// <param name="eventCode"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Rollback an event inside a merge")]
	public bool RollBackMerge(string eventCode)
	{

		// Undoes a merge for every event whose mergedInto equals eventCode. It reopens their
		// instances (status 'A', archived 0, startTime reset to now, stopTime cleared), then
		// clears mergedInto and unarchives those event rows.
		try
		{
			DbManager dbM = new DbManager(m_strConnString);
			dbM.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
			dbM.CommandType = System.Data.CommandType.Text;
			string SQLString = string.Empty;

			//update D_EVT_EVENTINTANCE
			SQLString = @"

            UPDATE D_EVT_EVENTINSTANCE
                    SET status ='A',
	                    archived=0,
                        startTime=GETDATE(),
                        stopTime=null
	                    WHERE 
	                    eventInstanceId IN
                    (SELECT EI.eventinstanceId FROM D_EVT_EVENTINSTANCE as EI
                    JOIN  D_EVT_EVENT as E
                     ON EI.eventInstanceId = E.eventInstanceId
                     WHERE  E.mergedInto= @EVENTCODE);";

			// The order matters. The instance update finds its rows through E.mergedInto, so
			// clearing mergedInto first would leave it nothing to match.
			if (dbM.ExecuteNonQuery(SQLString))
			{
				dbM.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
				//update D_EVT_EVENT
				SQLString = @"UPDATE  D_EVT_EVENT
			    SET     archived = 0, mergedInto = null
			    WHERE   mergedInto = @eventCode;";

				return dbM.ExecuteNonQuery(SQLString);
			}
			return false;
		}
		catch (SqlException ex)
		{
			ex.ToString();
			return false;
		}
	}
	/// <summary>
	/// EventManager - Discard event
	/// </summary>
	/// <param name="eventCode"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Discard event")]
	public bool Discard(string eventCode)
	{
		// Sends both updates as one batch and returns ExecuteNonQuery's result. The first update
		// clears notValidEventInstanceId on the event rows with this code. The second closes and
		// archives the instances.
		try
		{
			DbManager dbM = new DbManager(m_strConnString);
			dbM.AddParameter("@EVENTCODE", eventCode, SqlDbType.VarChar, 90);
			dbM.CommandType = System.Data.CommandType.Text;
			string SQLString = string.Empty;
			// The second update touches only instances that carry this code and are also
			// referenced by some D_EVT_EVENT row; other instances with the code keep their status.
			SQLString = @"
                    update D_EVT_EVENT
                    SET notValidEventInstanceId = NULL
                    where eventCode = @eventCode;

            update D_EVT_EVENTINSTANCE
                    SET status ='C',
	                    archived = 1,
                        stopTime = GETDATE()
                    where eventCode = @eventCode
                    AND  eventInstanceId IN
                         (SELECT EI.eventInstanceId FROM D_EVT_EVENTINSTANCE as EI
                    JOIN  D_EVT_EVENT as E
                        ON EI.eventInstanceId = E.eventInstanceId
                     WHERE  EI.eventCode = @EVENTCODE)";

			return dbM.ExecuteNonQuery(SQLString);
		}
		catch (SqlException ex)
		{
			ex.ToString();
			return false;
		}
	}
	#endregion EventManager
	#region Map popup
	/// <summary>
	/// MapPopup - Get VMS info
	/// </summary>
	/// <param name="variableMessagesignID"></param>
	/// <param name="selDate"></param>
	/// <returns></returns>
	[WebMethod(Description = "MapPopup - Get VMS info")]
	public DataTable GetVariableMessageSignInfo(int variableMessagesignID, DateTime? selDate)
	{
		// Runs two queries. The first maps the sign id to a panel id, WGS84 coordinates and an arc
		// id. The second is a T-SQL batch that returns one row: source, priority, validity,
		// diagnostics, image, road name and coordinates for that panel. The batch shows live
		// status by default, or history when selDate is given.
		DbManager dbmPanelId = new DbManager();
		dbmPanelId.CommandType = System.Data.CommandType.Text;
		string sqlCommand = @"
            SELECT 
                CONVERT(int, V.ExternalCode) as panelId,
                H.WGS84Longitude,
	            H.WGS84Latitude,
                H.ArcId
            FROM VariableMessageSigns V
            LEFT JOIN 
            UI_VariableMessageSigns H on V.VariableMessageSignID = H.VariableMessageSignID
            WHERE V.VariableMessageSignID = " + variableMessagesignID.ToString().Trim();
		DataTable panelId = dbmPanelId.ExecuteQuery(sqlCommand);

		// With no matching sign the panel id becomes -1, and the status batch then filters on
		// panelId -1.
		int actualPanelId = (panelId != null && panelId.Rows.Count > 0) ? (int)panelId.Rows[0]["panelId"] : -1;

		int arcId = -1;
		// The cast throws when there is no row or ArcId is DBNull. The empty catch then keeps -1,
		// so the road-name lookup searches id_arc = -1, and ISNULL turns a missing name into an
		// empty roadName.
		try
		{
			arcId = (int)panelId.Rows[0]["ArcId"];
		}
		catch { }

		// This second DbManager, unlike the first, gets m_strConnString explicitly.
		DbManager dbm = new DbManager(m_strConnString);
		dbm.CommandType = System.Data.CommandType.Text;

		// The live batch reads the statusType 2 row from D_VMS_STATUS and joins diagnostics, the
		// winning queue entry and the image. If nothing matches, every variable stays NULL. An
		// insertType of 1 takes the scenario description, 2 or 4 the username, and 3 the raw
		// insertBy number; any other value, NULL included, gives 'External'. A NULL queue id fails
		// the <> -1 test, so validity is not re-read from the queue.
		sqlCommand = @"

            DECLARE @panelid INTEGER 
			SET @panelid = " + actualPanelId.ToString() + @"

			DECLARE @valFrom DATETIME
			DECLARE @valTo DATETIME
			DECLARE @lastUpdate DATETIME
			DECLARE @queueid INTEGER 
			DECLARE @insType INT 
			DECLARE @insBy INT 
			DECLARE @prio INT 
            DECLARE @descriptionInfo VARCHAR(MAX)
			DECLARE @status VARCHAR(MAX)
            DECLARE @base64string VARCHAR(MAX)
            DECLARE @roadName VARCHAR(MAX)

		    SELECT 
				@insType = Q.insertType, 
				@insBy = Q.insertBy, 
				@prio = Q.priority, 
				@queueid = Q.queueId, 
                @descriptionInfo = VMS_D.descriptionInfo,
				@status = VMS_D.description,
				@valFrom = VMS.validFrom, 
                @valTo = Q.validTo,
				@lastUpdate = VMS.lastUpdate,
                @base64string = CONVERT(VARCHAR(MAX), IMG.base64Image)
			FROM D_VMS_STATUS AS VMS
			LEFT JOIN  
			D_VMS_DIAGNOSTIC AS VMS_D ON VMS.panelId =  VMS_D.panelId
			LEFT JOIN  
			VW_VMS_WINNINGQUEUE AS WQ ON VMS.panelId =  WQ.panelId
			LEFT JOIN  
			D_VMS_QUEUE AS Q ON WQ.queueId = Q.queueId AND VMS.imageId = Q.imageId
			LEFT JOIN  
			D_VMS_PANELS_IMAGES AS IMG ON VMS.imageId =  IMG.imageId
			WHERE VMS.panelId = @panelid AND VMS.statusType = 2

			DECLARE @source NVARCHAR(MAX)
			IF (@insType = 1) 
			BEGIN
				SELECT @source = description FROM D_VMS_SCENARIO WHERE scenarioId = @insBy 
			END
			ELSE IF (@insType = 2 OR @insType = 4) 
			BEGIN
				SELECT @source = Username FROM WG_USERS WHERE UserId = @insBy
			END
			ELSE IF (@insType = 3)
			BEGIN
				SELECT @source = CONVERT(NVARCHAR(MAX), @insBy)
			END
			ELSE
			BEGIN
				SELECT @source = 'External'
			END

			IF (@queueid <> -1) 
			BEGIN
				select @valFrom = validFrom, @valTo = validTo from D_VMS_QUEUE WHERE queueId = @queueid AND statusType = 2 
			END

            SELECT TOP(1) @roadName=road_name FROM S_TOPONOM_AUX_ARC_NAMES WHERE id_arc = " + arcId.ToString().Trim() + @"

            SELECT @source AS Source, @prio AS Priority, @valFrom AS ValidFrom, @valTo AS ValidTo, @lastUpdate AS LastUpdate, @descriptionInfo as descriptionInfo, @status as statusDiag, @panelId as panelId, @base64string as base64string, ISNULL(@roadName, '') as roadName, @WGS84Longitude as WGS84Longitude, @WGS84Latitude as WGS84Latitude
		";

		// A date replaces the whole batch with a history version. It takes the D_VMS_HISTORY row
		// whose validFrom..validTo covers selDate, preferring the latest validTo. It reports that
		// row's validTo as LastUpdate and matches diagnostics and queue entries whose own ranges
		// cover selDate. The source mapping is the same as in the live batch.
		if (selDate.HasValue)
		{
			sqlCommand = @"
				DECLARE @panelid INTEGER 
				SET @panelid = " + actualPanelId.ToString() + @"
				DECLARE @selDate DATETIME
				SET @selDate = '" + selDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + @"'

				DECLARE @valFrom DATETIME
				DECLARE @valTo DATETIME
				DECLARE @lastUpdate DATETIME
				DECLARE @queueid INTEGER 
				DECLARE @insType INT 
				DECLARE @insBy INT 
				DECLARE @prio INT 
                DECLARE @descriptionInfo VARCHAR(MAX)
			    DECLARE @status VARCHAR(MAX)
                DECLARE @base64string VARCHAR(MAX)
                DECLARE @roadName VARCHAR(MAX)

				SELECT TOP 1
					@insType = Q.insertType, 
					@insBy = Q.insertBy, 
					@prio = Q.priority, 
					@valFrom = H.validFrom, 
					@valTo = H.validTo,
                    @descriptionInfo = descriptionInfo,
				    @status = DH.description,
					@lastUpdate = H.validTo,
                    @base64string = CONVERT(VARCHAR(MAX), IMG.base64Image) 
				FROM D_VMS_HISTORY H
                LEFT JOIN  
				D_VMS_HISTORY_DIAGNOSTIC DH ON H.panelId =  DH.panelId AND @selDate BETWEEN DH.validFrom AND DH.validTo
				LEFT JOIN  
				D_VMS_QUEUE Q ON H.panelId = Q.panelId AND  @selDate BETWEEN Q.validFrom AND Q.validTo AND H.imageId = Q.imageId
			    LEFT JOIN  
			    D_VMS_PANELS_IMAGES AS IMG ON H.imageId =  IMG.imageId
				WHERE H.panelId = @panelid 
					AND H.statusType = 2 
					AND H.validFrom <= @selDate 
					AND H.validTo >= @selDate 
				ORDER BY H.validTo DESC

				DECLARE @source NVARCHAR(MAX)
				IF (@insType = 1) 
				BEGIN
					SELECT @source = description FROM D_VMS_SCENARIO WHERE scenarioId = @insBy 
				END
				ELSE IF (@insType = 2 OR @insType = 4) 
				BEGIN
					SELECT @source = Username FROM WG_USERS WHERE UserId = @insBy
				END
				ELSE IF (@insType = 3)
				BEGIN
					SELECT @source = CONVERT(NVARCHAR(MAX), @insBy)
				END
				ELSE
				BEGIN
					SELECT @source = 'External'
				END

                SELECT TOP(1) @roadName=road_name FROM S_TOPONOM_AUX_ARC_NAMES WHERE id_arc = " + arcId.ToString().Trim() + @"

                SELECT @source AS Source, @prio AS Priority, @valFrom AS ValidFrom, @valTo AS ValidTo, @lastUpdate AS LastUpdate, @descriptionInfo as descriptionInfo, @status as statusDiag, @panelId as panelId, @base64string as base64string, ISNULL(@roadName, '') as roadName, @WGS84Longitude as WGS84Longitude, @WGS84Latitude as WGS84Latitude
			";
		}

		// The coordinates fall back to "0" when the sign row is missing or the value is DBNull.
		// Commas become dots before an invariant-culture parse, so "45,0703" yields 45.0703; a
		// failed parse leaves 0.
		bool hasPanelRow = panelId != null && panelId.Rows.Count > 0;
		string Longitude = (!hasPanelRow || panelId.Rows[0]["WGS84Longitude"] == DBNull.Value) ? ("0") : (panelId.Rows[0]["WGS84Longitude"].ToString().Trim());
		string Latitude = (!hasPanelRow || panelId.Rows[0]["WGS84Latitude"] == DBNull.Value) ? ("0") : (panelId.Rows[0]["WGS84Latitude"].ToString().Trim());
		double longDouble = 0;
		double latDouble = 0;
		double.TryParse(Latitude.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out latDouble);
		double.TryParse(Longitude.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out longDouble);

		// Both batches end with a SELECT of @WGS84Longitude and @WGS84Latitude, so these two
		// parameters must be added before ExecuteQuery runs.
		dbm.AddParameter("@WGS84Longitude", longDouble);
		dbm.AddParameter("@WGS84Latitude", latDouble);
		return dbm.ExecuteQuery(sqlCommand);
	}
	/// <summary>
	/// Runs a stored procedure named by the string passed to ExecuteQuery. The language is
	/// upper-cased and sent as VarChar(3), so "it" becomes "IT"; a null language throws
	/// NullReferenceException before any database call.
	/// </summary>
	[WebMethod(Description = "Get attributes of event configuration")]
	public DataTable GetEventAttributes(int eventInstanceId, string language)
	{
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@EventID", eventInstanceId);
		dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);
		return dbm.ExecuteQuery("SP_EventAttributes");
	}
	/// <summary>
	/// Same pattern as GetEventAttributes, with an attribute id added to the event id.
	/// </summary>
	[WebMethod(Description = "Get attribute's data")]
	public DataTable GetEventAttributeData(int attributeId, int eventInstanceId, string language)
	{
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@AttributeID", attributeId);
		dbm.AddParameter("@EventID", eventInstanceId);
		dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);
		return dbm.ExecuteQuery("SP_EventAttributeData");
	}
	/// <summary>
	/// Same language handling; takes only the attribute id.
	/// </summary>
	[WebMethod(Description = "Get attribute's values")]
	public DataTable GetEventAttributeValues(int attributeId, string language)
	{
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@AttributeID", attributeId);
		dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);
		return dbm.ExecuteQuery("SP_EventAttributeValues");
	}
	[WebMethod(Description = "Get attribute's units")]
	public DataTable GetEventAttributeUnits(int attributeId, string language)
	{
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@AttributeID", attributeId);
		dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);
		return dbm.ExecuteQuery("SP_EventAttributeUnits");
	}
	/// <summary>
	/// Lists attributes for a type and subtype pair via SP_AttributesList, with the same language
	/// handling.
	/// </summary>
	[WebMethod(Description = "Get attribute's list by type and subtype")]
	public DataTable GetEventAttributesList(int typeID, int subtypeID, string language)
	{
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@TypeID", typeID);
		dbm.AddParameter("@SubTypeID", subtypeID);
		dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);
		return dbm.ExecuteQuery("SP_AttributesList");
	}
	/// <summary>
	/// Takes only the instance id; no language is sent.
	/// </summary>
	[WebMethod(Description = "Get attachment's list")]
	public DataTable GetEventAttachments(int eventInstanceId)
	{
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@eventInstanceId", eventInstanceId);
		return dbm.ExecuteQuery("SP_AttachmentsList");
	}
	#endregion
	#region DrawEventPath

	/// <summary>
	/// Get the arc ids corresponding to the selected path
	/// </summary>
	/// <param name="PathId"></param>
	/// <returns></returns>
	[WebMethod(Description = "Get the arc ids corresponding to the selected path")]
	public DataTable GetPathArcIds(int PathId)
	{

		// FOR XML PATH('') concatenates ',' + arc id for every arc on the path, and STUFF removes
		// the leading comma. Arcs 10, 20 and 30 become ",10,20,30" and then "10,20,30". A path
		// with no arcs yields NULL in ArcFilter.
		DbManager dbM = new DbManager(m_strConnString);
		dbM.AddParameter("@PATHID", PathId, SqlDbType.Int);
		dbM.CommandType = System.Data.CommandType.Text;
		string SQLString = @"
            SELECT STUFF( (SELECT ',' + CAST(ID_ARC AS VARCHAR(MAX))
									FROM D_PATH_ARC P
									WHERE ID_PATH = @PATHID
									FOR XML PATH('')), 
									1, 1, '') AS ArcFilter               
		";
		return dbM.ExecuteQuery(SQLString);
	}

	/// <summary>
	/// EventManager - Get Merged code from father
	/// </summary>
	/// <param name="PathId"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get Merged code from father")]
	public DataTable GetPathComponents(int PathId)
	{

		// Same comma-list technique as GetPathArcIds, but it lists id_arc_vendor from S_ARC
		// instead of the internal arc id. Because the join is a LEFT JOIN, an arc with no S_ARC
		// match contributes NULL, and that entry drops out of the list.
		DbManager dbM = new DbManager(m_strConnString);
		dbM.AddParameter("@PATHID", PathId, SqlDbType.Int);
		dbM.CommandType = System.Data.CommandType.Text;
		string SQLString = @"
            SELECT STUFF( (SELECT ',' + CAST(id_arc_vendor AS VARCHAR(MAX))
									FROM D_PATH_ARC P
									LEFT JOIN S_ARC A ON A.ID_ARC = P.ID_ARC
									WHERE ID_PATH = @PATHID
									FOR XML PATH('')), 
									1, 1, '') AS ArcFilter               
		";
		return dbM.ExecuteQuery(SQLString);
	}
	#endregion DrawEventPath
	#region Tab Parameters

	/// <summary>
	/// EventManager - Get number enumeration for combobox in tab parameters
	/// </summary>
	/// <param name="tableName"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get number enumeration for combobox in tab parameters")]
	public DataTable GetNumberEnum(string tableName)
	{

		// The table name is spliced into the SQL text, so it must be one word of letters, digits
		// and underscores, optionally with one dot-qualified part. "dbo.S_X" passes; "a.b.c", an
		// empty string or a name with spaces returns null without querying. The table must have
		// eventEnumId and description columns.
		if (tableName == null || !Regex.IsMatch(tableName, @"^[A-Za-z0-9_]+(\.[A-Za-z0-9_]+)?$"))
			return null;

		DbManager dbM = new DbManager(m_strConnString);
		dbM.CommandType = System.Data.CommandType.Text;
		string SQLString = @"
		        SELECT eventEnumId,description
                FROM " + tableName + @"
		";
		return dbM.ExecuteQuery(SQLString);
	}

	/// <summary>
	/// EventManager - Get lane enumeration for generate lanes checkbox in tab parameters
	/// </summary>
	/// <param name="caseNumber"></param>
	/// <param name="idArc"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get lane enumeration for generate lanes checkbox in tab parameters")]
	public DataTable GetLaneEnum(int caseNumber, int idArc)
	{
		// A caseNumber of 2 returns the lanes column of the given arc. Any other value returns the
		// whole S_EVTDD_LANEENUM list, and idArc is then bound but not referenced.
		DbManager dbM = new DbManager(m_strConnString);
		dbM.AddParameter("@ID_ARC", idArc, SqlDbType.Int, 10);
		dbM.CommandType = System.Data.CommandType.Text;
		string SQLString = "";

		if (caseNumber != 2)
		{
			SQLString = @"
		    SELECT eventEnumId,description
            FROM S_EVTDD_LANEENUM
		";
		}
		else
		{
			SQLString = @"
            SELECT lanes 
            FROM S_ARC
            WHERE ID_ARC = @ID_ARC
            ";
		}


		return dbM.ExecuteQuery(SQLString);
	}

	/// <summary>
	/// EventManager - Create event instance for tab parameters
	/// </summary>
	/// <param name="lightVehicles"></param>
	/// <param name="heavyVehicles"></param>
	/// <param name="trafficFlow"></param>
	/// <param name="weather"></param>
	/// <param name="fatalities"></param>
	/// <param name="personInjured"></param>
	/// <param name="damageToMotorway"></param>
	/// <param name="spillageOnMotorway"></param>
	/// <param name="lanesBitmask"></param>
	/// <param name="roundabout"></param>
	/// <param name="offRamp"></param>
	/// <param name="onRamp"></param>
	/// <param name="serviceRoad"></param>
	/// <param name="shoulder"></param>
	/// <param name="bridge"></param>
	/// <param name="isUntrusted"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Create event instance for tab parameters")]
	public bool CreateParametersInstance(int lightVehicles, int heavyVehicles, int trafficFlow, int weather
		, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask
		, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted)
	{
		// Inserts one parameters row linked to the most recently created event instance. When
		// isUntrusted is set, both the identity source and the target switch to the _UNTRUSTED
		// tables. Returns ExecuteNonQuery's result, or false on a SqlException.
		bool returnValue = true;

		try
		{
			string SQLString = String.Empty;
			DbManager dbM = new DbManager(m_strConnString);
			dbM.CommandType = System.Data.CommandType.Text;
			dbM.AddParameter("@LIGHTVEHICLES", lightVehicles, SqlDbType.Int, 10);
			dbM.AddParameter("@HEAVYVEHICLES", heavyVehicles, SqlDbType.Int, 10);
			dbM.AddParameter("@TRAFFICFLOW", trafficFlow, SqlDbType.Int, 10);
			dbM.AddParameter("@WEATHER", weather, SqlDbType.Int, 10);
			dbM.AddParameter("@FATALITIES", fatalities, SqlDbType.Int, 10);
			dbM.AddParameter("@PERSONINJURED", personInjured, SqlDbType.Int, 10);
			dbM.AddParameter("@DAMAGETOMOTORWAY", damageToMotorway, SqlDbType.Bit, 1);
			dbM.AddParameter("@SPILLAGEONMOTORWAY", spillageOnMotorway, SqlDbType.Bit, 1);
			// An empty or whitespace bitmask is stored as SQL NULL rather than as an empty string.
			if (String.IsNullOrWhiteSpace(lanesBitmask))
				dbM.AddParameter("@LANESBITMASK", DBNull.Value, SqlDbType.NVarChar, 100);
			else
				dbM.AddParameter("@LANESBITMASK", lanesBitmask, SqlDbType.NVarChar, 100);
			dbM.AddParameter("@ROUNDABOUT", roundabout, SqlDbType.Bit, 1);
			dbM.AddParameter("@OFFRAMP", offRamp, SqlDbType.Bit, 1);
			dbM.AddParameter("@ONRAMP", onRamp, SqlDbType.Bit, 1);
			dbM.AddParameter("@SERVICEROAD", serviceRoad, SqlDbType.Bit, 1);
			dbM.AddParameter("@SHOULDER", shoulder, SqlDbType.Bit, 1);
			dbM.AddParameter("@BRIDGE", bridge, SqlDbType.Bit, 1);


			// IDENT_CURRENT returns the last identity generated for the named table by any
			// session. The instance row must therefore already be inserted before this call, or
			// the parameters attach to an older instance.
			SQLString = @"
                    DECLARE @newinstance varchar(20);
                    SELECT @newinstance = (select IDENT_CURRENT('D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE'))
                    insert  into D_EVT" + (isUntrusted ? "_UNTRUSTED" : "") + @"_EVENTINSTANCE_PARAMETERS
                        (eventInstanceId
                          ,lightVehicles
                          ,heavyVehicles
                          ,trafficFlow
                          ,weather
                          ,fatalities
                          ,personInjured
                          ,damageToMotorway
                          ,spillageOnMotorway
                          ,lanesBitmask
                          ,roundabout
                         ,offRamp
                          ,onRamp
                          ,serviceRoad
                          ,shoulder
                          ,bridge
                        )
                    values (@newinstance 
                          ,@LIGHTVEHICLES
                          ,@HEAVYVEHICLES
                          ,@TRAFFICFLOW
                          ,@WEATHER
                          ,@FATALITIES
                          ,@PERSONINJURED
                          ,@DAMAGETOMOTORWAY
                          ,@SPILLAGEONMOTORWAY
                          ,@LANESBITMASK
                          ,@ROUNDABOUT
                          ,@OFFRAMP
                          ,@ONRAMP
                          ,@SERVICEROAD
                          ,@SHOULDER
                          ,@BRIDGE)
                         ";
			returnValue = dbM.ExecuteNonQuery(SQLString);

			if (returnValue)
			{
				return returnValue;
			}
		}
		catch (SqlException ex)
		{
			ex.ToString();
			returnValue = false;
		}
		return returnValue;
	}

	/// <summary>
	/// EventManager - update event instance for tab parameters
	/// </summary>
	/// <param name="lightVehicles"></param>
	/// <param name="heavyVehicles"></param>
	/// <param name="trafficFlow"></param>
	/// <param name="weather"></param>
	/// <param name="fatalities"></param>
	/// <param name="personInjured"></param>
	/// <param name="damageToMotorway"></param>
	/// <param name="spillageOnMotorway"></param>
	/// <param name="lanesBitmask"></param>
	/// <param name="roundabout"></param>
	/// <param name="offRamp"></param>
	/// <param name="onRamp"></param>
	/// <param name="serviceRoad"></param>
	/// <param name="shoulder"></param>
	/// <param name="bridge"></param>
	/// <param name="isUntrusted"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - update event instance for tab parameters")]
	public bool UpdateParametersInstance(int lightVehicles, int heavyVehicles, int trafficFlow, int weather
		, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask
		, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted)
	{
		try
		{
			// Does not update an existing row: it calls CreateParametersInstance, which inserts
			// another parameters row tied to the current identity of the instance table.
			if (CreateParametersInstance(lightVehicles, heavyVehicles, trafficFlow, weather
				, fatalities, personInjured, damageToMotorway, spillageOnMotorway, lanesBitmask
				, roundabout, offRamp, onRamp, serviceRoad, shoulder, bridge, isUntrusted))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		catch (SqlException ex)
		{
			ex.ToString();
			return false;
		}
	}

	/// <summary>
	/// EventManager - Get event info for tab parameters
	/// </summary>
	/// <param name="eventInstanceId"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get event info for tab parameters")]
	public DataTable GetEventParametersInfo(int eventInstanceId)
	{

		DbManager dbM = new DbManager(m_strConnString);
		dbM.CommandType = System.Data.CommandType.Text;
		// The EXISTS test is not filtered by eventInstanceId; it only checks that some parameters
		// row joins to some event. When none does anywhere, the batch produces no result set.
		// Otherwise it returns the parameter rows for the requested id, which may be empty.
		string SQLString = @"
                     IF EXISTS (SELECT * FROM D_EVT_EVENTINSTANCE_PARAMETERS evp
			JOIN D_EVT_EVENT ev on ev.eventInstanceId = evp.eventInstanceId )
			BEGIN 
			SELECT * FROM D_EVT_EVENTINSTANCE_PARAMETERS WHERE eventInstanceId = " + eventInstanceId.ToString() + @"
			END
";
		return dbM.ExecuteQuery(SQLString);
	}

	/// <summary>
	/// EventManager - Get class severity
	/// </summary>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get class severity")]
	public DataTable GetClassSeverity()
	{

		DbManager dbM = new DbManager(m_strConnString);
		dbM.CommandType = System.Data.CommandType.Text;
		// DISTINCT collapses rows that repeat the same code, description and color, so the table
		// may list fewer rows than S_EVTDD_CLASS_SEVERITY holds.
		string SQLString = @"
                     SELECT distinct code, description, colorName, color FROM S_EVTDD_CLASS_SEVERITY
";
		return dbM.ExecuteQuery(SQLString);
	}

	/// <summary>
	/// EventManager - Get class severity by eventSeverityId
	/// </summary>
	/// <param name="eventSeverityId"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get class severity by eventSeverityId")]
	public DataTable GetClassSeverityByEventSeverityId(int eventSeverityId)
	{
		DbManager dbM = new DbManager(m_strConnString);
		dbM.CommandType = System.Data.CommandType.Text;

		// The id is an int, so formatting it into the text yields only digits. TOP(1) returns at
		// most one matching row.
		string SQLString = string.Format(@"SELECT top(1) * FROM S_EVTDD_CLASS_SEVERITY where eventSeverityId = {0}", eventSeverityId);
		return dbM.ExecuteQuery(SQLString);
	}

	/// <summary>
	/// EventManager - Get eventSeverityId by code
	/// </summary>
	/// <param name="code"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get eventSeverityId by code")]
	public DataTable GetEventSeverityIdByCode(int code)
	{
		DbManager dbM = new DbManager(m_strConnString);
		dbM.CommandType = System.Data.CommandType.Text;

		// When several rows share a code, ordering by eventSeverityId DESC returns the one with
		// the highest id.
		string SQLString = string.Format(@"SELECT top(1) * FROM S_EVTDD_CLASS_SEVERITY where code = {0}"
		 + " ORDER BY eventSeverityId DESC", code);
		return dbM.ExecuteQuery(SQLString);
	}

	/// <summary>
	/// EventManager - Get impact items to insert into impact box
	/// </summary>
	/// <param name="eventmacrotypeid"></param>
	/// <returns></returns>
	[WebMethod(Description = "EventManager - Get impact items to insert into impact box")]
	public DataTable GetEventImpacts(int eventmacrotypeid)
	{

		DbManager dbM = new DbManager(m_strConnString);
		dbM.AddParameter("@MACROTYPEID", eventmacrotypeid, SqlDbType.Int);
		dbM.CommandType = System.Data.CommandType.Text;
		// Returns impacts linked to the given macro type through S_EVTDD_MACROTYPEMAPPING. The IN
		// subquery reduces to eventMacroTypeId = @MACROTYPEID. Each mapping row for that type
		// yields its own copy of a matching impact.
		string SQLString = @"
	  		        SELECT sub.eventImpactId,sub.description
                      FROM S_EVTDD_IMPACTS as sub                      
		              JOIN  S_EVTDD_MACROTYPEMAPPING as listseverity
		              on sub.eventMacroTypeId=listseverity.eventMacroTypeId
                      WHERE listseverity.eventMacroTypeId IN (SELECT eventMacroTypeId from S_EVTDD_MACROTYPEMAPPING where eventMacroTypeId = @MACROTYPEID )
        ";
		return dbM.ExecuteQuery(SQLString);
	}

	#endregion Tab Parameters
	#region Tab Response Plan
	/// <summary>
	/// Response plan rows for one event, from SP_ResponsePlanGrid, with the same upper-cased,
	/// three-character language parameter as the attribute wrappers.
	/// </summary>
	[WebMethod(Description = "Get Response Plan Grid records")]
	public DataTable GetResponsePlanGrid(int eventInstanceId, string language)
	{
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@EventID", eventInstanceId);
		dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);
		return dbm.ExecuteQuery("SP_ResponsePlanGrid");
	}
	[WebMethod(Description = "Get Response Plan Grid records filter by User")]
	public DataTable GetResponsePlanGridUser(int userId, string language)
	{
		// Same as GetResponsePlanGrid, but filtered by user id through SP_ResponsePlanGridUser.
		DbManager dbm = new DbManager(m_strConnString);
		dbm.AddParameter("@UserID", userId);
		dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);
		return dbm.ExecuteQuery("SP_ResponsePlanGridUser");
	}
	#endregion
}

/*
 * Exposes web methods that read and write traffic-system status data: controller alarm info bytes,
 * event statuses, blocked detectors and signal groups, alarm notes, vehicle locations and
 * emergency authorizations. Each method creates its own DbManager, adds named parameters and runs
 * one SQL command, so no state is shared between calls. Where a table or column name depends on an
 * object type, that type is first checked by IsSafeObjectType and then concatenated into the SQL.
 * Private helpers build per-system "IN (...)" filter fragments from a comma-separated "type-id"
 * list, look one up by type, and align a time to a fixed period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;

public partial class WS_Status2 : WS_Status
{
	[System.Web.Services.WebMethod(Description = "Get info byte for controller alarms on status report. Recovery after Bruno's modifies...")]
	public String SRGetInfoByte(int wutByte, int controlleralarmId)
	{
		// Text command type, so the SQL string built below is sent as written, with
		// @ControlleralarmId bound as a parameter.
		DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@ControlleralarmId", controlleralarmId);

		String sql = String.Empty;
		// Only the value 1 selects infobyte1; any other value (0, 2, -1) reads infobyte2.
		if (wutByte == 1)
		{
			sql = "SELECT infobyte1 FROM D_ControllerAlarms WHERE ControllerAlarmID = @ControlleralarmId";
		}
		else
		{
            sql = "SELECT infobyte2 FROM D_ControllerAlarms WHERE ControllerAlarmID = @ControlleralarmId";
        }


		DataTable controllerErrorTable = db.ExecuteQuery(sql);

		// The column read here uses the same wutByte test as the query, so it always names the
		// column that was selected. Only the first returned row is used.
		if (wutByte != 1)
		{
			return controllerErrorTable.Rows[0]["infobyte2"].ToString();
		}
		else
		{
			return controllerErrorTable.Rows[0]["infobyte1"].ToString();
		}
		
	}

	[System.Web.Services.WebMethod(Description = "Close event from Map")]
	public bool EventClose(int eventID)
	{
		DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@EventID", eventID);
		// Closing adds a new status row with EventStatusID 2 and does not update any existing row.
		// GetActiveEvents keeps only each event's latest row with status 1, 5 or 7, so an event
		// closed here drops out of that list.
		String sql = "INSERT INTO [D_EventStatus]([EventID],[StatusTime],[EventStatusID],[LastUpdateTime]) VALUES (@EventID,GETDATE(),2,GETDATE())";
		return db.ExecuteNonQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "")]
	public DataTable GetAdvancedBlockDetectorsForController(int controllerid, int controllererrorid)
	{
		DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@CtrlID", controllerid);
		db.AddParameter("@errorID", controllererrorid);
		// Lists every detector of the controller. The left join matches a block row only when its
		// ParameterName is 'detector', its ParameterValue cast to int equals the detector's
		// ProgressID, and it belongs to @errorID. Selected is then 1, with the locking user and
		// the block window; otherwise it is 0 with nulls. Example: detector 3 with a block row
		// whose ParameterValue is '3' yields Selected = 1.
		String sql = @"
			SELECT
			D.ProgressID,
			D.MaintenanceCode,
			DT.Name as ObjectType,
			D.ExternalCode,
			CASE WHEN A.ParameterValue IS NULL THEN 0 ELSE 1 END AS Selected,
			U.UserName,
			A.StartTime,
			A.ExpirationTime
			FROM 
			Detectors D
			left join DetectorTypes DT on DT.DetectorTypeID = D.DetectorTypeID
			left JOIN D_ControllerBlockedAlarms A ON A.ControllerID = D.ControllerID AND A.ParameterName = 'detector'
			AND D.ProgressID = CAST(A.ParameterValue as int) AND A.ControllerErrorID = @errorID
			LEFT JOIN Users U ON U.UserID = A.LockUserID
			WHERE D.ControllerID = @CtrlID
			ORDER BY D.ProgressID";
		return db.ExecuteQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "")]
	public DataTable GetAdvancedBlockSignalGroupsForController(int controllerid, int controllererrorid)
	{
		DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@CtrlID", controllerid);
		db.AddParameter("@errorID", controllererrorid);
		// Same shape as the detector query, but over signal groups, with block rows tagged
		// 'signalgroup'.
		String sql = @"
			SELECT
			D.ProgressID,
			D.MaintenanceCode,
			DT.Name as ObjectType,
			D.ExternalCode,
			CASE WHEN A.ParameterValue IS NULL THEN 0 ELSE 1 END AS Selected,
			U.UserName,
			A.StartTime,
			A.ExpirationTime
			FROM 
			SignalGroups D
			left join SignalGroupTypes DT on DT.SignalGroupTypeID = D.SignalGroupTypeID
			left JOIN D_ControllerBlockedAlarms A ON A.ControllerID = D.ControllerID AND A.ParameterName = 'signalgroup'
			AND D.ProgressID = CAST(A.ParameterValue as int) AND A.ControllerErrorID = @errorID
			LEFT JOIN Users U ON U.UserID = A.LockUserID
			WHERE D.ControllerID = @CtrlID
			ORDER BY D.ProgressID";
		return db.ExecuteQuery(sql);
	}

    [System.Web.Services.WebMethod(Description = "Get Events for Event Report")]
    public DataTable GetEvents(int UserID, DateTime? from, DateTime? to)
    {
        DbManager db = new DbManager();
        db.AddParameter("@USERID", UserID, SqlDbType.Int);
        // A missing bound is sent as DBNull, so the command receives SQL NULL rather than
        // DateTime.MinValue.
        if (from.HasValue)
        { db.AddParameter("@FROM", from); }
        else { db.AddParameter("@FROM", DBNull.Value); }
        if (to.HasValue)
        { db.AddParameter("@TO", to); }
        else { db.AddParameter("@TO", DBNull.Value); }
        return db.ExecuteQuery("GetEvents");
    }

    [System.Web.Services.WebMethod(Description = "Get Active Events for Event Overview")]
    public DataTable GetActiveEvents(int UserID)
    {
        DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@UserID", UserID, SqlDbType.Int);
        // Takes each event's newest status row, chosen by both the maximum StatusTime and the
        // maximum LastUpdateTime. It keeps statuses 1, 5 and 7 that have no expiration or have not
        // yet expired, and only event sources allowed for the user. The video columns are filled
        // only for source 3 events that have an alarm instance, by looking up that camera alarm's
        // camera. Results are ordered newest event first.
        String sql = @"
			SELECT
			D.EventID,
			D.StatusTime,
			D.EventStatusID,
			D.GartatroEventInstanceID,
			D.EventStatusExtendedID,
			D.GartatroEventCode,
			UI.WGS84Latitude,
			UI.WGS84Longitude,
			U.UserName,
			D.Note,
			E.EventTime,
			E.EventTypeID,
			E.AlarmInstanceID,
			ET.Name AS TypeName,
			E.Description,
			E.ExternalCode,
			SL.Name AS Source,
			T.EventStatusExtColumnID,
			T.ColumnValue,
			(CASE
			WHEN E.EventSourceID = 3 AND E.AlarmInstanceID IS NOT NULL THEN 1
			ELSE 0
			END) AS HasVideo,
			(CASE
			WHEN E.EventSourceID = 3 AND E.AlarmInstanceID IS NOT NULL THEN
			(SELECT C.ExternalCode FROM D_CameraAlarms D LEFT JOIN Cameras C ON D.CameraID = C.CameraID WHERE CameraAlarmInstanceID = E.AlarmInstanceID)
			ELSE NULL
			END) AS VideoExtCode,
			(CASE
			WHEN E.EventSourceID = 3 AND E.AlarmInstanceID IS NOT NULL THEN
			(SELECT C.Url FROM D_CameraAlarms D LEFT JOIN Cameras C ON D.CameraID = C.CameraID WHERE CameraAlarmInstanceID = E.AlarmInstanceID)
			ELSE NULL
			END) AS VideoBaseUrl
			FROM 
			D_EventStatus D 
			INNER JOIN Events E ON E.EventID = D.EventID
			INNER JOIN EventSourceList SL ON SL.EventSourceID = E.EventSourceID
			INNER JOIN EventTypes ET ON ET.EventTypeID = E.EventTypeID
			LEFT JOIN D_EventStatusExtended T ON T.EventStatusExtendedID = D.EventStatusExtendedID
			LEFT JOIN Users U ON U.UserID = D.UserID
			LEFT JOIN UI_Events UI ON UI.EventID = D.EventID
			WHERE
			E.EventSourceID IN (SELECT * FROM dbo.fnGetEventRightsForUser(@UserID))
			AND D.StatusTime = (SELECT MAX(StatusTime) FROM D_EventStatus WHERE EventID = D.EventID)
			AND D.LastUpdateTime = (SELECT MAX(LastUpdateTime) FROM D_EventStatus WHERE EventID = D.EventID)
			AND D.EventStatusID IN (1, 5, 7)
			AND (D.ExpirationTime is null or D.ExpirationTime > getdate() )
			ORDER BY E.EventTime DESC, D.StatusTime DESC, D.LastUpdateTime DESC";
		return db.ExecuteQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Get Extended info for Event Management")]
	public DataTable GetEventExtendedInfo(int eventStatusExtendedID)
	{
		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
        // The ID is an int, so the concatenated text can only be digits with an optional minus
        // sign.
        string sqlText = "SELECT EventStatusExtColumnID, ColumnValue FROM D_EventStatusExtended WHERE EventStatusExtendedID = " + eventStatusExtendedID.ToString();
		return db.ExecuteQuery(sqlText);
	}

	/// <summary>
	/// Returns true for null, and for any string whose every character is a Unicode letter or
	/// digit. The empty string also passes, because All over no characters is true.
	/// </summary>
	private static bool IsSafeObjectType(string objectType)
	{
		return objectType == null || objectType.All(char.IsLetterOrDigit);
	}

	[System.Web.Services.WebMethod(Description = "Get an Alarm Instance")]
	public DataTable GetAlarmInstance(int alarmInstanceId, string objectType)
	{
		// A rejected type returns null instead of a table.
		if (!IsSafeObjectType(objectType))
			return null;

		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
		string sql = "";
		string strInsert = "AlarmInstanceID";
		string specification = "";

		// The case-insensitive match sends "controller", "Controller" or "CONTROLLER" to the
		// ControllerAlarmID column. Any other type uses its own name plus "AlarmInstanceID".
		if (string.Equals(objectType, "controller", StringComparison.OrdinalIgnoreCase))
		{
			specification = "ControllerAlarmID";
		}
		// Example: objectType "Camera", id 42 gives "select CameraAlarmInstanceID as
		// AlarmInstanceID, Note from D_CameraAlarms Where CameraAlarmInstanceID = 42". The alias
		// keeps the result column the same for every type.
		sql = "select " + (specification != "" ? specification : objectType + strInsert) + " as " + strInsert + ", Note from D_" + objectType + "Alarms Where " + (specification != "" ? specification : objectType + strInsert) + " = " + alarmInstanceId.ToString();

		return db.ExecuteQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Update an Alarm Instance")]
	public bool UpdateAlarmNote(int alarmInstanceId, string objectType, string note)
	{
		if (!IsSafeObjectType(objectType))
			return false;

		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
		string sql = "";
		string strInsert = "AlarmInstanceID";
		string specification = "";

		if (string.Equals(objectType, "controller", StringComparison.OrdinalIgnoreCase))
		{
			specification = "ControllerAlarmID";
		}
		// The note is bound as a parameter and never concatenated into the SQL. Only the
		// type-derived names and the integer id are concatenated.
		db.AddParameter("@Note", note);
		// Uses the same table and key-column derivation as GetAlarmInstance.
		sql = "update D_" + objectType + "Alarms set Note = @Note Where " + (specification != "" ? specification : objectType + strInsert) + " = " + alarmInstanceId.ToString();

		return db.ExecuteNonQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Update an Alarm Instance")]
	public DataTable GetObjectIdByAlarmInstanceId(int alarmInstanceId, string objectType)
	{
		if (!IsSafeObjectType(objectType))
			return null;

		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
		string sql = "";
		string strInsert = "AlarmInstanceID";
		string specification = "";

		// This comparison is case-sensitive, unlike the two methods above. Only "Controller" maps
		// to ControllerAlarmID; "controller" builds controllerAlarmInstanceID.
		if (objectType == "Controller")
		{
			specification = "ControllerAlarmID";
		}

		// Example: "Camera", 7 gives "select CameraID from  D_CameraAlarms Where
		// CameraAlarmInstanceID = 7".
		sql = "select " + objectType + "ID from  D_" + objectType + "Alarms Where " + (specification != "" ? specification : objectType + strInsert) + " = " + alarmInstanceId.ToString();

		return db.ExecuteQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Get Vehicle Locations from Utopia")]
	public DataTable GetUtopiaBusInfo(string busId)
	{
		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
		db.AddParameter("@BusId", busId);
		// TOP 1 combined with LocationTime DESC returns only the vehicle's most recent route, line
		// and external code. busId is matched against VehicleID.
		string sql = @"
			SELECT TOP 1 Route, Line, V.ExternalCode
            FROM D_VehicleLocations VL
            INNER JOIN Vehicles V ON V.VehicleID = VL.VehicleID
            WHERE VL.VehicleID = @BusId
            ORDER BY LocationTime DESC
		";
		return db.ExecuteQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Get Vehicle Locations from Utopia")]
	public DataTable GetUtopiaBusLocations(string busId)
	{
		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
		db.AddParameter("@BusId", busId);
		// Returns the five newest location rows. IIF adds " (type) " only when a controller type
		// name exists. The other parts are joined with +, so in SQL Server a null controller code
		// or description makes the whole Intersection value null. Intersection, signal group and
		// movement are left-joined, so rows without them are still returned.
		string sql = @"
            SELECT TOP 5
	            VL.LocationTime AS Time,
	            VL.Route AS Route,
	            VL.Line AS Line,
	            VL.LastMarker AS LastMarker,
	            C.ExternalCode + 
				IIF(CT.Name IS NOT NULL, ' (' + CT.Name + ') ', '') + 
				C.Description + ' ' +
				 I.Description AS Intersection,
	            SG.Description AS SignalGroup,
	            M.ExternalCode AS Movement,
	            VL.DistanceFromMarker,
				VL.ArriveIn,
				VL.Adjustment,
                VL.DistanceToIntersection
            FROM D_VehicleLocations VL
            LEFT JOIN Intersections I ON VL.IntersectionID = I.IntersectionID
			LEFT JOIN Controllers C ON I.ControllerID = C.ControllerID
			LEFT JOIN ControllerTypes CT ON CT.ControllerTypeID = C.ControllerTypeID
            LEFT JOIN SignalGroups SG ON VL.SignalGroupID = SG.SignalGroupID
            LEFT JOIN Movements M ON VL.MovementID = M.MovementID
            WHERE VehicleID = @BusId
            ORDER BY VL.LocationTime DESC
		";
		return db.ExecuteQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Get Vehicle Events from Utopia")]
	public DataTable GetUtopiaBusEvents(string busId)
	{
		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
		db.AddParameter("@BusId", busId);
		// Returns only the five newest events of the vehicle, newest first.
		string sql = @"
			SELECT TOP 5
	            EventTime,
	            Description
            FROM D_VehicleEvents
            WHERE VehicleID = @BusId
            ORDER BY EventTime DESC
		";
		return db.ExecuteQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Get Emergency Overview Data")]
	public DataTable GetVehicleEmergency(int UserID)
	{
		DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@UserID", UserID, SqlDbType.Int);
		// Lists visible, non-deleted vehicles flagged CallEmergency in the user's areas, tagged
		// with object type 25. The emergency columns come from the latest request whose window
		// contains the current time; with no such request they are null. StatusID is computed from
		// AuthorizationEnd by fnGetEmergencyStatus.
		String sql = @"
			SELECT
			UI.VehicleID AS ObjectID,
			25 AS ObjectTypeID,
			V.ExternalCode,
			V.Description AS Description,
			T.Name AS TypeName,
			E.RequestStart,
			E.RequestEnd,
			dbo.fnGetEmergencyStatus(V.AuthorizationEnd) AS StatusID,
			V.AuthorizationEnd
			FROM UI_Vehicles UI
			INNER JOIN Vehicles V ON V.VehicleID = UI.VehicleID AND V.AreaID IN (SELECT AreaID from dbo.fnGetAreas(@UserID))
			INNER JOIN VehicleTypes T ON T.VehicleTypeID = V.VehicleTypeID
			LEFT JOIN D_Emergencies E ON E.Vehicle = UI.VehicleID AND E.RequestStart = (
				SELECT TOP 1 RequestStart FROM D_Emergencies WHERE Vehicle = UI.VehicleID AND GETDATE() BETWEEN RequestStart AND RequestEnd ORDER BY RequestStart DESC
			) 
			WHERE V.Visible = 1 AND V.Deleted = 0 AND UI.CallEmergency = 1
		";
		return db.ExecuteQuery(sql);
	}
	[System.Web.Services.WebMethod(Description = "Authorize Emergency")]
	public bool AuthorizeVehicleEmergency(int vehicleId, DateTime toTime)
	{
		DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@VehicleId", vehicleId, SqlDbType.Int);
		// Bound as SmallDateTime, which SQL Server stores to the minute, so seconds in toTime are
		// not kept.
		db.AddParameter("@ToTime", toTime, SqlDbType.SmallDateTime);
		String sql = "UPDATE Vehicles SET AuthorizationEnd = @ToTime WHERE VehicleID = @VehicleId";
		return db.ExecuteNonQuery(sql);
	}

	[System.Web.Services.WebMethod(Description = "Deauthorize Emergency for a Vehicle")]
	public bool DeauthorizeVehicleEmergency(int vehicleId)
	{
		DbManager db = new DbManager { CommandType = CommandType.Text };
		db.AddParameter("@VehicleId", vehicleId, SqlDbType.Int);
		// Deauthorizing sets the end to the server's current time and does not clear it, so
		// AuthorizationEnd stays non-null.
		String sql = "UPDATE Vehicles SET AuthorizationEnd = GETDATE() WHERE VehicleID = @VehicleId";
		return db.ExecuteNonQuery(sql);
	}
	[System.Web.Services.WebMethod(Description = "Get Emergency Reports")]
	public DataTable GetEmergencyReports(int userID, DateTime from, DateTime to, int areaID, int controllerID)
	{
		DbManager db = new DbManager { CommandType = CommandType.StoredProcedure };
		// By default rows are limited to the user's areas through @ID. A positive areaID replaces
		// this with that area and its child areas, and the controller filter is then ignored.
		// Otherwise any controllerID other than -1 adds a clause. Example: areaID 0 and
		// controllerID 12 give "AND D.ControllerID = 12". Both fragments reach the procedure as
		// text parameters.
		string filterByArea = "AreaID IN (SELECT AreaID FROM fnGetAreas(@ID))";
		string filterByController = "";
		if (areaID > 0)
		{
			filterByArea = string.Format("AreaID IN (SELECT DISTINCT AreaID FROM GetChildsAreaID({0}))", areaID);
		}
		else
		{
			if (controllerID != -1)
			{
				filterByController = string.Format("AND D.ControllerID = {0}", controllerID);
			}
		}

		db.AddParameter("@ID", userID, SqlDbType.Int);
		db.AddParameter("@FROM", from);
		db.AddParameter("@TO", to);
		db.AddParameter("@filterByArea", filterByArea);
		db.AddParameter("@filterByController", filterByController);

		return db.ExecuteQuery("dbo.GetEmergencyReport");
	}
	/// <summary>
	/// Example: "controller-5,camera-9" with system "tc" gives three filters. The controller filter
	/// becomes " AND O.ControllerId IN (5) ". detection_unit and roadsideunit get no ids and become
	/// " AND (0 = 1) ", which matches nothing. camera-9 is dropped because "tc" has no camera
	/// filter. An unlisted system yields an empty list.
	/// </summary>
	private List<ObjectTypeFilter> getClusterFilters(string sClusterObjects, string system)
	{
		string[] clusters = sClusterObjects.Split(',');

		List<ObjectTypeFilter> filters = new List<ObjectTypeFilter>();
		//construct the filter for specific system
		switch (system)
		{
			case "tc":
				ObjectTypeFilter ctrlFilter = new ObjectTypeFilter();
				ctrlFilter.objtype = "controller";
				ctrlFilter.filter = " AND O.ControllerId IN (";
				filters.Add(ctrlFilter);

				ObjectTypeFilter duFilter = new ObjectTypeFilter();
				duFilter.objtype = "detection_unit";
				duFilter.filter = " AND O.DetectionUnitId IN (";
				filters.Add(duFilter);

				ObjectTypeFilter ruFilter = new ObjectTypeFilter();
				ruFilter.objtype = "roadsideunit";
				ruFilter.filter = " AND O.RoadsideUnitId IN (";
				filters.Add(ruFilter);
				break;
			case "cctv":
				ObjectTypeFilter cameraFilter = new ObjectTypeFilter();
				cameraFilter.objtype = "camera";
				cameraFilter.filter = " AND O.CameraId IN (";
				filters.Add(cameraFilter);
				break;
			case "vms":
				ObjectTypeFilter vmsFilter = new ObjectTypeFilter();
				vmsFilter.objtype = "vms";
				vmsFilter.filter = " AND O.VariableMessageSignId IN (";
				filters.Add(vmsFilter);
				break;
			case "lpr":
				ObjectTypeFilter lprFilter = new ObjectTypeFilter();
				lprFilter.objtype = "lprunit";
				lprFilter.filter = " AND O.LprUnitId IN (";
				filters.Add(lprFilter);
				break;
			case "avl":
				ObjectTypeFilter vehicleFilter = new ObjectTypeFilter();
				vehicleFilter.objtype = "vehicle";
				vehicleFilter.filter = " AND O.VehicleId IN (";
				filters.Add(vehicleFilter);
				break;
			case "parkings":
				ObjectTypeFilter parkingHouseFilter = new ObjectTypeFilter();
				parkingHouseFilter.objtype = "parkinghouse";
				parkingHouseFilter.filter = " AND O.ParkingHouseId IN (";
				filters.Add(parkingHouseFilter);

				ObjectTypeFilter parkingVmsFilter = new ObjectTypeFilter();
				parkingVmsFilter.objtype = "parkingvms";
				parkingVmsFilter.filter = " AND O.ParkingSignId IN (";
				filters.Add(parkingVmsFilter);
				break;
			case "environment":
				ObjectTypeFilter environmentSensorFilter = new ObjectTypeFilter();
				environmentSensorFilter.objtype = "environmentsensor";
				environmentSensorFilter.filter = " AND O.EnvironmentSensorId IN (";
				filters.Add(environmentSensorFilter);
				break;
            case "tunnel":
                ObjectTypeFilter tunnelSensorFilter = new ObjectTypeFilter();
                tunnelSensorFilter.objtype = "tunnel";
                tunnelSensorFilter.filter = " AND O.TunnelId IN (";
                filters.Add(tunnelSensorFilter);
                break;
		}

		//az osszes cluster_object-en vegigmenve felepitjuk a filtereket
		foreach (string cs in clusters)
		{
			//cs egy cluster_object
			string omniatype = cs.Split('-')[0]; //egy cluster_object tipusa
			// Each item must contain '-'. Only the text before the first '-' is the type and only
			// the text after it is the id.
			string df = cs.Split('-')[1]; //egy cluster_object id-ja
			long objectId;
			// Ids that do not parse as an invariant-culture integer are skipped, so only digits
			// and an optional sign are appended to the filter.
			if (!long.TryParse(df, NumberStyles.Integer, CultureInfo.InvariantCulture, out objectId))
				continue;

			var found = filters.Where(o => o.objtype == omniatype);
			if (found != null)
			{
				List<ObjectTypeFilter> lfound = found.ToList<ObjectTypeFilter>();
				if (lfound.Count > 0)
				{
					// The id and a trailing comma go to the first filter of that type. Items whose
					// type has no filter are ignored.
					ObjectTypeFilter f = lfound[0];
					f.filter += objectId.ToString(CultureInfo.InvariantCulture) + ",";
				}
			}

		}

		//ezzel az osszes filterben a vegen levo feleslegesen felesleges vesszot levagjuk
		//a filterek ide-oda csorgetese miatt, mindegyik vesszovel vegzodik.
		foreach (ObjectTypeFilter o in filters)
		{
			// Each filter starts with non-empty text, so its last index always exists. Only the
			// one trailing comma is removed before the closing parenthesis is added.
			if (o.filter[o.filter.Length - 1] == ',')
			{
				o.filter = o.filter.Remove(o.filter.Length - 1);
			}
			o.filter += ") ";

			// A filter that got no ids ends as "IN () ". It is replaced by an always-false
			// condition, so that type matches no rows.
			if (o.filter.Contains("()"))
				o.filter = " AND (0 = 1) ";
		}

		return filters;
	}

	/// <summary>
	/// Returns the first filter whose type matches exactly, or an empty string when none matches,
	/// so appending the result adds no condition.
	/// </summary>
	private string getFilterDirectly(List<ObjectTypeFilter> obj, string omniatype)
	{
		string ret = "";
		foreach (ObjectTypeFilter o in obj)
		{
			if (o.objtype == omniatype)
			{
				ret = o.filter;
				break;
			}
		}

		return ret;
	}

	/// <summary>
	/// The code rounds down: the integer quotient of the ticks, multiplied by the period, floors
	/// the time to a multiple of timePeriod seconds. Example: 10:07:45 with 300 gives 10:05:00.
	/// timePeriod must be positive; 0 throws DivideByZeroException. The result has
	/// DateTimeKind.Unspecified.
	/// </summary>
	private DateTime RoundUpDateByCustomPeriod(DateTime time, int timePeriod)
	{
		long rem;
		// There are 10,000,000 ticks per second. The long literal makes the product long, so large
		// periods do not overflow int.
		long deltaTicks = timePeriod * 10000000L;
		long roundTicks = Math.DivRem(time.Ticks, deltaTicks, out rem) * deltaTicks;

		return new DateTime(roundTicks);
	}
}

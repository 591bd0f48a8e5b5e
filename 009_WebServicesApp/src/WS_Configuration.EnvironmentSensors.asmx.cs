/*
 * Web service methods read and write the configuration of environment sensors, detection units and
 * their lookup tables, plus a few view and subsystem helpers. Each method builds a new DbManager,
 * sets its command type, adds any parameters and then runs one query or stored procedure, so no
 * database state is shared between calls. Reads return a DataTable straight to the caller; writes
 * return the boolean from ExecuteNonQuery or an ID from the first result row. Deletes of sensors
 * are soft: they set a flag that the read queries filter on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AccessLibrary;





public partial class WS_Configuration : System.Web.Services.WebService
{

    [WebMethod(Description = "Get DU Types")]
    public DataTable GetDetectionUnitTypes()
    {
        // The LEFT JOIN keeps types that have no alignment type, with DeviceAlignmentTypeId then
        // null.
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        string query = @"
            SELECT DUT.DetectionUnitTypeID, DUT.Name,DAT.DeviceAlignmentTypeId
  FROM DetectionUnitTypes DUT
left join DeviceAlignmentType DAT ON DAT.DeviceAlignmentTypeId = DUT.DeviceAlignmentTypeId

		";
        return db.ExecuteQuery(query);
    }

    [WebMethod(Description = "Get Detection Units")]
    public DataTable GetDetectionUnits(int du_id)
    {
        // The detector count subquery reads the @du_id parameter, while the row filter uses du_id
        // embedded in the text; both carry the same value. The LEFT JOIN keeps a unit that has no
        // UI row, with null LATITUDE and LONGITUDE.
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        db.AddParameter("@du_id", du_id, SqlDbType.Int);
        string query = @"
			SELECT DU.DetectionUnitID,
				   ExternalId,
				   DetectionUnitTypeID,
				   DU.ExternalCode,
				   Description,
				   ObjectPriorityID,
				   UI_DU.WGS84Latitude AS LATITUDE,
				   UI_DU.WGS84Longitude AS LONGITUDE,
				   IntersectionID,
	       (select count(*) from detectors where DetectionUnitID = @du_id and deleted = 0) as DetectorsNumber,

				   SubSystemID
			FROM [dbo].[DetectionUnits] DU 
			left JOIN [dbo].[UI_DetectionUnits] UI_DU ON UI_DU.DetectionUnitID = DU.DetectionUnitID

			WHERE DU.Deleted = 0 AND DU.DetectionUnitID = " + du_id;

        return db.ExecuteQuery(query);
    }
    [WebMethod(Description = "Get Environment Types")]
    public DataTable GetEnvironmentTypes()
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        string query = @"
            SELECT EnvironmentSensorTypeID, Name
            FROM EnvironmentSensorTypes 
		";
        return db.ExecuteQuery(query);
    }
    [WebMethod(Description = "Get Environment Sensors")]
	public DataTable GetEnvironmentSensors(int es_id)
	{
		// Unlike GetDetectionUnits, the INNER JOIN drops a sensor that has no
		// UI_EnvironmentSensors row, so such a sensor returns an empty table. Rows with Deleted =
		// 1 are also excluded, which hides sensors removed by DeleteEnvironmentSensor.
		DbManager db = new DbManager();
		db.CommandType = CommandType.Text;
		string query = @"
			SELECT ES.EnvironmentSensorID,
				   ExternalId,
				   EnvironmentSensorTypeID,
				   ES.ExternalCode,
				   Description,
				   ObjectPriorityID,
				   ES_DU.WGS84Latitude AS LATITUDE,
				   ES_DU.WGS84Longitude AS LONGITUDE,
				   AreaID,
				   SubSystemID
			FROM [dbo].[EnvironmentSensors] ES 
			INNER JOIN [dbo].[UI_EnvironmentSensors] ES_DU ON ES_DU.EnvironmentSensorID = ES.EnvironmentSensorID
			WHERE ES.Deleted = 0 AND ES.EnvironmentSensorID = " + es_id;

        return db.ExecuteQuery(query);
    }
    [WebMethod(Description = "Get EnvironmentSensor Parameter Values")]
    public DataTable GetEnvironmentSensorParameterValues(int environmentSensorId)
    {
        // Every defined parameter comes back once, and the LEFT JOIN leaves ParameterValue null
        // where this sensor has no stored value. The sensor ID is echoed as a constant column so
        // each row carries it, e.g. 42 gives EnvironmentSensorID = 42 on every row.
        DbManager db = new DbManager();
        string query = @"

			SELECT 
				" + environmentSensorId.ToString().Trim() + @" AS EnvironmentSensorID,
				ESP.EnvironmentSensorParameterID,
				ESP.ParameterKey,
				ESP.ParameterLabel,
				ESP.ParameterTypeID,
				ESPV.ParameterValue
			FROM EnvironmentSensorParameters ESP
			LEFT JOIN
			(
				SELECT EnvironmentSensorID, EnvironmentSensorParameterID, ParameterValue
				FROM EnvironmentSensorParameterValues 
				WHERE EnvironmentSensorID = " + environmentSensorId.ToString().Trim() + @"
			) ESPV ON ESP.EnvironmentSensorParameterID = ESPV.EnvironmentSensorParameterID
        ";
        db.CommandType = CommandType.Text;
        return db.ExecuteQuery(query);
	}

    [WebMethod(Description = "Get EnvironmentSensor Parameter Values")]
    public DataTable GetEnvironmentSensorParameterValuesByDeviceType(int environmentSensorId,int DeviceTypeId)
    {
        // Same shape as GetEnvironmentSensorParameterValues, but only parameters listed in
        // DeviceTypeParameterRights for DeviceTypeId are returned. Each row also carries its group
        // ID, group label and UserEditable flag; the group columns are null when the parameter has
        // no matching group.
        DbManager db = new DbManager();
        string query = @"
SELECT 
				" + environmentSensorId.ToString().Trim() + @" AS EnvironmentSensorID,
				ESP.EnvironmentSensorParameterID,
				ESP.ParameterKey,
				ESP.ParameterLabel,
				ESP.ParameterTypeID,
				ESPV.ParameterValue,
PG.ParameterGroupId as groupId,
ESP.UserEditable,
PG.ParameterGroupLabel as GroupDescription

			FROM EnvironmentSensorParameters ESP
			LEFT JOIN
			(
				SELECT EnvironmentSensorID, EnvironmentSensorParameterID, ParameterValue
				FROM EnvironmentSensorParameterValues 
				WHERE EnvironmentSensorID = " + environmentSensorId.ToString().Trim() + @"
			) ESPV ON ESP.EnvironmentSensorParameterID = ESPV.EnvironmentSensorParameterID
left join DeviceTypeParameterGroups PG ON  ESP.GroupId = PG.ParameterGroupId

	where ESP.EnvironmentSensorParameterID in (select parameterid from DeviceTypeParameterRights where DeviceTypeId = "+ DeviceTypeId.ToString().Trim() + @" )
			 
        ";
        db.CommandType = CommandType.Text;
        return db.ExecuteQuery(query);
    }


    [WebMethod(Description = "Save EnvironmentSensor")]
    public int SaveEnvironmentSensor(int environmentSensorID, string description, int environmentSensorTypeID, string externalCode, int subSystemId, double WGS84Longitude, double WGS84Latitude, int? ObjectPriorityID)
    {
        // The stored procedure's first result row supplies the saved ID. If no rows come back, the
        // ID passed in is returned unchanged.
        DbManager db = new DbManager();
        string query = "EnvironmentSensorSave";
        db.AddParameter("@EnvironmentSensorID", environmentSensorID);
        db.AddParameter("@Description", description);
        db.AddParameter("@EnvironmentSensorTypeID", environmentSensorTypeID);
        db.AddParameter("@ExternalCode", externalCode);
        db.AddParameter("@SubSystemID", subSystemId);
        db.AddParameter("@WGS84Longitude", WGS84Longitude);
        db.AddParameter("@WGS84Latitude", WGS84Latitude);
        // When ObjectPriorityID is null the parameter is not added at all, rather than sent as a
        // null value.
        if (ObjectPriorityID != null)
        {
            db.AddParameter("@ObjectPriorityID", (int)ObjectPriorityID);
        }
        db.CommandType = CommandType.StoredProcedure;
        DataTable dt = db.ExecuteQuery(query);

        if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
        {
            // int.TryParse writes 0 to environmentSensorID when the column text does not parse, so
            // an empty or non-numeric value makes the method return 0.
            int.TryParse(dt.Rows[0]["EnvironmentSensorID"].ToString(), out environmentSensorID);
        }
        return environmentSensorID;
    }
    [WebMethod(Description = "Delete Environment Sensor")]
	public bool DeleteEnvironmentSensor(int environmentID)
	{
		DbManager db = new DbManager();
		// Marks the row deleted and hidden and stamps LastUpdate instead of removing it, so
		// related rows stay in place.
		string query = @"
			UPDATE EnvironmentSensors SET Deleted = 1, Visible = 0,LastUpdate = GETDATE()
			WHERE EnvironmentSensorID = " + environmentID.ToString().Trim();
		db.CommandType = CommandType.Text;
		return db.ExecuteNonQuery(query);
	}
    [WebMethod(Description = "Get EnvironmentSensor Parameter ID by Key")]
    public int GetEnvironmentSensorParameterIdByKey(string parameterKey)
    {
        DbManager db = new DbManager();
        string query = @"
			SELECT EnvironmentSensorParameterID
			FROM EnvironmentSensorParameters
			WHERE ParameterKey = @ParameterKey";
        // A null key is sent as an empty string.
        db.AddParameter("@ParameterKey", parameterKey ?? string.Empty);
        db.CommandType = CommandType.Text;
        DataTable dt = db.ExecuteQuery(query);
        // -1 is returned when no row matches the key; if a row matches but its value fails to
        // parse, TryParse leaves 0.
        int id = -1;
        if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            int.TryParse(dt.Rows[0]["EnvironmentSensorParameterID"].ToString(), out id);

        return id;
    }
    [WebMethod(Description = "Save EnvironmentSensor ParameterValue")]
    public bool SaveEnvironmentSensorParameterValue(int environmentSensorID, int environmentSensorParameterID, string parameterValue)
    {
        DbManager db = new DbManager();
        string query = "EnvironmentSensorParameterValueSave";
        db.AddParameter("@EnvironmentSensorID", environmentSensorID);
        db.AddParameter("@EnvironmentSensorParameterID", environmentSensorParameterID);
        db.AddParameter("@ParameterValue", parameterValue);
        db.CommandType = CommandType.StoredProcedure;
        return db.ExecuteNonQuery(query);
	}
    [WebMethod(Description = "Get Environment Sensor Measurements by Id")]
	public DataTable GetEnvironmentSensorMeasurementsById(int es_id)
		{
			DbManager db = new DbManager();
			db.CommandType = CommandType.Text;
			// The sensor condition sits in the ON clause, not in WHERE, so every measurement is
			// listed and EnvironmentSensorID is non-null only for measurements linked to es_id.
			// Underscores in names become spaces, e.g. "Air_Temperature" becomes "Air
			// Temperature".
			string query = @"
			SELECT
				em.EnvironmentMeasurementID,
				REPLACE(em.Name, '_', ' ') AS Name,
				CASE
					WHEN esm.EnvironmentSensorID IS NOT NULL THEN esm.EnvironmentSensorID
					ELSE NULL
				END AS EnvironmentSensorID
			FROM EnvironmentMeasurements em
			LEFT JOIN EnvironmentSensorMeasurements esm ON em.EnvironmentMeasurementID = esm.EnvironmentMeasurementID
			AND esm.EnvironmentSensorID = " + es_id.ToString();

        return db.ExecuteQuery(query);
    }
    [WebMethod(Description = "Save EnvironmentSensor MeasurementValue")]
    public bool SaveEnvironmentSensorMeasurementValue(int environmentSensorID, int environmentMeasurementID)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        // VALUES without a column list depends on the table's column order being sensor ID, then
        // measurement ID.
        string query = "INSERT INTO EnvironmentSensorMeasurements VALUES (" + environmentSensorID.ToString() + "," + environmentMeasurementID.ToString() + ")";
        return db.ExecuteNonQuery(query);
	}
    [WebMethod(Description = "delete EnvironmentSensor MeasurementValue")]
    public void DeleteEnvironmentSensorMeasurementValue(int environmentSensorID)
    {
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;
        // Removes every measurement link of the sensor at once. Calling this first and then
        // SaveEnvironmentSensorMeasurementValue for each chosen measurement replaces the whole
        // set.
        string query = "DELETE FROM EnvironmentSensorMeasurements WHERE EnvironmentSensorID =" + environmentSensorID.ToString();
        db.ExecuteNonQuery(query);
    }

    /// <summary>
    /// Pairs a numeric priority with its severity label.
    /// </summary>
    private class Severity
    {
        public int priority { set; get; }
        public string severity { set; get; }
    }

    private class Severities
    {
        public List<Severity> items { set; get; }
        public Severities()
        {
            // Priorities run from 1 to 7 in ascending order of severity, with "No Alarm" and "No
            // Info" at 1 and 2 below "VeryLow".
            items = new List<Severity>();
            items.Add(new Severity { priority = 1, severity = "No Alarm" });
            items.Add(new Severity { priority = 2, severity = "No Info" });
            items.Add(new Severity { priority = 3, severity = "VeryLow" });
            items.Add(new Severity { priority = 4, severity = "Low" });
            items.Add(new Severity { priority = 5, severity = "Medium" });
            items.Add(new Severity { priority = 6, severity = "High" });
            items.Add(new Severity { priority = 7, severity = "VeryHigh" });
        }
    }

    /// <summary>
    /// Groups a list of CSchedule entries and a list of CScheduleEx entries under cid.
    /// </summary>
    public class CScheduleData
    {
        public int cid;
        public List<CSchedule> cfg;
        public List<CScheduleEx> exception;
    }
    public class CSchedule
    {
        public bool a, b;
        /// <summary>
        /// Nullable DateTime fields let these values be absent.
        /// </summary>
        public Nullable<DateTime> tfa, tta, tfb, ttb;
    }
    public class CScheduleEx
    {
        public bool active;
        public Nullable<DateTime> df, dt, tf, tt;
        public bool onduty;
    }

    [WebMethod(Description = "Close actual active view")]
    public Boolean CloseView(int viewId)
    {
        // The view ID is passed as a parameter, and the UPDATE only clears isActivated; the row
        // itself is kept.
        DbManager db = new DbManager { CommandType = CommandType.Text };
        string query = @"
                   UPDATE Views
                   SET isActivated = 0
                   WHERE viewId = @ViewID";

        db.AddParameter("@ViewID", viewId);

        return db.ExecuteNonQuery(query);
    }

    /// <summary>
    /// Holds a content page ID, a menu ID and view position and size values, which are kept as
    /// strings rather than numbers.
    /// </summary>
    public class ContentObj
    {
        public int ContentPageId { get; set; }
        public int MenuId { get; set; }
        public string ViewX { get; set; }
        public string ViewY { get; set; }
        public string ContentWidth { get; set; }
        public string ContentHeight { get; set; }
    }

	[WebMethod(Description = "")]
		public DataTable GetSubsystemTypeByDevice(string deviceType, int deviceId)
		{
			// deviceType is joined into the SQL text as a table and column name, so any character
			// other than a letter, digit or underscore makes the method return null before any
			// query runs.
			if (deviceType != null && !deviceType.All(c => char.IsLetterOrDigit(c) || c == '_'))
				return null;

			DbManager db = new DbManager();
			db.CommandType = CommandType.Text;

			// The table name is deviceType plus "s" and the key column is deviceType plus "ID".
			// For example, "EnvironmentSensor" joins EnvironmentSensors and filters on
			// EnvironmentSensorID = @DeviceID.
			string query = @"
			SELECT ST.*, S.SubSystemID, S.Name as SubsystemName, D.ExternalId
			FROM SubSystemTypes ST
			INNER JOIN
			SubSystems S ON ST.SubSystemTypeID = S.SubSystemTypeID
			INNER JOIN
			" + deviceType + @"s D ON S.SubSystemID = D.SubSystemID
			WHERE " + deviceType + @"ID = @DeviceID
			";


			db.AddParameter("@DeviceID", deviceId);

			return db.ExecuteQuery(query);
		}
}

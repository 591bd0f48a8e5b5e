/*
 * Exposes web methods of a partial ASMX service that read and write intersection, detector,
 * detection-unit, signal-group, controller and system-parameter rows. Each method builds its own
 * DbManager, sets its command type, adds named parameters and runs either a stored procedure or
 * inline SQL, so no state carries over between calls. Methods return the manager's boolean, a
 * DataTable, a new key or a single string. Several wrap the work in try/catch and turn any
 * exception into false or null, while the rest let exceptions leave the web method. Several
 * optional integers use -1, and the coordinates use 0, to mean no value; these are sent as SQL
 * NULL.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Web;
using System.Web.Services;

    public partial class WS_Configuration : WebService
    {
		/// <summary>
		/// Runs the AddIntersectionParameters procedure with the intersection id, its type and two
		/// street names. Any exception from building or running the command yields false, the same
		/// value a failed execution returns.
		/// </summary>
		[WebMethod(Description = "Add intersection parameters")]
		public bool AddIntersectionParameters(int intersectionId, int intersectionTypeId, string street1, string street2)
		{
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				dbManager.AddParameter("@IntersectionID", intersectionId, SqlDbType.Int);
				// -1 marks a missing type. For example, intersectionTypeId = -1 sends
				// SqlInt32.Null, while 3 sends 3 typed as Int.
				if (intersectionTypeId != -1) 
				{
					dbManager.AddParameter("@IntersectionTypeID", intersectionTypeId, SqlDbType.Int);
				}
				else
				{
					dbManager.AddParameter("@IntersectionTypeID", SqlInt32.Null);
				}
				// Null and empty strings both become SqlString.Null, so "" is stored as NULL
				// rather than as an empty string. Non-empty values go as VarChar with size 255.
				if (!String.IsNullOrEmpty(street1))
				{
					dbManager.AddParameter("@Street1", street1, SqlDbType.VarChar, 255);
				}
				else
				{
					dbManager.AddParameter("@Street1", SqlString.Null);
				}
				if (!String.IsNullOrEmpty(street2))
				{
					dbManager.AddParameter("@Street2", street2, SqlDbType.VarChar, 255);
				}
				else
				{
					dbManager.AddParameter("@Street2", SqlString.Null);
				}
				// The procedure name is passed as the command text because CommandType was set to
				// StoredProcedure above. The manager's result is returned unchanged.
				return dbManager.ExecuteNonQueryWithPrepare("AddIntersectionParameters");
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		/// <summary>
		/// Uses the same parameter rules as AddIntersectionParameters but runs the update
		/// procedure: -1 for the type, and null or empty streets, become NULL. Both methods must
		/// change together if a parameter is added or renamed.
		/// </summary>
		[WebMethod(Description = "Update intersection parameters")]
		public bool UpdateIntersectionParameters(int intersectionId, int intersectionTypeId, string street1, string street2)
		{
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				dbManager.AddParameter("@IntersectionID", intersectionId, SqlDbType.Int);
				if (intersectionTypeId != -1)
				{
					dbManager.AddParameter("@IntersectionTypeID", intersectionTypeId, SqlDbType.Int);
				}
				else
				{
					dbManager.AddParameter("@IntersectionTypeID", SqlInt32.Null);
				}
				if (!String.IsNullOrEmpty(street1))
				{
					dbManager.AddParameter("@Street1", street1, SqlDbType.VarChar, 255);
				}
				else
				{
					dbManager.AddParameter("@Street1", SqlString.Null);
				}
				if (!String.IsNullOrEmpty(street2))
				{
					dbManager.AddParameter("@Street2", street2, SqlDbType.VarChar, 255);
				}
				else
				{
					dbManager.AddParameter("@Street2", SqlString.Null);
				}
				return dbManager.ExecuteNonQueryWithPrepare("UpdateIntersectionParameters");
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		/// <summary>
		/// Creates a detector through a stored procedure and returns the DataTable the procedure
		/// yields. After any exception, result stays null, so callers have to check for null before
		/// reading rows.
		/// </summary>
		[WebMethod(Description = "Add detector")]
		public DataTable AddDetector(int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId)
		{
			DataTable result = null;
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				dbManager.AddParameter("@DetectorTypeID", detectorTypeId, SqlDbType.Int);
				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ProgressID", progressId, SqlDbType.Int);
				// Unlike the intersection methods, maintenanceCode, externalCode and externalId
				// get no null-or-empty check and are handed to the manager as given.
				dbManager.AddParameter("@MaintenanceCode", maintenanceCode, SqlDbType.VarChar, 50);
				// Only measurementStationId and detectionUnitId use -1 for none and become
				// SqlInt32.Null. The other integers, progressId included, are always sent as
				// passed.
				if (measurementStationId != -1)
				{
					dbManager.AddParameter("@MeasurementStationID", measurementStationId, SqlDbType.Int);
				}
				else
				{
					dbManager.AddParameter("@MeasurementStationID", SqlInt32.Null);
				}
				dbManager.AddParameter("@ExternalCode", externalCode, SqlDbType.VarChar, 255);
				dbManager.AddParameter("@SubSystemID", subSystemId, SqlDbType.Int);
				if (detectionUnitId != -1)
				{
					dbManager.AddParameter("@DetectionUnitID", detectionUnitId, SqlDbType.Int);
				}
				else
				{
					dbManager.AddParameter("@DetectionUnitID", SqlInt32.Null);
				}
				dbManager.AddParameter("@ExternalID", externalId, SqlDbType.VarChar, 255);
				// The query form is used instead of the non-query form so that the rows the
				// procedure selects come back to the caller.
				result = dbManager.ExecuteQueryWithPrepare("AddDetector_OmniaUI");
			}
			catch (Exception ex)
			{
			}
			return result;
		}

		[WebMethod(Description = "Update detector")]
		public bool UpdateDetector(int detectorId, int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId)
		{
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				dbManager.AddParameter("@DetectorID", detectorId, SqlDbType.Int);
				dbManager.AddParameter("@DetectorTypeID", detectorTypeId, SqlDbType.Int);
				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ProgressID", progressId, SqlDbType.Int);
				dbManager.AddParameter("@MaintenanceCode", maintenanceCode, SqlDbType.VarChar, 50);
				if (measurementStationId != -1)
				{
					dbManager.AddParameter("@MeasurementStationID", measurementStationId, SqlDbType.Int);
				}
				else
				{
					dbManager.AddParameter("@MeasurementStationID", SqlInt32.Null);
				}
				dbManager.AddParameter("@ExternalCode", externalCode, SqlDbType.VarChar, 255);
				dbManager.AddParameter("@SubSystemID", subSystemId, SqlDbType.Int);
				if (detectionUnitId != -1)
				{
					dbManager.AddParameter("@DetectionUnitID", detectionUnitId, SqlDbType.Int);
				}
				else
				{
					dbManager.AddParameter("@DetectionUnitID", SqlInt32.Null);
				}
				dbManager.AddParameter("@ExternalID", externalId, SqlDbType.VarChar, 255);
				return dbManager.ExecuteNonQueryWithPrepare("UpdateDetector_OmniaUI");
			}
			catch (Exception ex)
			{
				return false;
			}
		}

        [WebMethod(Description = "Save DetectionUnit")]
        public int SaveDetectionUnit(
            int detectionUnitId,
            string description,
            int detectionUnitTypeId,
            int parameterId,
            string externalCode,
            int subSystemId,
            double WGS84Longitude,
            double WGS84Latitude)
        {
            return SaveAllDetectionUnit(detectionUnitId,description,detectionUnitTypeId,parameterId,externalCode,subSystemId,WGS84Longitude,WGS84Latitude, null);
        }

        /// <summary>
        /// Runs DetectionUnitSave and returns a DetectionUnitID read from the first result row,
        /// falling back to the incoming id when no row comes back. There is no try/catch, so
        /// exceptions leave the web method.
        /// </summary>
        [WebMethod(Description = "Save DetectionUnit - all params")]
        public int SaveAllDetectionUnit(
            int detectionUnitId,
            string description,
            int detectionUnitTypeId,
            int parameterId,
            string externalCode,
            int subSystemId,
            double WGS84Longitude,
            double WGS84Latitude,
            int? ObjectPriorityID)
        {
            DbManager dbManager = new DbManager();

            string cmdText = "DetectionUnitSave";

            // These calls use the AddParameter overload without an explicit SqlDbType or size,
            // unlike the typed calls in the try/catch methods of this class.
            dbManager.AddParameter("@DetectionUnitID", detectionUnitId);
            dbManager.AddParameter("@Description", description);
            dbManager.AddParameter("@DetectionUnitTypeID", detectionUnitTypeId);
            dbManager.AddParameter("@ParameterID", parameterId);
            dbManager.AddParameter("@ExternalCode", externalCode);
            dbManager.AddParameter("@SubSystemID", subSystemId);
            dbManager.AddParameter("@WGS84Longitude", WGS84Longitude);
            dbManager.AddParameter("@WGS84Latitude", WGS84Latitude);
            // ObjectPriorityID is added only when it has a value. A null omits the parameter
            // instead of sending NULL.
            if(ObjectPriorityID.HasValue)
            { 
                dbManager.AddParameter("@ObjectPriorityID", ObjectPriorityID.Value);
            }

            dbManager.CommandType = CommandType.StoredProcedure;

            DataTable dt = dbManager.ExecuteQuery(cmdText);

            // Only the first row is read, and only when the table exists and has rows.
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            { 
                // TryParse writes into detectionUnitId itself. A row holding 42 returns 42. A row
                // whose value is DBNull converts to an empty string, so the parse fails and
                // detectionUnitId becomes 0, not the id that was passed in.
                Int32.TryParse(dt.Rows[0]["DetectionUnitID"].ToString(), out detectionUnitId);
            }

            // With no rows at all, the incoming id comes back unchanged; calling with 17 and
            // getting an empty table returns 17.
            return detectionUnitId;
        }

        /// <summary>
        /// Runs DetectionUnitDelete with only the id and returns the manager's boolean. Exceptions
        /// are not caught here.
        /// </summary>
        [WebMethod(Description = "Delete DetectionUnit")]
        public bool DeleteDetectionUnit(int detectionUnitId)
        {
            DbManager dbManager = new DbManager();

            dbManager.AddParameter("@DetectionUnitID", detectionUnitId);

            string cmdText= "DetectionUnitDelete";

            dbManager.CommandType = CommandType.StoredProcedure;

            return dbManager.ExecuteNonQuery(cmdText);
        }

        /// <summary>
        /// Lists every row of DetectionUnitParameters together with this unit's stored value, if
        /// any. The LEFT JOIN keeps parameters that have no value row for the unit and gives them a
        /// NULL ParameterValue.
        /// </summary>
        [WebMethod(Description = "Get DetectionUnit Parameter Values")]
        public DataTable GetDetectionUnitParameterValues(int detectionUnitId)
        {
            DbManager dbManager = new DbManager();

            // The id is written into the SQL text twice. First it is a constant DetectionUnitID
            // column, so every row carries it even when no value matched. Second it filters the
            // subquery that picks this unit's values. Filtering inside the subquery rather than in
            // an outer WHERE stops the LEFT JOIN from dropping parameters without a value.
            string cmdText= @"
			SELECT 
				" + detectionUnitId.ToString().Trim() + @" AS DetectionUnitID,
				DUP.DetectionUnitParameterID,
				DUP.ParameterKey,
				DUP.ParameterLabel,
				DUP.ParameterTypeID,
				DUPV.ParameterValue
			FROM DetectionUnitParameters DUP
			LEFT JOIN
			(
				SELECT DetectionUnitID, DetectionUnitParameterID, ParameterValue
				FROM DetectionUnitParameterValues 
				WHERE DetectionUnitID = " + detectionUnitId.ToString().Trim()+ @"
			) DUPV ON DUP.DetectionUnitParameterID = DUPV.DetectionUnitParameterID
        ";

            dbManager.CommandType = CommandType.Text;

            return dbManager.ExecuteQuery(cmdText);


        }

        /// <summary>
        /// Uses the same unit-value join as GetDetectionUnitParameterValues and adds each
        /// parameter's UserEditable flag and group id and label. The result is limited to
        /// parameters listed in DeviceTypeParameterRights for the given device type.
        /// </summary>
        [WebMethod(Description = "Get DetectionUnit Parameter Values")]
        public DataTable GetDetectionUnitParameterValuesByDeviceType(  int DeviceTypeId, int DetectionUnitID)
        {
            DbManager dbManager = new DbManager();

            // The group join is a LEFT JOIN, so parameters without a matching group row still
            // appear with a null groupId and GroupDescription. The IN filter removes every
            // parameter the device type has no rights row for, so a DeviceTypeId with no rights
            // rows returns an empty table.
            string cmdText= @"
 SELECT 
	" + DetectionUnitID.ToString().Trim()+ @" AS DetectionUnitID,
	DUP.DetectionUnitParameterID,
	DUP.ParameterKey,
	DUP.ParameterLabel,
	DUP.ParameterTypeID,
	DUPV.ParameterValue,
PG.ParameterGroupId as groupId,
DUP.UserEditable,
PG.ParameterGroupLabel as GroupDescription
FROM DetectionUnitParameters DUP
LEFT JOIN
(
	SELECT DetectionUnitID, DetectionUnitParameterID, ParameterValue
	FROM DetectionUnitParameterValues 
	WHERE DetectionUnitID =" + DetectionUnitID.ToString().Trim() + @"
) DUPV ON DUP.DetectionUnitParameterID = DUPV.DetectionUnitParameterID
left join DeviceTypeParameterGroups PG ON  DUP.GroupId = PG.ParameterGroupId

	where DUP.DetectionUnitParameterID in (select parameterid from DeviceTypeParameterRights where DeviceTypeId = " + DeviceTypeId.ToString().Trim() + @" )
			 
        ";

            dbManager.CommandType = CommandType.Text;

            return dbManager.ExecuteQuery(cmdText);


        }

		/// <summary>
		/// Looks up a parameter id by its key through a bound parameter. It returns -1 when no row
		/// matches; when several rows share the key, only the first row returned is used.
		/// </summary>
		[WebMethod(Description = "Get DetectionUnit Parameter ID by Key")]
		public int GetDetectionUnitParameterIdByKey(string parameterKey)
		{
			DbManager dbManager = new DbManager();

			string cmdText = @"
			SELECT DetectionUnitParameterID
			FROM DetectionUnitParameters
			WHERE ParameterKey = @ParameterKey";

			// A null key is sent as an empty string, so it matches only rows whose ParameterKey is
			// an empty string.
			dbManager.AddParameter("@ParameterKey", parameterKey ?? string.Empty);

			dbManager.CommandType = CommandType.Text;

			DataTable dt = dbManager.ExecuteQuery(cmdText);

			int parameterId = -1;
			if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
			{
				// If a row exists but its value does not parse, TryParse sets parameterId to 0,
				// which overwrites the -1 default.
				Int32.TryParse(dt.Rows[0]["DetectionUnitParameterID"].ToString(), out parameterId);
			}

			return parameterId;
		}

        /// <summary>
        /// Stores one value for a unit and parameter pair through DetectionUnitParameterValueSave
        /// and returns the manager's boolean. parameterValue is passed as given, with no
        /// empty-string mapping.
        /// </summary>
        [WebMethod(Description = "Save DetectionUnit")]
        public bool SaveDetectionUnitParameterValue(
            int detectionUnitId,
            int detectionUnitParameterId,
            string parameterValue)
        {
            DbManager dbManager = new DbManager();

            string cmdText= "DetectionUnitParameterValueSave";

            dbManager.AddParameter("@DetectionUnitID", detectionUnitId);
            dbManager.AddParameter("@DetectionUnitParameterID", detectionUnitParameterId);
            dbManager.AddParameter("@ParameterValue", parameterValue);

            dbManager.CommandType = CommandType.StoredProcedure;

            return dbManager.ExecuteNonQuery(cmdText);
        }

		/// <summary>
		/// Creates a signal group through a stored procedure and returns the table it yields, or
		/// null after any exception. There are no -1 markers here: every argument is sent as given,
		/// with the maintenance code sized 50 and the other strings 255.
		/// </summary>
		[WebMethod(Description = "Add signal group")]
		public DataTable AddSignalGroup(int controllerId, int progressId, string maintenanceCode, string description, string externalCode, int subSystemId, string externalId)
		{
			DataTable result = null;
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ProgressID", progressId, SqlDbType.Int);
				dbManager.AddParameter("@MaintenanceCode", maintenanceCode, SqlDbType.VarChar, 50);
				dbManager.AddParameter("@Description", description, SqlDbType.VarChar, 255);
				dbManager.AddParameter("@ExternalCode", externalCode, SqlDbType.VarChar, 255);
				dbManager.AddParameter("@SubSystemID", subSystemId, SqlDbType.Int);
				dbManager.AddParameter("@ExternalID", externalId, SqlDbType.VarChar, 255);
				result = dbManager.ExecuteQueryWithPrepare("AddSignalGroup_OmniaUI");
			}
			catch (Exception ex)
			{
			}
			return result;
		}

		[WebMethod(Description = "Update signal group")]
		public bool UpdateSignalGroup(int signalgroupId, int controllerId, int progressId, string maintenanceCode, string description, string externalCode, int subSystemId, string externalId)
		{
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				dbManager.AddParameter("@SignalGroupID", signalgroupId, SqlDbType.Int);
				dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
				dbManager.AddParameter("@ProgressID", progressId, SqlDbType.Int);
				dbManager.AddParameter("@MaintenanceCode", maintenanceCode, SqlDbType.VarChar, 50);
				dbManager.AddParameter("@Description", description, SqlDbType.VarChar, 255);
				dbManager.AddParameter("@ExternalCode", externalCode, SqlDbType.VarChar, 255);
				dbManager.AddParameter("@SubSystemID", subSystemId, SqlDbType.Int);
				dbManager.AddParameter("@ExternalID", externalId, SqlDbType.VarChar, 255);
				return dbManager.ExecuteNonQueryWithPrepare("UpdateSignalGroup_OmniaUI");
			}
			catch (Exception ex)
			{
				return false;
			}
		}

        /// <summary>
        /// Stores an intersection's map coordinates through the AddIntersectionUI procedure. A
        /// coordinate of exactly 0 counts as unset and is sent as DBNull with type Float, so a
        /// latitude of 0 is stored as NULL.
        /// </summary>
        [WebMethod(Description = "Add intersection UI")]
        public bool AddIntersectionUI(int intersectionId, global::System.Single longitude, global::System.Single latitude)
        {
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				// Each coordinate is checked on its own. For example, longitude 0 with latitude
				// 45.5 sends @Longitude NULL and @Latitude 45.5.
				if (longitude == 0)
				{
					dbManager.AddParameter("@Longitude", DBNull.Value, SqlDbType.Float);
				}
				else
				{
					dbManager.AddParameter("@Longitude", longitude, SqlDbType.Float);
				}
				if (latitude == 0)
				{
					dbManager.AddParameter("@Latitude", DBNull.Value, SqlDbType.Float);
				}
				else
				{
					dbManager.AddParameter("@Latitude", latitude, SqlDbType.Float);
				}
				dbManager.AddParameter("@IntersectionID", intersectionId, SqlDbType.Int);
				return dbManager.ExecuteNonQueryWithPrepare("AddIntersectionUI");
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		[WebMethod(Description = "Delete a signal group")]
		public bool DeleteSignalGroup(int signalGroupId)
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.StoredProcedure;
			dbManager.AddParameter("@id", signalGroupId, SqlDbType.Int);
			return dbManager.ExecuteNonQueryWithPrepare("DeleteSignalGroup1");
		}

		[WebMethod(Description = "Delete a detector")]
		public bool DeleteDetector(int detectorId)
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.StoredProcedure;
			dbManager.AddParameter("@id", detectorId, SqlDbType.Int);
			return dbManager.ExecuteNonQueryWithPrepare("DeleteDetector1");
		}

		/// <summary>
		/// Returns every protocol type id and name, sorted by Name.
		/// </summary>
		[WebMethod(Description = "Get controller protocol types list")]
		public DataTable GetControllerProtocolTypeList()
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			string queryText = "SELECT ProtocolTypeID, Name FROM ControllerProtocolTypes ORDER BY Name";
			return dbManager.ExecuteQuery(queryText);
		}

		/// <summary>
		/// Returns the protocol type name for a controller. The result is an empty string when the
		/// controller is missing or has no protocol type. The LEFT JOINs keep the controller row
		/// even without protocol parameters, in which case Name is DBNull. If several rows come
		/// back, only the first row's name is used.
		/// </summary>
		[WebMethod(Description = "Get controller protocol type")]
		public string GetControllerProtocolType(int controllerId)
		{
			string strResult = string.Empty;
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
			string queryText = @"SELECT PT.Name FROM Controllers C LEFT JOIN ControllerProtocolParameters P ON P.ControllerID = C.ControllerID 
			LEFT JOIN ControllerProtocolTypes PT ON PT.ProtocolTypeID = P.ProtocolTypeID
			WHERE C.ControllerID = @ControllerID";
			// Inline SQL runs through the prepare variant here, with CommandType.Text and the
			// bound @ControllerID.
			DataTable dt = dbManager.ExecuteQueryWithPrepare(queryText);
			if (dt != null && dt.Rows.Count > 0)
			{
				DataRow dr = dt.Rows[0];
				if (dr["Name"] != DBNull.Value)
				{
					strResult = dr["Name"].ToString();
				}
			}
			return strResult;
		}

		/// <summary>
		/// Applies the same 0-to-NULL rule for each coordinate as AddIntersectionUI but runs the
		/// update procedure. It returns false after any exception.
		/// </summary>
		[WebMethod(Description = "Update intersection UI")]
		public bool UpdateIntersectionUI(int intersectionId, global::System.Single longitude, global::System.Single latitude)
		{
			try
			{
				DbManager dbManager = new DbManager();
				dbManager.CommandType = CommandType.StoredProcedure;
				if (longitude == 0)
				{
					dbManager.AddParameter("@Longitude", DBNull.Value, SqlDbType.Float);
				}
				else
				{
					dbManager.AddParameter("@Longitude", longitude, SqlDbType.Float);
				}
				if (latitude == 0)
				{
					dbManager.AddParameter("@Latitude", DBNull.Value, SqlDbType.Float);
				}
				else
				{
					dbManager.AddParameter("@Latitude", latitude, SqlDbType.Float);
				}
				dbManager.AddParameter("@IntersectionID", intersectionId, SqlDbType.Int);
				return dbManager.ExecuteNonQueryWithPrepare("UpdateIntersectionUI");
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		/// <summary>
		/// Updates a controller through a stored procedure. There are no -1 or empty-string markers
		/// and no try/catch, so every value is sent as given and exceptions reach the caller.
		/// </summary>
		[WebMethod(Description = "Update controller")]
		public bool UpdateController(int controllerId, string description, int controllertypeId, string externalcode, 
		    int priorityId, string externalId)
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.StoredProcedure;
			dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
			dbManager.AddParameter("@Description", description, SqlDbType.VarChar, 255);
			dbManager.AddParameter("@ControllerTypeID", controllertypeId, SqlDbType.Int);
			dbManager.AddParameter("@ExternalCode", externalcode, SqlDbType.VarChar, 255);
			dbManager.AddParameter("@ObjectPriorityID", priorityId, SqlDbType.Int);
			dbManager.AddParameter("@ExternalID", externalId, SqlDbType.VarChar, 255);
			return dbManager.ExecuteNonQueryWithPrepare("UpdateController_OmniaUI");
		}



        /// <summary>
        /// Returns a one-column table with the ParamValue of the fixed system parameter row, which
        /// is the same row UpdateWorkOnSiteColor writes.
        /// </summary>
        [WebMethod(Description = "Get Work on Site Color")]
        public DataTable GetWorkOnSiteColor()
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            string queryText = @"SELECT ParamValue FROM SystemParameters
                            WHERE ParamName = 'Work_on_site_color_palette'";
			return dbManager.ExecuteQuery(queryText);
        }

		/// <summary>
		/// Returns the ExternalId of every controller, in no set order.
		/// </summary>
		[WebMethod(Description = "Get Extid from Controllers")]
		public DataTable GetControllersExternalId()
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			string queryText = @"SELECT ExternalId FROM Controllers";
			return dbManager.ExecuteQuery(queryText);
		}

		/// <summary>
		/// Returns the ExternalId of every controller except the one with the given id. Rows where
		/// the comparison is NULL are also left out, since NOT over an unknown result is unknown.
		/// </summary>
		[WebMethod(Description = "Get Extid from Controllers without the row ControllerId")]
		public DataTable GetControllersUpdateExternalId(int controllerId)
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
			string queryText = @"SELECT ExternalId FROM Controllers WHERE NOT ControllerId = @ControllerID";
			return dbManager.ExecuteQuery(queryText);
		}

		/// <summary>
		/// Returns the ExternalId of every signal group, in no set order.
		/// </summary>
		[WebMethod(Description = "Get Extid from SignalGroups")]
		public DataTable GetSignalGroupExternalId()
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			string queryText = @"SELECT ExternalId FROM SignalGroups";
			return dbManager.ExecuteQuery(queryText);
		}

		/// <summary>
		/// Excludes only the row matching both ids. NOT (A AND B) keeps a row when either id
		/// differs. For example, controller 4 with progress 2 drops rows that have both 4 and 2 but
		/// keeps controller 4 with progress 3.
		/// </summary>
		[WebMethod(Description = "Get Extid from SignalGroups without controllerid and progressId")]
		public DataTable GetSignalGroupUpdateExternalId(int controllerId, int progressId)
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
			dbManager.AddParameter("@ProgressID", progressId, SqlDbType.Int);
			string queryText = @"SELECT ExternalId FROM SignalGroups WHERE Not (ControllerID=@ControllerID and ProgressID=@ProgressID)";
			return dbManager.ExecuteQuery(queryText);
		}

		/// <summary>
		/// Returns the ExternalId of every detector, in no set order.
		/// </summary>
		[WebMethod(Description = "Get Extid from Detectors")]
		public DataTable GetDetectorsExternalId()
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			string queryText = @"SELECT ExternalId FROM Detectors";
			return dbManager.ExecuteQuery(queryText);
		}		

		/// <summary>
		/// Applies the same pair exclusion as GetSignalGroupUpdateExternalId, to the Detectors
		/// table.
		/// </summary>
		[WebMethod(Description = "Get Extid from Detectors without controllerid and progressId")]
		public DataTable GetDetectorsUpdateExternalId(int controllerId, int progressId)
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
			dbManager.AddParameter("@ProgressID", progressId, SqlDbType.Int);
			string queryText = @"SELECT ExternalId FROM Detectors WHERE Not (ControllerID=@ControllerID and ProgressID=@ProgressID)";
			return dbManager.ExecuteQuery(queryText);
		}

        /// <summary>
        /// Overwrites the value of the fixed system parameter row, storing a null Color as an empty
        /// string. It returns the manager's boolean for the non-query.
        /// </summary>
        [WebMethod(Description = "Update Severity Colors for the Work On Site")]
        public bool UpdateWorkOnSiteColor(string Color)
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.Text;
            dbManager.AddParameter("@Color", Color ?? string.Empty);
            string queryText = @"UPDATE SystemParameters 
                             SET ParamValue = @Color
                             WHERE ParamName = 'Work_on_site_color_palette'";

            return dbManager.ExecuteNonQuery(queryText);
        }

		/// <summary>
		/// Updates the ParamValue of whichever row has the given name, with both values bound as
		/// NVarChar of size 400. This is the general form of UpdateWorkOnSiteColor. A name with no
		/// row updates nothing.
		/// </summary>
		[WebMethod(Description = "Update System Parameter Value")]
		public bool UpdateSystemParameterValue(string parameterName, string parameterValue)
		{
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			dbManager.AddParameter("@ParameterValue", parameterValue, SqlDbType.NVarChar, 400);
			dbManager.AddParameter("@ParameterName", parameterName, SqlDbType.NVarChar, 400);
			string queryText = @"UPDATE SystemParameters 
                             SET ParamValue = @ParameterValue
                             WHERE ParamName =@ParameterName";

			return dbManager.ExecuteNonQuery(queryText);
		}
		// ControllerBlockedAlarms
		[WebMethod(Description = "")]
		public DataTable GetControllerAvailableAlarms(int controllerId)
		{
			// Lists every error defined for the controller's type and shows whether it is blocked
			// for this controller and by whom. Errors whose ControllerErrorTypeID is 0 are left
			// out, while errors with no type are kept.
			DbManager dbManager = new DbManager();
			dbManager.CommandType = CommandType.Text;
			// The single @ControllerID parameter is used in three places in the query: the
			// intersection pick, the blocked-alarms subquery and the outer filter.
			dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
			// The intersection join takes TOP 1 with no ORDER BY, so at most one intersection per
			// controller joins and no error row is duplicated. In the BB subquery, window
			// functions merge the blocked rows for each error: the earliest StartTime, the latest
			// ExpirationTime, and a UserName that is the locking user for a single row but the row
			// count as text for several, so three blocks give "3". DISTINCT then folds the
			// identical rows, and ISNULL turns errors without blocks into IsBlocked 0.
			string queryText = @"
			SELECT DISTINCT
			C.ControllerTypeID,
			C.ControllerID, 
			C.ExternalCode as ControllerExternalCode, 
			I.Description as IntersectionDescription,
			CE.Description as AlarmDescription,
			CET.Description as ControllerErrorTypeDescription,
			CET.ControllerErrorTypeID,
			CET.CodeDescription as ControllerErrorTypeCode,
			CE.ControllerErrorCode,
			CE.ControllerErrorID,
			CE.ObjectTypeID,
			ISNULL(BB.IsBlocked, 0) AS IsBlocked,
			BB.Username,
			BB.StartTime,
			BB.ExpirationTime
			FROM Controllers C 
			LEFT JOIN Intersections I ON I.ControllerID = C.ControllerID AND I.IntersectionID = (Select TOP 1 IntersectionID from Intersections WHERE ControllerID = @ControllerID )
			INNER JOIN ControllerTypes CT on CT.ControllerTypeID = C.ControllerTypeID
			INNER JOIN ControllerErrors CE on CE.ControllerTypeID = CT.ControllerTypeID
			LEFT JOIN ControllerErrorTypes CET on CE.ControllerErrorTypeID = CET.ControllerErrorTypeID
			LEFT JOIN
			(

				SELECT
				DISTINCT
				1 AS IsBlocked,
				D.ControllerID,
				D.ControllerErrorID,
				MIN(D.StartTime) OVER (PARTITION BY ControllerID, ControllerErrorID) AS StartTime,
				MAX(D.ExpirationTime) OVER (PARTITION BY ControllerID, ControllerErrorID) AS ExpirationTime,
				CASE WHEN COUNT(ControllerErrorID) OVER (PARTITION BY ControllerID, ControllerErrorID) > 1 THEN CAST(COUNT(ControllerErrorID) OVER (PARTITION BY ControllerID, ControllerErrorID) AS VARCHAR(50))
				ELSE U.UserName END AS UserName
				FROM D_ControllerBlockedAlarms D
				LEFT JOIN Users U ON U.UserID = D.LockUserID
				WHERE ControllerID = @ControllerID
				AND D.ControllerErrorID IS NOT NULL
			) AS BB
			ON BB.ControllerID = C.ControllerID AND  BB.ControllerErrorID = CE.ControllerErrorID
			WHERE C.ControllerID = @ControllerID AND (CE.ControllerErrorTypeID <> 0 or CE.ControllerErrorTypeID is null)
		";
			return dbManager.ExecuteQuery(queryText);
		}
	}

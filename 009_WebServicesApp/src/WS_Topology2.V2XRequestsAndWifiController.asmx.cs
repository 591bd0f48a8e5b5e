/*
 * Exposes SOAP web methods that read and write topology records in SQL Server through DbManager,
 * building each query inline and returning a bool, an int or a DataTable. The V2X methods write a
 * roadside unit request row and then, per command, one parameter row per non-empty argument, or
 * upsert one stored parameter value for a unit. The remaining methods are reads: camera-to-unit
 * lookup, dashboard measurement and sample configuration tables, areas, and lists of detectors,
 * signal groups, measurement stations, movements, emergency routes and sectors for one controller
 * or detection unit or for a comma-separated id list. Each method creates its own DbManager, so no
 * state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Web.Services.Protocols;

    /// <summary>
    /// Web Service di Omnia utilizzato per la comunicazione di informazioni di Topologia 2.
    /// </summary>
    public partial class WS_Topology2 : WS_Topology {

        #region [V2X]

        /// <summary>
        /// Records a command for the roadside unit with the given external code and returns true
        /// only if the request row and every attempted parameter row were written; any exception
        /// gives false.
        /// </summary>
        [WebMethod(Description = "")]
        public bool SaveV2XRoadsideUnitRequestDeviceCommad(string externalCode, int commandID, string modelPath, int? downloadFileType, string downloadUrl, string downloadUsername, string downloadPassword, int? downloadFileSize, string downloadFileName, string startDateTime)
        {
            // Starts true so the chained `bResult && ...` calls below run until the first failed
            // insert, after which the remaining parameters are skipped and the result stays false.
            bool bResult = true;

            // The same DbManager is passed into InsertParameterValue, so the parameter rows are
            // written through the connection object that wrote the request row.
            DbManager db = new DbManager();
            try
            {
                db.CommandType = CommandType.Text;
                db.AddParameter("@ExternalCode", externalCode);
                db.AddParameter("@CommandID", commandID, SqlDbType.Int);
                // The new RequestID is MAX+1 of the existing ids, so an empty table gives 0 + 1 =
                // 1 and a table whose highest id is 41 gives 42. The request row gets status 1 and
                // Visible 1, and the id is selected back so the C# side can link parameters to it.
                String SQL =
                            @"
				DECLARE @RequestID int
				DECLARE @V2XRoadsideUnitID int

				SET @RequestID = (SELECT CASE WHEN MAX(RequestID) IS NULL THEN 0 ELSE MAX(RequestID) END FROM UC_V2XRoadsideUnitRequests) + 1
				SET @V2XRoadsideUnitID = (SELECT V2XRoadsideUnitID FROM V2XRoadsideUnits WHERE ExternalCode = @ExternalCode)

				INSERT INTO UC_V2XRoadsideUnitRequests
						   ([RequestID]
						   ,[V2XRoadsideUnitID]
						   ,[RequestTime]
						   ,[CommandID]
						   ,[RequestStatusID]
						   ,[Visible])
					 VALUES
						   (@RequestID
						   ,@V2XRoadsideUnitID
						   ,GETDATE()
						   ,@CommandID
						   ,1
						   ,1
						   )

				SELECT @RequestID AS RequestID
				";
                DataTable tb = db.ExecuteQuery(SQL);
                int requestId;
                // The returned id arrives as a cell value and is parsed from its text; an empty
                // table, a null table or unparsable text makes the whole call return false without
                // writing any parameters.
                if (tb != null && tb.Rows.Count > 0 && int.TryParse(tb.Rows[0][0].ToString(), out requestId))
                {
                    // Command 1 stores only the model path, command 3 stores the seven download
                    // fields, command 4 stores only the start time, and any other command id
                    // stores the request row alone and returns true.
                    switch (commandID) {
                        case 1:
                            bResult = bResult && InsertParameterValue(db, requestId, "path", modelPath, commandID);
                            break;
                        case 3:
                            // The nullable ints are boxed as object, so a null fileType or
                            // fileSize reaches InsertParameterValue as null and is skipped rather
                            // than written.
                            bResult = bResult && InsertParameterValue(db, requestId, "fileType", downloadFileType, commandID);
                            bResult = bResult && InsertParameterValue(db, requestId, "url", downloadUrl, commandID);
                            bResult = bResult && InsertParameterValue(db, requestId, "username", downloadUsername, commandID);
                            bResult = bResult && InsertParameterValue(db, requestId, "password", downloadPassword, commandID);
                            bResult = bResult && InsertParameterValue(db, requestId, "fileSize", downloadFileSize, commandID);
                            bResult = bResult && InsertParameterValue(db, requestId, "fileName", downloadFileName, commandID);
                            bResult = bResult && InsertParameterValue(db, requestId, "startDateTime", startDateTime, commandID);
                            break;
                        case 4:
                            bResult = bResult && InsertParameterValue(db, requestId, "startDateTime", startDateTime, commandID);
                            break;
                    }
                }
                else
                    bResult = false;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown or logged here, so the caller only sees false.
                bResult = false;
            }

            // A true result can also mean that some parameters were simply skipped because they
            // were null or empty.
            return bResult;
        }

        /// <summary>
        /// Writes one parameter row for an existing request, looking up the ParameterID from the
        /// parameter name and the command id; returns true when there is nothing to write and the
        /// result of ExecuteNonQuery otherwise.
        /// </summary>
        private bool InsertParameterValue(DbManager db, int requestID, string parameterName, object parameterValue, int commandID)
        {
            bool bResult = true;

            // Null values and values whose text is empty are not stored, which is why optional
            // download fields can be passed as null.
            if (parameterValue != null && parameterValue.ToString() != "") {
                // RequestParameterID follows the same MAX+1 scheme as the request id, and the
                // request id is formatted into the SQL text as an int. If no row in
                // UC_V2XRoadsideUnitParameters matches the name and command, the subquery yields
                // NULL for ParameterID.
                String SQL = @"
			DECLARE @RequestParameterID int

			SET @RequestParameterID = (SELECT CASE WHEN MAX(RequestParameterID) IS NULL THEN 0 ELSE MAX(RequestParameterID) END FROM UC_V2XRoadsideUnitRequestParameters) + 1

			INSERT INTO [dbo].[UC_V2XRoadsideUnitRequestParameters]
						([RequestParameterID]
						,[RequestID]
						,[ParameterID]
						,[ParameterValues])
					VALUES
						(@RequestParameterID
						," + requestID.ToString().Trim() + @"
						,(SELECT ParameterID FROM UC_V2XRoadsideUnitParameters WHERE ParameterName = @ParameterName AND CommandID = @CommandID)
						,@ParameterValues
						)
			";
                try
                {
                    // These parameters are added on the DbManager supplied by the caller, so they
                    // are added again on each call of this method for the same db object.
                    db.AddParameter("@ParameterName", parameterName);
                    db.AddParameter("@ParameterValues", parameterValue);
                    db.AddParameter("@CommandID", commandID, SqlDbType.Int);
                    bResult = db.ExecuteNonQuery(SQL);
                }
                catch (Exception ex)
                {
                    // A failing insert returns false, which the caller's `&&` chain uses to skip
                    // the later parameters.
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Sets the value of one parameter for the roadside unit with the given external code,
        /// inserting a row the first time and updating it afterwards; returns false on any
        /// exception.
        /// </summary>
        [WebMethod(Description = "")]
        public bool SaveV2XRoadsideUnitRequestDeviceParameter(string externalCode, int v2xRoadsideUnitParameterID, string parameterValue)
        {
            bool bResult = true;

            DbManager db = new DbManager();
            try
            {
                db.CommandType = CommandType.Text;
                db.AddParameter("@ExternalCode", externalCode);
                db.AddParameter("@V2XRoadsideUnitParameterID", v2xRoadsideUnitParameterID, SqlDbType.Int);
                // The value is sent as SqlDbType.Variant so the same column can hold whatever the
                // parameter's value is sent as.
                db.AddParameter("@ParameterValue", parameterValue, SqlDbType.Variant);
                // The IF counts existing rows for this unit and parameter: with none, a row is
                // inserted with both RequestSendDate and InsertDate set to now; otherwise only
                // ParameterValue and RequestSendDate change, so InsertDate keeps the time of the
                // first write.
                String SQL =
                            @"
				DECLARE @ParameterValueID int
				DECLARE @V2XRoadsideUnitID int

				SET @ParameterValueID = (SELECT CASE WHEN MAX(ParameterValueID) IS NULL THEN 0 ELSE MAX(ParameterValueID)END FROM V2XRoadsideUnitParameterValues) +1
				SET @V2XRoadsideUnitID = (SELECT V2XRoadsideUnitID FROM V2XRoadsideUnits WHERE ExternalCode = @ExternalCode)

				IF (SELECT COUNT(*) FROM V2XRoadsideUnitParameterValues WHERE V2XRoadsideUnitID = @V2XRoadsideUnitID AND V2XRoadsideUnitParameterID = @V2XRoadsideUnitParameterID) = 0
					INSERT INTO[dbo].[V2XRoadsideUnitParameterValues]
							   ([ParameterValueID]
							   ,[V2XRoadsideUnitID]
							   ,[V2XRoadsideUnitParameterID]
							   ,[ParameterValue]
							   ,[RequestSendDate]
							   ,[InsertDate]
								)
						 VALUES
							   (@ParameterValueID
							   ,@V2XRoadsideUnitID
							   ,@V2XRoadsideUnitParameterID
							   ,@ParameterValue
							   ,GETDATE()
							   ,GETDATE()
							   )
				ELSE
					UPDATE V2XRoadsideUnitParameterValues 
					SET [ParameterValue] = @ParameterValue,
					    [RequestSendDate] = GETDATE()
					WHERE V2XRoadsideUnitID = @V2XRoadsideUnitID 
					AND   V2XRoadsideUnitParameterID = @V2XRoadsideUnitParameterID
				";
                // ExecuteNonQuery's result is returned unchanged; the insert-or-update choice is
                // made entirely inside the SQL batch.
                bResult = db.ExecuteNonQuery(SQL);
            }
            catch (Exception ex)
            {
                bResult = false;
            }

            return bResult;
        }

        #endregion

        #region [Video]

        /// <summary>
        /// Returns the VbidUnitID linked to a camera, or -1 when the id text is not an integer, no
        /// unit row exists, or any step throws; for example "12abc" fails int.Parse and gives -1.
        /// </summary>
        [WebMethod(Description = "")]
        public int VideoSearchGetVbidUnitID(String sCameraID)
        {
            int iVbidUnitId = -1;
            try
            {
                // Parsing inside the try means a malformed id is reported as -1 instead of a SOAP
                // fault.
                int iCameraId = int.Parse(sCameraID);
                DbManager db = new DbManager();
                db.CommandType = CommandType.Text;
                db.AddParameter("@CameraID", iCameraId, SqlDbType.Int);
                string sSQL = "SELECT VbidUnitID FROM VbidUnits where CameraID = @CameraID";
                System.Data.DataTable dt = db.ExecuteQueryWithPrepare(sSQL);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only the first row is read, so when several units share a camera the one the
                    // database returns first wins.
                    iVbidUnitId = int.Parse(dt.Rows[0]["VbidUnitID"].ToString());
                }
            }
            catch { }
            return iVbidUnitId;
        }

        #endregion

        #region [UserDashBoard]

        /// <summary>
        /// Returns every measurement type with its Enabled flag, without filtering or ordering.
        /// </summary>
        [WebMethod(Description = "Get informatio about MeasurementConfigurations choice")]
        public System.Data.DataTable GetMeasurementConfigurations() {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            string sSQL = "SELECT MeasurementType, Enabled FROM N_MeasurementConfigurations";
            return db.ExecuteQuery(sSQL);
        }

        /// <summary>
        /// Returns every sample type with its Enabled flag, without filtering or ordering.
        /// </summary>
        [WebMethod(Description = "Get informatio about SampleConfigurations choice")]
        public System.Data.DataTable GetSampleConfigurations()
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            string sSQL = "SELECT SampleType, Enabled FROM N_SampleConfigurations";
            return db.ExecuteQuery(sSQL);
        }

        /// <summary>
        /// Returns the link table that pairs measurement configurations with sample configurations,
        /// as raw id pairs.
        /// </summary>
        [WebMethod(Description = "Get information about Configurations")]
        public System.Data.DataTable GetSampleToMeasurement()
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            string sSQL = "SELECT MeasurementConfigurationID, SampleConfigurationID FROM N_SampleToMeasurement";
            return db.ExecuteQuery(sSQL);
        }

        /// <summary>
        /// Returns each enabled measurement type that has at least one enabled sample linked to it,
        /// ordered by ProgressID; DISTINCT collapses the repeats that the join produces when a
        /// measurement has several enabled samples.
        /// </summary>
        [WebMethod(Description = "Get information about Measurement Configurations enabled")]
        public System.Data.DataTable GetMeasurementConfigurationsEnabled()
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            // The format string has no placeholders, so string.Format returns the SQL text
            // unchanged.
            string sSQL = string.Format(@"
			SELECT DISTINCT mc.MeasurementType,ProgressID FROM N_MeasurementConfigurations mc
			JOIN N_SampleToMeasurement sm on sm.MeasurementConfigurationID = mc.MeasurementConfigurationID
			JOIN N_SampleConfigurations sc on sc.SampleConfigurationID = sm.SampleConfigurationID
			WHERE mc.[Enabled] = 1 and sc.[Enabled] = 1
			ORDER BY ProgressID ASC
		");
            return db.ExecuteQuery(sSQL);
        }

        /// <summary>
        /// Returns all joined measurement, link and sample columns for the enabled samples of one
        /// enabled measurement type.
        /// </summary>
        [WebMethod(Description = "Get information about Sample Configurations enabled")]
        public System.Data.DataTable GetSampleConfigurationsEnabled(string measurementType)
        {
            // A null, empty or whitespace type returns null rather than an empty table, so callers
            // must check for null.
            if (string.IsNullOrWhiteSpace(measurementType))
                return null;

            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@MeasurementType", measurementType);
            string sSQL = string.Format(@"select * from N_MeasurementConfigurations mc
						join N_SampleToMeasurement sm on sm.MeasurementConfigurationID = mc.MeasurementConfigurationID
						join N_SampleConfigurations sc on sc.SampleConfigurationID = sm.SampleConfigurationID
					  where mc.[Enabled] = 1 and sc.[Enabled] = 1 and mc.MeasurementType = @MeasurementType");
            return db.ExecuteQuery(sSQL);
        }

        /// <summary>
        /// Mirror of GetSampleConfigurationsEnabled that keeps the samples with Enabled = 0 while
        /// still requiring the measurement itself to be enabled.
        /// </summary>
        [WebMethod(Description = "Get information about Sample Configurations Disabled")]
        public System.Data.DataTable GetSampleConfigurationsDisabled(string measurementType)
        {
            // As in the enabled variant, a blank measurement type yields null instead of a query.
            if (string.IsNullOrWhiteSpace(measurementType))
                return null;

            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@MeasurementType", measurementType);
            string sSQL = string.Format(@"select * from N_MeasurementConfigurations mc
						join N_SampleToMeasurement sm on sm.MeasurementConfigurationID = mc.MeasurementConfigurationID
						join N_SampleConfigurations sc on sc.SampleConfigurationID = sm.SampleConfigurationID
					  where mc.[Enabled] = 1 and sc.[Enabled] = 0 and mc.MeasurementType = @MeasurementType");
            return db.ExecuteQuery(sSQL);
        }

        /// <summary>
        /// Returns the full colour scale table with names, codes, ordering ids, owning
        /// configuration and tooltip text.
        /// </summary>
        [WebMethod(Description = "Get information about Configurations")]
        public System.Data.DataTable GetColorScales()
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            string sSQL = "SELECT ColorName, ColorCode, ProgressID, ConfigurationID, Tooltip FROM N_ColorScales";
            return db.ExecuteQuery(sSQL);
        }


        /// <summary>
        /// Returns the areas reachable through fnGetAreas for the user that have the requested
        /// type, plus area 0 when that user can reach it, whatever its type.
        /// </summary>
        [WebMethod(Description = "SystemOverview - Get Areas List from User ID and Area type")]
        public System.Data.DataTable SOGetAreas(int userID, string areaType)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@AreaType", areaType);
            // The user id is an int and is formatted into both fnGetAreas calls as text, while the
            // area type goes through a parameter. UNION removes the duplicate when area 0 also has
            // the requested type.
            string sSQL = string.Format(@"
        SELECT AreaID, parentAreaID, [Description] FROM Areas WHERE AreaID IN(SELECT AreaID FROM fnGetAreas({0})) AND AreaType = @AreaType
        UNION
        SELECT AreaID, parentAreaID, [Description] FROM Areas WHERE AreaID = 0 and AreaID IN(SELECT AreaID FROM fnGetAreas({0}))", userID);
            return db.ExecuteQuery(sSQL);
        }

        #endregion

        #region [WIFIController - Simulation]

        /// <summary>
        /// Turns a loose id list into a SQL IN list of integers: "(3, 7,x)" splits on commas and
        /// brackets into "3", " 7" and "x", the first two parse and the result is "(3,7)".
        /// </summary>
        private static string ToIdList(string ids)
        {
            List<string> values = new List<string>();
            if (ids != null)
            {
                // Brackets are treated as separators, so input with or without surrounding
                // parentheses gives the same result, and empty pieces from ",," are dropped.
                foreach (string part in ids.Split(new char[] { ',', '(', ')' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int id;
                    // Pieces that do not parse as int are dropped silently, and each kept id is
                    // rewritten from the parsed number, so " 007" becomes "7".
                    if (int.TryParse(part.Trim(), out id))
                        values.Add(id.ToString());
                }
            }
            // When nothing valid remains, "(NULL)" is returned; `x IN (NULL)` is never true in
            // SQL, so the query returns no rows instead of failing on an empty list.
            return values.Count > 0 ? "(" + string.Join(",", values) + ")" : "(NULL)";
        }

        /// <summary>
        /// Returns the visible, non-deleted detectors of one controller with their type name,
        /// ordered by ProgressID; the LEFT JOIN keeps detectors that have no type row, with a null
        /// TypeName.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetDetectors(int controllerId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            string sSQL =
                        @"SELECT
			D.DetectorID,
			D.ProgressID,
			D.MaintenanceCode,
			T.Name AS TypeName,
			D.ExternalCode
			FROM Detectors D
			LEFT JOIN DetectorTypes T ON D.DetectorTypeID = T.DetectorTypeID
			WHERE ControllerID = @ControllerID and Visible = 1 and Deleted = 0
			ORDER BY D.ProgressID";
            return db.ExecuteQueryWithPrepare(sSQL);
        }

        /// <summary>
        /// Multi-controller form of WGetDetectors: adds ControllerID as the first column and orders
        /// by controller, then ProgressID, so rows for each controller come together.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetDetectorsPerControllers(string controllerIDs)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            // The id list is spliced into the SQL through ToIdList, so only integers or "(NULL)"
            // reach the IN clause.
            string sSQL =
                        @"
			SELECT
				D.ControllerID,
				D.DetectorID,
				D.ProgressID,
				D.MaintenanceCode,
				T.Name AS TypeName,
				D.ExternalCode
			FROM Detectors D
				LEFT JOIN DetectorTypes T ON D.DetectorTypeID = T.DetectorTypeID
			WHERE Visible = 1 and Deleted = 0 and ControllerID in " + ToIdList(controllerIDs) + @" 
			ORDER BY D.ControllerID, D.ProgressID";
            return db.ExecuteQueryWithPrepare(sSQL);
        }

        /// <summary>
        /// Returns the visible, non-deleted signal groups of one controller with their type name,
        /// ordered by ProgressID; groups without a type row keep a null TypeName.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetSignalGroups(int controllerId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            string sSQL =
                        @"SELECT
			D.SignalGroupID,
			D.ProgressID,
			D.MaintenanceCode,
			T.Name AS TypeName,
			D.ExternalCode
			FROM SignalGroups D
			LEFT JOIN SignalGroupTypes T ON D.SignalGroupTypeID = T.SignalGroupTypeID
			WHERE ControllerID = @ControllerID and Visible = 1 and Deleted = 0
			ORDER BY D.ProgressID";
            return db.ExecuteQueryWithPrepare(sSQL);
        }

        /// <summary>
        /// Multi-controller form of WGetSignalGroups, adding ControllerID and ordering by
        /// controller, then ProgressID.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetSignalGroupsPerControllers(string controllerIDs)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            string sSQL =
                        @"
			SELECT
				D.ControllerID,
				D.SignalGroupID,
				D.ProgressID,
				D.MaintenanceCode,
				T.Name AS TypeName,
				D.ExternalCode
			FROM SignalGroups D
				LEFT JOIN SignalGroupTypes T ON D.SignalGroupTypeID = T.SignalGroupTypeID
			WHERE Visible = 1 and Deleted = 0 AND D.ControllerID in " + ToIdList(controllerIDs) + @" 
			ORDER BY D.ControllerID, D.ProgressID";
            return db.ExecuteQueryWithPrepare(sSQL);
        }

        // Detection Units

        [WebMethod(Description = "")]
        public System.Data.DataTable WGetDetectionUnits(int userId, int areaId)
        {
            // Lists detection units for the user and area with their type, intersection and latest
            // status. The filter takes the intersections of the units that
            // GetDevicesForUserFilteredByArea returns for 'DET', then lists every visible,
            // non-deleted unit at those intersections.
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@UserID", userId, SqlDbType.Int);
            db.AddParameter("@AreaID", areaId, SqlDbType.Int);
            // The temp table holds the latest StatusTime per unit; joining the status table on
            // both unit and that time picks the latest status row. Units with no status history
            // still appear because both joins are LEFT, with a null DetectionUnitStatusID. The
            // temp table is dropped at the end of the batch.
            String SQL =
                  @" 
			SELECT DetectionUnitID
				,MAX(StatusTime) as StatusTime
			INTO dbo.#tmpLastValues
			FROM D_DetectionUnitStatus 
			GROUP BY DetectionUnitID
			
			SELECT 
			DU.DetectionUnitID AS DetectionUnitID, 
			DU.ExternalCode AS ExternalCode, 
			DU.Description as Description, 
			I.Description as IntersectionDescription, 
			I.AreaID, 
            DUT.Name AS DetectionUnitType,
			DS.DetectionUnitStatusID
			FROM DetectionUnits DU
			LEFT JOIN dbo.#tmpLastValues DLS ON DLS.DetectionUnitID = DU.DetectionUnitID
			LEFT JOIN D_DetectionUnitStatus DS ON DS.DetectionUnitID = DU.DetectionUnitID AND DS.StatusTime = DLS.StatusTime
			INNER JOIN DetectionUnitTypes DUT 
			ON DU.DetectionUnitTypeID = DUT.DetectionUnitTypeID 
			INNER JOIN Intersections I 
			ON DU.IntersectionID = I.IntersectionID 
			WHERE DU.IntersectionID in 
			(select intersectionid from DetectionUnits 
			where DetectionUnitID in 
			(select DeviceID from GetDevicesForUserFilteredByArea('DET', @UserID,@AreaID,1))) and DU.Visible = 1 
			and DU.Deleted = 0 ORDER BY DU.ExternalCode, I.Description
			
			DROP TABLE dbo.#tmpLastValues
		";
            
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Returns the visible, non-deleted detectors of one detection unit, ordered by ProgressID,
        /// each carrying the unit's type name.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetDetectorsPerDetectionUnit(int DetectionUnitID)
        {
            /* Detectors */
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@DetectionUnitID", DetectionUnitID, SqlDbType.Int);
            // The INNER JOINs on DetectionUnits and DetectionUnitTypes drop detectors whose unit
            // or unit type row is missing, while the detector type stays optional through the LEFT
            // JOIN.
            String SQL =
                @"SELECT
	                    D.DetectorID AS DetectorID,
	                    D.ProgressID AS ProgressID,
	                    D.MaintenanceCode AS MaintenanceCode,
	                    T.Name AS TypeName,
	                    D.ExternalCode AS ExternalCode,
	                    DUT.Name AS DetectionUnitTypeName
	                    FROM Detectors D
	                    LEFT JOIN DetectorTypes T ON D.DetectorTypeID = T.DetectorTypeID
	                    INNER JOIN DetectionUnits DU ON D.DetectionUnitID = DU.DetectionUnitID
	                    INNER JOIN DetectionUnitTypes DUT ON DU.DetectionUnitTypeID = DUT.DetectionUnitTypeID
	                    WHERE D.DetectionUnitID = @DetectionUnitID and D.Visible = 1 and D.Deleted = 0
	                    ORDER BY D.ProgressID";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Multi-unit form of WGetDetectorsPerDetectionUnit with the unit id added as the first
        /// column; this query has no ORDER BY, so row order is whatever the database returns.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetDetectorsPerDetectionUnits(string detectionUnitIDs)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            String SQL =
            @"
			SELECT
				DU.DetectionUnitID,
				D.DetectorID AS DetectorID,
				D.ProgressID AS ProgressID,
				D.MaintenanceCode AS MaintenanceCode,
				T.Name AS TypeName,
				D.ExternalCode AS ExternalCode,
				DUT.Name AS DetectionUnitTypeName
			FROM Detectors D
				LEFT JOIN DetectorTypes T ON D.DetectorTypeID = T.DetectorTypeID
				INNER JOIN DetectionUnits DU ON D.DetectionUnitID = DU.DetectionUnitID
				INNER JOIN DetectionUnitTypes DUT ON DU.DetectionUnitTypeID = DUT.DetectionUnitTypeID
			WHERE D.Visible = 1 and D.Deleted = 0 and D.DetectionUnitID in " + ToIdList(detectionUnitIDs);
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Returns, for each listed detection unit, the distinct visible, non-deleted measurement
        /// stations its detectors belong to; a station without a road row takes its ExternalCode as
        /// Name. No ordering is applied.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetMeasurementStationsPerDetectionUnits(string detectionUnitIDs)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            String SQL =
                @"
			SELECT DISTINCT
				D.DetectionUnitID,
				M.MeasurementStationID,
				M.ExternalCode,
				ISNULL(R.Name, M.ExternalCode) AS Name
			FROM Detectors D
				INNER JOIN MeasurementStations M ON M.MeasurementStationID = D.MeasurementStationID
				LEFT JOIN Roads R ON R.RoadID = M.RoadID
			WHERE M.Visible = 1 AND M.Deleted = 0 and D.DetectionUnitID in " + ToIdList(detectionUnitIDs);
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Single-unit form of the previous method, returning distinct stations ordered by the Name
        /// column, which falls back to the station's ExternalCode when no road is linked.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetMeasurementStationsPerDetectionUnit(int DetectionUnitID)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@DetectionUnitID", DetectionUnitID, SqlDbType.Int);
            String SQL =
                @"
			SELECT
			DISTINCT
			M.MeasurementStationID,
			M.ExternalCode,
			ISNULL(R.Name, M.ExternalCode) AS Name
			FROM Detectors D
			INNER JOIN MeasurementStations M ON M.MeasurementStationID = D.MeasurementStationID
			LEFT JOIN Roads R ON R.RoadID = M.RoadID
			WHERE M.Visible = 1 AND M.Deleted = 0 AND D.DetectionUnitID = @DetectionUnitID 
			ORDER BY Name";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Returns the distinct measurement stations used by a controller's detectors, ordered by
        /// road name. Unlike the detection unit variants there is no Visible or Deleted filter, and
        /// Name is the raw road name, so it is null when the station has no road.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetMeasurementStations(int controllerId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            String SQL =
                @"
			SELECT
			DISTINCT
			M.MeasurementStationID,
			M.ExternalCode,
			R.Name
			FROM Detectors D
			LEFT JOIN MeasurementStations M ON M.MeasurementStationID = D.MeasurementStationID
			LEFT JOIN Roads R ON R.RoadID = M.RoadID
			WHERE D.ControllerID = @controllerId AND D.MeasurementStationID IS NOT NULL
			ORDER BY R.Name";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Multi-controller form of WGetMeasurementStations, adding ControllerID and ordering by
        /// controller, then road name.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetMeasurementStationsPerControllers(string controllerIds)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            String SQL =
                @"
			SELECT DISTINCT
				D.ControllerID,
				M.MeasurementStationID,
				M.ExternalCode,
				R.Name
			FROM Detectors D
				LEFT JOIN MeasurementStations M ON M.MeasurementStationID = D.MeasurementStationID
				LEFT JOIN Roads R ON R.RoadID = M.RoadID
			WHERE D.MeasurementStationID IS NOT NULL AND D.ControllerID in " + ToIdList(controllerIds) + @" 
			ORDER BY D.ControllerID, R.Name";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Returns movements whose road ends at an intersection run by the given controller, found
        /// by joining the road's DestinationID to the intersection; roads without a destination are
        /// excluded, and rows are ordered by road name, then ProgressID.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetMovements(int controllerId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            String SQL =
                @"
			SELECT
			M.MovementID,
			R.Name,
			M.ProgressID
			FROM
			Movements M
			INNER JOIN Roads R ON M.RoadID = R.RoadID AND R.DestinationID IS NOT NULL
			INNER JOIN Intersections I ON I.IntersectionID = R.DestinationID AND I.ControllerID = @controllerId
			ORDER BY R.Name, M.ProgressID";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Multi-controller form of WGetMovements that adds the intersection's ControllerID;
        /// ordering stays by road name and ProgressID, so rows of different controllers can
        /// interleave.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetMovementsPerControllers(string controllerIds)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            String SQL =
                @"
			SELECT
				I.ControllerID,
				M.MovementID,
				R.Name,
				M.ProgressID
			FROM Movements M
				INNER JOIN Roads R ON M.RoadID = R.RoadID AND R.DestinationID IS NOT NULL
				INNER JOIN Intersections I ON I.IntersectionID = R.DestinationID AND I.ControllerID in " + ToIdList(controllerIds) + @"
			ORDER BY R.Name, M.ProgressID";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        #endregion



        #region [WIFIController - Emergency]

        /// <summary>
        /// Returns the visible, non-deleted emergency routes that GetDevicesForUserFilteredByArea
        /// allows for the user and area under the 'ER' device kind.
        /// </summary>
        [WebMethod(Description= "")]
        public System.Data.DataTable WGetRoutes(int userId, int areaId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@UserID", userId, SqlDbType.Int);
            db.AddParameter("@AreaID", areaId, SqlDbType.Int);
            String SQL =@"
		SELECT
		EmergencyRouteID,
		AreaID,
		Description
		FROM EmergencyRouteList
		WHERE 
        EmergencyRouteID in
            (SELECT DeviceID FROM GetDevicesForUserFilteredByArea('ER', @UserID, @AreaID, 1))
		AND Visible = 1 AND Deleted = 0
        ";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        /// <summary>
        /// Returns the id and description of each sector linked to the route through
        /// EmergencyRouteSectors, with no ordering, so sector order is whatever the database
        /// returns.
        /// </summary>
        [WebMethod(Description = "")]
        public System.Data.DataTable WGetSectors(int routeId)
        {
            DbManager db = new DbManager();
            db.CommandType = CommandType.Text;
            db.AddParameter("@RouteId", routeId, SqlDbType.Int);
            String SQL =@"
			SELECT
			R.EmergencySectorID,
			R.Description
			FROM
			EmergencyRouteSectors H
			INNER JOIN EmergencySectors R ON R.EmergencySectorID = H.EmergencySectorID
			WHERE
			H.EmergencyRouteID = @RouteId
        ";
            return db.ExecuteQueryWithPrepare(SQL);
        }

        #endregion

    }

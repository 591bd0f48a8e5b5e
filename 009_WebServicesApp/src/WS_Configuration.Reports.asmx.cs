/*
 * Serves web methods that read and write configuration held in the SQL database: object alarms,
 * user groups, controller parameters, user interface menus, report definitions and single-value
 * system settings. Most methods create their own DbManager, set its CommandType, bind typed
 * parameters and return either the resulting DataTable or a success flag, so no state is shared
 * between calls. Report setup runs in steps: InsertReportConfiguration creates the S_Reports row,
 * UpdateReportConfiguration fills in optional fields and replaces the sensor list in S_ReportsData
 * through AddSensorParameters, GetSensorsReport marks which sensors are selected, AddReportRequest
 * queues a D_Reports row and DeleteReportConfiguration removes both. Settings taken from
 * SystemParameters or Videowall keep a hard-coded default when the row is missing, null or
 * unreadable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using System.Data;

    public partial class WS_Configuration : System.Web.Services.WebService
    {
    [WebMethod(Description = "")]       // Descrizione del Web method
        public DataTable GetObjectAvailableAlarms(int objectId, string objectName)
        {
            // Because objectName becomes part of SQL identifiers and cannot be bound as a
            // parameter, only letters, digits and underscores are accepted. A value such as
            // "Controller;x" is rejected before any SQL is built.
            if (objectName != null && !objectName.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                throw new ArgumentException("Invalid object name", "objectName");
            }

            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            // The parameter name is derived from objectName, so it matches the "@" + objectName +
            // "ID" placeholder in the WHERE clause below.
            dbm.AddParameter("@" + objectName + "ID", objectId, System.Data.SqlDbType.Int);

            string sqlQuery = " select distinct C." + objectName + "TypeID                                                      as ObjectTypeID,";
            sqlQuery = sqlQuery + "	                   C." + objectName + "ID                                                          as ObjectID,";
            sqlQuery += "			           C.ExternalCode                                                                  as ExternalCode,";
            sqlQuery += "                       C.Description                                                                   as ObjectDescription,";
            sqlQuery += "                       CE.AlarmDescription                                                             as ObjectAlarmDescription,";
            sqlQuery += "                       CET.Description                                                                 as ObjectAlarmTypeDescription,";
            sqlQuery = sqlQuery + "                       CET." + objectName + "AlarmTypeID                                               as ObjectAlarmTypeID,";
            sqlQuery += "                       CET.CodeDescription                                                             as ObjectAlarmTypeCode,";
            sqlQuery += "                       CE.AlarmCode                                                                    as AlarmCode,";
            sqlQuery = sqlQuery + "                       CE." + objectName + "AlarmID                                                    as ObjectAlarmID,";
            // IsBlocked holds whatever the per-type database function returns for this object and
            // alarm pair. It is a count as returned, not a bit.
            sqlQuery = sqlQuery + "                       dbo.GetBlocked" + objectName + "AlarmsCount(C." + objectName + "ID, CE." + objectName + "AlarmID) as IsBlocked";
            sqlQuery = sqlQuery + " from " + objectName + "s C";
            sqlQuery = sqlQuery + "      inner join " + objectName + "Types CT on CT." + objectName + "TypeID = C." + objectName + "TypeID";
            // The alarms are joined on the object's type and not on the object itself, so every
            // alarm defined for that type is listed for the object.
            sqlQuery = sqlQuery + "      inner join " + objectName + "Alarms CE on CE." + objectName + "TypeID = CT." + objectName + "TypeID";
            // The left join keeps alarms that have no matching alarm type row; for those, the type
            // description, code and id come back as NULL.
            sqlQuery = sqlQuery + "      left join " + objectName + "AlarmTypes CET on CE." + objectName + "AlarmTypeID = CET." + objectName + "AlarmTypeID";
            // Alarms whose type id is NULL are kept on purpose, because "<> 0" alone would also
            // drop NULL rows under SQL comparison rules.
            sqlQuery = sqlQuery + " where C." + objectName + "ID = @" + objectName + "ID and (CE." + objectName + "AlarmTypeID <> 0 or CE." + objectName + "AlarmTypeID is null)";
            // nota : potrebbero esistere allarmi generici per le centraline; in questo caso non mi interessa visualizzarli
            sqlQuery = sqlQuery + " order by " + objectName + "ID";

            return dbm.ExecuteQuery(sqlQuery);
        }

        /// <summary>
        /// Returns the rows produced by the GetUserGroups table-valued function for one user id.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public DataTable GetUserGroups(int userid)
        {
            DbManager dbm = new DbManager() { CommandType = CommandType.Text };
            dbm.AddParameter("@UserID", userid, System.Data.SqlDbType.Int);

            string sqlQuery = "select * from GetUserGroups(@UserID)";

            return dbm.ExecuteQueryWithPrepare(sqlQuery);
        }


        /// <summary>
        /// Calls the AddControllerParameterValue stored procedure with the value bound as NVarChar
        /// of length 400. Any exception becomes false, so callers cannot tell a database error from
        /// a procedure that reported failure.
        /// </summary>
        [WebMethod(Description = "Add Controller Parameter Value")]       // Descrizione del Web method
        public bool AddControllerParameterValue(int controllerId, int controllerParameterId, string value)
        {
            try
            {
                var dbm = new DbManager() { CommandType = CommandType.StoredProcedure };
                dbm.AddParameter("@ControllerID", controllerId, System.Data.SqlDbType.Int);
                dbm.AddParameter("@ControllerParameterID", controllerParameterId, System.Data.SqlDbType.Int);
                dbm.AddParameter("@ParameterValue", value, System.Data.SqlDbType.NVarChar, 400);

                return dbm.ExecuteNonQueryWithPrepare("AddControllerParameterValue");
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Calls the UpdateControllerParameterValue stored procedure. The value row id and the
        /// controller/parameter pair are all passed, and the procedure decides how they are used.
        /// Any exception is reported as false.
        /// </summary>
        [WebMethod(Description = "Update Controller Parameter Value")]       // Descrizione del Web method
        public bool UpdateControllerParameterValue(int parameterValueId, string value, int controllerId, int controllerParameterID)
        {
            try
            {
                var dbm = new DbManager() { CommandType = CommandType.StoredProcedure };
                dbm.AddParameter("@ParameterValueID", parameterValueId, System.Data.SqlDbType.Int);
                dbm.AddParameter("@ParameterValue", value, System.Data.SqlDbType.NVarChar, 400);
                dbm.AddParameter("@ControllerID", controllerId, System.Data.SqlDbType.Int);
                dbm.AddParameter("@ControllerParameterID", controllerParameterID, System.Data.SqlDbType.Int);

                return dbm.ExecuteNonQueryWithPrepare("UpdateControllerParameterValue");
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the Subsystems rows whose Name contains the text in the LIKE pattern, limited to
        /// rows that are visible and not deleted.
        /// </summary>
        [WebMethod(Description = "Get Scats Configuration")]       // Descrizione del Web method
        public DataTable GetScatsConfiguration()
        {
            var dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            var sqlQuery = "Select * from Subsystems where Name like '%SCATS%' and Visible=1 and Deleted=0";

            return dbm.ExecuteQueryWithPrepare(sqlQuery);
        }

        /// <summary>
        /// Returns label and value pairs for one controller, limited to parameters flagged
        /// ShowInReports. The inner join leaves out parameters that have no stored value for this
        /// controller.
        /// </summary>
        [WebMethod(Description = "Update Controller Parameter Value")]       // Descrizione del Web method
        public DataTable GetControllerParametersForPopup(int controllerId)
        {
            var dbm = new DbManager() { CommandType = CommandType.Text };
            dbm.AddParameter("@ControllerID", controllerId, System.Data.SqlDbType.Int);

            var sqlQuery = @"SELECT 
			P.ParameterLabel,
			V.ParameterValue
			FROM 
			ControllerParameters P
			INNER JOIN ControllerParameterValues V ON V.ControllerParameterID = P.ControllerParameterID
			WHERE V.ControllerID = @ControllerID
			AND P.ShowInReports = 1";

            return dbm.ExecuteQueryWithPrepare(sqlQuery);
        }

        /// <summary>
        /// Returns the controller's ExternalCode, or null when no row matches or the column is DB
        /// NULL. Only the first row is read.
        /// </summary>
        [WebMethod(Description = "Get Controller External Code from ControllerID")]       // Descrizione del Web method
        public string GetControllerExternalCode(int controllerId)
        {
            string controllerExternalCode = null;

            DbManager dbm = new DbManager() { CommandType = CommandType.Text };

            dbm.AddParameter("@ControllerID", controllerId, System.Data.SqlDbType.Int);

            string sqlQuery = @"
			SELECT
			ExternalCode
			FROM Controllers WHERE ControllerID = @ControllerID";

            DataTable dt = dbm.ExecuteQueryWithPrepare(sqlQuery);

            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow dr = dt.Rows[0];

                if (dr["ExternalCode"] != DBNull.Value)
                {
                    controllerExternalCode = dr["ExternalCode"].ToString();
                }
            }

            return controllerExternalCode;
        }

		/// <summary>
		/// Reads the Camera_System setting and returns it in lower case, falling back to the
		/// built-in default. The default is kept when the connection fails, no row exists or the
		/// value is NULL.
		/// </summary>
		[WebMethod(Description = "Get the System used in CTTV integration")]       // Descrizione del Web method
		public string GetCameraSystem()
		{
			string _Camera_System = "milestone"; //default

			DataTable dt = null;
			DataSet ds = new DataSet();        // Crea istanza del DataSet.

			// set database connection data
			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
			System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
			command.CommandType = System.Data.CommandType.Text;
			command.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'Camera_System'";

			// The flag records whether the query ran. After a failed open or fill it stays false,
			// and the result tables are never read.
			bool bDbOpen = true;

			try
			{
				conn.Open();

				System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(command);
				da.Fill(ds);
			}
            		catch
            		{
				bDbOpen = false;
			}

			// The connection is closed here, outside the try block, so it is released both after a
			// successful fill and after an exception that came after Open.
			if (conn.State == ConnectionState.Open)
			{
				conn.Close();
			}

			if (bDbOpen == true)
			{
				try
				{
                     // The adapter's result table is read only after the connection is closed.
                     // Data from Fill stays in the DataSet without a live connection.
                     dt = ds.Tables[0];
					if(dt!=null)
					{
						// When the query returns no rows, Rows[0] throws. The empty catch then
						// leaves the default in place, which is how a missing Camera_System row is
						// handled.
						DataRow dr = dt.Rows[0];

						if (dr["ParamValue"] != DBNull.Value)
						{
							// Lower-casing makes the comparison case-insensitive for callers. A
							// stored "ABC" comes back as "abc".
							_Camera_System = dr["ParamValue"].ToString().ToLowerInvariant();
						}
					}
				}
				catch
				{
				}
			}

			command.Parameters.Clear();

			return _Camera_System;
		}
		
		
		
		/// <summary>
		/// Returns the Nmon column of the Videowall row with id 1 as the number of monitors, or 1
		/// when that value cannot be read. The connection handling mirrors GetCameraSystem.
		/// </summary>
		[WebMethod(Description = "Get the System used in CTTV integration")]       // Descrizione del Web method
		public int GetVideoWallConfiguration()
		{
			int _VideoWallMons = 1; //default

			DataTable dt = null;
			DataSet ds = new DataSet();        // Crea istanza del DataSet.

			System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
			System.Data.SqlClient.SqlCommand command = conn.CreateCommand();
			command.CommandType = System.Data.CommandType.Text;
			command.CommandText = "SELECT Nmon FROM Videowall WHERE VideowallID = 1";

			bool bDbOpen = true;

			try
			{
				conn.Open();

				System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(command);
				da.Fill(ds);
			}
            		catch
            		{
				bDbOpen = false;
			}

			if (conn.State == ConnectionState.Open)
			{
				conn.Close();
			}

			if (bDbOpen == true)
			{
				try
				{
                     dt = ds.Tables[0];
					if(dt!=null)
					{
						DataRow dr = dt.Rows[0];

						if (dr["Nmon"] != DBNull.Value)
						{
							// A value that int.Parse rejects, such as "two", throws here. The
							// catch below swallows it, so the default of 1 is returned.
							_VideoWallMons = int.Parse(dr["Nmon"].ToString());
						}
					}
				}
				catch
				{
				}
			}

			command.Parameters.Clear();

			return _VideoWallMons;
		}

		/// <summary>
		/// Returns every UI_Menus row with its FunctionCode, ordered by Priority. The left join
		/// keeps menus that have no function, and their FunctionCode is NULL.
		/// </summary>
		[WebMethod(Description = "")]       // Descrizione del Web method
		public DataTable GetUIMenus(int userId)
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            string sqlQuery = "SELECT UM.*, UF.FunctionCode from UI_Menus UM left join UR_Functions UF on UF.FunctionID = UM.FunctionID order by Priority";

            return dbm.ExecuteQueryWithPrepare(sqlQuery);
        }

        /// <summary>
        /// Returns the items of dashboard 1, joined to their menu rows. The ordering by row and
        /// column, then by the small row and column, gives the items in grid layout order.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public DataTable GetUIDashboardItems(int userId)
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            string sqlQuery = @"SELECT * FROM UI_DashboardMenus DM
            left join UI_Menus UM on UM.MenuID = DM.MenuID 
            where DashboardID = 1
            order by RowID, ColumnID, RowSmallID, ColumnSmallID
        ";

            return dbm.ExecuteQueryWithPrepare(sqlQuery);
        }
        /// <summary>
        /// Lists all report definitions with the name of their type. Because of the inner join, a
        /// report whose ReportTypeID has no S_ReportTypes row is not returned.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public DataTable GetReports()
        {

            DbManager dbm = new DbManager();

            string sqlQuery = @"SELECT  
	                       R.ReportID
                          ,R.Description
                          ,R.Period
                          ,R.TimeResolution
                          ,R.FileName
                          ,R.Emails
                          ,R.ReportTypeID
                          ,R.IsEnabled
                          ,R.StartDate
                          ,R.EndDate
                          ,R.TimeSend
		                  ,RT.Name AS ReportType
                      FROM S_Reports R
                      INNER JOIN S_ReportTypes RT
                      ON R.ReportTypeID = RT.ReportTypeID
                      ORDER BY R.ReportID
        ";

            dbm.CommandType = CommandType.Text;

            return dbm.ExecuteQuery(sqlQuery);
        }
        /// <summary>
        /// Returns the report types that are not disabled, sorted by name, for use when choosing a
        /// type.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public DataTable GetReportTypes()
        {

            DbManager dbm = new DbManager();

            string sqlQuery = @"SELECT *
                      FROM S_ReportTypes
					  WHERE Disabled=0
                      ORDER BY Name
        ";

            dbm.CommandType = CommandType.Text;

            return dbm.ExecuteQuery(sqlQuery);
        }

        /// <summary>
        /// Creates a report definition with only its description, type, enabled flag and start
        /// date. Period, resolution, file name, emails, end date, send time and sensors are set
        /// later through UpdateReportConfiguration. Any exception returns false.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public bool InsertReportConfiguration(string description, int reportTypeId, bool isEnabled, DateTime startDate)
        {
            try
            {

                DbManager dbm = new DbManager();

                string sqlQuery = @"INSERT INTO S_Reports
                                   ([Description]
                                   ,[ReportTypeID]
                                   ,[IsEnabled]
                                   ,[StartDate]
                                   )
                            VALUES (@description
                                   ,@reportTypeId
                                   ,@isEnabled
                                   ,@startDate
                                   )
                        
                        -- Si prende l'id del record appena inserito
                        --DECLARE @reportId int
                        --SET @reportId = @@IDENTITY

                        -- Inerisce tutte le colonne definite per il tipo report
                        --INSERT INTO S_ReportsDetails
                        --           ([ReportID]
                        --           ,[ReportTypeDetailID]
                        --           ,[HeaderText])
                        --SELECT @reportId AS ReportID,
	                    --       ReportTypeDetailID,
	                    --       HeaderText
                        --FROM S_ReportTypesDetails

        ";


                dbm.AddParameter("@description", description, System.Data.SqlDbType.NVarChar, 100);
                dbm.AddParameter("@reportTypeId", reportTypeId, System.Data.SqlDbType.Int);
                dbm.AddParameter("@isEnabled", isEnabled, System.Data.SqlDbType.Bit);
                dbm.AddParameter("@startDate", startDate, System.Data.SqlDbType.DateTime, 100);

                dbm.CommandType = System.Data.CommandType.Text;
                return dbm.ExecuteNonQuery(sqlQuery);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes a report definition together with its queued requests. The D_Reports rows are
        /// deleted first, in the same batch, so that no request row is left pointing at a removed
        /// report. Any exception returns false.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public bool DeleteReportConfiguration(int reportId)
        {
            try
            {
                DbManager dbm = new DbManager();

                string sqlQuery = @"
				DELETE FROM D_Reports WHERE ReportID = @reportId
				DELETE FROM S_Reports WHERE ReportID = @reportId
				";


                dbm.AddParameter("@reportId", reportId, System.Data.SqlDbType.Int);

                dbm.CommandType = CommandType.Text;
                return dbm.ExecuteNonQuery(sqlQuery);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Updates a report definition. Each nullable argument is written only when it is non-null,
        /// so null means "keep the stored value" and never clears a column. sID_SENSORS controls
        /// the sensor list: "NO" leaves it as it is, "" clears it, and a comma-separated list
        /// replaces it.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public bool UpdateReportConfiguration(int reportId, string description, int? period, int? timeResolution, string fileName, string emails, int reportTypeId, bool isEnabled, DateTime startDate, DateTime? endDate, DateTime? timeSend, string sID_SENSORS)
        {
            try
            {
                DbManager dbm = new DbManager();
                dbm.CommandType = System.Data.CommandType.Text;

                // The four required columns are always set. The trailing space lets the optional
                // SET clauses below be appended directly.
                string sqlQuery = @"UPDATE S_Reports
                           SET [Description] = @description
                              ,[ReportTypeID] = @reportTypeId
                              ,[StartDate] = @startDate
                              ,[IsEnabled] = @isEnabled ";


                // Each optional column is appended to SET under the same null test used later for
                // its parameter, so every placeholder in the statement has a bound value.
                if (period != null)
                    sqlQuery += @"           ,[Period] = @period ";
                if (timeResolution != null)
                    sqlQuery += @"           ,[TimeResolution] = @timeResolution ";
                if (fileName != null)
                    sqlQuery += @"           ,[FileName] = @fileName ";
                if (emails != null)
                    sqlQuery += @"           ,[Emails] = @emails ";
                if (endDate != null)
                    sqlQuery += @"           ,[EndDate] = @endDate ";
                if (timeSend != null)
                    sqlQuery += @"           ,[TimeSend] = @timeSend ";


                sqlQuery += @"       WHERE ReportID = @reportId ";



                dbm.AddParameter("@reportId", reportId, System.Data.SqlDbType.Int);

                dbm.AddParameter("@description", description, System.Data.SqlDbType.NVarChar, 100);
                dbm.AddParameter("@reportTypeId", reportTypeId, System.Data.SqlDbType.Int);
                dbm.AddParameter("@startDate", startDate, System.Data.SqlDbType.DateTime);
                dbm.AddParameter("@isEnabled", isEnabled, System.Data.SqlDbType.Bit);


                if (period != null)
                    dbm.AddParameter("@period", period, System.Data.SqlDbType.Int);
                if (timeResolution != null)
                    dbm.AddParameter("@timeResolution", timeResolution, System.Data.SqlDbType.Int);
                if (fileName != null)
                    dbm.AddParameter("@fileName", fileName, System.Data.SqlDbType.NVarChar, 100);
                if (emails != null)
                    dbm.AddParameter("@emails", emails, System.Data.SqlDbType.NVarChar);
                if (endDate != null)
                    dbm.AddParameter("@endDate", endDate, System.Data.SqlDbType.DateTime);
                if (timeSend != null)
                    dbm.AddParameter("@timeSend", timeSend, System.Data.SqlDbType.DateTime);

                bool toReturn = dbm.ExecuteNonQuery(sqlQuery);

                // The sensor list is replaced only after the main update has succeeded.
                if (toReturn && sID_SENSORS != "NO")
                {
                    // All existing sensor links for the report are deleted first, so the insert
                    // below yields exactly the new list and never adds duplicates.
                    sqlQuery = "DELETE FROM S_ReportsData WHERE reportId = @reportId ";

                    dbm.AddParameter("@reportId", reportId, System.Data.SqlDbType.Int);

                    toReturn = dbm.ExecuteNonQuery(sqlQuery);

                    // An empty string stops after the delete, which leaves the report with no
                    // sensors.
                    if (toReturn && sID_SENSORS != "")
                    {
                        // The ids become bound parameters, and only the generated parameter names
                        // are placed inside IN (...).
                        string sensorParameters = AddSensorParameters(dbm, sID_SENSORS);

                        // The report type picks the source table for the ids. Types 2 and 3 both
                        // use Detectors, and each source column is stored as ID_SENSOR in
                        // S_ReportsData. The same mapping appears in GetSensorsReport.
                        switch (reportTypeId)
                        {
                            case 1:
                                // Ids are inserted only if they exist in the source table, so
                                // unknown ids in the list are dropped silently.
                                sqlQuery = @"INSERT INTO S_ReportsData (ReportID, ID_SENSOR)
										SELECT @reportId AS ReportID, ID_SENSOR 
										FROM V_GARTATRO_S_EQP_SENSOR_D4T_BOX
										WHERE ID_SENSOR IN (" + sensorParameters + ") ";
                                break;
                            case 2:
                            case 3:
                                sqlQuery = @"INSERT INTO S_ReportsData (ReportID, ID_SENSOR)
										SELECT @reportId AS ReportID, DetectorID AS ID_SENSOR 
										FROM Detectors
										WHERE DetectorID IN (" + sensorParameters + ") ";
                                break;
                            case 4:
                                sqlQuery = @"INSERT INTO S_ReportsData (ReportID, ID_SENSOR)
									SELECT @reportId AS ReportID, EnvironmentSensorID AS ID_SENSOR 
									FROM EnvironmentSensors
									WHERE EnvironmentSensorID IN (" + sensorParameters + ") ";
                                break;
                            case 5:
                                sqlQuery = @"INSERT INTO S_ReportsData (ReportID, ID_SENSOR)
									SELECT @reportId AS ReportID, IdLinea AS ID_SENSOR 
									FROM V_GARTATRO_BUS_LINE
									WHERE IdLinea IN (" + sensorParameters + ") ";
                                break;
                            case 7:
                                sqlQuery = @"INSERT INTO S_ReportsData (ReportID, ID_SENSOR)
									SELECT @reportId AS ReportID, IdNodo AS ID_SENSOR 
									FROM V_GARTATRO_BUS_STOP
									WHERE IdNodo IN (" + sensorParameters + ") ";
                                break;
                            default:
                                break;
                        }

                        dbm.AddParameter("@reportId", reportId, System.Data.SqlDbType.Int);

                        toReturn = dbm.ExecuteNonQuery(sqlQuery);
                    }
                }

                // The result is false when any executed step returned false. Exceptions are caught
                // below and also give false.
                return toReturn;
            }
            catch
            {
                return false;
            }
        }

        private static string AddSensorParameters(DbManager dbm, string sensorIds)
        {
            var parameterNames = new List<string>();

            // A null list is treated as empty, and empty entries are removed, so "12,,15" gives
            // two parameters and null returns "".
            foreach (var sensorId in (sensorIds ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The name comes from the count of names already added, which keeps the suffixes
                // consecutive after empty entries are skipped.
                string parameterName = "@sensorId" + parameterNames.Count;
                // Surrounding spaces are trimmed first, then single quotes, so both "12" and "
                // '12' " bind the value 12.
                dbm.AddParameter(parameterName, sensorId.Trim().Trim('\''), System.Data.SqlDbType.NVarChar);
                parameterNames.Add(parameterName);
            }

            return string.Join(",", parameterNames);
        }

        /// <summary>
        /// Queues a report request in D_Reports, stamped with the server's current local time.
        /// Unlike the other writers, it has no catch, so database exceptions reach the caller.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public bool AddReportRequest(int reportId, string fullPathDowload, bool immediateReport, DateTime startDate, DateTime endDate, int userId, string fileName)
        {

            DbManager dbm = new DbManager();

            string sqlQuery = @"INSERT INTO[dbo].[D_Reports]
							([ReportID]
							,[Date]
							,[FullPathFileName]
							,[ImmediateReport]
							,[StartDateImmediateReport]
							,[EndDateImmediateReport]
							,[UserID]
							,[DynamicFileName]
							)
						VALUES
							(@reportId
							,@date
							,@FullPathFileName
							,@immediateReport
							,@startDateImmediateReport
							,@endDateImmediateReport
							,@UserID
							,@DynamicFileName
							)
			";

            dbm.AddParameter("@reportId", reportId, System.Data.SqlDbType.Int);
            dbm.AddParameter("@date", DateTime.Now, System.Data.SqlDbType.DateTime);
            // The path and the file name are bound without an explicit SqlDbType. Their type
            // depends on the DbManager overload.
            dbm.AddParameter("@FullPathFileName", fullPathDowload);
            dbm.AddParameter("@immediateReport", immediateReport, System.Data.SqlDbType.Bit);
            dbm.AddParameter("@startDateImmediateReport", startDate, System.Data.SqlDbType.DateTime);
            dbm.AddParameter("@endDateImmediateReport", endDate, System.Data.SqlDbType.DateTime);
            dbm.AddParameter("@UserID", userId, System.Data.SqlDbType.Int);
            dbm.AddParameter("@DynamicFileName", fileName);

            dbm.CommandType = CommandType.Text;
            return dbm.ExecuteNonQuery(sqlQuery);
        }


        /// <summary>
        /// Lists the candidate sensors for a report type, with selected = 1 for those already
        /// linked to the report in S_ReportsData and 0 otherwise. The column aliases ID_SENSOR,
        /// extCode and Descr are the same in every case.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public DataTable GetSensorsReport(int reportId, int reportTypeId)
        {

            DbManager dbm = new DbManager();

            string sqlQuery = "";

            switch (reportTypeId)
            {
                case 1:
                    sqlQuery = @"SELECT  
		                      S.ID_SENSOR, 
		                      S.extCode, 
		                      S.Descr, 
		                      CASE WHEN (ISNULL(RD.reportId, -1) = -1) THEN 0 ELSE 1 END AS selected
						FROM V_GARTATRO_S_EQP_SENSOR_D4T_BOX S 

						LEFT JOIN (SELECT * FROM S_ReportsData WHERE reportId = @reportId) RD
						ON S.ID_SENSOR = RD.ID_SENSOR

						ORDER BY S.extCode
					";
                    break;
                case 2:
                case 3:
                    // For types 2 and 3, the unit type filter comes from the stored
                    // S_Reports.ReportTypeID and not from the reportTypeId argument. Type 2 lists
                    // PARK detectors and any other stored type lists ZTL detectors.
                    sqlQuery = @"SELECT 
						D.DetectorID AS ID_SENSOR
						,D.ExternalCode AS extCode
						,DU.[Description] + '. ' + D.[Description] AS Descr
						,CASE WHEN (ISNULL(RD.reportId, -1) = -1) THEN 0 ELSE 1 END AS selected
						,DUT.Name
						FROM Detectors D INNER JOIN
							 DetectionUnits DU ON D.DetectionUnitID = DU.DetectionUnitID INNER JOIN
							 DetectionUnitTypes DUT ON DU.DetectionUnitTypeID = DUT.DetectionUnitTypeID INNER JOIN
							 S_Reports S ON S.ReportID = @reportId LEFT JOIN 
							 (SELECT * FROM S_ReportsData WHERE reportId = @reportId) RD ON D.DetectorID = RD.ID_SENSOR
						WHERE DUT.Name = CASE WHEN S.ReportTypeID = 2 THEN 'PARK' ELSE 'ZTL' END
						ORDER BY D.ExternalCode
						";
                    break;
                case 4:
                    sqlQuery = @"SELECT 
						ES.EnvironmentSensorID AS ID_SENSOR
						,ES.ExternalCode AS extCode
						,ES.[Description] AS Descr
						,CASE WHEN (ISNULL(RD.reportId, -1) = -1) THEN 0 ELSE 1 END AS selected
					FROM EnvironmentSensors ES LEFT JOIN 
						(SELECT * FROM S_ReportsData WHERE reportId = @reportId) RD ON ES.EnvironmentSensorID = RD.ID_SENSOR
					ORDER BY ES.ExternalCode
				";
                    break;
                case 5:
                    // Bus lines use the company name as extCode and the line code as Descr.
                    sqlQuery = @"SELECT  
							BL.IdLinea AS ID_SENSOR, 
							BL.Nome_AZ AS extCode, 
							BL.codAzLinea AS Descr, 
							CASE WHEN (ISNULL(RD.reportId, -1) = -1) THEN 0 ELSE 1 END AS selected
						FROM V_GARTATRO_BUS_LINE BL 
							 LEFT JOIN 
							 (SELECT * FROM S_ReportsData WHERE reportId = @reportId) RD ON BL.IdLinea = RD.ID_SENSOR
						ORDER BY  RIGHT(REPLICATE(' ',20) + BL.codAzLinea, 20)
					";
                    break;
                case 7:
                    sqlQuery = @"SELECT  
						BS.IdNodo AS ID_SENSOR, 
						BS.Nome_AZ AS extCode, 
						BS.BusStop AS Descr, 
						CASE WHEN (ISNULL(RD.reportId, -1) = -1) THEN 0 ELSE 1 END AS selected
					FROM V_GARTATRO_BUS_STOP BS 
						 LEFT JOIN 
						 (SELECT * FROM S_ReportsData WHERE reportId = @reportId) RD ON BS.IdNodo = RD.ID_SENSOR
					ORDER BY BS.idPunto
					";
                    break;
                default:
                    break;
            }

            // The single @reportId parameter serves every use of it in each query: in case 2/3
            // both the S_Reports join and the S_ReportsData subquery.
            dbm.AddParameter("@reportId", reportId, System.Data.SqlDbType.Int);

            dbm.CommandType = CommandType.Text;

            return dbm.ExecuteQuery(sqlQuery);
        }

        /// <summary>
        /// Returns the Search_Neighbors_Radius setting as an integer, or 1000 when there is no row,
        /// the value is NULL or it does not parse.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public int GetLocateNeighborsRadius()
        {

            int radius = 1000;

            DbManager dbm = new DbManager();

            dbm.CommandType = CommandType.Text;

            string sqlQuery = @"SELECT ParamValue FROM SystemParameters WHERE ParamName = 'Search_Neighbors_Radius'";
            DataTable dt = dbm.ExecuteQuery(sqlQuery);

            // The row count check handles a missing setting. The try below only guards int.Parse,
            // so a value like "1.5" also falls back to 1000.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow dr = dt.Rows[0];

                try
                {
                    if (dr["ParamValue"] != DBNull.Value)
                    {
                        radius = int.Parse(dr["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }

            return radius;
        }

        /// <summary>
        /// Returns GenetecProtectionDurationDays as an integer, defaulting to 5 when the setting is
        /// missing, NULL or not an integer.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public int GetGenetecProtectionDuration()
        {

            int genetecBlockHasNotBeenChangedFor = 5;

            DbManager dbm = new DbManager();

            dbm.CommandType = CommandType.Text;

            string sqlQuery = @"SELECT ParamValue FROM SystemParameters WHERE ParamName = 'GenetecProtectionDurationDays'";
            DataTable dt = dbm.ExecuteQuery(sqlQuery);

            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow dr = dt.Rows[0];

                try
                {
                    if (dr["ParamValue"] != DBNull.Value)
                    {
                        genetecBlockHasNotBeenChangedFor = int.Parse(dr["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }

            return genetecBlockHasNotBeenChangedFor;
        }

        /// <summary>
        /// Returns SO_autoupdate_reset as an integer, defaulting to 0 under the same missing, NULL
        /// or unparsable conditions.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public int GetSystemOverviewAutoupdateReset()
        {

            int systemOverviewAutoupdateReset = 0;

            DbManager dbm = new DbManager();

            dbm.CommandType = CommandType.Text;

            string sqlQuery = @"SELECT ParamValue FROM SystemParameters WHERE ParamName = 'SO_autoupdate_reset'";
            DataTable dt = dbm.ExecuteQuery(sqlQuery);

            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow dr = dt.Rows[0];

                try
                {
                    if (dr["ParamValue"] != DBNull.Value)
                    {
                        systemOverviewAutoupdateReset = int.Parse(dr["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }

            return systemOverviewAutoupdateReset;
        }

        /// <summary>
        /// Returns ShowAccumulatedAlarms as an integer, defaulting to 0 when it cannot be read.
        /// Callers receive the number as stored and not a bool.
        /// </summary>
        [WebMethod(Description = "")]       // Descrizione del Web method
        public int GetShowAccumulatedAlarms()
        {
            int showAccumulatedAlarms = 0;

            DbManager dbm = new DbManager();

            dbm.CommandType = CommandType.Text;

            string sqlQuery = @"SELECT ParamValue FROM SystemParameters WHERE ParamName = 'ShowAccumulatedAlarms'";
            DataTable dt = dbm.ExecuteQuery(sqlQuery);

            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow dr = dt.Rows[0];

                try
                {
                    if (dr["ParamValue"] != DBNull.Value)
                    {
                        showAccumulatedAlarms = int.Parse(dr["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }

            return showAccumulatedAlarms;
        }

		/// <summary>
		/// Lists the visible, non-deleted scheduling rows with the description of their log entry.
		/// The left join keeps tasks whose LogID has no D_Logs row, and for those LogDescription is
		/// NULL.
		/// </summary>
		[WebMethod(Description = "")]
		public DataTable GetTasks()
		{
			var dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

			var dtTasks = dbm.ExecuteQuery(@"
		SELECT
		T.LogID,
		T.ScheduleID,
		T.TaskID,
		T.Status,
		T.ScheduleDescription,
		L.Description AS LogDescription
		FROM TM_Scheduling T
		LEFT JOIN D_Logs L ON L.LogID = T.LogID
        WHERE (T.Visible = 1 AND T.Deleted = 0)
		");

			return dtTasks;
		}
    }

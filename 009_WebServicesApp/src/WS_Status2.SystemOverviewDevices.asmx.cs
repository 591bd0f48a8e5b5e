/*
 * Serves the system overview and event screens: it turns typed system-event rows into request and
 * status objects, closes device alarms, and returns device and alarm lists. The private GetEvent*
 * methods each copy one VD_SystemEventsRow into one event object, copying a column only when it is
 * not null. Every web method creates its own DbManager or SqlConnection, so calls share no
 * connection or parameter state. Most list methods run one query, then optionally keep only the
 * rows that match a caller-supplied DataView filter expression. SOGetEnvironmentSensors instead
 * builds its SQL at run time, with one column per reportable measurement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using WebServicesApp.Classes;
using WebServicesApp.Classes.WS_StatusSetTableAdapters;
using System.Globalization;
using OmniaBaseLibrary;


using System.Text;


    public partial class WS_Status2 : WS_Status
    {
        /// <summary>
        /// Builds a roadside unit status event from a system-event row. Each column is copied only
        /// when the row holds a value, so a null column leaves the matching field at its default
        /// (0, null or DateTime.MinValue). The row's RoadsideUnitID becomes the generic element ID,
        /// and the intersection text becomes the element description.
        /// </summary>
        private RoadsideUnitStatus GetEventRoadsideUnitStatus(WebServicesApp.Classes.WS_StatusSet.VD_SystemEventsRow row)
        {
            
            RoadsideUnitStatus newItem = new RoadsideUnitStatus();

            // A typed DataSet row throws StrongTypingException when a null column's property is
            // read, so every copy is guarded by its Is...Null check.
            if (!row.IsRoadsideUnitIDNull()) newItem._iElementID = row.RoadsideUnitID;
            if (!row.IsIntersectionDescriptionNull()) newItem._strElementDescription = row.IntersectionDescription;
            if (!row.IsEventTimeNull()) newItem._dtEventTime = row.EventTime;
            if (!row.IsStatusIDNull()) newItem._iStatusID = row.StatusID;
            if (!row.IsStatusDescriptionNull()) newItem._strEventDescription = row.StatusDescription;
            if (!row.IsRestartTimeNull()) newItem._dtRestartTime = row.RestartTime;
            if (!row.IsExternalCodeNull()) newItem._strExternalCode = row.ExternalCode;
            if (!row.IsPlanIDNull()) newItem._iPlanID = row.PlanID;
            return newItem;
        }

        /// <summary>
        /// Builds a controller status request event. The row's StatusID and OpModeID are stored as
        /// the requested status and operation mode, and ControllerID becomes the element ID.
        /// </summary>
        private ControllerStatusRequest GetEventControllerStatusRequest(WebServicesApp.Classes.WS_StatusSet.VD_SystemEventsRow row)
        {
            
            ControllerStatusRequest newItem = new ControllerStatusRequest();

            if (!row.IsDescriptionNull()) newItem._strEventDescription = row.Description;
            if (!row.IsEventTimeNull()) newItem._dtEventTime = row.EventTime;
            if (!row.IsUserSoftwareNameNull()) newItem._strUserSoftware = row.UserSoftwareName;
            if (!row.IsRequestOKNull()) newItem._bRequestOk = row.RequestOK;
            if (!row.IsControllerIDNull()) newItem._iElementID = row.ControllerID;
            if (!row.IsIntersectionDescriptionNull()) newItem._strElementDescription = row.IntersectionDescription;
            if (!row.IsStatusIDNull()) newItem._iRequestedStatusID = row.StatusID;
            if (!row.IsOpModeIDNull()) newItem._iRequestedOpModeID = row.OpModeID;
            if (!row.IsExternalCodeNull()) newItem._strExternalCode = row.ExternalCode;
            // A request counts as scheduled only when ScheduledExecTime is present. In that case
            // the flag and the execution time are set together, so _dtExecution is meaningful only
            // when _bScheduled is true.
            if (!row.IsScheduledExecTimeNull())
            {
                newItem._bScheduled = true;
                newItem._dtExecution = row.ScheduledExecTime;
            }
            return newItem;
        }

        /// <summary>
        /// Builds a controller plan request event: the plan ID, plan name and duration in minutes,
        /// plus the same request fields as the status request. It keeps the same scheduled-time
        /// rule.
        /// </summary>
        private ControllerPlanRequest GetEventControllerPlanRequest(WebServicesApp.Classes.WS_StatusSet.VD_SystemEventsRow row)
        {
            
            ControllerPlanRequest newItem = new ControllerPlanRequest();

            if (!row.IsDescriptionNull()) newItem._strEventDescription = row.Description;
            if (!row.IsEventTimeNull()) newItem._dtEventTime = row.EventTime;
            if (!row.IsRequestOKNull()) newItem._bRequestOk = row.RequestOK;
            if (!row.IsUserSoftwareNameNull()) newItem._strUserSoftware = row.UserSoftwareName;
            if (!row.IsControllerIDNull()) newItem._iElementID = row.ControllerID;
            if (!row.IsIntersectionDescriptionNull()) newItem._strElementDescription = row.IntersectionDescription;
            if (!row.IsPlanIDNull()) newItem._iPlanID = row.PlanID;
            if (!row.IsPlanNameNull()) newItem._strPlanName = row.PlanName;
            if (!row.IsMinutesNull()) newItem._iMinutes = row.Minutes;
            if (!row.IsExternalCodeNull()) newItem._strExternalCode = row.ExternalCode;
            if (!row.IsScheduledExecTimeNull())
            {
                newItem._bScheduled = true;
                newItem._dtExecution = row.ScheduledExecTime;
            }
            return newItem;
        }

        /// <summary>
        /// Builds a detector status event. Unlike the other mappers, it reads DetectorID without a
        /// null check, and it takes the external code from DetectorHelper instead of from a row
        /// column.
        /// </summary>
        private DetectorStatus GetEventDetectorStatus(WebServicesApp.Classes.WS_StatusSet.VD_SystemEventsRow row)
        {
            DetectorStatus newItem = new DetectorStatus();
            newItem._iElementID = row.DetectorID;
            if (!row.IsStatusIDNull()) newItem._iStatusID = row.StatusID;            
            // The helper receives the whole row, so the choice of external code is made in
            // DetectorHelper rather than here.
            newItem._strExternalCode = this.DetectorHelper.GetDetectorExternalCode(row);
            if (!row.IsStatusDescriptionNull()) newItem._strEventDescription = row.StatusDescription;
            // Detectors take their element description from RoadDescription, not from
            // IntersectionDescription as the controller and roadside unit events do.
            if (!row.IsRoadDescriptionNull()) newItem._strElementDescription = row.RoadDescription;
            if (!row.IsEventTimeNull()) newItem._dtEventTime = row.EventTime;
            return newItem;
        }

        /// <summary>
        /// Builds a roadside unit plan request event. It has the same fields as the controller plan
        /// request, but the element ID comes from RoadsideUnitID.
        /// </summary>
        private RoadsideUnitPlanRequest GetEventRoadsideUnitPlanRequest(WebServicesApp.Classes.WS_StatusSet.VD_SystemEventsRow row)
        {
            
            RoadsideUnitPlanRequest newItem = new RoadsideUnitPlanRequest();
            if (!row.IsDescriptionNull()) newItem._strEventDescription = row.Description;
            if (!row.IsEventTimeNull()) newItem._dtEventTime = row.EventTime;
            if (!row.IsRequestOKNull()) newItem._bRequestOk = row.RequestOK;
            if (!row.IsUserSoftwareNameNull()) newItem._strUserSoftware = row.UserSoftwareName;
            if (!row.IsRoadsideUnitIDNull()) newItem._iElementID = row.RoadsideUnitID;
            if (!row.IsIntersectionDescriptionNull()) newItem._strElementDescription = row.IntersectionDescription;
            if (!row.IsPlanIDNull()) newItem._iPlanID = row.PlanID;
            if (!row.IsPlanNameNull()) newItem._strPlanName = row.PlanName;
            if (!row.IsMinutesNull()) newItem._iMinutes = row.Minutes;
            if (!row.IsExternalCodeNull()) newItem._strExternalCode = row.ExternalCode;
            if (!row.IsScheduledExecTimeNull())
            {
                newItem._bScheduled = true;
                newItem._dtExecution = row.ScheduledExecTime;
            }
            return newItem;
        }

        /// <summary>
        /// Builds a special request event that can target a controller or a roadside unit,
        /// depending on the row's DeviceType.
        /// </summary>
        private SpecialRequest GetEventSpecialRequest(WebServicesApp.Classes.WS_StatusSet.VD_SystemEventsRow row)
        {
            
            SpecialRequest newItem = new SpecialRequest();
            if (!row.IsDescriptionNull()) newItem._strEventDescription = row.Description;
            if (!row.IsEventTimeNull()) newItem._dtEventTime = row.EventTime;
            if (!row.IsRequestOKNull()) newItem._bRequestOk = row.RequestOK;
            if (!row.IsUserSoftwareNameNull()) newItem._strUserSoftware = row.UserSoftwareName;
            if (!row.IsDeviceTypeNull())
            {
                newItem._strDeviceType = row.DeviceType;
                // The DeviceType "TLC" takes the element ID from ControllerID, and any other type
                // takes it from RoadsideUnitID. When DeviceType is null, neither ID is copied and
                // _iElementID keeps its default.
                if (row.DeviceType == "TLC")
                    newItem._iElementID = row.ControllerID;
                else
                    newItem._iElementID = row.RoadsideUnitID;
            }
            if (!row.IsIntersectionDescriptionNull()) newItem._strElementDescription = row.IntersectionDescription;
            if (!row.IsCommandTypeNull()) newItem._strCommandType = row.CommandType;
            if (!row.IsScheduledExecTimeNull())
            {
                newItem._bScheduled = true;
                newItem._dtExecution = row.ScheduledExecTime;
            }
            return newItem;
        }

        /// <summary>
        /// Closes one controller or detection unit alarm by writing the current time as its end
        /// time and recording the closing user. Any Object value other than "controller" (compared
        /// case-insensitively) updates the detection unit alarm table.
        /// </summary>
        [WebMethod(Description = "System Overview Close Alarm for ITC devices")]
        public bool SOCloseAlarm(int AlarmId, string Object, int userID, string note)
        {
            DbManager mDbManager = new DbManager();
            mDbManager.CommandType = CommandType.Text;
            // The timestamp is sent as a string formatted with the invariant culture ("MM/dd/yyyy
            // HH:mm:ss"), so the value does not depend on the server's regional settings.
            mDbManager.AddParameter("@DateTimeNow", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            mDbManager.AddParameter("@AlarmId", AlarmId);
                        
            mDbManager.AddParameter("@UserID", userID, SqlDbType.Int);
            // The client sends the literal text "null" to mean that no note is given. In that case
            // @Note is never added, and the query chosen below leaves the Note column unchanged.
            if(note != "null") mDbManager.AddParameter("@Note", note);

                System.String strQuery = "";
                // Controller alarms are keyed by ControllerAlarmID, while detection unit alarms
                // are keyed by DetectionUnitAlarmInstanceID. Both use the same @AlarmId value.
                if (Object.ToLower() == "controller")
                {
                    if(note !="null")
                        strQuery = "UPDATE D_ControllerAlarms SET AlarmEndTime = @DateTimeNow, ClosedUserID = @UserID, Note = @Note WHERE ControllerAlarmID = @AlarmId";
                    else
                        strQuery = "UPDATE D_ControllerAlarms SET AlarmEndTime = @DateTimeNow, ClosedUserID = @UserID WHERE ControllerAlarmID = @AlarmId";
                }
                else 
                {
                    if (note != "null")
                        strQuery = "UPDATE D_DetectionUnitAlarms SET AlarmEndTime = @DateTimeNow, ClosedUserID = @UserID, Note = @Note WHERE DetectionUnitAlarmInstanceID = @AlarmId";
                    else
                        strQuery = "UPDATE D_DetectionUnitAlarms SET AlarmEndTime = @DateTimeNow, ClosedUserID = @UserID  WHERE DetectionUnitAlarmInstanceID = @AlarmId";
                }

            // Returns whatever DbManager.ExecuteNonQuery reports for the chosen UPDATE.
            return mDbManager.ExecuteNonQuery(strQuery);
        }

        /// <summary>
        /// Closes an alarm for other device types. The objectName is mapped to a table stem, and
        /// the table and key column names are then built from that stem.
        /// </summary>
        [WebMethod(Description = "System Overview Close Alarm by objectName")]
        public bool SOCloseObjectAlarm(int AlarmId, string objectName)
        {
            var table = string.Empty;
            // The match is on the upper-cased name, so "Vbid", "VBID" and "vbidunit" all map to
            // the stem "VbidUnit". The alarm-suffixed names and the plain names map to the same
            // stem.
            switch (objectName.ToUpper())
            {
                case "CAMERA":
                    table = "Camera";
                    break;

                case "VBID":
                case "VBIDUNIT":
                    table = "VbidUnit";
                    break;

                case "ENVIRONMENTSENSORALARM":
                case "ENVIRONMENTSENSOR":
                    table = "EnvironmentSensor";
                    break;

                case "VARIABLEMESSAGESIGNALARM":
                case "VARIABLEMESSAGESIGN":
                    table = "VariableMessageSign";
                    break;

                case "LPRUNITALARM":
                case "LPRUNIT":
                    table = "LprUnit";
                    break;

                case "DETECTIONUNIT":
                    table = "DetectionUnit";
                    break;

                case "PARKINGHOUSE":
                    table = "ParkingHouse";
                    break;
                case "PARKINGSIGN":
                    table = "ParkingSign";
                    break;

                      
                default:
                    break;
            }

            // An unrecognised object name returns false before any database work is done.
            if (string.IsNullOrEmpty(table))
                return false;

            DbManager mDbManager = new DbManager();
            mDbManager.CommandType = CommandType.Text;
            mDbManager.AddParameter("@DateTimeNow", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            mDbManager.AddParameter("@AlarmId", AlarmId);

            // DetectionUnit and EnvironmentSensor alarms are keyed by instance ID, and the other
            // stems by alarm ID. For example, "VBID" produces "UPDATE D_VbidUnitAlarms SET
            // AlarmEndTime = @DateTimeNow WHERE VbidUnitAlarmID = @AlarmId". "DetectionUnit"
            // produces a WHERE clause on DetectionUnitAlarmInstanceID in D_DetectionUnitAlarms.
            // This method does not set a closing user or a note.
            var idColumn = (table == "DetectionUnit" || table == "EnvironmentSensor") ? table + "AlarmInstanceID" : table + "AlarmID";
            return mDbManager.ExecuteNonQuery("UPDATE D_" + table + "Alarms SET AlarmEndTime = @DateTimeNow WHERE " + idColumn + " = @AlarmId");
        }

        /// <summary>
        /// Returns the parking alarms, optionally narrowed by a DataView row-filter expression such
        /// as "AreaID IN (3,7)". A null filter returns the query result unchanged.
        /// </summary>
        [WebMethod(Description = "System Overview Parking Alarms List")]
        public DataTable SOGetParkingAlarms(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            // With a filter, the full result is fetched first and the filtering is done in memory.
            // A filter that is not a valid DataView expression throws when RowFilter is assigned.
            // An empty filter string keeps every row.
            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetParkingAlarms");
                if (dataTableSource != null)
                {
                    // Clone copies only the schema, so the result starts empty but has the same
                    // columns, in the same order, as the source.
                    dataTableResult = dataTableSource.Clone();
                    DataView dv = new DataView(dataTableSource);
                    // The view applies the filter as it is enumerated. Each visible row is then
                    // copied by column index into the cloned table, which keeps the output row for
                    // row identical to the source apart from the rows that were left out.
                    dv.RowFilter = sFilterAreas;
                    foreach (DataRowView drv in dv)
                    {
                        resultRow = dataTableResult.NewRow();
                        for (int i = 0; i < dataTableResult.Columns.Count; i++)
                        {
                            resultRow[i] = drv[i];
                        }

                        dataTableResult.Rows.Add(resultRow);
                    }
                }
            }
            else
            {
                // With no filter, the query result is returned as it is, with no copying.
                dataTableResult = mDbManager.ExecuteQuery("SOGetParkingAlarms");
            }
            return dataTableResult;

        }


        /// <summary>
        /// Returns the parking houses, using the same optional filter-and-copy steps as the parking
        /// alarm list.
        /// </summary>
        [WebMethod(Description = "System Overview Parking Houses List")]
        public DataTable SOGetParkingHouses(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetParkingHouses");
                if (dataTableSource != null)
                {
                    dataTableResult = dataTableSource.Clone();
                    DataView dv = new DataView(dataTableSource);
                    dv.RowFilter = sFilterAreas;
                    foreach (DataRowView drv in dv)
                    {
                        resultRow = dataTableResult.NewRow();
                        for (int i = 0; i < dataTableResult.Columns.Count; i++)
                        {
                            resultRow[i] = drv[i];
                        }

                        dataTableResult.Rows.Add(resultRow);
                    }
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetParkingHouses");
            }
            return dataTableResult;

        }


        /// <summary>
        /// Returns the parking signs, with the same optional area filtering. When a filter is given
        /// and the query yields no table, the method returns null.
        /// </summary>
        [WebMethod(Description = "System Overview Parking Signs List")]
        public DataTable SOGetParkingSigns(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetParkingSigns");
                if (dataTableSource != null)
                {
                    dataTableResult = dataTableSource.Clone();
                    DataView dv = new DataView(dataTableSource);
                    dv.RowFilter = sFilterAreas;
                    foreach (DataRowView drv in dv)
                    {
                        resultRow = dataTableResult.NewRow();
                        for (int i = 0; i < dataTableResult.Columns.Count; i++)
                        {
                            resultRow[i] = drv[i];
                        }

                        dataTableResult.Rows.Add(resultRow);
                    }
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetParkingSigns");
            }
            return dataTableResult;

        }
        
        /// <summary>
        /// Returns the camera alarms. Unlike the parking lists, the filtered path clones the query
        /// result without first checking it for null.
        /// </summary>
        [WebMethod(Description = "System Overview CCTV Alarms List")]
        public DataTable SOGetCameraAlarms(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                 DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetCameraAlarms");
                 dataTableResult = dataTableSource.Clone();
                 DataView dv = new DataView(dataTableSource);
                 dv.RowFilter = sFilterAreas;
                 foreach (DataRowView drv in dv)
                 {
                     resultRow = dataTableResult.NewRow();
                     for (int i = 0; i < dataTableResult.Columns.Count; i++)
                     {
                         resultRow[i] = drv[i];
                     }

                     dataTableResult.Rows.Add(resultRow);
                 }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetCameraAlarms");
            }
                return dataTableResult;
            
        }

        /// <summary>
        /// Returns the vehicle (AVL) alarms from the SOGetAVLAlarms query, with the same optional
        /// filter and row copy.
        /// </summary>
        [WebMethod(Description = "System Overview AVL Alarms List")]
        public DataTable SOGetVehicleAlarms(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetAVLAlarms");
                dataTableResult = dataTableSource.Clone();
                DataView dv = new DataView(dataTableSource);
                dv.RowFilter = sFilterAreas;
                foreach (DataRowView drv in dv)
                {
                    resultRow = dataTableResult.NewRow();
                    for (int i = 0; i < dataTableResult.Columns.Count; i++)
                    {
                        resultRow[i] = drv[i];
                    }

                    dataTableResult.Rows.Add(resultRow);
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetAVLAlarms");
            }
            return dataTableResult;

        }


        /// <summary>
        /// Reads the ShowVmsSnapshot system parameter and returns it as text. It returns an empty
        /// string when the query fails, when no row exists, or when the value is DBNull.
        /// </summary>
        [WebMethod(Description = "Get the ShowVmsParamiter")]
        public string GetShowVms()
        {
            string returnValue = "";

            DataTable showPathTransits = null;
            DataSet showParamDs = new DataSet();

            SqlConnection connection = new SqlConnection(
                ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);

            SqlCommand showCamCommand = connection.CreateCommand();
            showCamCommand.CommandType = System.Data.CommandType.Text;
            showCamCommand.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'ShowVmsSnapshot'";
            // The flag records whether opening the connection or filling the DataSet failed. Both
            // failures are swallowed, and the method then skips straight to the empty result.
            bool exceptionFree = true;
            try
            {
                connection.Open();
                SqlDataAdapter testDataAdapter = new SqlDataAdapter(showCamCommand);
                testDataAdapter.Fill(showParamDs);
            }
            catch
            {
                exceptionFree = false;
            }
            // The connection is closed after the fill whether or not the fill succeeded, because
            // the catch block above does not close it.
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
            if (exceptionFree)
            {
                try
                {
                    showPathTransits = showParamDs.Tables[0];
                    if (showPathTransits != null)
                    {
                        // When no parameter row exists, Rows[0] throws. The empty catch turns that
                        // into the empty-string result.
                        DataRow rowTransit = showPathTransits.Rows[0];
                        if (rowTransit["ParamValue"] != DBNull.Value)
                        {
                            return rowTransit["ParamValue"].ToString();
                        }
                    }
                }
                catch
                {
                }
            }
            showCamCommand.Parameters.Clear();
            return returnValue;
        }

        /// <summary>
        /// Reads the ShowCameraSnapshot system parameter in the same way as GetShowVms, with the
        /// same empty-string fallbacks.
        /// </summary>
        [WebMethod(Description = "Get the ShowCameraSnapshot")]
        public string GetShowCamera()
        {
            string returnValue = "";

            DataTable showPathTransits = null;
            DataSet showParamDs = new DataSet();

            SqlConnection connection = new SqlConnection(
                ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);

            SqlCommand showCamCommand = connection.CreateCommand();
            showCamCommand.CommandType = System.Data.CommandType.Text;
            showCamCommand.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'ShowCameraSnapshot'";
            bool exceptionFree = true;
            try
            {
                connection.Open();
                SqlDataAdapter testDataAdapter = new SqlDataAdapter(showCamCommand);
                testDataAdapter.Fill(showParamDs);
            }
            catch
            {
                exceptionFree = false;
            }
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
            }
            if (exceptionFree)
            {
                try
                {
                    showPathTransits = showParamDs.Tables[0];
                    if (showPathTransits != null)
                    {
                        DataRow rowTransit = showPathTransits.Rows[0];
                        if (rowTransit["ParamValue"] != DBNull.Value)
                        {
                            return rowTransit["ParamValue"].ToString();
                        }
                    }
                }
                catch
                {
                }
            }
            showCamCommand.Parameters.Clear();
            return returnValue;
        }

        /// <summary>
        /// This method does no paging or sorting itself. It passes the start row, page size,
        /// filter, sort field and direction to the SOGetCamerasPaginated query and returns that
        /// query's table.
        /// </summary>
        [WebMethod(Description = "System Overview paginated Cameras List")]
        public DataTable SOGetCamerasPaginated(int StartRow, int RowsInPage, string Filter, string SortField, string Direction)
        {
            DbManager mDbManager = new DbManager();
            mDbManager.AddParameter("@StartRow", StartRow);
            mDbManager.AddParameter("@RowsInPage", RowsInPage);
            mDbManager.AddParameter("@Filter", Filter);
            mDbManager.AddParameter("@SortField", SortField);
            mDbManager.AddParameter("@Direction", Direction);
            return mDbManager.ExecuteQuery("SOGetCamerasPaginated");
        }

        [WebMethod(Description = "System Overview Cameras List")]
        public DataTable SOGetCameras(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            if (sFilterAreas == null) return mDbManager.ExecuteQuery("SOGetCameras");

            var strQuery = "SELECT ParamValue FROM SystemParameters WHERE ParamName='Snapshot_Refresh_Interval'";
            mDbManager.CommandType = CommandType.Text;
            var interval = 10;
            // The interval defaults to 10. It keeps that value when the parameter row is missing,
            // when the value is null, or when the value cannot be converted to an int, because
            // every such exception is swallowed.
            try { interval = Convert.ToInt32(mDbManager.ExecuteQuery(strQuery).Rows[0]["ParamValue"]); }
            catch { }
            // The same DbManager was switched to text mode for the parameter lookup, so it is
            // switched back here so that the next call runs SOGetCameras as a stored procedure.
            mDbManager.CommandType = CommandType.StoredProcedure;
            mDbManager.AddParameter("@interval", interval, SqlDbType.Int);

            // The filtered rows are copied into a clone of the result table, as in the other list
            // methods.
            var dtSource = mDbManager.ExecuteQuery("SOGetCameras");
            using (var dtResult = dtSource.Clone())
            {
                var dv = new DataView(dtSource);
                dv.RowFilter = sFilterAreas;
                foreach (DataRowView drv in dv)
                {
                    var resultRow = dtResult.NewRow();
                    for (var i = 0; i < dtResult.Columns.Count; i++) resultRow[i] = drv[i];
                    dtResult.Rows.Add(resultRow);
                }
                return dtResult;
            }
        }

        /// <summary>
        /// Returns the street light alarms, with the same optional in-memory area filtering.
        /// </summary>
        [WebMethod(Description = "System Overview StreetLight Alarms List")]
        public DataTable SOGetStreetLightAlarms(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetStreetLightAlarms");
                dataTableResult = dataTableSource.Clone();
                DataView dv = new DataView(dataTableSource);
                dv.RowFilter = sFilterAreas;
                foreach (DataRowView drv in dv)
                {
                    resultRow = dataTableResult.NewRow();
                    for (int i = 0; i < dataTableResult.Columns.Count; i++)
                    {
                        resultRow[i] = drv[i];
                    }

                    dataTableResult.Rows.Add(resultRow);
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetStreetLightAlarms");
            }
            return dataTableResult;

        }

        /// <summary>
        /// Returns the luminaire status rows, with the same optional in-memory area filtering.
        /// </summary>
        [WebMethod(Description = "System Overview Luminaries Status List")]
        public DataTable SOGetLuminaries(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetLuminaries");
                dataTableResult = dataTableSource.Clone();
                DataView dv = new DataView(dataTableSource);
                dv.RowFilter = sFilterAreas;
                foreach (DataRowView drv in dv)
                {
                    resultRow = dataTableResult.NewRow();
                    for (int i = 0; i < dataTableResult.Columns.Count; i++)
                    {
                        resultRow[i] = drv[i];
                    }

                    dataTableResult.Rows.Add(resultRow);
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetLuminaries");
            }
            return dataTableResult;

        }

        /// <summary>
        /// Returns the VPGetCameraByCameraId result for a single camera ID. It does not filter by
        /// area.
        /// </summary>
        [WebMethod(Description = "Get Camera By Id")]
        public DataTable VPGetCameraByCameraId(int cameraID)
        {
            DbManager mDbManager = new DbManager();
            mDbManager.AddParameter("@cameraId", cameraID);
            return mDbManager.ExecuteQuery("VPGetCameraByCameraId");
        }

        /// <summary>
        /// Returns the full camera list from VPGetCameraList, with no parameters and no filtering.
        /// </summary>
        [WebMethod(Description = "Get Camera List")]
        public DataTable VPGetCameraList()
        {
            DbManager mDbManager = new DbManager();
            return mDbManager.ExecuteQuery("VPGetCameraList");
        }

        /// <summary>
        /// Returns the environment sensors with their latest status, alarm counts and the most
        /// recent value of each reportable measurement. The measurement columns are generated at
        /// run time, so the set of result columns changes when the list of measurements changes.
        /// </summary>
        [WebMethod(Description = "System Overview Environment Sensors List")]
        public DataTable SOGetEnvironmentSensors(string sFilterAreas)
        {
            DbManager mDbManager           = new DbManager();
            mDbManager.CommandType         = System.Data.CommandType.Text;
            DataTable dataTableResult      = null;
            DataRow resultRow              = null;
            StringBuilder queryBuilder     = null;
            StringBuilder measurementsQuery= new StringBuilder();

            #region Getting all Environmental Measurements
            // First step: fetch the measurements that are visible, not deleted and marked for
            // reports. Each one becomes a column in the main query.
            string queryInit = @"
            SELECT 
            EM.EnvironmentMeasurementID, 
            EM.Name
            FROM EnvironmentMeasurements EM 
            WHERE EM.Visible = 1
            AND EM.Deleted = 0
            AND EM.ShowInReports = 1
			";

            DataTable measurementsTable = mDbManager.ExecuteQuery(queryInit.ToString());
            #endregion

            #region Filling the Measurements CTE
            // The table variable holds, for each sensor and measurement pair, only the row whose
            // MeasureTime equals that pair's latest time. The per-measurement subqueries below
            // then read one value per sensor from it. The SELECT is left open after AreaID, so the
            // generated columns continue it.
            measurementsQuery.Append(@"
            DECLARE @TMEASURE TABLE
            (
            EnvironmentSensorID INT,
            [EnvironmentMeasurementID] INT,
            [Measure] FLOAT
            )

            INSERT INTO @TMEASURE
            SELECT C.[EnvironmentSensorID], C.[EnvironmentMeasurementID], C.Measure
            FROM TM_EnvironmentMeasurements c
            INNER JOIN 
                ( select [EnvironmentSensorID], [EnvironmentMeasurementID], MAX([MeasureTime]) as maxdate
                from TM_EnvironmentMeasurements
                group by [EnvironmentSensorID], [EnvironmentMeasurementID]) c2
            ON c2.[EnvironmentSensorID] = c.[EnvironmentSensorID] AND C2.EnvironmentMeasurementID = C.EnvironmentMeasurementID
            AND c2.maxdate = c.[MeasureTime]

            SELECT
            E.EnvironmentSensorID,
            E.Description AS [EnvironmentSensorDescription],
            E.ExternalCode AS [EnvironmentSensorExternalCode],
            ES.EnvironmentSensorStatusID,
            EL.Description AS [EnvironmentSensorStatusDescription],
            EST.Name AS [EnvironmentSensorTypeDescription],
            ES.StatusTime,
            ES.LastUpdateTime,
            E.AreaID,
            ");

            // Appends one subquery column per measurement, each ending with a comma. When there
            // are no measurements, nothing is added and the list goes straight on to MeasureTime.
            foreach (DataRow measurementRow in measurementsTable.Rows)
            {
                // The ID is parsed as an int and formatted with the invariant culture, so only
                // digits are placed into the SQL text.
                var envMeasurementId = Convert.ToInt32(measurementRow["EnvironmentMeasurementID"]).ToString(CultureInfo.InvariantCulture);
                // Closing brackets are doubled so that the name stays inside one bracketed
                // identifier. For example, the name Temp [C] becomes the column alias [Temp [C]]].
                var envMeasurementName = measurementRow["Name"].ToString().Replace("]", "]]");
                measurementsQuery.Append($@"
                (SELECT Measure FROM @TMEASURE WHERE EnvironmentSensorID = E.EnvironmentSensorID AND [EnvironmentMeasurementID] = {envMeasurementId}) AS [{envMeasurementName}],
            ");
            }

            // Closes the SELECT list. It adds the latest measure time, the open and acknowledged
            // alarm counts (open means no end time, visible and not blocked), the blocked alarm
            // count and a status color. It joins each sensor to its most recent status row.
            measurementsQuery.Append(@"
            (SELECT MAX(MeasureTime) FROM [TM_EnvironmentMeasurements] WHERE EnvironmentSensorID = E.EnvironmentSensorID) AS MeasureTime,
	        ES.StatusTime,
	        ES.LastUpdateTime,
	        E.AreaID,
	
	        ISNULL(CX.ActiveAlarms,0) as ActiveAlarms,
	        ISNULL(CW.ActiveAckAlarms,0) as ActiveAckAlarms,
	        0 as ActiveWorkOnSite,
	        0 as LastWorkOnSiteID,
	        dbo.GetBlockedEnvironmentSensorAlarmsCount(E.EnvironmentSensorID, -1) as BlockedAlarms,
	
	        E.EnvironmentSensorID as ObjectID,
	        (SELECT TOP (1) EnvironmentSensorAlarmID FROM D_EnvironmentSensorAlarms WHERE EnvironmentSensorID = E.EnvironmentSensorID) AS ObjectAlarmID,
	        (SELECT TOP (1) EnvironmentSensorAlarmInstanceID FROM D_EnvironmentSensorAlarms WHERE EnvironmentSensorID = E.EnvironmentSensorID) AS ObjectAlarmInstanceID,
			dbo.fnGetObjectStatusColor(E.EnvironmentSensorID,ES.EnvironmentSensorStatusID, 'ENV') AS Color
		
	        FROM
	        EnvironmentSensors E
	        LEFT JOIN D_EnvironmentSensorStatus ES ON ES.EnvironmentSensorID = E.EnvironmentSensorID
	        AND ES.StatusTime = (SELECT TOP 1 StatusTime FROM D_EnvironmentSensorStatus WHERE EnvironmentSensorID = E.EnvironmentSensorID ORDER BY StatusTime DESC)
	        LEFT JOIN EnvironmentSensorTypes EST ON EST.EnvironmentSensorTypeID = E.EnvironmentSensorTypeID
	        LEFT JOIN EnvironmentSensorStatusList EL ON EL.EnvironmentSensorStatusID = ES.EnvironmentSensorStatusID
	
	        left join (
		        select EnvironmentSensorID, count(1) as ActiveAlarms from (
			        select EnvironmentSensorID from D_EnvironmentSensorAlarms CCA
			        inner join EnvironmentSensorAlarms CCE
			        on CCE.EnvironmentSensorAlarmID = CCA.EnvironmentSensorAlarmID
			        where CCA.AlarmEndTime is null and CCA.Visible = 1 and CCA.Blocked = 0  --and CCA.Acknowledged = 0 
		        ) CA 
		        group by EnvironmentSensorID
	        ) CX on CX.EnvironmentSensorID = E.EnvironmentSensorID
			
	        LEFT JOIN (
			        select EnvironmentSensorID, count(1) as ActiveAckAlarms from (
			        select EnvironmentSensorID from D_EnvironmentSensorAlarms CCA
			        inner join EnvironmentSensorAlarms CCE
			        on CCE.EnvironmentSensorAlarmID = CCA.EnvironmentSensorAlarmID
			        where CCA.AlarmEndTime is null and CCA.Acknowledged = 1 and CCA.Visible = 1 and CCA.Blocked = 0
		        ) CA 
		        group by EnvironmentSensorID
	        ) CW ON CW.EnvironmentSensorID = E.EnvironmentSensorID
	
	        WHERE E.Visible = 1 AND E.Deleted = 0
	        ORDER BY ES.StatusTime DESC, E.ExternalCode	
	
        ");
            #endregion

            // queryBuilder refers to the same StringBuilder instance, so both names hold the
            // finished query.
            queryBuilder = measurementsQuery;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = null;
                // On the filtered path, a failing query is swallowed and the method returns null.
                // On the unfiltered path, the same failure propagates to the caller.
                try
                {
                    dataTableSource = mDbManager.ExecuteQuery(queryBuilder.ToString());
                }
                catch (System.Exception)
                {
                }

                // The generated measurement columns are copied by index like any other column, so
                // the filter expression can also refer to measurement aliases.
                if (dataTableSource != null)
                {
                    dataTableResult = dataTableSource.Clone();
                    DataView dv = new DataView(dataTableSource);
                    dv.RowFilter = sFilterAreas;

                    foreach (DataRowView drv in dv)
                    {
                        resultRow = dataTableResult.NewRow();
                        for (int i = 0; i < dataTableResult.Columns.Count; i++)
                        {
                            resultRow[i] = drv[i];
                        }

                        dataTableResult.Rows.Add(resultRow);
                    }
                }
            }
            else
            {
                // Runs the same generated query without filtering and returns its table directly.
                dataTableResult = mDbManager.ExecuteQuery(queryBuilder.ToString());
            }
            return dataTableResult;

        }

        /// <summary>
        /// Returns the VBID units, with the same optional in-memory area filtering.
        /// </summary>
        [WebMethod(Description = "System Overview VBID Units List")]
        public DataTable SOGetVbidUnits(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetVbidUnits");
                if (dataTableSource != null)
                {
                    dataTableResult = dataTableSource.Clone();
                    DataView dv = new DataView(dataTableSource);
                    dv.RowFilter = sFilterAreas;

                    foreach (DataRowView drv in dv)
                    {
                        resultRow = dataTableResult.NewRow();
                        for (int i = 0; i < dataTableResult.Columns.Count; i++)
                        {
                            resultRow[i] = drv[i];
                        }

                        dataTableResult.Rows.Add(resultRow);
                    }
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetVbidUnits");
            }
            return dataTableResult;

        }


        /// <summary>
        /// Returns the vehicles, with the same optional in-memory area filtering.
        /// </summary>
        [WebMethod(Description = "System Overview Vehicle List")]
        public DataTable SOGetVehicles(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;

            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetVehicles");
                if (dataTableSource != null)
                {
                    dataTableResult = dataTableSource.Clone();
                    DataView dv = new DataView(dataTableSource);
                    dv.RowFilter = sFilterAreas;
                    foreach (DataRowView drv in dv)
                    {
                        resultRow = dataTableResult.NewRow();
                        for (int i = 0; i < dataTableResult.Columns.Count; i++)
                        {
                            resultRow[i] = drv[i];
                        }

                        dataTableResult.Rows.Add(resultRow);
                    }
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetVehicles");
            }
            return dataTableResult;

        }

        /// <summary>
        /// Returns the LPR unit alarms from the SOGetLprAlarms query, with the same optional
        /// in-memory area filtering.
        /// </summary>
        [WebMethod(Description = "System Overview Lpr Alarms List")]
        public DataTable SOGetLprUnitAlarms(string sFilterAreas)
        {
            DbManager mDbManager = new DbManager();
            DataTable dataTableResult = null;
            DataRow resultRow = null;


            if (sFilterAreas != null)
            {
                DataTable dataTableSource = mDbManager.ExecuteQuery("SOGetLprAlarms");
                if (dataTableSource != null)
                {
                    dataTableResult = dataTableSource.Clone();
                    DataView dv = new DataView(dataTableSource);
                    dv.RowFilter = sFilterAreas;
                    foreach (DataRowView drv in dv)
                    {
                        resultRow = dataTableResult.NewRow();
                        for (int i = 0; i < dataTableResult.Columns.Count; i++)
                        {
                            resultRow[i] = drv[i];
                        }

                        dataTableResult.Rows.Add(resultRow);
                    }
                }
            }
            else
            {
                dataTableResult = mDbManager.ExecuteQuery("SOGetLprAlarms");
            }
            return dataTableResult;

        }
    }

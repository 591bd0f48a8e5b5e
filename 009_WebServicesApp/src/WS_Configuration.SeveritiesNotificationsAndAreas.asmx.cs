/*
 * Exposes ASMX web methods that read and write configuration data: severity mappings for
 * controller statuses and for error or alarm types, notification groups, contacts and their area
 * assignments, areas, command groups, a few numeric system parameters, a placeholder image, and
 * per-user controller and device lists. Most methods create a fresh DbManager, add named
 * parameters and run one of two things: inline SQL, after setting CommandType.Text, or a routine
 * name under DbManager's default command type. They return a DataTable or the boolean from
 * ExecuteNonQuery. The parameter readers, GetNoDataImage and UpdateCommandGroup open their own
 * SqlConnection from the OmniaDb connection string and turn database failures into defaults or a
 * false flag instead of exceptions. No state is shared between calls. GetControllersForUserAndArea
 * is the only method that chains others, feeding intersection rows into a private grouping step.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Linq;
using CommonLibrary;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Collections;

    /// <summary>
    /// Descrizione di riepilogo per ws_configuration
    /// </summary>
    [WebService(Namespace = "http://omnia.elvovia.it/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public partial class WS_Configuration : System.Web.Services.WebService
    {
        #region Controller Status Severity Configuration
        /// <summary>
        /// Inline SQL joins each status-severity row for the given status to its operation mode and
        /// severity descriptions. A status with no matching rows yields an empty table.
        /// </summary>
        [WebMethod(Description= "Get and put in a list all the severities of the operation modes classified by ControllerStatusID")]
        public DataTable GetControllerOperationMode(string ControllerStatusID)
        {
            DbManager statusTable = new DbManager();
             
            // Text is set because strSql below is literal SQL. Methods that skip this line pass a
            // routine name instead.
            statusTable.CommandType = CommandType.Text;
            statusTable.AddParameter("@ControllerStatusID", ControllerStatusID);
            String strSql =
            @"
            SELECT 
                COML.ControllerOpModeID AS OperationModeID,
	            COML.Description AS OperationMode, 
	            ES.Description AS Severity
            FROM ControllerStatusSeverity CSS
            INNER JOIN ControllerOpModeList COML
            ON COML.ControllerOpModeID = CSS.ControllerOpModeID
            INNER JOIN ErrorSeverity ES
            ON ES.ErrorSeverityID = CSS.SeverityID
            WHERE CSS.ControllerStatusID = @ControllerStatusID";
            return statusTable.ExecuteQuery(strSql);
        }

        /// <summary>
        /// Takes a system selector and hands the lookup to the named GetDeviceStatusSeverity
        /// routine under DbManager's default command type.
        /// </summary>
        [WebMethod(Description = "Get device Status Severity by StatusID")]
        public DataTable GetDeviceStatusSeverity(string system, string StatusID)
        {
            DbManager dbm = new DbManager();

            dbm.AddParameter("@system", system);
            dbm.AddParameter("@StatusID", StatusID);

            return dbm.ExecuteQuery("GetDeviceStatusSeverity");
        }

        /// <summary>
        /// Updates only an existing row that matches both status and operation mode. When nothing
        /// matches, no row is inserted and the void return gives the caller no sign of it.
        /// </summary>
        [WebMethod(Description = "Set the severity on status settings")]
        public void SetSeverityOnStatusSettings(string StatusID, string OperationModeID, string SeverityID)
        {
            DbManager dbmanager = new DbManager();
            dbmanager.CommandType = CommandType.Text;
            dbmanager.AddParameter("@SeverityID", SeverityID);
            dbmanager.AddParameter("@StatusID", StatusID);
            dbmanager.AddParameter("@OperationModeID", OperationModeID);
            String strSql =
            @" UPDATE ControllerStatusSeverity SET SeverityID = @SeverityID WHERE ControllerStatusID = @StatusID AND ControllerOpModeID = @OperationModeID";
            dbmanager.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// Same kind of update, routed through a named routine with an extra system argument.
        /// SetSeverityOnStatusSettings is the inline-SQL variant without that argument.
        /// </summary>
        [WebMethod(Description = "Set the severity on status settings")]
        public void UpdateSeverityOnStatusSettings(string system, string StatusID, string OperationModeID, string SeverityID)
        {
            DbManager dbm = new DbManager();

            dbm.AddParameter("@system", system);
            dbm.AddParameter("@StatusID", StatusID);
            dbm.AddParameter("@OperationModeID", OperationModeID);
            dbm.AddParameter("@SeverityID", SeverityID);

            dbm.ExecuteNonQuery("UpdateSeverityOnStatusSettings");
        }
        #endregion

        #region

        /// <summary>
        /// Overwrites severity, description and code description of one controller error type in a
        /// single UPDATE. The Type argument lands in CodeDescription, and an IDType with no row
        /// changes nothing.
        /// </summary>
        [WebMethod(Description = "Set the severity for the selected type")]
        public void SetControllerErrorTypesTableConfiguration(string IDType, string SeverityID, string Description, string Type)
        {
            DbManager dbmanager = new DbManager();
            dbmanager.CommandType = CommandType.Text;
            dbmanager.AddParameter("@SeverityID", SeverityID);
            dbmanager.AddParameter("@Description", Description);
            dbmanager.AddParameter("@Type", Type);
            dbmanager.AddParameter("@IDType", IDType);
            String strSql =
            @"
            UPDATE ControllerErrorTypes SET ErrorSeverityID = @SeverityID, Description = @Description, CodeDescription = @Type WHERE ControllerErrorTypeID = @IDType";
            dbmanager.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// Device-alarm counterpart of the method above, passing the same values plus system to a
        /// named routine.
        /// </summary>
        [WebMethod(Description = "Set the severity for the selected type")]
        public void UpdateDeviceAlarmTypesTableConfiguration(string system, string IDType, string SeverityID, string Description, string Type)
        {
            DbManager dbm = new DbManager();

            dbm.AddParameter("@system", system);
            dbm.AddParameter("@IDType", IDType);
            dbm.AddParameter("@SeverityID", SeverityID);
            dbm.AddParameter("@Description", Description);
            dbm.AddParameter("@Type", Type);

            dbm.ExecuteNonQuery("UpdateDeviceAlarmTypesTableConfiguration");
        }

        [WebMethod(Description = "Add new Controller Error Type")]
        public void AddControllerErrorTypesTableConfiguration(string Description, string SeverityID, string Type)
        {
            DbManager dbmanager = new DbManager();
            dbmanager.CommandType = CommandType.Text;
            dbmanager.AddParameter("@Description", Description);
            dbmanager.AddParameter("@SeverityID", SeverityID);
            dbmanager.AddParameter("@Type", Type);

            // The new key is computed inside the same statement. An aggregate SELECT always
            // returns one row, so an empty table gives isnull(NULL,0)+1 = 1, and a table whose
            // highest ID is 14 gives 15.
            String strSql =
              @"
            insert into ControllerErrorTypes (ControllerErrorTypeID, Description, ErrorSeverityID, CodeDescription)
            SELECT
                isnull(max(ControllerErrorTypeID),0)+1,
                @Description,
                @SeverityID,
                @Type
            From ControllerErrorTypes";
            dbmanager.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// Device-alarm counterpart of AddControllerErrorTypesTableConfiguration. No ID is passed,
        /// so the named routine receives system and the three values and sets any key itself.
        /// </summary>
        [WebMethod(Description = "Add new Controller Error Type")]
        public void AddDeviceAlarmTypesTableConfiguration(string system, string Description, string SeverityID, string Type)
        {
            DbManager dbm = new DbManager();

            dbm.AddParameter("@system", system);
            dbm.AddParameter("@SeverityID", SeverityID);
            dbm.AddParameter("@Description", Description);
            dbm.AddParameter("@Type", Type);

            dbm.ExecuteNonQuery("AddDeviceAlarmTypesTableConfiguration");
        }

        [WebMethod(Description = "Delete a Controller Error Type(One per time)")]
        public bool DeleteControllerErrorTypesTableConfiguration(string ID)
        {
            DbManager dbmanager = new DbManager();
            dbmanager.CommandType = CommandType.Text;
            dbmanager.AddParameter("@ID", ID);
            String strSql =
            @"DELETE ControllerErrorTypes WHERE ControllerErrorTypeID = @ID";
            // Returns whatever ExecuteNonQuery reports for the DELETE. An ID with no row matches
            // zero rows, which is not an SQL error.
            return dbmanager.ExecuteNonQuery(strSql);
        }

        [WebMethod(Description = "Delete a device alarm Type(One per time)")]
        public bool DeleteDeviceAlarmTypesTableConfiguration(string system, string ID)
        {
            DbManager dbm = new DbManager();

            dbm.AddParameter("@system", system);
            // The ID goes to the routine under the lowercase name @id, together with system.
            dbm.AddParameter("@id", ID);

            return dbm.ExecuteNonQuery("DeleteDeviceAlarmTypesTableConfiguration");
        }
        #endregion
        #region Notification Service Configuration
        /// <summary>
        /// Notification wrappers: each passes its arguments, named without the @ prefix, to a
        /// single routine and returns the rows or the flag DbManager gives back.
        /// </summary>
        [WebMethod(Description = "Get all groups of contact for the notification service")]
        public DataTable GetNotificationGroups()
        {
            DbManager dbm = new DbManager();
            
            return dbm.ExecuteQuery("GetNSGroups");
        }

        [WebMethod(Description = "Get all contacs for a group for the notification service")]
        public DataTable GetNotificationGroupContacts(Int32 groudId)
        {
            DbManager dbm = new DbManager();
            // The groudId argument is forwarded under the name GroupID.
            dbm.AddParameter("GroupID", groudId);
            return dbm.ExecuteQuery("GetNSGroupContacts");
        }

        [WebMethod(Description = "add a contact in a group for the notification service")]
        public DataTable AddNotificationContactToGroup(Int32 contactId, Int32 groudId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("ContactID", contactId);
            dbm.AddParameter("GroupID", groudId);

            // Returns a DataTable rather than a flag, so the caller receives whatever rows
            // AddNSContactToGroup selects.
            return dbm.ExecuteQuery("AddNSContactToGroup");
        }

        [WebMethod(Description = "remove a contact from a group")]
        public bool RemoveNotificationContactFromGroup(Int32 contactId, Int32 groudId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("ContactID", contactId);
            dbm.AddParameter("GroupID", groudId);

            return dbm.ExecuteNonQuery("DeleteNSContactOfGroup");
        }

        [WebMethod(Description = "Get all contacts for the notification service")]
        public DataTable GetNotificationContacts()
        {
            DbManager dbm = new DbManager();
            return dbm.ExecuteQuery("GetNSContacts");
        }

        [WebMethod(Description = "Get areas from the systems 1-geographical,2-maintenance")]
        public DataTable GetAreas(Int32 areaId, Int32 areaType)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("AreaID", areaId);
            dbm.AddParameter("AreaType", areaType);
            return dbm.ExecuteQuery("GetAreas");
        }

        /// <summary>
        /// Same inputs as GetAreas but read through the GetAreasFaultManagement routine.
        /// </summary>
        [WebMethod(Description = "Get areas from the systems 1-geographical,2-maintenance for FaultManagement Page")]
        public DataTable GetAreasFaultManagement(Int32 areaId, Int32 areaType)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("AreaID", areaId);
            dbm.AddParameter("AreaType", areaType);
            return dbm.ExecuteQuery("GetAreasFaultManagement");
        }

        [WebMethod(Description = "Update the area")]
        public DataTable UpdateArea(Int32 areaId, string Description, Int32 parentAreaId, Int32 areaType)
        {
            // Description, parent and type are sent together in one call, and UpdateArea's result
            // rows are returned as they are.
            DbManager dbm = new DbManager();
            dbm.AddParameter("AreaID", areaId);
            dbm.AddParameter("Description", Description);
            dbm.AddParameter("ParentAreaID", parentAreaId);
            dbm.AddParameter("AreaType", areaType);

            return dbm.ExecuteQuery("UpdateArea");
        }

        /// <summary>
        /// Removes the area through the DeleteArea routine. DeleteAreaGemotry below only clears its
        /// geometry.
        /// </summary>
        [WebMethod(Description = "Delete the area")]
        public bool DeleteArea(Int32 areaId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("AreaID", areaId);
            return dbm.ExecuteNonQuery("DeleteArea");
        }

        [WebMethod(Description = "Delete the geom of area")]
        public bool DeleteAreaGemotry(Int32 areaId)
        {
            DbManager dbm = new DbManager();
            // Clears only the geom column and leaves the area row itself in place. An areaId with
            // no row matches nothing.
            dbm.CommandType = CommandType.Text;
            dbm.AddParameter("@AreaID", areaId);
            String strSql = @"update areas set geom = null where areaId = @AreaID";
            return dbm.ExecuteNonQuery(strSql);
        }

        [WebMethod(Description = "Get controllers of maintenaceareas areas")]
        public DataTable GetMaintenanceControllerAreas(Int32 areaId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("AreaID", areaId);
            return dbm.ExecuteQuery("GetMaintenanceControllerAreas");
        }

        [WebMethod(Description = "add a controller to a maintenaceareas area")]
        public bool AddIntersectionToMaintenanceArea(Int32 intersectionId, Int32 areaId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("IntersectionID", intersectionId);
            dbm.AddParameter("AreaID", areaId);

            return dbm.ExecuteNonQuery("AddIntersectionToMaintenanceArea");
        }

        [WebMethod(Description = "remove a controller from a maintenaceareas area")]
        public bool RemoveIntersectionFromMaintenanceArea(Int32 intersectionId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("IntersectionID", intersectionId);
            return dbm.ExecuteNonQuery("RemoveIntersectionMaintenanceArea");
        }

        [WebMethod(Description = "Update notification group entry")]
        public DataTable UpdateNotificationGroup(Int32 groupId, String Description, String Template)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("GroupID", groupId);
            dbm.AddParameter("Description", Description);
            dbm.AddParameter("Template", Template);

            return dbm.ExecuteQuery("UpdateNSGroup");
        }

        [WebMethod(Description = "Delete notification group entry")]
        public bool DeleteNotificationGroup(Int32 groupId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("GroupID", groupId);
            return dbm.ExecuteNonQuery("DeleteNSGroup");
        }

        [WebMethod(Description = "Update notification contact entry")]
        public DataTable UpdateNotificationContact(Int32 contactId, String firstname, String lastname, String displayname, String sms, 
                                                    String email, Boolean smsenabled, Boolean emailenabled)
        {
            // All eight contact fields, including the two Boolean enable flags, are sent together
            // on every call.
            DbManager dbm = new DbManager();
            dbm.AddParameter("ContactID", contactId);
            dbm.AddParameter("FirstName", firstname);
            dbm.AddParameter("LastName", lastname);
            dbm.AddParameter("DisplayName", displayname);
            dbm.AddParameter("Sms", sms);
            dbm.AddParameter("Email", email);
            dbm.AddParameter("SmsEnabled", smsenabled);
            dbm.AddParameter("EmailEnabled", emailenabled);

            return dbm.ExecuteQuery("UpdateNSContact");
        }

        [WebMethod(Description = "Delete notification group entry")]
        public bool DeleteNotificationContact(Int32 contactId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("ContactID", contactId);
            return dbm.ExecuteNonQuery("DeleteNSContact");
        }

        [WebMethod(Description = "Get notification configuration matrix")]
        public DataTable GetNotificationConfiguration()
        {
            DbManager dbm = new DbManager();
            return dbm.ExecuteQuery("GetNSConfiguration");
        }

        [WebMethod(Description = "Delete notification group entry")]
        public bool DeleteNotificationGroupForArea(Int32 areaId, Int32 serviceLevelId, Int32 groupId)
        {
            // A notification assignment is identified by the triple of area, service level and
            // group, so removing one needs the same three values used to add it.
            DbManager dbm = new DbManager();
            dbm.AddParameter("AreaID", areaId);
            dbm.AddParameter("ServiceLevelID", serviceLevelId);
            dbm.AddParameter("GroupID", groupId);

            return dbm.ExecuteNonQuery("DeleteNSConfiguration");
        }

        [WebMethod(Description = "Add notification group entry")]
        public bool AddNotificationGroupForArea(Int32 areaId, Int32 serviceLevelId, Int32 groupId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("AreaID", areaId);
            dbm.AddParameter("ServiceLevelID", serviceLevelId);
            dbm.AddParameter("GroupID", groupId);

            return dbm.ExecuteNonQuery("AddNSConfiguration");
        }


        #endregion

        #region Command Group Configuration

        /// <summary>
        /// Command group wrappers over CG-prefixed routines. UpdateCommandGroup is the exception:
        /// it drives SqlClient directly so it can read an output parameter.
        /// </summary>
        [WebMethod(Description = "Get all the command groups")]
        public System.Data.DataTable GetCommandGroups()
        {
            DbManager dbm = new DbManager();
            
            return dbm.ExecuteQuery("CGGetGroups");
        }

        [WebMethod(Description = "Add a new command group with an onwner (user), group type can be 0 = public, 1 = private")]
        public bool AddCommandGroup(Int32 userId, String description, Int32 groupType)
        {
            DbManager dbm = new DbManager();
            // GroupID 0 goes to the same CGUpdateGroup routine that UpdateCommandGroup uses, and
            // the owner is also recorded as ModifiedBy. Any value the routine writes back into
            // @GroupID is not read here.
            dbm.AddParameter("GroupID", 0);
            dbm.AddParameter("OwnerID", userId);
            dbm.AddParameter("Description", description);
            dbm.AddParameter("GroupType", groupType);
            dbm.AddParameter("ModifiedBy", userId);

            return dbm.ExecuteNonQuery("CGUpdateGroup");
        }

        [WebMethod(Description = "Update a command group, group type can be 0 = public, 1 = private")]
        public bool UpdateCommandGroup(Int32 userId, String description, Int32 groupType, ref Int32 groupId)
        {
            SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "CGUpdateGroup";
            Int32 tmpI = 0;
            tmpI = groupId;
            // The InputOutput direction lets the routine write a value back into @GroupID, and the
            // incoming groupId is its starting value.
            SqlParameter param1 = new SqlParameter("@GroupID", tmpI);
            param1.Direction = ParameterDirection.InputOutput;
            SqlParameter param2 = new SqlParameter("@OwnerID", userId);
            param2.Direction = ParameterDirection.Input;
            SqlParameter param3 = new SqlParameter("@Description", description);
            param3.Direction = ParameterDirection.Input;
            SqlParameter param4 = new SqlParameter("@GroupType", groupType);
            param4.Direction = ParameterDirection.Input;
            SqlParameter param5 = new SqlParameter("@ModifiedBy", userId);
            param5.Direction = ParameterDirection.Input;

            cmd.Parameters.Add(param1);
            cmd.Parameters.Add(param2);
            cmd.Parameters.Add(param3);
            cmd.Parameters.Add(param4);
            cmd.Parameters.Add(param5);

            bool result = true;
            try
            {
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                result = false;
            }
            // Runs after the catch, so the value is read back whether or not execution succeeded.
            // The cast needs the parameter to hold a non-null Int32.
            groupId = (Int32)cmd.Parameters["@GroupID"].Value;

            // The connection is closed by hand because no using block wraps it, and the state
            // check skips one that never opened.
            if (cn.State == ConnectionState.Open) cn.Close();
            cmd.Parameters.Clear();
            return result;
        }

        [WebMethod(Description = "Delete a command group by (groupId) parameter")]
        public bool DeleteCommandGroup(Int32 groupId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("GroupID", groupId);
            return dbm.ExecuteNonQuery("CGDeleteGroup");
        }

        [WebMethod(Description = "Get all Intersection list")]
        public System.Data.DataTable GetIntersectionList()
        {
            DbManager dbm = new DbManager();
            
            return dbm.ExecuteQuery("CGGetIntersectionList");
        }

        [WebMethod(Description = "Get all Intersection list and associated Groups")]
        public System.Data.DataTable GetGroupsAndIntersections()
        {
            DbManager dbm = new DbManager();

            return dbm.ExecuteQuery("CGGetGroupsAndIntersections");
        }

        [WebMethod(Description = "Get controller list by GroupId")]
        public System.Data.DataTable GetIntersectionsByCommandsGroupId(Int32 groupId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("@groupId", groupId);
            return dbm.ExecuteQuery("CGGetIntersectionListByGroupID");
        }

        [WebMethod(Description = "Delete a group from CG_IntersectionsGroups Table")]
        public bool DeleteIntersectionsGroups(Int32 groupId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("@GroupID", groupId);
            // Passes the group ID to CGDeleteIntersectionsGroups to remove that group's
            // intersection links.
            return dbm.ExecuteNonQuery("CGDeleteIntersectionsGroups");
        }

        /// <summary>
        /// Links one intersection to a group by passing both IDs to CGAddIntersectionsGroups.
        /// </summary>
        [WebMethod(Description = "Delete a scheduled command previously insert")]
        public bool AddIntersectionsGroups(Int32 groupId, Int32 intersectionId)
        {
            DbManager dbm = new DbManager();
            dbm.AddParameter("@GroupID", groupId);
            dbm.AddParameter("@IntersectionID", intersectionId);
            return dbm.ExecuteNonQuery("CGAddIntersectionsGroups");
        }
        #endregion
        #region Omnia Parameters

        /// <summary>
        /// Reads Event_Table_Max_Rows from SystemParameters and returns 200 unless the first row
        /// holds a non-null value that parses as Int32. For example, '500' yields 500, while no
        /// matching row, a DBNull or 'abc' all leave 200.
        /// </summary>
        [WebMethod(Description = "Get the maxumum number of rows returned from Event Table Query")]
        public Int32 GetEventTableMaxRowsNumber()
        {
            //default value
            Int32 _MaxRowsNumber = 200;

            DataTable _Table = null;
            DataSet _ResultSet = new DataSet();
            
            SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            // The parameter name is written directly into the SQL, so the command carries no
            // parameters.
            cmd.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'Event_Table_Max_Rows'";

            bool bResult = true;
            try
            {
                cn.Open();
                SqlDataAdapter _Adapter = new SqlDataAdapter(cmd);
                // A failure in Open or Fill only clears bResult, so database errors never reach
                // the caller and the default is returned.
                _Adapter.Fill(_ResultSet);
            }
            catch
            {
                bResult = false;
            }
            // Closed explicitly because SqlDataAdapter.Fill leaves a connection open when it was
            // already open before the call.
            if (cn.State == ConnectionState.Open) cn.Close();

            if (bResult == true)
            {
                try
                {
                    // With no matching row, Rows[0] below throws and the empty catch absorbs it. A
                    // non-numeric value makes Int32.Parse throw and is absorbed the same way.
                    _Table = _ResultSet.Tables[0];

                    if (_Table != null)
                    {
                        //get its data
                        DataRow _Row = _Table.Rows[0];
                        if (_Row["ParamValue"] != System.DBNull.Value)
                        _MaxRowsNumber = Int32.Parse(_Row["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }
            cmd.Parameters.Clear();
            //return max value
            return _MaxRowsNumber;
        }

        /// <summary>
        /// Same pattern as GetEventTableMaxRowsNumber, reading Event_Table_Refresh_Value with a
        /// default of 30.
        /// </summary>
        [WebMethod(Description = "Get the refresh value for the Event table")]
        public Int32 GetEventTableRefreshValue()
        {
            //default value
            Int32 _RefreshValue = 30;

            DataTable _Table = null;
            DataSet _ResultSet = new DataSet();

            SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'Event_Table_Refresh_Value'";

            bool bResult = true;
            try
            {
                cn.Open();
                SqlDataAdapter _Adapter = new SqlDataAdapter(cmd);
                _Adapter.Fill(_ResultSet);
            }
            catch
            {
                bResult = false;
            }
            if (cn.State == ConnectionState.Open) cn.Close();

            if (bResult == true)
            {
                try
                {
                    _Table = _ResultSet.Tables[0];

                    if (_Table != null)
                    {
                        //get its data
                        DataRow _Row = _Table.Rows[0];
                        if (_Row["ParamValue"] != System.DBNull.Value)
                            _RefreshValue = Int32.Parse(_Row["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }
            cmd.Parameters.Clear();
            //return refresh value
            return _RefreshValue;
        }

        /// <summary>
        /// Loads a stored template image, writes a bold and a regular caption onto it and returns
        /// it as a JPEG data URI. It returns an empty string when the parameter is missing or any
        /// step fails.
        /// </summary>
        [WebMethod(Description = "Get the image substitutive")]
        public string GetNoDataImage(string boldText, string regularText)
        {
            string imageBase64 = "";

            // A caller may send a literal backslash followed by n, which becomes a real line break
            // so DrawString starts a new line. Both texts must be non-null because these calls run
            // outside any try.
            boldText = boldText.Replace("\\n", "\n");
            regularText = regularText.Replace("\\n", "\n");
            DataTable _Table = null;
            DataSet _ResultSet = new DataSet();

            SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            // The template is stored as a Base64 string, optionally with a data-URI header, under
            // the NoDataImage parameter.
            cmd.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'NoDataImage'";

            bool bResult = true;
            try
            {
                cn.Open();
                SqlDataAdapter _Adapter = new SqlDataAdapter(cmd);
                _Adapter.Fill(_ResultSet);
            }
            catch
            {
                bResult = false;
            }
            if (cn.State == ConnectionState.Open) cn.Close();

            if (bResult == true)
            {
                try
                {
                    _Table = _ResultSet.Tables[0];

                    if (_Table != null)
                    {
                        //get its data
                        DataRow _Row = _Table.Rows[0];
                        if (_Row["ParamValue"] != System.DBNull.Value)
                        {
                            // Base64StringToImage returns a standalone Bitmap, so drawing on it
                            // does not depend on the stream it was decoded from.
                            Bitmap image = (Bitmap)Base64StringToImage(_Row["ParamValue"].ToString());

                            // Both captions start 58 pixels from the left edge: the bold one at y
                            // 5 and the regular one 40 pixels lower at y 45.
                            PointF firstLocation = new PointF(58f, 5f);
                            PointF secondLocation = new PointF(58f, 45f);

                            using (Graphics g = Graphics.FromImage(image))
                            {
                                using (Font arialFont = new Font("Arial", 12, FontStyle.Bold))
                                {
                                    g.DrawString(boldText, arialFont, Brushes.Black, firstLocation);
                                }
                                using (Font arialFont = new Font("Arial", 10, FontStyle.Regular))
                                {
                                    g.DrawString(regularText, arialFont, Brushes.Black, secondLocation);
                                }
                            }
                            // Re-encoded as JPEG behind the data-URI header. Any exception from
                            // decoding through encoding is swallowed, and the empty string set at
                            // the start is returned.
                            imageBase64 = ImageToBase64(image, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                }
                catch(Exception)
                {
                }
            }
            cmd.Parameters.Clear();
            //return the image
            return imageBase64;
        }

        /// <summary>
        /// Saves the image into memory in the given format and returns the bytes as Base64 behind a
        /// fixed data:image/jpeg header. GetNoDataImage passes Jpeg, which matches that header.
        /// </summary>
        public string ImageToBase64(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Convert Image to byte[]
                image.Save(ms, format);
                byte[] imageBytes = ms.ToArray();

                // Convert byte[] to base 64 string
                string base64String = "data:image/jpeg;base64," + Convert.ToBase64String(imageBytes);
                return base64String;
            }
        }

        /// <summary>
        /// Inverse of ImageToBase64: strips a data-URI header when one is present, decodes the
        /// Base64 and returns a Bitmap.
        /// </summary>
        public System.Drawing.Image Base64StringToImage(string base64String)
        {
            // Remove the "data:image/jpeg;base64," part from the string
            base64String = base64String.StartsWith("data:image") ? base64String.Remove(0, base64String.IndexOf(",") + 1) : base64String;

            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            // For the input 'data:image/png;base64,abcd', everything through the first comma is
            // removed, leaving 'abcd'. Input without the header is decoded unchanged, and invalid
            // Base64 throws FormatException to the caller.
            using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
            {

                // Convert byte[] to Image
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true))
                {
                    // Copying into a new Bitmap detaches the result from the MemoryStream and the
                    // source image, both disposed when the using blocks end. An image loaded with
                    // Image.FromStream needs its stream kept alive.
                    return new Bitmap(image);
                }
            }
        }

        /// <summary>
        /// Same pattern as the other parameter readers, reading Priority_Refresh_Value with a
        /// default of 30.
        /// </summary>
        [WebMethod(Description = "Get the refresh value for the Priority Table")]
        public Int32 GetPriorityRefreshValue()
        {
            //default value
            Int32 _RefreshValue = 30;

            DataTable _Table = null;
            DataSet _ResultSet = new DataSet();

            SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'Priority_Refresh_Value'";

            bool bResult = true;
            try
            {
                cn.Open();
                SqlDataAdapter _Adapter = new SqlDataAdapter(cmd);
                _Adapter.Fill(_ResultSet);
            }
            catch
            {
                bResult = false;
            }
            if (cn.State == ConnectionState.Open) cn.Close();

            if (bResult == true)
            {
                try
                {
                    _Table = _ResultSet.Tables[0];

                    if (_Table != null)
                    {
                        //get its data
                        DataRow _Row = _Table.Rows[0];
                        if (_Row["ParamValue"] != System.DBNull.Value)
                            _RefreshValue = Int32.Parse(_Row["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }
            cmd.Parameters.Clear();
            //return refresh value
            return _RefreshValue;
        }

        /// <summary>
        /// Reads Priority_Expire_Period with a default of 60, under the same fallback rules as
        /// GetEventTableMaxRowsNumber.
        /// </summary>
        [WebMethod(Description = "Get the expiring period of priority messages")]
        public Int32 GetPriorityMessagesExpirePeriod()
        {
            //default value
            Int32 _ExpirePeriod = 60;

            DataTable _Table = null;
            DataSet _ResultSet = new DataSet();

            SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            SqlCommand cmd = cn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'Priority_Expire_Period'";

            bool bResult = true;
            try
            {
                cn.Open();
                SqlDataAdapter _Adapter = new SqlDataAdapter(cmd);
                _Adapter.Fill(_ResultSet);
            }
            catch
            {
                bResult = false;
            }
            if (cn.State == ConnectionState.Open) cn.Close();

            if (bResult == true)
            {
                try
                {
                    _Table = _ResultSet.Tables[0];

                    if (_Table != null)
                    {
                        //get its data
                        DataRow _Row = _Table.Rows[0];
                        if (_Row["ParamValue"] != System.DBNull.Value)
                            _ExpirePeriod = Int32.Parse(_Row["ParamValue"].ToString());
                    }
                }
                catch
                {
                }
            }
            cmd.Parameters.Clear();
            //return expire period
            return _ExpirePeriod;
        }
        #endregion
        #region UMI
        /// <summary>
        /// Collapses intersection rows into one row per ControllerID, with the columns
        /// ControllerID, Description and AreaID. Null input returns null, and ControllerID and
        /// AreaID must be non-null ints or the casts throw.
        /// </summary>
        private DataTable GetControllersFromIntersectionsDataSet(DataTable intersections)
        {
            if (intersections == null) return null;

            //GROUP BY EXTERNALCODE
            Hashtable hashtable = new Hashtable();
            for (int i = 0; i < intersections.Rows.Count; i++)
            {
                DataRow row = intersections.Rows[i];
                int controllerId = (int)row["ControllerID"];
                int areaId = (int)row["AreaID"];
                String controllerExternalCode = row["ControllerExternalCode"] as String;
                String controllerIntersectionDescription = row["IntersectionDescription"] as String;
                String controllerTypeDescription = row["ControllerType"] as String;

                // The description joins the external code, the type in brackets and the
                // intersection after a dash, skipping null parts. C12, T1 and Main St give 'C12
                // (T1) - Main St'. With only the intersection Main St, the result is ' - Main St',
                // which trims to '- Main St'.
                String ControllerDescription = "";
                if (controllerExternalCode != null)
                    ControllerDescription = ControllerDescription + controllerExternalCode.ToString().Trim();
                if (controllerTypeDescription != null)
                        ControllerDescription = ControllerDescription + " (" + controllerTypeDescription.ToString().Trim()+")";
                if (controllerIntersectionDescription != null)
                        ControllerDescription = ControllerDescription + " - " + controllerIntersectionDescription.ToString().Trim();

                ControllerDescription = ControllerDescription.Trim();

                // When every part is null or blank, the controller's numeric ID, such as '42',
                // becomes the description.
                if (ControllerDescription.Length == 0)
                    ControllerDescription = controllerId.ToString();

                //append to the description already collected for this controller
                if (hashtable.ContainsKey(controllerId))
                {
                    // For a repeated controller, the stored text is kept and only the raw
                    // intersection description is appended after a comma. A second row with Oak
                    // turns 'C12 (T1) - Main St' into 'C12 (T1) - Main St,Oak', and a null adds
                    // just the comma. AreaID is taken from the latest row.
                    ControllerDescription = (String)((object[])hashtable[controllerId])[0];
                    ControllerDescription = ControllerDescription + ","+ controllerIntersectionDescription;
                    // The old entry is removed first because Hashtable.Add throws on a duplicate
                    // key.
                    hashtable.Remove(controllerId);
                }
                object[] r = new object[] { ControllerDescription, areaId };
                //enter this...
                hashtable.Add(controllerId, r);
            }
            //create datatable
            DataTable controllersDataTable = new DataTable("Table");
            controllersDataTable.Columns.Add("ControllerID", typeof(System.Int32));
            controllersDataTable.Columns.Add("Description");
            controllersDataTable.Columns.Add("AreaID");

            // Output rows follow the Hashtable's key enumeration order, which is not the order of
            // the input rows.
            foreach (int idKey in hashtable.Keys)
            {
                DataRow controllerDataRow = controllersDataTable.NewRow();
                controllerDataRow["ControllerID"] = idKey;
                object[] r = ((object[])(hashtable[idKey]));
                controllerDataRow["Description"] = (String)r[0];
                controllerDataRow["AreaID"] = (int)r[1];

                controllersDataTable.Rows.Add(controllerDataRow);
            }
            return controllersDataTable;
        }

        /// <summary>
        /// Returns one row per controller for the user and area by grouping the intersection rows
        /// from GetIntersectionsForUserAndArea.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable GetControllersForUserAndArea(int userid, int areaId)
        {
            DataTable dt = GetIntersectionsForUserAndArea(userid, areaId);
            
            return GetControllersFromIntersectionsDataSet(dt);
        }

        [WebMethod(Description = "")]
        public DataTable GetIntersectionsForUserAndArea(int userid, int areaId)
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            dbm.AddParameter("@UserID", userid, SqlDbType.Int);
            dbm.AddParameter("@AreaID", areaId, SqlDbType.Int);
            // WithInheritance is always sent as 1, so callers cannot choose a different value.
            dbm.AddParameter("@WithInheritance", 1, SqlDbType.TinyInt);


            // See TVFP
            String query = "select * from GetIntersectionsForUserFilteredByArea(@UserID,@AreaID,@WithInheritance)";
            // Rows come from the GetIntersectionsForUserFilteredByArea table-valued function, run
            // through ExecuteQueryWithPrepare with explicitly typed parameters.
            return dbm.ExecuteQueryWithPrepare(query);
        }

        /// <summary>
        /// Has two paths. For system "NET" a batch runs on the GartatroDb connection. Any other
        /// value goes to the GetDevicesForUserFilteredByArea function on the default connection.
        /// </summary>
        [WebMethod(Description = "")]
        public DataTable GetDevicesForUserAndArea(string system, int userid, int areaId)
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;

            DbManager dbmm = new DbManager(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
            dbmm.CommandType = CommandType.Text;

            // The catalog name is read from the OmniaDb connection string so that the NET batch,
            // running on the other connection, can reach AreasHierarchy by a three-part name.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
            string mysqlCatalog = builder.InitialCatalog;

            // These typed parameters are attached to dbm only, so only the non-NET branch sends
            // them. The NET batch instead embeds areaId into its text through string.Format.
            dbm.AddParameter("@system", system, SqlDbType.VarChar, 20);
            dbm.AddParameter("@UserID", userid, SqlDbType.Int);
            dbm.AddParameter("@AreaID", areaId, SqlDbType.Int);
            dbm.AddParameter("@WithInheritance", 1, SqlDbType.TinyInt);
            string query=null;
            if (system == "NET")
            {
                // The batch copies d_path rows with isDeleted = 0 into a temp table, then keeps
                // those in the requested area or in any child area that AreasHierarchy lists for
                // it. With areaId 5, a device in area 5 gets Inherited 0 and one in child area 9
                // gets 1. ExternalCode is always empty, and the path name fills both Description
                // and DeviceType.
                query = string.Format(
    @"

CREATE TABLE #TempDevicesForUser (
    [AreaID] INT NOT NULL,
    [DeviceID] INT NOT NULL,
    [ExternalCode] VARCHAR(255) NOT NULL,
    [Description] VARCHAR(255) NULL,
    [DeviceType] VARCHAR(255) NOT NULL
);


INSERT INTO #TempDevicesForUser
SELECT 
    D.AreaId AS AreaID,
    D.ID_PATH AS DeviceID,
    '' AS ExternalCode,
    D.[name] AS Description,
    D.[name] AS DeviceType
FROM d_path D
WHERE D.isDeleted = 0;

SELECT 
    A.*,
    CASE WHEN A.AreaID = {0} THEN 0 ELSE 1 END AS Inherited
FROM #TempDevicesForUser A
WHERE 
    A.AreaID = {1}
    OR EXISTS (SELECT ChildAreaID FROM {2}.dbo.AreasHierarchy WHERE AreaID = {3} AND ChildAreaID = A.AreaID);

DROP TABLE #TempDevicesForUser;

",
areaId,
areaId,
mysqlCatalog,
areaId
);
                // Runs through dbmm, so the batch executes on the GartatroDb connection, and the
                // temp table is dropped within the same batch.
                return dbmm.ExecuteQuery(query);
            }
            else
            {
                // Passes system, user, area and the inheritance flag to the table-valued function
                // through the typed parameters added above.
                query= "select * from GetDevicesForUserFilteredByArea(@system, @UserID, @AreaID, @WithInheritance)";
                return dbm.ExecuteQueryWithPrepare(query);
            }
        }
        #endregion
    }

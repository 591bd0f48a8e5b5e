/*
 * Exposes web methods that read and write device, camera, schedule and system-parameter rows
 * through DbManager. Each method builds its own DbManager, sets CommandType, then runs one query
 * or non-query and returns the table or result. Table and column names built from caller-supplied
 * type names are used only after IsSafeIdentifier passes. Free-text values go in as DbManager
 * parameters, while most integers are formatted straight into the SQL text. Several parameter
 * readers fall back to fixed defaults and swallow parse errors, so callers still get a number when
 * the stored value is missing or malformed. No state is kept between calls, and the only method
 * that calls another is the measurement-table script builder, which reuses the measurement-table
 * query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// WebService that exposes all the subsystem configuration methods
/// </summary>
public partial class WS_Configuration : System.Web.Services.WebService
{
    /// <summary>
    /// Gate for any caller string that is spliced into SQL as part of a table or column name: it
    /// returns true only for a non-empty run of letters, digits and underscores.
    /// </summary>
    private static bool IsSafeIdentifier(string name)
    {
        // Null and empty names are rejected up front, so callers treat both as invalid.
        if (string.IsNullOrEmpty(name))
            return false;
        foreach (char c in name)
        {
            // char.IsLetterOrDigit accepts any Unicode letter or digit, so "Camera_2" passes while
            // "Camera s" or "Camera;" fails at the first bad character.
            if (!char.IsLetterOrDigit(c) && c != '_')
                return false;
        }
        return true;
    }

    /// <summary>
    /// Looks up the type name of one device by building table names from the device word, then
    /// swaps the name for a localized text when one exists.
    /// </summary>
    [WebMethod(Description = "Get Device type")]
    public string GetDeviceType(int deviceId, string device)
    {
        string toReturn = string.Empty;
        // An invalid device word yields an empty string rather than an error, which is the same
        // result as an unknown id.
        if (!IsSafeIdentifier(device))
            return toReturn;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        // The device word is pluralized with a trailing "s" and suffixed for the type table, e.g.
        // device "Camera" and id 5 give FROM Cameras O JOIN CameraTypes T ON T.CameraTypeID =
        // O.CameraTypeID WHERE O.CameraID = 5.
        string sql = string.Format("SELECT T.Name FROM {0}s O INNER JOIN {0}Types T ON T.{0}TypeID = O.{0}TypeID WHERE O.{0}ID = {1}", device, deviceId);
        System.Data.DataTable data = manager.ExecuteQuery(sql);
        if (data != null && data.Rows.Count > 0)
        {
            // Only the first row is used, so one device id maps to one type name.
            DataRow row = data.Rows[0];
            if (row["Name"] != DBNull.Value)
            {
                toReturn = row["Name"].ToString();
                // The stored name doubles as the resource key; if the lookup throws or yields
                // null, the catch below keeps the raw database name.
                if (!string.IsNullOrEmpty(toReturn))					
                {
					try {
						toReturn = HttpContext.GetGlobalResourceObject("DBResources", toReturn).ToString();;
					} catch { }
                }
            }
        }
        return toReturn;
    }


    /// <summary>
    /// Returns the visible parameters of one device, each with its stored value for that device, or
    /// null when the device word fails the identifier check.
    /// </summary>
    [WebMethod(Description = "Get Device Parameters")]
    public DataTable GetDeviceParameters(int deviceId, string device)
    {
        DataTable toReturn = null;
        if (!IsSafeIdentifier(device))
            return toReturn;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;

        // The script first runs the SQL text produced by dbo.fnGetDeviceParameters into a table
        // variable of allowed parameter ids, then joins against it. The LEFT JOIN keeps parameters
        // that have no stored value, which come back with null ParameterValueID and
        // ParameterValue. The inner joins drop parameters without a group or not in the allowed
        // list.
        string sql = string.Format(
@"
			DECLARE @TABLETMP TABLE
			(
				{1}ParameterID int NOT NULL
			)
			DECLARE @SQL varchar(MAX)
			SET @SQL = dbo.fnGetDeviceParameters({0}, '{1}') 
			INSERT INTO @TABLETMP EXEC(@SQL)

			SELECT
			V.ParameterValueID,
			P.GUID,
			P.{1}ParameterID,
			P.{1}ParameterGroupID,
			G.GroupName,
			P.ParameterLabel,
			P.ParameterKey,
			P.MultiValues,
			P.ParameterTypeID,
			P.Visible,
			P.System,
			P.UserEditable,
			P.ShowInReports,
			V.ParameterValue
			FROM
			{1}Parameters P
			LEFT JOIN
			{1}ParameterValues V ON P.{1}ParameterID = V.{1}ParameterID AND V.{1}ID = {0}
			INNER JOIN {1}ParameterGroups G ON G.{1}ParameterGroupID = P.{1}ParameterGroupID
			INNER JOIN (SELECT {1}ParameterID FROM @TABLETMP) AS L ON P.{1}ParameterID = L.{1}ParameterID
			WHERE P.Visible = 1",
        deviceId, device
        );

        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Reads the emergency authorization period, defaulting to 3600 when the row is missing or
    /// anything fails.
    /// </summary>
    [WebMethod(Description = "Retrieve the current Emergency Authorization Expiration Period")]
    public int GetEmergencyAuthorizationExpirationPeriod()
    {
        int toReturn = 3600;

        // The whole database round trip sits inside the try, so connection errors, a DBNull value
        // (empty text) and non-numeric text all leave the 3600 default.
        try
        {
            DbManager manager = new DbManager();
            manager.CommandType = CommandType.Text;
            string sql = string.Format("SELECT ParamValue FROM SystemParameters WHERE ParamName = 'EmergencyAuthorizationExpirationPeriod'");
            System.Data.DataTable data = manager.ExecuteQuery(sql);
            if (data != null && data.Rows.Count > 0)
            {
                toReturn = Int32.Parse(data.Rows[0]["ParamValue"].ToString());
            }
        }
        catch { }

        return toReturn;
    }

    /// <summary>
    /// Lists visible, non-deleted vehicles that the AVL device filter function returns for this
    /// user and area, with the external code and type name renamed to Code and Model.
    /// </summary>
    [WebMethod(Description = "West Panel Get Vehicles List")]
    public DataTable WPGetVehiclesList(int userID, int areaID)
    {
        DataTable toReturn = null;
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;

        string sql = string.Format(
@"
			SELECT
			V.VehicleID,
			V.ExternalCode as Code,
			V.Description,
			V.AreaID,
			T.Name as Model
			FROM Vehicles V
			INNER JOIN VehicleTypes T ON
			T.VehicleTypeID = V.VehicleTypeID 
			WHERE
			V.Visible = 1 AND V.Deleted = 0 AND V.VehicleID IN (SELECT DeviceID FROM GetDevicesForUserFilteredByArea('AVL', {0}, {1}, 1))",
        userID,
        areaID
        );

        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Stamps the current server time on the Controllers row of LastChanges; the returned flag is
    /// whatever ExecuteNonQuery reports.
    /// </summary>
    [WebMethod(Description = "Update Controllers Last Change")]
    public bool UpdateControllersLastChange()
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;

        string sql = string.Format(
        "UPDATE LastChanges SET ChangeTime = GETDATE() WHERE TableSet = 'Controllers'"
        );

        return manager.ExecuteNonQuery(sql);
    }


    /// <summary>
    /// Returns every schedule row for one contact id, passed as a parameter; a null id is sent as
    /// an empty string, which normally matches nothing.
    /// </summary>
    [WebMethod(Description = "FM - Get schedule data for contact ID")]
    public DataTable FMGetScheduleData(string contactID)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@contactID", contactID ?? string.Empty, SqlDbType.NVarChar);
        string sqlQuery = @"SELECT * FROM NS_Schedule WHERE ContactID = @contactID";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Same lookup as FMGetScheduleData but against the exception table.
    /// </summary>
    [WebMethod(Description = "FM - Get extended schedule data for contact ID")]
    public DataTable FMGetExceptionScheduleData(string contactID)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@contactID", contactID ?? string.Empty, SqlDbType.NVarChar);
        string sqlQuery = @"SELECT * FROM NS_ScheduleExt WHERE ContactID = @contactID";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Replaces a contact's whole schedule in one script: it deletes both the weekly rows and the
    /// exception rows, then re-inserts from data. An empty cfg or exception list therefore clears
    /// that table for the contact.
    /// </summary>
    [WebMethod(Description = "FM - Update Contact Schedule")]
    public bool FMUpdateContactSchedule(CScheduleData data)
    {
        // The contact id is written as-is into both DELETE statements and every inserted row.
        string script = string.Format(@"DELETE FROM NS_Schedule WHERE ContactID = {0}
		DELETE FROM NS_ScheduleExt WHERE ContactID = {0}", data.cid);

        if (data.cfg != null && data.cfg.Count > 0)
        {
            // All weekly rows are inserted by one INSERT fed by SELECTs chained with UNION ALL, so
            // the column order in each SELECT must match the table's column order.
            script += @" INSERT INTO NS_Schedule";
            for(int i = 0; i < data.cfg.Count; i++)
            {
                CSchedule c = data.cfg[i];
                // UNION ALL goes between SELECTs only, never before the first.
                if(i!=0)
                    script += " UNION ALL";

                // The second column is the list index i, so row order in cfg is stored as position
                // 0, 1, 2. Each optional time keeps only hour and minute on a fixed placeholder
                // date with seconds zeroed, e.g. 14:37:52 becomes T14:37:00, and a missing time
                // becomes SQL NULL. The flags a and b are stored as 1 or 0.
                script += string.Format(" SELECT {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}", data.cid, i, 
                    !c.tfa.HasValue ? "NULL" : string.Format("'{0}'",c.tfa.Value.ToString("1900-01-01THH:mm:00", System.Globalization.CultureInfo.InvariantCulture)),
                    !c.tta.HasValue ? "NULL" : string.Format("'{0}'",c.tta.Value.ToString("1900-01-01THH:mm:00", System.Globalization.CultureInfo.InvariantCulture)),
                    !c.tfb.HasValue ? "NULL" : string.Format("'{0}'",c.tfb.Value.ToString("1900-01-01THH:mm:00", System.Globalization.CultureInfo.InvariantCulture)),
                    !c.ttb.HasValue ? "NULL" : string.Format("'{0}'", c.ttb.Value.ToString("1900-01-01THH:mm:00", System.Globalization.CultureInfo.InvariantCulture)),
                    c.a ? 1 : 0, c.b ? 1 : 0 );
            }
        }

        if (data.exception != null && data.exception.Count > 0)
        {
            // Exception rows follow the same single-INSERT, UNION ALL pattern, without a position
            // column.
            script += @" INSERT INTO NS_ScheduleExt";
            for (int i = 0; i < data.exception.Count; i++)
            {
                CScheduleEx e = data.exception[i];
                if (i != 0)
                    script += " UNION ALL";

                // The date bounds keep only the calendar day with time forced to midnight, the
                // time bounds keep only hour and minute as in the weekly rows, and active and
                // onduty become 1 or 0.
                script += string.Format(" SELECT {0}, {1}, {2}, {3}, {4}, {5}, {6}", data.cid,
                    !e.df.HasValue ? "NULL" : string.Format("'{0}'", e.df.Value.ToString("yyyy-MM-ddT00:00:00", System.Globalization.CultureInfo.InvariantCulture)),
                    !e.dt.HasValue ? "NULL" : string.Format("'{0}'", e.dt.Value.ToString("yyyy-MM-ddT00:00:00", System.Globalization.CultureInfo.InvariantCulture)),
                    !e.tf.HasValue ? "NULL" : string.Format("'{0}'", e.tf.Value.ToString("1900-01-01THH:mm:00", System.Globalization.CultureInfo.InvariantCulture)),
                    !e.tt.HasValue ? "NULL" : string.Format("'{0}'", e.tt.Value.ToString("1900-01-01THH:mm:00", System.Globalization.CultureInfo.InvariantCulture)),
                    e.active ? 1 : 0, e.onduty ? 1 : 0);
            }
        }

        // The deletes and inserts go to the server as one command text.
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteNonQuery(script);
    }


    /// <summary>
    /// Runs the UCGetObjectCommands stored procedure for a user and object type name, returning
    /// whatever rows it produces.
    /// </summary>
    [WebMethod(Description="Get User Object Commands")]
	public System.Data.DataTable UC_GetObjectCommands(int userID, string objectTypeName)
	{
		DbManager manager = new DbManager();
		manager.CommandType = System.Data.CommandType.StoredProcedure;
		manager.AddParameter("@USERID", userID, System.Data.SqlDbType.Int);
		// The type name is sent as VarChar sized 255.
		manager.AddParameter("@OBJTYPE", objectTypeName, System.Data.SqlDbType.VarChar, 255);
		return manager.ExecuteQuery("UCGetObjectCommands");
	}

    /// <summary>
    /// Returns true when the user's areas (via fnGetAreas) hold at least one visible, non-deleted
    /// object of the given type. sObjectType must not be null, since it is upper-cased before any
    /// check.
    /// </summary>
    [WebMethod(Description = "Get User rights for Object")]
    public bool UserCanViewObject(int userID, string sObjectType)
    {
        DbManager manager = new DbManager();
        manager.CommandType = System.Data.CommandType.Text;
        string sql = string.Empty;

        // Three type names are matched without regard to case and answered through intersections,
        // because those objects are reached through intersection and controller rows rather than
        // having their own area column here.
        if ("CONTROLLER".Equals(sObjectType.ToUpperInvariant()))
        {
            sql = string.Format(
@"SELECT I.IntersectionID FROM Intersections I INNER JOIN Controllers C ON I.ControllerID = C.ControllerID AND C.Visible = 1 AND C.Deleted = 0 WHERE I.AreaID IN (SELECT AreaID FROM fnGetAreas({0}))", userID);
        }
        else if ("ROADSIDEUNIT".Equals(sObjectType.ToUpperInvariant()))
        {
            sql = string.Format(
@"SELECT I.IntersectionID FROM Intersections I INNER JOIN Controllers C ON I.ControllerID = C.ControllerID AND C.Visible = 1 AND C.Deleted = 0 INNER JOIN RoadsideUnits R ON R.RoadsideUnitID = C.RoadsideUnitID AND R.Visible = 1 AND R.Deleted = 0 WHERE I.AreaID IN (SELECT AreaID FROM fnGetAreas({0}))",
            userID);
        }
        else if ("DETECTIONUNIT".Equals(sObjectType.ToUpperInvariant()))
        {
            sql = string.Format(
@"SELECT I.IntersectionID FROM DetectionUnits D INNER JOIN Intersections I ON I.IntersectionID = D.IntersectionID WHERE D.Visible = 1 AND D.Deleted = 0 AND I.AreaID IN (SELECT AreaID FROM fnGetAreas({0}))", userID);
        }
        else
        {
            // Any other type name becomes part of table and column names, so it must pass the
            // identifier check; a failing name means false.
            if (!IsSafeIdentifier(sObjectType))
                return false;
            // Generic form, e.g. "Camera" for user 4 gives SELECT CameraID FROM Cameras O ...
            // AreaID IN (SELECT AreaID FROM fnGetAreas(4)); the name keeps the caller's casing.
            sql = string.Format(
@"SELECT {1}ID FROM {1}s O WHERE O.Visible = 1 AND O.Deleted = 0 AND O.AreaID IN (SELECT AreaID FROM fnGetAreas({0}))", userID, sObjectType);
        }

        System.Data.DataTable data = manager.ExecuteQuery(sql);
        // Any returned row grants the right; an empty or null result denies it.
        if (data != null && data.Rows.Count > 0)
        {
            return true;
        }

        return false;
    }
	
	
	/// <summary>
	/// Returns ParameterName/ParameterValue pairs for the subsystem whose upper-cased name equals
	/// the fixed literal in the query, so the stored name's casing does not matter.
	/// </summary>
	[WebMethod(Description = "Get Torranix Frontend Parameters")]
    public DataTable WGetTorranixFrontendParameters() {

    DataTable toReturn = null;

    DbManager manager = new DbManager();
    manager.CommandType = CommandType.Text;
    string sql = @"
            SELECT SSP.ParameterKey as ParameterName, SPV.ParameterValue as ParameterValue FROM SubsystemParameters SSP
            INNER JOIN SubSystemParameterValues SPV ON SPV.SubSystemParameterID=SSP.SubSystemParameterID
			INNER JOIN SubSystems SS ON SPV.SubsystemID = SS.SubSystemID
            WHERE UPPER(SS.Name) = 'TORRANIX'
        ";
        
    toReturn = manager.ExecuteQuery(sql);

    return toReturn;
 }
 
    /// <summary>
    /// Returns every camera column plus the subsystem name for one camera id; cameras without a
    /// matching subsystem row are dropped by the inner join.
    /// </summary>
    [WebMethod(Description = "Get Camera Details")]
    public DataTable WGetCameraDetails(int userId, int cameraId) {

        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string sql = @"
			SELECT C.*, S.Name as Subsystem from Cameras C	
	        INNER JOIN SubSystems S on C.SubSystemID = S.SubSystemID 
	        WHERE C.CameraID = " + cameraId.ToString() + @"
        ";
        
        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Returns camera rows with subsystem names for a comma-separated id list. A null or empty
    /// list, or any entry that is not an integer, throws ArgumentException instead of querying.
    /// </summary>
    [WebMethod(Description = "Get Cameras Details")]
    public DataTable GetCamerasByIds(string cameraIds) {

        if (string.IsNullOrEmpty(cameraIds))
        {
            throw new ArgumentException("Camera IDs cannot be null or empty.");
        }

        // Split the input string into an array of IDs
        var idArray = cameraIds.Split(',');

        // Trim whitespace around each ID
        for (int i = 0; i < idArray.Length; i++)
        {
            // Trimming lets " 3, 7 ,12" pass and be rejoined as "3,7,12"; an empty entry such as
            // "3,,7" fails parsing and throws.
            idArray[i] = idArray[i].Trim();
            int id;
            if (!int.TryParse(idArray[i], out id))
            {
                throw new ArgumentException("Camera IDs must be integers.");
            }
        }

        // Join the IDs back into a comma-separated string
        var formattedIds = string.Join(",", idArray);

        // Build the SQL query dynamically
        var sql = $@"
        SELECT C.*, S.Name as Subsystem 
        FROM Cameras C
        INNER JOIN SubSystems S ON C.SubSystemID = S.SubSystemID 
        WHERE C.CameraID IN ({formattedIds})
    ";

        // Execute the query using your DbManager
        var manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteQuery(sql);
    }

    /// <summary>
    /// Finds a camera by source and external code, limited to cameras that GetDevicesForUser
    /// returns for this user, so a camera outside the user's devices yields an empty table.
    /// </summary>
    [WebMethod(Description = "Get Camera Details")]
    public DataTable WGetCameraDetailsByCodes(int userId, string externalCode, string cameraSource) {

        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        // Null source or code is sent as an empty string, which normally matches no camera.
        manager.AddParameter("@cameraSource", cameraSource ?? string.Empty, SqlDbType.NVarChar);
        manager.AddParameter("@externalCode", externalCode ?? string.Empty, SqlDbType.NVarChar);
        string sql = @"
            select C.*, S.Name as Subsystem from Cameras C	
	        inner join SubSystems S on C.SubSystemID = S.SubSystemID 
	        where 
                C.CameraID in (select DeviceID from GetDevicesForUser('CAM', " + userId.ToString() + @", 0)) and 
                C.CameraSource = @cameraSource and 
                C.ExternalCode = @externalCode
        ";

        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Returns all parameter rows stored for one subsystem id.
    /// </summary>
    [WebMethod(Description = "Get Camera Details")]
    public DataTable WGetSubSystemParameters(int userId, int subsystemid) {
		
        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string sql = @"select * from SubSystemParameters where SubsystemID = " + subsystemid.ToString();
        
        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }
	
	    /// <summary>
	    /// Returns the locking user of a camera; an empty table means the camera is unlocked or
	    /// does not exist.
	    /// </summary>
	    [WebMethod(Description = "Camera verify")]
    public DataTable CameraLockers(int cameraId) {

        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string sql = @"select LockedUserID from Cameras where LockedUserID is not null and CameraID = " + cameraId.ToString()+"";
        
        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Sets or clears the lock on one camera, returning the ExecuteNonQuery result.
    /// </summary>
    [WebMethod(Description = "Camera lock")]
    public bool CameraLock(int userId, int cameraId, bool locked) {		
		
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string sql = "";
        // Clearing writes SQL null; locking writes the caller's user id, e.g. userId 12 with
        // locked true gives LockedUserID =12. The update ignores whatever LockedUserID already
        // holds.
        string lockedUserId = "null";		
        if(locked)
            lockedUserId = userId.ToString();
        sql = @"Update Cameras set LockedUserID =" + lockedUserId + " where CameraID=" + cameraId.ToString();
       
        return manager.ExecuteNonQuery(sql); ;
    }


    /// <summary>
    /// Returns visible, non-deleted video decoders linked to the workstation whose IP_Address
    /// equals clientIp exactly.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable TorranixGetVideoDecoders(string clientIp) {
        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@clientIp", clientIp ?? string.Empty, SqlDbType.NVarChar);
        string sql =
 @"SELECT 
                            VD.VideoDecoderID, VD.ExternalCode, VD.Url 
                        FROM VideoDecoders VD
                        INNER JOIN WorkstationVideodecoder WV ON VD.VideoDecoderID = WV.VideoDecoderID
                        INNER JOIN Workstations W ON WV.WorkstationID = W.WorkstationID AND W.IP_Address = @clientIp
                        WHERE VD.Visible = 1 AND VD.Deleted = 0";


        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Returns external code and URL for one decoder id; unknown ids give an empty table.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable TorranixGetVideoDecoderById(int id) {
        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string sql = string.Format(@"SELECT ExternalCode, Url FROM VideoDecoders WHERE VideoDecoderID = {0}", id);

        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Returns description, external code and URL for one camera id.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable TorranixGetCameraById(int id) {
        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string sql = string.Format(@"SELECT Description, ExternalCode, Url FROM Cameras WHERE CameraID = {0}", id);

        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Finds cameras whose ExternalCode equals Code and whose Url column equals camIp exactly, so a
    /// URL stored with a scheme or port will not match a bare IP.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable TorranixGetCameraByExternalCode(string Code, string camIp) {
        DataTable toReturn = null;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@code", Code ?? string.Empty, SqlDbType.NVarChar);
        manager.AddParameter("@camIp", camIp ?? string.Empty, SqlDbType.NVarChar);
        string sql = @"SELECT * FROM Cameras WHERE ExternalCode = @code AND Url = @camIp";

        toReturn = manager.ExecuteQuery(sql);

        return toReturn;
    }

    /// <summary>
    /// Maps an external code to a camera id, returning -1 when no row matches, the id is null or it
    /// does not parse; with several matches the first row wins.
    /// </summary>
    [WebMethod(Description = "")]
    public int TorranixGetCameraIdByExternalCode(string externalCode) {
        int toReturn = -1;

        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@externalCode", externalCode ?? string.Empty, SqlDbType.NVarChar);
        string sql = @"SELECT CameraID FROM Cameras WHERE ExternalCode = @externalCode";

        DataTable data = manager.ExecuteQuery(sql);
        if (data != null && data.Rows.Count > 0) {
            DataRow row = data.Rows[0];
            try {
                if (row["CameraID"] != DBNull.Value) {
                    toReturn = int.Parse(row["CameraID"].ToString());
                }
            } catch { }
        }

        return toReturn;
    }




    /// <summary>
    /// Returns true only when the stored message broker flag is exactly "1"; values such as "true"
    /// or " 1" give false, as does a missing or null row.
    /// </summary>
    [WebMethod(Description="")]
    public bool GetSystemParameterMessageBrokerEnabled()
    {
        bool toReturn = false;
        
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        String sql = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'MESSAGE_BROKER_ENABLED'";
        // The query runs outside the try, so database errors reach the caller; only the row
        // reading is guarded.
        System.Data.DataTable data = manager.ExecuteQuery(sql);
        
        try
        {
            if (data != null && data.Rows.Count > 0 && data.Rows[0]["ParamValue"] != DBNull.Value)
            {
                String value = data.Rows[0]["ParamValue"].ToString();
                if ("1".Equals(value))
                {
                    toReturn = true;
                }
            }
        }
        catch 
        {
        }
        
        return toReturn;
    }

    /// <summary>
    /// Returns the emergency route refresh interval, defaulting to 1000 and never going below it.
    /// </summary>
    [WebMethod(Description="")]     
    public int GetSystemParameterEmergencyRouteRefresh()
    {
        int toReturn = 1000;
        
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        String sql = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'MAP_EMERGENCY_ROUTE_REFRESH'";
        System.Data.DataTable data = manager.ExecuteQuery(sql);
        
        try
        {
            if (data != null && data.Rows.Count > 0 && data.Rows[0]["ParamValue"] != DBNull.Value)
            {
                int value = Int32.Parse(data.Rows[0]["ParamValue"].ToString());
                // Stored values under 1000 are ignored, e.g. 500 gives 1000 while 2500 gives 2500;
                // non-numeric text is caught and also gives 1000.
                if (value >= 1000)
                {
                    toReturn = value;
                }
            }
        }
        catch 
        {
        }
        
        return toReturn;	
    }

    /// <summary>
    /// Returns the corridor refresh interval in milliseconds, or 0 when the row is missing, null or
    /// not numeric; unlike the emergency route reader there is no lower bound, so a stored negative
    /// value comes back unchanged.
    /// </summary>
    [WebMethod(Description = "")]
    public int GetSystemParameterCorridorLayersRefresh()
    {
        int ms = 0;

        DbManager manager = new DbManager();
        manager.CommandType = System.Data.CommandType.Text;
        String sql = "SELECT ParamValue FROM SystemParameters WHERE ParamName = 'Corridor_Refresh_Interval_ms'";
        System.Data.DataTable data = manager.ExecuteQuery(sql);

        try
        {
            if (data != null && data.Rows.Count > 0 && data.Rows[0]["ParamValue"] != DBNull.Value)
            {
                ms = Int32.Parse(data.Rows[0]["ParamValue"].ToString());
            }
        }
        catch
        {
        }

        return ms;
    }

    /// <summary>
    /// Returns the detailed status URL of an object, but only when objecttype is exactly "camera"
    /// (case-sensitive); other types give an empty string.
    /// </summary>
    [WebMethod(Description = "Get url resource by id")]
    public string GetDetailedStatusUrl(string objectid, string objecttype)
    {
        // A null objecttype, a missing camera row or an id the server cannot compare with CameraID
        // all throw inside the try and end as an empty string.
        try
        {
            DbManager manager = new DbManager();
            manager.CommandType = CommandType.Text;
            if (objecttype.Equals("camera"))
            {
                manager.AddParameter("@objectId", objectid ?? string.Empty, SqlDbType.NVarChar);
                string sql = @"SELECT DetailedStatusUrl FROM CAMERAS WHERE CameraID = @objectId";
                return manager.ExecuteQuery(sql).Rows[0]["DetailedStatusUrl"].ToString();
            }
        }
        catch
        {

        }
        return string.Empty;
    }

    /// <summary>
    /// Returns every name/value pair of the network parameter table, or null if the query throws.
    /// </summary>
    [WebMethod(Description = "Get Graph - Omnia Network Configuration from NetworkParameters")]
    public DataTable GetOmniaGraphConfig()
    {
        try
        {
            DbManager manager = new DbManager();
            manager.CommandType = CommandType.Text;
            string sql = @"SELECT ParamName,ParamValue
							  FROM N_NetworkParameters";
            return manager.ExecuteQuery(sql);
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Returns only the six fixed measurement and prediction table parameters, or null if the query
    /// throws; rows absent from the table are simply missing from the result.
    /// </summary>
    [WebMethod(Description = "Get Graph - Omnia Network measurement tables from NetworkParameters")]
    public DataTable GetOmniaGraphMeasurementTables()
    {
        try
        {
            DbManager manager = new DbManager();
            manager.CommandType = CommandType.Text;
            string sql = @"
				SELECT 
					ParamName, 
					ParamValue 
				FROM N_NetworkParameters
				WHERE ParamName IN (
					'ArcAsnTable',
					'ArcMeasTable',
					'ArcObsTable',
					'ArcPredTableLongTerm',
					'ArcPredTableMidTerm',
					'ArcPredTableShortTerm'
				)
			";
            return manager.ExecuteQuery(sql);
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Builds, without executing, SQL text that declares a table variable named by tableName and
    /// fills it with the measurement table pairs. The caller is expected to embed the text in a
    /// larger batch.
    /// </summary>
    [WebMethod(Description = "Get Graph - Omnia Network measurement tables from NetworkParameters")]
    public string GetOmniaGraphMeasurementTablesString(string tableName)
    {
        if (!IsSafeIdentifier(tableName))
            return string.Empty;

        // The table variable name is spliced in raw, hence the identifier check above, e.g. "Tabs"
        // gives DECLARE @Tabs TABLE (TableName ..., TableValue ...).
        string sql = @"
			DECLARE @" + tableName + @" TABLE
			(
				TableName NVARCHAR(MAX),
				TableValue NVARCHAR(MAX)
			)
		";

        DataTable dataTable = GetOmniaGraphMeasurementTables();
        StringBuilder sb = new StringBuilder();
        foreach(DataRow row in dataTable.Rows)
        {
            // Single quotes are doubled so values fit SQL string literals, e.g. O'Brien becomes
            // O''Brien; a null column becomes an empty literal.
            string paramName = row["ParamName"] != DBNull.Value ? row["ParamName"].ToString().Replace("'", "''") : string.Empty;
            string paramValue = row["ParamValue"] != DBNull.Value ? row["ParamValue"].ToString().Replace("'", "''") : string.Empty;
            // One INSERT per returned row, so six stored parameters give six INSERT statements
            // appended after the DECLARE.
            sb.Append(" INSERT INTO @" + tableName + " (TableName, TableValue) VALUES ('" + paramName + "', '" + paramValue + "') ");
        }
        sql += sb.ToString();

        return sql;
    }

    /// <summary>
    /// Returns the raw attachment extension setting, or an empty string when the row is missing or
    /// null; any splitting is left to the caller.
    /// </summary>
    [WebMethod(Description = "Get allowed extensions for attachments")]
    public string GetAttachmentExtensions()
    {
        System.Data.DataTable dataTable = new DbManager { CommandType = CommandType.Text }.ExecuteQuery(@"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = 'AttachmentExtension'
        ");
        string toReturn = "";
        if (dataTable != null && dataTable.Rows.Count > 0 && dataTable.Rows[0]["ParamValue"]!=DBNull.Value)
        {
            toReturn = dataTable.Rows[0]["ParamValue"].ToString();
        }
        return toReturn;
    }

    #region Strategy Report
    /// <summary>
    /// Returns first and last name for one user id, passed as an Int parameter.
    /// </summary>
    [WebMethod(Description = "Strategy Report - Get user name and surname from id")]
    public DataTable GetUserById(int uid)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
		manager.AddParameter("@userId", uid, SqlDbType.Int);
        string sqlQuery = @"
            SELECT FirstName, LastName
            FROM Users
            WHERE UserID = @userId";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Returns the strategy backend URL row as a one-column table rather than a string, so the
    /// caller reads the first row itself.
    /// </summary>
    [WebMethod(Description = "Strategy Report - Get strategy backend url for ajax request")]
    public DataTable GetStrategyBackendUrl()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT ParamValue
            FROM SystemParameters
            WHERE ParamName = 'StrategyBackendUrl'";
        return manager.ExecuteQuery(sqlQuery);
    }
    #endregion

    #region Map View
    /// <summary>
    /// Returns the values of four server and credential parameters sorted by ParamName. Because
    /// ParamName is not selected, callers must rely on that alphabetical position to tell the
    /// values apart.
    /// </summary>
    [WebMethod(Description = "Map View - DARB Base URL")]
    public DataTable GetDARBBaseLayer()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT ParamValue
            FROM SystemParameters
            WHERE ParamName IN ('DARBServer', 'DARBUsername', 'DARBPassword', 'DARBToken')
			ORDER BY ParamName ASC";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Despite its name this writes: it stores the given token in the token parameter row, with
    /// null stored as an empty string, and returns the ExecuteNonQuery result.
    /// </summary>
    [WebMethod(Description = "Map View - DARB Base URL")]
    public bool GetDARBSaveToken(string token)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@token", token ?? string.Empty, SqlDbType.NVarChar);
        string sqlQuery = @"
            UPDATE SystemParameters
			SET ParamValue = @token
			WHERE ParamName = 'DARBToken'";
        return manager.ExecuteNonQuery(sqlQuery);
    }
    #endregion

    /// <summary>
    /// Returns every system parameter whose name starts with WorkOrder, as name/value pairs.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetWorkOrderParameters()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT 
                ParamName
                , ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName like 'WorkOrder%'
        ";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Returns the storage duration setting as a one-column table holding the raw text value.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GenetecStorageDurationDays()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = 'GenetecStorageDurationDays'
        ";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Returns enabled external asset configurations in ProgressID order.
    /// </summary>
    [WebMethod(Description = "Asset Monitor Configuration")]
    public DataTable GetExternalAssetConfiguration()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = @"
            SELECT 
				Code, Description, IconClass, Endpoint, Fields 
			FROM ExternalAssetConfigurations
			WHERE Enabled = 1
			ORDER BY ProgressID ASC
        ";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Returns the configuration with the given code whether or not it is enabled, unlike the list
    /// above.
    /// </summary>
    [WebMethod(Description = "Single Asset Monitor Configuration")]
    public DataTable GetSpecificExternalAssetConfiguration(string code)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@code", code ?? string.Empty, SqlDbType.NVarChar);
        string sqlQuery = @"
            SELECT 
				Code, Description, IconClass, Endpoint, Fields 
			FROM ExternalAssetConfigurations
			WHERE Code = @code
        ";
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Runs a paged stored procedure; page and limit are passed positionally, so their order must
    /// match the procedure's parameters, and whether page counts from zero is decided by the
    /// procedure.
    /// </summary>
    [WebMethod(Description = "Single Asset Monitor Data")]
    public DataTable GetGISAssetCameraData(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC GetGISAssetCameraData {0},{1}", page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Same positional page and limit call, against the environment sensor procedure.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetEnvironmentSensorList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC GetEnvironmentSensorsData {0},{1}",page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Same positional paging pattern for the detector procedure.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetDetectorsList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC GetDetectorsData {0},{1}", page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Paged detector measurements; the bracketed name is the same procedure reference without
    /// brackets.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetDetectorsMeasurementsList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC [GetDetectorsMeasurements] {0},{1}", page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Same positional paging pattern for sensor measurements.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetSensorMeasurementsList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC GetSensorMeasurementsData {0},{1}", page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Same positional paging pattern for measurement stations.
    /// </summary>
    [WebMethod(Description = "Get measurement stations list")]
    public DataTable GetMeasurementStationsList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC GetMeasurementStationsData {0},{1}", page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }
    
    /// <summary>
    /// Same positional paging pattern for parking houses.
    /// </summary>
    [WebMethod(Description = "Get parking houses list")]
    public DataTable GetParkingHousesList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC GetParkingHousesData {0},{1}", page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Same positional paging pattern for parking house measurements.
    /// </summary>
    [WebMethod(Description = "Get parking houses measurements list")]
    public DataTable GetParkingHouseMeasurementsList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC [GetParkingHousesMeasurementsData] {0},{1}",page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Same positional paging pattern for detection units.
    /// </summary>
    [WebMethod(Description = "Get DetectionUnit list")]
    public DataTable GetDetectionUnitsList(int page, int limit)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = string.Format(@"EXEC GetDetectionUnitsData {0},{1}", page, limit);
        return manager.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Counts non-deleted parking houses that have a matching subsystem row; the inner join leaves
    /// out any parking house whose subsystem id matches none.
    /// </summary>
    [WebMethod(Description = "Get parking houses count")]
    public int GetParkingHousesCount()
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string sqlQuery = "SELECT count(*) as counter FROM ParkingHouses sx INNER JOIN Subsystems dx ON sx.SubsystemId = dx.SubsystemId WHERE SX.Deleted = 0";
        var result = manager.ExecuteQuery(sqlQuery);

        // COUNT always yields exactly one row, so the first row holds the total even when it is
        // zero.
        return Convert.ToInt32(result.Rows[0]["counter"]);
    }
}

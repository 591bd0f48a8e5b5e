/*
 * Exposes user account, session, break and view-setting operations as SOAP web methods over one
 * database. Each method builds its own DbManager, adds named parameters, and runs either a stored
 * procedure or an inline SQL statement after setting CommandType.Text. No state is shared between
 * calls. Login runs through AuthenticateUser, which looks up the user ID with two password
 * encodings and may rewrite the stored hash through ChangePassword. It then loads details and
 * roles via GetUserDetails and GetUserRoles and attaches an authentication token. The list methods
 * fill typed data tables through a helper built from the configured connection string, and return
 * an empty table if the fill fails.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using AccessLibrary;
using OmniaBaseLibrary.Security;

[System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[WebService(Namespace = "http://omnia.elvovia.it/")]
public class WS_Access : WebService
{
    public WS_Access()
    {
    }

    /// <summary>
    /// Hashes the new password with Md5Hash and writes it to the Users row. Returns what
    /// ExecuteNonQuery reports and lets exceptions propagate to the caller.
    /// </summary>
    private bool UpdateUserPassword(int userID, string newPassword)
    {
        // CommandType.Text is set up front because the statement below is inline SQL, not a stored
        // procedure name.
        DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
        dbMgr.AddParameter("@Password", Md5Hash(newPassword));
        dbMgr.AddParameter("@UserID", userID);
        return dbMgr.ExecuteNonQuery("update Users set Password = @Password where UserID = @UserID");
    }

    /// <summary>
    /// Wraps UpdateUserPassword so callers get false instead of an exception. True means only that
    /// no exception was thrown, whatever the update itself returned. Only the exception message is
    /// logged.
    /// </summary>
    [WebMethod(Description = "Change user password")]
    public bool ChangePassword(int userID, string newPassword)
    {
        try
        {
            UpdateUserPassword(userID, newPassword);
            return true;
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return false;
    }

    /// <summary>
    /// Looks up the user ID by username, password hash and domain, trying two encodings of the MD5
    /// digest. Returns null when neither lookup yields a positive ID.
    /// </summary>
    [WebMethod(Description = @"Checks for user login")]
    public User AuthenticateUser(string username, string password, string domain)
    {
        User creUser = null;
        DbManager dbMgr = new DbManager();
        int userID = 0;
        dbMgr.AddParameter("@username", username);
        // The first lookup compares against the raw 16 digest bytes turned back into a string by
        // ASCII decoding, not the hex form that Md5Hash produces.
        MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] bs = System.Text.Encoding.ASCII.GetBytes(password);
        bs = x.ComputeHash(bs);
        string md5pwd = System.Text.Encoding.ASCII.GetString(bs);
        dbMgr.AddParameter("@password", md5pwd);
        // An empty domain is treated like no domain, so both the lookup and the rewrite check
        // below see null.
        if (domain == "")
        {
            domain = null;
        }
        dbMgr.AddParameter("@domain", domain);
        dbMgr.ExecuteScalar("GetUserID", ref userID);

        if (userID > 0)
        {
            // When the first encoding matched and no domain was given, the stored password is
            // rewritten in hex form through ChangePassword, so later logins match on the hex
            // lookup. A failure there is logged and does not stop the login.
            if (domain == null)
            {
                ChangePassword(userID, password);
            }
        }
        else
        {
            // The second lookup uses the lowercase hex hash. All three parameters are supplied
            // again before GetUserID runs a second time.
            dbMgr.AddParameter("@username", username);
            dbMgr.AddParameter("@password", Md5Hash(password));
            dbMgr.AddParameter("@domain", domain);
            dbMgr.ExecuteScalar("GetUserID", ref userID);
        }

        if (userID > 0)
        {
            creUser = GetUserDetails(userID);

            // Literal 'T' and 'Z' around the parts give four-digit year, month and day, then
            // hours:minutes:seconds.milliseconds.
            string dateFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'";

            DateTime nowTime = DateTime.Now.ToUniversalTime();
            // The expiry is one calendar month after a separate read of the local clock, converted
            // to UTC.
            DateTime expTime = DateTime.Now.AddMonths(1).ToUniversalTime();

            // The token is built from the username, the possibly null domain, the user ID as text
            // and both formatted timestamps.
            creUser._strAuthenticationToken = OmniaSecurity.GetAuthenticationToken(username, domain, userID.ToString(), nowTime.ToString(dateFormat), expTime.ToString(dateFormat));
        }

        return creUser;
    }

    /// <summary>
    /// Maps the first row returned by GetUserDetails onto a new User, with its roles from
    /// GetUserRoles. Returns null when the query gives no table or no rows.
    /// </summary>
    [WebMethod(Description = @"returns details of a specific user")]
    public User GetUserDetails(int userID)
    {
        DbManager dbMgr = new DbManager();
        User creUser = null;
        dbMgr.AddParameter("@userID", userID);
        DataTable dt = dbMgr.ExecuteQuery("GetUserDetails");
        if ((dt != null) && (dt.Rows.Count > 0))
        {
            // A DBNull domain becomes an empty string rather than null.
            string domain = "";
            if (!(dt.Rows[0]["Domain"] is DBNull))
            {
                domain = dt.Rows[0]["Domain"].ToString();
            }
            // Any non-null Enabled value whose text is not "false" in any letter case counts as
            // enabled. For example, "False" gives false, "True" or "1" give true, and DBNull gives
            // false.
            bool enabled = false;
            if ((!(dt.Rows[0]["Enabled"] is DBNull)) &&
                (dt.Rows[0]["Enabled"].ToString().ToLower() != @"false"))
            {
                enabled = true;
            }
            creUser = new User(userID);
            creUser._strFirstName = dt.Rows[0]["FirstName"].ToString();
            creUser._strLastName = dt.Rows[0]["LastName"].ToString();
            creUser._strUsername = dt.Rows[0]["UserName"].ToString();
            creUser._strDomain = domain;
            creUser._bEnabled = enabled;
            creUser._strDefaultWebPage = dt.Rows[0]["DefaultPage"].ToString();
            creUser._vUserRoles = GetUserRoles(userID);
            creUser._strEMail = dt.Rows[0]["EMail"].ToString();
            // FileExport must hold integer text. int.Parse throws for anything else, including
            // DBNull, whose ToString is empty.
            creUser._intFileExport = int.Parse(dt.Rows[0]["FileExport"].ToString());
        }
        return creUser;
    }

    /// <summary>
    /// Encodes the text as ASCII, hashes it with MD5, and returns the 16 digest bytes as 32
    /// lowercase hex digits, with the dashes that BitConverter inserts removed. Characters outside
    /// ASCII are encoded as '?', so passwords that differ only in such characters hash alike.
    /// </summary>
    public static string Md5Hash(string pass)
    {
        byte[] data = System.Text.Encoding.ASCII.GetBytes(pass);
        MD5 md5 = System.Security.Cryptography.MD5.Create();
        data = md5.ComputeHash(data);
        return BitConverter.ToString(data).Replace("-", "").ToLower();
    }

    [WebMethod(Description = @"delete a user")]
    public bool DeleteUser(int userId)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@UserID", userId);
        return dbMgr.ExecuteNonQuery("DeleteUser");
    }

    /// <summary>
    /// Returns true when the IsWebpageVisible count is positive, and in that case also records the
    /// access through RegisterUserPageAccess. A denied page is not recorded.
    /// </summary>
    [WebMethod(Description = @"Checks if the page is visible by the specified user")]
    public bool IsWebpageVisible(int userID, string pageName)
    {
        int pageCount = 0;
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@userID", userID);
        dbMgr.AddParameter("@webpage", pageName);
        dbMgr.ExecuteScalar("IsWebpageVisible", ref pageCount);
        if (pageCount > 0)
        {
            // The parameters are added again before the second command on the same DbManager.
            dbMgr.AddParameter("@userID", userID);
            dbMgr.AddParameter("@webpage", pageName);
            dbMgr.ExecuteNonQuery("RegisterUserPageAccess");
            return true;
        }
        return false;
    }

    /// <summary>
    /// Writes the session row that the logout, last-update and note methods later locate by
    /// SessionID. A null userID is passed through as is.
    /// </summary>
    [WebMethod(Description = @"Save session parameters for a new user authentication")]
    public void RegisterUserAccess(string SessionID, int? userID, string clientIP, string note)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@SessionID", SessionID);
        dbMgr.AddParameter("@userID", userID);
        dbMgr.AddParameter("@IpAddr", clientIP);
        dbMgr.AddParameter("@Note", note);
        dbMgr.ExecuteNonQuery("RegisterUserWebAccess");
    }

    /// <summary>
    /// Runs RegisterUserLogout first. Then, only for a non-null Reason, it stores that Reason as
    /// the note of the session's newest access row by WebAccessTime.
    /// </summary>
    [WebMethod(Description = @"Logout user")]
    public void LogoutUser(string SessionID, string Reason)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@SessionID", SessionID);
        dbMgr.ExecuteNonQuery("RegisterUserLogout");

        if (Reason != null)
        {
            // The switch to CommandType.Text comes after the stored procedure call. Setting it
            // earlier would send the procedure name as SQL text.
            dbMgr.CommandType = CommandType.Text;
            dbMgr.AddParameter("@SessionID", SessionID);
            dbMgr.AddParameter("@Note", Reason);
            dbMgr.ExecuteNonQuery("Update UserWebAccess Set Note = @Note Where AccessID in (select top 1 AccessID from UserWebAccess where SessionID = @SessionID order by WebAccessTime desc)");
        }
    }

    [WebMethod(Description = @"Logout user")]
    public void UpdateLogoutUserTime(string SessionID)
    {
        DbManager dbMgr = new DbManager();

        dbMgr.AddParameter("@SessionID", SessionID);
        // Uses the server's local clock, not UTC, and updates only the session's newest access row
        // by WebAccessTime.
        dbMgr.AddParameter("@LOGOUTTIME", DateTime.Now);
        dbMgr.CommandType = CommandType.Text;
        dbMgr.ExecuteNonQuery("Update UserWebAccess Set LogoutTime = @LOGOUTTIME Where AccessID in (select top 1 AccessID from UserWebAccess where SessionID = @SessionID order by WebAccessTime desc)");
    }

    /// <summary>
    /// Read-only check: true when the session has a break with a start time and no end time, that
    /// is, an open break.
    /// </summary>
    [WebMethod(Description = @"Logout user")]
    public bool CheckUserOnBreak(string SessionID)
    {
        DbManager dbMgr = new DbManager();

        dbMgr.AddParameter("@SessionID", SessionID);
        dbMgr.CommandType = CommandType.Text;
        DataTable dt= dbMgr.ExecuteQuery("select top 1 AccessID from UserWebAccessBreaks where SessionID = @SessionID And EndBreakTime is null and  StartBreakTime is not null order by StartBreakTime desc");
        return dt != null && dt.Rows.Count > 0;
    }

    [WebMethod(Description = @"Update Last Web User Time")]
    public void UpdateLastWebUserTime(string SessionID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@SessionID", SessionID);
        dbMgr.AddParameter("@LastUpdateTime", DateTime.Now);
        dbMgr.CommandType = CommandType.Text;
        // Unlike the logout updates, this picks the newest row by AccessID rather than by
        // WebAccessTime.
        dbMgr.ExecuteNonQuery("Update UserWebAccess Set LastUpdateTime = @LastUpdateTime Where AccessID in (select top 1 AccessID from UserWebAccess where SessionID = @SessionID  order by AccessID desc )");

    }

    /// <summary>
    /// Opens a break by inserting a row with only a start time. Each call adds a row, so repeated
    /// calls leave several open breaks.
    /// </summary>
    [WebMethod(Description = @"Logout user")]
    public void LogUserStartBreak(string SessionID, int userId)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@SessionID", SessionID);
        dbMgr.AddParameter("@StartBreak", DateTime.Now);
        dbMgr.AddParameter("@UserID", userId);
        dbMgr.CommandType = CommandType.Text;
        dbMgr.ExecuteNonQuery("Insert INTO  UserWebAccessBreaks (SessionID, StartBreakTime,UserID) VALUES (@SessionID, @StartBreak,@UserID)");
    }

    /// <summary>
    /// Closes only the newest open break for the session, ordered by AccessID. If no break is open,
    /// no row changes.
    /// </summary>
    [WebMethod(Description = @"Logout user")]
    public void LogUserEndBreak(string SessionID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@SessionID", SessionID);
        dbMgr.AddParameter("@EndBreak", DateTime.Now);
        dbMgr.CommandType = CommandType.Text;
        dbMgr.ExecuteNonQuery("Update UserWebAccessBreaks Set EndBreakTime = @EndBreak Where AccessID in (select top 1 AccessID from UserWebAccessBreaks where SessionID = @SessionID AND EndBreakTime IS NULL order by AccessID desc )  ");
    }

    /// <summary>
    /// Fills the typed Users table through the helper. Any failure in the query or the merge is
    /// swallowed and an empty table is returned.
    /// </summary>
    [WebMethod(Description = @"Get the list of user registered in the system")]
    public OmniaTDO.OMNIA_workDataSet.UsersDataTable GetUserList()
    {
        // The connection string lookup sits outside the try, so a missing entry surfaces as an
        // exception instead of an empty table.
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            dsTDO.Users.Merge(thTDO.tUsers.SelectDataTable());
        }
        catch { }
        return dsTDO.Users;
    }

    [WebMethod(Description = @"Get the list of roles allowed in the system")]
    public OmniaTDO.OMNIA_workDataSet.RolesDataTable GetRoleList()
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            dsTDO.Roles.Merge(thTDO.tRoles.SelectDataTable());
        }
        catch { }
        return dsTDO.Roles;
    }

    /// <summary>
    /// Same fill-and-merge pattern as GetUserList, using the stored map views query for one user.
    /// </summary>
    [WebMethod(Description = @"Return the views stored for this user")]
    public OmniaTDO.OMNIA_workDataSet.MapGuideGetUserViewsDataTable GetUserViews(Int32 UserID)
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            DataTable dt = thTDO.pMapGuideGetUserViews.FillDataTable(UserID);
            dsTDO.MapGuideGetUserViews.Merge(dt);
        }
        catch { }
        return dsTDO.MapGuideGetUserViews;
    }

    /// <summary>
    /// Stores a named view with its centre coordinates and scale, and returns what ExecuteNonQuery
    /// reports.
    /// </summary>
    [WebMethod(Description = @"Save a user map view in the db")]
    public bool SaveUserView(Int32 UserID, string description, double mapCenterX, double mapCenterY, double mapScale )
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@UserID", UserID);
        dbMgr.AddParameter("@strDescr", description);
        dbMgr.AddParameter("@mapX", mapCenterX);
        dbMgr.AddParameter("@mapY", mapCenterY);
        dbMgr.AddParameter("@mapScale", mapScale);
        return dbMgr.ExecuteNonQuery("MapGuideSaveUserView");
    }
    /// <summary>
    /// Both the view and its owner are passed, so the procedure receives the user as well as the
    /// view ID.
    /// </summary>
    [WebMethod(Description = @"Delete a user map view")]
    public bool DeleteUserView(Int32 UserID, Int32 ViewID )
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@ViewID",ViewID);
        dbMgr.AddParameter("@UserID", UserID);
        return dbMgr.ExecuteNonQuery("MapGuideDeleteUserView");
    }
    
    /// <summary>
    /// Same fill-and-merge pattern; returns an empty table if the query fails.
    /// </summary>
    [WebMethod(Description = @"Return map view settings for the specified user")]
    public OmniaTDO.OMNIA_workDataSet.GetUserMapViewSettingsDataTable GetUserMapViewSettings(Int32 UserID)
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            DataTable dt = thTDO.pGetUserMapViewSettings.FillDataTable(UserID);
            dsTDO.GetUserMapViewSettings.Merge(dt);
        }
        catch { }
        return dsTDO.GetUserMapViewSettings;
    }
    /// <summary>
    /// Settings are keyed by user and intersection; any failure yields an empty table.
    /// </summary>
    [WebMethod(Description = @"Return junction view settings for the specified user")]
    public OmniaTDO.OMNIA_workDataSet.GetUserJunctionViewSettingsDataTable GetUserJunctionViewSettings(Int32 UserID, int intersectionId)
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            DataTable dt = thTDO.pGetUserJunctionViewSettings.FillDataTable(UserID, intersectionId);
            dsTDO.GetUserJunctionViewSettings.Merge(dt);
        }
        catch { }
        return dsTDO.GetUserJunctionViewSettings;
    }

    [WebMethod(Description = @"Set custom settings for the map view")]
    public bool SetUserMapViewSettings(Int32 UserID, double mapWidth, double mapHeight, double mapScale)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@userId", UserID);
        dbMgr.AddParameter("@mapViewX", mapWidth);
        dbMgr.AddParameter("@mapViewY", mapHeight);
        dbMgr.AddParameter("@mapScale", mapScale);
        return dbMgr.ExecuteNonQuery("SetUserMapViewSettings");
    }
    /// <summary>
    /// Stores the viewBox text and zoom position per user and intersection.
    /// </summary>
    [WebMethod(Description = @"Set custom settings for the junction view")]
    public bool SetUserJunctionViewSettings(Int32 UserID,int intersectionId, string viewBox, int zoomPos)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@userId", UserID);
        dbMgr.AddParameter("@intersectionId", intersectionId);
        dbMgr.AddParameter("@viewBox", viewBox);
        dbMgr.AddParameter("@zoomPos", zoomPos);
        return dbMgr.ExecuteNonQuery("SetUserJunctionViewSettings");
    }

    /// <summary>
    /// Same fill-and-merge pattern, returning the user's stored diagram configurations or an empty
    /// table.
    /// </summary>
    [WebMethod(Description = @"Get Stored Configurations for Time Space Diagram")]
    public OmniaTDO.OMNIA_workDataSet.TSDGetConfigurationsDataTable GetTSDConfigurations(Int32 UserID)
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            DataTable dt = thTDO.pTSDGetConfigurations.FillDataTable(UserID);
            dsTDO.TSDGetConfigurations.Merge(dt);
        }
        catch { }
        return dsTDO.TSDGetConfigurations;
    }

    /// <summary>
    /// Loads the signal-group rows of one configuration; an empty table means none were found or
    /// the query failed.
    /// </summary>
    [WebMethod(Description = @"Get Stored Settings for a single configuration of Time Space Diagram")]
    public virtual OmniaTDO.OMNIA_workDataSet.TSDGetViewSettingsDataTable GetTSDViewSettings(Int32 ConfigurationID)
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            DataTable dt = thTDO.pTSDGetViewSettings.FillDataTable(ConfigurationID);
            dsTDO.TSDGetViewSettings.Merge(dt);
        }
        catch { }
        return dsTDO.TSDGetViewSettings;
    }

    /// <summary>
    /// Runs the insert procedure as a query because it returns the new ConfigurationID in its first
    /// row. Returns 0 when no row comes back.
    /// </summary>
    [WebMethod(Description = @"Insert a new Configuration for Time Space Diagram")]
    public decimal InsertTSDConfiguration(string Description, Int32 UserID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@Description", Description);
        dbMgr.AddParameter("@UserID", UserID);
        DataTable dt = dbMgr.ExecuteQuery("TSDInsertCOnfiguration");
        Decimal ConfigurationID = default(decimal);
        if ((dt != null) && (dt.Rows.Count > 0))
        {
            // The cast needs the column to arrive as a boxed decimal; any other type throws
            // InvalidCastException.
            ConfigurationID = (decimal)dt.Rows[0]["ConfigurationID"];
        }
        return ConfigurationID;
    }

    /// <summary>
    /// Adds one signal-group entry to a configuration. Pass the ID that InsertTSDConfiguration
    /// returned.
    /// </summary>
    [WebMethod(Description = @"Insert a Configuration for Signal Group on the Time Space Diagram")]
    public bool InsertTSDViewConfiguration(decimal ConfigurationID, Int32 ControllerID, Int32 ProgressID, Int32 Direction, Int32 Distance, Int32 Velocity)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@ConfigurationID", ConfigurationID);
        dbMgr.AddParameter("@ControllerID", ControllerID);
        dbMgr.AddParameter("@ProgressID", ProgressID);
        dbMgr.AddParameter("@Direction", Direction);
        dbMgr.AddParameter("@Distance", Distance);
        dbMgr.AddParameter("@Velocity", Velocity);
        return dbMgr.ExecuteNonQuery("TSDInsertViewSettings");
    }

    /// <summary>
    /// Returns what ExecuteNonQuery reports for the delete procedure.
    /// </summary>
    [WebMethod(Description = @"Delete a Configuration for Time Space Diagram")]
    public bool DeleteTSDConfiguration(Int32 ConfigurationID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@ConfigurationID", ConfigurationID);
        return dbMgr.ExecuteNonQuery("TSDDeleteConfiguration");
    }

    /// <summary>
    /// The helper call takes UserID before ControllerID, the reverse of this method's parameter
    /// order.
    /// </summary>
    [WebMethod(Description = @"Get Stored Configurations for Signal Group Diagram")]
    public OmniaTDO.OMNIA_workDataSet.SGDGetConfigurationsDataTable GetSGDConfigurations(Int32 ControllerID, Int32 UserID)
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            DataTable dt = thTDO.pSGDGetConfigurations.FillDataTable(UserID, ControllerID);
            dsTDO.SGDGetConfigurations.Merge(dt);
        }
        catch { }
        return dsTDO.SGDGetConfigurations;
    }

    [WebMethod(Description = @"Get Stored Settings for a single configuration of Signal Group Diagram")]
    public OmniaTDO.OMNIA_workDataSet.SGDGetViewSettingsDataTable GetSGDViewSettings(Int32 ConfigurationID)
    {
        OmniaTDO.TdoHelper thTDO = new OmniaTDO.TdoHelper(ConfigurationManager.ConnectionStrings["OmniaDb"].ToString());
        OmniaTDO.OMNIA_workDataSet dsTDO = new OmniaTDO.OMNIA_workDataSet();
        try
        {
            DataTable dt = thTDO.pSGDGetViewSettings.FillDataTable(ConfigurationID);
            dsTDO.SGDGetViewSettings.Merge(dt);
        }
        catch { }
        return dsTDO.SGDGetViewSettings;
    }

    /// <summary>
    /// Mirrors InsertTSDConfiguration but also keys on the controller. Returns 0 when no row comes
    /// back, and has the same decimal cast requirement.
    /// </summary>
    [WebMethod(Description = @"Insert a new Configuration for Signal Group Diagram")]
    public decimal InsertSGDConfiguration(Int32 ControllerID, string Description, Int32 UserID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@ControllerID", ControllerID);
        dbMgr.AddParameter("@Description", Description);
        dbMgr.AddParameter("@UserID", UserID);
        DataTable dt = dbMgr.ExecuteQuery("SGDInsertCOnfiguration");
        Decimal ConfigurationID = default(decimal);
        if ((dt != null) && (dt.Rows.Count > 0))
        {
            ConfigurationID = (decimal)dt.Rows[0]["ConfigurationID"];
        }
        return ConfigurationID;
    }

    /// <summary>
    /// Adds one signal group to a configuration whose ID came from InsertSGDConfiguration.
    /// </summary>
    [WebMethod(Description = @"Insert a Configuration for Signal Group on the Signal Group Diagram")]
    public bool InsertGSDViewConfiguration(decimal ConfigurationID, Int32 ControllerID, Int32 ProgressID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@ConfigurationID", ConfigurationID);
        dbMgr.AddParameter("@ControllerID", ControllerID);
        dbMgr.AddParameter("@ProgressID", ProgressID);
        return dbMgr.ExecuteNonQuery("SGDInsertViewSettings");
    }

    [WebMethod(Description = @"Delete a Configuration for Signal Group Diagram")]
    public bool DeleteGSDConfiguration(Int32 ConfigurationID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.AddParameter("@ConfigurationID", ConfigurationID);
        return dbMgr.ExecuteNonQuery("SGDDeleteConfiguration");
    }
    /// <summary>
    /// Returns the Code column of each GetUserRoles row in query order. Gives an empty array, never
    /// null, when the query returns no table or no rows.
    /// </summary>
    protected string[] GetUserRoles(int userID)
    {
        DbManager dbMgr = new DbManager();
        string[] roles = null;
        int tot = 0;
        dbMgr.AddParameter("@UserID", userID);
        DataTable dt = dbMgr.ExecuteQuery("GetUserRoles");
        if (dt != null)
        {
            tot = dt.Rows.Count;
        }
        roles = new string[tot];
        for (int i = 0; i < tot; i++)
        {
            roles[i] = dt.Rows[i]["Code"].ToString();
        }
        return roles;
    }

}

/*
 * Exposes an ASMX web service that extends WS_Access with many web methods. Most of them create a
 * DbManager, add named parameters, run a stored procedure or SQL text, and return the DataTable,
 * bool or scalar to the caller. The methods cover version checks, favorites and dashboard views,
 * user activity logging and its read-back, users, roles, function levels, areas and groups,
 * servers, object locks, camera bookmarks and snapshots, and saved workspaces. LogUserAction
 * writes one LB_UserActions header row and then numbered LB_UserActionsParameters rows, partly
 * through LogActivityParameters. GetUserActivityDetails later reads those rows back in the same
 * number order. The static state declared here is limited to two column lists, one connection
 * string field and the traffic event manager client instance reached in GetActiveEventsList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Web;
using System.Web.Services;
using WebServicesApp.Classes;
using WS_AccessSetTableAdapters = WebServicesApp.Classes.WS_AccessSetTableAdapters;
using System.Linq;
using AccessLibrary;
using Braroro.Elvovia.TrafficEventManagerClient;
using TrafficEventManagerClient.Dto;
using Tdo;
using Newtonsoft.Json;
using System.Configuration;
using WebServicesApp.Utility;
using WebServicesApp.Utility.Security;

/// <summary>
/// Derives from WS_Access, so base members stay reachable from here; GetTSDViewSettings further
/// down overrides one of them only to publish it as a web method.
/// </summary>
[WebService(Namespace = "http://omnia.elvovia.it/")]
public class WS_Access2 : WS_Access
{
    [WebMethod(Description = "", MessageName = "")]
    public bool CheckCompatibilityWith(string applicationversion)
    {
        // Plain string equality is used, so the comparison is ordinal and case-sensitive, and a
        // null argument simply yields false.
        return ApplicationVersion() == applicationversion;
    }

    private static string ApplicationVersion()
    {
        Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
    }

    /// <summary>
    /// Returns the same three-part string that CheckCompatibilityWith compares against, so a client
    /// can fetch it once and send it back later to confirm it still matches.
    /// </summary>
    [WebMethod(Description = "", MessageName = "")]
    public string GetVersion()
    {
        return ApplicationVersion();
    }

    public WS_Access2()
    {
    }

    /// <summary>
    /// MessageName gives this method the wire name GetTSDViewSettings2, which keeps its SOAP
    /// message apart from the GetTSDViewSettings override below. Only the TSDViewSettings table of
    /// a new WS_AccessSet is filled; every other table in the returned set stays empty.
    /// </summary>
    [WebMethod(Description = "returns info about a configuration for the time-space diagram", MessageName = "GetTSDViewSettings2")]
    public WS_AccessSet GetTSDSettings(int ConfigurationID)
    {
        WS_AccessSetTableAdapters.TSDViewSettingsTableAdapter tsdAdapter = new WS_AccessSetTableAdapters.TSDViewSettingsTableAdapter();
        WS_AccessSet settings = new WS_AccessSet();

        // Fills the rows for the one configuration; an unknown ConfigurationID leaves the table
        // empty rather than failing.
        tsdAdapter.Fill(settings.TSDViewSettings, ConfigurationID);

        return settings;

    }
    /// <summary>
    /// Publishes the inherited implementation as a web method without changing its result.
    /// </summary>
    [WebMethod]
    public override OmniaTDO.OMNIA_workDataSet.TSDGetViewSettingsDataTable GetTSDViewSettings(int ConfigurationID)
    {
        return base.GetTSDViewSettings(ConfigurationID);
    }
    #region Implementation


    #region Favorites

    /// <summary>
    /// Runs the GetUserFavorites command with the user's id and turns each row into a three-element
    /// array of Type, Title and Url, in that order.
    /// </summary>
    [WebMethod(Description = "")]
    public string[][] GetUserFavorites(int userID)
    {
        DbManager dbManager = new DbManager();
        string[][] results = null;
        int count = 0;
        dbManager.AddParameter("@UserID", userID);
        DataTable dt = dbManager.ExecuteQuery("GetUserFavorites");
        // A null table leaves count at zero, so the caller gets an empty array rather than null.
        if (dt != null)
        {
            count = dt.Rows.Count;
        }
        results = new string[count][];
        for (int i = 0; i < count; i++)
        {
            // ToString on each column turns a DBNull value into an empty string, so no element of
            // the inner arrays is null.
            results[i] = new string[3] { dt.Rows[i]["Type"].ToString(), dt.Rows[i]["Title"].ToString(), dt.Rows[i]["Url"].ToString() };
        }
        return results;
    }

    /// <summary>
    /// Returns every column of the variable message sign rows whose GUID equals the text given; an
    /// unmatched GUID gives an empty table.
    /// </summary>
    [WebMethod(Description = "Get Vms Data")]
    public DataTable GetVmsData(string guid)
    {
        var manager = new DbManager();
        manager.AddParameter("@GUID", guid);
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(@"
            SELECT *
	        FROM variablemessagesigns Vms
	        WHERE Vms.GUID = @GUID
        ");
    }


    #endregion

    #region UserActivityLogs

    /// <summary>
    /// Records one user action. It inserts a header row into LB_UserActions and then, when
    /// parametersKeys is not null, writes detail rows numbered from 1 into
    /// LB_UserActionsParameters. The return value is true as soon as the header batch hands back a
    /// table, even if that table is empty because no header row could be built. When objectId is -1
    /// or higher, the lists the caller passes in may be changed in place.
    /// </summary>
    [WebMethod(Description = "")]
    public bool LogUserAction(int? userId, string functionCode, string actionType, string actionName, string objectType, int objectId, ArrayList parametersKeys, ArrayList parametersValues)
    {
        //Variable used for evalute if insert successfull
        bool insertOperationResult = false;

        //Creo manager
        DbManager db = new DbManager();
        // The header statement below is inline batch text, so the command type has to be Text.
        db.CommandType = CommandType.Text;

        // LogID is computed as the current maximum plus one; an empty table gives 1 and a maximum
        // of 41 gives 42. The joins on 1 = 1 act as cross joins, so the insert only produces rows
        // when the action type code, the function code and at least one matching UserWebAccess row
        // are all found. When actionName is null, the left join uses 1=0 and ActionID is stored as
        // null. The OUTPUT clause captures the new LogID, which the final select returns to the
        // caller.
        string query = @"
			declare @LogID table (LogID int)
			insert into LB_UserActions (LogID, AccessID, ActionTypeID, ActionID, FunctionID, LogTime) 
			output inserted.LogID into @LogID
			SELECT 
			(isnull((SELECT MAX(LogID) FROM LB_UserActions), 0) + 1) as LogID,
			AccessID, 
			ActionTypeID, 
			ActionID,
			FunctionID, 
			GetDate() as LogTime 
			FROM LB_UserActionTypes AT 
			left join LB_UserActionsList AL on " + (actionName == null ? "1=0" : "AL.ActionName = @ActionName") + @"
			inner join UR_FUNCTIONS F on 1 = 1 
			inner join (SELECT TOP 1 AccessID FROM UserWebAccess  Where " + (!userId.HasValue ? "UserID is NULL" : string.Format("UserID = {0}", userId)) + @" ORDER BY WebAccessTime desc)  W on 1 = 1
			where AT.Code = @ActionType and F.FunctionCode = @FunctionCode
			
			select top 1 LogID from @LogID
		  ";
        // Null arguments become empty strings so that every parameter named in the batch is bound;
        // an empty @ActionName is never matched because a null actionName switches that join to
        // 1=0.
        db.AddParameter("@ActionType", actionType ?? "");
        db.AddParameter("@ActionName", actionName ?? "");
        db.AddParameter("@FunctionCode", functionCode ?? "");

        System.Data.DataTable result = db.ExecuteQuery(query);

        // Only a null table counts as failure; an empty table still returns true.
        if (result != null)
        {
            insertOperationResult = true;
            // With null keys, or when no LogID came back, no detail rows are written at all,
            // including Object, Code and Description.
            if (parametersKeys != null && result != null && result.Rows.Count > 0)
            {
                // progressId numbers the detail rows of this LogID in the order they are written;
                // each insert post-increments it, so the next free number travels through the
                // whole method and through LogActivityParameters.
                int progressId = 1;
                int logId = (int)result.Rows[0]["LogID"];
                // An objectId of -1 means the action has no target object. For any other value,
                // rows 1 to 3 are always Object, Code and Description, and any further rows
                // follow.
                if (objectId > -1)
                {
                    // Only logId and progressId are concatenated into the text, and both are
                    // integers; the object type itself is bound as a parameter.
                    query = "insert into LB_UserActionsParameters (LogID, ParameterProgressID, ParameterName, ParameterValue) values (" + logId.ToString() + ", " + progressId++ + ",'Object', @ObjectType)";
                    db.AddParameter("ObjectType", objectType ?? "");
                    db.ExecuteNonQuery(query);

                    string objectCode = "";
                    string objectDescription = "";

                    //Se non specificati codice e descrizione, li prende dal db
                    if (!parametersKeys.Contains("Code"))
                    {
                        // Object types map to a table named after them plus "s" and a key column
                        // named after them plus "ID"; "Controller" reads [Controllers] by
                        // [ControllerID]. Any closing bracket is doubled so the name stays one
                        // bracketed identifier.
                        string objectTable = (objectType ?? "").Replace("]", "]]");
                        query = "select ExternalCode, Description from [" + objectTable + "s] where [" + objectTable + "ID] = " + objectId.ToString();
                        result = db.ExecuteQuery(query);
                        if (result != null && result.Rows.Count > 0)
                        {
                            // The as cast turns a DBNull ExternalCode into null, while a DBNull
                            // Description is mapped to an empty string.
                            objectCode = result.Rows[0]["ExternalCode"] as string;
                            objectDescription = (string)(result.Rows[0]["Description"] != DBNull.Value ? result.Rows[0]["Description"] : "");
                        }
                    }
                    else
                    {
                        // Keys and values are parallel lists, so the index found for a key is also
                        // the index of its value.
                        int index = parametersKeys.IndexOf("Code");
                        if (index > -1)
                        {
                            objectCode = parametersValues[index].ToString();
                        }
                        index = parametersKeys.IndexOf("Description");
                        if (index > -1)
                        {
                            objectDescription = parametersValues[index].ToString();
                        }
                        else
                        {
                            // With a Code key but no Description key, the description is looked up
                            // by object type through GetObjectDescription, which returns "" for
                            // the types it does not know.
                            objectDescription = GetObjectDescription(objectId, objectType);
                        }
                    }

                    // The Code and Description rows are written even when both values are empty,
                    // so the first three numbers of an object-bound log are always taken.
                    query = "insert into LB_UserActionsParameters (LogID, ParameterProgressID, ParameterName, ParameterValue) values (" + logId.ToString() + ", " + progressId++ + ",'Code', @Code)";
                    db.AddParameter("Code", objectCode);
                    db.ExecuteNonQuery(query);

                    query = "insert into LB_UserActionsParameters (LogID, ParameterProgressID, ParameterName, ParameterValue) values (" + logId.ToString() + ", " + progressId++ + ",'Description', @Description)";
                    db.AddParameter("Description", objectDescription);
                    db.ExecuteNonQuery(query);

                    // The remaining caller keys are logged generically unless one of the function
                    // codes below takes over their handling.
                    bool logOtherParameters = true;


                    // For this function code, when objectType is "Controller", the first value is
                    // a ControllerErrorID. It is removed from both lists and replaced at the end
                    // by ALARM_CODE and ALARM_DESCRIPTION read from ControllerErrors, and then the
                    // adjusted lists are logged. For any other object type nothing further is
                    // logged.
                    if (functionCode == "ALARMS_BLOCKING_ACCESS")
                    {
                        logOtherParameters = false;

                        // On alarm blocking action, the parameter of the sp is the primary key of the table ControllerErrors which keeps the alarm codes/descriptions
                        // We copy here code and description, we delete this parameter before call the function, then we restore it
                        DataTable dtCode = null;

                        if (objectType == "Controller")
                        {
                            // The first value must be a boxed int; any other type makes this cast
                            // throw.
                            int alarmID = (int)parametersValues[0];
                            parametersKeys.RemoveAt(0);
                            parametersValues.RemoveAt(0);

                            query = "select CE.ControllerErrorCode as Code, CE.Description as Description from ControllerErrors CE where CE.ControllerErrorID = " + alarmID.ToString();

                            dtCode = db.ExecuteQuery(query);
                            if (dtCode != null && dtCode.Rows.Count > 0)
                            {
                                parametersKeys.Add("ALARM_CODE");
                                parametersValues.Add(dtCode.Rows[0]["Code"] as string);
                                parametersKeys.Add("ALARM_DESCRIPTION");
                                parametersValues.Add(dtCode.Rows[0]["Description"] as string);
                            }

                            // Logging resumes at progressId, which already points after Object,
                            // Code and Description, and the method returns the next free number.
                            progressId = LogActivityParameters(0, progressId, logId, parametersKeys, parametersValues);
                        }

                    }
                    // These function codes pass a ControllerAlarmID as the first value. The
                    // caller's lists are cleared and rebuilt from D_ControllerAlarms and its
                    // ControllerErrors row, so none of the caller's own keys are logged.
                    if (functionCode == "ALARMS_ACKNOWLEDGE_ACCESS" || functionCode == "MANUAL_ALARMS_EDIT" || functionCode == "ADD_MANUAL_ALARMS_EDIT" || functionCode == "CLOSE_MANUAL_ALARMS_EDIT")
                    {
                        logOtherParameters = false;
                        int _ControllerAlarmID = (int)parametersValues[0];

                        string _ControllerAlarmCode = string.Empty;
                        string _ControllerAlarmDescription = string.Empty;
                        string _ControllerAlarmNote = string.Empty;
                        parametersKeys.Clear();
                        parametersValues.Clear();

                        DataTable dtCode = null;
                        if (objectType == "Controller")
                        {
                            // The alarm's code comes from ControllerErrors, while its description
                            // and note come from the alarm row itself.
                            query = @"select CE.ControllerErrorCode as Code, DA.Description as Description, DA.Note as Note from D_ControllerAlarms DA
								inner join ControllerErrors CE on DA.ControllerErrorID = CE.ControllerErrorID
								Where ControllerAlarmID = " + _ControllerAlarmID.ToString();
                        }

                        dtCode = db.ExecuteQuery(query);
                        if (dtCode != null && dtCode.Rows.Count > 0)
                        {
                            _ControllerAlarmCode = dtCode.Rows[0]["Code"] as string;
                            _ControllerAlarmDescription = dtCode.Rows[0]["Description"] as string;
                            _ControllerAlarmNote = dtCode.Rows[0]["Note"] as string;
                        }

                        // Alarm rows, and the copy of the alarm's stored parameters, are written
                        // only when a code was read from the database.
                        if (_ControllerAlarmCode != string.Empty)
                        {
                            parametersKeys.Add("ALARM_CODE");
                            parametersValues.Add(_ControllerAlarmCode);
                            parametersKeys.Add("ALARM_DESCRIPTION");
                            parametersValues.Add(_ControllerAlarmDescription);
                            parametersKeys.Add("ALARM_NOTE");
                            parametersValues.Add(_ControllerAlarmNote);

                            progressId = LogActivityParameters(0, progressId, logId, parametersKeys, parametersValues);

                            // Copies the alarm's stored parameters in their own
                            // ParameterProgressID order, renumbering them after the rows already
                            // written. With Object, Code and Description as 1 to 3 and the three
                            // ALARM_ rows as 4 to 6, the first copied parameter becomes 7.
                            query = "select * from D_ControllerAlarmsParameters Where ControllerAlarmID = " + _ControllerAlarmID.ToString() + " order by ParameterProgressID asc";
                            dtCode = db.ExecuteQuery(query);
                            if (dtCode != null && dtCode.Rows.Count > 0)
                            {
                                foreach (DataRow page in dtCode.Rows)
                                {
                                    query = "insert into LB_UserActionsParameters (LogID, ParameterProgressID, ParameterName, ParameterValue) values (" + logId.ToString() + ", " + progressId++ + ",@ParameterName, @Description)";
                                    db.AddParameter("ParameterName", page["ParameterName"]);
                                    db.AddParameter("Description", page["ParameterValue"]);
                                    db.ExecuteNonQuery(query);
                                }
                            }

                        }

                    }

                    // This is the path for function codes that none of the branches above handle,
                    // and it runs after the object rows have been written.
                    if (logOtherParameters)
                    {
                        LogActivityParameters(0, progressId, logId, parametersKeys, parametersValues);
                    }
                }
                else
                {
                    // Without a target object, numbering starts at 1 and every caller key except
                    // Object and Code is written through LogActivityParameters.
                    LogActivityParameters(0, progressId, logId, parametersKeys, parametersValues);
                }
            }
        }

        return insertOperationResult;
    }

    /// <summary>
    /// Looks up a description for three route-related object types. "RouteSegment" is matched by
    /// LocatingSegmentID in EmergencyRoutes, "RouteSector" by EmergencySectorID, and "Route" by
    /// EmergencyRouteID in EmergencyRouteList. The first row's Description is returned, DBNull
    /// becomes null through the as cast, and "" is returned when no table or no row comes back.
    /// </summary>
    private string GetObjectDescription(int objectId, string objectType)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;

        string query = "";

        // Any other objectType leaves the query as an empty string.
        switch (objectType)
        {
            case ("RouteSegment"):
                query = "select Description from EmergencyRoutes where LocatingSegmentID = " + objectId.ToString();
                break;
            case ("RouteSector"):
                query = "select Description from EmergencySectors where EmergencySectorID = " + objectId.ToString();
                break;
            case ("Route"):
                query = "select Description from EmergencyRouteList where EmergencyRouteID = " + objectId.ToString();
                break;
        }

        DataTable result = manager.ExecuteQuery(query);

        if (result != null && result.Rows.Count > 0)
        {
            return result.Rows[0]["Description"] as string;
        }

        return "";
    }

    /// <summary>
    /// Writes caller-supplied key/value pairs as detail rows, starting at startIndex in the lists
    /// and at startProgressId in the numbering, and returns the next free number. With
    /// startProgressId 4 and keys Code, speed, mode, it writes speed as row 4 and mode as row 5,
    /// then returns 6. Each key must be a string, or the cast throws. parametersValues must be at
    /// least as long as parametersKeys, because values are read at the same index.
    /// </summary>
    private int LogActivityParameters(int startIndex, int startProgressId, int logId, ArrayList parametersKeys, ArrayList parametersValues)
    {
        //Creo manager
        DbManager db = new DbManager();
        db.CommandType = CommandType.Text;

        // Each row is inserted as it is found; there is no shared transaction, so a failure
        // part-way leaves the earlier rows in place.
        for (int i = startIndex; i < parametersKeys.Count; i++)
        {
            //Code e Object sono esclusi, sono gi in Code, Description e Object
            if ((string)parametersKeys[i] != "Object" && (string)parametersKeys[i] != "Code")
            {
                // startProgressId is post-incremented only for rows actually written, so skipped
                // keys leave no gaps in the numbering.
                string query = "insert into LB_UserActionsParameters (LogID, ParameterProgressID, ParameterName, ParameterValue) values (" + logId.ToString() + ", " + startProgressId++ + ",@ParameterName, @Description)";
                db.AddParameter("ParameterName", parametersKeys[i]);
                db.AddParameter("Description", parametersValues[i]);
                db.ExecuteNonQuery(query);

            }

        }

        return startProgressId;
    }


    #endregion

    #region User Dash

    /// <summary>
    /// Lists only the activated views linked to the user through UserViews, giving each view's id,
    /// title and layout id.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetUserDashViews(int UserId)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@UserId", UserId);
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(@"
            SELECT 
	        V.ViewId,
	        V.Title,
			v.layoutId 
	        FROM Views V
	        INNER JOIN UserViews UV
	        ON V.ViewId = UV.ViewId
	        WHERE UV.UserId = @UserId and v.isActivated = 1
        ");
    }

    /// <summary>
    /// Stores position and size as the strings the caller sends. Only an existing UI_ViewContents
    /// row is changed; an id without such a row is not inserted.
    /// </summary>
    [WebMethod(Description = "")]
    public bool SetUserViewContentSettings(int ViewContentID, string X, string Y, string width, string height)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@X", X);
        manager.AddParameter("@Y", Y);
        manager.AddParameter("@width", width);
        manager.AddParameter("@height", height);
        manager.AddParameter("@ViewContentID", ViewContentID);
        manager.CommandType = CommandType.Text;
        return manager.ExecuteNonQuery(@"UPDATE UI_ViewContents SET ViewX = @X, ViewY = @Y, ContentWidth = @width, ContentHeight = @height WHERE ViewContentID = @ViewContentID");
    }

    /// <summary>
    /// Adds a content item to a view in two tables. Both inserts reuse one new id, computed as the
    /// highest ViewContentID in ViewContents plus one, so the ViewContents row and its
    /// UI_ViewContents layout row share a key. With a current maximum of 17, both rows get 18; with
    /// an empty table they get 1. The parameter sizes cap Title at 50 and Url at 500 characters.
    /// </summary>
    [WebMethod(Description = "")]
    public bool AddUserViewContent(string Title, string Url, int ViewID, string X, string Y, string width, string height)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@Title", Title, SqlDbType.NVarChar, 50);
        manager.AddParameter("@Url", Url, SqlDbType.NVarChar, 500);
        manager.AddParameter("@ViewId", ViewID);
        manager.AddParameter("@ViewX", X);
        manager.AddParameter("@ViewY", Y);
        manager.AddParameter("@ContentWidth", width);
        manager.AddParameter("@ContentHeight", height);
        manager.CommandType = CommandType.Text;

        return manager.ExecuteNonQuery(@"  DECLARE @NewContentId INT
                                        SET @NewContentId = (isnull((SELECT MAX(ViewContentID) FROM ViewContents), 0) + 1)
                                        INSERT INTO ViewContents (ViewContentID, Title, Url, ViewId)
                                        VALUES (
	                                        @NewContentId,
	                                        @Title,
	                                        @Url,
	                                        @ViewId
                                        )
                                        INSERT INTO UI_ViewContents (ViewContentID,ViewX,ViewY,ContentWidth,ContentHeight)
                                        VALUES(
	                                        @NewContentId,
	                                        @ViewX,
	                                        @ViewY,
	                                        @ContentWidth,
	                                        @ContentHeight
                                        )");
    }

    /// <summary>
    /// The left join keeps content items that have no UI_ViewContents row; for them the position
    /// and size columns come back as DBNull.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetUserContentsByView(int ViewId)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@ViewId", ViewId);
        manager.CommandType = CommandType.Text;
        return manager.ExecuteQuery(@"
            SELECT 
	            VC.ViewContentID,
	            VC.Title,
	            VC.Url,
	            UVC.ViewX,
	            UVC.ViewY,
	            UVC.ContentWidth,
	            UVC.ContentHeight,
				VC.ObjectID,
				VC.ObjectTypeID
             FROM ViewContents VC
	            LEFT JOIN UI_ViewContents UVC
	            ON VC.ViewContentId = UVC.ViewContentId
            WHERE VC.ViewId = @ViewId
        ");
    }

    /// <summary>
    /// Returns the ObjectTypeID whose Description equals the text given, or -1 when nothing
    /// matches. A missing row, a null table or a failed conversion all end in the empty catch,
    /// which leaves the -1 in place.
    /// </summary>
    [WebMethod(Description = "")]
    public int GetObjectTypeIdByObjDescr(string objDescr)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@objDescr", objDescr);
        manager.CommandType = CommandType.Text;
        int result = -1;
        try
        {
            result = Convert.ToInt32(manager.ExecuteQuery(@"select ObjectTypeID FROM ObjectTypes where Description = @objDescr").Rows[0]["ObjectTypeID"]);
        }
        catch
        {
        }
        return result;
    }

    /// <summary>
    /// Finds the most recent access of the user that has no logout time and returns its AccessID,
    /// or -1 when the user has no open access.
    /// </summary>
    [WebMethod]
    public int GetCurrentAccessIdByUser(int UserId)
    {
        int result = -1;
        DbManager manager = new DbManager() { CommandType = CommandType.Text };
        manager.AddParameter("@UserId", UserId, SqlDbType.Int);
        var dt = manager.ExecuteQueryWithPrepare(@"SELECT TOP 1 AccessID FROM UserWebAccess where UserID = @UserId AND logoutTime IS NULL ORDER BY WebAccessTime desc");

        if (dt != null && dt.Rows.Count > 0)
        {
            result = Convert.ToInt32(dt.Rows[0]["AccessID"]);
        }

        return result;
    }

    /// <summary>
    /// Returns true only when the user's most recent open access has this exact SessionID and began
    /// less than 24 hours before the server's local current time. The start time is turned into
    /// text and parsed back with the current culture, and a failed parse gives false. An access
    /// opened at 08:00 still counts at 07:59 the next day (23.98 hours) but not at 08:01.
    /// </summary>
    [WebMethod]
    public bool CheckCurrentAccessByUserAndSession(int UserId, string SessionID)
    {
        bool result = false;
        DbManager manager = new DbManager() { CommandType = CommandType.Text };
        manager.AddParameter("@UserId", UserId, SqlDbType.Int);
        manager.AddParameter("@SessionID", SessionID, SqlDbType.VarChar, 1000);
        var dt = manager.ExecuteQueryWithPrepare($@"
			SELECT TOP 1 AccessID, SessionID, WebAccessTime
			FROM UserWebAccess 
			WHERE UserID = @UserId 
			AND SessionID = @SessionID
			AND logoutTime IS NULL 
			ORDER BY WebAccessTime desc");

        if (dt != null && dt.Rows.Count > 0)
        {
            DateTime webAccessTime = DateTime.MinValue;
            // Interpolating the cell turns DBNull into an empty string, which fails to parse and
            // so returns false.
            if (DateTime.TryParse($"{dt.Rows[0]["WebAccessTime"]}", out webAccessTime))
            {
                if ((DateTime.Now - webAccessTime).TotalHours < 24)
                {
                    result = true;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Runs InsertUserFavorite under the manager's default command type. The four values are passed
    /// through unchanged, and RemoveUserFavorite expects the same set.
    /// </summary>
    [WebMethod(Description = "")]
    public bool InsertUserFavorite(int userID, string type, string title, string url)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@UserID", userID);
        manager.AddParameter("@Type", type);
        manager.AddParameter("@Title", title);
        manager.AddParameter("@Url", url);
        return manager.ExecuteNonQuery("InsertUserFavorite");
    }

    /// <summary>
    /// Uses the same four values as InsertUserFavorite, so a favorite is identified by user, type,
    /// title and url together.
    /// </summary>
    [WebMethod(Description = "")]
    public bool RemoveUserFavorite(int userID, string type, string title, string url)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@UserID", userID);
        manager.AddParameter("@Type", type);
        manager.AddParameter("@Title", title);
        manager.AddParameter("@Url", url);
        return manager.ExecuteNonQuery("RemoveUserFavorite");
    }


    #endregion

    #region 2012.11 Urban Software Development - Added to manage Standard Application based on WinForms

    /// <summary>
    /// A null address is sent as an empty string. Any Workstations row with clientApps = 1 and the
    /// same IP_Address gives true; no rows or a null table gives false.
    /// </summary>
    [WebMethod(Description = "check if the workstation, identified by the ip address, is registered in the database")]
    public bool IsWorkstationEnabledForStandardApps(string clientIpAddr)
    {
        DbManager manager = new DbManager() { CommandType = CommandType.Text };
        manager.AddParameter("@IP_Address", clientIpAddr ?? "");

        DataTable dt = manager.ExecuteQuery(@"
			select * from dbo.Workstations
			where clientApps=1
			and IP_Address=@IP_Address");

        if (dt != null && dt.Rows.Count > 0)
        {
            return true;
        }
        return false;
    }


    #endregion

    /// <summary>
    /// Fills the last login time and the login count through out parameters and returns true. A
    /// DBNull last login becomes DateTime.MinValue. Any exception is logged by its message only and
    /// gives false; the out values then keep whatever was set before the failure, at least MinValue
    /// and 0.
    /// </summary>
    [WebMethod(Description = "Get Login info for user")]
    public bool GetUserLoginInfo(int userID, out DateTime lastLogin, out int loginCount)
    {
        lastLogin = DateTime.MinValue;
        loginCount = 0;
        try
        {
            using (WS_AccessSetTableAdapters.QueriesTableAdapter queriesAdapter = new WS_AccessSetTableAdapters.QueriesTableAdapter())
            {
                object last = queriesAdapter.GetLastLoginByUserId(userID);
                if (last != DBNull.Value)
                {
                    lastLogin = (DateTime)last;
                }
                else
                {
                    lastLogin = DateTime.MinValue;
                }

                // The count is unboxed directly to int, so the query result must be an int value.
                loginCount = (int)queriesAdapter.CountLoginByUserId(userID);
            }

            return true;
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }

        return false;
    }

    /// <summary>
    /// Loads the software module status table through its table adapter. Any exception is logged
    /// and turned into a null return, so callers have to test for null rather than catch.
    /// </summary>
    [WebMethod(Description = "Get Status for Software Modules")]
    public WS_AccessSet.SoftwareModulesStatusDataTable SoftwareModulesStatus()
    {
        try
        {
            WS_AccessSet.SoftwareModulesStatusDataTable softwareModulesStatusDataTable = new WS_AccessSet.SoftwareModulesStatusDataTable();

            using (WS_AccessSetTableAdapters.SoftwareModulesStatusTableAdapter softwareModulesStatusAdapter = new WS_AccessSetTableAdapters.SoftwareModulesStatusTableAdapter())
            {
                softwareModulesStatusAdapter.Fill(softwareModulesStatusDataTable);
            }

            return softwareModulesStatusDataTable;
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }

        return null;
    }

    /// <summary>
    /// Fills the web pages enabled for the user through FillByUserId and follows the same logging
    /// pattern, returning null on any exception.
    /// </summary>
    [WebMethod(Description = "Returns a list of webpages accessible by user")]
    public WS_AccessSet.WebpagesDataTable EnabledWebPages(int userID)
    {
        try
        {
            WS_AccessSet.WebpagesDataTable webpagesDataTable = new WS_AccessSet.WebpagesDataTable();

            using (WS_AccessSetTableAdapters.WebpagesTableAdapter webpagesAdapter = new WS_AccessSetTableAdapters.WebpagesTableAdapter())
            {
                webpagesAdapter.FillByUserId(webpagesDataTable, userID);
            }

            return webpagesDataTable;
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }

        return null;
    }

    #region Signal Group Diagram

    /// <summary>
    /// ConfigurationID is a decimal here, unlike the int used by the read methods. The four values
    /// go to the SGDInsertViewSettings command under the default command type.
    /// </summary>
    [WebMethod(Description = "Insert a Configuration for Signal Group on the Signal Group Diagram")]
    public bool InsertGSDViewConfiguration2(decimal ConfigurationID, int ControllerID, int ProgressID, int Type)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@ConfigurationID", ConfigurationID);
        manager.AddParameter("@ControllerID", ControllerID);
        manager.AddParameter("@ProgressID", ProgressID);
        manager.AddParameter("@Type", Type);

        return manager.ExecuteNonQuery("SGDInsertViewSettings");
    }

    /// <summary>
    /// Fills a new typed table for the one configuration; the adapter is disposed even if Fill
    /// throws, and in that case the exception reaches the caller.
    /// </summary>
    [WebMethod(Description = "Get Stored Settings for a single configuration of Signal Group Diagram")]
    public WS_AccessSet.SGDGetViewSettings2DataTable GetSGDViewSettings2(int ConfigurationID)
    {
        WS_AccessSet.SGDGetViewSettings2DataTable dtResult = new WS_AccessSet.SGDGetViewSettings2DataTable();

        using (WS_AccessSetTableAdapters.SGDGetViewSettingsTableAdapter2 sgdAdapter = new WS_AccessSetTableAdapters.SGDGetViewSettingsTableAdapter2())
        {
            sgdAdapter.Fill(dtResult, ConfigurationID);
        }

        return dtResult;
    }

    #endregion

    #region Applications

    /// <summary>
    /// Turns each row of the GetApplications result into six strings: key, description, type,
    /// location, parameters and function code. The function code has every "_ACCESS" removed, so
    /// "CCTV_ACCESS" becomes "CCTV"; it is null when the result has no FunctionCode column. A null
    /// table yields an empty array.
    /// </summary>
    [WebMethod(Description = "")]
    public string[][] GetApplications(int userID)
    {
        DbManager manager = new DbManager();
        string[][] results = null;
        int count = 0;
        System.Data.DataTable dt = manager.ExecuteQuery("GetApplications");
        if (dt != null)
        {
            count = dt.Rows.Count;
        }

        results = new string[count][];
        for (int i = 0; i < count; i++)
        {
            results[i] = new string[6] {
                dt.Rows[i]["ApplicationKey"].ToString() ,
                dt.Rows[i]["Description"].ToString() ,
                dt.Rows[i]["Type"].ToString() ,
                dt.Rows[i]["Location"].ToString() ,
                dt.Rows[i]["Parameters"].ToString() ,
                dt.Rows[i].Table.Columns.Contains("FunctionCode") 
					? dt.Rows[i]["FunctionCode"].ToString().Replace("_ACCESS", "")
					: null
            };
        }
        return results;
    }

    /// <summary>
    /// Turns each row into seven strings: object id, object type id, application id, application
    /// key, function code without "_ACCESS", external code and external id. Unlike GetApplications,
    /// every column here must exist or the indexer throws.
    /// </summary>
    [WebMethod(Description = "")]
    public string[][] GetApplicationsObjects()
    {
        DbManager manager = new DbManager();
        string[][] results = null;
        int count = 0;
        System.Data.DataTable dt = manager.ExecuteQuery("GetApplicationsObjects");
        if (dt != null)
        {
            count = dt.Rows.Count;
        }

        results = new string[count][];
        for (int i = 0; i < count; i++)
        {
            results[i] = new string[7] { 
				dt.Rows[i]["ObjectID"].ToString() , 
				dt.Rows[i]["ObjectTypeID"].ToString() , 
				dt.Rows[i]["ApplicationID"].ToString() , 
				dt.Rows[i]["ApplicationKey"].ToString() , 
				dt.Rows[i]["FunctionCode"].ToString()?.Replace("_ACCESS", ""),
				dt.Rows[i]["ExternalCode"].ToString(),
				dt.Rows[i]["ExternalId"].ToString()
			};
        }
        return results;
    }


    #endregion

    #region Users Management

    /// <summary>
    /// Returns users with their authentication server's name and url, sorted by last and then first
    /// name. The inner join drops users whose ServerID has no UserServers row.
    /// </summary>
    [WebMethod(Description = "Get the list of user registered in the system")]
    public DataTable GetUserList2()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = "SELECT UserID,UserName,FirstName,LastName,[Password],DefaultPage,WebLanguage,[Enabled],Name,Url " +
                            "FROM Users U INNER JOIN UserServers US ON U.ServerID = US.ServerID " +
                            "ORDER BY LastName, FirstName ASC";
        return dbManager.ExecuteQuery(query);
    }

    /// <summary>
    /// Uses the same query and row shape as GetUserList2, but the Password column is always an
    /// empty string.
    /// </summary>
    [WebMethod(Description = "Get the list of user registered in the system")]
    public DataTable GetUserList3()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = "SELECT UserID,UserName,FirstName,LastName, '' as [Password],DefaultPage,WebLanguage,[Enabled],Name,Url " +
                            "FROM Users U INNER JOIN UserServers US ON U.ServerID = US.ServerID " +
                            "ORDER BY LastName, FirstName ASC";
        return dbManager.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns the Url of the server with the given name. A null table gives "", and a missing row
    /// makes Rows[0] throw into the catch, which also gives "".
    /// </summary>
    [WebMethod(Description = "Get the Domain from Name in UserServers")]
    public string GetDomainFromName(string domainName)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@domainName", domainName, SqlDbType.VarChar, 100);
        string query = "SELECT Url FROM UserServers WHERE Name=@domainName";
        DataTable dt = manager.ExecuteQuery(query);

        try
        {
            if (dt != null)
            {
                return dt.Rows[0]["Url"].ToString();
            }
            else
            {
                return "";
            }
        }
        catch (Exception)
        {
            return "";
        }

    }

    /// <summary>
    /// Replaces the user's whole skill set in one transaction: every UserSkills row of the user is
    /// deleted, and one row per skill is inserted. Skills 3 and 5 for user 12 produce VALUES (3,
    /// 12),(5, 12). An empty array leaves the user with no skills. A null array throws before any
    /// database work.
    /// </summary>
    [WebMethod(Description = "")]
    public void AddUserSkills(int[] skills, int userId)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;

        List<string> tuple = new List<string>();

        for (int i = 0; i < skills.Length; i++)
        {
            tuple.Add($"({skills[i]}, {userId})");
        }

        try
        {


            // A userId of 0 stands for the user just created; the highest UserID is read instead
            // and the value tuples are rebuilt with it.
            if (userId == 0)
            {
                //Retriving new userId
                string cNewuserId = @"SELECT TOP 1 UserID FROM Users order by userId desc";

                manager.ExecuteScalar(cNewuserId, ref userId);

                tuple.Clear();

                for (int i = 0; i < skills.Length; i++)
                {
                    tuple.Add($"({skills[i]}, {userId})");
                }

            }

            // The INSERT is left out when there are no tuples, because an empty VALUES list is not
            // valid SQL; the DELETE still runs.
            string cQuery = $@"
        BEGIN TRANSACTION;

        DELETE FROM UserSkills where userId =  {userId}
{(tuple.Count == 0 ? "" : $@"
        INSERT INTO UserSkills (
            SkillID, 
            UserID
        ) 
        VALUES {string.Join(",", tuple)}")}
        
        COMMIT;
        ";

            manager.ExecuteNonQuery(cQuery);
        }
        catch (Exception exc)
        {
            throw exc;
        }


    }

    /// <summary>
    /// Inserts a user when userID is 0 and updates the existing user otherwise. An empty domain
    /// links the user to the UserServers row whose Url is null; any other domain is matched on Url.
    /// An empty email is stored as NULL. After a successful insert, the method adds a UserGroups
    /// row with the initial group and a userPreferences row whose FileExport comes from the
    /// ExportTransport system parameter.
    /// </summary>
    [WebMethod(Description = "Insert or Update a User")]
    public void UpdateUser(int userID, string username, string firstname, string lastname, string domain, bool is_enabled, int intialGroup, string email)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;

        string action;
        // This next-id read runs for updates as well; its value is bound as @UserID only on the
        // insert path.
        string getNewIDQuery = "SELECT ISNULL(MAX(UserID),0)+1 AS newUserId FROM Users";
        DataTable result = manager.ExecuteQuery(getNewIDQuery);
        int newID = (int)result.Rows[0]["newUserId"];

        string query = "";
        if (userID == 0)
        {
            action = "insert";
            if (!String.IsNullOrEmpty(domain))
            {
                // The new UserID is computed inside the insert statement itself as the highest
                // UserID plus one.
                query = @"INSERT INTO Users (UserID,UserName,FirstName,LastName,ServerID,[Enabled],EMail) 
                        SELECT A.newUserID,@UserName,@FirstName,@LastName,A.serverID,@Enabled,@EMail
                        FROM (SELECT ISNULL(MAX(UserID),0)+1 AS newUserId, (SELECT ServerID FROM UserServers WHERE Url = @Domain) AS serverID FROM Users) A";
            }
            else
            {
                query = @"INSERT INTO Users (UserID,UserName,FirstName,LastName,ServerID,[Enabled],EMail)  
                        SELECT A.newUserID,@UserName,@FirstName,@LastName,A.serverID,@Enabled,@EMail 
                        FROM (SELECT ISNULL(MAX(UserID),0)+1 AS newUserId, (SELECT ServerID FROM UserServers WHERE Url IS NULL) AS serverID FROM Users) A";
            }
        }
        else
        {
            action = "update";
            if (!String.IsNullOrEmpty(domain))
            {
                query = "UPDATE Users SET UserName = @UserName, FirstName = @FirstName, " +
                                "LastName = @LastName, ServerID = (SELECT ServerID FROM UserServers WHERE Url = @Domain), [Enabled] = @Enabled, EMail = @EMail WHERE UserID = @UserID";
            }
            else
            {
                query = "UPDATE Users SET UserName = @UserName, FirstName = @FirstName, " +
                                "LastName = @LastName, ServerID = (SELECT ServerID FROM UserServers WHERE Url IS NULL), [Enabled] = @Enabled, EMail = @EMail WHERE UserID = @UserID";
            }
        }

        manager.AddParameter("@UserID", action == "update" ? userID : newID, SqlDbType.Int);
        manager.AddParameter("@UserName", username, SqlDbType.VarChar, 50);
        manager.AddParameter("@FirstName", firstname, SqlDbType.VarChar, 50);
        manager.AddParameter("@LastName", lastname, SqlDbType.VarChar, 50);
        if (!String.IsNullOrEmpty(domain))
        {
            manager.AddParameter("@Domain", domain, SqlDbType.VarChar, 1000);
        }

        manager.AddParameter("@Enabled", is_enabled, SqlDbType.Bit);
        // An empty email becomes DBNull, so the column holds NULL rather than an empty string.
        manager.AddParameter("@EMail", !string.IsNullOrEmpty(email) ? email : (object)DBNull.Value, SqlDbType.NVarChar, 8000);

        bool success = manager.ExecuteNonQueryWithPrepare(query);

        // Both follow-up rows target the highest UserID, so they rely on the user just inserted
        // being the one with the largest id.
        if (success && action == "insert")
        {
            //Aggiungo Gruppo
            manager.AddParameter("@GroupID", intialGroup, SqlDbType.Int);
            manager.ExecuteNonQuery("insert into UserGroups (UserID, GroupID) select isnull(max(UserID),1) as LastUserID, @GroupID from Users");

            manager.ExecuteNonQuery("INSERT INTO userPreferences (UserID, FileExport) VALUES ( (SELECT isnull(max(UserID),1) FROM Users),(SELECT ParamValue FROM SystemParameters WHERE ParamName = 'ExportTransport'))");
        }

    }

    /// <summary>
    /// Sets the user's file export preference through the UpdateUserPreferences stored procedure.
    /// </summary>
    [WebMethod(Description = "Insert or Update a User Preferences")]
    public bool UpdateUserPreferences(int userID, int fileExport)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.StoredProcedure;
        string query = "UpdateUserPreferences";
        manager.AddParameter("@UserID", userID);
        manager.AddParameter("@FileExport", fileExport);
        return manager.ExecuteNonQuery(query);
    }

    /// <summary>
    /// Moves every UserGroups row of the user to the new group; a user without a UserGroups row is
    /// not given one.
    /// </summary>
    [WebMethod(Description = "Change User Group")]
    public bool ChangeUserGroup(int userId, int groupId)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@UserID", userId, SqlDbType.Int);
        manager.AddParameter("@GroupID", groupId, SqlDbType.Int);
        return manager.ExecuteNonQueryWithPrepare("update UserGroups set GroupID = @GroupID where UserID = @UserID");
    }

    #endregion

    #region Roles Management 

    /// <summary>
    /// Lists the visible functions with the descriptions of their level and object type. The inner
    /// joins drop functions whose level or object type row is missing. Rows are sorted by object
    /// type, then level, then description.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetURFunctions()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        string query = @"
        select 
	        F.FunctionID,
	        F.FunctionLevelID,
	        F.ObjectTypeID,
	        F.Description as FunctionDescription, 
	        O.Description as ObjectTypeDescription,
	        FL.Description as FunctionLevelDescription
        from 
        UR_Functions F inner join 
        UR_FunctionLevels FL on F.FunctionLevelID = FL.FunctionLevelID inner join 
        ObjectTypes O on O.ObjectTypeID = F.ObjectTypeID
		where F.Visible = 1
        order by F.ObjectTypeID, O.Description, F.FunctionLevelID, F.Description ASC
        ";

        return dbManager.ExecuteQuery(query);
    }

    [WebMethod(Description = "")]
    public DataTable GetURFunctionLevels()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = "select * from UR_FunctionLevels";

        return dbManager.ExecuteQuery(query);
    }

    /// <summary>
    /// Moves one function to a different level; it does not check that the level exists.
    /// </summary>
    [WebMethod(Description = "")]
    public void UpdateURFuctionLevel(int functionid, int newfunctionlevelid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = "update UR_Functions set FunctionLevelID = @FunctionLevelID where FunctionID = @FunctionID";
        dbManager.AddParameter("@FunctionID", functionid, SqlDbType.Int);
        dbManager.AddParameter("@FunctionLevelID", newfunctionlevelid, SqlDbType.Int);
        dbManager.ExecuteNonQueryWithPrepare(query);
    }

    [WebMethod(Description = "")]
    public DataTable GetURRoles()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = @"select RoleID,Code,Description from Roles";

        return dbManager.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns every function level for the role, with Enabled set to 1 when a UR_RoleRights row
    /// links the two and 0 otherwise. With levels 1, 2 and 3 and the role holding only level 2, the
    /// rows are 0, 1 and 0.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetURRoleRights(int roleid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = @"
            select FL.FunctionLevelID,FL.Description as 'FunctionLevel',
            case when RR.FunctionLevelID is null then 0 else 1 end as 'Enabled'  
            from UR_FunctionLevels FL 
            left join UR_RoleRights RR on FL.FunctionLevelID = RR.FunctionLevelID and RR.RoleID = @RoleID
        ";

        dbManager.AddParameter("@RoleID", roleid, SqlDbType.Int);

        return dbManager.ExecuteQueryWithPrepare(query);
    }

    /// <summary>
    /// Deletes any existing right before inserting, so the pair never has more than one row and
    /// repeating a call gives the same result. Passing false only deletes.
    /// </summary>
    [WebMethod(Description = "")]
    public void SetURRoleRightEnabled(int roleid, int functionlevelid, bool enabled)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        string query = "delete from UR_RoleRights where RoleID = @RoleID and FunctionLevelID = @FunctionLevelID";
        dbManager.AddParameter("@RoleID", roleid, SqlDbType.Int);
        dbManager.AddParameter("@FunctionLevelID", functionlevelid, SqlDbType.Int);
        dbManager.ExecuteNonQueryWithPrepare(query);

        if (enabled)
        {
            query = "insert into UR_RoleRights (RoleID,FunctionLevelID) values (@RoleID,@FunctionLevelID)";
            // The same values are added again before the second statement, just as they were
            // before the first one.
            dbManager.AddParameter("@RoleID", roleid, SqlDbType.Int);
            dbManager.AddParameter("@FunctionLevelID", functionlevelid, SqlDbType.Int);
            dbManager.ExecuteNonQueryWithPrepare(query);
        }


    }

    /// <summary>
    /// Inserts a role when roleID is 0, using the highest RoleID plus one, and updates the role
    /// otherwise. The parameter sizes cap Code at 10 and Description at 255 characters.
    /// </summary>
    [WebMethod(Description = "Insert or Update a Role")]
    public void UpdateRole(int roleID, string code, string description)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "";
        if (roleID == 0)
        {
            query = "insert into Roles (RoleID,Code,Description) select A.newRoleId,@Code,@Description from (select isnull(max(RoleID),0)+1 as newRoleId from Roles) A";
        }
        else
        {
            query = "update Roles set Code = @Code, Description = @Description where RoleID = @RoleID";
        }

        manager.AddParameter("@RoleID", roleID, SqlDbType.Int);
        manager.AddParameter("@Code", code, SqlDbType.VarChar, 10);
        manager.AddParameter("@Description", description, SqlDbType.VarChar, 255);

        manager.ExecuteNonQueryWithPrepare(query);
    }

    /// <summary>
    /// Removes the role's rights before the role itself, so no UR_RoleRights row is left referring
    /// to the deleted RoleID.
    /// </summary>
    [WebMethod(Description = "Delete a Role")]
    public void DeleteRole(int roleID)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "delete from UR_RoleRights where RoleID = @RoleID";
        manager.AddParameter("@RoleID", roleID, SqlDbType.Int);
        manager.ExecuteNonQueryWithPrepare(query);

        query = "delete from Roles where RoleID = @RoleID";
        manager.AddParameter("@RoleID", roleID, SqlDbType.Int);
        manager.ExecuteNonQueryWithPrepare(query);
    }

    /// <summary>
    /// Follows the same pattern as UpdateRole: id 0 inserts with the highest FunctionLevelID plus
    /// one, and any other id updates the description.
    /// </summary>
    [WebMethod(Description = "Insert or Update a Function Level")]
    public void UpdateURFunctionLevel(int functionLevelID, string description)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "";

        if (functionLevelID == 0)
        {
            query = "insert into UR_FunctionLevels (FunctionLevelID,Description) select A.newFunctionLevelId,@Description from (select isnull(max(FunctionLevelID),0)+1 as newFunctionLevelId from UR_FunctionLevels) A";
        }
        else
        {
            query = "update UR_FunctionLevels set Description = @Description where FunctionLevelID = @FunctionLevelID";
        }

        manager.AddParameter("@FunctionLevelID", functionLevelID, SqlDbType.Int);
        manager.AddParameter("@Description", description, SqlDbType.VarChar, 255);

        manager.ExecuteNonQueryWithPrepare(query);
    }

    /// <summary>
    /// Deletes the level's rights and then the level. Functions that were on it are moved to level
    /// 0 instead of being deleted, so they remain listed under that level.
    /// </summary>
    [WebMethod(Description = "Delete a Function Level")]
    public void DeleteURFunctionLevel(int functionLevelID)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "delete from UR_RoleRights where FunctionLevelID = @FunctionLevelID";
        manager.AddParameter("@FunctionLevelID", functionLevelID, SqlDbType.Int);
        manager.ExecuteNonQueryWithPrepare(query);

        query = "delete from UR_FunctionLevels where FunctionLevelID = @FunctionLevelID";
        manager.AddParameter("@FunctionLevelID", functionLevelID, SqlDbType.Int);
        manager.ExecuteNonQueryWithPrepare(query);

        query = "UPDATE UR_Functions SET FunctionLevelID = 0 WHERE FunctionLevelID = @FunctionLevelID";
        manager.AddParameter("@FunctionLevelID", functionLevelID, SqlDbType.Int);
        manager.ExecuteNonQueryWithPrepare(query);
    }


    #endregion

    #region UR Groups

    /// <summary>
    /// Returns whatever the URGetAreasVisible stored procedure gives for the user;
    /// GetURVisibleAreaTypesForUser reads the AreaType column of this result.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetURAreasVisibleForUserWalk(int userid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.StoredProcedure;
        dbManager.AddParameter("@UserID", userid, SqlDbType.Int);
        return dbManager.ExecuteQueryWithPrepare("URGetAreasVisible");
    }

    /// <summary>
    /// Collects the user's directly assigned groups and every group in a GroupsHierarchy row where
    /// either that group or its child is one of them. It adds the groups returned by GetUserGroups,
    /// removes duplicates, and joins the result to Groups ordered by description.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetURGroupsVisibleForUserWalk(int userid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = @"
            select B.* from (
            select distinct A.GroupID from (
	            select GroupID from GroupsHierarchy AH 
	            where AH.GroupID in 
		            (select UR.GroupID from UserGroups UR where UR.UserID = @UserID)
	            or AH.ChildGroupID in 
		            (select UR.GroupID from UserGroups UR where UR.UserID = @UserID)
	            union 
	            select UR.GroupID from UserGroups UR where UR.UserID = @UserID
	            union
				select GroupID from GetUserGroups(@UserID)
            ) A ) C inner join Groups B on B.GroupID = C.GroupID order by B.Description
        ";

        manager.AddParameter("@UserID", userid, SqlDbType.Int);

        return manager.ExecuteQueryWithPrepare(query);
    }

    /// <summary>
    /// Reduces the user's visible areas to their distinct AreaType values, in a table named
    /// AreaTypes. The GetUserEnabledFunctions methods read the first column of each row as an int.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetURVisibleAreaTypesForUser(int userid)
    {
        DataTable areas = GetURAreasVisibleForUserWalk(userid);
        return DbManager.SelectDistinct("AreaTypes", areas, "AreaType");
    }

    /// <summary>
    /// A missing template id is sent as DBNull; the function's fourth argument is always null.
    /// </summary>
    [WebMethod(Description = "GetWorkflowAvailableOwnerIds")]
    public DataTable GetWorkflowAvailableOwnerIds(int areaid, int limit, int? templateId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@AreaID", areaid);
        manager.AddParameter("@Limit", limit);
        manager.AddParameter("@TemplateID", templateId.HasValue ? (object)templateId : DBNull.Value);

        string query = @"select UserID, Firstname, Lastname, Username from dbo.WM_GetAvailableOwnerIds(@AreaID, @Limit, @TemplateID, null)";

        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Reads the first row returned by WM_SelectWorkFlowInstances. If the procedure returns no row,
    /// First throws InvalidOperationException. Field&lt;int&gt; throws on a DBNull in any field
    /// except AreaID, which is read as a nullable int.
    /// </summary>
    [WebMethod(Description = "GetWorkflowInstance")]
    public WorkflowInstanceDto GetWorkflowInstance(int? workflowInstanceId, int? taskInstanceId)
    {
        DbManager manager = new DbManager { CommandType = CommandType.StoredProcedure };
        manager.AddParameter("workflowInstanceId", workflowInstanceId.HasValue ? (object)workflowInstanceId : DBNull.Value);
        manager.AddParameter("taskInstanceId", taskInstanceId.HasValue ? (object)taskInstanceId : DBNull.Value);
        manager.AddParameter("taskTimeoutSeconds", DBNull.Value);

        var row = manager.ExecuteQuery("dbo.WM_SelectWorkFlowInstances").AsEnumerable().First();

        return new WorkflowInstanceDto
        {
            WorkflowTemplateID = row.Field<int>("WorkflowTemplateID"),
            TaskInstanceID = row.Field<int>("TaskInstanceID"),
            OwnerID = row.Field<int>("OwnerID"),
            AssigneeID = row.Field<int>("AssigneeID"),
            WorkflowInstanceID = row.Field<int>("WorkflowInstanceID"),
            AreaID = row.Field<int?>("AreaID")
        };
    }

    /// <summary>
    /// Returns whatever the URGetUsersRolesForArea stored procedure gives for the area.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetUsersWithRoleForArea(int areaid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.StoredProcedure;
        string storedprocedure = "URGetUsersRolesForArea";
        manager.AddParameter("@AreaID", areaid);
        return manager.ExecuteQuery(storedprocedure);
    }

    [WebMethod(Description = "GetAllNetworkAreas")]
    public DataTable GetAllNetworkAreas()
    {
        var manager = new DbManager { CommandType = CommandType.StoredProcedure };

        return manager.ExecuteQuery("dbo.WM_GetAllNetworkAreas");
    }

    /// <summary>
    /// Lists each area the user holds a role in, with role and area descriptions and the area type;
    /// rows whose role or area no longer exist are dropped by the inner joins.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetURUserRoles(int userid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = @"
			select 
				U.UserID,
				A.AreaID,
				A.Description as Area,
				R.RoleID,
				R.Description as Role,
				A.AreaType as AreaType
			from UserRole UR 
			inner join Users U on U.UserID = UR.UserID
			inner join Roles R on R.RoleID = UR.RoleID
			inner join Areas A on UR.AreaID = A.AreaID
			where U.UserID = @UserID
        ";
        dbManager.AddParameter("@UserID", userid, SqlDbType.Int);
        return dbManager.ExecuteQueryWithPrepare(query);
    }

    /// <summary>
    /// Returns the RoleID rows of roles whose Description is exactly 'Viewer' and that are held by
    /// the user, so an empty table means the user has no such role.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetUserRolesViewer(int userid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = @"
			SELECT R.RoleID as RoleID
			FROM UserRole as UR
			inner join Roles as R on UR.RoleID = R.RoleID 
			WHERE UserID = @UserID and Description = 'Viewer'
        ";
        manager.AddParameter("@UserID", userid, SqlDbType.Int);
        return manager.ExecuteQueryWithPrepare(query);
    }

    /// <summary>
    /// Users qualify when they hold no role anywhere, or when they hold no role in the area and
    /// none in its child areas. DISTINCT removes the duplicates caused by users with several roles.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetFreeUsersForAddToArea(int destinationareaid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = @"
                select distinct U.UserID,U.Username, U.Firstname, U.LastName from Users U left join UserRole UR on U.UserID = UR.UserID
                            where (UR.UserID is null) or 
                
                (
                    U.UserID not in (select UserID from GetUsersRolesForArea(@AreaID))
                    and 
                    U.UserID not in (select URA.UserID from AreasHierarchy UA inner join UserRole URA on UA.ChildAreaID = URA.AreaID where UA.AreaID = @AreaID)
                )
        ";
        manager.AddParameter("@AreaID", destinationareaid, SqlDbType.Int);
        return manager.ExecuteQueryWithPrepare(query);
    }


    /// <summary>
    /// Removes every role the user has in the area, whatever the RoleID.
    /// </summary>
    [WebMethod(Description = "")]
    public bool RemoveURRoleFromArea(int userid, int areaid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "delete from UserRole where AreaID = @AreaID and UserID = @UserID";
        manager.AddParameter("@AreaID", areaid, SqlDbType.Int);
        manager.AddParameter("@UserID", userid, SqlDbType.Int);
        return manager.ExecuteNonQueryWithPrepare(query);
    }

    /// <summary>
    /// Inserts without checking for an existing assignment, which is why GetFreeUsersForAddToArea
    /// is there to pick candidates.
    /// </summary>
    [WebMethod(Description = "")]
    public bool AddURRoleToArea(int userid, int areaid, int roleid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "insert into UserRole (UserID, AreaID, RoleID) values (@UserID,@AreaID,@RoleID)";
        manager.AddParameter("@UserID", userid, SqlDbType.Int);
        manager.AddParameter("@AreaID", areaid, SqlDbType.Int);
        manager.AddParameter("@RoleID", roleid, SqlDbType.Int);
        return manager.ExecuteNonQueryWithPrepare(query);
    }

    /// <summary>
    /// Starts from the functions the user has, including inherited ones. It then appends one
    /// synthetic row per visible area type, with AreaID 0, ObjectTypeID 0 and FunctionCode set to
    /// the area's access code. Area type 3 adds "CCTV_ACCESS"; type 6 and any type without a case
    /// add "OMNIA_ACCESS". AcceptChanges marks the added rows as unchanged, so the returned table
    /// carries no pending inserts.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetUserEnabledFunctions(int userid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "select * from GetUserFunctionsWithInheritance(@UserID)";
        manager.AddParameter("@UserID", userid, SqlDbType.Int);
        var functions = manager.ExecuteQueryWithPrepare(query);

        foreach (DataRow areaType in GetURVisibleAreaTypesForUser(userid).Rows)
        {
            DataRow row = functions.NewRow();
            // The first column of the area type table must hold a boxed int, or this cast throws.
            int area = (int)areaType[0];
            string access = "";

            // Maps each numeric area type to its code through the OmniaAreaTypes values, so those
            // values must match the AreaType ids stored in the database.
            switch (area)
            {
                case (int)OmniaAreaTypes.TRAFFICCONTROL:
                    access = "TRAFFIC_CONTROL";
                    break;
                case (int)OmniaAreaTypes.MAINTENANCE:
                    access = "MAINTENANCE";
                    break;
                case (int)OmniaAreaTypes.CCTV:
                    access = "CCTV";
                    break;
                case (int)OmniaAreaTypes.VMS:
                    access = "VMS";
                    break;
                case (int)OmniaAreaTypes.LPR:
                    access = "LPR";
                    break;
                case (int)OmniaAreaTypes.PUBLICTRANSPORT:
                    access = "PUBLIC_TRANSPORT";
                    break;
                case (int)OmniaAreaTypes.PARKINGS:
                    access = "PARKINGS";
                    break;
                case (int)OmniaAreaTypes.ENVIRONMENT:
                    access = "ENVIRONMENT";
                    break;
                case (int)OmniaAreaTypes.AVL:
                    access = "AVL";
                    break;
                case (int)OmniaAreaTypes.GREEN_STREETS:
                    access = "GREEN_STREETS";
                    break;
                case (int)OmniaAreaTypes.EVENTS:
                    access = "EVENTS";
                    break;
                case (int)OmniaAreaTypes.NETWORKS:
                    access = "NETWORKS";
                    break;
                case (int)OmniaAreaTypes.TUNNEL:
                    access = "TUNNEL";
                    break;
                default:
                    access = "OMNIA";
                    break;
            }

            row["AreaID"] = 0;
            row["FunctionCode"] = access + "_ACCESS";
            row["ObjectTypeID"] = 0;

            functions.Rows.Add(row);
        }

        functions.AcceptChanges();
        return functions;
    }

    /// <summary>
    /// Looks up the area of the sign with the given GUID, using 0 when no sign matches. It then
    /// keeps only the user's functions in that area and appends the same synthetic access rows as
    /// GetUserEnabledFunctions. This switch has no TUNNEL case, so area type 14 produces
    /// "OMNIA_ACCESS" here.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetUserEnabledFunctionsVMS(int userid, Guid guid)
    {
        int areaid = 0;
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "select AreaID from VariableMessageSigns where GUID = @Guid";
        // The GUID is passed as its text form, which is the default "D" layout with hyphens.
        manager.AddParameter("@Guid", guid.ToString(), SqlDbType.VarChar, 50);
        System.Data.DataTable dt = manager.ExecuteQueryWithPrepare(query);

        if (dt != null && dt.Rows.Count > 0)
        {
            // The AreaID must come back as a non-null int, because DBNull cannot be unboxed here.
            areaid = (int)(dt.Rows[0]["AreaID"]);
        }
        manager.CommandType = CommandType.Text;
        query = "select * from GetUserFunctionsWithInheritance(@UserID) where AreaID = @AreaId";
        manager.AddParameter("@UserID", userid, SqlDbType.Int);
        manager.AddParameter("@AreaId", areaid, SqlDbType.Int);
        var functions = manager.ExecuteQueryWithPrepare(query);

        foreach (DataRow areaType in GetURVisibleAreaTypesForUser(userid).Rows)
        {
            DataRow row = functions.NewRow();
            int area = (int)areaType[0];
            string access = "";

            switch (area)
            {
                case (int)OmniaAreaTypes.TRAFFICCONTROL:
                    access = "TRAFFIC_CONTROL";
                    break;
                case (int)OmniaAreaTypes.MAINTENANCE:
                    access = "MAINTENANCE";
                    break;
                case (int)OmniaAreaTypes.CCTV:
                    access = "CCTV";
                    break;
                case (int)OmniaAreaTypes.VMS:
                    access = "VMS";
                    break;
                case (int)OmniaAreaTypes.LPR:
                    access = "LPR";
                    break;
                case (int)OmniaAreaTypes.PUBLICTRANSPORT:
                    access = "PUBLIC_TRANSPORT";
                    break;
                case (int)OmniaAreaTypes.PARKINGS:
                    access = "PARKINGS";
                    break;
                case (int)OmniaAreaTypes.ENVIRONMENT:
                    access = "ENVIRONMENT";
                    break;
                case (int)OmniaAreaTypes.AVL:
                    access = "AVL";
                    break;
                case (int)OmniaAreaTypes.GREEN_STREETS:
                    access = "GREEN_STREETS";
                    break;
                case (int)OmniaAreaTypes.EVENTS:
                    access = "EVENTS";
                    break;
                case (int)OmniaAreaTypes.NETWORKS:
                    access = "NETWORKS";
                    break;
                default:
                    access = "OMNIA";
                    break;
            }

            row["AreaID"] = 0;
            row["FunctionCode"] = access + "_ACCESS";
            row["ObjectTypeID"] = 0;


            functions.Rows.Add(row);
        }

        functions.AcceptChanges();
        return functions;
    }

    /// <summary>
    /// Returns the first area of the user whose type is the NETWORKS area type, or null when the
    /// user has none. With several matches, which one comes first depends on row order, since the
    /// query has no ORDER BY.
    /// </summary>
    [WebMethod(Description = "GetUserNetworkArea")]
    public int? GetUserNetworkArea(int userid)
    {
        DbManager manager = new DbManager { CommandType = CommandType.Text };
        string query = @"
            SELECT 
	            AreaID
            FROM Areas
            WHERE AreaID in (select AreaID from fnGetAreas(@UserID))
            AND AreaType = (select top 1 AreaTypeId from AreaTypes where Name = 'NETWORKS')
        ";

        manager.AddParameter("@UserID", userid, SqlDbType.Int);

        var value = manager.ExecuteQuery(query).AsEnumerable().FirstOrDefault();
        return value == null ? (int?)null : value.Field<int>("AreaID");
    }



    #endregion

    #region Servers Management

    /// <summary>
    /// Returns every column of UserServers; GetDomainFromName and UpdateUser read the Name and Url
    /// columns of this table.
    /// </summary>
    [WebMethod(Description = "Get Server List for Users Authentication")]
    public DataTable GetServersList()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string query = "SELECT * FROM UserServers";
        return dbManager.ExecuteQuery(query);
    }

    [WebMethod(Description = "Insert or Update a Server")]
    public void UpdateServer(int serverID, string servername, string url)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "";

        if (serverID != 0)
        {
            query = "UPDATE UserServers SET Name = @Name, Url = @Ldap WHERE ServerID = @ServerID";
        }
        else
        {
            query = "INSERT INTO UserServers (ServerID, Name, Url) SELECT A.newServerID, @Name, @Ldap FROM (SELECT ISNULL(MAX(ServerID),0)+1 AS newServerID FROM UserServers) A";
        }

        manager.AddParameter("@ServerID", serverID, SqlDbType.Int);
        manager.AddParameter("@Name", servername, SqlDbType.VarChar, 50);
        manager.AddParameter("@Ldap", url, SqlDbType.VarChar, 1000);

        manager.ExecuteNonQueryWithPrepare(query);
    }

    /// <summary>
    /// Runs DeleteServer under the default command type; whether users on that server are changed
    /// is up to that command.
    /// </summary>
    [WebMethod(Description = "Delete a Server")]
    public bool DeleteServer(int serverID)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("@ServerID", serverID);
        return manager.ExecuteNonQuery("DeleteServer");
    }

    #endregion

    #region Groups Management

    /// <summary>
    /// The answer is the bool from ExecuteScalar; the selected 1 is only written into checkResult,
    /// which is not returned.
    /// </summary>
    [WebMethod(Description = "Return if the WS can connect to the database Server")]
    public bool IsConnected()
    {
        int checkResult = 0;
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = @"select 1 as Result";
        return manager.ExecuteScalar(query, ref checkResult);
    }

    /// <summary>
    /// These parameter names have no @ prefix, unlike most of this class; the result table of
    /// UpdateGroup is returned as it is.
    /// </summary>
    [WebMethod(Description = "Update the group")]
    public System.Data.DataTable UpdateGroup(int groupId, string name, int parentGroupId)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("GroupID", groupId);
        manager.AddParameter("Name", name);
        manager.AddParameter("ParentGroupID", parentGroupId);
        return manager.ExecuteQuery("UpdateGroup");
    }

    [WebMethod(Description = "Delete the group")]
    public bool DeleteGroup(int groupId)
    {
        DbManager manager = new DbManager();
        manager.AddParameter("GroupID", groupId);
        return manager.ExecuteNonQuery("DeleteGroup");
    }

    /// <summary>
    /// Returns whatever the URGetGroupsRolesForArea stored procedure gives for the area.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetGroupsWithRoleForArea(int areaid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.StoredProcedure;
        string storedprocedure = "URGetGroupsRolesForArea";
        manager.AddParameter("@AreaID", areaid);
        return manager.ExecuteQuery(storedprocedure);
    }

    /// <summary>
    /// Mirrors GetFreeUsersForAddToArea for groups. A group qualifies when it has no role anywhere,
    /// or when it has no role in the area and none in the area's child areas.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetFreeGroupsForAddToArea(int destinationareaid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = @"
			select distinct G.GroupID, G.Name, G.Description, G.ParentGroupID
			from Groups G left join GroupRole GR on G.GroupID = GR.GroupID
			where (GR.GroupID is null) or            
			(
				G.GroupID not in (select GroupID from GetGroupsRolesForArea(@AreaID))
				and 
				G.GroupID not in (select GRA.GroupID from AreasHierarchy UA inner join GroupRole GRA on UA.ChildAreaID = GRA.AreaID where UA.AreaID = @AreaID)
			)
        ";
        manager.AddParameter("@AreaID", destinationareaid, SqlDbType.Int);
        return manager.ExecuteQueryWithPrepare(query);
    }

    /// <summary>
    /// Inserts without checking for an existing row for the same group and area.
    /// </summary>
    [WebMethod(Description = "")]
    public bool AddUGRoleToArea(int groupid, int areaid, int roleid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "insert into GroupRole (GroupID, RoleID, AreaID) values (@GroupID,@RoleID,@AreaID)";
        manager.AddParameter("@GroupID", groupid, SqlDbType.Int);
        manager.AddParameter("@RoleID", roleid, SqlDbType.Int);
        manager.AddParameter("@AreaID", areaid, SqlDbType.Int);
        return manager.ExecuteNonQueryWithPrepare(query);
    }
    /// <summary>
    /// Removes every role the group has in the area.
    /// </summary>
    [WebMethod(Description = "")]
    public bool RemoveUGRoleFromArea(int groupid, int areaid)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "DELETE FROM GroupRole WHERE AreaID = @AreaID AND GroupID = @GroupID";
        manager.AddParameter("@AreaID", areaid, SqlDbType.Int);
        manager.AddParameter("@GroupID", groupid, SqlDbType.Int);
        return manager.ExecuteNonQueryWithPrepare(query);
    }

    #endregion

    #region Omnia Notifier

    /// <summary>
    /// Returns the result of the GetActiveSystemAlarms stored procedure as it is.
    /// </summary>
    [WebMethod(Description = "Get Active Sistem Alarms for the Omnia Notifier")]
    public DataTable GetActiveSystemAlarmsList()
    {
        var manager = new DbManager { CommandType = CommandType.StoredProcedure };
        return manager.ExecuteQuery("GetActiveSystemAlarms");
    }

    /// <summary>
    /// Returns active events from the traffic event manager client as a table. On the first use in
    /// the process, the shared client is built from the TrafficEventManager system parameters, with
    /// the two secret values decrypted and "1" read as true for the two flags. A failed response
    /// returns null. When isforpopup is nonzero, only events whose local input time falls in the
    /// last 60 seconds are kept: at 10:00:00 that is 09:59:00 to 10:00:00.
    /// </summary>
    [WebMethod(Description = "Get Active Events for the Omnia Notifier")]
    public DataTable GetActiveEventsList(int isforpopup, string sLang)
    {
        WS_Configuration ws_conf = new WS_Configuration();

        TrafficEventManagerWebClient client = TrafficEventManagerWebClient.Instance;
        if (!client.IsInitialized)
        {
            // Every named parameter is read with First, so a missing parameter row throws
            // InvalidOperationException and the client stays uninitialized.
            var dt = ws_conf.GetSystemParametersBySection("TrafficEventManager");
            var rows = dt.AsEnumerable();
            Crypter crypt = new Crypter();

            var config = new OAuthConfig(
                rows.First(x => x.Field<string>("ParamName").Equals("Username")).Field<string>("ParamValue"),
                crypt.Decrypt(rows.First(x => x.Field<string>("ParamName").Equals("Password")).Field<string>("ParamValue")),
                rows.First(x => x.Field<string>("ParamName").Equals("AccessTokenUrl")).Field<string>("ParamValue"),
                rows.First(x => x.Field<string>("ParamName").Equals("ClientId")).Field<string>("ParamValue"),
                crypt.Decrypt(rows.First(x => x.Field<string>("ParamName").Equals("ClientSecretId")).Field<string>("ParamValue")),
                rows.First(x => x.Field<string>("ParamName").Equals("IsAuthEnabled")).Field<string>("ParamValue").Equals("1"),
                rows.First(x => x.Field<string>("ParamName").Equals("BypassCertificateValidation")).Field<string>("ParamValue").Equals("1")
            );

            // Only the base address is configured; the endpoint map starts empty.
            var clientConfig = new TrafficEventManagerClientConfig() { BaseUri = rows.First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue"), Endpoints = new Dictionary<string, string>() };
            client = TrafficEventManagerWebClient.GetInstance(new OAuthTrafficEventManager(config), clientConfig);
        }

        // sLang is upper-cased before the request, so a null language throws
        // NullReferenceException before any call is made.
        var response = client.GetEventInstances(new EvtQuery() { OnlyActive = true, Language = sLang.ToUpperInvariant() });
        if (!response.Success)
        {
            return null;
        }

        // A single current time is used both for the popup window and as StatusTime on every row,
        // so all rows of one reply share it.
        var now = DateTime.Now;

        return response.Value.Events
            .Where(e => isforpopup == 0 || (e.InputTime.ToLocalTime() >= now.AddSeconds(-60) && e.InputTime.ToLocalTime() <= now))
            .Select(x => new ActiveEventDto
            {
                Code = x.EventCode,
                Description = x.TypeDescription + " (" + x.SubTypeDescription + ")",
                EventID = x.EventInstanceId,
                EventSourceID = 1, // sorgente traffic monitor (tem non ha sorgenti)
                EventStatusID = 1, // sto prendendo solo gli eventi attivi
                EventTime = x.InputTime.ToLocalTime(),
                EventTypeID = 1, // tipo omnia non ci serve, tem non conosce questo tipo di categorizzazione
                Model = x.Source,
                Status = "",
                StatusTime = now
            })
            .ToDataTable();
    }

    /// <summary>
    /// Returns 1 when some user has this exact username, 0 when none does, and -1 when ExecuteQuery
    /// returns no table.
    /// </summary>
    [WebMethod(Description = "Check if username already exists")]
    public int CheckUsername(string username)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@Username", username);
        string query = "SELECT UserID FROM Users WHERE UserName = @Username";
        System.Data.DataTable dt = manager.ExecuteQuery(query);
        if (dt != null)
        {
            if (dt.Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Returns "KO" only when a table comes back with no enabled user of that id; a null table
    /// still gives "OK".
    /// </summary>
    [WebMethod(Description = "Check if user is still active")]
    public string CheckIfUserIsStillActive(int userId)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@UserID", userId);
        string query = "SELECT UserID FROM Users WHERE UserID = @UserID AND Enabled = 1";
        string result = "OK";
        System.Data.DataTable dt = manager.ExecuteQuery(query);
        if (dt != null)
        {
            if (dt.Rows.Count == 0)
            {
                result = "KO";
            }
        }
        return result;
    }

    #endregion

    #region Omnia Notifier

    /// <summary>
    /// Returns the detail rows of one log entry in their stored number order, together with the
    /// function id and code. For VMS message and scenario functions, rows are added from the
    /// GartatroDb database that describe the message image. The appended rows are numbered starting
    /// from the highest ParameterProgressID already present, and their FunctionCode is left empty.
    /// </summary>
    [WebMethod(Description = "Get Active Sistem Alarms for the Omnia Notifier")]
    public DataTable GetUserActivityDetails(int logId)
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        string query = @"
            SELECT 
                 UAP.[ParameterProgressID]
                ,UAP.[ParameterName]
                ,UAP.[ParameterValue]
                ,UA.[FunctionID]
                ,F.[FunctionCode]
            FROM 
            LB_UserActionsParameters UAP
            INNER JOIN 
            LB_UserActions UA ON UAP.LogID = UA.LogID
			INNER JOIN
			UR_Functions F ON UA.FunctionID = F.FunctionID
            WHERE UAP.LogID = @logId
            ORDER BY UAP.ParameterProgressID            
            ";
        manager.AddParameter("@logId", logId);
        DataTable ds = manager.ExecuteQuery(query);

        // FunctionCode is trimmed before comparison, so trailing spaces stored in the column do
        // not prevent a match.
        if (ds.Rows.Count > 0 && ds.Rows[0]["FunctionID"] != DBNull.Value && ds.Rows[0]["FunctionCode"].ToString().Trim() == "VMS_MANAGEMENT_EDIT_SEND_MESSAGE")
        {
            // Only the first uiQueueId or queueId row is used. uiQueueId joins through the UI
            // queue to the queue entry that was sent, while queueId reads the queue entry
            // directly.
            var rows = ds.AsEnumerable().Where(row => row.Field<string>("ParameterName") == "uiQueueId" ||
                                                      row.Field<string>("ParameterName") == "queueId");

            int progressId = int.Parse(ds.AsEnumerable().Max(r => r["ParameterProgressID"]).ToString());
            if (rows.Count() > 0)
            {
                DbManager db = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
                db.CommandType = CommandType.Text;
                DataRow rw = rows.FirstOrDefault();
                query = "";
                if (rw["ParameterName"].ToString() == "uiQueueId")
                {
                    query = @"
                        SELECT 
                            VU.priority
                            ,VU.validFrom
                            ,VU.validTo
                            ,CONVERT(varchar(max), I.base64Image) AS base64StringImg
                        FROM 
                        D_VMS_VU_QUEUE VU
                        INNER JOIN
                        D_VMS_QUEUE Q ON VU.queueIdSent = Q.queueId
                        INNER JOIN
                        D_VMS_PANELS_IMAGES I ON Q.imageId = I.imageId
                        WHERE VU.uiQueueId = @uiQueueId
                        ";
                    db.AddParameter("@uiQueueId", rw["ParameterValue"]);
                }
                else if (rw["ParameterName"].ToString() == "queueId")
                {
                    query = @"
                        SELECT 
                            Q.priority
                            ,Q.validFrom
                            ,Q.validTo
                            ,CONVERT(varchar(max), I.base64Image) AS base64StringImg
                        FROM 
                        D_VMS_QUEUE Q
                        INNER JOIN
                        D_VMS_PANELS_IMAGES I ON Q.imageId = I.imageId
                        WHERE Q.queueId = @queueId
                        ";
                    db.AddParameter("@queueId", rw["ParameterValue"]);
                }
                if (query != "")
                {
                    var res = db.ExecuteQuery(query);

                    if (res.Rows.Count > 0)
                    {
                        // The four rows take consecutive numbers, and the id row that led to them
                        // is removed from the table, so the caller sees the image and its details
                        // instead of the raw id.
                        ds.Rows.Add(AddParameter(ds, "VmsImage", res.Rows[0]["base64StringImg"], rw["FunctionID"], progressId++));
                        ds.Rows.Add(AddParameter(ds, "Priority", res.Rows[0]["priority"], rw["FunctionID"], progressId++));
                        ds.Rows.Add(AddParameter(ds, "ValidFrom", res.Rows[0]["validFrom"], rw["FunctionID"], progressId++));
                        ds.Rows.Add(AddParameter(ds, "ValidTo", res.Rows[0]["validTo"], rw["FunctionID"], progressId++));
                        ds.Rows.Remove(rw);
                    }


                }
            }
        }
        else if (ds.Rows.Count > 0 && ds.Rows[0]["FunctionID"] != DBNull.Value)
        {
            if (ds.Rows[0]["FunctionCode"].ToString().Trim() == "VMS_MANAGEMENT_SCENARIO" || ds.Rows[0]["FunctionCode"].ToString().Trim() == "VMS_MANAGEMENT_MULTIMESSAGE")
            {
                // For scenario and multimessage logs, the Code row holds the scenario id, which
                // int.Parse turns into a number and which throws if the value is not numeric.
                var codeFlter = ds.AsEnumerable().Where(r => (string)r["ParameterName"] == "Code").Select(r => r);

                if (codeFlter.Count() > 0)
                {
                    int progressId = int.Parse(ds.AsEnumerable().Max(r => r["ParameterProgressID"]).ToString());
                    int scenarioId = int.Parse(ds.AsEnumerable().Where(r => (string)r["ParameterName"] == "Code").Select(r => r).FirstOrDefault()["ParameterValue"].ToString());
                    var rows = ds.AsEnumerable().Where(row => row.Field<string>("ParameterName") == "panelId" ||
                                                          row.Field<string>("ParameterName") == "styleId");

                    if (rows.Count() > 0)
                    {
                        DbManager db = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
                        db.CommandType = CommandType.Text;
                        DataRow rw = rows.FirstOrDefault();
                        query = "";
                        // A styleId reads the scenario's default image for that style, while a
                        // panelId reads the image stored for that panel in the scenario details.
                        if (rw["ParameterName"].ToString() == "styleId")
                        {
                            query = @"
                            SELECT DISTINCT CONVERT(varchar(max), I.base64Image) AS base64StringImg 
                            FROM 
                            D_VMS_SCENARIO_DEFAULT D
                            INNER JOIN
                            D_VMS_PANELS_IMAGES I ON D.imageId = I.imageId
                            WHERE D.scenarioId = @scenarioId
                            AND   D.styleId = @styleId
                            ";
                            db.AddParameter("@scenarioId", scenarioId);
                            db.AddParameter("@styleId", rw["ParameterValue"]);
                        }
                        else if (rw["ParameterName"].ToString() == "panelId")
                        {
                            query = @"
                            SELECT DISTINCT CONVERT(varchar(max), I.base64Image) AS base64StringImg 
                            FROM 
                            D_VMS_SCENARIO_DETAILS D
                            INNER JOIN
                            D_VMS_PANELS_IMAGES I ON D.imageId = I.imageId
                            WHERE D.scenarioId = @scenarioId
                            AND   D.panelId = @panelId
                            ";
                            db.AddParameter("@scenarioId", scenarioId);
                            db.AddParameter("@panelId", rw["ParameterValue"]);
                        }
                        if (query != "")
                        {
                            var res = db.ExecuteQuery(query);

                            if (res.Rows.Count > 0)
                            {
                                // Only the image row is added here, and the id row stays in the
                                // table, unlike the send-message branch above.
                                ds.Rows.Add(AddParameter(ds, "VmsImage", res.Rows[0]["base64StringImg"], rw["FunctionID"], progressId++));
                            }


                        }
                    }
                }
            }
        }

        return ds;
    }

    /// <summary>
    /// Builds a detached row for the given table, filling the four columns the activity detail view
    /// shows. The caller adds it with Rows.Add, and FunctionCode stays DBNull.
    /// </summary>
    private DataRow AddParameter(DataTable dt, string name, object value, object functionId, int progressId)
    {
        DataRow row = dt.NewRow();
        row["ParameterProgressID"] = progressId;
        row["ParameterName"] = name;
        row["ParameterValue"] = value;
        row["FunctionID"] = functionId;
        return row;
    }

    /// <summary>The columns of the activity log that its grid filters and sorts on.</summary>
    private static readonly string[] UserActivityColumns = { "LogID", "UserID", "AccessID", "ActionTypeID", "Username", "Firstname", "Lastname", "ActivityTime", "ActivityType", "ActivityDescription", "ActionID", "ActionName", "IP_client" };

    /// <summary>The columns of the user descriptions' query that the activity grid's filter and the descriptions' sort use.</summary>
    private static readonly string[] UserDescriptionColumns = { "LogID", "ActionTypeID", "ActionID", "LogTime", "Username", "Firstname", "Lastname", "IP_client", "Description", "ActivityDescription" };

    /// <summary>
    /// Returns one page of the activity log, combining actions by known users with actions recorded
    /// against accesses that have no user. Each row carries RowNum, its position under the chosen
    /// order, and TotalRows, the count after filtering. Visibility is limited to users returned by
    /// GetUsersForUser, plus rows without a user. From and to bounds are written in the sortable
    /// "yyyy-MM-ddTHH:mm:ss" format.
    /// </summary>
    [WebMethod(Description = "Get Active Sistem Alarms for the Omnia Notifier")]
    public DataTable GetUserActivities(int userId, DateTime? from, DateTime? to, string filterConditions, string orderConditions, int start, int limit)
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        ArrayList defaultConditions = new ArrayList();
        defaultConditions.Add("(UA.UserID in (select UserID from GetUsersForUser(" + userId.ToString() + ")) or UA.UserID is null)");

        if (from.HasValue)
        {
            defaultConditions.Add("ActivityTime >= '" + from.Value.ToString("s") + "'");
        }
        if (to.HasValue)
        {
            defaultConditions.Add("ActivityTime <= '" + to.Value.ToString("s") + "'");
        }

        // The visibility condition is always added, so this string is never empty and the test
        // below always passes.
        string stringConditions = string.Join(" AND ", (string[])defaultConditions.ToArray(typeof(string)));

        if (stringConditions != string.Empty)
        {
            // The caller's filter text goes through WS_Gartatro.GetParameterizedSql with the
            // UserActivityColumns list under the @filter prefix, and the result is ANDed after the
            // fixed conditions.
            filterConditions = (filterConditions == null) ? stringConditions : stringConditions + " AND " + WS_Gartatro.GetParameterizedSql(manager, "@filter", filterConditions, UserActivityColumns);
        }

        // The order text gets the same treatment under the @order prefix. Without an order, rows
        // are numbered newest first by ActivityTime. The second union branch fills the name
        // columns with null and takes its description from the access Note.
        string query = @"

			WITH Results_CTE AS
			(
					select UA.*, ROW_NUMBER() OVER (ORDER BY " + ((orderConditions != null) ? WS_Gartatro.GetParameterizedSql(manager, "@order", orderConditions, UserActivityColumns) : " ActivityTime DESC ") + ") AS RowNum, COUNT(*) OVER(PARTITION BY 1) as TotalRows from " +
                        @"(
						(
							select LA.LogID, U.UserID, LA.AccessID, AT.ActionTypeID, U.Username, U.Firstname, U.Lastname, LA.LogTime as ActivityTime, 
							AT.Code as ActivityType, UF.Description as ActivityDescription, COALESCE(LA.ActionID, 0) as ActionID, AL.ActionName, WA.IP_client  
							from LB_UserActions LA
							inner join LB_UserActionTypes AT on AT.ActionTypeID = LA.ActionTypeID
							left join LB_UserActionsList AL on AL.ActionID = LA.ActionID
							inner join UR_Functions UF on LA.FunctionID = UF.FunctionID
							inner join UserWebAccess WA on WA.AccessID = LA.AccessID
							inner join Users U on U.UserID = WA.UserID
						) 
						union all 
						(
							select LA.LogID, WA.UserID, LA.AccessID, AT.ActionTypeID, null, null, null, LA.LogTime as ActivityTime, 
							AT.Code as ActivityType, WA.Note as ActivityDescription, COALESCE(LA.ActionID, 0) as ActionID, AL.ActionName, WA.IP_client  
							from LB_UserActions LA
								inner join LB_UserActionTypes AT on AT.ActionTypeID = LA.ActionTypeID
								left join LB_UserActionsList AL on AL.ActionID = LA.ActionID
								inner join UR_Functions UF on LA.FunctionID = UF.FunctionID
								inner join UserWebAccess WA on WA.AccessID = LA.AccessID
							where wa.UserID IS NULL
						)
					) UA " + (filterConditions != null ? " WHERE " + filterConditions : "") + @"
			)
			SELECT *
			FROM Results_CTE

		";

        // A start of -1 returns every row. Otherwise rows with RowNum from start + 1 to start +
        // limit are kept, so start 20 and limit 10 return rows 21 to 30.
        if (start > -1)
        {
            query += @"
			WHERE RowNum > " + start.ToString() + @"
			AND RowNum <= " + start.ToString() + " + " + limit.ToString();
        }
        return manager.ExecuteQuery(query);

    }

    /// <summary>
    /// A null code is sent as an empty string, so it only matches functions whose code is empty.
    /// </summary>
    [WebMethod(Description = "Get User Function By Code")]
    public DataTable GetUserFunctionByCode(string functionCode)
    {
        var manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@FunctionCode", functionCode ?? "");
        string query = "select * from UR_Functions Where FunctionCode = @FunctionCode";
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Lists visible action types. A caller's order is passed through GetParameterizedSql limited
    /// to ActionTypeID, Code and Visible; without one, the list is sorted by Code.
    /// </summary>
    [WebMethod(Description = "Get User Function By Code")]
    public DataTable GetUserActionTypes(string orderConditions)
    {
        var manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "select * from LB_UserActionTypes WHERE Visible = 1 ORDER BY " + ((orderConditions != null) ? WS_Gartatro.GetParameterizedSql(manager, "@order", orderConditions, "ActionTypeID", "Code", "Visible") : " Code ASC");
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Lists visible actions in the same way, with ordering limited to ActionID, ActionName, Code
    /// and Visible and sorted by Code by default.
    /// </summary>
    [WebMethod(Description = "Get User Function By Code")]
    public DataTable GetUserActions(string orderConditions)
    {
        var manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = "select * from LB_UserActionsList WHERE Visible = 1 ORDER BY " + ((orderConditions != null) ? WS_Gartatro.GetParameterizedSql(manager, "@order", orderConditions, "ActionID", "ActionName", "Code", "Visible") : " Code ASC");
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns the distinct function descriptions found in the activity log under the same
    /// visibility and time conditions as GetUserActivities, but bounded on LogTime. The inner join
    /// to Users leaves out accesses without a user. Filter and order text are limited to the
    /// UserDescriptionColumns list.
    /// </summary>
    [WebMethod(Description = "Get User Descriptions")]
    public DataTable GetUserDescriptions(int userId, DateTime? from, DateTime? to, string filterConditions, string orderConditions)
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        ArrayList defaultConditions = new ArrayList();
        defaultConditions.Add("(UA.UserID in (select UserID from GetUsersForUser(" + userId.ToString() + ")) or UA.UserID is null)");

        if (from.HasValue)
        {
            defaultConditions.Add("LogTime >= '" + from.Value.ToString("s") + "'");
        }
        if (to.HasValue)
        {
            defaultConditions.Add("LogTime <= '" + to.Value.ToString("s") + "'");
        }

        string stringConditions = string.Join(" AND ", (string[])defaultConditions.ToArray(typeof(string)));

        if (stringConditions != string.Empty)
        {
            filterConditions = (filterConditions == null) ? stringConditions : stringConditions + " AND " + WS_Gartatro.GetParameterizedSql(manager, "@filter", filterConditions, UserDescriptionColumns);
        }

        string query = @"
			select UF.Description as ActivityDescription
			from LB_UserActions LA
			inner join UR_Functions UF on LA.FunctionID = UF.FunctionID
			inner join UserWebAccess WA on WA.AccessID = LA.AccessID
			inner join Users UA on UA.UserID = WA.UserID" + (filterConditions != null ? " WHERE " + filterConditions : "") + " GROUP BY Description ORDER BY " + ((orderConditions != null) ? WS_Gartatro.GetParameterizedSql(manager, "@order", orderConditions, UserDescriptionColumns) : " ActivityDescription ASC");

        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Follows user to roles, role rights, function levels and their functions for an enabled user.
    /// A function reached through several roles appears once per role.
    /// </summary>
    [WebMethod(Description = "Get Enabled Functions By User")]
    public DataTable GetEnabledFunctionsByUser(int userId)
    {
        var manager = new DbManager();
        manager.CommandType = CommandType.Text;
        string query = @"
            SELECT 
	            U.UserID
	            , U.UserName
	            , U.FirstName
	            , U.LastName
	            , R.Code AS RoleCode
	            , R.Description AS Role
	            , FL.FunctionLevelID
	            , FL.Description AS FunctionLevel
	            , F.FunctionID
	            , F.FunctionCode
	            , F.Description AS [Function]

            FROM Users U

            INNER JOIN
            UserRole UR ON U.UserID = UR.UserID

            INNER JOIN
            Roles R ON R.RoleID = UR.RoleID

            INNER JOIN
            UR_RoleRights RR ON R.RoleID = RR.RoleID

            INNER JOIN 
            UR_FunctionLevels FL ON RR.FunctionLevelID = FL.FunctionLevelID

            INNER JOIN
            UR_Functions F ON FL.FunctionLevelID = F.FunctionLevelID

            WHERE U.Enabled = 1
            AND   U.UserID = " + userId.ToString().Trim();

        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Runs the SQL text against the database chosen by name. "misticdb" selects the GartatroDb
    /// connection string and "omniadb" selects OmniaDb, both matched without regard to case. Any
    /// other name returns an empty table without running anything, and a null name throws.
    /// </summary>
    [WebMethod(Description = "Get OmniaGrid dataset")]
    public DataTable GetOmniaGridDataset(string dbName, string SQL)
    {
        string connectionString = "";
        System.Data.DataTable dt = new System.Data.DataTable();

        if (dbName.ToLower() == "misticdb")
        {
            connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
        }
        else if (dbName.ToLower() == "omniadb")
        {
            connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString;
        }

        if (connectionString != "")
        {
            DbManager db = new DbManager(connectionString);
            dt = db.ExecuteQueryText(SQL);
        }

        return dt;
    }

    /// <summary>
    /// Creates an adapter for the SQL text and connection string; if that constructor throws, the
    /// adapter made with no command is returned instead.
    /// </summary>
    private SqlDataAdapter SetupDataAdapter(string SQL, string ConnectionString)
    {
        SqlDataAdapter dataadapter = new SqlDataAdapter();
        try
        {
            dataadapter = new SqlDataAdapter(SQL, ConnectionString);
        }
        catch (Exception)
        {
        }
        return dataadapter;
    }

    #endregion

    #region Genetec Series 2

    /// <summary>
    /// Returns the camera's command rights from the SP_CameraCommand procedure under the default
    /// command type.
    /// </summary>
    [WebMethod(Description = "Get Genetec camera's command rights")]
    public DataTable GetGenetecCommands(int CameraId)
    {
        var manager = new DbManager();
        manager.AddParameter("@CameraId", CameraId);
        return manager.ExecuteQuery("SP_CameraCommand");
    }

    [WebMethod(Description = "Get Genetec's snapshots list")]
    public DataTable GetGenetecSnapshots(int CameraID, int start, int pagesize, DateTime? From, DateTime? To, string Lang)
    {
        System.Data.SqlClient.SqlConnectionStringBuilder stringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(
                        System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);

        var manager = new DbManager();
        manager.AddParameter("@CameraID", CameraID);
        manager.AddParameter("@From", From, SqlDbType.DateTime);
        manager.AddParameter("@To", To, SqlDbType.DateTime);
        manager.AddParameter("@SkipRows", start);
        manager.AddParameter("@PageSize", pagesize);
        manager.AddParameter("@GartatroDB", stringBuilder.InitialCatalog);
        manager.AddParameter("@Lang", Lang.ToUpperInvariant(), SqlDbType.VarChar, 3);
        return manager.ExecuteQuery("GenetecStorageList");

    }

    /// <summary>
    /// Runs on the GartatroDb connection and passes the OmniaDb catalog name in. The coordinates
    /// and range are sent as text made by ToString, which follows the current culture; under a
    /// culture that uses a decimal comma, 45.5 is sent as "45,5".
    /// </summary>
    [WebMethod(Description = "Get Genetec's events list by camera distance")]
    public DataTable GetGenetecEventListByCameraDiscance(int CameraId, DateTime DatePeriod, double CameraLatitude, double CameraLongitude, float Range)
    {
        var manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        manager.AddParameter("@CameraLatitude", CameraLatitude.ToString());
        manager.AddParameter("@CameraLongitude", CameraLongitude.ToString());
        manager.AddParameter("@Date", DatePeriod, SqlDbType.DateTime);
        manager.AddParameter("@RangeKm", Range.ToString());
        System.Data.SqlClient.SqlConnectionStringBuilder stringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(
                        System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.AddParameter("@OmniaDb", stringBuilder.InitialCatalog);
        return manager.ExecuteQuery("CameraEventByDistance");
    }

    [WebMethod(Description = "Get Camera coordinates")]
    public DataTable GetCameraCoordinates(int CameraID)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        // CameraID is an int, so the formatted text only ever holds digits and a possible minus
        // sign.
        string query = string.Format("select WGS84Latitude, WGS84Longitude from UI_Cameras WHERE CameraID = {0}", CameraID);
        return manager.ExecuteQuery(query);
    }

    [WebMethod(Description = "Get Tags List")]
    public DataTable GetTagsList()
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        // distinct returns each tag name once, however many tag rows share it.
        string query = string.Format("select distinct(TagName) from Tags");
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Stores a snapshot through SP_SnapshotInsert on the OmniaDb connection and returns the
    /// CameraStatusInstanceID from the first result row. A missing table, no rows or an unparsable
    /// value all return 0.
    /// </summary>
    [WebMethod(Description = "Save Snapshot")]
    public int SaveSnapshot(int CameraID, string Tags, string ImageData, int UserID, string snapshotDateString)
    {
        var manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.AddParameter("@CameraID", CameraID);
        manager.AddParameter("@Tags", Tags);
        manager.AddParameter("@ImageData", ImageData);
        manager.AddParameter("@UserID", UserID);
        manager.AddParameter("@SnapshotDate", snapshotDateString);

        DataTable returnTable = manager.ExecuteQuery("SP_SnapshotInsert");

        int result = 0;

        if (returnTable != null && returnTable.Rows.Count > 0)
        {
            try
            {
                result = Int32.Parse(returnTable.Rows[0]["CameraStatusInstanceID"].ToString());
            }
            catch { }

        }
        return result;
    }

    /// <summary>
    /// Inserts a bookmark and returns its BookmarkID, or 0 as in SaveSnapshot. A blank or
    /// whitespace event code is sent as an empty string, and empty From or To strings are sent as
    /// null.
    /// </summary>
    [WebMethod(Description = "Insert new bookmark")]
    public int InsertBookmark(int CameraID, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString, string ImageData)
    {
        DbManager manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.AddParameter("@CameraID", CameraID);
        manager.AddParameter("@Tags", Tags);
        manager.AddParameter("@Note", Note);
        manager.AddParameter("@EventCode", (String.IsNullOrWhiteSpace(EventCode) ? String.Empty : EventCode));
        manager.AddParameter("@IsProtected", IsProtected);
        manager.AddParameter("@BookmarkDate", bookmarkDateString);
        manager.AddParameter("@From", (String.IsNullOrEmpty(FromString)) ? null : FromString);
        manager.AddParameter("@To", (String.IsNullOrEmpty(ToString)) ? null : ToString);
        manager.AddParameter("@ImageData", ImageData);

        DataTable returnTable = manager.ExecuteQuery("SP_BookmarkInsert");

        int result = 0;

        if (returnTable != null && returnTable.Rows.Count > 0)
        {
            try
            {
                result = Int32.Parse(returnTable.Rows[0]["BookmarkID"].ToString());
            }
            catch { }

        }
        return result;
    }

    /// <summary>
    /// Unlike InsertBookmark, the event code is passed through unchanged; the id read back from the
    /// first row, or 0, is returned.
    /// </summary>
    [WebMethod(Description = "Update bookmark")]
    public int UpdateBookmark(int idBookmark, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString)
    {
        DbManager manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.AddParameter("@CameraBookmarkID", idBookmark);
        manager.AddParameter("@Tags", Tags);
        manager.AddParameter("@Note", Note);
        manager.AddParameter("@EventCode", EventCode);
        manager.AddParameter("@IsProtected", IsProtected);
        manager.AddParameter("@BookmarkDate", bookmarkDateString);
        manager.AddParameter("@From", (String.IsNullOrEmpty(FromString)) ? null : FromString);
        manager.AddParameter("@To", (String.IsNullOrEmpty(ToString)) ? null : ToString);

        DataTable returnTable = manager.ExecuteQuery("SP_BookmarkUpdate");

        int result = 0;

        if (returnTable != null && returnTable.Rows.Count > 0)
        {
            try
            {
                result = Int32.Parse(returnTable.Rows[0]["CameraBookmarkID"].ToString());
            }
            catch { }
        }
        return result;
    }

    [WebMethod(Description = "Get the Bookmark's data")]
    public DataTable BookmarkData(int idBookmark)
    {
        DbManager manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.AddParameter("@idBookmark", idBookmark);
        return manager.ExecuteQuery("SP_BookmarkData");
    }

    /// <summary>
    /// Pages the bookmarks of an event with a skip count and a page size handled by
    /// SP_EventBookmarks.
    /// </summary>
    [WebMethod(Description = "Get event's boormarks")]
    public DataTable GetEventBookmarks(string eventCode, int start, int pagesize)
    {
        DbManager manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.AddParameter("@EventCode", eventCode);
        manager.AddParameter("@SkipRows", start);
        manager.AddParameter("@PageSize", pagesize);

        return manager.ExecuteQuery("SP_EventBookmarks");
    }

    /// <summary>
    /// Describes one saved workspace tab as the client sends it to SaveWorkspace: a title, a tile
    /// count, a tab number and the tiles it contains.
    /// </summary>
    public class view
    {
        public int id { get; set; }
        public string title { get; set; }
        public int tilesNo { get; set; }
        /// <summary>
        /// SaveWorkspace writes this number into the SavedViews row and into every SavedLayout row
        /// of the view, and GetViewLayout reads the layouts back by it.
        /// </summary>
        public int tabNo { get; set; }
        public List<layouts> layouts { get; set; }

    }

    /// <summary>
    /// Describes one tile of a saved view; objectId is stored as CamId, text as CamDesc, code as
    /// CamCode and guid as Guid.
    /// </summary>
    public class layouts
    {
        public int objectId { get; set; }
        public int tabNo { get; set; }
        public int viewId { get; set; }
        public string text { get; set; }
        public string code { get; set; }
        public string guid { get; set; }
    }


    /// <summary>
    /// Replaces the user's saved workspace. All SavedLayout and SavedViews rows of the user are
    /// deleted, then one view row and its layout rows are inserted per tab. The result is the AND
    /// of every statement, so a single failure returns false, but the later statements still run
    /// and there is no transaction around them. A null workspace or a null layouts list throws.
    /// </summary>
    [WebMethod(Description = "Save Work space")]
    public bool SaveWorkspace(List<view> workspace, int iUserID)
    {
        DbManager manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.CommandType = CommandType.Text;

        string queryCommand = "DELETE FROM Savedlayout  WHERE userId = @UserID";


        manager.AddParameter("@UserID", iUserID, SqlDbType.Int);
        bool result = manager.ExecuteNonQuery(queryCommand);

        string queryCommandSavedViews = "DELETE FROM SavedViews  WHERE userId = @UserID";
        // Parameters are added again before each statement, and the loops below do the same.
        manager.AddParameter("@UserID", iUserID, SqlDbType.Int);
        result = manager.ExecuteNonQuery(queryCommandSavedViews) && result;

        foreach (var view in workspace)
        {
            manager.AddParameter("@UserID", iUserID, SqlDbType.Int);
            manager.AddParameter("@TITLE", view.title, SqlDbType.VarChar, 200);
            // Only integer values are formatted into the text; the title is bound, with a
            // 200-character cap.
            var queryCommand2 = String.Format("INSERT INTO SavedViews(UserId, Title, TilesNo,TabNo) VALUES ( @UserID, @TITLE, {0},{1})", view.tilesNo, view.tabNo);
            result = manager.ExecuteNonQuery(queryCommand2) && result;


            foreach (var layout in view.layouts)
            {
                manager.AddParameter("@UserID", iUserID, SqlDbType.Int);
                manager.AddParameter("@Guid", layout.guid, SqlDbType.VarChar, 200);
                manager.AddParameter("@CamDesc", layout.text, SqlDbType.VarChar, 200);
                manager.AddParameter("@CamCode", layout.code, SqlDbType.VarChar, 200);
                var queryCommand3 = String.Format("INSERT INTO SavedLayout(UserId, Guid, CamId,CamDesc,CamCode,TabNo) VALUES ( @UserID, @Guid,{0}, @CamDesc,@CamCode,{1})", layout.objectId, view.tabNo);
                result = manager.ExecuteNonQuery(queryCommand3) && result;
            }
        }




        return result;
    }

    [WebMethod(Description = "Get workSpace")]
    public DataTable GetWorkSpace(int iUserID)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        // The user id is quoted, so SQL Server compares it after an implicit conversion.
        string query = string.Format("select * from SavedViews where userId= '{0}'", iUserID);
        return manager.ExecuteQuery(query);
    }

    [WebMethod(Description = "GetViewLayout")]
    public DataTable GetViewLayout(int tabNo, int iUserID)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        manager.AddParameter("@UserID", iUserID, SqlDbType.Int);
        // tabNo comes from an int argument, so the quoted text holds only its digits.
        string query = string.Format("select * from SavedLayout where userId= @UserID And tabNo= '{0}' ", tabNo);
        return manager.ExecuteQuery(query);
    }

    [WebMethod(Description = "Get the Bookmark's dates and times")]
    public DataTable BookmarkDatesTimes(int idCamera)
    {
        DbManager manager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        manager.AddParameter("@idCamera", idCamera);
        return manager.ExecuteQuery("SP_BookmarkDatesTimes");
    }

    /// <summary>
    /// Takes or refreshes the lock on an object for the user. If a lock row exists for the id and
    /// type, it is marked active and given to this user with the current time, even when another
    /// user held it; otherwise a row is inserted. The id is upper-cased, so "ab12" and "AB12" are
    /// the same lock. A SqlException gives false.
    /// </summary>
    [WebMethod(Description = "Create Object Lock")]
    public bool CreateObjectLock(int objectType, int UserID, string objectID)
    {
        var manager = new DbManager();
        manager.AddParameter("@OBJECTID", objectID.ToUpperInvariant(), SqlDbType.VarChar, 90);
        manager.AddParameter("@OBJECTTYPEID", objectType, SqlDbType.Int, 10);
        manager.AddParameter("@USERID", UserID, SqlDbType.Int, 10);
        manager.CommandType = CommandType.Text;

        bool success = true;
        try
        {
            string query = @"
			IF EXISTS (SELECT * FROM ObjectLocks WHERE ObjectID = @OBJECTID AND ObjectTypeID = @OBJECTTYPEID)
                UPDATE ObjectLocks 
				SET LockStatus = 1, 
					LockTime = CURRENT_TIMESTAMP, 
					UserID = @USERID 
				WHERE ObjectID = @OBJECTID
				AND   ObjectTypeID = @OBJECTTYPEID
            ELSE
                INSERT INTO ObjectLocks (ObjectID,ObjectTypeID,UserID,LockStatus,LockTime)
                VALUES (@OBJECTID,@OBJECTTYPEID,@USERID,1,CURRENT_TIMESTAMP)";
            success = manager.ExecuteNonQuery(query);
        }
        catch (SqlException e)
        {
            e.ToString();
            success = false;
        }

        return success;
    }

    /// <summary>
    /// Returns the active lock row only if this user holds it; an empty table means the user does
    /// not hold the lock.
    /// </summary>
    [WebMethod(Description = "Get Object Lock")]
    public DataTable GetObjectLock(int objectType, string objectID, int UserID)
    {
        var manager = new DbManager();
        manager.AddParameter("@OBJECTID", objectID.ToUpperInvariant(), SqlDbType.VarChar, 90);
        manager.AddParameter("@OBJECTTYPEID", objectType, SqlDbType.Int, 10);
        manager.AddParameter("@USERID", UserID, SqlDbType.Int, 10);
        manager.CommandType = CommandType.Text;

        string query = @"SELECT * FROM ObjectLocks WHERE ObjectTypeID = @OBJECTTYPEID AND ObjectID = @OBJECTID AND LockStatus = 1 AND UserID = @USERID";
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns the active lock if someone other than this user holds it, so an empty table means no
    /// one else blocks the object.
    /// </summary>
    [WebMethod(Description = "Get Object Lock from another user")]
    public DataTable GetObjectLockFromAnotherUser(int objectType, string objectID, int UserID)
    {
        var manager = new DbManager();
        manager.AddParameter("@OBJECTID", objectID.ToUpperInvariant(), SqlDbType.VarChar, 90);
        manager.AddParameter("@OBJECTTYPEID", objectType, SqlDbType.Int, 10);
        manager.AddParameter("@USERID", UserID, SqlDbType.Int, 10);
        manager.CommandType = CommandType.Text;

        string query = @"SELECT * FROM ObjectLocks WHERE ObjectTypeID = @OBJECTTYPEID AND ObjectID = @OBJECTID AND LockStatus = 1 AND UserID != @USERID";
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Extends a lock that is between 1 and 5 minutes old by adding LockTimeRefresh seconds to its
    /// stored LockTime. A lock from 10:00 checked at 10:03 with a refresh of 120 seconds moves to
    /// 10:02. DATEDIFF counts minute boundaries crossed, so 10:00:59 to 10:01:00 already counts as
    /// 1. The user's lock rows for the id are returned afterwards.
    /// </summary>
    [WebMethod(Description = "Update Locktime Object Locked")]
    public DataTable UpdateLockTimeObjectLocked(int objectType, string objectID, int UserID)
    {
        var manager = new DbManager();
        manager.AddParameter("@OBJECTID", objectID.ToUpperInvariant(), SqlDbType.VarChar, 90);
        manager.AddParameter("@OBJECTTYPEID", objectType, SqlDbType.Int, 10);
        manager.AddParameter("@USERID", UserID, SqlDbType.Int, 10);
        manager.CommandType = CommandType.Text;

        string query = @"
				DECLARE @LockTime DATETIME
				DECLARE @DiffTime int
                SET @LockTime = (Select Locktime FROM ObjectLocks WHERE ObjectID = @OBJECTID)
				SET @DiffTime = DATEDIFF(minute,@LockTime, CURRENT_TIMESTAMP)
                IF @DiffTime BETWEEN 1 AND 5
				BEGIN
					UPDATE ObjectLocks 
					SET LockTime = DATEADD(second,
											(SELECT CAST(ParamValue as int) FROM SystemParameters Where ParamName = 'LockTimeRefresh'),
											(SELECT LockTime FROM ObjectLocks WHERE ObjectID = @OBJECTID AND UserID = @USERID AND ObjectTypeID = @OBJECTTYPEID)
										  ) 
					WHERE ObjectID = @OBJECTID 
					AND UserID = @USERID
				END

				SELECT * 
				FROM ObjectLocks 
				WHERE ObjectID = @OBJECTID 
				AND UserID = @USERID
				";

        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Marks the user's lock inactive without deleting the row, so a later CreateObjectLock updates
    /// it instead of inserting. The method always returns true, because a SqlException is caught
    /// and ignored.
    /// </summary>
    [WebMethod(Description = "Unlock Object Locked")]
    public bool ObjectUnlock(int objectType, int UserID, string objectID)
    {
        var manager = new DbManager();
        manager.AddParameter("@OBJECTID", objectID.ToUpperInvariant(), SqlDbType.VarChar, 90);
        manager.AddParameter("@OBJECTTYPEID", objectType, SqlDbType.Int, 10);
        manager.AddParameter("@USERID", UserID, SqlDbType.Int, 10);
        manager.CommandType = CommandType.Text;

        try
        {
            string query = @"UPDATE ObjectLocks 
                        SET LockStatus = 0
                        WHERE ObjectID = @OBJECTID AND ObjectTypeID = @OBJECTTYPEID AND UserID = @USERID";
            manager.ExecuteNonQuery(query);
        }
        catch (SqlException e)
        {
            e.ToString();
        }

        return true;
    }

    /// <summary>
    /// Returns each user joined with every lock row on the object, active or not and of any object
    /// type.
    /// </summary>
    [WebMethod(Description = "Get User who lock the event")]
    public DataTable GetUserLockEvent(string objectID)
    {
        var manager = new DbManager();
        manager.AddParameter("@OBJECTID", objectID.ToUpperInvariant(), SqlDbType.VarChar, 90);
        manager.CommandType = CommandType.Text;

        string query = @"SELECT * FROM Users u JOIN ObjectLocks o
                        on o.ObjectID = @OBJECTID WHERE o.UserID = u.UserID";

        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns a visible, undeleted bookmark with its snapshot parameter value; a bookmark with
    /// several status parameter rows comes back once per row.
    /// </summary>
    [WebMethod(Description = "Get CameraBookmark by BookmarkID")]
    public DataTable GetCameraBookmarkByBookmarkID(int bookmarkID)
    {
        var manager = new DbManager() { CommandType = CommandType.Text };
        manager.AddParameter("@CameraBookmarkID", bookmarkID, SqlDbType.Int);

        string query = @"select cb.*, csp.ParameterValue as [Snapshot] from CameraBookmarks cb
						left join D_CameraStatusParameters csp on csp.CameraStatusInstanceID = cb.CameraStatusInstanceID
					where CameraBookmarkID = @CameraBookmarkID and Visible = 1 and Deleted = 0";

        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns every parameter value stored for the camera status instance, which can be more than
    /// one row.
    /// </summary>
    [WebMethod(Description = "Get event's snapshots")]
    public DataTable getSnapshot(int cameraStatusInstanceID)
    {
        var manager = new DbManager() { CommandType = CommandType.Text };
        manager.AddParameter("@CameraStatusInstanceID", cameraStatusInstanceID, SqlDbType.Int);

        string query = @"
      select CSP.ParameterValue FROM D_CameraStatusParameters CSP WHERE  CSP.CameraStatusInstanceID = @CameraStatusInstanceID";

        return manager.ExecuteQuery(query);
    }

    [WebMethod(Description = "Get CameraBookmarks by cameraID")]
    public DataTable GetCameraBookmarks(int cameraID)
    {
        DbManager manager = new DbManager();
        manager.CommandType = CommandType.Text;
        // cameraID is an int, so only digits reach the text; hidden and deleted bookmarks are left
        // out.
        string query = string.Format("select * from CameraBookmarks where Visible = 1 and Deleted = 0 and CameraID = {0}", cameraID);
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Hides the bookmark instead of deleting it; the readers here filter on Visible = 1 and
    /// Deleted = 0, so it disappears from them.
    /// </summary>
    [WebMethod(Description = "Delete CameraBookmark by BookmarkID")]
    public bool DeleteCameraBookmark(int bookmarkID)
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@CameraBookmarkID", bookmarkID, SqlDbType.Int);

        var query = "UPDATE [dbo].[CameraBookmarks] SET [Visible] = 0, [Deleted] = 1 WHERE CameraBookmarkID = @CameraBookmarkID";

        return manager.ExecuteNonQueryWithPrepare(query);
    }

    /// <summary>
    /// Returns the tags attached to the bookmark through BookmarkTags.
    /// </summary>
    [WebMethod(Description = "Get BookmarkTags By CameraBookmarkID")]
    public DataTable GetBookmarkTagsByCameraBookmarkID(int cameraBookmarkID)
    {
        var manager = new DbManager() { CommandType = CommandType.Text };
        manager.AddParameter("@CameraBookmarkID", cameraBookmarkID, SqlDbType.Int);

        string query = @"select 
						t.TagID,
						t.TagName,
						t.TagTypeID
					from Tags t
						join BookmarkTags bt on bt.TagID = t.TagID
						join CameraBookmarks cb on cb.CameraBookmarkID = bt.CameraBookmarkID
					where cb.CameraBookmarkID = @CameraBookmarkID";

        return manager.ExecuteQuery(query);
    }

    [WebMethod(Description = "Get CameraInfo By CameraID")]
    public DataTable GetCameraInfoByCameraID(int cameraID)
    {
        var manager = new DbManager() { CommandType = CommandType.Text };
        manager.AddParameter("@CameraID", cameraID, SqlDbType.Int);

        string query = @"select 
						c.CameraID,
						c.AreaID,
						c.Description,
						c.ExternalCode,
						c.ExternalId,
						c.Ptz
					from Cameras c
					where c.CameraID = @CameraID";

        return manager.ExecuteQuery(query);
    }

    #endregion

    #region GENETEC UPDATE SNAPSHOT IMAGE

    /// <summary>
    /// Replaces the stored image of a camera status instance through SP_SnapshotUpdate; the result
    /// of that call is not returned.
    /// </summary>
    [WebMethod(Description = "Update Snapshot Image")]
    public void UpdateSnapshotImage(int cameraStatusInstanceID, string imageData)
    {
        DbManager db = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        db.AddParameter("@CameraStatusInstanceID", cameraStatusInstanceID);
        db.AddParameter("@ImageData", imageData);
        db.ExecuteNonQuery("SP_SnapshotUpdate");
    }

    /// <summary>
    /// Returns at most 4 snapshot values of the event's bookmarks, newest CameraStatusInstanceID
    /// first.
    /// </summary>
    [WebMethod(Description = "GetSnapshotIncidentReport")]
    public DataTable GetSnapshotIncidentReport(string eventCode)
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        manager.AddParameter("@eventCode", eventCode, SqlDbType.NVarChar, 200);
        string query = @"SELECT TOP(4) ParameterValue,cp.CameraStatusInstanceID FROM D_CameraStatusParameters cp
                                    JOIN CameraBookmarks cb on cb.CameraStatusInstanceID = cp.CameraStatusInstanceID 
                                    where cb.EventCode = @eventCode AND cb.CameraStatusInstanceID = cp.CameraStatusInstanceID  order by CameraStatusInstanceID desc
                                    ";
        return manager.ExecuteQuery(query);
    }

    /// <summary>
    /// Returns the raw parameter rows, so the caller has to pick the width and height by ParamName;
    /// a missing parameter simply leaves its row out.
    /// </summary>
    [WebMethod(Description = "GetSnapshotProperty")]
    public DataTable GetSnapshotProperty()
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteQuery("SELECT * FROM SystemParameters Where ParamName = 'SnapshotWidth_IncidentReport' OR ParamName = 'SnapshotHeight_IncidentReport'");
    }

    /// <summary>
    /// Works like GetSnapshotProperty, but for the map span width and height.
    /// </summary>
    [WebMethod(Description = "GetIncidentReportMapProperty")]
    public DataTable GetIncidentReportMapProperty()
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteQuery("SELECT * FROM SystemParameters Where ParamName = 'MapSpanWidth' OR ParamName = 'MapSpanHeight'");
    }

    /// <summary>
    /// Reads from N_NetworkParameters rather than SystemParameters and returns the four map
    /// settings the caller picks by name.
    /// </summary>
    [WebMethod(Description = "GetIncidentReportMapUrl")]
    public DataTable GetIncidentReportMapUrl()
    {
        var manager = new DbManager { CommandType = CommandType.Text };
        return manager.ExecuteQuery("SELECT * FROM N_NetworkParameters Where ParamName = 'MapIncidentReportService' OR ParamName = 'MapIncidentReportWidth' OR ParamName = 'MapIncidentReportHeight' OR ParamName = 'MapIncidentReportLayer' ");
    }

    #endregion

    #region GENETEC GET NO DATA IMAGE

    /// <summary>
    /// Delegates to WS_Configuration.GetNoDataImage with both texts unchanged.
    /// </summary>
    [WebMethod(Description = "Get the image substitutive")]
    public string GetNoDataImage(string boldText, string regularText)
    {
        WS_Configuration ws_config = new WS_Configuration();
        return ws_config.GetNoDataImage(boldText, regularText);
    }

    #endregion

    #endregion Implementation

    #region Private

    /// <summary>
    /// This value is read when the type is initialized. A missing GartatroDb entry throws there,
    /// which surfaces as a TypeInitializationException on first use of the class.
    /// </summary>
    private static string m_strConnString = ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;

    /// <summary>
    /// The numbers must match the AreaType ids in the database, because the GetUserEnabledFunctions
    /// methods compare database values against these members. STREETLIGHTS has no case in either
    /// switch, so it falls to "OMNIA".
    /// </summary>
    public enum OmniaAreaTypes
    {
        TRAFFICCONTROL = 1,
        MAINTENANCE = 2,
        CCTV = 3,
        VMS = 4,
        LPR = 5,
        STREETLIGHTS = 6,
        PUBLICTRANSPORT = 7,
        PARKINGS = 8,
        ENVIRONMENT = 9,
        AVL = 10,
        GREEN_STREETS = 11,
        EVENTS = 12,
        NETWORKS = 13,
        TUNNEL = 14
    }

    #endregion
}

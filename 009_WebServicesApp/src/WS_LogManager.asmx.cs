using System;
using System.Data;
using System.Text;
using System.Web.Services;

/// <summary>
/// The controllers' logs (D_Logs, with their inputs and outputs in D_LogIO), the users signed in
/// (UserWebAccess) and the notification service's report.
/// </summary>
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[WebService(Namespace = "http://omnia.elvovia.it/")]
public class WS_LogManager : WebService
{
    [WebMethod(Description = "Add a new log to a controller; returns its LogID, -1 on failure")]
    public int AddLog(int controllerId, string description)
    {
        int logId = -1;
        DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
        dbMgr.AddParameter("@ControllerID", controllerId);
        dbMgr.AddParameter("@Description", (object)description ?? DBNull.Value);
        dbMgr.ExecuteScalar(@"
			declare @LogID table (LogID int)
			insert into D_Logs (LogID, ControllerID, LogNumber, Description)
			output inserted.LogID into @LogID
			select
			(isnull((select MAX(LogID) from D_Logs), 0) + 1),
			@ControllerID,
			(isnull((select MAX(LogNumber) from D_Logs where ControllerID = @ControllerID), 0) + 1),
			@Description

			select top 1 LogID from @LogID", ref logId);
        return logId;
    }

    [WebMethod(Description = "Delete a log with its inputs and outputs")]
    public void DeleteLog(int logId)
    {
        DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
        dbMgr.AddParameter("@LogID", logId);
        dbMgr.ExecuteNonQuery("delete from D_LogIO where LogID = @LogID delete from D_Logs where LogID = @LogID");
    }

    [WebMethod(Description = "The inputs (isInput 1) or outputs (isInput 0) of a log")]
    public DataTable DisplayLogIO(int logId, int isInput)
    {
        try
        {
            DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
            dbMgr.AddParameter("@LogID", logId);
            dbMgr.AddParameter("@IsInput", isInput);
            return dbMgr.ExecuteQuery("select DisplayValue from D_LogIO where LogID = @LogID and IsInput = @IsInput");
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return null;
    }

    /// <summary>
    /// One row a sign-in not logged out within the last 24 hours; Status is 'Break' while the
    /// session has a break open, else 'Active'; TimeSinceLastBreakEnd is in minutes since the end
    /// of the session's last break, or since the sign-in.
    /// </summary>
    [WebMethod(Description = "Users signed in")]
    public DataTable GetActiveUsers()
    {
        try
        {
            DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
            return dbMgr.ExecuteQuery(@"
			select U.UserID, U.UserName, U.FirstName, U.LastName, WA.IP_client as ClientIP,
			DATEDIFF(minute, isnull((select MAX(B.EndBreakTime) from UserWebAccessBreaks B where B.SessionID = WA.SessionID), WA.WebAccessTime), GETDATE()) as TimeSinceLastBreakEnd,
			case when exists(select AccessID from UserWebAccessBreaks B where B.SessionID = WA.SessionID and B.StartBreakTime is not null and B.EndBreakTime is null) then 'Break' else 'Active' end as Status,
			STUFF((select ', ' + R.Description from UserRole UR inner join Roles R on R.RoleID = UR.RoleID where UR.UserID = U.UserID for xml path('')), 1, 2, '') as UserRole,
			STUFF((select ', ' + S.labelKey from UserSkills US inner join SKILLS S on S.skillId = US.SkillID where US.UserID = U.UserID for xml path('')), 1, 2, '') as UserSkills
			from UserWebAccess WA
			inner join Users U on U.UserID = WA.UserID
			where WA.LogoutTime is null and WA.WebAccessTime > DATEADD(hour, -24, GETDATE())
			order by U.UserName");
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return null;
    }

    [WebMethod(Description = "A log's controller and description")]
    public DataTable GetDetails(int logId)
    {
        try
        {
            DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
            dbMgr.AddParameter("@LogID", logId);
            return dbMgr.ExecuteQuery("select LogID, ControllerID, LogNumber, Description from D_Logs where LogID = @LogID");
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return null;
    }

    /// <summary>
    /// A log with its controller; I and O are its inputs and outputs, each followed by '|'.
    /// </summary>
    [WebMethod(Description = "A log with its controller, inputs and outputs")]
    public DataTable GetLog(int logId)
    {
        try
        {
            DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
            dbMgr.AddParameter("@LogID", logId);
            return dbMgr.ExecuteQuery(@"
			select L.LogID, L.ControllerID, C.ExternalCode as ControllerExternalCode, CT.Name as ControllerType, I.Description as IntersectionDescription,
			L.Description as LogDescription, L.LogSignalGroups, L.LogDetectors, L.LogInputs, L.LogOutputs, L.SamplingPeriod,
			(select IO.DisplayValue + '|' from D_LogIO IO where IO.LogID = L.LogID and IO.IsInput = 1 for xml path('')) as I,
			(select IO.DisplayValue + '|' from D_LogIO IO where IO.LogID = L.LogID and IO.IsInput = 0 for xml path('')) as O
			from D_Logs L
			inner join Controllers C on C.ControllerID = L.ControllerID
			left join ControllerTypes CT on CT.ControllerTypeID = C.ControllerTypeID
			left join Intersections I on I.ControllerID = C.ControllerID and I.IntersectionID = (select top 1 IntersectionID from Intersections where ControllerID = C.ControllerID)
			where L.LogID = @LogID");
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return null;
    }

    [WebMethod(Description = "The logs of a controller")]
    public DataTable GetLogs(int controllerId)
    {
        try
        {
            DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
            dbMgr.AddParameter("@ControllerID", controllerId);
            return dbMgr.ExecuteQuery(@"
			select LogID, ControllerID, LogNumber, Description, LogSignalGroups, LogDetectors, LogInputs, LogOutputs, SamplingPeriod
			from D_Logs where ControllerID = @ControllerID order by LogNumber");
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return null;
    }

    /// <summary>
    /// filterConditions and sortConditions are the report's WHERE and ORDER BY clauses on its
    /// aliases, which the notification service's procedure applies.
    /// </summary>
    [WebMethod(Description = "Number of rows of the notification report")]
    public DataTable GetNotificationCount(string objectName, string filterConditions, string strFrom, string strTo)
    {
        try
        {
            DbManager dbMgr = new DbManager();
            dbMgr.AddParameter("@ObjectName", objectName ?? "");
            dbMgr.AddParameter("@FilterConditions", string.IsNullOrEmpty(filterConditions) ? (object)DBNull.Value : filterConditions);
            dbMgr.AddParameter("@From", string.IsNullOrEmpty(strFrom) ? (object)DBNull.Value : strFrom);
            dbMgr.AddParameter("@To", string.IsNullOrEmpty(strTo) ? (object)DBNull.Value : strTo);
            return dbMgr.ExecuteQuery("GetNSNotificationCount");
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return null;
    }

    [WebMethod(Description = "Notification report: a page of rows, or all of them for the export")]
    public DataTable GetNotifications(string objectName, int page, int limit, int start, string filterConditions, string sortConditions, string strFrom, string strTo, bool isDataExporting)
    {
        try
        {
            DbManager dbMgr = new DbManager();
            dbMgr.AddParameter("@ObjectName", objectName ?? "");
            dbMgr.AddParameter("@Page", page);
            dbMgr.AddParameter("@Limit", limit);
            dbMgr.AddParameter("@Start", start);
            dbMgr.AddParameter("@FilterConditions", string.IsNullOrEmpty(filterConditions) ? (object)DBNull.Value : filterConditions);
            dbMgr.AddParameter("@SortConditions", string.IsNullOrEmpty(sortConditions) ? (object)DBNull.Value : sortConditions);
            dbMgr.AddParameter("@From", string.IsNullOrEmpty(strFrom) ? (object)DBNull.Value : strFrom);
            dbMgr.AddParameter("@To", string.IsNullOrEmpty(strTo) ? (object)DBNull.Value : strTo);
            dbMgr.AddParameter("@IsDataExporting", isDataExporting);
            return dbMgr.ExecuteQuery("GetNSNotifications");
        }
        catch (Exception exc)
        {
            Logger.AddExceptionLogString(exc.Message);
        }
        return null;
    }

    [WebMethod(Description = "Mark the user's sign-in from that client as active now")]
    public void UpdateActiveUser(int userId, string clientIp)
    {
        DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
        dbMgr.AddParameter("@UserID", userId);
        dbMgr.AddParameter("@ClientIP", clientIp ?? "");
        dbMgr.AddParameter("@LastUpdateTime", DateTime.Now);
        dbMgr.ExecuteNonQuery("Update UserWebAccess Set LastUpdateTime = @LastUpdateTime Where AccessID in (select top 1 AccessID from UserWebAccess where UserID = @UserID and IP_client = @ClientIP and LogoutTime is null order by WebAccessTime desc)");
    }

    [WebMethod(Description = "Update a log's settings and replace its inputs and outputs")]
    public void UpdateLog(int logId, string description, bool logSignalGroups, bool logDetectors, bool logInputs, bool logOutputs, int samplingPeriod, string[] inputs, string[] outputs)
    {
        DbManager dbMgr = new DbManager() { CommandType = CommandType.Text };
        dbMgr.AddParameter("@LogID", logId);
        dbMgr.AddParameter("@Description", (object)description ?? DBNull.Value);
        dbMgr.AddParameter("@LogSignalGroups", logSignalGroups);
        dbMgr.AddParameter("@LogDetectors", logDetectors);
        dbMgr.AddParameter("@LogInputs", logInputs);
        dbMgr.AddParameter("@LogOutputs", logOutputs);
        dbMgr.AddParameter("@SamplingPeriod", samplingPeriod);
        StringBuilder query = new StringBuilder(@"
			update D_Logs set Description = @Description, LogSignalGroups = @LogSignalGroups, LogDetectors = @LogDetectors,
			LogInputs = @LogInputs, LogOutputs = @LogOutputs, SamplingPeriod = @SamplingPeriod where LogID = @LogID
			delete from D_LogIO where LogID = @LogID");
        AddLogIO(dbMgr, query, inputs, 1, "@I");
        AddLogIO(dbMgr, query, outputs, 0, "@O");
        dbMgr.ExecuteNonQuery(query.ToString());
    }

    private static void AddLogIO(DbManager dbMgr, StringBuilder query, string[] values, int isInput, string prefix)
    {
        for (int i = 0; values != null && i < values.Length; i++)
        {
            query.Append("\r\n\t\t\tinsert into D_LogIO (LogID, IsInput, DisplayValue) values (@LogID, " + isInput + ", " + prefix + i + ")");
            dbMgr.AddParameter(prefix + i, values[i] ?? "");
        }
    }
}

/*
 * Exposes web methods for priority reports, priority tables, event tables, the downloads viewer,
 * the plan library and intersection status views. Most of them build a fresh DbManager, add named
 * parameters and run either a stored procedure or an inline SQL text. Optional report filters pass
 * through SafeWhere or SafeOrderBy when non-empty and are sent as null otherwise. The performance
 * and request listings each have a Count method that takes the same filters, so a client can work
 * out page totals. Download rows are read and deleted through direct SqlConnection calls. Private
 * helpers at the end build a controller id list from intersections and map system-event rows to
 * typed event objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

using WebServicesApp.Classes;

public partial class WS_Status2 : WS_Status
{
    
    /// <summary>
    /// Returns one page of priority performances. Page and PageSize go to the procedure as given,
    /// with no range check here, so any paging arithmetic happens in the database.
    /// </summary>
    [WebMethod(Description = "Priority Report - Get Priority Performances")]
    public DataTable PRGetPriorityPerformances(Int32 Page, Int32 PageSize, String sWhereClause, String sOrderByClause, DateTime? dtFrom, DateTime? dtTo, string sControllerWhereClause, String sRouteWhereClause)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@p_page", Page);
        dbManager.AddParameter("@p_page_size", PageSize);

        // String.IsNullOrEmpty treats "" the same as null, so an empty filter is sent as a null
        // parameter rather than as an empty clause.
        if (!String.IsNullOrEmpty(sWhereClause))
            dbManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
        else
            dbManager.AddParameter("@p_where_clause", null);

        if (!String.IsNullOrEmpty(sOrderByClause))
            dbManager.AddParameter("@p_order_by", SafeOrderBy(sOrderByClause));
        else
            dbManager.AddParameter("@p_order_by", null);

        // A DateTime? with no value is sent as a plain null, so an open-ended range such as a
        // dtFrom with no dtTo reaches the procedure with only one bound.
        if (dtFrom.HasValue)
            dbManager.AddParameter("@p_from_date", dtFrom);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (dtTo.HasValue)
            dbManager.AddParameter("@p_to_date", dtTo);
        else
            dbManager.AddParameter("@p_to_date", null);

        // The controller and route filters are separate clauses, each passed through SafeWhere on
        // its own, so the procedure can apply them apart from the main filter.
        if (!String.IsNullOrEmpty(sControllerWhereClause))
            dbManager.AddParameter("@p_controller_where_clause", SafeWhere(sControllerWhereClause));
        else
            dbManager.AddParameter("@p_controller_where_clause", null);

        if (!String.IsNullOrEmpty(sRouteWhereClause))
            dbManager.AddParameter("@p_route_where_clause", SafeWhere(sRouteWhereClause));
        else
            dbManager.AddParameter("@p_route_where_clause", null);

        return dbManager.ExecuteQuery("PRGetPriorityPerformances");
    }

    /// <summary>
    /// Takes the same filters as PRGetPriorityPerformances but no paging or ordering. Callers
    /// should pass identical filter values to both methods so that the total matches the listed
    /// rows.
    /// </summary>
    [WebMethod(Description = "Priority Report - Count Priority Performances query rows number")]
    public int PRCountPriorityPerformances(String sWhereClause, DateTime? dtFrom, DateTime? dtTo, string sControllerWhereClause, String sRouteWhereClause)
    {
        DbManager dbManager = new DbManager();

        if (!String.IsNullOrEmpty(sWhereClause))
            dbManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
        else
            dbManager.AddParameter("@p_where_clause", null);

        if (dtFrom.HasValue)
            dbManager.AddParameter("@p_from_date", dtFrom);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (dtTo.HasValue)
            dbManager.AddParameter("@p_to_date", dtTo);
        else
            dbManager.AddParameter("@p_to_date", null);

        if (!String.IsNullOrEmpty(sControllerWhereClause))
            dbManager.AddParameter("@p_controller_where_clause", SafeWhere(sControllerWhereClause));
        else
            dbManager.AddParameter("@p_controller_where_clause", null);

        if (!String.IsNullOrEmpty(sRouteWhereClause))
            dbManager.AddParameter("@p_route_where_clause", SafeWhere(sRouteWhereClause));
        else
            dbManager.AddParameter("@p_route_where_clause", null);

        // The procedure is read as returning a single row whose first column holds the count.
        DataTable result = dbManager.ExecuteQuery("PRCountPriorityPerformances");
        int nCount = 0;

        // A null result falls back to 0. Otherwise the first cell is unboxed straight to int, so
        // the column must come back as an SQL int for the cast to succeed.
        if (result != null)
            nCount = (int)result.Rows[0][0];

        return nCount;
    }


    /// <summary>
    /// Same paging and filter handling as the performances listing, without the controller and
    /// route filters.
    /// </summary>
    [WebMethod(Description = "Priority Report - Get Priority Requests")]
    public DataTable PRGetPriorityRequests(Int32 Page, Int32 PageSize, String sWhereClause, String sOrderByClause, DateTime? dtFrom, DateTime? dtTo)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@p_page", Page);
        dbManager.AddParameter("@p_page_size", PageSize);

        if (!String.IsNullOrEmpty(sWhereClause))
            dbManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
        else
            dbManager.AddParameter("@p_where_clause", null);

        if (!String.IsNullOrEmpty(sOrderByClause))
            dbManager.AddParameter("@p_order_by", SafeOrderBy(sOrderByClause));
        else
            dbManager.AddParameter("@p_order_by", null);

        if (dtFrom.HasValue)
            dbManager.AddParameter("@p_from_date", dtFrom);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (dtTo.HasValue)
            dbManager.AddParameter("@p_to_date", dtTo);
        else
            dbManager.AddParameter("@p_to_date", null);

        return dbManager.ExecuteQuery("PRGetPriorityRequests");
    }

    /// <summary>
    /// Takes the same arguments as PRGetPriorityRequests but calls a separate export procedure, so
    /// the exported columns can differ from the on-screen page.
    /// </summary>
    [WebMethod(Description = "Priority Report - Get Export for Priority Requests")]
    public DataTable PRGetPriorityRequestsExport(Int32 Page, Int32 PageSize, String sWhereClause, String sOrderByClause, DateTime? dtFrom, DateTime? dtTo)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@p_page", Page);
        dbManager.AddParameter("@p_page_size", PageSize);

        if (!String.IsNullOrEmpty(sWhereClause))
            dbManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
        else
            dbManager.AddParameter("@p_where_clause", null);

        if (!String.IsNullOrEmpty(sOrderByClause))
            dbManager.AddParameter("@p_order_by", SafeOrderBy(sOrderByClause));
        else
            dbManager.AddParameter("@p_order_by", null);

        if (dtFrom.HasValue)
            dbManager.AddParameter("@p_from_date", dtFrom);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (dtTo.HasValue)
            dbManager.AddParameter("@p_to_date", dtTo);
        else
            dbManager.AddParameter("@p_to_date", null);

        return dbManager.ExecuteQuery("PRGetPriorityRequestsExport");
    }


    /// <summary>
    /// This count pairs with PRGetPriorityRequests. Keep its filter handling in step with that
    /// method so the page totals stay consistent.
    /// </summary>
    [WebMethod(Description = "Priority Report - Count Priority Requests query rows number")]
    public int PRCountPriorityRequests(String sWhereClause, DateTime? dtFrom, DateTime? dtTo)
    {
        DbManager dbManager = new DbManager();

        if (!String.IsNullOrEmpty(sWhereClause))
            dbManager.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
        else
            dbManager.AddParameter("@p_where_clause", null);

        if (dtFrom.HasValue)
            dbManager.AddParameter("@p_from_date", dtFrom);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (dtTo.HasValue)
            dbManager.AddParameter("@p_to_date", dtTo);
        else
            dbManager.AddParameter("@p_to_date", null);

        DataTable result = dbManager.ExecuteQuery("PRCountPriorityRequests");
        int nCount = 0;

        if (result != null)
            nCount = (int)result.Rows[0][0];

        return nCount;
    }

    /// <summary>
    /// Lists the controllers that appear in either the performances or the requests table, joined
    /// to Controllers for their ExternalCode.
    /// </summary>
    [WebMethod(Description = "Priority Report - Get Controller List")]
    public DataTable PRGetControllerList()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;
        // UNION removes duplicates across the two branches, so a controller present in both tables
        // is listed once. The final ORDER BY sorts by ExternalCode, not by id.
        return dbManager.ExecuteQuery(
               "SELECT ControllerID, ExternalCode\r\n" +
               "\t\tFROM (\r\n" +
               "\t\tSELECT PP.ControllerID, C.ExternalCode \r\n" +
               "\t\tFROM D_PriorityPerformances PP\r\n" +
               "\t\tINNER JOIN Controllers C ON C.ControllerID = PP.ControllerID\r\n" +
               "\t\tGROUP BY PP.ControllerID, C.ExternalCode\r\n" +
               "\t\tUNION\r\n" +
               "\t\tSELECT PR.ControllerID, C.ExternalCode \r\n" +
               "\t\tFROM D_PriorityRequests PR\r\n" +
               "\t\tINNER JOIN Controllers C ON C.ControllerID = PR.ControllerID\r\n" +
               "\t\tGROUP BY PR.ControllerID, C.ExternalCode) A\r\n" +
               "\t\tORDER BY ExternalCode"
        );
    }

    /// <summary>
    /// Same pattern as the controller list, over RouteID alone, with no join. The GROUP BY inside
    /// each branch plus the UNION yields each route id once, sorted ascending.
    /// </summary>
    [WebMethod(Description = "Priority Report - Get Route List")]
    public DataTable PRGetRouteList()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;

        return dbManager.ExecuteQuery(
               "SELECT \r\n" +
               "\t\tRouteID\r\n" +
               "\t\tFROM\r\n" +
               "\t\t(\r\n" +
               "\t\tSELECT RouteID FROM D_PriorityPerformances \r\n" +
               "\t\tGROUP BY RouteID \r\n" +
               "\t\tUNION\r\n" +
               "\t\tSELECT RouteID FROM D_PriorityRequests \r\n" +
               "\t\tGROUP BY RouteID\r\n" +
               "\t\t) A \r\n" +
               "\t\tORDER BY RouteID" 
        );
    }


    /// <summary>
    /// These three table lookups each forward only the intersection id to their own procedure and
    /// return its result unchanged.
    /// </summary>
    [WebMethod(Description = "PT Priority Table - Get Controller List")]
    public DataTable PTGetControllerList(int intersection_id)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@p_intersection_id", intersection_id);

        return dbManager.ExecuteQuery("PTGetControllersFromIntersection");
    }

    [WebMethod(Description = "PT Priority Table - Get Movement List")]
    public DataTable PTGetMovementList(int intersection_id)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@p_intersection_id", intersection_id);

        return dbManager.ExecuteQuery("PTGetMovementsFromIntersection");
    }

    [WebMethod(Description = "PT Priority Table - Get SignalGroup List")]
    public DataTable PTGetSignalGroupList(int intersection_id)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@p_intersection_id", intersection_id);

        return dbManager.ExecuteQuery("PTGetSignalsFromIntersection");
    }


    /// <summary>
    /// Reads events for one intersection, with optional date bounds, object id and row limit.
    /// </summary>
    [WebMethod(Description = "Event Table - Get Events List from Intersection")]
    public DataTable ETGetEventsFromIntersection(int intersection_id, DateTime? from, DateTime? to, String objectId, int? rows_limit)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@p_intersection_id", intersection_id);

        if(from != null)
            dbManager.AddParameter("@p_from_date", from);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (to != null)
            dbManager.AddParameter("@p_to_date", to);
        else
            dbManager.AddParameter("@p_to_date", null);

        // The check here is only against null, unlike the report filters, so an empty objectId is
        // passed through as "" instead of null.
        if (objectId != null)
            dbManager.AddParameter("@p_objectid", objectId);
        else
            dbManager.AddParameter("@p_objectid", null);

        if (rows_limit != null)
            dbManager.AddParameter("@p_rows_number", rows_limit);
        else
            dbManager.AddParameter("@p_rows_number", null);

        return dbManager.ExecuteQuery("ETGetEventsFromIntersection");
    }

    /// <summary>
    /// Same filters as the intersection variant, keyed by user instead of intersection.
    /// </summary>
    [WebMethod(Description = "Event Table - Get Events List from User")]
    public DataTable ETGetEventsFromUser(int user_id, DateTime? from, DateTime? to, String objectId, int? rows_limit)
    {
        DbManager dbManager = new DbManager();
        // The timeout is raised on this DbManager only. ETGetEventsFromIntersection keeps whatever
        // DbManager uses by default.
        dbManager.SetTimeout(180);
        dbManager.AddParameter("@p_user_id", user_id);

        if (from != null)
            dbManager.AddParameter("@p_from_date", from);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (to != null)
            dbManager.AddParameter("@p_to_date", to);
        else
            dbManager.AddParameter("@p_to_date", null);

        if (objectId != null)
            dbManager.AddParameter("@p_objectid", objectId);
        else
            dbManager.AddParameter("@p_objectid", null);

        if (rows_limit != null)
            dbManager.AddParameter("@p_rows_number", rows_limit);
        else
            dbManager.AddParameter("@p_rows_number", null);

        return dbManager.ExecuteQuery("ETGetEventsFromUser");
    }


    /// <summary>
    /// A null user_id is sent as a null parameter instead of being defaulted to 0. How a null user
    /// is handled is left to the procedure.
    /// </summary>
    [WebMethod(Description = "Downloads viewer - Get download list")]
    public DataTable GetDownloadsListFromUser(int? user_id)
    {
        DbManager dbManager = new DbManager();
        int id_user = 0;

        if (user_id != null)
        {
            // id_user only holds the unwrapped value for the parameter. Its initial 0 is never
            // sent.
            id_user = user_id.Value;
            dbManager.AddParameter("@p_user_id", id_user);
        }
        else
            dbManager.AddParameter("@p_user_id", null);

        return dbManager.ExecuteQuery("DVGetDownloadsListFromUser");
    }

    /// <summary>
    /// Returns the DownloadID rows that match both the user and the exact file name. An empty table
    /// means that user has no download with that name, so callers can test Rows.Count.
    /// </summary>
    [WebMethod(Description = "Downloads viewer - Get the download of the user with this file name")]
    public DataTable CheckValidDownload(int userID, string fileName)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;
        dbManager.AddParameter("@userID", userID);
        dbManager.AddParameter("@fileName", fileName);
        return dbManager.ExecuteQuery("SELECT DownloadID FROM UI_Downloads WHERE UserID = @userID AND Filename = @fileName");
    }

    /// <summary>
    /// Inserts a finished download row for a generated Word document. The values are fixed except
    /// the file name and description.
    /// </summary>
    [WebMethod(Description = "Downloads viewer - Create download for incident report word template")]
    public bool createDownloadExportWord(string fileName, string description)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;
        dbManager.AddParameter("@fileName", fileName);
        dbManager.AddParameter("@description", description);

        // The new DownloadID is the current maximum plus one, and ISNULL makes the first id 1 on
        // an empty table. For example, a table whose highest id is 41 gets 42. Progress, StatusID
        // and UserID are written as the literals shown, and MimeType is the standard .docx content
        // type.
        string sQuery =
        "INSERT INTO [dbo].[UI_Downloads]\r\n" +
        "           ([DownloadID]\r\n" +
        "           ,[Filename]\r\n" +
        "           ,[Description]\r\n" +
        "           ,[CreationTime]\r\n" +
        "           ,[Progress]\r\n" +
        "           ,[StatusID]\r\n" +
        "           ,[UserID]\r\n" +
        "           ,[MimeType]\r\n" +
        "           ,[DownloadUrl]\r\n" +
        "           ,[DownloadDetails])\r\n" +
        "     VALUES\r\n" +
        "           ((SELECT ISNULL(MAX(DownloadID),0) + 1 FROM UI_Downloads)\r\n" +
        "           ,@fileName\r\n" +
        "           ,@description\r\n" +
        "           ,GETDATE()\r\n" +
        "           ,100\r\n" +
        "           ,3\r\n" +
        "           ,1\r\n" +
        "           ,'application/vnd.openxmlformats-officedocument.wordprocessingml.document'\r\n" +
        "           ,NULL\r\n" +
        "           ,NULL)\r\n";

        return dbManager.ExecuteNonQuery(sQuery);
    }

    /// <summary>
    /// Reads one configured value from SystemParameters by name. Rows[0] throws if no row matches,
    /// so the FtpUrlDownload entry must exist. A database NULL comes back as an empty string
    /// through ToString.
    /// </summary>
    [WebMethod(Description = "Downloads Export Excel - Select Ftp Url in SystemParameters")]
    public string GetFtpUrlParameter()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;
        string sQuery = "SELECT paramValue FROM SystemParameters WHERE ParamName = 'FtpUrlDownload'";
        return dbManager.ExecuteQuery(sQuery).Rows[0].ItemArray.First().ToString();
    }

    /// <summary>
    /// Same lookup as GetFtpUrlParameter, for the PathUrlDownload entry, with the same need for the
    /// row to exist.
    /// </summary>
    [WebMethod(Description = "Downloads Export Excel - Select Path Url in SystemParameters")]
    public string GetPathUrlParameter()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;
        string sQuery = "SELECT paramValue FROM SystemParameters WHERE ParamName = 'PathUrlDownload'";
        return dbManager.ExecuteQuery(sQuery).Rows[0].ItemArray.First().ToString();
    }


    /// <summary>
    /// Inserts a finished Excel download row with the same MAX plus one id scheme as the Word
    /// variant, but for the given user and with URL columns filled.
    /// </summary>
    [WebMethod(Description = "Downloads Export Excel - Create download LiveStatus and HistoricalStatus Alarm in excel")]
    public bool createDownloadExportExcel(string fileName, string description, string downloadUrl, string ftpUrl, int userId)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;
        dbManager.AddParameter("@fileName", fileName);
        dbManager.AddParameter("@description", description);
        dbManager.AddParameter("@downloadUrl", downloadUrl);
        dbManager.AddParameter("@ftpUrl", ftpUrl);

        // Every value except userId goes through a parameter. userId is written into the text as a
        // quoted literal, so 7 appears as '7'. The downloadUrl parameter fills both DownloadUrl
        // and DownloadDetails, and MimeType is left NULL.
        string sQuery =
        "INSERT INTO [dbo].[UI_Downloads]\r\n" +
        "               ([DownloadID]\r\n" +
        "               ,[Filename]\r\n" +
        "               ,[Description]\r\n" +
        "               ,[CreationTime]\r\n" +
        "               ,[Progress]\r\n" +
        "               ,[StatusID]\r\n" +
        "               ,[UserID]\r\n" +
        "               ,[MimeType]\r\n" +
        "               ,[DownloadUrl]\r\n" +
        "               ,[FtpUrl]\r\n" +
        "               ,[DownloadDetails])\r\n" +
        "         VALUES\r\n" +
        "               ((SELECT ISNULL(MAX(DownloadID),0) + 1 FROM UI_Downloads)\r\n" +
        "               ,@fileName\r\n" +
        "               ,@description\r\n" +
        "               ,GETDATE()\r\n" +
        "               ,100\r\n" +
        "               ,3\r\n" +
        "               ,'" + userId.ToString() + "'\r\n" +
        "               ,NULL\r\n" +
        "               ,@downloadUrl\r\n" +
        "               ,@ftpUrl\r\n" +
        "               ,@downloadUrl)\r\n        ";

        return dbManager.ExecuteNonQuery(sQuery);
    }

    /// <summary>
    /// Reads the file name, MIME type, URL and details of one download with a connection and
    /// command built here instead of through DbManager.
    /// </summary>
    [WebMethod(Description = "Downloads viewer - Get properties from download id")]
    public DataTable GetPropertiesFromDownloadId(string downloadId)
    {
        DataTable dataTable = null;

        DataSet dataSet = new DataSet();

        // The connection string is read by name from the application configuration on every call.
        SqlConnection SQLconn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand mySqlCommand = SQLconn.CreateCommand();
        mySqlCommand.CommandType = System.Data.CommandType.Text;

        mySqlCommand.CommandText = "SELECT [Filename], [MimeType], [DownloadUrl], [DownloadDetails] FROM UI_Downloads WHERE DownloadID = @DownloadID";
        // A null downloadId becomes DBNull.Value. An equality test against NULL matches no row, so
        // the result is an empty table rather than an error.
        mySqlCommand.Parameters.AddWithValue("@DownloadID", (object)downloadId ?? DBNull.Value);

        // The flag stays true only when open and fill both succeed. Any exception clears it, and
        // the method then returns null instead of a table.
        bool error = true;

        try
        {
            SQLconn.Open();
            SqlDataAdapter mySQLAdapter = new SqlDataAdapter(mySqlCommand);
            mySQLAdapter.Fill(dataSet);
        }
        catch
        {
            error = false;
        }

        // The connection is closed outside the try so that it also happens after a failed fill,
        // but only when the open actually succeeded.
        if (SQLconn.State == ConnectionState.Open)
            SQLconn.Close();

        // After a successful fill, a SELECT yields a table even with no matching rows. Callers
        // must therefore handle both null, meaning a failure, and an empty table, meaning no such
        // id.
        if (error)
            dataTable = dataSet.Tables[0];

        mySqlCommand.Parameters.Clear();

        return dataTable;
    }

    /// <summary>
    /// Deletes one download row by id and reports whether anything was removed.
    /// </summary>
    [WebMethod(Description = "Downloads viewer - Delete a file in table UI_Downloads from download id")]
    public bool DeleteFileFromDownloadId(string downloadId)
    {
        SqlConnection SQLconn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand mySqlCommand = SQLconn.CreateCommand();
        mySqlCommand.CommandType = System.Data.CommandType.Text;

        mySqlCommand.CommandText = "DELETE FROM UI_Downloads WHERE DownloadID = @DownloadID";
        // As in the read method, a null id matches no row and so deletes nothing.
        mySqlCommand.Parameters.AddWithValue("@DownloadID", (object)downloadId ?? DBNull.Value);

        int iAffectedRows = 0;

        try
        {
            SQLconn.Open();
            iAffectedRows = mySqlCommand.ExecuteNonQuery();
        }
        catch { iAffectedRows = 0; }

        if (SQLconn.State == ConnectionState.Open)
            SQLconn.Close();

        // Any positive count counts as success, so a delete that removed more than one row with
        // the same id still returns true.
        if (iAffectedRows > 0)
            return true;

        return false;
    }

    /// <summary>
    /// Lists every plan type as id and name, with no filter or ordering.
    /// </summary>
    [WebMethod(Description = "Plan Library - Get controller plan types")]
    public DataTable PLGetControllerPlanTypes()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = System.Data.CommandType.Text;
        return dbManager.ExecuteQuery("SELECT ControllerPlanTypeId, Name FROM PL_ControllerPlanTypes");
    }

    [WebMethod(Description = "Plan Library - Get plans list from Controller ID")]
    public DataTable PLGetPlansFromControllerId(int controllerId)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@ControllerId", controllerId);

        return dbManager.ExecuteQuery("PLGetPlansFromControllerId");
    }

    [WebMethod(Description = "Plan Library - Get plans list from RoadsideUnit ID")]
    public DataTable PLGetPlansFromRoadsideUnitId(int roadsideUnitId)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@RoadsideUnitId", roadsideUnitId);

        return dbManager.ExecuteQuery("PLGetPlansFromRoadsideUnitId");
    }

    /// <summary>
    /// Updates or deletes a roadside unit plan. The offset and cycle length arrive as strings and
    /// are converted to integers here before any database work.
    /// </summary>
    [WebMethod(Description = "Plan Library - Update RoadsideUnit plan")]
    public bool PLUpdateRoadsideUnitPlan(int roadsideUnitPlanID, string name, string offset, int userId, int progressID, int parentID, string cycleLength, bool deleteRecord)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@RoadsideUnitPlanID", roadsideUnitPlanID);

        // An empty name is sent as null, while the numeric fields below use DBNull.Value. The two
        // are kept as they stand.
        if (String.IsNullOrEmpty(name))
            dbManager.AddParameter("@Name", null);
        else
            dbManager.AddParameter("@Name", name);

        // An empty offset becomes DBNull.Value. A non-numeric one such as "abc" makes the method
        // return false before the procedure runs, and " -5" parses to -5 because int.Parse allows
        // surrounding spaces and a sign.
        if (String.IsNullOrEmpty(offset))
            dbManager.AddParameter("@Offset", System.DBNull.Value);
        else
            try { int iOffset = int.Parse(offset); dbManager.AddParameter("@Offset", iOffset); }
            catch { return false; }

        // Same conversion as the offset. A bad cycle length also returns false without touching
        // the database.
        if (String.IsNullOrEmpty(cycleLength))
            dbManager.AddParameter("@CycleLength", System.DBNull.Value);
        else
            try { int iCycleLength = int.Parse(cycleLength); dbManager.AddParameter("@CycleLength", iCycleLength); }
            catch { return false; }

        dbManager.AddParameter("@UserID", userId);
        dbManager.AddParameter("@progressID", progressID);
        dbManager.AddParameter("@parentID", parentID);
        dbManager.AddParameter("@deleteRecord", deleteRecord);

        return dbManager.ExecuteNonQuery("PLUpdateRoadsideUnitPlan");
    }

    /// <summary>
    /// Same flow as PLUpdateRoadsideUnitPlan, plus an optional plan type. The argument order
    /// differs from the roadside unit method, so check callers when changing either signature.
    /// </summary>
    [WebMethod(Description = "Plan Library - Update Controller plan")]
    public bool PLUpdateControllerPlan(int controllerPlanID, string name, int userId, int progressID, int parentID, string offset, string cycleLength, bool deleteRecord, int controllerPlanTypeID)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("@ControllerPlanID", controllerPlanID);

        if (String.IsNullOrEmpty(name))
            dbManager.AddParameter("@Name", null);
        else
            dbManager.AddParameter("@Name", name);

        if (String.IsNullOrEmpty(offset))
            dbManager.AddParameter("@Offset", System.DBNull.Value);
        else
            try { int iOffset = int.Parse(offset); dbManager.AddParameter("@Offset", iOffset); }
            catch { return false; }

        if (String.IsNullOrEmpty(cycleLength))
            dbManager.AddParameter("@CycleLength", System.DBNull.Value);
        else
            try { int iCycleLength = int.Parse(cycleLength); dbManager.AddParameter("@CycleLength", iCycleLength); }
            catch { return false; }

        dbManager.AddParameter("@UserID", userId);
        dbManager.AddParameter("@progressID", progressID);
        dbManager.AddParameter("@parentID", parentID);
        dbManager.AddParameter("@deleteRecord", deleteRecord);

        // A type id of 0 or more is sent. Passing -1 or lower leaves the parameter off the call
        // entirely instead of sending null.
        if (controllerPlanTypeID > -1)
        {
            dbManager.AddParameter("@controllerPlanTypeID", controllerPlanTypeID);
        }

        return dbManager.ExecuteNonQuery("PLUpdateControllerPlan");
    }

    /// <summary>
    /// Returns the most recent status row among the controllers of one intersection, together with
    /// the count from its open alarm row.
    /// </summary>
    [WebMethod(Description = "Intersection view - Get Controller status")]
    public DataTable IV_GetControllerStatus(string sIntersectionId)
    {
        DataTable dtResult = null;

        try
        {
            // The id arrives as a string. A non-numeric value throws here and is swallowed below,
            // so the caller gets null, the same as for a database failure.
            int iIntersectionId = int.Parse(sIntersectionId);

            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;
            dbManager.AddParameter("@ID", iIntersectionId, System.Data.SqlDbType.Int);

            // TOP 1 with ORDER BY StatusTime DESC keeps only the newest status. The LEFT JOIN on
            // alarms with no end time leaves AlarmCount NULL when the controller has no open alarm
            // row.
            string sQuery = @"
				SELECT TOP 1
				CS.ControllerID, 
				CS.ControllerStatusID, 
				CS.ControllerOpModeID,
				CA.AlarmCount
				FROM D_ControllerStatus CS
				LEFT JOIN D_ControllerAlarms CA ON CA.ControllerID = CS.ControllerID AND CA.AlarmEndTime IS NULL
				WHERE CS.ControllerID IN (SELECT ControllerID FROM Intersections WHERE IntersectionID = @ID)
				ORDER BY StatusTime DESC";

            dtResult = dbManager.ExecuteQueryWithPrepare(sQuery);
        }
        catch { }

        return dtResult;
    }

    /// <summary>
    /// Walks from intersection to controllers to roadside units and returns the single newest
    /// roadside unit status row, or null on a parse or database error.
    /// </summary>
    [WebMethod(Description = "Intersection view - Get RoadsideUnit status")]
    public DataTable IV_GetRoadsideUnitStatus(string sIntersectionId)
    {
        DataTable dtResult = null;

        try
        {
            int iIntersectionId = int.Parse(sIntersectionId);

            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;
            dbManager.AddParameter("@ID", iIntersectionId, System.Data.SqlDbType.Int);

            string sQuery = @"
				SELECT TOP 1 RoadsideUnitID, RoadsideUnitStatusID
				FROM D_RoadsideUnitStatus
				WHERE RoadsideUnitID IN (
					SELECT RoadsideUnitID FROM Controllers WHERE ControllerID IN (SELECT ControllerID FROM Intersections WHERE IntersectionID = @ID)
				)
				ORDER BY StatusTime DESC";

            dtResult = dbManager.ExecuteQueryWithPrepare(sQuery);
        }
        catch { }

        return dtResult;
    }
    
    /// <summary>
    /// Returns detector status rows for the detectors whose controller belongs to the intersection.
    /// </summary>
    [WebMethod(Description = "Intersection view - Get detectors status")]
    public DataTable IV_GetDetectorStatus(string sIntersectionId)
    {
        DataTable dtResult = null;

        try
        {
            int iIntersectionId = int.Parse(sIntersectionId);

            DbManager dbManager = new DbManager();
            dbManager.CommandType = System.Data.CommandType.Text;
            dbManager.AddParameter("@ID", iIntersectionId, System.Data.SqlDbType.Int);

            // The join condition only matches a status row whose StatusTime equals that detector's
            // newest StatusTime. Because the WHERE clause tests D.ControllerID, unmatched rows
            // drop out, leaving each detector's latest status, or several rows if they share that
            // latest time.
            string sQuery = @"
				SELECT 
				DS.DetectorID, 
				DS.DetectorStatusID 
				FROM D_DetectorStatus DS
				LEFT JOIN
				Detectors D ON DS.DetectorID = D.DetectorID AND StatusTime = (SELECT TOP 1 StatusTime FROM D_DetectorStatus WHERE DetectorID = D.DetectorID ORDER BY StatusTime DESC)
				WHERE
				D.ControllerID IN (SELECT ControllerID FROM Intersections WHERE IntersectionID = @ID)";

            dtResult = dbManager.ExecuteQueryWithPrepare(sQuery);
        }
        catch { }

        return dtResult;
    }

    /// <summary>
    /// Builds a comma-separated list of controller ids for the given intersections, one adapter
    /// lookup per intersection.
    /// </summary>
    private string GetControllersFromIntersections(int[] intersections)
    {
        int nIntersection, nController;
        string controllersList = string.Empty;
        object oController;

        using (var adapter = new WebServicesApp.Classes.WS_StatusSetTableAdapters.QueriesTableAdapter())
        {
            for (int i = 0; i < intersections.Length; i++)
            {
                nIntersection = intersections[i];
                oController = adapter.GetControllerFromIntersection(nIntersection);
                // Intersections with no controller return DBNull and are skipped, so the list can
                // be shorter than the input. For example, 5 to 12, 7 to DBNull and 9 to 30 build
                // "12,30,".
                if (oController != DBNull.Value)
                {
                    nController = (int)oController;
                    controllersList += nController.ToString() + ",";
                }
            }
        }
        // Removing the last character drops the trailing comma, so the example above becomes
        // "12,30". An empty array or one with no controllers gives an empty string.
        if (controllersList.Length > 0)
            controllersList = controllersList.Remove(controllersList.Length - 1, 1);

        return controllersList;
    }

    /// <summary>
    /// Converts each system-event row into an ObjectEvent subtype chosen by the row's EventType.
    /// The output array keeps the same order and length as the rows.
    /// </summary>
    private ObjectEvent[] GetObjectEvents(WS_StatusSet.VD_SystemEventsDataTable dt)
    {
        // An empty table returns a zero-length array, never null.
        if (dt.Rows.Count == 0)
            return new ObjectEvent[0];

        ObjectEvent[] events = new ObjectEvent[dt.Rows.Count];
        ObjectEvent item;
        int i = 0;
        EventType eType;

        foreach (WS_StatusSet.VD_SystemEventsRow dr in dt.Rows)
        {
            // The stored number is cast straight to the enum, so a value with no named member
            // still converts and falls to the default branch.
            eType = (EventType)dr.EventType;
            switch (eType)
            {
                // Undefined and unrecognised types both yield a bare ObjectEvent, so every slot in
                // the array is filled.
                case EventType.Undefined:
                    item = new ObjectEvent();
                    break;
                case EventType.ControllerStatus:
                    item = GetEventControllerStatus(dr);
                    break;
                case EventType.ControllerAlarm:
                    item = GetEventControllerAlarm(dr);
                    break;
                case EventType.RoadsideUnitStatus:
                    item = GetEventRoadsideUnitStatus(dr);
                    break;
                case EventType.ControllerStatusRequest:
                    item = GetEventControllerStatusRequest(dr);
                    break;
                case EventType.ControllerPlanRequest:
                    item = GetEventControllerPlanRequest(dr);
                    break;
                case EventType.RoadsideUnitPlanRequest:
                    item = GetEventRoadsideUnitPlanRequest(dr);
                    break;
                case EventType.DetectorStatus:
                    item = GetEventDetectorStatus(dr);
                    break;
                case EventType.SpecialRequest:
                    item = GetEventSpecialRequest(dr);
                    break;
                default:
                    item = new ObjectEvent();
                    break;
            }

            // i advances once per row, keeping the array index in step with the foreach over
            // dt.Rows.
            events[i] = item;
            i++;
        }

        return events;
    }

    /// <summary>
    /// Copies each non-null column of the row into a new ControllerStatus. Null columns are
    /// skipped, so those fields keep whatever value the new object starts with.
    /// </summary>
    private ControllerStatus GetEventControllerStatus(WS_StatusSet.VD_SystemEventsRow row)
    {
        ControllerStatus item = new ControllerStatus();

        if (!row.IsControllerIDNull())
            item._iElementID = row.ControllerID;
        if (!row.IsIntersectionDescriptionNull())
            item._strElementDescription = row.IntersectionDescription;
        if (!row.IsEventTimeNull())
            item._dtEventTime = row.EventTime;
        if (!row.IsStatusIDNull())
            item._iStatusID = row.StatusID;
        if (!row.IsStatusDescriptionNull())
            item._strEventDescription = row.StatusDescription;
        if (!row.IsOpModeIDNull())
            item._iOpModeID = row.OpModeID;
        if (!row.IsOpModeDescriptionNull())
            item._strOpModeDescription = row.OpModeDescription;
        if (!row.IsExternalCodeNull())
            item._strExternalCode = row.ExternalCode;
        // The plan id and status source are read only when PlanID is present. A row with a
        // SourceID but no PlanID leaves the source fields unset.
        if (!row.IsPlanIDNull())
        {
            item._iPlanID = row.PlanID;
            if (!row.IsSourceIDNull())
                item._iStatusSourceID = row.SourceID;
            if (!row.IsStatusDescriptionNull())
                item._iStatusSourceDescription = row.StatusDescription;
        }
        

        return item;
    }

    /// <summary>
    /// Copies each non-null alarm column into a new ControllerAlarms, leaving null columns at the
    /// object's starting values.
    /// </summary>
    private ControllerAlarms GetEventControllerAlarm(WS_StatusSet.VD_SystemEventsRow row)
    {
        ControllerAlarms item = new ControllerAlarms();

        if (!row.IsControllerIDNull())
            item._iElementID = row.ControllerID;
        if (!row.IsIntersectionDescriptionNull())
            item._strElementDescription = row.IntersectionDescription;
        if (!row.IsEventTimeNull())
            item._dtEventTime = row.EventTime;
        if (!row.IsDescriptionNull())
            item._strEventDescription = row.Description;
        if (!row.IsTypeIDNull())
            item._iControllerTypeID = row.TypeID;
        if (!row.IsErrorNumberNull())
            item._iControllerErrorNumber = row.ErrorNumber;
        // The four info values are cast to byte. In an unchecked context a value above 255 keeps
        // only its low eight bits, so 300 becomes 44.
        if (!row.IsErrorInfo1Null())
            item._iErrorInfo1 = (byte)row.ErrorInfo1;
        if (!row.IsErrorInfo2Null())
            item._iErrorInfo2 = (byte)row.ErrorInfo2;
        if (!row.IsAlarmInfo1Null())
            item._iAlarmInfo1 = (byte)row.AlarmInfo1;
        if (!row.IsAlarmInfo2Null())
            item._iAlarmInfo2 = (byte)row.AlarmInfo2;
        if (!row.IsErrorSeverityIDNull())
            item._iErrorSeverityID = row.ErrorSeverityID;
        if (!row.IsErrorTypeIDNull())
            item._iErrorTypeID = row.ErrorTypeID;
        if (!row.IsExternalCodeNull())
            item._strExternalCode = row.ExternalCode;
        if (!row.IsAlarmCountNull())
            item._iAlarmCount = row.AlarmCount;
         
        return item;
    }
}

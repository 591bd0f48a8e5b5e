/*
 * Serves list and alarm data to web clients through DbManager, mostly by running stored procedures
 * or text queries on the default connection and some on the GartatroDb connection. Several list
 * methods share one pattern: run a procedure, then, when a filter expression is given, copy only
 * the rows a DataView filter keeps into an empty clone of the result. The VMS lists then pass
 * through GetDataFromGartatro, which looks up each GUID in the second database and overwrites
 * description, type, time, status and snapshot columns in place. GetVmsStatusSql checks the
 * status-name text before it is either turned into parameters or passed on to a procedure. Each
 * web method creates its own DbManager, so parameters and command type never carry from one call
 * to another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.Configuration;
using System.Data.SqlClient;

using OmniaBaseLibrary.DB;


public partial class WS_Status2 : WS_Status
{
    #region System Overview

    /// <summary>
    /// With a non-null filter, the rows of SOGetLprs that pass the filter expression are copied
    /// into an empty clone of the result. A null filter returns the procedure result unchanged, and
    /// a null result stays null in both branches. An empty filter string sets no DataView filter,
    /// so every row is copied.
    /// </summary>
    [WebMethod(Description = "System Overview Lpr Units List")]
    public System.Data.DataTable SOGetLprUnits(string sFilterAreas)
    {
        DbManager dbManager = new DbManager();

        DataTable dtFiltered = null;
        DataRow dtFilteredNewRow = null;

        if (sFilterAreas != null)
        {
            DataTable dt = dbManager.ExecuteQuery("SOGetLprs");
            if (dt != null)
            {
                // Clone copies the column schema but no rows, so the loop below adds only the rows
                // the view keeps.
                dtFiltered = dt.Clone();

                DataView dv = new DataView(dt);
                // RowFilter takes a DataColumn expression, not SQL; a malformed expression throws
                // here and the exception leaves the web method.
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView dr in dv)
                {
                    dtFilteredNewRow = dtFiltered.NewRow();

                    for (int icol = 0; icol < dtFiltered.Columns.Count; icol++)
                    {
                        // Copying by index works because the clone has the same columns in the
                        // same order as dt, which the view is built on.
                        dtFilteredNewRow[icol] = dr[icol];
                    }
                    dtFiltered.Rows.Add(dtFilteredNewRow);
                }
            }
        }
        else
            dtFiltered = dbManager.ExecuteQuery("SOGetLprs");


        return dtFiltered;
    }

    /// <summary>
    /// Reads the snapshot interval first, keeping 10 if that read fails, then runs the paging
    /// procedure on a new DbManager and passes its rows to GetDataFromGartatro.
    /// </summary>
    [WebMethod(Description = "System Overview paginated Vms List")]
    public System.Data.DataTable SOGetVmsPaginated(int StartRow, int RowsInPage, string Filter, string SortField, string Direction, string statusTranslated)
    {
        // Parsed only to read InitialCatalog below; a missing "GartatroDb" entry makes the indexer
        // return null and this line throw.
        SqlConnectionStringBuilder cb = new SqlConnectionStringBuilder(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);

        DbManager dbManager = new DbManager();

        // gets snapshot interval
        int iSnapshotInterval = 10;
        string sSqlText = "SELECT ParamValue FROM SystemParameters WHERE ParamName='Snapshot_Refresh_Interval'";
        dbManager.CommandType = CommandType.Text;
        try
        {
            // An empty result (Rows[0]), a NULL value or a non-numeric value all throw here, and
            // the catch leaves the default of 10.
            iSnapshotInterval = Convert.ToInt32(dbManager.ExecuteQuery(sSqlText).Rows[0]["ParamValue"]);
        }
        catch
        {
            /* DO NOTHING */
        }

        // A fresh instance, so the Text command type set for the interval query is not used for
        // the procedure call below.
        dbManager = new DbManager();

        dbManager.AddParameter("@StartRow", StartRow);
        dbManager.AddParameter("@RowsInPage", RowsInPage);
        dbManager.AddParameter("@Filter", Filter);
        dbManager.AddParameter("@SortField", SortField);
        dbManager.AddParameter("@Direction", Direction);
        // Gives the procedure the database name of the GartatroDb connection; for example,
        // "Initial Catalog=Abc" in that string passes "Abc".
        dbManager.AddParameter("@GartatroDbName", cb.InitialCatalog);
        System.Data.DataTable dt = dbManager.ExecuteQuery("SOGetVmsPaginated");

        // adjust data from gartatro DB
        return GetDataFromGartatro(dt, iSnapshotInterval, statusTranslated);
    }

    /// <summary>
    /// Same filter-and-copy pattern as SOGetLprUnits, on SOGetVms, followed by enrichment through
    /// GetDataFromGartatro. The SystemParameters interval is read only in the filter branch; with a
    /// null filter, iSnapshotInterval stays 10.
    /// </summary>
    [WebMethod(Description = "System Overview Vms List")]
    public System.Data.DataTable SOGetVms(string sFilterAreas, string statusTranslated)
    {
        DbManager dbManager = new DbManager();

        DataTable dtFiltered = null;
        DataRow dtFilteredNewRow = null;
        string sSqlText = "";

        int iSnapshotInterval = 10;

        if (sFilterAreas != null)
        {
            // gets snapshot interval
            sSqlText = "SELECT ParamValue FROM SystemParameters WHERE ParamName='Snapshot_Refresh_Interval'";
            dbManager.CommandType = CommandType.Text;
            try
            {
                iSnapshotInterval = Convert.ToInt32(dbManager.ExecuteQuery(sSqlText).Rows[0]["ParamValue"]);
            }
            catch
            {
                /* DO NOTHING */
            }

            // The same instance has just run a Text query, so the command type is set back before
            // the procedure name is executed.
            dbManager.CommandType = CommandType.StoredProcedure;
            DataTable dt = dbManager.ExecuteQuery("SOGetVms");
            if (dt != null)
            {
                dtFiltered = dt.Clone();

                DataView dv = new DataView(dt);
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView dr in dv)
                {
                    dtFilteredNewRow = dtFiltered.NewRow();

                    for (int icol = 0; icol < dtFiltered.Columns.Count; icol++)
                    {
                        dtFilteredNewRow[icol] = dr[icol];
                    }
                    dtFiltered.Rows.Add(dtFilteredNewRow);
                }
            }
        }
        else
            dtFiltered = dbManager.ExecuteQuery("SOGetVms");

        // adjust data from gartatro DB
        return GetDataFromGartatro(dtFiltered, iSnapshotInterval, statusTranslated);
    }

    #region VMS

    /// <summary>
    /// Enriches dt in place from the GartatroDb database and returns the same table. One text batch
    /// creates and fills #VmsStatus, then selects panel, style, latest statusType 2 status, image
    /// and diagnostic status name for every GUID in dt. Each dt row whose GUID is found gets
    /// description, type and time overwritten; rows with no match keep their values. The table must
    /// have GUID, VmsDescription, VmsTypeName, StatusTime, VmsStatusDescription and Snapshot
    /// columns.
    /// </summary>
    private System.Data.DataTable GetDataFromGartatro(System.Data.DataTable dt, int snapshotinterval, string statusTranslated)
    {
        // Returning here also keeps Remove(0, 1) below from running on an empty string, which
        // would throw.
        if (dt == null || dt.Rows.Count == 0)
        {
            return dt; // No need to go further
        }

        string sqlCommand = "";
        string guidList = "";
        foreach (System.Data.DataRow dr in dt.Rows)
        {
            // For GUIDs a and b this builds ",'a','b'"; removing the first character gives
            // "'a','b'" for the IN list.
            guidList = guidList + ",'" + dr["GUID"].ToString() + "'";
        }
        guidList = guidList.Remove(0, 1); // first comma

        DbManager mysticDb = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        mysticDb.CommandType = CommandType.Text;

        // Gets last status for VMS in vmsList
        sqlCommand = @"
	        CREATE TABLE #VmsStatus (
		        status int NOT NULL,
		        statusName varchar(200) NULL
	        )

	        -- fill #VmsStatus table
	        " + GetVmsStatusSql(mysticDb, statusTranslated) + @"

            SELECT 
				P.GUID
				, P.panelId AS VmsExternalCode
				, Sty.description AS VmsTypeName
				, P.description AS VmsDescription
				, S.lastUpdate
				, CONVERT(varchar(max),I.base64Image) as base64Image
                , CASE WHEN (DATEDIFF(minute, S.lastUpdate, GETDATE()) <= 10) THEN sta.statusName ELSE NULL END AS statusName

            FROM S_VMS_PANELS P
			LEFT JOIN 
			D_VMS_STATUS S ON P.panelId = S.panelId
			LEFT JOIN 
			S_VMS_STYLES Sty ON P.styleId = Sty.styleId
			LEFT JOIN 
			D_VMS_PANELS_IMAGES I ON S.ImageId COLLATE Latin1_General_CI_AS = I.imageId COLLATE Latin1_General_CI_AS 
			LEFT JOIN
			D_VMS_DIAGNOSTIC D ON p.panelId = D.panelId
            LEFT JOIN  
	        #VmsStatus sta ON D.status = sta.status

            WHERE P.GUID in (" + guidList + @")  
            AND   S.statusType=2 
            -- AND   DATEDIFF(minute, S.lastUpdate, GETDATE()) <= " + snapshotinterval.ToString().Trim() + @"
        ";

        // Runs the batch with the @status and @statusName parameters that GetVmsStatusSql put on
        // mysticDb.
        System.Data.DataTable dtFromGartatro = mysticDb.ExecuteQueryWithPrepare(sqlCommand);

        foreach (System.Data.DataRow dr in dt.Rows)
        {
            try
            {
                // The query is deferred, so Count and each FirstOrDefault scan dtFromGartatro
                // again. A GUID that is not of type Guid, or a NULL GUID, throws; the catch then
                // leaves that row unchanged and moves on to the next.
                var recs = from myRow in dtFromGartatro.AsEnumerable()
                           where myRow.Field<Guid>("GUID") == (Guid)dr["GUID"]
                           select myRow;
                // A LINQ query object is never null, so the Count check is what decides whether a
                // match exists.
                if (recs != null && recs.Count() > 0)
                {
                    dr["VmsDescription"] = recs.FirstOrDefault()["VmsDescription"];
                    dr["VmsTypeName"] = recs.FirstOrDefault()["VmsTypeName"];
                    dr["StatusTime"] = recs.FirstOrDefault()["lastUpdate"];

                    // Status text and snapshot are copied only together and only when a status
                    // name came back; otherwise the values the procedure returned stay in the row.
                    if (recs.FirstOrDefault()["statusName"] != DBNull.Value)
                    {
                        dr["VmsStatusDescription"] = recs.FirstOrDefault()["statusName"];
                        dr["Snapshot"] = recs.FirstOrDefault()["base64Image"];
                    }
                }
            }
            catch (Exception)
            {
                /* DO NOTHING */
            }
        }
        return dt;
    }

    /// <summary>
    /// The lines INSERT INTO #VmsStatus VALUES (code, 'name') that 003 sends as statusTranslated
    /// (Util.GetVMSStatusTranslated), each code and name moved into a parameter of db named @status and
    /// @statusName and its number (0, 1...); with no db, the text itself, for a procedure that runs it.
    /// Any other text is refused.
    /// </summary>
    private static string GetVmsStatusSql(DbManager db, string statusTranslated)
    {
        // The pattern accepts zero or more INSERT lines, each with a code of 1 to 9 digits and a
        // quoted name in which '' stands for one quote, with only whitespace between and after
        // them; \z anchors at the very end. Null becomes "", which matches with zero lines, so it
        // passes and yields no SQL. Nine digits keep int.Parse below within int range.
        Match rows = Regex.Match(statusTranslated ?? "", @"^(?:\s*INSERT INTO #VmsStatus VALUES \(([0-9]{1,9}), '((?:[^']|'')*)'\))*\s*\z");
        if (!rows.Success)
            throw new ArgumentException("Invalid VMS status text", "statusTranslated");
        // With no db, the text is only checked; SRGetVMS uses this path to hand the text to its
        // procedure.
        if (db == null)
            return statusTranslated;

        string sql = "";
        // Each repetition of the pattern adds one capture to group 1 and one to group 2, so index
        // i pairs a code with its name. For example, the line (3, 'Don''t') becomes @status0 = 3
        // and @statusName0 = "Don't".
        for (int i = 0; i < rows.Groups[1].Captures.Count; i++)
        {
            db.AddParameter("@status" + i, int.Parse(rows.Groups[1].Captures[i].Value), SqlDbType.Int);
            db.AddParameter("@statusName" + i, rows.Groups[2].Captures[i].Value.Replace("''", "'"), SqlDbType.NVarChar, 200);
            sql = sql + @"
            INSERT INTO #VmsStatus VALUES (@status" + i + ", @statusName" + i + ")";
        }
        return sql;
    }

    [WebMethod(Description = "Get Vms GUID list filter by area")]
    public string SRGetVMSbyArea(string sWhereArea)
    {
        // Create the command string for list of VMS guid
        string sqlCommand = @"
            DECLARE @GUIDs varchar(max)
            SET @GUIDs = ''

            SELECT @GUIDs = @GUIDs + '''' + CONVERT(VARCHAR(50), GUID) + ''',' 
            FROM VariableMessageSigns
        ";

        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // the areas and sign code of the report's grid, their values as parameters
        if (sWhereArea != null && sWhereArea != "")
        {
            // dbManager is passed along so that the condition text and its values both belong to
            // the instance that runs this query.
            sqlCommand = sqlCommand + @"
                WHERE " + WS_Gartatro.GetParameterizedSql(dbManager, "@area", sWhereArea, "AreaID", "ExternalCode");
        }

        sqlCommand += @"
            SELECT @GUIDs AS GUIDs";

        // Call db
        string strGUIDs = "";
        try
        {
            DataTable dt = dbManager.ExecuteQuery(sqlCommand); // not prepared: the code's text parameter has no size
            // A value such as "'A','B'," loses its trailing comma below and becomes "'A','B'".
            strGUIDs = dt.Rows[0]["GUIDs"].ToString();
            // remove last comma
            if (strGUIDs.EndsWith(","))
                strGUIDs = strGUIDs.Remove(strGUIDs.Length - 1);
        }
        catch
        {
            // A database error or a missing row gives an empty string instead of an exception
            // reaching the caller.
            strGUIDs = "";
        }

        return strGUIDs;
    }

    /// <summary>
    /// Runs SRGetVms on the GartatroDb connection with the paging, clause, date, GUID-list and
    /// status-text arguments, after filling in defaults for missing dates and zero paging values.
    /// </summary>
    [WebMethod(Description = "Get VMS history")]
    public System.Data.DataTable SRGetVMS(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, string vmsGuidList, string statusTranslated)
    {
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbManager.CommandType = CommandType.StoredProcedure;

        // A missing bound becomes the smallest or largest value a SQL datetime can hold, so it
        // does not narrow the range.
        dtFrom = (dtFrom == null) ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : dtFrom;
        dtTo = (dtTo == null) ? System.Data.SqlTypes.SqlDateTime.MaxValue.Value : dtTo;

        // A zero page becomes 1 and a zero size becomes 100000, so a caller sending zeros gets the
        // first page of up to 100000 rows. Negative values pass through unchanged.
        Page = (Page == 0) ? 1 : Page;
        PageSize = (PageSize == 0) ? 100000 : PageSize;

        dbManager.AddParameter("@p_page", Page);
        dbManager.AddParameter("@p_page_size", PageSize);
        dbManager.AddParameter("@p_where_clause", sWhereClause);
        dbManager.AddParameter("@p_order_by", sOrderByClause);
        dbManager.AddParameter("@p_from_date", dtFrom);
        dbManager.AddParameter("@p_to_date", dtTo);
        dbManager.AddParameter("@p_vmsGuidList", vmsGuidList);
        // Only checks the text (db is null) and passes it on unchanged; text that fails the check
        // throws ArgumentException before the procedure runs.
        dbManager.AddParameter("@p_statusTranslated", GetVmsStatusSql(null, statusTranslated));

        // more than 3 days query can take very long, we increase the standard timeout
        dbManager.SetTimeout(300);

        return dbManager.ExecuteQuery("SRGetVms");
    }

    /// <summary>
    /// Passes paging and clause values straight to the procedure; unlike SRGetVMS, zero values are
    /// not replaced. GetVmsReportTemplates and GetVMSScenarioDetails below follow the same shape.
    /// </summary>
    [WebMethod(Description = "GetVmsReportLibraryMessages")]
    public System.Data.DataTable GetVmsReportLibraryMessages(int page, int pageSize, string whereClause, string orderBy)
    {
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbManager.CommandType = CommandType.StoredProcedure;

        dbManager.AddParameter("@p_page", page);
        dbManager.AddParameter("@p_page_size", pageSize);
        dbManager.AddParameter("@p_where_clause", whereClause);
        dbManager.AddParameter("@p_order_by", orderBy);

        return dbManager.ExecuteQuery("GetVmsReportLibraryMessages");
    }

    [WebMethod(Description = "GetVmsReportTemplates")]
    public System.Data.DataTable GetVmsReportTemplates(int page, int pageSize, string whereClause, string orderBy)
    {
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbManager.CommandType = CommandType.StoredProcedure;

        dbManager.AddParameter("@p_page", page);
        dbManager.AddParameter("@p_page_size", pageSize);
        dbManager.AddParameter("@p_where_clause", whereClause);
        dbManager.AddParameter("@p_order_by", orderBy);

        return dbManager.ExecuteQuery("GetVmsReportTemplates");
    }

    [WebMethod(Description = "GetVMSScenarioDetails")]
    public System.Data.DataTable GetVMSScenarioDetails(int page, int pageSize, string whereClause, string orderBy)
    {
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbManager.CommandType = CommandType.StoredProcedure;

        dbManager.AddParameter("@p_page", page);
        dbManager.AddParameter("@p_page_size", pageSize);
        dbManager.AddParameter("@p_where_clause", whereClause);
        dbManager.AddParameter("@p_order_by", orderBy);

        return dbManager.ExecuteQuery("GetVMSScenarioDetails");
    }

    [WebMethod(Description = "GetScenarioPeriods")]
    public System.Data.DataTable GetScenarioPeriods(int scenarioId)
    {
        DbManager dbManager = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        dbManager.CommandType = CommandType.StoredProcedure;

        dbManager.AddParameter("@scenarioId", scenarioId);

        return dbManager.ExecuteQuery("GetScenarioPeriods");
    }

    /// <summary>
    /// Expands a status history table with image rows from D_VMS_HISTORY. For each status row, in
    /// sign and time order, it copies the row with the image valid at its StatusTime. It then adds
    /// one row per image of that GUID that starts before the sign's next status, stamped with the
    /// image's validFrom. dt is then refilled sorted by rowID and StatusTime. dt must not be empty,
    /// because Remove(0, 1) needs a leading comma.
    /// </summary>
    private System.Data.DataTable GetImagesFromGartatroSR(System.Data.DataTable dt, DateTime? dateFrom = null, DateTime? dateTo = null)
    {
        string sqlCommand = "";
        string guidList = "";
        foreach (System.Data.DataRow dr in dt.Rows)
        {
            // The IndexOf check keeps each GUID in the IN list once, even when many status rows
            // share it.
            if (guidList.IndexOf(dr["GUID"].ToString()) < 0)
                guidList = guidList + ",'" + dr["GUID"].ToString() + "'";
        }
        guidList = guidList.Remove(0, 1); // first comma

        DbManager mysticDb = new DbManager(System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        mysticDb.CommandType = CommandType.Text;

        // Gets last images for VMS list
        sqlCommand = @"
            SELECT P.GUID, CONVERT(varchar(max),I.base64Image) as base64Image, H.validFrom, H.validTo
            FROM D_VMS_HISTORY H
            INNER JOIN S_VMS_PANELS P ON H.panelId = P.panelId
            INNER JOIN D_VMS_PANELS_IMAGES I ON H.imageId = I.imageId
            WHERE P.GUID in (" + guidList + @")  
            AND H.statusType=2 
        ";

        // Only from: images valid at that instant. Only to: images valid at that instant. Both:
        // images valid at either instant; nothing is checked between them. With neither date, no
        // condition is added.
        if (dateFrom != null || dateTo != null)
        {
            if (dateFrom != null && dateTo == null)
            {
                sqlCommand += @"AND @dtFrom between H.validFrom AND H.validTo
                    ";
                mysticDb.AddParameter("@dtFrom", dateFrom, SqlDbType.DateTime);
            }
            else if (dateFrom == null && dateTo != null)
            {
                sqlCommand += @"AND @dtTo between H.validFrom AND H.validTo
                    ";
                mysticDb.AddParameter("@dtTo", dateTo, SqlDbType.DateTime);
            }
            else if (dateFrom != null && dateTo != null)
            {
                sqlCommand += @"AND (@dtFrom between H.validFrom AND H.validTo
                              OR
                              @dtTo between H.validFrom AND H.validTo)
                    ";
                mysticDb.AddParameter("@dtFrom", dateFrom, SqlDbType.DateTime);
                mysticDb.AddParameter("@dtTo", dateTo, SqlDbType.DateTime);
            }
        }

        sqlCommand += @"ORDER BY H.validFrom
                 ";


        System.Data.DataTable dtFromGartatro = mysticDb.ExecuteQueryWithPrepare(sqlCommand);

        System.Data.DataTable dtTemp = dt.Clone();
        // Arrange initial data by variablemessagesignid and timestamp
        var query1 =
            from orderByDate in dt.AsEnumerable()
            orderby orderByDate.Field<int>("VariableMessageSignID"), orderByDate.Field<DateTime>("StatusTime")
            select orderByDate;
        
        for (int i = 0; i < query1.Count(); i++)
        {
            DataRow dr = query1.ElementAt(i);

            // assign next status time if it's the same variablemessagesignid
            DateTime nextStatusTime = DateTime.MaxValue;
            if (i + 1 < query1.Count() && dr["VariableMessageSignID"].Equals(query1.ElementAt(i + 1)["VariableMessageSignID"]))
            {
                nextStatusTime = query1.ElementAt(i + 1).Field<DateTime>("StatusTime");
            }

            //Gets first image, for each variablemessagesignid, that has a validTo greater or equal the status time of the newly inserted row (not modified)
            DataRow drNew = CopyDataRow(dr, dtTemp);

            // The first image taken is the earliest by validFrom, because the SQL orders by
            // validFrom and AsEnumerable keeps table order; with no image, the copied Snapshot
            // stays as it was.
            var dr1 = from myImg in dtFromGartatro.AsEnumerable()
                      where myImg.Field<Guid>("GUID") == (Guid)dr["GUID"] &&
                            myImg.Field<DateTime>("validFrom") <= (DateTime)dr["StatusTime"] &&
                            myImg.Field<DateTime>("validTo") >= (DateTime)dr["StatusTime"] 
                      select myImg;
            if (dr1 != null && dr1.Count() > 0)
            {
                drNew["Snapshot"] = dr1.FirstOrDefault()["base64Image"];
            }
            dtTemp.Rows.Add(drNew);

            // Gets all images between input datatable time and the next status timestamp 
            var dr2 = from myImages in dtFromGartatro.AsEnumerable()
                      where myImages.Field<Guid>("GUID") == (Guid)dr["GUID"] &&
                            myImages.Field<DateTime>("validFrom") < nextStatusTime
                      select myImages;
            foreach (DataRow x in dr2)
            {
                DataRow drNew2 = CopyDataRow(dr, dtTemp);
                drNew2["Snapshot"] = x["base64Image"];
                drNew2["StatusTime"] = x["validFrom"];
                dtTemp.Rows.Add(drNew2);
            }
        }

        // Clear keeps the columns, and dtTemp was cloned from dt, so the index-based copies below
        // fit. rowID and StatusTime must be non-null, or Field throws while sorting.
        dt.Rows.Clear();
        var query2 =
            from orderByRowID in dtTemp.AsEnumerable()
            orderby orderByRowID.Field<int>("rowID"), orderByRowID.Field<DateTime>("StatusTime")
            select orderByRowID;
        foreach(DataRow dr in query2)
        {
            DataRow drTemp = CopyDataRow(dr, dt);
            dt.Rows.Add(drTemp);
        }

        return dt;
    }

    /// <summary>
    /// Copies the values by column index into a new row of dt without adding it; the caller adds
    /// it. dt needs at least as many columns as the source row.
    /// </summary>
    private DataRow CopyDataRow(DataRow dr, DataTable dt)
    {
        DataRow drNew = dt.NewRow();
        for (int j = 0; j < dr.ItemArray.Count(); j++)
        {
            drNew[j] = dr[j];
        }
        return drNew;
    }

    #endregion

    /// <summary>
    /// Same filter-and-copy pattern as SOGetLprUnits, applied to SOGetVmsAlarms.
    /// </summary>
    [WebMethod(Description = "System Overview Vms Alarms List")]
    public System.Data.DataTable SOGetVmsAlarms(string sFilterAreas)
    {
        DbManager dbManager = new DbManager();

        DataTable dtFiltered = null;
        DataRow dtFilteredNewRow = null;

        if (sFilterAreas != null)
        {
            DataTable dt = dbManager.ExecuteQuery("SOGetVmsAlarms");
            if (dt != null)
            {
                dtFiltered = dt.Clone();

                DataView dv = new DataView(dt);
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView dr in dv)
                {
                    dtFilteredNewRow = dtFiltered.NewRow();

                    for (int icol = 0; icol < dtFiltered.Columns.Count; icol++)
                    {
                        dtFilteredNewRow[icol] = dr[icol];
                    }
                    dtFiltered.Rows.Add(dtFilteredNewRow);
                }
            }
        }
        else
            dtFiltered = dbManager.ExecuteQuery("SOGetVmsAlarms");

        return dtFiltered;
    }

    /// <summary>
    /// Same filter-and-copy pattern as SOGetLprUnits, applied to SOGetEnvironmentSensorAlarms.
    /// </summary>
    [WebMethod(Description = "System Overview Environment Sensor Alarms List")]
    public System.Data.DataTable SOGetEnvironmentSensorAlarms(string sFilterAreas)
    {
        DbManager dbManager = new DbManager();

        DataTable dtFiltered = null;
        DataRow dtFilteredNewRow = null;

        if (sFilterAreas != null)
        {
            DataTable dt = dbManager.ExecuteQuery("SOGetEnvironmentSensorAlarms");
            if (dt != null)
            {
                dtFiltered = dt.Clone();

                DataView dv = new DataView(dt);
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView dr in dv)
                {
                    dtFilteredNewRow = dtFiltered.NewRow();

                    for (int icol = 0; icol < dtFiltered.Columns.Count; icol++)
                    {
                        dtFilteredNewRow[icol] = dr[icol];
                    }
                    dtFiltered.Rows.Add(dtFilteredNewRow);
                }
            }
        }
        else
            dtFiltered = dbManager.ExecuteQuery("SOGetEnvironmentSensorAlarms");

        return dtFiltered;
    }

    [WebMethod(Description = "System Overview Service Alarms List")]
    public System.Data.DataTable SOGetServiceAlarms()
    {
        DbManager dbManager = new DbManager();

        return dbManager.ExecuteQuery("SOGetServiceAlarms");
    }

    #endregion

    /// <summary>
    /// Each optional argument is sent as null when it is missing, or empty in the case of the
    /// clause, so the procedure always receives all three parameters.
    /// </summary>
    [WebMethod(Description = "Get Lpr Hits")]
    public System.Data.DataTable VideoSearchGetLprHits(DateTime? dtFrom, DateTime? dtTo, string sWhereClause)  
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.StoredProcedure;

        if (!String.IsNullOrEmpty(sWhereClause))
            dbManager.AddParameter("@p_where_clause", sWhereClause);
        else
            dbManager.AddParameter("@p_where_clause", null);

        if (dtFrom != null)
            dbManager.AddParameter("@p_from_date", dtFrom);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (dtTo != null)
            dbManager.AddParameter("@p_to_date", dtTo);
        else
            dbManager.AddParameter("@p_to_date", null);

        return dbManager.ExecuteQuery("VideoSearchGetLprHits");
    }

    /// <summary>
    /// Same parameter handling as VideoSearchGetLprHits, for the VideoSearchGetVbidIncidents
    /// procedure.
    /// </summary>
    [WebMethod(Description = "Get Vbid Incidents")]
    public System.Data.DataTable VideoSearchGetVbidIncidents(DateTime? dtFrom, DateTime? dtTo, string sWhereClause)  
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.StoredProcedure;

        if (!String.IsNullOrEmpty(sWhereClause))
            dbManager.AddParameter("@p_where_clause", sWhereClause);
        else
            dbManager.AddParameter("@p_where_clause", null);

        if (dtFrom != null)
            dbManager.AddParameter("@p_from_date", dtFrom);
        else
            dbManager.AddParameter("@p_from_date", null);

        if (dtTo != null)
            dbManager.AddParameter("@p_to_date", dtTo);
        else
            dbManager.AddParameter("@p_to_date", null);

        return dbManager.ExecuteQuery("VideoSearchGetVbidIncidents");
    }

    [WebMethod(Description = "Get controller active alarms")]
    public System.Data.DataTable GetControllerActiveAlarms(int controllerId)
    {
        DbManager dbManager = new DbManager();

        // building stored procedure
        dbManager.CommandType = CommandType.StoredProcedure;
        dbManager.AddParameter("@controllerId", controllerId);

        // return result
        return dbManager.ExecuteQuery("GetControllerActiveAlarms2");
    }

    /// <summary>
    /// An alarm is matched by all five values together, so the end time is written only to rows
    /// that agree on the controller, error id, both info bytes and the exact alarm time. The result
    /// is whatever DbManager reports for the statement.
    /// </summary>
    [WebMethod(Description = "Close a controller alarm")]
    public bool CloseControllerAlarm(int controllerId, DateTime alarmTime, int controllerErrorId, byte infoByte1, byte infoByte2, DateTime alarmEndTime)
    {
        DbManager dbManager = new DbManager();

        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@AlarmTime", alarmTime);
        dbManager.AddParameter("@ControllerID", controllerId);
        dbManager.AddParameter("@ControllerErrorID", controllerErrorId);
        dbManager.AddParameter("@InfoByte1", infoByte1);
        dbManager.AddParameter("@InfoByte2", infoByte2);
        dbManager.AddParameter("@AlarmEndTime", alarmEndTime);

        // building comman text
        return dbManager.ExecuteNonQueryWithPrepare(@"
            update D_ControllerAlarms set AlarmEndTime = @AlarmEndTime 
            where ControllerID = @ControllerID and ControllerErrorID = @ControllerErrorID and InfoByte1 = @InfoByte1 and InfoByte2 = @InfoByte2 and AlarmTime = @AlarmTime
        ");
    }

    /// <summary>
    /// The object name is built into the table name and two column names: "Sensor" gives table
    /// D_SensorAlarms with columns SensorID and SensorAlarmID. The other values are passed as
    /// parameters.
    /// </summary>
    [WebMethod(Description = "Close a object alarm")]
    public bool CloseObjectAlarm(string objectName, int objectId, DateTime alarmTime, int objectAlarmId, DateTime alarmEndTime)
    {
        // object name is part of table and column names: accept only identifier characters
        if (string.IsNullOrEmpty(objectName) || !objectName.All(c => char.IsLetterOrDigit(c) || c == '_'))
            return false;

        DbManager dbManager = new DbManager();

        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@AlarmTime", alarmTime);
        dbManager.AddParameter("@ObjectID", objectId);
        dbManager.AddParameter("@ObjectAlarmID", objectAlarmId);
        dbManager.AddParameter("@AlarmEndTime", alarmEndTime);

        // building comman text
        return dbManager.ExecuteNonQueryWithPrepare(@"UPDATE D_" + objectName + @"Alarms SET AlarmEndTime = @AlarmEndTime WHERE " + objectName + @"ID = @ObjectID AND " + objectName + @"AlarmID = @ObjectAlarmID AND AlarmTime = @AlarmTime");
    }

    [WebMethod]
    public DataTable GetErrorSeverity()
    {
        DbManager dbManager = new DbManager();

        dbManager.CommandType = CommandType.Text;

        return dbManager.ExecuteQuery(@"select * from ErrorSeverity");
    }

    /// <summary>
    /// Returns every D_ControllerAlarmsParameters row for one alarm id, passed as a typed Int
    /// parameter.
    /// </summary>
    [WebMethod]
    public DataTable GetAlarmParameters(int controllerAlarmId)
    {
        DbManager dbManager = new DbManager();

        dbManager.CommandType = CommandType.Text;

        dbManager.AddParameter("@ControllerAlarmID", controllerAlarmId, SqlDbType.Int);

        DataTable dt = dbManager.ExecuteQueryWithPrepare(@"
            select * from D_ControllerAlarmsParameters
            where ControllerAlarmID = @ControllerAlarmID
        ");

        foreach (DataRow drDetail in dt.Rows)
        {
            Console.Out.WriteLine(drDetail);
            var parameterValue = drDetail["ParameterValue"];
        }

        return dt;
    }

    /// <summary>
    /// The procedure parameter names carry no @ prefix, and the enum is sent as its int value.
    /// retID keeps -1 unless ExecuteScalar fills it, and a reported failure also returns -1.
    /// </summary>
    [WebMethod(Description = "Add a new Download")]
    public int DownloadsAdd(string filename, string description, DateTime creationTime, int progress, DownloadsStatusID statusID, int userID, string mimeType)
    {
        DbManager dbManager = new DbManager();
        dbManager.AddParameter("Filename", filename);
        dbManager.AddParameter("Description", description);
        dbManager.AddParameter("CreationTime", creationTime);
        dbManager.AddParameter("Progress", progress);
        dbManager.AddParameter("StatusID", (int)statusID);
        dbManager.AddParameter("UserID", userID);
        dbManager.AddParameter("MimeType", mimeType);

        int retID = -1;

        if (!dbManager.ExecuteScalar("Downloads_AddDownload", ref retID))
            return -1;

        return retID;
    }

    [WebMethod(Description = "Add controller manual alarm")]
    public int AddControllerManualAlarm(int controllerId, DateTime alarmTime, int controllerErrorId, int alarmCount, string alarmDescription, int userID)
    {
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.CommandType = CommandType.StoredProcedure;
            dbManager.AddParameter("@ControllerID", controllerId, SqlDbType.Int);
            dbManager.AddParameter("@AlarmTime", alarmTime);
            dbManager.AddParameter("@ControllerErrorID", controllerErrorId, SqlDbType.Int);
            // A count of 0 or below is stored as 1: 0 gives 1, -3 gives 1, and 5 stays 5.
            if(alarmCount > 0)
                dbManager.AddParameter("@AlarmCount", alarmCount, SqlDbType.Int);
            else
                dbManager.AddParameter("@AlarmCount", 1, SqlDbType.Int);
            dbManager.AddParameter("@AlarmDescription", alarmDescription, SqlDbType.NVarChar, 1024);
            dbManager.AddParameter("@CreatedUserID", userID, SqlDbType.Int);
            // Declares the output parameter; the dictionary below names the same key so that its
            // value can be read back after the call.
            dbManager.AddParameter("@ControllerAlarmID", 0, ParameterDirection.Output);

            Dictionary<string, object> outputParameters = new Dictionary<string, object>();
            outputParameters.Add("@ControllerAlarmID", null);

            // building comman text
            if (dbManager.ExecuteNonQueryWithPrepareAndOutputParameters("AddControllerManualAlarm", ref outputParameters))
            {
                if (outputParameters.ContainsKey("@ControllerAlarmID"))
                    return (int)outputParameters["@ControllerAlarmID"];
                return -1;
            }
            return -1;
        }
        catch (Exception)
        {
            return -1;
        }
    }
}

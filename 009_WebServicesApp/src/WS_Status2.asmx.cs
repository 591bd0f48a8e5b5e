/*
 * Exposes web methods over a SQL Server database for blocking and unblocking device alarms, paged
 * device history reports, and the lookup lists and overview tables that status pages read. Each
 * method creates its own DbManager or SqlConnection, runs one query, batch or stored procedure,
 * and returns the result or a success flag. The code here keeps no instance state; it shares only
 * two static patterns and a fixed list of report procedure names. The device history path first
 * rewrites the caller's where text. It then checks that text and the order-by text against the
 * report grammar, checks the procedure name against the list, and sends all of them as parameters.
 * The overview methods fetch a whole procedure result and, when given a filter, copy the rows that
 * pass a DataView row filter into a new table with the same columns.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Linq;

[WebService(Namespace = "http://omnia.elvovia.it/")]
public partial class WS_Status2 : WS_Status
{
    #region Alarms
    [WebMethod(Description = "Update blocked New")]
    public bool BlockAlarmNew(String objectName, int objectId, int objectAlarmId, DateTime startTime, DateTime expirationTime, int userId, bool removeActiveInstances)
    {
        // ok ends up holding the result of the last statement run only, because earlier results
        // are overwritten. If deviceName stays empty, it is returned as false without any database
        // work.
        bool ok = false;
        try
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;
            string sql = "";
            string deviceName = "";
            // Maps the caller's object name, compared in upper case, to the word used in table and
            // column names, so CAMERA, camera and Camera all give Camera. Aliases such as VBID and
            // VBIDUNIT lead to the same device. A null objectName throws on ToUpper, and the catch
            // below then returns false.
            switch (objectName.ToUpper())
            {
                case "CAMERA":
                    deviceName = "Camera";
                    break;
                case "VBID":
                case "VBIDUNIT":
                    deviceName = "VbidUnit";
                    break;
                case "ENVIRONMENTSENSORALARM":
                case "ENVIRONMENTSENSOR":
                    deviceName = "EnvironmentSensor";
                    break;
                case "VARIABLEMESSAGESIGNALARM":
                case "VARIABLEMESSAGESIGN":
                    deviceName = "VariableMessageSign";
                    break;
                case "LPRUNITALARM":
                case "LPRUNIT":
                    deviceName = "LprUnit";
                    break;
                case "DETECTIONUNIT":
                    deviceName = "DetectionUnit";
                    break;
                case "PARKINGHOUSE":
                    deviceName = "ParkingHouse";
                    break;
                case "PARKINGSIGN":
                    deviceName = "ParkingSign";
                    break;
                // Any unlisted name leaves deviceName empty, which skips every statement below.
                default:
                    break;
            }
            if (deviceName != "")
            {
                // The existing block rows for this device and alarm are deleted first, so the
                // insert below replaces them with a single row carrying the new times and user,
                // whether or not a block existed.
                dbm.AddParameter("@ObjectID", objectId, SqlDbType.Int);
                dbm.AddParameter("@ObjectAlarmID", objectAlarmId, SqlDbType.Int);
                // The device word is spliced into table and column names, which cannot be SQL
                // parameters; it only ever comes from the fixed switch above, while the ids go as
                // parameters. For Camera this reads DELETE FROM D_CameraBlockedAlarms WHERE
                // CameraID = @ObjectID AND CameraAlarmID = @ObjectAlarmID.
                sql = "DELETE FROM D_" + deviceName + "BlockedAlarms WHERE " + deviceName + "ID = @ObjectID AND " + deviceName + "AlarmID = @ObjectAlarmID";
                ok = dbm.ExecuteNonQueryWithPrepare(sql);

                //Add Blocked Instance in DB
                dbm.AddParameter("@ObjectID", objectId, SqlDbType.Int);
                dbm.AddParameter("@ObjectAlarmID", objectAlarmId, SqlDbType.Int);
                dbm.AddParameter("@StartTime", startTime, SqlDbType.DateTime);
                dbm.AddParameter("@ExpirationTime", expirationTime, SqlDbType.DateTime);
                dbm.AddParameter("@LockUserID", userId, SqlDbType.Int);
                // Stores the block with its time window and the locking user. For VbidUnit, for
                // example, it inserts into D_VbidUnitBlockedAlarms with the columns VbidUnitID and
                // VbidUnitAlarmID.
                sql = "INSERT INTO D_" + deviceName + "BlockedAlarms (" + deviceName + "ID," + deviceName + "AlarmID,StartTime,ExpirationTime,LockUserID) VALUES (@ObjectID,@ObjectAlarmID,@StartTime,@ExpirationTime,@LockUserID)";
                ok = dbm.ExecuteNonQueryWithPrepare(sql);

                // Only when asked, alarm instances of this device and alarm that are still open
                // (AlarmEndTime is null) are flagged Blocked and stamped with the locking user.
                // Instances that have already ended keep their state.
                if (removeActiveInstances)
                {
                    //Mark instances as blocked 
                    dbm.AddParameter("@ObjectID", objectId, SqlDbType.Int);
                    dbm.AddParameter("@ObjectAlarmID", objectAlarmId, SqlDbType.Int);
                    dbm.AddParameter("@LockUserID", userId, SqlDbType.Int);
                    ok = dbm.ExecuteNonQueryWithPrepare("UPDATE D_" + deviceName + "Alarms SET Blocked = 1, BlockedUserID = @LockUserID WHERE " + deviceName + "ID = @ObjectID AND " + deviceName + "AlarmID = @ObjectAlarmID AND AlarmEndTime is null");
                }

            }
            return ok;
        }
        catch (Exception ex)
        {
            // Any exception, including a database failure partway through, ends in false.
            // Statements that already ran are not undone here.
            return false;
        }
    }

    [WebMethod(Description = "Update unblocked New")]
    public bool UnblockAlarmNew(String objectName, int objectId, int objectAlarmId, int userId)
    {
        bool ok = false;
        try
        {
            DbManager dbm = new DbManager();
            dbm.CommandType = CommandType.Text;
            string sql = "";
            string deviceName = "";
            // Uses the same name mapping as BlockAlarmNew, so an unknown object name gives false
            // with no database work, and a null one gives false through the catch.
            switch (objectName.ToUpper())
            {
                case "CAMERA":
                    deviceName = "Camera";
                    break;
                case "VBID":
                case "VBIDUNIT":
                    deviceName = "VbidUnit";
                    break;
                case "ENVIRONMENTSENSORALARM":
                case "ENVIRONMENTSENSOR":
                    deviceName = "EnvironmentSensor";
                    break;
                case "VARIABLEMESSAGESIGNALARM":
                case "VARIABLEMESSAGESIGN":
                    deviceName = "VariableMessageSign";
                    break;
                case "LPRUNITALARM":
                case "LPRUNIT":
                    deviceName = "LprUnit";
                    break;
                case "DETECTIONUNIT":
                    deviceName = "DetectionUnit";
                    break;
                case "PARKINGHOUSE":
                    deviceName = "ParkingHouse";
                    break;
                case "PARKINGSIGN":
                    deviceName = "ParkingSign";
                    break;
                default:
                    break;
            }
            if (deviceName != "")
            {
                //UpdateUser User Alarms Unblocked In DB
                dbm.AddParameter("@ObjectID", objectId, SqlDbType.Int);
                dbm.AddParameter("@ObjectAlarmID", objectAlarmId, SqlDbType.Int);
                // One batch of two statements joined by a line break. It removes the block rows
                // for the pair, then clears Blocked on every alarm instance of the pair, ended or
                // not. BlockedUserID is left as it was.
                sql = "DELETE FROM D_" + deviceName + "BlockedAlarms WHERE " + deviceName + "AlarmID = @ObjectAlarmID AND " + deviceName + "ID = @ObjectID" + @"
                        UPDATE D_" + deviceName + "Alarms SET Blocked = 0 WHERE " + deviceName + "AlarmID = @ObjectAlarmID AND " + deviceName + "ID = @ObjectID";
                ok = dbm.ExecuteNonQueryWithPrepare(sql);
            }
            return ok;
        }
        catch (Exception ex)
        {
            return false;
        }
    }

    #endregion

    #region Devices history
    /// <summary>
    /// The device report procedures that the status report pages and the historical status name to
    /// SRGetDevices and SRCountDevices.
    /// </summary>
    private static readonly string[] DeviceReportProcedures =
    {
        "SRGetAdapters", "SRGetCameras", "SRGetDetectionUnits", "SRGetDetectors", "SRGetEnvironmentSensors", "SRGetLprs", "SRGetParkingHouses",
        "SRGetParkingSigns", "SRGetRoadsideUnits", "SRGetServices", "SRGetSignalGroups", "SRGetTunnels", "SRGetVbidUnits", "SRGetVehicles",
        "SRCountAdapters", "SRCountCameras", "SRCountDetectionUnits", "SRCountDetectors", "SRCountEnvironmentSensors", "SRCountLprs", "SRCountParkingHouses",
        "SRCountParkingSigns", "SRCountRoadsideUnits", "SRCountServices", "SRCountSignalGroups", "SRCountVbidUnits", "SRCountVehicles"
    };

    /// <summary>
    /// Returns sp unchanged when it exactly equals one of the listed names, compared
    /// case-sensitively, and throws ArgumentException otherwise, null included. SRGetDevices uses
    /// the returned value as the name of the procedure to run.
    /// </summary>
    private static string DeviceReportProcedure(string sp)
    {
        if (Array.IndexOf(DeviceReportProcedures, sp) < 0)
            throw new ArgumentException("The procedure is not a device report.", "sp");
        return sp;
    }

    // A column as the report pages write it: a plain name, or names in brackets.
    private const string ReportColumn = @"(?:[A-Za-z_][A-Za-z0-9_.]*|\[[^\[\]']+\](?:\.\[[^\[\]']+\])*)";

    /// <summary>
    /// The where texts of the status and priority reports are the ones their pages build: columns
    /// compared with numbers or quoted text, IN lists, IS NULL and LIKE, joined by AND/OR. The report
    /// procedures splice them into their SQL, so text of any other form throws instead.
    /// </summary>
    private static string SafeWhere(string where)
    {
        // Null or empty text passes as is. Otherwise the whole text, in any letter case, must be a
        // run of tokens with optional spaces between them. Allowed tokens are parentheses and
        // commas, runs of comparison characters, numbers, single-quoted text with doubled quotes
        // inside, the words AND, OR, NOT, IN, IS, NULL and LIKE, and a column directly followed by
        // a comparison, IN, LIKE (optionally after NOT) or IS. So Status = 'On' AND AreaID IN
        // (1,2) passes, while a semicolon or a bare word with no operator after it fails. The \b
        // after each keyword keeps a column such as Income from being read as IN.
        if (!string.IsNullOrEmpty(where) && !Regex.IsMatch(where, @"^(?>\s*(?:[(),]|[<>=!]+|-?[0-9]+(?:\.[0-9]+)?|'(?:[^']|'')*'|(?:AND|OR|NOT|IN|IS|NULL|LIKE)\b|" + ReportColumn + @"(?=\s*(?:[<>=!]|(?:NOT\s+)?(?:IN|LIKE)\b|IS\b))))*\s*$", RegexOptions.IgnoreCase))
            throw new ArgumentException("The where clause is not of the form the report pages send.", "where");
        return where;
    }

    /// <summary>The order-by texts of the reports: columns, each with ASC, DESC or neither, split by commas.</summary>
    private static string SafeOrderBy(string orderBy)
    {
        // One order item is optional spaces, a column as ReportColumn allows, then optionally ASC
        // or DESC. The whole text must be one or more items split by commas, in any letter case.
        // For example Name, [Start Time] DESC passes, while a trailing comma or an expression such
        // as LEN(Name) fails. Null or empty text comes back unchanged.
        string item = @"\s*" + ReportColumn + @"(?:\s+(?:ASC|DESC))?\s*";
        if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, "^" + item + "(?:," + item + ")*$", RegexOptions.IgnoreCase))
            throw new ArgumentException("The order by clause is not of the form the report pages send.", "orderBy");
        return orderBy;
    }

    /// <summary>
    /// A where text of the reports' form (SafeWhere) with its quoted texts and numbers moved to
    /// parameters of db, @where0, @where1..., for the queries that are built here.
    /// </summary>
    private static string WhereValuesToParameters(DbManager db, string where)
    {
        // n numbers the parameters in the order their values appear. The text is checked by
        // SafeWhere, then each match is visited left to right. Names, keywords included, are given
        // back as they are. Quoted text becomes an NVarChar parameter with doubled quotes turned
        // back into one. Numbers become Float parameters parsed with the invariant culture, so a
        // dot is always the decimal mark. For example Status = 'O''K' AND Speed > 50 becomes
        // Status = @where0 AND Speed > @where1, with @where0 = O'K and @where1 = 50. Null or empty
        // text is returned without being checked.
        int n = 0;
        return string.IsNullOrEmpty(where) ? where : Regex.Replace(SafeWhere(where), @"(?<name>" + ReportColumn + @")|'(?<text>(?:[^']|'')*)'|(?<number>-?[0-9]+(?:\.[0-9]+)?)", m =>
        {
            if (m.Groups["name"].Success)
                return m.Value;
            if (m.Groups["text"].Success)
                db.AddParameter("@where" + n, m.Groups["text"].Value.Replace("''", "'"), SqlDbType.NVarChar);
            else
                db.AddParameter("@where" + n, double.Parse(m.Value, CultureInfo.InvariantCulture), SqlDbType.Float);
            // Post-increment: the placeholder uses the same n as the parameter just added, and the
            // next value gets n + 1.
            return "@where" + n++;
        });
    }

    /// <summary>
    /// Runs one of the listed device report procedures with paging, where text, order-by text and
    /// date range as parameters. A procedure name or clause text that fails its check throws
    /// ArgumentException out of the method instead of returning a table.
    /// </summary>
    [WebMethod(Description = "Get Devices history")]
    public DataTable SRGetDevices(int Page, int PageSize, String sWhereClause,
                                       String sOrderByClause, DateTime? dtFrom, DateTime? dtTo, String sp)
    {
        //Necessario forzar a SQL a utilizzare il PK dei detector dal momento che 
        //la vista materializza il codice del detector(sostituito da ObjectID) e collide
        //con ControllerID-RSU-Detector-DetectionUnits/LprUnitD_ID005-DetectionID003-5-10
        //materializzato su DetectionUnitID da cui poi viene estratto il ControllerID collidendo alcune volte
        //con quelle di ControllerID+Position = 58-1
        //specifico per SP SRGetDevices2

        if (!string.IsNullOrEmpty(sWhereClause))
        {
            // The object type named in quotes picks the column that stands for objectid, and only
            // the first matching type in this chain applies. Replace is case-sensitive, so
            // ObjectID or OBJECTID is left untouched.
            if (sWhereClause.Contains("'controller'"))
            {
                sWhereClause = sWhereClause.Replace("objectid", "ControllerID");
            }
            else if (sWhereClause.Contains("'RoadSideUnit'"))
            {
                sWhereClause = sWhereClause.Replace("objectid", "RoadsideUnitID");
            }
            else if (sWhereClause.Contains("'Detection Unit'"))
            {
                sWhereClause = sWhereClause.Replace("objectid", "DetectionUnitID");
            }
            else if (sWhereClause.Contains("'Detector'"))
            {
                sWhereClause = sWhereClause.Replace("objectid", "DetectorID");
            }
            else if (sWhereClause.Contains("'Signal Group'"))
            {
                sWhereClause = sWhereClause.Replace("objectid", "SignalGroupID");
            }

            // Cuts everything from the first "and object =" onward, searching the lower-cased text
            // so any casing is found. This runs after the type check because the cut can remove
            // the quoted type that check looks for. For example, objectid = 58 and object =
            // 'controller' becomes ControllerID = 58 and object = 'controller', then ControllerID
            // = 58 with a trailing space.
            int keywordIndex = sWhereClause.ToLower().IndexOf("and object =");
            if (keywordIndex != -1)
            {
                sWhereClause = sWhereClause.Remove(keywordIndex);
            }
        }


        DbManager dbm = new DbManager();
        dbm.SetTimeout(300);
        dbm.AddParameter("@p_page", Page);
        dbm.AddParameter("@p_page_size", PageSize);
        // An empty or null where clause is sent as null. A non-empty one must pass SafeWhere after
        // the rewrite above, or the method throws before any query runs.
        if ((sWhereClause != null) && (sWhereClause.Length > 0))
        {
            dbm.AddParameter("@p_where_clause", SafeWhere(sWhereClause));
        }
        else
        {
            dbm.AddParameter("@p_where_clause", null);
        }
        // The order-by text follows the same rule with SafeOrderBy.
        if ((sOrderByClause != null) && (sOrderByClause.Length > 0))
        {
            dbm.AddParameter("@p_order_by", SafeOrderBy(sOrderByClause));
        }
        else
        {
            dbm.AddParameter("@p_order_by", null);
        }
        // Each date bound is passed only when it has a value; otherwise null is sent.
        if (dtFrom.HasValue)
            dbm.AddParameter("@p_from_date", dtFrom);
        else
        {
            dbm.AddParameter("@p_from_date", null);
        }
        if (dtTo.HasValue)
            dbm.AddParameter("@p_to_date", dtTo);
        else
        {
            dbm.AddParameter("@p_to_date", null);
        }

        // The procedure name is checked here, after all parameters are added, so an unlisted sp
        // throws before the database is called.
        DataTable dtResult = dbm.ExecuteQuery(DeviceReportProcedure(sp));

        return dtResult;
    }
    #endregion

    #region Controllers
    /// <summary>
    /// Lists each controller type that at least one controller uses, once, sorted by name. Like the
    /// other list methods built on SqlConnection, it returns null rather than throwing when opening
    /// the connection or filling fails, and otherwise returns the first result table.
    /// </summary>
    [WebMethod(Description = "Get Controller Type List")]
    public DataTable SRGetControllerTypeList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT DISTINCT CT.ControllerTypeID, CT.Name FROM ControllerTypes CT INNER JOIN Controllers C ON C.ControllerTypeID = CT.ControllerTypeID ORDER BY CT.Name";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        // The connection is closed here on both paths. If Open itself failed, the state is not
        // Open and nothing is closed.
        if (cn.State == ConnectionState.Open)
            cn.Close();

        // Tables[0] is the first result set the adapter filled.
        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }

    /// <summary>
    /// Returns every row and column of ControllerStatusList, or null on a database error.
    /// </summary>
    [WebMethod(Description = "Get Controller Status List")]
    public DataTable SRGetControllerStatusList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT * FROM ControllerStatusList";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }

    /// <summary>
    /// Returns each error type with the alias columns ControllerErrorTypeDescription and
    /// ControllerErrorTypeCode, so callers read those names rather than the table's own.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable SOGetControllerErrorTypeList()
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        string sql = @"SELECT
		ControllerErrorTypeID, 
		Description AS ControllerErrorTypeDescription,
		CodeDescription As ControllerErrorTypeCode
		FROM ControllerErrorTypes";
        DataTable dtResult = dbm.ExecuteQueryWithPrepare(sql);

        return dtResult;
    }

    /// <summary>
    /// Lists only the error codes that occur in recorded ControllerErrors, each once.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable SOGetControllerErrorCodeList()
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        string sql = @"SELECT DISTINCT ControllerErrorCode
                        FROM ControllerErrors";
        DataTable dtResult = dbm.ExecuteQueryWithPrepare(sql);

        return dtResult;
    }

    /// <summary>
    /// Same pattern as SRGetControllerStatusList, over ControllerOpModeList.
    /// </summary>
    [WebMethod(Description = "Get Controller OpMode List")]
    public DataTable SRGetControllerOpModeList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT * FROM ControllerOpModeList";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }

    /// <summary>
    /// Reads all of ControllerStatusSourceList; returns null on failure.
    /// </summary>
    [WebMethod(Description = "Get Controller Source List")]
    public DataTable SRGetControllerSourceList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT * FROM ControllerStatusSourceList";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }
    #endregion

    #region Detectors
    /// <summary>
    /// Returns all detector types with every column, or null if the query fails.
    /// </summary>
    [WebMethod(Description = "Get Detector Type List")]
    public DataTable SRGetDetectorTypeList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT * FROM DetectorTypes";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }

    /// <summary>
    /// Returns all rows of DetectorStatusList, or null on failure.
    /// </summary>
    [WebMethod(Description = "Get Detector Status List")]
    public DataTable SRGetDetectorStatusList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT * FROM DetectorStatusList";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }
    #endregion

    #region RoadsideUnits
    /// <summary>
    /// Returns all rows of RoadsideUnitStatusList, or null on failure.
    /// </summary>
    [WebMethod(Description = "Get RoadsideUnit Status List")]
    public DataTable SRGetRoadsideUnitStatusList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT * FROM RoadsideUnitStatusList";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }

    /// <summary>
    /// Returns each RestartID found in the roadside unit status history once, in ascending order;
    /// GROUP BY acts as DISTINCT here.
    /// </summary>
    [WebMethod(Description = "Get RoadsideUnit Restart List")]
    public DataTable SRGetRoadsideUnitRestartList()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT RestartID FROM D_RoadsideUnitStatus GROUP BY RestartID ORDER BY RestartID";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }
    #endregion

    #region Devices
    [WebMethod(Description = "Get Device Status List")]
    public DataTable SRGetDeviceStatusList(String device, string statusTranslated)
    {
        DbManager dbm = new DbManager();
        DataTable stats = null;
        if (device != "VariableMessageSign")
        {
            dbm.AddParameter("@Device", device);
            stats = dbm.ExecuteQuery("SRGetDeviceStatusList");
        }
        else
        {
            // One batch creates the temp table, runs the SQL that GetVmsStatusSql returns, reads
            // StatusID and Description back and drops the table. The table therefore exists only
            // within this batch, and the rows returned are whatever that SQL put into #VmsStatus.
            string query = @"
	        CREATE TABLE #VmsStatus (
		        StatusID int NOT NULL,
		        Description varchar(200) NULL
	        )
            " + GetVmsStatusSql(dbm, statusTranslated) + @"
            SELECT StatusID, Description FROM #VmsStatus
            DROP TABLE #VmsStatus
            ";
            // Text command type is set only on this path; the other branch leaves the command type
            // as DbManager sets it and passes a procedure name.
            dbm.CommandType = CommandType.Text;
            stats = dbm.ExecuteQuery(query);
        }
        return stats;
    }
    #endregion

    #region Events
    /// <summary>
    /// Returns event types as ID and name, unsorted.
    /// </summary>
    [WebMethod(Description = "Get Event Model List")]
    public DataTable SRGetEventModelList()
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery(@"SELECT EventTypeID,
	                                              Name
                                              FROM EventTypes");
    }
    #endregion

    #region System Overview

    /// <summary>
    /// sWhere is a DataView row filter in DataColumn expression syntax, applied in memory to the
    /// whole SOGetAlarms result; it is not SQL sent to the database. Null returns the unfiltered
    /// result. An empty string sets no filter, so all rows are copied. A filter the expression
    /// parser rejects throws.
    /// </summary>
    [WebMethod(Description = "System Overview Alarms List")]
    public DataTable SOGetAlarms(String sWhere)
    {
        DbManager dbm = new DbManager();
        DataTable alternativeSelect = null;
        DataRow row = null;
        if (sWhere != null)
        {
            DataTable dt = dbm.ExecuteQuery("SOGetAlarms");
            if (dt == null)
                return null;

            // Clone copies the columns but no rows, so the copy has the same column order and the
            // index loop below lines up with the view.
            alternativeSelect = dt.Clone();

            DataView dv = new DataView(dt);
            dv.RowFilter = sWhere;

            foreach (DataRowView rv in dv)
            {
                row = alternativeSelect.NewRow();

                for (int j = 0; j < alternativeSelect.Columns.Count; j++)
                {
                    row[j] = rv[j];
                }

                alternativeSelect.Rows.Add(row);
            }

        }
        else
            alternativeSelect = dbm.ExecuteQuery("SOGetAlarms");

        return alternativeSelect;
    }

    /// <summary>
    /// Returns label, key and type name of every controller parameter and controller status
    /// parameter that is both visible and shown in reports. A table variable gathers both sources
    /// into one result, with the configuration parameters inserted first.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetMoreControllerFields()
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        string sql = @"
		DECLARE @INMEMORY TABLE (
			ParameterLabel nvarchar(400),
			ParameterKey nvarchar(255),
			TypeName nvarchar(255) 
		);

		INSERT INTO @INMEMORY
		SELECT
		CP.ParameterLabel,
		CP.ParameterKey,
		PT.TypeName
		FROM ControllerParameters CP
		INNER JOIN ParameterTypes PT
		ON CP.ParameterTypeID = PT.ParameterTypeID
		WHERE CP.ShowInReports = 1
		AND CP.Visible = 1

		INSERT INTO @INMEMORY
		SELECT
		CSP.ParameterLabel,
		CSP.ParameterKey,
		PT1.TypeName
		FROM
		ControllerStatusParameters CSP
		INNER JOIN ParameterTypes PT1
		ON CSP.ParameterTypeID = PT1.ParameterTypeID
		WHERE CSP.ShowInReports = 1
		AND CSP.Visible = 1

		SELECT * FROM @INMEMORY
		";
        DataTable dtResult = dbm.ExecuteQuery(sql);

        return dtResult;
    }

    /// <summary>
    /// Fetches the parameter definitions of the Controller object from the same procedure that
    /// GetObjectParametersFields calls with any name. SOGetControllers reads ParameterKey and
    /// ControllerParameterID from these rows.
    /// </summary>
    private DataTable GetControllerParametersFields()
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@ObjectName", "Controller", SqlDbType.VarChar, 50);

        DataTable dtResult = dbm.ExecuteQuery("GetObjectParameters");
        return dtResult;
    }

    /// <summary>
    /// The object name is sent as VarChar of length 50 to GetObjectParameters.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetObjectParametersFields(String sObject)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@ObjectName", sObject, SqlDbType.VarChar, 50);

        DataTable dtResult = dbm.ExecuteQuery("GetObjectParameters");
        return dtResult;
    }

    [WebMethod(Description = "")]
    public DataTable GetMoreObjectStatusFields(string sObjectType)
    {
        // The object type is spliced into table and column names, so only letters, digits and
        // underscores are accepted. Anything else, or null, gives null without a query.
        if (sObjectType == null || !Regex.IsMatch(sObjectType, "^[A-Za-z0-9_]+$"))
            return null;

        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;

        // Names follow the object type: Controller reads ControllerStatusParameterID from
        // ControllerStatusParameters, while VariableMessageSign gets an extra s and reads
        // VariableMessageSignStatusParametersID. The LEFT JOIN keeps parameters whose type has no
        // ParameterTypes row, returning a null TypeName. MultiValues is commented out inside the
        // SQL and is not returned.
        string sql = @"
            SELECT 
	            " + sObjectType + @"StatusParameter" + (sObjectType == "VariableMessageSign" ? "s" : "") + @"ID,
	            ParameterLabel,
	            ParameterKey,
	            --MultiValues,
	            PT.TypeName,
	            GUID
            FROM " + sObjectType + @"StatusParameters CSP
            LEFT JOIN ParameterTypes PT ON CSP.ParameterTypeID = PT.ParameterTypeID
            WHERE CSP.Visible = 1
	            AND ShowInReports = 1
        ";
        DataTable dtResult = dbm.ExecuteQuery(sql);

        return dtResult;
    }

    [WebMethod(Description = "System Overview Controllers List")]
    public DataTable SOGetControllers(String sFilterAreas)
    {
        DbManager dbm = new DbManager();
        DataTable alternativeSelect = null;
        DataRow row = null;

        DataTable dtSingleParameters = GetControllerParametersFields();
        StringBuilder queryCompleteParamSelectPart = new StringBuilder();
        StringBuilder queryCompleteParamJoinPart = new StringBuilder();

        foreach (DataRow item in dtSingleParameters.Rows)
        {
            string queryParamSelectPart = string.Empty;
            string queryParamJoinPart = string.Empty;

            if (item["ParameterKey"] != DBNull.Value)
            {
                // Parameter rows with a null key add nothing. For a row with ControllerParameterID
                // 7 and key Lanes, this gives ,CPV7.ParameterValue AS Lanes plus a LEFT JOIN of
                // that parameter's values, aliased CPV7, on ControllerID, so controllers with no
                // value get null. The fragments refer to firstQuery, so the SQL receiving them has
                // to give its base rows that alias.
                queryParamSelectPart = ",CPV" + item["ControllerParameterID"].ToString() + ".ParameterValue AS " + item["ParameterKey"].ToString() + " ";
                queryParamJoinPart = @" LEFT JOIN (SELECT ParameterValue, ControllerID FROM ControllerParameterValues WHERE ControllerParameterID = " + item["ControllerParameterID"].ToString() + @") CPV" + item["ControllerParameterID"].ToString() + @" ON firstQuery.ControllerID = CPV" + item["ControllerParameterID"].ToString() + @".ControllerID";
            }

            queryCompleteParamSelectPart.Append(queryParamSelectPart);
            queryCompleteParamJoinPart.Append(queryParamJoinPart);
        }

        // Status parameters come from GetMoreObjectStatusFields with the fixed name Controller, so
        // its name check always passes; its rows carry ControllerStatusParameterID.
        DataTable dtControllerStatusParameters = GetMoreObjectStatusFields("Controller");

        StringBuilder queryCompleteParamStatusSelectPart = new StringBuilder();
        StringBuilder queryCompleteParamStatusJoinPart = new StringBuilder();

        foreach (DataRow item in dtControllerStatusParameters.Rows)
        {
            string queryParamStatusSelectPart = string.Empty;
            string queryParamStatusJoinPart = string.Empty;

            if (item["ParameterKey"] != DBNull.Value)
            {
                // Same scheme, aliased DCSP plus the ID and joined on ControllerStatusInstanceID,
                // so each value comes from the status instance the base row points to.
                queryParamStatusSelectPart = ",DCSP" + item["ControllerStatusParameterID"].ToString() + ".ParameterValue AS " + item["ParameterKey"].ToString() + "";
                queryParamStatusJoinPart = @" LEFT JOIN (SELECT DCSP.ControllerStatusInstanceID AS StatusID, DCSP.ParameterValue FROM D_ControllerStatusParameters DCSP WHERE DCSP.ControllerStatusParameterID = " + item["ControllerStatusParameterID"].ToString() + @") AS DCSP" + item["ControllerStatusParameterID"].ToString() + @" ON firstQuery.ControllerStatusInstanceID = DCSP" + item["ControllerStatusParameterID"].ToString() + @".StatusID ";
            }

            queryCompleteParamStatusSelectPart.Append(queryParamStatusSelectPart);
            queryCompleteParamStatusJoinPart.Append(queryParamStatusJoinPart);
        }

        // Configuration columns come before status columns, and each group's joins follow in the
        // same order; the added space keeps the two groups apart.
        String paramFields_ = queryCompleteParamSelectPart.ToString() + " " + queryCompleteParamStatusSelectPart.ToString();
        String paramJoins_ = queryCompleteParamJoinPart.ToString() + " " + queryCompleteParamStatusJoinPart.ToString();
        dbm.AddParameter("@paramFields", paramFields_);
        dbm.AddParameter("@paramJoins", paramJoins_);
        if (sFilterAreas != null)
        {
            DataTable dt = dbm.ExecuteQuery("SOGetControllers");
            if (dt != null)
            {
                alternativeSelect = dt.Clone();

                DataView dv = new DataView(dt);
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView rv in dv)
                {
                    row = alternativeSelect.NewRow();

                    for (int j = 0; j < alternativeSelect.Columns.Count; j++)
                    {
                        row[j] = rv[j];
                    }

                    alternativeSelect.Rows.Add(row);
                }
            }
        }
        else
            alternativeSelect = dbm.ExecuteQuery("SOGetControllers");

        return alternativeSelect;
    }

    /// <summary>
    /// Returns dtSource itself, not a copy, when the filter is null or empty. Otherwise it returns
    /// a new table with the same columns holding the rows that pass the DataView row filter. A null
    /// source gives null.
    /// </summary>
    private DataTable GetDataFiltered(DataTable dtSource, string filterToApply)
    {
        if (string.IsNullOrEmpty(filterToApply))
            return dtSource;

        DataTable alternativeSelect = null;
        DataRow row = null;

        if (dtSource != null)
        {
            alternativeSelect = dtSource.Clone();

            DataView dv = new DataView(dtSource);
            dv.RowFilter = filterToApply;

            foreach (DataRowView rv in dv)
            {
                row = alternativeSelect.NewRow();

                for (int j = 0; j < alternativeSelect.Columns.Count; j++)
                {
                    row[j] = rv[j];
                }

                alternativeSelect.Rows.Add(row);
            }
        }

        return alternativeSelect;
    }

    /// <summary>
    /// Same pattern as SOGetAlarms over the SOGetDetectors procedure: sFilterAreas is a row filter
    /// applied after the whole result is fetched.
    /// </summary>
    [WebMethod(Description = "System Overview Detectors List")]
    public DataTable SOGetDetectors(String sFilterAreas)
    {
        DbManager dbm = new DbManager();
        DataTable alternativeSelect = null;
        DataRow row = null;

        if (sFilterAreas != null)
        {
            DataTable dt = dbm.ExecuteQuery("SOGetDetectors");
            if (dt != null)
            {
                alternativeSelect = dt.Clone();

                DataView dv = new DataView(dt);
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView rv in dv)
                {
                    row = alternativeSelect.NewRow();

                    for (int j = 0; j < alternativeSelect.Columns.Count; j++)
                    {
                        row[j] = rv[j];
                    }

                    alternativeSelect.Rows.Add(row);
                }
            }
        }
        else
            alternativeSelect = dbm.ExecuteQuery("SOGetDetectors");

        return alternativeSelect;
    }

    /// <summary>
    /// As SOGetDetectors, over SOGetDetectionUnits; a null procedure result with a filter gives
    /// null.
    /// </summary>
    [WebMethod(Description = "System Overview DetectionUnits List")]
    public DataTable SOGetDetectionUnits(String sFilterAreas)
    {
        DbManager dbm = new DbManager();
        DataTable alternativeSelect = null;
        DataRow row = null;

        if (sFilterAreas != null)
        {
            DataTable dt = dbm.ExecuteQuery("SOGetDetectionUnits");
            if (dt != null)
            {
                alternativeSelect = dt.Clone();

                DataView dv = new DataView(dt);
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView rv in dv)
                {
                    row = alternativeSelect.NewRow();

                    for (int j = 0; j < alternativeSelect.Columns.Count; j++)
                    {
                        row[j] = rv[j];
                    }

                    alternativeSelect.Rows.Add(row);
                }
            }

        }
        else
            alternativeSelect = dbm.ExecuteQuery("SOGetDetectionUnits");

        return alternativeSelect;
    }

    /// <summary>
    /// As SOGetDetectors, over SOGetRoadsideUnits.
    /// </summary>
    [WebMethod(Description = "System Overview RoadsideUnits List")]
    public DataTable SOGetRoadsideUnits(String sFilterAreas)
    {
        DbManager dbm = new DbManager();
        DataTable alternativeSelect = null;
        DataRow row = null;
        if (sFilterAreas != null)
        {
            DataTable dt = dbm.ExecuteQuery("SOGetRoadsideUnits");
            if (dt != null)
            {
                alternativeSelect = dt.Clone();

                DataView dv = new DataView(dt);
                dv.RowFilter = sFilterAreas;

                foreach (DataRowView rv in dv)
                {
                    row = alternativeSelect.NewRow();

                    for (int j = 0; j < alternativeSelect.Columns.Count; j++)
                    {
                        row[j] = rv[j];
                    }

                    alternativeSelect.Rows.Add(row);
                }
            }
        }
        else
            alternativeSelect = dbm.ExecuteQuery("SOGetRoadsideUnits");

        return alternativeSelect;
    }

    /// <summary>
    /// Lists visible, non-deleted software modules with their latest status, its description and
    /// their workstation, newest status first. The subquery picks each module's most recent
    /// StatusTime, and the join keeps only the status row at that time. Modules with no status row
    /// at all are dropped by the inner joins. The catch takes any exception and returns null.
    /// </summary>
    [WebMethod(Description = "System Overview Services List")]
    public DataTable SOGetServices()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = @"
			select M.SoftwareModuleID, M.WorkStationID, M.Name, M.Description AS ServiceDescription, ExeName, Version, TCP_port, MS.StatusTime, Sl.SoftwareStatusID, SL.Description, WS.Name as WorkstationName, WS.Description as WorkstationDescription from SoftwareModules M
			inner join D_SoftwareModuleStatus MS on MS.SoftwareModuleID = M.SoftwareModuleID
			inner join SoftwareModuleStatusList SL on MS.SoftwareStatusID = SL.SoftwareStatusID
			inner join Workstations WS ON WS.WorkstationID = M.WorkstationID
			AND MS.StatusTime = (SELECT TOP 1 StatusTime FROM D_SoftwareModuleStatus DM WHERE DM.SoftwareModuleID = M.SoftwareModuleID ORDER BY StatusTime DESC)
			and M.Visible = 1 and M.Deleted = 0
			order by MS.StatusTime desc		
		";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }

    /// <summary>
    /// Returns areas with an ID above zero and AreaType 1, each with its parent; the rows are not
    /// sorted.
    /// </summary>
    [WebMethod(Description = "System Overview Services List")]
    public DataTable SOGetAreas()
    {
        DataTable stats = null;
        DataSet data_set = new DataSet();
        SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        SqlCommand c = cn.CreateCommand();
        c.CommandType = CommandType.Text;
        c.CommandText = "SELECT AreaID, parentAreaID, [Description] FROM Areas WHERE AreaID > 0 AND AreaType = 1";

        bool query_ok = true;

        try
        {
            cn.Open();
            SqlDataAdapter da = new SqlDataAdapter(c);
            da.Fill(data_set);
        }
        catch (Exception ex)
        {
            query_ok = false;
        }

        if (cn.State == ConnectionState.Open)
            cn.Close();

        if (query_ok == true)
            stats = data_set.Tables[0];

        c.Parameters.Clear();

        return stats;
    }

    /// <summary>
    /// Priority Report - Get Areas List from User ID
    /// </summary>
    /// <param name="userID">ID of the user</param>
    /// <returns>Datatable with areas list</returns>
    [WebMethod(Description = "Priority Report - Get Areas List from User ID")]
    public DataTable PRGetAreas(int userID)
    {
        DbManager dbm = new DbManager();
        dbm.CommandType = CommandType.Text;
        // userID is written into the text as a number. The result is limited to the area IDs that
        // fnGetAreas returns for that user, and unlike SOGetAreas it includes AreaType.
        string sql = String.Format(@"SELECT AreaID, parentAreaID, [Description], AreaType FROM Areas WHERE AreaID IN (SELECT AreaID FROM fnGetAreas({0}))", userID);
        return dbm.ExecuteQuery(sql);
    }
    #endregion



}

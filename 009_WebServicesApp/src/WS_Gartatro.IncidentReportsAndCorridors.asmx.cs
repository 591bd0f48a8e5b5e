/*
 * Exposes web methods that read and write a traffic-management database: response-plan statuses
 * and tasks, incident reports and event icons, logical nodes with their sensors and zones,
 * origin-destination matrices, and corridor, panel and scenario data. Each method builds its own
 * DbManager from the shared connection string, adds parameters, sets the command type, and runs
 * either a stored procedure or inline SQL. Results come back as DataTables, JSON strings from
 * output parameters, int arrays or status values. SetScenario is the one stateful path: after a
 * successful save it starts a background task, tracked in taskScenarioList by scenario id, that
 * polls a queue procedure and then deletes the old scenario.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services; 
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Configuration;
using System.Data;


using System.Web.Services.Protocols;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Web.Configuration;

public partial class WS_Gartatro: System.Web.Services.WebService {

    [WebMethod(Description = "Get Response Plan Grid status list")]
    public DataTable GetStatusList(string language) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);

        // Language codes are upper-cased and sent as VarChar(3), so "it" is sent as "IT". A null
        // language throws before any query runs.
        dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);

        // Inherits the DbManager's default command type, unlike later methods that set
        // StoredProcedure explicitly.
        return dbm.ExecuteQuery("SP_ResponsePlanGridStatusList");
    }

    [WebMethod(Description = "Get Response Plan Grid tasks list")]
    public DataTable GetTasksList(string language) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);

        // Same language handling as GetStatusList: upper-cased and sent as VarChar(3).
        dbm.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 3);

        return dbm.ExecuteQuery("SP_ResponsePlanGridTasksList");
    }

    [WebMethod(Description = "Update record Response Plan")]
    public bool UpdateResponsePlan(int eventInstanceId, int responsePlanID, int activityID, int newStatus, string newNote) {

        // Starts true, and becomes false only when a SqlException is caught; otherwise it takes
        // whatever ExecuteNonQuery reports.
        bool returnValue = true;

        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.AddParameter("@eventInstanceId", eventInstanceId);
        dbm.AddParameter("@responsePlanID", responsePlanID);
        dbm.AddParameter("@activityID", activityID);
        dbm.AddParameter("@newStatus", newStatus);
        dbm.AddParameter("@newNote", newNote);
        dbm.CommandType = CommandType.Text;

        try {
            // One batch does two things: it writes the new status and note, then re-reads the row.
            // If the status just written is 1 or 2, it stamps completitionTime with the server
            // clock. The event is matched through the eventCode of the given eventInstanceId.
            // Sending newStatus 2 sets the time, while 3 leaves completitionTime as it was.
            string strSql = @"UPDATE D_RP_RESPONSE_PLANS SET statusID = @newStatus, notes = @newNote
                WHERE 
                    eventCode = (SELECT eventCode FROM D_EVT_EVENT WHERE eventInstanceId = @eventInstanceId) AND
                    responsePlanID = @responsePlanID AND
                    activityID = @activityID

                IF
                (SELECT statusID FROM D_RP_RESPONSE_PLANS WHERE eventCode = (SELECT eventCode FROM D_EVT_EVENT WHERE eventInstanceId = @eventInstanceId) AND responsePlanID = @responsePlanID AND activityID = @activityID) = 1
                OR
                (SELECT statusID FROM D_RP_RESPONSE_PLANS WHERE eventCode = (SELECT eventCode FROM D_EVT_EVENT WHERE eventInstanceId = @eventInstanceId) AND responsePlanID = @responsePlanID AND activityID = @activityID) = 2
                BEGIN
                    UPDATE D_RP_RESPONSE_PLANS SET completitionTime = GETDATE()
                    WHERE eventCode = (SELECT eventCode FROM D_EVT_EVENT WHERE eventInstanceId = @eventInstanceId) AND
                    responsePlanID = @responsePlanID AND
                    activityID = @activityID
                END
                ";

            returnValue = dbm.ExecuteNonQuery(strSql);
        }
        catch (System.Data.SqlClient.SqlException ex) {
            // The exception text is not kept; callers only see false.
            ex.ToString();
            returnValue = false;
        }

        return returnValue;

    }
    [WebMethod(Description = "GetIncidentReport")]
    public DataTable GetIncidentReport(string eventCode)
    {
        // Reads the OmniaDb connection string only to pass its database name (InitialCatalog) to
        // the procedure as @OmniaDB. The query itself runs on m_strConnString.
        SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString);
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@eventCode", eventCode, SqlDbType.NVarChar, 50);
        dbm.AddParameter("@OmniaDB", connectionString.InitialCatalog);
        return dbm.ExecuteQuery("GetIncidentReport");
    }

    [WebMethod(Description = "GetIncidentCompare")]
    public DataTable GetIncidentCompare(int firstInstance, int secondInstance) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        // Both instance ids are passed as Int parameters with no size. The same pair is used by
        // GetEventsInstance below.
        dbm.AddParameter("@firstInstance", firstInstance, SqlDbType.Int, null);
        dbm.AddParameter("@secondInstance", secondInstance, SqlDbType.Int, null);
        return dbm.ExecuteQuery("GetIncidentCompare");
    }

    [WebMethod(Description = "GetEventsInstance")]
    public DataTable GetEventsInstance(int firstInstance, int secondInstance) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@firstInstance", firstInstance, SqlDbType.Int, null);
        dbm.AddParameter("@secondInstance", secondInstance, SqlDbType.Int, null);
        return dbm.ExecuteQuery("GetEventsInstance");
    }

    [WebMethod(Description = "GetEventIcon")]
    public string GetEventIcon(int type, int subtype) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.Text;
        // Finds the icon for a subtype whose eventTypeId is the first one returned by the
        // subquery. That subquery joins type mappings with macro-type mappings for the given macro
        // type. Both ids are ints, so they are concatenated into the text as digits.
        DataTable dt = dbm.ExecuteQuery(@"SELECT TOP(1) iconName FROM S_EVTDD_TYPEMAPPING
				WHERE eventSubtypeId = " + subtype.ToString() + @" AND eventTypeId = (SELECT TOP(1) tm.eventTypeId FROM S_EVTDD_TYPEMAPPING tm JOIN S_EVTDD_MACROTYPEMAPPING m ON m.eventMacroTypeId = " + type.ToString() + @" where tm.eventSubtypeId = " + subtype.ToString() + ")");

        // This fallback icon name is returned when the query yields null or no rows.
        string iconName = "traff/dob_default";

        if (dt != null) {
            if (dt.Rows.Count > 0) {
                iconName = dt.Rows[0]["iconName"].ToString();
            }
        }

        return iconName;
    }

    [WebMethod(Description = "GetEventIconByEventCode")]
    public string GetEventIconByEventCode(string eventCode) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@eventCode", eventCode, SqlDbType.NVarChar, 200);
        DataTable dt = dbm.ExecuteQuery("GetEventIconByEventCode");

        // This fallback is kept when there is no row, or when the first column is DBNull or empty.
        // Otherwise the iconName column is read.
        string iconName = "traff/dob_default";

        if (dt != null && dt.Rows.Count > 0) {
            if (dt.Rows[0][0] != System.DBNull.Value) {
                if (dt.Rows[0][0].ToString().Length > 0) {
                    iconName = dt.Rows[0]["iconName"].ToString();
                }
            }
        }

        return iconName;
    }

    [WebMethod(Description = "GetIncidentReportGrid")]
    public DataTable GetIncidentReportGrid(string eventCode) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@eventCode", eventCode, SqlDbType.NVarChar, 200);
        return dbm.ExecuteQuery("SP_IncidentReportGrid");
    }

    [WebMethod(Description = "GetIncidentReportAttribute")]
    public DataTable GetIncidentReportAttribute(string eventCode) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        // Only non-archived instances are read. Attribute values 'N' and 'S' are rewritten as 'NO'
        // and 'SI', and any other value passes through unchanged.
        String strSql = @"
			SELECT Description, 
				   CASE
				   	  WHEN Value = 'N' THEN 'NO'
				   	  WHEN Value = 'S' THEN 'SI'
				   	  ELSE Value
				   END Value
			FROM D_EVT_EVENTINSTANCE ei
			INNER JOIN D_EVT_ATTRIBUTE eat ON eat.eventInstanceId = ei.eventInstanceId
			INNER JOIN S_EVTDD_ATTRIBUTES sea ON eat.attributeId = sea.attributeId
			WHERE archived = 0 and eventCode = @eventCode";
        // A null event code is sent as an empty string rather than as a null parameter.
        dbm.AddParameter("@eventCode", eventCode ?? string.Empty);
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery(strSql);
    }

    [WebMethod(Description = "GetLogicalNodeSensors")]
    public DataTable GetLogicalNodeSensors() {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        // The LEFT JOIN returns one row per node-sensor pair, so a node with three sensors appears
        // three times. A node with no sensors appears once, with GUID_sensor null.
        string strSql = @"
            SELECT 
				LN.Id_logicalnode
			   ,LN.Description
			   ,LN.Latitude
			   ,LN.Longitude
			   ,LN.GUID
			   ,LN.ID_ZONE
			   ,LNS.GUID_sensor
            FROM S_LOGICALNODES LN
            LEFT JOIN
            S_LOGICALNODE_SENSORS LNS ON LN.Id_logicalnode = LNS.Id_logicalnode
			ORDER BY LN.Description
        ";
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery(strSql);
    }

    [WebMethod(Description = "GetZones")]
    public DataTable GetZones()
    {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        string strSql = @"
            SELECT 
				ID_ZONE
			   ,zone_name
            FROM S_ZONE
			ORDER BY zone_name
        ";
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery(strSql);
    }

    [WebMethod(Description = "Save Logical Node")]
    public bool SaveLogicalNode(int idlogicalnode, string description, int IdZone) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        string strSql = "";
        // Any negative zone id writes SQL NULL into ID_ZONE. For example, IdZone -1 gives "NULL"
        // and IdZone 4 gives "4".
        string strZone = IdZone < 0 ? "NULL" : IdZone.ToString().Trim();
        // A negative node id means a new node. Zero or above updates the existing row with that
        // id.
        if (idlogicalnode < 0) {
            // The new id is the current maximum plus one, computed inside the INSERT. If the
            // highest id is 7 the new node gets 8, and an empty table gives 1. The GUID is
            // generated by the server with newid().
            strSql = @"
                INSERT INTO S_LOGICALNODES (
                    [Id_logicalnode]
                   ,[Description]
                   ,[ID_ZONE]
                   ,[GUID]
                )
                VALUES (
                    (SELECT ISNULL(MAX(Id_logicalnode), 0)+1 FROM S_LOGICALNODES)
                   ,@Description
                   ," + strZone + @"
                   ,newid()
                )
            ";
        }
        else {
            // Only Description and ID_ZONE change. Latitude, longitude and GUID keep their values.
            strSql = @"
                UPDATE [dbo].[S_LOGICALNODES]
                SET 
                     [Description] = @Description
                    ,[ID_ZONE] = " + strZone + @"
                WHERE Id_logicalnode = " + idlogicalnode.ToString().Trim();
        }
        dbm.AddParameter("@Description", description);
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteNonQuery(strSql);
    }

    [WebMethod(Description = "Delete Logical Node")]
    public bool DeleteLogicalNode(int idlogicalnode) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        // Sensor links are deleted before the node, in one batch, so no S_LOGICALNODE_SENSORS rows
        // are left pointing at the removed id.
        string strSql = @"
            DELETE FROM S_LOGICALNODE_SENSORS WHERE Id_logicalnode = " + idlogicalnode.ToString().Trim() + @"
            DELETE FROM S_LOGICALNODES WHERE Id_logicalnode = " + idlogicalnode.ToString().Trim() + @"
        ";
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteNonQuery(strSql);
    }

    [WebMethod(Description = "Add DetectionUnits to Logical Node")]
    public bool AddDetectionUnitsToLogicalNode(int idlogicalnode, string dUnitList) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        // This second manager is created without the connection string and is used only for the
        // coordinate lookup.
        DbManager dbm2 = new DbManager();
        string strSql = "";

        // Splits the comma-separated GUID list with no trimming. "a, b" yields "a" and " b".
        List<string> list = dUnitList.Split(',').ToList();

        // The node's position comes only from the first GUID in the list, using that detection
        // unit's WGS84 coordinates.
        strSql = @"
            SELECT 
				WGS84Latitude AS Lat,
				WGS84Longitude AS Lon
            FROM UI_DetectionUnits
            WHERE DetectionUnitID = (SELECT DetectionUnitID FROM DetectionUnits WHERE GUID=@guid)
        ";
        dbm2.AddParameter("@guid", list[0]);
        dbm2.CommandType = CommandType.Text;
        DataTable dt = dbm2.ExecuteQuery(strSql);
        // Both coordinates stay 0 when no row is found, when a value is DBNull, or when parsing
        // fails.
        double lat = 0;
        double lon = 0;
        if (dt != null && dt.Rows != null && dt.Rows.Count > 0) {
            if (dt.Rows[0]["Lat"] != (object)DBNull.Value) {
                // Commas become dots before an invariant-culture parse, so a stored "45,4642"
                // reads as 45.4642.
                double.TryParse(dt.Rows[0]["Lat"].ToString().Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out lat);
            }
            if (dt.Rows[0]["Lon"] != (object)DBNull.Value) {
                double.TryParse(dt.Rows[0]["Lon"].ToString().Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out lon);
            }
        }

        // The coordinate update comes first in the batch; one conditional insert per GUID is
        // appended after it.
        strSql = @"
                UPDATE S_LOGICALNODES
                SET Latitude = @lat,
					Longitude = @lon
                WHERE Id_logicalnode = @Idlogicalnode

            ";

        int guidIndex = 0;
        foreach (var value in list) {
            // Each GUID gets its own parameter, @guid_0, @guid_1 and so on, so the values are
            // bound rather than placed in the text.
            string guidParamName = string.Format("@guid_{0}", guidIndex++);
            dbm.AddParameter(guidParamName, value);
            // Inserts a link only when none exists for this node and GUID. The batch runs in
            // order, so a GUID repeated in the list is inserted once: the second IF already sees
            // the first insert.
            strSql += @"
                IF (SELECT COUNT(*) FROM S_LOGICALNODE_SENSORS WHERE Id_logicalnode = " + idlogicalnode.ToString().Trim() + @" AND   GUID_sensor = " + guidParamName + @") = 0
                BEGIN
                    INSERT INTO S_LOGICALNODE_SENSORS (
                         [Id_logicalnode]
                        ,[GUID_sensor]
                    )
                    VALUES ( 
                        @idlogicalnode
                        ," + guidParamName + @"
                    )
                END
            ";
        }

        dbm.CommandType = CommandType.Text;
        // These parameters are added after the loop but before execution; the batch references
        // them at both its start and its end.
        dbm.AddParameter("@Idlogicalnode", idlogicalnode);
        dbm.AddParameter("@lat", lat);
        dbm.AddParameter("@lon", lon);
        return dbm.ExecuteNonQuery(strSql);
    }

    [WebMethod(Description = "DeleteLogicalNodeSensor")]
    public bool DeleteLogicalNodeSensor(int idlogicalnode, string dUnitGUID) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        string strSql = @"
            DELETE FROM S_LOGICALNODE_SENSORS 
            WHERE Id_logicalnode = " + idlogicalnode.ToString().Trim() + @"
            AND   GUID_sensor = @dUnitGUID
        ";
        // A null GUID is sent as an empty string.
        dbm.AddParameter("@dUnitGUID", dUnitGUID ?? string.Empty);
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteNonQuery(strSql);
    }

    [WebMethod(Description = "GetMatrixOD")]
    public DataTable GetMatrixOD(string dayType, int hourAggregationLevelFrom, int hourAggregationLevelTo, DateTime? day) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@dayType", dayType, SqlDbType.NVarChar, null);
        // A null day is sent as DBNull. Otherwise only the date part is sent, so 14:30 on a day
        // becomes midnight of that day.
        dbm.AddParameter("@day", day?.Date ?? (object)DBNull.Value);
        dbm.AddParameter("@hourAggregationFrom", hourAggregationLevelFrom, SqlDbType.Int, null);
        dbm.AddParameter("@hourAggregationTo", hourAggregationLevelTo, SqlDbType.Int, null);
        return dbm.ExecuteQuery("ODMatrixHour");
    }

    [WebMethod(Description = "GetDayType")]
    public DataTable GetDayType()
    {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.Text;
        return dbm.ExecuteQuery("select distinct day_type from D_DAY_TYPE");
    }

    [WebMethod(Description = "Get tag of modules by streetId")]
    public DataTable GetModulesTagByStreet(int streetId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);

        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@streetId", streetId, SqlDbType.Int, null);

        return dbm.ExecuteQuery("LM_GetModulesTagByStreet");
    }

    [WebMethod(Description = "Set the Scenario")]
    public string SetScenario(int? scenarioId, List<int> panelList, List<LM_ModulePanelList> modulePanelList) {
        string strReturn = "";
        // Every call inside the try is covered by the catch below, so failures come back as an
        // error string, not as a SOAP fault.
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString) { CommandType = CommandType.StoredProcedure };

        try {

            dbm.AddParameter("@callerType", "LM", SqlDbType.NVarChar, 2);
            // A null scenarioId is passed through, which the procedure receives as a null Int.
            dbm.AddParameter("@scenarioId", scenarioId, SqlDbType.Int, null);

            //user defined table

            //add columns
            DataTable panelListDt = new DataTable();
            // Each list becomes a DataTable whose columns are filled in order and sent as a
            // Structured table-valued parameter.
            panelListDt.Columns.Add("PanelId");


            //add rows
            panelList.ForEach(panel => {
                // A null panelList or modulePanelList throws here and ends in the catch branch.
                panelListDt.Rows.Add(panel);
            });

            //This variable will hold our TVP
            SqlParameter tvpParam = new SqlParameter("@panelList", SqlDbType.Structured);

            //Assign our DataTable to the SqlParameter Value
            tvpParam.Value = panelListDt;

            //pass parameter
            dbm.AddParameter(tvpParam, ParameterDirection.Input);

            //user defined table

            //add columns
            DataTable modulePanelListDt = new DataTable();
            // Column order here must match the order of values added per row: PanelId, ModuleId,
            // ImgTag.
            modulePanelListDt.Columns.Add("PanelId");
            modulePanelListDt.Columns.Add("ModuleId");
            modulePanelListDt.Columns.Add("ImgTag");

            //add rows
            modulePanelList.ForEach(modulePanel => {
                modulePanelListDt.Rows.Add(modulePanel.PanelId, modulePanel.ModuleId, modulePanel.ImgTag);
            });

            //This variable will hold our TVP
            SqlParameter tvpParamMP = new SqlParameter("@modulePanelList", SqlDbType.Structured);

            //Assign our DataTable to the SqlParameter Value
            tvpParamMP.Value = modulePanelListDt;

            //pass parameter
            dbm.AddParameter(tvpParamMP, ParameterDirection.Input);

            // The procedure must return exactly one row with ResMessage and ScenarioId. Any other
            // row count yields the generic failure text.
            DataTable dt = dbm.ExecuteQuery("LM_SetScenario");
            if (dt != null && dt.Rows.Count == 1) {
                strReturn = dt.Rows[0].Field<string>("ResMessage");
                int newScenarioId = dt.Rows[0].Field<int>("ScenarioId");
                // The background check starts only when the save reported "OK", an existing
                // scenario id was given, and no task is already tracked for that id.
                if (strReturn == "OK" && scenarioId.HasValue) {
                    if (!taskScenarioList.ContainsKey(scenarioId.Value)) {

                        //controllo la queue asincrono...
                        taskScenarioList.Add(scenarioId.Value, Task.Factory.StartNew(() => this.StartCheckForDeleteQueue(scenarioId.Value, newScenarioId)));
                    }
                }
                //restituisco anche il nuovo scenario
                strReturn = strReturn + "-" + newScenarioId.ToString().Trim();
            }
            else {
                strReturn = "Something went wrong in saving the scenario";
            }
        }
        catch (Exception ex) {
            // The exception message is placed inside angle brackets in the reply.
            strReturn = "Internal service error <" + ex.Message + ">";
        }
        return strReturn;
    }


    /// <summary>
    /// Reads the poll interval once and caches it in _sleepCheckScenarioQueue. This lookup uses a
    /// DbManager built without the connection string.
    /// </summary>
    private int SleepCheckScenarioQueue() {
        if (_sleepCheckScenarioQueue == null) {
            DataTable dt = new DbManager() { CommandType = CommandType.Text }.ExecuteQuery("SELECT ParamValue FROM [dbo].[SystemParameters] WHERE ParamName = 'SleepCheckScenarioQueue'");
            if (dt != null && dt.Rows.Count == 1) {
                int tmpNum;
                // The value is cached only when exactly one row parses as an int. Otherwise the
                // field stays null and the next call queries again.
                if (Int32.TryParse(dt.Rows[0].Field<string>("ParamValue"), out tmpNum)) {
                    _sleepCheckScenarioQueue = tmpNum;
                }
            }
        }
        // Falls back to 1000 milliseconds when no valid setting is cached.
        return _sleepCheckScenarioQueue ?? 1000;
    }

    /// <summary>
    /// Runs on a background task started by SetScenario. It waits for the new scenario to appear in
    /// the queue, then removes the old one.
    /// </summary>
    private void StartCheckForDeleteQueue(int scenarioId, int newScenarioId) {

        DateTime startQueue = DateTime.Now;

        // Polls with the new scenario id, sleeping between checks, and gives up after 10 minutes.
        while (this.CheckForDeleteQueue(newScenarioId) == false && (DateTime.Now - startQueue).TotalMinutes < 10) { //fermiamoci a 10minuti , se non va, ne creiamo un'altro
            Thread.Sleep(this.SleepCheckScenarioQueue());
        }
        // The old scenario is deleted only if the loop ended inside the 10-minute window. When the
        // limit is reached, it is left in place.
        if ((DateTime.Now - startQueue).TotalMinutes < 10) {
            //delete the scenario from queue
            DeleteScenario(scenarioId);
        }

        // Always runs, so SetScenario can start a new check for this scenario id later.
        taskScenarioList.Remove(scenarioId);
    }

    private bool CheckForDeleteQueue(int scenarioId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString) { CommandType = CommandType.StoredProcedure };
        SqlParameter spScenarioId = new SqlParameter("@scenarioId", SqlDbType.Int);
        spScenarioId.Value = scenarioId;
        dbm.AddParameter(spScenarioId, ParameterDirection.Input);

        DataTable dt = dbm.ExecuteQuery("LM_CheckQueueScenario");
        // Returns true as soon as the procedure returns at least one row for the scenario.
        return dt != null && dt.Rows.Count > 0;
    }

    [WebMethod(Description = "Get corridors")]
    public DataTable GetCorridors(int currentPage, int rowsPerPage, string filters, string sorters) {
        // Turns a 1-based page into a row offset: page 3 with 20 rows per page gives offset 40 and
        // limit 20.
        int offset = (currentPage - 1) * rowsPerPage;
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@offset", offset, SqlDbType.Int, null);
        dbm.AddParameter("@limit", rowsPerPage, SqlDbType.Int, null);
        // Only the offset and limit are sent to the procedure.
        return dbm.ExecuteQuery("LM_GetCorridors");
    }

    [WebMethod(Description = "Get configurations")]
    public string GetConfigurations(int streetId) {
        // A size of -1 makes this an NVarChar(max) output parameter. Its value is read only after
        // the procedure has run.
        SqlParameter spJson = new SqlParameter("@json", SqlDbType.NVarChar, -1);
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString) { CommandType = CommandType.StoredProcedure };
        // The streetId argument is sent as @corridorId.
        dbm.AddParameter("@corridorId", streetId, SqlDbType.Int, null);
        dbm.AddParameter(spJson, ParameterDirection.Output);

        dbm.ExecuteNonQuery("LM_GetConfigurations");
        return ((string)spJson.Value);
    }

    [WebMethod(Description = "Get combinations")]
    public string GetCombinations(int streetId) {
        // Same pattern as GetConfigurations: NVarChar(max) JSON output, with streetId sent as
        // @corridorId.
        SqlParameter spJson = new SqlParameter("@json", SqlDbType.NVarChar, -1);
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString) { CommandType = CommandType.StoredProcedure };
        dbm.AddParameter("@corridorId", streetId, SqlDbType.Int, null);
        dbm.AddParameter(spJson, ParameterDirection.Output);

        dbm.ExecuteNonQuery("LM_GetCombinations");
        return ((string)spJson.Value);
    }

    [WebMethod(Description = "Get sequences")]
    public string GetSequences() {
        // Takes no input parameters; the only parameter is the NVarChar(max) JSON output.
        SqlParameter spJson = new SqlParameter("@json", SqlDbType.NVarChar, -1);
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString) { CommandType = CommandType.StoredProcedure };
        dbm.AddParameter(spJson, ParameterDirection.Output);

        dbm.ExecuteNonQuery("LM_GetSequences");
        return ((string)spJson.Value);
    }

    [WebMethod(Description = "Get scenario of panels by streetId")]
    public DataTable GetScenarioPanelsByStreet(int streetId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);

        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@streetId", streetId, SqlDbType.Int, null);

        return dbm.ExecuteQuery("LM_GetScenarioPanelsByStreet");
    }

    [WebMethod(Description = "[Temporaney method] Get panels by corridorId")]
    public Int32[] GetPanelsByCorridor(int corridorId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@corridorId", corridorId, SqlDbType.Int, null);
        string strSql = "SELECT PanelId FROM [dbo].[LM_GetPanels4Corridor](@corridorId)";
        // Reads PanelId from each row returned by the table-valued function into an int array. A
        // null PanelId makes Field<int> throw.
        return dbm.ExecuteQuery(strSql).AsEnumerable().Select(r => r.Field<int>("PanelId")).ToArray();
    }

    [WebMethod]
    public Int32[] GetArcsBetweenPanels(int startPanelId, int endPanelId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.StoredProcedure;
        dbm.AddParameter("@startPanelId", startPanelId, SqlDbType.Int, null);
        dbm.AddParameter("@endPanelId", endPanelId, SqlDbType.Int, null);

        // Reads id_arc from each returned row into an int array; a null value would throw.
        return dbm.ExecuteQuery("dbo.GetArcsBetweenPanels").AsEnumerable().Select(r => r.Field<int>("id_arc")).ToArray();
    }

    [WebMethod]
    public Int32[] GetModulesByPanelForNonExitLanes(int paneldId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@panelId", paneldId, SqlDbType.Int, null);
        // Returns only modules at position 1 within the panel's groups.
        string strSql = @"

        select ModuleId from s_lm_groups g
        join s_lm_group_modules gm on gm.groupid=g.groupid
        where panelid = @panelId and position = 1

        ";
        return dbm.ExecuteQuery(strSql).AsEnumerable().Select(lm => lm.Field<int>("ModuleId")).ToArray();
    }

    [WebMethod]
    public DataTable GetOptimaStreeReference(int paneldId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@panelId", paneldId, SqlDbType.Int, null);
        // The street value is seven characters of id_arc_vendor starting at the second character,
        // so "X1234567Y" gives "1234567". fsnd is the vendor id of the arc's NA node.
        string strSql = @"

        select substring(id_arc_vendor,2,7) as strt,n.id_node_vendor as fsnd
        from S_ARC as SA 
        join S_NODE n on n.id_node=NA
        where id_arc = (select arcid from s_vms_panels where panelid = @panelId)
        ";
        return dbm.ExecuteQuery(strSql);
    }

    [WebMethod]
    public DataTable GetOptimaStreeReferenceByArcs(List<int> arcs) { 
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.Text;
        List<string> lstIdArcParameters = new List<string>();
        // Each arc id becomes its own Int parameter, @arc_0, @arc_1 and so on, and those names
        // form the IN list. At least one arc is needed for the list to be non-empty.
        for (int i = 0; i < arcs.Count; i++) {
            string paramName = string.Format("@arc_{0}", i);
            dbm.AddParameter(paramName, arcs[i], SqlDbType.Int, null);
            lstIdArcParameters.Add(paramName);
        }
        string strSql = @"

        select id_arc, substring(id_arc_vendor,2,7) as strt,n.id_node_vendor as fsnd
        from S_ARC as SA 
        join S_NODE n on n.id_node=NA
        where id_arc in (" + string.Join(",", lstIdArcParameters) + @")
        ";
        return dbm.ExecuteQuery(strSql);
    }

    [WebMethod(Description = "Delete the Scenario")]
    public string DeleteScenario(int scenarioId) {
        string strReturn = "";
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString) { CommandType = CommandType.StoredProcedure };

        try {
            dbm.AddParameter("@scenarioId", scenarioId, SqlDbType.Int, null);

            // Also called from StartCheckForDeleteQueue on the background task, once the new
            // scenario has appeared in the queue.
            DataTable dt = dbm.ExecuteQuery("LM_DeleteScenario");
            if (dt != null && dt.Rows.Count == 1) {
                // An empty string is returned when the procedure does not yield exactly one row.
                strReturn = dt.Rows[0].Field<string>("ResMessage");
            }
        }
        catch (Exception ex) {
            strReturn = "Internal service error <" + ex.Message + ">";
        }
        return strReturn;
    }

    [WebMethod(Description = "Get Corridor of panelId")]
    public int GetCorridorByPanel(int panelId) {
        // Stays -1 when the procedure returns anything but one row, or when any exception occurs,
        // because the catch swallows everything.
        int returnValue = -1;
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString) { CommandType = CommandType.StoredProcedure };

        try {
            dbm.AddParameter("@panelId", panelId, SqlDbType.Int, null);

            DataTable dt = dbm.ExecuteQuery("LM_GetPanelData");
            if (dt != null && dt.Rows.Count == 1) {
                returnValue = dt.Rows[0].Field<int>("CorridorId");
            }
        }
        catch {

        }
        return returnValue;
    }

    [WebMethod(Description = "Get current corridor data (TEMP to fix the slow refresh)")]
    public DataTable GetCurrentLCSData(int corridorId) {
        DbManager dbm = new DbManager(WS_Gartatro.m_strConnString);
        dbm.CommandType = CommandType.Text;
        dbm.AddParameter("@corridorId", corridorId, SqlDbType.Int, null);
        // Returns each corridor panel's current snapshot from status rows with statusType 2. Both
        // sides of the imageId join are forced to the same collation so the comparison uses one
        // case-insensitive rule. Panels with no image row still appear, with a null Snapshot, and
        // the image data is converted to varchar(max).
        string strSql = @"
SELECT
    MtcS.panelId AS PanelId
	,CONVERT(varchar(max), IMG.base64Image) AS [Snapshot]
FROM D_VMS_STATUS MtcS
LEFT JOIN D_VMS_PANELS_IMAGES IMG ON MtcS.imageId COLLATE SQL_Latin1_General_CP1_CI_AS = IMG.imageId COLLATE SQL_Latin1_General_CP1_CI_AS
WHERE MtcS.statusType = 2
AND MtcS.panelId IN (SELECT PanelId FROM [LM_GetPanels4Corridor](@corridorId))";
        return dbm.ExecuteQuery(strSql);
    }

}

/*
 * Exposes traffic-scenario web methods that each build a fresh DbManager on m_strConnString, set a
 * text command type, bind any named parameters and run one SQL batch. A scenario is created with
 * one step-code row for 1440 and one for each of 0, 60, …, 1380. The post and delete methods for
 * event models and centroids keep a _UI table for the chosen step code and mirror it into a
 * working table; a step code of 1440 is fanned out to all 24 step codes 0 to 1380. StatusID in
 * S_TrfS_Scenario_Step_Code_UI follows these writes: posting models or centroids sets it to 1, it
 * returns to 0 once neither kind remains, and the point-of-control methods set it to 3 or 2.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data;
using AccessLibrary;
using OmniaTDO;
using TrafficEventManagerClient;
using System.Globalization;

public partial class WS_Gartatro : System.Web.Services.WebService
{
    /// <summary>
    /// Returns every S_DAY_TYPE row as id plus a display value, using the translation for the
    /// requested language when one exists.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Get Profiles")]
    public DataTable TSGetProfiles(string language)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string param = "@LANG";
        // Upper-cased with the invariant culture before binding, so a null language throws here
        // before any query runs.
        db.AddParameter(param, language.ToUpperInvariant(), SqlDbType.VarChar, 10);
        // The LEFT JOIN keeps day types that have no translation, and ISNULL then falls back to
        // day_type_description; rows are sorted by the resolved text.
        string SQL = @"
		SELECT
		id,
		ISNULL(T.translation, d.day_type_description) AS value
		FROM S_DAY_TYPE D
		LEFT JOIN S_DAY_TYPE_TRANSLATIONS T ON T.transId = D.transId AND T.language = @LANG
		ORDER by value
		";
        
        return db.ExecuteQuery(SQL);
    }
    
    /// <summary>
    /// Lists all event models whose locationType is 1, 2 or 16, with translated type and subtype
    /// text, a map point and a selected flag for the given scenario and step code.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Get Event Models")]
    public DataTable TSGetEventModels(int scenarioID, int stepcodeID, string language)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string param = "@SCENID";
        db.AddParameter(param, scenarioID, SqlDbType.Int);
        param = "@LANG";
        db.AddParameter(param, language.ToUpperInvariant(), SqlDbType.VarChar, 5);
        param = "@STEPID";
        db.AddParameter(param, stepcodeID, SqlDbType.Int);
        // Selected is 1 when a _UI row exists for this scenario and step. X/Y come from the model
        // itself for locationType 1, from the midpoint (fraction 0.5) of its single arc for 2, and
        // otherwise from the midpoint of the arc with the highest arcOrder chosen in MULTI. The
        // INNER JOINs on the macro type (first mapping row for the event type) and on the subtype
        // drop models that have neither.
        string SQL = @"
		SELECT
		em.id_evtModel,
		em.name,
		em.descr,
		ISNULL(TR1.translation, TYP.description) as typeDescr,
		ISNULL(TR2.translation, STYP.description) as subtypeDescr,
		CASE WHEN A.id_scenario IS NULL THEN 0 ELSE 1 END AS selected,
		EM.eventTypeId,
		EM.eventSubtypeId,
		ISNULL(EM.severity, 0) AS severity,
		EM.locationType,
		ETM.iconName AS itype,
		CASE WHEN EM.locationType = 1 THEN EM.X WHEN EM.locationType = 2 THEN ST.X(ST.LineInterpolatePoint(S.the_geom, 0.5)) ELSE
		ST.X(ST.LineInterpolatePoint(MULTI.the_geom, 0.5)) END AS X,
		CASE WHEN EM.locationType = 1 THEN EM.Y WHEN EM.locationType = 2 THEN ST.Y(ST.LineInterpolatePoint(S.the_geom, 0.5)) ELSE
		ST.Y(ST.LineInterpolatePoint(MULTI.the_geom, 0.5)) END AS Y
		FROM
		D_EVT_MODEL EM
		INNER JOIN S_EVTDD_MACROTYPES TYP on (TYP.eventMacroTypeId = (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EM.eventTypeId))
		INNER JOIN S_EVTDD_SUBTYPES STYP ON (STYP.EVENTSUBTYPEID = EM.EVENTSUBTYPEID)
		LEFT JOIN S_TrfS_Scenario_Evt_Model_UI A ON A.id_evtModel = em.id_evtModel AND A.id_scenario = @SCENID AND A.STEP_CODE = @STEPID
		LEFT JOIN S_EVTDD_TRANSLATIONS TR1 on (TR1.nameId = TYP.nameId and TR1.languageCode = @LANG)
		LEFT JOIN S_EVTDD_TRANSLATIONS TR2 on (TR2.nameId = STYP.nameId and TR2.languageCode = @LANG)
		LEFT JOIN S_ARC S ON S.ID_ARC = EM.arcId
		LEFT JOIN
		(SELECT
		MA.id_evtModel,
		S.the_geom
		FROM
		D_EVT_MODEL_ARCS MA
		LEFT JOIN S_ARC S ON S.ID_ARC = MA.arcId
		WHERE ID_RECORD = (SELECT TOP 1 ID_RECORD FROM D_EVT_MODEL_ARCS WHERE id_evtModel = MA.id_evtModel ORDER BY arcOrder DESC)
		) AS MULTI ON MULTI.id_evtModel = EM.id_evtModel
		LEFT JOIN S_EVTDD_TYPEMAPPING ETM ON EM.eventTypeId = ETM.eventTypeId AND EM.eventSubtypeId = ETM.eventSubtypeId
		WHERE
		EM.locationType IN (1,2,16)
		";
        return db.ExecuteQuery(SQL);
    }
    
    /// <summary>
    /// Replaces the model selection for one scenario and step code and sends every statement to the
    /// database as a single batch.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Post Event Model")]
    public bool TSPostEventModels(int scenarioID, int stepcodeID, int[] models)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string SQL = "";
        if (models.Count() > 0)
        {
            // Delete-then-insert makes the _UI rows match the posted array exactly; each array
            // entry becomes one row, repeated IDs included.
            SQL = String.Format("DELETE FROM S_TrfS_Scenario_Evt_Model_UI WHERE id_scenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            foreach (int modelID in models)
            {
                // The INSERT has no column list, so the values map by table column order:
                // scenario, model, step code.
                SQL += string.Format(" INSERT INTO S_TrfS_Scenario_Evt_Model_UI SELECT {0},{1},{2}", scenarioID, modelID, stepcodeID);
            }
            SQL += string.Format(" UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 1 WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            // For step 1440 one INSERT is built with @SCID in place of the step code. For example,
            // scenario 3 with models {7, 9} gives "INSERT INTO S_TrfS_Scenario_Evt_Model SELECT
            // 3,7,@SCID UNION ALL SELECT 3,9,@SCID".
            if (1440 == stepcodeID)
            {
                string values = "INSERT INTO S_TrfS_Scenario_Evt_Model";
                for (int i = 0; i < models.Count(); i++)
                {
                    int modelID = models[i];
                    values += String.Format(" {2} SELECT {0},{1},@SCID", scenarioID, modelID, i == 0 ? "" : "UNION ALL");
                }
                // First every working row of the scenario is removed, for all step codes. The loop
                // then runs the INSERT with @SCID = 0, 60, …, 1380 (24 passes) and stops when
                // @SCID reaches 1440, so no working row is written with step code 1440.
                SQL += String.Format(@"
				DELETE FROM S_TrfS_Scenario_Evt_Model WHERE id_scenario = {0}
				DECLARE @SCID AS smallint;
				SET @SCID = 0;	
				WHILE @SCID != 1440
				BEGIN
				{1}
				SET @SCID = 60 + @SCID
				END
				", scenarioID, values);
            }
            else
            {
                // For any other step code, only that step's working rows are replaced.
                SQL += string.Format(" DELETE FROM S_TrfS_Scenario_Evt_Model WHERE id_scenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
                foreach (int modelID in models)
                {
                    SQL += string.Format(" INSERT INTO S_TrfS_Scenario_Evt_Model SELECT {0},{1},{2}", scenarioID, modelID, stepcodeID);
                }
            }
        }
        else
        {
            // With an empty array the _UI selection for the step is cleared. Status drops to 0
            // only if it was above 0 and the same step has no rows in S_TrfS_TrafficDemand_UI.
            SQL = String.Format("DELETE FROM S_TrfS_Scenario_Evt_Model_UI WHERE id_scenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            SQL += string.Format(@" UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 0 
			WHERE idScenario = {0} AND STEP_CODE = {1} AND StatusID > 0 
			AND NOT EXISTS(SELECT id FROM S_TrfS_TrafficDemand_UI WHERE idScenario = {0} 
			AND STEP_CODE = {1})", scenarioID, stepcodeID);
            if (1440 == stepcodeID)
            {
                // Step 1440 clears the scenario's working models for every step code, matching the
                // fan-out done on post.
                SQL += String.Format(" DELETE FROM S_TrfS_Scenario_Evt_Model WHERE id_scenario = {0}", scenarioID);
            }
            else
            {
                SQL += string.Format(" DELETE FROM S_TrfS_Scenario_Evt_Model WHERE id_scenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            }
        }

        // The boolean result is whatever ExecuteNonQuery reports for the whole batch.
        return db.ExecuteNonQuery(SQL);
    }

    /// <summary>
    /// Removes one model from the step's _UI selection and from the working table. The step status
    /// is reset to 0 only when it is 1, no models remain in _UI and no centroid demand rows exist
    /// for that step.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Delete Event Model")]
    public bool TSDeleteEvtModel(int scenarioID, int stepcodeID, int evtModelID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string SQL = String.Format("DELETE FROM S_TrfS_Scenario_Evt_Model_UI WHERE id_evtModel = {2} AND id_scenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID, evtModelID);
        SQL += String.Format(@"IF NOT EXISTS(SELECT id_evtModel FROM S_TrfS_Scenario_Evt_Model_UI WHERE id_scenario = {0} AND STEP_CODE = {1})
			UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 0 
			WHERE idScenario = {0} AND STEP_CODE = {1} AND StatusID = 1 
			AND NOT EXISTS(SELECT id FROM S_TrfS_TrafficDemand_UI WHERE idScenario = {0} AND STEP_CODE = {1})", scenarioID, stepcodeID);
        if (1440 == stepcodeID)
        {
            // For step 1440 the model is deleted from each step code 0 to 1380, one DELETE per
            // loop pass.
            SQL += string.Format(@"
				DECLARE @SCID AS smallint;
				SET @SCID = 0;	
				WHILE @SCID != 1440
				BEGIN
					DELETE FROM S_TrfS_Scenario_Evt_Model WHERE id_scenario = {0} AND STEP_CODE = @SCID AND id_evtModel = {1}
					SET @SCID = 60 + @SCID
				END
				", scenarioID, evtModelID);
        }
        else
        {
            // Any other step code deletes only that step's working row.
            SQL += String.Format(" DELETE FROM S_TrfS_Scenario_Evt_Model WHERE id_evtModel = {2} AND id_scenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID, evtModelID);
        }
        return db.ExecuteNonQuery(SQL);
    }

    /// <summary>
    /// Mirrors TSDeleteEvtModel for centroids, with the roles of the demand and event-model tables
    /// swapped. Status resets to 0 from any value above 0 once no demand rows and no event models
    /// remain for the step.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Delete Centroid")]
    public bool TSDeleteCentroid(int scenarioID, int stepcodeID, int zoneID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string SQL = String.Format("DELETE FROM S_TrfS_TrafficDemand_UI WHERE idScenario = {0} AND STEP_CODE = {1} AND idZone = {2}", scenarioID, stepcodeID, zoneID);
        SQL += String.Format(@"IF NOT EXISTS(SELECT idZone FROM S_TrfS_TrafficDemand_UI WHERE idScenario = {0} AND STEP_CODE = {1})
			UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 0 
			WHERE idScenario = {0} AND STEP_CODE = {1} AND StatusID > 0 
			AND NOT EXISTS(SELECT id_evtModel FROM S_TrfS_Scenario_Evt_Model_UI WHERE id_scenario = {0} 
			AND STEP_CODE = {1})", scenarioID, stepcodeID);
        // Step 1440 removes the zone's demand rows for step codes 0 to 1380 in 24 passes.
        if (1440 == stepcodeID)
        {
            SQL += string.Format(@"
				DECLARE @SCID AS smallint;
				SET @SCID = 0;	
				WHILE @SCID != 1440
				BEGIN
					DELETE FROM S_TrfS_TrafficDemand WHERE idScenario = {0} AND STEP_CODE = @SCID AND idZone = {1}
					SET @SCID = 60 + @SCID
				END
				", scenarioID, zoneID);
        }
        else
        {
            SQL += String.Format(" DELETE FROM S_TrfS_TrafficDemand WHERE idScenario = {0} AND STEP_CODE = {1} AND idZone = {2}", scenarioID, stepcodeID, zoneID);
        }
        return db.ExecuteNonQuery(SQL);
    }
    
    /// <summary>
    /// Lists every zone with its selection state for the scenario and step, plus the summed origin
    /// and destination flows taken from a day-type-specific OD table.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Get Centroids")]
    public DataTable TSGetCentroids(int scenarioID, int stepcodeID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        // The OD table name is built at run time: the scenario's day_type_id picks an S_DAY_TYPE
        // row, with 1 used when the lookup yields NULL, and its day_type is placed between
        // 'D_ASN_OD_' and '_60'. A table name cannot be bound as a parameter, so the query is run
        // with EXEC. flowOD is NULL for unselected zones, org_flow when origin is 0 and dst_flow
        // otherwise.
        string SQL = String.Format(@"DECLARE @ODMATRIX VARCHAR(300)
		SELECT @ODMATRIX= day_type FROM S_DAY_TYPE WHERE id = ISNULL((SELECT day_type_id from S_TrfS_Scenarios WHERE id = {0}), 1)

		SET @ODMATRIX = 'D_ASN_OD_'+@ODMATRIX+'_60';

		DECLARE @SQL VARCHAR(4000)

		SET @SQL ='SELECT
		Z.ID_ZONE,
		zone_name,
		CASE WHEN X.idZone IS NULL THEN 0 ELSE 1 END AS selected,
		X.origin,
		X.UM,
		X.flow_var,
		T.org_flow,
		T.dst_flow,
		CASE WHEN X.origin IS NULL THEN NULL ELSE CASE WHEN X.origin = 0 THEN T.org_flow ELSE T.dst_flow END END AS flowOD
		FROM S_ZONE Z
		LEFT JOIN S_TrfS_TrafficDemand_UI X ON X.idZone = Z.ID_ZONE 
		AND X.idScenario = {0}
		AND X.STEP_CODE = {1}
		LEFT JOIN (
		SELECT ID_ZONE_ORG AS ID_ZONE, org_flow, dst_flow
		FROM
		(SELECT ID_ZONE_ORG, sum(flow) AS org_flow
		FROM '+@ODMATRIX+'
		WHERE STEP_CODE = {1}
		GROUP BY ID_ZONE_ORG) AS org
		FULL OUTER JOIN
		(SELECT ID_ZONE_DST, sum(flow) AS dst_flow
		FROM '+@ODMATRIX+'
		WHERE STEP_CODE = {1}
		GROUP BY ID_ZONE_DST) AS dst
		ON ID_ZONE_ORG = ID_ZONE_DST
		) T ON T.ID_ZONE = Z.ID_ZONE
		ORDER BY zone_name'
		EXEC(@SQL)", scenarioID, stepcodeID);
        DataTable result = null;
        // Any exception from the query is caught and reaches the caller as a null table.
        try
        {
            result = db.ExecuteQuery(SQL);
        }
        catch
        {
            result = null;
        }
        
        return result;
    }

    /// <summary>
    /// Inserts a scenario and seeds its step-code rows, returning the new id.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Add Scenario")]
    public int TSAddScenario(string name, int dayTypeID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string param = "@NAME";
        db.AddParameter(param, name ?? string.Empty, SqlDbType.VarChar);
        // OUTPUT INSERTED.id returns the generated key, and ExecuteScalar writes it into
        // scenarioID by reference.
        string SQL = String.Format(@"INSERT INTO [S_TrfS_Scenarios] ([name],[day_type_id]) OUTPUT INSERTED.id VALUES(@NAME,{0})", dayTypeID);
        int scenarioID = -1;
        db.ExecuteScalar(SQL, ref scenarioID);
        // Seeds 25 step-code rows for the new id: 1440 plus 0 to 1380 in steps of 60. These are
        // the rows the status updates in the other methods rely on.
        SQL = String.Format(@"INSERT INTO[S_TrfS_Scenario_Step_Code_UI]([idScenario],[STEP_CODE]) SELECT {0}, 1440
			UNION ALL SELECT {0},0
			UNION ALL SELECT {0},60
			UNION ALL SELECT {0},120
			UNION ALL SELECT {0},180
			UNION ALL SELECT {0},240
			UNION ALL SELECT {0},300
			UNION ALL SELECT {0},360
			UNION ALL SELECT {0},420
			UNION ALL SELECT {0},480
			UNION ALL SELECT {0},540
			UNION ALL SELECT {0},600
			UNION ALL SELECT {0},660
			UNION ALL SELECT {0},720
			UNION ALL SELECT {0},780
			UNION ALL SELECT {0},840
			UNION ALL SELECT {0},900
			UNION ALL SELECT {0},960
			UNION ALL SELECT {0},1020
			UNION ALL SELECT {0},1080
			UNION ALL SELECT {0},1140
			UNION ALL SELECT {0},1200
			UNION ALL SELECT {0},1260
			UNION ALL SELECT {0},1320
			UNION ALL SELECT {0},1380", scenarioID);
        db.ExecuteNonQuery(SQL);
        return scenarioID;
    }

    [WebMethod(Description = "TrafficScenarios - Update Scenario")]
    public bool TSUpdateScenario(int scenarioID, string name, int dayTypeID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string param = "@NAME";
        // A null name is stored as an empty string.
        db.AddParameter(param, name ?? string.Empty, SqlDbType.VarChar);
        string SQL = String.Format(@"UPDATE [S_TrfS_Scenarios] SET name = @NAME, day_type_id = {0} WHERE id = {1}", dayTypeID, scenarioID);
        return db.ExecuteNonQuery(SQL);
    }
    
    [WebMethod(Description = "TrafficScenarios - Delete Scenario")]
    public bool TSDeleteScenario(int scenarioID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        // Only the S_TrfS_Scenarios row is deleted by this statement.
        string SQL = String.Format(@"DELETE FROM [S_TrfS_Scenarios] WHERE id = {0}", scenarioID);
        return db.ExecuteNonQuery(SQL);
    }
    
    [WebMethod(Description = "TrafficScenarios - Get Step Codes for a Scenario")]
    public DataTable TSGetStepCodes(int scenarioID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        // Returns STEP_CODE and StatusID for the scenario in no guaranteed order, because there is
        // no ORDER BY.
        string SQL = String.Format(@"SELECT STEP_CODE, StatusID FROM S_TrfS_Scenario_Step_Code_UI WHERE idScenario = {0}", scenarioID);
        return db.ExecuteQuery(SQL);
    }

    [WebMethod(Description = "TrafficScenarios - Update Step Code Status for a Scenario")]
    public bool TSUpdateStepCode(int scenarioID, int stepcodeID, int statusID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        // Writes whatever status value the caller passes, with no check on its range.
        string SQL = String.Format(@"UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = {2} WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID, statusID);
        return db.ExecuteNonQuery(SQL);
    }

    public struct Centroid
    {
        public int zoneid;
        public int scid;
        public int origin;
        public double flowvar;
        public int um;
    }

    [WebMethod(Description = "TrafficScenarios - Post Centroids")]
    public bool TSPostCentroids(int scenarioID, int stepcodeID, Centroid[] list)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string SQL = "";
        if (list.Count() > 0)
        {
            SQL = String.Format("DELETE FROM S_TrfS_TrafficDemand_UI WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            foreach (Centroid item in list)
            {
                // flowvar is formatted with the invariant culture, so 1.5 becomes "1.5". Under a
                // comma-decimal culture it would become "1,5" and read as two SQL values.
                SQL += String.Format(" INSERT INTO S_TrfS_TrafficDemand_UI (idScenario,idZone,STEP_CODE,flow_var,UM,origin) SELECT {0},{1},{2},{3},{4},{5}", scenarioID, item.zoneid, item.scid, item.flowvar.ToString(CultureInfo.InvariantCulture), item.um, item.origin);
            }
            SQL += String.Format("UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 1 WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            if (1440 == stepcodeID)
            {
                string values = "INSERT INTO S_TrfS_TrafficDemand (idScenario,idZone,STEP_CODE,flow_var,UM,origin)";
                for (int i = 0; i < list.Count(); i++)
                {
                    Centroid item = list[i];
                    // Builds one INSERT with UNION ALL branches for all centroids, each carrying
                    // @SCID as the step code, for the 0 to 1380 loop below.
                    values += String.Format(" {5} SELECT {0},{1},@SCID,{2},{3},{4}", scenarioID, item.zoneid, item.flowvar.ToString(CultureInfo.InvariantCulture), item.um, item.origin, i == 0 ? "" : "UNION ALL");
                }
                // Clears all of the scenario's working demand before the loop writes 24 copies of
                // the list.
                SQL += String.Format(@"
				DELETE FROM S_TrfS_TrafficDemand WHERE idScenario = {0}
				DECLARE @SCID AS smallint;
				SET @SCID = 0;	
				WHILE @SCID != 1440
				BEGIN
				{1}
				SET @SCID = 60 + @SCID
				END
				", scenarioID, values);
            }
            else
            {
                // For a single step, only that step's working demand rows are replaced.
                SQL += String.Format("DELETE FROM S_TrfS_TrafficDemand WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
                foreach (Centroid item in list)
                {
                    SQL += String.Format(" INSERT INTO S_TrfS_TrafficDemand (idScenario,idZone,STEP_CODE,flow_var,UM,origin) SELECT {0},{1},{2},{3},{4},{5}", scenarioID, item.zoneid, item.scid, item.flowvar.ToString(CultureInfo.InvariantCulture), item.um, item.origin);
                }
            }
        }
        else
        {
            SQL = String.Format("DELETE FROM S_TrfS_TrafficDemand_UI WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            // An empty list resets status to 0 only when it was above 0 and no event models remain
            // for the step.
            SQL += string.Format(@"UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 0 
			WHERE idScenario = {0} AND STEP_CODE = {1} AND StatusID > 0 
			AND NOT EXISTS(SELECT id_evtModel FROM S_TrfS_Scenario_Evt_Model_UI WHERE id_scenario = {0} 
			AND STEP_CODE = {1})", scenarioID, stepcodeID);
            if (1440 == stepcodeID)
            {
                SQL += String.Format(" DELETE FROM S_TrfS_TrafficDemand WHERE idScenario = {0}", scenarioID);
            }
            else
            {
                SQL += string.Format(" DELETE FROM S_TrfS_TrafficDemand WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
            }
        }

        return db.ExecuteNonQuery(SQL);
    }

    [WebMethod(Description = "TrafficScenarios - Get Points Of Control")]
    public DataTable TSGetPOCs(int scenarioID, int stepcodeID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string sqlTimePart = String.Empty;
        // The step filter is added only for codes other than 1440, so 1440 returns checkpoints
        // from every step code.
        if (stepcodeID != 1440)
        {
            sqlTimePart = String.Format(@"AND C.STEP_CODE = {0}", stepcodeID);
        }

        // Selected is matched on checkpoint id alone. The INNER JOIN on S_ARC drops checkpoints
        // whose arc has no row there.
        string SQL = String.Format(@"
		SELECT
		D.*,
		ST.AsText(A.the_geom) AS the_geom
		FROM
		(
		SELECT
		C.id,
		C.IdArc,
		CASE WHEN S.id IS NULL THEN 0 ELSE 1 END AS Selected,
		C.PValue,
		C.SimulatedMean,
		ISNULL(AN.road_name, '') AS road_name,
		C.RealMean,
		C.MeasureType
		FROM 
		S_TrfS_CheckPoints_PointControl C
		LEFT JOIN S_TOPONOM_AUX_ARC_NAMES AN ON AN.ID_ARC = C.IdArc
		LEFT JOIN S_TrfS_CheckPoints_PointControl_Selected S ON C.id = S.id
		WHERE 
		C.AreMeanDifferent = 1
		AND C.IdScenario = {0}
		{1}
		) D
		INNER JOIN S_ARC A ON A.ID_ARC = D.IdArc
		", scenarioID, sqlTimePart);
        return db.ExecuteQuery(SQL);
    }

    /// <summary>
    /// One posted point of control. pocid is text and is parsed to an integer id when written.
    /// </summary>
    public struct POC
    {
        public string pocid;
        public int arcid;
        public double pvalue;
        public double value;
        public double realValue;
        public int measureType;
    }

    [WebMethod(Description = "TrafficScenarios - Post Points Of Control")]
    public bool TSPostPOCs(int scenarioID, int stepcodeID, POC[] pocs)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string SQL = string.Empty;
        if (pocs.Count() > 0)
        {
            SQL = String.Format("DELETE FROM S_TrfS_CheckPoints_PointControl_Selected WHERE STEP_CODE = {1} AND IdScenario = {0}", scenarioID, stepcodeID);
            foreach (POC poc in pocs)
            {
                long pocNumber;
                // pocid is parsed as an invariant integer: "42" is written as 42, while null or
                // non-numeric text such as "4a" is written as the SQL literal NULL.
                string pocValue = long.TryParse(poc.pocid, NumberStyles.Integer, CultureInfo.InvariantCulture, out pocNumber) ? pocNumber.ToString(CultureInfo.InvariantCulture) : "NULL";
                SQL += String.Format(" INSERT INTO S_TrfS_CheckPoints_PointControl_Selected (id, STEP_CODE, idScenario, idArc, PValue, SimulatedMean, RealMean, MeasureType) SELECT {3}, {1}, {0}, {2}, {4}, {5}, {6}, {7}", 
                    scenarioID, stepcodeID, poc.arcid, pocValue, poc.pvalue.ToString(CultureInfo.InvariantCulture), poc.value.ToString(CultureInfo.InvariantCulture), poc.realValue.ToString(CultureInfo.InvariantCulture), poc.measureType);
            }
            SQL += String.Format(" UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 3 WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
        }
        else
        {
            // With nothing posted, the step's selection is cleared and status becomes 2.
            SQL += String.Format(@"DELETE FROM S_TrfS_CheckPoints_PointControl_Selected WHERE STEP_CODE = {1} AND IdScenario = {0}
			UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 2 WHERE idScenario = {0} AND STEP_CODE = {1}", scenarioID, stepcodeID);
        }

        return db.ExecuteNonQuery(SQL);
    }
    
    [WebMethod(Description = "TrafficScenarios - Delete Point Of Control")]
    public bool TSDeletePOC(int scenarioID, int stepcodeID, int pocID)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        // The delete matches on id only. Status then becomes 3 if any selected point remains for
        // the scenario and step, otherwise 2.
        string SQL = String.Format(@"
		DELETE FROM S_TrfS_CheckPoints_PointControl_Selected WHERE id = {2}
		IF EXISTS(SELECT (0) FROM S_TrfS_CheckPoints_PointControl_Selected WHERE STEP_CODE = {1} AND IdScenario = {0})
		UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 3 WHERE idScenario = {0} AND STEP_CODE = {1}
		ELSE
		UPDATE S_TrfS_Scenario_Step_Code_UI SET StatusID = 2 WHERE idScenario = {0} AND STEP_CODE = {1}
		", scenarioID, stepcodeID, pocID);
        return db.ExecuteNonQuery(SQL);
    }

    [WebMethod(Description = "TrafficScenarios - Get MAP Centroid's groups")]
    public DataTable TSGetMapCentroidMappings()
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        // children joins a group's zone ids with commas through FOR XML PATH(''), and STUFF strips
        // the leading comma: ",4,7" becomes "4,7".
        string SQL = @"
			SELECT 
				ZG.ID_GROUP AS id, 
				ZG.group_name AS description, 
				ZG.coord_X AS X, 
				ZG.coord_Y AS Y, 
				ZG.minResolution, 
				ZG.maxResolution, 
				STUFF((SELECT ',' + CAST(ID_ZONE AS VARCHAR(MAX))
							FROM S_ZONE_GROUP_MAPPINGS 
							WHERE ID_GROUP = ZG.ID_GROUP
							FOR XML PATH('')), 
						1, 1, '') AS children 
			FROM S_ZONE_GROUPS ZG
		";
        return db.ExecuteQuery(SQL);
    }

    [WebMethod(Description = "TrafficScenarios - Get MAP Centroid's groups")]
    public bool TSGetMapCentroidHasGroups()
    {
        bool result = false;
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        string SQL = @"
			SELECT COUNT(ID_GROUP) AS GroupsNumber
			FROM S_ZONE_GROUPS ZG
		";
        DataTable resTable = db.ExecuteQuery(SQL);
        // Returns false when the table is null, has no rows or the count is DBNull; otherwise true
        // only for a count above zero.
        if (resTable != null && resTable.Rows.Count > 0 && resTable.Rows[0]["GroupsNumber"] != DBNull.Value)
        {
            result = Convert.ToInt32(resTable.Rows[0]["GroupsNumber"]) > 0;
        }
        return result;
    }
}

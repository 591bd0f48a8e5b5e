/*
 * Exposes ASMX web methods that read and change event models, event situations, event types and
 * subtypes, and event instances in a SQL database. Every method builds a fresh DbManager from the
 * one shared connection string, adds named parameters, and runs a stored procedure, except the two
 * event-code lookups, which run inline parameterised SQL. Reads hand the DataTable from
 * ExecuteQuery straight back to the caller. Inserts report success by reading a new id from the
 * first returned row. Updates and deletes return either ExecuteNonQuery's bool or the procedure's
 * return code, captured through a ReturnValue parameter. Nothing but the connection string is
 * shared between calls.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;
using System.Data;

namespace WebServicesApp
{
    using ProjNet.CoordinateSystems;

    /// <summary>
    /// Summary description for WS_Events
    /// </summary>
    [WebService(Namespace = "http://omnia.elvovia.it/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class WS_Events : System.Web.Services.WebService
    {
        /// <summary>
        /// Read once, when the type is first used, and shared by every request. If the "GartatroDb"
        /// entry is missing, the indexer returns null and reading ConnectionString throws inside
        /// the type initializer, so no web method on this class can run.
        /// </summary>
        static string m_strConnString = System.Configuration.ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;

        /// <summary>
        /// Keeps no instance state; each web method builds what it needs on its own.
        /// </summary>
        public WS_Events()
        {
        }

        /// <summary>
        /// The language code is upper-cased before binding, so "it" and "IT" select the same rows.
        /// A null language throws NullReferenceException before any database call.
        /// </summary>
        [WebMethod(Description="Get the Event Models list and returns a datatable")]
        public DataTable EventModelsList(string language)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            // Bound as VarChar of size 3, the same shape used by every @LANG parameter in this
            // class.
            dbMan.AddParameter("@LANG", language.ToUpperInvariant(), System.Data.SqlDbType.VarChar, 3);

            return dbMan.ExecuteQuery("SP_EventModelsList");
        }

        /// <summary>
        /// Passes the model id through unchanged and returns whatever rows SP_EventModelData
        /// yields.
        /// </summary>
        [WebMethod(Description = "Get the Event Model's data")]
        public DataTable EventModelData(int idModel)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idModel", idModel);

            return dbMan.ExecuteQuery("SP_EventModelData");
        }

        [WebMethod(Description = "Get the Type list and returns a datatable")]
        public DataTable GetTypeList(string language)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@LANG", language.ToUpperInvariant(), System.Data.SqlDbType.VarChar, 3);

            return dbMan.ExecuteQuery("SP_EventTypeList");
        }

        /// <summary>
        /// Both the type id and the upper-cased language are bound, so the subtype list is narrowed
        /// by type and localised in one call.
        /// </summary>
        [WebMethod(Description = "Get the SubType list and returns a datatable")]
        public DataTable GetSubTypeList(int TypeID, string language)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@TypeID", TypeID);
            dbMan.AddParameter("@LANG", language.ToUpperInvariant(), System.Data.SqlDbType.VarChar, 3);

            return dbMan.ExecuteQuery("SP_EventSubTypeList");
        }

        /// <summary>
        /// Every argument is bound one-to-one to a procedure parameter of the same name. UserID is
        /// the only extra value compared with UpdateEventModel, which takes idModel instead.
        /// </summary>
        [WebMethod(Description = "Insert a new event model")]
        public bool InsertEventModel(string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, int UserID, string streetName)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@Name", Name);
            dbMan.AddParameter("@Description", Description);
            dbMan.AddParameter("@Type", Type);
            dbMan.AddParameter("@SubType", SubType);
            dbMan.AddParameter("@LocationType", LocationType);
            dbMan.AddParameter("@Severity", Severity);
            dbMan.AddParameter("@Notes", Notes);
            dbMan.AddParameter("@Details", Details);
            dbMan.AddParameter("@X", X);
            dbMan.AddParameter("@Y", Y);
            dbMan.AddParameter("@ArcID", ArcID);
            dbMan.AddParameter("@BothDirections", BothDirections);
            dbMan.AddParameter("@UserID", UserID);
            dbMan.AddParameter("@StreetName", streetName);

            // ExecuteQuery is used rather than ExecuteNonQuery because the procedure is expected
            // to return the new row's id.
            DataTable dt = dbMan.ExecuteQuery("SP_EventInsert");

            int idModel = 0;

            // A null table or an empty result leaves idModel at 0, so the method reports false.
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    // Example: a first row whose idModel is "42" yields true. A DBNull value turns
                    // into "", int.Parse throws, the catch swallows it and the method returns
                    // false. A missing column throws from the indexer and ends the same way.
                    idModel = int.Parse(dt.Rows[0]["idModel"].ToString());
                }
                catch 
                { }
            }

            // Success means a positive id came back, not merely that the procedure ran.
            return idModel > 0;
        }

        [WebMethod(Description = "Delete an existing event model")]
        public bool DeleteEventModel(int idModel)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idModel", idModel);

            // The bool from ExecuteNonQuery is returned as is; this method adds no check of its
            // own.
            return dbMan.ExecuteNonQuery("SP_EventDelete");
        }

        /// <summary>
        /// Same parameter set as InsertEventModel, with the model id added to pick the row and
        /// without UserID.
        /// </summary>
        [WebMethod(Description = "Update an existing event model")]
        public bool UpdateEventModel(int idModel, string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, string streetName)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idModel", idModel);
            dbMan.AddParameter("@Name", Name);
            dbMan.AddParameter("@Description", Description);
            dbMan.AddParameter("@Type", Type);
            dbMan.AddParameter("@SubType", SubType);
            dbMan.AddParameter("@LocationType", LocationType);
            dbMan.AddParameter("@Severity", Severity);
            dbMan.AddParameter("@Notes", Notes);
            dbMan.AddParameter("@Details", Details);
            dbMan.AddParameter("@X", X);
            dbMan.AddParameter("@Y", Y);
            dbMan.AddParameter("@ArcID", ArcID);
            dbMan.AddParameter("@BothDirections", BothDirections);
            dbMan.AddParameter("@StreetName", streetName);

            return dbMan.ExecuteNonQuery("SP_EventUpdate");
        }

        /// <summary>
        /// Takes no filter and no language, so the list is not localised here.
        /// </summary>
        [WebMethod(Description = "Get the Event Situations list and returns a datatable")]
        public DataTable EventSituationsList()
        {
            DbManager dbMan = new DbManager(m_strConnString);

            return dbMan.ExecuteQuery("SP_EventSituationsList");
        }

        /// <summary>
        /// Returns the models linked to one situation, with names localised by the upper-cased
        /// language code.
        /// </summary>
        [WebMethod(Description = "Get the Event Situations list and returns a datatable")]
        public DataTable EventSituationsModelsList(int idSituation, string language)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idSituation", idSituation);
            dbMan.AddParameter("@LANG", language.ToUpperInvariant(), System.Data.SqlDbType.VarChar, 3);

            return dbMan.ExecuteQuery("SP_EventSituationsModelsList");
        }

        [WebMethod(Description = "Get the Event Situations data")]
        public DataTable EventSituationsData(int idSituation)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idSituation", idSituation);

            return dbMan.ExecuteQuery("SP_EventSituationsData");
        }


        /// <summary>
        /// Times and dates for a situation are fetched by separate procedures, so a caller needing
        /// both makes two calls.
        /// </summary>
        [WebMethod(Description = "Get the Event Situations time data")]
        public DataTable EventSituationsTimeData(int idSituation)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idSituation", idSituation);

            return dbMan.ExecuteQuery("SP_EventSituationsTimeData");
        }

        [WebMethod(Description = "Get the Event Situations date data")]
        public DataTable EventSituationsDateData(int idSituation)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idSituation", idSituation);

            return dbMan.ExecuteQuery("SP_EventSituationsDateData");
        }


        /// <summary>
        /// Returns the ExecuteNonQuery result unchanged.
        /// </summary>
        [WebMethod(Description = "Delete an existing event situations")]
        public bool DeleteEventSituations(int idSituation)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idSituation", idSituation);

            return dbMan.ExecuteNonQuery("SP_SituationsDelete");
        }


        /// <summary>
        /// Dates, Times and Models arrive as plain strings and are passed through unchanged; this
        /// method does not parse or validate their contents. WeekDayMask is bound as a single int.
        /// </summary>
        [WebMethod(Description = "Update an existing event situations")]
        public bool UpdateEventSituations(int idSituation, string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@idSituation", idSituation);
            dbMan.AddParameter("@Name", Name);
            dbMan.AddParameter("@Description", Description);
            dbMan.AddParameter("@Enabled", Enabled);
            dbMan.AddParameter("@ForceActive", ForceActive);
            dbMan.AddParameter("@Dates", Dates);
            dbMan.AddParameter("@WeekDayMask", WeekDayMask);
            dbMan.AddParameter("@Times", Times);
            dbMan.AddParameter("@Models", Models);
            
            return dbMan.ExecuteNonQuery("SP_SituationsUpdate");
        }


        /// <summary>
        /// Follows the same pattern as InsertEventModel. The new id is read from the idSituation
        /// column into the variable named idModel.
        /// </summary>
        [WebMethod(Description = "Insert a new event situations")]
        public bool InsertEventSituations(string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models, int UserID)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.AddParameter("@Name", Name);
            dbMan.AddParameter("@Description", Description);
            dbMan.AddParameter("@Enabled", Enabled);
            dbMan.AddParameter("@ForceActive", ForceActive);
            dbMan.AddParameter("@Dates", Dates);
            dbMan.AddParameter("@WeekDayMask", WeekDayMask);
            dbMan.AddParameter("@Times", Times);
            dbMan.AddParameter("@Models", Models);
            dbMan.AddParameter("@UserID", UserID);

            DataTable dt = dbMan.ExecuteQuery("SP_SituationsInsert");

            int idModel = 0;

            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    // Any parse or column failure is swallowed, leaving 0 and a false result.
                    idModel = int.Parse(dt.Rows[0]["idSituation"].ToString());
                }
                catch
                { }
            }

            return idModel > 0;
        }


        /// <summary>
        /// Returns the status text of the most recent instance for an event code, or an empty
        /// string when there is no instance or its status is NULL.
        /// </summary>
        [WebMethod(Description = "Get Event Status")]
        public string GetEventStatus(string eventCode)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            // Text makes the string given to ExecuteQuery run as SQL, with @EventCode bound as a
            // parameter rather than spliced into the statement.
            dbMan.CommandType = CommandType.Text;
            dbMan.AddParameter("@EventCode", eventCode, System.Data.SqlDbType.VarChar, 90);
            // Ordering by updateTime descending with top(1) picks the latest instance. Example:
            // instances updated at 10:00 with status A and at 11:00 with status B return B.
            string strSQL = "select top(1) i.[status] from D_EVT_EVENTINSTANCE i where i.eventCode = @EventCode order by i.updateTime desc";

            DataTable dt = dbMan.ExecuteQuery(strSQL);
            string strStatus = string.Empty;

            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                try
                {
                    // The DBNull check keeps a NULL status as the empty default instead of turning
                    // it into text.
                    if (dr["status"] != System.DBNull.Value)
                    {
                        strStatus = dr["status"].ToString();
                    }
                }
                catch
                { }
            }

            return strStatus;
        }


        /// <summary>
        /// Returns at most one row describing an event by code, with type and subtype names
        /// translated into the requested language. A null lang throws before the query runs.
        /// </summary>
        [WebMethod(Description = "Get Event info")]
        public DataTable GetEventInfo(string eventCode, string lang)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.CommandType = CommandType.Text;

            dbMan.AddParameter("@EventCode", eventCode, System.Data.SqlDbType.VarChar, 90);
            dbMan.AddParameter("@Lang", lang.ToUpperInvariant(), System.Data.SqlDbType.VarChar, 3);

            // Left joins keep the event row even when the instance, type mapping, translations or
            // severity class are absent; the ISNULL defaults then supply '' or -1. The icon path
            // is built by concatenation, so a NULL iconName makes the whole expression NULL and it
            // falls back to ''. A translation row matches when its languageCode equals @Lang or is
            // NULL.
            string strSQL = @"
            select top(1)
	            e.eventCode as EventCode, 
	            e.eventInstanceId as EventInstanceId,
	            ISNULL(i.eventTitle, '') AS EventTitle,	
	            ISNULL(i.[status], '') AS EventStatus,	
	            i.archived,
	            i.valid as Valid,
	            i.visible as Visible,
	            CONVERT(int, ISNULL(i.severity, -1)) AS Severity,
	            i.eventTypeId as EventTypeId, 
	            i.eventSubtypeId as EventSubtypeId,
	            ISNULL(TRT.translation, '') AS EventType,
	            ISNULL(TRS.translation, '') AS EventSubType,
	            i.notes as EventNotes,
	            i.validFrom as ValidFrom,
	            i.validTo as ValidTo,
	            i.updateTime as UpdateTime,

	            ISNULL('/UI/images/types/gartatro/events/small_' + TM.iconName + '.gif', '') AS EventIconPath,
	            [dbo].fnGetEventLocationDescription(i.eventInstanceId, i.locationType) as EventLocation,
			ISNULL(cs.description, '''') as ClassSeverityDescription,
			ISNULL(cs.color, '''') as ClassSeverityColor

	            from D_EVT_EVENT e
		            left join D_EVT_EVENTINSTANCE i on i.eventInstanceId = e.eventInstanceId
		            left join S_EVTDD_TYPEMAPPING TM on (i.eventTypeId = TM.eventTypeId and i.eventSubtypeId = TM.eventSubtypeId)
		            left join S_EVTDD_TYPES T ON i.eventTypeId = T.eventTypeId
		            left join S_EVTDD_SUBTYPES S ON i.eventSubtypeId = S.eventSubtypeId
		            left join S_EVTDD_TRANSLATIONS TRT ON T.nameId = TRT.nameId and (TRT.languageCode = @Lang OR TRT.languageCode IS NULL)
		            left join S_EVTDD_TRANSLATIONS TRS on S.nameId = TRS.nameId and (TRS.languageCode = @Lang OR TRS.languageCode IS NULL) 
			         left join S_EVTDD_CLASS_SEVERITY cs on cs.eventSeverityId = i.severity

              where e.eventCode = @EventCode 
        ";

            DataTable dt = dbMan.ExecuteQuery(strSQL);

            return dt;
        }


        [WebMethod(Description="GetMacroTypes")]
        public DataTable GetMacroTypes()
        {
            DbManager dbMan = new DbManager(m_strConnString);

            // Sets StoredProcedure explicitly so the schema-qualified name below runs as a
            // procedure.
            dbMan.CommandType = CommandType.StoredProcedure;
                        
            return dbMan.ExecuteQuery("dbo.SP_GetMacroTypes");
        }

        /// <summary>
        /// Adds a macro type and subtype in one procedure call; the result is the ExecuteNonQuery
        /// bool.
        /// </summary>
        [WebMethod(Description = "AddEventTypeSubType")]
        public bool AddEventTypeSubType(int? checkMacroTypeId, string macroType, string eventSubType, int? enabled, string lang)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.CommandType = CommandType.StoredProcedure;

            // A null checkMacroTypeId is sent as DBNull.Value explicitly. The other nullable
            // arguments are passed as they come.
            if (!checkMacroTypeId.HasValue)
            {
                dbMan.AddParameter("@checkMacroTypeId", DBNull.Value);
            }
            else
            {
                dbMan.AddParameter("@checkMacroTypeId", checkMacroTypeId);
            }
            
            dbMan.AddParameter("@eventmacroType", macroType);
            dbMan.AddParameter("@eventSubType", eventSubType);
            dbMan.AddParameter("@enabled", enabled);
            dbMan.AddParameter("@lang", lang);
            
            return dbMan.ExecuteNonQuery("SP_MacroTypeSubTypeInsert");
        }
        
        /// <summary>
        /// Returns true when the procedure's RETURN value is non-zero. The bool from
        /// ExecuteNonQuery is ignored.
        /// </summary>
        [WebMethod(Description = "UpdateEventTypeSubType")]
        public bool UpdateEventTypeSubType(int? macroTypeId, string macroType, string eventSubType, int? eventSubTypeId, int? enabled)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.CommandType = CommandType.StoredProcedure;
            dbMan.AddParameter("@macroTypeId", macroTypeId);
            dbMan.AddParameter("@eventmacroType", macroType);
            dbMan.AddParameter("@eventSubType", eventSubType);
            dbMan.AddParameter("@subTypeId", eventSubTypeId);
            dbMan.AddParameter("@enabled", enabled);

            // The ReturnValue parameter must be added before execution and read only after it; its
            // Value is filled by the procedure's RETURN statement.
            System.Data.SqlClient.SqlParameter result = new System.Data.SqlClient.SqlParameter();
            result.Direction = ParameterDirection.ReturnValue;
            dbMan.AddParameter(result, result.Direction);
    
            dbMan.ExecuteNonQuery("SP_MacroTypeSubTypeUpdate");

            // The cast assumes an int was returned. Example: RETURN 1 gives true, RETURN 0 gives
            // false.
            return (int)result.Value != 0;
        }

        /// <summary>
        /// Unlike the update and disable methods, this one gives the caller the raw return code
        /// rather than a bool, so codes other than zero and one stay distinguishable.
        /// </summary>
        [WebMethod(Description = "DeleteEventTypeSubType")]
        public int DeleteEventTypeSubType(int? macroTypeId, int? eventtypeId, int? subTypeId)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.CommandType = CommandType.StoredProcedure;
            dbMan.AddParameter("@macroTypeId", macroTypeId);
            dbMan.AddParameter("@eventtypeId", eventtypeId);
            dbMan.AddParameter("@subTypeId", subTypeId);

            System.Data.SqlClient.SqlParameter result = new System.Data.SqlClient.SqlParameter();
            result.Direction = ParameterDirection.ReturnValue;
            dbMan.AddParameter(result, result.Direction);
    
            dbMan.ExecuteNonQuery("SP_MacroTypeSubTypeDelete");

            // Passed back without interpretation; what each code means is left to the procedure
            // and the caller.
            return (int)result.Value;
        }

        /// <summary>
        /// Uses the same return-value pattern as UpdateEventTypeSubType, adding typeId to the
        /// parameters sent.
        /// </summary>
        [WebMethod(Description = "PerformLastDisabled")]
        public bool PerformLastDisabled(int? macroTypeId, string macroType, int? subTypeId, int? enabled, int? typeId)
        {
            DbManager dbMan = new DbManager(m_strConnString);

            dbMan.CommandType = CommandType.StoredProcedure;
            dbMan.AddParameter("@macroTypeId", macroTypeId);
            dbMan.AddParameter("@eventmacroType", macroType);
            dbMan.AddParameter("@subTypeId", subTypeId);
            dbMan.AddParameter("@enabled", enabled);
            dbMan.AddParameter("@typeId", typeId);

            System.Data.SqlClient.SqlParameter result = new System.Data.SqlClient.SqlParameter();
            result.Direction = ParameterDirection.ReturnValue;
            dbMan.AddParameter(result, result.Direction);
    
            dbMan.ExecuteNonQuery("SP_MacroTypeSubTypePerformLastDisabled");

            // Non-zero from the procedure maps to true, zero to false.
            return (int)result.Value != 0;
        }
    }


}

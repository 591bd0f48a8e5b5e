/*
 * Web service methods that read and write dynamic content, library categories, users, event
 * reports and traffic scenarios, each building its own DbManager and sending hand-built T-SQL
 * text. Event report queries start with a batch that loads user display names into a table
 * variable, so creator and assignee names can be joined by id. Caller-supplied filter and sort
 * fragments go through CheckSqlFragment before they are appended. Date bounds and language codes
 * are passed as parameters. Paged reports add ORDER BY before OFFSET/FETCH, because SQL Server
 * needs an ORDER BY for OFFSET.
 */
using System;
using System.Web.Services;
using AccessLibrary;
using System.Data;
using OmniaBaseLibrary;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;


[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public partial class WS_Gartatro : System.Web.Services.WebService
{

    /// <summary>
    /// Rewrites m_strConnString so it points at the same catalog name with "_HIS" appended, keeping
    /// every other part. Example: "Data Source=s;Initial Catalog=Traffic" becomes "Data
    /// Source=s;Initial Catalog=Traffic_HIS;". An empty connection string gives an empty result.
    /// </summary>
    private static string GetGartatroHIS()
    {
        string strHisConnString = string.Empty;
        string[] parameters = m_strConnString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        if (parameters.Length > 0)
        {

            // Each part comes back with a trailing ';', so the result always ends with a
            // separator.
            foreach (var param in parameters)
            {
                // Lowercasing first lets "atalog=" match both "Catalog=" and "catalog=", so the
                // first letter's case does not matter.
                if (param.ToLowerInvariant().IndexOf("atalog=") >= 0)
                {
                    // Seven is the length of "atalog=", so the substring starts right after the
                    // '='.
                    var catalog = param.Substring(param.ToLowerInvariant().IndexOf("atalog=") + 7) + "_HIS";
                    // The key is always written back as "Initial Catalog", even if the source part
                    // used a different prefix.
                    strHisConnString += string.Format("Initial Catalog={0};", catalog);
                }
                else
                {
                    strHisConnString += param + ";";
                }
            }
        }

        return strHisConnString;
    }
    
    /// <summary>
    /// Instance field, not static, so its contents are not shared between service instances.
    /// </summary>
    Dictionary<int, System.Threading.Tasks.Task> taskScenarioList = new Dictionary<int, System.Threading.Tasks.Task>();
    public WS_Gartatro()
    {
    }



#region Dynamic Content

    [WebMethod(Description = "Get root dynamic content categories")]
    public DataTable GetAllDynamicContentCategories()
    {
        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;

        // Root categories are those with no parent; categoryType 'D' limits the list to dynamic
        // content categories.
        string sql = "SELECT libraryCategoryId,Description,[parentLibraryCategoryId], GUID " +
         "FROM S_VMS_LIBRARY_CATEGORIES WHERE [parentLibraryCategoryId] IS null AND categoryType = 'D'";

        return dbAccess.ExecuteQuery(sql);

    }
    
    
    [WebMethod(Description = "Get root dynamic content")]
    public DataTable GetDynamicContent(int libraryCategoryId)
    {
        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;

        // The id is an int, so only digits (and a possible minus sign) reach the SQL text.
        string sql = string.Format(
            "SELECT [DynamicContentId],[Description],[GUID], [LibraryCategoryId],[DynamicContent],[DynamicContentUI],[DynamicConditionalContent],[DynamicConditionalContentUI],[LeftConditional],[RightConditional],[Comparison] " +
            "FROM S_VMS_DYNAMIC_CONTENT WHERE [LibraryCategoryId] = {0}",
            libraryCategoryId);

        return dbAccess.ExecuteQuery(sql);

    }
    
    [WebMethod(Description = "Get dynamic content devices")]
    public DataTable GetDynamicContentDevices()
    {
        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;

        string sql = "SELECT [deviceId],[description],[code],[disabled] " +
                    "FROM S_VMS_DYNAMIC_CONTENT_DEVICES";

        return dbAccess.ExecuteQuery(sql);

    }
    
        [WebMethod(Description = "Delete dynamic content")]
        public bool DeleteDynamicContent(int dynamicContentId)
        {
            DbManager dbAccess = new DbManager(m_strConnString);
            dbAccess.CommandType = CommandType.Text;

            // Rows in D_VMS_DYNAMIC_CONTENT for this id are removed before the
            // S_VMS_DYNAMIC_CONTENT row itself.
            string sql = string.Format("DELETE FROM D_VMS_DYNAMIC_CONTENT WHERE dynamicContentId = {0}", dynamicContentId);

            dbAccess.ExecuteNonQuery(sql);

            sql = string.Format("Delete S_VMS_DYNAMIC_CONTENT WHERE [dynamicContentId] = {0}", dynamicContentId);

            // Only the second delete's result is returned; the first delete's result is not
            // checked.
            return dbAccess.ExecuteNonQuery(sql);

        }
    
    
    [WebMethod(Description = "Insert or update dynamic content")]
    public bool InsertIntoVMSDynamicContent(string description, int libraryCategoryId, string content, int? dynamicContentId, Guid? GUID, 
        string contetentUI, string contextConditionalArea, string leftValue, string comparison, string rightValue, string contentConditionalTextAreaUI)
    {
        DbManager dbAccess = new DbManager(m_strConnString);

        Guid newGuid = Guid.NewGuid();

        dbAccess.CommandType = CommandType.Text;

        string sql = string.Empty;

        // Doubling single quotes keeps each value inside its N'...' literal. Any null string
        // argument throws here, before anything is sent to the database.
        description = description.Replace("'", "''");
        content = content.Replace("'", "''");
        contetentUI = contetentUI.Replace("'", "''");
        contextConditionalArea = contextConditionalArea.Replace("'", "''");
        leftValue = leftValue.Replace("'", "''");
        comparison = comparison.Replace("'", "''");
        rightValue = rightValue.Replace("'", "''");
        contentConditionalTextAreaUI = contentConditionalTextAreaUI.Replace("'", "''");

        // A null id means a new record with a freshly generated GUID; otherwise the existing row
        // is updated and the caller's GUID is written back.
        if (dynamicContentId == null)
        {
            sql = "INSERT INTO S_VMS_DYNAMIC_CONTENT ([Description], [GUID], [LibraryCategoryId], [DynamicContent], [DynamicContentUI], " +
                "[LeftConditional], [Comparison], [RightConditional], [DynamicConditionalContent], [DynamicConditionalContentUI]) " +
                            "VALUES (N'" + description + "', '" + newGuid + "', " + libraryCategoryId + ", N'" + content
                            + "', N'" + contetentUI
                            + "', N'" + leftValue
                            + "', N'" + comparison
                            + "', N'" + rightValue
                            + "', N'" + contextConditionalArea
                            + "', N'" + contentConditionalTextAreaUI
                            + "')";

           }
        else
           {
            // LibraryCategoryId is not in the SET list, so an update never moves content to
            // another category.
            sql = "UPDATE S_VMS_DYNAMIC_CONTENT SET Description = N'" + description + "', [GUID] = '" + GUID
                                    + "', [DynamicContent] = N'" + content
                                    + "', [DynamicContentUI] = N'" + contetentUI
                                    + "', [LeftConditional] = N'" + leftValue
                                    + "', [Comparison] = N'" + comparison
                            + "', [RightConditional] = N'" + rightValue
                            + "', [DynamicConditionalContent] = N'" + contextConditionalArea
                            + "', [DynamicConditionalContentUI] = N'" + contentConditionalTextAreaUI
                            + "' WHERE [DynamicContentId] = " + dynamicContentId;
           }
        return dbAccess.ExecuteNonQuery(sql);

         }

        [WebMethod(Description = "Get childs dynamic content categories")]
        public DataTable GetDynamicContentCategoriesChilds(int ParentCategoryId)
            {
                DbManager dbAccess = new DbManager(m_strConnString);
                dbAccess.CommandType = CommandType.Text;

                // Returns only direct children of the given parent, with the same type filter as
                // the root query.
                string sql = "SELECT libraryCategoryId,Description,[parentLibraryCategoryId], GUID " +

                         string.Format("  FROM S_VMS_LIBRARY_CATEGORIES WHERE [parentLibraryCategoryId] = {0} AND categoryType = 'D'", ParentCategoryId);

                return dbAccess.ExecuteQuery(sql);

            }
            
            
            [WebMethod(Description = "Insert new tree's node")]
            public bool InsertNewContentCategory(string description, int parentLibraryCategoryId)
            {
                DbManager dbAccess = new DbManager(m_strConnString);
                dbAccess.CommandType = CommandType.Text;

                // The new id is computed here as MAX(libraryCategoryId) + 1 rather than produced
                // by the database.
                string sql = "SELECT MAX(libraryCategoryId) FROM S_VMS_LIBRARY_CATEGORIES";

                 DataTable dtResul = dbAccess.ExecuteQuery(sql);

                int lastId = 1;

                // An empty table returns one row holding NULL, so the DBNull check keeps lastId at
                // 1. Example: a maximum of 41 gives 42.
                if(dtResul.Rows.Count > 0 && dtResul.Rows[0][0] != DBNull.Value)
                {
                    lastId = Convert.ToInt32(dtResul.Rows[0][0]) + 1;
                }

                // The category type is not set here.
                sql = "INSERT INTO S_VMS_LIBRARY_CATEGORIES (libraryCategoryId,Description,[parentLibraryCategoryId], GUID) " +
                         string.Format(" VALUES({0},N'{1}', {2}, '{3}')",
                         lastId,
                         description.Replace("'", "''"),
                         parentLibraryCategoryId, Guid.NewGuid());

                return dbAccess.ExecuteNonQuery(sql);

            }
            
            
#endregion Dynamic Content





    /// <summary>
    /// Ritorna una lista di utenti di Omnia.
    /// </summary>
    [WebMethod(Description = "Get all Omnia Users")]
    public DataTable GetOmniaUsers(int? userId)
    {
        // Unlike the other methods, this uses the parameterless DbManager constructor, so it does
        // not use m_strConnString.
        DbManager dbAccess = new DbManager();
        dbAccess.CommandType = CommandType.Text;

        string selectCommand = string.Empty;
        // With a userId the query returns at most that user; with null it returns all users.
        if (userId.HasValue)
        {
            selectCommand = @"
			SELECT 
				UserID, 
				UserName, 
				FirstName, 
				LastName 
			FROM Users WHERE UserID=" + userId + @"
		";
        }
        else
        {
            selectCommand = @"
			SELECT 
				UserID, 
				UserName, 
				FirstName, 
				LastName 
			FROM Users
		";
        }

        return dbAccess.ExecuteQuery(selectCommand);
    }

    /// <summary>
    /// Ritorna una lista di utenti di Omnia con il permesso di assegnare eventi.
    /// </summary>
    [WebMethod(Description = "Get all assegnee Omnia Users for events")]
    public DataTable GetAssegneeOmniaUsers(int? userId, int? assigneeUserId)
    {
        // Only users whose role grants this function code are returned.
        string fCode = "MAPVIEW_ACCESS";
        DbManager dbAccess = new DbManager();
        dbAccess.CommandType = CommandType.Text;

        string selectCommand = string.Empty;
        if (userId.HasValue)
        {
            // The role chain runs user, role, rights, function level, then function, filtered to
            // enabled users whose status row is missing or equals 1.
            selectCommand = @"
			    select u.* from Users u
					LEFT JOIN WM_SelectUserStatus() LUS ON LUS.UserID = U.UserID
	                join UserRole ur on ur.UserID = u.UserID
	                join Roles r on r.RoleID = ur.RoleID
	                join UR_RoleRights urr on urr.RoleID = r.RoleID
	                join UR_FunctionLevels fl on fl.FunctionLevelID = urr.FunctionLevelID
	                join UR_Functions f on f.FunctionLevelID = fl.FunctionLevelID " +
	                $"where f.FunctionCode = '{fCode}' and u.[Enabled] = 1 and u.UserID = {userId} AND (LUS.UserStatusID IS NULL OR LUS.UserStatusID = 1)";
            // Adding the current assignee through UNION keeps that user in the list alongside
            // userId. If both ids are the same, UNION removes the duplicate row.
            if (assigneeUserId.HasValue)
            {
                selectCommand = selectCommand +
                        @"UNION
                        select u.* from Users u
							LEFT JOIN WM_SelectUserStatus() LUS ON LUS.UserID = U.UserID
	                        join UserRole ur on ur.UserID = u.UserID
	                        join Roles r on r.RoleID = ur.RoleID
	                        join UR_RoleRights urr on urr.RoleID = r.RoleID
	                        join UR_FunctionLevels fl on fl.FunctionLevelID = urr.FunctionLevelID
	                        join UR_Functions f on f.FunctionLevelID = fl.FunctionLevelID " +
	                        $"where f.FunctionCode = '{fCode}' and u.[Enabled] = 1 and u.UserID = {assigneeUserId} AND (LUS.UserStatusID IS NULL OR LUS.UserStatusID = 1)";
            }
            return dbAccess.ExecuteQuery(selectCommand);
        }
        else
        {
            // Without userId, assigneeUserId is ignored and every eligible user is returned.
            selectCommand = @"
			    select u.* from Users u
					LEFT JOIN WM_SelectUserStatus() LUS ON LUS.UserID = U.UserID
	                join UserRole ur on ur.UserID = u.UserID
	                join Roles r on r.RoleID = ur.RoleID
	                join UR_RoleRights urr on urr.RoleID = r.RoleID
	                join UR_FunctionLevels fl on fl.FunctionLevelID = urr.FunctionLevelID
	                join UR_Functions f on f.FunctionLevelID = fl.FunctionLevelID where f.FunctionCode = '" + fCode + "' and u.[Enabled] = 1 AND (LUS.UserStatusID IS NULL OR LUS.UserStatusID = 1)";
            return dbAccess.ExecuteQuery(selectCommand);
        }
    }

    /// <summary>
    /// Ritorna la tabella su cui eseguire le query contenente la lista di utenti di Omnia.
    /// </summary>
    private string GetOmniaUsersTable(string tableName)
    {
        // Builds a T-SQL batch that declares a table variable named after tableName. The READ
        // UNCOMMITTED setting applies to the rest of the batch, including the report query that
        // callers append.
        string sql = @"
            SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED

			DECLARE @" + tableName + @" TABLE
			(
				UserId INT, 
				RealName NVARCHAR(MAX)
			)
		";

        DataTable oUsers = GetOmniaUsers(null);
        // If no user table comes back, only the empty declaration is returned, so the later left
        // joins find no names and the name columns become ''.
        if (oUsers == null)
        {
            return sql;
        }

        StringBuilder sbUsers = new StringBuilder();
        foreach (DataRow oRow in oUsers.Rows)
        {
            string sUserId = oRow["UserID"].ToString();
            string sFirstName = oRow["FirstName"] != DBNull.Value ? oRow["FirstName"].ToString() : string.Empty;
            string sLastName = oRow["LastName"] != DBNull.Value ? oRow["LastName"].ToString() : string.Empty;
            // The space is added only when both parts are present. Example: "Ann" and "Lee" give
            // "Ann Lee"; "Ann" and "" give "Ann".
            string sRealeName = sFirstName + (sFirstName != string.Empty && sLastName != string.Empty ? " " : string.Empty) + sLastName;
            // One INSERT is written per user. The user id is taken as a raw number, and quotes in
            // the name are doubled.
            sbUsers.Append(" INSERT INTO @" + tableName + " (UserId, RealName) VALUES (" + sUserId + ", '" + sRealeName.Replace("'", "''") + "') ");
        }
        sql = sql + sbUsers.ToString();

        return sql;
    }


    private static void CheckSqlFragment(string fragment)
    {
        if (string.IsNullOrEmpty(fragment))
        {
            return;
        }
        // Example: "EVI.status = 'A'" becomes "EVI.status =  0 " and passes. "notes = 'select'"
        // also passes, because the keyword was inside a literal.
        string outside = Regex.Replace(fragment, "'(?:[^']|'')*'", " 0 ");
        if (outside.IndexOf('\'') >= 0 || Regex.IsMatch(outside, @";|--|/\*|\*/|\b(select|insert|update|delete|merge|exec|execute|drop|alter|create|declare|union|waitfor|truncate|grant|revoke|shutdown|openrowset|opendatasource|openquery|xp_\w*|sp_\w*)\b", RegexOptions.IgnoreCase))
        {
            throw new ArgumentException("Invalid SQL fragment", "fragment");
        }
    }

    [WebMethod(Description = "Event Report - Get the details of the selected event")]
    public DataTable GetEventDetails(string language, string codeEVT, int rowsPerPage, int startRowNumber,
                                     string sSorters, string sFilters)
    {
        // Language is uppercased before it is bound, so a null language throws before any query
        // runs.
        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;
        dbAccess.AddParameter("@codeEVT", codeEVT, SqlDbType.VarChar, 90);
        dbAccess.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);

        string tableName = "OmniaUsers";
        // The user table batch comes first, so the @OmniaUsers joins below can resolve creator and
        // assignee names.
        string sql = GetOmniaUsersTable(tableName);
        sql = sql + @"
            SELECT 
	            EVI.eventInstanceId AS InstanceID,
	            'imagepath:./UI/images/types/gartatro/events/small_' + TM.iconName + '.gif' AS IconName,
	            TR1.translation as Type,
                TR2.translation as SubType,
	            EVI.status as Status,
	            EVI.valid AS Valid,
	            EVI.source as Source,
	            case when (U.RealName is null) then '' else U.RealName end as Username,
				case when (UA.RealName is null) then '' else UA.RealName end as Assignee,
	            EVI.updateTime AS UpdateTime,
	            EVI.validFrom as ValidFrom,
	            EVI.validTo as ValidTo,
	            EVI.severity as Severity,
                CS.code as SeverityByCode,
				EVI.eventTitle,
				EVI.notes,
				ETA.Description AS eventThirdPartyAgency
            FROM D_EVT_EVENTINSTANCE EVI
                join S_EVTDD_CLASS_SEVERITY CS on CS.eventSeverityId = EVI.severity
	            join S_EVTDD_TYPEMAPPING TM on (EVI.eventTypeId = TM.eventTypeId and EVI.eventSubtypeId = TM.eventSubtypeId)
                join S_EVTDD_MACROTYPES TYP on (TYP.eventMacroTypeId = (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId))
	            join S_EVTDD_SUBTYPES STYP on (STYP.eventSubtypeId = EVI.eventSubtypeId)
	            left join S_EVTDD_TRANSLATIONS TR1 on (TR1.nameId = TYP.nameId and TR1.languageCode=@LANG)
	            left join S_EVTDD_TRANSLATIONS TR2 on (TR2.nameId = STYP.nameId and TR2.languageCode=@LANG)
	            left join @" + tableName + @" U on (EVI.creatorUserId = U.UserId)
				left join @" + tableName + @" UA on (EVI.assigneeUserId = UA.UserId)
							left join EventThirdPartyAgencies ETA on(ETA.id = EVI.eventThirdPartyAgencyId)
							where EVI.eventCode = @codeEVT";

        // Both fragments are checked before anything is appended, so a rejected fragment stops the
        // call before the database is reached.
        CheckSqlFragment(sFilters);
        CheckSqlFragment(sSorters);
        // The base query already has a WHERE clause, so filters are joined with AND.
        sql += !string.IsNullOrEmpty(sFilters) ? " AND " + sFilters : "";

        // A null sorter falls back to newest update first, so an ORDER BY is always present for
        // the OFFSET clause.
        sql += sSorters == null ? " ORDER BY EVI.updateTime DESC " : string.Format(" ORDER BY {0} ", sSorters);

        // startRowNumber is a zero-based skip count. Example: 20 and 10 return the 21st through
        // 30th rows in sort order.
        sql += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", startRowNumber, rowsPerPage);

        return dbAccess.ExecuteQuery(sql);
    }

    [WebMethod(Description = "Event Report - Get Events Details Count")]
    public int GetEventsDetailsReportCount(string language, string codeEVT, string sFilters)
    {
        int iResul = 0;

        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;
        dbAccess.AddParameter("@codeEVT", codeEVT, SqlDbType.VarChar, 90);
        dbAccess.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);

        // Joins WG_USERS directly instead of the table variable, so no user batch is prepended.
        // The count is taken over the same eventCode filter as GetEventDetails.
        string sql = @"
            SELECT
                COUNT(EVI.eventInstanceId)
            FROM D_EVT_EVENTINSTANCE EVI
	            join S_EVTDD_TYPEMAPPING TM on (EVI.eventTypeId = TM.eventTypeId and EVI.eventSubtypeId = TM.eventSubtypeId)
                join S_EVTDD_MACROTYPES TYP on (TYP.eventMacroTypeId = (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId))
	            join S_EVTDD_SUBTYPES STYP on (STYP.eventSubtypeId = EVI.eventSubtypeId)
	            left join S_EVTDD_TRANSLATIONS TR1 on (TR1.nameId = TYP.nameId and TR1.languageCode=@LANG)
	            left join S_EVTDD_TRANSLATIONS TR2 on (TR2.nameId = STYP.nameId and TR2.languageCode=@LANG)
	            left join WG_USERS U on (EVI.creatorUserId = U.UserId) 
            WHERE EVI.eventCode = @codeEVT";

        CheckSqlFragment(sFilters);
        sql += !string.IsNullOrEmpty(sFilters) ? " AND " + sFilters : "";

        // iResul starts at 0, so that is the value returned if ExecuteScalar leaves it unchanged.
        dbAccess.ExecuteScalar(sql, ref iResul);
        return iResul;
    }

    [WebMethod(Description = "Event Report - Get Events Count")]
    public int GetEventsReportCount(string language, string sFilters, string dateFrom, string dateTo)
    {
        int iResul = 0;

        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;
        dbAccess.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);

        // The base query has no WHERE clause, so the first condition added, whether filter or
        // date, must open one.
        string sql = @"
        SELECT
            COUNT(EV.eventCode)
        from D_EVT_EVENT EV
            join D_EVT_EVENTINSTANCE EVI on (EVI.eventInstanceId = (case when not EV.notValidEventInstanceId is null then EV.notValidEventInstanceId else EV.eventInstanceId end))
            join S_EVTDD_CLASS_SEVERITY CS on CS.eventSeverityId = EVI.severity
            join S_EVTDD_TYPEMAPPING TM on (EVI.eventTypeId = TM.eventTypeId and EVI.eventSubtypeId = TM.eventSubtypeId)
            join S_EVTDD_MACROTYPES TYP on (TYP.eventMacroTypeId = (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId))
            join S_EVTDD_SUBTYPES STYP on (STYP.eventSubtypeId = EVI.eventSubtypeId)
            left join S_EVTDD_TRANSLATIONS TR1 on (TR1.nameId = TYP.nameId and TR1.languageCode=@LANG)
            left join S_EVTDD_TRANSLATIONS TR2 on (TR2.nameId = STYP.nameId and TR2.languageCode=@LANG)
            left join S_TOPONOM_AUX_ARC_NAMES N on (EVI.arcId = N.id_arc)
            left join WG_USERS U on (EVI.creatorUserId = U.UserId) 
            ";

        CheckSqlFragment(sFilters);
        sql += !string.IsNullOrEmpty(sFilters) ? " WHERE " + sFilters : "";

        string fromToDates = string.Empty;
        // Picks the date condition by which bounds are non-empty: both give BETWEEN (inclusive),
        // only one gives >= or <=, and neither adds no condition.
        if (!string.IsNullOrEmpty(dateFrom) && !string.IsNullOrEmpty(dateTo))
        {
            fromToDates = " EV.inputTime BETWEEN @dateFrom AND @dateTo ";
        }
        else if (!string.IsNullOrEmpty(dateFrom) && string.IsNullOrEmpty(dateTo))
        {
            fromToDates = " EV.inputTime >= @dateFrom ";
        }
        else if (string.IsNullOrEmpty(dateFrom) && !string.IsNullOrEmpty(dateTo))
        {
            fromToDates = " EV.inputTime <= @dateTo ";
        }

        // Each parameter is added only when its placeholder appears in the chosen condition. Dates
        // are bound as VarChar text, so their format must be one the server can compare with
        // EV.inputTime.
        if (!string.IsNullOrEmpty(dateFrom))
        {
            dbAccess.AddParameter("@dateFrom", dateFrom, SqlDbType.VarChar, null);
        }
        if (!string.IsNullOrEmpty(dateTo))
        {
            dbAccess.AddParameter("@dateTo", dateTo, SqlDbType.VarChar, null);
        }

        if (!string.IsNullOrEmpty(fromToDates))
        {
            // Uses WHERE when no filter opened one, and AND otherwise.
            if (string.IsNullOrEmpty(sFilters))
            {
                sql = sql + " WHERE" + fromToDates;
            }
            else
            {
                sql = sql + " AND" + fromToDates;
            }
        }

        dbAccess.ExecuteScalar(sql, ref iResul);
        return iResul;
    }

    [WebMethod(Description = "Event Report - Get events sorted and paginated")]
    public DataTable GetEventsReport(string language, int rowsPerPage, int startRowNumber, string sSorters, string sFilters, string dateFrom, string dateTo)
    {
        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;
        dbAccess.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);

        // Starts from the shared report query, which has no WHERE clause and already includes the
        // user table batch.
        string sql = GetEventsReportQuery();

        CheckSqlFragment(sFilters);
        CheckSqlFragment(sSorters);
        // Same WHERE and AND logic as GetEventsReportCount, so for the same filters and dates the
        // count and the paged rows come from matching conditions.
        sql += !string.IsNullOrEmpty(sFilters) ? " WHERE " + sFilters : "";

        string fromToDates = string.Empty;
        if (!string.IsNullOrEmpty(dateFrom) && !string.IsNullOrEmpty(dateTo))
        {
            fromToDates = " EV.inputTime BETWEEN @dateFrom AND @dateTo ";
        }
        else if (!string.IsNullOrEmpty(dateFrom) && string.IsNullOrEmpty(dateTo))
        {
            fromToDates = " EV.inputTime >= @dateFrom ";
        }
        else if (string.IsNullOrEmpty(dateFrom) && !string.IsNullOrEmpty(dateTo))
        {
            fromToDates = " EV.inputTime <= @dateTo ";
        }

        if (!string.IsNullOrEmpty(dateFrom))
        {
            dbAccess.AddParameter("@dateFrom", dateFrom, SqlDbType.VarChar, null);
        }
        if (!string.IsNullOrEmpty(dateTo))
        {
            dbAccess.AddParameter("@dateTo", dateTo, SqlDbType.VarChar, null);
        }

        if (!string.IsNullOrEmpty(fromToDates))
        {
            if (string.IsNullOrEmpty(sFilters))
            {
                sql = sql + " WHERE" + fromToDates;
            }
            else
            {
                sql = sql + " AND" + fromToDates;
            }
        }

        // A null sorter defaults to newest insertion first, which the OFFSET clause requires.
        sql += sSorters == null ? " ORDER BY EV.inputTime DESC " : string.Format(" ORDER BY {0} ", sSorters);

        sql += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", startRowNumber, rowsPerPage);

        return dbAccess.ExecuteQuery(sql);
    }

    [WebMethod(Description = "Event Report - Get all events")]
    public DataTable GetAllEventsReport(string language, string sFilters, string from, string to)
    {
        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.CommandType = CommandType.Text;
        dbAccess.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);

        string sql = GetEventsReportQuery();

        CheckSqlFragment(sFilters);
        sql += !string.IsNullOrEmpty(sFilters) ? " WHERE " + sFilters : "";

        string fromToDates = "";
        if (!string.IsNullOrEmpty(from) && !string.IsNullOrEmpty(to))
        {
            fromToDates = " EV.inputTime BETWEEN @dateFrom AND @dateTo ";
        }
        else if (!string.IsNullOrEmpty(from) && string.IsNullOrEmpty(to))
        {
            fromToDates = " EV.inputTime >= @dateFrom ";
        }
        else if (string.IsNullOrEmpty(from) && !string.IsNullOrEmpty(to))
        {
            fromToDates = " EV.inputTime <= @dateTo ";
        }

        if (!string.IsNullOrEmpty(from))
        {
            dbAccess.AddParameter("@dateFrom", from, SqlDbType.VarChar, null);
        }
        if (!string.IsNullOrEmpty(to))
        {
            dbAccess.AddParameter("@dateTo", to, SqlDbType.VarChar, null);
        }

        if (!string.IsNullOrEmpty(fromToDates))
        {
            if (string.IsNullOrEmpty(sFilters))
            {
                sql = sql + " WHERE" + fromToDates;
            }
            else
            {
                sql = sql + " AND" + fromToDates;
            }
        }

        return dbAccess.ExecuteQuery(sql);
    }

    /// <summary>
    /// Returns the user table batch followed by the event report SELECT, with no WHERE, ORDER BY or
    /// paging, so each caller adds its own clauses.
    /// </summary>
    private string GetEventsReportQuery()
    {
        string tableName = "OmniaUsers";
        string sqlUsers = GetOmniaUsersTable(tableName);

        // streetName joins the road names of each arc linked to the instance with ", ", using the
        // arc id when no name exists. Planned is 1 when the start is more than a minute ahead.
        // Expired is 1 when the start is more than a minute past and the event was entered more
        // than a minute before its start. Example: entered 08:00, start 09:00, now 10:00 gives
        // Expired 1 and Planned 0.
        return sqlUsers + @"
        select 
            EVI.eventInstanceId as InstanceID,
                 (SELECT STRING_AGG(
			COALESCE(cast(nn.Road_name as nvarchar(max)), CAST(DEA.arcId AS nvarchar(max))), 
				', '
			)
			FROM D_EVT_EVENTINSTANCE eii 
			LEFT OUTER JOIN D_EVT_ARCS DEA ON DEA.eventInstanceId = eii.eventInstanceId
			LEFT OUTER JOIN S_TOPONOM_AUX_ARC_NAMES nn ON nn.id_arc = DEA.arcId 
			WHERE eii.eventInstanceId =EVI.eventInstanceId
								  ) AS streetName,	
            'imagepath:./UI/images/types/gartatro/events/small_' + TM.iconName + '.gif' AS IconName,
            TR1.translation as Type,
            TR2.translation as SubType,
            case when (DATEDIFF(minute,getdate(),EVI.startTime) > 1) then 1 else 0 end as Planned,
                case when (DATEDIFF(minute,EVI.startTime, getdate()) > 1) AND (DATEDIFF(minute,EV.inputTime, EVI.startTime )> 1) then 1 else 0 end as Expired,

            EVI.source AS Source,
            EVI.status AS Status,  
            EVI.valid AS Valid,          
            case when (U.RealName is null) then '' else U.RealName end as Username,
			case when (UA.RealName is null) then '' else UA.RealName end as Assignee,
            EV.inputTime AS InsertTime,
            EVI.startTime AS StartTime,
            EVI.stopTime AS EndTime,
            EVI.updateTime AS UpdateTime,
            EVI.severity AS Severity,
            EV.mergedInto as MergedInto,
            CS.Code as SeverityByCode,
            EV.eventCode AS Code,
            RT.RoadType as RoadType,
            (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId) as eventTypeId,
            EVI.eventSubtypeId,
						EVI.notes,
						EVI.eventTitle,
						ETA.Description AS eventThirdPartyAgency
        from D_EVT_EVENT EV
            join D_EVT_EVENTINSTANCE EVI on (EVI.eventInstanceId = (case when not EV.notValidEventInstanceId is null then EV.notValidEventInstanceId else EV.eventInstanceId end))
            join S_EVTDD_CLASS_SEVERITY CS on CS.eventSeverityId = EVI.severity
            join S_EVTDD_TYPEMAPPING TM on (EVI.eventTypeId = TM.eventTypeId and EVI.eventSubtypeId = TM.eventSubtypeId)
            join S_EVTDD_MACROTYPES TYP on (TYP.eventMacroTypeId = (SELECT top(1) eventMacroTypeId FROM S_EVTDD_MACROTYPEMAPPING where eventTypeId = EVI.eventTypeId))
            join S_EVTDD_SUBTYPES STYP on (STYP.eventSubtypeId = EVI.eventSubtypeId)
            left join S_EVTDD_TRANSLATIONS TR1 on (TR1.nameId = TYP.nameId and TR1.languageCode=@LANG)
            left join S_EVTDD_TRANSLATIONS TR2 on (TR2.nameId = STYP.nameId and TR2.languageCode=@LANG)
            left join S_TOPONOM_AUX_ARC_NAMES N on (EVI.arcId = N.id_arc)
            left join @" + tableName + @" U on (EVI.creatorUserId = U.UserId)
			left join @" + tableName + @" UA on (EVI.assigneeUserId = UA.UserId)
			left join D_EVT_EVENTINSTANCE_PARAMETERS EVIP ON EVIP.eventInstanceId = EVI.eventInstanceId
         left join  S_EVTDD_ROADTYPES RT on EVIP.roadType = RT.Id 

			left join EventThirdPartyAgencies ETA on(ETA.id = EVI.eventThirdPartyAgencyId)
            ";
    }

    [WebMethod(Description = "Close Event")]
    public bool CloseEvent(int eventInstanceId, string eventCode)
{
		// Both updates run as one batch with the same parameters; the method returns whatever
		// ExecuteNonQuery reports for the whole batch.
		DbManager dbAccess = new DbManager(m_strConnString);
		dbAccess.CommandType = CommandType.Text;
		dbAccess.AddParameter("@eventInstanceId", eventInstanceId, SqlDbType.Int, null);
		dbAccess.AddParameter("@eventCode", eventCode, SqlDbType.VarChar, 90);

		// Only an instance still in status 'A' is closed and stamped. The event row is archived
		// regardless of whether the instance update matched.
		string update = @"
			UPDATE  D_EVT_EVENTINSTANCE
			SET     status = 'C',
			validTo = GETDATE(),
			archived = 1
			WHERE   eventInstanceId = @eventInstanceId and status = 'A'

			UPDATE  D_EVT_EVENT
			SET     archived = 1
			WHERE   eventCode = @eventCode;
		";

		return dbAccess.ExecuteNonQuery(update);
    }


    [WebMethod(Description = "TrafficScenarios - Get Scenarios")]
    public DataTable TSGetScenarios (string language)
    {
        DbManager dbAccess = new DbManager(m_strConnString);
        dbAccess.AddParameter("@LANG", language.ToUpperInvariant(), SqlDbType.VarChar, 10);
        dbAccess.CommandType = CommandType.Text;

        // The inner query gives one row per scenario step, with the day type name translated for
        // @LANG or falling back to its description. The outer query collapses these rows to one
        // per scenario with the highest StatusID. Scenarios with no step rows are dropped by the
        // inner join.
        string sql = @"
		SELECT
		S.id, 
		S.name, 
		S.daytype, 
		S.daytypeid, 
		MAX(S.StatusID) AS StatusID 
		FROM
		(
		SELECT
		S.id,
		S.name,
		ISNULL(T.translation, d.day_type_description) AS daytype,
		D.id AS daytypeid,
		E.StatusID
		FROM
		S_TrfS_Scenarios S
		INNER JOIN 
		S_DAY_TYPE D ON D.id = s.day_type_id
		LEFT JOIN S_DAY_TYPE_TRANSLATIONS T ON T.transId = D.transId AND T.language = @LANG
		INNER JOIN S_TrfS_Scenario_Step_Code_UI E ON E.idScenario = S.id
		) S
		GROUP BY S.id, S.name, S.daytype, S.daytypeid
		ORDER BY S.name
		";

        return dbAccess.ExecuteQuery(sql);
    }


}

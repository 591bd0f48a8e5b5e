/*
 * Extends WS_Topology with web methods that read or write data through DbManager. Most of them
 * call a named stored procedure with parameters and return its DataTable, bool or a value parsed
 * from it. GetExternalAssetMapping is the exception: it runs one existence query, then returns SQL
 * text for the caller to run instead of running it. GetGartatroPanelId and CheckIfExistWorkflow
 * reduce a result table to a single value. Each method creates its own DbManager, so calls share
 * no state.
 */
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Xml.Schema;
using OmniaTDO;


using System.Data;
using System.Configuration;
using OmniaBaseLibrary;

using CommonLibrary;
using System.Text;
using System.Text.RegularExpressions;

[WebService(Namespace = "http://omnia.elvovia.it/")]
public partial class WS_Topology2 : WS_Topology
{
    /// <summary>
    /// Returns a SQL script as text, not a result. If the object type's parameter table has an
    /// MXASSETNUM key, the script fills #AssetData with one service request per object; otherwise
    /// the method returns an empty string. Nothing in the script is executed here.
    /// </summary>
    [WebMethod(Description = "")]
    public string GetExternalAssetMapping(string ObjectType)
    {
        StringBuilder sbReturnQuery = new StringBuilder();

        // ObjectType is spliced into table and column names below, so only letters, digits and
        // underscore are accepted, and any other input returns an empty string; a null value skips
        // this check.
        if (ObjectType != null && !Regex.IsMatch(ObjectType, "^[A-Za-z0-9_]*$"))
        {
            return string.Empty;
        }

        // Check if exists MXASSETNUM on Parameters
        DbManager objSelect = new DbManager() { CommandType = CommandType.Text };
        // The table name is built by suffixing, e.g. ObjectType "Detector" queries
        // DetectorParameters; IIF over EXISTS yields a single row holding 1 or 0.
        DataTable dtMXASSETNUMexists = objSelect.ExecuteQuery(@"SELECT IIF(EXISTS (SELECT 1 FROM " + ObjectType + "Parameters WHERE ParameterKey = 'MXASSETNUM'), 1, 0) AS MXASSETNUM_EXISTS");

        // The cell is compared as text, so only a value whose ToString() is "1" enables the
        // script.
        if (dtMXASSETNUMexists != null && dtMXASSETNUMexists.Rows.Count > 0 && dtMXASSETNUMexists.Rows[0]["MXASSETNUM_EXISTS"].ToString() == "1")
        {
            // The script drops any leftover #AssetData and finds @ObjectTypeID by a LIKE match of
            // ObjectType against ObjectTypes.[Table]. For each object it takes the highest status
            // Severity among its CAT1 requests. Among the requests whose status has that severity,
            // it keeps the largest ServiceRequestID. The key column is named ObjectType + "ID",
            // e.g. DetectorID, and the description comes from the ShortDescripton parameter value.
            sbReturnQuery.Append(@"
			IF OBJECT_ID('tempdb..#AssetData') IS NOT NULL
				DROP TABLE #AssetData

			DECLARE @ObjectTypeID int
			DECLARE @ExternalDefectCategory nvarchar(MAX)

			SET @ObjectTypeID = (SELECT ObjectTypeID FROM ObjectTypes WHERE [Table] like '%" + ObjectType + @"%')
			SET @ExternalDefectCategory = 'CAT1'

			SELECT
				SR.ObjectID AS " + ObjectType + @"ID,
				SD.Value AS ServiceRequestDescription,
				SR.StatusID AS ServiceRequestNotes,
				SRS.Color AS ServiceRequestColor,
				SR.IncidentID AS ServiceRequestIncidentID,
				SR.ObjectTypeID AS ServiceRequestObjectTypeID,
				SR.ServiceRequestID
			INTO #AssetData
			FROM D_ServiceRequests SR
			INNER JOIN
			(
				SELECT MAX(SR.ServiceRequestID) AS ServiceRequestID
				FROM
				(
					SELECT
						SR.ObjectTypeID,
						SR.ObjectID,
						MAX(SRS.Severity) AS Severity
					FROM D_ServiceRequests SR
					INNER JOIN
					D_ServiceRequestStatus SRS ON SR.StatusID = SRS.StatusId
					WHERE SR.ObjectID IS NOT NULL
					AND SR.ObjectTypeID = @ObjectTypeID
					AND SR.ExternalDefectCategory=@ExternalDefectCategory
					GROUP BY SR.ObjectTypeID, SR.ObjectID
				) GB1
				INNER JOIN
				D_ServiceRequestStatus SRS ON SRS.Severity = GB1.Severity
				INNER JOIN
				D_ServiceRequests SR ON SR.ObjectID=GB1.ObjectID AND SR.ObjectTypeID=GB1.ObjectTypeID AND SR.StatusID = SRS.StatusId AND SR.ExternalDefectCategory=@ExternalDefectCategory
				GROUP BY SR.ObjectTypeID, SR.ObjectID
			) GB2 ON SR.ServiceRequestID = GB2.ServiceRequestID
			INNER JOIN
			D_ServiceRequestStatus SRS ON SR.StatusID = SRS.StatusId
            INNER JOIN
            D_ServiceRequestParameterValues SD ON SR.ServiceRequestID = SD.ServiceRequestID
			INNER JOIN
			D_ServiceRequestParameters SRPDesc ON SD.ServiceRequestParameterID = SRPDesc.ServiceRequestParameterID AND SRPDesc.ParameterKey = 'ShortDescripton'
			");
        }
        // The builder is filled only in the branch above, so this returns either the script or an
        // empty string.
        if (sbReturnQuery.Length > 0)
        {
            return sbReturnQuery.ToString();
        }
        return string.Empty;
    }

    /// <summary>
    /// Passes the report code, the parameter DataTable and the output column lists to the
    /// ExportExcelInsertRequest procedure; the bool comes straight from DbManager.ExecuteNonQuery.
    /// </summary>
    [WebMethod(Description = "")]
    public bool ExportExcelInsertRequest(string reportCode, DataTable parameters, int userID, string outputColumns, string outputColumnsTranslated, string noDataImage)
    {
        DbManager objDb = new DbManager() { CommandType = CommandType.StoredProcedure };
        objDb.AddParameter("@reportCode", reportCode);
        objDb.AddParameter("@parametersValue", parameters);
        objDb.AddParameter("@userId", userID);
        objDb.AddParameter("@outputColumns", outputColumns);
        objDb.AddParameter("@outputColumnsTranslated", outputColumnsTranslated);
        objDb.AddParameter("@noDataImage", noDataImage);

        return objDb.ExecuteNonQuery("ExportExcelInsertRequest");
    }

    /// <summary>
    /// Gartatro Panels
    /// </summary>
    [WebMethod(Description = "Get equivalent VMS id of Gartatro")]
    public int GetGartatroPanelId(int vmsId)
    {
        // -1 is returned when the query throws, or returns no row or more than one row.
        int iOutput = -1;
        DbManager objDb = new DbManager() { CommandType = CommandType.StoredProcedure };
        try
        {
            objDb.AddParameter("@vmsId", vmsId, SqlDbType.Int);
            DataTable dtAux1 = objDb.ExecuteQuery("LM_GetGartatroPanelId");
            if (dtAux1 != null && dtAux1.Rows.Count == 1)
            {
                // int.TryParse writes 0 to iOutput on failure, so a null or non-numeric PanelId
                // yields 0 rather than -1; a non-string column makes Field<string> throw before
                // this call, leaving -1.
                int.TryParse(dtAux1.Rows[0].Field<string>("PanelId"), out iOutput);
            }
        }
        catch
        {
            // nothing found on DB
        }

        return iOutput;
    }

    // START Workflow
    [WebMethod(Description = "")]
    public DataTable GetWorkflowTaskToDoList(string request, int assigneeId, string sourceId, int sourceTypeId, string filterString, string sortString, bool alsoCompletedTasks, bool alsoOtherUserTasks, int page, int pageSize)
    {
        // The Gartatro database name is the InitialCatalog of the GartatroDb connection string; a
        // missing entry throws here and is not caught.
        SqlConnectionStringBuilder connBuilder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        string gartatroDBName = connBuilder.InitialCatalog;
        DbManager objDbExecutor = new DbManager() { CommandType = CommandType.StoredProcedure };
        objDbExecutor.AddParameter("@request", request);
        objDbExecutor.AddParameter("@assigneeId", assigneeId);
        objDbExecutor.AddParameter("@sourceId", sourceId);
        objDbExecutor.AddParameter("@sourceTypeId", sourceTypeId);
        objDbExecutor.AddParameter("@gartatroDBName", gartatroDBName);
        // filterString and sortString go unchanged into @whereClause and @orderBy; page and
        // pageSize go to @p_page and @p_page_size.
        objDbExecutor.AddParameter("@whereClause", filterString);
        objDbExecutor.AddParameter("@orderBy", sortString);
        objDbExecutor.AddParameter("@alsoCompletedTasks", alsoCompletedTasks);
        objDbExecutor.AddParameter("@alsoOtherUserTasks", alsoOtherUserTasks);
        objDbExecutor.AddParameter("@p_page", page);
        objDbExecutor.AddParameter("@p_page_size", pageSize);
        return objDbExecutor.ExecuteQuery("WM_GetTaskToDoList");
    }

    /// <summary>
    /// This method and the next pass one ID to a WM_ procedure and return its table as is.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetWorkflowConfiguratedResultsTask(int taskId)
    {
        DbManager objDb = new DbManager() { CommandType = CommandType.StoredProcedure };
        objDb.AddParameter("@taskId", taskId);
        return objDb.ExecuteQuery("WM_GetConfiguratedResultsTask");
    }

    [WebMethod(Description = "")]
    public DataTable GetWorkflowUserStatus(int userId)
    {
        DbManager objDb = new DbManager() { CommandType = CommandType.StoredProcedure };
        objDb.AddParameter("@userID", userId);
        return objDb.ExecuteQuery("WM_GetUserStatus");
    }

    /// <summary>
    /// A first-cell value other than the text "0" counts as existing; a null table or no rows mean
    /// false.
    /// </summary>
    [WebMethod(Description = "")]
    public bool CheckIfExistWorkflow(string eventCode)
    {
        DbManager objDb = new DbManager() { CommandType = CommandType.StoredProcedure };
        objDb.AddParameter("@eventCode", eventCode);
        DataTable dtCount = objDb.ExecuteQuery("WM_CheckIfExistWorkflow");
        if (dtCount != null && dtCount.Rows.Count > 0)
            return dtCount.Rows[0][0]?.ToString() != "0";
        else
            return false;
    }
    // END Workflow
}

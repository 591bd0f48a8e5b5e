/*
 * Serves SOAP web methods that read and write configuration kept in a SQL database. The data
 * covers system parameters, asset monitor settings, per-user dashboard views and their content
 * panels, offline and escalation reasons, device GUIDs, report measures, and the user command
 * panel's commands and parameters. Each web method builds its own DbManager, sets a text or
 * stored-procedure command type, binds named parameters and runs its statements, then returns a
 * DataTable, a flag or a new id. Activating a view first clears the activation flag on every view
 * linked to the same user. CreateView and SaveViewConfigurations run all their steps on one
 * DbManager between BeginTransaction and Commit/Rollback. Comma-separated id strings go through
 * ToIdList before they are placed in SQL text, and two lookups use the ASP.NET cache with a
 * two-minute sliding expiration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Web.Services;
using System.Web.Services.Protocols;

/// <summary>
/// Descrizione di riepilogo per WS_Configuration
/// </summary>
public partial class WS_Configuration : System.Web.Services.WebService
{
    public WS_Configuration()
    {
    }


    #region VideoRequestExport

    /// <summary>
    /// Returns the raw ParamValue text of the time_videostorage_available system parameter; turning
    /// it into a time range is left to the caller.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetVideoStorageAvailableTimeRangeParameters()
    {
        string sqlQuery = @"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = 'time_videostorage_available'
        ";
        return new DbManager { CommandType = CommandType.Text }
                            .ExecuteQuery(sqlQuery);
    }

    #endregion

    #region KPI Configurations

    /// <summary>
    /// Returns the ParamName/ParamValue pairs of every system parameter in the given section, with
    /// the section bound as a query parameter rather than concatenated.
    /// </summary>
    [WebMethod(Description = "Get System Parameters By Section")]
    public DataTable GetSystemParametersBySection(string sectionName)
    {
        DbManager dbManager = new DbManager {CommandType = CommandType.Text };

        dbManager.AddParameter("sectionName", sectionName);

        return dbManager.ExecuteQuery(
            "select ParamName, ParamValue from SystemParameters where Section = @sectionName");
    
    }

    #endregion

	#region Asset Monitor
	/// <summary>
	/// Ritorna la configurazione dell'asset monitor
	/// </summary>
	[WebMethod(Description = "get All configuration for AssetMonitor")]
	public DataTable GetAllAssetMonitorConfig()
	{
		// Returns every column of every asset monitor configuration row with no filter;
		// GetAssetMonitorConfig further down narrows the same table to one GIS asset type.
		string sqlQuery = @"SELECT * FROM D_AssetMonitorConfig";

		DbManager dbMgr = new DbManager();
		dbMgr.CommandType = System.Data.CommandType.Text;

		return dbMgr.ExecuteQuery(sqlQuery);
	}
	#endregion
	
	#region GDL VIEW
	/// <summary>
	/// Ritorna la Viste disponibili per il menu
	/// </summary>
	[WebMethod(Description = "get All GetViewContent")]
	public DataTable GetViewContent()
	{
        // Keeps only enabled, visible menu entries that have a URL. The LEFT JOIN to the parent
        // plus ISNULL(..., 1) lets top-level entries (no parent row) pass, while an entry under a
        // disabled or hidden parent is dropped. Only the direct parent is checked, so an entry
        // under an enabled parent whose own parent is disabled still appears.
        string sqlQuery = @"
                SELECT M.* 
                FROM UI_Menus M 
                LEFT JOIN UI_Menus P ON M.ParentMenuID = P.MenuID
                WHERE M.Enabled=1 
                AND   M.ShowInMenu=1 
                AND   M.[Url] IS NOT NULL
                AND   ISNULL(P.Enabled, 1) = 1
                AND   ISNULL(P.ShowInMenu, 1) = 1
                ";

		DbManager dbMgr = new DbManager();
		dbMgr.CommandType = System.Data.CommandType.Text;


		return dbMgr.ExecuteQuery(sqlQuery);
	}
    [WebMethod(Description = "get All GetViewContent")]
    public DataTable GetViewLayout(int ViewId)
    {
        // Returns every content panel row stored for the given view.
        string sqlQuery = @"SELECT * FROM ViewContents WHERE ViewId = @ViewID";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        dbMgr.AddParameter("@ViewID", ViewId);


        return dbMgr.ExecuteQuery(sqlQuery);
    }
    [WebMethod(Description = "get All GetViews")]
    public DataTable GetViews(int userId)
    {
        // Although written as a LEFT JOIN, the filter on uv.UserId discards views with no
        // UserViews row for this user, so only views linked to the user come back.
        string sqlQuery = @"select v.ViewID,v.Title,v.IsActivated,v.layoutId from views V
									left join 
									UserViews UV
									on V.ViewID = UV.ViewId
									WHERE uv.UserId = @userId";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        dbMgr.AddParameter("@userId", userId);


        return dbMgr.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Creates a view and links it to the user; returns the new ViewID, or 0 when an insert reports
    /// failure or any exception occurs. Real ids start at 1, so 0 cannot be mistaken for one.
    /// </summary>
    [WebMethod(Description = "Create View")]
    public int CreateView(string title,int layoutId,int userId,bool isActivated)
    {

        string sqlGetMaxViewID;
        string sqlInsertView;
        string sqlInsertUserView;

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;
        int viewId = 0;

        try
        {

            // The transaction opens before the optional deactivation so that clearing the other
            // views and both inserts commit or roll back together.
            dbMgr.BeginTransaction();
            if (isActivated) {
                // When the new view is to be active, every view already linked to this user is set
                // inactive first, leaving the new one as the user's active view.
                string sqlDeactivateOtherViews = @"
                   UPDATE v
SET v.isActivated = 0
FROM Views v
INNER JOIN UserViews uv ON v.viewId = uv.viewId
WHERE uv.UserId = @UserId";
                dbMgr.AddParameter("@UserId", userId);
                dbMgr.ExecuteNonQuery(sqlDeactivateOtherViews);


            }
            // The next id is the current maximum plus one, with ISNULL giving 1 on an empty table;
            // for example a largest ViewID of 7 yields 8.
            sqlGetMaxViewID = @"SELECT ISNULL(MAX(ViewID), 0) + 1 as ViewID FROM views ";
            // The computed id is read from the first and only row of the result.
            viewId= (int)dbMgr.ExecuteQuery(sqlGetMaxViewID).Rows[0]["ViewID"];

            sqlInsertView = @"
            INSERT INTO views (ViewID, layoutId,Title,isActivated)
            VALUES (@ViewID,@LayoutId, @Title,@IsActivated)";
            dbMgr.AddParameter("@ViewID", viewId);
            dbMgr.AddParameter("@Title", title);
            dbMgr.AddParameter("@LayoutId", layoutId);
            dbMgr.AddParameter("@IsActivated", isActivated);
            // The insert results are combined with &= below, so a false from either statement
            // triggers the rollback.
            bool bOk = dbMgr.ExecuteNonQuery(sqlInsertView);

            sqlInsertUserView = @"
            INSERT INTO userviews (UserId, ViewID)            
            VALUES (@UserId, @ViewID)";
            dbMgr.AddParameter("@UserId", userId);
            dbMgr.AddParameter("@ViewID", viewId);
            bOk &= dbMgr.ExecuteNonQuery(sqlInsertUserView);

            // Either insert returning false undoes the whole transaction, including any
            // deactivation, and the caller gets 0.
            if (!bOk)
            {
                dbMgr.RollbackTransaction();
                return 0;
            }

            dbMgr.CommitTransaction();
        }
        catch (Exception ex)
        {
            // Any exception rolls back everything done so far; the message goes only to the
            // console and the caller sees 0.
            dbMgr.RollbackTransaction();
            Console.WriteLine("Error: " + ex.Message);
            return 0;
        }
      
        return viewId;


    }
    /// <summary>
    /// Updates a view's title, layout and activation flag. When the view is being activated, the
    /// user's other views are cleared first. Returns false only when an exception is thrown; the
    /// update's own result is not checked, so true does not confirm that a row matched ViewId.
    /// </summary>
    [WebMethod(Description = "edit View")]
    public bool EditView(string title, int layoutId, int ViewId, int userId, bool isActivated)
    {

        string Query;

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        try
        {

            if (isActivated)
            {
                string sqlDeactivateOtherViews = @"
                   UPDATE v
SET v.isActivated = 0
FROM Views v
INNER JOIN UserViews uv ON v.viewId = uv.viewId
WHERE uv.UserId = @UserId";
                dbMgr.AddParameter("@UserId", userId);
                dbMgr.ExecuteNonQuery(sqlDeactivateOtherViews);


            }
            Query = @"
            UPDATE Views
            SET Title = @Title,
            IsActivated = @IsActivated,
            layoutId = @LayoutId
            WHERE viewId = @ViewID";
            dbMgr.AddParameter("@ViewID", ViewId);
            dbMgr.AddParameter("@Title", title);
            dbMgr.AddParameter("@IsActivated", isActivated);
            dbMgr.AddParameter("@LayoutId", layoutId);
            dbMgr.ExecuteNonQuery(Query);


        }
        catch (Exception)
        {
            return false;
        }

    return true;

    }

    /// <summary>
    /// Makes the given view the active one. All views linked to the user are cleared before the
    /// target is set; in the opposite order the clearing would also reset the target whenever it is
    /// one of the user's views. Returns false on any exception.
    /// </summary>
    [WebMethod(Description = "activate View")]
    public bool ActivateView( int viewId, int userId)
    {

        string Query;

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType =CommandType.Text;

        try
        {

            string sqlDeactivateOtherViews = @"
                   UPDATE v
SET v.isActivated = 0
FROM Views v
INNER JOIN UserViews uv ON v.viewId = uv.viewId
WHERE uv.UserId = @UserId";
            dbMgr.AddParameter("@UserId", userId);
            dbMgr.ExecuteNonQuery(sqlDeactivateOtherViews);

            Query = @"
                   UPDATE Views
                   SET isActivated = 1
                   WHERE viewId = @ViewID";
            dbMgr.AddParameter("@ViewID", viewId);

            dbMgr.ExecuteNonQuery(Query);


        }
        catch (Exception)
        {
            return false;
        }

        return true;

    }
    /// <summary>
    /// Removes a view and everything hanging off it, then returns true; exceptions propagate to the
    /// caller.
    /// </summary>
    [WebMethod(Description = "DeleteView")]
    public bool DeleteView(int viewId)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        try
        {
            // The statements run child-first: user links, then the UI layout rows, then the
            // contents, then the view itself. The UI_ViewContents delete finds its rows through
            // ViewContents, so it must run while those rows still exist.
            string deleteQuery = @"
             DELETE FROM userviews WHERE ViewID = @ViewId
             DELETE FROM UI_ViewContents WHERE ViewContentID IN (SELECT viewContentId FROM ViewContents WHERE ViewID = @ViewId);
             DELETE FROM ViewContents WHERE ViewID = @ViewId;
             DELETE FROM views WHERE ViewID = @ViewId";

            dbMgr.AddParameter("@ViewId", viewId);

            dbMgr.ExecuteNonQuery(deleteQuery);
        }
        catch (Exception ex)
        {
            throw ex;
        }

        return true;
    }
    /// <summary>
    /// Switches the view to a new layout and removes all of its content panels and their UI layout
    /// rows. The view and its user links stay. Exceptions propagate; otherwise it returns true.
    /// </summary>
    [WebMethod(Description = "DeleteConfigurauion")]
    public bool DeleteViewConfigurations(int viewId, int layout)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        try
        {
            // As in DeleteView, UI_ViewContents is cleared before ViewContents because its
            // subquery selects ids from ViewContents.
            string deleteQuery = @"
        UPDATE Views SET layoutId = @LayoutId WHERE viewId = @ViewId;
        DELETE FROM UI_ViewContents WHERE ViewContentID IN (SELECT viewContentId FROM ViewContents WHERE ViewID = @ViewId);
        DELETE FROM ViewContents WHERE ViewID = @ViewId;";


            dbMgr.AddParameter("@ViewId", viewId);
            dbMgr.AddParameter("@LayoutId", layout);

            dbMgr.ExecuteNonQuery(deleteQuery);
        }
        catch (Exception ex)
        {
            throw ex;
        }

        return true;
    }
    /// <summary>
    /// For each content object, allocates a new ViewContentId, expands the menu page's URL template
    /// and writes one ViewContents row and one ui_ViewContents row sharing that id. Everything runs
    /// in one transaction. Existing panels of the view are not removed here. An empty list commits
    /// nothing and returns true.
    /// </summary>
    [WebMethod(Description = "SaveViewConfigurations")]
    public bool SaveViewConfigurations(int viewId, int layoutId, string userId, string serverName, string culture, string sessionId, List<ContentObj> contentObj)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        try
        {
            // Inizia la transazione
            dbMgr.BeginTransaction();

            // Each pass reads the maximum id inside the same transaction, so rows inserted by
            // earlier passes count. With a current maximum of 10, three items receive 11, 12 and
            // 13.
            foreach (var item in contentObj)
            {
                // Ottieni il valore massimo di ViewContentId
                string getMaxIdQuery = "SELECT ISNULL(MAX(ViewContentId), 0) + 1 as ViewContentId FROM ViewContents";
                object newViewContentIdObj = dbMgr.ExecuteQuery(getMaxIdQuery).Rows[0]["ViewContentId"];

                // Fetches the URL template of the menu entry chosen for this panel; when no entry
                // matches, url stays an empty string.
                string getUrlQuery = "select Url from UI_Menus WHERE MenuID = @PageID";
                dbMgr.AddParameter("@PageID", item.ContentPageId);
                DataTable dtUrlFormat = dbMgr.ExecuteQuery(getUrlQuery);
                string url = "";
                if (dtUrlFormat.Rows.Count != 0)
                {
                    url = dtUrlFormat.Rows[0]["Url"].ToString();
                    // Placeholders are replaced in sequence. For example
                    // "./p.aspx?s={SERVERNAME}&u={USERID}{GARTATRO_LANG}" with server "S1", user
                    // "5" and culture "it-IT" becomes "./p.aspx?s=S1&u=5&LANG=it-IT". With an
                    // empty culture the {GARTATRO_LANG} token is left in place.
                    url = url.Replace("{SERVERNAME}", serverName).Replace("{USERID}", userId);
                    if (!string.IsNullOrEmpty(culture))
                    {
                        url = url.Replace("{GARTATRO_LANG}", "&LANG=" + culture);
                    }
                    url = url.Replace("{SESSIONID}", sessionId);
                 
                    // URLs relative to the current folder are re-rooted two levels up, so
                    // "./p.aspx" becomes "../.././p.aspx".
                    if (url.StartsWith("./"))
                    {
                        url = "../../" + url;
                    }
                }

                // Inserisce il nuovo record in ViewContents
                string insertViewContentsQuery = @"
                IF @PageID = 0
                BEGIN
                    INSERT INTO ViewContents (ViewContentId, Title, URL, viewId,menuId)
                    VALUES (@ViewContentId, '', '', @ViewId,@MenuID);
                END
                ELSE
                BEGIN
                    INSERT INTO ViewContents (ViewContentId, Title, URL, viewId,menuId)
                    SELECT
                        @ViewContentId,
                        Description,
                        @Url,
                        @ViewId,
                      @MenuID
                    FROM UI_Menus
                    WHERE MenuID = @PageID;
                END";

                dbMgr.AddParameter("@ViewContentId", newViewContentIdObj);
                dbMgr.AddParameter("@PageID", item.ContentPageId);
                // @PageID chooses the insert branch and source menu row, while @MenuID carries the
                // same value into the menuId column.
                dbMgr.AddParameter("@MenuID", item.ContentPageId);
                dbMgr.AddParameter("@ViewId", viewId);
                dbMgr.AddParameter("@Url", url);

                dbMgr.ExecuteNonQuery(insertViewContentsQuery);

                // Inserisce il nuovo record in ui_ViewContents
                string insertUIViewContentsQuery = @"
                INSERT INTO ui_ViewContents (ViewContentId, ViewX, ViewY, ContentWidth, ContentHeight)
                VALUES (@ViewContentId, @ViewX, @ViewY, @ContentWidth, @ContentHeight)";

                // Reusing the id just allocated ties this layout row (position and size) to the
                // ViewContents row written above.
                dbMgr.AddParameter("@ViewContentId", newViewContentIdObj);
                dbMgr.AddParameter("@ViewX", item.ViewX);
                dbMgr.AddParameter("@ViewY", item.ViewY);
                dbMgr.AddParameter("@ContentWidth", item.ContentWidth);
                dbMgr.AddParameter("@ContentHeight", item.ContentHeight);

                dbMgr.ExecuteNonQuery(insertUIViewContentsQuery);
            }

            // Commit della transazione
            dbMgr.CommitTransaction();
        }
        catch (Exception ex)
        {
            // Rollback della transazione in caso di errore
            dbMgr.RollbackTransaction();
            // Any failure rolls back every panel written in this call; the message goes only to
            // the console and the caller gets false.
            Console.WriteLine("Error: " + ex.Message);
            return false;
        }

        return true;
    }

    #endregion

    #region ForceOfflineReason, EscalationReason

    /// <summary>
    /// Ritorna la lista delle ragioni per la forzatura off-line
    /// </summary>
    [WebMethod(Description = "get All force offline reasons")]
    public DataTable GetForceOfflineReasonList(string Lang)
    {
        // Returns the force-offline reasons stored for the given language code.
        string sqlQuery = @"SELECT * FROM NM_OfflineReasons WHERE lang = @LANG";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        dbMgr.AddParameter("@LANG", Lang);

        return dbMgr.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Ritorna la lista delle ragioni di escalation abilitate
    /// </summary>
    [WebMethod(Description = "get All Escalation Reason")]
    public DataTable GetEscalationReasonList(string Lang)
    {
        // Only escalation reasons flagged as enabled are returned.
        string sqlQuery = @"SELECT * FROM NM_EscalationReasons where isEnabled =1";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        dbMgr.AddParameter("@LANG", Lang);

        return dbMgr.ExecuteQuery(sqlQuery);
	}

	#endregion

	#region Asset Monitor
	/// <summary>
	/// Ritorna la configurazione dell'asset monitor
	/// </summary>
	[WebMethod(Description = "get configuration for AssetMonitor")]
	public DataTable GetAssetMonitorConfig(string assetType)
	{

		// Returns the asset monitor configuration rows for one GIS asset type, with the type bound
		// as a query parameter.
		string sqlQuery = @"
            SELECT * FROM D_AssetMonitorConfig
				WHERE GISAssetType = @AssetType";

		DbManager dbMgr = new DbManager();
		dbMgr.CommandType = System.Data.CommandType.Text;

		dbMgr.AddParameter("@AssetType", assetType);

		return dbMgr.ExecuteQuery(sqlQuery);
	}
    #endregion

    #region GIS AND Devices

    #region Event Flashing

    /// <summary>
    /// Returns if the events will flash in GIS.
    /// Set the Key to zero to have no flashing on map.
    /// </summary>
    /// <returns>Flashing of avents for OmniaGis sets for true-default and false-off;--</returns>
    [WebMethod(Description = "Set the Key to zero to have no flashing on map.")]
    public bool GetEventFlashingConfiguration()
    {
        // The result defaults to true and becomes false only when the MapEventFlashEnabled row
        // exists, is not NULL and its text is exactly "0". A missing row, "1", "" or "false" all
        // leave flashing on.
        string sqlQuery = @"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = 'MapEventFlashEnabled'
        ";
        DataTable dt = new DbManager { CommandType = CommandType.Text }
                            .ExecuteQuery(sqlQuery);
        bool result = true;

        if (dt != null && dt.Rows.Count > 0 
            && dt.Rows[0]["ParamValue"] != DBNull.Value
            && dt.Rows[0]["ParamValue"].ToString() == "0")
            result = false;

        return result;
    }

    /// <summary>
    /// The Key that defines if the geometries are encrypted.
    /// </summary>
    /// <returns>Encryption of geometries for OmniaGis sets for true-default and false-off</returns>
    [WebMethod(Description = "The Key that defines if the geometries are encrypted.")]
    public bool GetIfEncryptedGeometries()
    {
        // Same rule as event flashing: geometries count as encrypted unless
        // OmniaEncryptedGeometries is present and exactly "0".
        string sqlQuery = @"
            SELECT 
                ParamValue 
            FROM SystemParameters
	        WHERE 
                ParamName = 'OmniaEncryptedGeometries'
        ";
        DataTable dt = new DbManager { CommandType = CommandType.Text }
                            .ExecuteQuery(sqlQuery);
        bool result = true;

        if (
                dt != null 
             && dt.Rows.Count > 0
             && dt.Rows[0]["ParamValue"] != DBNull.Value
             && dt.Rows[0]["ParamValue"].ToString() == "0"
           )
            result = false;

        return result;
    }

    #endregion Event Flashing

    /// <summary>
    /// Looks up a device's guid, choosing the table from the device type string. The device id
    /// parameter is bound once before the switch and shared by the three queries.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable getGuidByDeviceType(int deviceId, string DeviceType)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        dbMgr.AddParameter("@DEVICEID", deviceId);

        string _selectGuid = "";
        // The switch on a string compares ordinally, so only the exact lower-case values
        // "detection_unit", "controller" and "vms" select a query.
        switch (DeviceType)
        {
            case "detection_unit":
                _selectGuid = @"
           select guid from detectionunits where DetectionUnitID=@DEVICEID

			";
                break;
            case "controller":
                _selectGuid = @"
           select guid from controllers where ControllerID=@DEVICEID

			";
                break;
            case "vms":
                _selectGuid = @"
           select guid from variablemessagesigns where VariableMessageSignId=@DEVICEID

			";
                break;

        }

        return dbMgr.ExecuteQuery(_selectGuid);
    }

    #endregion

    #region Reports

    /// <summary>
    /// Lists the environmental measures that are visible, not deleted and enabled for reports. When
    /// a sensor is given, the list is limited to measures for which that sensor has data in the
    /// date range.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetAvailablesEnviromentMeasures(int environmentSensorID, DateTime? dFrom, DateTime? dTo)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        // GetDateRangeControls returns a template; its tokens are filled so that the condition
        // joins with AND and applies to the unaliased Measure column of
        // TM_EnvironmentMeasurements.
        string dateCondition = GetDateRangeControls(dFrom, dTo)
           .Replace("{l-operator}", " AND ")
           .Replace("{alias}", "")
           .Replace("{field}", "Measure");

        string selectQuery = @"
            SELECT 
                EM.EnvironmentMeasurementID, 
                EM.Name, 
                EM.MeasurementUnit,
				EM.MeasureTypeId
            FROM EnvironmentMeasurements EM 
			";

        // A sensor id of 0 or less skips the join, so all report measures come back and the date
        // range has no effect.
        if (environmentSensorID > 0)
        {
            dbMgr.AddParameter("@EnvironmentSensorID", environmentSensorID);

            // The GROUP BY reduces the sensor's many recorded values to one row per measurement
            // id, so the join does not repeat measures.
            selectQuery += @"
				INNER JOIN
				(
				SELECT EnvironmentMeasurementID
				FROM TM_EnvironmentMeasurements
				WHERE EnvironmentSensorID = @EnvironmentSensorID " + dateCondition + @"
				GROUP BY EnvironmentMeasurementID
				) TM ON EM.EnvironmentMeasurementID = TM.EnvironmentMeasurementID
			";
        }

        // These filters and the OrderID-then-Name sort apply in both branches.
        selectQuery += @"
            WHERE EM.Visible = 1 
            AND   EM.Deleted = 0 
            AND   EM.ShowInReports = 1
            ORDER BY EM.OrderID, EM.Name
			"; 
        return dbMgr.ExecuteQuery(selectQuery);
    }

    #endregion

    #region User Command Panel
	
	/// <summary>
	/// Returns the parameters of every command the listed controllers may run, sorted by
	/// ParameterID; the controller ids are inlined through GetQueryCommandGroupParameters.
	/// </summary>
	[WebMethod(Description = "Get Parameters per Command Group")]
    public DataTable GetParametersPerCommandGroup(string controllers)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        dbMgr.AddParameter("@Controllers", controllers);

        string selectQuery = @"
			SELECT * FROM
			( " + GetQueryCommandGroupParameters(controllers) + @"
			) tmp
			ORDER BY ID
		";


        return dbMgr.ExecuteQuery(selectQuery);
    }

    /// <summary>
    /// Normalises a comma-separated id list by parsing each piece as an int with the invariant
    /// culture and writing it back. For example " 3, 12 ,+7" becomes "3,12,7", leaving only digits,
    /// minus signs and commas for an SQL IN list. An empty piece (as in "3,,4" or ""), a non-number
    /// or a value beyond int range throws; a null string throws on Split.
    /// </summary>
    private static string ToIdList(string ids)
    {
        List<string> parts = new List<string>();
        foreach (string part in ids.Split(','))
        {
            parts.Add(int.Parse(part.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        return string.Join(",", parts.ToArray());
    }

    /// <summary>
    /// Builds the SQL text of a two-part UNION, used as a derived table by its callers. The first
    /// part covers commands granted to the controllers directly through UC_ControllerRights. The
    /// second covers commands granted to their controller types through UC_ControllerTypeRights
    /// joined to Controllers. Only rights with Enabled=1 count, and UNION drops rows granted both
    /// ways. The LEFT JOIN keeps commands without parameters as rows whose parameter columns are
    /// NULL.
    /// </summary>
    private string GetQueryCommandGroupParameters(string controllers)
    {
        string idList = ToIdList(controllers);
        return @"
				SELECT 
					UCC.CommandGroupID,
					UCP.ParameterID AS ID,
					UCP.CommandID AS CommandID,
					UCP.ParameterName AS Name,
					UCP.ParameterTypeID AS TypeID,
					UCP.ParameterRange AS Range,
					UCP.MultiValues AS Multi,
					UCP.MaskText AS Masked,
					UCP.Description AS Descr,
					UCP.ValueDisableLinkedParameters
				FROM UC_Commands UCC
				LEFT JOIN UC_Parameters UCP
				ON UCP.CommandID = UCC.CommandID
				INNER JOIN UC_ControllerRights UCCR ON UCC.CommandID = UCCR.CommandID AND UCCR.Enabled=1
				WHERE UCCR.ControllerID IN (" + idList + @")
				UNION
				SELECT 
					UCC.CommandGroupID,
					UCP.ParameterID AS ID,
					UCP.CommandID AS CommandID,
					UCP.ParameterName AS Name,
					UCP.ParameterTypeID AS TypeID,
					UCP.ParameterRange AS Range,
					UCP.MultiValues AS Multi,
					UCP.MaskText AS Masked,
					UCP.Description AS Descr,
					UCP.ValueDisableLinkedParameters
				FROM UC_Commands UCC
				LEFT JOIN UC_Parameters UCP
				ON UCP.CommandID = UCC.CommandID
				INNER JOIN
				UC_ControllerTypeRights UCCTR ON UCC.CommandID = UCCTR.CommandID AND UCCTR.Enabled=1
				INNER JOIN
				Controllers C ON UCCTR.ControllerTypeID = C.ControllerTypeID
				WHERE C.ControllerID IN (" + idList + @")
		";

    }

    /// <summary>
    /// Returns the parameters linked to ParameterID, each with a client-side control id. The id is
    /// built as 'id' + CommandID + '-' + ParameterName + '-' + position, where position is the
    /// zero-based rank of the linked parameter among all parameters of the command group ordered by
    /// ParameterID. LTRIM strips the padding STR adds. For example CommandID 12, name "Mode", third
    /// in the group gives "id12-Mode-2".
    /// </summary>
    [WebMethod(Description = "Get Linked Parameters Command")]
    public DataTable GetLinkedParametersCommand(int CommandGroupID, int ParameterID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        dbMgr.AddParameter("@CommandGroupID", CommandGroupID);
        dbMgr.AddParameter("@ParameterID", ParameterID);

        string selectQuery = @"
					SELECT 
						UCPL.ParameterID,
						'id' + LTRIM(STR(UCP.CommandID)) + '-' + UCP.ParameterName + '-' + LTRIM(STR(UCP.ProgresID)) AS ExtJsControlID
					FROM UC_ParametersLinked UCPL
					INNER JOIN 
					(
						SELECT 
							UCP.ParameterID,
							UCP.CommandID,
							UCP.ParameterName,
							UCP.Description,
							(ROW_NUMBER() OVER(ORDER BY UCP.ParameterID ASC)) - 1 AS ProgresID
						FROM UC_Parameters UCP
						INNER JOIN UC_Commands UCC
						ON UCP.CommandID = UCC.CommandID
						WHERE UCC.CommandGroupID = @CommandGroupID
					) UCP ON UCPL.LinkedParameterID = UCP.ParameterID
					WHERE UCPL.ParameterID = @ParameterID
				";


        return dbMgr.ExecuteQuery(selectQuery);
    }

	/// <summary>
	/// Returns the command's name with its function code; the inner join omits a command whose
	/// FunctionID has no UR_Functions row.
	/// </summary>
	[WebMethod(Description = "Get CommandName per CommandID")]
	public DataTable GetCommandNameAndFunctionCode(int CommandID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        dbMgr.AddParameter("@CommandID", CommandID);

        string selectQuery = @"	SELECT
		                                C.Name, F.FunctionCode
	                                FROM
	                                UC_Commands C inner join UR_Functions F on F.FunctionID = C.FunctionID
	                                WHERE CommandID = @CommandID";

        return dbMgr.ExecuteQuery(selectQuery);
    }

    /// <summary>
    /// Results are cached per ParameterTypeID with a two-minute sliding expiration. A hit returns
    /// the same DataTable instance that earlier requests received, so callers should not modify it.
    /// Cache.Add leaves an entry already present unchanged.
    /// </summary>
    [WebMethod(Description="Get Parameter Type Description per ID")]
    public DataTable GetParameterTypeDescription(int ParameterTypeID)
    {
        string filterCacheKey = "WS_Configuration_ParameterTypeDescription_" + ParameterTypeID.ToString();
        DataTable dtData = (DataTable)HttpContext.Current.Cache.Get(filterCacheKey);
        if (dtData != null) { return dtData; }

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        dbMgr.AddParameter("@ParameterTypeID", ParameterTypeID);

        dtData = dbMgr.ExecuteQuery(@"SELECT 
	                                TypeName AS Name
                                FROM ParameterTypes
                                WHERE ParameterTypeID = @ParameterTypeID");
        HttpContext.Current.Cache.Add(filterCacheKey, dtData, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(2), System.Web.Caching.CacheItemPriority.Normal, null);
        return dtData;
    }

    /// <summary>
    /// Returns every parameter type name with its id, read fresh on each call.
    /// </summary>
    [WebMethod(Description = "Get All Parameter Type")]
    public DataTable GetAllParameterTypeDescriptions()
    {
        string selectQuery = @"SELECT 
	                                TypeName AS Name, ParameterTypeID
									FROM ParameterTypes";

       DbManager dbMgr = new DbManager();
       dbMgr.CommandType = System.Data.CommandType.Text;

        return dbMgr.ExecuteQuery(selectQuery);
    }

    /// <summary>
    /// Reads the controller's base-parameter security levels through the
    /// UC_GetSecurityLevelInCtrlrBaseParam stored procedure.
    /// </summary>
    [WebMethod(Description = "Get Controller Base Parameter Passwords")]
    public DataTable GetControllerBaseParameterPasswords(int ControllerID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.StoredProcedure;

        dbMgr.AddParameter("@ControllerID", ControllerID);

        return dbMgr.ExecuteQuery("UC_GetSecurityLevelInCtrlrBaseParam");
    }

    /// <summary>
    /// Takes the MD5 hash of each password's ASCII bytes, turns the hash bytes back into a string
    /// through the ASCII encoding, and passes both strings to the
    /// UC_SetSecurityLevelInCtrlrBaseParam stored procedure.
    /// </summary>
    [WebMethod(Description = "Set Controller Base Parameter Passwords")]
    public bool SetControllerBaseParameterPasswords(int ControllerID, string Password1, string Password2)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.StoredProcedure;

        string _sPassword1 = "";
        string _sPassword2 = "";
        try
        {
            System.Security.Cryptography.MD5CryptoServiceProvider _objMd5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            byte[] _btP1 = System.Text.Encoding.ASCII.GetBytes(Password1);
            _btP1 = _objMd5.ComputeHash(_btP1);
            _sPassword1 = System.Text.Encoding.ASCII.GetString(_btP1);

            byte[] _btP2 = System.Text.Encoding.ASCII.GetBytes(Password2);
            _btP2 = _objMd5.ComputeHash(_btP2);
            _sPassword2 = System.Text.Encoding.ASCII.GetString(_btP2);
        }
        catch (Exception ex)
        {
            // A failure while hashing is logged and not rethrown; whichever string was not yet
            // computed stays empty, which the check below turns into a false result.
            Logger.AddExceptionLogString(ex.Message);
        }

        // The stored procedure runs only when both hashes were produced. A null password makes
        // GetBytes throw, so the method returns false without touching the database.
        if (_sPassword1 != string.Empty && _sPassword2 != string.Empty)
        {
            dbMgr.AddParameter("@ControllerID", ControllerID);
            dbMgr.AddParameter("@Password1", _sPassword1);
            dbMgr.AddParameter("@Password2", _sPassword2);
            return dbMgr.ExecuteNonQuery("UC_SetSecurityLevelInCtrlrBaseParam");
        }

        return false;
    }

	/// <summary>
	/// Returns each distinct command group, with its name, that contains at least one command
	/// available to the listed controllers.
	/// </summary>
	[WebMethod(Description = "User Command Panel - Return the command groups list")]
    public DataTable GetUCCommandGroups(string controllers)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        string selectQuery = @"
			SELECT DISTINCT 
				tmp.CommandGroupID,  
				UCCG.GroupName
			FROM
			( " + GetQueryCommandGroupParameters(controllers) + @"
			) tmp
			INNER JOIN 
			UC_CommandGroups UCCG ON tmp.CommandGroupID = UCCG.CommandGroupID
		";

        return dbMgr.ExecuteQuery(selectQuery);
    }

	/// <summary>
	/// Returns the emergency routes of the listed controllers as ID/DESCR pairs; the ids are
	/// normalised by ToIdList before being placed in the IN list.
	/// </summary>
	[WebMethod(Description = "")]
    public DataTable GetUCEmergencyRoutesList(string ControllerID)
    {
        string cacheKey = "WS_Configuration_GetUCEmergencyRoutesList_" + ControllerID;
        DataTable dtData = (DataTable)HttpContext.Current.Cache.Remove(cacheKey);
        if (dtData != null) { return dtData; }

        string sqlQuery = @"SELECT EmergencyRouteID AS ID,
	                                Description AS DESCR
                                FROM [EmergencyRoutes]
                                WHERE ControllerID IN (" + ToIdList(ControllerID) + @")
        ";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        dtData = dbMgr.ExecuteQuery(sqlQuery);

        HttpContext.Current.Cache.Add(cacheKey, dtData, null, Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(2), System.Web.Caching.CacheItemPriority.Normal, null);
        return dtData;
    }

	/// <summary>
	/// Returns the two command panel settings CO_Default_Overview_Behaviour and CO_Show_Message as
	/// Name/Value rows.
	/// </summary>
	[WebMethod(Description = "User Command Panel - Return some configurations")]
    public DataTable GetUCConfig()
    {
        string sqlQuery = @"
			SELECT ParamName AS Name, ParamValue AS Value 
			FROM SystemParameters
			WHERE ParamName IN ('CO_Default_Overview_Behaviour', 'CO_Show_Message')
		";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        return dbMgr.ExecuteQuery(sqlQuery);
    }


    /// <summary>
    /// Returns one system parameter as a Name/Value row, with the name bound as a query parameter.
    /// </summary>
    [WebMethod(Description = "Get system parameter by name - Return parameter configuration")]
    public DataTable GetSystemParameter(string paramName)
    {
        string sqlQuery = @"
			SELECT ParamName AS Name, ParamValue AS Value 
			FROM SystemParameters WHERE ParamName = @ParamName";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        dbMgr.AddParameter("@ParamName", paramName);

        return dbMgr.ExecuteQuery(sqlQuery);
    }

	/// <summary>
	/// The controller id is passed as a string to the UCPGetControllersList stored procedure
	/// unchanged.
	/// </summary>
	[WebMethod(Description = "User Command Panel - Return controllers per type")]
    public DataTable GetUCControllers(string ControllerID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.StoredProcedure;

        dbMgr.AddParameter("@id", ControllerID);

        return dbMgr.ExecuteQuery("UCPGetControllersList");
    }

	/// <summary>
	/// Maps each listed intersection to its controller; the ids are normalised by ToIdList.
	/// </summary>
	[WebMethod(Description = "User Command Panel - Return controllers per Intersection")]
    public DataTable GetUCControllersPerIntersection(string IntersectionIds)
    {
        string sqlQuery = @"
                SELECT IntersectionID,
                    ControllerID
                FROM Intersections
                WHERE IntersectionID IN (" + ToIdList(IntersectionIds) + @")
        ";


        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        return dbMgr.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// TOP 1 with StatusTime descending returns the controller's most recent status row. The LEFT
    /// JOINs keep that row even when its op mode or status id has no description, with ISNULL
    /// turning the missing text into an empty string.
    /// </summary>
    [WebMethod(Description = "User Command Panel - Return controllers per Intersection")]
    public DataTable GetUCControllerStatus(string sControllerFilter)
    {
        string sqlQuery = @"
                SELECT 
                    TOP 1
	                DCS.ControllerID, 
	                DCS.StatusTime AS StatusTime,
	                ISNULL(COML.Description, '') AS OPMode,
	                ISNULL(CSL.Description, '') AS [Status]
                FROM D_ControllerStatus DCS
                LEFT JOIN ControllerOpModeList COML
	                ON DCS.ControllerOpModeID = COML.ControllerOpModeID
                LEFT JOIN ControllerStatusList CSL
	                ON CSL.ControllerStatusID = DCS.ControllerStatusID
                WHERE DCS.ControllerID = " + ToIdList(sControllerFilter) + @"
                ORDER BY DCS.ControllerID ASC, StatusTime DESC
        ";

        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = System.Data.CommandType.Text;

        return dbMgr.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Returns the commands of one group available to a controller, via the
    /// UCPGetControllerCommands stored procedure.
    /// </summary>
    [WebMethod(Description = "User Command Panel - Return the command list for a specified controller")]
    public DataTable GetUCCommandsPerControllerAndCommandGroup(int ControllerID, int CommandGroupID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.StoredProcedure;

        dbMgr.AddParameter("@ControllerID", ControllerID);
        dbMgr.AddParameter("@CommandGroup", CommandGroupID);

        return dbMgr.ExecuteQuery("UCPGetControllerCommands");
    }

    /// <summary>
    /// Lists commands with their parameters and groups. The inner joins leave out commands without
    /// parameters.
    /// </summary>
    [WebMethod(Description = "User Command Panel - Return the controller command parameters")]
    public DataTable GetUCControllerCommandParameters(string where)
    {
        DbManager dbMgr = new DbManager();
        // GetParameterizedSql receives this same DbManager, so the filter on C.Name and the query
        // run together; WHERE 1 = 1 gives the appended fragment a base condition to extend.
        string sqlQuery = @"
			SELECT CG.CommandGroupID, CG.GroupName,C.CommandID, C.Name AS CommandName, C.Description, P.ParameterID, P.ParameterName, P.ParameterTypeID, P.ParameterRange, P.Description As ParamDescription
			FROM UC_CommandGroups CG
			INNER JOIN 
			UC_Commands C ON CG.CommandGroupID = C.CommandGroupID
			INNER JOIN 
			UC_Parameters P ON C.CommandID = P.CommandID
			WHERE 1 = 1 " + WS_Gartatro.GetParameterizedSql(dbMgr, "@where", where, "C.Name") + @"
			ORDER BY C.CommandID
		";

        dbMgr.CommandType = System.Data.CommandType.Text;

        return dbMgr.ExecuteQuery(sqlQuery);
    }

    /// <summary>
    /// Returns the Scheduled flag of a command. An unknown CommandID leaves no row and indexing
    /// Rows[0] throws, and a NULL value fails the bool cast.
    /// </summary>
    [WebMethod(Description = "User Command Panel - Return the command list for a specified controller")]
    public bool GetScheduledCommandProperty(int CommandID)
    {
        DbManager dbMgr = new DbManager();
        dbMgr.CommandType = CommandType.Text;

        dbMgr.AddParameter("@CommandID", CommandID);

        return (bool)dbMgr.ExecuteQuery("SELECT Scheduled FROM UC_Commands WHERE CommandID = @CommandID").Rows[0]["Scheduled"];
    }

    #endregion


}

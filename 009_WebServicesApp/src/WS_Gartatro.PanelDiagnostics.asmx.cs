/*
 * Web methods that update panel diagnostic rows and read event type sub types, each through a
 * fresh DbManager built from the shared static connection string. Each method sets the command
 * type, adds its parameters, then executes. The two panel methods resolve a panel GUID to its
 * numeric panelId inside the SQL batch itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Data.SqlClient;
using System.Configuration;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TrafficEventManagerClient.Dto;
using System.ServiceModel.Web;
using System.ServiceModel;
using Tdo;
using System.Web.UI;
using System.Data.SqlTypes;
using System.IO.Compression;
using System.Security.Policy;
using System.Drawing.Drawing2D;
using CommonLibrary;

public partial class WS_Gartatro : System.Web.Services.WebService
{
    /// <summary>
    /// Read once when the class is first used. If the "GartatroDb" entry is absent, the lookup
    /// yields null and type initialization fails.
    /// </summary>
    private static string m_strConnString = ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString;
 
    private static Nullable<int> _sleepCheckScenarioQueue = null;

    public class LM_ModulePanelList
    {
        public int PanelId { get; set; }
        public int ModuleId { get; set; }
        public string ImgTag { get; set; }
    }

    [WebMethod(Description = "Set Online the panel")]
    public void SetPanelOnLine(string panelGUID)
    {
        // These values are spliced into the UPDATE text below and become the panel's current
        // status and description.
        int s = 999;
        string desc = "UNKNOWN";

        // The current diagnostic row is copied into history with validTo set to now before it is
        // overwritten, so the old state is kept; running the UPDATE first would archive the new
        // values instead. An unknown GUID leaves @panelId NULL, so neither statement matches any
        // row.
        string strSql = @"
            DECLARE @panelId integer
            SET @panelId = (SELECT panelId FROM S_VMS_PANELS WHERE GUID = @panelGUID)

            INSERT INTO D_VMS_HISTORY_DIAGNOSTIC (
	            [panelId]
	            ,[status]
	            ,[description]
	            ,[descriptionInfo]
	            ,[validFrom]
	            ,[validTo]
	            )
            SELECT
	             [panelId]
	            ,[status]
	            ,[description]
	            ,[descriptionInfo]
	            ,[validFrom]
	            ,GETDATE() AS VaidTo
            FROM D_VMS_DIAGNOSTIC
            WHERE panelId = @panelId

            UPDATE D_VMS_DIAGNOSTIC 
            SET status=" + s.ToString().Trim() + @", 
                description='" + desc + @"',
                validFrom=GETDATE()
            WHERE panelId = @panelId
        ";

        DbManager dbManager = new DbManager(m_strConnString);
        dbManager.CommandType = CommandType.Text;
        // A null GUID is sent as DBNull so the parameter still exists; the lookup then finds no
        // panel.
        dbManager.AddParameter("@panelGUID", (object)panelGUID ?? DBNull.Value);
        try
        {
            dbManager.ExecuteQuery(strSql);
        }
        catch
        { }
    }


    [WebMethod(Description = "Set Offline the panel")]
    public void SetPanelOffLine(string panelGUID, DateTime dateFrom)
    {
        // A start in the past is moved to now. For example, yesterday's date is stored as the call
        // time.
        if (dateFrom < DateTime.Now)
        {
            dateFrom = DateTime.Now;
        }
        // Only downByUserSchedule changes here; unlike going online, no history row is written.
        string strSql = @"
            DECLARE @panelId integer
            SET @panelId = (SELECT panelId FROM S_VMS_PANELS WHERE GUID = @panelGUID)

            UPDATE D_VMS_DIAGNOSTIC 
            SET downByUserSchedule=@downByUserSchedule
            WHERE panelId = @panelId
        ";

        var dbManager = new DbManager(m_strConnString);
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@downByUserSchedule", dateFrom, SqlDbType.DateTime);
        dbManager.AddParameter("@panelGUID", (object)panelGUID ?? DBNull.Value);

        try
        {
            dbManager.ExecuteQuery(strSql);
        }
        catch
        { }
    }
    
    [WebMethod(Description = "Get event type sub types")]
    public DataTable GetEventTypeSubTypes(string lang)
    {
        DbManager dbManager = new DbManager(m_strConnString);
        // The language code is passed unchanged, and the procedure's result table is returned as
        // is.
        dbManager.AddParameter("@Lang", lang);
        dbManager.CommandType = System.Data.CommandType.StoredProcedure;
        return dbManager.ExecuteQuery("SP_GetEventTypeSubTypes");
    }
   
}

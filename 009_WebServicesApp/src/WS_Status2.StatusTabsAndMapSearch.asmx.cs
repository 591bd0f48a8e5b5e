using System;
using System.Data;
using System.Web.Services;

public partial class WS_Status2 : WS_Status
{
    [WebMethod(Description = "Status pages - The tabs of a module (LiveStatus, HistoricalStatus) in a context")]
    public DataTable GetTabsStatus(string Module, string ContextCode)
    {
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.AddParameter("@Module", Module ?? "");
            dbManager.AddParameter("@ContextCode", ContextCode ?? "");
            return dbManager.ExecuteQuery("GetTabsStatus");
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        return null;
    }

    [WebMethod(Description = "Map search - The objects of a system (or the paths) within the map bounds")]
    public DataTable MSGetDataBySystem(string system, float x1, float y1, float x2, float y2, string mapDate, string sClusterObjects, string sEditLayers, bool showMinorPaths, string caller)
    {
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.AddParameter("@system", system ?? "");
            dbManager.AddParameter("@x1", x1);
            dbManager.AddParameter("@y1", y1);
            dbManager.AddParameter("@x2", x2);
            dbManager.AddParameter("@y2", y2);
            dbManager.AddParameter("@mapDate", string.IsNullOrEmpty(mapDate) ? (object)DBNull.Value : mapDate);
            dbManager.AddParameter("@sClusterObjects", string.IsNullOrEmpty(sClusterObjects) ? (object)DBNull.Value : sClusterObjects);
            dbManager.AddParameter("@sEditLayers", string.IsNullOrEmpty(sEditLayers) ? (object)DBNull.Value : sEditLayers);
            dbManager.AddParameter("@showMinorPaths", showMinorPaths);
            dbManager.AddParameter("@caller", caller ?? "");
            return dbManager.ExecuteQuery("MSGetDataBySystem");
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        return null;
    }

    [WebMethod(Description = "Alarms - The GUID and the work-order asset id of an object")]
    public DataTable GetObjectIds(string objectType, int objectId)
    {
        try
        {
            DbManager dbManager = new DbManager();
            dbManager.AddParameter("@objectType", objectType ?? "");
            dbManager.AddParameter("@objectId", objectId);
            return dbManager.ExecuteQuery("GetObjectIds");
        }
        catch (Exception ex)
        {
            Logger.AddExceptionLogString(ex.Message);
        }
        return null;
    }
}

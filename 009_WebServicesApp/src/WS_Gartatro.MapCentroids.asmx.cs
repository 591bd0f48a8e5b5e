using System;
using System.Data;
using System.Globalization;
using System.Web.Services;

public partial class WS_Gartatro : System.Web.Services.WebService
{
    /// <summary>
    /// The OD matrix of a day type: the one of dayTypeID, or, where S_DAY_TYPE has no such id, the
    /// day type of the calendar (D_DAY_TYPE) on endDate. Sets @ODMATRIX to its table name.
    /// </summary>
    private const string TSMapODMatrix = @"
		DECLARE @ODMATRIX NVARCHAR(300)
		SELECT @ODMATRIX = ISNULL((SELECT day_type FROM S_DAY_TYPE WHERE id = @DayTypeID),
			(SELECT TOP 1 day_type FROM D_DAY_TYPE WHERE date <= @EndDate ORDER BY date DESC))
		SET @ODMATRIX = QUOTENAME('D_ASN_OD_' + @ODMATRIX + '_60')
";

    /// <summary>
    /// The zones with their position, whether the scenario's step changes their demand (selected)
    /// and their origin and destination flows over the steps from stepcodeID up to stepcodeIDEnd.
    /// </summary>
    [WebMethod(Description = "TrafficScenarios - Get MAP Centroids")]
    public DataTable TSGetMapCentroids(int scenarioID, int stepcodeID, int dayTypeID, DateTime endDate, int stepcodeIDEnd)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        db.AddParameter("@ScenarioID", scenarioID);
        db.AddParameter("@StepCodeID", stepcodeID);
        db.AddParameter("@DayTypeID", dayTypeID);
        db.AddParameter("@EndDate", endDate);
        db.AddParameter("@StepCodeIDEnd", stepcodeIDEnd);
        string SQL = TSMapODMatrix + @"
		DECLARE @SQL NVARCHAR(4000)
		SET @SQL = N'SELECT
		Z.ID_ZONE,
		Z.zone_name,
		Z.coord_X,
		Z.coord_Y,
		CASE WHEN X.idZone IS NULL THEN 0 ELSE 1 END AS selected,
		T.org_flow,
		T.dst_flow
		FROM S_ZONE Z
		LEFT JOIN S_TrfS_TrafficDemand_UI X ON X.idZone = Z.ID_ZONE
		AND X.idScenario = @ScenarioID
		AND X.STEP_CODE = @StepCodeID
		LEFT JOIN (
		SELECT ISNULL(ID_ZONE_ORG, ID_ZONE_DST) AS ID_ZONE, org_flow, dst_flow
		FROM
		(SELECT ID_ZONE_ORG, sum(flow) AS org_flow
		FROM ' + @ODMATRIX + N'
		WHERE STEP_CODE >= @StepCodeID AND STEP_CODE < @StepCodeIDEnd
		GROUP BY ID_ZONE_ORG) AS org
		FULL OUTER JOIN
		(SELECT ID_ZONE_DST, sum(flow) AS dst_flow
		FROM ' + @ODMATRIX + N'
		WHERE STEP_CODE >= @StepCodeID AND STEP_CODE < @StepCodeIDEnd
		GROUP BY ID_ZONE_DST) AS dst
		ON ID_ZONE_ORG = ID_ZONE_DST
		) T ON T.ID_ZONE = Z.ID_ZONE
		ORDER BY Z.zone_name'
		EXEC sp_executesql @SQL, N'@ScenarioID int, @StepCodeID int, @StepCodeIDEnd int', @ScenarioID, @StepCodeID, @StepCodeIDEnd";
        // As in TSGetCentroids, a failure (no matrix for the day type) gives null.
        DataTable result = null;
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

    /// <summary>The OD relations of a step and their flows, which the map sums over a cluster of zones.</summary>
    [WebMethod(Description = "TrafficScenarios - Get MAP Centroids clustered data")]
    public DataTable TSGetMapCentroidsClusteredData(int scenarioID, int stepcodeID, int dayTypeID, DateTime endDate)
    {
        DbManager db = new DbManager(m_strConnString);
        db.CommandType = CommandType.Text;
        db.AddParameter("@StepCodeID", stepcodeID);
        db.AddParameter("@DayTypeID", dayTypeID);
        db.AddParameter("@EndDate", endDate);
        string SQL = TSMapODMatrix + @"
		DECLARE @SQL NVARCHAR(4000)
		SET @SQL = N'SELECT ID_ZONE_ORG, ID_ZONE_DST, flow FROM ' + @ODMATRIX + N' WHERE STEP_CODE = @StepCodeID'
		EXEC sp_executesql @SQL, N'@StepCodeID int', @StepCodeID";
        DataTable result = null;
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

    /// <summary>Arcs List of the rectangle x1 y1 - x2 y2, as GetMapAreaArcsByBounds gives them for an area.</summary>
    [WebMethod(Description = "Paged Arcs List")]
    public DataTable GetMapArcsByBounds(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string arcType)
    {
        string coords = string.Format(CultureInfo.InvariantCulture, "{0} {1}, {2} {1}, {2} {3}, {0} {3}, {0} {1}", x1, y1, x2, y2);
        return GetMapAreaArcsByBounds(pageNum, rowsPerPage, startRowNumber, coords, sFilters, sSorters, arcType);
    }
}

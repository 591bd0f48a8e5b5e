/*
 * Lists roadside units reached through their controllers for a user and area. Both methods keep
 * controllers whose ControllerID appears in the output of GetIntersectionsForUserFilteredByArea.
 * WGetRoadsideUnits returns a distinct list of code, type and area. WGetRoadsideUnitsMC builds a
 * map query on the same joins. It adds coordinates from the controller's intersection, the newest
 * status within the date range, an alarm count, severity text from WS_Configuration and optional
 * asset-mapping columns.
 */
using OmniaTDO;
using System;
using System.Linq;
using System.Web.Services;
using System.Web;
using Tdo;
using System.Data;

public partial class WS_Topology2 : WS_Topology
{
    /// <summary>
    /// Because the select is distinct, a unit appears once per AreaID. A unit whose controllers sit
    /// in two areas yields two rows. A controller without an intersection still counts, giving a
    /// null AreaID.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetRoadsideUnits(int userId, int areaId)
    {


        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);

        string SQL = @"
        select distinct
	        R.RoadsideUnitID, 
	        R.ExternalCode as RoadsideUnitExternalCode, 
	        T.Name as RoadsideUnitType,
			I.AreaID 
            from RoadsideUnits R inner join 
            RoadsideUnitTypes T on T.RoadsideUnitTypeID = R.RoadsideUnitTypeID inner join 
            Controllers C on C.RoadsideUnitID = R.RoadsideUnitID
			left join Intersections I on I.ControllerID = C.ControllerID
        where 
            C.ControllerID in (select ControllerID from GetIntersectionsForUserFilteredByArea(@UserID,@AreaID,1))
        order by 
            RoadsideUnitExternalCode
        ";

        return DB.ExecuteQueryWithPrepare(SQL);
    }

    /// <summary>
    /// Unlike WGetRoadsideUnits, there is no distinct and hidden or deleted units are excluded. A
    /// unit yields one row per controller and intersection pair, since ControllerID is selected.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetRoadsideUnitsMC(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);

        // If the severity result is null, the concatenation below adds nothing in its place.
        string severityForSelect = null;
        string statusTimeFilter = null;
        string alarmsTimeFilter = null;

        var obj = new WS_Configuration();
        severityForSelect = obj.GetSeverityColors("RoadsideUnit", dFrom, dTo);
        // Template filling matches the other device queries: AND-prefixed, unaliased filters on
        // Status and Alarm times.
        statusTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        alarmsTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");

        // A non-empty result is prepended and enables both the ServiceRequest columns and the
        // #AssetData join keyed on RoadsideUnitID.
        var optionalDataTable = GetExternalAssetMapping("RoadsideUnit");

        // Here the newest-status subquery keys on R.RoadsideUnitID itself. Coordinates come from
        // the intersection's UI_Intersections row, so a unit whose controller has no intersection
        // gets null coordinates and a null AreaID. ActiveAlarms counts D_RoadsideUnitAlarms rows
        // that pass the end-date and range filters, defaulting to 0. Severity is matched on
        // ObjectID equal to RoadsideUnitID.
        string SQL =
            (!string.IsNullOrEmpty(optionalDataTable) ? optionalDataTable + " \r\n\t\t\t" : string.Empty) +
            (severityForSelect != null ? severityForSelect : "") +
            @"
            select 
	            R.RoadsideUnitID, 
	            R.ExternalCode as RoadsideUnitExternalCode, 
	            T.Name as RoadsideUnitType,
                UII.WGS84Latitude,
                UII.WGS84Longitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
                ISNULL(S.RoadsideUnitStatusID ,0) as RoadsideUnitStatusID,
	            SL.Description as Status,
	            S.StatusTime as Time,
	            ISNULL(ADU.ActiveAlarms,0) as ActiveAlarms,
				SEV.Severity,
                R.Description,
                C.ControllerID,
			    I.AreaID " +
                (!string.IsNullOrEmpty(optionalDataTable) ?
                    ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" :
                    string.Empty) +
            @"
                FROM RoadsideUnits R 
                INNER JOIN 
                RoadsideUnitTypes T on T.RoadsideUnitTypeID = R.RoadsideUnitTypeID INNER JOIN 
                Controllers C on C.RoadsideUnitID = R.RoadsideUnitID
			    LEFT JOIN Intersections I on I.ControllerID = C.ControllerID
                LEFT JOIN UI_Intersections UII ON I.IntersectionID = UII.IntersectionID
                LEFT JOIN 
                    @tableSeverity
                SEV on SEV.ObjectID = R.RoadsideUnitID
                LEFT JOIN D_RoadsideUnitStatus S ON S.RoadsideUnitID = R.RoadsideUnitID AND 
		            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_RoadsideUnitStatus WHERE RoadsideUnitID = R.RoadsideUnitID " + statusTimeFilter + @" ORDER BY StatusTime DESC)
                LEFT JOIN RoadsideUnitStatusList SL on SL.RoadsideUnitStatusID = S.RoadsideUnitStatusID
                LEFT JOIN (SELECT RoadsideUnitID, isnull(count(1),0) as ActiveAlarms from D_RoadsideUnitAlarms DRA where " + obj.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DRA") + @" " + alarmsTimeFilter + @" group by RoadsideUnitID) ADU on ADU.RoadsideUnitID = R.RoadsideUnitID" +
                (!string.IsNullOrEmpty(optionalDataTable) ?
                    " LEFT JOIN #AssetData AD ON R.RoadsideUnitID = AD.RoadsideUnitID " :
                    string.Empty) +
    @"
            where 
                R.Visible = 1 AND R.Deleted = 0  AND C.ControllerID in (select ControllerID from GetIntersectionsForUserFilteredByArea(@UserID,@AreaID,1))
            order by 
                RoadsideUnitExternalCode
        ";

        return DB.ExecuteQueryWithPrepare(SQL);
    }

}

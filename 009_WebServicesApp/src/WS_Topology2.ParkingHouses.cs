/*
 * Serves parking-house map data and service request rows. WGetParkingHouses assembles its SQL from
 * several pieces, in order: the optional asset-mapping text from GetExternalAssetMapping, severity
 * text from WS_Configuration, and then the select. The select embeds date-range filters for status
 * and alarm times plus an end-date alarm filter. A non-empty mapping result also turns on extra
 * ServiceRequest columns and an #AssetData join. WGetServiceRequest runs a single parameterized
 * select on D_ServiceRequestAssetFault by status.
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
    [WebMethod(Description = "")]
    public DataTable WGetParkingHouses(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);

        var obj = new WS_Configuration();
        string severityForSelect = obj.GetSeverityColors("ParkingHouse", dFrom, dTo);
        // GetDateRangeControls returns a template. Its {l-operator}, {alias} and {field}
        // placeholders are filled here so the text can be appended after a WHERE clause with AND.
        // {alias} becomes empty, so the column names in the filter stay unqualified. The next line
        // builds the Alarm variant the same way.
        string statusTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string alarmsTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");
        // A non-empty result does three things: it is prepended to the batch, it adds the five
        // ServiceRequest columns, and it adds the #AssetData join. A null or empty result leaves
        // all three out.
        var optionalDataTable = GetExternalAssetMapping("ParkingHouse");

        // No parameter named @tableSeverity is bound, and the literal does not declare it, so the
        // prepended severity text has to supply it. Occupancy and place counts come from
        // dbo.fnGetPHmeasure at the house's newest MeasureTime, using codes 1 to 4 as aliased. The
        // status row is the newest one passing the range filter. ActiveAlarms counts alarms that
        // pass both the end-date and range filters, defaulting to 0.
        string SQL =
            (!string.IsNullOrEmpty(optionalDataTable) ? optionalDataTable + " \r\n\t\t\t" : string.Empty) +
            severityForSelect + @"
		SELECT
		P.ParkingHouseID,
		P.ExternalCode as Code,
		P.Description,
		P.AreaID,
		T.Name as 'Type',
		dbo.fnGetPHmeasure(P.ParkingHouseID, TM.MeasureTime, 1) AS NotReservedOccupancy,
		dbo.fnGetPHmeasure(P.ParkingHouseID, TM.MeasureTime, 2) AS ReservedOccupancy, 
		dbo.fnGetPHmeasure(P.ParkingHouseID, TM.MeasureTime, 3) AS NotReservedPlaces, 
		dbo.fnGetPHmeasure(P.ParkingHouseID, TM.MeasureTime, 4) AS ReservedPlaces,
		ISNULL(S.ParkingHouseStatusID,0) as ParkingHouseStatusID,
		ISNULL(SL.Description,'') as ParkingHouseStatus,
		S.StatusTime,
		WGS84Latitude,
		WGS84Longitude,
        MapLabelX,
        MapLabelY,
        MapLabelVisibility,
        MapLabelColor,
		isnull(L.ActiveAlarms,0) as ActiveAlarms,
		P.TotalPlaces,
        SEV.Severity" +
                (!string.IsNullOrEmpty(optionalDataTable) ?
                    ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" :
                    string.Empty) +
    @"
		FROM ParkingHouses P
		LEFT JOIN UI_ParkingHouses H ON H.ParkingHouseID = P.ParkingHouseID
		LEFT JOIN ParkingHouseTypes T ON T.ParkingHouseTypeID = P.ParkingHouseTypeID 
		LEFT JOIN D_ParkingHouseStatus S ON S.ParkingHouseID = p.ParkingHouseID AND 
		S.StatusTime = (SELECT TOP 1 StatusTime FROM D_ParkingHouseStatus WHERE ParkingHouseID = H.ParkingHouseID " + statusTimeFilter + @" ORDER BY StatusTime DESC)
		LEFT JOIN ParkingHouseStatusList SL ON SL.ParkingHouseStatusID = S.ParkingHouseStatusID
		LEFT JOIN 
		(SELECT parkinghouseid, MAX(MeasureTime) AS MeasureTime FROM TM_ParkingHouseMeasurements GROUP BY ParkingHouseID)
		TM ON TM.ParkingHouseID = P.ParkingHouseID 
		LEFT JOIN (
			select ParkingHouseID, isnull(count(1),0) as ActiveAlarms from D_ParkingHouseAlarms DPA where " + obj.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DPA") + " " + alarmsTimeFilter + @" group by ParkingHouseID
		) L on L.ParkingHouseID = P.ParkingHouseID 
        LEFT JOIN 
                @tableSeverity
        SEV on SEV.ObjectID = P.ParkingHouseID     
		" + (!string.IsNullOrEmpty(optionalDataTable) ?
            " LEFT JOIN #AssetData AD ON P.ParkingHouseID = AD.ParkingHouseID " :
            string.Empty) +
    @"
		WHERE P.Visible = 1 AND P.Deleted = 0 AND P.ParkingHouseID IN (SELECT DeviceID FROM GetDevicesForUserFilteredByArea('PH', @UserID,@AreaID,1))
		ORDER BY P.ExternalCode, P.Description
        ";

        return DB.ExecuteQueryWithPrepare(SQL);
    }
    /// <summary>
    /// Returns fault service requests whose StatusID equals statusId exactly. The status value is
    /// bound as NVarChar with size 255.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetServiceRequest(int userId, int areaId,string statusId)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@StatusID", statusId, System.Data.SqlDbType.NVarChar, 255);
        var obj = new WS_Configuration();
        string SQL = @"SELECT IncidentID,StatusID, StatusDate, AssetNumber,ExternalFrameZone,LatitudeY, LongitudeX,ChangedBy, ChangeDate FROM D_ServiceRequestAssetFault WHERE StatusID = @StatusID";
        return DB.ExecuteQueryWithPrepare(SQL);
    }
}

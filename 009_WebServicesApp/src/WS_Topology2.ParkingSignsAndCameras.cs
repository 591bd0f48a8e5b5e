/*
 * These web methods return device lists for the map. WGetParkingSigns follows the same assembly as
 * the parking-house query: an optional asset-mapping prefix, severity text from WS_Configuration,
 * date-range filters and an alarm count. WGetCameras shapes its query by caller. For "MapPopup" it
 * selects one camera by id and adds a snapshot and a status time. For any other caller it lists
 * the cameras the user may see in the area.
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
    /// The inner join to ParkingSignTypes drops signs without a type, whereas the parking-house
    /// query left-joins its type table. Visibility uses GetDevicesForUserFilteredByArea with device
    /// code 'PS'.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetParkingSigns(int userId, int areaId, DateTime? dFrom, DateTime? dTo)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);

        var obj = new WS_Configuration();
        string severityForSelect = obj.GetSeverityColors("ParkingSign", dFrom, dTo);
        // Same template filling as in the parking-house query: an AND-prefixed filter on Status
        // times, and on Alarm times in the next line.
        string statusTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        string alarmsTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");
        var optionalDataTable = GetExternalAssetMapping("ParkingSign");

        // The pieces are concatenated in order: asset-mapping text, severity text, then the
        // select. The #AssetData join and the ServiceRequest columns appear only under the same
        // non-empty condition that prepends the mapping text. The @tableSeverity join relies on
        // the severity text placed before the select. The status row is the sign's newest one
        // within the range filter.
        string SQL =
            (!string.IsNullOrEmpty(optionalDataTable) ? optionalDataTable + " \r\n\t\t\t" : string.Empty) +
            severityForSelect + @"
            select 
            P.ParkingSignID,
			P.AreaID,
	        P.ExternalCode as Code,
	        P.Description,
	        T.Name as 'Type',
			isnull(S.ParkingSignStatusID,0) as ParkingSignStatusID,
	        isnull(SL.Description,'') as ParkingSignStatus,
	        S.StatusTime,
	        WGS84Longitude,
	        WGS84Latitude,
            MapLabelX,
            MapLabelY,
            MapLabelVisibility,
            MapLabelColor,
			isnull(L.ActiveAlarms,0) as ActiveAlarms,
            P.ParkingSignImageName as 'ImageName',
            P.ParkingSignDisplayID as 'DisplayID',
            SEV.Severity" +
                (!string.IsNullOrEmpty(optionalDataTable) ?
                    ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" :
                    string.Empty) +
    @"
            from ParkingSigns P
            LEFT join UI_ParkingSigns H on H.ParkingSignID = P.ParkingSignID
            inner join ParkingSignTypes T on T.ParkingSignTypeID = P.ParkingSignTypeID 
            left join D_ParkingSignStatus S on S.ParkingSignID = p.ParkingSignID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_ParkingSignStatus WHERE ParkingSignID = H.ParkingSignID " + statusTimeFilter + @" ORDER BY StatusTime DESC)
            left join ParkingSignStatusList SL on SL.ParkingSignStatusID = S.ParkingSignStatusID
			LEFT JOIN (
				select ParkingSignID, isnull(count(1),0) as ActiveAlarms 
				from D_ParkingSignAlarms DPA 
				where " + obj.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DPA") + " " + alarmsTimeFilter + @" group by ParkingSignID
			) L on L.ParkingSignID = P.ParkingSignID 
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.ParkingSignID" +
                (!string.IsNullOrEmpty(optionalDataTable) ?
                    " LEFT JOIN #AssetData AD ON P.ParkingSignID = AD.ParkingSignID " :
                    string.Empty) +
    @"     
            where P.Visible = 1 and P.Deleted = 0  and P.ParkingSignID in (select DeviceID from GetDevicesForUserFilteredByArea('PS', @UserID,@AreaID,1))
            order by P.ExternalCode, P.Description
        ";

        return DB.ExecuteQueryWithPrepare(SQL);
    }

    [WebMethod(Description = "")]
    public DataTable WGetServiceRequests(int userId, int areaId, DateTime? dFrom, DateTime? dTo,string sCaller)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);
        string SQL = "";

        return DB.ExecuteQueryWithPrepare(SQL);
    }


    /// <summary>
    /// sCaller selects the mode. "MapPopup" targets the single camera cameraID and returns a
    /// snapshot and the status time. Any other value, including null, lists the cameras allowed for
    /// the user and area, with NULL in both of those columns.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetCameras(int userId, int areaId, DateTime? dFrom, DateTime? dTo, string sCaller, int cameraID)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);

        var obj = new WS_Configuration();

        //-------------------------------------------------Controllo se è una richiesta dalla mappa 
        string attivaSlideShow = string.Empty, slideShowSelect = string.Empty, slideStatusTime = string.Empty;
        // A null dTo picks a live snapshot from the D_CameraCurrentStatus row whose minute
        // difference from now is above 0 and at most 10. For example, a difference of 3 joins,
        // while 0 or 12 does not and leaves Snapshot null.
        if (dTo == null)
        {
            attivaSlideShow = @"
LEFT JOIN D_CameraCurrentStatus as DCCS ON P.CameraId = DCCS.CameraId AND DCCS.Snapshot IS NOT NULL AND
  DATEDIFF(minute,DCCS.LastUpdateTime, GETDATE()) <= 10 AND
  DATEDIFF(minute,DCCS.LastUpdateTime, GETDATE()) > 0
";
            slideShowSelect = "DCCS.Snapshot as Snapshot";
        }
        else
        {
            // With an end date, the snapshot comes from the parameter with CameraStatusParameterID
            // 1 of the status instance chosen as alias S. That is why this join text must follow
            // the D_CameraStatus join.
            attivaSlideShow = "LEFT JOIN D_CameraStatusParameters as DCSP ON S.CameraStatusInstanceID = DCSP.CameraStatusInstanceID AND CameraStatusParameterID=1";
            slideShowSelect = "DCSP.ParameterValue as Snapshot";
        }

        // Only map popups see the status time; every other caller gets a NULL Time column.
        slideStatusTime = ((sCaller != "MapPopup") ? "NULL" : "S.StatusTime") + " as Time";

        string severityForSelect = obj.GetSeverityColors("Camera", dFrom, dTo);
        string statusTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Status");
        // Like the Status filter above, this text is appended to both alarm subqueries, so both
        // honour the same date range.
        string alarmsTimeFilter = obj.GetDateRangeControls(dFrom, dTo).Replace("{l-operator}", " AND ").Replace("{alias}", "").Replace("{field}", "Alarm");
        var optionalDataTable = GetExternalAssetMapping("Camera");
        // The snapshot join text is inserted only for MapPopup, right after the D_CameraStatus
        // join it may reference. ActiveAlarms adds camera alarms to alarms of the VbidUnits linked
        // to the camera, with both counts filtered alike. For example, 2 camera alarms plus 1 unit
        // alarm give 3. In MapPopup mode, rows are filtered by cameraID, Visible and Deleted only.
        // In the other mode, GetDevicesForUserFilteredByArea with code 'CAM' applies instead.
        string SQL =
            (!string.IsNullOrEmpty(optionalDataTable) ? optionalDataTable + " \r\n\t\t\t" : string.Empty) +
            severityForSelect + @"
            select
                P.CameraID,  
	            P.ExternalCode as Code,
	            P.Description,
                P.Ptz,
                P.PanelWidth,
                P.PanelHeight,
				P.AreaID,
	            T.Name as Model,
				isnull(S.CameraStatusID ,0) as CameraStatusID,
	            SL.Description as Status,
	            " + slideStatusTime + @",
	            WGS84Longitude,
	            WGS84Latitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
                SSC.Name AS SubSystem,
                SSC.Name AS SubSystemType,
	            isnull(L.ActiveAlarms,0) as ActiveAlarms,
				U.Url AS Url,
                SEV.Severity" +
                (sCaller != "MapPopup" ? ", NULL AS Snapshot" : "," + slideShowSelect) +
                (!string.IsNullOrEmpty(optionalDataTable) ?
                    ",AD.ServiceRequestDescription,AD.ServiceRequestNotes,AD.ServiceRequestColor,AD.ServiceRequestIncidentID,AD.ServiceRequestObjectTypeID" :
                    string.Empty) +
    @"
            from Cameras P
            LEFT join UI_Cameras H on
            H.CameraID = P.CameraID
            inner join CameraTypes T on
            T.CameraTypeID = P.CameraTypeID 
            left join D_CameraStatus S on S.CameraID = P.CameraID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_CameraStatus WHERE CameraID = H.CameraID " + statusTimeFilter + @" ORDER BY StatusTime DESC)
            " + (sCaller != "MapPopup" ? "" : attivaSlideShow) + @"
            left join CameraStatusList SL on SL.CameraStatusID = S.CameraStatusID
            left join (
				    select CameraID, sum(ActiveAlarms) as ActiveAlarms from (
				    select CameraID, isnull(count(1),0) as ActiveAlarms from D_CameraAlarms DCA where " + obj.GetEndDateAlarmFilter(dTo).Replace("{alias}", "DCA") + " " + alarmsTimeFilter + @" group by CameraID
				    union all
				    select C.CameraID, isnull(count(1),0) as ActiveAlarms from D_VbidUnitAlarms AV
				    inner join VbidUnits V on AV.VbidUnitID = V.VbidUnitID
				    inner join Cameras C on C.CameraID = V.CameraID
				    where " + obj.GetEndDateAlarmFilter(dTo).Replace("{alias}", "AV") + " " + alarmsTimeFilter + @" group by C.CameraID
				) C
				group by CameraID
            ) L on L.CameraID = P.CameraID 
			left join (
				select v.CameraID, vbp.Url AS Url from VbidUnits v
					left join VbidUnitBaseParameters vbp on v.VbidUnitID = vbp.VbidUnitID
			) U
			on P.CameraID = U.CameraID
            LEFT JOIN SubSystems SSC ON SSC.SubSystemId = P.SubSystemId
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.CameraID  " +
                (!string.IsNullOrEmpty(optionalDataTable) ?
                    " LEFT JOIN #AssetData AD ON P.CameraID = AD.CameraID " :
                    string.Empty) + @"
            where P.Visible = 1 and P.Deleted = 0
			" + (sCaller != "MapPopup" ?
                " AND P.CameraID in (select DeviceID from GetDevicesForUserFilteredByArea('CAM', @UserID,@AreaID,1)) " :
                " AND P.CameraID = " + cameraID.ToString().Trim()) + @"
            order by P.ExternalCode, P.Description
        ";

        return DB.ExecuteQueryWithPrepare(SQL);
    }

}

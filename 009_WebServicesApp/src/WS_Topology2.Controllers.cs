/*
 * Two web methods list the controllers at intersections that a user may see within an area. Each
 * builds its own DbManager, binds @UserID and @AreaID as Int parameters, and runs one fixed SQL
 * text. Visibility comes from GetIntersectionsForUserFilteredByArea, called with a third argument
 * of 1. WGetControllers returns descriptive columns and a URL and skips hidden or deleted
 * controllers. AppWGetControllers instead adds map coordinates, the latest status and operating
 * mode, and an open-alarm flag.
 */
using OmniaTDO;
using System.Linq;
using System.Web.Services;
using System.Web;
using Tdo;
using System.Data;

public partial class WS_Topology2 : WS_Topology
{
    /// <summary>
    /// ControllerStatusId is the constant -1 in every row. ControllerUrl becomes an empty string
    /// when the controller has no ControllerBaseParameters row.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable WGetControllers( int userId, int areaId)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);

        // The inner joins to ControllerTypes, Intersections and Areas drop controllers that lack
        // any of them. IntersectionDescription is part of the distinct row, so a controller on two
        // intersections yields two rows.
        string SQL = @"
        -- SELECT ControllerID,MAX(StatusTime) as StatusTime
		-- INTO dbo.#tmpLastValues
		-- FROM D_ControllerStatus 
		-- GROUP BY ControllerID
		
		select distinct
            C.ControllerID,
            C.ExternalCode as ControllerExternalCode,
            C.Description as ControllerDescription,
            I.Description as IntersectionDescription,
            A.AreaID,
			C.RoadsideUnitID,
            CT.Name as ControllerType,
			-- CS.ControllerStatusID as ControllerStatusId,
			-1 as ControllerStatusId,
            ISNULL(CBP.Url, '') AS ControllerUrl
            from Controllers C
			-- left join dbo.#tmpLastValues LCS on LCS.ControllerID = C.ControllerID
			-- inner join D_ControllerStatus CS on CS.StatusTime = LCS.StatusTime
            inner join ControllerTypes CT on CT.ControllerTypeID = C.ControllerTypeID
            inner join Intersections I on C.ControllerID = I.ControllerID
            inner join Areas A on A.AreaID = I.AreaID
			LEFT JOIN ControllerBaseParameters CBP ON C.ControllerID = CBP.ControllerID
        where 
            C.Visible = 1 AND C.Deleted = 0 AND I.IntersectionID in (select IntersectionID from GetIntersectionsForUserFilteredByArea(@UserID,@AreaID,1))
        order by ControllerExternalCode, IntersectionDescription

		-- drop table dbo.#tmpLastValues
		";

        return DB.ExecuteQueryWithPrepare(SQL);
    }

    /// <summary>
    /// Unlike WGetControllers, this method applies no Visible or Deleted filter. It also returns
    /// status, operating mode, coordinates and an alarm flag instead of descriptions and a URL.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable AppWGetControllers(int userId, int areaId)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);

        // The inner join to D_ControllerStatus keeps only controllers with at least one status
        // row, matched on their newest StatusTime. Missing status or op-mode list entries come
        // back as 0. HasAlarms is 1 when any D_ControllerAlarms row for the controller has a null
        // AlarmEndTime, and 0 otherwise. Coordinates are null when the intersection has no
        // UI_Intersections row.
        string SQL = @"
        select distinct
            C.ControllerID,
            C.ExternalCode as ControllerExternalCode,
            I.Description as IntersectionDescription,
            A.AreaID,
            CT.Name as 'ControllerType',
            SL.Description as 'Status',
            Ol.Description as 'ControlMode',
			UI.WGS84Longitude,
			UI.WGS84Latitude,
			S.StatusTime,
			isnull(SL.ControllerStatusID,0) as 'ControllerStatusID',
			isnull(OL.ControllerOpModeID,0) as 'ControllerOpModeID',
			case when exists (
				select 1
					from D_ControllerAlarms
					where ControllerID = C.ControllerID and AlarmEndTime is null
			) then 1 else 0 end as 'HasAlarms'	
		from Controllers C
            inner join ControllerTypes CT on CT.ControllerTypeID = C.ControllerTypeID
            inner join Intersections I on C.ControllerID = I.ControllerID
            inner join Areas A on A.AreaID = I.AreaID
			left join UI_Intersections UI on UI.IntersectionID = I.IntersectionID
			inner join D_ControllerStatus S on S.ControllerID = C.ControllerID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_ControllerStatus WHERE ControllerID = C.ControllerID ORDER BY StatusTime DESC)
            left join ControllerStatusList SL on SL.ControllerStatusID = S.ControllerStatusID			
            left join ControllerOpModeList OL on OL.ControllerOpModeID = S.ControllerOpModeID			
        where 
            I.IntersectionID in (select IntersectionID from GetIntersectionsForUserFilteredByArea(@UserID,@AreaID,1))
        order by ControllerExternalCode, IntersectionDescription
		";

        return DB.ExecuteQueryWithPrepare(SQL);
    }
}

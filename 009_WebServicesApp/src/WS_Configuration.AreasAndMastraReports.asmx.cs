/*
 * Web methods that read and change area assignments for intersections and other field devices,
 * find which areas contain map arcs or coordinates, and read and create Mastra report definitions
 * with their sites and channels. Each web method makes its own DbManager, then either adds
 * parameters or builds SQL text, and most return its result directly as a DataTable or bool. The
 * spatial methods test area geometry against points built as (longitude, latitude) with SRID 4326.
 * Several methods read the database name from the GartatroDb connection string, either to qualify
 * table names or to pass it on as a parameter. The same system code strings choose the per-device
 * tables in MoveDevicesToAssociatedArea and in GetDeviceCoordinate.
 */
using System.Web.Services;
using System.Collections.Generic;
using System.Data;
using System;
using System.Text;
using System.Globalization;


using System.Data.SqlClient;
using System.Configuration;

using Newtonsoft.Json;



public partial class WS_Configuration : System.Web.Services.WebService
{

    [WebMethod(Description = "")]
    public DataTable GetUsersForUserAndGroup(int userid, int groupId)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@UserID", userid, SqlDbType.Int);
        dbManager.AddParameter("@GroupID", groupId, SqlDbType.Int);
        // Inheritance is always requested here, so callers cannot turn it off; the value 1 is
        // passed as a TinyInt flag to the table-valued function.
        dbManager.AddParameter("@WithInheritance", 1, SqlDbType.TinyInt);
        string sql = "select * from GetUsersForUserFilteredByGroup(@UserID,@GroupID,@WithInheritance)";
        return dbManager.ExecuteQuery(sql);
    }

    [WebMethod(Description = "")]
    public DataTable GetUserSkills()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Only enabled skill rows are returned; rows with isEnabled other than 1 are left out.
        string sql = @"
         SELECT * FROM SKILLS where isEnabled =1
          ";


        return dbManager.ExecuteQuery(sql);
    }


    /// <summary>
    /// Moves an intersection to a new area. If it has a controller, every intersection on that
    /// controller is moved too, so intersections sharing a controller stay in one area.
    /// </summary>
    [WebMethod(Description = "")]
    public bool ChangeIntersectionArea(int intersectionid, int newareaId)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string sql = "select ControllerID from Intersections  where IntersectionID = @IntersectionID";
        dbManager.AddParameter("@IntersectionID", intersectionid, SqlDbType.Int);

        DataTable dt = dbManager.ExecuteQueryWithPrepare(sql);


        // The loop runs only when the lookup returned rows. An intersection with a null
        // ControllerID skips the controller-wide update.
        if (dt != null)
        {
            foreach (DataRow rw in dt.Rows)
            {

                if (rw["ControllerID"] != DBNull.Value)
                {
                    int controllerid = (int)rw["ControllerID"];

                    dbManager.AddParameter("@ControllerID", controllerid, SqlDbType.Int);
                    dbManager.AddParameter("@AreaID", newareaId, SqlDbType.Int);
                    sql = "update Intersections set AreaID = @AreaID where ControllerID = @ControllerID";
                    // Updates every intersection row with this ControllerID, including the one
                    // passed in; the id-based update below covers the case where there is no
                    // controller.
                    dbManager.ExecuteNonQueryWithPrepare(sql);

                }
            }

        }

        dbManager.AddParameter("@IntersectionID", intersectionid, SqlDbType.Int);
        dbManager.AddParameter("@AreaID", newareaId, SqlDbType.Int);
        sql = "update Intersections set AreaID = @AreaID where IntersectionID = @IntersectionID";
        // The bool returned comes only from this final id-based update, not from the
        // controller-wide update above.
        return dbManager.ExecuteNonQueryWithPrepare(sql);

    }

    /// <summary>
    /// Moves a single device of the given system to a new area by running UpdateDeviceArea.
    /// CommandType is not set here, so the command kind is whatever DbManager uses by default.
    /// </summary>
    [WebMethod(Description = "")]
    public bool ChangeDeviceArea(string system, int deviceid, int newareaId)
    {
        DbManager dbManager = new DbManager();


        // Get the initial catalog dynamicaly from connection string 
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        string initialCatalog = builder.InitialCatalog;

        dbManager.AddParameter("@system", system);
        dbManager.AddParameter("@DeviceID", deviceid);
        dbManager.AddParameter("@NewAreaID", newareaId);
        // The current database name is passed along with the device details, read from the
        // InitialCatalog of the GartatroDb connection string.
        dbManager.AddParameter("@GartatroDb", initialCatalog);
        return dbManager.ExecuteNonQuery("UpdateDeviceArea");
    }



    /// <summary>
    /// Returns a single row whose Description holds the distinct names of the areas whose geometry
    /// intersects any of the given enabled arcs, joined with ", ".
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetAreaByArcs(string arcsItems)
    {


        // arcsItems must be JSON with an integer array property arcsList, for example
        // {"arcsList":[3,5]}. Non-integer entries make ToObject throw.
        dynamic jsonObj = JsonConvert.DeserializeObject(arcsItems);

        List<int> arcIds = jsonObj.arcsList.ToObject<List<int>>();


        // Get the initial catalog dynamicaly from connection string 
        SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["GartatroDb"].ConnectionString);
        // The s_arc table is qualified with this database name, so the query reads it from the
        // catalog named in the connection string rather than from the command's default.
        string initialCatalog = builder.InitialCatalog;



        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        StringBuilder arcIdsString = new StringBuilder("");
        // Joins the ids with ", " and no trailing separator; for example [3,5] becomes "3, 5",
        // which fills the IN list below.
        for (int i = 0; i < arcIds.Count; i++)
        {
            arcIdsString.Append(arcIds[i]);
            if (i < arcIds.Count - 1)
            {
                arcIdsString.Append(", ");
            }
        }


        string sqlExecuted = $@"
         SELECT STRING_AGG(Description, ', ') AS Description
                FROM (
                    SELECT DISTINCT a.Description
                    FROM areas a
                    INNER JOIN (
                        SELECT the_geom_native
                        FROM {initialCatalog}.dbo.s_arc SA
                        WHERE SA.disabled = 0 AND SA.ID_ARC IN ({arcIdsString})
                    ) t ON a.Geom.STIntersects(t.the_geom_native) = 1
                ) AS distinct_areas
          ";


        return dbManager.ExecuteQuery(sqlExecuted);
    }


    /// <summary>
    /// Returns the descriptions and ids of areas with areaType 13 whose geometry contains or
    /// touches the point, each joined with ", " into one row.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetEventAreasByCoordinate(float log, float lat)
    {


        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        string sqlExecuted = $@"
DECLARE @x FLOAT = {log.ToString(CultureInfo.InvariantCulture)}; 
DECLARE @y FLOAT = {lat.ToString(CultureInfo.InvariantCulture)}; 
DECLARE @point GEOMETRY;

SET @point = GEOMETRY::Point(@x, @y,4326); 
SELECT STRING_AGG(a.Description, ', ') AS Description ,STRING_AGG(a.AreaId, ', ') AS ids 
FROM areas a
where  a.Geom.STIntersects(@point) = 1 and areaType=13 ;
      
          ";


        return dbManager.ExecuteQuery(sqlExecuted);
    }

    /// <summary>
    /// Checks which of the listed areas contain the point. If none of the listed areas has a
    /// geometry, it returns a marker row instead.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable checkDeviceBelongToTreeOfAreasfloat(float log, float lat, string parentIds)
    {


        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        // Only the entries of parentIds that parse as integers reach the SQL. For example "4, x,
        // 9" becomes "4, 9".
        string parentIdList = SanitizeAreaIdList(parentIds);

        string sqlExecuted = $@"
DECLARE @x FLOAT = {log.ToString(CultureInfo.InvariantCulture)}; 
DECLARE @y FLOAT = {lat.ToString(CultureInfo.InvariantCulture)}; 
DECLARE @point GEOMETRY;

SET @point = GEOMETRY::Point(@x, @y, 4326);


IF (SELECT COUNT(*) FROM areas a WHERE a.areaId IN ({parentIdList})) = 
   (SELECT COUNT(*) FROM areas a WHERE a.areaId IN ({parentIdList}) AND a.Geom IS NULL)
BEGIN
    SELECT  'EmptyAreas' as  EmptyAreas;
END
ELSE
BEGIN
    SELECT 
        STRING_AGG(a.Description, ', ') AS Description,
        STRING_AGG(a.AreaId, ', ') AS ids ,'' as EmptyAreas
    FROM areas a
    WHERE a.Geom.STIntersects(@point) = 1 AND a.areaId IN ({parentIdList});
END";




        return dbManager.ExecuteQuery(sqlExecuted);
    }

    /// <summary>
    /// Splits on commas, trims each part and keeps only parts that parse as integers. Each kept
    /// value is written back in invariant form, so " +07" becomes "7". Invalid parts are dropped
    /// silently, and a null input gives an empty string.
    /// </summary>
    private static string SanitizeAreaIdList(string ids)
    {
        List<string> validIds = new List<string>();
        if (ids != null)
        {
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    validIds.Add(id.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
        return string.Join(", ", validIds.ToArray());
    }


    /// <summary>
    /// Rebuilds the device membership of one area for the chosen system. It first sets areaId to 0
    /// on every device currently in the area, then assigns the area to each device whose UI
    /// coordinates fall inside the area geometry.
    /// </summary>
    [WebMethod(Description = "")]
    public bool MoveDevicesToAssociatedArea(string system, int areaId)
    {


        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;



        string updateDevicesAssociatedArea = "";


        // An unmatched system code leaves the command text empty.
        switch (system)
        {
            case "CET":
            case "DET":
                updateDevicesAssociatedArea = $@"

update intersections set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE i
SET areaId ={areaId}

FROM UI_Intersections ui
left outer join intersections i on i.IntersectionID = ui.IntersectionID
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   

WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE I
SET I.areaId = {areaId}
FROM intersections I
INNER JOIN DetectionUnits DU ON DU.IntersectionID = I.IntersectionID
INNER JOIN Ui_DetectionUnits UDU ON UDU.DetectionUnitID = DU.DetectionUnitID
INNER JOIN area_geom AG ON 
    UDU.WGS84Latitude IS NOT NULL AND
    UDU.WGS84Longitude IS NOT NULL AND
    AG.geom.STIntersects(
        geometry::Point(UDU.WGS84Longitude, UDU.WGS84Latitude, 4326)
    ) = 1";


                break;

            case "CAM":
            case "VBID":
                // CAM and VBID run the same script. Cameras and VBID units are both reset and
                // reassigned, so calling it for either code updates both tables.
                updateDevicesAssociatedArea= $@"

update cameras set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE cameras 
SET areaId ={areaId}

FROM UI_cameras ui
left outer join cameras i on i.CameraId = ui.CameraId
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;  

       WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE VbidUnits 
SET areaId ={areaId}

FROM UI_VbidUnits ui
left outer join VbidUnits i on i.VbidUnitId = ui.VbidUnitId
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   ";



                break;

            case "VMS":
                updateDevicesAssociatedArea = $@"

update VariableMessageSigns set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE VariableMessageSigns 
SET areaId ={areaId}

FROM UI_VariableMessageSigns ui
left outer join VariableMessageSigns i on i.VariableMessageSignID = ui.VariableMessageSignID
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   ";

                break;
            case "LPR":
                updateDevicesAssociatedArea = $@"

update LprUnits set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE LprUnits 
SET areaId ={areaId}

FROM UI_LprUnits ui
left outer join LprUnits i on i.LprUnitID = ui.LprUnitID
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   ";
                break;


            case "ENV":
                updateDevicesAssociatedArea = $@"

update EnvironmentSensors set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE EnvironmentSensors 
SET areaId ={areaId}

FROM UI_EnvironmentSensors ui
left outer join EnvironmentSensors i on i.EnvironmentSensorID = ui.EnvironmentSensorID
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   ";
                break;


            case "PH":
                updateDevicesAssociatedArea = $@"

update ParkingHouses set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE ParkingHouses 
SET areaId ={areaId}

FROM UI_ParkingHouses ui
left outer join ParkingHouses i on i.ParkingHouseID = ui.ParkingHouseID
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   ";
                break;

            case "PS":
                updateDevicesAssociatedArea = $@"

update ParkingSignS set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE ParkingSignS 
SET areaId ={areaId}

FROM UI_ParkingSigns ui
left outer join ParkingSignS i on i.ParkingSignID = ui.ParkingSignID
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   ";


                break;


            case "AVL":
                updateDevicesAssociatedArea = $@"

update Vehicles set areaId=0 where areaId={areaId};

          WITH area_geom AS (
    SELECT geom
    FROM areas
    WHERE areaId = {areaId}
)
UPDATE Vehicles 
SET areaId ={areaId}

FROM UI_Vehicles ui
left outer join Vehicles i on i.VehicleID = ui.VehicleID
JOIN area_geom ON 
    ui.WGS84Latitude IS NOT NULL AND
    ui.WGS84Longitude IS NOT NULL AND
    area_geom.geom.STIntersects(
        geometry::Point(ui.WGS84Longitude, ui.WGS84Latitude, 4326)
    ) = 1;   ";
                break;

        }





        // All statements in the chosen script go to the database as one command text.
        return dbManager.ExecuteNonQuery(updateDevicesAssociatedArea);
    }


    /// <summary>
    /// Returns the UI view row for one device. The view is chosen by the same system codes that
    /// MoveDevicesToAssociatedArea uses, and Id is matched against that view's own key column.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetDeviceCoordinate(string system ,int Id)
    {


        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;



        string query = "";

        switch (system)
        {
            case "CET":
                query = $@"
             select * from UI_Intersections where  IntersectionId ={Id}
          ";
                break;

            case "DET":
                query = $@"
             select * from UI_DetectionUnits where   DetectionUnitID ={Id}
          ";
                break;

            case "CAM":
        
                query = $@"
             select * from UI_Cameras where  CameraId ={Id}
          ";
                break;


            case "VBID":
                query = $@"
             select * from UI_VbidUnits where  VbidUnitID ={Id}
          ";
                break;

            case "VMS":
                query = $@"
             select * from UI_VariableMessageSigns where  VariableMessageSignid ={Id}
          ";
                break;
            case "LPR":
                query = $@"
             select * from UI_LprUnits where  LprUnitID ={Id}
          ";
                break;


            case "ENV":
 
                query = $@"
             select * from UI_EnvironmentSensors where  EnvironmentSensorId ={Id}
          ";
                break;

            case "PH":
                query = $@"
             select * from UI_ParkingHouses where  ParkingHouseID ={Id}
          ";
                break;

            case "PS":
                query = $@"
             select * from UI_ParkingSigns where  ParkingSignID ={Id}
          ";
                break;
            case "AVL":
                query = $@"
             select * from UI_Vehicles where  VehicleID ={Id}
          ";
                break;
        }



        // An unmatched system code reaches this call with an empty query.
        return dbManager.ExecuteQuery(query);
    }

    /// <summary>
    /// Delegates to the GetUserAreas table-valued function with the user id as a typed parameter.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetUserAreas(int userid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@UserID", userid, SqlDbType.Int);
        string sql = "select * from GetUserAreas(@UserID)";
        return dbManager.ExecuteQueryWithPrepare(sql);
    }


    /// <summary>
    /// Areas come from the controller's intersections, one row per intersection, so two
    /// intersections in the same area return that AreaID twice. Intersections without an area are
    /// excluded.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetControllerAreas(int controllerid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@ControllerID", controllerid, SqlDbType.Int);
        string sql = "select AreaID from Controllers C inner join Intersections I on I.ControllerID = C.ControllerID where I.ControllerID = @ControllerID and I.AreaID is not null";
        return dbManager.ExecuteQueryWithPrepare(sql);
    }


    [WebMethod(Description = "")]
    public DataTable GetIntersectionArea(int intersectionid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@IntersectionID", intersectionid, SqlDbType.Int);
        string sql = "select AreaID from Intersections I where I.IntersectionID = @IntersectionID and I.AreaID is not null";

        return dbManager.ExecuteQueryWithPrepare(sql);
    }



    /// <summary>
    /// Same intersection-based lookup, but it matches every controller attached to the roadside
    /// unit, so several controllers can add rows.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetRoadsideUnitAreas(int roadsideunitid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@RoadsideUnitID", roadsideunitid, SqlDbType.Int);
        string sql = "select AreaID from Controllers C inner join Intersections I on I.ControllerID = C.ControllerID where C.RoadsideUnitID = @RoadsideUnitID and I.AreaID is not null";
        return dbManager.ExecuteQueryWithPrepare(sql);
    }


    /// <summary>
    /// A detector has no area column of its own, so its areas are the areas of the intersections on
    /// its controller. A detector whose controller has no intersection with an area returns no
    /// rows.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetDetectorAreas(int detectorid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        dbManager.AddParameter("@DetectorID", detectorid, SqlDbType.Int);

        string sql = @"
            select I.AreaID from 
            Controllers C inner join Intersections I on I.ControllerID = C.ControllerID inner join
            Detectors D on D.ControllerID = C.ControllerID
            where D.DetectorID = @DetectorID and I.AreaID is not null
        ";

        return dbManager.ExecuteQueryWithPrepare(sql);
    }

    /// <summary>
    /// Lamps are resolved the same way as detectors, through their controller's intersections.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetLampAreas(int lampid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;

        dbManager.AddParameter("@LampID", lampid, SqlDbType.Int);

        string sql = @"
            select AreaID from 
            Controllers C inner join Intersections I on I.ControllerID = C.ControllerID inner join
            Lamps L on L.ControllerID = C.ControllerID
            where L.LampID = @LampID and I.AreaID is not null
        ";
        return dbManager.ExecuteQueryWithPrepare(sql);
    }

    [WebMethod(Description = "")]
    public DataTable GetMastraReports()
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        // Commas in MailList are returned as semicolons, so "a,b" becomes "a;b". Rows are ordered
        // by ReportID.
        string sql = "select ReportID,FileName,replace(MailList,',',';') as MailList,DataCoverage,TimeResolution,NoCountTimeout,Description from Mastra_Tasks order by ReportID";
        return dbManager.ExecuteQuery(sql);
    }


    /// <summary>
    /// Returns the sites of a report in SortOrder, adding a ControllerDescription column filled by
    /// matching each site's ControllerID against the controller list built from intersections.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetMastraSitesForReport(int reportid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        dbManager.AddParameter("@ReportID", reportid, SqlDbType.Int);
        string sql = "select * from Mastra_Sites where ReportID = @ReportID  order by SortOrder";
        DataTable sites = dbManager.ExecuteQueryWithPrepare(sql);
        DataTable controllers =  GetControllersFromIntersectionsDataSet(dbManager.ExecuteQuery(@"
            select 
                I.AreaID,
                I.ControllerID,
                I.Description as IntersectionDescription, 
                C.ExternalCode as ControllerExternalCode,
                C.Description as ControllerDescription, 
                CT.Name as ControllerType
                from Intersections I 
                inner join Controllers C on C.ControllerID = I.ControllerID
                left join ControllerTypes CT on C.ControllerTypeID = CT.ControllerTypeID
                WHERE I.ControllerID is not null 
        "));

        // Add also the controller description column
        sites.Columns.Add("ControllerDescription");
        // Committing the schema change before the loop and again after it leaves the returned
        // table with no pending row changes.
        sites.AcceptChanges();
        for (int l=0;l<sites.Rows.Count;l++)
        {
            // Each site row needs a non-null integer ControllerID, or the cast throws. Sites whose
            // controller is not in the list keep a null ControllerDescription.
            int controllerid = (int)sites.Rows[l]["ControllerID"];
            // controllerid is an int, so the filter text is a plain number, for example
            // "ControllerID=12".
            DataRow[] assocontroller = controllers.Select("ControllerID=" + controllerid.ToString());
            if (assocontroller.Length > 0)
            {
                sites.Rows[l]["ControllerDescription"] = assocontroller[0]["Description"];

            }
        }
        sites.AcceptChanges();

        return sites;
    }


    /// <summary>
    /// Returns a report's channels in SortOrder. The left joins keep channels that have no detector
    /// for their site's controller and ProgressID, with null detector columns in those rows.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetMastraChannelsForReport(int reportid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string sql = @"
            select MC.SiteID, MC.ProgressID, MC.ReportedName,MC.ProgressID,D.MaintenanceCode,DT.Name as DetectorType,D.ExternalCode from Mastra_Channels MC
            inner join Mastra_Sites MS on MS.SiteID = MC.SiteID and MC.ReportID = MS.ReportID
            left join 
	            Detectors D on 
		            D.ControllerID = MS.ControllerID AND D.ProgressID = MC.ProgressID
            left join DetectorTypes DT on DT.DetectorTypeID = D.DetectorTypeID
            where MC.ReportID = " + reportid.ToString() + " order by MC.SortOrder";
        return dbManager.ExecuteQuery(sql);
    }


    /// <summary>
    /// Lists the detectors of one controller that are not deleted and are visible, ordered by
    /// ProgressID, together with their type name and ids.
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetDetectorsForController(int controllerid)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string sql = @"SELECT C.ControllerID, D.ProgressID, D.MaintenanceCode, DT.Name as DetectorType, D.ExternalCode, DT.DetectorTypeID AS DetectorTypeID, D.DetectorID, D.ExternalId FROM 
			Controllers C inner join Detectors D on D.ControllerID = C.ControllerID
			left join DetectorTypes DT on DT.DetectorTypeID = D.DetectorTypeID
			WHERE C.ControllerID = " + controllerid.ToString()+" and D.DELETED = 0 AND D.VISIBLE = 1"
			+" ORDER BY ProgressID";
        return dbManager.ExecuteQuery(sql);
    }



    /// <summary>
    /// Adds a report whose ReportID is one more than the current maximum, for example 7 becomes 8.
    /// On an empty table isnull turns the null max into 0, so the first report gets 1.
    /// </summary>
    [WebMethod(Description = "")]
    public bool InsertMastraReport(string description, string filename, int datacoverage, int timeresolution, int nocounttimeout)
    {
        DbManager dbManager = new DbManager();
        dbManager.CommandType = CommandType.Text;
        string sql = @"
                    insert into Mastra_Tasks (ReportID, Description, FileName, DataCoverage,TimeResolution,NoCountTimeout) 
                    select 
                        isnull(max(ReportID),0)+1 as newReportID,
                        @Description,
                        @Filename,
                        @DataCoverage,
                        @TimeResolution,
                        @NoCountTimeout
                    from Mastra_Tasks
                    ";
        // Description and Filename are sent as VarChar parameters of size 50.
        dbManager.AddParameter("@Description", description, SqlDbType.VarChar, 50);
        dbManager.AddParameter("@Filename", filename, SqlDbType.VarChar, 50);
        dbManager.AddParameter("@DataCoverage", datacoverage, SqlDbType.Int);
        dbManager.AddParameter("@TimeResolution", timeresolution, SqlDbType.Int);
        dbManager.AddParameter("@NoCountTimeout", nocounttimeout, SqlDbType.Int);

        return dbManager.ExecuteNonQuery(sql);
    }

}

/*
 * Returns the distinct roadside units (code, type and area) of one controller, but only when that
 * controller also passes the user and area filter.
 */
using OmniaTDO;
using System.Linq;
using System.Web.Services;
using System.Web;
using Tdo;
using System.Data;

public partial class WS_Topology2 : WS_Topology
{
    [WebMethod(Description = "")]
    public DataTable WGetRoadsideUnitsByControllerId(int userId, int areaId, int controllerId)
    {


        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@UserID", userId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@AreaID", areaId, System.Data.SqlDbType.Int, null);
        DB.AddParameter("@ControllerID", controllerId, System.Data.SqlDbType.Int, null);

        // Both conditions must hold at once. A controller outside the user's allowed set, or one
        // with no roadside unit, gives an empty table rather than an error.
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
            C.ControllerID in (select ControllerID from GetIntersectionsForUserFilteredByArea(@UserID,@AreaID,1)) and C.ControllerID = @ControllerID
        order by 
            RoadsideUnitExternalCode

        ";

        return DB.ExecuteQueryWithPrepare(SQL);
    }

}

/*
 * Maps a device id and a type name to an area id. A switch picks one query for controllers,
 * detectors or detection units. The query runs once, and the first row's AreaID is parsed into the
 * result, which starts at -1.
 */
using OmniaTDO;
using System.Web.Services;
using System.Web;
using Tdo;
using System.Data;

public partial class WS_Topology2 : WS_Topology
{

    //verifica di un device se appartiene ad un'area, nel caso ritorna l'id dell'area,se non ha l'area ritorna 0 altrimenti ritorna -1 in caso di errore
    [WebMethod(Description = "")]
    public int GetDeviceArea(int deviceID, string deviceType)
    {
        int areaID = -1;
        string SQL = "";
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        DB.AddParameter("@deviceID", deviceID, System.Data.SqlDbType.Int, null);

        // Matching is exact and case-sensitive. Any other deviceType leaves SQL empty, which skips
        // the query and returns -1.
        switch (deviceType)
        {
            case "controller":
                // A controller with no intersection yields no row, so the result stays -1; with
                // several intersections, the first row returned wins.
                SQL = @"
                        SELECT I.AreaID
                        FROM Controllers C
                        INNER JOIN
                        Intersections I ON C.ControllerID = I.ControllerID
                        WHERE C.ControllerID=@deviceID
                        ";
                break;
            case "detector":
                // The area is taken from the controller's intersection first, then from the
                // detection unit's intersection, else 0. The left joins keep the detector row, so
                // a detector without an area returns 0 rather than -1.
                SQL = @"
                        SELECT
                            COALESCE(I.AreaID,DUI.AreaID,0) AS AreaID
                        FROM Detectors D
                        LEFT JOIN
                        Intersections I ON D.ControllerID = I.ControllerID
                        LEFT JOIN
                        DetectionUnits DU ON D.DetectionUnitID = DU.DetectionUnitID
                        LEFT JOIN
                        Intersections DUI ON DU.IntersectionID = DUI.IntersectionID
                        WHERE D.DetectorID=@deviceID
                        ";
                break;
            case "detection_unit":
                SQL = @"
                       SELECT I.AreaID
						FROM Intersections I
						INNER JOIN DetectionUnits D ON D.IntersectionID = I.IntersectionID
                        WHERE D.DetectionUnitID=@deviceID
                        ";
                break;
        }
        if (SQL != "")
        {
            DataTable tbl = DB.ExecuteQueryWithPrepare(SQL);
            // A null AreaID turns into an empty string through DBNull.ToString. int.Parse then
            // throws, the empty catch swallows the exception, and -1 is returned.
            try
            {
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    areaID = int.Parse(tbl.Rows[0]["AreaID"].ToString());
                }
            }
            catch { }
        }
        return areaID;
    }
}

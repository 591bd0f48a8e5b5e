/*
 * Returns every column of the Areas rows whose AreaType equals the given value, as a DataTable
 * from one parameterized text query.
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
    /// Ritorna le aree del tipo indicato
    /// </summary>
    [WebMethod(Description = "")]
    public DataTable GetAreasByType(int areaType)
    {
        DbManager DB = new DbManager();
        DB.CommandType = System.Data.CommandType.Text;
        // The type value is bound as an Int parameter rather than written into the SQL string.
        DB.AddParameter("@AreaType", areaType, System.Data.SqlDbType.Int, null);

        string SQL = @"select * from Areas where AreaType = @AreaType";

        return DB.ExecuteQueryWithPrepare(SQL);
    }
}

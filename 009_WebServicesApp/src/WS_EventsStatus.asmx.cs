using System.Data;
using System.Data.SqlClient;
using System.Web.Services;

/// <summary>
/// Events status of the intersections, read by the desktop's events status controls
/// </summary>
[WebService(Namespace = "http://omnia.elvovia.it/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WS_EventsStatus : System.Web.Services.WebService
{
    /// <summary>
    /// The general plant events from the reference on; recordYetToSend is how many are left for
    /// the next cycles (0 when the procedure leaves it unset).
    /// </summary>
    [WebMethod(Description = "Events Status - Get the general plant events")]
    public DataTable GetImpGen(bool fullCycle, int reference, bool refreshArchive, out int recordYetToSend)
    {
        SqlParameter records = new SqlParameter("@RecordYetToSend", SqlDbType.Int);
        DbManager manager = new DbManager();
        manager.AddParameter("@FullCycle", fullCycle, SqlDbType.Bit);
        manager.AddParameter("@Reference", reference, SqlDbType.Int);
        manager.AddParameter("@RefreshArchive", refreshArchive, SqlDbType.Bit);
        manager.AddParameter(records, ParameterDirection.Output);

        DataTable events = manager.ExecuteQuery("GetImpGen");
        recordYetToSend = records.Value is int ? (int)records.Value : 0;
        return events;
    }
}

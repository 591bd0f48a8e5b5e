/*
 * Exposes GetData, which asks the events status service for one batch of ImpGen rows and reshapes
 * each row into a flat object for the client grid. The caller passes its position in a cycle
 * count, and the last cycle requests a full load. Blank or placeholder text columns become empty
 * strings, so the client gets strings instead of nulls for those fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ImageLibraryTypes;

public partial class UC_eventsstatus_impgen : System.Web.UI.UserControl
{
    #region Page load

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    #endregion

    #region JSON
    /// <summary>
    /// fullCycle is true only when Cycle equals totCycles, for example Cycle 5 of 5. The service
    /// reports through recordYetToSend how many records remain, which is sent back as HowMany,
    /// while RecordCount is the size of this batch.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static JsonPagingResultToReturn GetData(int Cycle, int totCycles, int Reference, bool RefreshArchive)
    {
        WebDesktopApp.WS_Configuration.WS_EventsStatus ws = new WebDesktopApp.WS_Configuration.WS_EventsStatus();
        bool fullCycle = Cycle == totCycles;
        int recordYetToSend = 0;
        DataTable dt = ws.GetImpGen(fullCycle, Reference, RefreshArchive, out recordYetToSend);

        // Description columns starting with '-' are treated as blank. Nullable ints are tested
        // through ToString, which is empty for null, so a null LogValueTypeID gives "" and a null
        // Level gives "0".
        return new JsonPagingResultToReturn() { DataSourceReference = Reference, HowMany = recordYetToSend, RecordCount = dt.Rows.Count, FullCycle = fullCycle, Data = dt.AsEnumerable().Select(d => new
        {
            cycles = d.Field<int>("Cycles"),/* Cicli */
            intid = d.Field<int>("IntersectionID"),/* interseziuone */
            evid = d.Field<int>("EventTypeID"),/* evento #, */
            bclass = d.Field<string>("ImgClass"),/* alla barretta */
            evdesc = d.Field<string>("EventDescription"),/* descrizione descrizione evento, */

            tvid = d.Field<int>("LogValueID"),/* valore # */
            tvdesc = !string.IsNullOrEmpty(d.Field<string>("LogValueDescription")) ? d.Field<string>("LogValueDescription") : "",/* descrizione descrizione valore, */
            tvdesc1 = (!string.IsNullOrEmpty(d.Field<string>("LogLineDescription")) && d.Field<string>("LogLineDescription")[0] != '-') ? d.Field<string>("LogLineDescription") : "",/* descrizione descrizione1 valore, */
            tvdesc2 = (!string.IsNullOrEmpty(d.Field<string>("LogLineDescription2")) && d.Field<string>("LogLineDescription2")[0] != '-') ? d.Field<string>("LogLineDescription2") : "",/* descrizione descrizione2 valore, */
            tvdesc3 = (!string.IsNullOrEmpty(d.Field<string>("LogLineDescription3")) && d.Field<string>("LogLineDescription3")[0] != '-') ? d.Field<string>("LogLineDescription3") : "",/* descrizione descrizione3 valore */
            tvtype = !string.IsNullOrEmpty(d.Field<Nullable<int>>("LogValueTypeID").ToString()) ? d.Field<int>("LogValueTypeID").ToString() : "",
            tvstart = !string.IsNullOrEmpty(d.Field<string>("LogValueBgColor")) ? d.Field<string>("LogValueBgColor") : "",
            tvend = !string.IsNullOrEmpty(d.Field<string>("LogValueFgColor")) ? d.Field<string>("LogValueFgColor") : "",

            lvl = !string.IsNullOrEmpty(d.Field<Nullable<int>>("Level").ToString()) ? d.Field<int>("Level").ToString() : "0",/* livello, */
            ldesc = !string.IsNullOrEmpty(d.Field<string>("LevelDescription")) ? d.Field<string>("LevelDescription") : "",/* descrizione descrizione livello, */
            ldesc1 = (!string.IsNullOrEmpty(d.Field<string>("LevelDescription1")) && d.Field<string>("LevelDescription1")[0] != '-') ? d.Field<string>("LevelDescription1") : "",/* descrizione1 descrizione livello, */
            ldesc2 = (!string.IsNullOrEmpty(d.Field<string>("LevelDescription2")) && d.Field<string>("LevelDescription2")[0] != '-') ? d.Field<string>("LevelDescription2") : "",/* descrizione2 descrizione livello, */
            ldesc3 = (!string.IsNullOrEmpty(d.Field<string>("LevelDescription3")) && d.Field<string>("LevelDescription3")[0] != '-') ? d.Field<string>("LevelDescription3") : "",/* descrizione3 descrizione livello, */

            cls = !string.IsNullOrEmpty(d.Field<string>("ImgClass")) ? d.Field<string>("ImgClass") : "",

            ed = getLongDate(d.Field<DateTime>("UTCCreationDate")),/* data segnalazione, */
            ct = d.Field<int>("ControllerTypeID"),
            uid = !string.IsNullOrEmpty(d.Field<string>("ControllerExternalCode")) ? d.Field<string>("ControllerExternalCode") : "",/* codice univoco del controllore, */
            intd = !string.IsNullOrEmpty(d.Field<string>("IntersectionDescription")) ? d.Field<string>("IntersectionDescription") : ""/* descrizione impianto */
        })};
    }

    /// <summary>
    /// Uses DateTime.ToString() with the thread's current culture and no time zone change, so the
    /// UTC creation date is sent as plain formatted text.
    /// </summary>
    private static string getLongDate(DateTime date)
    {
        return date.ToString();
    }

    #endregion
}

/*
 * Fetches traffic-scenario profiles in the caller's language from the WS_Gartatro service and
 * shapes them into a rows/total/success object, and sends event-model IDs for a scenario step to
 * the same service.
 */
namespace WebDesktopApp
{
    using System.Collections.Generic;
    using System.Data;
    using System.Dynamic;
    using System.Web;

    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {
        private object GetProfiles(int userID, HttpContext context)
        {
            dynamic jsonObj = new ExpandoObject();
            jsonObj.rows = new List<ExpandoObject>();
            var rows = new List<ExpandoObject>();
            var obj = new WS_Gartatro.WS_Gartatro();
            // The language comes from the request context, so profile text follows the caller's
            // current language.
            var dt = obj.TSGetProfiles(Util.GetCurrentLangForGartatro(context, false));
            if (dt != null && dt.Rows.Count > 0)
            {
                jsonObj.total = 0;
                if (dt != null && dt.Rows.Count > 0)
                {
                    jsonObj.total = dt.Rows.Count;
                }
                jsonObj.success = true;
                foreach (DataRow row in dt.Rows)
                {
                    dynamic jsonRow = new ExpandoObject();
                    // Each row becomes an {id, text} pair, and a non-string value gives null text.
                    jsonRow.id = (int)row["id"];
                    jsonRow.text = row["value"] as string;
                    rows.Add(jsonRow);
                }
                jsonObj.rows = rows;
            }
            else
            {
                // Empty or null results still report success, with empty rows and total 0.
                jsonObj.rows = new string[] { };
                jsonObj.success = true;
                jsonObj.total = 0;
            }
            return jsonObj;

        }
        private bool PostModel(int scenarioID,int stepcodeID,List<int> data)
        {
            var obj = new WS_Gartatro.WS_Gartatro();
            // The list is copied to an array for the service, and a null list throws before the
            // call.
            return obj.TSPostEventModels(scenarioID, stepcodeID, data.ToArray());
        }
    }
}

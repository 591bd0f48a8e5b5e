/*
 * Builds a two-level tree for a scenario view: a root object holds one expanded group node, and
 * that group holds one leaf per scenario row that the web service returns for the current
 * language. Nodes are ExpandoObjects, so the property names set here are the node fields.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {
        private object GetScenarios(HttpContext context)
        {
            dynamic root = new ExpandoObject();
            root.root = true;
            root.children = new List<ExpandoObject>();

            dynamic scenariosNode = new ExpandoObject();
            // The group node gets fixed placeholder values for every field a scenario leaf
            // carries.
            scenariosNode.ScenID = -2;
            scenariosNode.ScenName = (string)HttpContext.GetGlobalResourceObject("TrafficScenarios", "Traffic Scenarios");
            scenariosNode.ScenDayType = "";
            scenariosNode.ScenDayTypeID = -1;
            scenariosNode.ScenStatusID = -1;
            scenariosNode.expanded = true;
            scenariosNode.leaf = false;
            scenariosNode.children = new List<ExpandoObject>();

            WS_Gartatro.WS_Gartatro ws_gartatro = new WS_Gartatro.WS_Gartatro();
            System.Data.DataTable dtScenarios = ws_gartatro.TSGetScenarios(Util.GetCurrentLangForGartatro(context, true));
            // A null or empty table still yields the group node, with no children.
            if (dtScenarios != null && dtScenarios.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dtScenarios.Rows)
                {
                    dynamic scenarioNode = new ExpandoObject();
                    // These casts unbox: the column must hold exactly int (StatusID exactly
                    // short), and DBNull throws, whereas the string casts give null.
                    scenarioNode.ScenID = (int)dr["id"];
                    scenarioNode.ScenName = dr["name"] as string;
                    scenarioNode.ScenDayType = dr["daytype"] as string;
                    scenarioNode.ScenDayTypeID = (int)dr["daytypeid"];
                    scenarioNode.ScenStatusID = (short)dr["StatusID"];
                    scenarioNode.leaf = true;
                    ((List<ExpandoObject>)scenariosNode.children).Add(scenarioNode);
                }
            }
            ((List<ExpandoObject>)root.children).Add(scenariosNode);
            return root;
        }
    }
}

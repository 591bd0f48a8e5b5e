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

            dynamic child3 = new ExpandoObject();
            child3.ScenID = -2;
            child3.ScenName = (string)HttpContext.GetGlobalResourceObject("TrafficScenarios", "Traffic Scenarios");
            child3.ScenDayType = "";
            child3.ScenDayTypeID = -1;
            child3.ScenStatusID = -1;
            child3.expanded = true;
            child3.leaf = false;
            // This node is always added to root, so a null or empty table still yields one
            // expanded node with no children.
            child3.children = new List<ExpandoObject>();

            WS_Gartatro.WS_Gartatro ws_gartatro = new WS_Gartatro.WS_Gartatro();
            System.Data.DataTable dtScenarios = ws_gartatro.TSGetScenarios(Util.GetCurrentLangForGartatro(context, true));
            if (dtScenarios != null && dtScenarios.Rows.Count > 0)
            {
                foreach (System.Data.DataRow dr in dtScenarios.Rows)
                {
                    dynamic child4 = new ExpandoObject();
                    child4.ScenID = (int)dr["id"];
                    // "as string" turns DBNull into null instead of throwing.
                    child4.ScenName = dr["name"] as string;
                    child4.ScenDayType = dr["daytype"] as string;
                    child4.ScenDayTypeID = (int)dr["daytypeid"];
                    // Unboxing casts need the exact column type: StatusID must be Int16, and id
                    // and daytypeid must be Int32. DBNull or any other type throws
                    // InvalidCastException.
                    child4.ScenStatusID = (short)dr["StatusID"];
                    child4.leaf = true;
                    ((List<ExpandoObject>)child3.children).Add(child4);
                }
            }
            ((List<ExpandoObject>)root.children).Add(child3);
            return root;
        }
    }
}

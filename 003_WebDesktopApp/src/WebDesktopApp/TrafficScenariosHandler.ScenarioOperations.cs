/*
 * Wraps traffic-scenario operations of the WS_Gartatro web service for the handler. Each method
 * creates a fresh service proxy, passes its arguments on, and returns the service's result
 * unchanged. GetStepCodes is the only one that reshapes data: it turns the service's step-code
 * table into a single grid row whose cells are keyed by time slot, using GetIndexByStepCode to map
 * each step code to a column.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Data;
using System.Dynamic;
using System.Web.Script.Serialization;

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {
        private int AddScenario(string name, int dayTypeID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            return ws.TSAddScenario(name, dayTypeID);
        }

        private bool UpdateScenario(int scenarioID, string name, int dayTypeID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            return ws.TSUpdateScenario(scenarioID, name, dayTypeID);
        }

        private bool DeleteScenario(int scenarioID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            return ws.TSDeleteScenario(scenarioID);
        }

        private bool DeleteEvtModel(int scenID, int stepcodeID, int evtModelID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            return ws.TSDeleteEvtModel(scenID, stepcodeID, evtModelID);
        }

        private bool DeleteCentroid(int scenID, int stepcodeID, int zoneID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            return ws.TSDeleteCentroid(scenID, stepcodeID, zoneID);
        }

        private object GetStepCodes(int scenarioID, HttpContext context)
        {
            // The response always reports success and a total of 1, because every step code is
            // folded into the single row built below.
            dynamic result = new ExpandoObject();
            result.rows = new List<ExpandoObject>();
            result.success = true;
            result.total = 1;

            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            System.Data.DataTable dt = ws.TSGetStepCodes(scenarioID);
            // A null or empty table still yields one row, with only cell0 set to 1.
            if (dt!=null && dt.Rows.Count>0)
            {
                dynamic row = new ExpandoObject();
                IDictionary<string, object> cells = row as IDictionary<string, object>;

                foreach (DataRow drow in dt.Rows)
                {
                    // These casts need the columns to hold boxed Int16 values; any other boxed
                    // type throws InvalidCastException.
                    short stepcode = (short)drow["STEP_CODE"];
                    short statusID = (short)drow["StatusID"];
                    int idx = 0;
                    // Step code 1440 goes to cell0; any other lands two columns past its hourly
                    // index, so 480 gives idx 8 and key cell10. Add throws if two codes share a
                    // key, such as 60 and 90.
                    if (stepcode != 1440)
                    {
                        idx = GetIndexByStepCode(stepcode);
                        cells.Add("cell" + (idx + 2).ToString(), statusID);
                    }
                    else
                        cells.Add("cell0", statusID);
                }
                result.rows.Add(row);
            }
            else
            {
                dynamic row = new ExpandoObject();

                row.cell0 = 1;

                result.rows.Add(row);
            }

            return result;
        }

        private bool UpdateStepCode(int scenarioID, int stepcodeID, int statusID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            return ws.TSUpdateStepCode(scenarioID, stepcodeID, statusID);
        }

        private int GetIndexByStepCode(int stepcode)
        {
            // Integer division truncates, so codes 0 to 59 map to 0 and 1439 maps to 23.
            return stepcode / 60;
        }

        private bool PostCentroids(int scenarioID, int stepcodeID, List<WS_Gartatro.Centroid> data)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            // A null list throws at ToArray before anything reaches the service.
            return ws.TSPostCentroids(scenarioID, stepcodeID, data.ToArray());
        }
    }
}

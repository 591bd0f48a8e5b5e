/*
 * Passes POC operations for a traffic scenario step to the WS_Gartatro web service; every method
 * builds a fresh service client and returns the service's boolean result unchanged.
 */
using System.Web;
using System.Collections.Generic;
using System.Security.Policy;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Xml.Serialization;
using WebDesktopApp.WS_Gartatro;

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {
        #region POCs stuff

        private bool PostPocs(int scenarioID, int stepcodeID, List<POC> data)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            // ToArray copies the list into an array, so all POCs travel in one service call.
            return ws.TSPostPOCs(scenarioID, stepcodeID, data.ToArray());
        }

        private bool DeletePoc(int scenarioID, int stepcodeID, int pocID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            // The POC is identified by scenario, step code and POC ID together.
            return ws.TSDeletePOC(scenarioID, stepcodeID, pocID);
        }

        private bool GenerateStepCodeForPOC(int scenID, int stepcodeID)
        {
            WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
            // The step code is generated on the service side, and nothing is kept locally.
            return ws.TSGenerateStepCodeForPOC(scenID, stepcodeID);
        }

        #endregion POCs stuff
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Configuration;
using System.Web.Security;

namespace WebDesktopApp
{
    public partial class SimulationOverview : OMNIAPage
    {

        public override string GetPageAccessFunctionCode()
        {
            return null;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            /*Init Sessions*/
            WS_Access.WS_Access2 sAccess = new WS_Access.WS_Access2();
            DateTime sTime = DateTime.Now.ToUniversalTime();
            DateTime eTime = DateTime.Now.AddMonths(1).ToUniversalTime();
            WS_Access.User user = sAccess.GetUserDetails(1);
            user._strAuthenticationToken = OmniaBaseLibrary.Security.OmniaSecurity.GetAuthenticationToken(user._strUsername, user._strDomain, Request["ninjamode"], sTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"), eTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fff'Z'"));
            user._vUserRoles = new String[] { "ADM" };
            Session.Add("currentUser", user);
            FormsAuthentication.SetAuthCookie(user._strFirstName + user._strLastName, false);
            /*Finished Init Sessions*/


            PreRender += EmptyPage_PreRender;
            ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
            Layout.is4Layout = true;
            Layout.RenderAnyWay = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }


        void EmptyPage_PreRender(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                WS_Configuration.WS_Configuration ws = new WS_Configuration.WS_Configuration();
                string strategyId = Request.QueryString["StrategyId"];
                string baseUrl = ws.GetParameterValueFromSystemParameters("StrategyManagerPath", "");

                var client = new HttpClient();

                try
                {
                    var response = client.GetAsync(baseUrl + "/GetActionSets?StrategyId=" + strategyId);
                    response.Wait();
                    var server_response = response.Result.Content.ReadAsStringAsync();
                    server_response.Wait();
                    string dataStr = server_response.Result;

                    IList<ActionSetModel> actionSets = JsonConvert.DeserializeObject<IList<ActionSetModel>>(dataStr);
                    int simulationGroupId = Convert.ToInt32(actionSets.First()?.SimulationGroupId);

                    KpiColumnGrid kpiColumnGrid = new KpiColumnGrid();
                    Dictionary<string, string> requestParams = new Dictionary<string, string>();
                    requestParams.Add("simulationGroupId", Convert.ToString(simulationGroupId));
                    String jsonResponse = kpiColumnGrid.GetBackJson(requestParams);
                    IList<KpiColumnGridRow> columnGridList = JsonConvert.DeserializeObject<IList<KpiColumnGridRow>>(jsonResponse);
                    Util.ForEach(actionSets.OrderBy(a => a.SimulationID), _ => _.SimulationDescription = columnGridList.Where(cgl => _.SimulationID == cgl.simulationId).First().text);

                    dataStr = JsonConvert.SerializeObject(actionSets);

                    int uiVersion = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);

                    OMNIA master = (OMNIA)Master;
                    OmniaUserRights.GetRightsFromSession(Session);
                    master.RegisterClientScriptResourceInHeader(" var actionSets = " + dataStr + ";", false);
                    master.RegisterClientScriptResourceInHeader(" var simulationGroupId = " + simulationGroupId.ToString() + ";", false);
                    master.RegisterClientStyleResourceInHeader("css/SimulationOverview.css");
                    master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + uiVersion.ToString() + ";", false);
                    master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
                    master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
                    master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSimulationOverview.js");
                    master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SimulationOverview.js");
                }
                catch (Exception)
                {
                    Response.Write("strategy manager or strategy id not found!");
                }
            }
        }
    }

    class ActionSetModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? SimulationGroupId { get; set; }
        public int? SimulationID { get; set; }
        public string SimulationDescription { get; set; }
        public bool? IsBase { get; set; }
        public DateTime LastUpdate { get; set; }
        public int? SimulatedServiceLevel { get; set; }
        public bool IsSimulating { get; set; }
    }
}

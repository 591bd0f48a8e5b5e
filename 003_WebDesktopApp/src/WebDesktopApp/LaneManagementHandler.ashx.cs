/*
 * Serves JSON requests for lane management on a street, picking the work from the request
 * parameter and answering with the JSON string a helper method returns. Read requests ask the
 * WS_Gartatro web service for configurations, combinations or sequences, or build current panel
 * data by joining VMS status rows, snapshot rows, module tags and scenario assignments by PanelId.
 * Write requests save or delete a scenario through WS_Gartatro. When the service answers OK, they
 * send follow-up events through a PTV adapter client and record the user action, and errors in
 * those follow-ups are caught so the success flag holds. Each helper returns a Tuple whose flag
 * chooses between a normal answer and status 500. The diagnostic gateway address is read into
 * static fields shared by all handler instances.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using Braroro.Elvovia.TC.Omnia.PtvAdapterClient;
using WebDesktopApp.Classes;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_Status;

namespace WebDesktopApp
{
    /// <summary>
    /// Handler that realize comunication for Lane Managament controller.
    /// </summary>
    public class LaneManagementHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set at the start of each ProcessRequest call and used for that call's request and
        /// response only; the helper methods take their inputs as parameters instead.
        /// </summary>
        private HttpContext _context;

        /// <summary>
        /// Diagnostic gateway base address read from system parameters; being static, one value
        /// serves all requests and handler instances.
        /// </summary>
        private static string urlDiagnosticGatewayApiAddress = "";
        /// <summary>
        /// Derived from the address above; GetCurrentData checks this field, not the address, to
        /// choose between the diagnostic gateway and WS_Status2.
        /// </summary>
        private static string urlDGApiSPWithoutParams = "";

        /// <summary>
        /// Trace all incoming requests for Lane managements and executes calls to external PTV Adapter.
        /// Process request and process the different request that we have process, that could be
        ///  * get the configuration of scenarios. JSON with scenarios
        ///  * get combinations
        ///  * get the array of candidate modules (IDs) to be selected per panel
        ///  * get Current Data JSON
        ///  * Integrate current data JSON with module tag JSON
        ///  * Save or delete the scenario.
        /// </summary>
        /// <param name="context"></param>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            Tuple<bool, string> response = null;

            // Configuration is loaded only while both fields are empty. If the configured address
            // is empty, both stay empty and the parameter is read again on the next request; once
            // an address is found it is kept from then on.
            if (string.IsNullOrWhiteSpace(urlDiagnosticGatewayApiAddress) && string.IsNullOrWhiteSpace(urlDGApiSPWithoutParams))
            {
                initStrings();
            }

            _context               = context;
            // Set before dispatch so error bodies are labelled as JSON too.
            _context.Response.ContentType = "application/json";

            // A missing or non-numeric value becomes null, e.g. streetId=12 gives 12 and
            // streetId=abc gives null; most branches below then skip their helper call.
            int? streetId = int.TryParse(_context.Request["streetId"], out int parsedStreetId)
                ? parsedStreetId
                : (int?)null;

            int? scenarioId = int.TryParse(_context.Request["scenarioId"], out int parsedScenarioId)
                ? parsedScenarioId
                : (int?)null;
            // An unknown or missing request value matches no case, leaves response null and so
            // ends in a 500.
            string request = _context.Request["request"];
            switch (request)
            {
                case "configurations":
                    // Without a street the branch breaks with response still null, which the end
                    // of the method turns into status 500.
                    if (streetId == null)
                    {
                        break;
                    }

                    response = GetConfigurationsJSON(streetId.Value);
                    break;

                case "combinations":
                    if (streetId == null)
                    {
                        break;
                    }

                    response = GetCombinationsJSON(streetId.Value);
                    break;

                // The only request that needs neither id.
                case "sequences":
                    response = GetSequencesJSON();
                    break;

                case "currentdata":
                    if (streetId == null)
                    {
                        break;
                    }

                    response = GetCurrentDataJSON(streetId.Value);
                    break;

                case "setscenario":
                    if (streetId == null)
                    {
                        break;
                    }

                    // A blank modulesPanel parameter gives null; SetScenario then throws in its
                    // first ForEach, which its outer catch turns into an ErrorMessage answer.
                    var modulesPanel = string.IsNullOrWhiteSpace(_context.Request["modulesPanel"])
                        ? null
                        : JsonConvert.DeserializeObject<List<LM_ModulesPanelScenario>>(_context.Request["modulesPanel"]);

                    response = SetScenario(scenarioId, modulesPanel, streetId);

                    break;

                case "deletescenario":
                    // Deleting needs only scenarioId; streetId may stay null, in which case
                    // DeleteScenario sends no speed-limit events and logs StreetId as null.
                    if (scenarioId != null)
                    {
                        response = DeleteScenario(scenarioId.Value, streetId);
                    }
                    break;
            }

            // A true flag writes the helper's JSON with the default status; a false flag, or no
            // helper call at all, gives 500 with whatever Item2 holds, which is null when nothing
            // was called.
            if (response != null && response.Item1)
            {
                _context.Response.Write(response.Item2);
            }
            else
            {
                _context.Response.StatusCode = 500;
                _context.Response.Write(response?.Item2);
            }
        }

        /// <summary>
        /// Method to read from configurations tho Dependency Diagnostic webservice keys
        /// </summary>
        private void initStrings()
        {
            // Reads DiagnosticGatewayApiAddress with an empty default.
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            urlDiagnosticGatewayApiAddress =
                wsConfig.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();
            // Plain concatenation: for an address ending in a slash, the result is that address
            // followed by Diagnostic/GetDataTable/; an empty address keeps this empty too.
            urlDGApiSPWithoutParams = urlDiagnosticGatewayApiAddress == "" ? ""
                : $"{urlDiagnosticGatewayApiAddress}Diagnostic/GetDataTable/";
        }

        /// <summary>
        /// Get configuration of scenarios, correspond with each corridor. 
        /// </summary>
        /// <param name="streetId"></param>
        /// <returns>JSON configurations</returns>
        private Tuple<bool, string> GetConfigurationsJSON(int streetId)
        {
            // result turns true only after the web service call returns; an exception leaves it
            // false, so ProcessRequest answers 500 with the ErrorMessage object.
            bool result     = false;
            string jsonData = "";
            try
            {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
                string   jsonAux   = wsGartatro.GetConfigurations(streetId);

                if (!string.IsNullOrWhiteSpace(jsonAux))
                {
                    jsonData = jsonAux;
                }
                else
                {
                    // A blank answer from the service becomes an empty JSON array, so a street
                    // with nothing configured still gets an array rather than an empty body.
                    jsonData = "[]";
                }

                result = true;
            }
            catch (Exception ex)
            {
                jsonData = "{\"ErrorMessage\":\"" + ex.Message + "\"}";
            }

            return new Tuple<bool, string>(result, jsonData);
        }

        /// <summary>
        /// Get Combination of the modules, that are validates.
        /// </summary>
        /// <param name="streetId"></param>
        /// <returns>JSON Combinations</returns>
        private Tuple<bool, string> GetCombinationsJSON(int streetId)
        {
            // Same pattern as GetConfigurationsJSON: blank service output becomes [] and an
            // exception becomes an ErrorMessage object with a false flag.
            bool result     = false;
            string jsonData = "";
            try
            {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
                string   jsonAux   = wsGartatro.GetCombinations(streetId);

                if (!string.IsNullOrWhiteSpace(jsonAux))
                {
                    jsonData = jsonAux;
                }
                else
                {
                    jsonData = "[]";
                }

                result = true;
            }
            catch (Exception ex)
            {
                jsonData = "{\"ErrorMessage\":\"" + ex.Message + "\"}";
            }

            return new Tuple<bool, string>(result, jsonData);
        }

        /// <summary>
        /// Not tied to a street; otherwise it follows the same blank-to-[] and
        /// exception-to-ErrorMessage pattern as the other getters.
        /// </summary>
        private Tuple<bool, string> GetSequencesJSON()
        {
            bool result     = false;
            string jsonData = "";
            try
            {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
                string   jsonAux   = wsGartatro.GetSequences();

                if (!string.IsNullOrWhiteSpace(jsonAux))
                {
                    jsonData = jsonAux;
                }
                else
                {
                    jsonData = "[]";
                }

                result = true;
            }
            catch (Exception ex)
            {
                jsonData = "{\"ErrorMessage\":\"" + ex.Message + "\"}";
            }

            return new Tuple<bool, string>(result, jsonData);
        }

        /// <summary>
        /// Get all the data and create a JSON that will be sended to Controller
        /// </summary>
        /// <param name="streetId"></param>
        /// <returns>JSON with Current data</returns>
        private Tuple<bool, string> GetCurrentDataJSON(int streetId)
        {
            bool result     = false;
            string jsonData = "";
            try
            {
                // Three independent reads for the same street; an exception in any of them skips
                // serialization and returns the ErrorMessage object with a false flag.
                List<LM_CurrentDataDto>  currentData   = GetCurrentData(streetId);
                List<LM_ModuleTagDto>    modulesTags   = GetModulesTag(streetId);
                List<LM_ScenarioPanelDto> scenarioTags = GetScenarioPanels(streetId);

                // Produces one JSON object per status row, joined with that panel's module tags
                // and scenario id by PanelId.
                jsonData =
                    JsonConvert.SerializeObject(CastDataDtosToJSObject(currentData, modulesTags, scenarioTags));
                result = true;
            }
            catch (Exception ex)
            {
                jsonData = "{\"ErrorMessage\":\"" + ex.Message + "\"}";
            }

            return new Tuple<bool, string>(result, jsonData);
        }

        private Tuple<bool, string> SetScenario(int? scenarioId, List<LM_ModulesPanelScenario> modulesPanels, int? streetId)
        {
            bool result = false;
            string jsonData;

            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
            try
            {
                // Flattens the request: panelList gets one id per submitted entry and
                // modulePanelList one row per module. For example, panel 5 with modules 11 and 12
                // plus panel 6 with module 13 give panels [5,6] and rows (5,11), (5,12), (6,13),
                // each row carrying its module's ImgTag.
                List<int>                  panelList       = new List<int>();
                List<LM_ModulePanelList>   modulePanelList = new List<LM_ModulePanelList>();

                modulesPanels.ForEach(modulesPanel =>
                {
                    panelList.Add(modulesPanel.PanelId);
                    modulesPanel.Modules.ForEach(module =>
                    {
                        modulePanelList.Add(new LM_ModulePanelList()
                            {
                                PanelId = modulesPanel.PanelId, 
                                ModuleId = module.ModuleId,
                                ImgTag = module.ImgTag
                            });
                    });
                });

                // A null scenarioId is passed through as is; the service's string answer decides
                // the rest of the method.
                string response = wsGartatro.SetScenario(scenarioId, panelList.ToArray(), modulePanelList.ToArray());

                // Any answer starting with OK counts as success, including forms such as OK-42
                // that carry an id.
                if (response.StartsWith("OK"))
                {
                    WS_Configuration.WS_Configuration wsConf = new WS_Configuration.WS_Configuration();
                    string empathMessageTasksRestAddress =
                        wsConf.GetParameterValueFromSystemParameters("EmpathMessageTasksRestAddress", "");
                    int id = 0;

                    // The start request goes out only when an address is configured and the text
                    // left after removing OK- parses as an integer: OK-42 gives id 42, while a
                    // bare OK stays OK and is skipped.
                    if (empathMessageTasksRestAddress != "" &&
                        int.TryParse(response.Replace("OK-", ""), out id))
                    {
                        SendRestRequest("scenarioStart", id, empathMessageTasksRestAddress);
                    }

                    // The flag is set here, before the adapter and audit steps, so errors caught
                    // in those later steps leave it true.
                    result = true;
                    jsonData = "{\"ResultMessage\":\"" + response + "\"}";

                    // send evt also to ptvAdapterClient
                    try {

                    // The client comes from HttpClientProvider under the tag PtvAdapter. The
                    // factory reads the PtvAdapter parameter section, takes the ParamValue of the
                    // row whose ParamName is BaseUri and sets a 200 second timeout. If the factory
                    // runs and finds no BaseUri row, First throws, the empty catch below absorbs
                    // it, and no events are sent.
                    var ptvAdapterClient = new PtvAdapterEventsClient(
                        HttpClientProvider.Instance.GetOrAdd(tag: "PtvAdapter", (string tag) =>
                        {
                            var urlConfig = wsConf.GetSystemParametersBySection("PtvAdapter");
                            var url = urlConfig.AsEnumerable().ToList().First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue");
                            
                            return new HttpClientProviderOptions(tag, new Uri(url),
                                TimeSpan.FromSeconds(200));
                        })
                    );

                    // Lane counts go out for each submitted panel; speed reductions need the
                    // corridor's panel order and so run only with a street id.
                    NotifyNumberOfOperationLanes(modulesPanels, ptvAdapterClient);
                    if (streetId != null)
                    {
                        NotifySpeedReduction(modulesPanels, streetId.Value, ptvAdapterClient);
                    }

                    }
                    catch (Exception) {

                    }
                    

                    string   corridorName   = null;
                    // The audit entry is tied to the scenario when one is given and to the street
                    // otherwise, e.g. scenarioId null and streetId 7 give 7. ProcessRequest calls
                    // this method only with a street id, so the fallback has a value on that path.
                    int      correctedAssetId = (scenarioId == null ? streetId.Value : scenarioId.Value);
                    try
                    {
                        if (streetId != null)
                        {
                            // Re-reads the configuration JSON only to pick up StreetName for the
                            // audit record; any exception here is logged and the answer stays as
                            // set above.
                            dynamic streetObject = JsonConvert.DeserializeObject(wsGartatro.GetConfigurations(streetId.Value));
                            corridorName = streetObject.StreetName ?? null;
                        }

                        // Only known values are added, so the audit record may lack StreetId,
                        // CorridorsName or ScenarioId.
                        Dictionary<string, Object> values = new Dictionary<string, Object>();
                        if (streetId != null)
                        {
                            values.Add("StreetId", streetId.Value);
                        }

                        if (corridorName != null)
                        {
                            values.Add("CorridorsName", corridorName);
                        }

                        if (scenarioId != null)
                        {
                            values.Add("ScenarioId", scenarioId.Value);
                        }

                        // The submitted panels are stored as one JSON string inside the values,
                        // not as nested objects.
                        string modulePanelJson = JsonConvert.SerializeObject(modulesPanels);
                        values.Add("modulesPanels", modulePanelJson);
                        OMNIAPage.LogUserAction("Edit", "CORRIDOR_EDIT", "Update", null, correctedAssetId, values);
                    }
                    catch (Exception exc)
                    {
                        Logger.Error("Error during LogUserAction " + exc);
                    }
                }
                else
                {
                    // A non-OK answer is returned verbatim inside ErrorMessage, which leads to
                    // status 500.
                    result = false;
                    jsonData = "{\"ErrorMessage\":\"" + response + "\"}";
                }
            }
            catch (Exception ex)
            {
                // Catches errors the inner blocks don't handle, such as a null modulesPanels list
                // before the service call.
                jsonData = "{\"ErrorMessage\":\"" + ex.Message + "\"}";
            }

            return new Tuple<bool, string>(result, jsonData);
        }

        private bool SendRestRequest(string requestType, long id, string empathMessageTasksRestAddress)
        {
            bool ok = true;
            try
            {
                // The configured address becomes the base and the relative path is the request
                // type plus an id query, e.g. scenarioStart and 42 give scenarioStart?id=42
                // resolved against that base.
                string        url    = $"{empathMessageTasksRestAddress}";
                var client = new HttpClient();
                client.BaseAddress = new Uri(url);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(
                    new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                
                // Posts an empty string serialized as JSON.
                var response = client.PostAsJsonAsync($"{requestType}?id={id.ToString().Trim()}", "");
            }
            catch (Exception)
            {
                // ok turns false only when one of the steps above throws, e.g. when the address is
                // not a valid absolute URI.
                ok = false;
            }

            return ok;
        }

        private void NotifyNumberOfOperationLanes(List<LM_ModulesPanelScenario> modulesPanels, PtvAdapterEventsClient ptvAdapterClient) {
            try {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();

                List<LaneOpenedEvt> laneOpenedEvts = new List<LaneOpenedEvt>();
                foreach (var modulesPanel in modulesPanels)
                {
                    // Only modules listed for non-exit lanes are counted, so exits never lower the
                    // lane count.
                    var lanesModules = wsGartatro.GetModulesByPanelForNonExitLanes(modulesPanel.PanelId);
                    var totalSidesWithoutExits = lanesModules.Length;
                    // A lane counts as closed when its module carries exactly LC_RED_CROSS. For
                    // example, four non-exit lane modules with one red cross give three
                    // operational lanes and AllOpened false, while a red cross on a module outside
                    // lanesModules is ignored.
                    var numberOfClosedLanes = modulesPanel.Modules.Count(m => m.ImgTag.Equals("LC_RED_CROSS") && lanesModules.Contains(m.ModuleId));
                    var numberOfOperationalLanes = totalSidesWithoutExits - numberOfClosedLanes;
                    // A panel without a street reference is skipped, and lane events are still
                    // sent for the other panels.
                    var streetReference = wsGartatro.GetOptimaStreeReference(modulesPanel.PanelId).AsEnumerable().FirstOrDefault();
                    if (streetReference == null)
                    {
                        continue;
                    }
                    // The reference row's strt and fsnd columns fill StreetId and TailStreetNode;
                    // StartDate is taken in UTC.
                    var laneOpenEvt = new LaneOpenedEvt()
                    {
                        AllOpened = numberOfClosedLanes == 0,
                        NumberOfOperationalLanes = numberOfOperationalLanes,
                        StartDate = DateTime.UtcNow,
                        StreetReference = new OptimaStreetReference()
                        {
                            StreetId = streetReference.Field<string>("strt"),
                            TailStreetNode = streetReference.Field<string>("fsnd")
                        }
                    };
                    laneOpenedEvts.Add(laneOpenEvt);
                }

                // Events for all panels go out in one call, even when the list is empty; failed
                // items are logged as JSON and nothing is rethrown.
                var nRes = ptvAdapterClient.NotifyLaneOpenedAsync(new LaneOpenedEvts() {Evts = laneOpenedEvts});

                if (nRes.Any(nr => nr.Success == false))
                {
                    Logger.Error("Error during NotifyNumberOfOperationLanes: \n " + JsonConvert.SerializeObject(nRes.Where(nr => nr.Success == false)));
                }
            }
            catch (Exception e) {
                // Any exception ends the notification and is only logged, so SetScenario's result
                // is unaffected.
                Logger.Error($"Error during NotifyNumberOfOperationLanes " + e);
            }
        }

        private void NotifySpeedReduction(List<LM_ModulesPanelScenario> modulesPanels, int streetId, PtvAdapterEventsClient ptvAdapterClient) {
            try {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();

                List<SpeedReductionEvt> speedReductionEvts = new List<SpeedReductionEvt>();
                // The corridor's panels are reversed, and each panel's segment runs to the panel
                // after it in that order. For example, corridor panels [1,2,3] become [3,2,1], so
                // panel 2 covers the arcs to panel 1, and panel 1, being last, yields no events.
                var modulesPanelsOrdered = wsGartatro.GetPanelsByCorridor(streetId).Reverse().ToList();
                foreach (var modulesPanel in modulesPanels)
                {
                    var lanesModules = wsGartatro.GetModulesByPanelForNonExitLanes(modulesPanel.PanelId);
                    // Only the first module whose tag contains LIMIT_ and that sits on a non-exit
                    // lane is used, giving at most one speed per panel.
                    var speedLimitModule = modulesPanel.Modules.Where(m => m.ImgTag.Contains("LIMIT_")).FirstOrDefault(m => lanesModules.Contains(m.ModuleId));
                    int maxSpeed;
                    // The speed is the tag with LIMIT_ removed, e.g. LIMIT_80 gives 80; if the
                    // remainder isn't an integer the panel is skipped.
                    if (speedLimitModule != null && int.TryParse(speedLimitModule.ImgTag.Replace("LIMIT_", ""), out maxSpeed))
                    {
                        var panelIndex = modulesPanelsOrdered.IndexOf(modulesPanel.PanelId);
                        // The last panel in the ordered list has no successor and yields no
                        // events.
                        int? nextPanelIndex = panelIndex >= modulesPanelsOrdered.Count - 1 ? (int?)null : panelIndex + 1;
                        if (nextPanelIndex != null)
                        {
                            var nextPanelId = modulesPanelsOrdered[nextPanelIndex.Value];
                            var arcs = wsGartatro.GetArcsBetweenPanels(modulesPanel.PanelId, nextPanelId).ToArray();
                            var streetReferences = wsGartatro.GetOptimaStreeReferenceByArcs(arcs);
                            // One event per street reference row found on the arcs between the two
                            // panels, all with the same MaxSpeed.
                            var reducedEvts = streetReferences
                                .AsEnumerable()
                                .Select(streetReference => new SpeedReductionEvt()
                                {
                                    MaxSpeed = maxSpeed,
                                    StartDate = DateTime.Now,
                                    StreetReference = new OptimaStreetReference()
                                    {
                                        StreetId = streetReference.Field<string>("strt"),
                                        TailStreetNode = streetReference.Field<string>("fsnd")
                                    }
                                })
                                .ToList();
                            
                            speedReductionEvts.AddRange(reducedEvts);
                        }
                    }
                }
                // Sent even when no panel had a speed limit, with an empty list; failed items are
                // only logged.
                var nRes = ptvAdapterClient.NotifySpeedReductionAsync(new SpeedReductionEvts() { Evts = speedReductionEvts});

                if (nRes.Any(nr => nr.Success == false))
                {
                    Logger.Error("Error during NotifySpeedReduction: \n " + JsonConvert.SerializeObject(nRes.Where(nr => nr.Success == false)));
                }
            }
            catch (Exception e) {
                Logger.Error($"Error during NotifySpeedReduction " + e);
            }
        }

        private void NotifySpeedLimitDeleted(int streetId, PtvAdapterEventsClient ptvAdapterClient, List<LM_ScenarioPanelDto> scenarioPanelDtos)
        {
            try
            {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();

                List<SpeedLimitDeletedEvt> speedReductionEvts = new List<SpeedLimitDeletedEvt>();
                // Uses the same reversed corridor order and next-panel rule as
                // NotifySpeedReduction, but for each scenario panel passed in, without looking at
                // module tags.
                var modulesPanelsOrdered                      = wsGartatro.GetPanelsByCorridor(streetId).Reverse().ToList();
                foreach (var scenarioPanel in scenarioPanelDtos)
                {
                    var       panelIndex      = modulesPanelsOrdered.IndexOf(scenarioPanel.PanelId);
                    int? nextPanelIndex = panelIndex >= modulesPanelsOrdered.Count - 1 ? (int?) null : panelIndex + 1;
                    if (nextPanelIndex != null)
                    {
                        var nextPanelId        = modulesPanelsOrdered[nextPanelIndex.Value];
                        var arcs               = wsGartatro.GetArcsBetweenPanels(scenarioPanel.PanelId, nextPanelId).ToArray();
                        var streetReferences   = wsGartatro.GetOptimaStreeReferenceByArcs(arcs);
                        // Events carry only a street reference, one per row returned for the arcs.
                        var reducedEvts        = streetReferences
                            .AsEnumerable()
                            .Select(streetReference => new SpeedLimitDeletedEvt()
                            {
                                StreetReference = new OptimaStreetReference()
                                {
                                    StreetId       = streetReference.Field<string>("strt"),
                                    TailStreetNode = streetReference.Field<string>("fsnd")
                                }
                            })
                            .ToList();
                            
                        speedReductionEvts.AddRange(reducedEvts);
                    }
                }
                
                // Failed items are logged; like the other notifiers, nothing is rethrown to
                // DeleteScenario.
                var nRes = ptvAdapterClient.NotifySpeedLimitDeletedAsync(new SpeedLimitDeletedEvts() { Evts = speedReductionEvts});

                if (nRes.Any(nr => nr.Success == false))
                {
                    Logger.Error("Error during NotifySpeedLimitDeleted: \n " + JsonConvert.SerializeObject(nRes.Where(nr => nr.Success == false)));
                }
            }
            catch (Exception e) {
                Logger.Error($"Error during NotifySpeedLimitDeleted " + e);
            }
        }

        private Tuple<bool, string> DeleteScenario(int scenarioId, int? streetId)
        {
            bool result = false;
            string jsonData;

            try
            {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();

                // Read before the delete call, so the list shows the assignments as they stood
                // beforehand. It covers every scenario panel on the street, not only those of
                // scenarioId, and stays empty without a street.
                List<LM_ScenarioPanelDto> scenarioPanels = new List<LM_ScenarioPanelDto>();
                if (streetId != null)
                {
                    scenarioPanels = GetScenarioPanels(streetId.Value);
                }

                string response = wsGartatro.DeleteScenario(scenarioId);
                // Unlike SetScenario, only the exact answer OK counts as success.
                if (response == "OK")
                {
                    WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
                    try {
                        // Same PtvAdapter client setup as in SetScenario; errors while building it
                        // or notifying are absorbed, so the delete still reports success.
                        var ptvAdapterClient = new PtvAdapterEventsClient(
                            HttpClientProvider.Instance.GetOrAdd(tag: "PtvAdapter", (string tag) =>
                            {
                                var urlConfig = wsConfig.GetSystemParametersBySection("PtvAdapter");
                                var url = urlConfig.AsEnumerable().ToList().First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue");
                            
                                return new HttpClientProviderOptions(tag, new Uri(url),
                                    TimeSpan.FromSeconds(200));
                            })
                        );
                        
                        if (streetId != null)
                        {
                            NotifySpeedLimitDeleted(streetId.Value, ptvAdapterClient, scenarioPanels);
                        }
                    }
                    catch (Exception) {
                        
                    }

                    result = true;
                    jsonData = "{\"ResultMessage\":\"" + response + "\"}";
                
                    string corridorName = null;
                    try
                    {
                        if (streetId != null)
                        {
                            dynamic streetObject = JsonConvert.DeserializeObject(wsGartatro.GetConfigurations(streetId.Value));
                            corridorName = streetObject.StreetName ?? null;
                        }

                        // StreetId is added even when null, whereas SetScenario leaves it out.
                        Dictionary<string, Object> values = new Dictionary<string, Object>()
                        {
                            {"ScenarioId", scenarioId},
                            {"StreetId"  , streetId}
                        };
                        if (corridorName != null)
                        {
                            values.Add("CorridorsName", corridorName);
                        }
                        // Here the audit entry is tied to the deleted scenario's id.
                        OMNIAPage.LogUserAction("Edit", "CORRIDOR_EDIT", "Delete", null, scenarioId, values);
                    }
                    catch (Exception exc)
                    {
                        Logger.Error("Error during LogUserAction " + exc);
                    }
                }
                else
                {
                    result = false;
                    // The service's answer is returned verbatim inside ErrorMessage, giving status
                    // 500.
                    jsonData = "{\"ErrorMessage\":\"" + response + "\"}";
                }
            }
            catch (Exception ex)
            {
                jsonData = "{\"ErrorMessage\":\"" + ex.Message + "\"}";
            }

            return new Tuple<bool, string>(result, jsonData);
        }

        /// <summary>
        /// Get current data and parse to dataTable
        /// </summary>
        /// <returns></returns>
        private List<LM_CurrentDataDto> GetCurrentData(int streetId)
        {
            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
            // Snapshot rows are fetched first and laid over the status rows further down.
            var snapshots = wsGartatro.GetCurrentLCSData(streetId);

            List<LM_CurrentDataDto> result;

            // Limits the status query to the corridor's panels, e.g. panels 3, 5 and 8 give AND
            // panelId IN (3,5,8).
            var filter = "AND panelId IN (" + String.Join(",", GetPanelsByCorridor(streetId)) + ")";

            DataTable dt;

            // With no diagnostic gateway configured, status comes from WS_Status2, otherwise from
            // the gateway; both ask for page 0 with a page size of 1000000, so all matching rows
            // arrive in one page.
            if (string.IsNullOrWhiteSpace(urlDGApiSPWithoutParams))
            {
                WS_Status2 wsStatus = new WS_Status2();
                dt = wsStatus.SOGetVmsPaginated(0, 1000000, filter, "", "", Util.GetVMSStatusTranslated());
            }
            else
            {
                var dgCalls = new DiagnosticGatewayCalls(urlDiagnosticGatewayApiAddress);
                dt = dgCalls.GetDevicesPaginated("DG_GetVms", "SO", 0, 1000000, filter);
            }

            result = ParseToCurrentDataDtos(dt);
            // Needed till SO don't take in count Snapshot, after that change to similar call.
            if (snapshots != null && result.Count > 0){
                foreach (DataRow snapshot in snapshots.Rows)
                {
                    var panelId = snapshot.Field<int>("PanelId");
                    if (result.Any(d => d.PanelId == panelId))
                    {
                        result.First(d => d.PanelId == panelId).Snapshot = snapshot.Field<string>("Snapshot");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Get Modules Tag and parse to dataTable
        /// </summary>
        /// <returns></returns>
        private List<LM_ModuleTagDto> GetModulesTag(int streetId)
        {
            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
            // Returns tag rows for the whole street; CastDataDtosToJSObject groups them by
            // PanelId.
            var dt = wsGartatro.GetModulesTagByStreet(streetId);

            return ParseToModuleTagDtos(dt);
        }

        private List<LM_ScenarioPanelDto> GetScenarioPanels(int streetId)
        {
            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
            // Feeds the Scenario field of current data and, in DeleteScenario, the panels whose
            // speed limits are cleared.
            var dt = wsGartatro.GetScenarioPanelsByStreet(streetId);

            return ParseToScenarioPanelDtos(dt);
        }

        private List<JObject> CastDataDtosToJSObject(List<LM_CurrentDataDto> dtos, List<LM_ModuleTagDto> moduleTagDtos,
            List<LM_ScenarioPanelDto> scenarioPanelDtos)
        {
            // One object per status entry: a panel with no tag rows gets an empty Modules array,
            // one with no scenario row gets a null Scenario, and when several scenario rows match,
            // the first one wins.
            List<JObject> result = new List<JObject>();
            foreach (LM_CurrentDataDto dto in dtos)
            {
                JObject jsonAux;
                try
                {
                    JArray modulesTags = new JArray();
                    // Util.ForEach receives the panel's tag objects and an action that appends
                    // each one to modulesTags.
                    Util.ForEach(moduleTagDtos
                        .Where(tagDto => tagDto.PanelId == dto.PanelId)
                        .Select(tag => new JObject()
                        {
                            {"ModuleId", tag.ModuleId},
                            {"ImgTag"  , tag.ImgTag}
                        }), tagJSON =>
                    {
                        modulesTags.Add(tagJSON);
                    });

                    var scenarioId = scenarioPanelDtos.FirstOrDefault(dataDto => dataDto.PanelId == dto.PanelId)
                        ?.ScenarioId;
                    jsonAux = new JObject()
                    {
                        {"PanelId", dto.PanelId},
                        {"Status", dto.Status},
                        {"Scenario", scenarioId},
                        {"Snapshot", dto.Snapshot},
                        {"Modules", modulesTags}
                        
                    };
                }
                catch (Exception)
                {
                    // An exception while building one object drops that panel from the output
                    // instead of failing the whole request.
                    jsonAux = null;
                }

                if (jsonAux != null)
                {
                    result.Add(jsonAux);
                }
            }

            return result;
        }

        /// <summary>
        /// Parse DataTable to List<LM_CurrentDataDto>
        /// </summary>
        /// <returns></returns>
        private List<LM_CurrentDataDto> ParseToCurrentDataDtos(DataTable dt)
        {
            var result = new List<LM_CurrentDataDto>();

            // A null or empty table yields an empty list; a row whose panelId,
            // VmsStatusDescription or Snapshot column is missing or can't be read as the expected
            // type throws in Field and is skipped.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    LM_CurrentDataDto auxDto;
                    try
                    {
                        auxDto = new LM_CurrentDataDto()
                        {
                            PanelId  = row.Field<int>("panelId"),
                            Status   = row.Field<string>("VmsStatusDescription"),
                            Snapshot = row.Field<string>("Snapshot"),
                        };
                    }
                    catch (Exception)
                    {
                        auxDto = null;
                    }

                    if (auxDto != null)
                    {
                        result.Add(auxDto);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Parse DataTable to List<LM_ModuleTagDto>
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<LM_ModuleTagDto> ParseToModuleTagDtos(DataTable dt)
        {
            var result = new List<LM_ModuleTagDto>();

            // Same rule as ParseToCurrentDataDtos: a null or empty table gives an empty list, and
            // rows whose PanelId, ModuleId or ImgTag can't be read are skipped.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    LM_ModuleTagDto auxDto;
                    try
                    {
                        auxDto = new LM_ModuleTagDto()
                        {
                            PanelId  = row.Field<int>("PanelId"),
                            ModuleId = row.Field<int>("ModuleId"),
                            ImgTag   = row.Field<string>("ImgTag")
                        };
                    }
                    catch (Exception)
                    {
                        auxDto = null;
                    }

                    if (auxDto != null)
                    {
                        result.Add(auxDto);
                    }
                }
            }

            return result;
        }

        private List<LM_ScenarioPanelDto> ParseToScenarioPanelDtos(DataTable dt)
        {
            var result = new List<LM_ScenarioPanelDto>();

            // Same rule again for panelId and scenarioId; a row with a null scenarioId can't be
            // read as int and is skipped.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    LM_ScenarioPanelDto auxDto;
                    try
                    {
                        auxDto = new LM_ScenarioPanelDto()
                        {
                            PanelId = row.Field<int>("panelId"),
                            ScenarioId = row.Field<int>("scenarioId")
                        };
                    }
                    catch (Exception)
                    {
                        auxDto = null;
                    }

                    if (auxDto != null)
                    {
                        result.Add(auxDto);
                    }
                }
            }

            return result;
        }

        private List<int> GetPanelsByCorridor(int corridorId)
        {
            // Any exception from the service call is swallowed, and the list is returned as it
            // stood, which is empty.
            var result = new List<int>();
            try
            {
                WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();

                result.AddRange(wsGartatro.GetPanelsByCorridor(corridorId));
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}

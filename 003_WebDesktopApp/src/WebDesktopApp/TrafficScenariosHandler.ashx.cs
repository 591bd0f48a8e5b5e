/*
 * Serves an AJAX endpoint for traffic scenarios: it picks the work to do from the "action" request
 * value and answers with JSON. ProcessRequest first runs the base handler and turns off caching.
 * It then parses the optional numeric ids and paging values, using -2 for ids and -1 for paging
 * whenever a value is absent or not an integer. Listing scenarios, listing profiles and creating
 * or updating a scenario run without a scenario id; every other action runs only when "id" parsed,
 * and most also need "scid". Post actions read the request body as JSON, call the matching helper
 * and echo the scenario id or a false response; the response is then flushed and ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using WebDesktopApp.WS_Gartatro;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

// https://stackoverflow.com/questions/13750785/string-quote-replace-workaround-with-json-net
// https://newtonsoft.github.io/Documentation/html/T_Newtonsoft_Json_JsonTextWriter.htm

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Always reports false, so the handler instance is not declared reusable across requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Sets the response to HttpCacheability.NoCache, so a browser going back re-sends the
        /// request instead of showing a cached JSON answer.
        /// </summary>
        private void AllowBrowserCaching(HttpContext context)
        {
            // browser's back button: resent the request from server
            // https://blog.jayway.com/2015/10/03/back-button-or-how-the-browser-is-caching-your-content/
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        public override void ProcessRequest(HttpContext context)
        {
            // The base handler runs before any parameter is read or anything is written to the
            // response.
            base.ProcessRequest(context);

            #region COMMON INPUTS
            // Called before any output is written, so the cache setting applies to the response of
            // every action.
            AllowBrowserCaching(context);

            // -2 marks an id that was absent or not an integer; later branches test only against
            // -2, so any other value, including 0 or -1, counts as supplied.
            int scenid = -2;
            int evtid = -2;
            int zoneid = -2;
            int scid = -2;
            int pocid = -2;

            // Paging values stay -1 when not supplied and are passed on unchanged to the list
            // helpers.
            int page = -1;
            int page_start = -1;
            int page_limit = -1;

            // int.Parse throws on a missing or non-numeric value; each id has its own try, so one
            // bad parameter leaves the others parsed and the failed one keeps its -2.
            try
            {
                scenid = int.Parse(context.Request["id"]);
            }
            catch (Exception ex)
            {
                // Dummy
            }
            try
            {
                evtid = int.Parse(context.Request["evtid"]);
            }
            catch (Exception ex)
            {
                // Dummy
            }
            try
            {
                zoneid = int.Parse(context.Request["zoneid"]);
            }
            catch (Exception ex)
            {
                // Dummy
            }
            try
            {
                scid = int.Parse(context.Request["scid"]);
            }
            catch (Exception ex)
            {
                // Dummy
            }
            try
            {
                pocid = int.Parse(context.Request["pocid"]);
            }
            catch (Exception ex)
            {
                // Dummy
            }
            // The three paging values share one try, so parsing stops at the first failure: with
            // page=2&start=25 and no limit, page is 2, page_start is 25 and page_limit stays -1.
            try
            {
                page = int.Parse(context.Request["page"]);
                page_start = int.Parse(context.Request["start"]);
                page_limit = int.Parse(context.Request["limit"]);
            }
            catch (Exception ex)
            {
                // Dummy
            }
            #endregion

            // These first three actions do not depend on a scenario id; the action string is
            // compared exactly and case-sensitively.
            if (context.Request["action"] == "getscenarios")
            {
                object js = GetScenarios(context);
                // [SOURCE] https://www.c-sharpcorner.com/blogs/how-to-post-json-data-to-the-webservice
                // Pass .net object to Javascript client application in (JSON) format  
                // Generate http response for JSON
                context.Response.Write(JsonConvert.SerializeObject(js));
            }
            else if (context.Request["action"] == "getprofiles")
            {
                // -1 is passed as the first argument to GetProfiles; what it selects is decided
                // inside that helper.
                object events = GetProfiles(-1, context);
                context.Response.Write(JsonConvert.SerializeObject(events));
            }
            else if (context.Request["action"] == "postscenario")
            {
                // Any failure in reading, deserializing or saving is caught and reported as error
                // text in the response body instead of a thrown exception.
                try
                {
                    // Recover post body
                    string jsonData;
                    // The whole request body is read into one string before it is deserialized.
                    using (StreamReader inputStream = new StreamReader(context.Request.InputStream))
                    {
                        jsonData = inputStream.ReadToEnd();
                    }

                    // The body is expected to map onto CScenario; only its nameid and daytypeid
                    // are used here.
                    CScenario scenario = (CScenario)JsonConvert.DeserializeObject(jsonData, typeof(CScenario));

                    // Build query
                    JObject joResponse = new JObject();

                    // Only a positive id updates; an absent id (-2), 0 or a negative id creates a
                    // new scenario. For id=7 the reply is {"scenID":7}; without an id it carries
                    // the id returned by AddScenario.
                    if (0 < scenid)
                    {
                        // Update
                        UpdateScenario(scenid, scenario.nameid, scenario.daytypeid);
                        joResponse.Add("scenID", scenid);
                    }
                    else
                    {
                        // Add
                        int id_scen = AddScenario(scenario.nameid, scenario.daytypeid);
                        joResponse.Add("scenID", id_scen);
                    }
                    // Serializing the JObject produces the reply text, for example {"scenID":12}
                    // after an add that returned 12.
                    context.Response.Write(JsonConvert.SerializeObject(joResponse));
                }
                catch (Exception ex)
                {
                    // The exception message is concatenated as is into the reply text.
                    string message = "Exception on parse json data: " + ex.Message;
                    context.Response.Write("{response: false, error: " + message + "}");
                }
            }

            // Depends on get scenario
            if (-2 != scenid)
            {
                // Response type: json
                context.Response.ContentType = "application/json";

                // Rest of callable actions require scenario id
                if (-2 != scid)
                {
                    // Require scenario step id
                    CFilter[] f = null;
                    // f and s stay null when the request has no filter or sort text, and the list
                    // helpers then receive null.
                    CSort[] s = null;
                    // The "sort" parameter is read into filter and parsed into CSort[], while the
                    // "filter" parameter is read into sorters and parsed into CFilter[]; keep this
                    // pairing in mind when changing either.
                    string filter = context.Request["sort"];
                    string sorters = context.Request["filter"];
                    // Parsing runs only for non-empty text, and it sits outside any try, unlike
                    // the post actions.
                    if (!string.IsNullOrEmpty(filter))
                    {
                        s = (CSort[])JsonConvert.DeserializeObject(filter, typeof(CSort[]));
                    }
                    if (!string.IsNullOrEmpty(sorters))
                    {
                        f = (CFilter[])JsonConvert.DeserializeObject(sorters, typeof(CFilter[]));
                    }

                    // Each pair of actions shares one helper; the final flag is true for the
                    // shorter name (getevents, getcentroids, getpocs) and false for the
                    // getmodel... name, so the helper can tell the two apart.
                    if (context.Request["action"] == "getmodels" || context.Request["action"] == "getevents")
                    {
                        // Paging values, filters and sorters are passed through, and the returned
                        // object is serialized to JSON as is.
                        object events = GetModels(scenid, scid, page, page_start, page_limit, f, s, context, "getevents" == context.Request["action"] ? true : false);
                        context.Response.Write(JsonConvert.SerializeObject(events));
                    }
                    else if (context.Request["action"] == "getmodelcentroids" || context.Request["action"] == "getcentroids")
                    {
                        object centroids = GetCentroids(scenid, scid, page, page_start, page_limit, f, s, context, "getcentroids" == context.Request["action"] ? true : false);
                        context.Response.Write(JsonConvert.SerializeObject(centroids));
                    }
                    else if (context.Request["action"] == "getmodelpocs" || context.Request["action"] == "getpocs")
                    {
                        object pocs = GetPOCs(scenid, scid, page, page_start, page_limit, f, s, context, "getpocs" == context.Request["action"] ? true : false);
                        context.Response.Write(JsonConvert.SerializeObject(pocs));
                    }
                    else if (context.Request["action"] == "updatestepcode")
                    {
                        // Required param
                        try
                        {
                            // scsid is parsed inside the try, so a missing or non-numeric value is
                            // reported through the catch below and UpdateStepCode is not called.
                            int step_code = int.Parse(context.Request["scsid"]);

                            UpdateStepCode(scenid, scid, step_code);

                            // Arme JSON response
                            JObject joResponse = new JObject();
                            joResponse.Add("scenID", scenid);
                            context.Response.Write(JsonConvert.SerializeObject(joResponse));
                        }
                        catch (Exception ex)
                        {
                            string message = "Exception on parse json data: " + ex.Message;
                            context.Response.Write("{response: false, error: " + message + "}");
                        }
                    }
                    else if (context.Request["action"] == "postcentroids")
                    {
                        try
                        {
                            // Recover post body
                            string jsonData;
                            using (StreamReader inputStream = new StreamReader(context.Request.InputStream))
                            {
                                jsonData = inputStream.ReadToEnd();
                            }

                            // The body must be a JSON array of Centroid objects; a body that does
                            // not fit that type throws and ends in the catch.
                            List<Centroid> cens = (List<Centroid>)JsonConvert.DeserializeObject(jsonData, typeof(List<Centroid>));

                            // Can perform multiple updates of a scenario using the same code step
                            PostCentroids(scenid, scid, cens);

                            // Arme JSON response
                            JObject joResponse = new JObject();
                            joResponse.Add("scenID", scenid);
                            context.Response.Write(JsonConvert.SerializeObject(joResponse));
                        }
                        catch (Exception ex)
                        {
                            string message = "Exception on parse json data: " + ex.Message;
                            context.Response.Write("{response: false, error: " + message + "}");
                        }
                    }
                    else if (context.Request["action"] == "generatestepcodes")
                    {
                        // The outcome is reported as {"scenID": id} on success and {"response":
                        // false} on failure, the same shape the remove actions use.
                        bool isOK = GenerateStepCodeForPOC(scenid, scid);

                        JObject joResponse = new JObject();
                        if(isOK)
                        {
                            joResponse.Add("scenID", scenid);
                        }
                        else
                        {
                            joResponse.Add("response", false);
                        }
                        context.Response.Write(JsonConvert.SerializeObject(joResponse));
                    }
                }

                // Rest of callable actions required scenario id (Only)
                if (context.Request["action"] == "getstepcodes")
                {
                    // getstepcodes needs only the scenario id, not scid.
                    object codes = GetStepCodes(scenid, context);
                    context.Response.Write(JsonConvert.SerializeObject(codes));
                }
                else if (context.Request["action"] == "postpocs")
                {
                    // Save POCs
                    try
                    {
                        // Without scid nothing is read or written for this action, so the response
                        // body stays empty.
                        if (-2 != scid)
                        {
                            // Recover post body
                            string jsonData;
                            using (StreamReader inputStream = new StreamReader(context.Request.InputStream))
                            {
                                jsonData = inputStream.ReadToEnd();
                            }

                            // The body is a JSON array of POC objects.
                            List<POC> pocs = (List<POC>)JsonConvert.DeserializeObject(jsonData, typeof(List<POC>));

                            PostPocs(scenid, scid, pocs);

                            // Arme JSON response
                            JObject joResponse = new JObject();
                            joResponse.Add("scenID", scenid);
                            context.Response.Write(JsonConvert.SerializeObject(joResponse));
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = "Exception on parse json data: " + ex.Message;
                        context.Response.Write("{response: false, error: " + message + "}");
                    }
                }
                else if (context.Request["action"] == "postmodels")
                {
                    // Save models
                    try
                    {
                        // Same scid requirement as postpocs: without it the body is left unread
                        // and nothing is written.
                        if (-2 != scid)
                        {
                            // Recover post body
                            string jsonData;
                            using (StreamReader inputStream = new StreamReader(context.Request.InputStream))
                            {
                                jsonData = inputStream.ReadToEnd();
                            }

                            // The body is a plain JSON array of integers, for example [3,8,12],
                            // passed as the list of models.
                            List<int> models = (List<int>)JsonConvert.DeserializeObject(jsonData, typeof(List<int>));

                            PostModel(scenid, scid, models);

                            // Arme JSON response
                            JObject joResponse = new JObject();
                            joResponse.Add("scenID", scenid);
                            context.Response.Write(JsonConvert.SerializeObject(joResponse));
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = "Exception on parse json data: " + ex.Message;
                        context.Response.Write("{response: false, error: " + message + "}");
                    }
                }
                else if (context.Request["action"] == "removescenario")
                {
                    // Remove scenario (only needs scenario id)
                    bool success = DeleteScenario(scenid);

                    JObject joResponse = new JObject();
                    if (success)
                    {
                        joResponse.Add("scenID", scenid);
                    }
                    else
                    {
                        joResponse.Add("response", false);
                    }
                    context.Response.Write(JsonConvert.SerializeObject(joResponse));
                }
                else if (context.Request["action"] == "removemodel")
                {
                    // Both the event id and scid must be present; otherwise nothing is deleted and
                    // nothing is written.
                    if(-2 != evtid && -2 != scid)
                    {
                        bool success = DeleteEvtModel(scenid, scid, evtid);

                        JObject joResponse = new JObject();
                        if (success)
                        {
                            joResponse.Add("scenID", scenid);
                        }
                        else
                        {
                            joResponse.Add("response", false);
                        }
                        context.Response.Write(JsonConvert.SerializeObject(joResponse));
                    }
                }
                else if (context.Request["action"] == "removecentroid")
                {
                    // Needs zoneid and scid; if either is missing, this branch writes nothing.
                    if (-2 != zoneid && -2 != scid)
                    {
                        bool success = DeleteCentroid(scenid, scid, zoneid);

                        JObject joResponse = new JObject();
                        if (success)
                        {
                            joResponse.Add("scenID", scenid);
                        }
                        else
                        {
                            joResponse.Add("response", false);
                        }
                        context.Response.Write(JsonConvert.SerializeObject(joResponse));
                    }
                }
                else if (context.Request["action"] == "removepoc" && -2 != pocid && -2 != scid)
                {
                    // Reached only when pocid and scid are both set, because those checks are part
                    // of the branch condition; on success the reply carries pocID rather than
                    // scenID.
                    bool success = DeletePoc(scenid, scid, pocid);

                    JObject joResponse = new JObject();
                    if (success)
                    {
                        joResponse.Add("pocID", pocid);
                    }
                    else
                    {
                        joResponse.Add("response", false);
                    }
                    context.Response.Write(JsonConvert.SerializeObject(joResponse));
                }
            }

            // Every path reaches this point, including those that wrote nothing, and Flush sends
            // whatever output is buffered.
            context.Response.Flush();
            // Response.End stops further processing of the request once the reply has been sent.
            context.Response.End();
        }
    }
}

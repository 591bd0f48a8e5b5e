/*
 * Serves an HTTP endpoint that answers tree and configuration requests from a browser-side editor,
 * picking the work from the "action" request value and writing a single text or JSON body. The
 * read actions build tree nodes as JObjects from data tables returned by the topology and access
 * web services, or list configurations and view settings from the time-space diagram service. The
 * write actions deserialize the "data" request value, check ownership through
 * canModifyConfiguration for update and delete, and reply with a {"result": ...} object. Every
 * branch stores its output in one response string, which becomes "[]" when empty and is written
 * once at the end.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web.Hosting;
using System.Linq;

namespace WebDesktopApp
{
    /// <summary>
    /// Serves tree and configuration data for the time-space diagram editor
    /// </summary>
    public class TSDEditorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set at the start of each request and read by every Build* helper for session and request
        /// access, so helpers are only valid after ProcessRequest has stored the current context.
        /// </summary>
        private HttpContext _context;
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            // Must be assigned before any Build* call below, since those helpers take no context
            // argument and read _context.Session directly.
            _context = context;

            // Empty string is the sentinel for "no output"; at the end it is replaced by "[]", so
            // unknown actions, missing users and swallowed helper exceptions all reach the client
            // as an empty JSON array.
            string response = string.Empty;
            // Each action is tested with a separate if, but a request carries a single action
            // value, so at most one branch fills response.
            string action = _context.Request["action"];
            if (action == "getareas")
            {
                // int.Parse throws when areatype is missing or not numeric, unlike the TryParse
                // calls in the other branches, which fall back to 0.
                int nAreaType = int.Parse(_context.Request["areatype"]);
                response = BuildJSONAreaTree(nAreaType);
            }

            if (action == "getobjects")
            {
                int areaId = int.Parse(_context.Request["areaid"]);
                int config = 0;
                // A missing or non-numeric configurationId leaves config at 0 instead of failing
                // the request.
                int.TryParse(_context.Request["configurationId"], out config);

                response = BuildJSONObjectsTree(areaId, config);
            }

            if (action == "getintersections")
            {
                int areaId = 0;
                // Both ids default to 0 when absent; 0 is then passed on to the topology and
                // view-settings calls unchanged.
                int.TryParse(_context.Request["areaid"], out areaId);
                int config = 0;
                int.TryParse(_context.Request["configurationId"], out config);

                response = BuildJSONIntersectionsTree(areaId, config);
            }

            if (action == "getgroupnode")
            {
                int areaId = 0;
                int.TryParse(_context.Request["areaid"], out areaId);
                int controllerId = 0;
                int.TryParse(_context.Request["controllerId"], out controllerId);
                // Returns one controller with its signal-group subtree, the same node shape as one
                // entry of getintersections.
                response = BuildJSONIntersectionsNode(areaId, controllerId);
            }

            if (action == "getcontrollernode")
            {
                int areaId = 0;
                int.TryParse(_context.Request["areaid"], out areaId);
                int controllerId = 0;
                int.TryParse(_context.Request["controllerId"], out controllerId);
                // Returns one controller node with no children, the same shape as an entry inside
                // getobjects' root folder.
                response = BuildJSONObjectsNode(areaId, controllerId);
            }



            // Set only after the tree actions have run, so tree JSON goes out as text/plain; every
            // action below overrides this with application/json.
            _context.Response.ContentType = "text/plain";

            if (action == "getconfdata")
            {
                _context.Response.ContentType = "application/json";

                WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                // A missing session user skips the lookup entirely, so the reply is "[]" rather
                // than a {"list","Count"} object.
                WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                OmniaUserRights.GetRightsFromSession(context.Session);
                int confId = 0;
                int.TryParse(_context.Request["configurationId"], out confId);
                System.Data.DataTable confDatas = null;
                if (user != null)
                {
                    // Rows may include configurations not owned by this user, which is why
                    // ownership is computed per row below instead of assumed.
                    confDatas = ws.TSDCanvasGetConfigurations(confId, user._iUserID);

                    if (confDatas != null)
                    {
                        List<NData> confs = new List<NData>();

                        for (int i = 0; i < confDatas.Rows.Count; i++)
                        {
                            var row = confDatas.Rows[i];
                            var conf = new NData();
                            conf.ConfigurationID = (int)row["ConfigurationID"];
                            conf.Description = row["Description"] as string;
                            conf.UserID = (int)row["UserID"];
                            // True when the row's owner is the session user or the user holds the
                            // ADM role, matching the rule canModifyConfiguration enforces on
                            // writes.
                            conf.isOwnedByCurrentUser = (int)row["UserID"] == user._iUserID || isADM(user);
                            if (row["LastUpdate"] != DBNull.Value)
                                conf.LastUpdate = ((DateTime)row["LastUpdate"]).ToUniversalTime();
                            conf.ConfigurationType = (int)row["ConfigurationType"];
                            conf.DefaultSpeed = (int)row["DefaultSpeed"];
                            // CorridorLength and GroupsCount columns are renamed here to
                            // TotalDistance and NumOfGroups in the JSON; each cast throws if the
                            // column holds DBNull or a non-int value.
                            conf.TotalDistance = (int)row["CorridorLength"];
                            conf.NumOfGroups = (int)row["GroupsCount"];
                            confs.Add(conf);
                        }

                        // Serializes as {"list":[...],"Count":n}; when the table has zero rows
                        // this still yields {"list":[],"Count":0}, not "[]".
                        response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                                            new TSDEditorResponse<NData>()
                                                            {
                                                                list = confs,
                                                                Count = confs.Count
                                                            });
                    }
                }
            }    // end of  getconfdata

            if (action == "updategroupsdata")
            {
                _context.Response.ContentType = "application/json";
                // Starts true so an empty list of changes reports success.
                bool result = true;
                try
                {
                    // Expects "data" to be a JSON array of GroupListData objects; malformed or
                    // missing JSON throws and lands in the catch, which reports false.
                    var confsChanges = Newtonsoft.Json.JsonConvert.DeserializeObject<List<GroupListData>>(_context.Request["data"]);

                    WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                    WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                    foreach (var conf in confsChanges)
                    {
                        // && skips the service call for an entry whose configuration the user may
                        // not modify, while &= keeps the loop running; e.g. three entries where
                        // only the second fails give result false, yet the first and third are
                        // still updated.
                        result &= canModifyConfiguration(ws, user, conf.ConfigurationID) &&
                                  ws.TSDCanvasUpdViewSettings(conf.ConfigurationID, conf.ControllerID, conf.ProgressID, conf.Direction, conf.Distance, conf.Velocity,
                                                                conf.ViewOrder, conf.GroupID);
                    }
                }
                catch (Exception ex)
                {
                    // Entries written before the exception stay written; only the reported result
                    // becomes false.
                    result = false;
                }

                // Always replies {"result": true|false}, so the client never receives "[]" from
                // this branch.
                response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                    new JObject() { { "result", result } });

            }

            if (action == "updateconfdata")
            {
                _context.Response.ContentType = "application/json";

                bool result = true;
                try
                {
                    // Here "data" is a single NData object rather than an array; only
                    // ConfigurationID, Description, ConfigurationType and DefaultSpeed are used.
                    var confChanges = Newtonsoft.Json.JsonConvert.DeserializeObject<NData>(_context.Request["data"]);

                    WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                    WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                    // When the permission check fails, TSDCanvasUpdConfiguration is never called
                    // and the reply is {"result": false}.
                    result = canModifyConfiguration(ws, user, confChanges.ConfigurationID) &&
                             ws.TSDCanvasUpdConfiguration(confChanges.ConfigurationID, confChanges.Description, confChanges.ConfigurationType,
                                                            confChanges.DefaultSpeed);
                }
                catch (Exception ex)
                {
                    result = false;
                }

                response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                    new JObject() { { "result", result } });

            }

            if (action == "destroyconfdata")
            {
                _context.Response.ContentType = "application/json";

                bool result = true;
                try
                {
                    // Only ConfigurationID of the posted object matters for deletion; its other
                    // fields are ignored.
                    var confChanges = Newtonsoft.Json.JsonConvert.DeserializeObject<NData>(_context.Request["data"]);

                    WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                    WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                    // Permission is checked first, so TSDCanvasDelConfiguration runs only for the
                    // owner or an ADM user.
                    result = canModifyConfiguration(ws, user, confChanges.ConfigurationID) &&
                             ws.TSDCanvasDelConfiguration(confChanges.ConfigurationID);
                }
                catch (Exception ex)
                {
                    result = false;
                }

                response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                    new JObject() { { "result", result } });

            }


            if (action == "destroygroupsdata")
            {
                _context.Response.ContentType = "application/json";

                bool result = true;
                try
                {
                    // Same array payload as updategroupsdata; each entry needs ConfigurationID and
                    // GroupID.
                    var confsChanges = Newtonsoft.Json.JsonConvert.DeserializeObject<List<GroupListData>>(_context.Request["data"]);

                    WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                    WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                    foreach (var conf in confsChanges)
                    {
                        // Each entry is checked and deleted separately; a denied or failed entry
                        // makes result false but later entries are still attempted.
                        result &= canModifyConfiguration(ws, user, conf.ConfigurationID) &&
                                  ws.TSDCanvasDelViewSettings(conf.ConfigurationID, conf.GroupID);
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                }

                response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                    new JObject() { { "result", result } });

            }

            if (action == "createconfdata")
            {
                _context.Response.ContentType = "application/json";

                // Unlike the other write actions the reply carries an int, taken from
                // TSDCanvasInsConfiguration's return value, or 0 when anything throws.
                int result = 0;
                try
                {
                    var confsChanges = Newtonsoft.Json.JsonConvert.DeserializeObject<NData>(_context.Request["data"]);

                    WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                    WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                    // The owner is taken from the session user, not from the posted UserID; a null
                    // session user throws here and the reply becomes {"result": 0}.
                    result = ws.TSDCanvasInsConfiguration(confsChanges.Description, user._iUserID, confsChanges.ConfigurationType,
                                                            confsChanges.DefaultSpeed);
                }
                catch (Exception ex)
                {
                    result = 0;
                }

                response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                    new JObject() { { "result", result } });
            }

            if (action == "creategroupsdata")
            {
                _context.Response.ContentType = "application/json";

                bool result = true;
                try
                {
                    // Inserts read SignalGroupID from each entry; ControllerID and GroupID in the
                    // payload are not passed on.
                    var confsChanges = Newtonsoft.Json.JsonConvert.DeserializeObject<List<GroupListData>>(_context.Request["data"]);

                    WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                    WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                    foreach (var conf in confsChanges)
                    {
                        // As in the other loops, &= accumulates success across entries and keeps
                        // inserting after a failed one.
                        result &= ws.TSDCanvasInsViewSettings(conf.ConfigurationID, conf.ProgressID, conf.Direction, conf.Distance, conf.Velocity,
                                                                conf.ViewOrder, conf.SignalGroupID);
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                }
                response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                    new JObject() { { "result", result } });
            }

            if (action == "getgroupsdata")
            {
                // Mirrors getconfdata: a null session user or null table leaves response empty,
                // which becomes "[]".
                _context.Response.ContentType = "application/json";

                WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws =
                    new WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                WS_Access.User user = (WS_Access.User)context.Session["currentUser"];

                OmniaUserRights.GetRightsFromSession(context.Session);
                int confId = 0;
                int.TryParse(_context.Request["configurationId"], out confId);
                System.Data.DataTable confDatas = null;
                if (user != null)
                {
                    // The three -1 arguments are passed through unchanged to
                    // TSDCanvasGetViewSettings; only confId comes from the request.
                    confDatas = ws.TSDCanvasGetViewSettings(confId, -1, -1, -1);

                    if (confDatas != null)
                    {
                        List<GroupListData> groups = new List<GroupListData>();

                        for (int i = 0; i < confDatas.Rows.Count; i++)
                        {
                            var row = confDatas.Rows[i];
                            var conf = new GroupListData();
                            conf.ConfigurationID = (int)row["ConfigurationID"];
                            conf.ControllerID = (int)row["ControllerID"];
                            conf.ProgressID = (int)row["ProgressID"];
                            // Direction must come back as a byte column; it is widened to int in
                            // GroupListData, and any other column type makes this unboxing cast
                            // throw.
                            conf.Direction = (byte)row["Direction"];
                            conf.Distance = (int)row["Distance"];
                            conf.Velocity = (int)row["Velocity"];
                            conf.ViewOrder = (int)row["ViewOrder"];
                            conf.GroupDesc = (string)row["GroupDesc"];
                            // The group's identity is the "ID" column, read as long; later update
                            // and delete actions send it back as GroupID.
                            conf.GroupID = (long)row["ID"];
                            conf.SignalGroupID = (int)row["SignalGroupID"];

                            groups.Add(conf);

                        }

                        response = Newtonsoft.Json.JsonConvert.SerializeObject(
                                                            new TSDEditorResponse<GroupListData>()
                                                            {
                                                                list = groups,
                                                                Count = groups.Count
                                                            });
                    }
                }
            }    // end of  getgroupsdata


            // Covers every path that produced nothing, including helpers that returned "" after an
            // exception or found no rows.
            if (response == string.Empty)
            {
                response = "[]";
            }
            _context.Response.Write(response);
            // Ends the response after the single write, so nothing else is appended to the body.
            _context.Response.End();
        }

        /// <summary>
        /// Returns false, so callers that consult it create a fresh instance per request, which the
        /// per-request _context field depends on.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the area hierarchy visible to the session user, filtered to one area type below
        /// the root, and returns only the root's children as a JSON array; a null session, missing
        /// root or childless root all return "".
        /// </summary>
        private string BuildJSONAreaTree(int areaType)
        {
            if (_context.Session != null)
            {
                WS_Access.WS_Access2 ws = new WS_Access.WS_Access2();
                WS_Access.User user = (WS_Access.User)_context.Session["currentUser"];

                // One flat table of all areas the user may see; the tree shape is rebuilt from its
                // parentAreaID links by FillAreaChildrenForNode.
                DataTable dtWalkableAreas = ws.GetURAreasVisibleForUserWalk(user._iUserID);

                // The root is the row whose AreaID is 0; the area type filter is not applied to
                // it, only to its descendants.
                DataRow[] roots = dtWalkableAreas.Select("AreaID = " + (0).ToString());

                if (roots.Length > 0)
                {
                    DataRow root = roots[0];

                    JObject jdata = new JObject();
                    // Presetting leaf to false keeps FillAreaChildrenForNode from overwriting it,
                    // so the root also keeps its parent icon.
                    jdata.Add("leaf", false);

                    FillAreaNodeFromData(ref jdata, root, dtWalkableAreas, areaType);

                    JToken children;

                    if (jdata.TryGetValue("children", out children))
                    {
                        // The root itself is dropped; e.g. a root with children 5 and 7 serializes
                        // as [{...5...},{...7...}], not as a single root object.
                        return Newtonsoft.Json.JsonConvert.SerializeObject(children);
                    }

                    // The root had no children of the requested type, so no "children" key was
                    // added.
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Builds a one-element array holding the node for controllerId inside areaId, without
        /// signal-group children; returns "" when the session is null or the controller is not
        /// found.
        /// </summary>
        private string BuildJSONObjectsNode(int areaId, int controllerId)
        {
            RTL rtl = new RTL(_context.Session);
            string response = "";
            JArray jNodesArray = new JArray();
            if (_context.Session != null)
            {
                WS_Access.WS_Access2 ws = new WS_Access.WS_Access2();
                WS_Access.User user = (WS_Access.User)_context.Session["currentUser"];

                WS_Topology.WS_Topology2 ws2 = new WS_Topology.WS_Topology2();
                // Loads every controller of the area for this user; the matching row is picked out
                // in memory below.
                System.Data.DataTable dt = ws2.WGetControllers(user._iUserID, areaId);

                try
                {

                    // CopyToDataTable throws when no row matches, so an unknown controllerId ends
                    // in the empty catch and returns "", which ProcessRequest turns into "[]".
                    var workingSet = dt.AsEnumerable().Where(controller => controller.Field<int>("ControllerID") ==
                                                                        controllerId).CopyToDataTable(); ;

                    if (workingSet != null && workingSet.Rows.Count > 0)
                    {
                        for (int i = 0; i < workingSet.Rows.Count; i++)
                        {

                            System.Data.DataRow r = workingSet.Rows[i];
                            JObject jNode = new JObject();
                            // Uses the same id scheme as the tree builders, so the client can
                            // match this node against one already in its tree.
                            jNode.Add("id", "controllers_folder_controller_" + controllerId.ToString());
                            jNode.Add("areaid", (int)r["AreaID"]);
                            jNode.Add("iconCls", "icon-intersection");
                            jNode.Add("objecttypeid", (int)StaticWebObjectType.INTERSECTION);
                            jNode.Add("objectid", controllerId);
                            jNode.Add("objecturl", r["ControllerUrl"] != DBNull.Value ? r["ControllerUrl"].ToString() : "");
                            jNode.Add("searchable", true);
                            JArray jchildrenArray = new JArray();  // groups

                            // Label joins code, type, description and intersection; e.g. code
                            // "C12", type "X", description "Main", intersection "North" gives "C12
                            // (X) Main North", the double space coming from the separator plus the
                            // leading space of " (X)".
                            string sText = "";
                            if (r["ControllerExternalCode"] != DBNull.Value) sText = r["ControllerExternalCode"].ToString().Trim();
                            if (r["ControllerType"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                if (!string.IsNullOrEmpty(r["ControllerType"].ToString()))
                                    sText = sText + " (" + r["ControllerType"]?.ToString() + ")";

                            }

                            if (r["ControllerDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["ControllerDescription"].ToString().Trim();
                            }

                            if (r["IntersectionDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["IntersectionDescription"].ToString().Trim();
                            }

                            // rtl.Fix is applied to the finished label, after all parts are
                            // joined.
                            sText = rtl.Fix(sText);


                            jNode.Add("text", sText);

                            // Nothing is added to jchildrenArray in this method, so every node
                            // here is sent with leaf true.
                            if (jchildrenArray.Count > 0)
                            {
                                jNode.Add("leaf", false);
                                jNode.Add("children", jchildrenArray);
                            }
                            else
                            {
                                jNode.Add("leaf", true);
                            }

                            jNodesArray.Add(jNode);
                        }

                        response = JsonConvert.SerializeObject(jNodesArray);


                    }
                }
                catch (System.Exception ex)
                {

                }
                return response;
            }
            return response;
        }

        /// <summary>
        /// Builds a single root folder node containing one leaf per controller of the area,
        /// serialized as a one-element array; an area with no controllers or a null session returns
        /// "".
        /// </summary>
        private string BuildJSONObjectsTree(int areaId, int configurationId)
        {
            RTL rtl = new RTL(_context.Session);
            string response = "";
            JArray jTreePanelArray = new JArray();
            if (_context.Session != null)
            {
                WS_Access.User user = (WS_Access.User)_context.Session["currentUser"];

                WS_Topology.WS_Topology2 ws2 = new WS_Topology.WS_Topology2();

                System.Data.DataTable controllerData = ws2.WGetControllers(user._iUserID, areaId);

                try
                {

                    var workingSet = controllerData;
                    if (workingSet != null && workingSet.Rows.Count > 0)
                    {

                        // Unlike the intersections builders, this output wraps controllers in a
                        // fixed "controllers_folder" root that is sent expanded.
                        JObject jRoot = new JObject();
                        jRoot.Add("id", "controllers_folder");
                        // Localized folder title from the WebResources global resource file; a
                        // missing key returns null and ToString throws, which the catch turns into
                        // "".
                        jRoot.Add("text", System.Web.HttpContext.GetGlobalResourceObject("WebResources", "Controllers").ToString());
                        jRoot.Add("leaf", false);
                        jRoot.Add("expanded", true);
                        JArray jchildrenArray = new JArray();
                        for (int i = 0; i < workingSet.Rows.Count; i++)
                        {

                            System.Data.DataRow r = workingSet.Rows[i];
                            int nId = (int)r["ControllerID"];
                            JObject jNode = new JObject();
                            jNode.Add("id", "controllers_folder_controller_" + nId.ToString());
                            jNode.Add("areaid", (int)r["AreaID"]);
                            jNode.Add("iconCls", "icon-intersection");
                            jNode.Add("objecttypeid", (int)StaticWebObjectType.INTERSECTION);
                            jNode.Add("objectid", nId);
                            jNode.Add("objecturl", r["ControllerUrl"] != DBNull.Value ? r["ControllerUrl"].ToString() : "");
                            jNode.Add("searchable", true);

                            JArray jNodeBy = new JArray();

                            string sText = "";
                            if (r["ControllerExternalCode"] != DBNull.Value) sText = r["ControllerExternalCode"].ToString().Trim();
                            if (r["ControllerType"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                if (!string.IsNullOrEmpty(r["ControllerType"].ToString()))
                                    sText = sText + " (" + r["ControllerType"]?.ToString() + ")";

                            }

                            if (r["ControllerDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["ControllerDescription"].ToString().Trim();
                            }

                            if (r["IntersectionDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["IntersectionDescription"].ToString().Trim();
                            }

                            sText = rtl.Fix(sText);


                            jNode.Add("text", sText);

                            // jNodeBy is never filled here, so every controller is a leaf and the
                            // client gets no signal groups from this action.
                            if (jNodeBy.Count > 0)
                            {
                                jNode.Add("leaf", false);
                                jNode.Add("children", jNodeBy);
                            }
                            else
                            {
                                jNode.Add("leaf", true);
                            }

                            jchildrenArray.Add(jNode);
                        }

                        jRoot.Add("children", jchildrenArray);
                        jTreePanelArray.Add(jRoot);

                        // Produces [{"id":"controllers_folder",...,"children":[...]}].
                        response = JsonConvert.SerializeObject(jTreePanelArray);


                    }
                }
                catch (System.Exception ex)
                {

                }
                return response;
            }
            return response;
        }

        /// <summary>
        /// Lists only the area's controllers that appear in the configuration's view settings, each
        /// with a subtree of its signal groups, serialized as a flat array with no root folder; no
        /// match, a null session or any exception returns "".
        /// </summary>
        private string BuildJSONIntersectionsTree(int areaId, int configurationId)
        {
            RTL rtl = new RTL(_context.Session);
            string response = "";
            JArray jTreePanelArray = new JArray();
            if (_context.Session != null)
            {
                WS_Access.WS_Access2 ws = new WS_Access.WS_Access2();
                WS_Access.User user = (WS_Access.User)_context.Session["currentUser"];

                WS_Topology.WS_Topology2 ws2 = new WS_Topology.WS_Topology2();
                WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws3 = new WS_TimeSpaceDiagram.WS_TimeSpaceDiagram();

                System.Data.DataTable controllerData = ws2.WGetControllers(user._iUserID, areaId);
                // Fetched before the try, so a failure in either service call is not caught here
                // and propagates out of ProcessRequest.
                System.Data.DataTable tsdConfigurationss = ws3.TSDCanvasGetViewSettings(configurationId, -1, -1, -1);

                try
                {

                    // The join yields the same controller DataRow once per matching settings row,
                    // and Distinct collapses these by reference; e.g. controller 7 with three
                    // settings rows appears once. With no match at all, CopyToDataTable throws and
                    // the method returns "".
                    var workingSet = controllerData.AsEnumerable().Join(
                                                        tsdConfigurationss.AsEnumerable(),
                                                            controllers => controllers.Field<int>("ControllerID"),
                                                                settings => settings.Field<int>("ControllerID"),
                                                                    (controllers, settings) => controllers).Distinct()
                                                                            .CopyToDataTable();


                    if (workingSet != null && workingSet.Rows.Count > 0)
                    {
                        for (int i = 0; i < workingSet.Rows.Count; i++)
                        {

                            System.Data.DataRow r = workingSet.Rows[i];
                            int nId = (int)r["ControllerID"];
                            string extCode = r["ControllerExternalCode"] != DBNull.Value ? (string)r["ControllerExternalCode"] : "";
                            JObject jNode = new JObject();
                            jNode.Add("id", "controllers_folder_controller_" + nId.ToString());
                            jNode.Add("areaid", (int)r["AreaID"]);
                            jNode.Add("iconCls", "icon-intersection");
                            jNode.Add("objecttypeid", (int)StaticWebObjectType.INTERSECTION);
                            jNode.Add("objectid", nId);
                            jNode.Add("objecturl", r["ControllerUrl"] != DBNull.Value ? r["ControllerUrl"].ToString() : "");
                            jNode.Add("searchable", true);
                            JArray jNodeBy = new JArray();

                            //// добавляем детей
                            System.Data.DataTable dtSignalGroups = ws2.WGetSignalGroups(nId);
                            // Signal groups are fetched per controller, so a tree with n
                            // controllers makes n extra service calls plus one description call
                            // per signal group.
                            if (dtSignalGroups != null && dtSignalGroups.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow sg in dtSignalGroups.Rows)
                                {
                                    int nSignalGroupCode = 0;
                                    string sSignalGroupDesc = "";
                                    int nProgressCode = 0;
                                    string sProgressDesc = "";
                                    string sSpecialProgramDesc = "";
                                    // Of the five out values only sProgressDesc is used, for the
                                    // leaf label.
                                    ws2.GetSignalGroupDescription((int)sg["SignalGroupID"], out nSignalGroupCode, out sSignalGroupDesc,
                                                                    out nProgressCode, out sProgressDesc, out sSpecialProgramDesc);
                                    // Leaf label example: code "C12", ProgressID 3 and progress
                                    // description "Phase A" give "[ C12] 3 Phase A"; without a
                                    // description it ends "[ C12] 3 ".
                                    string sText2 = string.Format("[ {0}] ", extCode.Trim());

                                    sText2 = sText2 + sg["ProgressID"].ToString().Trim() + " ";

                                    if (sProgressDesc != null && sProgressDesc != "")
                                        sText2 = sText2 + sProgressDesc;

                                    JObject jNodeChildren = new JObject();
                                    jNodeChildren.Add("id", "signalGroup_" + sg["SignalGroupID"]?.ToString());
                                    // Leaves carry the requested areaId, not the controller row's
                                    // AreaID as the controller node does.
                                    jNodeChildren.Add("areaid", areaId);
                                    jNodeChildren.Add("iconCls", "icon-signalgroup");
                                    jNodeChildren.Add("leaf", true);
                                    jNodeChildren.Add("objecttypeid", (int)StaticWebObjectType.SIGNAL_GROUP);
                                    jNodeChildren.Add("objectid", (int)sg["SignalGroupID"]);
                                    jNodeChildren.Add("progressid", (int)sg["ProgressID"]);

                                    jNodeChildren.Add("text", sText2);

                                    JArray jchildrenArray = new JArray();
                                    jchildrenArray.Add(jNodeChildren);

                                    // Each signal group gets its own collapsed folder labelled
                                    // with its ProgressID, holding exactly one leaf for that
                                    // group.
                                    JObject jSignalGroupNode = new JObject();
                                    // Folder ids are "signalGroup_folder" followed directly by the
                                    // id, e.g. "signalGroup_folder42", while leaves use
                                    // "signalGroup_42", so the two never collide.
                                    jSignalGroupNode.Add("id", "signalGroup_folder" + sg["SignalGroupID"]?.ToString());
                                    jSignalGroupNode.Add("text", sg["ProgressID"].ToString().Trim());
                                    jSignalGroupNode.Add("leaf", false);
                                    jSignalGroupNode.Add("expanded", false);
                                    jSignalGroupNode.Add("children", jchildrenArray);
                                    jNodeBy.Add(jSignalGroupNode);


                                }
                            }

                            string sText = "";
                            if (r["ControllerExternalCode"] != DBNull.Value) sText = r["ControllerExternalCode"].ToString().Trim();
                            if (r["ControllerType"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                if (!string.IsNullOrEmpty(r["ControllerType"].ToString()))
                                    sText = sText + " (" + r["ControllerType"]?.ToString() + ")";

                            }

                            if (r["ControllerDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["ControllerDescription"].ToString().Trim();
                            }

                            if (r["IntersectionDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["IntersectionDescription"].ToString().Trim();
                            }

                            sText = rtl.Fix(sText);


                            jNode.Add("text", sText);

                            if (jNodeBy.Count > 0)
                            {
                                jNode.Add("leaf", false);
                                jNode.Add("children", jNodeBy);
                            }
                            else
                            {
                                jNode.Add("leaf", true);
                            }

                            // Controllers are added at the top level of the array, not under a
                            // folder node.
                            jTreePanelArray.Add(jNode);
                        }

                        response = JsonConvert.SerializeObject(jTreePanelArray);


                    }
                }
                catch (System.Exception ex)
                {

                }
                return response;
            }
            return response;
        }


        /// <summary>
        /// Builds the getintersections node for a single controller, with the same signal-group
        /// subtree, but without checking the configuration's view settings; returns "" when the
        /// controller is not in the area or anything throws.
        /// </summary>
        private string BuildJSONIntersectionsNode(int areaId, int controllerId)
        {
            RTL rtl = new RTL(_context.Session);
            string response = "";
            JArray jTreePanelArray = new JArray();
            if (_context.Session != null)
            {
                WS_Access.User user = (WS_Access.User)_context.Session["currentUser"];

                WS_Topology.WS_Topology2 ws2 = new WS_Topology.WS_Topology2();

                System.Data.DataTable controllerData = ws2.WGetControllers(user._iUserID, areaId);

                try
                {

                    // Same in-memory filter as BuildJSONObjectsNode; no match makes
                    // CopyToDataTable throw and the result is "".
                    var workingSet = controllerData.AsEnumerable().Where(controller => controller.Field<int>("ControllerID") ==
                                                                        controllerId).CopyToDataTable(); ;

                    if (workingSet != null && workingSet.Rows.Count > 0)
                    {
                        for (int i = 0; i < workingSet.Rows.Count; i++)
                        {

                            System.Data.DataRow r = workingSet.Rows[i];
                            string extCode = r["ControllerExternalCode"] != DBNull.Value ? (string)r["ControllerExternalCode"] : "";
                            JObject jNode = new JObject();
                            jNode.Add("id", "controllers_folder_controller_" + controllerId.ToString());
                            jNode.Add("areaid", (int)r["AreaID"]);
                            jNode.Add("iconCls", "icon-intersection");
                            jNode.Add("objecttypeid", (int)StaticWebObjectType.INTERSECTION);
                            jNode.Add("objectid", controllerId);
                            jNode.Add("objecturl", r["ControllerUrl"] != DBNull.Value ? r["ControllerUrl"].ToString() : "");
                            jNode.Add("searchable", true);
                            JArray jchildrenArray = new JArray();  // groups

                            //// добавляем детей
                            System.Data.DataTable dtSignalGroups = ws2.WGetSignalGroups(controllerId);
                            // A controller without signal groups still gets a node, sent with leaf
                            // true.
                            if (dtSignalGroups != null && dtSignalGroups.Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow sg in dtSignalGroups.Rows)
                                {
                                    int nSignalGroupCode = 0;
                                    string sSignalGroupDesc = "";
                                    int nProgressCode = 0;
                                    string sProgressDesc = "";
                                    string sSpecialProgramDesc = "";
                                    ws2.GetSignalGroupDescription((int)sg["SignalGroupID"], out nSignalGroupCode, out sSignalGroupDesc,
                                                                    out nProgressCode, out sProgressDesc, out sSpecialProgramDesc);
                                    // Same "[ code] progress description" label format as in
                                    // BuildJSONIntersectionsTree, so both actions render identical
                                    // leaves.
                                    string sText2 = string.Format("[ {0}] ", extCode.Trim());

                                    sText2 = sText2 + sg["ProgressID"].ToString().Trim() + " ";

                                    if (sProgressDesc != null && sProgressDesc != "")
                                        sText2 = sText2 + sProgressDesc;

                                    JObject jNodeChildren = new JObject();
                                    jNodeChildren.Add("id", "signalGroup_" + sg["SignalGroupID"]?.ToString());
                                    jNodeChildren.Add("areaid", areaId);
                                    jNodeChildren.Add("iconCls", "icon-signalgroup");
                                    jNodeChildren.Add("leaf", true);
                                    jNodeChildren.Add("objecttypeid", (int)StaticWebObjectType.SIGNAL_GROUP);
                                    jNodeChildren.Add("objectid", (int)sg["SignalGroupID"]);
                                    jNodeChildren.Add("progressid", (int)sg["ProgressID"]);

                                    jNodeChildren.Add("text", sText2);

                                    JArray jchildrenArray2 = new JArray();
                                    jchildrenArray2.Add(jNodeChildren);

                                    JObject jSignalGroupNode = new JObject();
                                    jSignalGroupNode.Add("id", "signalGroup_folder" + sg["SignalGroupID"]?.ToString());
                                    jSignalGroupNode.Add("text", sg["ProgressID"].ToString().Trim());
                                    jSignalGroupNode.Add("leaf", false);
                                    jSignalGroupNode.Add("expanded", false);
                                    jSignalGroupNode.Add("children", jchildrenArray2);
                                    jchildrenArray.Add(jSignalGroupNode);


                                }
                            }

                            string sText = "";
                            if (r["ControllerExternalCode"] != DBNull.Value) sText = r["ControllerExternalCode"].ToString().Trim();
                            if (r["ControllerType"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                if (!string.IsNullOrEmpty(r["ControllerType"].ToString()))
                                    sText = sText + " (" + r["ControllerType"]?.ToString() + ")";

                            }

                            if (r["ControllerDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["ControllerDescription"].ToString().Trim();
                            }

                            if (r["IntersectionDescription"] != DBNull.Value)
                            {
                                if (sText.Length > 0) sText = sText + " ";
                                sText = sText + r["IntersectionDescription"].ToString().Trim();
                            }

                            sText = rtl.Fix(sText);


                            jNode.Add("text", sText);

                            if (jchildrenArray.Count > 0)
                            {
                                jNode.Add("leaf", false);
                                jNode.Add("children", jchildrenArray);
                            }
                            else
                            {
                                jNode.Add("leaf", true);
                            }

                            jTreePanelArray.Add(jNode);
                        }

                        response = JsonConvert.SerializeObject(jTreePanelArray);


                    }
                }
                catch (System.Exception ex)
                {

                }
                return response;


            }
            return response;
        }

        /// <summary>
        /// Fills one area node from its row and recurses through FillAreaChildrenForNode, so a call
        /// on the root builds the whole filtered subtree into node; a null row leaves node
        /// unchanged.
        /// </summary>
        private void FillAreaNodeFromData(ref JObject node, System.Data.DataRow dataRow, DataTable walkableAreas, int areaTypeToFilter)
        {
            if (dataRow != null)
            {
                // Id combines type and area, e.g. AreaType 2 and AreaID 5 give "2_area_5".
                node.Add("id", dataRow["AreaType"]?.ToString() + "_area_" + dataRow["AreaID"]?.ToString());
                node.Add("areatype", (int)dataRow["AreaType"]);
                node.Add("areaid", (int)dataRow["AreaID"]);
                node.Add("text", (string)dataRow["Description"]);
                node.Add("draggable", false);
                node.Add("iconCls", "x-tree-icon-parent");


                // The recursion ends at areas with no children of the filtered type; a cycle in
                // parentAreaID links would recurse without end.
                FillAreaChildrenForNode(ref node, (int)dataRow["AreaID"], walkableAreas, areaTypeToFilter);
            }

        }

        /// <summary>
        /// Attaches a "children" array of nodes for areas whose parent is areaId and whose type
        /// equals areaTypeToFilter, and sets leaf and icon when not already set.
        /// </summary>
        private void FillAreaChildrenForNode(ref JObject node, int areaId, DataTable walkableAreas, int areaTypeToFilter)
        {
            // A child of another type is excluded together with its whole subtree; e.g. with
            // filter 2, root 0 → area 5 (type 2) → area 9 (type 2) gives [5 → [9]], but if area 5
            // were type 3 neither 5 nor 9 would appear.
            DataRow[] children = walkableAreas.Select("parentAreaID = " + areaId.ToString() + " AND AreaType = " + areaTypeToFilter.ToString(), "Description ASC");
            //leaf property
            bool hasChildren = children.Length > 0;

            /*
             * The Node.leaf property is sent to the client in a JSON message. 
             * Strangely, in a hierarchy of several generations, it seems the jtree informs the server that the Leaf property of each node is false – 
             * so if the first generation of nodes is sent to the client and expanded, the second generation of nodes that were sent are deemed to have false value, 
             * and if you expand them – the jtree client will send a message asking for information about their children which is redundant. 
             * Some memo or documentation suggested the property was ignored by the client side, but we’ve found it to be of significance 
             * so we set it as part of the JObject for each node. 
             */

            if (node["leaf"] == null)
            {
                // Childless areas get the area icon instead of the parent-folder icon set in
                // FillAreaNodeFromData; nodes with a preset leaf, such as the root, skip this.
                if (hasChildren == false)
                {
                    node["iconCls"] = "icon-area-omnia";
                }
                // leaf is the inverse of hasChildren, so a node with children expands locally
                // instead of asking the server for more.
                node.Add("leaf", !hasChildren);
            }

            if (hasChildren == true)
            {
                // Children keep the "Description ASC" order from Select.
                JArray oJLeefArray = new JArray();

                //children exists
                for (int x = 0; x < children.Length; x++)
                {
                    JObject jChild = new JObject();
                    FillAreaNodeFromData(ref jChild, children[x], walkableAreas, areaTypeToFilter);
                    oJLeefArray.Add(jChild);
                }
                // Added only when children exist, which lets BuildJSONAreaTree detect an empty
                // root by the missing key.
                node.Add("children", oJLeefArray);

            }
        }



        /// <summary>
        /// JSON wrapper for list replies: list holds the items and Count their number, always equal
        /// to list's length as filled by ProcessRequest.
        /// </summary>
        public class TSDEditorResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }

        }

        /// <summary>
        /// One diagram configuration; filled from service rows for getconfdata and deserialized
        /// from the posted "data" for create, update and delete.
        /// </summary>
        public class NData
        {
            public int ConfigurationID { get; set; }
            public string Description { get; set; }
            public int UserID { get; set; }
            public bool isOwnedByCurrentUser { get; set; }
            /// <summary>
            /// Nullable so a DBNull LastUpdate column serializes as null.
            /// </summary>
            public DateTime? LastUpdate { get; set; }
            public int ConfigurationType { get; set; }
            public int DefaultSpeed { get; set; }
            public int NumOfGroups { get; set; }
            public int TotalDistance { get; set; }
        }

        /// <summary>
        /// One view-settings row of a configuration; filled from getgroupsdata rows and
        /// deserialized from posted arrays for the group create, update and delete actions.
        /// </summary>
        public class GroupListData
        {
            public int ConfigurationID { get; set; }
            public int ControllerID { get; set; }
            public int ProgressID { get; set; }
            /// <summary>
            /// Stored as int here though the source column is read as byte.
            /// </summary>
            public int Direction { get; set; }
            public int Distance { get; set; }
            public int Velocity { get; set; }
            public int ViewOrder { get; set; }
            public string GroupDesc { get; set; }
            /// <summary>
            /// long because it comes from the view-settings "ID" column read as long.
            /// </summary>
            public long GroupID { get; set; }
            public int SignalGroupID { get; set; }
        }

        // Configuration may be changed only by its owner or by ADM
        private bool canModifyConfiguration(WebDesktopApp.WS_TimeSpaceDiagram.WS_TimeSpaceDiagram ws, WS_Access.User user, int configurationId)
        {
            // A null user is denied before any service call; an ADM user is allowed for any
            // configuration without a lookup.
            if (user == null) return false;
            if (isADM(user)) return true;
            // The service is queried with the user's id, and the row must still name this user as
            // owner below before access is granted.
            DataTable confDatas = ws.TSDCanvasGetConfigurations(configurationId, user._iUserID);
            if (confDatas == null) return false;
            foreach (DataRow row in confDatas.Rows)
            {
                // Both the configuration id and the owner must match; a row for another
                // configuration or another owner does not grant access.
                if ((int)row["ConfigurationID"] == configurationId && (int)row["UserID"] == user._iUserID) return true;
            }
            return false;
        }

        // Проверка ADM среди прав пользователя
        private bool isADM(WS_Access.User user)
        {
            // Any exception while reading the roles, such as a null role list, counts as not ADM.
            try
            {
                foreach(string right in user._vUserRoles)
                {
                    // The match is exact and case-sensitive, so "adm" or " ADM" does not grant the
                    // role.
                    if (right.Equals("ADM")) return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
    }

}

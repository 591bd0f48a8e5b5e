/*
 * Serves HTTP requests for a system configuration screen. The request value picks one case of a
 * single switch, which reads more request values and calls one of two web-service proxies, ws or
 * wsConfiguration. Those calls read or change subsystems, equipment, detection units and
 * environment sensors, and the outcome is written back as JSON text. Read cases turn DataTable
 * rows into JArray items, using empty strings or -1 where a column is DBNull; write cases return a
 * flag or an id, and most log the action through OMNIAPage.LogUserAction with the pairs
 * dictionary. Any case that leaves result empty produces "[]".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using WebDesktopApp.WS_Gartatro;

namespace WebDesktopApp
{
    /// <summary>
    /// Holds the current HttpContext and two service proxies as fields. The proxies are created
    /// when the instance is constructed, not per request. IsReusable returns true, so the host may
    /// reuse one instance for several requests, and these fields then carry over from one request
    /// to the next.
    /// </summary>
    public class SystemConfiguratorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Assigned at the start of every ProcessRequest call. Most cases read request values
        /// through it; a few use the context parameter directly, which is the same object.
        /// </summary>
        private HttpContext _context;
        /// <summary>
        /// Proxy behind the subsystem, equipment, lock, next-id, VMS style and sign manager cases.
        /// </summary>
        WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
        /// <summary>
        /// Proxy behind the priority lists, detection units and environment sensors;
        /// getPriorityLevel uses it as well.
        /// </summary>
        WS_Configuration.WS_Configuration wsConfiguration = new WS_Configuration.WS_Configuration();

        /// <summary>
        /// Dispatches on the "request" value and always ends by writing exactly one string to the
        /// response. Cases read further values from the query string or form through HttpRequest's
        /// indexer. Numeric input is parsed with int.Parse, double.Parse or Convert.ToInt32, which
        /// throw on bad text, or with int.TryParse, which yields 0 on bad text. For example,
        /// getSubSystem with deviceTypeId=abc queries with 0, not the -1 the variable started with.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            // The base handler's processing runs before any value here is read or written.
            base.ProcessRequest(context);
            _context = context;
            // The JSON body goes out with a text/plain content type, so clients have to parse the
            // text themselves.
            _context.Response.ContentType = "text/plain";
            string result = string.Empty;
            // Entity label for the audit log. Only the equipment cases assign it, to "VMS" or
            // "Equipment"; the other logging cases either pass a literal or pass this variable
            // while it is still empty.
            string logEntityType = "";
            // Extra details for the audit log. Every logging case adds "Code" plus one more entry
            // before calling LogUserAction, and the dictionary is fresh for each request, so keys
            // do not collide.
            Dictionary<string, object> pairs = new Dictionary<string, object>();
            // With no request value, no case runs and the response is [].
            if (_context.Request["request"] != null)
            {
                string sRequest = _context.Request["request"].ToString();
                switch (sRequest)
                {
                    case "subsystem":
                        // The case only acts when equiptypes is present. The filters value must
                        // then be present too, because ToString is called on it without a null
                        // check.
                        if (_context.Request["equiptypes"] != null)
                        {
                            string equiptypes = _context.Request["equiptypes"].ToString();
                            string filter = _context.Request["filters"].ToString();
                            // equiptypes holds a pipe-separated list of main types, for example
                            // "A|O'B".
                            string[] subsystemTypesFromRequest = equiptypes.Split('|');
                            string subsystemTypesFilter = "";

                            foreach (var subSysType in subsystemTypesFromRequest)
                            {
                                // Each type is quoted, with any single quote doubled, and followed
                                // by a comma. For "A|O'B" this builds "'A','O''B',". An empty
                                // equiptypes still yields one empty element, giving "'',".
                                subsystemTypesFilter += "'" + subSysType.Replace("'", "''") + "',";
                            }
                            // Split always returns at least one element, so after the loop this
                            // string is never empty; the check only guards the Remove below.
                            if (!string.IsNullOrEmpty(subsystemTypesFilter))
                            {
                                int filterLength = subsystemTypesFilter.Length;
                                // Drops the trailing comma, then puts the IN clause in front of
                                // the client's filter text. "'A','O''B'," with filters " AND X"
                                // becomes " AND S.main_type IN ('A','O''B')  AND X".
                                var subsystemTypesFilter2 = subsystemTypesFilter.Remove(filterLength - 1);
                                filter = " AND S.main_type IN (" + subsystemTypesFilter2 + ") " + filter;
                            }

                            // The combined clause goes to the service as plain filter text.
                            System.Data.DataTable response = ws.GetGartatroSubsystem(filter);

                            JArray jsonResult = new JArray();
                            // A null or empty table skips the loop, so the client gets [] rather
                            // than an error.
                            if (response != null && response.Rows.Count > 0)
                            {
                                foreach (DataRow item in response.Rows)
                                {
                                    JObject joItem = new JObject();
                                    // Id, FormType, GUIFilter, id_gateway and Type are converted
                                    // without DBNull checks, so a DBNull in any of them makes
                                    // Convert.ToInt32 throw. The other columns fall back to "" or
                                    // -1.
                                    joItem.Add("id", Convert.ToInt32(item["Id"]));
                                    joItem.Add("descr", item["descr"] != System.DBNull.Value ? item["descr"].ToString() : "");
                                    joItem.Add("Description", item["Description"] != System.DBNull.Value ? item["Description"].ToString() : "");
                                    joItem.Add("FormType", Convert.ToInt32(item["FormType"]));
                                    joItem.Add("GUIFilter", Convert.ToInt32(item["GUIFilter"]));
                                    joItem.Add("id_gateway", Convert.ToInt32(item["id_gateway"]));
                                    joItem.Add("Type", Convert.ToInt32(item["Type"]));
                                    // A DBNull system agreement is sent as -1, so the client can
                                    // tell "no agreement" apart from a real id.
                                    joItem.Add("id_system_agreement", item["id_system_agreement"] != System.DBNull.Value ? Convert.ToInt32(item["id_system_agreement"]) : -1);
                                    joItem.Add("RefTable", item["RefTable"] != System.DBNull.Value ? item["RefTable"].ToString() : "");
                                    jsonResult.Add(joItem);
                                }
                            }

                            // The whole array is serialised once, after the loop, giving an array
                            // of objects or [].
                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;
                    case "getequips":
                        {
                            string sGuiFilter = "";
                            string sStable = "";
                            int VmsId = -1;
                            // All three inputs are optional. When absent, the stable name stays
                            // empty, no GUI filter clause is added and VmsId stays -1.
                            if (_context.Request["guifilter"] != null)
                            {
                                sGuiFilter = _context.Request["guifilter"].ToString();
                            }
                            if (_context.Request["stable"] != null)
                            {
                                sStable = _context.Request["stable"].ToString();
                            }
                            if (_context.Request["VMS_ID"] != null)
                            {
                                // int.Parse throws on a VMS_ID that is not an integer, so a
                                // present but non-numeric value ends the request with an
                                // exception.
                                VmsId = int.Parse(_context.Request["VMS_ID"]);
                            }
                            string sFileter = "";
                            int guiFilterValue;
                            // Only a guifilter that parses as an integer becomes a clause: "3"
                            // gives " AND S.GUI_filter = 3", while "x" or an empty value leave the
                            // filter empty.
                            if (!string.IsNullOrEmpty(sGuiFilter) && int.TryParse(sGuiFilter, out guiFilterValue))
                            {
                                sFileter = " AND S.GUI_filter = " + guiFilterValue;
                            }
                            // VmsId -1 selects the full list call. Any other value asks for
                            // equipment matching that external id, using the same stable name and
                            // filter.
                            System.Data.DataTable response = VmsId == -1 ? ws.GetGartatroEquipments(sStable, sFileter) : ws.GetGartatroEquipmentByExternalId(sStable, sFileter, VmsId);
                            JArray jsonResult = new JArray();
                            // The priority list is fetched once per request, before the loop, and
                            // attached to every equipment item instead of being queried row by
                            // row.
                            JArray _PriorityLevel = getPriorityLevel();

                            if (response != null && response.Rows.Count > 0)
                            {
                                foreach (DataRow item in response.Rows)
                                {
                                    JObject joItem = new JObject();
                                    joItem.Add("id", Convert.ToInt32(item["Id"]));
                                    joItem.Add("name", item["name"] != System.DBNull.Value ? item["name"].ToString() : "");
                                    joItem.Add("descr", item["descr"] != System.DBNull.Value ? item["descr"].ToString() : "");
                                    joItem.Add("id_arc", item["id_arc"] != System.DBNull.Value ? Convert.ToInt32(item["id_arc"]) : -1);
                                    // coord_X is sent as Longitude and coord_Y as Latitude. These,
                                    // Id, isLocked, isHistoryEnabled and isCombinable are
                                    // converted without DBNull checks, so those columns must hold
                                    // values.
                                    joItem.Add("Longitude", Convert.ToDecimal(item["coord_X"]));
                                    joItem.Add("Latitude", Convert.ToDecimal(item["coord_Y"]));
                                    joItem.Add("isLocked", Convert.ToInt32(item["isLocked"]));
                                    joItem.Add("styleId", item["styleId"] != System.DBNull.Value ? Convert.ToInt32(item["styleId"]) : -1);
                                    joItem.Add("IP", item["IP"] != System.DBNull.Value ? item["IP"].ToString() : "");
                                    joItem.Add("Port", item["Port"] != System.DBNull.Value ? item["Port"].ToString() : "");
                                    // Timeout, like id_arc, styleId and fepId, becomes -1 when
                                    // DBNull, while text columns become "".
                                    joItem.Add("Timeout", item["Timeout"] != System.DBNull.Value ? Convert.ToInt32(item["Timeout"]) : -1);
                                    joItem.Add("isHistoryEnabled", Convert.ToInt32(item["isHistoryEnabled"]));
                                    joItem.Add("isCombinable", Convert.ToInt32(item["isCombinable"]));
                                    joItem.Add("fepId", item["fepId"] != System.DBNull.Value ? Convert.ToInt32(item["fepId"]) : -1);
                                    joItem.Add("detailsURL", item["detailsURL"] != System.DBNull.Value ? item["detailsURL"].ToString() : "");
                                    joItem.Add("ExternalId", item["ExternalId"] != System.DBNull.Value ? item["ExternalId"].ToString() : "");
                                    // PriorityId is passed as a string, and the full PriorityLevel
                                    // list sits next to it so the client can resolve the
                                    // description itself.
                                    joItem.Add("PriorityId", item["PriorityId"] != System.DBNull.Value ? item["PriorityId"].ToString() : "");
                                    joItem.Add("PriorityLevel", _PriorityLevel);
                                    joItem.Add("VariableMessageSignID", item["VariableMessageSignID"] != System.DBNull.Value ? item["VariableMessageSignID"].ToString() : "");
                                    jsonResult.Add(joItem);
                                }
                            }
                            result = JsonConvert.SerializeObject(jsonResult);

                        }
                        break;
                    case "getequiptypes":
                        {
                            string sLang = "";
                            if (_context.Request["sLang"] != null)
                            {
                                sLang = _context.Request["sLang"].ToString();
                            }
                            // The language code is passed to the service, or "" when absent; each
                            // returned row is expected to carry id_type, translation and descr.
                            System.Data.DataTable response = ws.GetGartatroSubsystemTypes(sLang);
                            JArray jsonResult = new JArray();
                            if (response != null && response.Rows.Count > 0)
                            {
                                foreach (DataRow item in response.Rows)
                                {
                                    JObject joItem = new JObject();
                                    joItem.Add("id", Convert.ToInt32(item["id_type"]));
                                    // name takes translation when that column is not DBNull,
                                    // otherwise descr, otherwise "". For a row with translation
                                    // DBNull and descr "Pump", name is "Pump".
                                    joItem.Add("name", item["translation"] != System.DBNull.Value ? (item["translation"] != System.DBNull.Value ? item["translation"].ToString() : "") : (item["descr"] != System.DBNull.Value ? item["descr"].ToString() : ""));
                                    jsonResult.Add(joItem);
                                }
                            }
                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;
                    case "getgateways":
                        {
                            string sLang = "";
                            if (_context.Request["sLang"] != null)
                            {
                                sLang = _context.Request["sLang"].ToString();
                            }
                            // Same language handling and name fallback as the type list, but the
                            // id comes from the gateway row's id column.
                            System.Data.DataTable response = ws.GetGartatroGateways(sLang);
                            JArray jsonResult = new JArray();
                            if (response != null && response.Rows.Count > 0)
                            {
                                foreach (DataRow item in response.Rows)
                                {
                                    JObject joItem = new JObject();
                                    joItem.Add("id", Convert.ToInt32(item["id"]));
                                    joItem.Add("name", item["translation"] != System.DBNull.Value ? (item["translation"] != System.DBNull.Value ? item["translation"].ToString() : "") : (item["descr"] != System.DBNull.Value ? item["descr"].ToString() : ""));
                                    jsonResult.Add(joItem);
                                }
                            }
                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;
                    case "getnextid":
                        {
                            string sTable = "";
                            if (_context.Request["sTable"] != null)
                            {
                                sTable = _context.Request["sTable"].ToString();
                            }
                            string sField = "";
                            if (_context.Request["sField"] != null)
                            {
                                sField = _context.Request["sField"].ToString();
                            }
                            // Table and field names go to the service as given, or as "" when
                            // absent.
                            System.Data.DataTable response = ws.GetNextID(sTable, sField);
                            JArray jsonResult = new JArray();
                            // Only the first row's NextId is read, so the reply is a one-element
                            // array such as [{"id":12}]; a null or empty table gives [].
                            if (response != null && response.Rows.Count > 0)
                            {
                                JObject joResult = new JObject();
                                joResult.Add("id", Convert.ToInt32(response.Rows[0]["NextId"]));
                                jsonResult.Add(joResult);
                            }
                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;
                    case "lockunlock":
                        {
                            string sTable = "";
                            if (_context.Request["sTable"] != null)
                            {
                                sTable = _context.Request["sTable"].ToString();
                            }
                            string equipmentId = "";
                            if (_context.Request["id"] != null)
                            {
                                equipmentId = _context.Request["id"].ToString();
                            }
                            string action = "";
                            if (_context.Request["action"] != null)
                            {
                                action = _context.Request["action"].ToString();
                            }
                            // The user id comes from the session's currentUser, so this case needs
                            // a session holding a WS_Access.User. Without one, the cast yields
                            // null and reading _iUserID throws.
                            int nUserId = ((WS_Access.User)HttpContext.Current.Session["currentUser"])._iUserID;
                            string sUserId = nUserId.ToString();
                            // Table, id, action and user id are all passed as strings. The boolean
                            // result comes back wrapped, as [{"response":true}] or
                            // [{"response":false}].
                            bool response = ws.SetLockUnlock(sTable, equipmentId, action, sUserId);
                            JArray jsonResult = new JArray();

                            JObject joResult = new JObject();
                            joResult.Add("response", response);
                            jsonResult.Add(joResult);

                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;
                    case "getVMSStyles":
                        {
                            // styleId becomes id and description becomes name, the same id/name
                            // shape the type and gateway lists use.
                            System.Data.DataTable response = ws.GetVMSStyles();
                            JArray jsonResult = new JArray();
                            if (response != null && response.Rows.Count > 0)
                            {
                                foreach (DataRow item in response.Rows)
                                {
                                    JObject joItem = new JObject();
                                    joItem.Add("id", Convert.ToInt32(item["styleId"]));
                                    joItem.Add("name", item["description"] != System.DBNull.Value ? item["description"].ToString() : "");
                                    jsonResult.Add(joItem);
                                }
                            }
                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;
                    case "getSignManagers":
                        {
                            // Sign managers use the same id/name shape, with fepId as the id;
                            // equipment items refer to them through their own fepId field.
                            System.Data.DataTable response = ws.GetSignManagers();
                            JArray jsonResult = new JArray();
                            if (response != null && response.Rows.Count > 0)
                            {
                                foreach (DataRow item in response.Rows)
                                {
                                    JObject joItem = new JObject();
                                    joItem.Add("id", Convert.ToInt32(item["fepId"]));
                                    joItem.Add("name", item["description"] != System.DBNull.Value ? item["description"].ToString() : "");
                                    jsonResult.Add(joItem);
                                }
                            }
                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;
                    case "getPriorityLevel":
                        {
                            // Returns the same list and shape that getPriorityLevel below builds
                            // for equipment items, but on its own.
                            System.Data.DataTable response = wsConfiguration.GetObjectPriorityList();
                            JArray jsonResult = new JArray();
                            if (response != null && response.Rows.Count > 0)
                            {
                                foreach (DataRow item in response.Rows)
                                {

                                    // A DataRow lookup by column name falls back to a
                                    // case-insensitive match, so "description" and "Description"
                                    // refer to the same column here.
                                    JObject joItem = new JObject
                                     {
                                         { "ObjectPriorityID", Convert.ToInt32(item["ObjectPriorityID"]) },
                                         {  "Description" ,item["description"]!=DBNull.Value? item["Description"].ToString():string.Empty }
                                     };
                                    jsonResult.Add(joItem);
                                }
                            }
                            result = JsonConvert.SerializeObject(jsonResult);

                        }
                        break;
                    case "getPriorityLevelByRefId":
                        // Runs only when idReferenceObject is present. A non-numeric value leaves
                        // idReferenceObject at 0, because TryParse sets its out value to 0 when it
                        // fails.
                        if (_context.Request["idReferenceObject"] != null)
                        {
                            int idReferenceObject;
                            int.TryParse(_context.Request["idReferenceObject"], out idReferenceObject);
                            System.Data.DataTable response = wsConfiguration.GetPriorityByVariableMessageSignId(idReferenceObject);
                            JArray jsonResult = new JArray();
                            // Exactly one row is required: zero rows or several rows both give [].
                            if (response != null && response.Rows.Count == 1)
                            {
                                JObject joItem = new JObject
                                     {
                                         { "ObjectPriorityID", Convert.ToInt32(response.Rows[0]["ObjectPriorityID"]) },
                                         {  "Description" ,response.Rows[0]["description"]!=DBNull.Value? response.Rows[0]["Description"].ToString():string.Empty }
                                     };
                                jsonResult.Add(joItem);
                            }
                            result = JsonConvert.SerializeObject(jsonResult);
                        }
                        break;

                    case "addsubsystem":
                        {
                            int? id = null;
                            if (_context.Request["id"] != null)
                            {
                                id = Convert.ToInt32(_context.Request["id"]);
                            }
                            // id is required. Without it, break leaves result empty and the client
                            // receives []; a non-numeric id makes Convert.ToInt32 throw instead.
                            if (id == null)
                            {
                                break;
                            }
                            string descr = "";
                            if (_context.Request["descr"] != null)
                            {
                                descr = _context.Request["descr"].ToString();
                            }
                            string table = "";
                            if (_context.Request["table"] != null)
                            {
                                table = _context.Request["table"].ToString();
                            }
                            string name = "";
                            if (_context.Request["name"] != null)
                            {
                                name = _context.Request["name"].ToString();
                            }
                            string ui = "";
                            if (_context.Request["ui"] != null)
                            {
                                ui = _context.Request["ui"].ToString();
                            }
                            // Optional numeric inputs stay null when absent and reach the service
                            // as nullable ints, so the service decides what a missing value means.
                            int? formType = null;
                            if (_context.Request["form"] != null)
                            {
                                formType = Convert.ToInt32(_context.Request["form"]);
                            }
                            int? agreemId = null;
                            if (_context.Request["aid"] != null)
                            {
                                agreemId = Convert.ToInt32(_context.Request["aid"]);
                            }
                            int? eType = null;
                            if (_context.Request["etype"] != null)
                            {
                                eType = Convert.ToInt32(_context.Request["etype"]);
                            }
                            string iName = "";
                            if (_context.Request["iname"] != null)
                            {
                                iName = _context.Request["iname"].ToString();
                            }
                            string mainType = "";
                            if (_context.Request["main_type"] != null)
                            {
                                mainType = _context.Request["main_type"].ToString();
                            }
                            string gateway = "";
                            if (_context.Request["gateway"] != null)
                            {
                                gateway = _context.Request["gateway"].ToString();
                            }
                            int? nIdSysagreem = null;
                            if (_context.Request["idsysagreem"] != null)
                            {
                                nIdSysagreem = Convert.ToInt32(_context.Request["idsysagreem"]);
                            }
                            // The nullable id is known to be non-null here, and Convert.ToInt32
                            // unwraps it. The reply is a single object {"result":true|false}, not
                            // an array as the read cases return.
                            bool response = ws.AddSubSystem(Convert.ToInt32(id), descr, table, name, formType, agreemId, eType, iName, mainType, gateway, nIdSysagreem);
                            result = JsonConvert.SerializeObject(new JObject() { { "result", response } });
                        }

                        break;
                    case "editsubsystem":
                        {
                            int? id = null;
                            if (_context.Request["id"] != null)
                            {
                                id = Convert.ToInt32(_context.Request["id"]);
                            }
                            if (id == null)
                            {
                                break;
                            }
                            string descr = "";
                            if (_context.Request["descr"] != null)
                            {
                                descr = _context.Request["descr"].ToString();
                            }
                            string gateway = "";
                            if (_context.Request["gateway"] != null)
                            {
                                gateway = _context.Request["gateway"].ToString();
                            }
                            int? nIdSysagreem = null;
                            if (_context.Request["idsysagreem"] != null)
                            {
                                nIdSysagreem = Convert.ToInt32(_context.Request["idsysagreem"]);
                            }
                            // Editing changes only description, gateway and system agreement; the
                            // table, name and type values sent to the add case are not passed
                            // here.
                            bool response = ws.EditSubSystem(Convert.ToInt32(id), descr, gateway, nIdSysagreem);
                            result = JsonConvert.SerializeObject(new JObject() { { "result", response } });
                        }

                        break;
                    case "deletesubsystem":
                        {
                            int? id = null;
                            if (_context.Request["id"] != null)
                            {
                                id = Convert.ToInt32(_context.Request["id"]);
                            }
                            if (id == null)
                            {
                                break;
                            }
                            string table = "";
                            if (_context.Request["table"] != null)
                            {
                                table = _context.Request["table"].ToString();
                            }
                            string ui = "";
                            if (_context.Request["ui"] != null)
                            {
                                ui = _context.Request["ui"].ToString();
                            }
                            string name = "";
                            if (_context.Request["name"] != null)
                            {
                                name = _context.Request["name"].ToString();
                            }
                            // Delete takes the id together with the table, ui and name strings,
                            // sent as "" when absent, and replies {"result":...} like add and
                            // edit.
                            bool response = ws.DeleteSubSystem(Convert.ToInt32(id), table, ui, name);
                            result = JsonConvert.SerializeObject(new JObject() { { "result", response } });
                        }

                        break;
                    // From here on the cases have no braces, so all their locals share one scope
                    // across the switch. Names therefore have to be distinct across these cases,
                    // such as table1 and table2, and a later case can reuse an earlier case's
                    // variable.
                    case "newequipment":
                        string form = "";
                        if (_context.Request["form"] != null)
                        {
                            form = _context.Request["form"].ToString();
                        }
                        string table1 = "";
                        if (_context.Request["table"] != null)
                        {
                            table1 = _context.Request["table"].ToString();
                        }
                        string guifilter = "";
                        if (_context.Request["GUIFilter"] != null)
                        {
                            guifilter = _context.Request["GUIFilter"].ToString();
                        }
                        string detailsUrl = "";
                        if (_context.Request["detailsUrl"] != null)
                        {
                            detailsUrl = _context.Request["detailsUrl"].ToString();
                        }
                        string ssid = "";
                        if (_context.Request["ssid"] != null)
                        {
                            ssid = _context.Request["ssid"].ToString();
                        }
                        string styleid = "";
                        if (_context.Request["styleid"] != null)
                        {
                            styleid = _context.Request["styleid"].ToString();
                        }
                        string systype = "";
                        if (_context.Request["systype"] != null)
                        {
                            systype = _context.Request["systype"].ToString();
                        }

                        string extid = "";
                        if (_context.Request["extid"] != null)
                        {
                            extid = _context.Request["extid"].ToString();
                        }

                        string descr1 = "";
                        if (_context.Request["descr"] != null)
                        {
                            descr1 = _context.Request["descr"].ToString();
                        }
                        string name1 = "";
                        if (_context.Request["name"] != null)
                        {
                            name1 = _context.Request["name"].ToString();
                        }
                        string isHisEnabled = "";
                        if (_context.Request["isHisEnabled"] != null)
                        {
                            isHisEnabled = _context.Request["isHisEnabled"].ToString();
                        }
                        string isCombinable = "";
                        if (_context.Request["isCombinable"] != null)
                        {
                            isCombinable = _context.Request["isCombinable"].ToString();
                        }
                        string idarc = "";
                        if (_context.Request["idarc"] != null)
                        {
                            idarc = _context.Request["idarc"].ToString();
                        }
                        // z is never set from the request and always stays "0"; lat fills y and
                        // lon fills x, each defaulting to "0".
                        string z = "0";
                        string x = "0";
                        string y = "0";
                        if (_context.Request["lat"] != null)
                        {
                            y = _context.Request["lat"].ToString();
                        }
                        if (_context.Request["lon"] != null)
                        {
                            x = _context.Request["lon"].ToString();
                        }
                        string virtualVms = "";
                        if (_context.Request["virtualVms"] != null)
                        {
                            virtualVms = _context.Request["virtualVms"].ToString();
                        }
                        string ipaddr = "";
                        if (_context.Request["ipaddr"] != null)
                        {
                            ipaddr = _context.Request["ipaddr"].ToString();
                        }
                        string ipport = "";
                        if (_context.Request["ipport"] != null)
                        {
                            ipport = _context.Request["ipport"].ToString();
                        }
                        string timeout = "";
                        if (_context.Request["timeout"] != null)
                        {
                            timeout = _context.Request["timeout"].ToString();
                        }
                        string fepId = "";
                        if (_context.Request["fepId"] != null)
                        {
                            fepId = _context.Request["fepId"].ToString();
                        }
                        string objectPriorityId = "";
                        if (_context.Request["objectPriorityId"] != null)
                        {
                            objectPriorityId = _context.Request["objectPriorityId"].ToString();
                        }
                        // Every field is passed as a string, and the service returns an int. The
                        // reply reports success when that int is above 0: for example 57 gives
                        // true, while 0 or -1 give false.
                        int response1 = ws.NewEquipment(form, table1, guifilter, detailsUrl, ssid, styleid, systype, descr1, name1, isHisEnabled, isCombinable, idarc, z, y, x, virtualVms, ipaddr, ipport, timeout, fepId, objectPriorityId, extid);
                        result = JsonConvert.SerializeObject(new JObject() { { "result", response1 > 0 } });
                        // Form "5" is logged as VMS; any other form value, including an absent
                        // one, is logged as Equipment.
                        logEntityType = form == "5" ? "VMS" : "Equipment";
                        pairs.Add("Code", response1);
                        pairs.Add("Description", descr1);
                        // The log entry records the value NewEquipment returned as both the entity
                        // id and the Code, along with the description.
                        OMNIAPage.LogUserAction("SAVE", "SYSTEM_CONFIGURATOR_ACCESS", "Add", logEntityType, response1, pairs);
                        break;
                    case "editequipment":
                        string equipmentId1 = "";
                        if (_context.Request["id"] != null)
                        {
                            equipmentId1 = _context.Request["id"].ToString();
                        }
                        string form1 = "";
                        if (_context.Request["form"] != null)
                        {
                            form1 = _context.Request["form"].ToString();
                        }
                        string table2 = "";
                        if (_context.Request["table"] != null)
                        {
                            table2 = _context.Request["table"].ToString();
                        }
                        if (_context.Request["GUIFilter"] != null)
                        {
                            _context.Request["GUIFilter"].ToString();
                        }
                        string detailsUrl1 = "";
                        if (_context.Request["detailsUrl"] != null)
                        {
                            detailsUrl1 = _context.Request["detailsUrl"].ToString();
                        }
                        string styleid1 = "";
                        if (_context.Request["styleid"] != null)
                        {
                            styleid1 = _context.Request["styleid"].ToString();
                        }

                        string extid1 = "";
                        if (_context.Request["extid"] != null)
                        {
                            extid1 = _context.Request["extid"].ToString();
                        }
                        string descr2 = "";
                        if (_context.Request["descr"] != null)
                        {
                            descr2 = _context.Request["descr"].ToString();
                        }
                        string isHisEnabled1 = "";
                        if (_context.Request["isHisEnabled"] != null)
                        {
                            isHisEnabled1 = _context.Request["isHisEnabled"].ToString();
                        }
                        string isCombinable1 = "";
                        if (_context.Request["isCombinable"] != null)
                        {
                            isCombinable1 = _context.Request["isCombinable"].ToString();
                        }
                        string idarc1 = "";
                        if (_context.Request["idarc"] != null)
                        {
                            idarc1 = _context.Request["idarc"].ToString();
                        }
                        string x1 = "0";
                        string y1 = "0";
                        if (_context.Request["lat"] != null)
                        {
                            y1 = _context.Request["lat"].ToString();
                        }
                        if (_context.Request["lon"] != null)
                        {
                            x1 = _context.Request["lon"].ToString();
                        }
                        string virtualVms1 = "";
                        if (_context.Request["virtualVms"] != null)
                        {
                            virtualVms1 = _context.Request["virtualVms"].ToString();
                        }
                        string ipaddr1 = "";
                        if (_context.Request["ipaddr"] != null)
                        {
                            ipaddr1 = _context.Request["ipaddr"].ToString();
                        }
                        string ipport1 = "";
                        if (_context.Request["ipport"] != null)
                        {
                            ipport1 = _context.Request["ipport"].ToString();
                        }
                        string timeout1 = "";
                        if (_context.Request["timeout"] != null)
                        {
                            timeout1 = _context.Request["timeout"].ToString();
                        }
                        string fepId1 = "";
                        if (_context.Request["fepId"] != null)
                        {
                            fepId1 = _context.Request["fepId"].ToString();
                        }
                        string objectPriorityId1 = "";
                        // The priority comes from eqpPriorityId here, whereas newequipment reads
                        // objectPriorityId.
                        if (_context.Request["eqpPriorityId"] != null)
                        {
                            objectPriorityId1 = _context.Request["eqpPriorityId"];
                        }
                        // lat and lon are passed as y1 then x1, the same order as in NewEquipment,
                        // but with no z value.
                        bool response2 = ws.EditEquipment(equipmentId1, form1, table2, detailsUrl1, styleid1, descr2, isHisEnabled1, isCombinable1, idarc1, y1, x1, virtualVms1, ipaddr1, ipport1, timeout1, fepId1, objectPriorityId1, extid1);

                        result = JsonConvert.SerializeObject(new JObject() { { "result", response2 } });

                        logEntityType = form1 == "5" ? "VMS" : "Equipment";
                        pairs.Add("Code", equipmentId1);
                        pairs.Add("Description", descr2);
                        // The log needs a numeric id: an absent id leaves "", and int.Parse then
                        // throws after EditEquipment has already run.
                        OMNIAPage.LogUserAction("SAVE", "SYSTEM_CONFIGURATOR_ACCESS", "Update", logEntityType, int.Parse(equipmentId1), pairs);
                        break;
                    case "deleteequipment":
                        string dbId = "";
                        if (_context.Request["id"] != null)
                        {
                            dbId = _context.Request["id"].ToString();
                        }
                        string dbTable = "";
                        if (_context.Request["table"] != null)
                        {
                            dbTable = _context.Request["table"].ToString();
                        }
                        // The service returns a description string. A non-empty value counts as
                        // success, and the same text is written to the log.
                        string Description = ws.DeleteEquipment(dbId, dbTable);

                        result = JsonConvert.SerializeObject(new JObject() { { "result", Description != "" } });
                        // VMS is recognised here by the table name S_VMS_PANELS rather than by the
                        // form value used in add and edit.
                        logEntityType = dbTable == "S_VMS_PANELS" ? "VMS" : "Equipment";
                        pairs.Add("Code", dbId);
                        pairs.Add("Description", Description);
                        // As in editequipment, int.Parse on the id runs after the delete call, so
                        // a non-numeric id throws only once the delete has been attempted.
                        OMNIAPage.LogUserAction("SAVE", "SYSTEM_CONFIGURATOR_ACCESS", "Delete", logEntityType, int.Parse(dbId), pairs);
                        break;


                    //Detection units
                    case "getDuTypes":
                        System.Data.DataTable deviceTypes = wsConfiguration.GetDetectionUnitTypes();
                        JArray jsonResult2 = new JArray();
                        if (deviceTypes != null && deviceTypes.Rows.Count > 0)
                        {
                            foreach (DataRow item in deviceTypes.Rows)
                            {
                                JObject joItem = new JObject();
                                joItem.Add("id", Convert.ToInt32(item["DetectionUnitTypeID"]));
                                joItem.Add("name", item["Name"] != System.DBNull.Value ? item["Name"].ToString() : "");
                                // DeviceAlignmentTypeId falls back to 0, not -1, when DBNull.
                                joItem.Add("deviceAlignmentTypeId", item["DeviceAlignmentTypeId"] != System.DBNull.Value ? Convert.ToInt32(item["DeviceAlignmentTypeId"]) : 0);
                                jsonResult2.Add(joItem);
                            }
                        }

                        result = JsonConvert.SerializeObject(jsonResult2);
                        break;
                    case "getSubSystem":
                        int deviceTypeId = -1;
                        // deviceTypeId and deviceType must both be present, since ToString is
                        // called on them directly. A non-numeric deviceTypeId becomes 0 through
                        // TryParse, overwriting the -1 set just before.
                        int.TryParse(context.Request["deviceTypeId"].ToString(), out deviceTypeId);
                        string deviceType = context.Request["deviceType"].ToString();

                        System.Data.DataTable subSystemTable = wsConfiguration.GetSubsystemsByDeviceType(deviceTypeId, deviceType);
                        JArray jsonResult3 = new JArray();
                        if (subSystemTable != null && subSystemTable.Rows.Count > 0)
                        {
                            foreach (DataRow item in subSystemTable.Rows)
                            {
                                JObject joItem = new JObject();
                                joItem.Add("id", Convert.ToInt32(item["SubSystemID"]));
                                joItem.Add("name", item["Name"] != System.DBNull.Value ? item["Name"].ToString() : "");

                                jsonResult3.Add(joItem);
                            }
                        }

                        result = JsonConvert.SerializeObject(jsonResult3);
                        break;


                    case "getDetectionUnitParameterValues":
                        // Reuses the deviceTypeId variable declared in the getSubSystem case,
                        // which is possible because unbraced cases share one scope. It is assigned
                        // again here because that case's assignment does not run on this path.
                        deviceTypeId = -1;
                        int.TryParse(context.Request["deviceTypeId"].ToString(), out deviceTypeId);

                        int duId = -1;
                        // deviceTypeId and DetectionUnitID are both required request values, and
                        // each becomes 0 when it is not an integer.
                        int.TryParse(context.Request["DetectionUnitID"].ToString(), out duId);

                        System.Data.DataTable parameterTable = wsConfiguration.GetDetectionUnitParameterValuesByDeviceType(deviceTypeId, duId);

                        // groupId and userEditable are declared once and also serve as TryParse
                        // targets in getEnvironmentParameterValues.
                        int groupId = 0;
                        bool userEditable = false;
                        List<DetectionUnitParameterValueData> Result = new List<DetectionUnitParameterValueData>();

                        if (null != parameterTable && parameterTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in parameterTable.Rows)
                            {
                                int detectionUnitID = -1;
                                int detectionUnitParameterID = -1;
                                int parameterTypeID = -1;

                                // Convert.ToString turns DBNull into "", so these four text fields
                                // need no separate DBNull check.
                                DetectionUnitParameterValueData data = new DetectionUnitParameterValueData()
                                {
                                    ParameterKey = Convert.ToString(row["ParameterKey"]),
                                    ParameterLabel = Convert.ToString(row["ParameterLabel"]),
                                    ParameterValue = Convert.ToString(row["ParameterValue"]),
                                    GroupDescription = Convert.ToString(row["GroupDescription"])
                                };
                                // UserEditable is set only when the column is non-null and its
                                // text parses as a boolean. The value is then taken by casting the
                                // column value to bool, so the column must hold a bool, not text.
                                if (row["UserEditable"] != System.DBNull.Value && bool.TryParse(row["UserEditable"].ToString(), out userEditable))
                                {
                                    data.UserEditable = (bool)row["UserEditable"];
                                }
                                // Each numeric property is assigned only when its column is
                                // non-null and its text parses as an int; otherwise it is left
                                // unassigned.
                                if (row["GroupId"] != System.DBNull.Value && int.TryParse(row["GroupId"].ToString(), out groupId))
                                {
                                    data.GroupId = groupId;
                                }
                                if (row["DetectionUnitID"] != System.DBNull.Value && int.TryParse(row["DetectionUnitID"].ToString(), out detectionUnitID))
                                {
                                    data.DetectionUnitID = detectionUnitID;
                                }
                                if (row["DetectionUnitParameterID"] != System.DBNull.Value && int.TryParse(row["DetectionUnitParameterID"].ToString(), out detectionUnitParameterID))
                                {
                                    data.DetectionUnitParameterID = detectionUnitParameterID;
                                }
                                if (row["ParameterTypeID"] != System.DBNull.Value && int.TryParse(row["ParameterTypeID"].ToString(), out parameterTypeID))
                                {
                                    data.ParameterTypeID = parameterTypeID;
                                }

                                Result.Add(data);
                            }
                        }

                        // The typed list is serialised directly, so the property names of
                        // DetectionUnitParameterValueData become the JSON keys.
                        result = JsonConvert.SerializeObject(Result);
                        break;
                    case "getdetectionunit":
                        int Id = -1;
                        if (_context.Request["DU_ID"] != null)
                        {
                            // Without DU_ID, -1 is passed to GetDetectionUnits; a non-numeric
                            // DU_ID makes int.Parse throw.
                            Id = int.Parse(_context.Request["DU_ID"]);
                        }
                        System.Data.DataTable detetionUnits = wsConfiguration.GetDetectionUnits(Id);
                        JArray jsonResult8 = new JArray();
                        if (detetionUnits != null && detetionUnits.Rows.Count > 0)
                        {
                            foreach (DataRow object_DetectionUnit in detetionUnits.Rows)
                            {
                                JObject jObject_DetectionUnit = new JObject();

                                // Apart from DetectionUnitID, every value is sent as a string,
                                // including the coordinates and ids, with "" for DBNull.
                                jObject_DetectionUnit.Add("DetectionUnitID", Convert.ToInt32(object_DetectionUnit["DetectionUnitID"]));
                                jObject_DetectionUnit.Add("ExternalId", object_DetectionUnit["ExternalId"] != System.DBNull.Value ? object_DetectionUnit["ExternalId"].ToString() : "");
                                jObject_DetectionUnit.Add("DetectionUnitTypeID", object_DetectionUnit["DetectionUnitTypeID"] != System.DBNull.Value ? object_DetectionUnit["DetectionUnitTypeID"].ToString() : "");
                                jObject_DetectionUnit.Add("ExternalCode", object_DetectionUnit["ExternalCode"] != System.DBNull.Value ? object_DetectionUnit["ExternalCode"].ToString() : "");
                                jObject_DetectionUnit.Add("Description", object_DetectionUnit["Description"] != System.DBNull.Value ? object_DetectionUnit["Description"].ToString() : "");
                                jObject_DetectionUnit.Add("ObjectPriorityID", object_DetectionUnit["ObjectPriorityID"] != System.DBNull.Value ? object_DetectionUnit["ObjectPriorityID"].ToString() : "");
                                jObject_DetectionUnit.Add("Latitude", object_DetectionUnit["Latitude"] != System.DBNull.Value ? object_DetectionUnit["Latitude"].ToString() : "");
                                jObject_DetectionUnit.Add("Longitude", object_DetectionUnit["Longitude"] != System.DBNull.Value ? object_DetectionUnit["Longitude"].ToString() : "");
                                jObject_DetectionUnit.Add("IntersectionID", object_DetectionUnit["IntersectionID"] != System.DBNull.Value ? object_DetectionUnit["IntersectionID"].ToString() : "");
                                jObject_DetectionUnit.Add("SubSystemID", object_DetectionUnit["SubSystemID"] != System.DBNull.Value ? object_DetectionUnit["SubSystemID"].ToString() : "");

                                jsonResult8.Add(jObject_DetectionUnit);
                            }
                        }
                        result = JsonConvert.SerializeObject(jsonResult8);
                        break;
                    case "saveDetectionUnit":
                        List<ParamValue> paramValues = new List<ParamValue>();
                        // Absent numeric inputs default to -1, and AlarmsPriority to null. Present
                        // ones go through int.Parse or double.Parse, which throw on bad text;
                        // double.Parse reads decimals using the server's current culture.
                        int DetectionId = -1;
                        if (_context.Request["DetectionId"] != null)
                        {
                            DetectionId = int.Parse(_context.Request["DetectionId"]);
                        }

                        int nModelId = -1;
                        if (_context.Request["Model"] != null)
                        {
                            nModelId = int.Parse(_context.Request["Model"]);
                        }

                        double dLat = -1;
                        if (_context.Request["Latitude"] != null)
                        {
                            dLat = double.Parse(_context.Request["Latitude"]);
                        }

                        double dLon = -1;
                        if (_context.Request["Longitude"] != null)
                        {
                            dLon = double.Parse(_context.Request["Longitude"]);
                        }

                        int? nAlarmsPriority = null;
                        if (_context.Request["AlarmsPriority"] != null)
                        {
                            nAlarmsPriority = int.Parse(_context.Request["AlarmsPriority"]);
                        }

                        int nSubSystem = -1;
                        if (_context.Request["SubSystem"] != null)
                        {
                            nSubSystem = int.Parse(_context.Request["SubSystem"]);
                        }

                        // Code and Description are required here, because ToString is called on
                        // them without a null check.
                        string sCode = _context.Request["Code"].ToString();
                        string sDescription = _context.Request["Description"].ToString();
                        if (_context.Request["DetectorsNumber"] != null)
                        {
                            int.Parse(_context.Request["DetectorsNumber"]);
                        }
                        // parameters is a JSON array of ParamValue objects; only each item's Id
                        // and Value are used below.
                        if (_context.Request["parameters"] != null)
                        {
                            paramValues = JsonConvert.DeserializeObject<List<ParamValue>>(_context.Request["parameters"]);
                        }

                        // The fourth argument is always 1. The unit is saved before its
                        // parameters, so a new unit's id is known when the parameter rows are
                        // written.
                        var upsertId = wsConfiguration.SaveAllDetectionUnit(DetectionId, sDescription, nModelId, 1, sCode, nSubSystem, dLon, dLat, nAlarmsPriority);

                        var upsertParametersResult = false;
                        // When DetectionId is above 0, parameters are saved against DetectionId;
                        // otherwise they use the id returned by the save. Only the last call's
                        // result is kept, and with no parameters the flag stays false.
                        foreach (ParamValue par in paramValues)
                        {
                            upsertParametersResult = wsConfiguration.SaveDetectionUnitParameterValue(DetectionId > 0 ? DetectionId : upsertId, par.Id, par.Value);
                        }


                        var Result2 = new JObject()
                        {
                            { "UpsertId", upsertId },
                            { "UpsertParametersResult", upsertParametersResult }
                        };
                        result = JsonConvert.SerializeObject(Result2);

                        pairs.Add("Code", "DetectionUnit");
                        pairs.Add("Description", sDescription);
                        // Add is logged only when DetectionId is exactly -1. Any other value,
                        // including 0, is logged as Update, even though parameters for DetectionId
                        // 0 were saved against the new id.
                        OMNIAPage.LogUserAction("SAVE", "SYSTEM_CONFIGURATOR_ACCESS", DetectionId == -1 ? "Add" : "Update", logEntityType, upsertId, pairs);


                        result = JsonConvert.SerializeObject(Result2);
                        break;
                    case "deleteDetectionUnit":
                        // Without DetectionId, -1 is passed to the delete call; a non-numeric
                        // value makes int.Parse throw.
                        int nDetectionUnitId = -1;
                        if (_context.Request["DetectionId"] != null)
                        {
                            nDetectionUnitId = int.Parse(_context.Request["DetectionId"]);
                        }

                        var Result1 = wsConfiguration.DeleteDetectionUnit(nDetectionUnitId);

                        result = JsonConvert.SerializeObject(new JObject() { { "result", Result1 } });

                        pairs.Add("Code", "DetectionUnit");
                        pairs.Add("DetectionUnitId", nDetectionUnitId);
                        // The entity type is given directly as DetectionUnit here, rather than
                        // taken from logEntityType.
                        OMNIAPage.LogUserAction("SAVE", "SYSTEM_CONFIGURATOR_ACCESS", "Delete", "DetectionUnit", nDetectionUnitId, pairs);
                        break;



                    //Environments
                    case "getEnvironmentTypes":
                        // EnvironmentSensorTypeID becomes id and Name becomes name, the same
                        // id/name shape as the detection unit types.
                        System.Data.DataTable environmentTypes = wsConfiguration.GetEnvironmentTypes();
                        JArray jsonResult5 = new JArray();
                        if (environmentTypes != null && environmentTypes.Rows.Count > 0)
                        {
                            foreach (DataRow item in environmentTypes.Rows)
                            {
                                JObject joItem = new JObject();
                                joItem.Add("id", Convert.ToInt32(item["EnvironmentSensorTypeID"]));
                                joItem.Add("name", item["Name"] != System.DBNull.Value ? item["Name"].ToString() : "");

                                jsonResult5.Add(joItem);
                            }
                        }

                        result = JsonConvert.SerializeObject(jsonResult5);
                        break;
                    case "getEnvironmentParameterValues":
                        int environmentSensorId = -1;
                        // environmentSensorId and DeviceTypeId must both be present; note the
                        // capital D in DeviceTypeId, unlike the detection unit cases. Non-numeric
                        // values become 0.
                        int.TryParse(context.Request["environmentSensorId"].ToString(), out environmentSensorId);

                        deviceTypeId = -1;
                        int.TryParse(context.Request["DeviceTypeId"].ToString(), out deviceTypeId);

                        System.Data.DataTable sensorParameterTable = wsConfiguration.GetEnvironmentSensorParameterValuesByDeviceType(environmentSensorId, deviceTypeId);

                        // Rows are mapped exactly as for detection units, except that the two ids
                        // come from EnvironmentSensorID and EnvironmentSensorParameterID.
                        var result2 = new List<EnvironmentSensorParameterValueData>();

                        if (null != sensorParameterTable && sensorParameterTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in sensorParameterTable.Rows)
                            {
                                int environmentSensorID = -1;
                                int environmentSensorParameterID = -1;
                                int parameterTypeID = -1;

                                EnvironmentSensorParameterValueData data = new EnvironmentSensorParameterValueData()
                                {
                                    ParameterKey = Convert.ToString(row["ParameterKey"]),
                                    ParameterLabel = Convert.ToString(row["ParameterLabel"]),
                                    ParameterValue = Convert.ToString(row["ParameterValue"]),
                                    GroupDescription = Convert.ToString(row["GroupDescription"])
                                };
                                // userEditable and groupId are the variables declared in
                                // getDetectionUnitParameterValues, reused here as TryParse
                                // targets.
                                if (row["UserEditable"] != System.DBNull.Value && bool.TryParse(row["UserEditable"].ToString(), out userEditable))
                                {
                                    data.UserEditable = (bool)row["UserEditable"];
                                }
                                if (row["GroupId"] != System.DBNull.Value && int.TryParse(row["GroupId"].ToString(), out groupId))
                                {
                                    data.GroupId = groupId;
                                }
                                if (row["EnvironmentSensorID"] != System.DBNull.Value && int.TryParse(row["EnvironmentSensorID"].ToString(), out environmentSensorID))
                                {
                                    data.EnvironmentSensorID = environmentSensorID;
                                }
                                if (row["EnvironmentSensorParameterID"] != System.DBNull.Value && int.TryParse(row["EnvironmentSensorParameterID"].ToString(), out environmentSensorParameterID))
                                {
                                    data.EnvironmentSensorParameterID = environmentSensorParameterID;
                                }
                                if (row["ParameterTypeID"] != System.DBNull.Value && int.TryParse(row["ParameterTypeID"].ToString(), out parameterTypeID))
                                {
                                    data.ParameterTypeID = parameterTypeID;
                                }

                                result2.Add(data);
                            }
                        }

                        result = JsonConvert.SerializeObject(result2);
                        break;
                    case "getenvironment":
                        int ESId = -1;
                        // ES_ID defaults to -1 when absent; a non-numeric value makes int.Parse
                        // throw.
                        if (_context.Request["ES_ID"] != null)
                        {
                            ESId = int.Parse(_context.Request["ES_ID"]);
                        }
                        System.Data.DataTable environments = wsConfiguration.GetEnvironmentSensors(ESId);
                        JArray jsonResult77 = new JArray();
                        if (environments != null && environments.Rows.Count > 0)
                        {
                            foreach (DataRow environment in environments.Rows)
                            {
                                JObject jEnvironment = new JObject();

                                // The sensor id is sent under the key EnvironmentID, and AreaID
                                // appears where detection units carry IntersectionID; all other
                                // values are strings, with "" for DBNull.
                                jEnvironment.Add("EnvironmentID", Convert.ToInt32(environment["EnvironmentSensorID"]));
                                jEnvironment.Add("ExternalId", environment["ExternalId"] != System.DBNull.Value ? environment["ExternalId"].ToString() : "");
                                jEnvironment.Add("EnvironmentSensorTypeID", environment["EnvironmentSensorTypeID"] != System.DBNull.Value ? environment["EnvironmentSensorTypeID"].ToString() : "");
                                jEnvironment.Add("ExternalCode", environment["ExternalCode"] != System.DBNull.Value ? environment["ExternalCode"].ToString() : "");
                                jEnvironment.Add("Description", environment["Description"] != System.DBNull.Value ? environment["Description"].ToString() : "");
                                jEnvironment.Add("ObjectPriorityID", environment["ObjectPriorityID"] != System.DBNull.Value ? environment["ObjectPriorityID"].ToString() : "");
                                jEnvironment.Add("Latitude", environment["Latitude"] != System.DBNull.Value ? environment["Latitude"].ToString() : "");
                                jEnvironment.Add("Longitude", environment["Longitude"] != System.DBNull.Value ? environment["Longitude"].ToString() : "");
                                jEnvironment.Add("AreaID", environment["AreaID"] != System.DBNull.Value ? environment["AreaID"].ToString() : "");
                                jEnvironment.Add("SubSystemID", environment["SubSystemID"] != System.DBNull.Value ? environment["SubSystemID"].ToString() : "");

                                jsonResult77.Add(jEnvironment);
                            }
                        }
                        result = JsonConvert.SerializeObject(jsonResult77);
                        break;
                    case "saveEnvironmentSensor":
                        // paramValues is the list variable declared in saveDetectionUnit, reset
                        // here because unbraced cases share it.
                        paramValues = new List<ParamValue>();
                        var oMeasurement = new List<ParamValue>();
                        int environmentId = -1;
                        if (_context.Request["EnvironmentId"] != null)
                        {
                            environmentId = int.Parse(_context.Request["EnvironmentId"]);
                        }

                        var modelId = -1;
                        if (_context.Request["Model"] != null)
                        {
                            modelId = int.Parse(_context.Request["Model"]);
                        }

                        double latitude = -1;
                        if (_context.Request["Latitude"] != null)
                        {
                            latitude = double.Parse(_context.Request["Latitude"]);
                        }

                        double longitude = -1;
                        if (_context.Request["Longitude"] != null)
                        {
                            longitude = double.Parse(_context.Request["Longitude"]);
                        }

                        int? alarmsPriority = null;
                        if (_context.Request["AlarmsPriority"] != null)
                        {
                            alarmsPriority = int.Parse(_context.Request["AlarmsPriority"]);
                        }

                        int subSystem = -1;
                        if (_context.Request["SubSystem"] != null)
                        {
                            subSystem = int.Parse(_context.Request["SubSystem"]);
                        }

                        var code = _context.Request["Code"].ToString();
                        var descr3 = _context.Request["Description"].ToString();
                        if (_context.Request["parameters"] != null)
                        {
                            paramValues = JsonConvert.DeserializeObject<List<ParamValue>>(_context.Request["parameters"]);
                        }
                        if (_context.Request["measurement"] != null)
                        {
                            // measurement is a JSON array of ParamValue items, but only each
                            // item's Id is used.
                            oMeasurement = JsonConvert.DeserializeObject<List<ParamValue>>(_context.Request["measurement"]);
                        }

                        // The sensor is saved first, so a new sensor's id is available for its
                        // parameters and measurements.
                        var nUpsertId = wsConfiguration.SaveEnvironmentSensor(environmentId, descr3, modelId, code, subSystem, longitude, latitude, alarmsPriority);

                        var bUpsertParametersResult = false;
                        // Parameters target environmentId when it is above 0, otherwise the
                        // returned id; only the last call's result is reported.
                        foreach (ParamValue par in paramValues)
                        {
                            bUpsertParametersResult = wsConfiguration.SaveEnvironmentSensorParameterValue(environmentId > 0 ? environmentId : nUpsertId, par.Id, par.Value);
                        }

                        var bUpsertSensorResult = false;
                        // The delete call receives environmentId before the measurement loop runs.
                        // For a new sensor it therefore gets -1, while the saves that follow use
                        // the returned id.
                        wsConfiguration.DeleteEnvironmentSensorMeasurementValue(environmentId);
                        foreach (ParamValue measurement in oMeasurement)
                        {
                            // Each measurement is saved by Id alone. With an empty list the flag
                            // stays false, as with the parameters.
                            bUpsertSensorResult = wsConfiguration.SaveEnvironmentSensorMeasurementValue(environmentId > 0 ? environmentId : nUpsertId, measurement.Id);
                        }

                        JObject oResultObject = new JObject
                        {
                            { "UpsertId", nUpsertId },
                            { "UpsertParametersResult", bUpsertParametersResult },
                            { "UpsertMeasurementResult", bUpsertSensorResult }
                        };
                        result = JsonConvert.SerializeObject(oResultObject);

                        // The log Code is "DetectionUnit" in this case too, and logEntityType is
                        // not assigned here.
                        pairs.Add("Code", "DetectionUnit");
                        pairs.Add("Description", descr3);
                        // Add is logged only for environmentId -1; any other value is logged as
                        // Update, with the returned id as the entity id.
                        OMNIAPage.LogUserAction("SAVE", "SYSTEM_CONFIGURATOR_ACCESS", environmentId == -1 ? "Add" : "Update", logEntityType, nUpsertId, pairs);

                        result = JsonConvert.SerializeObject(oResultObject);
                        break;
                    case "deleteEnvironmentSensor":
                        int nEnvironmentID = -1;
                        // Without EnvironmentID, -1 is sent to the delete call; a non-numeric
                        // value makes int.Parse throw.
                        if (_context.Request["EnvironmentID"] != null)
                        {
                            nEnvironmentID = int.Parse(_context.Request["EnvironmentID"]);
                        }

                        var bResult = wsConfiguration.DeleteEnvironmentSensor(nEnvironmentID);

                        result = JsonConvert.SerializeObject(new JObject() { { "result", bResult } });

                        pairs.Add("Code", "EnvironmentSensor");
                        pairs.Add("EnvironmentID", nEnvironmentID);
                        OMNIAPage.LogUserAction("SAVE", "SYSTEM_CONFIGURATOR_ACCESS", "Delete", "EnvironmentSensor", nEnvironmentID, pairs);
                        break;
                    case "getEnvironmentSensorMeasurements":
                        int environmentSensorIdM = -1;
                        // environmentSensorId is required, and a non-numeric value becomes 0
                        // through TryParse.
                        int.TryParse(context.Request["environmentSensorId"].ToString(), out environmentSensorIdM);

                        System.Data.DataTable tableM = wsConfiguration.GetEnvironmentSensorMeasurementsById(environmentSensorIdM);

                        JArray oMeasurements = new JArray();

                        if (null != tableM && tableM.Rows.Count > 0)
                        {
                            foreach (DataRow measurement in tableM.Rows)
                            {
                                JObject measurementItem = new JObject();

                                measurementItem.Add("Id", Convert.ToInt32(measurement["EnvironmentMeasurementID"]));
                                measurementItem.Add("Name", measurement["Name"] != System.DBNull.Value ? measurement["Name"].ToString() : "");
                                // Checked is the string "1" when the row carries an
                                // EnvironmentSensorID and "0" when that column is DBNull; Id and
                                // Name describe the measurement itself.
                                measurementItem.Add("Checked", measurement["EnvironmentSensorID"] != System.DBNull.Value ? "1" : "0");

                                oMeasurements.Add(measurementItem);
                            }
                        }

                        result = JsonConvert.SerializeObject(oMeasurements);
                        break;
                }
            }
            // Cases that skip assignment, such as addsubsystem without an id or subsystem without
            // equiptypes, and unknown request values all end here with "[]".
            if (result == string.Empty)
                result = "[]";
            // Exactly one write per request, after the switch, so exceptions thrown earlier leave
            // nothing written here.
            _context.Response.Write(result);

        }

        /// <summary>
        /// Builds the priority list from GetObjectPriorityList as ObjectPriorityID/Description
        /// objects, the same shape the getPriorityLevel request returns. getequips calls it once
        /// per request and attaches the result to each item. A null or empty table gives an empty
        /// array; ObjectPriorityID is converted without a DBNull check.
        /// </summary>
        private JArray getPriorityLevel()
        {
            System.Data.DataTable priorityLevels = wsConfiguration.GetObjectPriorityList();
            JArray jsonResult = new JArray();
            if (priorityLevels != null && priorityLevels.Rows.Count > 0)
            {
                foreach (DataRow item in priorityLevels.Rows)
                {

                    JObject joItem = new JObject
                    {
                        { "ObjectPriorityID", Convert.ToInt32(item["ObjectPriorityID"]) },
                        {  "Description" ,item["description"]!=DBNull.Value? item["Description"].ToString():string.Empty }
                    };
                    jsonResult.Add(joItem);
                }
            }
            return jsonResult;

        }

        /// <summary>
        /// Returns true, so the hosting pipeline may keep this instance for later requests.
        /// _context and both proxies then carry over, and _context is replaced at the start of each
        /// ProcessRequest.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }
    }
}

/*
 * Serves one HTTP endpoint that reads an "action" request value and answers with JSON for an event
 * model editor: lookup lists of types and subtypes, the rows of one event model, and update,
 * delete and create operations. Each branch calls the WS_Events service, maps the DataTable rows
 * or request JSON through the nested NData and NDataSingle shapes, and stores the serialized text
 * in a local string. ProcessRequest must store the context in _context before the list builders
 * run, because they read the session from that field. An empty result is written as "[]", and the
 * response is ended after the single write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class EventModelEditorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set at the start of each ProcessRequest call and read by the list builders; this
        /// per-request state is why IsReusable returns false.
        /// </summary>
        private HttpContext _context = null;

        /// <summary>
        /// Envelope for the model data answer; Count repeats the list length, so two rows serialize
        /// as {"list":[…,…],"Count":2}.
        /// </summary>
        public class EventModelEditorResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Mirrors one event model row both ways: filled from DataTable columns for reads and
        /// deserialized from the "data" request value for writes. X, Y, ArcID and BothDirections
        /// are nullable so that database nulls and absent JSON fields stay distinguishable from 0
        /// or false.
        /// </summary>
        public class NData
        {
            public int idModel { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Type { get; set; }
            public int SubType { get; set; }
            public int LocationType { get; set; }
            public int Severity { get; set; }
            public string Notes { get; set; }
            public string Details { get; set; }
            public double? X { get; set; }
            public double? Y { get; set; }
            public int? ArcID { get; set; }
            public bool? BothDirections { get; set; }
            public string StreetName { get; set; }
        }

        /// <summary>
        /// Used for deletes, where only idModel is read from the posted JSON; Json.NET ignores any
        /// other fields by default.
        /// </summary>
        public class NDataSingle
        {
            public int idModel { get; set; }
        }

        public override void ProcessRequest ( HttpContext context )
        {

            base.ProcessRequest(context);

            _context = context;
            string JsonText = string.Empty;
            // The branches below are separate ifs rather than else-ifs, but at most one can match
            // because action is a single string; an unknown or missing action leaves JsonText
            // empty.
            string action = _context.Request["action"];

            // Default for the list actions; the model actions switch to application/json.
            _context.Response.ContentType = "text/plain";
            if (action == "gettypelist")
            {
                JsonText = BuildJSONTypeList();
            }

            if (action == "getsubtypelist")
            {
                string TypeID = _context.Request["TypeID"];
                JsonText = BuildJSONSubTypeList(TypeID);
            }

            if (action == "getmodeldata")
            {
                _context.Response.ContentType = "application/json";
                WebDesktopApp.WS_Events.WS_Events events = new WebDesktopApp.WS_Events.WS_Events();

                WebDesktopApp.WS_Access.User user = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                OmniaUserRights _OmniaUserRights = OmniaUserRights.GetRightsFromSession(context.Session);

                int idModel = 0;
                // A missing or non-numeric idModel leaves the value at 0, which is still passed to
                // EventModelData.
                int.TryParse(_context.Request["idModel"], out idModel);


                // Without a session user, or when the service returns null, JsonText stays empty
                // and the reply becomes "[]".
                if (user != null)
                {
                    DataTable dt = events.EventModelData(idModel);

                    if (dt != null)
                    {
                        List<NData> nDataList = new List<NData>();

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            NData nData = new NData();

                            // Columns cast directly with (int) throw on DBNull, so these are
                            // required to be filled; the "as string" reads turn DBNull into null.
                            nData.idModel = (int)dr["idModel"];
                            nData.Name = dr["Name"] as string;
                            nData.Description = dr["Description"] as string;
                            nData.Type = (int)dr["Type"];
                            nData.SubType = (int)dr["SubType"];
                            nData.LocationType = (int)dr["LocationType"];
                            nData.Severity = (int)dr["Severity"];
                            nData.Notes = dr["Notes"] as string;
                            nData.Details = dr["Details"] as string;
                            nData.StreetName = dr["StreetName"] as string;

                            // Only the four nullable columns are checked for DBNull, so a null
                            // coordinate reaches the client as JSON null rather than 0.
                            if (dr["X"] != System.DBNull.Value)
                                nData.X = (double)dr["X"];

                            if (dr["Y"] != System.DBNull.Value)
                                nData.Y = (double)dr["Y"];

                            if (dr["ArcID"] != System.DBNull.Value)
                                nData.ArcID = (int)dr["ArcID"];

                            if (dr["BothDirections"] != System.DBNull.Value)
                                nData.BothDirections = (bool)dr["BothDirections"];

                            nDataList.Add(nData);
                        }
                        
                        JsonText = JsonConvert.SerializeObject(new EventModelEditorResponse<NData>() {list = nDataList, Count = nDataList.Count });
                    }
                }
            }

            if (action == "updatemodeldata")
            {
                _context.Response.ContentType = "application/json";
                bool saveOK = true;
                              
                try
                {
                    // If "data" is missing or malformed, deserialization throws or yields null,
                    // and the catch reports result false.
                    NData nData = JsonConvert.DeserializeObject<NData>(_context.Request["data"]);
                    WebDesktopApp.WS_Events.WS_Events events = new WebDesktopApp.WS_Events.WS_Events();

                    double tX = 0;
                    double tY = 0;
                    int tArcID = 0;
                    bool tBothDir = false;

                    // Absent optional values are flattened to 0 or false because UpdateEventModel
                    // takes non-nullable parameters; for example, posted JSON without X sends tX =
                    // 0.
                    if (nData.X.HasValue)
                        tX = nData.X.Value;
                    else
                        tX = 0;

                    if (nData.Y.HasValue)
                        tY = nData.Y.Value;
                    else
                        tY = 0;

                    if (nData.ArcID.HasValue)
                        tArcID = nData.ArcID.Value;
                    else
                        tArcID = 0;

                    if (nData.BothDirections.HasValue)
                        tBothDir = nData.BothDirections.Value;
                    else
                        tBothDir = false;

                    // The service's boolean return replaces the initial true, so the reply
                    // reflects the outcome of the update itself.
                    saveOK = events.UpdateEventModel(nData.idModel, nData.Name, nData.Description,
                                                     nData.Type, nData.SubType, nData.LocationType, nData.Severity,
                                                     nData.Notes, nData.Details, tX, tY, tArcID, tBothDir, nData.StreetName);
                }
                catch (Exception ex)
                {
                    saveOK = false;
                }

                // Reply is always {"result":true} or {"result":false}, never an error body.
                JsonText = JsonConvert.SerializeObject(new JObject() {
                                                                        { "result", saveOK } });
            }

            if (action == "destroymodeldata")
            {
                _context.Response.ContentType = "application/json";
                bool deleteOK = true;

                try
                {
                    NDataSingle nDataSingle = JsonConvert.DeserializeObject<NDataSingle>(_context.Request["data"]);
                    WebDesktopApp.WS_Events.WS_Events events = new WebDesktopApp.WS_Events.WS_Events();
                    // Only idModel is read; deleteOK becomes whatever DeleteEventModel returns, or
                    // false if anything above throws.
                    deleteOK = events.DeleteEventModel(nDataSingle.idModel);
                }
                catch (Exception ex)
                {
                    deleteOK = false;
                }

                JsonText = JsonConvert.SerializeObject(new JObject() {
                                                                        { "result", deleteOK } });

            }


            if (action == "createmodeldata")
            {
                _context.Response.ContentType = "application/json";
                // Starts false, unlike the update and delete flags, so the reply reads false
                // unless InsertEventModel returns true.
                bool insertOK = false;

                try
                {
                    NData nData = JsonConvert.DeserializeObject<NData>(_context.Request["data"]);
                    WebDesktopApp.WS_Events.WS_Events events = new WebDesktopApp.WS_Events.WS_Events();
                    // If no user is in the session, reading _iUserID below throws, and the catch
                    // turns that into result false.
                    WebDesktopApp.WS_Access.User user = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];

                    double tX = 0;
                    double tY = 0;
                    int tArcID = 0;
                    bool tBothDir = false;

                    if (nData.X.HasValue)
                        tX = nData.X.Value;
                    else
                        tX = 0;

                    if (nData.Y.HasValue)
                        tY = nData.Y.Value;
                    else
                        tY = 0;

                    if (nData.ArcID.HasValue)
                        tArcID = nData.ArcID.Value;
                    else
                        tArcID = 0;

                    if (nData.BothDirections.HasValue)
                        tBothDir = nData.BothDirections.Value;
                    else
                        tBothDir = false;

                    // The idModel from the posted data is not passed here; the insert receives the
                    // session user's id in its place.
                    insertOK = events.InsertEventModel(nData.Name, nData.Description,
                                                       nData.Type, nData.SubType, nData.LocationType, nData.Severity,
                                                       nData.Notes, nData.Details, tX, tY, tArcID, tBothDir, user._iUserID, nData.StreetName);
                }
                catch (Exception ex)
                {
                    insertOK = false;
                }

                JsonText = JsonConvert.SerializeObject(new JObject() {
                                                                        { "result", insertOK } });
            }

            // Covers unknown actions, a missing user and the empty strings returned by the list
            // builders, so the client always receives parseable JSON.
            if (JsonText == string.Empty)
                JsonText = "[]";

            _context.Response.Write(JsonText);
            // In ASP.NET, Response.End stops the request by raising ThreadAbortException, so
            // nothing runs after it.
            _context.Response.End();
        }

        /// <summary>
        /// Returning false tells ASP.NET not to share this instance between requests, which
        /// protects the per-request _context field.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Produces a JSON array of {"TypeID":…, "Type":…} objects for the current language,
        /// reading the "TypeId" column into the "TypeID" key. A null session, zero rows or any
        /// exception returns "", which ProcessRequest replaces with "[]".
        /// </summary>
        private String BuildJSONTypeList()
        {
            RTL cRTL = new RTL(_context.Session);

            string JsonText = "";
            JArray jA = new JArray();

            try
            {
                if (_context.Session != null)
                {
                    WebDesktopApp.WS_Events.WS_Events events = new WebDesktopApp.WS_Events.WS_Events();
                    DataTable dt = events.GetTypeList(Util.GetCurrentLangForGartatro(_context, true));

                    // Select() with no filter returns every row, so this guards against an empty
                    // table before any rows are read.
                    if (dt.Select().Length != 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];

                            JObject jo = new JObject();
                            jo.Add("TypeID", (int)dr["TypeId"]);
                            jo.Add("Type", dr["Type"] as string);

                            jA.Add(jo);
                        }

                        JsonText = JsonConvert.SerializeObject(jA);
                    }

                }
            }
            catch (Exception Exc)
            {
            }

            return JsonText;
        }

        /// <summary>
        /// Same pattern as BuildJSONTypeList but filtered by type: each object carries SubTypeID,
        /// SubType and DefaultSeverity. A missing or non-numeric sTypeID makes int.Parse throw, and
        /// the empty catch turns that into "" and so "[]".
        /// </summary>
        private String BuildJSONSubTypeList(string sTypeID)
        {
            RTL cRTL = new RTL(_context.Session);

            string JsonText = "";
            JArray jA = new JArray();

            try
            {
                if (_context.Session != null)
                {
                    WebDesktopApp.WS_Events.WS_Events events = new WebDesktopApp.WS_Events.WS_Events();
                    DataTable dt = events.GetSubTypeList(int.Parse(sTypeID), Util.GetCurrentLangForGartatro(_context, true));

                    if (dt.Select().Length != 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];

                            JObject jo = new JObject();
                            jo.Add("SubTypeID", (int)dr["SubTypeId"]);
                            jo.Add("SubType", dr["SubType"] as string);
                            // DefaultSeverity is sent along with each subtype, so the client has a
                            // severity value for the chosen subtype.
                            jo.Add("DefaultSeverity", (int)dr["DefaultSeverity"]);

                            jA.Add(jo);
                        }

                        JsonText = JsonConvert.SerializeObject(jA);
                    }

                }
            }
            catch (Exception Exc)
            {
            }

            return JsonText;
        }

        /// <summary>
        /// Checks the user's role names for an exact, case-sensitive "ADM"; a null user or role
        /// list throws inside the try and yields false.
        /// </summary>
        private bool isADM(WebDesktopApp.WS_Access.User user)
        {
            try
            {
                foreach (string role in user._vUserRoles)
                {
                    if (role.Equals("ADM"))
                    {
                        return true;
                    }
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

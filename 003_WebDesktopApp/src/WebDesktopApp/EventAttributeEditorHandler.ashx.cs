/*
 * Serves two JSON actions of an event-attribute editor, chosen by the "action" request value.
 * "getattributedata" reads one attribute's stored data for an event instance, and
 * "getattributeslist" lists the attributes of an event type and subtype. Both actions need a
 * "currentUser" in session and query WS_Gartatro in the language from
 * Util.GetCurrentLangForGartatro. Each DataRow becomes a JObject, and SetValues and SetUnits turn
 * the lookup tables into arrays that are embedded as JSON strings. An unknown action, a missing
 * user or a null table leaves the response empty, so "[]" is written before the response is ended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.DirectoryServices;
using WebDesktopApp.WS_Events;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Net.Http;
using System.ServiceModel.Channels;


namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for EventAttributeEditorHandler
    /// </summary>
    public class EventAttributeEditorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the current request's context. ProcessRequest sets it before any other use, so one
        /// instance cannot serve two requests at the same time.
        /// </summary>
        HttpContext _context;
        /// <summary>
        /// Calls the base handler first, then sets text/plain as the default content type. Each
        /// recognised action switches it to application/json.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            this._context = context;
            var response = string.Empty;
            string action = _context.Request["action"];
            // The content type stays text/plain only when the action matches neither branch, and
            // the "[]" fallback is then sent as plain text.
            _context.Response.ContentType = "text/plain";

            if (action == "getattributedata")
            {
                _context.Response.ContentType = "application/json";
                WebDesktopApp.WS_Gartatro.WS_Gartatro gartatro = new WS_Gartatro.WS_Gartatro();
                WS_Access.User currentUser = (WS_Access.User)context.Session["currentUser"];
                OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(context.Session);

                int idInstance = 0;
                int idAttribute = 0;
                int idType = 0;
                int idSubType = 0;
                int idUnit = 0;
                // int.TryParse leaves 0 when a parameter is missing or not numeric. An absent id
                // therefore reaches the service as 0 and raises no error here.
                int.TryParse(_context.Request["eventInstanceId"], out idInstance);
                int.TryParse(_context.Request["idAttribute"], out idAttribute);
                int.TryParse(_context.Request["idType"], out idType);
                int.TryParse(_context.Request["idSubType"], out idSubType);
                int.TryParse(_context.Request["idUnit"], out idUnit);

                string sValue = _context.Request["Value"];
                string sValueDescription = _context.Request["ValueDescription"];

                // Without a session user nothing is queried and the response stays empty, so the
                // client receives "[]".
                if (currentUser != null)
                {
                    string lang = Util.GetCurrentLangForGartatro(_context, true);
                    DataTable data = gartatro.GetEventAttributeData(idAttribute, idInstance, lang);
                    // Values and units are fetched once per request and reused for every row of
                    // data, because they depend only on idAttribute.
                    DataTable value = gartatro.GetEventAttributeValues(idAttribute, lang);
                    DataTable unit = gartatro.GetEventAttributeUnits(idAttribute, lang);
                    if (data != null)
                    {
                        JArray dataJson = new JArray();
                        // Casts such as (int)dr["hasEnum"] throw InvalidCastException when the
                        // column holds DBNull, while "as string" turns DBNull into a JSON null.
                        for (int i = 0; i < data.Rows.Count; i++)
                        {
                            DataRow dr = data.Rows[i];
                            JObject obj = new JObject();
                            obj.Add("idAttribute", (int)dr["attributeId"]);
                            obj.Add("HasEnumValue", (int)dr["hasEnum"]);
                            obj.Add("defaultFormat", dr["defaultFormat"] as string);
                            obj.Add("Name", dr["attrName"] as string);
                            obj.Add("Description", dr["attrDescription"] as string);
                            obj.Add("Value", dr["value"] as string);
                            obj.Add("ValueDescription", dr["ValueDescription"] as string);
                            // SelectedValue starts as a copy of the stored value, so the client
                            // opens with the saved choice selected.
                            obj.Add("SelectedValue", dr["value"] as string);
                            obj.Add("SelectedUnit", (int)dr["unitid"]);

                            // Saved is always true here because every row comes from storage.
                            obj.Add("Saved", true);
                            obj.Add("idType", (int)dr["eventTypeId"]);
                            obj.Add("idSubType", (int)dr["eventSubtypeId"]);
                            if (value != null)
                            {
                                // Values becomes a string that holds a JSON array, not a nested
                                // array, so the client must parse it a second time. An empty table
                                // gives the string "[]".
                                NValues[] values = SetValues(value);
                                System.Web.Script.Serialization.JavaScriptSerializer jss2 =
                                      new System.Web.Script.Serialization.JavaScriptSerializer();
                                string rates2 = jss2.Serialize(values);
                                obj.Add("Values", rates2);
                            }

                            // The Values key is left out when the values table is null, and so is
                            // the Units key when the units table is null.
                            if (unit != null)
                            {
                                NUnits[] units = SetUnits(unit);
                                System.Web.Script.Serialization.JavaScriptSerializer jss2 =
                                      new System.Web.Script.Serialization.JavaScriptSerializer();
                                string rates2 = jss2.Serialize(units);
                                obj.Add("Units", rates2);
                            }

                            dataJson.Add(obj);
                        }

                        // Zero rows give "[]", and two rows give a two-element array of attribute
                        // objects.
                        response = JsonConvert.SerializeObject(dataJson);
                    }
                }
            }
            else if (action == "getattributeslist")
            {
                _context.Response.ContentType = "application/json";
                WebDesktopApp.WS_Gartatro.WS_Gartatro gartatro = new WS_Gartatro.WS_Gartatro();
                WS_Access.User currentUser = (WS_Access.User)context.Session["currentUser"];
                OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(context.Session);

                int idType = 0;
                int idSubType = 0;
                int.TryParse(_context.Request["idType"], out idType);
                int.TryParse(_context.Request["idSubType"], out idSubType);

                if (currentUser != null)
                {
                    string lang = Util.GetCurrentLangForGartatro(_context, true);
                    // Only idType and idSubType select the list. A missing id is passed as 0.
                    DataTable attributes = gartatro.GetEventAttributesList(idType, idSubType, lang);
                    if (attributes != null)
                    {
                        JArray dataJson = new JArray();
                        for (int i = 0; i < attributes.Rows.Count; i++)
                        {
                            DataRow dr = attributes.Rows[i];
                            JObject obj = new JObject();
                            obj.Add("idAttribute", (int)dr["attributeId"]);
                            obj.Add("HasEnumValue", (int)dr["hasEnum"]);
                            obj.Add("defaultFormat", dr["defaultFormat"] as string);
                            obj.Add("Name", dr["attrName"] as string);
                            obj.Add("Description", dr["attrDescription"] as string);

                            obj.Add("Saved", true);

                            // Values and units are queried per attribute row, so N attributes cost
                            // 2N more service calls.
                            DataTable value = gartatro.GetEventAttributeValues((int)dr["attributeId"], lang);
                            DataTable unit = gartatro.GetEventAttributeUnits((int)dr["attributeId"], lang);

                            if (value != null)
                            {
                                NValues[] values = SetValues(value);
                                System.Web.Script.Serialization.JavaScriptSerializer jss2 =
                                      new System.Web.Script.Serialization.JavaScriptSerializer();
                                string rates2 = jss2.Serialize(values);
                                obj.Add("Values", rates2);
                            }

                            if (unit != null)
                            {
                                NUnits[] units = SetUnits(unit);
                                System.Web.Script.Serialization.JavaScriptSerializer jss2 =
                                      new System.Web.Script.Serialization.JavaScriptSerializer();
                                string rates2 = jss2.Serialize(units);
                                obj.Add("Units", rates2);
                            }

                            dataJson.Add(obj);
                        }

                        response = JsonConvert.SerializeObject(dataJson);
                    }
                }
            }

            // Covers an unknown action, a missing user and a null table, so the client always
            // receives a JSON array.
            if (response == string.Empty) response = "[]";

            _context.Response.Write(response);
            // Response.End stops the request right after the write, so nothing further is added to
            // the body.
            _context.Response.End();
        }

        /// <summary>
        /// Copies Name and Value from each row into an array of the same length and order. An empty
        /// table gives an empty array.
        /// </summary>
        private NValues[] SetValues(DataTable dt)
        {
            NValues[] nats = new NValues[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                nats[i] = new NValues();
                nats[i].Name = dr["Name"] as string;
                nats[i].Value = dr["Value"] as string;
            }
            return nats;
        }

        /// <summary>
        /// Builds one NUnits per row. The (int) cast on idUnit throws if that column holds DBNull
        /// or a type other than int.
        /// </summary>
        private NUnits[] SetUnits(DataTable dt)
        {
            NUnits[] nats = new NUnits[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                nats[i] = new NUnits();
                nats[i].idUnit = (int)dr["idUnit"];
                nats[i].Name = dr["Name"] as string;
            }
            return nats;
        }

        /// <summary>
        /// Returns false, because the handler keeps per-request state in _context.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Compares each role with "ADM" case-sensitively. Any exception, such as a null user or
        /// role list, is swallowed and reported as false.
        /// </summary>
        private bool isADM(WS_Access.User user)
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

        public EventAttributeEditorHandler() { }
        /// <summary>
        /// Generic wrapper that pairs a list with its element count.
        /// </summary>
        public class EventModelEditorResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }
        public class NAttribute
        {
            public int idAttribute { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int HasEnumValue { get; set; }
            public string DefaultFormat { get; set; }
            public string Value { get; set; }
            public string ValueDescription { get; set; }

            public int idType { get; set; }
            public int idSubType { get; set; }
            public int idUnit { get; set; }
            public NValues[] Values { get; set; }
            public NUnits[] Units { get; set; }

            public bool Saved { get; set; }

        }

        public class NAttributeGeneric
        {
            public int idAttribute { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int HasEnumValue { get; set; }
            public string DefaultFormat { get; set; }

            public NValues[] Values { get; set; }
            public NUnits[] Units { get; set; }
        }

        /// <summary>
        /// Element shape of the embedded Values string. The property names become the JSON keys.
        /// </summary>
        public class NValues
        {
            public string Value { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Element shape of the embedded Units string. idUnit is the id the client stores as
        /// SelectedUnit.
        /// </summary>
        public class NUnits
        {
            public int idUnit { get; set; }
            public string Name { get; set; }
        }
    }
}

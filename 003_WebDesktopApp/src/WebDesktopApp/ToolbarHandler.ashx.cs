/*
 * Builds the per-object toolbar menu for the browser as a JSON array, with menu items carrying
 * JavaScript handler source as strings. ProcessRequest stores the current context in a field
 * before calling GetApplicationsForObjectId, which reads session data through it. The menu item
 * builders also read request values through that field. Matching external applications come from
 * session-stored link records, each resolved to its application entry by key. When nothing
 * matches, a single no-op item is returned instead of an empty array.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class ToolbarHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Must be set before the menu builders run, since they read session and request values
        /// from it.
        /// </summary>
        HttpContext _context;

        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);

            _context = context;

            context.Response.ContentType = "text/plain";

            String resp = "[]";

            String request = context.Request["request"];
            if (request == "apps")
            {
                String objID = context.Request["objectid"];
                String objTypeId = context.Request["objecttypeid"];                
                String objUrl = context.Request["objecturl"];
                try
                {
                    // A missing or non-numeric id makes parsing throw; the error is logged and the
                    // reply stays "[]".
                    int objectId = int.Parse(objID);
                    int objecttypeId = int.Parse(objTypeId);
                    resp = GetApplicationsForObjectId(objectId, objecttypeId, objUrl);
                }
                catch (Exception ex)
                {

                    Logger.Error("Exception on get context request, ex: " + ex.Message);
                }
            }
            context.Response.Write(resp);
        }

        private JObject GetMenuItem4ObjectPanel(string Name, string handlerName, string iconCls, string objectUrl)
        {
            var item = new JObject();
            item.Add("text", Name);
            item.Add("iconCls", iconCls);
            item.Add("objectUrl", objectUrl);
            string handler = "function(){" + handlerName + "('" + HttpUtility.JavaScriptStringEncode(objectUrl) + "');}";
            item.Add("handler", handler);
            return item;
        }

        /// <summary>
        /// Adds an item for each session link record whose type and object id, compared as strings,
        /// equal the requested ones. When an object URL is given, it also adds a "Web" item, but
        /// only if link data exists.
        /// </summary>
        private string GetApplicationsForObjectId(int objectId, int objTypeId, string objectUrl)
        {
            JArray res = new JArray();

            ArrayList data = global::ExternalApplicationsObject.ReadFromSession(_context.Session).Data;
            if (data != null)
            {
                ExternalApplication _storedExternalApplications = ExternalApplication.ReadFromSession(_context.Session);

                foreach (Hashtable ExternalApplicationsObject in data)
                {
                    // The link record's ApplicationKey selects the application entry that supplies
                    // description and key.
                    Hashtable externalApp = (Hashtable)_storedExternalApplications.Data[ExternalApplicationsObject["ApplicationKey"]];

                    string ObjTypeID = ExternalApplicationsObject["ObjectTypeID"].ToString();
                    string ObjID = ExternalApplicationsObject["ObjectID"].ToString();
                    if (ObjTypeID == objTypeId.ToString() && ObjID == objectId.ToString())
                    {
                        // The handler name is "open" plus the key and the icon class is the key
                        // plus "-small"; e.g. key MAP gives openMAP and MAP-small.
                        res.Add(GetMenuItem(externalApp["Description"].ToString(), "open" + externalApp["ApplicationKey"].ToString(),
                            externalApp["ApplicationKey"] + "-small", objectId, ExternalApplicationsObject["ObjectExternalCode"].ToString(),
                            ExternalApplicationsObject["ObjectExternalID"].ToString()));
                    }

                }
                if (!string.IsNullOrEmpty(objectUrl))
                {
                    res.Add(GetMenuItem4ObjectPanel(HttpContext.GetGlobalResourceObject("EquipmentView", "Web").ToString(), "openObjectUrl",
                        "ObjectUrl-small", objectUrl));
                }
                
            }
            // An empty result still returns one placeholder item.
            if (res.Count == 0) res.Add(GetMenuItemVoid());

            return JsonConvert.SerializeObject(res);
        }

        private JObject GetMenuItem(string actionName, string handlerName, string iconCls, int objectId, string objectExternalCode, string objectExternalId)
        {
            var item = new JObject();
            item.Add("text", actionName);
            item.Add("iconCls", iconCls);

            string objId = "";
            if (_context.Request["objecttext"] != null)
            {
                objId = _context.Request["objecttext"].ToString();
            }

            // E.g. id 42, object text "abc", code "C1", external id "E1" give
            // function(){openMAP(42,'abc','','C1','E1');}; a null code or external id becomes ''.
            string handler = "function(){" + handlerName + "(" + objectId.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(objId) + "','','"
                + (objectExternalCode == null ? "'," : HttpUtility.JavaScriptStringEncode(objectExternalCode) + "',") + (objectExternalId == null ? "''" : "'" + HttpUtility.JavaScriptStringEncode(objectExternalId) + "'") + ");}";
            item.Add("handler", handler);

            return item;


        }

        private JObject GetMenuItemVoid()
        {
            var item = new JObject { 
                {"text", HttpContext.GetGlobalResourceObject("MenuResources", "NoAppsFound").ToString()},
                {"iconCls", ""}
                };
            // An empty function keeps the item clickable on the client without any action.
            string handler = "function(){}";
            item.Add("handler", handler);
            return item;
        }



    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class FaultManagementHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Dispatches on the section value and, for most sections, on action. Create and update
        /// share one method per section. An unknown section or action leaves the body empty.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {

            base.ProcessRequest(context);
            context.Response.ContentType = "text/plain";
            String action;
            String rootNode;
            String jsonTreeAreasData = "";

            rootNode = context.Request["section"];

            switch (rootNode)
            {
                case "tree":
                    jsonTreeAreasData = GetTreeContent();
                    break;
                case "matrix":
                    action = context.Request["action"];
                    switch (action)
                    {
                        case "read":
                            jsonTreeAreasData = GetMaintenanceConfiguration();
                            break;
                        case "create":
                            jsonTreeAreasData = InsertNofiticationsConfigurations(context.Request["data"]);
                            break;
                        case "destroy":
                            jsonTreeAreasData = RemoveNotificationsConfigurations(context.Request["data"]);
                            break;
                    }
                    break;
                case "areaobjects":
                    if (context.Request["objecttype"] == "controllers")
                    {
                        action = context.Request["action"];
                        switch (action)
                        {
                            case "read":
                                jsonTreeAreasData = GetMaintenanceControllerAreas();
                                break;
                            case "update":
                                jsonTreeAreasData = UpdateIntersectionsAreas(context.Request["data"]);
                                break;
                            case "destroy":
                                jsonTreeAreasData = RemoveIntersectionsAreas(context.Request["data"]);
                                break;
                        }
                    }
                    break;
                case "areas":
                    action = context.Request["action"];
                    switch (action)
                    {
                        case "read":
                            jsonTreeAreasData = GetAreas();
                            break;
                        case "write":
                            // The result is not assigned, so this action always answers with an
                            // empty body.
                            UpdateAreas(context.Request["data"]);
                            break;
                    }
                    break;

                case "contactsgroups":
                    action = context.Request["action"];
                    switch (action)
                    {
                        case "read":
                            jsonTreeAreasData = GetNotificationGroupContacts();
                            break;
                        case "create":
                            jsonTreeAreasData = UpdateNotificationGroupContacts(context.Request["data"]);
                            break;
                        case "update":
                            jsonTreeAreasData = UpdateNotificationGroupContacts(context.Request["data"]);
                            break;
                        case "destroy":
                            jsonTreeAreasData = RemoveNotificationGroupContacts(context.Request["data"]);
                            break;
                    }
                    break;

                case "contacts":
                    action = context.Request["action"];
                    switch (action)
                    {
                        case "read":
                            jsonTreeAreasData = GetNotificationContacts();
                            break;
                        case "create":
                            jsonTreeAreasData = UpdateContacts(context.Request["data"]);
                            break;
                        case "update":
                            jsonTreeAreasData = UpdateContacts(context.Request["data"]);
                            break;
                        case "destroy":
                            jsonTreeAreasData = RemoveContacts(context.Request["data"]);
                            break;
                    }
                    break;

                case "groups":
                    action = context.Request["action"];
                    switch (action)
                    {
                        case "read":
                            jsonTreeAreasData = GetNotificationGroups();
                            break;
                        case "create":
                            jsonTreeAreasData = UpdateGroups(context.Request["data"]);
                            break;
                        case "update":
                            jsonTreeAreasData = UpdateGroups(context.Request["data"]);
                            break;
                        case "destroy":
                            jsonTreeAreasData = RemoveGroups(context.Request["data"]);
                            break;
                    }
                    break;

                case "servicelevels":
                    action = context.Request["action"];
                    switch (action)
                    {
                        case "read":
                            jsonTreeAreasData = GetServiceLevels();
                            break;
                        case "create":
                            jsonTreeAreasData = UpdateServiceLevels(context.Request["data"]);
                            break;
                        case "update":
                            jsonTreeAreasData = UpdateServiceLevels(context.Request["data"]);
                            break;
                        case "destroy":
                            jsonTreeAreasData = RemoveServiceLevels(context.Request["data"]);
                            break;

                    }
                    break;


                case "errors":
                    action = context.Request["action"];
                    switch (action)
                    {
                        case "read":
                            jsonTreeAreasData = GetErrors();
                            break;
                        case "update":
                            jsonTreeAreasData = UpdateErrors(context.Request["data"]);
                            break;
                    }
                    break;

                case "errorsfilters":
                    jsonTreeAreasData = GetErrorsFilterTree();
                    break;


                case "schedule":
                    try
                    {
                        string dataSchedule;
                        // The schedule is read from the raw request body, not from the data field
                        // the other sections use.
                        using (System.IO.StreamReader inputStream = new System.IO.StreamReader(context.Request.InputStream))
                        {
                            dataSchedule = inputStream.ReadToEnd();
                        }

                        var cGO = (WS_Configuration.CScheduleData)JsonConvert.DeserializeObject(dataSchedule, typeof(WS_Configuration.CScheduleData));

                        // Only a positive cid is saved. Zero, a negative cid, or any exception
                        // while reading or deserializing answers false.
                        if (cGO.cid > 0)
                        {
                            bool result = UpdateSchedule(cGO);
                            jsonTreeAreasData = $"{{response: {(result ? "true" : "false")}}}";
                        }
                        else
                        {
                            jsonTreeAreasData = "{response: false}";
                        }
                    }
                    catch
                    {
                        jsonTreeAreasData = "{response: false}";
                    }
                    break;
            }
            context.Response.Write(jsonTreeAreasData);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private String UpdateAreas(String data)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            JObject joModifiedAreasTree = (JObject)JsonConvert.DeserializeObject(data);
            //the first node of the tree is the Omnia node that we don't need to remove
            JArray modifiedAreasTree = (JArray)joModifiedAreasTree["children"];
            // Columns added without a type hold strings, so ids are compared with ToString on both
            // sides.
            DataTable allModifiedAreas = new DataTable();

            allModifiedAreas.Columns.Add("AreaID");
            allModifiedAreas.Columns.Add("parentAreaID");
            allModifiedAreas.Columns.Add("Description");
            createAreasFromJavascriptObject(modifiedAreasTree, ref allModifiedAreas);

            // get all existing areas
            DataTable existingAreas = wsConfig.GetAreas(0, 2);

            // Each request row is either an existing area, matched by id, or a new one. Rows
            // arrive in the depth-first order built by createAreasFromJavascriptObject, so a new
            // parent is inserted before its children reach this loop, and its database id has
            // already been written into their parentAreaID.
            foreach (DataRow modifiedArea in allModifiedAreas.Rows)
            {
                bool existing = false;
                foreach (DataRow oldArea in existingAreas.Rows)
                {

                    if (oldArea["AreaID"].ToString() == modifiedArea["AreaID"].ToString())
                    {
                        existing = true;
                        //area is existing so we just have to update it
                        if (oldArea["Description"].ToString() != modifiedArea["Description"].ToString())
                            wsConfig.UpdateArea(int.Parse(oldArea["AreaID"].ToString()), modifiedArea["Description"].ToString(), oldArea["parentAreaID"] is DBNull ? 0 : int.Parse(oldArea["parentAreaID"].ToString()), int.Parse(oldArea["AreaType"].ToString()));
                        break;
                    }
                }
                if (!existing)
                {
                    //new Area, just add it in the database
                    DataTable newArea = wsConfig.UpdateArea(0, modifiedArea["Description"].ToString(), int.Parse(modifiedArea["parentAreaID"].ToString()), 2);
                    //point the children of the new area to its database id
                    if (newArea != null)
                    {
                        // The new area's client id is what its children still hold as
                        // parentAreaID. After this swap they hold the database id instead. For
                        // example, if the new area comes back as 42, every row whose parent was
                        // this area's client id now reads 42, so int.Parse succeeds when that
                        // child is inserted.
                        string toUpdateParentId = modifiedArea["AreaID"].ToString();
                        int currentId = (int)(newArea.Rows[0])["AreaID"];
                        foreach (DataRow childArea in allModifiedAreas.Rows)
                        {
                            if (childArea["parentAreaID"].ToString() == toUpdateParentId)
                            {
                                childArea["parentAreaID"] = currentId;
                            }
                        }

                    }

                }
            }
            // This second pass deletes every stored area whose id is absent from the request tree.
            // existingAreas was fetched before the inserts above, so the areas just added are
            // never checked or removed here.
            foreach (DataRow oldArea in existingAreas.Rows)
            {
                bool existing = false;
                foreach (DataRow modifiedArea in allModifiedAreas.Rows)
                {
                    if (oldArea["AreaID"].ToString() == modifiedArea["AreaID"].ToString())
                    {
                        existing = true;
                        break;
                    }
                }
                if (!existing)
                {
                    //Area removed so just call a web service that will remove it
                    wsConfig.DeleteArea(int.Parse(oldArea["AreaID"].ToString()));
                }
            }



            return "";

        }

        /// <summary>
        /// Walks the client tree depth-first, adding each node before its children. UpdateAreas
        /// relies on that order to remap parent ids. Every node must carry a children array, even
        /// an empty one: a missing one casts to null and the next Count call throws.
        /// </summary>
        private void createAreasFromJavascriptObject(JArray children, ref DataTable allModifiedAreas)
        {
            for (int i = 0; i < children.Count; i++)
            {
                JObject item = (JObject)children[i];
                DataRow currentRow = allModifiedAreas.NewRow();
                // Values are stored as text. A client id that equals a stored AreaID is treated as
                // that existing area.
                currentRow["AreaID"] = item["id"];
                currentRow["parentAreaID"] = item["parentNodeId"];
                currentRow["Description"] = item["text"];
                allModifiedAreas.Rows.Add(currentRow);
                createAreasFromJavascriptObject((JArray)item["children"], ref allModifiedAreas);

            }
        }

        private string GetResource(string resourcePrefix, string resourceKey)
        {
            return (String)HttpContext.GetGlobalResourceObject(resourcePrefix, resourceKey);

        }

        /// <summary>
        /// Builds the fixed navigation tree. Each node id matches a section name handled in
        /// ProcessRequest, and every node is a leaf with an empty children array.
        /// </summary>
        private string GetTreeContent()
        {
            var sb = new System.Text.StringBuilder();
            var sw = new System.IO.StringWriter(sb);
            JsonTextWriter jw = new JsonTextWriter(sw);

            jw.WriteStartArray();

            //SERVICE LEVELS
            jw.WriteStartObject();
            jw.WritePropertyName("id");
            jw.WriteValue("servicelevels");
            jw.WritePropertyName("text");
            jw.WriteValue(GetResource("FaultManagement", "ServiceLevels"));
            jw.WritePropertyName("iconCls");
            jw.WriteValue("icon-servicelevels");
            jw.WritePropertyName("leaf");
            jw.WriteValue(true);
            jw.WritePropertyName("children");
            jw.WriteStartArray();
            jw.WriteEndArray();
            jw.WriteEndObject();

            //AREAS
            jw.WriteStartObject();
            jw.WritePropertyName("id");
            jw.WriteValue("areas");
            jw.WritePropertyName("text");
            jw.WriteValue(GetResource("WebResources", "AreasLabel"));
            jw.WritePropertyName("iconCls");
            jw.WriteValue("icon-areas");
            jw.WritePropertyName("leaf");
            jw.WriteValue(true);
            jw.WritePropertyName("children");
            jw.WriteStartArray();

            jw.WriteEndArray();
            jw.WriteEndObject();

            //GROUPS
            jw.WriteStartObject();
            jw.WritePropertyName("id");
            jw.WriteValue("groups");
            jw.WritePropertyName("text");
            jw.WriteValue(GetResource("MenuResources", "CGGroupsLabel"));
            jw.WritePropertyName("iconCls");
            jw.WriteValue("icon-groups");
            jw.WritePropertyName("leaf");
            jw.WriteValue(true);
            jw.WritePropertyName("children");
            jw.WriteStartArray();

            jw.WriteEndArray();
            jw.WriteEndObject();


            //CONTACTS
            jw.WriteStartObject();
            jw.WritePropertyName("id");
            jw.WriteValue("contacts");
            jw.WritePropertyName("text");
            jw.WriteValue(GetResource("FaultManagement", "Contacts"));
            jw.WritePropertyName("iconCls");
            jw.WriteValue("icon-users");
            jw.WritePropertyName("leaf");
            jw.WriteValue(true);
            jw.WritePropertyName("children");
            jw.WriteStartArray();

            jw.WriteEndArray();
            jw.WriteEndObject();

            //routing matrix
            jw.WriteStartObject();
            jw.WritePropertyName("id");
            jw.WriteValue("matrix");
            jw.WritePropertyName("text");
            jw.WriteValue(GetResource("MenuResources", "Settings"));
            jw.WritePropertyName("iconCls");
            jw.WriteValue("servicelevelsmatrix");
            jw.WritePropertyName("leaf");
            jw.WriteValue(true);
            jw.WritePropertyName("children");
            jw.WriteStartArray();

            jw.WriteEndArray();
            jw.WriteEndObject();

            jw.WriteEndArray();

            return sb.ToString();
        }

        /// <summary>
        /// Returns {"data":[...]} with one entry per service level, or an empty string when the
        /// service returns null.
        /// </summary>
        private string GetServiceLevels()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable dtServiceLevels = wsConfig.GetServiceLevels();
            if (dtServiceLevels != null)
            {
                JObject jo = new JObject();
                JArray arr = new JArray();
                for (int i = 0; i < dtServiceLevels.Rows.Count; i++)
                {
                    DataRow serviceLevel = dtServiceLevels.Rows[i];
                    JObject serviceLevelAccount = new JObject();
                    serviceLevelAccount.Add("id", (int)serviceLevel["ServiceLevelID"]);
                    serviceLevelAccount.Add("servicelevel", NullToBlank(serviceLevel["Description"]));
                    arr.Add(serviceLevelAccount);
                }

                jo.Add("data", arr);
                return JsonConvert.SerializeObject(jo);
            }
            return "";
        }

        private string GetNotificationGroups()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable dtGroups = wsConfig.GetNotificationGroups();
            if (dtGroups != null)
            {
                JObject jo = new JObject();
                JArray arr = new JArray();
                for (int i = 0; i < dtGroups.Rows.Count; i++)
                {
                    DataRow group = dtGroups.Rows[i];
                    JObject serviceLevelAccount = new JObject();
                    serviceLevelAccount.Add("id", (int)group["GroupID"]);
                    serviceLevelAccount.Add("group", NullToBlank(group["Description"]));
                    serviceLevelAccount.Add("template", NullToBlank(group["Template"]));
                    arr.Add(serviceLevelAccount);
                }

                jo.Add("data", arr);
                return JsonConvert.SerializeObject(jo);
            }
            return "";
        }
        private string GetNotificationContacts()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable dtContacts = wsConfig.GetNotificationContacts();
            if (dtContacts != null)
            {
                JObject jo = new JObject();
                JArray arr = new JArray();
                for (int i = 0; i < dtContacts.Rows.Count; i++)
                {
                    DataRow contact = dtContacts.Rows[i];
                    JObject serviceLevelAccount = new JObject();
                    serviceLevelAccount.Add("id", (int)contact["ContactID"]);
                    serviceLevelAccount.Add("firstname", NullToBlank(contact["FirstName"]));
                    serviceLevelAccount.Add("lastname", NullToBlank(contact["LastName"]));
                    serviceLevelAccount.Add("displayname", NullToBlank(contact["DisplayName"]));
                    serviceLevelAccount.Add("email", NullToBlank(contact["Email"]));
                    serviceLevelAccount.Add("sms", NullToBlank(contact["Sms"]));
                    serviceLevelAccount.Add("smsenabled", NullToBlank(contact["SmsEnabled"]));
                    serviceLevelAccount.Add("emailenabled", NullToBlank(contact["EmailEnabled"]));
                    arr.Add(serviceLevelAccount);
                }

                jo.Add("data", arr);
                return JsonConvert.SerializeObject(jo);
            }
            return "";
        }

        private string GetNotificationGroupContacts()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable dtContacts = wsConfig.GetNotificationGroupContacts(0);
            if (dtContacts != null)
            {
                JObject jo = new JObject();
                JArray arr = new JArray();
                for (int i = 0; i < dtContacts.Rows.Count; i++)
                {
                    DataRow contact = dtContacts.Rows[i];
                    JObject serviceLevelAccount = new JObject();
                    // The id joins contact and group with a dash. Contact 12 in group 3 gives
                    // "12-3", and RemoveSingleNotificationGroupContact splits it back in that
                    // order.
                    serviceLevelAccount.Add("id", contact["ContactID"]?.ToString() + "-" + contact["GroupID"]?.ToString());
                    serviceLevelAccount.Add("contactid", (int)contact["ContactID"]);
                    serviceLevelAccount.Add("groupid", (int)contact["GroupID"]);
                    serviceLevelAccount.Add("firstname", NullToBlank(contact["FirstName"]));
                    serviceLevelAccount.Add("lastname", NullToBlank(contact["LastName"]));
                    serviceLevelAccount.Add("displayname", NullToBlank(contact["DisplayName"]));
                    arr.Add(serviceLevelAccount);
                }

                jo.Add("data", arr);
                return JsonConvert.SerializeObject(jo);
            }
            return "";
        }

        /// <summary>
        /// DBNull.ToString() returns an empty string, so database nulls also come out blank, not
        /// only null references.
        /// </summary>
        private string NullToBlank(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            return obj.ToString();
        }

        private string GetErrors()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable dtErrors = wsConfig.GetControllerErrors();
            if (dtErrors != null)
            {
                JObject jo = new JObject();
                JArray arr = new JArray();
                for (int i = 0; i < dtErrors.Rows.Count; i++)
                {
                    DataRow errors = dtErrors.Rows[i];
                    JObject errorAccount = new JObject();
                    errorAccount.Add("id", (int)errors["ControllerErrorID"]);
                    errorAccount.Add("controllertypeid", NullToBlank(errors["ControllerTypeID"]));
                    errorAccount.Add("controllertype", NullToBlank(errors["ControllerType"]));
                    // The "ErrorType-" prefix builds this value the same way as the leaf ids in
                    // GetErrorsFilterTree. Type 4 gives "ErrorType-4".
                    errorAccount.Add("controllererrortypeid", "ErrorType-" + NullToBlank(errors["ControllerErrorTypeID"]));
                    errorAccount.Add("controllererrortype", NullToBlank(errors["ControllerErrorType"]));
                    errorAccount.Add("errorseverityid", NullToBlank(errors["ErrorSeverityID"]));
                    errorAccount.Add("errorseverity", NullToBlank(errors["ErrorSeverity"]));
                    errorAccount.Add("description", NullToBlank(errors["Description"]));
                    errorAccount.Add("servicelevelid", NullToBlank(errors["ServiceLevelID"]));
                    errorAccount.Add("servicelevel", NullToBlank(errors["ServiceLevel"]));
                    arr.Add(errorAccount);
                }

                jo.Add("data", arr);
                return JsonConvert.SerializeObject(jo);
            }
            return "";
        }


        private string UpdateErrors(string data)
        {
            // data may be one object or an array of objects. Each needs an integer id and
            // servicelevelid.
            object requestData = JsonConvert.DeserializeObject(data);
            if (requestData is JObject)
            {
                UpdateSingleError((JObject)requestData);
            }
            if (requestData is JArray)
            {
                foreach (JObject jo in (JArray)requestData)
                {
                    UpdateSingleError(jo);
                }
            }

            // The reply echoes the request text and reports success whatever each call returned.
            return "{success:true,data:[" + data + "]}";

        }

        private bool UpdateSingleError(JObject jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            return wsConfig.SetControllerErrorServiceLevel(int.Parse(jo["id"].ToString()), int.Parse(jo["servicelevelid"].ToString()));
        }

        private string UpdateServiceLevels(string data)
        {
            DataTable dtSvc = new DataTable();
            dtSvc.Columns.Add("ServiceLevelID");
            dtSvc.Columns.Add("Description");
            object requestData = JsonConvert.DeserializeObject(data);

            // data may be one record or an array of records. A null from the service skips that
            // record, so the reply can hold fewer rows than were sent. Only the first row of each
            // returned table is kept.
            if (requestData is JObject)
            {
                DataTable SingleInsert = UpdateSingleServiceLevel((JObject)requestData);
                if (SingleInsert != null)
                {
                    // ImportRow copies only the columns named ServiceLevelID and Description.
                    // Others in the service table are dropped.
                    dtSvc.ImportRow(SingleInsert.Rows[0]);
                }
            }
            if (requestData is JArray)
            {
                foreach (JObject jo in (JArray)requestData)
                {
                    DataTable SingleInsert = UpdateSingleServiceLevel(jo);
                    if (SingleInsert != null)
                    {
                        dtSvc.ImportRow(SingleInsert.Rows[0]);
                    }
                }
            }
            JObject jsonResponse = new JObject();
            JArray arr = new JArray();
            for (int i = 0; i < dtSvc.Rows.Count; i++)
            {
                DataRow errors = dtSvc.Rows[i];
                JObject errorAccount = new JObject();
                // The columns here are strings after ImportRow, so the id is converted back to an
                // integer.
                errorAccount.Add("id", Convert.ToInt32(errors["ServiceLevelID"]));
                errorAccount.Add("servicelevel", NullToBlank(errors["Description"]));
                arr.Add(errorAccount);
            }
            jsonResponse.Add("data", arr);
            jsonResponse.Add("success", true);
            return JsonConvert.SerializeObject(jsonResponse);

        }

        private DataTable UpdateSingleServiceLevel(JObject jo)
        {
            int svcLevelId = 0;
            if (jo["id"] != null)
            {
                // A missing or non-numeric id is passed on as 0, the same value UpdateAreas uses
                // for a new area.
                Int32.TryParse(jo["id"].ToString(), out svcLevelId);
            }
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            return wsConfig.UpdateServiceLevel(svcLevelId, jo["servicelevel"].ToString());
        }

        private bool RemoveSingleServiceLevel(int jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            return wsConfig.DeleteServiceLevel(jo);
        }

        private string RemoveServiceLevels(string data)
        {
            object requestData = JsonConvert.DeserializeObject(data);
            // data is a single id or an array of ids. A lone value is passed through as its text
            // and must parse as an integer.
            if (!(requestData is JArray))
            {
                RemoveSingleServiceLevel(int.Parse(requestData.ToString()));
            }

            if ((requestData is JArray) && (requestData is JArray))
            {
                foreach (var id in (JArray)requestData)
                {
                    RemoveSingleServiceLevel(int.Parse(id.ToString()));
                }
            }
            JObject jo = new JObject();
            jo.Add("success", true);
            jo.Add("data", new JArray());
            return JsonConvert.SerializeObject(jo);
        }

        private string GetErrorsFilterTree()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable areas = wsConfig.GetControllerErrorTypes();
            JArray result = new JArray();
            JObject RootArea = new JObject();
            RootArea.Add("text", "Controllers");
            RootArea.Add("id", "controllers");
            RootArea.Add("leaf", false);
            RootArea.Add("iconCls", "folder");
            JArray arrayChilds = new JArray();
            if (areas != null)
            {
                for (int i = 0; i < areas.Rows.Count; i++)
                {
                    DataRow area = areas.Rows[i];
                    JObject tempArea = new JObject();
                    tempArea.Add("text", (string)area["Description"]);
                    // The leaf ids share the "ErrorType-" prefix with controllererrortypeid in
                    // GetErrors. Trim removes surrounding spaces from the key's text.
                    tempArea.Add("id", "ErrorType-" + area["ControllerErrorTypeID"].ToString().Trim());
                    tempArea.Add("leaf", true);
                    tempArea.Add("iconCls", "file");
                    arrayChilds.Add(tempArea);

                }
            }
            RootArea.Add("children", arrayChilds);
            result.Add(RootArea);
            return JsonConvert.SerializeObject(result);
        }

        private string GetAreas()
        {
            JArray result = new JArray();
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable areas = wsConfig.GetAreasFaultManagement(0, 2);//get all the areas
            JObject RootArea = new JObject();
            // The root is built here rather than read from the database. It has id "0" and is
            // read-only, and UpdateAreas skips it by reading only its children.
            RootArea.Add("id", "0");
            RootArea.Add("text", "Omnia");
            RootArea.Add("leaf", false);
            RootArea.Add("expanded", true);
            RootArea.Add("readOnly", true);
            RootArea.Add("iconCls", "folder");
            JArray children = GetChildAreas(0, areas);
            RootArea.Add("children", children);
            result.Add(RootArea);
            return JsonConvert.SerializeObject(result);
        }

        //recursive function to get al the children from a node
        private JArray GetChildAreas(int parentAreadId, DataTable areas)
        {

            JArray result = new JArray();

            String condition = "";
            if (parentAreadId == 0)
            {
                // Top-level areas may have a null or a zero parent. AreaID <> 0 stops an area with
                // id 0, whose parent could also be 0, from listing itself as its own child and
                // recursing without end.
                condition = "(ParentAreaID is null or ParentAreaID=0) and AreaID <> " + parentAreadId.ToString();
            }
            else
            {
                // For example, parent 7 gives the filter "ParentAreaID= 7". Parent links must form
                // a tree: a cycle would keep recursing until the stack overflows.
                condition = "ParentAreaID= " + parentAreadId.ToString();
            }
            DataRow[] childrenAreas = areas.Select(condition);
            foreach (DataRow childArea in childrenAreas)
            {
                JObject tempArea = new JObject();
                tempArea.Add("id", (int)childArea["AreaID"]);
                tempArea.Add("text", (string)childArea["Description"]);
                tempArea.Add("leaf", false);
                tempArea.Add("expanded", true);
                tempArea.Add("iconCls", "folder");
                //Recursive call to get all the children of this area
                JArray childAreas = this.GetChildAreas(int.Parse(childArea["AreaID"].ToString()), areas);
                tempArea.Add("children", childAreas);
                result.Add(tempArea);

            }
            return result;
        }


        private string GetMaintenanceControllerAreas()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable dtErrors = wsConfig.GetMaintenanceControllerAreas(0);
            if (dtErrors != null)
            {
                JObject jo = new JObject();
                JArray arr = new JArray();
                for (int i = 0; i < dtErrors.Rows.Count; i++)
                {
                    DataRow errors = dtErrors.Rows[i];
                    JObject errorAccount = new JObject();
                    // The id joins area and intersection with a dash. Area 5 and intersection 101
                    // give "5-101", the form RemoveSingleIntersectionArea splits.
                    errorAccount.Add("id", NullToBlank(errors["MaintenanceAreaID"]) + "-" + NullToBlank(errors["IntersectionID"]));
                    errorAccount.Add("areaid", NullToBlank(errors["MaintenanceAreaID"]));
                    errorAccount.Add("intersectionid", NullToBlank(errors["IntersectionID"]));
                    // The description is the external code, a space, then the trimmed controller
                    // name.
                    errorAccount.Add("description", NullToBlank(errors["ExternalCode"]) + " " + NullToBlank(errors["Controller"]).Trim());
                    errorAccount.Add("intersection", NullToBlank(errors["Intersection"]));
                    arr.Add(errorAccount);
                }

                jo.Add("data", arr);
                return JsonConvert.SerializeObject(jo);
            }
            return "";
        }


        private string UpdateGroups(string data)
        {
            DataTable dtGroups = new DataTable();
            dtGroups.Columns.Add("GroupID");
            dtGroups.Columns.Add("Description");
            dtGroups.Columns.Add("Template");
            object requestData = JsonConvert.DeserializeObject(data);

            // data may be one group or an array of groups. A null from the service leaves that
            // group out of the reply.
            if (requestData is JObject)
            {
                DataTable SingleInsert = UpdateSingleGroup((JObject)requestData);
                if (SingleInsert != null)
                {
                    dtGroups.ImportRow(SingleInsert.Rows[0]);
                }
            }
            if (requestData is JArray)
            {
                foreach (JObject jo in (JArray)requestData)
                {
                    DataTable SingleInsert = UpdateSingleGroup(jo);
                    if (SingleInsert != null)
                    {
                        dtGroups.ImportRow(SingleInsert.Rows[0]);
                    }
                }
            }
            JObject jsonResponse = new JObject();
            JArray arr = new JArray();
            for (int i = 0; i < dtGroups.Rows.Count; i++)
            {
                DataRow area = dtGroups.Rows[i];
                JObject areaAccount = new JObject();
                areaAccount.Add("id", Convert.ToInt32(area["GroupID"]));
                areaAccount.Add("group", NullToBlank(area["Description"]));
                areaAccount.Add("template", NullToBlank(area["Template"]));
                arr.Add(areaAccount);
            }
            jsonResponse.Add("data", arr);
            jsonResponse.Add("success", true);
            return JsonConvert.SerializeObject(jsonResponse);

        }

        private DataTable UpdateSingleGroup(JObject jo)
        {
            int groupID = 0;
            if (jo["id"] != null)
            {
                // A missing or non-numeric id is passed on as 0.
                Int32.TryParse(jo["id"].ToString(), out groupID);
            }
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();

            // Unlike contacts, a missing group name or template is passed on as null.
            String name = (jo["group"] != null) ? jo["group"].ToString() : null;
            String template = (jo["template"] != null) ? jo["template"].ToString() : null;
            return wsConfig.UpdateNotificationGroup(groupID, name, template);
        }

        private bool RemoveSingleGroup(int jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            return wsConfig.DeleteNotificationGroup(jo);
        }
        private string RemoveGroups(string data)
        {
            object requestData = JsonConvert.DeserializeObject(data);
            // A lone id or an array of ids is accepted, and each must parse as an integer.
            if (!(requestData is JArray))
            {
                RemoveSingleGroup(int.Parse(requestData.ToString()));
            }

            if ((requestData is JArray) && (requestData is JArray))
            {
                foreach (var id in (JArray)requestData)
                {
                    RemoveSingleGroup(int.Parse(id.ToString()));
                }
            }
            JObject jo = new JObject();
            jo.Add("success", true);
            jo.Add("data", new JArray());
            return JsonConvert.SerializeObject(jo);
        }

        private string UpdateNotificationGroupContacts(string data)
        {
            DataTable dtContacts = new DataTable();
            dtContacts.Columns.Add("IDContactGroup");
            dtContacts.Columns.Add("ContactID");
            dtContacts.Columns.Add("GroupID");
            dtContacts.Columns.Add("FirstName");
            dtContacts.Columns.Add("LastName");
            dtContacts.Columns.Add("DisplayName");
            object requestData = JsonConvert.DeserializeObject(data);

            // data may be one link or an array of links. A null from the service leaves that link
            // out of the reply.
            if (requestData is JObject)
            {
                DataTable SingleInsert = UpdateSingleNotificationGroupContact((JObject)requestData);
                if (SingleInsert != null)
                {
                    dtContacts.ImportRow(SingleInsert.Rows[0]);
                }
            }
            if (requestData is JArray)
            {
                foreach (JObject jo in (JArray)requestData)
                {
                    DataTable SingleInsert = UpdateSingleNotificationGroupContact(jo);
                    if (SingleInsert != null)
                    {
                        dtContacts.ImportRow(SingleInsert.Rows[0]);
                    }
                }
            }
            JObject jsonResponse = new JObject();
            JArray arr = new JArray();
            for (int i = 0; i < dtContacts.Rows.Count; i++)
            {
                DataRow contact = dtContacts.Rows[i];
                JObject contactAccount = new JObject();
                contactAccount.Add("id", contact["ContactID"]?.ToString() + "-" + contact["GroupID"]?.ToString());
                contactAccount.Add("contactid", Convert.ToInt32(contact["ContactID"]));
                contactAccount.Add("groupid", Convert.ToInt32(contact["GroupID"]));
                contactAccount.Add("firstname", NullToBlank(contact["FirstName"]));
                contactAccount.Add("lastname", NullToBlank(contact["LastName"]));
                contactAccount.Add("displayname", NullToBlank(contact["DisplayName"]));
                arr.Add(contactAccount);
            }
            jsonResponse.Add("data", arr);
            jsonResponse.Add("success", true);
            return JsonConvert.SerializeObject(jsonResponse);

        }

        private DataTable UpdateSingleNotificationGroupContact(JObject jo)
        {


            // Both ids are required and must be integers. Create and update both reach this
            // method, so an update also calls AddNotificationContactToGroup.
            var contactId = int.Parse(jo["contactid"].ToString());
            var groupId = int.Parse(jo["groupid"].ToString());

            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            return wsConfig.AddNotificationContactToGroup(contactId, groupId);


        }

        private bool RemoveSingleNotificationGroupContact(string jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();

            // Expects "contactId-groupId" as built by the read, so "12-3" removes contact 12 from
            // group 3. Both parts must be integers.
            String[] ids = jo.Split('-');
            return wsConfig.RemoveNotificationContactFromGroup(int.Parse(ids[0]), int.Parse(ids[1]));
        }

        private string RemoveNotificationGroupContacts(string data)
        {
            object requestData = JsonConvert.DeserializeObject(data);
            // A lone id or an array of ids is accepted. Each must have the "contactId-groupId"
            // form.
            if (!(requestData is JArray))
            {
                RemoveSingleNotificationGroupContact(requestData.ToString());
            }

            if ((requestData is JArray) && (requestData is JArray))
            {
                foreach (var id in (JArray)requestData)
                {
                    RemoveSingleNotificationGroupContact(id.ToString());
                }
            }
            JObject jo = new JObject();
            jo.Add("success", true);
            jo.Add("data", new JArray());
            return JsonConvert.SerializeObject(jo);
        }

        //CONTACTS
        private string UpdateContacts(string data)
        {
            DataTable dtContacts = new DataTable();
            dtContacts.Columns.Add("ContactID");
            dtContacts.Columns.Add("FirstName");
            dtContacts.Columns.Add("LastName");
            dtContacts.Columns.Add("DisplayName");
            dtContacts.Columns.Add("Sms");
            dtContacts.Columns.Add("Email");
            dtContacts.Columns.Add("SmsEnabled");
            dtContacts.Columns.Add("EmailEnabled");
            object requestData = JsonConvert.DeserializeObject(data);

            // data may be one contact or an array of contacts. A null from the service leaves that
            // contact out of the reply.
            if (requestData is JObject)
            {
                DataTable SingleInsert = UpdateSingleContact((JObject)requestData);
                if (SingleInsert != null)
                {
                    dtContacts.ImportRow(SingleInsert.Rows[0]);
                }
            }
            if (requestData is JArray)
            {
                foreach (JObject jo in (JArray)requestData)
                {
                    DataTable SingleInsert = UpdateSingleContact(jo);
                    if (SingleInsert != null)
                    {
                        dtContacts.ImportRow(SingleInsert.Rows[0]);
                    }
                }
            }
            JObject jsonResponse = new JObject();
            JArray arr = new JArray();
            for (int i = 0; i < dtContacts.Rows.Count; i++)
            {
                DataRow contact = dtContacts.Rows[i];
                JObject contactAccount = new JObject();
                contactAccount.Add("id", contact["ContactID"].ToString());
                contactAccount.Add("firstname", NullToBlank(contact["FirstName"]));
                contactAccount.Add("lastname", NullToBlank(contact["LastName"]));
                contactAccount.Add("displayname", NullToBlank(contact["DisplayName"]));
                contactAccount.Add("email", NullToBlank(contact["Email"]));
                contactAccount.Add("sms", NullToBlank(contact["Sms"]));
                contactAccount.Add("smsenabled", NullToBlank(contact["SmsEnabled"]));
                contactAccount.Add("emailenabled", NullToBlank(contact["EmailEnabled"]));
                arr.Add(contactAccount);
            }
            jsonResponse.Add("data", arr);
            jsonResponse.Add("success", true);
            // Only the contacts reply carries a total. It equals the number of rows returned.
            jsonResponse.Add("total", arr.Count);
            return JsonConvert.SerializeObject(jsonResponse);

        }

        private DataTable UpdateSingleContact(JObject jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            int contactId = 0;
            if (jo["id"] != null)
            {
                // A missing or non-numeric id stays 0 and is passed on as 0. A failed TryParse
                // does not throw.
                Int32.TryParse(jo["id"].ToString(), out contactId);
            }
            // Missing text fields are sent as empty strings, not null.
            string firstname = "";
            if (jo["firstname"] != null)
            {
                firstname = jo["firstname"].ToString();
            }
            string lastname = "";
            if (jo["lastname"] != null)
            {
                lastname = jo["lastname"].ToString();
            }
            string displayname = "";
            if (jo["displayname"] != null)
            {
                displayname = jo["displayname"].ToString();
            }
            string sms = "";
            if (jo["sms"] != null)
            {
                sms = jo["sms"].ToString();
            }
            string email = "";
            if (jo["email"] != null)
            {
                email = jo["email"].ToString();
            }
            bool emailEnabled = false;
            if (jo["emailenabled"] != null)
            {
                // bool.Parse ignores case, so a JSON boolean (its ToString gives "True") and the
                // string "True" sent by the read both work. Any other text throws. A missing flag
                // stays false.
                emailEnabled = bool.Parse(jo["emailenabled"].ToString());
            }
            bool smsEnabled = false;
            if (jo["smsenabled"] != null)
            {
                smsEnabled = bool.Parse(jo["smsenabled"].ToString());
            }
            return wsConfig.UpdateNotificationContact(contactId, firstname, lastname, displayname, sms, email, smsEnabled, emailEnabled);
        }

        private bool RemoveSingleContact(int jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            return wsConfig.DeleteNotificationContact(jo);
        }
        private string RemoveContacts(string data)
        {
            object requestData = JsonConvert.DeserializeObject(data);
            // A lone id or an array of ids is accepted, and each must parse as an integer.
            if (!(requestData is JArray))
            {
                RemoveSingleContact(int.Parse(requestData.ToString()));
            }

            if ((requestData is JArray) && (requestData is JArray))
            {
                foreach (var id in (JArray)requestData)
                {
                    RemoveSingleContact(int.Parse(id.ToString()));
                }
            }
            JObject jo = new JObject();
            jo.Add("success", true);
            jo.Add("data", new JArray());
            return JsonConvert.SerializeObject(jo);
        }

        //
        //Intersections Maintenance Areas
        //


        private DataTable UpdateSingleIntersectionArea(JObject jo)
        {
            int maintenanceAreaId = 0;
            // A zero or non-numeric areaid leaves 0, which removes the intersection from its area
            // instead of adding it. Both areaid and intersectionid must be present, and
            // intersectionid must be an integer.
            Int32.TryParse(jo["areaid"].ToString(), out maintenanceAreaId);
            int intersectionId = int.Parse(jo["intersectionid"].ToString());
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            if (maintenanceAreaId != 0)
                wsConfig.AddIntersectionToMaintenanceArea(intersectionId, maintenanceAreaId);
            else
                wsConfig.RemoveIntersectionFromMaintenanceArea(intersectionId);
            // The row is read back and filtered to this pair. Area 5 and intersection 101 give
            // "MaintenanceAreaID = 5 AND IntersectionID=101". After a removal the area is 0, and
            // the filter becomes "MaintenanceAreaID IS NULL AND IntersectionID=101".
            DataRow[] result = wsConfig.GetMaintenanceControllerAreas(maintenanceAreaId).Select("MaintenanceAreaID " + (maintenanceAreaId != 0 ? "= " + maintenanceAreaId.ToString() : "IS NULL") + " AND IntersectionID=" + intersectionId.ToString());

            DataTable temp = new DataTable();
            // The returned table takes its columns from the first matching row. With no match, it
            // has neither columns nor rows.
            for (int index = 0; index < result.Length; index++)
            {
                var item = result[index];
                if (index == 0)
                {

                    for (int i = 0; i < item.Table.Columns.Count; i++)
                    {
                        temp.Columns.Add(item.Table.Columns[i].ColumnName);
                    }
                }
                temp.ImportRow(item);
            }

            return temp;
        }

        private string UpdateIntersectionsAreas(string data)
        {
            DataTable dtErrors = new DataTable();
            dtErrors.Columns.Add("MaintenanceAreaID");
            dtErrors.Columns.Add("ControllerID");
            dtErrors.Columns.Add("IntersectionID");
            dtErrors.Columns.Add("ExternalCode");
            dtErrors.Columns.Add("Controller");
            dtErrors.Columns.Add("Intersection");
            object requestData = JsonConvert.DeserializeObject(data);

            if (requestData is JObject)
            {
                DataTable SingleInsert = UpdateSingleIntersectionArea((JObject)requestData);
                if (SingleInsert != null)
                {
                    // ImportRow copies only the columns whose names match those added above. Any
                    // other columns in the service row are dropped.
                    dtErrors.ImportRow(SingleInsert.Rows[0]);
                }
            }
            if (requestData is JArray)
            {
                foreach (JObject jo in (JArray)requestData)
                {
                    DataTable SingleInsert = UpdateSingleIntersectionArea(jo);
                    if (SingleInsert != null)
                    {
                        dtErrors.ImportRow(SingleInsert.Rows[0]);
                    }
                }
            }
            JObject jsonResponse = new JObject();
            JArray arr = new JArray();
            for (int i = 0; i < dtErrors.Rows.Count; i++)
            {
                DataRow errors = dtErrors.Rows[i];
                JObject errorAccount = new JObject();
                errorAccount.Add("id", NullToBlank(errors["MaintenanceAreaID"]) + "-" + NullToBlank(errors["IntersectionID"]));
                errorAccount.Add("areaid", NullToBlank(errors["MaintenanceAreaID"]));
                errorAccount.Add("intersectionid", NullToBlank(errors["IntersectionID"]));
                errorAccount.Add("description", NullToBlank(errors["ExternalCode"]) + " " + NullToBlank(errors["Controller"]).Trim());
                errorAccount.Add("intersection", NullToBlank(errors["Intersection"]));
                arr.Add(errorAccount);
            }
            jsonResponse.Add("data", arr);
            jsonResponse.Add("success", true);
            return JsonConvert.SerializeObject(jsonResponse);

        }

        private bool RemoveSingleIntersectionArea(string jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();

            // Expects "areaId-intersectionId", for example "5-101". Only the intersection part is
            // passed on, but the area part must still parse as an integer.
            String[] ids = jo.Split('-');
            int area = int.Parse(ids[0]);
            int intersectionId = int.Parse(ids[1]);
            return wsConfig.RemoveIntersectionFromMaintenanceArea(intersectionId);
        }


        private string RemoveIntersectionsAreas(string data)
        {
            object requestData = JsonConvert.DeserializeObject(data);
            // A lone id or an array of ids is accepted. Each must have the "areaId-intersectionId"
            // form.
            if (!(requestData is JArray))
            {
                RemoveSingleIntersectionArea(requestData.ToString());
            }

            if ((requestData is JArray) && (requestData is JArray))
            {
                foreach (var id in (JArray)requestData)
                {
                    RemoveSingleIntersectionArea(id.ToString());
                }
            }
            JObject jo = new JObject();
            jo.Add("success", true);
            jo.Add("data", new JArray());
            return JsonConvert.SerializeObject(jo);
        }


        private string GetMaintenanceConfiguration()
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            DataTable dtErrors = wsConfig.GetNotificationConfiguration();
            if (dtErrors != null)
            {
                JObject jo = new JObject();
                JArray arr = new JArray();
                for (int i = 0; i < dtErrors.Rows.Count; i++)
                {
                    DataRow errors = dtErrors.Rows[i];
                    JObject errorAccount = new JObject();
                    // An empty DataRow field holds DBNull, not null, so both dashes are always
                    // added. Area 4, service level 2 and group 9 give "4-2-9", the form
                    // RemoveSingleNotificationConfiguration splits into three.
                    errorAccount.Add("id", NullToBlank(errors["AreaID"]) + (errors["ServiceLevelID"] != null ? "-" + errors["ServiceLevelID"].ToString() : NullToBlank(errors["ServiceLevelID"])) + (errors["GroupID"] != null ? "-" + errors["GroupID"]?.ToString() : NullToBlank(errors["GroupID"])));
                    errorAccount.Add("areaid", NullToBlank(errors["AreaID"]));
                    errorAccount.Add("servicelevelid", NullToBlank(errors["ServiceLevelID"]));
                    errorAccount.Add("groupid", NullToBlank(errors["GroupID"]));
                    errorAccount.Add("group", NullToBlank(errors["Group"]));
                    arr.Add(errorAccount);
                }

                jo.Add("data", arr);
                return JsonConvert.SerializeObject(jo);
            }
            return "";
        }

        private string InsertNofiticationsConfigurations(string data)
        {
            DataTable dtConfigs = new DataTable();
            dtConfigs.Columns.Add("AreaID");
            dtConfigs.Columns.Add("ServiceLevelID");
            dtConfigs.Columns.Add("GroupID");
            dtConfigs.Columns.Add("Group");
            object requestData = JsonConvert.DeserializeObject(data);

            if (requestData is JObject)
            {
                DataTable SingleInsert = InsertSingleNofiticationConfiguration((JObject)requestData);
                if (SingleInsert != null)
                {
                    dtConfigs.ImportRow(SingleInsert.Rows[0]);
                }
            }
            if (requestData is JArray)
            {
                foreach (JObject jo in (JArray)requestData)
                {
                    DataTable SingleInsert = InsertSingleNofiticationConfiguration(jo);
                    if (SingleInsert != null)
                    {
                        dtConfigs.ImportRow(SingleInsert.Rows[0]);
                    }
                }
            }
            JObject jsonResponse = new JObject();
            JArray arr = new JArray();
            for (int i = 0; i < dtConfigs.Rows.Count; i++)
            {
                DataRow errors = dtConfigs.Rows[i];
                JObject jObject = new JObject();
                // This id is the three values joined with dashes.
                jObject.Add("id", NullToBlank(errors["AreaID"]) + "-" + NullToBlank(errors["ServiceLevelID"]) + "-" + NullToBlank(errors["GroupID"]));
                jObject.Add("areaid", NullToBlank(errors["AreaID"]));
                jObject.Add("servicelevelid", NullToBlank(errors["ServiceLevelID"]));
                jObject.Add("groupid", NullToBlank(errors["GroupID"]));
                jObject.Add("group", NullToBlank(errors["Group"]));
                arr.Add(jObject);
            }
            jsonResponse.Add("data", arr);
            jsonResponse.Add("success", true);
            return JsonConvert.SerializeObject(jsonResponse);

        }

        private DataTable InsertSingleNofiticationConfiguration(JObject jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();
            // areaid, servicelevelid, groupid and group must all be present, and the first three
            // must be integers.
            wsConfig.AddNotificationGroupForArea(int.Parse(jo["areaid"].ToString()), int.Parse(jo["servicelevelid"].ToString()), int.Parse(jo["groupid"].ToString()));
            DataTable jsonResponse = new DataTable();
            jsonResponse.Columns.Add("AreaID");
            jsonResponse.Columns.Add("ServiceLevelID");
            jsonResponse.Columns.Add("GroupID");
            jsonResponse.Columns.Add("Group");
            // The returned row is built from the request values, not read back from the service.
            Object[] insertObj = new Object[] { int.Parse(jo["areaid"].ToString()), int.Parse(jo["servicelevelid"].ToString()), int.Parse(jo["groupid"].ToString()), jo["group"].ToString() };
            jsonResponse.Rows.Add(insertObj);
            return jsonResponse;
        }

        private bool RemoveSingleNotificationConfiguration(string jo)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();

            // Expects "areaId-serviceLevelId-groupId", for example "4-2-9". All three parts must
            // parse as integers or int.Parse throws.
            String[] ids = jo.Split('-');
            return wsConfig.DeleteNotificationGroupForArea(int.Parse(ids[0].ToString()), int.Parse(ids[1].ToString()), int.Parse(ids[2].ToString()));
        }

        private string RemoveNotificationsConfigurations(string data)
        {
            object requestData = JsonConvert.DeserializeObject(data);
            // A lone id or an array of ids is accepted. Each must have the
            // "areaId-serviceLevelId-groupId" form.
            if (!(requestData is JArray))
            {
                RemoveSingleNotificationConfiguration(requestData.ToString());
            }

            if ((requestData is JArray) && (requestData is JArray))
            {
                foreach (var id in (JArray)requestData)
                {
                    RemoveSingleNotificationConfiguration(id.ToString());
                }
            }
            JObject jo = new JObject();
            jo.Add("success", true);
            jo.Add("data", new JArray());
            return JsonConvert.SerializeObject(jo);
        }

        private bool UpdateSchedule(WS_Configuration.CScheduleData data)
        {
            WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();

            return wsConfig.FMUpdateContactSchedule(data);
        }
    }
}

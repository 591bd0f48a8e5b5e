/*
 * Handles HTTP requests for editing traffic controllers and writes a text response. It reads "id",
 * "request" and an optional JSON "controllerdata" from the request, dispatches to one of five
 * branches, and can also run the separate "activate" operation. Reads call WS_Configuration
 * service methods and assemble nested JObjects for an edit form with base, parameter,
 * intersection, signal and detector sections. Writes go through CheckExternalId before
 * ControllerUpdate, which either updates an existing controller or creates a new one by chaining
 * creation steps. File parameters take two requests: "upload" stores the file in a temp folder
 * under a generated name, and a later "update" moves it to the uploads folder and stores its path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Status;
using System.Text;

namespace WebDesktopApp
{
    /// <summary>
    /// Handler for the equipment (controller) edit requests
    /// </summary>
    public class EquipmentHandler : OmniaBaseHandler
    {

        /// <summary>
        /// Method to manage the ashx requests
        /// </summary>
        /// <param name="context"> requests information </param>
        public override void ProcessRequest(HttpContext context)
        {
            // The base handler's processing runs first, before this handler sets the content type
            // or reads any parameter.
            base.ProcessRequest(context);

            //set default response content type
            context.Response.ContentType = "text/plain";

            // An empty string means no branch produced output. It is replaced with "[]" just
            // before writing, so the client never gets an empty body.
            string response = String.Empty;

            // -2 means the id is missing or is not an integer. It has to differ from -1, which
            // GetParameters and ControllerUpdate treat as a real value meaning a new controller.
            int controllerId = -2;
            JController controllerData = null;

            //try get the parameter controller id from the http request
            try
            {
                // int.Parse throws on a null or non-numeric id. The empty catch leaves
                // controllerId at -2, so the switch below is skipped. For example, id=abc gives
                // -2, and only the "activate" check can still set a response.
                controllerId = int.Parse(context.Request["id"]);
            }
            catch
            {
            }

            //we have the controller id on the http request, doing the operation required by user
            if (controllerId != -2)
            {
                //try get the requested controller data from the http post parameter
                if (context.Request["controllerdata"] != null)
                {
                    try
                    {
                        // On success controllerData holds the client's whole edit form. On failure
                        // it stays null, and the error string set in the catch is written only if
                        // the chosen branch leaves response unchanged, as "update" does.
                        controllerData = (JController)JsonConvert.DeserializeObject(context.Request["controllerdata"], typeof(JController));
                    }
                    catch (Exception ex)
                    {
                        string err = "Exception on parse json data: " + ex.Message;
                        // Most branches overwrite this text. It reaches the client for "update"
                        // with unparseable data, or for a request value that matches no case.
                        response = "{response: false, error: " + err + "}";
                    }
                }

                //request from user
                string request = context.Request["request"];

                // A missing or unknown request value matches no case and leaves response as it
                // was.
                switch (request)
                {
                    //unlock the controller from edit
                    case "stopeditmode":
                        // -1 means userid was not supplied or not an integer.
                        int userIdUnlock = -1;
                        try
                        {
                            userIdUnlock = int.Parse(context.Request["userid"]);
                        }
                        catch
                        {
                        }

                        if (userIdUnlock != -1)
                        {
                            // UnlockController asks the service to release the lock held for this
                            // controller and user.
                            response = UnlockController(controllerId, userIdUnlock);
                        }
                        else
                        {
                            // Without a user id, "stopeditmode" answers true without calling the
                            // service at all.
                            response = "{response: true}";
                        }
                        break;

                    //lock the controller to edit
                    case "starteditmode":
                        // Same parsing pattern as the unlock branch: -1 means no usable userid.
                        int userIdLock = -1;
                        try
                        {
                            userIdLock = int.Parse(context.Request["userid"]);
                        }
                        catch
                        {
                        }

                        if (userIdLock != -1)
                        {
                            // LockController answers true when the lock is held by this same user,
                            // and otherwise false with the holder's name.
                            response = LockController(controllerId, userIdLock);
                        }
                        else
                        {
                            // With no usable userid the lock is not attempted, and the client is
                            // told the holder is 'unknown'.
                            response = "{response: false, user: 'unknown'}";
                        }
                        break;

                    //get controller edit data from repository
                    case "params":
                        // controllertypeid is used only for a new controller (id -1). For an
                        // existing controller the type is passed as -1. This int.Parse is not
                        // inside a try, so a non-numeric controllertypeid raises an exception out
                        // of ProcessRequest.
                        if ((context.Request["controllertypeid"] != null) && (controllerId == -1))
                        {
                            response = GetParameters(controllerId, int.Parse(context.Request["controllertypeid"]));
                        }
                        else
                        {
                            response = GetParameters(controllerId, -1);
                        }
                        break;

                    //remove controller
                    case "delete":
                        // ControllerDelete runs without checking whether the caller holds the edit
                        // lock taken by "starteditmode".
                        response = ControllerDelete(controllerId);
                        break;

                    //update controller
                    case "update":
                        // If controllerdata was absent or failed to parse, this branch writes
                        // nothing. The client then gets the parse error text or "[]".
                        if (controllerData != null)
                        {
                            // CheckExternalId returns false on any external id clash and also on
                            // any exception. In that case nothing is written and the answer names
                            // the rejected id.
                            if (CheckExternalId(controllerId, controllerData))
                            {
                                response = ControllerUpdate(controllerId, controllerData, context);
                            }
                            else
                            {
                                // This answer is two brace groups joined by a comma, so it is not
                                // a single JSON object. Clients have to match on the text.
                                response = "{ response: false },{id:" + controllerId.ToString() + "}";
                            }
                        }
                        break;

                    //if we are uploading files from parameters
                    case "upload":
                        // Only this branch changes the response type. FileUpload returns a JSON
                        // string whichever type is set.
                        context.Response.ContentType = "text/html";
                        // FileUpload saves the first posted file to the temp folder and returns
                        // its generated name, which the client later sends back in an update.
                        response = FileUpload(context);
                        break;
                }
            }

            //if request is activation, update the LastChange field for all controllers
            if (context.Request["request"] == "activate")
            {
                // UpdateControllersLastChange acts on all controllers at once, not on the one
                // named by id.
                response = UpdateControllersLastChange();
            }

            if (response == string.Empty)
            {
                // "[]" is the fallback body, for example for an unknown request or an "update"
                // with no controllerdata.
                response = "[]";
            }
            context.Response.Write(response);
        }

        /// <summary>
        /// This class keeps all per-request data in local variables, so reporting the handler as
        /// reusable lets ASP.NET serve several requests with one instance.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Method responsible to upload selected file from user to the temp folder and respond with the JSON files properties
        /// </summary>
        /// <param name="context"> the requests from the user </param>
        /// <returns> JSON description of the file in a string </returns>
        private string FileUpload(HttpContext context)
        {
            // Only the first posted file is used. Indexing happens before the try, so a request
            // with no file raises an exception out of the handler instead of returning the JSON
            // error.
            HttpPostedFile uploadFile = context.Request.Files[0];
            // The result has the shape {"success":bool,"msg":...}. msg is an object on success and
            // a plain string on failure.
            JObject jobj = new JObject();

            //copy uploadFile information
            try
            {
                // Path.GetFileName drops any directory part the client sent. For "plan.pdf"
                // uploaded at 14:05:09.123, the name becomes "UPLplan.pdf_<yyMMdd>_140509123.upl".
                // The millisecond timestamp keeps repeated uploads of the same name apart.
                string newFileName = "UPL" + Path.GetFileName(uploadFile.FileName) + "_" + DateTime.Now.ToString("yyMMdd_HHmmssfff") + ".upl";
                // MapPath("temp/...") resolves against the request's own path. ControllerUpdate
                // and AddParameters look for the file under MapPath("~") + "/temp/", so the two
                // only match when this handler is served from the application root.
                uploadFile.SaveAs(context.Server.MapPath("temp/" + newFileName));
                JObject msg = new JObject();
                // "hiddenfile" is the generated name the client must send back as
                // parameterHiddenValue, so the update step can find the file in temp. "file" is
                // the client's original name, for display.
                msg.Add("hiddenfile", newFileName);
                msg.Add("file", uploadFile.FileName);

                jobj.Add("success", true);
                jobj.Add("msg", msg);
            }
            catch (Exception ex)
            {
                // Any failure while saving, such as a missing temp folder, is reported with its
                // message instead of being thrown.
                string err = ex.Message;
                jobj.Add("success", false);
                jobj.Add("msg", err);
            }

            // Serialization gives valid JSON with quoted keys, unlike the hand-written "{response:
            // ...}" strings used by other branches.
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Remove a controller by the controllerId
        /// </summary>
        /// <param name="controllerId"> required ControllerId to remove </param>
        /// <returns> returns {response: true} if all works, else errors in returning string </returns>
        private string ControllerDelete(int controllerId)
        {
            // Each helper creates its own service proxy. No proxy is shared between methods or
            // requests.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            // DeleteController reports success as a boolean, and this method turns it into the
            // text answer.
            bool ret = serviceConfiguration.DeleteController(controllerId);
            if (ret)
            {
                Dictionary<string, object> NewData = new Dictionary<string, object>();
                // The deletion is logged only when the service reports success. The data
                // dictionary passed to the log is empty.
                OMNIAPage.LogUserAction("Edit", "EQUIPMENT_MANAGEMENT_EDIT", "Clear", "Controller", controllerId, NewData);

                return "{response: true}";
            }
            else
            {
                return "{response: false}";
            }
        }

        /// <summary>
        /// Unlock Controller from edit by other user
        /// </summary>
        /// <param name="controllerId"> the request controllerId </param>
        /// <param name="userId"> the controller owner userId</param>
        /// <returns> {response: true} if ok, else {response: false} </returns>
        private string UnlockController(int controllerId, int userId)
        {
            // Unlocking uses the same object-type argument, 3, that LockController passes, so both
            // work on the same kind of lock.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            // A false result, for example when the service does not release the lock, gives
            // {response: false} with no detail.
            if (serviceConfiguration.UnlockObjectConfiguration(controllerId, 3, userId))
            {
                return "{response: true}";
            }
            else
            {
                return "{response: false}";
            }
        }

        /// <summary>
        /// Lock edit of Controller to other user
        /// </summary>
        /// <param name="controllerId"> the request controllerId </param>
        /// <param name="userId"> the logged in userId</param>
        /// <returns> {response: true} if ok, else { response: false, user: "userFirstName userLastName who has lock this intersection" }</returns>
        private string LockController(int controllerId, int userId)
        {
            // A new proxy per call, as in the other helpers.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            // The first row of the returned table is read as the current lock holder, whether the
            // lock was just granted to this user or already held by someone else.
            DataTable dt = serviceConfiguration.LockObjectConfiguration(controllerId, 3, userId);
            // A null table or an empty one falls through to the final {response: false}, which
            // carries no user name.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];

                    int lockOwnerId = -1;
                    string lockOwnerFirstName = "";
                    string lockOwnerLastName = "";

                    //retrieve the lock owner userId
                    if (row["FirstName"] != DBNull.Value)
                    {
                        // The name parts default to empty strings, so a null column just leaves
                        // that part out of the holder's name.
                        lockOwnerFirstName = row["FirstName"].ToString();
                    }
                    if (row["LastName"] != DBNull.Value)
                    {
                        lockOwnerLastName = row["LastName"].ToString();
                    }

                    if (row["ObjectID"] != DBNull.Value)
                    {
                        try
                        {
                            int val = int.Parse(row["ObjectID"].ToString());
                        }
                        catch
                        {

                        }
                    }

                    if (row["ObjectTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            int val = int.Parse(row["ObjectTypeID"].ToString());
                        }
                        catch
                        {

                        }
                    }

                    if (row["StartTime"] != DBNull.Value)
                    {
                        string val = row["StartTime"].ToString();
                    }

                    if (row["UserID"] != DBNull.Value)
                    {
                        try
                        {
                            // If UserID is null or not an integer, lockOwnerId stays -1. The check
                            // below then treats the lock as held by another user.
                            lockOwnerId = int.Parse(row["UserID"].ToString());
                        }
                        catch
                        {

                        }
                    }

                    // Name assembly: first "F" and last "L" give "F L"; only a last name gives
                    // "L"; neither gives "", which is replaced below by "Unknown".
                    string fullLockOwner = "";
                    if (!String.IsNullOrEmpty(lockOwnerFirstName))
                    {
                        fullLockOwner += lockOwnerFirstName;
                    }
                    if (!String.IsNullOrEmpty(lockOwnerLastName))
                    {
                        if (!String.IsNullOrEmpty(fullLockOwner))
                            fullLockOwner = fullLockOwner + " " + lockOwnerLastName;
                        else
                            fullLockOwner += lockOwnerLastName;
                    }

                    //if are not the same user return json object specifing the user that is editing the controller
                    if (userId != lockOwnerId)
                    {
                        if (String.IsNullOrEmpty(fullLockOwner))
                        {
                            fullLockOwner = "Unknown";
                        }

                        // The name is placed inside single quotes in the hand-built answer, so the
                        // client can show who is editing.
                        return "{response: false, user: '" + fullLockOwner + "'}";
                    }
                    else
                    {
                        // True only when the lock holder id equals the requester's id.
                        return "{response: true}";
                    }
                }
            }
            // Reached when the service returns no table or no rows.
            return "{response: false}";
        }

        /// <summary>
        /// Decides whether an update may go ahead. It returns false as soon as any submitted
        /// external id matches an existing one, and true only after every check passes. Comparison
        /// is exact string equality against each row's ExternalId text, and rows where ExternalId
        /// is DBNull are skipped. Any exception inside, such as a null signal or detector section
        /// in the data, also gives false, so the update is rejected.
        /// </summary>
        private bool CheckExternalId(int controllerId, JController data)
        {
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            DataTable dt = null;
            try
            {
                // The controller's own external id (tabbase.extID) is checked against the rows
                // this call returns for controllerId. For a new controller, controllerId is -1
                // here.
                dt = serviceConfiguration.GetControllersUpdateExternalId(controllerId);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    if (row["ExternalId"] != DBNull.Value)
                    {
                        // For example, if a returned row holds "C-12" and tabbase.extID is "C-12",
                        // the method returns false at once and no later check runs.
                        if (row["ExternalId"].ToString() == data.tabbase.extID)
                        {
                            return false;
                        }
                    }
                }

                //ADD SIGNAL GROUP -- check for duplicates in database
                if (data.signal.vAdded.Count > 0)
                {
                    // Every added signal group is compared against the full list from
                    // GetSignalGroupExternalId. One table is fetched and reused for all added
                    // items.
                    dt = serviceConfiguration.GetSignalGroupExternalId();
                    foreach (EHSignalItem sg in data.signal.vAdded)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow row = dt.Rows[i];
                            if (row["ExternalId"] != DBNull.Value)
                            {
                                if (row["ExternalId"].ToString() == sg.externalid)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                //UPDATE SIGNAL GROUP -- check for coincidence between entities
                if (data.signal.vUpdated.Count > 0)
                {
                    // Updated signal groups need one query each. The service receives the
                    // controller and the item's progressid, and the item's external id is compared
                    // with the rows it returns.
                    foreach (EHSignalItem sg in data.signal.vUpdated)
                    {
                        // dt is reassigned on every pass, so only the current item's rows are
                        // compared.
                        dt = serviceConfiguration.GetSignalGroupUpdateExternalId(controllerId, sg.progressid);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow row = dt.Rows[i];
                            if (row["ExternalId"] != DBNull.Value)
                            {
                                if (row["ExternalId"].ToString() == sg.externalid)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                //ADD DETECTORS -- check for duplicates in database
                if (data.detector.vAdded.Count > 0)
                {
                    // Added detectors follow the same pattern as added signal groups: one table
                    // from GetDetectorsExternalId, compared with each added detector.
                    dt = serviceConfiguration.GetDetectorsExternalId();
                    foreach (EHDetectorItem det in data.detector.vAdded)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow row = dt.Rows[i];
                            if (row["ExternalId"] != DBNull.Value)
                            {
                                if (row["ExternalId"].ToString() == det.externalid)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                //UPDATE DETECTOR -- check for coincidence between entities
                if (data.detector.vUpdated.Count > 0)
                {
                    foreach (EHDetectorItem det in data.detector.vUpdated)
                    {
                        // Updated detectors, like updated signal groups, get one query each, keyed
                        // by controller and progressid.
                        dt = serviceConfiguration.GetDetectorsUpdateExternalId(controllerId, det.progressid);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow row = dt.Rows[i];
                            if (row["ExternalId"] != DBNull.Value)
                            {
                                if (row["ExternalId"].ToString() == det.externalid)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                // Reached only when no section found a match and no exception occurred.
                return true;
            }
            catch (Exception)
            {
            }

            // Reached only through the catch above.
            return false;
        }

        /// <summary>
        /// Writes the edit form to the database through the service. An existing id (not -1) takes
        /// the update path: every step runs on its own, and each failure adds one message and moves
        /// on. Id -1 takes the create path: each step runs only if the one before succeeded, and
        /// the first failure adds one message and stops. Steps already done are not undone when a
        /// later step fails. The result is {"response":false,"errors":[...]}, or
        /// {"response":true,"id":n} where n is the new id when a controller was created.
        /// </summary>
        private string ControllerUpdate(int controllerId, JController data, HttpContext context)
        {
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            JObject jobj = new JObject();
            // Collects short step descriptions. A non-empty array means the overall answer is
            // false.
            JArray jerrormsgs = new JArray();

            try
            {
                // -1 here is the "new controller" value the client sends for an unsaved record.
                if (controllerId != -1)
                {
                    // The client sends -1 for "no priority chosen", which becomes 2. For example,
                    // -1 becomes 2 and 3 stays 3.
                    int alarmpriority = 2;
                    if (data.alarmpriority != -1)
                    {
                         alarmpriority = data.alarmpriority;
                    }
                    //update controller table
                    if (!serviceConfiguration.UpdateController(controllerId, data.description, data.tabbase.typeId, data.tabbase.code, alarmpriority, data.tabbase.extID))
                    {
                        // Only the message is recorded. The base parameters and later steps still
                        // run.
                        jerrormsgs.Add("Update controller");
                    }
                    else
                    {
                        Dictionary<string, object> NewData = new Dictionary<string, object>();
                        // Logged only after UpdateController succeeds, with an empty data
                        // dictionary.
                        OMNIAPage.LogUserAction("Edit", "EQUIPMENT_MANAGEMENT_EDIT", "Update", "Controller", controllerId, NewData);
                    }

                    //update base parameters
                    if (!serviceConfiguration.UpdateControllerBaseParameters(controllerId, data.tabbase.communicationId, data.tabbase.ip, data.tabbase.web, data.tabbase.contractor, data.tabbase.responsible, data.tabbase.timeout))
                    {
                        // Base parameters (communication, IP, web, contractor, responsible,
                        // timeout) are written even if the controller row update failed.
                        jerrormsgs.Add("Update controller base parameters");
                    }

                    //Parameters
                    for (int i = 0; i < data.parameter.List.Count; i++)
                    {
                        // The list arrives in the order the client sent it. Each item carries its
                        // own value id and controller-parameter id.
                        EHParameterItem itm = data.parameter.List[i];
                        //update only editable controller values
                        if (itm.usereditable)
                        {
                            //if uploaded file parameter we need to manage the file uploaded in the temp folder
                            if (itm.parameterTypeID == 4)
                            {
                                try
                                {
                                    // MapPath("~") is the application root. Both the temp lookup
                                    // and the uploads target are built from it.
                                    string basepath = context.Server.MapPath("~");
                                    // Only the last path segment of the hidden value is used, so a
                                    // value with directory parts still looks only inside temp.
                                    string uploadedfilename = Path.GetFileName(itm.parameterHiddenValue);
                                    //copy temp file to Uploads folder
                                    string pathtomovefrom = basepath + "/temp/" + uploadedfilename;
                                    // If no matching temp file exists, for example because the
                                    // user did not upload a new file, nothing is written for this
                                    // parameter and the stored value stays as it was.
                                    if (System.IO.File.Exists(pathtomovefrom))
                                    {
                                        // "/../" leaves the application root, so the uploads
                                        // folder sits beside the site folder rather than inside
                                        // it.
                                        string pathtomoveto = basepath + "/../WebData/Uploads/" + uploadedfilename;

                                        //overwrite existing file
                                        if (System.IO.File.Exists(pathtomoveto))
                                        {
                                            // File.Move fails when the destination exists, so an
                                            // older file with the same name is deleted first.
                                            System.IO.File.Delete(pathtomoveto);
                                        }
                                        System.IO.File.Move(pathtomovefrom, pathtomoveto);

                                        //save in database only file path
                                        string filepathtosave = System.IO.Path.GetFullPath(pathtomoveto);

                                        // The stored value is "display value|full path". For
                                        // example, "plan.pdf" with the moved file gives
                                        // "plan.pdf|<root
                                        // parent>\WebData\Uploads\UPLplan.pdf_…upl".
                                        // GetTabParameters later shows only the part before the
                                        // '|'.
                                        if (!serviceConfiguration.UpdateControllerParameterValue(itm.parameterValueID, itm.parameterValue + "|" + filepathtosave, controllerId, itm.controllerParameterID))
                                        {
                                            jerrormsgs.Add("Update controller parameter value");
                                        }
                                    }

                                    // continue skips the plain update below, which would otherwise
                                    // overwrite the stored value with the bare display value.
                                    continue;
                                }
                                catch
                                {
                                    //unable to upload file and create it in disk
                                    jerrormsgs.Add("Unable to create uploaded file");
                                    // Any exception while moving or storing the file is reported
                                    // once, and the loop goes on to the next parameter.
                                    continue;
                                }
                            }

                            // Used for every editable parameter type other than 4.
                            if (!serviceConfiguration.UpdateControllerParameterValue(itm.parameterValueID, itm.parameterValue, controllerId, itm.controllerParameterID))
                            {
                                jerrormsgs.Add("Update controller parameter value");
                            }
                        }
                    }

                    //Intersection
                    int intersectionId = data.intersection.id;
                    // On this path an intersection is only updated, never created. An id of -1
                    // skips all three intersection steps.
                    if (intersectionId != -1)
                    {
                        //update intersection name with description
                        if (!serviceConfiguration.UpdateIntersection(intersectionId, data.intersection.description, controllerId, data.intersection.areaid, -1, 0, data.intersection.description))
                        {
                            jerrormsgs.Add("Update intersection");
                        }

                        //update intersection parameters
                        if (!serviceConfiguration.UpdateIntersectionParameters(intersectionId, data.intersection.type, data.intersection.street1, data.intersection.street2))
                        {
                            // Type and both street names are updated even if the step above
                            // failed.
                            jerrormsgs.Add("Update intersection parameters");
                        }

                        //update intersection UI parameters
                        if (!serviceConfiguration.UpdateIntersectionUI(intersectionId, data.intersection.lon, data.intersection.lat))
                        {
                            // Coordinates go to a separate UI table through UpdateIntersectionUI.
                            jerrormsgs.Add("Update intersection WGS84 coordinate");
                        }
                    }

                    //Edit Signal Group
                    var ret = EditSignalGroup(controllerId, data);
                    if (!String.IsNullOrEmpty(ret))
                    {
                        jerrormsgs.Add("Update signal groups table");
                    }

                    //Edit Detectors
                    ret = EditDetector(controllerId, data);
                    if (!String.IsNullOrEmpty(ret))
                    {
                        // As with signal groups, the per-item detail from EditDetector is replaced
                        // by one generic message.
                        jerrormsgs.Add("Update detectors table");
                    }
                }
                else
                {
                    // Same default as the update path: a priority of -1 becomes 2.
                    int alarmpriority = 2;
                    if (data.alarmpriority != -1)
                    {
                        alarmpriority = data.alarmpriority;
                    }
                    //add controller
                    DataTable dt = serviceConfiguration.AddController(data.description, data.tabbase.typeId, null, data.tabbase.code, 0, alarmpriority, data.tabbase.extID);
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            DataRow row = dt.Rows[0];
                            if (row["ControllerID"] != DBNull.Value)
                            {
                                // controllerId is overwritten with the new id. The success answer
                                // reports this value, and every later step attaches to it.
                                controllerId = int.Parse(row["ControllerID"].ToString());
                                Dictionary<string, object> NewData = new Dictionary<string, object>();
                                // Creation is logged as soon as the controller row exists, before
                                // any later step, so the log entry stays even if a later step
                                // fails.
                                OMNIAPage.LogUserAction("Edit", "EQUIPMENT_MANAGEMENT_EDIT", "Add", "Controller", controllerId, NewData);

                                // Guards against the service returning -1 as a new id. In that
                                // case no further step runs and no error message is added.
                                if (controllerId != -1)
                                {
                                    //add base parameters
                                    if (serviceConfiguration.AddControllerBaseParameters(controllerId, data.tabbase.communicationId, data.tabbase.ip, data.tabbase.web, data.tabbase.contractor, data.tabbase.responsible, data.tabbase.timeout))
                                    {
                                        //Parameters
                                        string retaddparams = AddParameters(controllerId, data, context, serviceConfiguration);
                                        // AddParameters returns null only when every parameter was
                                        // stored. Any failure stops the chain here.
                                        if (String.IsNullOrEmpty(retaddparams))
                                        {
                                            //add intersection with description
                                            dt = serviceConfiguration.AddIntersection(data.intersection.description, controllerId, data.intersection.areaid, -1, 0, data.intersection.description);
                                            if (dt != null)
                                            {
                                                if (dt.Rows.Count > 0)
                                                {
                                                    row = dt.Rows[0];
                                                    if (row["IntersectionID"] != DBNull.Value)
                                                    {
                                                        // int.Parse is not guarded here, so a value that
                                                        // does not parse raises an exception, which the
                                                        // outer catch turns into an error message.
                                                        int intersectionId = int.Parse(row["IntersectionID"].ToString());
                                                        if (intersectionId != -1)
                                                        {
                                                            //add intersection parameters
                                                            if (serviceConfiguration.AddIntersectionParameters(intersectionId, data.intersection.type, data.intersection.street1, data.intersection.street2))
                                                            {
                                                                //add intersection UI parameters
                                                                serviceConfiguration.AddIntersectionUI(intersectionId, data.intersection.lon, data.intersection.lat);

                                                                //Signal Group Add
                                                                var ret = AddSignalGroup(controllerId, data);
                                                                if (String.IsNullOrEmpty(ret))
                                                                {
                                                                    //Add Detectors
                                                                    ret = AddDetector(controllerId, data);
                                                                    if (!String.IsNullOrEmpty(ret))
                                                                    {
                                                                        jerrormsgs.Add("Unable to add to detectors table");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    jerrormsgs.Add("Unable to add to signal groups table");
                                                                }
                                                            }
                                                            else
                                                            {
                                                                jerrormsgs.Add("Unable to add a new intersection");
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //exit not added
                                                        jerrormsgs.Add("Unable to add a new intersection");
                                                    }
                                                }
                                                else
                                                {
                                                    //exit not added
                                                    jerrormsgs.Add("Unable to add a new intersection");
                                                }
                                            }
                                            else
                                            {
                                                //exit not added
                                                jerrormsgs.Add("Unable to add a new intersection");
                                            }
                                        }
                                        else
                                        {
                                            jerrormsgs.Add("Unable to add controller parameters");
                                        }
                                    }
                                    else
                                    {
                                        jerrormsgs.Add("Unable to add controller base parameters");
                                    }
                                }
                            }
                            else
                            {
                                jerrormsgs.Add("Unable to add a new controller");
                            }
                        }
                        else
                        {
                            jerrormsgs.Add("Unable to add a new controller");
                        }
                    }
                    else
                    {
                        jerrormsgs.Add("Unable to add a new controller");
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is added as text. Messages from steps that ran earlier
                // stay in the array beside it.
                string err = ex.Message;
                jerrormsgs.Add(err);
            }

            // Any collected message turns the whole answer false, even when most steps succeeded.
            if (jerrormsgs.Count > 0)
            {
                jobj.Add("response", false);
                jobj.Add("errors", jerrormsgs);
            }
            else
            {
                jobj.Add("response", true);
                // For an update this is the submitted id. For a create it is the id read back from
                // AddController.
                jobj.Add("id", controllerId);
            }

            // Serialized with quoted keys, unlike the hand-built strings returned by the lock and
            // delete helpers.
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Stores parameter values for a newly created controller. Unlike the update path, it adds
        /// every item in the list whatever its usereditable flag. It returns null when every item
        /// was stored, or the failure messages joined, each starting with "+". For example, two
        /// failures give "+Error on add ControllerParameterID+Unable to create uploaded file".
        /// </summary>
        private string AddParameters(int controllerId, JController data, HttpContext context, WS_Configuration.WS_Configuration conf)
        {
            string ret = null;
            StringBuilder sb = new StringBuilder();
            if (data.parameter.List.Count > 0)
            {
                foreach (EHParameterItem itm in data.parameter.List)
                {
                    // For a file parameter with no matching temp file, this default means
                    // "value|hidden value" is stored instead of a full path.
                    string filepathtosave = itm.parameterHiddenValue;
                    if (itm.parameterTypeID == 4)
                    {
                        try
                        {
                            string basepath = context.Server.MapPath("~");
                            // Only the file name part of the hidden value is used, as in
                            // ControllerUpdate.
                            string uploadedfilename = Path.GetFileName(itm.parameterHiddenValue);
                            //copy temp file to Uploads folder
                            string pathtomovefrom = basepath + "/temp/" + uploadedfilename;
                            if (System.IO.File.Exists(pathtomovefrom))
                            {
                                string pathtomoveto = basepath + "/../WebData/Uploads/" + uploadedfilename;

                                //overwrite existing file
                                if (System.IO.File.Exists(pathtomoveto))
                                {
                                    // Deleted first because File.Move does not overwrite an
                                    // existing file.
                                    System.IO.File.Delete(pathtomoveto);
                                }
                                System.IO.File.Move(pathtomovefrom, pathtomoveto);

                                //save in database only file path
                                filepathtosave = System.IO.Path.GetFullPath(pathtomoveto);
                            }

                            // Unlike the update path, the value is stored whether or not the temp
                            // file existed, using the path if it was moved and the hidden value if
                            // not.
                            if (!conf.AddControllerParameterValue(controllerId, itm.controllerParameterID, itm.parameterValue + "|" + filepathtosave))
                            {
                                sb.Append("+Update controller parameter value");
                            }

                            // Skips the generic add below, so a file parameter is stored once.
                            continue;
                        }
                        catch
                        {
                            //unable to upload file and create it in disk
                            sb.Append("+Unable to create uploaded file");
                            continue;
                        }
                    }
                    // Non-file parameters are stored with the bare value the client sent.
                    if (!conf.AddControllerParameterValue(controllerId, itm.controllerParameterID, itm.parameterValue))
                    {
                        sb.Append("+Error on add ControllerParameterID");
                    }
                }
            }
            // An empty builder means no failure, so the method returns null rather than "".
            if (sb.Length > 0)
            {
                ret = sb.ToString();
            }

            return ret;
        }

        /// <summary>
        /// Inserts each signal group from the "added" list for a new controller. The item's code is
        /// passed twice, and subSystemID comes from the form as a whole. A null table or a table
        /// with no rows counts as a failed insert. It returns null when all inserts succeed, or
        /// "+Error on insert signal group &lt;description&gt; " for each failure.
        /// </summary>
        private string AddSignalGroup(int controllerId, JController data)
        {
            string ret = null;
            StringBuilder sb = new StringBuilder();
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            // An empty "added" list gives null straight away, which the caller treats as success.
            if (data.signal.vAdded.Count > 0)
            {
                foreach (EHSignalItem itm in data.signal.vAdded)
                {
                    DataTable dt = serviceConfiguration.AddSignalGroup(controllerId, itm.progressid, itm.code, itm.description, itm.code, data.subSystemID, itm.externalid);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        sb.Append("+Error on insert signal group " + itm.description + " ");
                    }
                }
            }
            if (sb.Length > 0)
            {
                ret = sb.ToString();
            }

            return ret;
        }

        /// <summary>
        /// Applies the signal group grid changes for an existing controller in a fixed order:
        /// removals, then additions, then updates. Each item's failure is recorded and the
        /// remaining items still run. It returns null when nothing failed, or the "+"-prefixed
        /// messages joined.
        /// </summary>
        private string EditSignalGroup(int controllerId, JController data)
        {
            string ret = null;
            StringBuilder sb = new StringBuilder();
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            if (data.signal.vRemoved.Count > 0)
            {
                foreach (EHSignalItem itm in data.signal.vRemoved)
                {
                    // Removal uses only the item's signalgroupid.
                    if (!serviceConfiguration.DeleteSignalGroup(itm.signalgroupid))
                    {
                        sb.Append("+Error on delete signal group id " + itm.signalgroupid.ToString() + " ");
                    }
                }
            }

            if (data.signal.vAdded.Count > 0)
            {
                foreach (EHSignalItem itm in data.signal.vAdded)
                {
                    // Same call and failure rule as AddSignalGroup.
                    DataTable dt = serviceConfiguration.AddSignalGroup(controllerId, itm.progressid, itm.code, itm.description, itm.code, data.subSystemID, itm.externalid);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        sb.Append("+Error on insert signal group " + itm.description + " ");
                    }
                }
            }

            if (data.signal.vUpdated.Count > 0)
            {
                foreach (EHSignalItem itm in data.signal.vUpdated)
                {
                    // Updates pass the code twice and 0 in the position where inserts pass
                    // subSystemID.
                    if (!serviceConfiguration.UpdateSignalGroup(itm.signalgroupid, controllerId, itm.progressid, itm.code, itm.description, itm.code, 0, itm.externalid))
                    {
                        sb.Append("+Error on update signal group " + itm.description + " ");
                    }
                }
            }

            if (sb.Length > 0)
            {
                ret = sb.ToString();
            }
            return ret;
        }

        /// <summary>
        /// Inserts each detector from the "added" list for a new controller. The code is passed
        /// twice, with fixed -1, 0, -1 in the remaining positions. A null or empty result table
        /// counts as a failure. It returns null or "+Error on insert detector &lt;code&gt; " for
        /// each failure.
        /// </summary>
        private string AddDetector(int controllerId, JController data)
        {
            string ret = null;
            StringBuilder sb = new StringBuilder();
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            // With no added detectors the method returns null, meaning success.
            if (data.detector.vAdded.Count > 0)
            {
                foreach (EHDetectorItem itm in data.detector.vAdded)
                {
                    DataTable dt = serviceConfiguration.AddDetector(itm.typeid, controllerId, itm.progressid, itm.code, -1, itm.code, 0, -1, itm.externalid);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        sb.Append("+Error on insert detector " + itm.code + " ");
                    }
                }
            }
            if (sb.Length > 0)
            {
                ret = sb.ToString();
            }
            return ret;
        }

        /// <summary>
        /// Applies the detector grid changes for an existing controller: removals by detid, then
        /// additions, then updates. Every item is attempted whatever happened before. It returns
        /// null when nothing failed, or the "+"-prefixed messages joined.
        /// </summary>
        private string EditDetector(int controllerId, JController data)
        {
            string ret = null;
            StringBuilder sb = new StringBuilder();
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            if (data.detector.vRemoved.Count > 0)
            {
                foreach (EHDetectorItem itm in data.detector.vRemoved)
                {
                    if (!serviceConfiguration.DeleteDetector(itm.detid))
                    {
                        sb.Append("+Error on delete detector id " + itm.detid.ToString() + " ");
                    }
                }
            }

            if (data.detector.vAdded.Count > 0)
            {
                foreach (EHDetectorItem itm in data.detector.vAdded)
                {
                    // Same call and failure rule as AddDetector.
                    DataTable dt = serviceConfiguration.AddDetector(itm.typeid, controllerId, itm.progressid, itm.code, -1, itm.code, 0, -1, itm.externalid);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        sb.Append("+Error on insert detector " + itm.code + " ");
                    }
                }
            }

            if (data.detector.vUpdated.Count > 0)
            {
                foreach (EHDetectorItem itm in data.detector.vUpdated)
                {
                    // Updates repeat the insert arguments and also carry detid to name the row.
                    if (!serviceConfiguration.UpdateDetector(itm.detid, itm.typeid, controllerId, itm.progressid, itm.code, -1, itm.code, 0, -1, itm.externalid))
                    {
                        sb.Append("+Error on update detector " + itm.code + " ");
                    }
                }
            }
            if (sb.Length > 0)
            {
                ret = sb.ToString();
            }
            return ret;
        }

        /// <summary>
        /// Get the form controller parameters using the ext forms created <br>
        /// tab with base parameters <br>
        /// tab2 with parameters and parameters values for the requested ControllerId <br>
        /// </summary>
        /// <param name="controllerId"> if -1 mean a new controller </param>
        /// <param name="controllerTypeId"> if != -1 and controllerId == -1 - a new controller mean controller with specified typeid </param>
        /// <returns></returns>
        private string GetParameters(int controllerId, int controllerTypeId)
        {
            //Base parameters
            JObject jdataresults = new JObject();

            // Builds the whole edit-form payload as one JSON object with keys base, parameter,
            // intersection, signal and detector. controllerTypeId reaches only the parameter
            // section. The other sections are looked up by controllerId alone, including -1 for a
            // new controller. Each section builder creates its own service proxy.
            JObject jbasecontroller = GetTabBaseParameters(controllerId);
            jdataresults.Add("base", jbasecontroller);

            // For a new controller the type id chooses which parameter definitions are listed. For
            // an existing controller -1 is passed.
            JObject jparameters = GetTabParameters(controllerId,controllerTypeId);
            jdataresults.Add("parameter", jparameters);

            JObject jinter = GetTabIntersectionParameters(controllerId);
            jdataresults.Add("intersection", jinter);

            JObject jsignal = GetTabSignalGroupParameters(controllerId);
            jdataresults.Add("signal", jsignal);

            JObject jdetector = GetTabDetectorParameters(controllerId);
            jdataresults.Add("detector", jdetector);

            return JsonConvert.SerializeObject(jdataresults);
        }

        /// <summary>
        /// Get tab base controller
        /// </summary>
        /// <param name="controllerId"> the controller request id </param>
        /// <returns> a JObject to be converted later in a json formated file </returns>
        private JObject GetTabBaseParameters(int controllerId)
        {
            // Reads only the first row. When there is no row, every field keeps its default: empty
            // text, subId -1, and an empty timeout.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            JObject jbasecontroller = new JObject();

            // A null table and a table with no rows give the same defaults.
            DataTable dt = serviceConfiguration.GetControllerBaseParameters(controllerId);

            string extcode = "";
            string code = "";
            string description = "";
            string subsystem = "";
            string ip = "";
            string url = "";
            int subid = -1;
            int timeout = -1;
            string contractor = "";
            string responsible = "";
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow row = dt.Rows[0];
                if (row["ExternalId"] != DBNull.Value)
                {
                    extcode = row["ExternalId"].ToString();
                }
                if (row["ExternalCode"] != DBNull.Value)
                {
                    code = row["ExternalCode"].ToString();
                }
                if (row["Description"] != DBNull.Value)
                {
                    description = row["Description"].ToString();
                }
                if (row["SubSystemID"] != DBNull.Value)
                {
                    // This int.Parse is not guarded, so a non-integer SubSystemID raises an
                    // exception out of GetParameters and the whole request.
                    subid = int.Parse(row["SubSystemID"].ToString());
                }
                if (row["IP"] != DBNull.Value)
                {
                    ip = row["IP"].ToString();
                }
                if (row["Url"] != DBNull.Value)
                {
                    url = row["Url"].ToString();
                }
                if (row["Contractor"] != DBNull.Value)
                {
                    contractor = row["Contractor"].ToString();
                }
                if (row["Responsible"] != DBNull.Value)
                {
                    responsible = row["Responsible"].ToString();
                }
                if (row["CommunicationsTimeout"] != DBNull.Value)
                {
                    // Also unguarded. The value is turned back into text below.
                    timeout = int.Parse(row["CommunicationsTimeout"].ToString());
                }
            }

            jbasecontroller.Add("extid", extcode);
            jbasecontroller.Add("code", code);
            jbasecontroller.Add("desc", description);
            jbasecontroller.Add("subId", subid);
            jbasecontroller.Add("ip", ip);
            jbasecontroller.Add("web", url);
            // Timeout is sent as text: 30 becomes "30", and a null column becomes "". A stored
            // value of -1 also becomes "".
            if (timeout != -1)
            {
                jbasecontroller.Add("timeout", timeout.ToString());
            }
            else
            {
                jbasecontroller.Add("timeout", "");
            }
            jbasecontroller.Add("contractor", contractor);
            jbasecontroller.Add("responsible", responsible);

            // The type, communication and priority lists each pair the available options with this
            // controller's selected value, for drop-down fields.
            JObject jcontrollertypelist = GetControllerTypeList(controllerId);
            jbasecontroller.Add("type", jcontrollertypelist);

            JObject jcontrollercommunication = GetControllerCommunicationList(controllerId);
            jbasecontroller.Add("communication", jcontrollercommunication);

            JObject jpriorities = GetControllerPriorityList(controllerId);
            jbasecontroller.Add("priority", jpriorities);


            return jbasecontroller;
        }

        /// <summary>
        /// Get tab parameters
        /// </summary>
        /// <param name="controllerId"> the controller request id </param>
        /// <returns> a JObject to be converted later in a json formated file </returns>
        private JObject GetTabParameters(int controllerId, int controllerTypeId)
        {
            // Each visible row becomes one field definition in "items". When the service returns
            // null, items stays null and "items" is sent as JSON null instead of an empty array.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            DataTable dt = serviceConfiguration.GetControllerParameters(controllerId, controllerTypeId);

            JObject jresult = new JObject();
            JArray items = null;
            if (dt != null)
            {
                items = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    JObject jcp = null;
                    int ctrlparid = -1;
                    // Anything a row throws during parsing, such as a non-boolean Visible, drops
                    // only that row.
                    try
                    {
                        bool visible = false;
                        if (row["Visible"] != DBNull.Value)
                        {
                            // bool.Parse accepts "True" or "false" in any letter case but throws
                            // on "1", so such a row is dropped through the catch below.
                            visible = bool.Parse(row["Visible"].ToString());
                        }

                        if (visible)
                        {
                            jcp = new JObject();
                            int paramvalueid = -1;
                            // Text field is the default control. Type 1 switches it to a number
                            // field.
                            string xtype = "textfield";
                            string fieldLabel = string.Empty;
                            // Width is sent only for text, number and file fields.
                            int width = 300;

                            string value = string.Empty;
                            bool useredit = false;
                            int paramtype = 0;

                            if (row["ControllerParameterID"] != DBNull.Value)
                            {
                                ctrlparid = int.Parse(row["ControllerParameterID"].ToString());
                            }

                            if (row["ParameterValueID"] != DBNull.Value)
                            {
                                paramvalueid = int.Parse(row["ParameterValueID"].ToString());
                            }

                            if (row["ParameterTypeID"] != DBNull.Value)
                            {
                                paramtype = int.Parse(row["ParameterTypeID"].ToString());
                            }

                            if (row["ParameterLabel"] != DBNull.Value)
                            {
                                fieldLabel = row["ParameterLabel"].ToString();
                            }

                            if (row["ParameterValue"] != DBNull.Value)
                            {
                                value = row["ParameterValue"].ToString();
                            }

                            if (row["UserEditable"] != DBNull.Value)
                            {
                                useredit = bool.Parse(row["UserEditable"].ToString());
                            }

                            //text field or int field
                            if ((paramtype == 0) || (paramtype == 1))
                            {
                                if (paramtype == 1)
                                {
                                    xtype = "numberfield";
                                }
                                jcp.Add("xtype", xtype);
                                jcp.Add("paramvalueid", paramvalueid);
                                jcp.Add("ctrlparamid", ctrlparid);
                                jcp.Add("paramtype", paramtype);
                                jcp.Add("fieldLabel", fieldLabel);
                                jcp.Add("value", value);
                                // readOnly is always the inverse of usereditable, and both are
                                // sent so the client can lock the field and the update path can
                                // skip it.
                                jcp.Add("readOnly", !useredit);
                                jcp.Add("usereditable", useredit);
                                jcp.Add("width", width);
                            }
                            else if (paramtype == 2)
                            {
                                xtype = "checkbox";
                                jcp.Add("xtype", xtype);
                                jcp.Add("paramvalueid", paramvalueid);
                                jcp.Add("ctrlparamid", ctrlparid);
                                jcp.Add("paramtype", paramtype);
                                jcp.Add("fieldLabel", fieldLabel);
                                jcp.Add("value", value);
                                // The stored value is compared with "true" ignoring case. "True"
                                // checks the box, and "1" or "" leaves it unchecked.
                                jcp.Add("checked", (value.ToLower() == "true") ? true : false);
                                jcp.Add("readOnly", !useredit);
                                jcp.Add("usereditable", useredit);
                            }
                            else if (paramtype == 3)
                            {
                                // Type 3 gets no xtype, so the field's control is left to the
                                // client.
                                jcp.Add("paramvalueid", paramvalueid);
                                jcp.Add("ctrlparamid", ctrlparid);
                                jcp.Add("paramtype", paramtype);
                                jcp.Add("fieldLabel", fieldLabel);
                                jcp.Add("value", value);
                                jcp.Add("readOnly", !useredit);
                                jcp.Add("usereditable", useredit);
                            }
                            else if (paramtype == 4)
                            {
                                // File values are stored as "name|path". datafile[0] is the part
                                // before the first '|', so only the display name goes to the form.
                                // A value without '|' is sent whole.
                                string[] datafile = value.Split('|');

                                JObject jbtncfg = new JObject();
                                // The button shows an icon class and empty text.
                                jbtncfg.Add("iconCls", "icon-upload");
                                xtype = "fileuploadfield";
                                jcp.Add("xtype", xtype);
                                jcp.Add("paramvalueid", paramvalueid);
                                jcp.Add("ctrlparamid", ctrlparid);
                                jcp.Add("paramtype", paramtype);
                                jcp.Add("fieldLabel", fieldLabel);
                                jcp.Add("buttonText", string.Empty);
                                jcp.Add("buttonCfg", jbtncfg);
                                jcp.Add("readOnly", !useredit);
                                jcp.Add("usereditable", useredit);
                                jcp.Add("value", datafile[0]);
                                jcp.Add("width", width);
                                // objid tells the client which controller the upload field belongs
                                // to.
                                jcp.Add("objid", controllerId);
                            }
                            else
                            {
                                // Parameter types other than 0 to 4 produce no field.
                                jcp = null;
                            }
                        }
                    }
                    catch
                    {
                        jcp = null;
                    }

                    if (jcp != null)
                    {
                        // The field id is "Param_" plus the ControllerParameterID. For example, 12
                        // gives "Param_12", and a row with no id gives "Param_-1".
                        jcp.Add("id", "Param_" + ctrlparid.ToString().Trim());
                        items.Add(jcp);
                    }
                }
            }

            jresult.Add("items", items);
            return jresult;
        }

        /// <summary>
        /// Get tab intersection
        /// </summary>
        /// <param name="controllerId"> the controller request id </param>
        /// <returns> a JObject to be converted later in a json formated file </returns>
        private JObject GetTabIntersectionParameters(int controllerId)
        {
            // Only the first intersection row for the controller is used. With no row, intid is -1
            // and lat and lon stay null, so they go out as JSON null, while the text fields go out
            // as "".
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            DataTable dt = serviceConfiguration.GetIntersectionParameters(controllerId);
            JObject jresult = new JObject();

            int id = -1;
            string description = "";
            string street1 = "";
            string street2 = "";
            string lat = null;
            string lon = null;
            int areaId = -1;
            string areaName = "";

            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];

                //IntersectionId
                if (row["IntersectionID"] != DBNull.Value)
                {
                    try
                    {
                        // An id that does not parse keeps -1, which the update path treats as "no
                        // intersection to update".
                        id = int.Parse(row["IntersectionID"].ToString());
                    }
                    catch
                    {

                    }
                }

                //Description
                if (row["Description"] != DBNull.Value)
                {
                    description = row["Description"].ToString();
                }

                //Street1
                if (row["Street1"] != DBNull.Value)
                {
                    street1 = row["Street1"].ToString();
                }

                //Street2
                if (row["Street2"] != DBNull.Value)
                {
                    street2 = row["Street2"].ToString();
                }

                //latitude wgs84
                if (row["WGS84Latitude"] != DBNull.Value)
                {
                    // Latitude and longitude are passed on as the column's text form, not as
                    // numbers.
                    lat = row["WGS84Latitude"].ToString();
                }

                //longitude wgs84
                if (row["WGS84Longitude"] != DBNull.Value)
                {
                    lon = row["WGS84Longitude"].ToString();
                }

                if (row["AreaID"] != DBNull.Value)
                {
                    try
                    {
                        areaId = int.Parse(row["AreaID"].ToString());
                    }
                    catch
                    {

                    }
                }

                if (row["AreaName"] != DBNull.Value)
                {
                    areaName = row["AreaName"].ToString();
                }
            }

            jresult.Add("intid", id);
            jresult.Add("description", description);
            jresult.Add("street1", street1);
            jresult.Add("street2", street2);
            jresult.Add("lat", lat);
            jresult.Add("lon", lon);
            jresult.Add("areaid", areaId);
            jresult.Add("areaname", areaName);

            // The type list carries this controller's selected intersection type along with all
            // available types.
            JObject jintersectiontypelist = GetIntersectionTypeList(controllerId);
            jresult.Add("type", jintersectiontypelist);

            return jresult;
        }

        /// <summary>
        /// Get tab signal group
        /// </summary>
        /// <param name="controllerId"> the controller request id </param>
        /// <returns> a JObject to be converted later in a json formated file </returns>
        private JObject GetTabSignalGroupParameters(int controllerId)
        {
            // Every returned row becomes one grid item, even when SignalGroupID is missing (sent
            // as -1). total equals the number of rows returned.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            JArray itens = new JArray();
            JObject jresult = new JObject();

            DataTable dt = serviceConfiguration.GetSignalGroupsForController(controllerId);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    int sgId = -1;
                    int progressid = -1;
                    string maintenanceCode = "";
                    string description = "";
                    string externalid = "";

                    if (row["SignalGroupID"] != DBNull.Value)
                    {
                        try
                        {
                            // An id that does not parse stays -1, and the row is still listed.
                            sgId = int.Parse(row["SignalGroupID"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["ProgressID"] != DBNull.Value)
                    {
                        try
                        {
                            progressid = int.Parse(row["ProgressID"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["MaintenanceCode"] != DBNull.Value)
                    {
                        maintenanceCode = row["MaintenanceCode"].ToString();
                    }
                    if (row["Description"] != DBNull.Value)
                    {
                        description = row["Description"].ToString();
                    }
                    if (row["ExternalId"] != DBNull.Value)
                    {
                        externalid = row["ExternalId"].ToString();
                    }

                    JObject jsg = new JObject();
                    jsg.Add("sgid", sgId);
                    jsg.Add("progressid", progressid);
                    jsg.Add("description", description);
                    jsg.Add("code", maintenanceCode);
                    // These keys (sgid, progressid, externalid) are the ones the client sends back
                    // in the signal section for edits and external id checks.
                    jsg.Add("externalid", externalid);

                    itens.Add(jsg);
                }
                jresult.Add("total", dt.Rows.Count);
            }
            else
            {
                jresult.Add("total", 0);
            }

            jresult.Add("data", itens);
            return jresult;
        }

        /// <summary>
        /// Get tab detector
        /// </summary>
        /// <param name="controllerId"> the controller request id </param>
        /// <returns> a JObject to be converted later in a json formated file </returns>
        private JObject GetTabDetectorParameters(int controllerId)
        {
            // Lists this controller's detectors and appends the list of detector types for the
            // type column.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            JArray itens = new JArray();
            JObject jresult = new JObject();

            DataTable dt = serviceConfiguration.GetDetectorsForController(controllerId);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    int detid = 1;
                    int progressid = -1;
                    int typeid = -1;
                    string maintenanceCode = "";
                    string typename = "";
                    string externalid = "";

                    if (row["DetectorID"] != DBNull.Value)
                    {
                        try
                        {
                            detid = int.Parse(row["DetectorID"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["ProgressID"] != DBNull.Value)
                    {
                        try
                        {
                            progressid = int.Parse(row["ProgressID"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    if (row["DetectorTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            typeid = int.Parse(row["DetectorTypeID"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["MaintenanceCode"] != DBNull.Value)
                    {
                        maintenanceCode = row["MaintenanceCode"].ToString();
                    }
                    if (row["DetectorType"] != DBNull.Value)
                    {
                        typename = row["DetectorType"].ToString();
                    }
                    if (row["ExternalId"] != DBNull.Value)
                    {
                        externalid = row["ExternalId"].ToString();
                    }

                    // Rows whose parsed DetectorID is negative are left out of data while total
                    // still counts every row, so total can be larger than the number of items.
                    if (detid > -1)
                    {
                        JObject jdet = new JObject();
                        jdet.Add("detid", detid);
                        jdet.Add("progressid", progressid);
                        jdet.Add("code", maintenanceCode);
                        jdet.Add("typeid", typeid);
                        jdet.Add("typename", typename);
                        // detid, progressid and externalid are the fields EditDetector and
                        // CheckExternalId read back from the client's detector section.
                        jdet.Add("externalid", externalid);

                        itens.Add(jdet);
                    }
                }
                // total is the row count from the service, not the number of items added.
                jresult.Add("total", dt.Rows.Count);
            }
            else
            {
                jresult.Add("total", 0);
            }

            jresult.Add("data", itens);
            // The detector type list is added even when the detector table is null.
            JObject jdettypes = GetDetectorTypeList();
            jresult.Add("type", jdettypes);

            return jresult;
        }

        /// <summary>
        /// Get tab alarms
        /// </summary>
        /// <param name="controllerId"> the controller request id </param>
        /// <returns> a JObject to be converted later in a json formated file </returns>
        private JObject GetTabAlarmParameters(int controllerId)
        {
            // Builds an alarm grid from the status service (WS_Status2), not the configuration
            // service, and adds the list of manual alarm choices.
            WS_Status.WS_Status2 serviceStatus = new WS_Status.WS_Status2();
            JArray itens = new JArray();
            JObject jresult = new JObject();

            DataTable dt = serviceStatus.GetControllerActiveAlarms(controllerId);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    string typedesc = "";
                    string description = "";
                    // count starts at 1, so a row with a null or unparsable AlarmCount is reported
                    // as one occurrence.
                    int count = 1;
                    int errorid = -1;
                    int typeid = -1;

                    if (row["ControllerErrorID"] != DBNull.Value)
                    {
                        try
                        {
                            errorid = int.Parse(row["ControllerErrorID"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["ControllerErrorTypeDescription"] != DBNull.Value)
                    {
                        typedesc = row["ControllerErrorTypeDescription"].ToString();
                    }
                    if (row["AlarmDescription"] != DBNull.Value)
                    {
                        // Alarm descriptions are trimmed. Type descriptions are not.
                        description = row["AlarmDescription"].ToString().Trim();
                    }
                    if (row["ControllerErrorTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            typeid = int.Parse(row["ControllerErrorTypeID"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["AlarmCount"] != DBNull.Value)
                    {
                        try
                        {
                            count = int.Parse(row["AlarmCount"].ToString());
                        }
                        catch
                        {

                        }
                    }

                    // Only rows with a non-negative ControllerErrorID are listed.
                    if (errorid > -1)
                    {
                        JObject jalm = new JObject();
                        jalm.Add("errorid", errorid);
                        // AlarmTime is cast directly, so a DBNull value raises an exception
                        // instead of being skipped like the other columns.
                        jalm.Add("atime", (DateTime)row["AlarmTime"]);
                        jalm.Add("typeid", typeid);
                        jalm.Add("typedesc", typedesc);
                        jalm.Add("description", description);
                        jalm.Add("count", count);

                        itens.Add(jalm);
                    }
                }
                jresult.Add("total", dt.Rows.Count);
            }
            else
            {
                jresult.Add("total", 0);
            }

            jresult.Add("data", itens);
            // The manual alarm list is added even when there are no active alarms.
            JObject jmanalm = GetManualAlarmList();
            jresult.Add("manual", jmanalm);

            return jresult;
        }

        /// <summary>
        /// Get tab work on site
        /// </summary>
        /// <param name="controllerId"> the controller request id </param>
        /// <returns> a JObject to be converted later in a json formated file </returns>
        private JObject GetTabWorkOnSiteParameters(int controllerId)
        {
            // Lists this controller's work-on-site entries with start time, end time, note and
            // whether alarms are blocked.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            JArray itens = new JArray();
            JObject jresult = new JObject();

            DataTable dt = serviceConfiguration.GetWorkOnSiteForController(controllerId);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    string description = "";
                    int wosid = -1;
                    bool blocked = false;

                    if (row["WorkOnSiteID"] != DBNull.Value)
                    {
                        try
                        {
                            wosid = int.Parse(row["WorkOnSiteID"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["BlockAlarms"] != DBNull.Value)
                    {
                        try
                        {
                            // bool.Parse accepts only "true" or "false" in any letter case.
                            // Anything else keeps blocked false.
                            blocked = bool.Parse(row["BlockAlarms"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["Note"] != DBNull.Value)
                    {
                        description = row["Note"].ToString();
                    }

                    JObject jwos = new JObject();
                    jwos.Add("wosid", wosid);
                    // StartTime and EndTime are cast directly to DateTime, so a null column raises
                    // an exception.
                    jwos.Add("tstart", (DateTime)row["StartTime"]);
                    jwos.Add("tstop", (DateTime)row["EndTime"]);
                    jwos.Add("note", description);
                    jwos.Add("blocked", blocked);

                    itens.Add(jwos);
                }
                // Every row is listed, so total matches the number of items here.
                jresult.Add("total", dt.Rows.Count);
            }
            else
            {
                jresult.Add("total", 0);
            }

            jresult.Add("data", itens);

            return jresult;
        }

        /// <summary>
        /// return controller types
        /// </summary>
        /// <param name="controllerId">request controller id</param>
        /// <returns> a JSON with controller type list </returns>
        private JObject GetControllerTypeList(int controllerId)
        {
            // Returns {total, selected, data}, where data holds {id, text} pairs. When the type
            // table is null the result is an empty object with no keys at all.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            DataTable dt = serviceConfiguration.GetControllerTypeList();

            JObject jresult = new JObject();
            if (dt != null)
            {
                JArray itens = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    string description = "";
                    int controllerTypeId = -1;

                    if (row["Name"] != DBNull.Value)
                    {
                        description = row["Name"].ToString();
                    }
                    if (row["ControllerTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            controllerTypeId = int.Parse(row["ControllerTypeID"].ToString());
                        }
                        catch
                        {

                        }
                    }

                    // Rows whose id is missing or does not parse are left out of data but still
                    // counted in total.
                    if (controllerTypeId != -1)
                    {
                        JObject jitm = new JObject();
                        jitm.Add("id", controllerTypeId);
                        jitm.Add("text", description);

                        itens.Add(jitm);
                    }
                }

                //get selected type
                DataTable dtc = serviceConfiguration.GetControllerType(controllerId);

                jresult.Add("total", dt.Rows.Count);
                if (dtc != null && dtc.Rows.Count > 0)
                {
                    // selected is added only when the controller has a type row. The (int)
                    // unboxing requires the column to hold an Int32 value.
                    jresult.Add("selected", (int)dtc.Rows[0]["ControllerTypeID"]);
                }
                jresult.Add("data", itens);
            }

            return jresult;
        }

        /// <summary>
        /// return controller comunication types
        /// </summary>
        /// <param name="controllerId">request controller id</param>
        /// <returns> a JSON with controller comunication type list </returns>
        private JObject GetControllerCommunicationList(int controllerId)
        {
            // Same shape as the type list. Here selected is whatever GetControllerCommunication
            // returns, added as it is.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            DataTable dt = serviceConfiguration.GetControllerCommunicationList();

            JObject jresult = new JObject();
            if (dt != null)
            {
                JArray itens = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    string description = "";
                    int communicationId = -1;

                    if (row["Name"] != DBNull.Value)
                    {
                        description = row["Name"].ToString();
                    }
                    if (row["CommunicationTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            communicationId = int.Parse(row["CommunicationTypeID"].ToString());
                        }
                        catch
                        {

                        }
                    }

                    // Rows with an id of -1, either missing or unparsable, are left out of data.
                    if (communicationId != -1)
                    {
                        JObject jitm = new JObject();
                        jitm.Add("id", communicationId);
                        jitm.Add("text", description);

                        itens.Add(jitm);
                    }
                }

                //get selected type
                var selected = serviceConfiguration.GetControllerCommunication(controllerId);

                jresult.Add("total", dt.Rows.Count);
                jresult.Add("selected", selected);
                jresult.Add("data", itens);
            }

            return jresult;
        }
        /// <summary>
        /// return controller priorities
        /// </summary>
        /// <param name="controllerId">request controller id</param>
        /// <returns> a JSON with controller priority list </returns>
        private JObject GetControllerPriorityList(int controllerId)
        {
            // Builds the alarm-priority drop-down, with ObjectPriorityID as the option id and
            // Description as the text.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            DataTable dt = serviceConfiguration.GetObjectPriorityList();

            JObject jresult = new JObject();
            if (dt != null)
            {
                JArray itens = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string description = "";
                    int priority = -1;

                    if (row["Description"] != DBNull.Value)
                    {
                        description = row["Description"].ToString();
                    }
                    if (row["ObjectPriorityID"] != DBNull.Value)
                    {
                        try
                        {
                            priority = int.Parse(row["ObjectPriorityID"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    if (priority != -1)
                    {
                        JObject jitm = new JObject();
                        jitm.Add("id", priority);
                        jitm.Add("text", description);

                        itens.Add(jitm);
                    }
                }

                //get selected
                var selected = serviceConfiguration.GetControllerPriority(controllerId);

                jresult.Add("total", dt.Rows.Count);
                jresult.Add("selected", selected);
                jresult.Add("data", itens);
            }

            return jresult;
        }

        /// <summary>
        /// return intersection types
        /// </summary>
        /// <param name="controllerId">request controller id</param>
        /// <returns> a JSON with intersection type list </returns>
        private JObject GetIntersectionTypeList(int controllerId)
        {
            // Builds the intersection-type drop-down. The selected value comes from
            // GetIntersectionType for the controller id, not the intersection id.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            DataTable dt = serviceConfiguration.GetIntersectionTypeList();

            JObject jresult = new JObject();
            if (dt != null)
            {
                JArray itens = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string description = "";
                    int typeId = -1;

                    if (row["Name"] != DBNull.Value)
                    {
                        description = row["Name"].ToString();
                    }
                    if (row["IntersectionTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            typeId = int.Parse(row["IntersectionTypeID"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    if (typeId != -1)
                    {
                        JObject jitm = new JObject();
                        jitm.Add("id", typeId);
                        jitm.Add("text", description);

                        itens.Add(jitm);
                    }
                }

                //get selected
                var selected = serviceConfiguration.GetIntersectionType(controllerId);

                jresult.Add("total", dt.Rows.Count);
                jresult.Add("selected", selected);
                jresult.Add("data", itens);
            }

            return jresult;
        }

        /// <summary>
        /// return detector types
        /// </summary>
        /// <returns> a JSON with detector type list </returns>
        private JObject GetDetectorTypeList()
        {
            // Detector types have no selected value, because each detector row in the grid carries
            // its own typeid.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            DataTable dt = serviceConfiguration.GetDetectorTypesList();

            JObject jresult = new JObject();
            if (dt != null)
            {
                JArray itens = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string description = "";
                    int typeId = -1;

                    if (row["Name"] != DBNull.Value)
                    {
                        description = row["Name"].ToString();
                    }
                    if (row["DetectorTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            typeId = int.Parse(row["DetectorTypeID"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    if (typeId != -1)
                    {
                        JObject jitm = new JObject();
                        jitm.Add("id", typeId);
                        jitm.Add("text", description);

                        itens.Add(jitm);
                    }
                }

                jresult.Add("total", dt.Rows.Count);
                jresult.Add("data", itens);
            }

            return jresult;
        }

        /// <summary>
        /// return detector types to use manual alarms
        /// </summary>
        /// <returns> a JSON with manual alarm type list </returns>
        private JObject GetManualAlarmList()
        {
            // The manual alarm choices use ControllerErrorID as the option id and Description as
            // the text, with the same skip rules as the other lists.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            DataTable dt = serviceConfiguration.GetManualAlarmsList();

            JObject jresult = new JObject();
            if (dt != null)
            {
                JArray itens = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string description = "";
                    int typeId = -1;

                    if (row["Description"] != DBNull.Value)
                    {
                        description = row["Description"].ToString();
                    }
                    if (row["ControllerErrorID"] != DBNull.Value)
                    {
                        try
                        {
                            typeId = int.Parse(row["ControllerErrorID"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    if (typeId != -1)
                    {
                        JObject jitm = new JObject();
                        jitm.Add("id", typeId);
                        jitm.Add("text", description);

                        itens.Add(jitm);
                    }
                }

                jresult.Add("total", dt.Rows.Count);
                jresult.Add("data", itens);
            }

            return jresult;
        }

        /// <summary>
        /// return controller protocol types
        /// </summary>
        /// <param name="controllerId">request controller id</param>
        /// <returns> a JSON with controller protocol type list </returns>
        private JObject GetControllerProtocolTypeList(int controllerId)
        {
            // Same pattern as the controller type list, using ProtocolTypeID as the option id.
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();
            DataTable dt = serviceConfiguration.GetControllerProtocolTypeList();

            JObject jresult = new JObject();
            if (dt != null)
            {
                JArray itens = new JArray();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    string description = "";
                    int controllerTypeId = -1;

                    if (row["Name"] != DBNull.Value)
                    {
                        description = row["Name"].ToString();
                    }
                    if (row["ProtocolTypeID"] != DBNull.Value)
                    {
                        try
                        {
                            controllerTypeId = int.Parse(row["ProtocolTypeID"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    if (controllerTypeId != -1)
                    {
                        JObject jitm = new JObject();
                        jitm.Add("id", controllerTypeId);
                        jitm.Add("text", description);

                        itens.Add(jitm);
                    }
                }

                //get selected type
                var selected = serviceConfiguration.GetControllerProtocolType(controllerId);

                jresult.Add("total", dt.Rows.Count);
                jresult.Add("selected", selected);
                jresult.Add("data", itens);
            }

            return jresult;
        }

        /// <summary>
        /// Backs the "activate" request: one service call updates the last-change value for all
        /// controllers, and the operation is logged only when it succeeds.
        /// </summary>
        private string UpdateControllersLastChange()
        {
            WS_Configuration.WS_Configuration serviceConfiguration = new WS_Configuration.WS_Configuration();

            // A false result answers {response: false} and nothing is logged.
            if (serviceConfiguration.UpdateControllersLastChange())
            {
                OMNIAPage.LogUserAction("Operation", "Run", "EQUIPMENT_MANAGEMENT_ACTIVATE");
                return "{response: true}";
            }
            return "{response: false}";
        }

    }
}

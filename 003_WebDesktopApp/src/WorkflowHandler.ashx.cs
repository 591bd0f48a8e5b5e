/*
 * Answers workflow calls from the browser: the request parameter picks one operation, and most
 * shared parameters are parsed before the switch dispatches on it. These include paging, IDs,
 * candidate strings, the timestamp and the requesting user. Task, handover, takeover and
 * user-status commands go to the WorkflowManager client, whose base address is read from system
 * parameters. Task lists, candidates, task results and user status are read through the
 * WS_Access2, WS_Topology2 and WS_Gartatro services and turned into ExpandoObject rows for JSON.
 * Every branch leaves its text in _result, which is written once at the end before the response is
 * ended.
 */
using System;
using System.Web;
using System.Data;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Globalization;
using System.Linq;
using System.Dynamic;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using Braroro.Elvovia.TC.WorkflowManagerClient;
using WebDesktopApp.Services;

public class WorkflowHandler : OmniaBaseHandler
{
    /// <summary>
    /// Set at the start of each ProcessRequest call and read by the whole dispatch, including
    /// GetNotes through _context.Request.
    /// </summary>
    HttpContext _context;
    public override void ProcessRequest(HttpContext context)
    {
        base.ProcessRequest(context);
        _context = context;
        _context.Response.ContentType = "text/plain";
        // The session user is null when the session holds no "currentUser", and several branches
        // below read utente._iUserID directly.
        WebDesktopApp.WS_Access.User utente =
            (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
       
        // Without a request parameter nothing is written after the base processing, and the
        // response gets no body from this handler.
        if (_context.Request["request"] != null)
        {
            string request = _context.Request["request"];
            int start = int.Parse(_context.Request["start"] ?? "0");
            int limit = int.Parse(_context.Request["limit"] ?? "1000000");
            // Page numbers start at 1 and come from the offset, e.g. start=50, limit=25 gives page
            // 3; start=0 with the default limit gives page 1.
            int page = ((start / limit) + 1);

            // A missing sourceId becomes an empty string rather than null, so
            // GetWorkflowTaskToDoList always receives a string.
            var sourceId = _context.Request["sourceId"]==null?"":_context.Request["sourceId"]?.ToString();
            var assigneeId = 0;
            // TryParse writes 0 when the value is missing or not an integer, so assigneeId and
            // sourceTypeId fall back to 0.
            int.TryParse(_context.Request["assigneeId"]?.ToString(), out assigneeId);

            var sourceTypeId = 0;
            int.TryParse(_context.Request["sourceTypeId"]?.ToString(), out sourceTypeId);

            if (_context.Request["start"] != null)
            {
                int.TryParse(_context.Request["start"]?.ToString(), out start);
            }

            // The factory lambda only builds the options for the "WorkflowManager" tag. It reads
            // the BaseUri row from that configuration section, and First throws if the row is
            // missing.
            var client = new Braroro.Elvovia.TC.WorkflowManagerClient.WorkflowManagerWorkflowClient(
                HttpClientProvider.Instance.GetOrAdd("WorkflowManager", tag =>
                {
                    // Get base url from the system parameters
                    var baseUriString = new WebDesktopApp.WS_Configuration.WS_Configuration()
                        .GetSystemParametersBySection("WorkflowManager").AsEnumerable().ToList()
                        .First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue");
                    // Calls through this client may run for up to 200 seconds before the
                    // HttpClient times out.
                    return new HttpClientProviderOptions(tag, new Uri(baseUriString),
                        TimeSpan.FromSeconds(200));
                }));

            // Optional IDs stay null when the parameter is missing or not an integer, so the
            // commands below can tell "not given" from 0.
            int? taskInstanceId;
            taskInstanceId = int.TryParse(_context.Request["taskInstanceId"]?.ToString(), out var taskInstanceIdTmp)
                ? (int?) taskInstanceIdTmp
                : null;

            int? newUserId;
            newUserId = int.TryParse(_context.Request["newUserId"]?.ToString(), out var newUserIdTmp)
                ? (int?) newUserIdTmp
                : null;

            int? workflowInstanceId;
            workflowInstanceId = int.TryParse(_context.Request["workflowInstanceId"]?.ToString(),
                out var workflowInstanceIdTmp)
                ? (int?) workflowInstanceIdTmp
                : null;

            var handoverCandidateId = _context.Request["handoverCandidateId"];
            var takeoverCandidateId = _context.Request["takeoverCandidateId"];
            // Only this exact pattern is accepted: the T is a literal separator and K takes a zone
            // such as Z or +02:00. Any other form leaves requestTimestamp null, and the Accept
            // branches then throw on .Value.
            DateTime? requestTimestamp =
                DateTime.TryParseExact(_context.Request["requestTimestamp"], "yyyy-MM-ddTHH:mm:ssK",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var requestTimestampTmp)
                    ? (DateTime?) requestTimestampTmp
                    : null;

            int? handoverUserId = null;
            int? handoverAreaId = null;
            int? takeoverUserId = null;
            int? takeoverAreaId = null;

            // Candidate IDs have the form prefix_number, as built by GetHandoverCandidates:
            // "area_5" sets handoverAreaId to 5, while any other prefix, e.g. "user_12", sets
            // handoverUserId to 12. A value with no underscore makes parts[1] throw.
            if (!string.IsNullOrWhiteSpace(handoverCandidateId))
            {
                var parts = handoverCandidateId.Split('_');
                if (parts[0].Equals("area"))
                    handoverAreaId = int.Parse(parts[1]);
                else
                    handoverUserId = int.Parse(parts[1]);
            }

            if (!string.IsNullOrWhiteSpace(takeoverCandidateId))
            {
                var parts = takeoverCandidateId.Split('_');
                if (parts[0].Equals("area"))
                    takeoverAreaId = int.Parse(parts[1]);
                else
                    takeoverUserId = int.Parse(parts[1]);
            }

            // int.Parse throws on a missing or non-numeric requestingUserId, and the catch then
            // falls back to the session user's ID.
            var requestingUserId = -1;

            try
            {
                requestingUserId = int.Parse(_context.Request["requestingUserId"]?.ToString());
            }
            catch
            {
                requestingUserId = utente._iUserID;
            }

            var note = _context.Request["note"];
            var _result = "";

            switch (request)
            {
                // Lists possible new holders: users available in the instance's own area (except
                // the current holder), then every other network area. Each entry has an Id such as
                // "user_7" or "area_3", which the client sends back as handoverCandidateId or
                // takeoverCandidateId.
                case "GetHandoverCandidates":
                {
                    var result = new HandoverCandidatesDto();
                    WebDesktopApp.WS_Access.WS_Access2 myService = new WebDesktopApp.WS_Access.WS_Access2();
                    var workflowInstance =
                        myService.GetWorkflowInstance(workflowInstanceId, taskInstanceId);
                    var networkAreaId = workflowInstance.AreaID;
                    var networkAreas =
                        myService.GetAllNetworkAreas().AsEnumerable().ToList();

                    // When a workflow instance ID was sent, the instance owner is excluded from
                    // the list; otherwise the task assignee is.
                    var userId = workflowInstanceId.HasValue
                        ? workflowInstance.OwnerID
                        : workflowInstance.AssigneeID;

                    if (networkAreaId.HasValue)
                    {
                        var areaName =
                            networkAreas.First(networkAreaRow =>
                                    networkAreaRow.Field<int>("AreaID") == networkAreaId.Value)
                                .Field<string>("Description");

                        // User candidates are added only when the instance has an area. An area
                        // missing from GetAllNetworkAreas makes First above throw.
                        var users = myService.GetWorkflowAvailableOwnerIds(networkAreaId.Value, 10000,
                            workflowInstance.WorkflowTemplateID).AsEnumerable();
                        foreach (var row in users)
                        {
                            var candidateUserId = row.Field<int>("UserID");
                            if (candidateUserId == userId)
                                continue;

                            // The composed name always holds the middle space, so the Username
                            // fallback applies only when both name fields are null or blank, e.g.
                            // null and null give " ".
                            var candidateUserName = $"{row.Field<string>("Firstname")} {row.Field<string>("Lastname")}";
                            var candidateUserDescription = !string.IsNullOrWhiteSpace(candidateUserName)
                                ? candidateUserName
                                : row.Field<string>("Username");

                            result.Candidates.Add(new HandoverCandidateDto
                            {
                                Description = candidateUserDescription + " (Area " + areaName + ")",
                                Id = $"user_{candidateUserId}",
                                Type = "user"
                            });
                        }
                    }

                    // The instance's own area is left out here because its users were already
                    // listed individually above; with no area, every area is listed.
                    foreach (var networkAreaRow in networkAreas)
                    {
                        var aId = networkAreaRow.Field<int>("AreaID");

                        if (networkAreaId.HasValue && networkAreaId.Value == aId)
                            continue;

                        result.Candidates.Add(new HandoverCandidateDto
                        {
                            Description = "Area " + networkAreaRow.Field<string>("Description"),
                            Id = $"area_{aId}",
                            Type = "area"
                        });
                    }

                    // JavaScriptSerializer is used here, while the other JSON branches use
                    // JsonConvert.
                    _result = new JavaScriptSerializer().Serialize(result);

                    break;
                }
                // Handover and takeover requests always use the session user as requester and the
                // current UTC time, ignoring requestingUserId and requestTimestamp. The call's
                // ToString text is wrapped as {"value": ...}.
                case "RequestHandover":
                {
                    _result = JsonConvert.SerializeObject(new
                    {
                        value = client.RequestHandoverAsync(new RequestHandoverCmd
                        {
                            AreaId = handoverAreaId,
                            Note = note,
                            RequestingUserId = utente._iUserID,
                            RequestTimestamp = DateTimeOffset.Now.ToUniversalTime(),
                            TaskInstanceId = taskInstanceId,
                            UserId = handoverUserId,
                            WorkflowInstanceId = workflowInstanceId
                        }).ToString()
                    });

                    break;
                }
                // newUserId and requestTimestamp must both be present: .Value throws
                // InvalidOperationException when either is null. The requester can come from the
                // request or, failing that, from the session.
                case "AcceptHandover":
                {
                    _result = JsonConvert.SerializeObject(new
                    {
                        value = client.AcceptHandoverAsync(new AcceptHandoverCmd
                        {
                            NewUserId = newUserId.Value,
                            RequestingUserId = requestingUserId,
                            RequestTimestamp = requestTimestamp.Value,
                            TaskInstanceId = taskInstanceId,
                            WorkflowInstanceId = workflowInstanceId
                        }).ToString()
                    });

                    break;
                }
                // Rejecting needs newUserId but no timestamp; a missing newUserId throws on
                // .Value.
                case "RejectHandover":
                {
                    _result = JsonConvert.SerializeObject(new
                    {
                        value = client.RejectHandoverAsync(new RejectHandoverCmd
                        {
                            RequestingUserId = requestingUserId,
                            TaskInstanceId = taskInstanceId,
                            WorkflowInstanceId = workflowInstanceId,
                            NewUserId = newUserId.Value
                        }).ToString()
                    });
                    break;
                }
                case "RequestTakeover":
                {
                    _result = JsonConvert.SerializeObject(new
                    {
                        value = client.RequestTakeoverAsync(new RequestTakeoverCmd
                        {
                            AreaId = takeoverAreaId,
                            Note = note,
                            RequestingUserId = utente._iUserID,
                            RequestTimestamp = DateTimeOffset.Now.ToUniversalTime(),
                            TaskInstanceId = taskInstanceId,
                            UserId = takeoverUserId,
                            WorkflowInstanceId = workflowInstanceId
                        }).ToString()
                    });
                    break;
                }
                case "AcceptTakeover":
                {
                    _result = JsonConvert.SerializeObject(new
                    {
                        value = client.AcceptTakeoverAsync(new AcceptTakeoverCmd
                        {
                            NewUserId = newUserId.Value,
                            RequestingUserId = requestingUserId,
                            RequestTimestamp = requestTimestamp.Value,
                            TaskInstanceId = taskInstanceId,
                            WorkflowInstanceId = workflowInstanceId
                        }).ToString()
                    });
                    break;
                }
                case "RejectTakeover":
                {
                    _result = JsonConvert.SerializeObject(new
                    {
                        value = client.RejectTakeoverAsync(new RejectTakeoverCmd
                        {
                            RequestingUserId = requestingUserId,
                            TaskInstanceId = taskInstanceId,
                            WorkflowInstanceId = workflowInstanceId,
                            NewUserId = newUserId.Value
                        }).ToString()
                    });
                    break;
                }
                // The note is the raw request body, not a form field. taskInstanceId is required,
                // and unlike the handover branches the reply is plain text with no JSON wrapper.
                case "SkipTask":
                {
                    string note2 = GetNotes(_context.Request);

                    _result = client.SkipTaskAsync(new SkipTaskCmd
                    {
                        TaskInstanceId = taskInstanceId.Value,
                        Note = note2,
                        RequestingUserId = utente._iUserID
                    }).ToString();

                    break;
                }
                case "getDataOperator":
                case "getDataEvent":
                case "getExtendedTodoList":

                    // These three list requests share filtering, sorting and paging, and differ
                    // only in the view that GetData derives from the request name.
                    string myFilterString =
                        Util.GetWhereString(Util.GetFilterConditions(Convert.ToString(_context.Request["filters"])));
                    string mySortString =
                        Util.GetOrderString(Util.GetSortConditions(Convert.ToString(_context.Request["sorters"])));

                    // If reading the session user throws, the user parameter is used instead, and
                    // it becomes 0 when that is missing too. In GetData this ID only drives the
                    // supervision check; the list itself is queried by assigneeId.
                    var user = -1;

                    try
                    {
                        user = utente._iUserID;
                    }
                    catch
                    {
                        int.TryParse(_context.Request["user"]?.ToString(), out user);
                    }

                    // TryParse leaves both flags false for a missing value or anything other than
                    // true/false text.
                    bool alsoCompletedTasks = false;
                    bool alsoOtherUserTasks = false;
                    
                    bool.TryParse(_context.Request["alsoCompletedTasks"]?.ToString(), out alsoCompletedTasks);
                    bool.TryParse(_context.Request["alsoOtherUserTasks"]?.ToString(), out alsoOtherUserTasks);

                    int recordCount = 0;

                    // page was computed earlier from the unclamped values, so these clamps only
                    // change the page size passed to GetData. For example, limit=0 becomes a page
                    // size of 100000.
                    start = start < 0 ? 0 : start;
                    limit = limit <= 0 ? 100000 : limit;

                    // The reply shape is {"animalList": [...rows...], "totCount": n}. recordCount
                    // is filled through ref from the TotRows column and stays 0 for an empty list.
                    _result = JsonConvert.SerializeObject(new
                    {
                        animalList = GetData(user, request, assigneeId, sourceId, sourceTypeId, page, limit, myFilterString, mySortString, alsoCompletedTasks,
                            alsoOtherUserTasks, ref recordCount),
                        totCount = recordCount
                    });

                    if (_result == string.Empty)
                        _result = "[]";
                    break;

                // A missing or non-integer taskId leaves _result empty, which is then turned into
                // "[]".
                case "GetTaskResult":
                {
                    int taskId = 0;
                    if (int.TryParse(_context.Request["taskId"]?.ToString(), out taskId))
                    {
                        _result = JsonConvert.SerializeObject(GetTaskResults(taskId));
                    }

                    if (_result == string.Empty)
                        _result = "[]";
                    break;
                }
                // Closing needs a task instance, a result ID and a non-blank raw body as the note.
                // If any is missing the branch stops and the response body is empty.
                case "CloseTask":

                    var note3 = GetNotes(_context.Request);

                    int? resultId = int.TryParse(_context.Request["resultId"]?.ToString(), out var resultIdTmp)
                        ? (int?) resultIdTmp
                        : null;

                    if (!taskInstanceId.HasValue || !resultId.HasValue || string.IsNullOrWhiteSpace(note3))
                        break;

                    _result = client.CloseTaskAsync(new CloseTaskCmd
                    {
                        Note = note3,
                        ResultId = resultId.Value,
                        TaskInstanceId = taskInstanceId.Value
                    }).ToString();
                    break;

                // Without a task instance ID nothing is sent and the response body is empty.
                case "StartTask":
                    
                    if (!taskInstanceId.HasValue)
                        break;

                    _result = client.StartTaskAsync(new StartTaskCmd {TaskInstanceId = taskInstanceId.Value}).ToString();
                    break;
                // Writes the status number from GetUserStatus as plain text.
                case "GetUserStatus":

                    var expiredUserStatus = GetUserStatus(utente._iUserID);
                    _result = expiredUserStatus.ToString();

                    break;
                // The remaining time-of-day part is written in TimeSpan's default form, e.g.
                // "14:05:00", or "00:00:00" when none is stored.
                case "GetExpirationTime":

                    _result = GetUserExpiredTime(utente._iUserID).ToString();

                    break;
                case "SetUserStatus":
                    int? userStatusId =
                        int.TryParse(_context.Request["userStatusId"]?.ToString(), out var userStatusIdTmp)
                            ? (int?) userStatusIdTmp
                            : null;

                    // Convert gives 0 and false for missing parameters but throws on text it
                    // cannot convert. These run before the userStatusId check, so bad text fails
                    // even when no status is sent.
                    var expiredTime = Convert.ToInt16(_context.Request["expiredTime"]);

                    bool addExpirationMinutes = Convert.ToBoolean(_context.Request["addExpirationMinutes"]);

                    bool terminateUnavailability = Convert.ToBoolean(_context.Request["terminateUnavailability"]);

                    // A missing or non-integer userStatusId sends nothing and leaves the response
                    // body empty.
                    if (!userStatusId.HasValue)
                        break;

                    _result = client.SetUserStatusAsync(new SetUserStatusCmd
                    {
                        UserId = utente._iUserID,
                        UserStatusId = userStatusId.Value,
                        ExpiredTime = expiredTime,
                        AddExpirationMinutes = addExpirationMinutes,
                        TerminateUnavailability = terminateUnavailability
                    }).ToString();
                    break;

                case "SaveNotes":

                    // get raw json string, deserialized by the client
                    var note4 = GetNotes(_context.Request);

                    if (taskInstanceId.HasValue)
                    {
                        _result = client.SaveTaskNoteAsync(new SaveTaskNoteCmd
                        {
                            Note = note4,
                            TaskInstanceId = taskInstanceId.Value
                        }).ToString();
                    }

                    break;
            }

            // Response.End stops request processing after the write, so nothing runs after it in
            // this request.
            _context.Response.Write(_result);
            _context.Response.End();

        }
    }

        
        /// <summary>
        /// Reads the whole request body as text from the input stream's current position.
        /// StreamReader detects UTF-8 by default.
        /// </summary>
        private string GetNotes(HttpRequest request)
        {
            var stream = new System.IO.StreamReader(request.InputStream);
            return stream.ReadToEnd();
        }

        /// <summary>
        /// Queries one page of workflow tasks and copies each DataRow into an ExpandoObject of
        /// strings, adding an event icon where needed. Column names and values are kept as the
        /// service returns them.
        /// </summary>
        private List<ExpandoObject> GetData(int userId, string sRequest, int assigneeId, string sourceId, int sourceTypeId, int page, int pageSize, string filterString, string sortString,
            bool alsoCompletedTasks, bool alsoOtherUserTasks, ref int recordCount)
        {
            string what = "";

            // The request name sets the view: "event" and "supervisor" rows get icons, while
            // "operator" rows get an empty EventIcon. Any unknown name leaves what empty.
            switch (sRequest)
            {
                case "getDataOperator":
                    what = "operator";
                    break;
                case "getDataEvent":
                    what = "event";
                    break;
                case "getExtendedTodoList":
                    // Users holding the WORKFLOW_TASK_SUPERVISION function get the supervisor view
                    // of the extended to-do list; all others get the operator view.
                    if (CheckUserAutorization(userId, "WORKFLOW_TASK_SUPERVISION"))
                        what = "supervisor";
                    else
                        what = "operator";
                    break;

            }

            // Retrieving user tasks
            WebDesktopApp.WS_Topology.WS_Topology2 ip = new WebDesktopApp.WS_Topology.WS_Topology2();

            DataTable dt = ip.GetWorkflowTaskToDoList(what, assigneeId, sourceId, sourceTypeId, filterString, sortString, alsoCompletedTasks, alsoOtherUserTasks, page,
                pageSize);

            List<ExpandoObject> row_list = new List<ExpandoObject>();
            if (dt != null)
            {
                // The total count comes from the TotRows column of the first row. If that value is
                // missing or not a boxed int, the cast fails silently and recordCount keeps its
                // incoming value.
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        recordCount = (int)dt.Rows[0]["TotRows"];
                    }
                    catch
                    {

                    }
                }

                // Icon paths are cached per SourceID for this call only, so
                // GetEventIconByEventCode runs once per distinct source in the page.
                Dictionary<string, string> eventIcons = new Dictionary<string, string>();
                var gartatroService = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
                foreach (DataRow row_iter in dt.Rows)
                {
                    dynamic rowObj = new ExpandoObject();

                    // DataRow returns DBNull rather than null for empty cells, and DBNull.ToString
                    // gives "", so empty columns arrive as empty strings.
                    rowObj.TaskInstanceID = row_iter["TaskInstanceID"]?.ToString();
                    rowObj.TaskID = row_iter["TaskID"]?.ToString();
                    rowObj.TaskName = row_iter["TaskName"]?.ToString();
                    rowObj.TaskDetails = row_iter["TaskDetails"]?.ToString();

                    rowObj.SourceID = row_iter["SourceID"]?.ToString();
                    rowObj.SourceTitle = row_iter["SourceTitle"]?.ToString();

                    rowObj.PriorityDescription = row_iter["PriorityDescription"]?.ToString();
                    rowObj.TaskStatusDescription = row_iter["TaskStatusDescription"]?.ToString();
                    rowObj.ColorRow = row_iter["ColorRow"]?.ToString();
                    rowObj.Note = row_iter["Note"]?.ToString();
                    rowObj.TaskResultID = row_iter["TaskResultID"]?.ToString();

                    // Date columns are parsed and re-rendered in the server's current culture;
                    // empty or unparsable values become "".
                    rowObj.TaskNotificationTime = GetFormateDateTime(row_iter["TaskNotificationTime"]?.ToString());

                    rowObj.TaskStartTime = GetFormateDateTime(row_iter["TaskStartTime"]?.ToString());
                    rowObj.TaskEndTime = GetFormateDateTime(row_iter["TaskEndTime"]?.ToString());
                    rowObj.Skippable = row_iter["Skippable"]?.ToString();

                    rowObj.WorkflowInstanceID = row_iter["WorkflowInstanceID"]?.ToString();
                    rowObj.TemplateDescription = row_iter["TemplateDescription"]?.ToString();
                    rowObj.SourceDescription = row_iter["SourceDescription"]?.ToString();
                    rowObj.WfOwnerUserName = row_iter["WfOwnerUserName"]?.ToString();
                    rowObj.WfOwner = row_iter["WfOwner"]?.ToString();
                    rowObj.TaskUserName = row_iter["TaskUserName"]?.ToString();
                    rowObj.TaskAssignee = row_iter["TaskAssignee"]?.ToString();
                    rowObj.Result = row_iter["Result"]?.ToString();
                    rowObj.TaskStatusID = row_iter["TaskStatusID"]?.ToString();
                    rowObj.ActionID = row_iter["ActionID"]?.ToString();
                    rowObj.ActionDescription = row_iter["ActionDescription"]?.ToString();
                    rowObj.ActionURL = row_iter["ActionURL"]?.ToString();
                    rowObj.PredList = row_iter["PredList"]?.ToString();
                    rowObj.OrderID = row_iter["OrderID"]?.ToString();

                    rowObj.OwnerID = row_iter["OwnerID"]?.ToString();
                    rowObj.AssigneeID = row_iter["AssigneeID"]?.ToString();
                    // For event and supervisor views EventIcon is "path|SourceID", with the path
                    // under ./UI/images/types/gartatro/events/ ending in .gif, so the client can
                    // split off the source.
                    if (what != "operator")
                    {
                        if (!eventIcons.ContainsKey(rowObj.SourceID))
                            eventIcons.Add(rowObj.SourceID, "./UI/images/types/gartatro/events/" + gartatroService.GetEventIconByEventCode(rowObj.SourceID) + ".gif");
                        rowObj.EventIcon = eventIcons[rowObj.SourceID] + "|" + rowObj.SourceID;
                    }
                    else
                        rowObj.EventIcon = "";


                    row_list.Add(rowObj);
                }
            }

            return row_list;
        }

        /// <summary>
        /// Renders a date as short date plus long time in the current culture. For example, under
        /// the invariant culture a value parsed to 2:30 PM comes out with "14:30:00" as its time
        /// part. Null, empty or unparsable input gives "".
        /// </summary>
        private string GetFormateDateTime(string date)
        {
            string formateDateTime = "";
            DateTime dateRef;
            if (!String.IsNullOrEmpty(date) && DateTime.TryParse(date, out dateRef))
            {
                formateDateTime = dateRef.ToShortDateString() + " " + dateRef.ToLongTimeString();
            }

            return formateDateTime;
        }

        /// <summary>
        /// Funzione che restituisce lo status dell'utente (0 - non lavorativo | 1 - operatore | 2 - sup)
        /// </summary>
        private int GetUserStatus(int userId)
        {
            WebDesktopApp.WS_Topology.WS_Topology2 ip = new WebDesktopApp.WS_Topology.WS_Topology2();
            DataTable dt = ip.GetWorkflowUserStatus(userId);
            // A missing table or no rows yields 1. If the first column cannot be parsed, TryParse
            // overwrites the value with 0.
            int userStatus = 1;

            if (dt != null && dt.Rows.Count > 0)
            {
                int.TryParse(dt.Rows[0][0].ToString(), out userStatus);
            }

            return userStatus;
        }

        /// <summary>
        /// Funzione che restituisce la data di scadenza dell'utente non lavorativo
        /// </summary>
        private TimeSpan GetUserExpiredTime(int userId)
        {
            WebDesktopApp.WS_Topology.WS_Topology2 ip = new WebDesktopApp.WS_Topology.WS_Topology2();
            DataTable dt = ip.GetWorkflowUserStatus(userId);
            // Only the time of day of ExpirationTime is kept and the date is dropped. A null
            // table, no rows, an empty cell or unparsable text all give TimeSpan.Zero.
            DateTime expirationTime = DateTime.MinValue;

            if (dt != null && dt.Rows.Count > 0 && DateTime.TryParse(dt.Rows[0]["ExpirationTime"].ToString(), out expirationTime))
            {
                return new TimeSpan(expirationTime.Hour, expirationTime.Minute, expirationTime.Second);
            }

            return TimeSpan.Zero;
        }

        /// <summary>
        /// Funzione che ritona l'elenco di esiti per il task selezionato
        /// </summary>
        private List<ExpandoObject> GetTaskResults(int taskId)
        {
            // Returns one {TaskResultID, TaskResult} object per configured result, or an empty
            // list, serialized as "[]", when the service returns no table.
            WebDesktopApp.WS_Topology.WS_Topology2 ip = new WebDesktopApp.WS_Topology.WS_Topology2();
            DataTable dt = ip.GetWorkflowConfiguratedResultsTask(taskId);
            List<ExpandoObject> row_list = new List<ExpandoObject>();

            if (dt != null)
            {
                foreach (DataRow row_iter in dt.Rows)
                {
                    dynamic rowObj = new ExpandoObject();
                    rowObj.TaskResultID = row_iter["TaskResultID"]?.ToString();
                    rowObj.TaskResult = row_iter["TaskResult"]?.ToString();

                    row_list.Add(rowObj);
                }
            }

            return row_list;
        }

        /// <summary>
        /// Funzione che restituisce se l'utente ha l'autorizzazione per eseguire l'operazione
        /// </summary>
        private bool CheckUserAutorization(int userId, string FunctionCode)
        {
            WebDesktopApp.WS_Access.WS_Access2 myServiceAF = new WebDesktopApp.WS_Access.WS_Access2();

            // Each FunctionCode is trimmed and compared case-sensitively with the requested code,
            // and any single match grants the permission.
            return (myServiceAF.GetUserEnabledFunctions(userId)
                .Rows.Cast<DataRow>().Where(myRow => myRow["FunctionCode"].ToString().Trim() == FunctionCode).Count() > 0);
        }

        /// <summary>
        /// Builds an "&amp;where=" clause from a JSON array of filter objects, joining conditions
        /// with " and ". For example,
        /// [{"type":"number","property":"OrderID","operator":"=","value":5}] gives
        /// "&amp;where=OrderID=5". Null input gives an empty string.
        /// </summary>
        private static string GetFilter(string filters)
        {
            var filterString = string.Empty;

            if (filters != null)
            {
                // The property, operator and value text are put into the clause as they arrive. An
                // operator the type does not handle leaves just the property name in that
                // condition.
                IList<filter> jsonFilters = JsonConvert.DeserializeObject<IList<filter>>(filters);
                filterString += "&where=";
                foreach (filter f in jsonFilters)
                {
                    // Comparing against First by reference keeps the separator off the first
                    // condition only.
                    if (jsonFilters.First() != f)
                    {
                        filterString += " and ";
                    }
                    if (f.type == "string")
                    {
                        filterString += f.property;
                        filterString += f.@operator == "like" ? string.Format(".Contains(\"{0}\",StringComparison.CurrentCultureIgnoreCase)", f.value) : string.Empty;
                        filterString += f.@operator == "=" ? "=\"" + f.value + "\"" : string.Empty;
                    }
                    if (f.type == "number")
                    {
                        filterString += f.property;
                        filterString += f.@operator == "=" ? "=" + f.value : string.Empty;
                    }
                    if (f.type == "list")
                    {
                        filterString += f.property;
                        // A list value arrives as a JSON array; its ToString gives the array's
                        // JSON text, which is read back as strings. For example, ["a","b"] becomes
                        // Status in ("a","b").
                        IList<String> la = JsonConvert.DeserializeObject<IList<String>>(f.value.ToString());
                        filterString += " in (" + String.Join(",", la.Select(x => "\"" + x + "\"")) + ")";
                    }
                    // Date filters compare calendar days only: "=" or "eq" gives equality, "lt"
                    // gives <, and "gt" gives >.
                    if (f.type == "date" || f.type == "datetime")
                    {
                        filterString += "Convert.ToDatetime(" + f.property + ").Date";
                        filterString += (f.@operator == "=" || f.@operator == "eq") ? " = Convert.ToDatetime(\"" + f.value + "\").Date" : string.Empty;
                        filterString += f.@operator == "lt" ? "< Convert.ToDatetime(\"" + f.value + "\").Date" : string.Empty;
                        filterString += f.@operator == "gt" ? "> Convert.ToDatetime(\"" + f.value + "\").Date" : string.Empty;
                    }
                }
            }
            return filterString;
        }

        /// <summary>
        /// Joins sorters into one clause. For example,
        /// [{"property":"TaskName","direction":"ASC"},{"property":"OrderID","direction":"DESC"}]
        /// gives "&amp;orderby=TaskName ASC,OrderID DESC", and null input gives an empty string.
        /// </summary>
        private static string GetSorter(string sorters)
        {
            var sortString = string.Empty;

            if (sorters != null)
            {
                sortString = "&orderby=";
                IList<sorter> jsonSorters = JsonConvert.DeserializeObject<IList<sorter>>(sorters);
                foreach (sorter s in jsonSorters)
                {
                    if (s != jsonSorters.First())
                    {
                        sortString += ",";
                    }
                    sortString += s.property + " " + s.direction;
                }
            }
            return sortString;
        }



        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Json.NET binds the JSON keys operator, value, property and type to these members. value
        /// is an object because it may hold a number, a string or an array.
        /// </summary>
        public class filter
        {
            public string @operator { get; set; } // @ since operator is a keyword in c#
            public object value { get; set; }
            public string property { get; set; }
            public string type { get; set; }
        }

        /// <summary>
        /// One sort key: the column name and the direction text, both copied unchanged into the
        /// orderby clause.
        /// </summary>
        public class sorter
        {
            public string property { get; set; }
            public string direction { get; set; }
        }

    }

using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.WorkflowManagerClient
{
    /// <summary>
    /// Client of the workflow manager's REST API. Each command is posted as JSON to
    /// api/Workflow/{command} on the base address of the HttpClient it is given, and the call
    /// returns once the manager has answered: true when it accepted the command (a 2xx status).
    /// A manager that cannot be reached throws.
    /// </summary>
    public partial class WorkflowManagerWorkflowClient
    {
        private readonly HttpClient httpClient;

        public WorkflowManagerWorkflowClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public bool RequestHandoverAsync(RequestHandoverCmd body) { return Post("api/Workflow/RequestHandover", body); }

        public bool AcceptHandoverAsync(AcceptHandoverCmd body) { return Post("api/Workflow/AcceptHandover", body); }

        public bool RejectHandoverAsync(RejectHandoverCmd body) { return Post("api/Workflow/RejectHandover", body); }

        public bool RequestTakeoverAsync(RequestTakeoverCmd body) { return Post("api/Workflow/RequestTakeover", body); }

        public bool AcceptTakeoverAsync(AcceptTakeoverCmd body) { return Post("api/Workflow/AcceptTakeover", body); }

        public bool RejectTakeoverAsync(RejectTakeoverCmd body) { return Post("api/Workflow/RejectTakeover", body); }

        public bool SkipTaskAsync(SkipTaskCmd body) { return Post("api/Workflow/SkipTask", body); }

        public bool CloseTaskAsync(CloseTaskCmd body) { return Post("api/Workflow/CloseTask", body); }

        public bool StartTaskAsync(StartTaskCmd body) { return Post("api/Workflow/StartTask", body); }

        public bool SetUserStatusAsync(SetUserStatusCmd body) { return Post("api/Workflow/SetUserStatus", body); }

        public bool SaveTaskNoteAsync(SaveTaskNoteCmd body) { return Post("api/Workflow/SaveTaskNote", body); }

        private bool Post(string url, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = httpClient.PostAsync(url, content).GetAwaiter().GetResult())
            {
                return response.IsSuccessStatusCode;
            }
        }
    }

    public class RequestHandoverCmd
    {
        public int? WorkflowInstanceId { get; set; }
        public int? TaskInstanceId { get; set; }
        public int RequestingUserId { get; set; }
        public int? UserId { get; set; }
        public int? AreaId { get; set; }
        public DateTimeOffset RequestTimestamp { get; set; }
        public string Note { get; set; }
    }

    public class AcceptHandoverCmd
    {
        public int? WorkflowInstanceId { get; set; }
        public int? TaskInstanceId { get; set; }
        public int RequestingUserId { get; set; }
        public int NewUserId { get; set; }
        public DateTimeOffset RequestTimestamp { get; set; }
    }

    public class RejectHandoverCmd
    {
        public int? WorkflowInstanceId { get; set; }
        public int? TaskInstanceId { get; set; }
        public int RequestingUserId { get; set; }
        public int NewUserId { get; set; }
    }

    public class RequestTakeoverCmd
    {
        public int? WorkflowInstanceId { get; set; }
        public int? TaskInstanceId { get; set; }
        public int RequestingUserId { get; set; }
        public int? UserId { get; set; }
        public int? AreaId { get; set; }
        public DateTimeOffset RequestTimestamp { get; set; }
        public string Note { get; set; }
    }

    public class AcceptTakeoverCmd
    {
        public int? WorkflowInstanceId { get; set; }
        public int? TaskInstanceId { get; set; }
        public int RequestingUserId { get; set; }
        public int NewUserId { get; set; }
        public DateTimeOffset RequestTimestamp { get; set; }
    }

    public class RejectTakeoverCmd
    {
        public int? WorkflowInstanceId { get; set; }
        public int? TaskInstanceId { get; set; }
        public int RequestingUserId { get; set; }
        public int NewUserId { get; set; }
    }

    public class SkipTaskCmd
    {
        public int TaskInstanceId { get; set; }
        public int RequestingUserId { get; set; }
        public string Note { get; set; }
    }

    public class CloseTaskCmd
    {
        public int TaskInstanceId { get; set; }
        public int ResultId { get; set; }
        public string Note { get; set; }
    }

    public class StartTaskCmd
    {
        public int TaskInstanceId { get; set; }
    }

    public class SetUserStatusCmd
    {
        public int UserId { get; set; }
        public int UserStatusId { get; set; }
        public int ExpiredTime { get; set; }
        public bool AddExpirationMinutes { get; set; }
        public bool TerminateUnavailability { get; set; }
    }

    public class SaveTaskNoteCmd
    {
        public int TaskInstanceId { get; set; }
        public string Note { get; set; }
    }
}

using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.LockManagerClient
{
    /// <summary>
    /// Client of the lock manager's REST API, which keeps one lock per object (type and id) with
    /// its owner and expiry. Commands are posted as JSON to api/Lock/{command} on the base address
    /// of the HttpClient it is given and return true when the manager accepted them (a 2xx
    /// status); the current lock of an object is read with GET api/Lock. A manager that cannot be
    /// reached throws.
    /// </summary>
    public partial class LockManagerApiClient
    {
        private readonly HttpClient httpClient;

        public LockManagerApiClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public bool LockObjectAsync(LockObjectCmd body) { return Post("api/Lock/LockObject", body); }

        public bool UnlockObjectAsync(UnlockObjectCmd body) { return Post("api/Lock/UnlockObject", body); }

        public bool AcceptUnLockObjectAsync(UnlockObjectCmd body) { return Post("api/Lock/AcceptUnlockObject", body); }

        public bool UpdateLockExpirationTimeAsync(UpdateLockExpirationTimeCmd body) { return Post("api/Lock/UpdateLockExpirationTime", body); }

        public bool ChangeLockUserAsync(ChangeLockUserCmd body) { return Post("api/Lock/ChangeLockUser", body); }

        public bool RejectChangeLockUserAsync(RejectChangeLockUserCmd body) { return Post("api/Lock/RejectChangeLockUser", body); }

        public bool RequestChangeLockUserAsync(RequestChangeLockUserCmd body) { return Post("api/Lock/RequestChangeLockUser", body); }

        /// <summary>The lock held on the object; IsLocked is false and Lock null when there is none.</summary>
        public GetLockByObjectResultDto GetLockByObjectAsync(int objectTypeId, string objectId)
        {
            string url = "api/Lock?objectTypeId=" + objectTypeId + "&objectId=" + Uri.EscapeDataString(objectId ?? "");
            using (HttpResponseMessage response = httpClient.GetAsync(url).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return JsonConvert.DeserializeObject<GetLockByObjectResultDto>(json) ?? new GetLockByObjectResultDto();
            }
        }

        private bool Post(string url, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = httpClient.PostAsync(url, content).GetAwaiter().GetResult())
            {
                return response.IsSuccessStatusCode;
            }
        }
    }

    public class LockObjectCmd
    {
        public int ObjectTypeId { get; set; }
        public string ObjectId { get; set; }
        public int UserId { get; set; }
        public DateTime ExpirationTime { get; set; }
    }

    public class UnlockObjectCmd
    {
        public int ObjectTypeId { get; set; }
        public string ObjectId { get; set; }
        public int? UserId { get; set; }
        public int? NewUserId { get; set; }
        public string Note { get; set; }
    }

    public class UpdateLockExpirationTimeCmd
    {
        public int ObjectTypeId { get; set; }
        public string ObjectId { get; set; }
        public DateTime ExpirationTime { get; set; }
    }

    public class ChangeLockUserCmd
    {
        public int ObjectTypeId { get; set; }
        public string ObjectId { get; set; }
        public int NewUserId { get; set; }
        public DateTime ExpirationTime { get; set; }
    }

    public class RejectChangeLockUserCmd
    {
        public int ObjectTypeId { get; set; }
        public string ObjectId { get; set; }
        public int NewUserId { get; set; }
    }

    public class RequestChangeLockUserCmd
    {
        public int ObjectTypeId { get; set; }
        public string ObjectId { get; set; }
        public int NewUserId { get; set; }
    }

    public class GetLockByObjectResultDto
    {
        public bool IsLocked { get; set; }
        public LockDto Lock { get; set; }
    }

    public class LockDto
    {
        public int ObjectTypeId { get; set; }
        public string ObjectId { get; set; }
        public int? UserId { get; set; }
        public string UserName { get; set; }
        public DateTime? LockTime { get; set; }
        public DateTime? LockExpirationTime { get; set; }
    }
}

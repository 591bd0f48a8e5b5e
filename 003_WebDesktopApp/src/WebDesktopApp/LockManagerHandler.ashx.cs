/*
 * Handles HTTP requests that lock, unlock, extend, query and hand over locks on objects,
 * forwarding each to a lock manager client and writing the outcome as JSON text. The request
 * parameters and the session user are read once at the top of ProcessRequest. The client's base
 * address comes from configuration. A switch on lockFun then picks one operation, and the response
 * is written, flushed and ended. The ChangeLockUser, AcceptUnLockObject and UserLockPermission
 * operations first look up the caller's enabled functions and the object's area, and check them
 * through CheckUserAutorization.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Net.Http;
using Newtonsoft.Json;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Topology;
using Braroro.Elvovia.TC.LockManagerClient;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;

namespace WebDesktopApp
{

    public class LockManagerHandler : OmniaBaseHandler
    {
        /// <summary>
        /// One access and one topology service client per handler instance, used only by the
        /// operations that check the caller's functions against the object's area.
        /// </summary>
        private WS_Access2 wsAccess = new WS_Access2();
        private WS_Topology2 wsTopology = new WS_Topology2();

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            context.Response.ContentType = "text/plain";
            string operation = context.Request["lockFun"];
            string ObjectId = context.Request["ObjectId"];
            // A missing or non-numeric DurationValue becomes -1, so LockObject or ExtendLock would
            // set the expiration one minute before now.
            int durationMinute = int.TryParse(context.Request["DurationValue"],out var duration) ? duration : -1;
            HttpSessionState AppSession = HttpContext.Current.Session;
            // Most operations read user._iUserID, so they depend on a user being stored in the
            // session under currentUser.
            User user = (User)HttpContext.Current.Session["currentUser"];
            int newUserID = int.TryParse(context.Request["NewUserId"], out var newUser) ? newUser:-1;
            // An absent or unparsable ExpirationTime falls back to the default DateTime value,
            // which ChangeLockUser passes on unchanged.
            DateTime expTime = DateTime.TryParse(context.Request["ExpirationTime"], out var parsedExpiration) ? parsedExpiration:new DateTime();
            string unlockNote = context.Request["Note"];
            var rights = OmniaUserRights.GetRightsFromSession(AppSession);
            string result = "";

            // The HTTP client is fetched from the shared provider under the tag LockManager. The
            // options lambda reads the LockManager configuration section and takes the ParamValue
            // of the row whose ParamName is BaseUri. First throws if no such row exists, and the
            // request timeout is 200 seconds.
            LockManagerApiClient lockClient = new LockManagerApiClient(HttpClientProvider.Instance.GetOrAdd("LockManager", (tag) => new HttpClientProviderOptions(
                    tag: tag,
                    baseUri: new Uri(
                        new WS_Configuration.WS_Configuration()
                            .GetSystemParametersBySection("LockManager")
                            .AsEnumerable()
                            .ToList().First(x => x.Field<string>("ParamName").Equals("BaseUri"))
                            .Field<string>("ParamValue")),
                    timeout: TimeSpan.FromSeconds(200)))
            );
            // A missing or unknown lockFun matches no case, so result stays empty and an empty
            // body is written.
            switch (operation)
            {
                case "LockObject":
                    // The expiration is the server's local time plus the requested minutes; for
                    // example, DurationValue 30 gives a lock ending 30 minutes from now.
                    DateTime expirationtime = DateTime.Now.AddMinutes(durationMinute);
                    result = JsonConvert.SerializeObject(
                        lockClient.LockObjectAsync(
                            new LockObjectCmd()
                            {

                                ObjectTypeId = 1,
                                UserId = user._iUserID,
                                ObjectId = ObjectId,
                                ExpirationTime = expirationtime
                            }));
                    break;
                case "UnLockObject":
                    ObjectId = context.Request["ObjectId"];
                    result = JsonConvert.SerializeObject(lockClient
                        .UnlockObjectAsync(new UnlockObjectCmd()
                        {
                            ObjectTypeId = 1,
                            ObjectId = ObjectId,
                            UserId = user._iUserID,
                            Note = unlockNote
                        }));
                    break;
                case "ExtendLock":
                    DateTime newexpirationtime = DateTime.Now.AddMinutes(durationMinute);
                    // The outcome of the extension call is not kept, and the response is always
                    // the JSON string "" (two quote characters).
                    lockClient.UpdateLockExpirationTimeAsync(new UpdateLockExpirationTimeCmd() { ObjectTypeId = 1, ObjectId = ObjectId, ExpirationTime  = newexpirationtime });
                    result = JsonConvert.SerializeObject("");
                    break;
                case "LockedItemByObject":
                    var GetLockByObjectResultDto = lockClient.GetLockByObjectAsync(1, ObjectId);
                    
                    // The user details are looked up only when a lock exists and names a user;
                    // otherwise the else branch reports isLocked with lock set to null.
                    if (GetLockByObjectResultDto.Lock?.UserId.HasValue ?? false)
                    {
                        WS_Configuration.WS_Configuration config = new WS_Configuration.WS_Configuration();
                        // Rows[0] expects the user lookup to return at least one row; an empty
                        // table would throw before the JSON is built.
                        DataTable userData = config.GetUserById(Convert.ToInt32(GetLockByObjectResultDto.Lock.UserId));
                        result = JsonConvert.SerializeObject(new Dictionary<string, object>()
                        {
                            {"isLocked",GetLockByObjectResultDto.IsLocked },
                            {"lock", new Dictionary<string, object>()
                            {
                                {"objectTypeId", GetLockByObjectResultDto.Lock.ObjectTypeId },
                                {"userId", GetLockByObjectResultDto.Lock.UserId },
                                {"objectId", GetLockByObjectResultDto.Lock.ObjectId },
                                {"userName", GetLockByObjectResultDto.Lock.UserName },
                                {"lockExpirationTime", GetLockByObjectResultDto.Lock.LockExpirationTime },
                                {"lockTime", GetLockByObjectResultDto.Lock.LockTime },
                                {"firstName", userData.Rows[0]["FirstName"] },
                                {"lastName", userData.Rows[0]["LastName"] }
                            } }
                        });
                    }
                    else
                    {
                        result = JsonConvert.SerializeObject(new Dictionary<string, object>()
                        {
                            {"isLocked",GetLockByObjectResultDto.IsLocked },
                            {"lock", null }
                        });
                    }
                    break;
                case "ChangeLockUser":
                    // The lock goes to another user only at the request of a user who may lock or force-unlock in the object's area.
                    DataTable changeUserFunctionList = wsAccess.GetUserEnabledFunctions(user._iUserID);
                    // If the asset is not found, the area becomes -1, so only function rows with
                    // AreaID -1 can grant permission.
                    long changeAreaID = wsTopology.GetAssetInfoByGuid(ObjectId)?.AreaId ?? -1;
                    // Either of the two functions in the object's area is enough; without both,
                    // the response is the JSON literal false and the lock service is never called.
                    if (!CheckUserAutorization(changeUserFunctionList, "DEVICE_LOCK_UNLOCK", changeAreaID) && !CheckUserAutorization(changeUserFunctionList, "DEVICE_FORCE_UNLOCK", changeAreaID))
                    {
                        result = JsonConvert.SerializeObject(false);
                        break;
                    }
                    // The new owner comes from the NewUserId request parameter, not from the
                    // session user, and the expiration is taken from the request as given.
                    result = JsonConvert
                        .SerializeObject(lockClient.ChangeLockUserAsync(
                        new ChangeLockUserCmd()
                        {
                            ObjectTypeId = 1,
                            NewUserId = newUserID,
                            ObjectId = ObjectId,
                            ExpirationTime = expTime
                        }));
                    break;
                case "RejectChangeLockUser":
                    // Rejecting a handover performs no permission check and names the requested
                    // new owner from the request.
                    result = JsonConvert.SerializeObject(lockClient.RejectChangeLockUserAsync(new RejectChangeLockUserCmd()
                    {
                        ObjectTypeId = 1,
                        NewUserId = newUserID,
                        ObjectId = ObjectId
                    }));
                    break;
                case "RequestChangeLockUser":
                    // The session user is always the one asking to take over the lock, whatever
                    // NewUserId the request carries.
                    result = JsonConvert.SerializeObject(lockClient.RequestChangeLockUserAsync(new RequestChangeLockUserCmd()
                    {
                        ObjectTypeId = 1,
                        NewUserId = user._iUserID,
                        ObjectId = ObjectId
                    }));
                    break;
                case "AcceptUnLockObject":
                    // as ChangeLockUser: the lock goes to another user only from a user who may lock or force-unlock in the object's area
                    DataTable acceptUserFunctionList = wsAccess.GetUserEnabledFunctions(user._iUserID);
                    long acceptAreaID = wsTopology.GetAssetInfoByGuid(ObjectId)?.AreaId ?? -1;
                    if (!CheckUserAutorization(acceptUserFunctionList, "DEVICE_LOCK_UNLOCK", acceptAreaID) && !CheckUserAutorization(acceptUserFunctionList, "DEVICE_FORCE_UNLOCK", acceptAreaID))
                    {
                        result = JsonConvert.SerializeObject(false);
                        break;
                    }
                    // An UnlockObjectCmd is reused here, carrying NewUserId from the request and
                    // no UserId or Note.
                    result = JsonConvert.SerializeObject(
                        lockClient.AcceptUnLockObjectAsync(
                        new UnlockObjectCmd()
                        {
                            ObjectTypeId = 1,
                            NewUserId = newUserID,
                            ObjectId = ObjectId
                        }));
                    break;
                case "UserLockPermission":
                    DataTable updateUserFunctionList = wsAccess.GetUserEnabledFunctions(user._iUserID);
                    var getAssetInfoByGuid = wsTopology.GetAssetInfoByGuid(ObjectId);
                    long areaID = getAssetInfoByGuid?.AreaId ?? -1;
                    bool LockUnlockPermission = CheckUserAutorization(updateUserFunctionList, "DEVICE_LOCK_UNLOCK", areaID);
                    // The reply has the shape
                    // {"forceUnLockPermission":bool,"lockUnlockPermission":bool}, evaluated for
                    // the object's area (or -1 when the asset is unknown).
                    result = JsonConvert.SerializeObject(new
                    {
                        forceUnLockPermission = CheckUserAutorization(updateUserFunctionList, "DEVICE_FORCE_UNLOCK", areaID),
                        lockUnlockPermission = LockUnlockPermission
    });
                    break;
            }
            context.Response.Write(result);
            context.Response.Flush();
            // End stops further processing of the request once the body has been flushed.
            context.Response.End();
        }

        /// <summary>
        /// Returns true when any row's trimmed FunctionCode equals FunctionCode exactly
        /// (case-sensitive) and its AreaID parses to objectArea. For example, a row with "
        /// DEVICE_FORCE_UNLOCK " and AreaID "12" matches a check for DEVICE_FORCE_UNLOCK in area
        /// 12. An AreaID that is not a valid long makes long.Parse throw.
        /// </summary>
        private bool CheckUserAutorization(DataTable functions, string FunctionCode, long objectArea)
        {
            if (functions.Rows.Cast<DataRow>().Where(myRow => myRow["FunctionCode"].ToString().Trim() == FunctionCode && long.Parse(myRow["AreaID"].ToString()) == objectArea).Any())
                return true;
            return false;
        }
    }
}

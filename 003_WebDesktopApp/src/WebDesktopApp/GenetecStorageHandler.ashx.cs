/*
 * Serves a JSON endpoint for camera bookmarks, snapshots, nearby events, tags, commands and saved
 * workspaces, backed by several web-service proxies. ProcessRequest reads the "action" request
 * parameter and runs one branch, and most branches write a single JSON object and end the
 * response. When no action is sent, an objType of "cameradata" instead returns a page of snapshots
 * that is enriched with event details, filtered, sorted and mapped to NData. The private helpers
 * turn DataTable rows from the services into the nested classes at the end of the file. Several
 * helpers read the request and session through _context, so it must be set before any helper runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Status;
using WebDesktopApp.WS_Configuration;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using log4net;

namespace WebDesktopApp
{
    /// <summary>
    /// Handles every call in one ProcessRequest. Most action branches answer with an object of the
    /// form {"result": value}. Where a lookup returns several rows, the last row is kept, and
    /// row-conversion failures are caught and returned as null.
    /// </summary>
    public class GenetecStorageHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the current request's context so that helpers such as BuildJSONEventList,
        /// GetLanguage, GetBase64 and saveWorkspace can read the query string, session and server
        /// paths without taking a parameter. ProcessRequest assigns it right after the base call,
        /// before any helper is used.
        /// </summary>
        private HttpContext _context;

        /// <summary>
        /// Dispatches on the "action" parameter and, when it is absent, on "objType". Action
        /// branches end the response themselves. Only the no-action path reaches the Flush and End
        /// at the bottom, so a new branch must either end the response or rely on that final block.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            string strList = string.Empty;
            string toReturn = string.Empty;
            // These paging bounds stay -1 unless the cameradata branch parses them. int.TryParse
            // overwrites its out value with 0 when the parameter is missing or not a number, so -1
            // reaches the service only from the CheckBookmark branch, which never parses them.
            int start = -1;
            int limit = -1;
            int cameraid = 0;
            string objType = string.Empty;
            // This proxy is shared by the CheckBookmark and GetSnapShot branches. The other
            // branches create their own WS_Access2 instances.
            WebDesktopApp.WS_Access.WS_Access2 accessWs2 = new WebDesktopApp.WS_Access.WS_Access2();

            #region
            // Each action name is compared with string.Equals, which is case-sensitive and needs
            // an exact match. An unknown action writes nothing, and because action is non-null,
            // the final Flush and End block is skipped too.
            if (context.Request["action"] != null)
            {
                // Reads one bookmark by "bookmarkID". The value under "result" is itself a JSON
                // string, because the Bookmark is serialized once and then the wrapper is
                // serialized again. A client must parse twice, for example
                // {"result":"{\"CameraBookmarkID\":5,...}"}.
                if (context.Request["action"].Equals("ReadBookmark"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string bookmarkIdString = string.Empty;
                    if(_context.Request["bookmarkID"] != null) 
                    {
                        bookmarkIdString = _context.Request["bookmarkID"];
                    }
                    int bookmarkId = 0;
                    // A missing, blank or non-numeric id such as "12a" answers {"result":""} at
                    // once. Zero and negative ids pass this check, but ReadBookmark rejects them,
                    // so they end in the same empty result.
                    if (string.IsNullOrWhiteSpace(bookmarkIdString) || !int.TryParse(bookmarkIdString, out bookmarkId))
                    {
                        result = new JObject();
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    Bookmark bookmarkObject = ReadBookmark(bookmarkId);
                    if (bookmarkObject == null)
                    {
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    result.Add("result", JsonConvert.SerializeObject(bookmarkObject));
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("CreateBookmark"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string bookmarkObject = string.Empty;
                    if (_context.Request["bookmark"] != null)
                    {
                        bookmarkObject = _context.Request["bookmark"];
                    }
                    if (string.IsNullOrEmpty(bookmarkObject))
                    {
                        result = new JObject();
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    Bookmark newBookmark = CreateBookmark(bookmarkObject);
                    if (newBookmark == null)
                    {
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    result.Add("result", JsonConvert.SerializeObject(newBookmark));
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("UpdateBookmark"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string bookmarkObject = string.Empty;
                    if (_context.Request["bookmark"] != null)
                    {
                        bookmarkObject = _context.Request["bookmark"];
                    }
                    if (string.IsNullOrEmpty(bookmarkObject))
                    {
                        result = new JObject();
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    Bookmark newBookmark = UpdateBookmark(bookmarkObject);
                    if (newBookmark == null)
                    {
                        result.Add("result", false);
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    result.Add("result", true);
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("SaveWorkSpace"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string workSpaceObject = string.Empty;
                    if (_context.Request["workSpace"] != null)
                    {
                        workSpaceObject = _context.Request["workSpace"];
                    }
                    if (string.IsNullOrEmpty(workSpaceObject))
                    {
                        // This writes the bare text "False", not a JSON object, because
                        // HttpResponse.Write(object) writes the value's ToString. The success path
                        // below instead writes {"result":true} or {"result":false}.
                        _context.Response.Write(false);
                        _context.Response.End();
                        return;
                    }
                    bool saved = saveWorkspace(workSpaceObject);
                    result.Add("result", saved);
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("GetCamerasByIds"))
                {
                    string camerasIds = string.Empty;
                    if (_context.Request["camerasIds"] != null)
                    {
                        camerasIds = _context.Request["camerasIds"];
                    }

                    WebDesktopApp.WS_Configuration.WS_Configuration wsConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
                    var result = new JObject();
                    DataTable dtResult = wsConfig.GetCamerasByIds(camerasIds);
                    // Json.NET writes a DataTable as an array with one object per row, keyed by
                    // column name. The response is that array itself, with no result wrapper.
                    _context.Response.Write(JsonConvert.SerializeObject(dtResult));
                    _context.Response.End();
                    return;
                }

                else if (context.Request["action"].Equals("DeleteBookmark"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string bookmarkIdString = string.Empty;
                    if (_context.Request["bookmarkID"] != null)
                    {
                        bookmarkIdString = _context.Request["bookmarkID"];
                    }
                    int bookmarkId = 0;
                    if (string.IsNullOrWhiteSpace(bookmarkIdString) || !int.TryParse(bookmarkIdString, out bookmarkId))
                    {
                        result = new JObject();
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    bool deleted = DeleteBookmark(bookmarkId);
                    result.Add("result", deleted);
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("getSeverity"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string eventSeverityId = string.Empty;
                    if (_context.Request["eventSeverityId"] != null)
                    {
                        eventSeverityId = _context.Request["eventSeverityId"];
                    }
                    int eventSeverity = -1;
                    int.TryParse(eventSeverityId, out eventSeverity);
                    ClassSeverity severity = GetSeverity(eventSeverity);
                    // GetSeverity returns null only when the service returns no table. An empty
                    // table yields a ClassSeverity with default values, which is serialized as a
                    // normal result.
                    if (severity == null)
                    {
                        result = new JObject();
                        result.Add("result", string.Empty);
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    result.Add("result", JsonConvert.SerializeObject(severity));
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("CheckBookmark"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    cameraid = 0;
                    if (context.Request["idcamera"] != null)
                    {
                        int.TryParse(context.Request["idcamera"], out cameraid);
                    }
                    DataTable snapshotData = null;
                    string bookmarkDateString = string.Empty;
                    if (context.Request["bookmarkDateString"] != null)
                    {
                        bookmarkDateString = context.Request["bookmarkDateString"];
                    }
                    if (!string.IsNullOrWhiteSpace(bookmarkDateString))
                    {
                        DateTime bookmarkDate;
                        // If the date string cannot be parsed, bookmarkDate is DateTime.MinValue,
                        // and that value is what the service receives for both bounds.
                        DateTime.TryParse(bookmarkDateString, out bookmarkDate);

                        List<Filter> sFilters = new List<Filter>();
                        if (context.Request["filters"] != null)
                        {
                            sFilters = GetFilterConditions(context.Request["filters"].ToString());
                        }
                        // start and limit are still -1 here, because only the cameradata branch
                        // parses them. The language comes from Util's current-language lookup, the
                        // same call GetLanguage wraps, but this call gets no default.
                        snapshotData = accessWs2.GetGenetecSnapshots(cameraid, start, limit, bookmarkDate, bookmarkDate, Util.GetCurrentLangForGartatro(_context, true));
                    }
                    if (snapshotData != null && snapshotData.Rows.Count > 0)
                    {
                        // This is a direct unboxing cast, so the IdSnapshot column must hold an
                        // int. Only the first row is used, even when several snapshots match.
                        int snapshotId = (int)snapshotData.Rows[0]["IdSnapshot"];
                        if (snapshotId > 0)
                        {
                            Bookmark bookmarkObject = ReadBookmark(snapshotId);
                            if (bookmarkObject != null)
                            {
                                result.Add("result", JsonConvert.SerializeObject(bookmarkObject));
                                strReturn = JsonConvert.SerializeObject(result);
                                _context.Response.Write(strReturn);
                                _context.Response.End();
                                return;
                            }
                        }
                    }
                    // Every path that does not find a bookmark ends here with {"result":""},
                    // including a blank date, no rows and a non-positive id.
                    result = new JObject();
                    result.Add("result", "");
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("CheckValidDownload"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string fileName = string.Empty;
                    if (context.Request["fileName"] != null)
                    {
                        fileName = context.Request["fileName"];
                    }

                    // The cast expects the session to hold a WS_Access.User under "currentUser".
                    // Its _iUserID is read directly with no null check.
                    WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                    bool exists = CheckValidDownload(currentUser._iUserID, fileName);
                    result = new JObject();
                    result.Add("result", exists);
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("GetSnapShot"))
                {
                    var res = JsonConvert.SerializeObject(accessWs2.getSnapshot(int.Parse(context.Request["CameraStatusInstanceID"])));
                    _context.Response.Write(res);
                    _context.Response.End();
                }
                else if (context.Request["action"].Equals("GetCameraInfo"))
                {
                    string strReturn = string.Empty;
                    JObject result = new JObject();
                    string cameraIdString = string.Empty;
                    if (_context.Request["cameraID"] != null)
                    {
                        cameraIdString = _context.Request["cameraID"];
                    }
                    int cameraId = 0;
                    if (string.IsNullOrWhiteSpace(cameraIdString) || !int.TryParse(cameraIdString, out cameraId))
                    {
                        result = new JObject();
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    CameraInfo bookmarkObject = GetCameraInfo(cameraId);
                    if (bookmarkObject == null)
                    {
                        result.Add("result", "");
                        strReturn = JsonConvert.SerializeObject(result);
                        _context.Response.Write(strReturn);
                        _context.Response.End();
                        return;
                    }
                    result.Add("result", JsonConvert.SerializeObject(bookmarkObject));
                    strReturn = JsonConvert.SerializeObject(result);
                    _context.Response.Write(strReturn);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("checkevents"))
                {
                    string eventCode = string.Empty;
                    if (_context.Request["eventCode"] != null)
                    {
                        eventCode = _context.Request["eventCode"];
                    }
                    toReturn = GetEventStatus(eventCode);
                    _context.Response.Write(toReturn);
                    _context.Response.End();
                }
                else if (context.Request["action"].Equals("availablecameradata"))
                {
                    _context.Response.ContentType = "application/json";
                    WebDesktopApp.WS_Access.WS_Access2 access2 =
                        new WebDesktopApp.WS_Access.WS_Access2();

                    int.TryParse(_context.Request["idcamera"], out cameraid);

                    DataTable grouping = access2.BookmarkDatesTimes(cameraid);
                    if (grouping != null)
                    {
                        List<NDataGrouping> obj = new List<NDataGrouping>();
                        bool exists = false;
                        bool timeExists = false;
                        // Each row goes into the first group with the same "days" value. Only that
                        // group's first time is compared. If it matches, the row is skipped; any
                        // other time is appended. For example, rows (d1,t1), (d1,t1), (d1,t2) give
                        // d1:[t1,t2]. A day with no group yet starts a new one holding that row's
                        // time.
                        for (int i = 0; i < grouping.Rows.Count; i++)
                        {
                            exists = false;
                            timeExists = false;
                            DataRow row = grouping.Rows[i];
                            NDataGrouping elemento = new NDataGrouping();
                            if (obj.Count > 0)
                            {
                                for (int j = 0; j < obj.Count; j++)
                                {
                                    // The "as string" casts turn DBNull or non-string cells into
                                    // null, so null days form their own group.
                                    if (obj[j].days == row["days"] as string)
                                    {
                                        exists = true;
                                        if (obj[j].time.Count > 0 && obj[j].time[0] == (row["time"] as string))
                                        {
                                            timeExists = true;
                                        }
                                        if (timeExists)
                                        {
                                            break;
                                        }
                                        obj[j].time.Add(row["time"] as string);
                                        break;
                                    }
                                }
                            }
                            if (exists == false)
                            {
                                elemento.days = row["days"] as string;
                                elemento.time = new List<string>();
                                elemento.time.Add(row["time"] as string);
                                obj.Add(elemento);
                            }
                        }
                        strList = JsonConvert.SerializeObject(new GenetecStorageResponse<NDataGrouping>
                        {
                            list = obj,
                            Count = obj.Count
                        });
                        if (strList == string.Empty)
                        {
                            strList = "[]";
                        }
                        _context.Response.Write(strList);
                        _context.Response.End();
                    }
                }
                else if (context.Request["action"].Equals("cameraevents"))
                {
                    if (context.Request["selectedEventCode"] != "")
                    {
                        strList = BuildJSONEventList(context.Request["selectedEventCode"]);
                    }
                    else
                    {
                        strList = BuildJSONEventList("");
                    }

                    if (strList == string.Empty)
                    {
                        strList = "[]";
                    }
                    _context.Response.Write(strList);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("gettags"))
                {

                    strList = BuildJSONTagsList();

                    if (strList == string.Empty)
                    {
                        strList = "[]";
                    }
                    _context.Response.Write(strList);
                    _context.Response.End();
                    return;
                }


                else if (context.Request["action"].Equals("cameracommand"))
                {
                    _context.Response.ContentType = "application/json";
                    WebDesktopApp.WS_Access.WS_Access2 access2 =
                        new WebDesktopApp.WS_Access.WS_Access2();

                    int.TryParse(context.Request["idcamera"], out cameraid);

                    DataTable commands = access2.GetGenetecCommands(cameraid);
                    if (commands != null)
                    {
                        List<NCommand> obj = new List<NCommand>();
                        for (int i = 0; i < commands.Rows.Count; i++)
                        {
                            DataRow row = commands.Rows[i];
                            NCommand elemento = new NCommand();
                            elemento.Name = row["Name"] as string;
                            obj.Add(elemento);
                        }
                        strList = JsonConvert.SerializeObject(new GenetecStorageResponse<NCommand>
                        {
                            list = obj,
                            Count = obj.Count
                        });

                        if (strList == string.Empty)
                        {
                            strList = "[]";
                        }
                        _context.Response.Write(strList);
                        _context.Response.End();
                        return;
                    }
                }
                else if (context.Request["action"].Equals("createbookmarkdata"))
                {
                    _context.Response.ContentType = "application/json";
                    int result = 0;
                    try
                    {
                        NBookmark dataAction = JsonConvert.DeserializeObject<NBookmark>(_context.Request["data"]);

                        WebDesktopApp.WS_Access.WS_Access2 access2 =
                            new WebDesktopApp.WS_Access.WS_Access2();
                        int.TryParse(context.Request["idcamera"], out cameraid);

                        // BookmarkDate must be present, because .Value on a null nullable throws
                        // and the catch turns that into 0. The custom format uses 24-hour time, so
                        // 3 pm is written as "15:00:00".
                        var dateStart = dataAction.BookmarkDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        string protectionStart = string.Empty;
                        string end = string.Empty;
                        // Only an IsProtected of exactly 1 sends a protection window, and then
                        // both From and To must be set. Any other value, including 2, sends empty
                        // strings for both bounds.
                        if (dataAction.IsProtected == 1)
                        {
                            protectionStart = dataAction.From.Value.ToString("yyyy-MM-dd HH:mm:ss");
                            end = dataAction.To.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            protectionStart = string.Empty;
                            end = string.Empty;
                        }
                        string notes = "";
                        string tags = "";
                        string eventCode = "";
                        if (dataAction.Tags != null)
                        {
                            tags = dataAction.Tags;
                        }
                        if (dataAction.Notes != null)
                        {
                            notes = dataAction.Notes;
                        }
                        if (dataAction.EventCode != null)
                        {
                            eventCode = dataAction.EventCode;
                        }
                        // A blank Snapshot skips the insert and returns 0, which matches the rule
                        // that CreateBookmark enforces for the other create action.
                        if (!string.IsNullOrWhiteSpace(dataAction.Snapshot))
                        {
                            result = access2.InsertBookmark(cameraid, tags, notes, eventCode, dataAction.IsProtected, dateStart, protectionStart, end, dataAction.Snapshot);
                            Logger.Debug(string.Format("GenetecStorageHandler||BookmarkID: {0}||", result));
                        }
                        else
                        { 
                            result = 0;
                            Logger.Debug("GenetecStorageHandler||Snapshot value is empty. No action performed||");
                        }
                        
                    }
                    catch (Exception)
                    {
                        result = 0;
                    }
                    // The reply is always a JSON object, so the empty-string fallback that follows
                    // never applies here.
                    strList = JsonConvert.SerializeObject(new JObject() { { "result", result } });

                    if (strList == string.Empty)
                    {
                        strList = "[]";
                    }
                    _context.Response.Write(strList);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("getbookmarkdata"))
                {
                    _context.Response.ContentType = "application/json";
                    WebDesktopApp.WS_Access.WS_Access2 access2 =
                        new WebDesktopApp.WS_Access.WS_Access2();

                    int idBookmark = 0;
                    int.TryParse(_context.Request["idBookmark"], out idBookmark);
                    DataTable bookmarkDataResult = access2.BookmarkData(idBookmark);
                    if (bookmarkDataResult != null)
                    {
                        List<NBookmark> obj = new List<NBookmark>();
                        for (int i = 0; i < bookmarkDataResult.Rows.Count; i++)
                        {
                            DataRow row = bookmarkDataResult.Rows[i];
                            NBookmark elemento = new NBookmark();
                            // These are direct unboxing casts, so IdBookmark, IsProtected and
                            // BookmarkDate must be non-null in every row. From and To are the only
                            // columns that may hold DBNull, which becomes a null DateTime.
                            elemento.idBookmark = (int)row["IdBookmark"];
                            elemento.Tags = row["Tags"] as string;
                            elemento.Notes = row["Notes"] as string;
                            elemento.EventCode = row["EventCode"] as string;
                            elemento.IsProtected = (int)row["IsProtected"];
                            elemento.BookmarkDate = (DateTime)row["BookmarkDate"];
                            if (!DBNull.Value.Equals(row["From"]))
                            {
                                elemento.From = (DateTime)row["From"];
                            }
                            else
                            {
                                elemento.From = null;
                            }
                            if (!DBNull.Value.Equals(row["To"]))
                            {
                                elemento.To = (DateTime)row["To"];
                            }
                            else
                            {
                                elemento.To = null;
                            }
                            obj.Add(elemento);
                        }
                        strList = JsonConvert.SerializeObject(new GenetecStorageResponse<NBookmark>
                        {
                            list = obj,
                            Count = obj.Count
                        });
                        if (strList == string.Empty)
                        {
                            strList = "[]";
                        }
                        _context.Response.Write(strList);
                        _context.Response.End();
                        return;
                    }
                }
                else if (context.Request["action"].Equals("updatebookmarkdata"))
                {
                    _context.Response.ContentType = "application/json";
                    int result = 0;
                    try
                    {
                        NBookmark dataAction = JsonConvert.DeserializeObject<NBookmark>(_context.Request["data"]);

                        WebDesktopApp.WS_Access.WS_Access2 access2 =
                            new WebDesktopApp.WS_Access.WS_Access2();
                        int.TryParse(context.Request["idcamera"], out cameraid);

                        var dateStart = dataAction.BookmarkDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        string protectionStart = string.Empty;
                        string end = string.Empty;
                        if (dataAction.IsProtected == 1)
                        {
                            protectionStart = dataAction.From.Value.ToString("yyyy-MM-dd HH:mm:ss");
                            end = dataAction.To.Value.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            protectionStart = string.Empty;
                            end = string.Empty;
                        }
                        string notes = "";
                        string tags = "";
                        string eventCode = "";
                        if (dataAction.Tags != null)
                        {
                            tags = dataAction.Tags;
                        }
                        if (dataAction.Notes != null)
                        {
                            notes = dataAction.Notes;
                        }
                        if (dataAction.EventCode != null)
                        {
                            eventCode = dataAction.EventCode;
                        }
                        // No Snapshot is required on this path, unlike createbookmarkdata and the
                        // UpdateBookmark helper. The service's integer result is returned as it
                        // is.
                        result = access2.UpdateBookmark(dataAction.idBookmark, tags, notes, eventCode, dataAction.IsProtected, dateStart, protectionStart, end);
                    }
                    catch (Exception)
                    {
                        result = 0;
                    }
                    strList = JsonConvert.SerializeObject(new JObject() { { "result", result } });

                    if (strList == string.Empty)
                    {
                        strList = "[]";
                    }
                    _context.Response.Write(strList);
                    _context.Response.End();
                    return;
                }
                else if (context.Request["action"].Equals("savesnapshot"))
                {
                    int result = 0;
                    if (context.Request["FileName"] != null)
                    {
                        string fileName = context.Request["FileName"];
                        if (context.Request["Snapshot"] != null)
                        {
                            string base64Snapshot = context.Request["Snapshot"];
                            int.TryParse(context.Request["idcamera"], out cameraid);

                            if (cameraid > 0)
                            {
                                WebDesktopApp.WS_Access.WS_Access2 access2 =
                                    new WebDesktopApp.WS_Access.WS_Access2();
                                WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                                if (currentUser != null)
                                {
                                    string snapDate = context.Request["SnapshotDate"];
                                    if(string.IsNullOrWhiteSpace(snapDate))
                                    {
                                        // Without a SnapshotDate, the server's local time is used,
                                        // formatted like the other dates sent to the service.
                                        snapDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                    }

                                    result = access2.SaveSnapshot(cameraid, "Snapshot", base64Snapshot, currentUser._iUserID, snapDate);
                                }
                            }
                        }
                    }
                    strList = JsonConvert.SerializeObject(new JObject() { { "result", result } });

                    if (strList == string.Empty)
                    {
                        strList = "[]";
                    }
                    _context.Response.Write(strList);
                    _context.Response.End();
                    return;
                }
            }
            #endregion

            else if (context.Request["objType"] != null && context.Request["objType"].Equals("cameradata"))
            {
                // Returns a page of snapshots for a camera as NData items. It queries the page,
                // adds event-detail columns, fills them in from each row's event code, applies the
                // client's filters and sorters to the rows, and writes the list envelope. Nothing
                // is written when there is no session user.
                WebDesktopApp.WS_Access.WS_Access2 access2 =
                    new WebDesktopApp.WS_Access.WS_Access2();

                String from = context.Request["from"];
                cameraid = 0;
                // Load Handler parameters
                if (context.Request["idcamera"] != null)
                {
                    int.TryParse(context.Request["idcamera"], out cameraid);
                }
                // Missing or non-numeric start and limit become 0 through TryParse.
                int.TryParse(context.Request["start"], out start);
                int.TryParse(context.Request["limit"], out limit);

                DateTime dateFrom;
                DateTime dateTo;

                WebDesktopApp.WS_Access.WS_Access2 ws_Access = new WebDesktopApp.WS_Access.WS_Access2();
                WebDesktopApp.WS_Access.User sUser = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                OmniaUserRights rghts = OmniaUserRights.GetRightsFromSession(context.Session);
                if (sUser != null)
                {
                    DataTable snapshotData = new DataTable();
                    List<Filter> sFilters = new List<Filter>();
                    List<Sorter> sSorters = new List<Sorter>();
                    if (context.Request["filters"] != null)
                    {
                        sFilters = GetFilterConditions(context.Request["filters"].ToString());
                    }
                    if (_context.Request["sorters"] != null)
                    {
                        sSorters = GetSortConditions(_context.Request["sorters"].ToString());
                    }
                    // An unparsable or missing date becomes DateTime.MinValue, and that value is
                    // passed to the snapshot query as it is.
                    DateTime.TryParse(context.Request["from"], out dateFrom);
                    DateTime.TryParse(context.Request["to"], out dateTo);
                    snapshotData = access2.GetGenetecSnapshots(cameraid, start, limit, dateFrom, dateTo, Util.GetCurrentLangForGartatro(_context, true));

                    // The enrichment loop and the NData mapping below read and write these columns
                    // by name. Adding any that the service did not return keeps those accesses
                    // from throwing.
                    if (!snapshotData.Columns.Contains("EventTitle"))
                    {
                        snapshotData.Columns.Add("EventTitle", typeof(string));
                    }
                    if (!snapshotData.Columns.Contains("EventLocation"))
                    {
                        snapshotData.Columns.Add("EventLocation", typeof(string));
                    }
                    if (!snapshotData.Columns.Contains("EventType"))
                    {
                        snapshotData.Columns.Add("EventType", typeof(string));
                    }
                    if (!snapshotData.Columns.Contains("EventSubType"))
                    {
                        snapshotData.Columns.Add("EventSubType", typeof(string));
                    }
                    if (!snapshotData.Columns.Contains("EventStatus"))
                    {
                        snapshotData.Columns.Add("EventStatus", typeof(string));
                    }
                    if (!snapshotData.Columns.Contains("Severity"))
                    {
                        snapshotData.Columns.Add("Severity", typeof(int));
                    }
                    if (!snapshotData.Columns.Contains("ClassSeverityColor"))
                    {
                        snapshotData.Columns.Add("ClassSeverityColor", typeof(string));
                    }
                    if (!snapshotData.Columns.Contains("ClassSeverityDescription"))
                    {
                        snapshotData.Columns.Add("ClassSeverityDescription", typeof(string));
                    }
                    if (!snapshotData.Columns.Contains("EventIcon"))
                    {
                        snapshotData.Columns.Add("EventIcon", typeof(string));
                    }
                    // Fills the event columns for each row that has an event code. Rows whose
                    // lookup returns null keep DBNull in these columns. When the lookup finds no
                    // rows, an empty EventInfo is used, which writes nulls and leaves Severity
                    // unset.
                    for (int i = 0; i < snapshotData.Rows.Count; i++)
                    {
                        DataRow row = snapshotData.Rows[i];
                        string eventCode = row["EventCode"] as string;
                        if (!string.IsNullOrWhiteSpace(eventCode))
                        {
                            string lang = GetLanguage();
                            EventInfo eventInfoObj = GetEventInfo(eventCode, lang);
                            if (eventInfoObj != null)
                            {
                                row["ClassSeverityDescription"] = eventInfoObj.ClassSeverityDescription;
                                row["ClassSeverityColor"] = eventInfoObj.ClassSeverityColor;
                                row["EventTitle"] = eventInfoObj.EventTitle;
                                row["EventLocation"] = eventInfoObj.EventLocation;
                                row["EventType"] = eventInfoObj.EventType;
                                row["EventSubType"] = eventInfoObj.EventSubType;
                                row["EventStatus"] = eventInfoObj.EventStatus;
                                row["EventIcon"] = eventInfoObj.EventIconPath;
                                // Maps the raw severity onto four buckets: 1 to 3 become 1, 4 and
                                // 5 become 2, 6 and 7 become 3, and 8 to 10 become 4. Any other
                                // non-zero value becomes -1. For example, 5 is written as 2. A raw
                                // 0 leaves the column DBNull, and that later reads as 0.
                                if (eventInfoObj.Severity != 0)
                                {
                                    int severityInt = eventInfoObj.Severity;
                                    switch (severityInt)
                                    {
                                        case 1:
                                        case 2:
                                        case 3:
                                            eventInfoObj.Severity = 1;
                                            break;
                                        case 4:
                                        case 5:
                                            eventInfoObj.Severity = 2;
                                            break;
                                        case 6:
                                        case 7:
                                            eventInfoObj.Severity = 3;
                                            break;
                                        case 8:
                                        case 9:
                                        case 10:
                                            eventInfoObj.Severity = 4;
                                            break;
                                        default:
                                            eventInfoObj.Severity = -1;
                                            break;
                                    }
                                    row["Severity"] = eventInfoObj.Severity;
                                }

                                // Replaces the status codes A, C and T with localized text from
                                // the global resource class, using the current UI culture. Other
                                // codes stay as they are, and any failure here is ignored so that
                                // the row keeps its code.
                                try
                                {
                                    switch (row["EventStatus"].ToString())
                                    {
                                        case "A":
                                            row["EventStatus"] = HttpContext.GetGlobalResourceObject("Genetec", "StatusActivate") as string;
                                            break;
                                        case "C":
                                            row["EventStatus"] = HttpContext.GetGlobalResourceObject("Genetec", "StatusClosed") as string;
                                            break;
                                        case "T":
                                            row["EventStatus"] = HttpContext.GetGlobalResourceObject("Genetec", "StatusTerminated") as string;
                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    // Filtering and sorting run on the rows the service already returned for this
                    // page. They cannot bring in rows from other pages, and the total written as
                    // Count still comes from the service's TotalCount column.
                    if (snapshotData != null)
                    {
                        DataTable dtResult = snapshotData.Copy();
                        string condition = "";
                        string sortCondition = "";
                        // Builds a DataTable.Select expression. The first clause has no leading
                        // AND and later ones add " AND ". The field names and values come from the
                        // request unchanged.
                        if (sFilters.Count > 0)
                        {
                            for (int i = 0; i < sFilters.Count; i++)
                            {
                                if (condition == "")
                                {
                                    switch (sFilters[i].FieldContentType)
                                    {
                                        case GenetecStorageHandler.Filter.FieldType.Text:
                                            if (sFilters[i].Op == Filter.OperationEnum.CONTAINS)
                                            {
                                                // In a DataTable expression, * is a wildcard, so a
                                                // CONTAINS filter for "cam" on Description gives
                                                // "Description like '*cam*'". Every text operator
                                                // other than CONTAINS becomes an equality test.
                                                condition = string.Format("{0} like '*{1}*' ", sFilters[i].Field, sFilters[i].Value);
                                            }
                                            else
                                            {
                                                condition = string.Format("{0} = '{1}' ", sFilters[i].Field, sFilters[i].Value);
                                            }
                                            break;
                                        case GenetecStorageHandler.Filter.FieldType.Numeric:
                                            condition = string.Format("{0} = {1} ", sFilters[i].Field, sFilters[i].Value);
                                            break;
                                        case GenetecStorageHandler.Filter.FieldType.DateTime:

                                            // Convert.ToDateTime parses with the current culture.
                                            // A value that does not parse throws here, and that
                                            // exception is not caught in this method.
                                            DateTime sDate = new DateTime();
                                            sDate = Convert.ToDateTime(sFilters[i].Value);
                                            if (sFilters[i].Op == GenetecStorageHandler.Filter.OperationEnum.EQUALS)
                                            {
                                                // EQUALS covers the whole calendar day. For example,
                                                // a Time filter on a day D gives "(Time >= 'D
                                                // 00:00:00' AND Time <= 'D 23:59:59')", with the
                                                // month and day padded to two digits, so March is
                                                // written as "03".
                                                condition = condition + string.Format("({0} >= {1}", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                                                condition = condition + string.Format(" AND {0} <= {1}", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 23:59:59')");

                                            }
                                            else if (sFilters[i].Op == GenetecStorageHandler.Filter.OperationEnum.BEFORE)
                                            {
                                                // BEFORE keeps rows strictly before midnight
                                                // starting the chosen day. AFTER keeps rows strictly
                                                // after 23:59:59 of that day, so neither includes
                                                // the day itself.
                                                condition = condition + string.Format("{0} < {1} ", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                                            }
                                            else if (sFilters[i].Op == GenetecStorageHandler.Filter.OperationEnum.AFTER)
                                            {
                                                condition = condition + string.Format("{0} > {1} ", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 23:59:59'");
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (sFilters[i].FieldContentType)
                                    {
                                        case GenetecStorageHandler.Filter.FieldType.Text:
                                            if (sFilters[i].Op == Filter.OperationEnum.CONTAINS)
                                            {
                                                condition = condition + string.Format(" AND {0} like '*{1}*' ", sFilters[i].Field, sFilters[i].Value);
                                            }
                                            else
                                            {
                                                condition = condition + string.Format(" AND {0} = '{1}' ", sFilters[i].Field, sFilters[i].Value);
                                            }
                                            break;
                                        case GenetecStorageHandler.Filter.FieldType.Numeric:
                                            condition = condition + string.Format(" AND {0} = {1} ", sFilters[i].Field, sFilters[i].Value);
                                            break;
                                        case GenetecStorageHandler.Filter.FieldType.DateTime:

                                            DateTime sDate = new DateTime();
                                            sDate = Convert.ToDateTime(sFilters[i].Value);
                                            if (sFilters[i].Op == GenetecStorageHandler.Filter.OperationEnum.EQUALS)
                                            {
                                                condition = condition + string.Format(" AND ({0} >= {1}", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                                                condition = condition + string.Format(" AND {0} <= {1}", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 23:59:59')");

                                            }
                                            else if (sFilters[i].Op == GenetecStorageHandler.Filter.OperationEnum.BEFORE)
                                            {
                                                condition = condition + string.Format(" AND {0} < {1} ", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                                            }
                                            else if (sFilters[i].Op == GenetecStorageHandler.Filter.OperationEnum.AFTER)
                                            {
                                                condition = condition + string.Format(" AND {0} > {1} ", sFilters[i].Field, "'" + sDate.Year.ToString() + "-" + sDate.Month.ToString().PadLeft(2, '0') + "-" + sDate.Day.ToString().PadLeft(2, '0') + " 23:59:59'");
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        // Joins the sorters into a DataView sort string. For example, Time DESC
                        // followed by CameraCode ASC gives "Time DESC,CameraCode ASC". The
                        // separator before an ASC term has no space, but the separator before a
                        // DESC term does.
                        if (sSorters.Count > 0)
                        {
                            for (int i = 0; i < sSorters.Count; i++)
                            {
                                if (sortCondition == "")
                                {
                                    switch (sSorters[i].Op)
                                    {
                                        case Sorter.OperationEnum.ASC:
                                            sortCondition = string.Format("{0} {1}", sSorters[i].Field, "ASC");
                                            break;
                                        case Sorter.OperationEnum.DESC:
                                            sortCondition = string.Format("{0} {1}", sSorters[i].Field, "DESC");
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (sSorters[i].Op)
                                    {
                                        case Sorter.OperationEnum.ASC:
                                            sortCondition = sortCondition + string.Format(",{0} {1}", sSorters[i].Field, "ASC");
                                            break;
                                        case Sorter.OperationEnum.DESC:
                                            sortCondition = sortCondition + string.Format(", {0} {1}", sSorters[i].Field, "DESC");
                                            break;
                                    }
                                }
                            }
                        }
                        if (dtResult != null)
                        {
                            // dtResult is a full copy of the page. It is only cleared and refilled
                            // when a filter or a sort exists; otherwise the rows go out unchanged
                            // and in service order.
                            if (condition != "" || sortCondition != "")
                            {
                                // Clear removes the rows but keeps the columns, so ImportRow can
                                // copy the matching rows back with the same schema.
                                dtResult.Clear();
                                if (condition != "" && sortCondition != "")
                                {
                                    DataRow[] results = snapshotData.Select(condition, sortCondition);

                                    foreach (DataRow row in results)
                                    {
                                        dtResult.ImportRow(row);
                                    }
                                    int count = results.Length;
                                }
                                else if (condition != "" && sortCondition == "")
                                {
                                    DataRow[] results = snapshotData.Select(condition);
                                    foreach (DataRow row in results)
                                    {
                                        dtResult.ImportRow(row);
                                    }
                                    int count = results.Length;
                                }
                                else if (condition == "" && sortCondition != "")
                                {
                                    // An empty filter expression matches every row, so this path
                                    // only reorders the rows.
                                    DataRow[] results = snapshotData.Select("", sortCondition);

                                    foreach (DataRow row in results)
                                    {
                                        dtResult.ImportRow(row);
                                    }
                                }
                            }
                        }
                        // Converts each remaining row to an NData item. The direct casts on
                        // IdSnapshot, Time, IsProtected, CameraID and TotalCount need non-null
                        // values of those exact types in every row.
                        if (dtResult != null)
                        {
                            List<NData> obj = new List<NData>();
                            for (int i = 0; i < dtResult.Rows.Count; i++)
                            {
                                DataRow row = dtResult.Rows[i];
                                NData elemento = new NData();
                                elemento.IdSnapshot = (int)row["IdSnapshot"];
                                try
                                {
                                    // The "as" cast gives null when ParameterValue is not a byte
                                    // array. Json.NET writes byte arrays as base64 strings.
                                    elemento.Snapshot = row["ParameterValue"] as byte[];
                                }
                                catch (Exception)
                                {
                                    elemento.Snapshot = new byte[0];
                                }
                                elemento.Tags = row["Tags"] as string;
                                elemento.Note = row["Note"] as string;
                                elemento.Time = (DateTime)row["Time"];
                                elemento.IsProtected = (int)row["IsProtected"];
                                elemento.CameraID = (int)row["CameraID"];
                                elemento.CamGuiId = row["CamGuiId"] as string;
                                elemento.CameraID = (int)row["CameraID"];
                                elemento.CameraCode = row["CameraCode"] as string;
                                elemento.ClassSeverityDescription = row["ClassSeverityDescription"] as string;
                                elemento.ClassSeverityColor = row["ClassSeverityColor"] as string;
                                // A DBNull severity, meaning no event or a raw severity of 0,
                                // becomes 0. Otherwise the bucketed value set above is used.
                                elemento.Severity = row["Severity"] as int? ?? 0;
                                elemento.EventIcon = row["EventIcon"] as string;
                                elemento.Description = row["Description"] as string;
                                elemento.EventCode = row["EventCode"] as string;
                                elemento.count = (int)row["TotalCount"];
                                // The event is looked up a second time for each row. The fields
                                // set from that lookup replace the values copied from the row,
                                // including EventIcon, and EventStatus starts again from the raw
                                // code before it is localized below.
                                string eventCode = elemento.EventCode;
                                if (!string.IsNullOrWhiteSpace(eventCode))
                                {
                                    string lang = GetLanguage();
                                    EventInfo eventInfoObj = GetEventInfo(eventCode, lang);
                                    if (eventInfoObj != null)
                                    {
                                        elemento.EventTitle = eventInfoObj.EventTitle;
                                        elemento.EventLocation = eventInfoObj.EventLocation;
                                        elemento.EventType = eventInfoObj.EventType;
                                        elemento.EventSubType = eventInfoObj.EventSubType;
                                        elemento.EventStatus = eventInfoObj.EventStatus;
                                        elemento.EventIcon = eventInfoObj.EventIconPath;
                                        elemento.ClassSeverityColor = eventInfoObj.ClassSeverityColor;
                                        elemento.ClassSeverityDescription = eventInfoObj.ClassSeverityDescription;
                                        try
                                        {
                                            if (elemento.EventStatus == "A")
                                            {
                                                elemento.EventStatus = HttpContext.GetGlobalResourceObject("Genetec", "StatusActivate") as string;
                                            }
                                            if (elemento.EventStatus == "C")
                                            {
                                                elemento.EventStatus = HttpContext.GetGlobalResourceObject("Genetec", "StatusClosed") as string;
                                            }
                                            if (elemento.EventStatus == "T")
                                            {
                                                elemento.EventStatus = HttpContext.GetGlobalResourceObject("Genetec", "StatusTerminated") as string;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                obj.Add(elemento);
                            }
                            GenetecStorageResponse<NData> nResponse = new GenetecStorageResponse<NData>();
                            nResponse.list = obj;
                            // Count is the TotalCount of the first item, giving the total the
                            // service reports for paging, and 0 when the list is empty. It is not
                            // the number of items in this page.
                            nResponse.Count = obj.FirstOrDefault()?.count ?? 0;
                            context.Response.Write(JsonConvert.SerializeObject(nResponse));
                        }
                    }
                }
            }
            // Only requests without an action reach this point, so that the cameradata output, or
            // the empty body when no branch matched, is sent and the request ends.
            if (context.Request["action"] == null)
            {
                context.Response.Flush();
                context.Response.End();
            }
        }

        /// <summary>
        /// Deserializes the client's views, copies them into the WS_Access proxy types and saves
        /// them for the session user. Every view must carry a layouts array, because each one is
        /// projected with Select.
        /// </summary>
        private bool saveWorkspace(string workSpaceStr)
        {
            List<view> wviews = JsonConvert.DeserializeObject<List<view>>(workSpaceStr);
            WebDesktopApp.WS_Access.WS_Access2 ws_Access2 = new WebDesktopApp.WS_Access.WS_Access2();
            return ws_Access2.SaveWorkspace(wviews.Select(x => new WS_Access.view
            {
                id = x.id,
                tabNo = x.tabNo,
                tilesNo = x.tilesNo,
                title = x.title,
                layouts = x.layouts.Select(y => new WS_Access.layouts { code = y.code, guid = y.guid, objectId = y.objectId, tabNo = y.tabNo, text = y.text, viewId = y.viewId }).ToArray()
            }).ToArray(), ((WS_Access.User)_context.Session["currentUser"])._iUserID);
        }


        /// <summary>
        /// Decodes any image format that GDI+ can read and scales it to exactly thumbWidth by
        /// thumbHeight, without keeping the aspect ratio. It returns the thumbnail as PNG bytes.
        /// Bytes that are not an image make Image.FromStream throw.
        /// </summary>
        public static byte[] MakeThumbnail(byte[] myImage, int thumbWidth, int thumbHeight)
        {
            using (var ms = new MemoryStream())
            using (var thumbnail = Image.FromStream(new MemoryStream(myImage)).GetThumbnailImage(thumbWidth, thumbHeight, null, IntPtr.Zero))
            {
                thumbnail.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Returns true when the user's roles contain "ADM" as an exact, case-sensitive match. A
        /// null user or role list is caught and returns false.
        /// </summary>
        private bool isADM(WebDesktopApp.WS_Access.User user)
        {
            try
            {
                foreach (String role in user._vUserRoles)
                {
                    if (role.Equals("ADM"))
                        return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the JSON array of events within the configured range of the camera, at the time
        /// given in "period". Both idcamera and period are read from the current request through
        /// _context. The result is "" when the session is missing, the camera has no non-zero
        /// coordinates, the service returns null or anything throws.
        /// </summary>
        private string BuildJSONEventList(string codeSelected = "")
        {
            // Setup Session parameters into RTL Class
            RTL rtl = new RTL(_context.Session);

            string toReturn = "";

            JArray jOrdering = new JArray();

            try
            {
                // Check Session
                if (_context.Session != null)
                {
                    int idCamera = 0;
                    int.TryParse(_context.Request["idcamera"], out idCamera);

                    DateTime currentTime;
                    DateTime.TryParse(_context.Request["period"], out currentTime);

                    WebDesktopApp.WS_Access.WS_Access2 wsAccess2 = new WebDesktopApp.WS_Access.WS_Access2();
                    System.Data.DataTable cameraData = wsAccess2.GetCameraCoordinates(idCamera);
                    double latitude = 0;
                    double longitude = 0;
                    if (cameraData != null)
                    {
                        // When several coordinate rows come back, the last one wins. The casts
                        // need double columns, and an InvalidCastException falls into the outer
                        // catch.
                        for (int i = 0; i < cameraData.Rows.Count; i++)
                        {
                            latitude = (double)cameraData.Rows[i]["WGS84Latitude"];
                            longitude = (double)cameraData.Rows[i]["WGS84Longitude"];
                        }
                        // A latitude or longitude of exactly 0 counts as missing, so no event
                        // query is made for such a camera.
                        if (latitude != 0 && longitude != 0)
                        {
                            float cameraEventsRange = GetCameraEventsRange();

                            // The range comes from configuration and is passed with the camera's
                            // coordinates and the parsed time to the distance-based event query.
                            System.Data.DataTable genetecEventsData = wsAccess2.GetGenetecEventListByCameraDiscance(idCamera, currentTime, latitude, longitude, cameraEventsRange);
                            if (genetecEventsData != null)
                            {
                                for (int i = 0; i < genetecEventsData.Rows.Count; i++)
                                {
                                    DataRow row = genetecEventsData.Rows[i];
                                    JObject jSubOrdine = new JObject();

                                    int valueS;
                                    int valueSC;
                                    int valueE;
                                    int valueV;

                                    // DBNull.ToString() is empty, so a null Severity, Scheduled,
                                    // Expired or valid cell becomes 0 in the output.
                                    int.TryParse(row["Severity"].ToString(), out valueS);
                                    int.TryParse(row["Scheduled"].ToString(), out valueSC);
                                    int.TryParse(row["Expired"].ToString(), out valueE);
                                    int.TryParse(row["valid"].ToString(), out valueV);
                                    // With a selected code, only rows whose eventCode equals it
                                    // exactly are added. With an empty code, every row is added,
                                    // with the same fields in both cases.
                                    if (codeSelected != "")
                                    {
                                        if (codeSelected==row["eventCode"].ToString())
                                        {
                                            jSubOrdine.Add("eventCode", row["eventCode"] as string);
                                            jSubOrdine.Add("iconName", row["iconName"] as string);
                                            jSubOrdine.Add("eventTitle", row["eventTitle"] as string);
                                            jSubOrdine.Add("streetName", row["streetName"] as string);
                                            jSubOrdine.Add("Type", row["Type"] as string);
                                            jSubOrdine.Add("SubType", row["SubType"] as string);
                                            jSubOrdine.Add("Assignee", row["Assignee"] as string);
                                            jSubOrdine.Add("Severity", valueS);
                                            jSubOrdine.Add("valid", valueV);
                                            jSubOrdine.Add("Scheduled", valueSC);
                                            jSubOrdine.Add("Expired", valueE);
                                            // A non-string mergedInto, including DBNull, is
                                            // written as "".
                                            jSubOrdine.Add("mergedInto", row["mergedInto"] is string ? row["mergedInto"] as string : "");
                                            jOrdering.Add(jSubOrdine);
                                        }
                                    }
                                    else
                                    {
                                        jSubOrdine.Add("eventCode", row["eventCode"] as string);
                                        jSubOrdine.Add("iconName", row["iconName"] as string);
                                        jSubOrdine.Add("eventTitle", row["eventTitle"] as string);
                                        jSubOrdine.Add("streetName", row["streetName"] as string);
                                        jSubOrdine.Add("Type", row["Type"] as string);
                                        jSubOrdine.Add("SubType", row["SubType"] as string);
                                        jSubOrdine.Add("Assignee", row["Assignee"] as string);
                                        jSubOrdine.Add("Severity", valueS);
                                        jSubOrdine.Add("valid", valueV);
                                        jSubOrdine.Add("Scheduled", valueSC);
                                        jSubOrdine.Add("Expired", valueE);
                                        jSubOrdine.Add("mergedInto", row["mergedInto"] is string ? row["mergedInto"] as string : "");
                                        jOrdering.Add(jSubOrdine);
                                    }
                                }
                                toReturn = JsonConvert.SerializeObject(jOrdering);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return toReturn;
        }

        /// <summary>
        /// Reads the event search range from configuration and returns the first ParamValue that
        /// parses as a float, for example "2.5" gives 2.5. float.TryParse uses the current culture,
        /// so a decimal comma or point is read according to that culture. When no value parses or
        /// the call throws, it returns 1.
        /// </summary>
        private float GetCameraEventsRange()
        {
            try
            {
                WebDesktopApp.WS_Configuration.WS_Configuration cnf = new WebDesktopApp.WS_Configuration.WS_Configuration();
                System.Data.DataTable cameraEventsRange = cnf.GetCameraEventsRange();
                if (cameraEventsRange != null && cameraEventsRange.Rows.Count > 0)
                {
                    for (int i = 0; i < cameraEventsRange.Rows.Count; i++)
                    {
                        DataRow row = cameraEventsRange.Rows[i];
                        float rangeValue = 1;
                        if (float.TryParse(row["ParamValue"] as string, out rangeValue))
                        {
                            return rangeValue;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            //default value 1 km
            return 1;
        }

        /// <summary>
        /// Lists every tag name from the access service as JSON. TagID is always written as 0, so
        /// clients can only tell tags apart by name. The result is "" when the session is missing,
        /// the service returns null or the call throws.
        /// </summary>
        private string BuildJSONTagsList()
        {
            // Setup Session parameters into RTL Class
            RTL rtl = new RTL(_context.Session);

            string toReturn = "";

            JArray jOrdering = new JArray();

            try
            {
                // Check Session
                if (_context.Session != null)
                {
                    WebDesktopApp.WS_Access.WS_Access2 wsAccess2 = new WebDesktopApp.WS_Access.WS_Access2();
                    System.Data.DataTable tagsData = wsAccess2.GetTagsList();
                    if (tagsData != null)
                    {
                        for (int i = 0; i < tagsData.Rows.Count; i++)
                        {
                            DataRow row = tagsData.Rows[i];
                            JObject jSubOrdine = new JObject();
                            jSubOrdine.Add("TagID", 0);
                            jSubOrdine.Add("TagName", row["TagName"] as string);

                            jOrdering.Add(jSubOrdine);
                        }
                        toReturn = JsonConvert.SerializeObject(jOrdering);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return toReturn;
        }

        /// <summary>
        /// Turns the client's filter JSON into Filter objects. For example,
        /// [{"property":"Tags","type":"string","operator":"like","value":"x"}] gives Tags, Text,
        /// CONTAINS and "x". Entries whose type is not string, int or date are dropped.
        /// </summary>
        private List<Filter> GetFilterConditions(string stringFilter)
        {
            List<Filter> sFilters = new List<Filter>();
            if (stringFilter != null)
            {
                List<dynamic> filters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);

                for (int i = 0; i < filters.Count; i++)
                {
                    bool check = false;
                    string field = filters[i]["property"].Value;
                    Filter filtro = new Filter();
                    switch ((string)filters[i]["type"].Value)
                    {
                        case "string":
                            filtro.FieldContentType = Filter.FieldType.Text;
                            check = true;
                            break;
                        case "int":
                            filtro.FieldContentType = Filter.FieldType.Numeric;
                            check = true;
                            break;
                        case "date":
                            filtro.FieldContentType = Filter.FieldType.DateTime;
                            check = true;
                            break;
                    }
                    if (check)
                    {
                        // "eq" maps to EQUALS, "lt" to BEFORE and "gt" to AFTER. Any other
                        // operator, including a missing one, falls back to CONTAINS.
                        switch ((string)filters[i]["operator"].Value)
                        {
                            case "eq":
                                filtro.Op = Filter.OperationEnum.EQUALS;
                                check = true;
                                break;
                            case "lt":
                                filtro.Op = Filter.OperationEnum.BEFORE;
                                break;
                            case "gt":
                                filtro.Op = Filter.OperationEnum.AFTER;
                                break;
                            default:
                                filtro.Op = Filter.OperationEnum.CONTAINS;
                                break;
                        }
                        filtro.Field = field;
                        // Value keeps the raw JSON value, such as a string, long or date. The
                        // cameradata branch formats it into the expression, or parses it with
                        // Convert.ToDateTime for date filters.
                        filtro.Value = filters[i]["value"].Value;
                        sFilters.Add(filtro);
                    }
                }
            }
            return sFilters;
        }

        /// <summary>
        /// Turns the client's sorter JSON, such as [{"property":"Time","direction":"DESC"}], into
        /// Sorter objects. A direction other than "ASC" or "DESC" leaves Op at its default, ASC,
        /// which is the enum's first member.
        /// </summary>
        private List<Sorter> GetSortConditions(string stringSort)
        {
            List<Sorter> sSorters = new List<Sorter>();
            if (stringSort != null)
            {
                List<dynamic> sorters = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);

                for (int i = 0; i < sorters.Count; i++)
                {
                    Sorter nSorter = new Sorter();

                    string field = sorters[i]["property"].Value;
                    string direction = sorters[i]["direction"].Value;

                    if (direction.Equals("ASC"))
                    {
                        nSorter.Op = Sorter.OperationEnum.ASC;
                    }
                    if (direction.Equals("DESC"))
                    {
                        nSorter.Op = Sorter.OperationEnum.DESC;
                    }
                    nSorter.Field = field;
                    // Sorters with an empty property are dropped, so they never reach the sort
                    // string.
                    if (!field.Equals(""))
                        sSorters.Add(nSorter);
                }
            }
            return sSorters;
        }

        /// <summary>
        /// Builds a sort string in which ascending fields carry no keyword and rely on the default
        /// order. For example, A ASC followed by B DESC gives "A , B DESC", because an ASC entry
        /// keeps the space that the format puts after the field.
        /// </summary>
        public static string GetOrderString(List<Sorter> sSorters)
        {
            string returns = "";
            for (int i = 0; i < sSorters.Count; i++)
            {
                if (returns == "")
                {
                    switch (sSorters[i].Op)
                    {
                        case Sorter.OperationEnum.ASC:
                            returns = string.Format("{0} {1}", sSorters[i].Field, "");
                            break;
                        case Sorter.OperationEnum.DESC:
                            returns = string.Format("{0} {1}", sSorters[i].Field, "DESC");
                            break;
                    }
                }
                else
                {
                    switch (sSorters[i].Op)
                    {
                        case Sorter.OperationEnum.ASC:
                            returns = returns + string.Format(", {0} {1}", sSorters[i].Field, "");
                            break;
                        case Sorter.OperationEnum.DESC:
                            returns = returns + string.Format(", {0} {1}", sSorters[i].Field, "DESC");
                            break;
                    }
                }
            }
            return returns;
        }

        /// <summary>
        /// Forwards to the event service and returns its status string unchanged.
        /// </summary>
        private string GetEventStatus(string eventCode)
        {
            WebDesktopApp.WS_Events.WS_Events ws_Events = new WebDesktopApp.WS_Events.WS_Events();

            return ws_Events.GetEventStatus(eventCode);
        }

        /// <summary>
        /// Builds a SQL-style WHERE condition from grid filters, given as pairs of a column name
        /// and a settings dictionary. It starts from "(0 = 0)" so that every clause can be appended
        /// with " AND ". Unknown types add nothing.
        /// </summary>
        private static string buildTextFiltert(object[][] filters)
        {
            string condizione = "(0 = 0)";
            for (int i = 0; i < filters.Length; i++)
            {
                object[] filter = filters[i];
                string columnName = filter[0].ToString();
                Dictionary<string, object> data = (Dictionary<string, object>)filter[1];
                string fieldContentType = data["type"].ToString();
                switch (fieldContentType)
                {
                    // A numeric comparison of "lt" becomes <, "gt" becomes >, and anything else
                    // becomes =. For example, column Speed with lt 5 appends " AND Speed < 5".
                    case "numeric":
                        string numericComp = data["comparison"].ToString();
                        string numericValue = data["value"].ToString();
                        string compValue = ">";
                        switch (numericComp)
                        {
                            case "lt":
                                compValue = " < ";
                                break;
                            case "gt":
                                compValue = " > ";
                                break;
                            default:
                                compValue = " = ";
                                break;
                        }
                        condizione = condizione + " AND " + columnName + compValue + numericValue;
                        break;
                    // String filters always use a contains match with SQL % wildcards, for example
                    // " AND Name LIKE '%cam%'".
                    case "string":
                        string stringValue = data["value"].ToString();
                        condizione = condizione + " AND " + columnName + " LIKE " + "'%" + stringValue + "%'";
                        break;
                    // Dates are compared by day. For a day D, "lt" gives Col < 'D', "gt" gives Col
                    // >= 'D+1', and any other comparison gives Col >= 'D' and Col < 'D+1'. The
                    // value is parsed with DateTime.Parse, which throws on bad input.
                    case "date":
                        string dateComparison = data["comparison"].ToString();
                        DateTime dateValue = DateTime.Parse(data["value"].ToString());
                        string condData = "";
                        switch (dateComparison)
                        {
                            case "lt":
                                condData = "(" + columnName + " < '" + dateValue.ToString("yyyy-MM-dd") + "')";
                                break;
                            case "gt":
                                condData = "(" + columnName + " >= '" + dateValue.AddDays(1).ToString("yyyy-MM-dd") + "')";
                                break;
                            default:
                                condData = "(" + columnName + " >= '" + dateValue.ToString("yyyy-MM-dd") + "' and " + columnName + " < '" + dateValue.AddDays(1).ToString("yyyy-MM-dd") + "')";
                                break;
                        }
                        condizione = condizione + " AND " + condData;
                        break;
                    // Builds a membership test on the column named by "columName". Empty values
                    // mean the column may also be NULL. For example, ["a","","b"] gives "(col IN
                    // ('a', 'b') OR col IS NULL)". A single "a" gives "col = 'a'", and a single
                    // empty value or an empty array gives "col IS NULL".
                    case "omnia":
                        string colNameOmnia = data["columName"].ToString();
                        object[] values = (object[])data["value"];
                        if (values.Length > 1)
                        {
                            bool isNull = false;
                            string condString = "";
                            for (int j = 0; j < values.Length; j++)
                            {
                                string val = values[j].ToString();
                                if (val != "")
                                {
                                    if (j + 1 == values.Length)
                                    {
                                        condString = condString + "'" + val + "'";
                                    }
                                    else
                                    {
                                        condString = condString + "'" + val + "', ";
                                    }
                                }
                                else
                                {
                                    isNull = true;
                                }
                            }
                            // When the last value is empty, the list ends with "', "; trimming
                            // commas and spaces removes that separator.
                            condString = condString.TrimEnd(',', ' ');
                            if (isNull == true)
                            {
                                condizione = condizione + " AND (" + colNameOmnia + " IN (" + condString + ") OR " + colNameOmnia + " IS NULL)";
                            }
                            else
                            {
                                condizione = condizione + " AND " + colNameOmnia + " IN (" + condString + ")";
                            }
                        }
                        else if (values.Length == 1)
                        {
                            string val = values[0].ToString();
                            if (val != "")
                            {
                                condizione = condizione + " AND " + colNameOmnia + " = " + "'" + val + "'";
                            }
                            else
                            {
                                condizione = condizione + " AND " + colNameOmnia + " IS NULL";
                            }
                        }
                        else
                        {
                            condizione = condizione + " AND " + colNameOmnia + " IS NULL";
                        }
                        break;
                }
            }
            return condizione;
        }

        /// <summary>
        /// Builds a Bookmark from one row and fills its related camera, event and tag data through
        /// further service calls. Any cast failure, for example a DBNull in a non-nullable column
        /// such as CameraStatusInstanceID, sends the whole row to the catch and returns null.
        /// </summary>
        private Bookmark DataRowToBookmark(DataRow row)
        {
            try
            {
                Bookmark bookmark = new Bookmark();
                bookmark.CameraBookmarkID = (int)row["CameraBookmarkID"];
                bookmark.BookmarkDate = (DateTime)row["BookmarkDate"];
                bookmark.Notes = row["Notes"] as string ?? string.Empty;
                bookmark.Visible = (bool)row["Visible"];
                bookmark.Deleted = (bool)row["Deleted"];
                bookmark.CameraStatusInstanceID = (int?)row["CameraStatusInstanceID"];
                if (!DBNull.Value.Equals(row["ProtectionFrom"]))
                {
                    bookmark.ProtectionFrom = (DateTime)row["ProtectionFrom"];
                }
                else
                {
                    bookmark.ProtectionFrom = null;
                }
                if (!DBNull.Value.Equals(row["ProtectionTo"]))
                {
                    bookmark.ProtectionTo = (DateTime)row["ProtectionTo"];
                }
                else
                {
                    bookmark.ProtectionTo = null;
                }
                // IsProtected is derived rather than read: it is true only when both
                // ProtectionFrom and ProtectionTo are present.
                if (bookmark.ProtectionFrom != null && bookmark.ProtectionTo != null)
                {
                    bookmark.IsProtected = true;
                }
                else
                {
                    bookmark.IsProtected = false;
                }

                // Each bookmark makes its own camera lookup, and its own event lookup when it has
                // an event code, so reading one bookmark calls the services several times.
                int cameraID = (int)row["CameraID"];
                bookmark.CameraInfo = GetCameraInfo(cameraID);

                string eventCode = row["EventCode"] as string;
                if (!string.IsNullOrWhiteSpace(eventCode))
                {
                    string lang = GetLanguage();
                    bookmark.EventInfo = GetEventInfo(eventCode, lang);
                }

                // Tags are fetched from the access service by bookmark id, so the tags that come
                // back are the ones stored there, not a copy read from this row.
                bookmark.Tags = GetTags(bookmark.CameraBookmarkID);

                // Both properties read the same Snapshot column. The "as" casts leave whichever
                // type does not match as null, so a string column fills Snapshot and a binary
                // column fills SnapshotThumbnail.
                bookmark.Snapshot = row["Snapshot"] as string;
                try
                {
                    bookmark.SnapshotThumbnail = row["Snapshot"] as byte[];
                }
                catch (Exception)
                {
                    bookmark.SnapshotThumbnail = new byte[0];
                }
                return bookmark;
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Reads one bookmark by id. It returns null for ids of 0 or less, for a null table, when
        /// there are no rows, or when the last row fails to convert.
        /// </summary>
        private Bookmark ReadBookmark(int bookmarkID)
        {
            if (bookmarkID <= 0)
            {
                return null;
            }
            WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
            DataTable bookmarkTable = wsAccess.GetCameraBookmarkByBookmarkID(bookmarkID);
            if (bookmarkTable == null)
            {
                return null;
            }
            Bookmark resultBookmark = null;
            // When several rows match, the last row wins.
            for (int i = 0; i < bookmarkTable.Rows.Count; i++)
            {
                resultBookmark = DataRowToBookmark(bookmarkTable.Rows[i]);
            }
            return resultBookmark;
        }

        /// <summary>
        /// Inserts a bookmark described by Bookmark-shaped JSON and returns it with the id the
        /// service assigns. It returns null when Snapshot is blank, the id is 0 or less, or
        /// anything throws, for example when CameraInfo is missing from the JSON.
        /// </summary>
        private Bookmark CreateBookmark(string bookmarkJson)
        {
            try
            {
                WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
                Bookmark bookmarkResult = JsonConvert.DeserializeObject<Bookmark>(bookmarkJson);
                if (string.IsNullOrWhiteSpace(bookmarkResult.Snapshot))
                {
                    return null;
                }
                string dateFormat = "yyyy-MM-dd HH:mm:ss";
                string bookmarkDate = bookmarkResult.BookmarkDate.ToString(dateFormat);
                int isProtected = 0;
                string fromProtection = string.Empty;
                string toProtection = string.Empty;
                // The protection window is sent only when both bounds are present. A single bound
                // is ignored and the bookmark is stored as unprotected.
                if (bookmarkResult.ProtectionFrom.HasValue && bookmarkResult.ProtectionTo.HasValue)
                {
                    isProtected = 1;
                    fromProtection = bookmarkResult.ProtectionFrom.Value.ToString(dateFormat);
                    toProtection = bookmarkResult.ProtectionTo.Value.ToString(dateFormat);
                }
                // Tags are sent as their names joined with "|", and a missing list is sent as an
                // empty string.
                string tags = bookmarkResult.Tags == null ? "" : ParseTags(bookmarkResult.Tags);


                // EventInfo is optional and gives an empty event code when absent. CameraInfo must
                // be present, because its CameraID is read directly.
                int bookmarkID = wsAccess.InsertBookmark(bookmarkResult.CameraInfo.CameraID, tags, bookmarkResult.Notes, bookmarkResult.EventInfo?.EventCode ?? string.Empty, isProtected, bookmarkDate, fromProtection, toProtection, bookmarkResult.Snapshot);
                if (bookmarkID <= 0)
                {
                    return null;
                }
                bookmarkResult.CameraBookmarkID = bookmarkID;
                return bookmarkResult;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Updates a bookmark from Bookmark-shaped JSON and returns it with the id the service
        /// reports. It returns null when Snapshot is blank, the service result is 0 or less, or
        /// anything throws.
        /// </summary>
        private Bookmark UpdateBookmark(string bookmarkJson)
        {
            try
            {
                WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
                Bookmark bookmarkResult = JsonConvert.DeserializeObject<Bookmark>(bookmarkJson);
                if (string.IsNullOrWhiteSpace(bookmarkResult.Snapshot))
                {
                    return null;
                }
                string dateFormat = "yyyy-MM-dd HH:mm:ss";
                string bookmarkDate = bookmarkResult.BookmarkDate.ToString(dateFormat);
                int isProtected = 0;
                string fromProtection = string.Empty;
                string toProtection = string.Empty;
                if (bookmarkResult.ProtectionFrom.HasValue && bookmarkResult.ProtectionTo.HasValue)
                {
                    isProtected = 1;
                    fromProtection = bookmarkResult.ProtectionFrom.Value.ToString(dateFormat);
                    toProtection = bookmarkResult.ProtectionTo.Value.ToString(dateFormat);
                }
                // The snapshot image is replaced first, and only when the bookmark is linked to a
                // camera status instance. That update stays in effect even if the bookmark update
                // after it fails.
                if (bookmarkResult.CameraStatusInstanceID.HasValue &&
                    !string.IsNullOrWhiteSpace(bookmarkResult.Snapshot))
                {
                    wsAccess.UpdateSnapshotImage(bookmarkResult.CameraStatusInstanceID.Value, 
                        bookmarkResult.Snapshot);
                }
                string tags = bookmarkResult.Tags == null ? "" : ParseTags(bookmarkResult.Tags);
                string eventCode = string.Empty;
                if(bookmarkResult.EventInfo != null && !string.IsNullOrWhiteSpace(bookmarkResult.EventInfo.EventCode)) 
                {
                    eventCode = bookmarkResult.EventInfo.EventCode;
                }

                // The service's return value is used as the bookmark id, and a value of 0 or less
                // counts as failure.
                int bookmarkID = wsAccess.UpdateBookmark(bookmarkResult.CameraBookmarkID, 
                    tags, 
                    bookmarkResult.Notes, 
                    eventCode, 
                    isProtected, 
                    bookmarkDate, 
                    fromProtection,
                    toProtection);
                if (bookmarkID <= 0)
                {
                    return null;
                }
                bookmarkResult.CameraBookmarkID = bookmarkID;
                return bookmarkResult;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Ids of 0 or less are rejected without calling the service. Otherwise the service's
        /// answer is returned as it is.
        /// </summary>
        private bool DeleteBookmark(int bookmarkID)
        {
            if(bookmarkID <= 0)
            {
                return false;
            }
            WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
            return wsAccess.DeleteCameraBookmark(bookmarkID);
        }

        /// <summary>
        /// Builds a CameraInfo with direct casts, so a DBNull in any of these columns, including
        /// Description, returns null instead of throwing.
        /// </summary>
        private CameraInfo DataRowToCameraInfo(DataRow row)
        {
            try
            {
                CameraInfo cameraInfo = new CameraInfo()
                {
                    CameraID = (int)row["CameraID"],
                    AreaID = (int)row["AreaID"],
                    Description = (string)row["Description"],
                    ExternalCode = (string)row["ExternalCode"],
                    ExternalId = (string)row["ExternalId"],
                    Ptz = (bool)row["Ptz"],
                };
                return cameraInfo;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Returns the camera's details and keeps the last row when several match. With no rows, it
        /// returns a CameraInfo with default values, not null; it returns null only when the last
        /// row fails to convert.
        /// </summary>
        private CameraInfo GetCameraInfo(int cameraID)
        {
            WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
            DataTable cameraTable = wsAccess.GetCameraInfoByCameraID(cameraID);
            CameraInfo cameraInfoResult = new CameraInfo();
            for (int i = 0; i < cameraTable.Rows.Count; i++)
            {
                cameraInfoResult = DataRowToCameraInfo(cameraTable.Rows[i]);
            }
            return cameraInfoResult;
        }

        /// <summary>
        /// Collects the bookmark's tags. Rows that fail to convert are skipped, so the list may be
        /// shorter than the table.
        /// </summary>
        private List<Tag> GetTags(int cameraBookmarkID)
        {
            List<Tag> resultTagList = new List<Tag>();
            WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
            DataTable tagsTable = wsAccess.GetBookmarkTagsByCameraBookmarkID(cameraBookmarkID);
            for (int i = 0; i < tagsTable.Rows.Count; i++)
            {
                Tag newTag = DataRowToTag(tagsTable.Rows[i]);
                if (newTag != null)
                {
                    resultTagList.Add(newTag);
                }
            }
            return resultTagList;
        }

        /// <summary>
        /// Builds a Tag with direct casts. A DBNull or wrong type in any of the three columns
        /// returns null, and GetTags then skips that tag.
        /// </summary>
        private Tag DataRowToTag(DataRow row)
        {
            try
            {
                Tag tag = new Tag()
                {
                    TagID = (int)row["TagID"],
                    TagName = (string)row["TagName"],
                    TagTypeID = (int)row["TagTypeID"],
                };
                return tag;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Joins the tag names with "|", so names a, b and c give "a|b|c". An empty list gives "".
        /// </summary>
        private string ParseTags(List<Tag> tags)
        {
            string result = string.Empty;
            foreach (Tag tag in tags)
            {
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = result + tag.TagName;
                }
                else
                {
                    result = result + "|" + tag.TagName;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns event details for a code in the given language. A blank code or a null table
        /// gives null. A table with no rows gives an empty EventInfo, and when several rows match,
        /// the last one wins; if that row fails to convert, null is returned.
        /// </summary>
        private EventInfo GetEventInfo(string eventCode, string lang)
        {
            if (string.IsNullOrWhiteSpace(eventCode))
            {
                return null;
            }

            WS_Events.WS_Events wsEvents = new WS_Events.WS_Events();
            DataTable eventTable = wsEvents.GetEventInfo(eventCode, lang);

            if (eventTable == null)
            {
                return null;
            }
            EventInfo eventResult = new EventInfo();
            for (int i = 0; i < eventTable.Rows.Count; i++)
            {
                eventResult = DataRowToEventInfo(eventTable.Rows[i]);
            }
            return eventResult;
        }

        /// <summary>
        /// Most columns use direct casts, so a DBNull in any of them, other than EventNotes,
        /// ValidFrom and ValidTo, returns null for the whole event.
        /// </summary>
        private EventInfo DataRowToEventInfo(DataRow row)
        {
            try
            {
                EventInfo eventInfo = new EventInfo();
                eventInfo.EventCode = (string)row["EventCode"];
                eventInfo.EventInstanceId = (int?)row["EventInstanceId"];
                eventInfo.EventTitle = (string)row["EventTitle"];
                eventInfo.EventStatus = (string)row["EventStatus"];
                eventInfo.Severity = (int)row["Severity"];
                eventInfo.EventIconPath = (string)row["EventIconPath"];
                eventInfo.ClassSeverityDescription = (string)row["ClassSeverityDescription"];
                eventInfo.ClassSeverityColor = (string)row["ClassSeverityColor"];
                eventInfo.EventTypeId = (int)row["EventTypeId"];
                eventInfo.EventSubtypeId = (int)row["EventSubtypeId"];
                eventInfo.EventType = (string)row["EventType"];
                eventInfo.EventSubType = (string)row["EventSubType"];
                eventInfo.EventNotes = row["EventNotes"] != DBNull.Value ? (string)row["EventNotes"] : null;
                if (!DBNull.Value.Equals(row["ValidFrom"]))
                {
                    eventInfo.ValidFrom = (DateTime)row["ValidFrom"];
                }
                else
                {
                    eventInfo.ValidFrom = null;
                }
                if (!DBNull.Value.Equals(row["ValidTo"]))
                {
                    eventInfo.ValidTo = (DateTime)row["ValidTo"];
                }
                else
                {
                    eventInfo.ValidTo = null;
                }
                eventInfo.UpdateTime = (DateTime)row["UpdateTime"];
                eventInfo.EventIconPath = (string)row["EventIconPath"];
                // The icon file is also embedded as a data URI, so clients can show it without a
                // second request.
                eventInfo.EventIconBase64 = GetBase64(eventInfo.EventIconPath);
                eventInfo.EventLocation = (string)row["EventLocation"];
                return eventInfo;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Returns the severity class for an id from the service. A null table gives null. No rows
        /// give a ClassSeverity with default values, and when several rows match, the last one
        /// wins.
        /// </summary>
        public ClassSeverity GetSeverity(int eventSeverityId)
        {
            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
            DataTable eventSeverityTable = wsGartatro.GetClassSeverityByEventSeverityId(eventSeverityId);

            if (eventSeverityTable == null)
            {
                return null;
            }
            ClassSeverity severityResult = new ClassSeverity();
            for (int i = 0; i < eventSeverityTable.Rows.Count; i++)
            {
                severityResult = DataRowToClassSeverity(eventSeverityTable.Rows[i]);
            }
            return severityResult;
        }

        /// <summary>
        /// Only eventSeverityId is cast directly. The text fields use "as", so DBNull in them
        /// becomes null without failing the conversion.
        /// </summary>
        private ClassSeverity DataRowToClassSeverity(DataRow row)
        {
            try
            {
                ClassSeverity severityObj = new ClassSeverity()
                {
                    EventSeverityId = (int)row["eventSeverityId"],
                    Code = row["code"] as string,
                    Description = row["description"] as string,
                    ColorName = row["colorName"] as string,
                    Color = row["color"] as string
                };
                return severityObj;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Falls back to "ENG" when the current language is null or empty, so event lookups always
        /// receive a language.
        /// </summary>
        private string GetLanguage()
        {
            string currentLang = Util.GetCurrentLangForGartatro(_context, true);
            if (string.IsNullOrEmpty(currentLang))
            {
                currentLang = "ENG";
            }
            return currentLang;
        }

        /// <summary>
        /// Reads an icon stored under the site root and returns it as a data URI. It returns "" for
        /// a blank path, a missing or empty file, or any read error.
        /// </summary>
        private string GetBase64(string iconPath)
        {
            if (string.IsNullOrWhiteSpace(iconPath))
            {
                return string.Empty;
            }
            // The path is treated as relative to the application root, so "/img/a.png" maps to
            // "~/img/a.png".
            string mappedPath = _context.Server.MapPath("~" + iconPath);
            try
            {
                if (System.IO.File.Exists(mappedPath))
                {
                    byte[] myImage = System.IO.File.ReadAllBytes(mappedPath);
                    if (myImage == null || myImage.Length == 0)
                    {
                        return string.Empty;
                    }
                    string returnImage = string.Empty;
                    try
                    {
                        returnImage = System.Convert.ToBase64String(myImage);
                    }
                    catch (Exception ex)
                    {
                        return string.Empty;
                    }
                    // The prefix always declares JPEG, whatever the format of the file's bytes.
                    return "data:image/jpeg;base64," + returnImage;
                }
            }
            catch (Exception ex)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true when the status service returns at least one row for this user and file
        /// name, and false for a null or empty table.
        /// </summary>
        private bool CheckValidDownload(int userID, string fileName)
        {
            WS_Status2 ws_Status = new WebDesktopApp.WS_Status.WS_Status2();
            var results = ws_Status.CheckValidDownload(userID, fileName);
            if(results == null || results.Rows.Count == 0)
            {
                return false;
            }
            return true;
        }

        #region Structures
        /// <summary>
        /// One snapshot entry in the cameradata reply. Severity holds the bucketed value (1 to 4,
        /// -1, or 0 when there is none), and count carries the service's TotalCount for paging, not
        /// a per-row value.
        /// </summary>
        public class NData
        {
            public int IdSnapshot { get; set; }
            public byte[] Snapshot { get; set; }

            public String Tags { get; set; }

            public string Note { get; set; }

            public DateTime Time { get; set; }

            public int IsProtected { get; set; }

            public string Description { get; set; }

            public string EventIcon { get; set; }

            public string CamGuiId { get; set; }

            public string EventTitle { get; set; }

            public string EventCode { get; set; }
            public string EventLocation { get; set; }

            public string EventType { get; set; }

            public string EventSubType { get; set; }

            public int Severity { get; set; }

            public string EventStatus { get; set; }

            public int count { get; set; }

            public string CameraCode { get; set; }

            public int CameraID { get; set; }

            public string ClassSeverityDescription { get; set; }

            public string ClassSeverityColor { get; set; }
        }

        /// <summary>
        /// Payload of the bookmark data actions. IsProtected equal to 1 means From and To must both
        /// be set, and BookmarkDate must be present when creating or updating.
        /// </summary>
        public class NBookmark
        {
            public int idBookmark { get; set; }
            public String Tags { get; set; }
            public string Notes { get; set; }
            public DateTime? From { get; set; }
            public DateTime? To { get; set; }
            public int IsProtected { get; set; }
            public string EventCode { get; set; }
            public string FileName { get; set; }
            public string Snapshot { get; set; }
            public DateTime? BookmarkDate { get; set; }
        }

        public class NCommand
        {
            public string Name { get; set; }
        }

        /// <summary>
        /// One day and its bookmark times, built by the availablecameradata grouping.
        /// </summary>
        public class NDataGrouping
        {
            public string days { get; set; }
            public List<string> time { get; set; }
        }



        /// <summary>
        /// List envelope used by several actions. Count is the list length, except in cameradata,
        /// where it is the total row count reported by the service.
        /// </summary>
        public class GenetecStorageResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// One sort term parsed from the client. An Op that is never set stays ASC.
        /// </summary>
        public class Sorter
        {
            public enum OperationEnum { ASC, DESC }

            public string Field { get; set; }
            public OperationEnum Op { get; set; }
        }

        /// <summary>
        /// One filter parsed from the client. FieldContentType decides how Value is formatted into
        /// the DataTable.Select expression, and Op only matters for the Text and DateTime types.
        /// </summary>
        public class Filter
        {
            public enum FieldType { Text = 1, Numeric = 2, DateTime = 3 }

            public enum OperationEnum { CONTAINS, EQUALS, BEFORE, AFTER }

            public string Field { get; set; }
            public FieldType FieldContentType { get; set; }
            public OperationEnum Op { get; set; }
            public object Value { get; set; }
        }

        /// <summary>
        /// Bookmark shape used by the ReadBookmark, CreateBookmark, UpdateBookmark and
        /// CheckBookmark actions. On input, IsProtected is ignored and the protection bounds decide
        /// it. Snapshot must be non-blank for create and update.
        /// </summary>
        public class Bookmark
        {
            public int CameraBookmarkID { get; set; }
            public System.DateTime BookmarkDate { get; set; }
            public string Notes { get; set; }
            public bool Visible { get; set; }
            public bool Deleted { get; set; }
            public int? CameraStatusInstanceID { get; set; }
            public System.DateTime? ProtectionFrom { get; set; }
            public System.DateTime? ProtectionTo { get; set; }
            public bool IsProtected { get; set; }
            public string Snapshot { get; set; }
            public byte[] SnapshotThumbnail { get; set; }
            public List<Tag> Tags { get; set; }
            public CameraInfo CameraInfo { get; set; }
            public EventInfo EventInfo { get; set; }
        }

        public class CameraInfo
        {
            public int CameraID { get; set; }
            public int AreaID { get; set; }
            public string Description { get; set; }
            public string ExternalCode { get; set; }
            public string ExternalId { get; set; }
            public bool Ptz { get; set; }
        }

        public class Tag
        {
            public int TagID { get; set; }
            public string TagName { get; set; }
            public int TagTypeID { get; set; }
        }

        /// <summary>
        /// Event details read by GetEventInfo. EventIconBase64 is filled from EventIconPath as a
        /// data URI.
        /// </summary>
        public class EventInfo
        {
            public string EventCode { get; set; }
            public int? EventInstanceId { get; set; }
            public string EventTitle { get; set; }
            public string EventStatus { get; set; }
            public int Severity { get; set; }
            public int EventTypeId { get; set; }
            public int EventSubtypeId { get; set; }
            public string EventType { get; set; }
            public string EventSubType { get; set; }
            public string EventNotes { get; set; }
            public DateTime? ValidFrom { get; set; }
            public DateTime? ValidTo { get; set; }
            public DateTime UpdateTime { get; set; }
            public string EventIconPath { get; set; }
            public string EventIconBase64 { get; set; }
            public string EventLocation { get; set; }

            public string ClassSeverityDescription { get; set; }
            public string ClassSeverityColor { get; set; }
        }

        public class ClassSeverity
        {
            public int EventSeverityId { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public string ColorName { get; set; }
            public string Color { get; set; }
        }

        /// <summary>
        /// Client workspace view that saveWorkspace copies field by field into the WS_Access view
        /// type.
        /// </summary>
        public class view
        {
            public int id { get; set; }
            public string title { get; set; }
            public int tilesNo { get; set; }
            public int tabNo { get; set; }
            public List<layouts> layouts { get; set; }
        }
        /// <summary>
        /// One tile placement inside a view, copied into the WS_Access layouts type when a
        /// workspace is saved.
        /// </summary>
        public class layouts
        {
            public int objectId { get; set; }
            public int tabNo { get; set; }
            public int viewId { get; set; }
            public string text { get; set; }
            public string code { get; set; }
            public string guid { get; set; }
        }
        #endregion
    }
}

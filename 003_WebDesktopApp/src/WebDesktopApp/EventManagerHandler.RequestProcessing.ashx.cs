/*
 * Serves the event-management screens over HTTP by reading the "request" parameter and running the
 * matching case of one large switch. Each case reads its own parameters, calls one or more backend
 * objects (ws, wsConfig, wa, wsTopology or _trafficEventManagerClient) and turns the returned
 * DataTables or result objects into JSON. Most cases put their output in the local result string,
 * often by filling the shared rootArray, and fall through to a single write at the end. Empty
 * output there becomes "[]". A few cases (reliability, hasWorkflow, eventInfo, eventInfoInstance
 * and, when it finds rows, eventparametersinfo) write the body themselves and return early. State
 * shared across cases includes the _context and sLang fields, the wa field that some lock cases
 * replace, and locals declared in one switch section and reassigned in later ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Configuration;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;
using System.Globalization;
using System.Web.Services;
using log4net;
using Braroro.Elvovia.TrafficEventManagerClient;

namespace WebDesktopApp
{
    public partial class EventManagerHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Handles one request and writes at most one body. The base handler runs first, then the
        /// context is kept in _context so that helpers reached from the switch read the same
        /// request. When no "request" parameter is present nothing is written at all, and the
        /// client gets an empty text/plain response rather than "[]".
        /// </summary>
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
            // _context and the context parameter refer to the same object, so cases that mix
            // context.Request and _context.Request read the same parameters.
            _context = context;
            // Shared accumulator for the cases that answer with a JSON array. Each case appends
            // objects to it and serializes it into result. Only one case runs per request, so it
            // always starts empty.
            JArray rootArray = new JArray();
            // Reused by several cases for their success flag. Each of those cases assigns it
            // before serializing, so its initial false only matters where no branch sets it.
            bool resultBool = false;
            // The user is read from the session entry "currentUser" with a direct cast, so a
            // missing entry gives null. Only responseplangridUser tests for null. The other cases
            // that read _iUserID expect the entry to be present.
            WS_Access.User sessionUser = (WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];

            // This is the default content type for every case that ends in the shared write below.
            // Cases that answer with JSON and return early set "application/json; charset=utf-8"
            // themselves before writing.
            _context.Response.ContentType = "text/plain";

            // Stays empty when a case breaks without producing output, for example datasit with
            // eventInstanceId "0", a swallowed exception or an unknown request name. The final
            // check turns that into "[]".
            string result = string.Empty;
            // Shared by eventassignee and the three parameter cases. Each of them resets it to -1
            // before parsing eventInstanceId, so a value left from another section is never used.
            int _iSituationid = -1;

            // HttpRequest's indexer looks the name up across the query string, form fields,
            // cookies and server variables. A POSTed form field and a query-string argument are
            // therefore treated alike in every case below.
            if (_context.Request["request"] != null) {
                string _sRequest = _context.Request["request"].ToString();

                // Declared outside the switch so that create, update, discard and terminate can
                // all fill it. It stays null unless a non-blank wktGeometry parameter arrives, and
                // is passed to the event manager client unchanged.
                string wktGeometry = null;
                // Filled only by discard and terminate, from arcId plus the comma-separated
                // areaArcIds, then de-duplicated.
                List<int> arcIds = new List<int>();
                List<ArcInfo> _arcInfos = new List<ArcInfo>();
                // Stays empty unless an arcObjs parameter is sent. In that case it is replaced by
                // the list deserialized from that JSON before the create, update, discard or
                // terminate call.
                List<TrafficEventManagerClient.Dto.EventDtoArcs> eventDtoArcsList = new List<TrafficEventManagerClient.Dto.EventDtoArcs>();
                // Filled only in terminate, from the comma-separated lanesBitmask parameter.
                List<string> lanesList = new List<string>();

                // Request names are matched exactly and case-sensitively, so "eventInfo" and
                // "eventinfo" are different. Any name without a case reaches default, leaves
                // result empty and gets "[]".
                switch (_sRequest) {
                    case "getextentions": //Return allowed extensions for view
                        // Returns the list of file extensions the attachment viewer accepts, as a
                        // serialized AllowedExtensions object.
                        AllowedExtensions allowedExtensions = new AllowedExtensions();
                        // Fallback used only when the configured list comes back as an empty
                        // string.
                        string standardAllowedExtensions = ".pdf,.png,.jpeg";
                        WS_Configuration.WS_Configuration ws_Configuration = new WS_Configuration.WS_Configuration();
                        string attachmentExtensions = ws_Configuration.GetAttachmentExtensions();
                        // Wildcards are stripped from the configured value, so "*.pdf,*.png" is
                        // sent as ".pdf,.png". This matches the form of the fallback list.
                        if (attachmentExtensions != "")
                            allowedExtensions.Extensions = attachmentExtensions.Replace("*", string.Empty);
                        else
                            allowedExtensions.Extensions = standardAllowedExtensions;
                        result = JsonConvert.SerializeObject(allowedExtensions);
                        break;
                    // Writes one stored attachment to the directory named by the
                    // AttachmentsTempDir app setting. It answers with a virtual path the browser
                    // can open, built from AttachmentsTempDirVirtual.
                    case "fileopen": //Save attachment in a temporary directory and give the path
                        DownloadResponse downloadResponse = new DownloadResponse();
                        // The response starts out as a failure with no file. success becomes true
                        // only after a row has actually been written to disk.
                        downloadResponse.File = "";
                        downloadResponse.success = false;
                        try {
                            // A missing idAttachment, or the value "0", skips the lookup entirely,
                            // and the client receives success false with File "".
                            if (_context.Request["idAttachment"] != null && _context.Request["idAttachment"].ToString() != "0") {
                                int idAttachment = 0;
                                // A non-numeric idAttachment makes TryParse leave 0. That 0 is
                                // then passed to GetAttachment, even though an explicit "0" was
                                // rejected just above.
                                int.TryParse(_context.Request["idAttachment"], out idAttachment);

                                DataTable dataTable = ws.GetAttachment(idAttachment);

                                if (dataTable != null)
                                {
                                    // Every returned row is written. When several rows come back,
                                    // File ends up naming the last one written.
                                    for (int i = 0; i < dataTable.Rows.Count; i++)
                                    {
                                        DataRow row = dataTable.Rows[i];
                                        // Only the final name segment of the stored FileName is
                                        // kept, so "docs\\report.pdf" becomes "report.pdf". A null
                                        // or empty name, ".", or ".." skips the row, so nothing is
                                        // written for it.
                                        string attachmentFileName = System.IO.Path.GetFileName(row["FileName"]?.ToString());
                                        if (string.IsNullOrEmpty(attachmentFileName) || attachmentFileName == "." || attachmentFileName == "..")
                                            continue;
                                        // The temp directory and file name are joined with a
                                        // backslash. FileMode.Create overwrites an earlier file of
                                        // the same name left by a previous download.
                                        System.IO.FileStream oOutput = new System.IO.FileStream(System.Configuration.ConfigurationManager.AppSettings["AttachmentsTempDir"] + "\\" + attachmentFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                        byte[] _buffer;

                                        // The content column must hold a byte array. A DBNull here
                                        // makes the cast throw, and the catch below then reports
                                        // failure even if an earlier row was already written.
                                        _buffer = (byte[])row["content"];
                                        oOutput.Write(_buffer, 0, _buffer.Length);
                                        oOutput.Flush();
                                        oOutput.Close();
                                        downloadResponse.success = true;
                                        // Forward slash for the browser-facing path. For example,
                                        // AttachmentsTempDirVirtual "/tmp" and file "report.pdf"
                                        // give "/tmp/report.pdf".
                                        downloadResponse.File = System.Configuration.ConfigurationManager.AppSettings["AttachmentsTempDirVirtual"] + "/" + attachmentFileName; ;
                                    }
                                }
                                
                            }
                        }
                        catch (Exception) {
                            // Any failure in the lookup, the cast or the file write resets both
                            // fields, so the client never receives a path together with success
                            // false.
                            downloadResponse.success = false;
                            downloadResponse.File = "";
                        }
                        result = JsonConvert.SerializeObject(downloadResponse);
                        break;
                    // Returns one page of an event instance's attributes plus the total count. The
                    // client must send eventInstanceId; the value "0" leaves result empty and
                    // produces "[]".
                    case "datasit":
                        if (_context.Request["eventInstanceId"].ToString() != "0") {
                            int _iIDfrom = -1;
                            int _iIDto = -1;
                            // start and limit drive paging. TryParse overwrites the -1 defaults
                            // with 0 when a value is missing or non-numeric, so a missing limit
                            // yields Take(0) and an empty page.
                            int.TryParse(context.Request["start"], out _iIDfrom);
                            int.TryParse(context.Request["limit"], out _iIDto);
                            // Convert.ToInt32 requires eventInstanceId to be numeric and throws
                            // otherwise. The language argument comes from
                            // Util.GetCurrentLangForGartatro for the current context.
                            DataTable dataTable = ws.GetEventAttributes(Convert.ToInt32(_context.Request["eventInstanceId"]), Util.GetCurrentLangForGartatro(_context, true));
                            if (dataTable != null) {
                                 List<NAttribute> nattrList = new List<NAttribute>();
                                 for (int i = 0; i < dataTable.Rows.Count; i++) {
                                    DataRow row = dataTable.Rows[i];
                                    NAttribute nattr = new NAttribute();

                                    // The int columns are cast directly, so they must never be
                                    // DBNull. The text columns use "as string", which yields null
                                    // for DBNull instead of throwing.
                                    nattr.idAttribute = (int)row["attributeId"];
                                    nattr.HasEnumValue = (int)row["hasEnum"];
                                    nattr.DefaultFormat = row["defaultFormat"] as string;
                                    nattr.Name = row["attrName"] as string;
                                    nattr.Description = row["attrDescription"] as string;
                                    nattr.Value = row["value"] as string;
                                    nattr.ValueDescription = row["valueDescription"] as string;
                                    nattr.idType = (int)row["eventTypeId"];
                                    nattr.idSubType = (int)row["eventSubtypeId"];
                                    nattr.idUnit = (int)row["unitid"];
                                    // Every attribute returned by this lookup is marked Saved,
                                    // whatever its values.
                                    nattr.Saved = true;
                                    nattrList.Add(nattr);
                                }
                                // Paging is applied after the whole table has been mapped. With
                                // start=10 and limit=5 the page holds items 10 to 14 (zero-based),
                                // and fewer if the list is shorter.
                                List<NAttribute> nattrListChunks = nattrList.Skip(_iIDfrom).Take(_iIDto).ToList();
                                // Count is the total before paging, so a grid can show "page x of
                                // n" even though only one page of items is sent.
                                result = JsonConvert.SerializeObject(new EventManagerResponse<NAttribute>() { list = nattrListChunks, Count = nattrList.Count });
                            }
                        }
                        break;
                    // Same paging pattern as datasit, but for the attachment list of an event
                    // instance, mapping only attachmentId and fileName.
                    case "dataattach":
                        if (_context.Request["eventInstanceId"].ToString() != "0") {
                            int _iIDfrom = -1;
                            int _iIDto = -1;
                            int.TryParse(context.Request["start"], out _iIDfrom);
                            int.TryParse(context.Request["limit"], out _iIDto);
                            DataTable dataTable = ws.GetEventAttachments(Convert.ToInt32(_context.Request["eventInstanceId"]));
                            if (dataTable != null) {
                                List<NAttachment> nattrList = new List<NAttachment>();
                                for (int i = 0; i < dataTable.Rows.Count; i++)
                                {
                                    DataRow row = dataTable.Rows[i];
                                    NAttachment nattr = new NAttachment();

                                    nattr.idAttachment = (int)row["attachmentId"];
                                    nattr.FileName = row["fileName"] as string;
                                    nattrList.Add(nattr);
                                }
                                // With start=0 and limit=20 on 35 attachments, the page holds
                                // items 0 to 19 and Count is 35.
                                List<NAttachment> nattrListChunks = nattrList.Skip(_iIDfrom).Take(_iIDto).ToList();
                                result = JsonConvert.SerializeObject(new EventManagerResponse<NAttachment>() { list = nattrListChunks, Count = nattrList.Count });
                            }
                        }
                        break;
                    // Looks arcs up by the text in userstr. A missing userstr sends an empty
                    // string to GetArcByName rather than skipping the call.
                    case "arcbyname":
                        string _sUser = "";
                        if (_context.Request["userstr"] != null)
                        {
                            _sUser = _context.Request["userstr"].ToString();
                        }

                        DataTable dataTableArc = ws.GetArcByName(_sUser);

                        if (dataTableArc != null && dataTableArc.Rows.Count > 0)
                        {
                            foreach (DataRow row in dataTableArc.Rows)
                            {
                                // Every field is sent as a string, numbers and coordinates
                                // included, and a DBNull column becomes "". The client must parse
                                // startx, starty, endx and endy itself.
                                JObject o1 = new JObject();
                                o1.Add("id", row["id"].ToString());
                                o1.Add("name", row["name"].ToString());
                                o1.Add("startx", row["startx"].ToString());
                                o1.Add("starty", row["starty"].ToString());
                                o1.Add("endx", row["endx"].ToString());
                                o1.Add("endy", row["endy"].ToString());
                                o1.Add("bothDirection", row["bothDirection"].ToString());
                                rootArray.Add(o1);
                            }
                        }
                        // Serialized even when no rows matched, giving "[]" directly.
                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Returns a single coordinate pair for an arc. arcID must be present and a
                    // whole number, otherwise the array stays empty.
                    case "coordsbyarc":
                        if (_context.Request["arcID"] != null) {
                            string _sArcID = _context.Request["arcID"].ToString();
                            int _iArcID = -1;
                            if (int.TryParse(_sArcID, out _iArcID)) {
                                DataTable dataTableCoords = ws.GetCoordsByArcID(_iArcID);

                                if (dataTableCoords != null && dataTableCoords.Rows.Count > 0)
                                {
                                    double _dLon = 0;
                                    double _dLat = 0;
                                    try {
                                        // Each row overwrites the previous values, so only the
                                        // last row's point is sent. For rows (1,2) then (3,4) the
                                        // reply is [{"x":3,"y":4}].
                                        foreach (DataRow row in dataTableCoords.Rows) {
                                            _dLon = Convert.ToDouble(row["x"]);
                                            _dLat = Convert.ToDouble(row["y"]);
                                        }
                                        JObject o1 = new JObject();
                                        o1.Add("x", _dLon);
                                        o1.Add("y", _dLat);
                                        rootArray.Add(o1);
                                    }
                                    catch {

                                    }
                                }
                            }
                        }
                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Finds arcs near a point. Both coordinates are parsed with the invariant
                    // culture, so "12.5" reads the same on any server locale. A missing or
                    // unparsable value becomes 0 and the lookup still runs.
                    case "arcbycoords":
                        float _fCenterX = 0;
                        float.TryParse(context.Request["x"], NumberStyles.Float, CultureInfo.InvariantCulture, out _fCenterX);

                        float _fCenterY = 0;
                        float.TryParse(context.Request["y"], NumberStyles.Float, CultureInfo.InvariantCulture, out _fCenterY);

                        DataTable dataTabledArcByCoord = ws.GetArcByCoords(_fCenterX, _fCenterY);

                        if (dataTabledArcByCoord != null && dataTabledArcByCoord.Rows.Count > 0)
                        {
                            foreach (DataRow row in dataTabledArcByCoord.Rows)
                            {
                                JObject o1 = new JObject();
                                o1.Add("id", row["id"].ToString());
                                o1.Add("name", row["name"].ToString());
                                o1.Add("startx", row["startx"].ToString());
                                o1.Add("starty", row["starty"].ToString());
                                o1.Add("endx", row["endx"].ToString());
                                o1.Add("endy", row["endy"].ToString());
                                o1.Add("bothDirection", row["bothDirection"].ToString());
                                rootArray.Add(o1);
                            }
                        }
                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Finds arcs inside an area. The coords text is passed through unparsed. Each
                    // result also carries centerX and centerY, which the single-arc lookups do not
                    // include.
                    case "arcbyareacoords":
                        string coords = context.Request["coords"];
                        DataTable dataTablearcbyarea = ws.GetArcByArea(coords);

                        if (dataTablearcbyarea != null && dataTablearcbyarea.Rows.Count > 0)
                        {
                            foreach (DataRow row in dataTablearcbyarea.Rows)
                            {
                                JObject o1 = new JObject();
                                o1.Add("id", row["id"].ToString());
                                o1.Add("name", row["name"].ToString());
                                o1.Add("startx", row["startx"].ToString());
                                o1.Add("starty", row["starty"].ToString());
                                o1.Add("endx", row["endx"].ToString());
                                o1.Add("endy", row["endy"].ToString());
                                o1.Add("centerY", row["centerY"].ToString());
                                o1.Add("centerX", row["centerX"].ToString());
                                o1.Add("bothDirection", row["bothDirection"].ToString());
                                rootArray.Add(o1);
                            }
                        }
                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Returns the areas covering the given arcs. arcsList is passed as the raw
                    // text the client sent, and a missing or empty list skips the lookup, giving
                    // "[]".
                    case "eventAreasByArcs":
                        string arcsList = context.Request["arcsList"];
                        if (!string.IsNullOrEmpty(arcsList)) {
                            DataTable dataTableArea = wsConfig.GetAreaByArcs(arcsList.ToString());
                            if (dataTableArea != null) {
                                foreach (DataRow row in dataTableArea.Rows) {
                                    // Each area becomes an object with the single key "areas"
                                    // holding its Description.
                                    JObject o1 = new JObject { { "areas", row["Description"].ToString() } };
                                    rootArray.Add(o1);
                                }
                            }
                        }
                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Both coordinates must be present and written in invariant format, such as
                    // "45.07". float.Parse throws otherwise, unlike arcbycoords, which falls back
                    // to 0.
                    case "eventAreaByCoordinate":
                        float coordinateX = float.Parse(_context.Request["coordinateX"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        float coordinateY = float.Parse(_context.Request["coordinateY"].ToString(), CultureInfo.InvariantCulture.NumberFormat);

                        DataTable dataTableAreaCoord = wsConfig.GetEventAreasByCoordinate(coordinateX, coordinateY);
                        if (dataTableAreaCoord != null) {
                            foreach (DataRow row in dataTableAreaCoord.Rows) {
                                JObject o1 = new JObject { { "areas", row["Description"].ToString() } };
                                rootArray.Add(o1);
                            }
                        }
                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Lists event types as id/name pairs. An sLang parameter updates the sLang
                    // field to a three-letter upper-case code, so "it-IT" gives "ITA". A name .NET
                    // does not recognise as a culture throws.
                    case "eventtypes":
                        if (_context.Request["sLang"] != null)
                            sLang = new CultureInfo(_context.Request["sLang"]).ThreeLetterISOLanguageName.ToUpper();

                        // The language passed to the lookup comes from
                        // Util.GetCurrentLangForGartatro, not from the local sLang assignment
                        // above.
                        DataTable eventTypes = ws.GetEventTypes(Util.GetCurrentLangForGartatro(_context, true));
                        if (eventTypes != null && eventTypes.Rows.Count > 0)
                        {
                            foreach (DataRow row in eventTypes.Rows)
                            {
                                JObject o1 = new JObject();
                                o1.Add("id", row["eventmacrotypeid"].ToString());
                                o1.Add("name", row["translation"].ToString());
                                rootArray.Add(o1);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Lists the subtypes of one event type, each with its intrinsic severity.
                    case "eventsubtypes":
                        if (_context.Request["sLang"] != null)
                            sLang = new CultureInfo(_context.Request["sLang"]).ThreeLetterISOLanguageName.ToUpper();

                        // -1 is kept only when eventtypeId is absent. A present but non-numeric
                        // value such as "abc" makes TryParse set 0, so 0 rather than -1 reaches
                        // GetEventSubTypes.
                        int _iEventTypeId = -1;
                        if (_context.Request["eventtypeId"] != null)
                        {
                            int.TryParse(_context.Request["eventtypeId"], out _iEventTypeId);
                        }

                        DataTable eventSubtypes = ws.GetEventSubTypes(Util.GetCurrentLangForGartatro(_context, true), _iEventTypeId);

                        if (eventSubtypes != null && eventSubtypes.Rows.Count > 0)
                        {
                            foreach (DataRow row in eventSubtypes.Rows)
                            {
                                JObject o1 = new JObject();
                                o1.Add("id", row["eventSubtypeId"].ToString());
                                o1.Add("name", row["translation"].ToString());
                                o1.Add("severity", row["intrinsicSeverity"].ToString());
                                rootArray.Add(o1);

                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Lists the impacts allowed for an event type. The variable declared in the
                    // eventsubtypes section is reused here and reset to -1 first, because only one
                    // section runs per request. GetEventImpacts takes no language argument.
                    case "eventimpacts":
                        if (_context.Request["sLang"] != null)
                            sLang = new CultureInfo(_context.Request["sLang"]).ThreeLetterISOLanguageName.ToUpper();

                        _iEventTypeId = -1;
                        if (_context.Request["eventtypeId"] != null)
                        {
                            int.TryParse(_context.Request["eventtypeId"], out _iEventTypeId);
                        }

                        DataTable eventimpacts = ws.GetEventImpacts(_iEventTypeId);

                        if (eventimpacts != null && eventimpacts.Rows.Count > 0)
                        {
                            foreach (DataRow row in eventimpacts.Rows)
                            {
                                JObject o1 = new JObject();
                                o1.Add("id", row["eventImpactId"].ToString());
                                o1.Add("name", row["description"].ToString());
                                rootArray.Add(o1);

                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Builds a side-by-side comparison of two event instances, one CompareRow per
                    // column of the returned table.
                    case "getEventInstance":
                        var firstInstance = context.Request["firstInstance"];
                        var secondInstance = context.Request["secondInstance"];

                        IncidentReportHandler.CompareItems word = new IncidentReportHandler.CompareItems();

                        // A missing firstInstance or secondInstance reaches Convert.ToInt32 as
                        // null, which gives 0. A non-numeric value throws instead.
                        DataTable dtEvent = ws.GetEventsInstance(Convert.ToInt32(firstInstance), Convert.ToInt32(secondInstance));

                        // Exactly two rows are required, row 0 for the first instance and row 1
                        // for the second. Any other row count returns an empty CompareItems
                        // object.
                        if (dtEvent != null && dtEvent.Rows.Count == 2)
                        {
                            foreach (DataColumn column in dtEvent.Columns)
                            {
                                string col = dtEvent.Rows[0][column].ToString();
                                IncidentReportHandler.CompareRow w = new IncidentReportHandler.CompareRow();
                                if (column.ColumnName != "BothAttributes") {
                                    // The row label is looked up in the IncidentReport global
                                    // resources by column name. A column without a resource entry
                                    // gets a null Key.
                                    w.Key = (string)HttpContext.GetGlobalResourceObject("IncidentReport", column.ColumnName);
                                    // This column holds user ids, so both sides are shown as user
                                    // names. A DBNull side stays empty, and any error during the
                                    // lookup leaves both names empty instead of failing the whole
                                    // comparison.
                                    if (column.ColumnName == "Assegnee") {
                                        var strAssigneeFirst = string.Empty;
                                        var strAssigneeSecond = string.Empty;

                                        try {
                                            if (dtEvent.Rows[0][column] != DBNull.Value) {
                                                strAssigneeFirst = GetUserName((int)dtEvent.Rows[0][column]);
                                            }

                                            if (dtEvent.Rows[1][column] != DBNull.Value) {
                                                strAssigneeSecond = GetUserName((int)dtEvent.Rows[1][column]);
                                            }
                                        }
                                        catch { }

                                        w.Value1 = strAssigneeFirst;
                                        w.Value2 = strAssigneeSecond;
                                    }
                                    else{
                                        w.Value1 = dtEvent.Rows[0][column].ToString();
                                        w.Value2 = dtEvent.Rows[1][column].ToString();
                                    }
                                    // Equality is judged on the raw column values, so for the
                                    // assignee column two ids are compared, not the displayed
                                    // names.
                                    w.isEqual = (dtEvent.Rows[0][column].ToString() == dtEvent.Rows[1][column].ToString());
                                }
                                else {
                                    // The BothAttributes cell of row 0 carries both instances'
                                    // attributes separated by "|||". "a=1|||a=2" gives Value1
                                    // "a=1", Value2 "a=2" and isEqual false. A cell without the
                                    // separator makes index [1] throw.
                                    var attrFirst = (dtEvent.Rows[0][column].ToString().Split(new string[] { "|||" }, StringSplitOptions.None))[0];
                                    var attrSecond = (dtEvent.Rows[0][column].ToString().Split(new string[] { "|||" }, StringSplitOptions.None))[1];

                                    w.Key = (string)HttpContext.GetGlobalResourceObject("IncidentReport", "Attributes");
                                    w.Value1 = attrFirst;
                                    w.Value2 = attrSecond;
                                    w.isEqual = (attrFirst == attrSecond);
                                }
                                word.data.Add(w);
                            }

                            // Count mirrors the number of rows built, one per column of the table.
                            word.Count = word.data.Count;
                            result = JsonConvert.SerializeObject(word);
                        }
                        else {
                            result = JsonConvert.SerializeObject(new IncidentReportHandler.CompareItems());
                        }
                        break;
                    // Lists the users who may be chosen as assignee for an event instance, as
                    // id/name pairs.
                    case "eventassignee":
                        _iSituationid = -1;
                        if (_context.Request["sLang"] != null)
                            sLang = new CultureInfo(_context.Request["sLang"]).ThreeLetterISOLanguageName.ToUpper();

                        if (_context.Request["eventInstanceId"] != null)
                        {
                            int.TryParse(_context.Request["eventInstanceId"], out _iSituationid);
                        }
                        DataTable dataTable1 = new DataTable();

                        // A session with the EVENT_ASSIGNMENT right receives the unfiltered list.
                        // Anyone else receives a list narrowed by their own id and the event's
                        // current assignee.
                        if (OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCanAccess("EVENT_ASSIGNMENT"))
                        {
                            dataTable1 = ws.GetAssegneeOmniaUsers(null, null);
                        }
                        else
                        {
                            var eventInstanceInfo = ws.GetEventInstanceInfo(_iSituationid.ToString());

                            // Picks the first row whose assigneeUserId is not null. A null int?
                            // formats as "", which IsNullOrEmpty rejects. When no row has an
                            // assignee, eventInfo is null and null is passed on.
                            var eventInfo = eventInstanceInfo.Select().FirstOrDefault(r => !String.IsNullOrEmpty(r.Field<Nullable<int>>("assigneeUserId").ToString()));

                            dataTable1 = ws.GetAssegneeOmniaUsers(sessionUser._iUserID, eventInfo?.Field<int>("assigneeUserId"));
                        }

                        if (dataTable1 != null && dataTable1.Rows.Count > 0)
                        {
                            foreach (DataRow row in dataTable1.Rows)
                            {
                                JObject o1 = new JObject();
                                string firstName = row["FirstName"] != DBNull.Value ? row["FirstName"].ToString() : string.Empty;
                                string lastName = row["LastName"]  != DBNull.Value ? row["LastName"].ToString() : string.Empty;
                                // The name joins first and last with a single space only when both
                                // exist: "First" and "Last" give "First Last", while "First" alone
                                // gives "First" with no trailing space.
                                string name = firstName + (firstName != string.Empty && lastName != string.Empty ? " " : string.Empty) + lastName;
                                o1.Add("id", row["userid"].ToString());
                                o1.Add("name", name);
                                rootArray.Add(o1);
                            }
                        }
                        result = JsonConvert.SerializeObject(rootArray);
                        
                        break;
                    // Returns only the numeric id of the session user, so 42 serializes as the
                    // text 42.
                    case "currentuser":
                        result = JsonConvert.SerializeObject(sessionUser._iUserID);
                        break;
                    // Replies true when the session holds the EVENT_ASSIGNMENT right and false
                    // otherwise. Only that flag is serialized.
                    case "userrights":
                        if (OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCanAccess("EVENT_ASSIGNMENT"))
                        {
                            dataTable1 = ws.GetOmniaUsers(null);
                            resultBool = true;
                        }
                        else
                        {
                            dataTable1 = ws.GetOmniaUsers(sessionUser._iUserID);
                            resultBool = false;
                        }
                        result = JsonConvert.SerializeObject(resultBool);
                        break;
                    case "adminrights":
                        // True only when the session rights allow EVENT_ADMIN on the event object
                        // type.
                        if (OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("EVENT_ADMIN", OmniaUserRights.OBJECT_TYPE.EVENT)) {
                            resultBool = true;
                        } else {
                            resultBool = false;
                        }
                        result = JsonConvert.SerializeObject(resultBool);
                        break;
                    // Asks for a lock on an object for the session user and replies
                    // [{"result":bool}]. Unlike unlockevent, this case calls the existing wa field
                    // without replacing it first.
                    case "lockevent":
                        var eventCode = context.Request["eventCode"];

                        DataTable dtEventLock = new DataTable();
                        // The object type defaults to the event type. An objectTypeID parameter
                        // overrides it, and a non-numeric one becomes 0 through TryParse.
                        int objType = (int)OmniaUserRights.OBJECT_TYPE.EVENT;

                        if (_context.Request["objectTypeID"] != null) {
                            int.TryParse(_context.Request["objectTypeID"], out objType);
                        }

                        resultBool = wa.CreateObjectLock(objType, sessionUser._iUserID, eventCode);

                        JObject resObject = new JObject();
                        resObject.Add("result", resultBool);
                        rootArray.Add(resObject);

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Releases the session user's lock on an object. The wa field is replaced with
                    // a new WS_Access2 before the call, and the same type rules as lockevent
                    // apply.
                    case "unlockevent":
                        var eventCodeU = context.Request["eventCode"];

                        DataTable dtEventUnlock = new DataTable();

                        wa = new WebDesktopApp.WS_Access.WS_Access2();
                        objType = (int)OmniaUserRights.OBJECT_TYPE.EVENT;

                        if (_context.Request["objectTypeID"] != null) {
                            int.TryParse(_context.Request["objectTypeID"], out objType);
                        }
                        resultBool = wa.ObjectUnlock(objType, sessionUser._iUserID, eventCodeU);

                        JObject resObjectU = new JObject();
                        resObjectU.Add("result", resultBool);
                        rootArray.Add(resObjectU);

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Escalates an event with a reason. Both eventCode and reason must be
                    // non-empty; otherwise false is returned without calling the client.
                    case "escalateEvent":
                        var eventCodeI = context.Request["eventCode"];
                        var reason = context.Request["reason"];

                        if (string.IsNullOrEmpty(reason) || string.IsNullOrEmpty(eventCodeI)) {
                            result = JsonConvert.SerializeObject(false);
                        }
                        else {
                            result = JsonConvert.SerializeObject(_trafficEventManagerClient.EscalateEvent(eventCodeI, reason, sessionUser._iUserID));
                        }
                        break;
                    // Lists escalation reasons as anonymous {id, reason} objects. When none come
                    // back, the empty list serializes to "[]".
                    case "escalationReasons":
                        var resultEscalationReasons = wsConfig.GetEscalationReasonList(Util.GetCurrentLangForGartatro(context, true));
                        var resEscalationReasons = new List<object>();

                        if (resultEscalationReasons != null && resultEscalationReasons.Rows.Count > 0) {
                            foreach (DataRow row in resultEscalationReasons.Rows) {
                                var reasonTuple = new { id = row["id"].ToString(), reason = row["reason"].ToString() };
                                resEscalationReasons.Add(reasonTuple);
                            }
                        }

                        result = JsonConvert.SerializeObject(resEscalationReasons);
                        break;
                    // Tells the client whether the event is locked by someone else. The reply is
                    // [{"result":bool}] followed by one {"name":...} object per user returned by
                    // GetUserLockEvent.
                    case "readonlyevent":
                        string eventCodeRo = context.Request["eventCode"];
                        DataTable dtEventReadOnly = new DataTable();
                        DataTable dtEventUser = new DataTable();

                        wa = new WebDesktopApp.WS_Access.WS_Access2();
                        objType = (int)OmniaUserRights.OBJECT_TYPE.EVENT;

                        // The event counts as locked by another user only when exactly one row
                        // comes back. Zero rows, or two or more, give false.
                        resultBool = wa.GetObjectLockFromAnotherUser(objType, eventCodeRo, sessionUser._iUserID).Rows.Count == 1;

                        JObject resObjectRo = new JObject();
                        resObjectRo.Add("result", resultBool);
                        rootArray.Add(resObjectRo);

                        dtEventUser = wa.GetUserLockEvent(eventCodeRo);

                        if (dtEventUser != null && dtEventUser.Rows.Count > 0)
                        {
                            foreach (DataRow row in dtEventUser.Rows)
                            {
                                JObject o2 = new JObject();
                                string firstName = row["FirstName"] != DBNull.Value ? row["FirstName"].ToString() : string.Empty;
                                string lastName = row["LastName"] != DBNull.Value ? row["LastName"].ToString() : string.Empty;
                                string usernameLocked = firstName + (firstName != string.Empty && lastName != string.Empty ? " " : string.Empty) + lastName;

                                o2.Add("name", usernameLocked);
                                rootArray.Add(o2);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Refreshes the session user's lock time on an event. The reply is one
                    // {LockStatus, LockTime} object per returned row, with values as strings.
                    case "eventlocktimerefresh":
                        string eventCodeTR = context.Request["eventCode"];
                        DataTable dtEventUserTR = new DataTable();

                        wa = new WebDesktopApp.WS_Access.WS_Access2();
                        objType = (int)OmniaUserRights.OBJECT_TYPE.EVENT;

                        dtEventUserTR = wa.UpdateLockTimeObjectLocked(objType, eventCodeTR, sessionUser._iUserID);

                        resultBool = dtEventUserTR.Rows.Count == 1;
                        if (dtEventUserTR != null && dtEventUserTR.Rows.Count > 0) {
                            foreach (DataRow row in dtEventUserTR.Rows) {
                                JObject o2 = new JObject();
                                o2.Add("LockStatus", row["LockStatus"].ToString());
                                o2.Add("LockTime", row["LockTime"].ToString());
                                rootArray.Add(o2);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Lists third-party agencies as id/name/description, in the language from
                    // Util.GetCurrentLangForGartatro.
                    case "eventThirdPartyAgencies":
                        if (_context.Request["sLang"] != null)
                            sLang = new CultureInfo(_context.Request["sLang"]).ThreeLetterISOLanguageName.ToUpper();

                        DataTable thirdPartyAgencies = ws.GetEventThirdPartyAgencies(Util.GetCurrentLangForGartatro(_context, true));

                        if (thirdPartyAgencies != null && thirdPartyAgencies.Rows.Count > 0) {
                            foreach (DataRow row in thirdPartyAgencies.Rows) {
                                JObject o1 = new JObject();
                                o1.Add("id", row["id"].ToString());
                                o1.Add("name", row["name"].ToString());
                                o1.Add("description", row["description"].ToString());
                                rootArray.Add(o1);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Creates a new event and its first instance, optionally merges other events
                    // into it, and replies [{"result":bool,"instanceResult":{...}}].
                    case "create":
                        // The code is "EVT:" followed by the current tick count. The same string
                        // is used for CreateEvent, CreateEventInstance and every Merge call in
                        // this request.
                        string identifier = "EVT:" + DateTime.Now.Ticks;
                        int situationId = -1;
                        // Fixed for create and passed unchanged to the client. update also uses
                        // 'A', while discard uses 'C' and terminate uses 'T'.
                        char mode = 'A';
                        int modeExecution = 0;
                        int reportingUserid = -1;
                        int valid = -1;
                        int validatorUserId = -1;
                        int EventTypeId = -1;
                        int EventSubtypeId = -1;
                        // Defaults sent when the request leaves them out: confidence 1, not
                        // simulated, severity unchanged, and -1 for the remaining ids.
                        int confidence = 1;
                        int simulated = 0;
                        int severitychanged = 0;
                        int severity = -1;
                        string source = string.Empty;
                        string streetName = string.Empty;
                        string notes = string.Empty;
                        int locationType = -1;
                        float x = -1;
                        float y = -1;
                        string srs = string.Empty;
                        int arcId = -1;
                        int direction = 0;
                        int published = 0;

                        string details = string.Empty;
                        string linkedEvent = string.Empty;
                        string attributes = string.Empty;
                        string attachments = string.Empty;
                        string eventMerge = string.Empty;
                        string title = string.Empty;
                        int eventThirdPartyAgencyId = 0;
                        int eventAssigneeId = -1;
                        int eventImpactId = -1;

                        if (_context.Request["situationId"] != null)
                        {
                            int.TryParse(_context.Request["situationId"], out situationId);
                        }
                        // The session user is both reporter and default validator. A
                        // validatorUserId parameter can replace the validator but not the
                        // reporter.
                        reportingUserid = validatorUserId = sessionUser._iUserID;
                        if (_context.Request["valid"] != null)
                        {
                            int.TryParse(_context.Request["valid"], out valid);
                        }
                        if (_context.Request["validatorUserId"] != null)
                        {
                            int.TryParse(_context.Request["validatorUserId"], out validatorUserId);
                        }
                        if (_context.Request["eventTypeId"] != null)
                        {
                            int.TryParse(_context.Request["eventTypeId"], out EventTypeId);
                        }

                        if (_context.Request["eventSubtypeId"] != null)
                        {
                            int.TryParse(context.Request["eventSubtypeId"], out EventSubtypeId);
                        }

                        if (_context.Request["eventAssigneeId"] != null)
                        {
                            int.TryParse(context.Request["eventAssigneeId"], out eventAssigneeId);
                        }

                        if (_context.Request["simulated"] != null)
                        {
                            int.TryParse(_context.Request["simulated"], out simulated);
                        }
                        if (_context.Request["source"] != null)
                        {
                            source = _context.Request["source"];
                        }
                        if (_context.Request["streetName"] != null)
                        {
                            streetName = _context.Request["streetName"];
                        }
                        if (_context.Request["locationType"] != null)
                        {
                            int.TryParse(_context.Request["locationType"], out locationType);
                        }
                        // A coordinate is parsed only when present and non-empty, using the
                        // invariant culture. Otherwise it stays at -1, which is sent as is.
                        if (_context.Request["x"] != null && _context.Request["x"].ToString() != string.Empty)
                        {
                            x = float.Parse(_context.Request["x"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["y"] != null && _context.Request["y"].ToString() != string.Empty)
                        {
                            y = float.Parse(_context.Request["y"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["srs"] != null)
                        {
                            srs = _context.Request["srs"];
                        }
                        if (_context.Request["notes"] != null)
                        {
                            notes = _context.Request["notes"];
                        }

                        int.TryParse(context.Request["arcId"], out arcId);

                        // dirId must be present. "true" gives 1 and "false" gives 0; any other
                        // text leaves the default 0.
                        if (context.Request["dirId"].Equals("true"))
                        {
                            direction = 1;
                        }
                        else if (context.Request["dirId"].Equals("false"))
                        {
                            direction = 0;
                        }

                        if (_context.Request["severity"] != null)
                        {
                            int.TryParse(context.Request["severity"], out severity);
                        }

                        if (_context.Request["published"] != null) {
                            // Only the exact text "true" publishes. Here "1" gives 0, unlike
                            // update, which converts published numerically.
                            published = _context.Request["published"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["details"] != null)
                        {
                            details = context.Request["details"] == null ? "" : context.Request["details"].ToString();
                        }

                        // linkedeventcode, attributes, attachments, eventMerge and eventTitle must
                        // each be sent, even if empty, because Equals is called on the value. An
                        // empty value keeps the default empty string.
                        if (!_context.Request["linkedeventcode"].Equals(string.Empty))
                        {
                            linkedEvent = !_context.Request["linkedeventcode"].ToString().Equals(string.Empty) ? _context.Request["linkedeventcode"].ToString() : string.Empty;
                        }

                        if (!_context.Request["attributes"].Equals(string.Empty))
                        {
                            attributes = context.Request["attributes"] == null ? "" : context.Request["attributes"].ToString();
                        }

                        if (!_context.Request["attachments"].Equals(string.Empty))
                        {
                            attachments = context.Request["attachments"] == null ? "" : context.Request["attachments"].ToString();
                        }

                        if (!_context.Request["eventMerge"].Equals(string.Empty))
                        {
                            eventMerge = !_context.Request["eventMerge"].ToString().Equals(string.Empty) ? _context.Request["eventMerge"].ToString() : string.Empty;
                        }

                        if (!_context.Request["eventTitle"].Equals(string.Empty))
                        {
                            title = !_context.Request["eventTitle"].ToString().Equals(string.Empty) ? _context.Request["eventTitle"].ToString() : string.Empty;
                        }

                        if (_context.Request["eventThirdPartyAgencyId"] != null)
                        {
                            int.TryParse(_context.Request["eventThirdPartyAgencyId"], out eventThirdPartyAgencyId);
                        }

                        if (_context.Request["eventImpactId"] != null)
                        {
                            int.TryParse(_context.Request["eventImpactId"], out eventImpactId);
                        }

                        // Absent eventImpactId leaves -1, which is mapped to null here. A
                        // non-numeric value parses to 0 and is sent as 0, not null.
                        int? eventImpactIdNullable = eventImpactId;

                        if (eventImpactIdNullable == (int?)-1) {
                            eventImpactIdNullable = null;
                        }

                        string stringValidFrom = _context.Request.Params["validFrom"];
                        // validFrom and validTo must both be present. They are converted by
                        // getDate into nullable dates, and validFrom also serves as
                        // dateBifurcationTo.
                        DateTime? dateValidFrom = getDate(context.Request["validFrom"].ToString());
                        DateTime? dateValidTo = getDate(context.Request["validTo"].ToString());
                        DateTime? dateBifurcationTo = dateValidFrom;

                        // A single code or an empty eventMerge yields one element, which the merge
                        // step below skips. "E1,E2" yields two codes and triggers merging.
                        string[] eventCodes = eventMerge.Split(',');

                        int? eventAssigneeIdNullable = eventAssigneeId;

                        // Both 0 and -1 mean "no assignee" and become null. So a create without
                        // eventAssigneeId creates an unassigned event.
                        if (eventAssigneeId == 0 || eventAssigneeId == -1)
                            eventAssigneeIdNullable = null;

                        if (!string.IsNullOrWhiteSpace(_context.Request["wktGeometry"]))
                            wktGeometry = _context.Request["wktGeometry"];

                        string eventDtoArcsArray = context.Request["arcObjs"];

                        if (!string.IsNullOrEmpty(eventDtoArcsArray))
                        {
                            // arcObjs must be a JSON object whose arcsLanesObj property holds the
                            // arc array, such as {"arcsLanesObj":[...]}. That property is
                            // re-serialized with ToString and read again as a typed list of
                            // EventDtoArcs.
                            dynamic arcsLanesObj = JsonConvert.DeserializeObject<object>(eventDtoArcsArray);
                            eventDtoArcsList = JsonConvert.DeserializeObject<List<TrafficEventManagerClient.Dto.EventDtoArcs>>(arcsLanesObj.arcsLanesObj.ToString());
                        }

                        // An explicit assignee must exist among the users that
                        // GetAssegneeOmniaUsers returns for that id. If it returns no row, nothing
                        // is created and the reply reports false.
                        bool assigneeFound = true;
                        if (eventAssigneeIdNullable.HasValue)
                        {
                            assigneeFound = ws.GetAssegneeOmniaUsers(eventAssigneeIdNullable, null).AsEnumerable().Any();
                        }

                        if (assigneeFound)
                        {
                            // The event is created before its instance. If CreateEvent fails,
                            // CreateEventInstance is never called, and instanceResult is sent as
                            // an empty result object.
                            resultBool = _trafficEventManagerClient.CreateEvent(identifier, DateTime.Now, 0, false);
                        }
                        else
                        {
                            resultBool = false;
                        }

                        InstanceCreationResultDto instanceCreationResult = new InstanceCreationResultDto();
                        if (resultBool)
                        {
                            // Validity dates go in twice, once as validity and once as the pair
                            // after dateBifurcationTo. AttachmentsTempDir, the folder fileopen
                            // writes to, is passed along with the attachment list.
                            instanceCreationResult = _trafficEventManagerClient.CreateEventInstance(identifier, situationId, mode, modeExecution, reportingUserid, valid, validatorUserId, dateValidFrom, dateValidTo, EventTypeId, EventSubtypeId, dateBifurcationTo, dateValidFrom, dateValidTo, confidence, simulated, severitychanged, 0, severity, string.Empty, source, streetName, locationType, x, y, srs, notes, direction, published, details, linkedEvent, attributes, attachments, System.Configuration.ConfigurationManager.AppSettings["AttachmentsTempDir"], title, eventThirdPartyAgencyId, eventAssigneeIdNullable, eventImpactIdNullable, false, null, wktGeometry, eventDtoArcsList);

                            resultBool = instanceCreationResult.IsSuccess;

                            // Each listed code is first merged into the new event and then
                            // discarded. The bookmarks of all of them are then moved to the new
                            // instance's EventCode. For "E1,E2": Merge(E1), Discard(E1),
                            // Merge(E2), Discard(E2), then MergeBookmarks("E1,E2", code).
                            if (resultBool && eventCodes.Length > 1)
                            {
                                for (int c = 0; c < eventCodes.Length; c++)
                                {
                                    _trafficEventManagerClient.Merge(identifier, eventCodes[c]);
                                    _trafficEventManagerClient.DiscardMergeEvent(eventCodes[c]);
                                }
                                var allEvents = String.Join(",", eventCodes);
                                ws.MergeBookmarks(allEvents, instanceCreationResult.EventCode);
                            }

                            if (resultBool)
                            {
                                // Audit logging runs only after success, and its failure is only
                                // written to the error log. The result already computed is not
                                // changed.
                                try
                                {
                                    OMNIAPage.LogUserAction("Edit", "EVENTS_EDIT", "Add");
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error("Error during LogUserAction " + ex);
                                }
                            }
                        }

                        JObject createObject = new JObject();
                        createObject.Add("result", resultBool);
                        // JToken.FromObject converts the whole result object, so the client sees
                        // every public member of the creation result under instanceResult.
                        createObject.Add("instanceResult", JToken.FromObject(instanceCreationResult));
                        rootArray.Add(createObject);

                        result = JsonConvert.SerializeObject(rootArray);
                        break;

                    // Updates an existing instance through the client's Update. Locals declared in
                    // the create section share the switch's scope but carry no value into this
                    // section, so each one is assigned again before use.
                    case "update":
                        situationId = -1;

                        identifier = string.Empty;
                        mode = 'A';
                        modeExecution = 0;
                        reportingUserid = -1;
                        valid = -1;
                        int fullValid = -1;
                        validatorUserId = -1;
                        EventTypeId = -1;
                        EventSubtypeId = -1;
                        dateBifurcationTo = DateTime.Today;
                        confidence = 1;
                        simulated = 0;
                        severitychanged = 0;
                        severity = -1;
                        source = string.Empty;
                        streetName = string.Empty;
                        notes = string.Empty;
                        locationType = -1;
                        x = -1;
                        y = -1;
                        srs = string.Empty;
                        arcId = -1;
                        direction = 0;
                        published = 0;
                        details = string.Empty;
                        attributes = string.Empty;
                        attachments = string.Empty;
                        title = string.Empty;
                        eventThirdPartyAgencyId = 0;
                        eventAssigneeId = -1;
                        eventImpactId = -1;

                        if (_context.Request["situationId"] != null)
                        {
                            int.TryParse(_context.Request["situationId"], out situationId);
                        }
                        if (_context.Request["eventCode"] != null)
                        {
                            identifier = _context.Request["eventCode"];
                        }
                        reportingUserid = validatorUserId = sessionUser._iUserID;
                        // The stored event is read to learn its current Valid flag. With several
                        // rows the last row's value wins, and with none fullValid stays -1.
                        dtEvent = ws.GetEventInfo(identifier);
                        if (dtEvent != null && dtEvent.Rows.Count > 0)
                        {
                            JObject rootObj = new JObject();
                            foreach (DataRow row in dtEvent.Rows)
                            {
                                fullValid = Convert.ToInt32(row["Valid"]);
                            }
                        }

                        if (_context.Request["valid"] != null)
                        {
                            int.TryParse(_context.Request["valid"], out valid);
                        }
                        if (_context.Request["validatorUserId"] != null)
                        {
                            int.TryParse(_context.Request["validatorUserId"], out validatorUserId);
                        }
                        if (_context.Request["eventTypeId"] != null)
                        {
                            int.TryParse(_context.Request["eventTypeId"], out EventTypeId);
                        }

                        if (_context.Request["eventSubtypeId"] != null)
                        {
                            int.TryParse(context.Request["eventSubtypeId"], out EventSubtypeId);
                        }

                        if (_context.Request["eventAssigneeId"] != null)
                        {
                            int.TryParse(context.Request["eventAssigneeId"], out eventAssigneeId);
                        }

                        if (_context.Request["simulated"] != null)
                        {
                            int.TryParse(_context.Request["simulated"], out simulated);
                        }
                        if (_context.Request["source"] != null)
                        {
                            source = _context.Request["source"];
                        }
                        if (_context.Request["streetName"] != null)
                        {
                            streetName = _context.Request["streetName"];
                        }
                        if (_context.Request["locationType"] != null)
                        {
                            int.TryParse(_context.Request["locationType"], out locationType);
                        }
                        if (_context.Request["x"] != null && _context.Request["x"].ToString() != string.Empty)
                        {
                            x = float.Parse(_context.Request["x"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["y"] != null && _context.Request["y"].ToString() != string.Empty)
                        {
                            y = float.Parse(_context.Request["y"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["srs"] != null)
                        {
                            srs = _context.Request["srs"];
                        }
                        if (_context.Request["notes"] != null)
                        {
                            notes = _context.Request["notes"];
                        }
                        if (_context.Request["arcId"] != null)
                        {
                            int.TryParse(context.Request["arcId"], out arcId);
                        }

                        // dirId must be present. Only "true" sets direction 1; every other value
                        // gives 0.
                        direction = context.Request["dirId"].Equals("true") ? 1 : 0;

                        if (_context.Request["severity"] != null)
                        {
                            int.TryParse(context.Request["severity"], out severity);
                        }
                        if (_context.Request["published"] != null)
                        {
                            // published is converted numerically here, so the client must send "0"
                            // or "1". Convert.ToInt32 throws on "true", unlike in create.
                            published = Convert.ToInt32(_context.Request["published"]);
                        }
                        if (_context.Request["details"] != null)
                        {
                            details = _context.Request["details"];
                        }
                        if (_context.Request["attributes"] != null)
                        {
                            attributes = _context.Request["attributes"];
                        }

                        if (!_context.Request["attachments"].Equals(string.Empty))
                        {
                            attachments = _context.Request["attachments"];
                        }

                        if (!_context.Request["eventTitle"].Equals(string.Empty))
                        {
                            title = !_context.Request["eventTitle"].ToString().Equals(string.Empty) ? _context.Request["eventTitle"].ToString() : string.Empty;
                        }

                        if (_context.Request["eventThirdPartyAgencyId"] != null)
                        {
                            int.TryParse(_context.Request["eventThirdPartyAgencyId"], out eventThirdPartyAgencyId);
                        }

                        if (_context.Request["eventImpactId"] != null)
                        {
                            int.TryParse(_context.Request["eventImpactId"], out eventImpactId);
                        }

                        eventImpactIdNullable = eventImpactId;

                        if (eventImpactIdNullable == (int?)-1) {
                            eventImpactIdNullable = null;
                        }

                        dateValidFrom = getDate(context.Request["validFrom"].ToString());
                        dateValidTo = getDate(context.Request["validTo"].ToString());
                        dateBifurcationTo = dateValidFrom;

                        // Validating a stored but not yet valid event hands it to the validator.
                        // With fullValid 0, valid 1 and validatorUserId 7, eventAssigneeId becomes
                        // 7 whatever the request asked for.
                        if (fullValid == 0 && valid == 1)
                        {
                            eventAssigneeId = validatorUserId;
                        }

                        if (!string.IsNullOrWhiteSpace(_context.Request["wktGeometry"]))
                            wktGeometry = _context.Request["wktGeometry"];

                        var eventDtoArcsArrayU = context.Request["arcObjs"];

                        if (!string.IsNullOrEmpty(eventDtoArcsArrayU))
                        {
                            dynamic arcsLanesObj = JsonConvert.DeserializeObject<object>(eventDtoArcsArrayU);
                            eventDtoArcsList = JsonConvert.DeserializeObject<List<TrafficEventManagerClient.Dto.EventDtoArcs>>(arcsLanesObj.arcsLanesObj.ToString());
                        }

                        bool resultInstanceUpdate = false;
                        // Unlike create, eventAssigneeId goes to Update as a plain int, so -1 or 0
                        // reach the client as numbers rather than null.
                        var resultInstanceU = _trafficEventManagerClient.Update(identifier, situationId, mode, modeExecution, reportingUserid, valid, validatorUserId, dateValidFrom, dateValidTo, EventTypeId, EventSubtypeId, dateBifurcationTo, dateValidFrom, dateValidTo, confidence, simulated, severitychanged, 0, severity, string.Empty, source, streetName, locationType, x, y, srs, notes, direction, published, details, attributes, attachments, System.Configuration.ConfigurationManager.AppSettings["AttachmentsTempDir"], title, eventThirdPartyAgencyId, eventAssigneeId, eventImpactIdNullable, false, null, wktGeometry, eventDtoArcsList);
                        resultInstanceUpdate = resultInstanceU.IsSuccess;
                        if (resultInstanceUpdate)
                        {
                            try
                            {
                                Dictionary<string, object> param = new Dictionary<string, object>();
                                param.Add("eventCode", identifier);

                                // The audit entry records the action "Update" with the event code
                                // as its only parameter.
                                OMNIAPage.LogUserAction("Edit", "EVENTS_EDIT", "Update", null, -1, param);
                            }
                            catch (Exception ex)
                            {
                                Logger.Error("Error during LogUserAction " + ex);
                            }
                        }

                        JObject updateObject = new JObject();
                        updateObject.Add("result", resultInstanceUpdate);
                        updateObject.Add("instanceResult", JToken.FromObject(resultInstanceU));
                        rootArray.Add(updateObject);
                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Lists an event's camera bookmarks with their snapshots. Any exception leaves
                    // result empty, and the client gets "[]".
                    case "eventBookmarks":
                        try
                        {
                            identifier = context.Request["eventCode"];
                            int _iIDfromEB = -1;
                            int _iIDtoEB = -1;
                            int.TryParse(context.Request["start"], out _iIDfromEB);
                            int.TryParse(context.Request["limit"], out _iIDtoEB);

                            // start and limit are passed straight to GetEventBookmarks. A missing
                            // value becomes 0 through TryParse.
                            DataTable dataTableBookmarks = wa.GetEventBookmarks(identifier, _iIDfromEB, _iIDtoEB);

                            if (dataTableBookmarks != null && dataTableBookmarks.Rows.Count > 0)
                            {
                                List<bookmarks> blist = new List<bookmarks>();
                                for (int i = 0; i < dataTableBookmarks.Rows.Count; i++) {
                                    DataRow row = dataTableBookmarks.Rows[i];
                                    var statusInstanceId = (int)row["CameraStatusInstanceID"];
                                    // One snapshot lookup per bookmark row. Rows whose lookup
                                    // returns no data are left out of the reply altogether.
                                    var datBytes = wa.getSnapshot(statusInstanceId);

                                    if (datBytes != null && datBytes.Rows.Count != 0)
                                    {
                                        bookmarks blistAdd = new bookmarks();
                                        blistAdd.idBookmark = (int)row["IdBookmark"];
                                        blistAdd.tags = row["Tags"] as string;
                                        blistAdd.notes = row["Notes"] as string;
                                        blistAdd.guiID = row["GuiID"] as string;
                                        blistAdd.code = row["Code"] as string;
                                        blistAdd.desc = row["Description"] as string;
                                        blistAdd.id = (int)row["CameraID"];
                                        blistAdd.count = (int)row["TotalCount"];
                                        blistAdd.bookmarkDate = (DateTime)row["BookmarkDate"];
                                        // The snapshot bytes come from the first row's
                                        // ParameterValue. Json.NET writes a byte array as a base64
                                        // string, so the client receives the image as text.
                                        blistAdd.snapshot = datBytes.Rows[0]["ParameterValue"] as byte[];

                                        blist.Add(blistAdd);
                                    }
                                }

                                List<bookmarks> blistChunks = blist.Skip(_iIDfromEB).Take(_iIDtoEB).ToList();

                                // Count is the TotalCount stored on the first kept bookmark, not
                                // the length of the list. It is 0 when every row was dropped.
                                result = JsonConvert.SerializeObject(new EventManagerResponse<bookmarks>() { list = blist, Count = ((blist.Count > 0) ? blist[0].count : 0) });
                            }
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                        }
                        break;
                    // Returns the camera's ExternalId in a one-field bookmarks list. A missing or
                    // non-numeric cameraId makes Int32.Parse throw, and the catch leaves the reply
                    // as "[]".
                    case "cameraInfo":
                        try
                        {
                            var cameraId = context.Request["cameraId"];

                            DataTable dataTableCameraInfo = wa.GetCameraInfoByCameraID(Int32.Parse(cameraId));

                            if (dataTableCameraInfo != null && dataTableCameraInfo.Rows.Count > 0)
                            {
                                List<bookmarks> blist = new List<bookmarks>();
                                for (int i = 0; i < dataTableCameraInfo.Rows.Count; i++) {
                                    DataRow row = dataTableCameraInfo.Rows[i];

                                    bookmarks blistAdd = new bookmarks();
                                    blistAdd.guiID = (string)row["ExternalId"];

                                    blist.Add(blistAdd);
                                }
                                List<bookmarks> blistChunks = blist;

                                result = JsonConvert.SerializeObject(new EventManagerResponse<bookmarks>() { list = blistChunks, Count = blist.Count });
                            }
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                        }
                        break;
                    // Writes the configured reliability flag directly and returns. Response.Write
                    // receives a bool, so the body is its ToString text, "True" or "False", under
                    // a JSON content type.
                    case "reliability":
                        try
                        {
                            bool response = false;
                            response = wsConfig.GetReliabilityEventField();

                            _context.Response.ContentType = "application/json; charset=utf-8";
                            _context.Response.Write(response);
                            return;
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                        }
                        break;
                    // Writes whether a workflow exists for the event code, as "True" or "False".
                    // It returns before the shared write. If the check throws, it falls through to
                    // "[]".
                    case "hasWorkflow":
                        identifier = context.Request["eventCode"];

                        try
                        {
                            var response = false;
                            response = wsTopology.CheckIfExistWorkflow(identifier);

                            _context.Response.ContentType = "application/json; charset=utf-8";
                            _context.Response.Write(response);
                            return;
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                        }
                        break;
                    // Builds one flat JSON object describing an event from GetEventInfo. It adds
                    // arcIds in arc order and an arcObj text of arc/lane pairs, then writes it
                    // directly.
                    case "eventInfo":
                        try
                        {
                            identifier = context.Request["eventCode"];
                            DataTable table = ws.GetEventInfo(identifier);
                            int count = table.Columns.Count;

                            var rootObj = new JObject();

                            var arcInfos = new List<object>();
                            
                            // Collect arc infos grouped by eventInstanceId ans sorted by arcOrder
                            foreach (var instanceRows in table.AsEnumerable().GroupBy(r => r.Field<int>("eventInstanceId"))) {
                                // Null arc ids are dropped, so rows with arcOrder 1, 2 and 3 and
                                // arcIdElem 12, null and 15 give [12, 15].
                                List<int?> instanceArcIds = instanceRows.AsEnumerable().OrderBy(r => r.Field<short?>("arcOrder")).Select(r => r.Field<int?>("arcIdElem")).Where(id => id != null).ToList();                                

                                var rows = instanceRows.AsEnumerable();
                                var row = instanceRows.FirstOrDefault();
                                for (var c = 0; c < count; c++) {
                                    // Only the group's first row supplies the scalar fields, and
                                    // DBNull columns are omitted rather than sent as empty
                                    // strings.
                                    if (row[table.Columns[c]] != DBNull.Value) {
                                        // Any value that DateTime.TryParse accepts is stored as a
                                        // date token, so Json.NET writes it in its own date format
                                        // rather than the database text.
                                        if (DateTime.TryParse(row[table.Columns[c]].ToString(), out var date)) {
                                            var res = string.Format("{0:d/M/yyyy HH:mm:ss}", date);
                                            rootObj[table.Columns[c].ToString()] = date;
                                        }
                                        else {
                                            rootObj[table.Columns[c].ToString()] = row[table.Columns[c]].ToString();
                                        }
                                    }
                                }
                                
                                // An arc is kept here only when it also has a lanesBitmask, so an
                                // arc without lanes appears in arcIds but not in arcObj.
                                var list = rows.OrderBy(r => r.Field<short?>("arcOrder"))
                                    .Select(r => new { arcId = r.Field<int?>("arcIdElem"), laneBitmask = r.Field<string>("lanesBitmask"), roadName = r.Field<string>("roadName") }).Where(item => item.arcId != null && item.laneBitmask != null).ToList();
                                arcInfos.AddRange(list);

                                // arcObj is stored as a JSON string inside the object, not as a
                                // nested array, so the client has to parse it a second time.
                                rootObj["arcObj"] = JsonConvert.SerializeObject(list);
                                // The ids are joined and wrapped in brackets, so [12, 15] becomes
                                // the text "[12,15]" and parses to a real array. No ids gives
                                // "[]".
                                rootObj["arcIds"] = JToken.Parse("[" + string.Join(",", instanceArcIds) + "]");
                            }
                            
                            _context.Response.ContentType = "application/json; charset=utf-8";
                            // Response.Write takes the JObject's ToString, which produces indented
                            // JSON. A table with no rows writes "{}".
                            _context.Response.Write(rootObj);
                            return;
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                        }
                        break;
                    case "eventInfoInstance":
                        // The whole response is produced by GetEventInfoByEventInstance, and the
                        // return skips the shared write.
                        GetEventInfoByEventInstance(context);
                        return;
                    // Discards an event instance through the same Update call as update, with mode
                    // 'C'. It reads the same parameters with the same rules.
                    case "discard":
                        identifier = string.Empty;
                        situationId = -1;
                        mode = 'C';
                        modeExecution = 0;
                        reportingUserid = -1;
                        valid = -1;
                        fullValid = -1;
                        validatorUserId = -1;
                        EventTypeId = -1;
                        EventSubtypeId = -1;
                        dateBifurcationTo = DateTime.Today;
                        confidence = 1;
                        simulated = 0;
                        severitychanged = 0;
                        severity = -1;
                        source = string.Empty;
                        streetName = string.Empty;
                        notes = string.Empty;
                        locationType = -1;
                        x = -1;
                        y = -1;
                        srs = string.Empty;
                        arcId = -1;
                        direction = 0;
                        published = 0;
                        details = string.Empty;
                        attributes = string.Empty;
                        attachments = string.Empty;
                        title = string.Empty;
                        eventThirdPartyAgencyId = 0;
                        eventAssigneeId = -1;
                        eventImpactId = -1;

                        if (_context.Request["situationId"] != null)
                        {
                            int.TryParse(_context.Request["situationId"], out situationId);
                        }
                        if (_context.Request["eventCode"] != null)
                        {
                            identifier = _context.Request["eventCode"];
                        }
                        reportingUserid = validatorUserId = sessionUser._iUserID;
                        dtEvent = ws.GetEventInfo(identifier);
                        if (dtEvent != null && dtEvent.Rows.Count > 0)
                        {
                            JObject rootObj = new JObject();
                            foreach (DataRow row in dtEvent.Rows)
                            {
                                fullValid = Convert.ToInt32(row["Valid"]);
                            }
                        }

                        if (_context.Request["valid"] != null)
                        {
                            int.TryParse(_context.Request["valid"], out valid);
                        }
                        if (_context.Request["validatorUserId"] != null)
                        {
                            int.TryParse(_context.Request["validatorUserId"], out validatorUserId);
                        }
                        if (_context.Request["eventTypeId"] != null)
                        {
                            int.TryParse(_context.Request["eventTypeId"], out EventTypeId);
                        }

                        if (_context.Request["eventSubtypeId"] != null)
                        {
                            int.TryParse(context.Request["eventSubtypeId"], out EventSubtypeId);
                        }

                        if (_context.Request["eventAssigneeId"] != null)
                        {
                            int.TryParse(context.Request["eventAssigneeId"], out eventAssigneeId);
                        }

                        if (_context.Request["simulated"] != null)
                        {
                            int.TryParse(_context.Request["simulated"], out simulated);
                        }
                        if (_context.Request["source"] != null)
                        {
                            source = _context.Request["source"];
                        }
                        if (_context.Request["streetName"] != null)
                        {
                            streetName = _context.Request["streetName"];
                        }
                        if (_context.Request["locationType"] != null)
                        {
                            int.TryParse(_context.Request["locationType"], out locationType);
                        }
                        if (_context.Request["x"] != null && _context.Request["x"].ToString() != string.Empty)
                        {
                            x = float.Parse(_context.Request["x"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["y"] != null && _context.Request["y"].ToString() != string.Empty)
                        {
                            y = float.Parse(_context.Request["y"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["srs"] != null)
                        {
                            srs = _context.Request["srs"];
                        }
                        if (_context.Request["notes"] != null)
                        {
                            notes = _context.Request["notes"];
                        }

                        if (_context.Request["arcId"] != null)
                        {
                            int.TryParse(context.Request["arcId"], out arcId);
                        }

                        direction = context.Request["dirId"].Equals("true") ? 1 : 0;

                        if (_context.Request["severity"] != null)
                        {
                            int.TryParse(context.Request["severity"], out severity);
                        }

                        if (_context.Request["published"] != null)
                        {
                            published = Convert.ToInt32(_context.Request["published"]);
                        }

                        if (_context.Request["details"] != null)
                        {
                            details = _context.Request["details"];
                        }

                        if (_context.Request["attributes"] != null)
                        {
                            attributes = _context.Request["attributes"];
                        }

                        if (!_context.Request["attachments"].Equals(string.Empty))
                        {
                            attachments = _context.Request["attachments"];
                        }

                        if (!_context.Request["eventTitle"].Equals(string.Empty))
                        {
                            title = !_context.Request["eventTitle"].ToString().Equals(string.Empty) ? _context.Request["eventTitle"].ToString() : string.Empty;
                        }

                        if (_context.Request["eventThirdPartyAgencyId"] != null)
                        {
                            int.TryParse(_context.Request["eventThirdPartyAgencyId"], out eventThirdPartyAgencyId);
                        }

                        if (_context.Request["eventImpactId"] != null)
                        {
                            int.TryParse(_context.Request["eventImpactId"], out eventImpactId);
                        }

                        eventImpactIdNullable = eventImpactId;

                        if (eventImpactIdNullable == (int?)-1) {
                            eventImpactIdNullable = null;
                        }

                        dateValidFrom = getDate(context.Request["validFrom"].ToString());
                        dateValidTo = getDate(context.Request["validTo"].ToString());
                        dateBifurcationTo = dateValidFrom;

                        if (fullValid == 0 && valid == 1)
                        {
                            eventAssigneeId = validatorUserId;
                        }

                        if (!string.IsNullOrWhiteSpace(_context.Request["wktGeometry"]))
                            wktGeometry = _context.Request["wktGeometry"];

                        // Arc ids from arcId and areaArcIds are merged without duplicates: arcId 5
                        // and areaArcIds "5,8" give [5, 8]. Every areaArcIds entry must be an
                        // integer, or int.Parse throws.
                        if (arcId > 0)
                            arcIds.Add(arcId);

                        if (!string.IsNullOrWhiteSpace(_context.Request["areaArcIds"])) {
                            arcIds.AddRange(_context.Request["areaArcIds"].Split(',').Select(id => int.Parse(id)));
                        }

                        arcIds = arcIds.Distinct().ToList();

                        string eventDtoArcsArrayD = context.Request["arcObjs"];

                        if (!string.IsNullOrEmpty(eventDtoArcsArrayD))
                        {
                            dynamic arcsLanesObj = JsonConvert.DeserializeObject<object>(eventDtoArcsArrayD);
                            eventDtoArcsList = JsonConvert.DeserializeObject<List<TrafficEventManagerClient.Dto.EventDtoArcs>>(arcsLanesObj.arcsLanesObj.ToString());
                        }

                        // Where update passes validTo a second time, discard passes the current
                        // time in that slot. Everything else mirrors the update call.
                        var discardResult = _trafficEventManagerClient.Update(identifier, situationId, mode, modeExecution, reportingUserid, valid, validatorUserId, dateValidFrom, dateValidTo, EventTypeId, EventSubtypeId, dateBifurcationTo, dateValidFrom, new DateTime?(DateTime.Now), confidence, simulated, severitychanged, 0, severity, string.Empty, source, streetName, locationType, x, y, srs, notes, direction, published, details, attributes, attachments, System.Configuration.ConfigurationManager.AppSettings["AttachmentsTempDir"], title, eventThirdPartyAgencyId, eventAssigneeId, eventImpactIdNullable, false, null, wktGeometry, eventDtoArcsList);
                        resultBool = discardResult.IsSuccess;
                        if (resultBool) {
                            try {
                                Dictionary<string, object> param = new Dictionary<string, object>();
                                param.Add("eventCode", identifier);

                                // Logged as "Delete", whereas terminate logs "Update".
                                OMNIAPage.LogUserAction("Edit", "EVENTS_EDIT", "Delete", null, -1, param);
                            }
                            catch(Exception ex) {
                                Logger.Error("Error during LogUserAction " + ex);
                            }
                        }

                        JObject discardObject = new JObject();
                        discardObject.Add("result", resultBool);
                        // Same reply shape as create and update, with the Update result object
                        // under instanceResult.
                        discardObject.Add("instanceResult", JToken.FromObject(discardResult));
                        rootArray.Add(discardObject);

                        result = JsonConvert.SerializeObject(rootArray);

                        break;

                    // Undoes merges for each code in codeRollbackMerge. If terminateMerge parses
                    // as true, in any letter case, the event named by eventCode is also terminated
                    // with 'C' and 1. No result is set, so the reply is "[]".
                    case "rollback":
                        bool terminateMerge = false;
                        try
                        {
                            identifier = context.Request["eventCode"];
                            string codeRollbackMerge = context.Request["codeRollbackMerge"];
                            bool.TryParse(context.Request["terminateMerge"], out terminateMerge);
                            // codeRollbackMerge must be present. Split on a missing value throws,
                            // the catch swallows it, and no rollback happens.
                            var eventCodesArray = codeRollbackMerge.Split(',');

                            for (var c = 0; c < eventCodesArray.Length; c++)
                            {
                                _trafficEventManagerClient.RollBackMerge(eventCodesArray[c]);
                            }

                            if (terminateMerge)
                                _trafficEventManagerClient.Terminate(identifier, 'C', 1);
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                        }break;
                    // Terminates an event instance. It sends the same Update call as discard with
                    // mode 'T' and modeExecution 1, then makes a separate Terminate call.
                    case "terminate":
                        identifier = string.Empty;
                        situationId = -1;
                        mode = 'T';
                        modeExecution = 1;
                        reportingUserid = -1;
                        valid = -1;
                        fullValid = -1;
                        validatorUserId = -1;
                        EventTypeId = -1;
                        EventSubtypeId = -1;
                        dateBifurcationTo = DateTime.Today;
                        confidence = 1;
                        simulated = 0;
                        severitychanged = 0;
                        severity = -1;
                        source = string.Empty;
                        streetName = string.Empty;
                        notes = string.Empty;
                        locationType = -1;
                        x = -1;
                        y = -1;
                        srs = string.Empty;
                        arcId = -1;
                        direction = 0;
                        published = 0;
                        details = string.Empty;
                        attributes = string.Empty;
                        attachments = string.Empty;
                        title = string.Empty;
                        eventThirdPartyAgencyId = 0;
                        eventAssigneeId = -1;
                        eventImpactId = -1;

                        if (_context.Request["situationId"] != null)
                        {
                            int.TryParse(_context.Request["situationId"], out situationId);
                        }
                        if (_context.Request["eventCode"] != null)
                        {
                            identifier = _context.Request["eventCode"];
                        }
                        reportingUserid = validatorUserId = sessionUser._iUserID;
                        dtEvent = ws.GetEventInfo(identifier);
                        if (dtEvent != null && dtEvent.Rows.Count > 0)
                        {
                            JObject rootObj = new JObject();
                            foreach (DataRow row in dtEvent.Rows)
                            {
                                fullValid = Convert.ToInt32(row["Valid"]);
                            }
                        }

                        if (_context.Request["valid"] != null)
                        {
                            int.TryParse(_context.Request["valid"], out valid);
                        }
                        if (_context.Request["validatorUserId"] != null)
                        {
                            int.TryParse(_context.Request["validatorUserId"], out validatorUserId);
                        }
                        if (_context.Request["eventTypeId"] != null)
                        {
                            int.TryParse(_context.Request["eventTypeId"], out EventTypeId);
                        }

                        if (_context.Request["eventSubtypeId"] != null)
                        {
                            int.TryParse(context.Request["eventSubtypeId"], out EventSubtypeId);
                        }

                        if (_context.Request["eventAssigneeId"] != null)
                        {
                            int.TryParse(context.Request["eventAssigneeId"], out eventAssigneeId);
                        }

                        if (_context.Request["simulated"] != null)
                        {
                            int.TryParse(_context.Request["simulated"], out simulated);
                        }
                        if (_context.Request["source"] != null)
                        {
                            source = _context.Request["source"];
                        }
                        if (_context.Request["streetName"] != null)
                        {
                            streetName = _context.Request["streetName"];
                        }
                        if (_context.Request["locationType"] != null)
                        {
                            int.TryParse(_context.Request["locationType"], out locationType);
                        }
                        if (_context.Request["x"] != null && _context.Request["x"].ToString() != string.Empty)
                        {
                            x = float.Parse(_context.Request["x"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["y"] != null && _context.Request["y"].ToString() != string.Empty)
                        {
                            y = float.Parse(_context.Request["y"].ToString(), CultureInfo.InvariantCulture.NumberFormat);
                        }
                        if (_context.Request["srs"] != null)
                        {
                            srs = _context.Request["srs"];
                        }
                        if (_context.Request["notes"] != null)
                        {
                            notes = _context.Request["notes"];
                        }

                        if (_context.Request["arcId"] != null)
                        {
                            int.TryParse(context.Request["arcId"], out arcId);
                        }

                        direction = context.Request["dirId"].Equals("true") ? 1 : 0;

                        if (_context.Request["severity"] != null)
                        {
                            int.TryParse(context.Request["severity"], out severity);
                        }

                        if (_context.Request["published"] != null)
                        {
                            published = Convert.ToInt32(_context.Request["published"]);
                        }

                        if (_context.Request["details"] != null)
                        {
                            details = _context.Request["details"];
                        }

                        if (_context.Request["attributes"] != null)
                        {
                            attributes = _context.Request["attributes"];
                        }

                        if (!_context.Request["attachments"].Equals(string.Empty))
                        {
                            attachments = _context.Request["attachments"];
                        }

                        if (!_context.Request["eventTitle"].Equals(string.Empty))
                        {
                            title = !_context.Request["eventTitle"].ToString().Equals(string.Empty) ? _context.Request["eventTitle"].ToString() : string.Empty;
                        }

                        if (_context.Request["eventThirdPartyAgencyId"] != null)
                        {
                            int.TryParse(_context.Request["eventThirdPartyAgencyId"], out eventThirdPartyAgencyId);
                        }

                        if (_context.Request["eventImpactId"] != null)
                        {
                            int.TryParse(_context.Request["eventImpactId"], out eventImpactId);
                        }

                        eventImpactIdNullable = eventImpactId;

                        if (eventImpactIdNullable == (int?)-1) {
                            eventImpactIdNullable = null;
                        }

                        dateValidFrom = getDate(context.Request["validFrom"].ToString());
                        dateValidTo = getDate(context.Request["validTo"].ToString());
                        dateBifurcationTo = dateValidFrom;

                        if (fullValid == 0 && valid == 1)
                        {
                            eventAssigneeId = validatorUserId;
                        }

                        if (!string.IsNullOrWhiteSpace(_context.Request["wktGeometry"]))
                            wktGeometry = _context.Request["wktGeometry"];

                        if (arcId > 0)
                            arcIds.Add(arcId);

                        // Same merge of arcId and areaArcIds as in discard: each entry must be an
                        // integer and duplicates are removed.
                        if (!string.IsNullOrWhiteSpace(_context.Request["areaArcIds"])) {
                            arcIds.AddRange(_context.Request["areaArcIds"].Split(',').Select(id => int.Parse(id)));
                        }

                        arcIds = arcIds.Distinct().ToList();

                        if (!string.IsNullOrWhiteSpace(_context.Request["lanesBitmask"]))
                        {
                            // lanesBitmask entries are kept as strings in the order sent, so "3,1"
                            // gives ["3", "1"].
                            lanesList.AddRange(_context.Request["lanesBitmask"].Split(',').Select(lanes => lanes));
                            lanesList = lanesList.ToList();
                        }

                        string eventDtoArcsArrayT = context.Request["arcObjs"];

                        if (!string.IsNullOrEmpty(eventDtoArcsArrayT))
                        {
                            dynamic arcsLanesObj = JsonConvert.DeserializeObject<object>(eventDtoArcsArrayT);
                            eventDtoArcsList = JsonConvert.DeserializeObject<List<TrafficEventManagerClient.Dto.EventDtoArcs>>(arcsLanesObj.arcsLanesObj.ToString());
                        }

                        // This Update call differs from the one in discard only in mode and
                        // modeExecution.
                        var terminateResult = _trafficEventManagerClient.Update(identifier, situationId, mode, modeExecution, reportingUserid, valid, validatorUserId, dateValidFrom, dateValidTo, EventTypeId, EventSubtypeId, dateBifurcationTo, dateValidFrom, new DateTime?(DateTime.Now), confidence, simulated, severitychanged, 0, severity, string.Empty, source, streetName, locationType, x, y, srs, notes, direction, published, details, attributes, attachments, System.Configuration.ConfigurationManager.AppSettings["AttachmentsTempDir"], title, eventThirdPartyAgencyId, eventAssigneeId, eventImpactIdNullable, false, null, wktGeometry, eventDtoArcsList);
                        resultBool = terminateResult.IsSuccess;
                        if (resultBool) {
                            try {
                                Dictionary<string, object> param = new Dictionary<string, object>();
                                param.Add("eventCode", identifier);

                                OMNIAPage.LogUserAction("Edit", "EVENTS_EDIT", "Update", null, -1, param);
                            }
                            catch (Exception ex) {
                                Logger.Error("Error during LogUserAction " + ex);
                            }
                        }

                        JObject terminateObject = new JObject();
                        terminateObject.Add("result", resultBool);
                        terminateObject.Add("instanceResult", JToken.FromObject(terminateResult));
                        rootArray.Add(terminateObject);

                        result = JsonConvert.SerializeObject(rootArray);

                        // Terminate runs after the reply has been built and whatever Update
                        // returned. Its own outcome is not reported to the client.
                        _trafficEventManagerClient.Terminate(identifier, mode, modeExecution);

                        break;
                    // Returns the vendorId of each row found for an arc. arcId is parsed as an
                    // invariant-culture integer, and a bad value becomes 0.
                    case "vendoridbyarcid":
                        int _iArcIDV = 0;

                        int.TryParse(context.Request["arcId"], NumberStyles.Integer, CultureInfo.InvariantCulture, out _iArcIDV);

                        DataTable vendorIdByArcId = ws.GetVendorId(_iArcIDV);
                        if (vendorIdByArcId != null && vendorIdByArcId.Rows.Count > 0)
                        {
                            foreach (DataRow row in vendorIdByArcId.Rows)
                            {
                                JObject vendorObj = new JObject();
                                vendorObj.Add("vendorId", row["vendorId"].ToString());

                                rootArray.Add(vendorObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Lists the number enumeration with display names from the EventConfigurator
                    // global resources. Each resource key is the description with spaces and dots
                    // removed, so "Light veh." looks up "Lightveh".
                    case "numberenum":
                        DataTable euNumberEnum = ws.GetNumberEnum("S_EVTDD_NUMBERENUM");

                        if (euNumberEnum != null && euNumberEnum.Rows.Count > 0)
                        {
                            foreach (DataRow row in euNumberEnum.Rows)
                            {
                                JObject rowObj = new JObject();
                                rowObj.Add("id", row["eventEnumId"].ToString());
                                // Every such key must exist in the resources, because ToString on
                                // a missing entry throws.
                                rowObj.Add("name", HttpContext.GetGlobalResourceObject("EventConfigurator", ((string)row["description"]).Replace(" ", "").Replace(".","")).ToString());
                                rootArray.Add(rowObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Unlike numberenum, only spaces are removed from the description here, so a
                    // dot in it stays part of the resource key.
                    case "weatherenum":
                        DataTable euWeatherEnum = ws.GetNumberEnum("S_EVTDD_WEATHERENUM");

                        if (euWeatherEnum != null && euWeatherEnum.Rows.Count > 0)
                        {
                            foreach (DataRow row in euWeatherEnum.Rows)
                            {
                                JObject rowObj = new JObject();
                                rowObj.Add("id", row["eventEnumId"].ToString());
                                rowObj.Add("name", HttpContext.GetGlobalResourceObject("EventConfigurator", ((string)row["description"]).Replace(" ", "")).ToString());
                                rootArray.Add(rowObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Same mapping as weatherenum, applied to the traffic enumeration.
                    case "trafficenum":
                        DataTable euTrafficEnum = ws.GetNumberEnum("S_EVTDD_TRAFFICENUM");

                        if (euTrafficEnum != null && euTrafficEnum.Rows.Count > 0)
                        {
                            foreach (DataRow row in euTrafficEnum.Rows)
                            {
                                JObject rowObj = new JObject();
                                rowObj.Add("id", row["eventEnumId"].ToString());
                                rowObj.Add("name", HttpContext.GetGlobalResourceObject("EventConfigurator", ((string)row["description"]).Replace(" ", "")).ToString());
                                rootArray.Add(rowObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;

                    // Lists the lane enumeration for an arc as id/description pairs. It differs
                    // from arclanes only in the first argument to GetLaneEnum and in the columns
                    // read.
                    case "laneenum":
                        arcId = -1;
                        int.TryParse(context.Request["arcId"], NumberStyles.Integer, CultureInfo.InvariantCulture, out arcId);
                        DataTable euLaneEnum = ws.GetLaneEnum(1, arcId);

                        if (euLaneEnum != null && euLaneEnum.Rows.Count > 0)
                        {
                            foreach (DataRow row in euLaneEnum.Rows)
                            {
                                JObject rowObj = new JObject();
                                rowObj.Add("id", row["eventEnumId"].ToString());
                                rowObj.Add("name", row["description"].ToString());
                                rootArray.Add(rowObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Returns the lanes value of each row for the arc, as strings under
                    // "numberOfLanes".
                    case "arclanes":
                        arcId = -1;
                        int.TryParse(context.Request["arcId"], NumberStyles.Integer, CultureInfo.InvariantCulture, out arcId);
                        DataTable arcLanes = ws.GetLaneEnum(2, arcId);

                        if (arcLanes != null && arcLanes.Rows.Count > 0)
                        {
                            foreach (DataRow row in arcLanes.Rows)
                            {
                                JObject rowObj = new JObject();
                                rowObj.Add("numberOfLanes", row["lanes"].ToString());
                                rootArray.Add(rowObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Stores the parameter set of an event instance and replies [{"result":bool}].
                    // Counts default to -1 and the yes/no flags to 0 when not sent.
                    case "createparameters":
                        int _iLVehicle = -1;
                        int _iHVehicle = -1;
                        int _iTrafficFlow = -1;
                        int _iWeather = -1;
                        int _iFatalities = -1;
                        int _iPersonInjured = -1;
                        int _iDamageMotorway = 0;
                        int _iSpillageMotorway = 0;
                        int _iRoundabout = 0;
                        int _iOffRamp = 0;
                        int _iOnRamp = 0;
                        int _iServiceRoad = 0;
                        int _iShoulder = 0;
                        int _iBridge = 0;
                        _iSituationid = -1;
                        int? _roadTypeId = null;

                        if (_context.Request["eventInstanceId"] != null)
                        {
                            int.TryParse(_context.Request["eventInstanceId"], out _iSituationid);
                        }

                        if (_context.Request["lVehicle"] != null)
                        {
                            int.TryParse(_context.Request["lVehicle"], out _iLVehicle);
                        }

                        if (_context.Request["hVehicle"] != null)
                        {
                            int.TryParse(_context.Request["hVehicle"], out _iHVehicle);
                        }

                        if (_context.Request["trafficflow"] != null)
                        {
                            int.TryParse(_context.Request["trafficflow"], out _iTrafficFlow);
                        }
                        if (_context.Request["weather"] != null)
                        {
                            int.TryParse(_context.Request["weather"], out _iWeather);
                        }
                        if (_context.Request["fatalities"] != null)
                        {
                            int.TryParse(_context.Request["fatalities"], out _iFatalities);
                        }

                        if (_context.Request["personinjured"] != null)
                        {
                            int.TryParse(_context.Request["personinjured"], out _iPersonInjured);
                        }

                        // Flags count as set only for the exact text "true". Anything else, "1"
                        // included, stores 0.
                        if (_context.Request["damageMotorway"] != null)
                        {
                            _iDamageMotorway = _context.Request["damageMotorway"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["spillageMotorway"] != null)
                        {
                            _iSpillageMotorway = _context.Request["spillageMotorway"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["Roundabout"] != null)
                        {
                            _iRoundabout = _context.Request["Roundabout"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["offRamp"] != null)
                        {
                            _iOffRamp = _context.Request["offRamp"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["onRamp"] != null)
                        {
                            _iOnRamp = _context.Request["onRamp"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["serviceRoad"] != null)
                        {
                            _iServiceRoad = _context.Request["serviceRoad"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["shoulder"] != null)
                        {
                            _iShoulder = _context.Request["shoulder"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["bridge"] != null)
                        {
                            _iBridge = _context.Request["bridge"].Equals("true") ? 1 : 0;
                        }

                        if (_context.Request["roadTypeId"] != null)
                        {
                            // A non-numeric roadTypeId is sent as null rather than 0, unlike the
                            // other ids in this case.
                            _roadTypeId = int.TryParse(_context.Request["roadTypeId"], out int roadtypeId) ? roadtypeId : (int?)null;
                        }

                        resultBool = _trafficEventManagerClient.CreateParametersInstance(_iSituationid, _iLVehicle, _iHVehicle, _iTrafficFlow, _iWeather, _iFatalities, _iPersonInjured, _iDamageMotorway, _iSpillageMotorway, "", _iRoundabout, _iOffRamp, _iOnRamp, _iServiceRoad, _iShoulder, _iBridge, false, _roadTypeId);
                        JObject ro1 = new JObject();
                        ro1.Add("result", resultBool);
                        rootArray.Add(ro1);

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Same fields as createparameters, reset first because this section shares the
                    // switch's scope.
                    case "updateparameters":
                        _iSituationid = -1;
                        _iLVehicle = -1;
                        _iHVehicle = -1;
                        _iTrafficFlow = -1;
                        _iWeather = -1;
                        _iFatalities = -1;
                        _iPersonInjured = -1;
                        _iDamageMotorway = 0;
                        _iSpillageMotorway = 0;
                        _iRoundabout = 0;
                        _iOffRamp = 0;
                        _iOnRamp = 0;
                        _iServiceRoad = 0;
                        _iShoulder = 0;
                        _iBridge = 0;
                        _roadTypeId = null;

                        if (_context.Request["eventInstanceId"] != null)
                        {
                            int.TryParse(_context.Request["eventInstanceId"], out _iSituationid);
                        }

                        if (_context.Request["lVehicle"] != null)
                        {
                            int.TryParse(_context.Request["lVehicle"], out _iLVehicle);
                        }

                        if (_context.Request["hVehicle"] != null)
                        {
                            int.TryParse(_context.Request["hVehicle"], out _iHVehicle);
                        }

                        if (_context.Request["trafficflow"] != null)
                        {
                            int.TryParse(_context.Request["trafficflow"], out _iTrafficFlow);
                        }
                        if (_context.Request["weather"] != null)
                        {
                            int.TryParse(_context.Request["weather"], out _iWeather);
                        }
                        if (_context.Request["fatalities"] != null)
                        {
                            int.TryParse(_context.Request["fatalities"], out _iFatalities);
                        }

                        if (_context.Request["personinjured"] != null)
                        {
                            int.TryParse(_context.Request["personinjured"], out _iPersonInjured);
                        }

                        // Here the flags are converted numerically, so the client must send "0" or
                        // "1". "true" or an empty string makes Convert.ToInt32 throw.
                        if (_context.Request["damageMotorway"] != null)
                        {
                            _iDamageMotorway = Convert.ToInt32(_context.Request["damageMotorway"]);
                        }

                        if (_context.Request["spillageMotorway"] != null)
                        {
                            _iSpillageMotorway = Convert.ToInt32(_context.Request["spillageMotorway"]);
                        }

                        if (_context.Request["Roundabout"] != null)
                        {
                            _iRoundabout = Convert.ToInt32(_context.Request["Roundabout"]);
                        }

                        if (_context.Request["offRamp"] != null)
                        {
                            _iOffRamp = Convert.ToInt32(_context.Request["offRamp"]);
                        }

                        if (_context.Request["onRamp"] != null)
                        {
                            _iOnRamp = Convert.ToInt32(_context.Request["onRamp"]);
                        }

                        if (_context.Request["serviceRoad"] != null)
                        {
                            _iServiceRoad = Convert.ToInt32(_context.Request["serviceRoad"]);
                        }

                        if (_context.Request["shoulder"] != null)
                        {
                            _iShoulder = Convert.ToInt32(_context.Request["shoulder"]);
                        }

                        if (_context.Request["bridge"] != null)
                        {
                            _iBridge = Convert.ToInt32(_context.Request["bridge"]);
                        }

                        if (_context.Request["roadTypeId"] != null)
                        {
                            _roadTypeId = int.TryParse(_context.Request["roadTypeId"], out int roadtypeId) ? roadtypeId : (int?)null;
                        }

                        resultBool = _trafficEventManagerClient.UpdateParametersInstance(_iSituationid, _iLVehicle, _iHVehicle, _iTrafficFlow, _iWeather, _iFatalities, _iPersonInjured, _iDamageMotorway, _iSpillageMotorway, "", _iRoundabout, _iOffRamp, _iOnRamp, _iServiceRoad, _iShoulder, _iBridge, false, _roadTypeId);
                        JObject ro2 = new JObject();
                        ro2.Add("result", resultBool);
                        rootArray.Add(ro2);

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Returns every non-null parameter column of an event instance as one JSON
                    // object, written directly. With no rows it breaks and the reply is "[]".
                    case "eventparametersinfo":
                        _iSituationid = -1;
                        try
                        {
                            if (_context.Request["eventInstanceId"] != null)
                            {
                                int.TryParse(_context.Request["eventInstanceId"], out _iSituationid);
                            }
                            DataTable parametersTable = ws.GetEventParametersInfo(_iSituationid);
                            int parameterColuns = parametersTable.Columns.Count;

                            if (parametersTable != null && parametersTable.Rows.Count > 0)
                            {
                                JObject rootObj = new JObject();
                                foreach (DataRow row in parametersTable.Rows)
                                {                                    
                                    for (int c = 0; c < parameterColuns; c++)
                                    {
                                        if (row[parametersTable.Columns[c]] != DBNull.Value)
                                        {
                                            // JObject.Add rejects a property that already exists.
                                            // A second row with non-null values therefore throws,
                                            // and the catch turns the reply into "[]".
                                            rootObj.Add(parametersTable.Columns[c].ToString(), row[parametersTable.Columns[c]].ToString());
                                        }
                                    }
                                }
                                _context.Response.ContentType = "application/json; charset=utf-8";
                                _context.Response.Write(rootObj);
                                return;
                            }
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();
                        }
                        break;
                    // Returns the road names of an arc. A missing arcId leaves -1, which is still
                    // passed to GetRoadName.
                    case "roadname":
                        arcId = -1;

                        if (_context.Request["arcId"] != null)
                        {
                            int.TryParse(context.Request["arcId"], out arcId);
                        }

                        DataTable roadNameTable = ws.GetRoadName(arcId);

                        if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in roadNameTable.Rows)
                            {
                                JObject rowObj = new JObject();
                                rowObj.Add("name", row["road_name"].ToString());
                                rootArray.Add(rowObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    case "maxcodeseverity":
                        // Whatever GetMaxCodeSeverity returns is serialized as is.
                        result = JsonConvert.SerializeObject(ws.GetMaxCodeSeverity());
                        break;
                    // Lists every severity class with its code, description, colour name and
                    // colour value.
                    case "colorseverity":
                        var code = -1;

                        if (_context.Request["code"] != null) {
                            int.TryParse(context.Request["code"], out code);
                        }

                        DataTable colorTable = ws.GetClassSeverity(); 

                        if (colorTable != null && colorTable.Rows.Count > 0)
                        {
                            foreach (DataRow row in colorTable.Rows)
                            {
                                JObject rowObj = new JObject();
                                rowObj.Add("code", row["code"].ToString());
                                rowObj.Add("description", row["description"].ToString());
                                rowObj.Add("colorName", row["colorName"].ToString());
                                rowObj.Add("color", row["color"].ToString());

                                rootArray.Add(rowObj);
                            }
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Maps an event severity id to its class code, using only the first row
                    // returned.
                    case "codeseverity":
                        int severityId = -1;

                        if (_context.Request["severityId"] != null) {
                            int.TryParse(context.Request["severityId"], out severityId);
                        }

                        DataTable codeeTable = ws.GetClassSeverityByEventSeverityId(severityId);

                        if (codeeTable != null && codeeTable.Rows.Count > 0) {
                            JObject rowObj = new JObject();
                            rowObj.Add("code", codeeTable.Rows[0]["code"].ToString());
   
                            rootArray.Add(rowObj);
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // The reverse of codeseverity: maps a class code to an eventSeverityId, again
                    // using the first row only.
                    case "severityId":
                        int colorCode = -1;

                        if (_context.Request["code"] != null) {
                            int.TryParse(context.Request["code"], out colorCode);
                        }

                        DataTable idTable = ws.GetEventSeverityIdByCode(colorCode);

                        if (idTable != null && idTable.Rows.Count > 0) {
                            JObject rowObj = new JObject();
                            rowObj.Add("severityId", idTable.Rows[0]["eventSeverityId"].ToString());

                            rootArray.Add(rowObj);
                        }

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    // Returns the response-plan grid for an event instance. Optional filters and
                    // sorters are applied in memory through DataTable.Select, and eventInstanceId
                    // "0" leaves the reply as "[]".
                    case "responseplangrid":
                        if (_context.Request["eventInstanceId"].ToString() != "0")
                        {
                            int _iTotalFrom = -1;
                            int _iTotalTo = -1;
                            int.TryParse(context.Request["start"], out _iTotalFrom);
                            int.TryParse(context.Request["limit"], out _iTotalTo);

                            List<Filter> filterList = new List<Filter>();
                            if (context.Request["filters"] != null)
                            {
                                filterList = GetFilterConditions(context.Request["filters"].ToString());
                            }

                            List<Sorter> sorterList = new List<Sorter>();
                            if (context.Request["sorters"] != null)
                            {
                                sorterList = GetSortConditions(context.Request["sorters"].ToString());
                            }

                            dataTable1 = ws.GetResponsePlanGrid(Convert.ToInt32(_context.Request["eventInstanceId"]), Util.GetCurrentLangForGartatro(_context, true));
                            if (dataTable1 != null)
                            {
                                // The copy keeps all rows and columns, so it is the reply as-is
                                // when no filter or sort is given.
                                DataTable dataTableFiltered = dataTable1.Copy();
                                string filtro = "", ordine = "";
                                if (filterList.Count > 0)
                                {
                                    for (int j = 0; j < filterList.Count; j++)
                                    {
                                        // The first filter starts the expression and later ones
                                        // are appended with AND. Text CONTAINS on activity with
                                        // "road" gives "activity like '*road*' ", and Numeric IN
                                        // on status with "1,2" gives "status IN (1,2) ".
                                        if (filtro == "")
                                        {
                                            switch (filterList[j].FieldContentType)
                                            {
                                                case Filter.FieldType.Text:
                                                    if (filterList[j].Op == Filter.OperationEnum.CONTAINS)
                                                    {
                                                        filtro = string.Format("{0} like '*{1}*' ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro = string.Format("{0} = '{1}' ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    break;
                                                case Filter.FieldType.Numeric:
                                                    if (filterList[j].Op == Filter.OperationEnum.IN)
                                                    {
                                                        filtro = string.Format("{0} IN ({1}) ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro = string.Format("{0} = {1} ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    break;
                                                case Filter.FieldType.DateTime:
                                                    DateTime d1 = new DateTime();
                                                    d1 = Convert.ToDateTime(filterList[j].Value);
                                                    if (filterList[j].Op == Filter.OperationEnum.EQUALS)
                                                    {
                                                        // A date EQUALS filter spans the whole day, "(field
                                                        // >= 'Y-MM-DD 00:00:00' AND field <= 'Y-MM-DD
                                                        // 23:59:59')". BEFORE compares against the day's
                                                        // start and AFTER against its end.
                                                        filtro = "(" + filterList[j].Field + " >= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'";
                                                        filtro += " AND " + filterList[j].Field + " <= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + ")";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.BEFORE)
                                                    {
                                                        filtro = filterList[j].Field + " < " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'" + " ";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.AFTER)
                                                    {
                                                        filtro = filterList[j].Field + " > " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + " ";
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (filterList[j].FieldContentType)
                                            {
                                                case Filter.FieldType.Text:
                                                    if (filterList[j].Op == Filter.OperationEnum.CONTAINS)
                                                    {
                                                        filtro += string.Format(" AND {0} like '*{1}*' ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro += string.Format(" AND {0} = '{1}' ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    break;
                                                case Filter.FieldType.Numeric:
                                                    if (filterList[j].Op == Filter.OperationEnum.IN)
                                                    {
                                                        // No space precedes AND here, but every earlier
                                                        // fragment ends in a space or a closing bracket, so
                                                        // the expression stays well-formed.
                                                        filtro += string.Format("AND {0} IN ({1}) ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro += string.Format("AND {0} = {1} ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    break;
                                                case Filter.FieldType.DateTime:
                                                    DateTime d1 = new DateTime();
                                                    d1 = Convert.ToDateTime(filterList[j].Value);
                                                    if (filterList[j].Op == Filter.OperationEnum.EQUALS)
                                                    {
                                                        filtro = filtro + " AND (" + filterList[j].Field + " >= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'";
                                                        filtro += " AND " + filterList[j].Field + " <= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + ")";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.BEFORE)
                                                    {
                                                        filtro = filtro + " AND " + filterList[j].Field + " < " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'" + " ";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.AFTER)
                                                    {
                                                        filtro = filtro + " AND " + filterList[j].Field + " > " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + " ";
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                                if (sorterList.Count > 0)
                                {
                                    for (int j = 0; j < sorterList.Count; j++)
                                    {
                                        // Sort terms are joined with ", ". Ascending adds a blank
                                        // direction, so task ascending then status descending
                                        // gives "task , status DESC".
                                        if (ordine == "")
                                        {
                                            switch (sorterList[j].Op)
                                            {
                                                case Sorter.OperationEnum.ASC:
                                                    ordine = string.Format("{0} {1}", sorterList[j].Field, "");
                                                    break;
                                                case Sorter.OperationEnum.DESC:
                                                    ordine = string.Format("{0} {1}", sorterList[j].Field, "DESC");
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (sorterList[j].Op)
                                            {
                                                case Sorter.OperationEnum.ASC:
                                                    ordine = ordine + string.Format(", {0} {1}", sorterList[j].Field, "");
                                                    break;
                                                case Sorter.OperationEnum.DESC:
                                                    ordine = ordine + string.Format(", {0} {1}", sorterList[j].Field, "DESC");
                                                    break;
                                            }
                                        }
                                    }
                                }
                                if (dataTableFiltered != null)
                                {
                                    if (filtro != "" || ordine != "")
                                    {
                                        // The copy is emptied and refilled from the original in
                                        // the order Select returns. Select("", ordine) sorts
                                        // without filtering.
                                        dataTableFiltered.Clear();
                                        if (filtro != "" && ordine != "")
                                        {
                                            DataRow[] foundResult = dataTable1.Select(filtro, ordine);
                                            for (var i = 0; i < foundResult.Length; i++)
                                            {
                                                DataRow resultRow = foundResult[i];
                                                dataTableFiltered.ImportRow(resultRow);
                                            }
                                        }
                                        else if (filtro != "" && ordine == "")
                                        {
                                            DataRow[] foundResult = dataTable1.Select(filtro);
                                            for (var i = 0; i < foundResult.Length; i++)
                                            {
                                                DataRow resultRow = foundResult[i];
                                                dataTableFiltered.ImportRow(resultRow);
                                            }
                                        }
                                        else if (filtro == "" && ordine != "")
                                        {
                                            DataRow[] foundResult = dataTable1.Select("", ordine);
                                            for (var i = 0; i < foundResult.Length; i++)
                                            {
                                                DataRow resultRow = foundResult[i];
                                                dataTableFiltered.ImportRow(resultRow);
                                            }
                                        }
                                    }
                                }
                                if (dataTableFiltered != null)
                                {
                                    List<NPlan> npList = new List<NPlan>();

                                    List<NUsers> listNUsers = new List<NUsers>();

                                    for (int i = 0; i < dataTableFiltered.Rows.Count; i++)
                                    {
                                        NPlan n = new NPlan();
                                        DataRow resultRow = dataTableFiltered.Rows[i];
                                        n.gridID = resultRow["gridID"] as string;
                                        n.task = (int)resultRow["task"];
                                        n.activity = resultRow["activity"] as string;
                                        n.notification = (DateTime)resultRow["notification"];
                                        n.status = (int)resultRow["status"];
                                        n.note = resultRow["note"] as string;

                                        // completedDateTime is set only when the column holds a
                                        // value; otherwise it keeps its default.
                                        if (resultRow["completedDateTime"] != DBNull.Value)
                                        {
                                            n.completedDateTime = (DateTime)resultRow["completedDateTime"];
                                        }

                                        // User names are cached per userID within this request, so
                                        // repeated ids cost only one GetOmniaUsers call. If the
                                        // lookup returns nothing, the name stays null and the next
                                        // row with that id asks again.
                                        List<NUsers> nUserList = listNUsers.Where(p => p.userID == (int)resultRow["userID"]).ToList();

                                        if (nUserList.Count == 0)
                                        {
                                            DataTable omniaList = ws.GetOmniaUsers((int)resultRow["userID"]);
                                            if (omniaList != null)
                                            {
                                                for (var j = 0; j < omniaList.Rows.Count; j++)
                                                {
                                                    // When several rows come back for one id, the plan
                                                    // shows the last row's name, and every row is added
                                                    // to the cache.
                                                    n.user = omniaList.Rows[j]["UserName"] as string;
                                                    NUsers oUser = new NUsers();
                                                    oUser.userID = (int)omniaList.Rows[j]["userID"];
                                                    oUser.userName = omniaList.Rows[j]["UserName"] as string;
                                                    listNUsers.Add(oUser);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            n.user = nUserList[0].userName;
                                        }

                                        npList.Add(n);
                                    }

                                    List<NPlan> npListChunks = npList;
                                    // This grid sends every filtered row, and Count equals the
                                    // number sent.
                                    result = JsonConvert.SerializeObject(new EventManagerResponse<NPlan>() { list = npListChunks, Count = npList.Count });
                                }
                                else
                                {
                                    result = string.Empty;
                                }
                            }
                        }
                        break;
                    // Same grid as responseplangrid but for the session user's plans, with paging.
                    // A missing session user leaves the reply as "[]".
                    case "responseplangridUser":
                        if (sessionUser != null)
                        {
                            int _iTotalFrom = -1;
                            int _iTotalTo = -1;
                            int.TryParse(context.Request["start"], out _iTotalFrom);
                            int.TryParse(context.Request["limit"], out _iTotalTo);

                            List<Filter> filterList = new List<Filter>();
                            if (context.Request["filters"] != null)
                            {
                                filterList = GetFilterConditions(context.Request["filters"].ToString());
                            }

                            List<Sorter> sorterList = new List<Sorter>();
                            if (context.Request["sorters"] != null)
                            {
                                sorterList = GetSortConditions(context.Request["sorters"].ToString());
                            }

                            dataTable1 = ws.GetResponsePlanGridUser(sessionUser._iUserID, Util.GetCurrentLangForGartatro(_context, true));
                            if (dataTable1 != null)
                            {
                                DataTable dataTableFiltered = dataTable1.Copy();
                                string filtro = "", ordine = "";
                                if (filterList.Count > 0)
                                {
                                    for (int j = 0; j < filterList.Count; j++)
                                    {
                                        if (filtro == "")
                                        {
                                            switch (filterList[j].FieldContentType)
                                            {
                                                case Filter.FieldType.Text:
                                                    if (filterList[j].Op == Filter.OperationEnum.CONTAINS)
                                                    {
                                                        filtro = string.Format("{0} like '*{1}*' ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro = string.Format("{0} = '{1}' ", filterList[j].Field, filterList[j].Value);
                                                    }

                                                    break;
                                                case Filter.FieldType.Numeric:
                                                    if (filterList[j].Op == Filter.OperationEnum.IN)
                                                    {
                                                        filtro = string.Format("{0} IN ({1}) ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro = string.Format("{0} = {1} ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    break;
                                                case Filter.FieldType.DateTime:
                                                    DateTime d1 = new DateTime();
                                                    d1 = Convert.ToDateTime(filterList[j].Value);
                                                    if (filterList[j].Op == Filter.OperationEnum.EQUALS)
                                                    {
                                                        filtro = "(" + filterList[j].Field + " >= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'";
                                                        filtro += " AND " + filterList[j].Field + " <= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + ")";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.BEFORE)
                                                    {
                                                        filtro = filterList[j].Field + " < " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'" + " ";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.AFTER)
                                                    {
                                                        filtro = filterList[j].Field + " > " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + " ";
                                                    }
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (filterList[j].FieldContentType)
                                            {
                                                case Filter.FieldType.Text:
                                                    if (filterList[j].Op == Filter.OperationEnum.CONTAINS)
                                                    {
                                                        filtro += string.Format(" AND {0} like '*{1}*' ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro += string.Format(" AND {0} = '{1}' ", filterList[j].Field, filterList[j].Value);
                                                    }

                                                    break;
                                                case Filter.FieldType.Numeric:
                                                    if (filterList[j].Op == Filter.OperationEnum.IN)
                                                    {
                                                        filtro += string.Format("AND {0} IN ({1}) ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    else
                                                    {
                                                        filtro += string.Format("AND {0} = {1} ", filterList[j].Field, filterList[j].Value);
                                                    }
                                                    break;
                                                case Filter.FieldType.DateTime:
                                                    DateTime d1 = new DateTime();
                                                    d1 = Convert.ToDateTime(filterList[j].Value);
                                                    if (filterList[j].Op == Filter.OperationEnum.EQUALS)
                                                    {
                                                        filtro = filtro + " AND (" + filterList[j].Field + " >= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'";
                                                        filtro += " AND " + filterList[j].Field + " <= " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + ")";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.BEFORE)
                                                    {
                                                        filtro = filtro + " AND " + filterList[j].Field + " < " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 00:00:00'" + " ";
                                                    }
                                                    else if (filterList[j].Op == Filter.OperationEnum.AFTER)
                                                    {
                                                        filtro = filtro + " AND " + filterList[j].Field + " > " + "'" + d1.Year + "-" + d1.Month.ToString().PadLeft(2, '0') + "-" + d1.Day.ToString().PadLeft(2, '0') + " 23:59:59'" + " ";
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                                if (sorterList.Count > 0)
                                {
                                    for (int j = 0; j < sorterList.Count; j++)
                                    {
                                        if (ordine == "")
                                        {
                                            switch (sorterList[j].Op)
                                            {
                                                case Sorter.OperationEnum.ASC:
                                                    ordine = string.Format("{0} {1}", sorterList[j].Field, "");
                                                    break;
                                                case Sorter.OperationEnum.DESC:
                                                    ordine = string.Format("{0} {1}", sorterList[j].Field, "DESC");
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            switch (sorterList[j].Op)
                                            {
                                                case Sorter.OperationEnum.ASC:
                                                    ordine = ordine + string.Format(", {0} {1}", sorterList[j].Field, "");
                                                    break;
                                                case Sorter.OperationEnum.DESC:
                                                    ordine = ordine + string.Format(", {0} {1}", sorterList[j].Field, "DESC");
                                                    break;
                                            }
                                        }
                                    }
                                }
                                if (dataTableFiltered != null)
                                {
                                    if (filtro != "" || ordine != "")
                                    {
                                        dataTableFiltered.Clear();
                                        if (filtro != "" && ordine != "")
                                        {
                                            DataRow[] foundResult = dataTable1.Select(filtro, ordine);
                                            for (var i = 0; i < foundResult.Length; i++)
                                            {
                                                DataRow resultRow = foundResult[i];
                                                dataTableFiltered.ImportRow(resultRow);
                                            }
                                        }
                                        else if (filtro != "" && ordine == "")
                                        {
                                            DataRow[] foundResult = dataTable1.Select(filtro);
                                            for (var i = 0; i < foundResult.Length; i++)
                                            {
                                                DataRow resultRow = foundResult[i];
                                                dataTableFiltered.ImportRow(resultRow);
                                            }
                                        }
                                        else if (filtro == "" && ordine != "")
                                        {
                                            DataRow[] foundResult = dataTable1.Select("", ordine);
                                            for (var i = 0; i < foundResult.Length; i++)
                                            {
                                                DataRow resultRow = foundResult[i];
                                                dataTableFiltered.ImportRow(resultRow);
                                            }
                                        }
                                    }
                                }
                                if (dataTableFiltered != null)
                                {
                                    List<NPlan> npList = new List<NPlan>();

                                    List<NUsers> listNUsers = new List<NUsers>();

                                    for (int i = 0; i < dataTableFiltered.Rows.Count; i++)
                                    {
                                        NPlan n = new NPlan();
                                        DataRow resultRow = dataTableFiltered.Rows[i];
                                        n.gridID = resultRow["gridID"] as string;
                                        n.task = (int)resultRow["task"];
                                        n.activity = resultRow["activity"] as string;
                                        n.notification = (DateTime)resultRow["notification"];
                                        n.status = (int)resultRow["status"];
                                        n.note = resultRow["note"] as string;
                                        // DBNull formats as "", so this tests for a missing
                                        // completion time.
                                        if (resultRow["completedDateTime"].ToString() != "")
                                        {
                                            n.completedDateTime = (DateTime)resultRow["completedDateTime"];
                                        }
                                        else
                                        {
                                            n.completedDateTime = null;
                                        }
                                        // Rows with status 3 always report a null
                                        // completedDateTime, whatever the column holds.
                                        if (n.status == 3)
                                        {
                                            n.completedDateTime = null;
                                        }

                                        List<NUsers> nUserList = listNUsers.Where(p => p.userID == (int)resultRow["userID"]).ToList();

                                        if (nUserList.Count == 0)
                                        {
                                            DataTable omniaList = ws.GetOmniaUsers((int)resultRow["userID"]);
                                            if (omniaList != null)
                                            {
                                                for (var j = 0; j < omniaList.Rows.Count; j++)
                                                {
                                                    n.user = omniaList.Rows[j]["UserName"] as string;
                                                    NUsers oUser = new NUsers();
                                                    oUser.userID = (int)omniaList.Rows[j]["userID"];
                                                    oUser.userName = omniaList.Rows[j]["UserName"] as string;
                                                    listNUsers.Add(oUser);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            n.user = nUserList[0].userName;
                                        }

                                        npList.Add(n);
                                    }

                                    // Paging follows the filter and sort, so Count is the filtered
                                    // total. start 0 and limit 25 send the first 25 rows.
                                    List<NPlan> npListChunks = npList.Skip(_iTotalFrom).Take(_iTotalTo).ToList();
                                    result = JsonConvert.SerializeObject(new EventManagerResponse<NPlan>() { list = npListChunks, Count = npList.Count });
                                }
                                else
                                {
                                    result = string.Empty;
                                }
                            }
                        }
                        break;
                    // Lists plan statuses as Value/Display pairs. When no table comes back, the
                    // reply still has an empty list and Count 0.
                    case "statusList":
                        DataTable dttst = ws.GetStatusList(Util.GetCurrentLangForGartatro(_context, true));
                        List<NDrops> listStatus = new List<NDrops>();
                        if (dttst != null) {
                            foreach (DataRow row in dttst.Rows) {
                                JObject rootObj = new JObject();
                                NDrops ds = new NDrops();
                                ds.Value = row["statusID"].ToString();
                                ds.Display = row["description"].ToString();
                                listStatus.Add(ds);
                            }
                        }
                        result = JsonConvert.SerializeObject(new EventManagerResponse<NDrops>() { list = listStatus, Count = listStatus.Count });

                        break;
                    // Same shape as statusList, for the task list.
                    case "tasksList":
                        DataTable dttTask = ws.GetTasksList(Util.GetCurrentLangForGartatro(_context, true));
                        List<NDrops> listTasks = new List<NDrops>();
                        if (dttTask != null) {
                            foreach (DataRow row in dttTask.Rows) {
                                JObject rootObj = new JObject();
                                NDrops nd = new NDrops();
                                nd.Value = row["taskID"].ToString();
                                nd.Display = row["description"].ToString();
                                listTasks.Add(nd);
                            }
                        }
                        result = JsonConvert.SerializeObject(new EventManagerResponse<NDrops>() { list = listTasks, Count = listTasks.Count});
                        break;
                    // Saves one activity of a response plan. A missing or non-numeric id becomes
                    // 0, and a missing note is passed as null.
                    case "updateresponseplan":
                        var eventInstanceIdU = 0;
                        var responsePlanid = 0;
                        var activityid = 0;
                        var status = 0;
                        var note = "";

                        int.TryParse(context.Request["eventInstanceId"], out eventInstanceIdU);
                        int.TryParse(context.Request["responsePlanID"], out responsePlanid);
                        int.TryParse(context.Request["activityID"], out activityid);
                        int.TryParse(context.Request["status"], out status);
                        note = context.Request["note"];

                        resultBool = ws.UpdateResponsePlan(eventInstanceIdU, responsePlanid, activityid, status, note);

                        JObject uResObject = new JObject();
                        uResObject.Add("result", resultBool);

                        rootArray.Add(uResObject);

                        result = JsonConvert.SerializeObject(rootArray);

                        break;
                    // Returns the icon for a type and subtype as [{"icon":...}]. A missing type or
                    // subtype becomes 0.
                    case "eventicon":
                        int eventtypeId = 0;
                        int eventsubtypeId = 0;

                        int.TryParse(context.Request["type"], out eventtypeId);
                        int.TryParse(context.Request["subtype"], out eventsubtypeId);

                        string eventIcon = ws.GetEventIcon(eventtypeId, eventsubtypeId);

                        JObject eiObject = new JObject();

                        eiObject.Add("icon", eventIcon);

                        rootArray.Add(eiObject);

                        result = JsonConvert.SerializeObject(rootArray);
                        break;
                    default:
                        break;
                }

                // Cases that produced nothing, or whose errors were swallowed, answer with an
                // empty JSON array instead of an empty body.
                if (result == string.Empty)
                {
                    result = "[]";
                }

                // The body goes out as text/plain, the content type set at the start, even though
                // it holds JSON.
                _context.Response.Write(result);
            }
        }
    }
}

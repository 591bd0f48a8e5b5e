/*
 * Web API controller that reads and changes which camera feeds hardware video decoders show on
 * their monitor tiles. GetDecoder finds the decoders tied to the caller's IP in the configuration
 * service. It fetches each decoder's plain-text diag page, reorders the stream lines with
 * orderMonitors and maps them to DecoderStream objects that carry matched camera ids.
 * PostVideoStream takes such a Decoder back and, tile by tile, either calls ConfigVideoStream or
 * RemoveVideoStream. ConfigVideoStream resolves a portal camera id through a token-authenticated
 * API and sends a ctrl_viewer request; RemoveVideoStream sends a stop request. Before each decoder
 * request, SetAllowUnsafeHeaderParsing changes a process-wide setting, and portal credentials are
 * cached per subsystem in the ASP.NET cache.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Configuration;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;

namespace Omnia.WebApi.Controllers
{
    public class VideoDecoderController : OmniaBasicController
    {
        [ActionName("index")]
        public object Get()
        {
            // The index GET returns only an empty list-and-total shape and does no lookup.
            return new
            {
                data = new List<dynamic>(),
                total = 0
            };
        }

        /// <summary>
        /// Returns null when the camera lookup has no row. Otherwise both name and code come from
        /// the ExternalCode column, and camipVsr is derived from the Url column.
        /// </summary>
        [ActionName("camera")]
        public Camera GetCamera(int cameraid)
        {
            Camera result = null;

            WS_Configuration configurationWSProxy = new WS_Configuration();
            var resultCam = configurationWSProxy.TorranixGetCameraById(cameraid);
            if (resultCam != null && resultCam.Rows.Count > 0)
            {

                var camRow = resultCam.Rows[0];
                result = new Camera()
                {
                    id = cameraid,
                    name = camRow["ExternalCode"].ToString(),
                    code = camRow["ExternalCode"].ToString()
                };
                string camipVsr = "0.0.0.0";
                if (resultCam != null && resultCam.Rows.Count > 0)
                {
                    var encoderRow = resultCam.Rows[0];

                    if (encoderRow["Url"] != DBNull.Value)
                    {
                        camipVsr = encoderRow["Url"].ToString().Replace("http://", "");
                        string[] camipVsrList = camipVsr.Split('/');
                        if (camipVsrList.Length > 0)
                        {
                            camipVsr = camipVsrList[0];
                            camipVsr += ":80";
                        }
                    }
                }

                result.camipVsr = camipVsr;
            }
            return result;
        }

        /// <summary>
        /// Takes the raw diag lines and returns only the stream lines, each rebuilt with its 15
        /// fields in their original order, sorted numerically by field 5. For example, lines keyed
        /// 3, 1, 2 come back in the order 1, 2, 3.
        /// </summary>
        private string[] orderMonitors(string[] monitors)
        {
            // The first line (the count) and the last line ("eom") are dropped, so at least two
            // lines are needed. GetDecoder checks the line count before calling.
            string[] result = new string[monitors.Length - 2];

            string[] monitorsInfo = new string[monitors.Length - 2];
            string[] monitorsOsd = new string[monitors.Length - 2];
            for (int i = 1; i < monitors.Length - 1; i++)
            {
                string[] stream = monitors[i].Split(',');

                // The first six fields are stored reversed so that field 5 leads and can serve as
                // the sort key.
                monitorsInfo[i - 1] = stream[5] + "," + stream[4] + "," + stream[3] + "," + stream[2] + "," + stream[1] + "," + stream[0];
                // Field 5 is repeated as the key, followed by fields 6 to 14. A line with fewer
                // than 15 fields throws IndexOutOfRangeException, and fields past 14 are dropped.
                monitorsOsd[i - 1] = stream[5] + "," + stream[6] + "," + stream[7] + "," + stream[8] + "," + stream[9] + "," + stream[10] + "," + stream[11] + "," + stream[12] + "," + stream[13] + "," + stream[14];
            }

            // Both arrays are sorted on the same numeric key, and OrderBy is stable, so lines with
            // equal keys keep the same relative order in both arrays and the pairs stay aligned. A
            // non-numeric key throws FormatException.
            var monitorsOsdOrdered = monitorsOsd.OrderBy(x => Convert.ToInt32(x.Split(',')[0])).ToArray();
            var monitorsInfoOrdered = monitorsInfo.OrderBy(x => Convert.ToInt32(x.Split(',')[0])).ToArray();

            for (int i = 0; i < monitorsOsdOrdered.Length; i++)
            {
                var streamInfo = monitorsInfoOrdered[i].Split(',');

                // Reading the reversed info back from index 5 down to 1 restores fields 0 to 4,
                // and the OSD part supplies fields 5 to 14. So "a,b,c,d,e,2,…" comes out
                // unchanged, only moved to its sorted slot.
                result[i] = streamInfo[5] + "," + streamInfo[4] + "," + streamInfo[3] + "," + streamInfo[2] + "," + streamInfo[1] + "," + monitorsOsdOrdered[i];
            }



            return result;
        }

        [ActionName("decoder")]
        public List<Decoder> GetDecoder()
        {
            List<Decoder> result = new List<Decoder>();
            WS_Configuration configurationWSProxy = new WS_Configuration();

            // Decoders are looked up by the caller's IP, so different clients see different
            // decoder lists.
            string clientIp = OMNIAPage.GetClientIp();
            Logger.Debug("clientIp: " + clientIp);
            var resultEnc = configurationWSProxy.TorranixGetVideoDecoders(clientIp);
            if (resultEnc != null && resultEnc.Rows.Count > 0)
            {
                for (int i = 0; i < resultEnc.Rows.Count; i++)
                {
                    var encoderRow = resultEnc.Rows[i];
                    // VideoDecoderID must parse as an integer. A null value turns into an empty
                    // string, which throws FormatException and leaves the action.
                    int encoderid = int.Parse(encoderRow["VideoDecoderID"].ToString());
                    string encoderExternalCode = "";
                    if (encoderRow["ExternalCode"] != DBNull.Value)
                    {
                        encoderExternalCode = encoderRow["ExternalCode"].ToString();
                    }
                    string encoderipVsr = "";
                    if (encoderRow["Url"] != DBNull.Value)
                    {
                        encoderipVsr = encoderRow["Url"].ToString();
                    }

                    if (encoderipVsr.Length > 0)
                    {
                        try
                        {
                            using (WebClient wc = new WebClient())
                            {
                                // Runs before the download so that the decoder's response headers
                                // are parsed leniently. The diag path is appended directly to Url,
                                // so the stored Url is expected to end with a slash.
                                SetAllowUnsafeHeaderParsing();
                                // find decoder IPs
                                encoderipVsr += @"cgi-bin/diag";
                                wc.Encoding = Encoding.UTF8;
                                // The expected reply is a count line, then one line per stream,
                                // then "eom". Empty lines are removed before the count is checked.
                                string[] streams = wc.DownloadString(encoderipVsr).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                                int nStreams = int.Parse(streams[0]);
                                string eom = streams[streams.Length - 1];
                                // Example: a count of 4 needs exactly 6 lines ending in "eom". A
                                // decoder whose reply fails this check is left out of the result
                                // without any log entry.
                                if (nStreams > 0 && streams.Length == nStreams + 2 && eom == "eom")
                                {
                                    Decoder dec = new Decoder()
                                    {
                                        omniaid = encoderid,
                                        nmon = nStreams,
                                        name = encoderExternalCode,
                                        streams = new List<DecoderStream>()
                                    };

                                    // Streams arrive sorted by field 5, which becomes modeId and
                                    // is later used as the tile number when posting.
                                    foreach (string item in orderMonitors(streams))
                                    {
                                        string[] streamInfo = item.Split(',');
                                        if (streamInfo.Length == 15)
                                        {
                                            string name = streamInfo[13];
                                            // Field 13 is URL-decoded only for the camera-id
                                            // lookup. camCode keeps the raw text, and field 2 is
                                            // not mapped to any property.
                                            int camId = configurationWSProxy.TorranixGetCameraIdByExternalCode(HttpUtility.UrlDecode(name));
                                            DecoderStream info = new DecoderStream()
                                            {
                                                ipVsr = streamInfo[0],
                                                frameId = int.Parse(streamInfo[1]),
                                                camCode = name,
                                                usedBand = int.Parse(streamInfo[3]),
                                                usedRate = int.Parse(streamInfo[4]),
                                                modeId = int.Parse(streamInfo[5]),
                                                latency = int.Parse(streamInfo[6]),
                                                timeout = int.Parse(streamInfo[7]),
                                                filter = int.Parse(streamInfo[8]),
                                                color = int.Parse(streamInfo[9]),
                                                missing = streamInfo[10],
                                                codecId = int.Parse(streamInfo[11]),
                                                requestCodec = streamInfo[12],
                                                overlay = streamInfo[13].Replace("+", " "), // sometimes it can contain "+" instead " "
                                                decodeCodec = streamInfo[14],
                                                omniaCamId = camId,
                                            };
                                            dec.streams.Add(info);
                                        }
                                    }
                                    // A decoder is added only after its reply passed validation,
                                    // even if none of its lines produced a stream.
                                    result.Add(dec);
                                }
                            }
                        }
                        catch (WebException ex)
                        {
                            Logger.Error($"Exception in VideoDecoderController.GetDecoder(), ex: {ex.Message}");
                            // A send or connect failure, like other web errors, skips only this
                            // decoder. Non-web exceptions, such as parse errors, leave the action.
                            if (ex.Status == WebExceptionStatus.SendFailure || ex.Status == WebExceptionStatus.ConnectFailure)
                            {
                                continue;
                            }
                        }
                    }
                }
            }

            return result;
        }

        [ActionName("index")]
        public bool PostVideoStream(Decoder config)
        {
            // Starts true and is only ANDed. A request in which no stream has a camera or "----"
            // sends nothing and returns true.
            bool isPosted = true;

            // A single-monitor decoder reads streams[1], not streams[0], and always targets tile
            // 0.
            if (config.nmon == 1)
            {
                if (config.streams[1].omniaCamId > 0)
                {
                    // &= does not short-circuit, so each later tile is still sent after an earlier
                    // one fails.
                    isPosted &= ConfigVideoStream(config.streams[1].omniaCamId, config.omniaid, 0, config.nmon);
                }
                else if (config.streams[1].overlay == "----")
                {
                    isPosted &= RemoveVideoStream(config.omniaid, 0);
                }

            }
            else
            {
                // Index 0 is never read. Entries beyond nmon and null entries are skipped.
                for (int i = 1; i <= config.streams.Count - 1; i++)
                {
                    if (i <= config.nmon && config.streams[i] != null)
                    {
                        DecoderStream streamConfig = config.streams[i];
                        // A modeId of 0 is sent as tile 1. Other modeId values are used unchanged
                        // as the tile number.
                        int modeID = streamConfig.modeId == 0 ? 1 : streamConfig.modeId;
                        if (streamConfig.omniaCamId > 0)
                        {
                            isPosted &= ConfigVideoStream(streamConfig.omniaCamId, config.omniaid, modeID, config.nmon);
                        }
                        else if (streamConfig.overlay == "----")
                        {
                            isPosted &= RemoveVideoStream(config.omniaid, modeID);
                        }
                    }
                }
            }

            return isPosted;
        }

        /// <summary>
        /// Returns false when the decoder row is missing, when any exception occurs, or when the
        /// reply is not exactly "OK" followed by "eom".
        /// </summary>
        private bool RemoveVideoStream(int decoderid, int tileid)
        {

            WS_Configuration configurationWSProxy = new WS_Configuration();
            var resultEnc = configurationWSProxy.TorranixGetVideoDecoderById(decoderid);
            if (resultEnc != null && resultEnc.Rows.Count > 0)
            {
                var encoderRow = resultEnc.Rows[0];

                string ipVsr = "";
                if (encoderRow["Url"] != DBNull.Value)
                {
                    ipVsr = encoderRow["Url"].ToString();
                }

                try
                {
                    using (WebClient wc = new WebClient())
                    {
                        // Unlike the diag request, a slash is inserted between Url and the cgi-bin
                        // path here.
                        var url = $"{ipVsr}/cgi-bin/ctrl_viewer?stop=1&monitor={tileid}";
                        Logger.Debug(url);
                        SetAllowUnsafeHeaderParsing();
                        wc.Encoding = Encoding.UTF8;
                        string[] response = wc.DownloadString(url).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        if (response.Length == 2 && response[1] == "eom" && response[0] == "OK")
                        {
                            return true;
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            return false;
        }

        /// <summary>
        /// Reads the portal URL, username and password for a subsystem from the configuration
        /// service and caches them as an anonymous object under a key built from subsystemid.
        /// </summary>
        private object getSubsystemParameters(System.Web.HttpContext context, int userid, int subsystemid)
        {
            object subSystemCache = null;
            // The key ignores userid, so while the entry is cached, the first lookup for a
            // subsystem serves every user of that subsystem.
            string cacheId = "TorranixHandler/SubSystem/" + subsystemid;

            subSystemCache = context.Cache[cacheId];
            if (subSystemCache == null)
            {
                WS_Configuration configurationWSProxy = new WS_Configuration();
                var resultSubSystemParams = configurationWSProxy.WGetSubSystemParameters(userid, subsystemid);

                // A null result from the service is neither cached nor replaced, so the method
                // returns null and the next call queries again.
                if (resultSubSystemParams != null)
                {
                    // get portal params from subsystem params
                    var omniaServerAddressCell = resultSubSystemParams.AsEnumerable().SingleOrDefault(r => r.Field<string>("ParameterName") == "PORTAL_URL")["ParameterValue"];
                    var omniaServerAddress = omniaServerAddressCell as string;

                    var omniaUsernameCell = resultSubSystemParams.AsEnumerable().SingleOrDefault(r => r.Field<string>("ParameterName") == "PORTAL_USERNAME")["ParameterValue"];
                    var omniaUsername = omniaUsernameCell as string;

                    var omniaPasswordCell = resultSubSystemParams.AsEnumerable().SingleOrDefault(r => r.Field<string>("ParameterName") == "PORTAL_PASSWORD")["ParameterValue"];
                    var omniaPassword = omniaPasswordCell as string;

                    subSystemCache = new
                    {
                        portalURL = omniaServerAddress,
                        portalUsername = omniaUsername,
                        portalPassword = omniaPassword
                    };

                    // Sliding expiration: the entry lives until 15 minutes pass without a read.
                    context.Cache.Insert(
                        cacheId,
                        subSystemCache,
                        null,
                        System.Web.Caching.Cache.NoAbsoluteExpiration,
                        new TimeSpan(0, 15, 0),
                        System.Web.Caching.CacheItemPriority.Normal,
                        null);
                }
            }

            return subSystemCache;
        }

        /// <summary>
        /// Appends the credentials to the query string and then runs a GET through
        /// receiveDataAndReturnResponse. Example: "/api/x" becomes
        /// "/api/x?username=u&amp;password=p", and "/api/x?a=1" becomes
        /// "/api/x?a=1&amp;username=u&amp;password=p".
        /// </summary>
        private bool getDataAndReturnResponse(string username, string password, string baseAddress, string apiURL, Dictionary<string, string> data, out JObject additionalInfo)
        {
            JObject result = new JObject();
            if (apiURL.IndexOf("?") == -1)
            {
                apiURL += "?";
            }
            else
            {
                apiURL += "&";
            }

            apiURL = apiURL + "username=" + HttpUtility.UrlEncode(username) + "&password=" + HttpUtility.UrlEncode(password);
            bool success = receiveDataAndReturnResponse(username, password, baseAddress, apiURL, data, out result, "GET");

            additionalInfo = result;
            return success;
        }

        /// <summary>
        /// First obtains a token by posting the credentials as a form, then calls apiURL with that
        /// token as a cookie. Returns true only when both replies report a "success" status.
        /// additionalInfo receives whichever JSON reply ended the exchange.
        /// </summary>
        private bool receiveDataAndReturnResponse(string username, string password, string baseAddress, string apiURL, Dictionary<string, string> data, out JObject additionalInfo, string method)
        {
            additionalInfo = null;

            FormUrlEncodedContent formContent;
            Dictionary<string, string> param = new Dictionary<string, string>{
                            { "username", username },
                            { "password", password },
                        };
            formContent = new FormUrlEncodedContent(param);

            var client1 = new HttpClient();
            // Blocks on .Result for both the request and the body. A reply that is not JSON makes
            // JObject.Parse throw.
            var result2 = client1.PostAsync($"{baseAddress}/api/aivu_vms/v1/auth/create_token/", formContent).Result.Content.ReadAsStringAsync().Result;
            var response = JObject.Parse(result2);
            if (((JValue)response["status"]).Value.ToString() == "success")
            {
                string token = response["data"]["token"]["value"].ToString();

                CookieContainer cookies = new CookieContainer();
                HttpClientHandler clientHandler = new HttpClientHandler();
                clientHandler.CookieContainer = cookies;
                // The token is sent as a JSESSIONID cookie scoped to baseAddress, and the second
                // request runs through this handler.
                cookies.Add(new Uri(baseAddress), new Cookie("JSESSIONID", token));

                FormUrlEncodedContent sendData = new FormUrlEncodedContent(data);

                var client = new HttpClient(clientHandler)
                {
                    BaseAddress = new Uri(baseAddress)
                };

                Task<HttpResponseMessage> response2 = null;
                // Only "GET" and "POST" are handled. Any other method leaves response2 null, and
                // reading .Result below throws NullReferenceException. For GET, the data form is
                // built but not sent.
                if (method == "GET")
                {
                    response2 = client.GetAsync($"{baseAddress}{apiURL}");
                }
                else if (method == "POST")
                {
                    response2 = client.PostAsync($"{baseAddress}{apiURL}", sendData);
                }
                var infoResult = JObject.Parse(response2.Result.Content.ReadAsStringAsync().Result);
                additionalInfo = infoResult;
                // Only the part of the URL before '?' is logged, so query-string credentials stay
                // out of this line. The data keys and values are logged one by one below.
                Logger.Debug($"receiveDataAndReturnResponse: {method},url:{baseAddress}{apiURL.Split('?')[0]},{data}");
                foreach (string key in data.Keys)
                {
                    Logger.Debug($"key: {key},value:{data[key]}");
                }
                Logger.Debug(infoResult);
                Logger.Debug(((JValue)infoResult["status"]).Value.ToString());
                if (((JValue)infoResult["status"]).Value.ToString() == "success")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // On token failure, the caller receives the token reply itself.
                additionalInfo = response;
                return false;
            }
        }

        /// <summary>
        /// Sends one camera to one decoder tile: tileid becomes the monitor parameter and confid
        /// the nmon parameter. Returns false when the decoder, camera or camera source is not
        /// found, when any exception occurs, or when the reply is not "OK" then "eom".
        /// </summary>
        private bool ConfigVideoStream(int camid, int decoderid, int tileid, int confid)
        {
            WS_Configuration configurationWSProxy = new WS_Configuration();
            var resultDecoder = configurationWSProxy.TorranixGetVideoDecoderById(decoderid);

            if (resultDecoder != null && resultDecoder.Rows.Count > 0)
            {
                var decoderRow = resultDecoder.Rows[0];

                string decoderipVsr = "";
                if (decoderRow["Url"] != DBNull.Value)
                {
                    decoderipVsr = decoderRow["Url"].ToString();
                }


                var resultCam = configurationWSProxy.TorranixGetCameraById(camid);
                if (resultCam != null && resultCam.Rows.Count > 0)
                {
                    var camRow = resultCam.Rows[0];

                    string camName = "";
                    if (camRow["ExternalCode"] != DBNull.Value)
                    {
                        // Spaces are encoded as %20 rather than "+", so "Cam 1" becomes "Cam%201".
                        camName = HttpUtility.UrlEncode(camRow["ExternalCode"].ToString()).Replace("+", "%20");
                    }
                    string camipVsr = "127.0.0.1";
                    if (camRow["Url"] != DBNull.Value)
                    {
                        camipVsr = camRow["Url"].ToString();
                    }

                    try
                    {
                        using (WebClient wc = new WebClient())
                        {
                            bool success = false;
                            // The name is decoded back for this lookup, which matches on both
                            // external code and camera Url to find the CameraSource and
                            // SubSystemID.
                            var sourceResult = configurationWSProxy.TorranixGetCameraByExternalCode(HttpUtility.UrlDecode(camName), camipVsr);

                            if (sourceResult != null && sourceResult.Rows.Count > 0 && sourceResult.Rows[0]["CameraSource"] != DBNull.Value)
                            {
                                success = true;
                                var sourceData = sourceResult.Rows[0]["CameraSource"].ToString();
                                // The session must hold a User. Otherwise the exception is
                                // swallowed below and the method returns false.
                                User currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];


                                // The cast requires SubSystemID to be stored as a boxed int.
                                var subSystemParams = getSubsystemParameters(System.Web.HttpContext.Current, currentUser._iUserID, (int)sourceResult.Rows[0]["SubSystemID"]);
                                // The subsystem parameters come back typed as object, so their
                                // anonymous-type properties are read by reflection.
                                string username = subSystemParams.GetType().GetProperties().First(x => x.Name == "portalUsername").GetValue(subSystemParams, null) as string;
                                string password = subSystemParams.GetType().GetProperties().First(x => x.Name == "portalPassword").GetValue(subSystemParams, null) as string;
                                string url = subSystemParams.GetType().GetProperties().First(x => x.Name == "portalURL").GetValue(subSystemParams, null) as string;
                                JObject response = new JObject();
                                // The bool result is ignored. A reply without data.id throws on
                                // the next line and ends in the catch, returning false.
                                getDataAndReturnResponse(username, password, url, $"/api/aivu_vms/v1/sources/{sourceData}/{camName}", new Dictionary<string, string>(), out response);
                                string cameraId = response["data"]["id"].ToString(Newtonsoft.Json.Formatting.Indented, new Newtonsoft.Json.JsonConverter[0]).ToString();
                                camipVsr = camipVsr.Replace("http://", "").Replace("https://", "").Replace("/", "");
                                // Apart from the camera address, name, portal id, tile and monitor
                                // count, the request uses fixed values: maxrate 0, mux 0, filter 0
                                // and type bcast.
                                var cameraListUrl = $"{decoderipVsr}/cgi-bin/ctrl_viewer?ip={camipVsr}:80&name={camName}" +
                                $"&maxrate=0&cam={cameraId}&mux=0" +
                                                                $"&monitor={tileid}" +
                                                                $"&filter=0" +
                                                                $"&type=bcast" +
                                                                $"&nmon={confid}";

                                Logger.Debug(cameraListUrl);
                                SetAllowUnsafeHeaderParsing();
                                wc.Encoding = Encoding.UTF8;
                                // NOTE urles encoded for correct web request execution
                                string[] cameraList = wc.DownloadString(cameraListUrl).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                                if (cameraList.Length == 2 && cameraList[1] == "eom" && cameraList[0] == "OK")
                                {
                                    return true;
                                }
                            }
                            // success is set only when a CameraSource was found, so this warning
                            // marks a missing source rather than a failed decoder request.
                            if (!success)
                            {
                                Logger.Warning($"CameraSource not found on OMNIA for camera: {camName}");
                            }

                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses reflection to reach the internal System.Net settings section and set its private
        /// useUnsafeHeaderParsing field to true. This lets WebClient accept response headers that
        /// do not strictly follow HTTP, for every request in the process from then on.
        /// </summary>
        private bool SetAllowUnsafeHeaderParsing()
        {
            Assembly netAssembly = Assembly.GetAssembly(typeof(SettingsSection));
            if (netAssembly != null)
            {
                Type settingsSectionType = netAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (settingsSectionType != null)
                {
                    // Section is a static non-public property, so it is invoked with no target
                    // object.
                    object section = settingsSectionType.InvokeMember("Section", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[0]);
                    if (section != null)
                    {
                        FieldInfo unsafeHeaderParsing = settingsSectionType.GetField("useUnsafeHeaderParsing", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (unsafeHeaderParsing != null)
                        {
                            unsafeHeaderParsing.SetValue(section, true);
                            return true;
                        }
                    }
                }
            }
            // Returns false if the type, section or field cannot be found. The callers ignore the
            // result.
            return false;
        }

        /// <summary>
        /// One decoder tile as parsed from a diag line. The fields are 0 ipVsr, 1 frameId, 3
        /// usedBand, 4 usedRate, 5 modeId, 6 latency, 7 timeout, 8 filter, 9 color, 10 missing, 11
        /// codecId, 12 requestCodec, 13 camCode and overlay, 14 decodeCodec.
        /// </summary>
        public class DecoderStream
        {
            public string ipVsr { get; set; }
            public int frameId { get; set; }
            public string camCode { get; set; }
            public int usedBand { get; set; }
            public int usedRate { get; set; }
            /// <summary>
            /// Sort key in orderMonitors and the tile number in PostVideoStream, where 0 is sent as
            /// 1.
            /// </summary>
            public int modeId { get; set; }
            public int latency { get; set; }
            public int timeout { get; set; }
            public int filter { get; set; }
            public int color { get; set; }
            public string missing { get; set; }
            public int codecId { get; set; }
            public string requestCodec { get; set; }
            /// <summary>
            /// Same source text as camCode, with "+" turned into spaces. PostVideoStream treats
            /// "----" as a request to stop the tile.
            /// </summary>
            public string overlay { get; set; }
            public string decodeCodec { get; set; }
            /// <summary>
            /// Set from the camera lookup by decoded name. PostVideoStream configures the tile only
            /// when this is greater than 0.
            /// </summary>
            public int omniaCamId { get; set; }
        };

        public class Camera
        {
            public int id { get; set; }
            public string code { get; set; }
            public string name { get; set; }
            public string camipVsr { get; set; }
        }

        /// <summary>
        /// Built by GetDecoder and posted back to PostVideoStream.
        /// </summary>
        public class Decoder
        {
            /// <summary>
            /// Decoder row id, used by PostVideoStream to look up the decoder's Url again.
            /// </summary>
            public int omniaid { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Stream count from the first diag line. A value of 1 selects the single-monitor
            /// branch in PostVideoStream, and the value is also sent as the nmon request parameter.
            /// </summary>
            public int nmon { get; set; }
            public List<DecoderStream> streams { get; set; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Omnia.WebApi.Controllers;
using WebDesktopApp;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The 003 video chunk: the video-wall handler through 009's WS_Videowall and the wall stand-in,
    /// the pages, the camera commands to the communication server and the video-storage controller
    /// (test-local listeners at the addresses web.config names) through the running host; the
    /// decoder, storage and grid rules in-process.
    /// </summary>
    [Collection("web host")]
    public class VideoTests
    {
        static (int Status, string Body) Get(string path, CookieContainer cookies = null)
        {
            return WebHostFixture.Get(WebHostFixture.Desktop + path, cookies);
        }

        static (int Status, string Body) Post(string path, string json, CookieContainer cookies)
        {
            using (var wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                wc.Headers[HttpRequestHeader.Cookie] = cookies.GetCookieHeader(new Uri(WebHostFixture.Desktop));
                try { return (200, wc.UploadString(WebHostFixture.Desktop + path, json)); }
                catch (WebException e) when (e.Response != null) { return ((int)((HttpWebResponse)e.Response).StatusCode, ""); }
            }
        }

        /// <summary>Serves n requests at url on a listener thread; each request's path and query, and body.</summary>
        static Task<List<string>> Listen(string url, int n, string answer, int status = 200)
        {
            var server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            return Task.Run(() =>
            {
                var seen = new List<string>();
                try
                {
                    for (int i = 0; i < n; i++)
                    {
                        var c = server.GetContext();
                        using (var r = new StreamReader(c.Request.InputStream))
                            seen.Add(c.Request.Url.PathAndQuery + "\n" + r.ReadToEnd());
                        var body = System.Text.Encoding.UTF8.GetBytes(answer);
                        c.Response.StatusCode = status;
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                }
                finally { server.Close(); }
                return seen;
            });
        }

        [Fact]
        public void VideoWallHandlerShowsAndChangesTheWallThroughWS_Videowall()
        {
            Assert.Equal(401, Get("OmniaVideoWallHandler.ashx?action=displaysdata").Status);
            var cookies = WebHostFixture.Login("VIDEO_WALL_ACCESS");
            string H(string q) => Get("OmniaVideoWallHandler.ashx?action=" + q, cookies).Body;

            Assert.Equal("[{\"displayID\":0,\"displayName\":\"REPLACELOCALIZEDSTRING\"},{\"displayID\":1,\"displayName\":\"Control room wall\"},{\"displayID\":2,\"displayName\":\"Operator desk\"}]", H("displaysdata"));
            var page = JObject.Parse(H("sourcesdata&start=1&limit=2"));
            Assert.Equal(4, (int)page["Count"]);
            Assert.Equal(new[] { "Camera Harbour Gate", "Camera Ring Road North" }, page["list"].Select(s => (string)s["sourcesName"]));
            Assert.Equal(3, (int)JObject.Parse(H("sourcesdata&all=1&name=CAMERA"))["Count"]);
            Assert.Equal(new[] { 31, 32, 33 }, JObject.Parse(H("perspectivedata"))["list"].Single(p => (int)p["perspectiveId"] == 21)["displets"].Select(d => (int)d));

            Func<int> source34 = () => (int)JObject.Parse(H("perspectivedispletdata&perspectiveid=22"))["list"].Single()["sourceId"];
            int to = source34() == 13 ? 12 : 13;
            Assert.Equal("OK", H("savedata&perspectiveid=22&displets=34," + to));
            Assert.Equal(to, source34());

            H("senddata&perspectiveid=22&display=Operator%20desk&perspectivename=Harbour");
            using (var log = new StreamReader(new FileStream(Path.Combine(WebHostFixture.Top, ".host", "VideowallServer.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.EndsWith("display 2 shows perspective 22 at 0,0 size 1920x1080\nendSession (SendPerspectiveToDisplay)\n", log.ReadToEnd().Replace("\r", ""));
        }

        [Fact]
        public void VideoPagesAnswerAndRegisterTheirClientState()
        {
            foreach (var h in new[] { "CameraPlayer", "GenetecStorageHandler", "TorranixHandler", "TorranixStorageHandler" })
                Assert.Equal(401, Get(h + ".ashx").Status);
            Assert.Equal(302, Get("VideoWall.aspx", WebHostFixture.Login()).Status);

            var expected = new Dictionary<string, string[]>
            {
                { "VideoStreamingSelector.aspx?id=x'1&type=2", new[] { @"var _sObjId = 'x\u00271';", "var _sObjType = 2;" } },
                { "VideoSearch.aspx?id=5&type=z", new[] { "var _sObjId = '5';", "var _sObjType = null;" } },
                { "VideoWall.aspx?id=4", new[] { "var m_camid = 4;", "Scripts/VideoWall.js" } },
                { "VideoPlayer.aspx?cameraid=C9&camerainternalid=9&period=realtime", new[] { "var cameraId = 'C9';", "var webSocketUrl = 'ws://127.0.0.1:8086/';" } },
                { "VideoPage.aspx?cameraid=3", new[] { "var m_htmlData = '<object", "presetButtonTR" } },
                { "MilestoneControl.aspx?cameraid=3", new[] { "<iframe src=\"\"", "fileId=MilestoneVideoPage.js" } },
                { "VideoStorage.aspx?camid=3&alarmdate=2024-01-02", new[] { "var selectedcameraid = 3;", "var sdate = '2024-01-02';", "var period = null;" } },
                { "LayoutsManager.aspx?camid=3", new[] { "var cameraid = 3;", "fileId=LayoutsManager.js" } },
                { "OmniaVideoWall.aspx", new[] { "Omnia.OmniaVideoWall.ux.ListPanel", "fileId=OmniaVideoWall.js" } },
                { "TorranixStorage.aspx?cameraid=3&videotype=1", new[] { "var cameraid = 3;", "var videoType = 1;" } },
            };
            // one session a page, so that the pages (each waiting on its SQL Server calls) run side by side
            var answers = expected.Keys.ToDictionary(k => k, k => Task.Run(() =>
                Get(k, WebHostFixture.Login("VIDEOPAGE_ACCESS", "VIDEO_STREAMING_ACCESS", "VIDEO_STORAGE_ACCESS", "VIDEO_WALL_ACCESS", "TORRANIX_STORAGE_ACCESS"))));
            foreach (var page in expected)
            {
                var r = answers[page.Key].Result;
                Assert.True(r.Status == 200, page.Key + ": " + r.Status + " " + r.Body);
                foreach (var s in page.Value) Assert.Contains(s, r.Body);
            }
        }

        [Fact]
        public void CameraCommandsGoToTheCommunicationServer()
        {
            var cookies = WebHostFixture.Login("VIDEO_STREAMING_ACCESS", "VIDEOPAGE_ACCESS");
            var server = Listen("http://127.0.0.1:8090/OmniaCommunicationService/", 3, "", 500);
            const string guid = "6f1c2d3e-0000-4000-8000-000000000001";
            Assert.Equal(200, Post("VideoStreamingSelector.aspx/PlayBackLpr", "{\"id\":\"" + guid + "\",\"tileNumber\":\"2\",\"time\":\"01/02/2024 10:30\"}", cookies).Status);
            Assert.Equal(200, Post("VideoPage.aspx/GoToPreset", "{\"guid\":\"" + guid + "\",\"presetNumber\":3}", cookies).Status);
            // a user without the video page's right moves no camera
            var other = WebHostFixture.Login("VIDEO_STREAMING_ACCESS");
            Assert.Equal(200, Post("MilestoneVideoPage.aspx/StartWipe", "{\"guid\":\"" + guid + "\"}", other).Status);
            Assert.Equal(200, Post("MilestoneControl.aspx/StartWipe", "{\"guid\":\"" + guid + "\"}", other).Status);
            Assert.Equal(200, Post("VideoPage.aspx/GoToPreset", "{\"guid\":\"" + guid + "\",\"presetNumber\":3}", other).Status);
            Assert.Equal(200, Post("MilestoneVideoPage.aspx/StartZoom", "{\"guid\":\"" + guid + "\",\"speed\":4,\"typeOfZoom\":\"far\"}", cookies).Status);
            Assert.True(server.Wait(60000));
            var calls = server.Result;
            Assert.Contains("<tile>2</tile><startTime>2024-01-02T10:30:00</startTime></RequestCameraCommandPlayBack>", calls[0]);
            Assert.Contains("<cameraGuid>" + guid + "</cameraGuid>", calls[0]);
            Assert.Contains("<RequestCameraCommandGoToPreset", calls[1]);
            Assert.Contains(">2</", calls[1]);
            Assert.Contains("<RequestCameraCommandStartZoom", calls[2]);
            Assert.Contains(">-1</", calls[2]);
        }

        [Fact]
        public void VideoControllersAskTheCentralAndSendNothingWithoutACamera()
        {
            var cookies = WebHostFixture.Login("VIDEO_STORAGE_ACCESS");
            var central = Listen("http://127.0.0.1:8088/cgi-bin/", 1, "jsonpCallback('{\"aivu\":{\"recs\":[]}}')");
            var r = Post("api/videostorage/index", "{\"datefrom\":\"2024-01-02 10:00\",\"dateto\":\"2024-01-02 11:00\",\"period\":15,\"start\":0,\"limit\":10,\"cameraid\":-1}", cookies);
            Assert.Equal("{\"data\":[],\"total\":0}", r.Body);
            Assert.True(central.Wait(30000));
            Assert.StartsWith("/cgi-bin/recordings?from=2024-01-02T10:00:00&to=2024-01-02T11:00:00&groupby=15\n", central.Result[0]);
            Assert.Equal(new[] { 60, 30, 20, 15, 10, 5 }, JObject.Parse(Get("api/videostorage/period", cookies).Body)["data"].Select(p => (int)p["id"]));

            Assert.Equal("true", Post("api/videodecoder/index", "{\"omniaid\":2,\"nmon\":1,\"streams\":[null,{\"omniaCamId\":0,\"overlay\":\"cam 1\"}]}", cookies).Body);
            Assert.Equal("false", Post("api/videodecoder/index", "{\"omniaid\":2,\"nmon\":1,\"streams\":[null,{\"omniaCamId\":0,\"overlay\":\"----\"}]}", cookies).Body);
        }

        [Fact]
        public void AWorkspaceIsSavedForItsUserAndAnsweredAsNotSavedWhenTheDatabaseDoesNotStoreIt()
        {
            var cookies = new CookieContainer();
            WebHostFixture.Get(WebHostFixture.Desktop + "TestSession.ashx?functions=VIDEO_STORAGE_ACCESS&id=7", cookies);
            string save = "GenetecStorageHandler.ashx?action=SaveWorkSpace&workSpace="
                + Uri.EscapeDataString("[{\"title\":\"Gate\",\"tilesNo\":4,\"tabNo\":1,\"layouts\":[]}]");
            // no SQL Server on its port: none of the workspace's statements is carried out
            Assert.Equal("{\"result\":false}", Get(save, cookies).Body);
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                Assert.Equal("{\"result\":true}", Get(save, cookies).Body);
                Assert.Equal("int 7", sql.Requests.ToArray().First(r => (r.Text ?? "").Contains("INSERT INTO SavedViews")).Parameter("@UserID"));
            }
        }

        [Fact]
        public void VideoSearchAsksForHitsAndIncidentsOnlyWithTheStorageRight()
        {
            const string hits = "{\"sFromDate\":\"\",\"sToDate\":\"\",\"sLprUnitId\":\"4\",\"sPlate\":\"AB\"}";
            const string incidents = "{\"sFromDate\":\"\",\"sToDate\":\"\",\"sUnitId\":\"\",\"sIncidentType\":\"-1\"}";
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                Func<string[]> searches = () => sql.Requests.ToArray().Select(r => r.Procedure ?? "").Where(p => p.Contains("VideoSearch")).ToArray();
                var other = WebHostFixture.Login("VIDEOPAGE_ACCESS");
                Assert.Equal((200, "{\"d\":[]}"), Post("VideoSearch.aspx/SearchLprHits", hits, other));
                Assert.Equal((200, "{\"d\":[]}"), Post("VideoSearch.aspx/SearchIncidents", incidents, other));
                Assert.Empty(searches());

                var cookies = WebHostFixture.Login("VIDEO_STORAGE_ACCESS");
                Assert.Equal((200, "{\"d\":[]}"), Post("VideoSearch.aspx/SearchLprHits", hits, cookies));
                Assert.Equal((200, "{\"d\":[]}"), Post("VideoSearch.aspx/SearchIncidents", incidents, cookies));
                Assert.Equal(2, searches().Length);
                Assert.Contains("VideoSearchGetLprHits", searches()[0]);
                Assert.Contains("VideoSearchGetVbidIncidents", searches()[1]);
            }
        }

        static object Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(target, args);
        }

        [Fact]
        public void DecoderDiagLinesAreOrderedByMonitor()
        {
            var controller = FormatterServices.GetUninitializedObject(typeof(VideoDecoderController));
            string Line(int mode, string cam) => "10.0.0.5,1,x,0,0," + mode + ",0,0,0,0,-,0,h264," + cam + ",h264";
            var ordered = (string[])Call(controller, "orderMonitors", new object[] { new[] { "3", Line(3, "C"), Line(1, "A"), Line(2, "B"), "eom" } });
            Assert.Equal(new[] { Line(1, "A"), Line(2, "B"), Line(3, "C") }, ordered);
        }

        [Fact]
        public void StorageTimesFallOnPeriodsAndArchiveFilesOnFiveMinuteChunks()
        {
            var controller = FormatterServices.GetUninitializedObject(typeof(VideoStorageController));
            Assert.Equal(new DateTime(2024, 1, 2, 10, 15, 0), Call(controller, "NormalizeDateTime", new DateTime(2024, 1, 2, 10, 0, 1), 15));
            Assert.Equal(new DateTime(2024, 1, 2, 10, 0, 0), Call(controller, "NormalizeDateTime", new DateTime(2024, 1, 2, 10, 0, 0), 15));
            var alarm = new DateTime(2024, 1, 2, 10, 7, 35);
            Assert.Equal("http://vms/02012024_C1_0121_02_30.d263", Call(controller, "PlayUrl", alarm, "http://vms/", "_C1"));
            Assert.Equal("http://vms/cgi-bin/download?concam=C1&from=20240102100730&to=20240102101230", Call(controller, "DownloadUrl", alarm, "http://vms/", "C1"));
        }

        [Fact]
        public void GenetecGridFiltersAndSortersAreReadFromTheirJson()
        {
            var handler = new GenetecStorageHandler();
            var filters = (List<GenetecStorageHandler.Filter>)Call(handler, "GetFilterConditions",
                "[{\"property\":\"Note\",\"type\":\"string\",\"operator\":\"like\",\"value\":\"x\"},{\"property\":\"Time\",\"type\":\"date\",\"operator\":\"lt\",\"value\":\"2024-01-02\"},{\"property\":\"Tags\",\"type\":\"list\",\"operator\":\"eq\",\"value\":1}]");
            Assert.Equal(new[] { "Note", "Time" }, filters.Select(f => f.Field));
            Assert.Equal(GenetecStorageHandler.Filter.OperationEnum.CONTAINS, filters[0].Op);
            Assert.Equal(GenetecStorageHandler.Filter.FieldType.DateTime, filters[1].FieldContentType);
            Assert.Equal(GenetecStorageHandler.Filter.OperationEnum.BEFORE, filters[1].Op);

            var sorters = (List<GenetecStorageHandler.Sorter>)Call(handler, "GetSortConditions",
                "[{\"property\":\"Time\",\"direction\":\"DESC\"},{\"property\":\"\",\"direction\":\"ASC\"},{\"property\":\"CameraCode\",\"direction\":\"ASC\"}]");
            Assert.Equal("Time DESC, CameraCode ", GenetecStorageHandler.GetOrderString(sorters));
        }
    }
}

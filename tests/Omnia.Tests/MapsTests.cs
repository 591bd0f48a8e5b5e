using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SqlServer;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The 003 maps and GIS chunk: its pages, the west-panel context actions and the tile
    /// forwarding through the running host; the animated cluster icon in-process.
    /// </summary>
    [Collection("web host")]
    public class MapsTests
    {
        static (int Status, string Body) Get(string path, CookieContainer cookies = null)
        {
            return WebHostFixture.Get(WebHostFixture.Desktop + path, cookies);
        }

        static CookieContainer MapSession()
        {
            var cookies = new CookieContainer();
            Assert.Equal(200, Get("TestSession.ashx?functions=MAPVIEW_ACCESS&mapserver=3", cookies).Status);
            return cookies;
        }

        [Fact]
        public void MapPagesAnswerAndRegisterTheirClientState()
        {
            Assert.Equal(302, Get("MapView.aspx").Status);
            Assert.Contains("GetControllerIntersectionDescription", Get("TopologyProxy.asmx?WSDL").Body);

            var cookies = MapSession();
            var page = Get("ISUMission.aspx", cookies);
            Assert.Equal(200, page.Status);
            Assert.Contains("var sEventCode = null;", page.Body);
            Assert.Contains("fileId=ISUMission.js", page.Body);
            Assert.Contains(@"var sEventCode = 'E\u00271';", Get("ISUMission.aspx?eventCode=E'1", cookies).Body);

            // the vehicles of an area reach the map as the GeoJSON of their layer
            using (new TdsRecorder(1433))
            using (var wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                wc.Headers[HttpRequestHeader.Cookie] = cookies.GetCookieHeader(new Uri(WebHostFixture.Desktop));
                Assert.Contains(@"{\""type\"":\""FeatureCollection\"",\""layerid\"":\""vehicles\""", wc.UploadString(WebHostFixture.Desktop + "MapView.aspx/GetAreaVehicles", "{\"areaId\":1}"));
            }
        }

        [Fact]
        public void MapSearchHandsItsMapContextAndDayTypeToItsScript()
        {
            var page = Get("MapSearch.aspx?mapContext=OBS&mapDayType=2", MapSession());
            Assert.Contains("var sMapContext = 'OBS';", page.Body);
            Assert.Contains("var sMapDayType = '2';", page.Body);
        }

        [Fact]
        public void WestPanelActionsFollowTheObjectTypeAndPageContext()
        {
            Assert.Equal(401, Get("WestPanelExtendedHandler.ashx?action=getactions").Status);
            var cookies = MapSession();
            const string site = "WestPanelExtendedHandler.ashx?action=getactions&objecttypeid=1&objectareatypeid=10&objectareaid=2";

            var map = Get(site + "&context=map&objectid=5", cookies).Body;
            Assert.Contains("\"handlerName\":\"SaveArea\",\"iconCls\":\"save-icon\",\"objectId\":5", map);
            Assert.Contains("\"handlerName\":\"GoToArea\"", map);
            Assert.Contains("\"handlerName\":\"FilterVehiclesByArea\"", map);

            Assert.DoesNotContain("SaveArea", Get(site + "&context=map&objectid=0", cookies).Body);
            Assert.StartsWith("[{\"actionName\":\"Locate and zoom\",\"handlerName\":\"locateAndZoom\"", Get(site + "&context=cor_show&objectid=5", cookies).Body);
            Assert.Equal("[]", Get("WestPanelExtendedHandler.ashx?action=getactions&objecttypeid=undefined&objectareaid=2", cookies).Body);
        }

        [Fact]
        public void MovingAControllerWithNoIntersectionWritesNoIntersectionRow()
        {
            var cookies = MapSession();
            using (var sql = new TdsRecorder(1433))
            {
                Assert.Equal("false", Get("MapViewHandler.ashx?target=edit&featureId=controller-5&lon=9.19&lat=45.46&lblX=0&lblY=0&lblVis=true&lblCol=000000&arcId=-1", cookies).Body);
                TdsRecorder.Request q;
                while (sql.Requests.TryTake(out q))
                    Assert.DoesNotContain("UI_Intersections", q.Text ?? "");
            }
        }

        [Fact]
        public void DeletingTheRoadOfAMessageSignClearsItsOwnRow()
        {
            var cookies = MapSession();
            using (var sql = new TdsRecorder(1433))
            {
                Assert.Equal("{\"result\":true}", Get("MapViewHandler.ashx?target=objoverview&objtype=deleteArcIdRoad&objectIdType=vms-4", cookies).Body);
                Assert.Equal("UPDATE UI_VariableMessageSigns SET ArcId=NULL WHERE VariableMessageSignID = @objectID", sql.Next().Text);
            }
        }

        [Fact]
        public void ServiceRequestsAreReadOfTheStatusAskedFor()
        {
            using (var sql = new TdsRecorder(1433))
            {
                WebHostFixture.Proxy<WebDesktopApp.WS_Topology.WS_Topology2>().WGetServiceRequest(7, 2, "OPEN");
                var query = sql.Next();
                Assert.EndsWith("FROM D_ServiceRequestAssetFault WHERE StatusID = @StatusID", query.Text);
                Assert.Equal("nvarchar OPEN", query.Parameter("@StatusID"));
            }
        }

        [Fact]
        public void TheScheduledWithinEventFilterSetsOnlyThePlanningInterval()
        {
            var cookies = MapSession();
            using (var sql = new TdsRecorder(1433))
            {
                Func<string, string> set = name =>
                {
                    Assert.Equal("[]", Get("LayerSwitcherHandler.ashx?typeFilterEvent=eventsScheduledWithin&days=7&systemParameterName=" + name, cookies).Body);
                    string sent = "";
                    TdsRecorder.Request q;
                    while (sql.Requests.TryTake(out q, 1000))
                        if ((q.Text ?? "").Contains("UPDATE SystemParameters")) sent += q.Parameter("@ParameterName") + "=" + q.Parameter("@ParameterValue") + ";";
                    return sent;
                };
                Assert.Equal("nvarchar MapEventPlanningInterval=nvarchar 604800;nvarchar TypeFilterEvents=nvarchar eventsScheduledWithin;", set("MapEventPlanningInterval"));
                Assert.Equal("", set("TypeFilterEvents"));
            }
        }

        [Fact]
        public void ArcsAreExportedAsTheGridAsksAndAnExportNotSavedIsNotSent()
        {
            var cookies = MapSession();
            const string export = "MapViewHandler.ashx?target=objoverview&objtype=exportArcs&x1=9.1&y1=45.4&x2=9.3&y2=45.5&arcType=normal&page=2&limit=10&start=10";
            string temp = Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "temp");
            using (var sql = new TdsRecorder(1433))
            {
                var saved = Get(export, cookies);
                Assert.Equal(302, saved.Status);
                File.Delete(Path.Combine(temp, saved.Body.Split(new[] { "/temp/" }, StringSplitOptions.None)[1].Split('"')[0]));
                Assert.Contains(sql.Requests.ToArray(), q => Regex.IsMatch(q.Text ?? "", @"rowID > 10\s+AND rowID <= 20"));

                // the export folder is missing: no file to send the browser to
                Directory.Move(temp, temp + ".away");
                try { Assert.Equal(200, Get(export, cookies).Status); }
                finally { Directory.Move(temp + ".away", temp); }
            }
        }

        [Fact]
        public void TmsTilesAreFetchedFromTheTileServerOnceThenServedFromTheCache()
        {
            int port;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            byte[] tile;
            using (var bmp = new Bitmap(16, 16))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                tile = ms.ToArray();
            }
            string asked = null;
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            var serving = Task.Run(() =>
            {
                var c = server.GetContext();
                asked = c.Request.Url.AbsolutePath;
                c.Response.ContentType = "image/png";
                c.Response.OutputStream.Write(tile, 0, tile.Length);
                c.Response.Close();
            });

            string cached = Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "tiles", "7");
            try
            {
                string url = "Map/tms.ashx?tms=" + Uri.EscapeDataString("http://127.0.0.1:" + port + "/osm/") + "&image=7/3/5.png";
                var first = Get(url);
                Assert.Equal(200, first.Status);
                Assert.True(serving.Wait(10000));
                Assert.Equal("/osm/7/3/5.png", asked);
                Assert.True(File.Exists(Path.Combine(cached, "3", "5.png")));

                server.Stop();
                var second = Get(url);
                Assert.Equal(200, second.Status);
                Assert.Equal("PNG", second.Body.Substring(1, 3));
            }
            finally
            {
                if (server.IsListening) server.Stop();
                if (Directory.Exists(cached)) Directory.Delete(cached, true);
            }
        }

        [Fact]
        public void ATileTheTileServerDidNotGiveIsNotKeptInTheCache()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string cached = Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "tiles", "8");
            try
            {
                // nothing answers at the tile server's address: the tile is asked again next time
                Get("Map/tms.ashx?tms=" + Uri.EscapeDataString("http://127.0.0.1:" + port + "/osm/") + "&image=8/3/5.png");
                Assert.False(File.Exists(Path.Combine(cached, "3", "5.png")));
            }
            finally
            {
                if (Directory.Exists(cached)) Directory.Delete(cached, true);
            }
        }

        [Fact]
        public void ClusterIconBlinksAsAnAnimatedGif()
        {
            byte[] gif;
            using (var icon = new Bitmap(20, 20))
                gif = new WebDesktopApp.MapClusterIconGenerator().MakeGIF(icon);
            Assert.Equal("GIF89a", System.Text.Encoding.ASCII.GetString(gif, 0, 6));
            Assert.Equal(20, gif[6]);

            // walk the blocks to the trailer: one graphic control (delay) block a frame
            int frames = 0, pos = 13;
            while (gif[pos] != 0x3B)
            {
                if (gif[pos] == 0x21) { if (gif[pos + 1] == 0xF9) frames++; pos += 2; }
                else { int packed = gif[pos + 9]; pos += 11 + ((packed & 0x80) != 0 ? 3 << ((packed & 7) + 1) : 0); }
                while (gif[pos] != 0) pos += gif[pos] + 1;
                pos++;
            }
            Assert.Equal(9, frames);
            Assert.Equal(gif.Length - 1, pos);
        }
    }
}

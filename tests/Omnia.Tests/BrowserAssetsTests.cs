using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The files that 003's server code reads from disk while it serves (the placeholders of the
    /// west-panel scripts, the user guide and the map icons' art), through the running host.
    /// </summary>
    [Collection("web host")]
    public class BrowserAssetsTests
    {
        // (the video pages LayoutsManager, TorranixStorage and VideoStorage open in VideoTests)
        static readonly string[] WestPanelPages =
        {
            "MapView", "MapSearch", "Equipment", "Scheduler", "Trafficdata", "LogManager", "PlanLibrary", "PriorityReport",
            "EmergencyReports", "HistoricalStatus", "IntersectionMapSelection", "MultiVideoPlayer", "SystemConfigurator",
            "TSDSelector", "VehicleManagement",
        };

        const string PageRights = "MAPVIEW_ACCESS,EQUIPMENT_MANAGEMENT_ACCESS,COMMANDSCHEDULER_ACCESS,TRAFFICDATA_ACCESS," +
            "LOG_LIBRARY_ACCESS,PLAN_LIBRARY_ACCESS,PRIORITY_REPORT_ACCESS,EMERGENCY_REPORTS_ACCESS,STATUSREPORT_ACCESS," +
            "JUNCTIONVIEW_ACCESS,CORRIDOR_EDIT,SYSTEM_CONFIGURATOR_ACCESS,TIMESPACEDIAGRAM_ACCESS,VEHICLE_MANAGEMENT_ACCESS";

        [Fact]
        public void WestPanelPagesRenderWithTheScriptsTheirControlsRead()
        {
            // one session a page, so that the pages (each waiting on its SQL Server calls) run side by side
            var answers = WestPanelPages.ToDictionary(page => page, page => Task.Run(() =>
            {
                var cookies = new CookieContainer();
                Assert.Equal(200, WebHostFixture.Get(WebHostFixture.Desktop + "TestSession.ashx?mapserver=3&functions=" + PageRights, cookies).Status);
                return WebHostFixture.Get(WebHostFixture.Desktop + page + ".aspx", cookies);
            }));
            foreach (var page in answers)
            {
                var r = page.Value.Result;
                Assert.True(r.Status == 200, page.Key + ": " + r.Status + " " + r.Body);
                Assert.Contains("// Placeholder: stands for the ", r.Body);
            }
        }

        [Fact]
        public void HelpHandlerBuildsTheContentsTreeFromTheGuidesTocHeadings()
        {
            Assert.Equal(401, WebHostFixture.Get(WebHostFixture.Desktop + "HelpHandler.ashx").Status);
            // the tree the handler keeps beside the guide, so that this run parses the guide
            File.Delete(Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "help", "EN - OMNIA - user guide.genereated"));

            Assert.Equal((200,
                "[{\"text\":\"1 User guide\",\"code\":\"1\",\"leaf\":false,\"toc\":\"_Toc1\",\"iconCls\":\"icon-areas-omnia\"," +
                "\"children\":[{\"text\":\"1.1 Contents\",\"code\":\"1.1\",\"leaf\":true,\"toc\":\"_Toc2\",\"iconCls\":\"icon-area-omnia\"}]}," +
                "{\"text\":\"2 Placeholder\",\"code\":\"2\",\"leaf\":true,\"toc\":\"_Toc3\",\"iconCls\":\"icon-area-omnia\"}]"),
                WebHostFixture.Get(WebHostFixture.Desktop + "HelpHandler.ashx", WebHostFixture.Login()));
        }

        [Fact]
        public void MapIconsAreComposedFromTheirArt()
        {
            var cookies = WebHostFixture.Login("MAPVIEW_ACCESS");
            // an event cluster, started and planned (its start in the future, its end past, not valid)
            Assert.Equal(new Size(32, 37), Icon("MapClusterIconGenerator.ashx?clustertype=misticevents&severity=5&startDate=2001-01-01&valid=1", cookies));
            Assert.Equal(new Size(32, 37), Icon("MapClusterIconGenerator.ashx?clustertype=misticevents&severity=10&where=center&startDate=2999-01-01&endDate=2001-01-01&valid=0", cookies));
            // an intersection with its operation mode, controller and roadside unit status and alarms (all, acknowledged, manual)
            foreach (var alarms in new[] { "al=2&aw=0&aka=0&ama=0", "al=2&aw=0&aka=2&ama=0", "al=2&aw=0&aka=0&ama=2", "al=0&aw=1&aka=0&ama=0" })
                Assert.Equal(new Size(31, 31), Icon("MapViewGetIconFor.ashx?objecttype=intersection&opt=1|1|1|1&cop=12&cs=5&rds=1&" + alarms, cookies));
        }

        [Fact]
        public void FileHandlerServesAScriptToAClientThatSendsNoUserAgent()
        {
            var req = (HttpWebRequest)WebRequest.Create(WebHostFixture.Desktop + "FileHandler.ashx?filename=scripts/WestPanel.js");
            req.CookieContainer = WebHostFixture.Login();
            req.Headers.Add("Accept-Encoding", "gzip");
            using (var resp = (HttpWebResponse)req.GetResponse())
            {
                Assert.Equal(HttpStatusCode.OK, resp.StatusCode);
                Assert.Equal("gzip", resp.Headers["Content-Encoding"]);
            }
        }

        static Size Icon(string path, CookieContainer cookies)
        {
            var req = (HttpWebRequest)WebRequest.Create(WebHostFixture.Desktop + path);
            req.CookieContainer = cookies;
            using (var resp = (HttpWebResponse)req.GetResponse())
            using (var ms = new MemoryStream())
            {
                Assert.Equal("image/png", resp.ContentType);
                resp.GetResponseStream().CopyTo(ms);
                Assert.True(ms.Length > 0, path + " answers no image");
                using (var bmp = new Bitmap(ms))
                    return bmp.Size;
            }
        }
    }
}

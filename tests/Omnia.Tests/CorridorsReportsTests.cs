using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// 003's corridors, traffic data, reports and exports, downloads, scenarios and simulation,
    /// through the host: the pages and handlers answer as their access checks say, the jobs run up
    /// to their services, and the grid export builds its workbook from the rows it is given.
    /// </summary>
    [Collection("web host")]
    public class CorridorsReportsTests
    {
        const string D = WebHostFixture.Desktop;

        static readonly string[] Pages = { "AverageDailyTraffic", "BusApproachingGraph", "BusTrackingReport", "CorridorManagementSelector",
            "CorridorShow", "DownloadsViewer", "Mastra", "MastraOnLineExport", "MatrixOD", "PriorityReport", "PriorityReportExporter", "RTD",
            "RTDOnLineExport", "Report3M", "Report3MExporter", "SimulationResults", "TrafficDataReport", "TrafficScenarios",
            "Trafficdata", "WeatherForecast", "Pages/ConfigurationReports/ReportConfiguration", "Pages/ConfigurationReports/ReportConfigurationOnLineExport" };

        static readonly string[] Handlers = { "BusApproachingGraphHandler", "BusTrackingHandler", "CorridorEditHandler", "CorridorManagementSelectorHandler",
            "CorridorSelectorHandler", "CorridorShowHandler", "DownloadsHandler", "MatrixOD", "SimulationResults", "TrafficScenariosHandler", "WeatherForecast" };

        static (int Status, string Body) Post(string url, string body, CookieContainer cookies, string contentType = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = contentType;
            req.AllowAutoRedirect = false;
            req.CookieContainer = cookies;
            req.Timeout = 120000;
            byte[] data = Encoding.UTF8.GetBytes(body);
            using (var s = req.GetRequestStream()) s.Write(data, 0, data.Length);
            using (var resp = (HttpWebResponse)req.GetResponse())
            using (var r = new StreamReader(resp.GetResponseStream()))
                return ((int)resp.StatusCode, r.ReadToEnd());
        }

        [Fact]
        public void PagesAndHandlersAnswerAsTheirAccessChecksSay()
        {
            foreach (string page in Pages)
            {
                var r = WebHostFixture.Get(D + page + ".aspx");
                // a page that names its right sends a visitor without it away; the others (and the
                // exporter that is a plain Page) are served
                Assert.True(r.Status == 200 || r.Status == 302 && r.Body.Contains("NotAllowedPage.aspx?functionCode="), page + ": " + r.Status);
            }
            foreach (string handler in Handlers)
                Assert.Equal(401, WebHostFixture.Get(D + handler + ".ashx").Status);

            var user = WebHostFixture.Login("CORRIDOR_SELECT_ACCESS", "BUS_APPROACHING_GRAPH_ACCESS", "PRIORITY_REPORT_ACCESS");
            var selector = WebHostFixture.Get(D + "CorridorManagementSelector.aspx", user);
            Assert.Equal(200, selector.Status);
            Assert.Contains("JavaScriptHandler.ashx?fileId=CorridorManagementSelector.js", selector.Body);
            Assert.Contains("var vehicleId = 4;", WebHostFixture.Get(D + "BusApproachingGraph.aspx?vehicleid=4&controllerid=5&locationtime=x", user).Body);
            // a report opened for one object hides the selection tree and filters on the object
            Assert.Contains("_sFilterObjId = '3'", WebHostFixture.Get(D + "PriorityReport.aspx?object=controller&id=3", user).Body);
        }

        [Fact]
        public void PriorityReportOmniaFiltersWithTheEmptyChoiceBuildAValidInList()
        {
            var build = typeof(PriorityReport).GetMethod("buildTextFiltert", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(object[][]) }, null);
            object[] Filter(params object[] values) => new object[] { "Controller", new Dictionary<string, object> { { "type", "omnia" }, { "columName", "ControllerID" }, { "value", values } } };
            Assert.Equal("(0 = 0) AND (ControllerID IN (3) OR ControllerID IS NULL)", build.Invoke(null, new object[] { new[] { Filter("3", "") } }));
            Assert.Equal("(0 = 0) AND ControllerID IS NULL", build.Invoke(null, new object[] { new[] { Filter("", "") } }));
        }

        [Fact]
        public void JobsRunUpToTheirServices()
        {
            var user = WebHostFixture.Login();
            // the services answer no rows without SQL Server: the handlers answer their empty forms
            Assert.Equal("[]", WebHostFixture.Get(D + "CorridorShowHandler.ashx?request=getStatusDestNode&CorridorID=1", user).Body);
            Assert.Equal("False", WebHostFixture.Get(D + "CorridorShowHandler.ashx?request=updateStatusDestNode&ConfigurationID=1&DestinationNode=noDestNode", user).Body);
            Assert.Equal("[]", WebHostFixture.Get(D + "CorridorManagementSelectorHandler.ashx?request=corridors", user).Body);
            Assert.Equal(500, WebHostFixture.Get(D + "CorridorManagementSelectorHandler.ashx?request=other", user).Status);
            Assert.Equal("[]", WebHostFixture.Get(D + "MatrixOD.ashx?request=daytype", user).Body);
            Assert.Contains("\"Forecasts\":[]", WebHostFixture.Get(D + "WeatherForecast.ashx?request=forecasts&objectID=1", user).Body);
            Assert.StartsWith("{\"root\":true,", WebHostFixture.Get(D + "TrafficScenariosHandler.ashx?action=getscenarios", user).Body);

            // the simulation overview signs in the services' user 1 itself: without SQL Server there is none
            Assert.Contains("at WebDesktopApp.SimulationOverview.Page_Load", WebHostFixture.Get(D + "SimulationOverview.aspx").Body);
            // the simulation grids are found by their class name
            Assert.Equal("{\"list\":[],\"Count\":0}", WebHostFixture.Get(D + "SimulationOverviewHandler.ashx?request=EmptyGrid").Body);
            Assert.Equal(500, WebHostFixture.Get(D + "SimulationOverviewHandler.ashx?request=NoSuchGrid").Status);
        }

        [Fact]
        public void CorridorListSendsItsFilterValuesAsParameters()
        {
            // the corridor grid filters on a name with an apostrophe and on an id
            string filters = "[{\"property\":\"CorridorName\",\"type\":\"string\",\"operator\":\"like\",\"value\":\"Sant'Anna\"},"
                + "{\"property\":\"CorridorID\",\"type\":\"numeric\",\"operator\":\"gt\",\"value\":\"2\"}]";
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                var r = WebHostFixture.Get(D + "CorridorSelectorHandler.ashx?request=getCorridors&currentPage=1&rowsPerPage=25&filters=" + Uri.EscapeDataString(filters), WebHostFixture.Login());
                Assert.Equal("{\"list\":[],\"total\":0}", r.Body);
                // the list, then its count
                var calls = sql.Requests.Where(c => (c.Text ?? "").Contains("FROM Corridors C")).ToList();
                Assert.Equal(2, calls.Count);
                foreach (var call in calls)
                {
                    Assert.Contains("WHERE C.Deleted = 0 AND  C.CorridorName like @filter0 AND C.CorridorID > @filter1", call.Text);
                    Assert.Equal("nvarchar %Sant'Anna%", call.Parameter("@filter0"));
                }
            }
        }

        [Fact]
        public void StrategyExportOfAUrlOffTheBackendIsAnEmptyExport()
        {
            using (new SqlServer.TdsRecorder(1433))
            {
                var r = WebHostFixture.Get(D + "StrategyReportHandler.ashx?request=exportStrategies&url=" + Uri.EscapeDataString("http://127.0.0.1:9/strategies"), WebHostFixture.Login());
                Assert.True(r.Status < 500, r.Status + " " + r.Body);
            }
        }

        [Fact]
        public void MastraSavesItsReportInOneTransaction()
        {
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                // as Mastra.aspx's SaveReportConfiguration hands the report on
                Assert.True(WebHostFixture.Proxy<WebDesktopApp.WS_Configuration.WS_Configuration>().UpdateMastraConfigurationForReport(3, "m.csv", "Mastra", 90, 15, 5, new object[0], new object[0], new object[0]));
                var sent = sql.Requests.Select(r => r.Text).ToList();
                Assert.Equal(new[] { "BEGIN TRANSACTION", "COMMIT TRANSACTION" }, new[] { sent.First(), sent.Last() });
                Assert.Contains("delete from Mastra_Sites where ReportID = @ReportID", sent);
            }
        }

        [Fact]
        public void PathValuesAreTheArcsOfThePath()
        {
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                SqlServer.TdsRecorder.Request query = null;
                // the host's GartatroDb pool, after a failed connection (to an earlier recorder or none), fails for some seconds
                for (int i = 0; i < 20 && query == null; i++)
                {
                    Assert.Equal(200, WebHostFixture.Get(WebHostFixture.Services + "WS_Corridor.asmx/GetPathValues?PathID=7").Status);
                    sql.Requests.TryTake(out query, 1000);
                }
                Assert.Equal("SELECT ID_ARC FROM D_PATH_ARC WHERE ID_PATH = @PathID", query?.Text.Trim());
                Assert.Equal("int 7", query.Parameter("@PathID"));
            }
        }

        [Fact]
        public void RtdListsTheControllersOfTheSessionUserAndTheReportsOnlyWithItsRight()
        {
            var user = new CookieContainer();
            Assert.Equal(200, WebHostFixture.Get(D + "TestSession.ashx?functions=RTD_PLUGIN_SETUP&id=7", user).Status);
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                // a user without the page's right reads, adds and deletes no report
                var other = WebHostFixture.Login("MAPVIEW_ACCESS");
                Assert.Equal((200, "{\"d\":[]}"), Post(D + "RTD.aspx/GetReports", "{}", other, "application/json; charset=utf-8"));
                Assert.Equal((200, "{\"d\":false}"), Post(D + "RTD.aspx/InsertReport", "{\"description\":\"North road\"}", other, "application/json; charset=utf-8"));
                Assert.Equal((200, "{\"d\":false}"), Post(D + "RTD.aspx/DeleteReport", "{\"reportid\":2}", other, "application/json; charset=utf-8"));
                Assert.DoesNotContain(sql.Requests.ToArray(), r => r.Text != null && r.Text.Contains("Rtd_Tasks"));
                Assert.Equal((200, "{\"d\":[]}"), Post(D + "RTD.aspx/GetControllers", "{}", user, "application/json; charset=utf-8"));
                var query = sql.Requests.ToArray().Single(r => r.Text != null && r.Text.Contains("GetIntersectionsForUserFilteredByArea"));
                Assert.Equal("int 7", query.Parameter("@UserID"));
            }
        }

        [Fact]
        public void GridExportWritesTheRowsItIsGivenIntoAWorkbook()
        {
            string web = Path.Combine(WebHostFixture.Top, "003_WebDesktopApp");
            string rows = "temp/CorridorsReportsTests.json";
            File.WriteAllText(Path.Combine(web, rows), "{\"list\":[{\"Id\":1,\"Code\":\"A1\",\"Name\":\"Alpha\",\"Zone\":\"North\",\"Note\":\"<b>first</b>\\nrow\"},"
                + "{\"Id\":2,\"Code\":\"B2\",\"Name\":\"Beta\",\"Zone\":\"South\",\"Note\":\"second\"}],\"Count\":2}");
            string xlsx = null;
            try
            {
                var r = Post(D + "OmniaGridHandler.ashx?isexport=true&callPage=BusTrackingReport.aspx&fields=Id;Code;Note;Name&headers=Nr;Code;Note;Who",
                    rows + "?page=1", WebHostFixture.Login());
                // the handler redirects to the workbook and names it in its answer too
                Assert.Equal(302, r.Status);
                xlsx = (string)JObject.Parse(r.Body)["result"];
                Assert.Matches("^/temp/[0-9]+\\.xlsx$", xlsx);
                byte[] file = new WebClient().DownloadData(D + xlsx.TrimStart('/'));
                using (var package = new ExcelPackage(new MemoryStream(file)))
                {
                    var sheet = package.Workbook.Worksheets.First();
                    Assert.Equal(new object[] { "Nr", "Code", "Note", "Who" }, Enumerable.Range(1, 4).Select(c => sheet.Cells[1, c].Value));
                    // markup is dropped; the fourth column of a report joins the row's third and fourth fields
                    Assert.Equal(new object[] { "1", "A1", "first row", "Alpha (North)" }, Enumerable.Range(1, 4).Select(c => sheet.Cells[2, c].Value));
                    Assert.Equal(new object[] { "2", "B2", "second", "Beta (South)" }, Enumerable.Range(1, 4).Select(c => sheet.Cells[3, c].Value));
                    Assert.Null(sheet.Cells[4, 1].Value);
                }
            }
            finally
            {
                File.Delete(Path.Combine(web, rows));
                if (xlsx != null) File.Delete(Path.Combine(web, xlsx.TrimStart('/')));
            }
        }

        [Fact]
        public void GridStructureRunsItsQueryOnlyForALoggedInUser()
        {
            string url = D + "OmniaGridHandler.ashx?action=structure&db=omniadb&start=0&limit=25&sql=" + Uri.EscapeDataString("SELECT CorridorID, CorridorName FROM Corridors");
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                Assert.Equal(401, WebHostFixture.Get(url).Status);
                Assert.Empty(sql.Requests);
                Assert.Equal(200, WebHostFixture.Get(url, WebHostFixture.Login()).Status);
                Assert.Equal("SELECT CorridorID, CorridorName FROM Corridors", sql.Requests.Single().Text);
            }
        }

        [Fact]
        public void TrafficDataSelectionIsKeptPerUser()
        {
            string Call(CookieContainer user, string measure) => Post(D + "Trafficdata.aspx/GetIFrameParameters",
                "{_selectedType:'',_selectedId:0,_Measure:'" + measure + "',_MeasureName:'',_MeasureUnit:'',_multi:0,_iFrameParameters:''}", user, "application/json; charset=utf-8").Body;
            var first = WebHostFixture.Login();
            var second = WebHostFixture.Login();
            // the first user picks the speed measure; the second, who picked none, does not get it
            Assert.StartsWith("{\"d\":\"Speed*?*?*", Call(first, "1"));
            Assert.StartsWith("{\"d\":\"*?*?*", Call(second, ""));
            Assert.StartsWith("{\"d\":\"Speed*?*?*", Call(first, ""));
        }

        [Fact]
        public void ArcPredictionExportTakesTheStepFromTheTabTitle()
        {
            typeof(TrafficDataReport).GetField("PredTableShortTermMinResolution", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 5);
            var step = typeof(TrafficDataReport).GetMethod("getStepIndex", BindingFlags.Static | BindingFlags.NonPublic);
            // the predicted tab of an arc is titled "<description> (<initials><minutes>)"
            Assert.Equal("3", step.Invoke(null, new object[] { "Arc 12 (Pre15)", " (Pre" }));
            Assert.Equal("12", step.Invoke(null, new object[] { "Main St (north) (Pre60)", " (Pre" }));
        }

        [Fact]
        public void DownloadsAskTheVideoManagerForTheUsersFile()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8086/");
            listener.Start();
            try
            {
                var asked = Task.Run(() =>
                {
                    var c = listener.GetContext();
                    byte[] ok = Encoding.UTF8.GetBytes("OK");
                    c.Response.OutputStream.Write(ok, 0, ok.Length);
                    c.Response.Close();
                    return c.Request.RawUrl;
                });
                var user = WebHostFixture.Login("DOWNLOADS_VIEWER_ACCESS");
                Assert.Equal("{\"result\":true}", WebHostFixture.Get(D + "DownloadsHandler.ashx?action=download&filename=clip1", user).Body);
                Assert.Equal("/MediaDownload/download.ashx?file=1/clip1.mp4", asked.Result);
                // no name: nothing is asked
                Assert.Equal("{\"result\":false}", WebHostFixture.Get(D + "DownloadsHandler.ashx?action=download&filename=", user).Body);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SqlServer;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The 003 device status, system overview, assets, faults and signs chunk: its pages, handlers
    /// and Web API controller through the running host; the diagnostic gateway client, the
    /// exporter's filters and the fault-management and alarm-list shaping in-process.
    /// </summary>
    [Collection("web host")]
    public class DeviceStatusTests
    {
        static (int Status, string Body) Get(string path, CookieContainer cookies = null)
        {
            return WebHostFixture.Get(WebHostFixture.Desktop + path, cookies);
        }

        static object Call(object target, string method, params object[] args)
        {
            try { return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        [Fact]
        public void PagesCheckTheirRightAndRegisterTheirScripts()
        {
            var pages = new Dictionary<string, string>
            {
                { "AssetMonitor.aspx", "ASSET_MONITOR_ACCESS" }, { "FaultManagement.aspx", "FAULTMANAGEMENT_ACCESS" },
                { "FaultManagementSchedule.aspx", "FAULTMANAGEMENT_SCHEDULE_ACCESS" }, { "HistoricalStatus.aspx", "STATUSREPORT_ACCESS" },
                { "LiveStatus.aspx", "SYSTEMOVERVIEW_ACCESS" }, { "StatusReport.aspx", "STATUSREPORT_ACCESS" },
                { "SystemOverview.aspx", "SYSTEMOVERVIEW_ACCESS" }, { "Synoptic24Hours.aspx", "SYSTEMOVERVIEW_ACCESS" },
                { "VehicleManagement.aspx", "VEHICLE_MANAGEMENT_ACCESS" }, { "EmptyPage_ShowElectronicSigns.aspx", "ELECTRONIC_SIGN_DYNAMIC_CONTENT_ACCESS" },
                { "LogicalNodesConfigurator.aspx", "SYSTEM_CONFIGURATOR_ACCESS" },
            };
            foreach (var page in pages)
            {
                var r = Get(page.Key);
                Assert.True(r.Status == 302 && r.Body.Contains("NotAllowedPage.aspx?functionCode=" + page.Value), page.Key + ": " + r.Status);
            }
            foreach (var plain in new[] { "SOE_Exporter.aspx", "StatusReportExporter.aspx?tabella=none", "SymbolList.aspx", "VariableMessageSignPanel.aspx", "LaneManagment.aspx" })
                Assert.Equal(200, Get(plain).Status);
            Assert.Contains("id=\"txtSendMailOK\"", Get("SOE_Exporter.aspx?tabella=none").Body);

            var cookies = WebHostFixture.Login("ASSET_MONITOR_ACCESS", "SYSTEMOVERVIEW_ACCESS", "ELECTRONIC_SIGN_DYNAMIC_CONTENT_ACCESS");
            var asset = Get("AssetMonitor.aspx", cookies);
            Assert.Equal(200, asset.Status);
            Assert.Contains("var downloadManagerUseEmail = false;", asset.Body);
            Assert.True(asset.Body.IndexOf("fileId=OmniaGrid.js") < asset.Body.IndexOf("fileId=AssetMonitor.js"));
            Assert.Contains("fileId=Synoptic24HoursOverview.js", Get("Synoptic24Hours.aspx", cookies).Body);
            Assert.Contains("fileId=ElectronicSignsDynamicContent.js", Get("EmptyPage_ShowElectronicSigns.aspx", cookies).Body);
        }

        [Fact]
        public void HandlersAndTheOverviewApiRunUpToTheBackEnd()
        {
            foreach (var h in new[] { "AssetMonitorHandler", "DmsLibraryMessagesHandler", "DmsReportsHandler", "DmsTemplateHandler", "FaultManagementHandler", "LaneManagementHandler", "LiveStatusHandler", "Synoptic24Hours", "VehicleManagementHandler" })
                Assert.Equal(401, Get(h + ".ashx").Status);
            // without a session a user id in the request gives no area rights
            Assert.Equal(401, Get("HistoricalStatusHandler.ashx?action=getdata&code=Alarms&start=0&limit=10&user=1").Status);

            var cookies = WebHostFixture.Login("SYSTEMOVERVIEW_ACCESS");
            // the report and library lists come from 009, which fails at SQL Server: empty lists
            Assert.Equal("{\"VmsReports\":[],\"TotRows\":0}", Get("DmsReportsHandler.ashx?request=GetVmsReports", cookies).Body);
            Assert.Equal("{\"Templates\":[],\"totRows\":0}", Get("DmsTemplateHandler.ashx?request=GetDmsTemplateData", cookies).Body);
            Assert.Equal("{\"list\":[{\"ID\":0,\"Value\":\"Controller\"},{\"ID\":1,\"Value\":\"Detection Unit\"},{\"ID\":2,\"Value\":\"Detector\"}],\"Count\":3}",
                Get("LiveStatusHandler.ashx?action=getfilter&column=Object", cookies).Body);
            Assert.Equal("{\"list\":[],\"Count\":0}", Get("LiveStatusHandler.ashx?action=getfilter&column=NoSuchColumn", cookies).Body);
            // alarm types outside vms, environment and cctv: only the Unknown choice
            Assert.Equal("{\"list\":[{\"ID\":-1,\"Value\":\"Unknown\"}],\"Count\":1}",
                Get("LiveStatusHandler.ashx?action=getfilter&column=AlarmTypeDescription&contextcode=tc", cookies).Body);
            Assert.Equal(500, Get("LaneManagementHandler.ashx?request=configurations", cookies).Status);
            Assert.Equal("{\"list\":[],\"total\":0}", Get("api/systemoverview/detectors?id=1&errorid=2", cookies).Body);
            Assert.Equal(404, Get("api/systemoverview/nosuchaction", cookies).Status);
        }

        [Fact]
        public void ElectronicSignsDetectorMeasurementsAreCountedForTheGridsPaging()
        {
            using (var sql = new TdsRecorder(1433))
            {
                Get("ElectronicSignsDynamicContentHandler.ashx?request=detectorsMeasurements&page=2&limit=10");
                Assert.Contains(sql.Requests.ToArray(), q => q.Text == "SELECT count(*) as counter FROM DetectorMeasurements");
            }
        }

        [Fact]
        public void ElectronicSignsNetworkPathsAskTheOmniaServerWithTheGridsFilterAndOrder()
        {
            var asked = new List<string>();
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:8087/"); // OmniaServerBaseAddress in 003's web.config
            server.Start();
            var serving = Task.Run(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext c;
                    try { c = server.GetContext(); } catch { return; }
                    lock (asked) asked.Add(c.Request.RawUrl);
                    var body = c.Request.RawUrl.Contains("supportedmeasures")
                        ? "[{\"MeasureType\":\"Speed\"},{\"MeasureType\":\"Flow\"},{\"MeasureType\":\"Occupancy\"}]"
                        : "{\"PathList\":[{\"Code\":\"P1\",\"Description\":\"Ring road\"}],\"Count\":7}";
                    var bytes = System.Text.Encoding.UTF8.GetBytes(body);
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            });
            try
            {
                const string handler = "ElectronicSignsDynamicContentHandler.ashx?request=";
                string filters = Uri.EscapeDataString("[{\"property\":\"Name\",\"operator\":\"like\",\"value\":\"ri\\\"ng\",\"type\":\"string\"},{\"property\":\"Id\",\"operator\":\"=\",\"value\":\"5\",\"type\":\"number\"}]");
                string sorters = Uri.EscapeDataString("[{\"property\":\"Name\",\"direction\":\"DESC\"},{\"property\":\"Id\",\"direction\":\"\"}]");
                var paths = Get(handler + "networkPath&page=2&limit=10&filters=" + filters + "&soters=" + sorters);
                Assert.Equal(200, paths.Status);
                Assert.Equal("P1", (string)JObject.Parse(paths.Body)["list"][0]["Code"]);
                Assert.Equal(7, (int)JObject.Parse(paths.Body)["Count"]);
                Assert.Equal("/rest/v3/Paths/datafilterordercount?token=123&page=2&limit=10&filter="
                    + Uri.EscapeDataString("(Convert.ToString(Name)).Contains(\"ri\"\"ng\") and Convert.ToInt32(Id)=5")
                    + "&order=" + Uri.EscapeDataString("Convert.ToString(Name) DESC,Convert.ToString(Id) "), asked[0]);

                // page 2 of two measures each: the third one, and the count of all
                Assert.Equal("{\"list\":[{\"Name\":\"Occupancy\",\"ScriptName\":\"Occupancy\"}],\"Count\":3}", Get(handler + "networkPathMeasurements&page=2&limit=2").Body);

                // a property that is no member name never reaches the server
                string bad = Uri.EscapeDataString("[{\"property\":\"Name) || true\",\"direction\":\"ASC\"}]");
                Assert.Equal(500, Get(handler + "networkPath&page=1&limit=1&soters=" + bad).Status);
                Assert.Equal(2, asked.Count);
            }
            finally
            {
                server.Stop();
                serving.Wait(5000);
            }
        }

        [Fact]
        public void DiagnosticGatewayCallsAskThePagedProcedureAndFilterWhatComesBack()
        {
            var table = new DataTable("Vms");
            table.Columns.Add("VmsExternalCode");
            table.Columns.Add("StatusTime", typeof(DateTime));
            table.Rows.Add("V2", new DateTime(2024, 1, 2));
            table.Rows.Add("V1", new DateTime(2024, 1, 3));
            table.Rows.Add("X9", new DateTime(2024, 1, 1));
            string body;
            using (var ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, table);
                body = "\"" + Convert.ToBase64String(ms.ToArray()) + "\"";
            }

            int port;
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var asked = new List<string>();
            var server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            var serving = Task.Run(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext c;
                    try { c = server.GetContext(); } catch { return; }
                    lock (asked) asked.Add(c.Request.RawUrl);
                    var bytes = System.Text.Encoding.ASCII.GetBytes(body);
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    c.Response.Close();
                }
            });
            try
            {
                var calls = new WebDesktopApp.Classes.DiagnosticGatewayCalls("http://127.0.0.1:" + port + "/");
                // the lane manager asks without an order: the overview's default, newest status first
                Assert.Equal(3, calls.GetDevicesPaginated("DG_GetVms", "SO", 0, 1000000, "AND panelId IN (1,2)").Rows.Count);
                Assert.Equal("/StoredProcedureDevices/GetDataTablePaginated/DG_GetVms?caller=SO&startRow=0&rowsInPage=1000000&filter=AND+panelId+IN+(1%2c2)&sortField=StatusTime&direction=DESC", asked[0]);
                calls.GetDevicesPaginated("DG_GetDetectionUnits", "SO", 5, 10, null);
                Assert.EndsWith("startRow=5&rowsInPage=10&sortField=Time&direction=DESC", asked[1]);

                // GetDevices sends the filter to no one: it is applied to the table received
                var found = calls.GetDevices("DG_GetVms", "HS", "VmsExternalCode LIKE 'V%'", null, new DateTime(2024, 1, 1, 8, 0, 0), null, "StatusTime", "ASC");
                Assert.Equal("/StoredProcedureDevices/GetDataTable/DG_GetVms?caller=HS&deviceId=-1&from=2024-01-01 08:00:00&sortField=StatusTime&direction=ASC", Uri.UnescapeDataString(asked[2]));
                Assert.Equal(new[] { "V2", "V1" }, new[] { found.Rows[0][0], found.Rows[1][0] });
            }
            finally
            {
                server.Stop();
                serving.Wait(5000);
            }
        }

        [Fact]
        public void OverviewClosesOneAlarmInstanceAndTheSignReportAsksForEveryDate()
        {
            var ws = WebHostFixture.Proxy<WebDesktopApp.WS_Status.WS_Status2>();
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                // the overview closes a detection unit's alarm by the instance id its grid holds
                ws.SOCloseObjectAlarm(12, "DetectionUnit");
                Assert.EndsWith("WHERE DetectionUnitAlarmInstanceID = @AlarmId", sql.Next().Text);

                // the sign report without dates (a pooled GartatroDb connection may fail once)
                SqlServer.TdsRecorder.Request call = null;
                for (int i = 0; i < 3 && call == null; i++)
                {
                    ws.SRGetVMS(1, 10, "", "", null, null, "", "");
                    sql.Requests.TryTake(out call, 1000);
                }
                Assert.NotNull(call);
                Assert.Equal(new[] { "datetime 1753-01-01 00:00", "datetime 9999-12-31 23:59" },
                    new[] { call.Parameter("@p_from_date"), call.Parameter("@p_to_date") });

                // the sign status names that the pages send: each code and name goes to SQL as a parameter
                ws.SRGetDeviceStatusList("VariableMessageSign", "\r\n    INSERT INTO #VmsStatus VALUES (0, 'Up')\r\n    INSERT INTO #VmsStatus VALUES (100, 'Dell''Orto')\r\n");
                call = sql.Next();
                Assert.Contains("INSERT INTO #VmsStatus VALUES (@status1, @statusName1)", call.Text);
                Assert.Equal(new[] { "int 100", "nvarchar Dell'Orto" }, new[] { call.Parameter("@status1"), call.Parameter("@statusName1") });
                // the report's areas and sign code: values as parameters, on the signs' columns
                ws.SRGetVMSbyArea("AreaID IN (1,2) AND ExternalCode like '%Dell''Orto%'");
                call = sql.Next();
                Assert.Contains("WHERE  AreaID IN ( @area0 , @area1 ) AND ExternalCode like @area2", call.Text);
                Assert.Equal("nvarchar %Dell'Orto%", call.Parameter("@area2"));
                // a name with a stray quote, or a column not of the form, reaches no query
                const string stray = "INSERT INTO #VmsStatus VALUES (100, 'Dell'Orto')";
                Assert.ThrowsAny<Exception>(() => ws.SRGetDeviceStatusList("VariableMessageSign", stray));
                Assert.ThrowsAny<Exception>(() => ws.SRGetVMS(1, 10, "", "", null, null, "", stray));
                Assert.ThrowsAny<Exception>(() => ws.SRGetVMSbyArea("Description = 'Dell'Orto'"));
                Assert.False(sql.Requests.TryTake(out call, 1000));
            }
        }

        [Fact]
        public void OverviewExportKeepsTheRowsOfTheAlarmStatusAndBlockedFilters()
        {
            var t = new DataTable();
            foreach (var c in new[] { "ControllerExternalCode", "ControllerStatusDescription", "OperativeMode", "Source" }) t.Columns.Add(c);
            foreach (var c in new[] { "ActiveAlarms", "ActiveAckAlarms", "ActiveManualAlarms", "ActiveWorkOnSite", "BlockedAlarms" }) t.Columns.Add(c, typeof(int));
            t.Rows.Add("C1", "OK", "Auto", "Local", 2, 2, 0, 0, 0); // all acknowledged (4)
            t.Rows.Add("C2", "OK", "Auto", "Local", 3, 0, 1, 0, 1); // automatic and manual (2, 3), blocked
            t.Rows.Add("C3", "Fault", "Auto", "Local", 0, 0, 0, 1, 0); // work on site (1)
            t.Rows.Add("C4", "OK", "Auto", "Local", 0, 0, 0, 0, 0);

            var exporter = new SystemOverviewExporter();
            Func<string, string> codes = where =>
            {
                var r = (DataTable)Call(exporter, "parseController", t.Copy(), where, "ControllerExternalCode DESC");
                var l = new List<string>();
                foreach (DataRow row in r.Rows) l.Add((string)row[0]);
                return string.Join(",", l);
            };
            Assert.Equal("C4,C3,C2,C1", codes(null));
            Assert.Equal("C3,C1", codes("ControllerStatusDescription <> '' AND ControllerAlarmStatus IN ('1', '4')"));
            Assert.Equal("C2", codes("OperativeMode = 'Auto' AND ControllerAlarmStatus = '3'"));
            Assert.Equal("C2", codes("Source = 'Local' AND ControllerBlockedAlarms = '1'"));
            Assert.Equal("C3,C1", codes("ControllerStatusDescription <> 'x' AND ControllerAlarmStatus IN ('1','2','4') AND ControllerBlockedAlarms = '2'"));
        }

        [Fact]
        public void StatusReportGridFiltersBecomeTheReportsWhereClause()
        {
            Func<string, object[], object> call = (name, args) =>
                typeof(StatusReport).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
            var filters = new object[][]
            {
                new object[] { "Intensity", new Dictionary<string, object> { { "type", "numeric" }, { "comparison", "gt" }, { "value", "12.5" } } },
                new object[] { "Speed", new Dictionary<string, object> { { "type", "numeric" }, { "comparison", "eq" }, { "value", "1; DROP" } } },
                new object[] { "ControllerDescription", new Dictionary<string, object> { { "type", "string" }, { "value", "O'Hara" } } },
                new object[] { "StatusTime", new Dictionary<string, object> { { "type", "date" }, { "comparison", "eq" }, { "value", "2024-03-05" } } },
                new object[] { "ControllerType", new Dictionary<string, object> { { "type", "omnia" }, { "columName", "CT.Name" }, { "value", new object[] { "A", "", "B" } } } },
            };
            Assert.Equal("(0 = 0) AND Intensity > 12.5 AND ControllerDescription LIKE '%O''Hara%' AND (StatusTime >= '2024-03-05' and StatusTime < '2024-03-06')"
                + " AND (CT.Name IN ('A', 'B') OR CT.Name IS NULL)", call("buildTextFiltert", new object[] { filters }));
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 0), call("getDate", new object[] { "03/05/2024 14:07" }));
            Assert.Null(call("getDate", new object[] { "2024-03-05" }));
        }

        [Fact]
        public void StatusGridsAndExportsSendTheAreaClauseAndOrderOnlyInTheFormThePageBuilds()
        {
            var cookies = WebHostFixture.Login("STATUSREPORT_ACCESS", "SYSTEMOVERVIEW_ACCESS", "PRIORITY_REPORT_ACCESS");
            string filters = "null";
            Func<string, string, string, int> vms = (direction, area, page) =>
            {
                using (var wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    wc.Headers[HttpRequestHeader.Cookie] = cookies.GetCookieHeader(new Uri(WebHostFixture.Desktop));
                    var json = "{\"PageNumber\":0,\"MaximumRows\":25,\"SortField\":\"VmsExternalCode\",\"Direction\":\"" + direction
                        + "\",\"filters\":" + filters + ",\"sFrom\":\"\",\"sTo\":\"\",\"sArea\":" + (area == null ? "null" : "\"" + area + "\"") + "}";
                    try { wc.UploadString(WebHostFixture.Desktop + page, json); return 200; }
                    catch (WebException e) when (e.Response != null) { return (int)((HttpWebResponse)e.Response).StatusCode; }
                }
            };
            Func<SqlServer.TdsRecorder, List<SqlServer.TdsRecorder.Request>> sent = sql =>
            {
                var l = new List<SqlServer.TdsRecorder.Request>();
                SqlServer.TdsRecorder.Request r;
                while (sql.Requests.TryTake(out r, 2000)) l.Add(r);
                return l;
            };
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                // the areas chosen in the tree, by id, and a column of the grid: sent as they come
                Assert.Equal(200, vms("ASC", "AreaID IN (1, 2)", "SystemOverview.aspx/GetVmsPaginated"));
                var call = sent(sql).Single(r => (r.Procedure ?? "").Contains("SOGetVmsPaginated"));
                Assert.Equal(new[] { "nvarchar  AND AreaID IN (1, 2)", "nvarchar V.ExternalCode", "nvarchar ASC" },
                    new[] { call.Parameter("@Filter"), call.Parameter("@SortField"), call.Parameter("@Direction") });

                // a direction in words orders nothing: the grid's own default
                Assert.Equal(200, vms("Ascending order", null, "SystemOverview.aspx/GetVmsPaginated"));
                call = sent(sql).Single(r => (r.Procedure ?? "").Contains("SOGetVmsPaginated"));
                Assert.Equal(new[] { "nvarchar ", "nvarchar " }, new[] { call.Parameter("@SortField"), call.Parameter("@Direction") });

                // the priority grids send the chosen areas as they come too
                vms("ASC", "AreaID IN (1, 2)", "PriorityReport.aspx/GetPriorityRequests");
                Assert.Equal("nvarchar AreaID IN (1, 2)", sent(sql).First(r => (r.Procedure ?? "").Contains("PRCountPriorityRequests")).Parameter("@p_where_clause"));

                // an area named with an apostrophe is no clause of that form: it reaches no query
                const string named = "Description = 'Dell'Orto'";
                Assert.Equal(500, vms("ASC", named, "SystemOverview.aspx/GetVmsPaginated"));
                Assert.Equal(500, vms("ASC", "CET***" + named, "StatusReport.aspx/GetAlarms"));
                Assert.Equal(500, vms("ASC", named, "StatusReport.aspx/GetControllers"));
                Assert.Equal(500, vms("ASC", named, "StatusReport.aspx/GetParkingHouses"));
                Assert.Equal(500, vms("ASC", named, "PriorityReport.aspx/GetPriorityRequests"));
                Assert.Equal(500, vms("ASC", named, "PriorityReport.aspx/GetPriorityPerformances"));
                // nor does a filter on a column named by its header: the grid sends only its data index
                filters = "[[\"Area Name\",{\"type\":\"string\",\"value\":\"Rain\"}]]";
                Assert.Equal(500, vms("ASC", null, "StatusReport.aspx/GetEnvironmentSensors"));
                Assert.Equal(500, Get("StatusReportExporter.aspx?tabella=controller&where=(0%3D0)&area=" + Uri.EscapeDataString(named), cookies).Status);
                Assert.Equal(500, Get("PriorityReportExporter.aspx?tabella=pr&area=" + Uri.EscapeDataString(named), cookies).Status);
                // 009 itself takes the texts only in that form, and a device report only by its procedure
                var ws = WebHostFixture.Proxy<WebDesktopApp.WS_Status.WS_Status2>();
                Assert.Throws<System.Web.Services.Protocols.SoapException>(() => ws.SRGetAlarms(1, 25, named, "AlarmTime DESC", null, null, "CET"));
                Assert.Throws<System.Web.Services.Protocols.SoapException>(() => ws.SRGetControllers(1, 25, named, null, null, null));
                Assert.Throws<System.Web.Services.Protocols.SoapException>(() => ws.PRGetPriorityRequests(1, 25, null, "Area Name", null, null));
                Assert.Throws<System.Web.Services.Protocols.SoapException>(() => ws.SRGetDevices(1, 25, null, null, null, null, "SOGetAlarms"));
                Assert.DoesNotContain(sent(sql), r => (r.Procedure ?? "").Contains("SOGetAlarms") || (r.Text ?? "").Contains("Dell'Orto") || r.Parameters.Any(p => Convert.ToString(p.Item3).Contains("Dell'Orto") || Convert.ToString(p.Item3).Contains("Area Name")));
                // the controllers' query, built in 009, takes the values of the page's text as parameters
                ws.SRGetControllers(1, 25, "(0 = 0) AND ControllerDescription LIKE '%O''Hara%'", "StatusTime DESC", null, null);
                var query = sent(sql).Single(r => (r.Text ?? "").Contains("INTO #mylist"));
                Assert.Contains("WHERE (@where0 = @where1) AND ControllerDescription LIKE @where2", query.Text);
                Assert.Equal("nvarchar %O'Hara%", query.Parameter("@where2"));
            }
        }

        [Fact]
        public void GridBooleanFiltersBecomeBitLiterals()
        {
            var filters = new List<global::Util.Filter>
            {
                new global::Util.Filter { Field = "Active", FieldContentType = global::Util.Filter.FieldType.Boolean, Op = global::Util.Filter.OperationEnum.EQUALS, Value = "true" },
                new global::Util.Filter { Field = "Blocked", FieldContentType = global::Util.Filter.FieldType.Boolean, Op = global::Util.Filter.OperationEnum.EQUALS, Value = false },
            };
            Assert.Equal("[Active] = 1  AND [Blocked] = 0 ", global::Util.GetWhereString(filters));
        }

        [Fact]
        public void FaultAreasAndAlarmListsAreShapedForTheirClientStores()
        {
            var areas = new DataTable();
            areas.Columns.Add("AreaID", typeof(int));
            areas.Columns.Add("ParentAreaID", typeof(int));
            areas.Columns.Add("Description");
            areas.Rows.Add(1, DBNull.Value, "North");
            areas.Rows.Add(2, 0, "South");
            areas.Rows.Add(3, 1, "North-East");
            var tree = (JArray)Call(new WebDesktopApp.FaultManagementHandler(), "GetChildAreas", 0, areas);
            Assert.Equal("[{\"id\":1,\"text\":\"North\",\"leaf\":false,\"expanded\":true,\"iconCls\":\"folder\",\"children\":[{\"id\":3,\"text\":\"North-East\",\"leaf\":false,\"expanded\":true,\"iconCls\":\"folder\",\"children\":[]}]},"
                + "{\"id\":2,\"text\":\"South\",\"leaf\":false,\"expanded\":true,\"iconCls\":\"folder\",\"children\":[]}]", tree.ToString(Formatting.None));

            // the alarm-type lists of the overview's filters: "code - description", rows without id left out
            var types = new DataTable();
            types.Columns.Add("ErrorTypeID", typeof(int));
            types.Columns.Add("CodeDescription");
            types.Columns.Add("Description");
            types.Rows.Add(7, "E12", "Lamp failure");
            types.Rows.Add(8, "E13", "");
            types.Rows.Add(9, DBNull.Value, "Door open");
            types.Rows.Add(DBNull.Value, "E99", "Unknown");
            var controller = FormatterServices.GetUninitializedObject(typeof(Omnia.WebApi.Controllers.SystemOverviewController));
            var entry = typeof(Omnia.WebApi.Controllers.SystemOverviewController).GetNestedType("Text_Description", BindingFlags.NonPublic);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(entry));
            Call(controller, "FillAlarmType", types, list, "ErrorTypeID");
            Assert.Equal("[{\"id\":\"7\",\"text\":\"E12 - Lamp failure\"},{\"id\":\"8\",\"text\":\"E13\"},{\"id\":\"9\",\"text\":\"Door open\"}]", JsonConvert.SerializeObject(list));
        }
    }
}

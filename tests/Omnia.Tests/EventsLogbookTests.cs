using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Xml.Linq;
using System.Xml.Serialization;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using WebDesktopApp;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// 003's events, emergency, logbook and workflow part: the grid filters and sorts its handlers
    /// turn into query text or apply to their rows, and the rows the emergency export is built from.
    /// </summary>
    public class EventsLogbookTests
    {
        static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(target, args);
        }

        [Fact]
        public void LogbookFiltersAndSortsBecomeTheQueryTextOfTheActivityLog()
        {
            var logbook = new LogbookHandler();
            Assert.Equal("[Code] < 5 AND [User].[Name] like'%O''B%' AND ([InsertTime] >= '2024-03-01' AND [InsertTime]<'2024-03-02') AND [ActionTypeID] IN (1,N'x')",
                Call(logbook, "GetFilterConditions", "[{\"operator\":\"lt\",\"type\":\"int\",\"property\":\"Code\",\"value\":5},"
                    + "{\"operator\":\"like\",\"type\":\"string\",\"property\":\"User.Name\",\"value\":\"O'B\"},"
                    + "{\"operator\":\"eq\",\"type\":\"date\",\"property\":\"InsertTime\",\"value\":\"2024-03-01\"},"
                    + "{\"operator\":\"in\",\"type\":\"list\",\"property\":\"ActionTypeID\",\"value\":[1,\"x\"]}]"));
            var bad = Assert.Throws<TargetInvocationException>(() => Call(logbook, "GetFilterConditions", "[{\"operator\":\"; drop\",\"type\":\"int\",\"property\":\"Code\",\"value\":5}]"));
            Assert.IsType<ArgumentException>(bad.InnerException);
            Assert.Null(Call(logbook, "GetFilterConditions", "[{\"operator\":\"eq\",\"type\":\"bool\",\"property\":\"Code\",\"value\":1}]"));

            Assert.Equal("Code DESC, ActionTypeID ASC", Call(logbook, "GetSortConditions",
                "[{\"property\":\"Code\",\"direction\":\"DESC\"},{\"property\":\"Code;drop\",\"direction\":\"ASC\"},{\"property\":\"ActionTypeID\",\"direction\":\"ASC\"}]"));
        }

        [Fact]
        public void EventGridConditionsBecomeTheFiltersOfTheEventList()
        {
            var handler = FormatterServices.GetUninitializedObject(typeof(EventManagerHandler));
            var filters = (IList)Call(handler, "GetFilterConditions", "[{\"operator\":\"in\",\"type\":\"list\",\"property\":\"Severity\",\"value\":[3,7,9]}],"
                + "[{\"operator\":\"like\",\"type\":\"string\",\"property\":\"Code\",\"value\":\"A1\"},{\"operator\":\"gt\",\"type\":\"date\",\"property\":\"StartTime\",\"value\":\"2024-03-01\"},"
                + "{\"operator\":\"eq\",\"type\":\"bool\",\"property\":\"Planned\",\"value\":true},{\"type\":\"string\",\"property\":\"Title\",\"value\":\"A1\"}]");
            var f = filters.Cast<EventManagerHandler.Filter>().ToList();
            Assert.Equal(new[] { "Severity", "Code", "StartTime", "Title" }, f.Select(x => x.Field));
            // a condition without an operator is a "contains" one
            Assert.Equal(new[] { EventManagerHandler.Filter.OperationEnum.IN, EventManagerHandler.Filter.OperationEnum.CONTAINS, EventManagerHandler.Filter.OperationEnum.AFTER, EventManagerHandler.Filter.OperationEnum.CONTAINS }, f.Select(x => x.Op).ToArray());
            Assert.Equal(EventManagerHandler.Filter.FieldType.Numeric, f[0].FieldContentType);
            Assert.Equal("3,7,9", (string)f[0].Value.ToString());
        }

        [Fact]
        public void EmergencyReportRowsAreFilteredSortedAndExportedAsTheGridAsks()
        {
            var handler = new EmergencyReportsHandler();
            Type rowType = typeof(EmergencyReportsHandler).GetNestedType("CData", BindingFlags.NonPublic);
            var rows = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(rowType));
            foreach (var r in new[] { new { Code = "TLC12", Type = 25, Start = new DateTime(2024, 3, 1, 10, 0, 0) }, new { Code = "TLC7", Type = -1, Start = new DateTime(2024, 3, 2, 9, 0, 0) }, new { Code = "X3", Type = 25, Start = new DateTime(2024, 3, 3, 8, 0, 0) } })
            {
                object row = Activator.CreateInstance(rowType);
                rowType.GetProperty("Code").SetValue(row, r.Code);
                rowType.GetProperty("RequestTypeID").SetValue(row, r.Type);
                rowType.GetProperty("RequestStart").SetValue(row, (DateTime?)r.Start);
                rows.Add(row);
            }
            Type filterType = typeof(EmergencyReportsHandler).GetNestedType("CFilter", BindingFlags.NonPublic);
            Type sortType = typeof(EmergencyReportsHandler).GetNestedType("CSort", BindingFlags.NonPublic);
            var filters = Newtonsoft.Json.JsonConvert.DeserializeObject("[{\"operator\":\"like\",\"property\":\"Code\",\"value\":\"TLC\"},{\"operator\":\"in\",\"property\":\"RequestTypeID\",\"value\":\"[25,\\r\\n-1]\"},"
                + "{\"operator\":\"gt\",\"property\":\"RequestStart\",\"value\":\"2024-02-29\"}]", filterType.MakeArrayType());
            var sort = Newtonsoft.Json.JsonConvert.DeserializeObject("[{\"property\":\"Code\",\"direction\":\"DESC\"}]", sortType.MakeArrayType());
            var kept = (IList)Call(handler, "SortData", Call(handler, "FilterData", rows, filters), sort);
            Assert.Equal(new[] { "TLC7", "TLC12" }, kept.Cast<object>().Select(r => (string)rowType.GetProperty("Code").GetValue(r)));

            // the export: service rows flattened, then the grid's filter as a DataView expression
            var table = new DataTable();
            foreach (var c in new[] { "Heading", "DoubleWayAction", "Segment", "ControllerExternalCode", "IntersectionDescription", "RequestTypeID", "UserName", "VehicleExternalCode", "Details", "RequestStart", "RequestEnd", "AuthorizedID", "ActuationStart", "ActuationEnd", "EndReasonID" })
                table.Columns.Add(c, c == "DoubleWayAction" ? typeof(bool) : typeof(object));
            table.Rows.Add(DBNull.Value, true, "S1", "TLC12 ", "Main St", 25, "op", "AMB-1", DBNull.Value, new DateTime(2024, 3, 1), DBNull.Value, 1, DBNull.Value, DBNull.Value, 2);
            table.Rows.Add(90, false, DBNull.Value, "TLC7", "2nd Ave", 7, "op", DBNull.Value, DBNull.Value, new DateTime(2024, 3, 2), DBNull.Value, 0, DBNull.Value, DBNull.Value, 1);
            var flat = (DataTable)Call(handler, "ManageFields", table);
            Assert.Equal(new[] { "25", "-1" }, flat.Rows.Cast<DataRow>().Select(r => (string)r["RequestTypeID"]));
            Assert.Equal(new[] { "AMB-1", "op" }, flat.Rows.Cast<DataRow>().Select(r => (string)r["RequestedBy"]));
            Assert.Equal("TLC12", flat.Rows[0]["Code"]);
            Assert.Equal(DBNull.Value, flat.Rows[0]["Heading"]);
            var view = new DataView(flat) { RowFilter = (string)Call(handler, "GetFilterConditions", "[{\"operator\":\"like\",\"type\":\"string\",\"property\":\"Description\",\"value\":\"Ave\"}]") };
            Assert.Equal("TLC7", view.ToTable().Rows.Cast<DataRow>().Single()["Code"]);
            // a day's filter keeps that day only; two sort entries both order the export
            view = new DataView(flat) { RowFilter = (string)Call(handler, "GetFilterConditions", "[{\"operator\":\"eq\",\"type\":\"date\",\"property\":\"RequestStart\",\"value\":\"2024-03-01\"}]") };
            Assert.Equal("TLC12", view.ToTable().Rows.Cast<DataRow>().Single()["Code"]);
            view = new DataView(flat) { Sort = (string)Call(handler, "GetSortConditions", "[{\"property\":\"RequestedBy\",\"direction\":\"ASC\"},{\"property\":\"Code\",\"direction\":\"DESC\"}]") };
            Assert.Equal(new[] { "TLC12", "TLC7" }, view.ToTable().Rows.Cast<DataRow>().Select(r => (string)r["Code"]));
            Assert.Null(Call(handler, "GetSortConditions", "[{\"property\":\"Code desc;\",\"direction\":\"ASC\"}]"));
        }

        [Fact]
        public void EmergencyExportsSortOnSeveralColumnsAndFilterADayAsDates()
        {
            // the overview's export: two sort columns make one DataView sort
            var overview = FormatterServices.GetUninitializedObject(typeof(EmergencyOverviewHandler));
            var t = new DataTable();
            t.Columns.Add("Code");
            t.Columns.Add("Type");
            t.Rows.Add("B", "1");
            t.Rows.Add("A", "1");
            t.Rows.Add("C", "0");
            var sorted = new DataView(t) { Sort = (string)Call(overview, "GetSortConditions", "[{\"property\":\"Type\",\"direction\":\"ASC\"},{\"property\":\"Code\",\"direction\":\"ASC\"}]") };
            Assert.Equal(new[] { "C", "A", "B" }, sorted.ToTable().Rows.Cast<DataRow>().Select(r => (string)r["Code"]));

            // the panel's export: the rows keep their dates, and a day holds that day only
            var panel = FormatterServices.GetUninitializedObject(typeof(EmergencyPanelHandler));
            var rows = new List<object>();
            foreach (var r in new[] { new { Code = "V1", Start = new DateTime(2024, 3, 1, 9, 0, 0) }, new { Code = "V2", Start = new DateTime(2024, 3, 10, 8, 0, 0) }, new { Code = "V3", Start = new DateTime(2024, 3, 11) } })
            {
                IDictionary<string, object> row = new System.Dynamic.ExpandoObject();
                row["Code"] = r.Code;
                row["RequestStart"] = r.Start;
                rows.Add(row);
            }
            var day = new DataView((DataTable)Call(panel, "ToDataTable", rows))
            {
                RowFilter = (string)Call(panel, "GetFilterConditions", "[{\"operator\":\"eq\",\"type\":\"date\",\"property\":\"RequestStart\",\"value\":\"2024-03-10\"}]"),
                Sort = "RequestStart DESC",
            };
            Assert.Equal(new[] { "V2" }, day.ToTable().Rows.Cast<DataRow>().Select(r => (string)r["Code"]));
        }

        [Fact]
        public void ALockGoesToAnotherUserOnlyFromAUserWhoMayLockInTheObjectsArea()
        {
            // one listener stands for 009 (the user's functions, the object's area 4) and for the lock manager
            int port = TestPorts.Free(), rightsArea = 0;
            var commands = new List<string>();
            XNamespace omnia = "http://omnia.elvovia.it/";
            string Soap(string method, object result) => "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + new XElement(omnia + (method + "Response"), new XElement(omnia + (method + "Result"), result)) + "</soap:Body></soap:Envelope>";
            object Functions()
            {
                var t = new DataTable("Functions");
                t.Columns.Add("FunctionCode");
                t.Columns.Add("AreaID", typeof(int));
                t.Rows.Add("DEVICE_LOCK_UNLOCK", rightsArea);
                var xml = new StringWriter();
                new XmlSerializer(typeof(DataTable)).Serialize(xml, t);
                return XElement.Parse(xml.ToString()).Elements();
            }
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext c;
                        try { c = listener.GetContext(); } catch { return; }
                        string action = c.Request.Headers["SOAPAction"] ?? "";
                        string body = action.Contains("GetUserEnabledFunctions") ? Soap("GetUserEnabledFunctions", Functions())
                            : action.Contains("GetAssetInfoByGuid") ? Soap("GetAssetInfoByGuid", new XElement(omnia + "AreaId", 4)) : "";
                        if (action == "") lock (commands) commands.Add(c.Request.Url.AbsolutePath);
                        var bytes = Encoding.UTF8.GetBytes(body);
                        c.Response.ContentType = "text/xml; charset=utf-8";
                        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        c.Response.Close();
                    }
                });
                var domain = AppDomain.CreateDomain("lock", null, AppDomain.CurrentDomain.SetupInformation);
                domain.SetData(".appPath", Path.Combine(WebHostFixture.Top, "003_WebDesktopApp") + "/");
                domain.SetData(".appVPath", "/");
                var runner = (LockRunner)domain.CreateInstanceAndUnwrap(typeof(LockRunner).Assembly.FullName, typeof(LockRunner).FullName);
                string ChangeLockUser(string fun = "ChangeLockUser") => runner.ChangeLockUser($"http://127.0.0.1:{port}/", fun);

                rightsArea = 9;
                Assert.Equal("false", ChangeLockUser());
                Assert.Equal("false", ChangeLockUser("AcceptUnLockObject"));
                Assert.Empty(commands);

                rightsArea = 4;
                Assert.Equal("true", ChangeLockUser());
                Assert.Equal(new[] { "/api/Lock/ChangeLockUser" }, commands);
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void ATakeoverRequestAnswersAsTheOtherWorkflowCommands()
        {
            // a listener stands for the workflow manager, which accepts every command
            int port = TestPorts.Free();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                Task.Run(() => { while (listener.IsListening) { try { listener.GetContext().Response.Close(); } catch { return; } } });
                var domain = AppDomain.CreateDomain("workflow", null, AppDomain.CurrentDomain.SetupInformation);
                domain.SetData(".appPath", Path.Combine(WebHostFixture.Top, "003_WebDesktopApp") + "/");
                domain.SetData(".appVPath", "/");
                var runner = (LockRunner)domain.CreateInstanceAndUnwrap(typeof(LockRunner).Assembly.FullName, typeof(LockRunner).FullName);
                foreach (var request in new[] { "RequestHandover&handoverCandidateId=user_5", "RequestTakeover&takeoverCandidateId=user_5" })
                    Assert.Equal("{\"value\":\"True\"}", runner.Workflow($"http://127.0.0.1:{port}/", "request=" + request + "&taskInstanceId=3"));
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Runs LockManagerHandler (or WorkflowHandler) in a domain set up like the web application's, with the lock manager and 009 (or the workflow manager) at the address given.</summary>
        public class LockRunner : MarshalByRefObject
        {
            public string ChangeLockUser(string address, string fun)
            {
                HttpClientProvider.Instance.GetOrAdd("LockManager", tag => new HttpClientProviderOptions(tag, new Uri(address), TimeSpan.FromSeconds(10)));
                var output = new StringWriter();
                var context = new HttpContext(new HttpRequest("LockManagerHandler.ashx", "http://localhost/LockManagerHandler.ashx", "lockFun=" + fun + "&ObjectId=1b4e28ba-2fa1-11d2-883f-0016d3cca427&NewUserId=8"), new HttpResponse(output));
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                context.Session["Culture"] = "en-US";
                context.Session["currentUser"] = new WebDesktopApp.WS_Access.User { _iUserID = 7 };
                WebHostFixture.Proxy<WebDesktopApp.WS_Access.WS_Access2>();  // the proxies' settings, as 003's web.config sets them
                WebHostFixture.Proxy<WebDesktopApp.WS_Topology.WS_Topology2>();
                var handler = new LockManagerHandler();
                foreach (string proxy in new[] { "wsAccess", "wsTopology" })
                    ((SoapHttpClientProtocol)typeof(LockManagerHandler).GetField(proxy, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handler)).Url = address + proxy;
                HttpContext.Current = context;
                handler.ProcessRequest(context);
                return output.ToString();
            }

            /// <summary>Runs WorkflowHandler on the query given, with the workflow manager at the address given.</summary>
            public string Workflow(string address, string query)
            {
                HttpClientProvider.Instance.GetOrAdd("WorkflowManager", tag => new HttpClientProviderOptions(tag, new Uri(address), TimeSpan.FromSeconds(10)));
                var output = new StringWriter();
                var context = new HttpContext(new HttpRequest("WorkflowHandler.ashx", "http://localhost/WorkflowHandler.ashx", query), new HttpResponse(output));
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                context.Session["Culture"] = "en-US";
                context.Session["currentUser"] = new WebDesktopApp.WS_Access.User { _iUserID = 7 };
                HttpContext.Current = context;
                new WorkflowHandler().ProcessRequest(context);
                return output.ToString();
            }
        }
    }

    [Collection("web host")]
    public class EventsLogbookHostTests
    {
        const string Rights = "EVENT_OVERVIEW_ACCESS,EMERGENCY_REPORTS_ACCESS,LOG_LIBRARY_ACCESS,WORKFLOW_OPERATOR_ACCESS";

        [Fact]
        public void EventPagesAndHandlersKeepOutWhoHasNoUserOrRight()
        {
            foreach (var page in new[] { "EventOverview.aspx:EVENT_OVERVIEW_ACCESS", "EventSituationsEditor.aspx:EVENT_SITUATION_ACCESS", "WorkflowTodoListOperator.aspx:WORKFLOW_OPERATOR_ACCESS", "ServiceRequests.aspx:SERVICE_REQUESTS_ACCESS" })
            {
                var r = WebHostFixture.Get(WebHostFixture.Desktop + page.Split(':')[0]);
                Assert.Equal(302, r.Status);
                Assert.Contains("NotAllowedPage.aspx?functionCode=" + page.Split(':')[1], r.Body);
            }
            foreach (var handler in new[] { "AlarmsHandler.ashx", "EventModelSelectorHandler.ashx", "EventTypeSubTypeHandler.ashx", "WorkflowHandler.ashx", "ServiceRequestsHandler.ashx" })
                Assert.Equal(401, WebHostFixture.Get(WebHostFixture.Desktop + handler).Status);
        }

        [Fact]
        public void EventAndEmergencyJobsRunWithAUserUpToTheServices()
        {
            var cookies = WebHostFixture.Login(Rights.Split(','));
            var overview = WebHostFixture.Get(WebHostFixture.Desktop + "EventOverview.aspx", cookies);
            Assert.Equal(200, overview.Status);
            Assert.Contains("var trafficEventRefresh = 30000;", overview.Body);
            Assert.Contains("EventManagerHandler.ashx?request=colorseverity", overview.Body);

            // no SQL Server: the status service answers no rows, which the grid shows as an empty page
            Assert.Equal((200, "{\"rows\":[],\"success\":true,\"total\":0}"),
                WebHostFixture.Get(WebHostFixture.Desktop + "EmergencyReportsHandler.ashx?action=get&page=1&start=0&limit=25&areaid=0&ctrlid=-1", cookies));
            Assert.Equal((200, "{\"MacroTypes\":[]}"), WebHostFixture.Get(WebHostFixture.Desktop + "EventTypeSubTypeHandler.ashx?request=GetMacroTypes", cookies));
            Assert.Equal((200, "\"value\""), WebHostFixture.Get(WebHostFixture.Desktop + "api/bpr/index", cookies));

            // the logbook's action type and action lists sort only on their own columns: a stray quote reaches no query
            var logbook = WebHostFixture.Proxy<WebDesktopApp.WS_Access.WS_Access2>();
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => logbook.GetUserActionTypes("Code'"));
            Assert.Throws<System.Web.Services.Protocols.SoapException>(() => logbook.GetUserActions("Code'"));
        }

        [Fact]
        public void LogViewerShowsTheErrorsTheDesktopLogged()
        {
            var cookies = WebHostFixture.Login(Rights.Split(','));
            // an export without its area logs the failure and answers nothing
            Assert.Equal((200, ""), WebHostFixture.Get(WebHostFixture.Desktop + "EmergencyReportsHandler.ashx?action=export", cookies));
            var viewer = WebHostFixture.Get(WebHostFixture.Desktop + "LogViewer.aspx");
            Assert.Equal(200, viewer.Status);
            Assert.Contains("WebDesktopApp.EmergencyReportsHandler.ExportData", viewer.Body);
        }
    }
}

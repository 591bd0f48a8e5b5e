using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using SqlServer;
using Xunit;
using Config = WebDesktopApp.WS_Configuration;

namespace Omnia.Tests
{
    /// <summary>
    /// 009's WS_Configuration methods of the events, scheduler and device jobs and its WS_EventsStatus
    /// service, run from their 003 callers (Web API, pages, handlers; the 003 proxy where no caller
    /// reaches them without data) through the host, with TdsRecorder standing in for SQL Server:
    /// each sends its SQL, and 003 reads the empty answer.
    /// </summary>
    [Collection("web host")]
    public class EventsConfigurationServiceTests
    {
        static readonly string D = WebHostFixture.Desktop;

        static (int Status, string Body) Post(string path, string json, CookieContainer cookies)
        {
            var req = (HttpWebRequest)WebRequest.Create(D + path);
            req.Method = "POST";
            req.ContentType = "application/json; charset=utf-8";
            req.CookieContainer = cookies;
            byte[] data = Encoding.UTF8.GetBytes(json);
            using (var s = req.GetRequestStream()) s.Write(data, 0, data.Length);
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
            using (resp)
            using (var r = new StreamReader(resp.GetResponseStream()))
                return ((int)resp.StatusCode, r.ReadToEnd());
        }

        /// <summary>The page went past the service's answer: no fault from 009, no answer 003 could not read.</summary>
        static void ReadBy003(string body)
        {
            Assert.DoesNotContain("SoapException", body);
            Assert.DoesNotContain("XML document", body);
        }

        /// <summary>The requests recorded so far (all of a call's, once its answer is back), whitespace of the SQL folded.</summary>
        static List<TdsRecorder.Request> Sent(TdsRecorder sql)
        {
            var sent = new List<TdsRecorder.Request>();
            TdsRecorder.Request r;
            while (sql.Requests.TryTake(out r))
            {
                r.Text = r.Text == null ? null : Regex.Replace(r.Text, @"\s+", " ").Trim();
                sent.Add(r);
            }
            return sent;
        }

        [Fact]
        public void WebApiAddsEventsAndStatuses()
        {
            var cookies = WebHostFixture.Login();
            using (var sql = new TdsRecorder(1433))
            {
                Assert.Equal((200, "{\"list\":[],\"cant\":0}"), WebHostFixture.Get(D + "api/event/typelist", cookies));
                Assert.Equal("SELECT EventTypeID, Name FROM EventTypes", Sent(sql).Single().Text);

                var r = Post("api/event/addmisticevent", "{typeid:3,time:'2024-05-06T07:08:00',desc:'Crash',lat:45.5,lon:9.25,eventInstanceId:77,eventCode:'EV77'}", cookies);
                Assert.Equal((200, "true"), r);
                var sent = Sent(sql);
                Assert.Contains("GEOMETRY::Point(@x, @y,4326)", sent[0].Text);
                Assert.Contains("INSERT INTO Events (ExternalCode, Description, EventTypeID, EventSourceID, EventTime, AreaID, Visible, Deleted) VALUES (@ExternalCode, @Description, @EventTypeID, 1,", sent[1].Text);
                Assert.Equal(new[] { "nvarchar EV77", "int 77", "int NULL", "float 9.25" },
                    new[] { "@ExternalCode", "@GartatroEventInstanceID", "@AreaID", "@Longitude" }.Select(sent[1].Parameter));

                r = Post("api/event/addstatus", "{eventid:12,statusid:5,note:'on site',misticeventinstanceid:77,misticeventcode:'EV77',activatevms:true}", cookies);
                Assert.Equal((200, "true"), r);
                var status = Sent(sql).Single();
                Assert.Contains("INSERT INTO D_EventStatus (EventID, StatusTime, EventStatusID, LastUpdateTime, UserID, Note, GartatroEventInstanceID, GartatroEventCode, EventStatusExtendedID)", status.Text);
                Assert.Equal(new[] { "int 12", "int 5", "nvarchar True", "nvarchar NULL" },
                    new[] { "@EventID", "@EventStatusID", "@ActivateVms", "@DispatchTpd" }.Select(status.Parameter));

                // addevent takes only a type of the list, which is empty here: the proxy adds the operator's event
                Assert.Equal(0, WebHostFixture.Proxy<Config.WS_Configuration>().AddEvent(45.5, 9.25, "Queue", "QUEUE", 11, 4, new DateTime(2024, 5, 6, 7, 8, 0), 2, 1, ""));
                var add = Sent(sql).Single();
                Assert.Contains("(SELECT EventSourceID FROM EventSourceList WHERE Name = 'OPERATOR')", add.Text);
                Assert.Equal(new[] { "nvarchar QUEUE", "int 11", "int 4", "datetime 2024-05-06 07:08" },
                    new[] { "@ExternalCode", "@EventTypeID", "@AreaID", "@EventTime" }.Select(add.Parameter));
            }
        }

        [Fact]
        public void EventTypesAndExtendedStatusColumnsAreRead()
        {
            var cookies = WebHostFixture.Login("EVENT_OVERVIEW_ACCESS");
            using (var sql = new TdsRecorder(1433))
            {
                var r = Post("EventOverview.aspx/GetEvents", "{}", cookies);
                Assert.Equal(200, r.Status);
                Assert.Contains("\"d\":", r.Body);
                Assert.Equal("SELECT EventStatusExtColumnID, ColumnName, ParameterTypeID FROM EventStatusExtColumns", Sent(sql)[0].Text);

                // the event types control (eventtypes.ascx) has no page of its own
                Assert.Empty(WebHostFixture.Proxy<Config.WS_Configuration>().GetEvents().Rows);
                Assert.Equal("SELECT EventTypeID, Description, DefaultEventMenu, DefaultVisibility, UserID FROM EventTypes", Sent(sql).Single().Text);
            }
        }

        [Theory]
        [InlineData("ScheduleList.aspx/GetSchedulerData", "{PageNumber:0,MaximumRows:10,SortField:'',Direction:'ASC',filters:null}", "FROM Controllers C INNER JOIN Intersections I ON I.ControllerID = C.ControllerID")]
        [InlineData("ScheduleList.aspx/GetCtrl", "{ctrlId:5}", "WHERE T.Visible = 1 AND T.Deleted = 0 AND T.ControllerID = @ControllerID")]
        [InlineData("SchedulerOverview.aspx/GeTasks", "{PageNumber:0,MaximumRows:10,SortField:'',Direction:'ASC',filters:null}", "FROM TM_Scheduling T INNER JOIN Controllers C")]
        [InlineData("ScheduleList.aspx/DeleteSchedule", "{id:9}", "DeleteSchedulerTask")]
        [InlineData("Scheduler.aspx?controllers=5:9", null, "SELECT C.ControllerID, C.ExternalCode, CT.Name, C.Description FROM Controllers C")]
        public void SchedulerPagesReadAndDeleteSchedules(string path, string json, string sqlPart)
        {
            var cookies = WebHostFixture.Login("COMMANDSCHEDULER_ACCESS", "FEEDBACK_SCHEDULER_OVERVIEW_ACCESS");
            using (var sql = new TdsRecorder(1433))
            {
                var r = json == null ? WebHostFixture.Get(D + path, cookies) : Post(path, json, cookies);
                if (json != null) Assert.Equal(200, r.Status);
                ReadBy003(r.Body);
                Assert.Contains(Sent(sql), s => (s.Procedure + " " + s.Text).Contains(sqlPart));
            }
        }

        [Fact]
        public void DevicesHotListsAndVehiclesAreRead()
        {
            var cookies = WebHostFixture.Login("REPORT3M_ACCESS", "VEHICLE_MANAGEMENT");
            using (var sql = new TdsRecorder(1433))
            {
                Assert.Equal(200, WebHostFixture.Get(D + "VehicleManagementHandler.ashx?id=7&action=getdata", cookies).Status);
                var devices = Sent(sql).Where(s => s.Text != null && s.Text.EndsWith("FROM Vehicles WHERE VehicleID = @DeviceID")).ToList();
                Assert.Equal(new[] { "SELECT VehicleID, ExternalCode, Description", "SELECT VehicleID, ExternalCode, Description, AuthorizationEnd" },
                    devices.Select(s => s.Text.Substring(0, s.Text.IndexOf(" FROM"))));
                Assert.All(devices, s => Assert.Equal("int 7", s.Parameter("@DeviceID")));

                var r = Post("Report3M.aspx/GetHotLists", "{PageNumber:0,MaximumRows:10,SortField:'',Direction:'ASC',filters:null,sFrom:'',sTo:''}", cookies);
                Assert.Equal(200, r.Status);
                Assert.Equal("SELECT HotListID, Name, Description, Version, LastUpdate FROM HotLists", Sent(sql).Single().Text);

                // the map popup asks for the vehicles only after WS_Diagnostic2's engaged vehicles
                var config = WebHostFixture.Proxy<Config.WS_Configuration>();
                Assert.Empty(config.MPGetVehiclesList().Rows);
                Assert.Equal("SELECT VehicleID, GUID, ExternalCode, Description FROM Vehicles WHERE Visible = 1 AND Deleted = 0", Sent(sql).Single().Text);

                // names spliced into the query must be plain identifiers
                Assert.Null(config.GetDevice(7, "Vehicle", ",Description; DROP TABLE Vehicles"));
                Assert.Empty(Sent(sql));
            }
        }

        [Fact]
        public void ArcGisLayerReadsItsSettingsAndSavesItsToken()
        {
            var cookies = WebHostFixture.Login();
            using (var sql = new TdsRecorder(1433))
            {
                // no settings: no server to ask for a token
                ReadBy003(WebHostFixture.Get(D + "ArcGisAuth.ashx?bbox=1,2,3,4", cookies).Body);
                Assert.Equal("SELECT ParamValue FROM SystemParameters WHERE ParamName IN ('NORMEVIAServer', 'NORMEVIAUsername', 'NORMEVIAPassword', 'NORMEVIAToken') ORDER BY ParamName ASC",
                    Sent(sql).Single().Text);

                WebHostFixture.Proxy<Config.WS_Configuration>().GetNORMEVIASaveToken("t0k3n");
                var save = Sent(sql).Single();
                Assert.Equal("UPDATE SystemParameters SET ParamValue = @token WHERE ParamName = 'NORMEVIAToken'", save.Text);
                Assert.Equal("nvarchar t0k3n", save.Parameter("@token"));
            }
        }

        [Fact]
        public void EventsStatusServiceCallsItsProcedure()
        {
            using (var sql = new TdsRecorder(1433))
            {
                int yetToSend;
                Assert.Empty(WebHostFixture.Proxy<Config.WS_EventsStatus>().GetImpGen(true, 7, false, out yetToSend).Rows);
                Assert.Equal(0, yetToSend);
                var call = Sent(sql).Single();
                Assert.Equal("GetImpGen", call.Procedure);
                Assert.Equal(new[] { "bit True", "int 7", "bit False", "int NULL" },
                    new[] { "@FullCycle", "@Reference", "@RefreshArchive", "@RecordYetToSend" }.Select(call.Parameter));
            }
        }
    }
}

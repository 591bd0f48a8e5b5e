using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using SqlServer;
using Xunit;
using Diag = WebDesktopApp.WS_Diagnostic;

namespace Omnia.Tests
{
    /// <summary>
    /// 009's WS_Diagnostic2 service run from its 003 callers (handlers, page methods; the 003 proxy where no page
    /// reaches the call: the status panels and the map popup have no page here, and the alarms need map data) through
    /// the host, with TdsRecorder standing in for SQL Server: each sends its SQL, and 003 reads the empty answer.
    /// </summary>
    [Collection("web host")]
    public class Diagnostic2ServiceTests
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

        [Theory]
        [InlineData("MapViewRoadsHandler.ashx", "{\"features\":[],\"type\" : \"FeatureCollection\"}", "FROM Roads R INNER JOIN UI_Vertex V ON V.RoadID = R.RoadID ORDER BY R.RoadID, V.VertexID")]
        [InlineData("OmniaXITEMExport.ashx?what=intersectioncontrollers&descriptor=static", "<item_data />", "FROM Controllers C INNER JOIN ControllerTypes CT", "@ControllerID", "int -1", "@DateTo", "datetime NULL")]
        [InlineData("MapViewEmergencyRoutesHandler.ashx", "{\"features\":[],\"type\" : \"FeatureCollection\"}", "FROM EmergencyRoutes ER", "@UserID", "int 1", "@OnlyActive", "bit False")]
        [InlineData("EmergencyPanelHandler.ashx?action=get&controllerid=5&singlecontroller=1&onlyactive=1", "{\"rows\":[],\"total\":0,\"success\":true}", "FROM EmergencyRoutes ER", "@ControllerID", "int 5", "@HeadingNotNull", "bit True")]
        [InlineData("Synoptic24Hours.ashx?action=tab", "{\"Count\":0,\"list\":null}", "FROM DetectionUnits DU")]
        [InlineData("GroupStatusPageHandler.ashx?from=2024-01-01%2000:00&to=2024-01-02%2000:00&granularity=3&controllers=5|6", "<data date-time-format=\"iso8601\">", "FROM D_ControllerStatus WHERE ControllerID = @ControllerID", "@From", "datetime 2024-01-01 00:00", "@Granularity", "int 3")]
        public void MapAndStatusHandlersAnswerFromTheirQuery(string path, string answer, string sqlPart, params string[] parameters)
        {
            // the map handlers draw in the map server's coordinates, chosen at login
            var cookies = new CookieContainer();
            Assert.Equal(200, WebHostFixture.Get(D + "TestSession.ashx?functions=ACTIVATE_EMERGENCYROUTE,SYSTEMOVERVIEW_ACCESS&mapserver=3", cookies).Status);
            using (var sql = new TdsRecorder(1433))
            {
                var r = WebHostFixture.Get(D + path, cookies);
                Assert.Equal(200, r.Status);
                Assert.Contains(answer, r.Body);
                var query = Sent(sql).First(s => s.Text.Contains(sqlPart));
                for (int i = 0; i < parameters.Length; i += 2)
                    Assert.Equal(parameters[i + 1], query.Parameter(parameters[i]));
            }
        }

        [Fact]
        public void CommandsOverviewReadsAndHidesTheRequests()
        {
            var cookies = WebHostFixture.Login("COMMANDOVERVIEW_ACCESS");
            using (var sql = new TdsRecorder(1433))
            {
                Assert.Equal((200, "{\"d\":[]}"), Post("CommandsOverview.aspx/RefreshGrid", "{}", cookies));
                Assert.Contains("FROM Requests R INNER JOIN Controllers C ON C.GUID = R.AssetGUID", Sent(sql).Single().Text);

                Assert.Equal((200, "{\"d\":[]}"), Post("CommandsOverview.aspx/RefreshGridCommandEvents", "{\"RequestId\":3}", cookies));
                Assert.Equal("int 3", Sent(sql).Single().Parameter("@RequestID"));

                Assert.Equal((200, "{\"d\":-1}"), Post("CommandsOverview.aspx/getCommandStatus", "{\"req\":3}", cookies));
                Assert.Equal("SELECT RequestStatusID FROM Requests WHERE RequestID = @RequestID", Sent(sql).Single().Text);

                Assert.Equal((200, "{\"d\":true}"), Post("CommandsOverview.aspx/SetCORequest", "{\"RequestId\":3}", cookies));
                Assert.Equal("UPDATE Requests SET Visible = 0 WHERE RequestID = @RequestID", Sent(sql).Single().Text);
                Assert.Equal((200, "{\"d\":true}"), Post("CommandsOverview.aspx/SetCORequestByGroup", "{\"GroupId\":2}", cookies));
                var hide = Sent(sql).Single();
                Assert.Equal("UPDATE Requests SET Visible = 0 WHERE GroupId = @GroupId", hide.Text);
                Assert.Equal("int 2", hide.Parameter("@GroupId"));

                // the page asks only with the sign-in token that a real login leaves in the session
                Assert.Empty(WebHostFixture.Proxy<Diag.WS_Diagnostic2>().GetRequestsByGroupId("2").Rows);
                Assert.Equal("SELECT RequestID, GroupId FROM Requests WHERE GroupId = @GroupId", Sent(sql).Single().Text);

                // a user without the page's right hides nothing
                var other = WebHostFixture.Login("SYSTEMOVERVIEW_ACCESS");
                Assert.Equal((200, "{\"d\":false}"), Post("CommandsOverview.aspx/SetCORequest", "{\"RequestId\":3}", other));
                Assert.Equal((200, "{\"d\":false}"), Post("CommandsOverview.aspx/SetCORequestByGroup", "{\"GroupId\":2}", other));
                Assert.Empty(Sent(sql));
            }
        }

        [Theory]
        [InlineData("NGetControllerActiveAlarmsByControllerId", "FROM D_ControllerAlarms D INNER JOIN ControllerErrors A ON A.ControllerErrorID = D.ControllerErrorID")]
        [InlineData("NGetRoadsideUnitActiveAlarmsByRoadsideUnitId", "FROM D_RoadsideUnitAlarms D INNER JOIN RoadsideUnitAlarms A ON A.RoadsideUnitAlarmID = D.RoadsideUnitAlarmID")]
        [InlineData("NGetLprUnitActiveAlarmsByLprUnitId", "FROM D_LprUnitAlarms D INNER JOIN LprUnitAlarms A")]
        [InlineData("NGetVehicleActiveAlarmsByVehicleId", "FROM D_VehicleAlarms D INNER JOIN VehicleAlarms A")]
        [InlineData("NGetParkingHouseActiveAlarmsByParkingHouseId", "FROM D_ParkingHouseAlarms D INNER JOIN ParkingHouseAlarms A")]
        [InlineData("NGetParkingSignActiveAlarmsByParkingSignId", "FROM D_ParkingSignAlarms D INNER JOIN ParkingSignAlarms A")]
        public void MapPopupAlarmsOfAnObjectInTheWindow(string method, string sqlPart)
        {
            using (var sql = new TdsRecorder(1433))
            {
                var call = typeof(Diag.WS_Diagnostic2).GetMethod(method);
                var alarms = (DataTable)call.Invoke(WebHostFixture.Proxy<Diag.WS_Diagnostic2>(), new object[] { 7, new DateTime(2024, 5, 6, 7, 0, 0), null });
                Assert.Empty(alarms.Rows);
                var query = Sent(sql).Single();
                Assert.Contains(sqlPart, query.Text);
                Assert.EndsWith("ID = @ObjectID AND (D.AlarmEndTime IS NULL OR D.AlarmEndTime > ISNULL(@DateTo, GETDATE())) AND (@DateFrom IS NULL OR D.AlarmTime >= @DateFrom) AND (@DateTo IS NULL OR D.AlarmTime <= @DateTo) ORDER BY D.AlarmTime DESC", query.Text);
                Assert.Equal(new[] { "int 7", "datetime 2024-05-06 07:00", "datetime NULL" }, new[] { "@ObjectID", "@DateFrom", "@DateTo" }.Select(query.Parameter));
            }
        }

        [Theory]
        [InlineData("NGetRsuStatusById", "FROM RoadsideUnits R", "@RoadsideUnitID", "int 7", 7)]
        [InlineData("IV_GetDetectorStatus", "FROM Detectors D", "@DetectorID", "int 8", "8")]
        [InlineData("IV_GetLampStatus", "FROM Lamps L", "@LampID", "int 9", "9")]
        [InlineData("NGetObjectStatusOverview", "FROM LprUnits P LEFT JOIN LprUnitBaseParameters B ON B.LprUnitID = P.LprUnitID", "@ObjectID", "int 4", 4, "LprUnit")]
        [InlineData("NGetEngagedVehicleByAlarmInstanceId", "INNER JOIN D_VehicleAlarmsParameters AP", "@AlarmInstanceID", "int 12", 12)]
        [InlineData("NGetVehicleEmergencyByVehicleId", "FROM Vehicles V LEFT JOIN D_Emergencies E", "@UserID", "int 1", 25, 1)]
        [InlineData("GetDeviceStatusParameterValuesByInstanceId", "FROM D_ControllerStatusParameters P INNER JOIN ControllerStatusParameters SP", "@InstanceID", "int 33", "Controller", 33)]
        public void MapPopupAndCommandPanelReadAnObjectsStatus(string method, string sqlPart, string parameter, string value, params object[] args)
        {
            using (var sql = new TdsRecorder(1433))
            {
                var status = (DataTable)typeof(Diag.WS_Diagnostic2).GetMethod(method).Invoke(WebHostFixture.Proxy<Diag.WS_Diagnostic2>(), args);
                Assert.Empty(status.Rows);
                var query = Sent(sql).Single();
                Assert.Contains(sqlPart, query.Text);
                Assert.Equal(value, query.Parameter(parameter));
            }
        }

        [Fact]
        public void StatusPanelsReadTheCurrentStatusAndTheStatusList()
        {
            var proxy = WebHostFixture.Proxy<Diag.WS_Diagnostic2>();
            using (var sql = new TdsRecorder(1433))
            {
                // the intersection panel reads the controller's row of the status overview
                int status, opMode, customMode, plan;
                string statusText, opModeText, customModeText, planName;
                Assert.False(proxy.GetCurrentControllerStatusAdvanced(5, out status, out statusText, out opMode, out opModeText, out customMode, out customModeText, out plan, out planName));
                Assert.Equal(new object[] { 0, "", 0, "" }, new object[] { status, statusText, plan, planName });
                var query = Sent(sql).Single();
                Assert.Contains("FROM Controllers C INNER JOIN ControllerTypes CT", query.Text);
                Assert.Equal("int 5", query.Parameter("@ControllerID"));

                int restart;
                DateTime restartTime;
                Assert.False(proxy.GetCurrentRoadsideunitStatusAdvanced(9, out status, out restart, out restartTime, out plan, out planName));
                Assert.Equal(DateTime.MinValue, restartTime);
                Assert.Equal("int 9", Sent(sql).Single().Parameter("@RoadsideUnitID"));

                // the status filter's list comes from WS_Diagnostic's procedure, in its typed set
                string table = "";
                var list = proxy.GetObjectStatusList("Controller", ref table);
                Assert.Equal("GetObjectStatusList", table);
                Assert.Empty(list.Tables[table].Rows);
                Assert.Equal("nvarchar Controller", Sent(sql).Single().Parameter("@objectType"));

                // object types name tables: only plain names reach SQL Server
                Assert.Null(proxy.NGetObjectStatusOverview(4, "LprUnit; DROP TABLE LprUnits"));
                Assert.Null(proxy.GetDeviceStatusParameterValuesByInstanceId("Controller]--", 33));
                Assert.Empty(Sent(sql));
            }
        }
    }
}

using System;
using System.Globalization;
using SqlServer;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// 009's WS_LogManager and the WS_Status2 and WS_Gartatro operations that 003 calls, through the
    /// web host: each reaches SqlClient (TdsRecorder on SQL Server's port), and 003 reads the empty
    /// answer.
    /// </summary>
    [Collection("web host")]
    public class LogManagerServiceTests
    {
        /// <summary>The first command the recorder gets whose procedure is, or whose text holds, sent.</summary>
        static TdsRecorder.Request Sent(TdsRecorder sql, string sent)
        {
            while (true)
            {
                var call = sql.Next();
                if (call.Procedure == sent || (call.Text ?? "").Contains(sent)) return call;
            }
        }

        [Fact]
        public void ServerTimeMarksTheSessionUserActive()
        {
            var user = WebHostFixture.Login();
            using (var sql = new TdsRecorder(1433))
            {
                var answer = WebHostFixture.Get(WebHostFixture.Desktop + "ServerTimeHandler.ashx?client_ip=10.0.0.7", user);
                var call = Sent(sql, "Update UserWebAccess Set LastUpdateTime = @LastUpdateTime");
                Assert.Equal("int 1", call.Parameter("@UserID"));
                Assert.Equal("nvarchar 10.0.0.7", call.Parameter("@ClientIP"));
                Assert.Equal(200, answer.Status);
                DateTime.ParseExact(answer.Body, "s", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// GETs the URL until the recorder gets its command: a pooled GartatroDb connection of the host
        /// to an earlier recorder fails once (a retry's extra argument passes the handlers' caches).
        /// </summary>
        static TdsRecorder.Request Sent(TdsRecorder sql, string sent, string url, System.Net.CookieContainer user, out (int Status, string Body) answer)
        {
            for (int i = 0; ; i++)
            {
                answer = WebHostFixture.Get(WebHostFixture.Desktop + url + (i == 0 ? "" : "&retry=" + i), user);
                TdsRecorder.Request call;
                while (sql.Requests.TryTake(out call, 1000))
                    if (call.Procedure == sent || (call.Text ?? "").Contains(sent)) return call;
                Assert.True(i < 2, url + " sent no " + sent);
            }
        }

        [Theory]
        [InlineData("ActiveUsersHandler.ashx?request=data&start=0&limit=10", "from UserWebAccess WA", null, "{\"list\":[],\"Count\":0}")]
        [InlineData("NotificationHandler.ashx?objType=controller&page=1&start=0&limit=25", "GetNSNotificationCount", "@ObjectName nvarchar Controller", "{\"list\":[],\"Count\":0}")]
        // two sorters: an ORDER BY list
        [InlineData("NotificationHandler.ashx?objType=controller&page=1&start=0&limit=25&sorters=%5B%7B%22property%22%3A%22ObjectCode%22%2C%22direction%22%3A%22ASC%22%7D%2C%7B%22property%22%3A%22EventDate%22%2C%22direction%22%3A%22DESC%22%7D%5D", "GetNSNotifications", "@SortConditions nvarchar O.ExternalCode ASC, E.EventDate DESC", "{\"list\":[],\"Count\":0}")]
        [InlineData("Scheduler.ashx?action=request&logId=12", "from D_Logs where LogID = @LogID", "@LogID int 12", "{\"log\":\"\",\"item\":\"\",\"tlcid\":-1}")]
        [InlineData("LiveStatusHandler.ashx?action=tabs&contextcode=X", "GetTabsStatus", "@Module nvarchar LiveStatus", "{\"list\":[],\"Count\":0}")]
        [InlineData("HistoricalStatusHandler.ashx?action=tabs", "GetTabsStatus", "@Module nvarchar HistoricalStatus", "{\"list\":[],\"Count\":0}")]
        [InlineData("LiveStatusHandler.ashx?action=getfilter&column=CameraType", "INNER JOIN CameraTypes ct", null, "{\"list\":[],\"Count\":0}")]
        [InlineData("AlarmsHandler.ashx?request=getobjectids&objectType=vms&objectId=4", "GetObjectIds", "@objectType nvarchar variablemessagesign", "[null,null]")]
        [InlineData("MapViewHandler.ashx?target=objoverview&objtype=camera&x1=9.1&y1=45.4&x2=9.3&y2=45.5&start=0&limit=25", "MSGetDataBySystem", "@x2 float 9.3", "{\"rows\":[],\"success\":true,\"total\":0}")]
        [InlineData("MapViewHandler.ashx?target=objoverview&objtype=arcs&x1=9.1&y1=45.4&x2=9.3&y2=45.5&page=1&start=0&limit=25", "SET @coords = '9.1 45.4, 9.3 45.4, 9.3 45.5, 9.1 45.5, 9.1 45.4'", null, "{\"list\":[],\"Count\":0}")]
        // fictitious arcs too: the batch declares the centre their distance is measured from
        [InlineData("MapViewHandler.ashx?target=objoverview&objtype=arcs&x1=9.1&y1=45.4&x2=9.3&y2=45.5&page=1&start=0&limit=25&arcType=normal,fictitious", "DECLARE @center geography", null, "{\"list\":[],\"Count\":0}")]
        // a grid's filter on a name with an apostrophe: its value goes to 009 as a parameter, on the arcs' columns
        [InlineData("MapViewHandler.ashx?target=objoverview&objtype=arcs&x1=9.1&y1=45.4&x2=9.3&y2=45.5&page=1&start=0&limit=25&arcType=normal&filters=%5B%7B%22property%22%3A%22description%22%2C%22type%22%3A%22string%22%2C%22operator%22%3A%22like%22%2C%22value%22%3A%22Sant%27Anna%22%7D%5D", "WHERE  description like @filter0", "@filter0 nvarchar %Sant'Anna%", "{\"list\":[],\"Count\":0}")]
        [InlineData("MapViewHandler.ashx?target=objoverview&objtype=arcmeasures&x1=9.1&y1=45.4&x2=9.3&y2=45.5&page=1&start=0&limit=25&mapDate=2024-05-06T10:00:00&filters=%5B%7B%22property%22%3A%22road_name%22%2C%22type%22%3A%22string%22%2C%22operator%22%3A%22like%22%2C%22value%22%3A%22Sant%27Anna%22%7D%2C%7B%22property%22%3A%22speed%22%2C%22type%22%3A%22numeric%22%2C%22operator%22%3A%22gt%22%2C%22value%22%3A%2230%22%7D%5D", "road_name like @filter0 AND speed > @filter1", "@filter0 nvarchar %Sant'Anna%", "{\"list\":[],\"Count\":0}")]
        // the equipment's table and id field as one name each, the GUI filter as a parameter
        [InlineData("SystemConfiguratorHandler.ashx?request=getequips&stable=S_VMS_PANELS&guifilter=2", "FROM [S_VMS_PANELS] S", "@filter0 float 2", "[]")]
        // the subsystem types of the configurator as parameters, on the subsystems' columns
        [InlineData("SystemConfiguratorHandler.ashx?request=subsystem&equiptypes=VMS%7CO%27B&filters=", "S.main_type IN ( @filter0 , @filter1 )", "@filter1 nvarchar O'B", "[]")]
        // the logbook's filter on a name with an apostrophe: a parameter, after the user's own scope; its sort on the list's column
        [InlineData("LogbookHandler.ashx?action=useractivities&start=0&limit=25&filter=%5B%7B%22operator%22%3A%22like%22%2C%22type%22%3A%22string%22%2C%22property%22%3A%22Username%22%2C%22value%22%3A%22O%27B%22%7D%5D", "GetUsersForUser(1)) or UA.UserID is null) AND  [Username] like @filter0", "@filter0 nvarchar %O'B%", null)]
        [InlineData("LogbookHandler.ashx?action=userdescriptionstypes&sort=%5B%7B%22property%22%3A%22Description%22%2C%22direction%22%3A%22DESC%22%7D%5D&filter=%5B%7B%22operator%22%3A%22like%22%2C%22type%22%3A%22string%22%2C%22property%22%3A%22Username%22%2C%22value%22%3A%22O%27B%22%7D%5D", "[Username] like @filter0 GROUP BY Description ORDER BY  Description DESC", "@filter0 nvarchar %O'B%", null)]
        [InlineData("SystemConfiguratorHandler.ashx?request=getnextid&sTable=S_VMS_PANELS&sField=panelId", "SELECT ISNULL(MAX([panelId]), 0) + 1 AS NextId FROM [S_VMS_PANELS]", null, "[]")]
        [InlineData("MapViewHandler.ashx?target=objoverview&objtype=zones&x1=9.1&y1=45.4&x2=9.3&y2=45.5&page=1&start=0&limit=25", "WHERE A.coord_X BETWEEN @x1 AND @x2", null, "{\"list\":[],\"Count\":0}")]
        [InlineData("MapViewHandler.ashx?target=layer&layerid=centroids&scenid=3&scid=480&daytypeid=2&enddate=2024-05-06", "LEFT JOIN S_TrfS_TrafficDemand_UI X", "@StepCodeIDEnd int 540", null)]
        [InlineData("MapClusterIconGenerator.ashx?clustertype=centroids&groups=BYUwNmQ&id={0}&scid=480&daytypeid=2&count=2&enddate=2024-05-06", "SELECT ID_ZONE_ORG, ID_ZONE_DST, flow FROM", "@DayTypeID int 2", null)]
        public void HandlerSendsItsQueryAndReadsTheEmptyAnswer(string url, string sent, string parameter, string body)
        {
            // the map layers need the map server that a login chooses
            var user = new System.Net.CookieContainer();
            Assert.Equal(200, WebHostFixture.Get(WebHostFixture.Desktop + "TestSession.ashx?functions=MAPVIEW_ACCESS&mapserver=3", user).Status);
            using (var sql = new TdsRecorder(1433))
            {
                (int Status, string Body) answer;
                // {0}: a scenario of this run, which the host has not cached yet
                var call = Sent(sql, sent, string.Format(url, DateTime.Now.Ticks % 1000000), user, out answer);
                if (parameter != null)
                    Assert.Equal(parameter.Substring(parameter.IndexOf(' ') + 1), call.Parameter(parameter.Substring(0, parameter.IndexOf(' '))));
                Assert.True(answer.Status == 200, answer.Body);
                if (body != null) Assert.Equal(body, answer.Body);
            }
        }

        [Fact]
        public void SubsystemThatIsNotWrittenIsReportedAsFailed()
        {
            // no SQL Server on its port: the subsystem row is neither inserted nor updated
            var ws = WebHostFixture.Proxy<WebDesktopApp.WS_Gartatro.WS_Gartatro>();
            Assert.False(ws.AddSubSystem(42, "North", "S_VMS_PANELS", "North", 2, 1, 3, "North", "VMS", "G1", 5));
            Assert.False(ws.EditSubSystem(42, "North", "G1", 5));
        }

        [Fact]
        public void LogManagerPageOperationsSendEveryValueAsAParameter()
        {
            var ws = WebHostFixture.Proxy<WebDesktopApp.WS_LogManager.WS_LogManager>();
            using (var sql = new TdsRecorder(1433))
            {
                Assert.Equal(0, ws.AddLog(3, "Night"));
                var call = Sent(sql, "insert into D_Logs (LogID, ControllerID, LogNumber, Description)");
                Assert.Equal("int 3", call.Parameter("@ControllerID"));
                Assert.Equal("nvarchar Night", call.Parameter("@Description"));

                ws.UpdateLog(7, null, true, false, true, false, 60, new[] { "1", "3-5" }, new[] { "2" });
                call = Sent(sql, "update D_Logs set Description = @Description");
                Assert.Contains("insert into D_LogIO (LogID, IsInput, DisplayValue) values (@LogID, 1, @I1)", call.Text);
                Assert.Contains("values (@LogID, 0, @O0)", call.Text);
                Assert.Equal(new[] { "nvarchar NULL", "bit True", "int 60", "nvarchar 3-5", "nvarchar 2" },
                    new[] { call.Parameter("@Description"), call.Parameter("@LogInputs"), call.Parameter("@SamplingPeriod"), call.Parameter("@I1"), call.Parameter("@O0") });

                ws.DeleteLog(7);
                Assert.Equal("int 7", Sent(sql, "delete from D_LogIO where LogID = @LogID").Parameter("@LogID"));
                Assert.Empty(ws.GetLogs(3).Rows);
                Assert.Equal("int 3", Sent(sql, "from D_Logs where ControllerID = @ControllerID").Parameter("@ControllerID"));
                Assert.Empty(ws.DisplayLogIO(7, 0).Rows);
                Assert.Equal("int 0", Sent(sql, "select DisplayValue from D_LogIO").Parameter("@IsInput"));
                Assert.Empty(ws.GetLog(7).Rows);
                Assert.Equal("int 7", Sent(sql, "for xml path('')) as I").Parameter("@LogID"));
                Assert.Empty(ws.GetNotificationCount("Controller", "O.ExternalCode LIKE '%1%'", "2024-05-01", "").Rows);
                call = Sent(sql, "GetNSNotificationCount");
                Assert.Equal("nvarchar O.ExternalCode LIKE '%1%'", call.Parameter("@FilterConditions"));
                Assert.Equal("nvarchar 2024-05-01", call.Parameter("@From"));
            }
        }
    }
}

using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using SqlServer;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// 009's WS_Configuration methods of the system settings, fault management and status pages, run
    /// from their 003 callers (page methods, handlers, Web API, pages) through the host, with
    /// TdsRecorder standing in for the SQL Server of the OmniaDb connection: the SQL each sends,
    /// and what 003 makes of the empty answer.
    /// </summary>
    [Collection("web host")]
    public class SystemSettingsServiceTests
    {
        const string D = WebHostFixture.Desktop;

        static (int Status, string Body) Call(string path, string json, CookieContainer cookies)
        {
            if (json == null) return WebHostFixture.Get(D + path, cookies);
            using (var wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                wc.Headers[HttpRequestHeader.Cookie] = cookies.GetCookieHeader(new Uri(D));
                try { return (200, wc.UploadString(D + path, json)); }
                catch (WebException e) when (e.Response != null) { return ((int)((HttpWebResponse)e.Response).StatusCode, ""); }
            }
        }

        /// <summary>The next request that runs the procedure named, or whose statement holds the text given.</summary>
        static TdsRecorder.Request Sent(TdsRecorder sql, string what, Func<TdsRecorder.Request, bool> and = null)
        {
            while (true)
            {
                var r = sql.Next();
                if ((r.Procedure == what || (r.Text ?? "").Contains(what)) && (and == null || and(r))) return r;
            }
        }

        [Theory]
        [InlineData("SystemSettings.aspx/GetSeverityPaletteJson", "{}", "SELECT Description AS DESCR, MapIconColor AS SEVERITY_COLOR FROM ErrorSeverity", "var arrayColorPalette = [ ];")]
        [InlineData("SystemSettings.aspx/PopulatesSeverityMatrix", "{}", "SELECT ES.Description AS MATRIXSEVERITY", null)]
        [InlineData("SystemSettings.aspx/GetControllerErrorTypesTable", "{}", "Description AS TYPEDESCR, ErrorSeverityID AS SEVERITYLEVEL FROM ControllerErrorTypes", "var arrayStoreType = [];")]
        [InlineData("SystemSettings.aspx/GetSystemAlarmTypeID", "{}", "SELECT ControllerErrorTypeID FROM ControllerErrorTypes WHERE Description = 'System'", "{\"d\":-1}")]
        [InlineData("SystemSettings.aspx/RefreshConfigurationTable", "{\"id\":\"NULL\"}", "FROM ControllerErrors CE", "{\"d\":[]}")]
        [InlineData("SystemSettings.aspx/RefreshConfigTable", "{\"id\":\"4\",\"system\":\"CAM\"}", "GetGenericAlarmsBySystem", "{\"d\":[]}")]
        [InlineData("SystemSettings.aspx/RefreshAlarmTypeCombo", "{\"system\":\"CAM\"}", "GetErrorTypeSystemSettings", "Unassigned")]
        [InlineData("HandleSystemSetting.ashx?request=status&system=CAM", null, "GetStatusListSystemSettings", "")]
        [InlineData("StatusReport.aspx/GetAlarmFilters", "{}", "UNION ALL SELECT CameraAlarmID, AlarmCode, CameraAlarmTypeID, 'CAM' FROM CameraAlarms", "\\u0027ALL\\u0027],];\"}")]
        [InlineData("api/systemoverview/controlleralarmtypedescription", null, "SELECT ControllerErrorTypeID, Description, CodeDescription FROM ControllerErrorTypes", "\"total\":1")]
        [InlineData("FaultManagementHandler.ashx?section=errors&action=read", null, "LEFT JOIN ServiceLevels SL ON SL.ServiceLevelID = CE.ServiceLevelID", "")]
        [InlineData("FaultManagementHandler.ashx?section=servicelevels&action=read", null, "SELECT ServiceLevelID, Description FROM ServiceLevels", "")]
        public void ReadsSendTheirQueryAndTheCallerTakesTheEmptyAnswer(string path, string json, string sent, string answer)
        {
            var cookies = WebHostFixture.Login("SYSTEMSETTINGS_ACCESS", "SYSTEMOVERVIEW_ACCESS", "STATUSREPORT_ACCESS");
            using (var sql = new TdsRecorder(1433))
            {
                var r = Call(path, json, cookies);
                // null: the caller reads rows that an empty database does not hold
                if (answer != null)
                {
                    Assert.True(r.Status == 200, r.Status + " " + r.Body);
                    Assert.Contains(answer, r.Body);
                }
                Sent(sql, sent);
            }
        }

        [Fact]
        public void WritesSendEveryValueAsAParameter()
        {
            var cookies = WebHostFixture.Login("SYSTEMSETTINGS_ACCESS");
            using (var sql = new TdsRecorder(1433))
            {
                Assert.Equal(200, Call("SystemSettings.aspx/SetSeverityPaletteColors", "{\"list\":[\"#112233\"],\"WorkOnSiteValue\":\"#445566\"}", cookies).Status);
                var call = Sent(sql, "UPDATE ErrorSeverity SET MapIconColor = @Color WHERE ErrorSeverityID = @ErrorSeverityID");
                Assert.Equal("nvarchar #112233", call.Parameter("@Color"));
                Assert.Equal("nvarchar 0", call.Parameter("@ErrorSeverityID"));

                string row = "[\"VeryLow\",\"Low\",\"Low\",\"Low\"]";
                var answer = Call("SystemSettings.aspx/ChangeMatrixData", "{\"MatrixSeverity\":\"Low\",\"ObjectPriority\":\"2\",\"ErrorSeverity\":\"3\",\"MatrixValue\":["
                    + string.Join(",", row, row, row, row, row) + "]}", cookies);
                Assert.Equal("{\"d\":true}", answer.Body);
                call = Sent(sql, "UPDATE SeverityMatrix SET SelectedSeverityID = @SelectedSeverityID");
                Assert.Equal(new[] { "nvarchar 2", "nvarchar 2", "nvarchar 3" },
                    new[] { call.Parameter("@SelectedSeverityID"), call.Parameter("@ObjectPriorityID"), call.Parameter("@ErrorSeverityID") });

                Assert.Equal(200, Call("SystemSettings.aspx/InsertManualAlarmOnSystemSettings", "{\"system\":\"CAM\",\"severity\":\"3\",\"AlarmTypeID\":\"NULL\",\"description\":\"Lamp\","
                    + "\"TypeID\":\"1\",\"ExternalAlarmCode\":\"E1\",\"ObjectTypeId\":null,\"hysteresis\":null}", cookies).Status);
                call = Sent(sql, "InsertNewConfigurationAlarm");
                Assert.Equal(new[] { "nvarchar CAM", "nvarchar NULL", "nvarchar Lamp", "nvarchar NULL", "int NULL" },
                    new[] { call.Parameter("@system"), call.Parameter("@alarmTypeId"), call.Parameter("@description"), call.Parameter("@objectTypeId"), call.Parameter("@hysteresis") });

                Assert.Equal(200, Call("SystemSettings.aspx/UpdateConfigurationAlarmOnSystemSettings", "{\"system\":\"VMS\",\"ID\":\"7\",\"severity\":\"2\",\"Alarmtype\":\"3\",\"description\":\"Door\","
                    + "\"externalalarmcode\":\"D1\",\"ObjectTypeId\":\"4\",\"hysteresis\":30}", cookies).Status);
                call = Sent(sql, "UpdateConfigurationAlarms");
                Assert.Equal(new[] { "nvarchar VMS", "nvarchar 7", "nvarchar 4", "int 30" },
                    new[] { call.Parameter("@system"), call.Parameter("@id"), call.Parameter("@objectTypeId"), call.Parameter("@hysteresis") });

                Assert.Equal("{\"d\":true}", Call("SystemSettings.aspx/DeleteAlarmOnSystemSettings", "{\"ID\":\"7\",\"system\":\"VMS\"}", cookies).Body);
                Assert.Equal("nvarchar 7", Sent(sql, "DeleteAlarmsOnSystemSettings").Parameter("@id"));
            }
        }

        [Fact]
        public void AUsersSkillsAreSetEvenToNone()
        {
            using (var sql = new TdsRecorder(1433))
            {
                var access = WebHostFixture.Proxy<WebDesktopApp.WS_Access.WS_Access2>();
                access.AddUserSkills(new[] { 3 }, 7);
                Assert.Contains("VALUES (3, 7)", Sent(sql, "DELETE FROM UserSkills where userId =  7").Text);
                access.AddUserSkills(new int[0], 7);
                Assert.DoesNotContain("INSERT", Sent(sql, "DELETE FROM UserSkills where userId =  7").Text);
            }
        }

        [Fact]
        public void FaultManagementWritesServiceLevels()
        {
            var cookies = WebHostFixture.Login();
            using (var sql = new TdsRecorder(1433))
            {
                // A new level goes with id 0 (the handler then reads back the row that an empty database lacks).
                Call("FaultManagementHandler.ashx?section=servicelevels&action=create&data=" + Uri.EscapeDataString("{\"servicelevel\":\"Gold\"}"), null, cookies);
                var call = Sent(sql, "INSERT INTO ServiceLevels (ServiceLevelID, Description) VALUES (@ServiceLevelID, @Description)");
                Assert.Equal("int 0", call.Parameter("@ServiceLevelID"));
                Assert.Equal("nvarchar Gold", call.Parameter("@Description"));

                Call("FaultManagementHandler.ashx?section=servicelevels&action=destroy&data=5", null, cookies);
                Assert.Equal("int 5", Sent(sql, "DELETE FROM ServiceLevels WHERE ServiceLevelID = @ServiceLevelID").Parameter("@ServiceLevelID"));

                Call("FaultManagementHandler.ashx?section=errors&action=update&data=" + Uri.EscapeDataString("{\"id\":12,\"servicelevelid\":5}"), null, cookies);
                call = Sent(sql, "UPDATE ControllerErrors SET ServiceLevelID = @ServiceLevelID WHERE ControllerErrorID = @ControllerErrorID");
                Assert.Equal("int 12", call.Parameter("@ControllerErrorID"));
                Assert.Equal("int 5", call.Parameter("@ServiceLevelID"));
            }
        }

        /// <summary>What 009 logged (its failed queries, whitespace folded) while the action ran.</summary>
        static string Logged(Action action)
        {
            string log = Path.Combine(WebHostFixture.Top, "009_WebServicesApp", "Log", "exceptionLog.txt");
            long start = File.Exists(log) ? new FileInfo(log).Length : 0;
            action();
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                return Regex.Replace(new StreamReader(stream).ReadToEnd(), @"\s+", " ").ToUpperInvariant();
            }
        }

        /// <summary>
        /// Without SQL Server (the recorder's empty answers would stop the pages' access log first): the
        /// pages run up to their data, asking 009 on the way for their defaults and system alarm types.
        /// </summary>
        [Fact]
        public void PagesAskForTheirDefaultsAndSystemAlarmTypes()
        {
            string settings = Logged(() => WebHostFixture.Get(D + "SystemSettings.aspx", WebHostFixture.Login("SYSTEMSETTINGS_ACCESS")));
            Assert.Contains("INSERT INTO SEVERITYMATRIX (ERRORSEVERITYID, OBJECTPRIORITYID, SELECTEDSEVERITYID) SELECT", settings);
            Assert.Contains("SELECT DESCRIPTION AS DESCR, MAPICONCOLOR AS SEVERITY_COLOR FROM ERRORSEVERITY", settings);

            string live = Logged(() => WebHostFixture.Get(D + "LiveStatus.aspx", WebHostFixture.Login("SYSTEMOVERVIEW_ACCESS")));
            Assert.Contains("SELECT CONTROLLERERRORTYPEID FROM CONTROLLERERRORTYPES WHERE DESCRIPTION = 'SYSTEM'", live);
            Assert.Contains("SELECT CAMERAALARMTYPEID FROM CAMERAALARMTYPES WHERE DESCRIPTION = 'SYSTEM'", live);
            // After the last system alarm type, the default blocking period from the system parameters.
            string after = live.Substring(live.IndexOf("FROM TUNNELALARMTYPES WHERE DESCRIPTION = 'SYSTEM'"));
            Assert.StartsWith("ERROR EXECUTING THE QUERY SELECT PARAMVALUE FROM SYSTEMPARAMETERS", after.Substring(after.IndexOf("ERROR EXECUTING THE QUERY")));
        }
    }
}

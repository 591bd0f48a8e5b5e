using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using SqlServer;
using WebDesktopApp;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The desktop shell of 003 (login, break and logout, desktop, users, settings, notifications,
    /// uploads, the UI/LogUser/Values API) through the host: each job runs up to its SOAP call to
    /// 009 and on to SQL Server (009's exceptionLog.txt names the query), or in full.
    /// </summary>
    [Collection("web host")]
    public class DesktopShellHostTests
    {
        const string Desktop = WebHostFixture.Desktop;
        static readonly string ServicesLog = Path.Combine(WebHostFixture.Top, "009_WebServicesApp", "Log", "exceptionLog.txt");

        /// <summary>What 009 logged while the action ran.</summary>
        static string Logged(Action action)
        {
            long start = File.Exists(ServicesLog) ? new FileInfo(ServicesLog).Length : 0;
            action();
            using (var stream = new FileStream(ServicesLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd().ToUpperInvariant();
            }
        }

        static (int Status, string Body) Post(string url, string contentType, byte[] body, CookieContainer cookies = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = contentType;
            req.AllowAutoRedirect = false;
            req.CookieContainer = cookies;
            using (var s = req.GetRequestStream()) s.Write(body, 0, body.Length);
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
            using (resp)
                return ((int)resp.StatusCode, new StreamReader(resp.GetResponseStream()).ReadToEnd());
        }

        [Fact]
        public void TheStartPageSendsToTheLoginFormWhereAWrongOrEmptyLoginIsRefused()
        {
            using (var sql = new TdsRecorder(1433))
            {
                // On an empty database the desktop's settings are in web.config already: on to the login form.
                var start = WebHostFixture.Get(Desktop);
                Assert.Equal(302, start.Status);
                Assert.Contains("/Frontend/2/Default.aspx", start.Body);

                var form = WebHostFixture.Get(Desktop + "Frontend/2/Default.aspx");
                Assert.Equal(200, form.Status);
                Assert.Contains("name=\"txtPassword\"", form.Body);
                Assert.Contains("<option selected=\"selected\" value=\"en\">", form.Body);

                // A local login, posted with the form's hidden fields: AuthenticateUser finds no user, then the failed access is registered.
                string hidden = string.Concat(Regex.Matches(form.Body, "name=\"(__\\w+)\" id=\"\\1\" value=\"([^\"]*)\"").Cast<Match>()
                    .Select(m => m.Groups[1].Value + "=" + Uri.EscapeDataString(m.Groups[2].Value) + "&"));
                foreach (string login in new[] { "txtUsername=operator1&txtPassword=wrong-pass", "txtUsername=&txtPassword=" })
                {
                    while (sql.Requests.TryTake(out _)) { }
                    var answer = Post(Desktop + "Frontend/2/Default.aspx", "application/x-www-form-urlencoded", Encoding.ASCII.GetBytes(hidden + login));
                    Assert.Contains("Wrong user name or password", answer.Body);
                    var sent = sql.Requests.ToArray();
                    Assert.Contains(sent, r => r.Procedure == "GetUserID");
                    Assert.Contains(sent, r => r.Procedure == "RegisterUserWebAccess");
                    Assert.Contains(sent, r => r.Text != null && r.Text.Contains("insert into LB_UserActions"));
                }
            }
        }

        [Fact]
        public void TheDesktopOfASessionUserReadsHisRolesThroughAPreparedStatementAndHisRootPageKeepsWebConfig()
        {
            string webConfig = Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "web.config");
            byte[] before = File.ReadAllBytes(webConfig);
            using (var sql = new TdsRecorder(1433))
            {
                var session = WebHostFixture.Login();
                var desktop = WebHostFixture.Get(Desktop + "Frontend/2/Default.aspx", session);
                Assert.Equal(200, desktop.Status);
                Assert.Contains("isLogged = true;", desktop.Body);
                var roles = sql.Requests.ToArray().First(r => r.Procedure == "sp_prepexec" && r.Text.Contains("WHERE UserID = @UserID and Description = 'Viewer'"));
                Assert.Equal("int 1", roles.Parameter("@UserID"));

                // The desktop chose the WM map server: the root page's coordinate-system step finds its setting and saves nothing.
                WebHostFixture.Get(Desktop, session);
                byte[] after = File.ReadAllBytes(webConfig);
                if (!after.SequenceEqual(before)) File.WriteAllBytes(webConfig, before);
                Assert.Equal(before, after);
            }
        }

        [Fact]
        public void BreakShowsTheLockScreenOfTheUserAndLogoutEmptiesTheSession()
        {
            var session = WebHostFixture.Login();
            (int Status, string Body) lockScreen = (0, null);
            Assert.Contains("INSERT INTO  USERWEBACCESSBREAKS", Logged(() => lockScreen = WebHostFixture.Get(Desktop + "Frontend/2/LockScreen.aspx?action=goOnBreak", session)));
            Assert.Equal(200, lockScreen.Status);
            Assert.Matches("id=\"loggedUser\".*operator", lockScreen.Body);
            Assert.Contains(">Password</label>", lockScreen.Body);  // the resource provider's text

            Assert.Equal(200, WebHostFixture.Get(Desktop + "ToolbarHandler.ashx", session).Status);
            WebHostFixture.Get(Desktop + "Frontend/2/Default.aspx?action=logout", session);
            Assert.Equal(401, WebHostFixture.Get(Desktop + "ToolbarHandler.ashx", session).Status);
        }

        [Fact]
        public void HandlersAndControllersWantASessionUser()
        {
            Assert.Equal(401, WebHostFixture.Get(Desktop + "UI_HANDLER.ashx").Status);
            Assert.NotEqual(200, WebHostFixture.Get(Desktop + "api/values/get").Status);

            var session = WebHostFixture.Login();
            Assert.Equal("OK", WebHostFixture.Get(Desktop + "RealTime.ashx?action=checkUserIsStillActive", session).Body);
            Assert.Equal("[\"value1\",\"value2\"]", WebHostFixture.Get(Desktop + "api/values/get", session).Body);
            Assert.Contains("INNER JOIN USERVIEWS UV", Logged(() =>
                Assert.Equal("[]", WebHostFixture.Get(Desktop + "api/ui/getuserviewconfigs", session).Body)));
        }

        [Fact]
        public void AnAlarmPutInTheNotifierIsThenMarkedSeen()
        {
            var session = WebHostFixture.Login();
            foreach (var page in new[] { "Frontend/2/Default.aspx/", "Default.aspx/" })
            {
                byte[] alarm = Encoding.UTF8.GetBytes("{\"instanceID\":5,\"AlarmDescription\":\"Door\",\"Description\":\"open\"}");
                Assert.Equal("{\"d\":true}", Post(Desktop + page + "PopulateNotifierSession", "application/json; charset=utf-8", alarm, session).Body);
                Assert.Equal("{\"d\":true}", Post(Desktop + page + "setAlarmAsSeenOnSession", "application/json; charset=utf-8", Encoding.UTF8.GetBytes("{\"instanceID\":5}"), session).Body);
            }
        }

        [Fact]
        public void TheSideBarsAlarmsWithoutASessionStartAreAllTheOpenOnes()
        {
            var session = WebHostFixture.Login();
            using (var sql = new TdsRecorder(1433))
            {
                WebHostFixture.Get(Desktop + "NotificationSideBarHandler.ashx?request=CamerasAlarm&notificationSessionStartDateTimeUtc=", session);
                var query = sql.Next();
                Assert.Contains("(@SessionStartUtc IS NULL OR DATEADD(", query.Text);
                Assert.Equal("nvarchar NULL", query.Parameter("@SessionStartUtc"));
            }
        }

        [Fact]
        public void WithoutASessionUserTheLockScreenLoginAndTheApiAnswerTheirRefusals()
        {
            // an expired session: the lock screen's login answers its JSON wrong-password text, the API 401
            var login = WebHostFixture.Get(Desktop + "Frontend/2/LockScreen.aspx?action=login");
            Assert.Equal(200, login.Status);
            Assert.Equal("\"Wrong user name or password\"", login.Body);
            Assert.Equal(401, WebHostFixture.Get(Desktop + "api/values/get").Status);
        }

        [Fact]
        public void SettingsAndNotificationPagesOpenOnTheMasterWithTheirScripts()
        {
            var session = WebHostFixture.Login("LOGBOOK_ACCESS", "SYSTEMOVERVIEW_ACCESS");
            Assert.Contains("fileId=ActiveUsers.js", WebHostFixture.Get(Desktop + "ActiveUsers.aspx", session).Body);
            Assert.Contains("fileId=NotificationTemplateConfigurator.js", WebHostFixture.Get(Desktop + "NotificationTemplateConfigurator.aspx", session).Body);
            Assert.Equal("{\"Count\":0,\"list\":null}", WebHostFixture.Get(Desktop + "NotificationTemplateConfiguratorHandler.ashx?request=getTemplateList", session).Body);
        }

        [Fact]
        public void EditingATemplateDeletesTheParametersItNoLongerHas()
        {
            using (var sql = new TdsRecorder(1433))
            {
                string data = "{\"templateId\":4,\"templateName\":\"T\",\"parameters\":[{\"parameterKey\":\"K1\"}],\"actions\":[],\"recipientList\":[],\"escalationReminderList\":[]}";
                var r = Post(Desktop + "NotificationTemplateConfiguratorHandler.ashx?request=editTemplate", "application/x-www-form-urlencoded",
                    Encoding.UTF8.GetBytes("data=" + Uri.EscapeDataString(data)), WebHostFixture.Login());
                Assert.Equal("{\"Error\":\"\",\"Result\":true}", r.Body);
                // the template keeps K1 only: any other parameter of template 4 goes
                var delete = Assert.Single(sql.Requests.ToArray(), q => (q.Text ?? "").StartsWith("DELETE FROM NM_TemplateParameters"));
                Assert.Equal("DELETE FROM NM_TemplateParameters WHERE TemplateId = @templateId AND ParameterKey NOT IN (@delKey0)", delete.Text);
                Assert.Equal(new[] { "int 4", "nvarchar K1" }, new[] { delete.Parameter("@templateId"), delete.Parameter("@delKey0") });
            }
        }

        [Fact]
        public void ApplicationLaunchersKeepTheApostrophesAndLineBreaksOfTheirTexts()
        {
            var context = new HttpContext(new HttpRequest("Applications.ashx", "http://localhost/Applications.ashx", "target=window"), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            var map = new Hashtable { { "ApplicationKey", "Map" }, { "Description", "Driver's map" }, { "Type", "2" }, { "Location", "" }, { "Parameters", "id={OBJECTID}\nx" } };
            new ExternalApplication { Data = new Hashtable { { "Map", map } } }.StoreInSession(context.Session);
            var script = (string)typeof(Applications).GetMethod("GetApplications", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Applications(), new object[] { "window", context.Session, context });
            Assert.Contains(@"var desc = 'Driver\u0027s map';", script);
            Assert.Contains(@"parent.openWindow('Map',desc2,'id={OBJECTID}\nx'.replace('{OBJECTID}',id), true);", script);
        }

        [Fact]
        public void UploadSavesTheAttachmentInTheAttachmentsFolder()
        {
            string boundary = "----w13";
            byte[] body = Encoding.ASCII.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"plan.png\"\r\nContent-Type: image/png\r\n\r\nPNG\r\n--" + boundary + "--\r\n");
            var answer = Post(Desktop + "Upload.aspx", "multipart/form-data; boundary=" + boundary, body);
            Assert.Contains("\"success\":true", answer.Body);
            string name = answer.Body.Split(new[] { "\"File\":\"" }, StringSplitOptions.None)[1].Split('"')[0];
            Assert.StartsWith("plan ", name);
            string saved = Path.Combine("/tmp", name);
            Assert.Equal("PNG", File.ReadAllText(saved));
            File.Delete(saved);
        }
    }

    /// <summary>The notification list's filter building (the WHERE text WS_LogManager gets).</summary>
    public class NotificationFilterTests
    {
        static string Filter(string json)
        {
            var method = typeof(NotificationHandler).GetMethod("GetFilterConditions", BindingFlags.Instance | BindingFlags.NonPublic);
            return (string)method.Invoke(new NotificationHandler(), new object[] { json });
        }

        [Fact]
        public void FiltersBecomeConditionsAndUnsafeOperatorsAreDropped()
        {
            Assert.Equal("O.ExternalCode = 5 AND E.EventDescription LIKE'%O''Brien%' AND E.EventDate>='2024-03-02'",
                Filter("[{property:'ObjectCode',operator:'eq',type:'int',value:5}," +
                       "{property:'EventDescription',operator:'LIKE',type:'string',value:\"O'Brien\"}," +
                       "{property:'ObjectCode',operator:'= 1; DROP',type:'int',value:1}," +
                       "{property:'ObjectCode',operator:'eq',type:'int',value:'1 OR 1=1'}," +
                       "{property:'EventDate',operator:'gt',type:'date',value:'2024-03-01'}]"));
            Assert.Null(Filter("[{property:'EventDate',operator:'<=',type:'date',value:'2024-03-01'},{property:'Group',operator:'!<>',type:'string',value:'x'}]"));
        }
    }
}

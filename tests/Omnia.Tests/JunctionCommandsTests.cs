using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;
using WebDesktopApp;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The 003 junction view, command, scheduler and diagram chunk: its pages and handlers through
    /// the running host, CommandManager's TCP command against a listener standing for the
    /// communication server, and the rules its jobs rest on in-process.
    /// </summary>
    [Collection("web host")]
    public class JunctionCommandsTests
    {
        static (int Status, string Body) Get(string path, CookieContainer cookies = null)
        {
            return WebHostFixture.Get(WebHostFixture.Desktop + path, cookies);
        }

        [Fact]
        public void JunctionEditingPagesRunOnTheirQueryAndTheBackgroundFolder()
        {
            Assert.Equal(302, Get("IntersectionMapSelection.aspx").Status);
            var cookies = WebHostFixture.Login("JUNCTIONVIEW_ACCESS", "JUNCTIONVIEW_EDIT");

            // no background stored (no SQL Server): the editor starts from SvgBackgrounds/blank.svg
            var background = Get("MgFunctions/ChangeIntersectionBackground.aspx?intersectionId=1", cookies);
            Assert.Equal(200, background.Status);
            Assert.Contains(">[None]</option>", background.Body);
            Assert.Contains("(1000.00 1000.00)", background.Body);

            var move = Get("MgFunctions/MoveIntersectionObject.aspx?ObjectId=lamp_1&type=lamp&Description=L1&width=10&height=12&iurl=x.svg", cookies);
            Assert.Equal(200, move.Status);
            Assert.Contains("<span id=\"lbInfo\">L1</span>", move.Body);
            Assert.Contains("e.max=2400;", move.Body);
            Assert.Contains("id=\"tbRotator\"", move.Body);
            Assert.Contains("value=\"10.00\"", move.Body);

            Assert.Contains("_selectedFieldId = '_selectedId';", Get("SelectIntersections.aspx", cookies).Body);

            // a full postback of the junction map gives the event viewer's script its rights again
            using (new SqlServer.TdsRecorder(1433))
            using (var wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                wc.Headers[HttpRequestHeader.Cookie] = cookies.GetCookieHeader(new Uri(WebHostFixture.Desktop));
                Assert.Contains("var rights_BUS_TRACKING_REPORT = false;", wc.UploadString(WebHostFixture.Desktop + "IntersectionMap.aspx?id=1", "__EVENTTARGET="));
            }
        }

        [Fact]
        public void CommandPanelsRunUpToTheServices()
        {
            Assert.Equal(401, Get("ForceStatusHandler.ashx?request=getForceOfflineReasons").Status);
            var cookies = WebHostFixture.Login("COMMANDPANEL_ACCESS", "COMMANDPANEL");

            Assert.Equal("[]", Get("ForceStatusHandler.ashx?request=getForceOfflineReasons", cookies).Body);

            var scats = Get("MgFunctions/ScatsCommandPanel.aspx?controllers=5", cookies);
            Assert.Equal(200, scats.Status);
            Assert.Contains("var controllerId = 5;", scats.Body);
            Assert.Contains("var ControllerObjectsArray = [  ];var isSingleController = false;", scats.Body);
            Assert.Equal(302, Get("MgFunctions/ScatsCommandPanel.aspx?controllers=5:6", cookies).Status);

            // the roadside unit's description is read through 009 from SQL Server, which is absent
            var rsu = Get("MgFunctions/UserCommandsPanel.aspx?ID=p1&roadsideunits=4", cookies);
            Assert.Equal(500, rsu.Status);
            Assert.Contains("SqlException", rsu.Body);
        }

        [Fact]
        public void ScatsLockAndTrimCommandIsLookedUpWithItsNameAsAParameter()
        {
            var cookies = WebHostFixture.Login("COMMANDPANEL_ACCESS", "COMMANDPANEL");
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                // no command is stored (no rows): the panel answers its database error
                Assert.Equal("Database error", Get("ScatsCommandPanelHandler.ashx?request=sendCommandRemoveLockAndTrim&commandNumber=3&value=1", cookies).Body);
                var call = sql.Requests.Single(c => (c.Text ?? "").Contains("FROM UC_CommandGroups CG"));
                Assert.Contains("WHERE 1 = 1  AND C.Name = @where0", call.Text);
                Assert.Equal("nvarchar ScatsRunLocksAndTrims$3", call.Parameter("@where0"));
            }
        }

        [Fact]
        public void CommandManagerSendsTheRequestToTheCommunicationServer()
        {
            // the host reads both settings from 003's web.config; here they are set as it names them
            var webConfig = XDocument.Load(Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "web.config"));
            string port = webConfig.Descendants("add").First(a => (string)a.Attribute("key") == "serverTcpPort").Attribute("value").Value;
            // a SOAP proxy puts Mono's web configuration in place first, which would not hold this test's setting
            WebHostFixture.Proxy<WebDesktopApp.WS_Status.WS_Status2>().Dispose();
            ConfigurationManager.AppSettings.Set("serverTcpPort", port);

            // nothing listens: the connection error is the command's error
            var manager = new CommandManager();
            Assert.False(manager.SendControllerRestartCommand(1, 5, "note", false, DateTime.Now));
            Assert.False(string.IsNullOrEmpty(manager.LastErrorDescr));

            var listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            try
            {
                var server = Task.Run(() =>
                {
                    using (var client = listener.AcceptTcpClient())
                    {
                        var header = new byte[18];
                        int read = 0;
                        while (read < header.Length) read += client.GetStream().Read(header, read, header.Length - read);
                        client.GetStream().Write(new byte[20], 0, 20);
                        return Tuple.Create(header, ((IPEndPoint)client.Client.RemoteEndPoint).Port);
                    }
                });
                // the request id is 0: 009 stores no request without SQL Server
                var sender = new CommandManager();
                Assert.True(sender.SendControllerRestartCommand(1, 5, "note", false, DateTime.Now), sender.LastErrorDescr);
                var sent = server.Result.Item1;
                int sourcePort = server.Result.Item2;
                Assert.Equal(new byte[] { 4, 127, 0, 0, 1 }, new[] { sent[0], sent[1], sent[2], sent[3], sent[4] });
                Assert.Equal(sourcePort, sent[5] + (sent[6] << 8));
                Assert.Equal(18, sent[7]);
                Assert.Equal(new byte[4], new[] { sent[8], sent[9], sent[10], sent[11] });
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void SchedulerAndDiagramPagesAndHandlersAnswer()
        {
            var cookies = WebHostFixture.Login("TIMESPACEDIAGRAM_EDIT", "SIGNALGROUPDIAGRAM_ACCESS", "MAPVIEW_ACCESS", "COMMANDSCHEDULER_ACCESS");

            Assert.Equal("[]", Get("Scheduler.ashx?action=request&logId=1&tlcId=5", cookies).Body);
            Assert.Equal("{\"list\":[{\"ConfigurationType\":0,\"ConfigurationTypeDescription\":\"PRIVATE\"},{\"ConfigurationType\":1,\"ConfigurationTypeDescription\":\"PUBLIC\"}],\"Count\":2}",
                Get("TSDSelector.ashx?objType=conftypedata", cookies).Body);

            var editor = Get("TSDEditor.aspx?configId=7", cookies).Body;
            Assert.Contains("configurationId:7,", editor);
            Assert.Contains("var MAX_GROUPS = 30;", editor);
            Assert.Contains("var showBtnLogSearch=false;var controllers='5';", Get("Runner.aspx?showLogSearch=0&controllers=5", cookies).Body);
            Assert.Contains(@"var sRoadCode = 'O\u00271';", Get("SCATSPhases.aspx?roadCode=O'1", cookies).Body);
            Assert.Equal(200, Get("CommandsScheduler.aspx", cookies).Status);
            Assert.Contains("{xtype:'button',text:\"Plan 1\",iconCls:\"icon-calendar\",pressed:true,cls:\"SchedulerPaned\"}", Get("ScheduleList.aspx", cookies).Body);
            Assert.Contains("var _controllerID = 7;", Get("SGD.aspx?controllerId=007", cookies).Body);
        }

        [Fact]
        public void ScheduledCommandsAreListedAndDeletedOnlyWithTheSchedulersRight()
        {
            string Call(CookieContainer cookies, string method, string json)
            {
                using (var wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    wc.Headers[HttpRequestHeader.Cookie] = cookies.GetCookieHeader(new Uri(WebHostFixture.Desktop));
                    return wc.UploadString(WebHostFixture.Desktop + "CommandsScheduler.aspx/" + method, json);
                }
            }
            using (var sql = new SqlServer.TdsRecorder(1433))
            {
                // a user without the page's right lists and deletes nothing; one with it deletes the request
                var other = WebHostFixture.Login("MAPVIEW_ACCESS");
                Assert.Equal("{\"d\":[]}", Call(other, "GetScheduledData", "{}"));
                Assert.Equal("{\"d\":false}", Call(other, "DeleteScheduledCommand", "{\"RequestID\":3}"));
                Assert.DoesNotContain(sql.Requests.ToArray(), r => r.Procedure != null && r.Procedure.Contains("ShowActiveScheduledCommand"));
                Assert.Equal("{\"d\":true}", Call(WebHostFixture.Login("COMMANDSCHEDULER_ACCESS"), "DeleteScheduledCommand", "{\"RequestID\":3}"));
                var delete = sql.Requests.ToArray().Single(r => r.Procedure != null && r.Procedure.Contains("DeleteScheduledCommand"));
                Assert.Equal("int 3", delete.Parameter("@RequestID"));
            }
        }

        [Fact]
        public void TimeSpaceSelectorFiltersMatchJsonNumbersAndTextIgnoringCase()
        {
            var data = new TSDSelectorHandler.NData { Description = "Main Corridor", Creator = "Anna", ConfigurationType = 1 };
            // Json.NET hands the list values of a filter over as long
            Assert.True(new TSDSelectorHandler.Filter { Field = TSDSelectorHandler.Filter.FieldEnum.VISIBILITY, Value = 1L }.match(data));
            Assert.False(new TSDSelectorHandler.Filter { Field = TSDSelectorHandler.Filter.FieldEnum.VISIBILITY, Value = -1L }.match(data));
            Assert.True(new TSDSelectorHandler.Filter { Field = TSDSelectorHandler.Filter.FieldEnum.DESCRIPTION, Value = "corridor" }.match(data));
            Assert.False(new TSDSelectorHandler.Filter { Field = TSDSelectorHandler.Filter.FieldEnum.CREATOR, Op = TSDSelectorHandler.Filter.OperationEnum.EQUALS, Value = "ann" }.match(data));
        }

        [Fact]
        public void TimeSpaceGroupAddedAgainAfterItsCopiesWereReorderedGetsAFreeKey()
        {
            var page = new TimeSpacePage();
            var list = new CustomControls.OListBox();
            typeof(TimeSpacePage).GetField("_lbSelectedGroups", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, list);
            page.SelectedGroups = new System.Collections.Hashtable();
            var add = typeof(TimeSpacePage).GetMethod("AddGroup", BindingFlags.Instance | BindingFlags.NonPublic);
            Action addGroup = () => add.Invoke(page, new object[] { 12, "T12", "3", "G3", "G3", "0", "100" });

            addGroup();
            addGroup();
            // the second copy moved above the first
            var second = list.Items[1];
            list.Items.RemoveAt(1);
            list.Items.Insert(0, second);
            addGroup();
            Assert.Equal(new[] { "12;3;1", "12;3;0", "12;3;2" }, list.Items.Cast<System.Web.UI.WebControls.ListItem>().Select(i => i.Value));
            Assert.Equal(3, page.SelectedGroups.Count);
        }

        [Fact]
        public void DiagramStylesKeepOnlyItemsWhoseImagesExist()
        {
            string root = Path.Combine(Path.GetTempPath(), "w15styles" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(root + "Img");
            // the code's own path (with a backslash): the file itself where MONO_IOMAP maps it, as
            // under host/start and .ci/run, else a file of that name
            foreach (var image in new[] { "mid.png", "top.png" })
                File.WriteAllText(root + "Img\\" + image, "");
            File.WriteAllText(root + "styles.xml",
                "<styles><item type='1' status='2' top-image='top.png' middle-image='mid.png' bottom-image='none.png' top-and-bottom-mode='fixed' middle-mode='repeat' middle-onchange-image='x.png'/>" +
                "<item type='3' status='0' top-image='' middle-image='gone.png' bottom-image='' top-and-bottom-mode='' middle-mode='' middle-onchange-image=''/></styles>");
            try
            {
                var manager = new WebDesktopApp.Classes.DiagramManager();
                Assert.Equal("{type:1,status:2,topImageSrc:'top.png',middleImageSrc:'mid.png',bottomImageSrc:'',topAndBottomMode:'fixed',middleMode:'repeat',middleOnchangeImageSrc:'x.png',topImage: null,middleImage: null,bottomImage: null,middleOnchangeImage: null}",
                    manager.LoadStyles(root + "styles.xml", root));
                Assert.Equal("", manager.LoadStyles(root + "missing.xml", root));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void JunctionMapStoreThatTheServiceRefusesFails()
        {
            // a listener stands for 009's topology service: no symbols, and the object's store refused
            int port = TestPorts.Free();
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
                        string method = c.Request.Headers["SOAPAction"].Trim('"').Replace("http://omnia.elvovia.it/", "");
                        var body = System.Text.Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><" + method + "Response xmlns=\"http://omnia.elvovia.it/\"><"
                            + method + "Result>" + (method == "SetUIIntersectionObject" ? "false" : "") + "</" + method + "Result></" + method + "Response></soap:Body></soap:Envelope>");
                        c.Response.ContentType = "text/xml; charset=utf-8";
                        c.Response.OutputStream.Write(body, 0, body.Length);
                        c.Response.Close();
                    }
                });
                var domain = AppDomain.CreateDomain("junction", null, AppDomain.CurrentDomain.SetupInformation);
                domain.SetData(".appPath", Path.Combine(WebHostFixture.Top, "003_WebDesktopApp") + "/");
                domain.SetData(".appVPath", "/");
                var runner = (StoreRunner)domain.CreateInstanceAndUnwrap(typeof(StoreRunner).Assembly.FullName, typeof(StoreRunner).FullName);
                Assert.Equal("Configuration was not saved.", runner.Store($"http://127.0.0.1:{port}/"));
                AppDomain.Unload(domain);
            }
        }

        /// <summary>Runs IntersectionMap.StoreConfiguration on a session with one moved lamp, with 009's topology service at the address given.</summary>
        public class StoreRunner : MarshalByRefObject
        {
            public string Store(string topologyUrl)
            {
                var settings = (ApplicationSettingsBase)typeof(WebDesktopApp.WS_Topology.WS_Topology2).Assembly.GetType("WebDesktopApp.Properties.Settings").GetProperty("Default").GetValue(null);
                settings["WebDesktopApp_WS_Topology_WS_Topology2"] = topologyUrl;
                var context = new System.Web.HttpContext(new System.Web.HttpRequest("IntersectionMap.aspx", "http://localhost/IntersectionMap.aspx", ""), new System.Web.HttpResponse(new StringWriter()));
                System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(context, new System.Web.SessionState.HttpSessionStateContainer("s1", new System.Web.SessionState.SessionStateItemCollection(),
                    new System.Web.HttpStaticObjectsCollection(), 20, true, System.Web.HttpCookieMode.UseCookies, System.Web.SessionState.SessionStateMode.InProc, false));
                context.Session["_iIntersectionId"] = 1;
                context.Session["ModifiedObjects"] = new System.Collections.ArrayList { new object[] { "lamp_5", "lamp", 1.5, 2.0, 10.0, 12.0, 0, "lamp_1.svg", "" } };
                System.Web.HttpContext.Current = context;
                try { IntersectionMap.StoreConfiguration(); return "stored"; }
                catch (Exception e) { return e.Message; }
            }
        }
    }
}

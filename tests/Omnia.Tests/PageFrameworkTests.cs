using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using WebDesktopApp;
using WebDesktopApp.WS_Access;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The 003 page framework: OMNIAPage's access check run in-process (in a domain set up like the
    /// web application's), the layout rules, and through the host the OMNIA master with
    /// its layout script and JavaScriptHandler.
    /// </summary>
    public class PageFrameworkTests
    {
        class MapPage : OMNIAPage
        {
            public string UserName;
            public override string GetPageAccessFunctionCode() { return "MAPVIEW_ACCESS"; }
            public override bool LogAccess() { return false; }
            protected override void OnInit(EventArgs e) { Controls.Add(new HtmlHead()); base.OnInit(e); }
            protected override void OnLoad(EventArgs e) { base.OnLoad(e); UserName = CurrentUser?._strUsername; }
        }

        /// <summary>
        /// Opens the page in its own application domain, set up like the web application's, so that
        /// the test domain's configuration stays its own. Returns status, redirect and user name.
        /// </summary>
        public class PageRunner : MarshalByRefObject
        {
            public string[] Open(bool withUser, string function)
            {
                var rights = new DataTable();
                rights.Columns.Add("FunctionCode");
                rights.Columns.Add("AreaID", typeof(int));
                rights.Columns.Add("ObjectTypeID", typeof(int));
                rights.Rows.Add(function, 1, (int)OmniaUserRights.OBJECT_TYPE.SYSTEM);
                var userRights = new OmniaUserRights();
                userRights.LoadRights(rights);

                var response = new HttpResponse(new StringWriter());
                var context = new HttpContext(new HttpRequest("MapView.aspx", "http://localhost/MapView.aspx", ""), response);
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                context.Session["Culture"] = "en-US";
                context.Session["currentUser"] = withUser ? new User { _strUsername = "op" } : null;
                userRights.StoreRightsInSession(context.Session);
                var page = new MapPage();
                HttpContext.Current = context;
                page.ProcessRequest(context);
                return new[] { response.StatusCode.ToString(), response.RedirectLocation, page.UserName };
            }

            /// <summary>The user whose favorites the desktop's memo control reads, in a session without a user; and the status.</summary>
            public string[] MemoUserWithoutSessionUser()
            {
                var response = new HttpResponse(new StringWriter());
                var context = new HttpContext(new HttpRequest("Default.aspx", "http://localhost/Default.aspx", ""), response);
                SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                HttpContext.Current = context;
                int user = new Controls_UserMemo { Page = new System.Web.UI.Page() }.UserID();
                return new[] { response.StatusCode.ToString(), user.ToString() };
            }
        }

        static string[] Open(bool withUser, string function)
        {
            return Run(runner => runner.Open(withUser, function));
        }

        static string[] Run(Func<PageRunner, string[]> call)
        {
            var domain = AppDomain.CreateDomain("page", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData(".appPath", Path.Combine(WebHostFixture.Top, "003_WebDesktopApp") + "/");
            domain.SetData(".appVPath", "/");
            try { return call((PageRunner)domain.CreateInstanceAndUnwrap(typeof(PageRunner).Assembly.FullName, typeof(PageRunner).FullName)); }
            finally { AppDomain.Unload(domain); }
        }

        [Fact]
        public void OmniaPageLetsInOnlyUsersWithTheRightOfThePage()
        {
            Assert.Equal(new[] { "200", null, "op" }, Open(true, "MAPVIEW_ACCESS"));

            Assert.Equal(new[] { "302", "/notAllowed.aspx?functionCode=MAPVIEW_ACCESS", "op" }, Open(true, "EVENTS_ACCESS"));

            var noUser = Open(false, "MAPVIEW_ACCESS");
            Assert.Equal("302", noUser[0]);
            Assert.StartsWith("/SessionExpired.aspx?req=http%3a%2f%2flocalhost%2fMapView.aspx", noUser[1]);

            // the desktop's memo control reads and writes no one's favorites without a session user
            Assert.Equal(new[] { "401", "0" }, Run(runner => runner.MemoUserWithoutSessionUser()));
        }

        [Fact]
        public void MapConvertersProjectWgs84OntoTheMapAndBack()
        {
            Assert.False(Global.IsMapSystemLoaded());
            Global.SwitchMapServer((int)OmniaMapType.WM);
            double[] map = Global.GetCoordinateConverter().MathTransform.Transform(new[] { 10.0, 45.0 });
            Assert.Equal(1113194.91, map[0], 2);
            double[] back = Global.GetCoordinateUnConverter().MathTransform.Transform(map);
            Assert.Equal(10.0, back[0], 6);
            Assert.Equal(45.0, back[1], 6);
        }

        [Fact]
        public void LayoutRendersTheVisibleRegionsInTheViewportOfItsExtVersion()
        {
            var layout = new Layout();
            Assert.False(layout.AtLeastOneRegionToRender());
            layout.CenterRegion.Visible = true;
            layout.WestRegion.Visible = true;
            layout.WestRegion.Width = 300;
            layout.WestRegion.Collapsed = false;
            layout.EastRegion.AddComponent(new ExtComponents.ExtJavascriptControl("eastPanelID", "eastPanel"));
            Assert.False(layout.AtLeastOneRegionToRender());

            layout.CenterRegion.AddComponent(new ExtComponents.ExtJavascriptControl("myPanelId", "myPanel"));
            Assert.Equal("Ext.onReady(function(){new Ext.Viewport({layout:'border',items:[{region:'center',autoScroll:true,items:[myPanel]}]});});", layout.GetLayoutScript());

            layout.RenderAnyWay = true;
            layout.is4Layout = true;
            Assert.Equal("Ext.onReady(function(){Ext.create('Ext.container.Viewport',{layout:'border',items:["
                + "{region:'west',autoScroll:true,width:300,minSize:0,maxSize:50,split:true,collapsible:true,collapsed:false,items:[]},"
                + "{region:'center',autoScroll:true,items:[myPanel]}]});});", layout.GetLayoutScript());
        }
    }

    [Collection("web host")]
    public class PageFrameworkHostTests
    {
        [Fact]
        public void MasterPutsTheFrameworkBeforeThePageScriptsAndBuildsTheLayout()
        {
            var page = WebHostFixture.Get(WebHostFixture.Desktop + "Template.aspx");
            Assert.Equal(200, page.Status);
            int framework = page.Body.IndexOf("<script src=\"ext510/ext-all.js\"");
            Assert.True(framework > 0 && framework < page.Body.IndexOf("Scripts/Template.js"));
            Assert.Contains("Ext.create('Ext.container.Viewport',{layout:'border',items:[{region:'center',layout:\"border\",autoScroll:false,items:[myPanel]}]});", page.Body);
            Assert.Contains("PageMethods.PageServiceRequest", page.Body);
        }

        [Fact]
        public void AnUnknownLanguageLeavesThePagesAndHandlersOfTheSessionAnswering()
        {
            var session = WebHostFixture.Login();
            Assert.Equal(200, WebHostFixture.Get(WebHostFixture.Desktop + "Template.aspx?lang=english", session).Status);
            Assert.Equal(200, WebHostFixture.Get(WebHostFixture.Desktop + "Template.aspx", session).Status);
            Assert.Equal("OK", WebHostFixture.Get(WebHostFixture.Desktop + "RealTime.ashx?action=checkUserIsStillActive&lang=english", session).Body);
        }

        [Fact]
        public void JavaScriptHandlerServesOnlyExistingScripts()
        {
            var scripts = Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "Scripts");
            bool created = !Directory.Exists(scripts);
            Directory.CreateDirectory(scripts);
            File.WriteAllText(Path.Combine(scripts, "PageFrameworkTests.js"), "var pageFrameworkTests = 1;");
            try
            {
                var file = WebHostFixture.Get(WebHostFixture.Desktop + "JavaScriptHandler.ashx?fileId=PageFrameworkTests.js");
                Assert.Equal(200, file.Status);
                Assert.Equal("var pageFrameworkTests = 1;", file.Body);
                Assert.Equal(404, WebHostFixture.Get(WebHostFixture.Desktop + "JavaScriptHandler.ashx?fileId=Missing.js").Status);
                Assert.Equal(401, WebHostFixture.Get(WebHostFixture.Desktop + "JavaScriptHandler.ashx?fileId=../web.config").Status);
            }
            finally
            {
                File.Delete(Path.Combine(scripts, "PageFrameworkTests.js"));
                if (created) Directory.Delete(scripts);
            }
        }
    }
}

using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// Starts the two web sites through the README's start command (host/start) for the tests
    /// of the "web host" collection, unless they already answer, and stops them afterwards.
    /// </summary>
    public sealed class WebHostFixture : IDisposable
    {
        public const string Desktop = "http://127.0.0.1:8080/";
        public const string Services = "http://127.0.0.1:8081/";
        readonly bool started;
        readonly string testSession = Path.Combine(Top, "003_WebDesktopApp", "TestSession.ashx");

        public static string Top
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Omnia.slnx"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        /// <summary>
        /// A 003 proxy at the service's URL, set as 003's web.config sets it (Mono's settings provider reads
        /// only the test program's config).
        /// </summary>
        public static T Proxy<T>() where T : SoapHttpClientProtocol, new()
        {
            var settings = (ApplicationSettingsBase)typeof(T).Assembly.GetType("WebDesktopApp.Properties.Settings").GetProperty("Default").GetValue(null);
            settings[typeof(T).Namespace.Replace('.', '_') + "_" + typeof(T).Name] = Services + typeof(T).Name + ".asmx";
            return new T();
        }

        public WebHostFixture()
        {
            File.Copy(Path.Combine(Top, "tests", "Omnia.Tests", "web", "TestSession.ashx"), testSession, true);
            // the tests put their own recorders (TdsRecorder) on SQL Server's port: a host with its stand-in there is restarted without it
            if (Answers(Services) && Answers(Desktop) && !File.Exists(Path.Combine(Top, ".host", "stubs_SqlServer.pid"))) return;
            Run(Path.Combine(Top, "host", "start"), "--no-sqlserver");
            started = true;
        }

        public void Dispose()
        {
            File.Delete(testSession);
            if (started) Run(Path.Combine(Top, "host", "stop"));
        }

        static void Run(string script, string arguments = "")
        {
            var p = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + arguments) { UseShellExecute = false });
            p.WaitForExit(180000);
        }

        static bool Answers(string url)
        {
            try { Get(url); return true; } catch { return false; }
        }

        /// <summary>
        /// A cookie jar whose session holds a logged-in user with the given rights (function codes),
        /// put there by the test helper TestSession.ashx.
        /// </summary>
        public static CookieContainer Login(params string[] functions)
        {
            var cookies = new CookieContainer();
            var r = Get(Desktop + "TestSession.ashx?functions=" + string.Join(",", functions), cookies);
            if (r.Status != 200) throw new InvalidOperationException("TestSession.ashx answers " + r.Status + ": " + r.Body);
            return cookies;
        }

        /// <summary>GET a URL: the status code and the body, whatever the status.</summary>
        public static (int Status, string Body) Get(string url, CookieContainer cookies = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            req.AllowAutoRedirect = false;
            req.CookieContainer = cookies;
            req.Timeout = 120000;
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException e) when (e.Response != null) { resp = (HttpWebResponse)e.Response; }
            using (resp)
            using (var r = new StreamReader(resp.GetResponseStream()))
                return ((int)resp.StatusCode, r.ReadToEnd());
        }
    }

    [CollectionDefinition("web host")]
    public class WebHostCollection : ICollectionFixture<WebHostFixture> { }

    [Collection("web host")]
    public class WebHostTests
    {
        [Fact]
        public void BothSitesServeTheirCompiledClasses()
        {
            var wsdl = WebHostFixture.Get(WebHostFixture.Services + "WS_DataExport.asmx?WSDL");
            Assert.Equal(200, wsdl.Status);
            Assert.Contains("name=\"GetAllAlarms\"", wsdl.Body);

            var page = WebHostFixture.Get(WebHostFixture.Desktop + "SessionExpired.aspx?req=/MapView.aspx");
            Assert.Equal(200, page.Status);
            Assert.Contains("req=%2fMapView.aspx", page.Body);
        }
    }
}

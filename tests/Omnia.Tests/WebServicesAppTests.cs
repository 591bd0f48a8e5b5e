using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>009_WebServicesApp through the web host: the services' WSDL and SecurityHttpModule's IP filter; and its input check (OmniaUtils).</summary>
    [Collection("web host")]
    public class WebServicesAppTests
    {
        static string Root => Path.Combine(WebHostFixture.Top, "009_WebServicesApp");

        /// <summary>
        /// Each .asmx whose class is built answers ?WSDL with every [WebMethod] of its class (inherited ones
        /// included) as an operation in the class's SOAP namespace, which is the one 003's proxy for it uses.
        /// </summary>
        [Fact]
        public void EachBuiltServiceListsItsWebMethodsInTheProxysNamespace()
        {
            var asm = Assembly.LoadFrom(Path.Combine(Root, "bin", "WebServicesApp.dll"));
            var proxyNs = Directory.GetFiles(Path.Combine(WebHostFixture.Top, "003_WebDesktopApp", "src", "WebDesktopApp"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "WebServiceBinding(?:Attribute)?\\(Name\\s*=\\s*\"(\\w+)Soap\",\\s*Namespace\\s*=\\s*\"([^\"]+)\"").Cast<Match>())
                .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value);
            int served = 0;
            foreach (var asmx in Directory.GetFiles(Root, "*.asmx"))
            {
                var type = asm.GetType(Regex.Match(File.ReadAllText(asmx), "Class=\"([^\"]+)\"").Groups[1].Value);
                if (type == null) continue; // its class still waits for another part
                var name = Path.GetFileNameWithoutExtension(asmx);
                var wsdl = WebHostFixture.Get(WebHostFixture.Services + name + ".asmx?WSDL");
                Assert.True(wsdl.Status == 200, name + " answers " + wsdl.Status);
                var ns = type.GetCustomAttribute<WebServiceAttribute>().Namespace;
                if (proxyNs.ContainsKey(name)) Assert.Equal(proxyNs[name], ns);
                foreach (var m in type.GetMethods())
                {
                    // an override without its own [WebMethod] is not a web method (as ASMX serves it)
                    var wm = m.GetCustomAttribute<WebMethodAttribute>(false);
                    if (wm == null) continue;
                    var op = string.IsNullOrEmpty(wm.MessageName) ? m.Name : wm.MessageName;
                    Assert.True(wsdl.Body.Contains("soapAction=\"" + ns + op + "\""), name + " lacks " + op);
                }
                served++;
            }
            Assert.True(served >= 12, served + " services served");
        }

        /// <summary>The status line and body of a GET sent from a given local address, with an X-Forwarded-For header if given.</summary>
        static (int Status, string Body) GetFrom(string source, string forwardedFor = null)
        {
            using (var tcp = new TcpClient(new IPEndPoint(IPAddress.Parse(source), 0)))
            {
                tcp.Connect("127.0.0.1", new Uri(WebHostFixture.Services).Port);
                var request = "GET /WS_DataExport.asmx?WSDL HTTP/1.0\r\nHost: 127.0.0.1\r\n"
                    + (forwardedFor == null ? "" : "X-Forwarded-For: " + forwardedFor + "\r\n") + "\r\n";
                var bytes = Encoding.ASCII.GetBytes(request);
                tcp.GetStream().Write(bytes, 0, bytes.Length);
                var response = new StreamReader(tcp.GetStream()).ReadToEnd();
                return (int.Parse(response.Split(' ')[1]), response.Substring(response.IndexOf("\r\n\r\n") + 4));
            }
        }

        [Fact]
        public void SqlInjectionCheckPassesWordsAndAddressesThatOnlyHoldAKeyword()
        {
            Assert.False(OmniaUtils.Utilities.checkForSQLInjection("Weekend portable recreation, info@example.com"));
        }

        [Fact]
        public void IpFilterAllowsListedClientsAndDeniesTheRestThroughTheStarRule()
        {
            Assert.Equal(200, GetFrom("127.0.0.1").Status);
            var denied = GetFrom("127.0.0.2");
            Assert.Equal(403, denied.Status);
            Assert.Equal("", denied.Body);
            Assert.Contains("client 127.0.0.2 blocked", File.ReadAllText(Path.Combine(Root, "Log", "exceptionLog.txt")));
        }

        [Fact]
        public void IpFilterJudgesTheLastForwardedAddressOnlyWhenTheProxyIsAllowed()
        {
            Assert.Equal(403, GetFrom("127.0.0.1", "10.1.2.3").Status);
            Assert.Equal(200, GetFrom("127.0.0.1", "10.1.2.3, 127.0.0.1").Status);
            Assert.Equal(403, GetFrom("127.0.0.2", "127.0.0.1").Status);
        }
    }
}

using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// The desktop's SOAP proxies (003) against the running services (009): one call per proxy,
    /// built as the desktop builds it, and the proxy's operations against the service's WSDL.
    /// </summary>
    [Collection("web host")]
    public class ProxyTests
    {
        static readonly string Desktop = Path.Combine(WebHostFixture.Top, "003_WebDesktopApp");
        static readonly Assembly Proxies = Assembly.LoadFrom(Path.Combine(Desktop, "bin", "WebDesktopApp.dll"));
        static readonly ApplicationSettingsBase Settings =
            (ApplicationSettingsBase)Proxies.GetType("WebDesktopApp.Properties.Settings").GetProperty("Default").GetValue(null);

        static ProxyTests()
        {
            // The web host loads Properties.Settings from 003's web.config; Mono's settings provider
            // reads only the config of the process's own program, so the test loads the same file.
            foreach (var setting in XDocument.Load(Path.Combine(Desktop, "web.config"))
                         .Descendants("WebDesktopApp.Properties.Settings").Elements("setting"))
                Settings[(string)setting.Attribute("name")] = (string)setting.Element("value");
        }

        [Fact]
        public void EveryProxyUrlComesFromWebConfigAndPointsAtTheServices()
        {
            foreach (SettingsProperty property in Settings.Properties)
                Assert.StartsWith(WebHostFixture.Services, (string)Settings[property.Name]);
            var access = (SoapHttpClientProtocol)Activator.CreateInstance(Proxies.GetType("WebDesktopApp.WS_Access.WS_Access2"));
            Assert.Equal(WebHostFixture.Services + "WS_Access2.asmx", access.Url);
        }

        [Theory]
        [InlineData("WS_Configuration.WS_Configuration", "GetUserById", 1)]
        [InlineData("WS_Events.WS_Events", "GetTypeList", "EN")]
        [InlineData("WS_Gartatro.WS_Gartatro", "GetPanelsByCorridor", 1)]
        [InlineData("WS_ServiceRequest.WS_ServiceRequest", "GetColumns", 1)]
        [InlineData("WS_Status.WS_Status2", "SRGetControllerStatusList")]
        [InlineData("WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator", "GetTemplateList")]
        [InlineData("WS_TimeSpaceDiagram.WS_TimeSpaceDiagram", "TSDCanvasGetConfigurations", 1, 1)]
        [InlineData("WS_Videowall.WS_Videowall", "DisplayList")]
        [InlineData("WS_Map.WS_Map", "GetMapFiltersByUserId", 1)]
        [InlineData("WS_Simulations.WS_Simulations", "GetSimulationResults", 1)]
        [InlineData("WS_PublicTransport.WS_PublicTransport", "GetVehicleLocations", 1, 1, "2024-01-01")]
        [InlineData("WS_Access.WS_Access2", "AuthenticateUser", "user", "password", "domain")]
        [InlineData("WS_Corridor.WS_Corridor", "GetCorridors", 0, 10, "", "")]
        [InlineData("WS_Topology.WS_Topology2", "GetAreas")]
        [InlineData("WS_TrafficData.WS_TrafficData2", "DM_GetParkingHouseParameter", 1)]
        [InlineData("WS_Search.WS_Search", "SOGetVmsStatusList")]
        [InlineData("WS_Notification.WS_Notification", "GetNotifications", 1)]
        [InlineData("WS_UC_Requests.WS_UC_Requests", "GetUserFullname", 1)]
        [InlineData("WS_Diagnostic.WS_Diagnostic2", "GetControllerRequests")]
        [InlineData("WS_LogManager.WS_LogManager", "GetLogs", 1)]
        [InlineData("WS_Configuration.WS_EventsStatus", "GetImpGen", true, 1, false, 0)]
        public void ProxyCallRunsInTheService(string proxyType, string method, params object[] args)
        {
            var proxy = (SoapHttpClientProtocol)Activator.CreateInstance(Proxies.GetType("WebDesktopApp." + proxyType));
            MethodInfo call = proxy.GetType().GetMethods().Single(m => m.Name == method && m.GetParameters().Length == args.Length);
            object[] values = call.GetParameters()
                .Select((p, i) => Convert.ChangeType(args[i], p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType, CultureInfo.InvariantCulture))
                .ToArray();
            try
            {
                call.Invoke(proxy, values);
            }
            catch (TargetInvocationException e) when (e.InnerException is SoapException)
            {
                // The service took the request and failed inside the method, where it needs SQL
                // Server; a request it cannot match (action, namespace) is refused before that.
                Assert.Contains("Server was unable to process request", e.InnerException.Message);
            }

            Assert.Empty(Disagreements(proxy));
        }

        /// <summary>
        /// The proxy's operations that the service's WSDL describes differently: another SOAP
        /// action or request namespace, or other parameter element names or order.
        /// </summary>
        static string[] Disagreements(SoapHttpClientProtocol proxy)
        {
            var wsdl = new XmlDocument();
            wsdl.Load(proxy.Url + "?WSDL");
            var ns = new XmlNamespaceManager(wsdl.NameTable);
            ns.AddNamespace("w", "http://schemas.xmlsoap.org/wsdl/");
            ns.AddNamespace("s", "http://www.w3.org/2001/XMLSchema");
            ns.AddNamespace("soap", "http://schemas.xmlsoap.org/wsdl/soap/");
            var actions = wsdl.SelectNodes("//w:binding/w:operation/soap:operation/@soapAction", ns).Cast<XmlNode>().Select(a => a.Value).ToList();
            return proxy.GetType().GetMethods()
                .Select(m => new { Method = m, Soap = m.GetCustomAttribute<SoapDocumentMethodAttribute>() })
                .Where(x => x.Soap != null)
                .Select(x => new
                {
                    x.Method,
                    x.Soap,
                    Element = (XmlElement)wsdl.SelectSingleNode("//s:schema/s:element[@name='" +
                        (string.IsNullOrEmpty(x.Soap.RequestElementName) ? x.Method.Name : x.Soap.RequestElementName) + "']", ns)
                })
                .Where(x => x.Element != null)
                .Where(x => !actions.Contains(x.Soap.Action) ||
                    ((XmlElement)x.Element.ParentNode).GetAttribute("targetNamespace") != x.Soap.RequestNamespace ||
                    !x.Element.SelectNodes(".//s:element/@name", ns).Cast<XmlNode>().Select(n => n.Value)
                        .SequenceEqual(x.Method.GetParameters().Where(p => !p.IsOut).Select(p => p.Name)))
                .Select(x => x.Method.Name)
                .ToArray();
        }
    }
}

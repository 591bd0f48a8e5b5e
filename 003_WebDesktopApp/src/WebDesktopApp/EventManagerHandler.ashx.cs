/*
 * Prepares this handler's connection to a traffic event manager service. Each instance creates its
 * web service proxies and takes the shared client from TrafficEventManagerWebClient.Instance. When
 * that client reports it is not initialized, the constructor reads the TrafficEventManager section
 * of system parameters, decrypts the stored secrets, and passes the OAuth and base-URI settings to
 * GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Braroro.Elvovia.TrafficEventManagerClient;
using WebDesktopApp.Utility;
using WebDesktopApp.Utility.Security;

namespace WebDesktopApp
{
    public partial class EventManagerHandler : OmniaBaseHandler
    {
        private HttpContext _context;
        private WS_Gartatro.WS_Gartatro ws = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
        private WS_Configuration.WS_Configuration wsConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
        private WS_Access.WS_Access2 wa = new WebDesktopApp.WS_Access.WS_Access2();
        private WS_Topology.WS_Topology2 wsTopology = new WebDesktopApp.WS_Topology.WS_Topology2();
        private string sLang = String.Empty;
        private TrafficEventManagerWebClient _trafficEventManagerClient = TrafficEventManagerWebClient.Instance;

        public EventManagerHandler()
        {
            // When the shared client already reports initialized, the parameter lookup and
            // decryption are skipped.
            if (!this._trafficEventManagerClient.IsInitialized)
            {
                // Each lookup below uses First, so a missing ParamName throws
                // InvalidOperationException and construction fails.
                var sysParams = this.wsConfig.GetSystemParametersBySection("TrafficEventManager").AsEnumerable();
                var crypter = new Crypter();
                // Password and ClientSecretId are decrypted first. Both flags are true only for
                // the exact string "1", so "true" gives false.
                var trafficEventManagerOAuthProvider = new OAuthTrafficEventManager(new OAuthConfig(sysParams.First(x => x.Field<string>("ParamName").Equals("Username")).Field<string>("ParamValue"),
                                                                    crypter.Decrypt(sysParams.First(x => x.Field<string>("ParamName").Equals("Password")).Field<string>("ParamValue")),
                                                                    sysParams.First(x => x.Field<string>("ParamName").Equals("AccessTokenUrl")).Field<string>("ParamValue"),
                                                                    sysParams.First(x => x.Field<string>("ParamName").Equals("ClientId")).Field<string>("ParamValue"),
                                                                    crypter.Decrypt(sysParams.First(x => x.Field<string>("ParamName").Equals("ClientSecretId")).Field<string>("ParamValue")),
                                                                    sysParams.First(x => x.Field<string>("ParamName").Equals("IsAuthEnabled")).Field<string>("ParamValue").Equals("1"),
                                                                    sysParams.First(x => x.Field<string>("ParamName").Equals("BypassCertificateValidation")).Field<string>("ParamValue").Equals("1")));
                // Only the base URI comes from configuration, and Endpoints starts empty.
                var configParam = new TrafficEventManagerClientConfig()
                {
                    BaseUri = sysParams.First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue"),
                    Endpoints = new Dictionary<string, string>()
                };
                // The field is replaced by the instance that GetInstance returns for these
                // settings.
                this._trafficEventManagerClient = TrafficEventManagerWebClient.GetInstance(trafficEventManagerOAuthProvider, configParam);
            }
        }
    }
}

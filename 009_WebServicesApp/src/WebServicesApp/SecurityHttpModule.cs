/*
 * Rejects HTTP requests at the start of the pipeline based on the client IP, using an allow/deny
 * table read from ipfilter.conf in the application root. If that file is missing, a default is
 * written that allows only IPv4 and IPv6 loopback and denies everything else. The table is loaded
 * once per process into a static dictionary and reused by all module instances. The client address
 * is taken from X-Forwarded-For only when the direct peer passes the same filter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace WebServicesApp
{
    public class SecurityHttpModule : IHttpModule
    {
        private static Dictionary<string, short> _IpAdresses;
        private static readonly object _IpAdressesLock = new object();

        public SecurityHttpModule()
        {
        }

        public void Init(HttpApplication context)
        {
            context.BeginRequest += Application_BeginRequest;
        }

        private void Application_BeginRequest(object source, EventArgs e)
        {
            var context = ((HttpApplication)source).Context;
            string ipAddress = GetClientIp(context.Request);

            if (!IsValidIpAddress(ipAddress, context))
            {
                Logger.AddExceptionLogString(String.Format("client {0} blocked", ipAddress));
                // The response is a 403 with no body, and CompleteRequest skips the remaining
                // pipeline stages and the handler.
                context.Response.StatusCode = 403;
                context.Response.SuppressContent = true;
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }

        }

        private Boolean IsValidIpAddress(String ipAddress, HttpContext context)
        {
            // Double-checked locking loads the table once. Edits to the file take effect only
            // after the application restarts.
            if (_IpAdresses == null)
            lock (_IpAdressesLock)
            if (_IpAdresses == null)
            {
                var ipAddresses = new Dictionary<string, short>();
                String ipAddressesPath = context.Server.MapPath("~") + "/ipfilter.conf";
                if (!File.Exists(ipAddressesPath))
                {
                    using (StreamWriter filter = File.CreateText(ipAddressesPath))
                    {
                        filter.WriteLine("127.0.0.1 Allow");
                        filter.WriteLine("::1 Allow");
                        filter.WriteLine("* Deny");
                    }
                }

                String line;
                using (StreamReader sr = new StreamReader(ipAddressesPath))
                    while ((line = sr.ReadLine()) != null)
                    {
                        var comp = line.Split(' ');
                        if (comp.Length < 2)
                            continue;
                        
                        // Each line is "address word". Any word other than "Allow" denies access.
                        // A later line for the same address overwrites an earlier one. Lines
                        // without a space are ignored.
                        ipAddresses[comp[0].Trim()] = (short)(comp[1].Trim() == "Allow" ? 1 : 0);
                    }
                _IpAdresses = ipAddresses;
            }

            if (_IpAdresses.ContainsKey(ipAddress))
                return _IpAdresses[ipAddress] == 1;
            else
                return _IpAdresses.ContainsKey("*") && _IpAdresses["*"]==1;
        }

        public void Dispose()
        {
        }

        public string GetClientIp(HttpRequest request)
        {
            string  ipAddress = request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            string peerAddress = request.UserHostAddress;
            string returnAddress;
            // the forwarded address is only taken from a peer that the filter itself allows (e.g. a local reverse proxy);
            // the last entry is the one appended by that peer
            if (!string.IsNullOrEmpty(ipAddress) && HttpContext.Current != null && peerAddress != null
                && IsValidIpAddress(peerAddress, HttpContext.Current))
            {
                returnAddress = ipAddress.Split(',').LastOrDefault()?.Trim();
                if (string.IsNullOrEmpty(returnAddress))
                    return peerAddress;
                else
                    return returnAddress;
            }

            return peerAddress;
        }
    }
}

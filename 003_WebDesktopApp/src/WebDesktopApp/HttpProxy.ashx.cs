/*
 * Fetches a JSON document from the url query parameter and writes the parsed result back. It
 * answers 403 to URLs that are not HTTP or HTTPS and to hosts whose resolved addresses fall in
 * loopback, private or link-local ranges. Any exception, including a malformed URL or a body that
 * is not JSON, is answered with its message text.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using System.Net;
using System.Net.Sockets;

namespace WebDesktopApp
{
    public class HttpProxy : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            try
            {
                String url = context.Request.QueryString["url"].ToString();
                Uri uri = new Uri(url);
                if ((uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) || !IsPublicHost(uri.DnsSafeHost))
                {
                    context.Response.StatusCode = 403;
                    return;
                }
                using (WebClient client = new WebClient())
                {
                    dynamic obj = JsonConvert.DeserializeObject<dynamic>(client.DownloadString(uri));
                    context.Response.Write(obj);
                }
            }
            catch (Exception e)
            {
                context.Response.Write(e.Message);
            }
        }

        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// Every address the host resolves to must pass. One address that is loopback, IPv6
        /// link-local or site-local, the IPv6 any address, or in 0/8, 10/8, 172.16/12, 192.168/16,
        /// 169.254/16 or fc00::/7 rejects the host. IPv4-mapped IPv6 addresses are checked as IPv4.
        /// </summary>
        private static bool IsPublicHost(string host)
        {
            foreach (IPAddress address in Dns.GetHostAddresses(host))
            {
                IPAddress ip = address.IsIPv4MappedToIPv6 ? address.MapToIPv4() : address;
                if (IPAddress.IsLoopback(ip) || ip.IsIPv6LinkLocal || ip.IsIPv6SiteLocal || ip.Equals(IPAddress.IPv6Any)) return false;
                byte[] b = ip.GetAddressBytes();
                if (ip.AddressFamily == AddressFamily.InterNetwork && (b[0] == 0 || b[0] == 10 || (b[0] == 172 && b[1] >= 16 && b[1] <= 31) || (b[0] == 192 && b[1] == 168) || (b[0] == 169 && b[1] == 254))) return false;
                if (ip.AddressFamily == AddressFamily.InterNetworkV6 && (b[0] & 0xfe) == 0xfc) return false;
            }
            return true;
        }
    }
}

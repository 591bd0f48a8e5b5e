/*
 * Serves an HTTP request that asks a remote map server to prepare a network map layer and answers
 * the browser with a small JSON object. The query string chooses the layer and its parameters, and
 * the server host and config file name come from the app settings. A successful reply may name a
 * second generation address, which must also succeed before the WMS address from the first reply
 * is passed on. Any exception sends only its message, as plain text instead of JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Net;
using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    public class PrepareNetwork : IHttpHandler, IReadOnlySessionState, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            try
            {
                string reqType = context.Request.QueryString["RequestType"].ToString();
                string urlAddress = "";
                // An absent GartatroNetworkUrl setting gives an empty string, which Uri rejects,
                // so the request ends in the catch block. Only the host of this setting is used.
                Uri mysticUri = new Uri(ConfigurationManager.AppSettings["GartatroNetworkUrl"] != null ? ConfigurationManager.AppSettings["GartatroNetworkUrl"].ToString() : "");
                string hostName = mysticUri.Host;
                string gartatroVersion = ConfigurationManager.AppSettings["GartatroVersion"] != null ? ConfigurationManager.AppSettings["GartatroVersion"].ToString() : "";
                // GartatroVersion "5" gives "config_ver5.ini"; a missing or empty setting gives
                // "config.ini".
                string iniConfigName = "config" + (string.IsNullOrEmpty(gartatroVersion) ? "" : "_ver" + gartatroVersion) + ".ini";
                // Like RequestType, NetworkType is required: a missing key makes ToString throw,
                // and the catch block then writes that message.
                string networktype = context.Request.QueryString["NetworkType"].ToString();
                // Only the "prepare" request type builds the base address; the layer-specific
                // parameters below are appended to whatever urlAddress holds.
                if (reqType == "prepare")
                {
                    string idFile = String.Empty;
                    // The arcs and turns types share one sid. An unlisted type leaves sid empty.
                    switch (networktype)
                    {
                        case "arcs":
                        case "turns":
                            idFile = "gartatro.view.arcs";
                            break;
                        case "arcfictitious":
                            idFile = "gartatro.view.arcfictitious";
                            break;
                        case "paths":
                            idFile = "gartatro.view.paths";
                            break;
                        case "nodes":
                            idFile = "gartatro.view.nodes";
                            break;
                        case "zones":
                            idFile = "gartatro.view.zones";
                            break;
                        case "netstate":
                            idFile = "gartatro.view.netstate";
                            break;
                    }
                    urlAddress = "http://" + hostName + "/gartatro/misticserver?format=json&what=preparemaplayer&sid=" + idFile + "&userId=1&configini=" + iniConfigName;
                }
                using (WebClient wc = new WebClient())
                {
                    if (networktype == "netstate")
                    {
                        string variable = context.Request.QueryString["variable"].ToString();
                        string xCTX = context.Request.QueryString["ctx"].ToString();
                        // Of these values, only dayType is optional and is sent empty when absent.
                        // The other three must be present.
                        string dayType = (context.Request.QueryString["dayType"] != null ? context.Request.QueryString["dayType"] : "").ToString();
                        string xstepCode = context.Request.QueryString["xstepcode"].ToString();
                        urlAddress += "&variable=" + Uri.EscapeDataString(variable) + "&ctx=" + Uri.EscapeDataString(xCTX) + "&dayType=" + Uri.EscapeDataString(dayType) + "&xstepcode=" + Uri.EscapeDataString(xstepCode);
                    }
                    if (networktype == "turns")
                    {
                        string xCTX = context.Request.QueryString["ctx"].ToString();
                        string arcId = context.Request.QueryString["arcId"].ToString();
                        string xstepCode = context.Request.QueryString["xstepcode"].ToString();
                        // The turns request repeats the what key with a turns-specific value and
                        // sends a fixed xstepcode instead of the one read above.
                        urlAddress += "&what=prepareturnsmaplayer&arcId=" + Uri.EscapeDataString(arcId) + "&ctx=" + Uri.EscapeDataString(xCTX) + "&xstepcode=00000000.0000";
                    }
                    if (networktype == "paths")
                    {
                        string xCTX = context.Request.QueryString["ctx"].ToString();
                        urlAddress += "&ctx=" + Uri.EscapeDataString(xCTX);
                        // Paths requests add refreshShp=1 alongside the context.
                        urlAddress += "&refreshShp=1";
                    }
                    Logger.Debug("I am calling " + urlAddress);
                    // The reply must carry success and message fields, and wmsUrl when it
                    // succeeds.
                    dynamic call = JsonConvert.DeserializeObject<dynamic>(wc.DownloadString(urlAddress));

                    bool result = (bool)call.success;
                    string message = call.message.ToString();

                    JObject resl = new JObject();
                    if (result)
                    {
                        // When the server returns a generationUrl, the layer is only ready once
                        // that second call also succeeds.
                        if ((call.generationUrl) != null)
                        {
                            string newUrl = "";
                            if (!(call.generationUrl.Value.ToString().Contains("http://")))
                            {
                                newUrl = "http://" + hostName + call.generationUrl.Value.ToString() + "&userId=1&configini=" + iniConfigName;
                            }
                            else
                            {
                                newUrl = call.generationUrl.Value.ToString() + "&userId=1&configini=" + iniConfigName;
                            }
                            dynamic newResult2 = JsonConvert.DeserializeObject<dynamic>(wc.DownloadString(newUrl));
                            bool result2 = (bool)newResult2.success;
                            if (result2)
                            {
                                resl.Add("result", true);
                                // The WMS address always comes from the first reply, never from
                                // the generation reply.
                                resl.Add("wmsUrl", call.wmsUrl.Value);
                            }
                            else
                            {
                                resl.Add("result", false);
                            }

                        }
                        else
                        {

                            resl.Add("result", true);
                            resl.Add("wmsUrl", call.wmsUrl.Value);
                        }
                    }
                    else
                    {
                        resl.Add("result", false);
                    }

                    // The client receives either {"result":true,"wmsUrl":...} or {"result":false}.
                    context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(resl));
                }
            }
            catch (Exception er)
            {
                context.Response.Write(er.Message);
            }
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }
    }
}

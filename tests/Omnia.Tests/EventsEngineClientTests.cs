using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.EventsEngineClient;
using EventsEngineClient.Dto;
using Xunit;

namespace Omnia.Tests
{
    public class EventsEngineClientTests
    {
        [Fact]
        public void TokenIsFetchedOnceAndReusedUntilItExpires()
        {
            int port = TestPorts.Free();
            var tokens = 0;
            var seen = new List<string>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        try { ctx = listener.GetContext(); } catch { return; }
                        string body;
                        if (ctx.Request.Url.AbsolutePath == "/auth/token")
                        {
                            int n = Interlocked.Increment(ref tokens);
                            body = "{\"token_type\":\"bearer\",\"access_token\":\"tk" + n + "\",\"expires_in\":3,\"refresh_expires_in\":60}";
                        }
                        else
                        {
                            lock (seen) seen.Add(ctx.Request.Url.PathAndQuery);
                            body = "{\"Infos\":[{\"panelId\":3,\"panelName\":\"P3\",\"panelToEventDistance\":120.5}]}";
                        }
                        var bytes = Encoding.UTF8.GetBytes(body);
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                });

                var oauth = new OAuthEventsEngine(new OAuthConfig("op", "pw", $"http://127.0.0.1:{port}/auth/token", "desk", "secret", true, false));
                var client = EventsEngineWebClient.GetInstance(oauth, new EventsEngineClientConfig
                {
                    BaseUri = $"http://127.0.0.1:{port}/",
                    IsEnabled = true,
                    Endpoints = new Dictionary<string, string> { { "EventInfoByCode", "api/events/panels" } },
                });

                var info = client.GetEventInfoByCode("EV1");
                client.GetEventInfoByCode("EV2");
                Assert.Equal(1, tokens);
                Thread.Sleep(3200); // the access token lives three seconds, its refresh token a minute
                client.GetEventInfoByCode("EV3");
                listener.Stop();

                Assert.Equal(2, tokens);
                Assert.Equal(120.5, info.Infos.Single().panelToEventDistance);
                Assert.Equal(new[] { "/api/events/panels?eventCode=EV1&token=tk1", "/api/events/panels?eventCode=EV2&token=tk1", "/api/events/panels?eventCode=EV3&token=tk2" }, seen);
            }
        }

        [Fact]
        public void TheCertificateBypassLeavesTheOtherConnectionsOfTheProcessChecked()
        {
            int port = TestPorts.Free();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                // asked while a client with the bypass waits for its answer: the check of the process's other connections stays as it was
                var bypassedDuringRequest = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    bool bypassed = ServicePointManager.ServerCertificateValidationCallback != null;
                    var bytes = Encoding.UTF8.GetBytes("{\"Infos\":[]}");
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return bypassed;
                });

                var client = HttpClientFactory.Get(string.Empty, true);
                Assert.Empty(client.GetWithJsonResponse<EventPanelInfosDto>($"http://127.0.0.1:{port}/api/events/panels", true, null).Infos);
                Assert.False(bypassedDuringRequest.Result);
            }
        }
    }
}

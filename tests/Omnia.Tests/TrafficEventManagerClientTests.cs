using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Braroro.Elvovia.TrafficEventManagerClient;
using Newtonsoft.Json.Linq;
using TrafficEventManagerClient.Dto;
using Xunit;

namespace Omnia.Tests
{
    public class TrafficEventManagerClientTests
    {
        [Fact]
        public void EventInstancesAreQueriedWithAPasswordGrantToken()
        {
            int port = TestPorts.Free();
            string tokenForm = null, queryPath = null, queryBody = null;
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
                        string request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        string body;
                        if (ctx.Request.Url.AbsolutePath == "/auth/token")
                        {
                            tokenForm = request;
                            body = "{\"access_token\":\"tk1\",\"refresh_expires_in\":60}";
                        }
                        else
                        {
                            queryPath = ctx.Request.Url.PathAndQuery;
                            queryBody = request;
                            body = "{\"Success\":true,\"Value\":{\"Events\":[{\"EventInstanceId\":7,\"EventCode\":\"EVT:1\",\"TypeId\":3,\"SubTypeId\":4,\"Status\":\"A\",\"StartTime\":\"2024-05-01T08:00:00Z\",\"StopTime\":null,\"X\":9.19}]}}";
                        }
                        var bytes = Encoding.UTF8.GetBytes(body);
                        ctx.Response.ContentType = "application/json";
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                });

                // configured as 009 and 003 do it from the TrafficEventManager system parameters
                var client = TrafficEventManagerWebClient.GetInstance(
                    new OAuthTrafficEventManager(new OAuthConfig("op", "pw", $"http://127.0.0.1:{port}/auth/token", "omnia", "secret", true, false)),
                    new TrafficEventManagerClientConfig { BaseUri = $"http://127.0.0.1:{port}/tem/", Endpoints = new Dictionary<string, string>() });
                var response = client.GetEventInstances(new EvtQuery { OnlyActive = true, Language = "ENG" });
                listener.Stop();

                Assert.True(client.IsInitialized);
                Assert.Contains("grant_type=password", tokenForm);
                Assert.Contains("username=op", tokenForm);
                Assert.Equal("/tem/EventInstances?token=tk1", queryPath);
                var query = JObject.Parse(queryBody);
                Assert.True((bool)query["OnlyActive"]);
                Assert.Equal("ENG", (string)query["Language"]);
                Assert.True(response.Success);
                var evt = response.Value.Events.Single();
                Assert.Equal("EVT:1", evt.EventCode);
                Assert.Equal('A', evt.Status);
                Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0, DateTimeKind.Utc), evt.StartTime.Value.ToUniversalTime());
                Assert.Null(evt.StopTime);
            }
        }
    }
}

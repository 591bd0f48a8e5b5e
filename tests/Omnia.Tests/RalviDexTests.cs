using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using RalviDex.Config;
using RalviDex.RestMicrosoft;
using Xunit;

namespace Omnia.Tests
{
    public class RalviDexTests
    {
        [Fact]
        public void RestClientSendsTheRequestToTheEndPointAndReadsTheReply()
        {
            int port = TestPorts.Free();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                string seen = null;
                var server = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    seen = ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery;
                    var body = Encoding.UTF8.GetBytes("deleted");
                    ctx.Response.StatusCode = 200;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                });

                var client = new RestClient(new RestClientConfiguration { BaseAddress = $"http://127.0.0.1:{port}/", UseHttps = false });
                var request = client.CreateRequest();
                request.Method = HttpMethod.Get;
                request.EndPoint = "api/video/delete/5/clip.mp4";
                var response = client.SendRequest(request);

                server.Wait(5000);
                Assert.Equal("GET /api/video/delete/5/clip.mp4", seen);
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("deleted", response.Content.ReadAsString());
            }
        }
    }

    static class TestPorts
    {
        public static int Free()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}

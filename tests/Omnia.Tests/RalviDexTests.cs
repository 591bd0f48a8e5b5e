using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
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

        [Fact]
        public void FormDataKeepsAmpersandsSpacesAndAccentsOfItsValues()
        {
            var content = new RestContent(new Dictionary<string, string> { { "name", "Rossi & Bianchi" }, { "city", "Forlì" }, { "q", "a=b" } }, "application/x-www-form-urlencoded");

            Assert.Equal("name=Rossi+%26+Bianchi&city=Forl%C3%AC&q=a%3Db", content.CreateHttpContent().ReadAsStringAsync().Result);
        }

        [Fact]
        public void HttpsClientCarriesTheConfiguredCertificate()
        {
            // a self-signed CN=desk certificate with its key, password "pw"
            string pfx = Path.GetTempFileName();
            File.WriteAllBytes(pfx, System.Convert.FromBase64String(DeskPfx));
            var client = new RestClient(new RestClientConfiguration { BaseAddress = "https://127.0.0.1/", UseHttps = true, SecurityCertificationPath = pfx, SecurityCertificationPassword = "pw" });

            Assert.Equal(100, client.Timeout); // builds the client
            File.Delete(pfx);
            var handler = (HttpClientHandler)typeof(RestClient).GetField("handler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
            Assert.Equal("CN=desk", handler.ClientCertificates.Cast<X509Certificate>().Single().Subject);
        }

        const string DeskPfx = "MIIGKgIBAzCCBfAGCSqGSIb3DQEHAaCCBeEEggXdMIIF2TCCAr8GCSqGSIb3DQEHBqCCArAwggKsAgEAMIICpQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQYwDgQIUYQaUoD2Oh4CAggAgIICeBAGICRajxMykYjjl580l5Q/3NuwuMHKaU3zaUwvJPN+pBuGUQJ+SyoZ1Vu06qEz+/YHMgSCqCFaDFfKVbyKegIcEP4IVD3io6jw+RzTPKaznBwRsjkMENMfoduV2BhQ4/aJBzFDfMFUAxAsGh8kTgkuVv34KnlGDjqNcq1L5mNAWr/agiT2J5/KAu9066U2NXZpl+m/4X03QBwodwTdC1/sphug174/EZSBYOgfGoQCTaqltDa64JBysqGZHT9B3p5dg4WEg6G8+Ftm4Jc2y1iydAfc2Hy7yWzlsVKJ96hez0jb/aoIjqlQI6fK5LM6HxlSLAi0xiZRz5Sb45Vx0Qof2qXu73ycyVqLKTqUxQIXoW51ciEjwW4uTHxkfSCvWr40jdIQ4EYpx2z588PHy3DkctcOHesBBRfAPi4PWJw/0gnmyYuABY1XkQxVibiQLXd+JhQl+TPsYtEztVgRe/Y0+wqphp1yHFN8/mk2bBJjZr3EAQJu6Z7kAqBOYsjV3VGEW+2bpyLi3COs/LORagaEukcvlQL6JWwNpWsUOEGrt0117L1k1hqfQ4/pshrv/oTA9PB9lAumXUUo/rTfxf7CNHAIFtl0SVmLkB+kbFKEXyMMrB0mfWDMzjyixOOV9dTqMqpj0GlgsytP8yKraWn23w695Tw1MIcxaBqkcAb/nmRh+T5OGUc7q3iX6LgIj0Kc0fBGnrYEA3jibrPzaqNZ7IiRvWWpAUqQ4jL1R9cC4r7xzHDvqfT99K2j25Ih1YVIACkYNPemeEuXx1I1v/DMgL7cr9fKli4WktdxH/E3IkoVT8ZPqoo5kSYj5Qf4hgvF9f7WEKVcMIIDEgYJKoZIhvcNAQcBoIIDAwSCAv8wggL7MIIC9wYLKoZIhvcNAQwKAQKgggKmMIICojAcBgoqhkiG9w0BDAEDMA4ECOUKpf2aLSerAgIIAASCAoBfUxTPK8a4NITnx26kFcQPAr8jIGZGCBPuyfU0KTIXU9vTHztxAFrt8gJinrQ5AE6ISX80HmkGIkU9+ceLfpnIL0TmV5eIcFyHmvm8/WEu0XS5nbBTHiymrjLzx4uCLc8TFSA+O0Qe3b6rI5QDoGYVQ3JX8xADChqWhYavfuRgyYh+BbDhv8mwB2tFlWuizIclkR8gvy4Ei3G/ok96qm0oXehyvm1yXjdyW4cqLf+jYfNYSYpfcuQtxFDZChIsxh4lzfoKLb4TkyBVQv+fBcKa5X3p2AjHT/fh8RRxtPv/wzeU5PoAkVUmux1kVVezDQztb6gk8zF1gy5BzH8q8SZjaEQxBBQccsbLhV4pYZlPQXoV+3SukJnCtq6PbcXwELXsl4xLFxVEL+FLi3yKwZg5TdS1sMXP2p0T6yLTDd16rKJMBvFLXj8fx3G3RXcoZD9JVU1o8PaDlT5+OuEzM1MQ+riwTbstEbyWHz9neUu8ouG0WdYKFd29Pko0NZGFGDF5ufXwiwsgG7Znt6Fx/L8zI09+z6MiRyrpRIkBVkZM547bDZTtjdrumoGxHjORI6hl5KPj0UAfSUnnYvpdIn7hyTUBd+tnJ5vdw7/LRMdqVpYancBUvhCdC7Rb8NBJn2nB3OSzLh2mYD8fFlw8Da/UOCsRKjVedLeslOSCCVSDZ0lmBuhclwo3N4+GjDVAojV3Jl82EUT/rsdmHxs8UYOYW8FcLoj2GN1QR6C5Z4zR6dDGBuUnbGuE1rzXSzyeJ4JStFb6hOGM8BqMjYoD8i9Bhkb47eY8BozI7wN43hYP7G3dOehVM8bsgX7J4ymICVf1NhM1/rHo+jRIATRLI9QWMT4wFwYJKoZIhvcNAQkUMQoeCABkAGUAcwBrMCMGCSqGSIb3DQEJFTEWBBQ6v61L9dkGE81z4Hv2WlBxxfhvNzAxMCEwCQYFKw4DAhoFAAQUiRT3iqGYWfyzWpze4CCZJp1sU/UECHewz0wcYzkRAgIIAA==";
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

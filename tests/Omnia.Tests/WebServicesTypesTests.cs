using System;
using System.Security.Cryptography;
using WebServicesApp.Classes;
using WebServicesApp.DataModel;
using Xunit;

namespace Omnia.Tests
{
    public class WebServicesTypesTests
    {
        // street 1 "Main"; arm 1 at 90 degrees towards site 1234, arm 2 at 270; group 1 goes
        // through from arm 1 to arm 2 (box 0), group 2 turns right from arm 2 into arm 1 (box 1);
        // phase A runs group 1, phase B groups 1 and 2
        const string Dump = "01 05 01 4D 61 69 6E\n02 07 01 00 5A 00 01 04 D2\n02 07 02 01 0E 00 01 00 00\n"
            + "03 05 01 01 02 00 00\n03 05 02 02 01 02 01\n04 02 41 01\n04 03 42 01 02";

        [Fact]
        public void ScatsHexDumpIsDecodedAndDrawnPerPhase()
        {
            Assert.True(ScatsDecoder.DecodeHexDump(Dump, out SiteGraphicsDecoded site));
            Assert.Equal("Main", site.Streets[0].StreetName);
            Assert.Equal(270, site.Arms[1].AngleOfArm);
            Assert.Equal(1234, site.Arms[0].NextInterectionAlongArm);
            Assert.Equal(SignalGroupDirectionType.Right, site.SignalGroups[1].Type);
            Assert.Equal(new[] { 1, 2 }, site.Phases[1].SignalGroupsAccociated);

            // as WS_Configuration.UpdateScatsPhases uses it
            var graphics = ScatsPhases.GetNewGraphics(site);
            Assert.Contains("path-type='through'", graphics["A"]);
            Assert.Contains("path-type='right'", graphics["B"].Substring(graphics["B"].IndexOf("box='1'")));
            Assert.Contains("nextinterection='1234'", ScatsPhases.GetScatsNavigator(site));
        }

        [Theory]
        [InlineData("")]
        [InlineData("01 05 01 4D 61 69")]   // record cut short
        [InlineData("09 01 00")]            // unknown record type
        [InlineData("03 05 01 01 02 07 00")] // unknown direction
        [InlineData("0G")]
        public void BrokenScatsDumpsAreRejected(string dump)
        {
            Assert.False(ScatsDecoder.DecodeHexDump(dump, out SiteGraphicsDecoded site));
            Assert.Null(site);
        }

        [Fact]
        public void ServicesDecryptWhatTheDesktopEncrypts()
        {
            string secret = new WebDesktopApp.Utility.Security.Crypter().Crypt("s3cret pw");
            var crypter = new WebServicesApp.Utility.Security.Crypter();
            Assert.Equal("s3cret pw", crypter.Decrypt(secret));
            Assert.Throws<CryptographicException>(() => crypter.Decrypt(Convert.ToBase64String(new byte[32])));
        }

        [Fact]
        public void AlarmTimeFiltersBindOnlyTheGivenBounds()
        {
            var conf = new WS_Configuration();
            var from = new DateTime(2024, 5, 1, 8, 0, 0);
            var to = new DateTime(2024, 5, 2, 8, 0, 0);
            Assert.Equal("", conf.GetDateRangeControls(null, null));
            Assert.Equal(" WHERE StatusTime <= '2024-05-02T08:00:00.000'",
                conf.GetDateRangeControls(null, to).Replace("{l-operator}", " WHERE ").Replace("{alias}", "").Replace("{field}", "Status"));
            Assert.Equal(" AND  CCA.AlarmTime >= '2024-05-01T08:00:00.000' AND  CCA.AlarmTime <= '2024-05-02T08:00:00.000'",
                conf.GetDateRangeControls(from, to).Replace("{l-operator}", " AND ").Replace("{alias}", " CCA.").Replace("{field}", "Alarm"));
            Assert.Equal("(DCA.AlarmEndTime IS NULL OR DCA.AlarmEndTime > GETDATE())", conf.GetEndDateAlarmFilter(null).Replace("{alias}", "DCA"));
        }
    }
}

namespace Omnia.Tests
{
    using System.IO;
    using System.Net;
    using System.Text;

    /// <summary>The services that use these types, through the web host.</summary>
    [Collection("web host")]
    public class WebServicesTypesHostTests
    {
        static string Post(string url, string body, string contentType, string soapAction = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(WebHostFixture.Services + url);
            req.Method = "POST";
            req.ContentType = contentType;
            req.Timeout = 120000;
            if (soapAction != null) req.Headers.Add("SOAPAction", soapAction);
            var bytes = Encoding.UTF8.GetBytes(body);
            using (var s = req.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            try { using (var r = new StreamReader(req.GetResponse().GetResponseStream())) return r.ReadToEnd(); }
            catch (WebException e) when (e.Response != null) { using (var r = new StreamReader(e.Response.GetResponseStream())) return r.ReadToEnd(); }
        }

        const string Wgs84 = "GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]]";
        const string Utm32 = "PROJCS[\"WGS 84 / UTM zone 32N\"," + Wgs84 + ",PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],"
            + "PARAMETER[\"central_meridian\",9],PARAMETER[\"scale_factor\",0.9996],PARAMETER[\"false_easting\",500000],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1]]";

        /// <summary>
        /// UpgradeSystemCoordinates builds the transformation from the two WKT texts before it reads
        /// the stored positions (which fails here, with no SQL Server): a WKT that does not parse
        /// stops it before any query.
        /// </summary>
        [Fact]
        public void CoordinateUpgradeParsesTheWktBeforeReadingThePositions()
        {
            string log = Path.Combine(WebHostFixture.Top, "009_WebServicesApp", "Log", "exceptionLog.txt");
            string Upgrade(string from)
            {
                long before = File.Exists(log) ? new FileInfo(log).Length : 0;
                string result = Post("WS_Configuration.asmx/UpgradeSystemCoordinates", "fromWKT=" + Uri.EscapeDataString(from) + "&toWKT=" + Uri.EscapeDataString(Wgs84), "application/x-www-form-urlencoded");
                Assert.Contains(">false<", result);
                using (var f = new FileStream(log, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite)) { f.Position = before; return new StreamReader(f).ReadToEnd(); }
            }
            Assert.Contains("FROM UI_INTERSECTIONS", Upgrade(Utm32));
            Assert.DoesNotContain("FROM UI_INTERSECTIONS", Upgrade("PROJCS[\"broken\""));
        }

        [Fact]
        public void OmniaWebServiceIsServedAsWcf()
        {
            Assert.Contains("name=\"GetIntersection\"", WebHostFixture.Get(WebHostFixture.Services + "OmniaWebService.svc?wsdl").Body);
            string answer = Post("OmniaWebService.svc", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetController xmlns=\"http://tempuri.org/\"><guid>"
                + Guid.NewGuid() + "</guid></GetController></s:Body></s:Envelope>", "text/xml; charset=utf-8", "\"http://tempuri.org/IOmniaWebService/GetController\"");
            Assert.Contains("<GetControllerResult", answer); // no controller without a database
        }
    }
}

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

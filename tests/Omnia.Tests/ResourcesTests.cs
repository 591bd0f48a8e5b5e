using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// 003's texts come from its SQLite resource provider (App_Data/OmniaResources.db): a page whose
    /// texts are missing stops at its first GetGlobalResourceObject(...).ToString().
    /// </summary>
    [Collection("web host")]
    public class ResourcesTests
    {
        [Fact]
        public void APageReadsItsTextsFromTheResourceDatabase()
        {
            var page = WebHostFixture.Get(WebHostFixture.Desktop + "TrafficScenarios.aspx", WebHostFixture.Login("TRAFFIC_SCENARIOS_ACCESS"));
            Assert.Equal(200, page.Status);
            Assert.Contains("OMNIA Traffic scenarios", page.Body);
        }
    }
}

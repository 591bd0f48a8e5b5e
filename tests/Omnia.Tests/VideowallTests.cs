using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Omnia.Tests
{
    /// <summary>
    /// WS_Videowall's web methods through the 009 host, against the video-wall server stand-in
    /// (stubs/VideowallServer, started by host/start with the wall of its wall.xml).
    /// </summary>
    [Collection("web host")]
    public class VideowallTests
    {
        static XElement Call(string method, string query = "")
        {
            var r = WebHostFixture.Get(WebHostFixture.Services + "WS_Videowall.asmx/" + method + "?" + query);
            Assert.True(r.Status == 200, r.Body);
            return XElement.Parse(r.Body);
        }

        static string[] Rows(XElement table, string row, string column)
        {
            return table.Descendants(row).Select(e => (string)e.Element(column)).ToArray();
        }

        [Fact]
        public void DisplayListNamesTheWallsDisplaysByName()
        {
            var t = Call("DisplayList");
            Assert.Equal(new[] { "0", "1", "2" }, Rows(t, "Display", "ID"));
            Assert.Equal(new[] { "REPLACELOCALIZEDSTRING", "Control room wall", "Operator desk" }, Rows(t, "Display", "Name"));
        }

        [Fact]
        public void PerspectiveListGivesSizesAndDisplets()
        {
            var morning = Call("PerspectiveList").Descendants("Perspective").Single(p => (string)p.Element("ID") == "21");
            Assert.Equal("Morning peak", (string)morning.Element("Name"));
            Assert.Equal("3840", (string)morning.Element("Width"));
            Assert.Equal(new[] { "31", "32", "33" }, morning.Element("Displets").Elements().Select(e => e.Value));
        }

        [Fact]
        public void SourceListIsSortedByName()
        {
            Assert.Equal(new[] { "12", "13", "11", "14" }, Rows(Call("SourceList"), "Source", "ID"));
        }

        [Fact]
        public void DispletsDataGivesGeometryAndParent()
        {
            var d = Call("DispletsData", "IDDisplets=33&IDDisplets=31").Descendants("Displet").ToArray();
            Assert.Equal(new[] { "33", "31" }, d.Select(e => (string)e.Element("ID")));
            Assert.Equal(new[] { "Bottom", "0", "1080", "3840", "1080", "21" },
                new[] { "Name", "X", "Y", "Width", "Height", "ParentPerspectiveID" }.Select(c => (string)d[0].Element(c)));
        }

        [Fact]
        public void DispletsFromPerspectiveListsItsDisplets()
        {
            Assert.Equal(new[] { "31", "32", "33" }, Call("DispletsFromPerspective", "IDPerspective=21").Elements().Select(e => e.Value));
        }

        [Fact]
        public void SendPerspectiveToDisplayOpensItFullSizeOnTheNamedDisplay()
        {
            Assert.Equal("true", Call("SendPerspectiveToDisplay", "IDPerspective=21&displayName=Control%20room%20wall").Value);
            using (var log = new StreamReader(new FileStream(Path.Combine(WebHostFixture.Top, ".host", "VideowallServer.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.EndsWith("display 1 shows no perspective\nopenPerspectiveOnDisplay (SendPerspectiveToDisplay)\n  display 1 shows perspective 21 at 0,0 size 3840x2160\nendSession (SendPerspectiveToDisplay)\n",
                    log.ReadToEnd().Replace("\r", ""));
        }

        [Fact]
        public void SendPerspectiveToAnUnknownDisplayReportsFailure()
        {
            Assert.Equal("false", Call("SendPerspectiveToDisplay", "IDPerspective=21&displayName=Lobby").Value);
        }

        [Fact]
        public void UpdatePerspectiveMovesASourceAndReportsTheChange()
        {
            string was = (string)Call("DispletsData", "IDDisplets=34").Descendants("SourceID").Single();
            string to = was == "13" ? "12" : "13";
            string[] names = { "Camera Central Station", "Camera Harbour Gate" };
            var report = Call("UpdatePerspective", "IDPerspective=22&Displets=34," + to).Elements().Select(e => e.Value);
            Assert.Equal(new[] { "Harbour", to == "12" ? names[0] + "  -->  " + names[1] : names[1] + "  -->  " + names[0] }, report);
            Assert.Equal(to, (string)Call("DispletsData", "IDDisplets=34").Descendants("SourceID").Single());
        }
    }
}

using System.IO;
using System.Linq;
using System.Xml;
using CommonLibrary;
using SvgLibrary;
using Xunit;

namespace Omnia.Tests
{
    public class SvgLibraryTests
    {
        [Fact]
        public void JunctionMapDrawsEveryObjectAtItsPosition()
        {
            string bg = Path.GetTempFileName();
            File.WriteAllText(bg, "<svg xmlns='http://www.w3.org/2000/svg'><line x1='0' y1='0' x2='10' y2='10'/></svg>");
            var objects = new OmniaUIObject[]
            {
                new Controller(1) { _strDescription = "", _strExternalCode = "C1", _strTypeDescription = "T", _posX = 10, _posY = 20 },
                new Controller(2) { _strDescription = "", _strExternalCode = "", _strTypeDescription = "" }, // at (0,0): not placed
                new SignalGroup(5) { _iControllerId = 1, _iProgressId = 3 },
                new Detector(7) { _strDescription = "loop A", _posX = 30, _posY = 40, _iRotationAngle = 90, _width = 10, _height = 20 },
                new Lamp(8) { _strDescription = "", _iSignalGroupId = 5, _posX = 50, _posY = 60 },
                new Lamp(9) { _strDescription = "", _iSignalGroupId = 99, _posX = 70, _posY = 80 },
                new RoadsideUnit(4) { _strTypeDescription = "Cabinet", _posX = 90, _posY = 100 },
            };
            var svg = new CSvgInterface();
            svg.SvgControllerBackground(objects, bg, 0, 0, 800, 600, "#fff");
            XmlDocument doc = svg.GetSVG();
            File.Delete(bg);

            var map = doc.SelectSingleNode("//svg[@id='mapSVG']");
            Assert.Equal("0 0 800 600", ((XmlElement)map).GetAttribute("viewBox"));
            Assert.NotNull(map.SelectSingleNode("*[@id='bgmapSVG']"));

            var controller = (XmlElement)map.SelectSingleNode("g[@id='controllersGroup']/image[@id='controller_1']");
            Assert.Equal("10", controller.GetAttribute("x"));
            Assert.Equal("C1 (T)", controller.SelectSingleNode("descr").InnerText);
            Assert.Null(map.SelectSingleNode("//image[@id='controller_2']"));

            var detector = (XmlElement)map.SelectSingleNode("g[@id='detectorsGroup']/image[@id='detector_7']");
            Assert.Equal("30", detector.GetAttribute("x"));
            Assert.Equal("40", detector.GetAttribute("y"));
            Assert.Equal("rotate(90 35 50)", detector.GetAttribute("transform"));
            Assert.Equal("../Symbols/loop.gif", detector.GetAttribute("href", "http://www.w3.org/1999/xlink"));

            var group = (XmlElement)map.SelectSingleNode("g[@id='lampsGroup']/g[@id='group_5']");
            Assert.Equal("group_3", group.GetAttribute("prgId"));
            var lamp = (XmlElement)group.SelectSingleNode("image[@id='lamp_8']");
            Assert.Equal("50", lamp.GetAttribute("x"));
            Assert.Equal("60", lamp.GetAttribute("y"));
            // a lamp whose signal group is not on the map stays in the lamps group
            Assert.NotNull(map.SelectSingleNode("g[@id='lampsGroup']/image[@id='lamp_9']"));

            var rsu = (XmlElement)map.SelectSingleNode("g[@id='roadsideUnitsGroup']/image[@id='roadsideUnit_4']");
            Assert.Equal("90", rsu.GetAttribute("x"));
            Assert.Equal("4 (Cabinet)", rsu.SelectSingleNode("descr").InnerText);
        }

        [Fact]
        public void GroupStatusDiagramWithoutRulerScalesToItsColumnsAndKeepsItsSizeWhenGeneratedAgain()
        {
            string styles = Path.GetTempFileName();
            File.WriteAllText(styles, "<styles><item type='1' status='0' middle-image='m.gif' description='off'/></styles>");
            // static drawing of 30 seconds on the default 60 columns, with one note
            var diagram = new CSVGGroupStatusDiagram
            {
                StartTime = new System.DateTime(2024, 1, 1, 10, 0, 0),
                EndTime = new System.DateTime(2024, 1, 1, 10, 0, 30),
                OnTheFlyGeneration = false,
                AutoStart = false,
                ShowNotes = true
            };
            diagram.AddGroup(new CSVGLampGroup { Description = "SG1" });
            diagram.AddNote(new CSVGNote { DateTime = new System.DateTime(2024, 1, 1, 10, 0, 5), Note = "n" });

            XmlElement first = diagram.GenerateSVG(styles).DocumentElement;
            XmlElement second = diagram.GenerateSVG(styles).DocumentElement;
            File.Delete(styles);

            // 60 columns of 14 units, plus 50 for the group description
            Assert.Equal("890", first.GetAttribute("width"));
            Assert.Equal(first.GetAttribute("height"), second.GetAttribute("height"));
        }

        [Fact]
        public void GroupStatusDiagramIsDrawnWithoutItsStylesFile()
        {
            var diagram = new CSVGGroupStatusDiagram { StartTime = new System.DateTime(2024, 1, 1, 10, 0, 0), EndTime = new System.DateTime(2024, 1, 1, 10, 1, 0), AutoStart = false };
            diagram.AddGroup(new CSVGLampGroup { Description = "SG1" });

            Assert.Equal("svg", diagram.GenerateSVG(Path.Combine(Path.GetTempPath(), "no-styles.xml")).DocumentElement.LocalName);
        }

        [Fact]
        public void TimeSpaceDiagramDrawsRecordedStatesInTheScriptsColoursEachTimeItIsGenerated()
        {
            var t0 = new System.DateTime(2024, 1, 1, 10, 0, 0);
            var diagram = new CSVGTimeSpaceDiagram { OnTheFlyGeneration = false, Description = "North & South", StartTime = t0, EndTime = t0.AddMinutes(3) };
            var group = new CSVGLampGroup { Description = "SG <1>", Tooltip = "SG <1> & 2" };
            group.AddSignalStatus(t0.AddSeconds(10), 32);
            group.AddSignalStatus(t0.AddSeconds(20), 26);
            group.AddSignalStatus(t0.AddSeconds(30), 4);
            var intersection = new CSVGIntersection();
            intersection.AddGroup(group, CSVGIntersection.DIRECTION_FORWARD);
            diagram.AddIntersection(intersection);

            diagram.GenerateSVG(false);
            XmlDocument doc = diagram.GenerateSVG(false);

            var polygons = doc.SelectNodes("//*[@id='g1']/*[local-name()='polygon']");
            Assert.Equal(new[] { "green", "yellow", "red" }, polygons.Cast<XmlElement>().Select(p => p.GetAttribute("class")));
            Assert.Contains("North & South - 45 km/h", doc.DocumentElement.InnerText);
        }
    }
}

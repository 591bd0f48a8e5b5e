using CommonLibrary;
using Xunit;

namespace Omnia.Tests
{
    public class CommonLibraryTests
    {
        [Fact]
        public void MapObjectsTravelAsXmlAndComeBackAsTheirOwnClass()
        {
            var controller = new Controller(7) { _strDescription = "Centre <north>", _posX = 12.5f, _posY = 30.25f, _strExternalCode = "C7", _strTypeDescription = "T1", _iRoadsideUnitID = 3 };

            var back = OmniaUIObject.CreateObject(controller.ToString());

            var c = Assert.IsType<Controller>(back);
            Assert.Equal(7, c.objectId);
            Assert.Equal("Centre <north>", c._strDescription);
            Assert.Equal(12.5f, c._posX);
            Assert.Equal(30.25f, c._posY);
            Assert.Equal("C7", c._strExternalCode);
            Assert.Equal(3, c._iRoadsideUnitID);
        }

        [Fact]
        public void DescriptionsWithAnAmpersandComeBackFromXml()
        {
            var group = new SignalGroup(5) { _strDescription = "Left & right", _strMaintenanceCode = "SG5" };
            var intersection = new Intersection(9) { _strDescription = "Main", _strControllerDescription = "North & <east>" };

            Assert.Equal("Left & right", ((SignalGroup)OmniaUIObject.CreateObject(group.ToString()))._strDescription);
            Assert.Equal("9 - Main (North & <east>)", ((Intersection)OmniaUIObject.CreateObject(intersection.ToString())).ExtendedDescription);
        }
    }
}

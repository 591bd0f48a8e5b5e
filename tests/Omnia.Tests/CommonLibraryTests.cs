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
            var movement = new Movement(4) { _strMovementDescription = "Left", _strRoadName = "Corso Mazzini & Via Roma", _iProgressID = 3 };
            Assert.Equal("Corso Mazzini & Via Roma 3", ((Movement)OmniaUIObject.CreateObject(movement.ToString())).ExtendedDescription);
        }

        [Fact]
        public void PlansAndNewMovementsComeBackFromXml()
        {
            var plan = new RoadsideUnitPlan(4) { _strName = "Peak & night", _iCycleLength = 90, _iRoadsideUnitId = 3, _iOffset = 15, _strRevision = "r2 & r3" };
            var p = Assert.IsType<RoadsideUnitPlan>(OmniaPlan.CreateObject(plan.ToString()));
            Assert.Equal(new object[] { 4, "Peak & night", 90, 3, 15, "r2 & r3" }, new object[] { p.PlanId, p._strName, p._iCycleLength, p._iRoadsideUnitId, p._iOffset, p._strRevision });

            var m = Assert.IsType<Movement>(OmniaUIObject.CreateObject(new Movement(6) { _iRoadID = 2 }.ToString()));
            Assert.Equal(new object[] { 6, 2, "" }, new object[] { m.objectId, m._iRoadID, m._strRoadName });
        }
    }
}

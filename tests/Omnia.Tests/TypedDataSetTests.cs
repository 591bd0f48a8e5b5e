using System;
using System.Data;
using System.Linq;
using System.Reflection;
using SqlServer;
using WebServicesApp.Classes;
using Xunit;
using Topology = WebServicesApp.Classes.WS_TopologySetTableAdapters;
using Status = WebServicesApp.Classes.WS_StatusSetTableAdapters;
using Access = WebServicesApp.Classes.WS_AccessSetTableAdapters;

namespace Omnia.Tests
{
    public class TypedDataSetTests
    {
        [Fact]
        public void TopologyRelationsLinkRowsFilledInAnyOrder()
        {
            var set = new WS_TopologySet();
            // Children before parents, as GetControllersFromRoadsideUnit fills them: no constraint may refuse it.
            set.Controllers.Rows.Add(5, 1, 9, "TLC5", null);
            set.Controllers.Rows.Add(6, 1, 9, null, "d6");
            set.Intersections.Rows.Add(10, 5, "Via Roma");
            set.Intersections.Rows.Add(11, 5, null);
            set.Detectors.Rows.Add(20, 2, null, 1, null, null, null);
            set.ControllerTypes.Rows.Add(1, "Type 1");
            set.DetectorTypes.Rows.Add(2, "Loop");
            set.RoadsideUnitTypes.Rows.Add(3, "RSU type");
            set.RoadsideUnits.Rows.Add(9, 3, "RSU9");

            var controller = (WS_TopologySet.ControllersRow)set.Controllers.Rows[0];
            Assert.Equal(new[] { "Via Roma", null }, Array.ConvertAll(controller.GetIntersectionsRows(), r => r.IsDescriptionNull() ? null : r.Description));
            Assert.Equal("Type 1", controller.ControllerTypesRow.Name);
            Assert.Empty(((WS_TopologySet.ControllersRow)set.Controllers.Rows[1]).GetIntersectionsRows());
            var rsu = (WS_TopologySet.RoadsideUnitsRow)set.RoadsideUnits.Rows[0];
            Assert.Equal(new[] { 5, 6 }, Array.ConvertAll(rsu.GetControllersRows(), c => c.ControllerID));
            Assert.Equal("RSU type", rsu.RoadsideUnitTypesRow.Name);
            var detector = (WS_TopologySet.DetectorsRow)set.Detectors.Rows[0];
            Assert.Equal("Loop", detector.DetectorTypesRow.Name);
            // GetDetectorDescription reads a missing ControllerID in a try: the typed row must throw.
            Assert.True(detector.IsControllerIDNull());
            Assert.ThrowsAny<Exception>(() => detector.ControllerID);
        }

        static T Row<T>(DataTable table, params object[] namesAndValues) where T : DataRow
        {
            var row = table.NewRow();
            for (int i = 0; i < namesAndValues.Length; i += 2) row[(string)namesAndValues[i]] = namesAndValues[i + 1];
            table.Rows.Add(row);
            return (T)row;
        }

        [Fact]
        public void DetectorHelperBuildsCodesFromTheControllersTable()
        {
            var helper = new DetectorHelper();
            var controllers = new WS_TopologySet.ControllersDataTable();
            Row<DataRow>(controllers, "ControllerID", 5, "ExternalCode", "TLC5");
            Row<DataRow>(controllers, "ControllerID", 6);
            typeof(DetectorHelper).GetField("_controllers", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(helper, controllers);

            var events = new WS_StatusSet.VD_SystemEventsDataTable();
            Assert.Equal("D-1", helper.GetDetectorExternalCode(Row<WS_StatusSet.VD_SystemEventsRow>(events, "ExternalCode", "D-1", "ControllerID", 5)));
            Assert.Equal("TLC5 - 3", helper.GetDetectorExternalCode(Row<WS_StatusSet.VD_SystemEventsRow>(events, "ControllerID", 5, "ProgressID", 3)));
            Assert.Equal("6", helper.GetDetectorExternalCode(Row<WS_StatusSet.VD_SystemEventsRow>(events, "ControllerID", 6)));
            Assert.Equal("42 - 1", helper.GetDetectorExternalCode(Row<WS_StatusSet.VD_SystemEventsRow>(events, "ControllerID", 42, "ProgressID", 1)));
            Assert.Equal("TLC5 2", helper.GetDetectorExternalCode(Row<WS_TopologySet.DetectorsRow>(new WS_TopologySet().Detectors, "DetectorID", 20, "ControllerID", 5, "ProgressID", 2)));
        }

        [Fact]
        public void StatusServiceTurnsEventRowsIntoTheirEventTypes()
        {
            var events = new WS_StatusSet.VD_SystemEventsDataTable();
            var time = new DateTime(2024, 5, 6, 7, 8, 9);
            Row<DataRow>(events, "EventType", 1, "ControllerID", 5, "EventTime", time, "StatusID", 2, "StatusDescription", "Flashing", "PlanID", 4, "SourceID", 1);
            Row<DataRow>(events, "EventType", 2, "ControllerID", 5, "ErrorNumber", 17, "ErrorInfo1", 3, "AlarmCount", 2);
            Row<DataRow>(events, "EventType", 8, "DeviceType", "RSU", "ControllerID", 5, "RoadsideUnitID", 9, "ScheduledExecTime", time);
            Row<DataRow>(events, "EventType", 3, "RoadsideUnitID", 9, "StatusID", 1);
            var result = (ObjectEvent[])typeof(WS_Status2).GetMethod("GetObjectEvents", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new WS_Status2(), new object[] { events });

            var status = Assert.IsType<ControllerStatus>(result[0]);
            Assert.Equal(new object[] { 5, time, 2, "Flashing", 4, 1 },
                new object[] { status._iElementID, status._dtEventTime, status._iStatusID, status._strEventDescription, status._iPlanID, status._iStatusSourceID });
            var alarm = Assert.IsType<ControllerAlarms>(result[1]);
            Assert.Equal(new object[] { 17, (byte)3, (byte)255, 2 }, new object[] { alarm._iControllerErrorNumber, alarm._iErrorInfo1, alarm._iErrorInfo2, alarm._iAlarmCount });
            var request = Assert.IsType<SpecialRequest>(result[2]);
            Assert.Equal(new object[] { 9, true, time }, new object[] { request._iElementID, request._bScheduled, request._dtExecution });
            Assert.Equal(9, Assert.IsType<RoadsideUnitStatus>(result[3])._iElementID);
        }
    }

    /// <summary>
    /// The table adapters, and the services that fill the typed DataSets through them over the web host, with
    /// TdsRecorder standing in for the SQL Server of the OmniaDb connection (port 1433: one test at a time).
    /// </summary>
    [Collection("web host")]
    public class TypedDataSetServiceTests
    {
        [Fact]
        public void AdaptersSendTheirQueryWithEveryValueAsAParameter()
        {
            using (var sql = new TdsRecorder(1433))
            {
                new Topology.ControllersTableAdapter().FillSingleTlc(new WS_TopologySet().Controllers, 5);
                var call = sql.Next();
                Assert.Equal("SELECT * FROM dbo.Controllers WHERE ControllerID = @ControllerID", call.Text);
                Assert.Equal("int 5", call.Parameter("@ControllerID"));

                new Topology.MapGuideRoadsideUnitsTableAdapter().Fill(new WS_TopologySet().MapGuideRoadsideUnits, 7);
                call = sql.Next();
                Assert.Equal("MapGuideGetRoadsideUnit", call.Procedure);
                Assert.Equal("int 7", call.Parameter("@RoadsideUnitID"));

                // No row gives DBNull, which the callers test for.
                Assert.Equal(DBNull.Value, new Access.QueriesTableAdapter().GetLastLoginByUserId(4));
                call = sql.Next();
                Assert.Equal("SELECT MAX(WebAccessTime) FROM dbo.UserWebAccess WHERE UserID = @UserID", call.Text);
                Assert.Equal("int 4", call.Parameter("@UserID"));
            }
        }

        [Fact]
        public void ServicesReturnWhatTheyFilledThroughTheAdapters()
        {
            using (var sql = new TdsRecorder(1433))
            {
                var answer = WebHostFixture.Get(WebHostFixture.Services + "WS_Topology2.asmx/GetControllerObjectList2?ControllerID=5");
                Assert.True(answer.Status == 200, answer.Body);
                Assert.Contains("<xs:schema id=\"WS_TopologySet\" targetNamespace=\"http://tempuri.org/WS_TopologySet.xsd\"", answer.Body);
                var calls = Enumerable.Range(0, 10).Select(i => sql.Next()).ToList();
                Assert.Equal("SELECT * FROM dbo.ControllerTypes", calls[0].Text);
                Assert.Equal("SELECT * FROM dbo.Controllers WHERE ControllerID = @ControllerID", calls[3].Text);
                Assert.All(calls.Skip(3), c => Assert.Equal("int 5", c.Parameter("@ControllerID")));

                // Lists go as parameters, never into the text; the ones left null as NULL.
                answer = WebHostFixture.Get(WebHostFixture.Services + "WS_Status2.asmx/SystemEvents?timeWindow=120");
                Assert.Contains("<ArrayOfObjectEvent", answer.Body);
                var call = sql.Next();
                Assert.StartsWith("SELECT * FROM dbo.VD_SystemEvents", call.Text);
                Assert.Equal("int 120", call.Parameter("@TimeWindow"));
                Assert.Equal("nvarchar 1,2,3,4,5,6,8", call.Parameter("@EventIDList"));
                Assert.Equal("nvarchar NULL", call.Parameter("@ControllerList"));

                // An intersection without controllers has no events: the system's are not asked for.
                answer = WebHostFixture.Get(WebHostFixture.Services + "WS_Status2.asmx/IntersectionEvents?intersectionId=3&timeWindow=120");
                Assert.Contains("<ArrayOfObjectEvent", answer.Body);
                Assert.Equal("GetControllersFromIntersectionRoadsideUnit", sql.Next().Procedure);
                Assert.Empty(sql.Requests);

                // The status report's controller count fills the temp table that it counts from.
                try { WebHostFixture.Proxy<WebDesktopApp.WS_Status.WS_Status2>().SRCountDevices(null, null, null, "SRCountControllers"); }
                catch (System.Web.Services.Protocols.SoapException) { } // the empty answer has no count row to read
                Assert.Contains(sql.Requests.ToArray(), r => r.Text != null && r.Text.Contains("COUNT(1) AS Num") && r.Text.Contains("into #tmp"));
            }
        }
    }
}

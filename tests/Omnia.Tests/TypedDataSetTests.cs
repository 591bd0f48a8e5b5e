using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using WebServicesApp.Classes;
using Xunit;
using Topology = WebServicesApp.Classes.WS_TopologySetTableAdapters;
using Status = WebServicesApp.Classes.WS_StatusSetTableAdapters;
using Access = WebServicesApp.Classes.WS_AccessSetTableAdapters;

namespace Omnia.Tests
{
    public class TypedDataSetTests
    {
        /// <summary>Runs an adapter method up to SqlClient (no SQL Server here) and returns the command it ran.</summary>
        static SqlCommand Ran(TableAdapterBase adapter, System.Action call)
        {
            Assert.Throws<SqlException>(call);
            return (SqlCommand)typeof(TableAdapterBase).GetProperty("Command", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(adapter);
        }

        [Fact]
        public void AdaptersRunTheirQueryOnOmniaDbWithEveryValueAsAParameter()
        {
            var controllers = new Topology.ControllersTableAdapter();
            var cmd = Ran(controllers, () => controllers.FillSingleTlc(new WS_TopologySet().Controllers, 5));
            Assert.Equal("SELECT * FROM dbo.Controllers WHERE ControllerID = @ControllerID", cmd.CommandText);
            Assert.Equal(5, cmd.Parameters["@ControllerID"].Value);
            Assert.Contains("OMNIA_work", cmd.Connection.ConnectionString);

            var mapGuide = new Topology.MapGuideRoadsideUnitsTableAdapter();
            cmd = Ran(mapGuide, () => mapGuide.Fill(new WS_TopologySet().MapGuideRoadsideUnits, 7));
            Assert.Equal(CommandType.StoredProcedure, cmd.CommandType);
            Assert.Equal("MapGuideGetRoadsideUnit", cmd.CommandText);
            Assert.Equal(7, cmd.Parameters["@RoadsideUnitID"].Value);

            // Lists left null filter nothing: they go as DBNull, never spliced into the text.
            var events = new Status.VD_SystemEventsTableAdapter();
            cmd = Ran(events, () => events.FillByParameters(new WS_StatusSet.VD_SystemEventsDataTable(), DateTime.Now, 120, null, null, null, null, "1,2'", false));
            Assert.Equal(DBNull.Value, cmd.Parameters["@ControllerList"].Value);
            Assert.Equal("1,2'", cmd.Parameters["@EventIDList"].Value);
            Assert.DoesNotContain("1,2", cmd.CommandText);

            var statusQueries = new Status.QueriesTableAdapter();
            cmd = Ran(statusQueries, () => statusQueries.GetControllerFromIntersection(3));
            Assert.Equal(CommandType.StoredProcedure, cmd.CommandType);
            Assert.Equal(3, cmd.Parameters["@intersectionId"].Value);

            var accessQueries = new Access.QueriesTableAdapter();
            cmd = Ran(accessQueries, () => accessQueries.GetLastLoginByUserId(4));
            Assert.Equal("SELECT MAX(WebAccessTime) FROM dbo.UserWebAccess WHERE UserID = @UserID", cmd.CommandText);
            Assert.Equal(4, cmd.Parameters["@UserID"].Value);
        }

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

    /// <summary>The services that fill the typed DataSets, through the web host: each runs up to its table adapter's SqlClient call.</summary>
    [Collection("web host")]
    public class TypedDataSetServiceTests
    {
        [Fact]
        public void ServicesFillTheirSetsThroughTheTableAdapters()
        {
            foreach (var call in new[] { "WS_Topology2.asmx/GetControllerObjectList2?ControllerID=5", "WS_Status2.asmx/SystemEvents?timeWindow=120",
                "WS_TrafficData2.asmx/GetGroupSessions2?vControllerIds=5" })
            {
                var answer = WebHostFixture.Get(WebHostFixture.Services + call);
                Assert.Contains("SqlException", answer.Body);
                Assert.Contains("TableAdapterBase.Fill", answer.Body);
            }
        }
    }
}

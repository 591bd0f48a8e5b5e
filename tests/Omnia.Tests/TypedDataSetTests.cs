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
    }
}

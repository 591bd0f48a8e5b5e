using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Xunit;
using W = OmniaTDO.OMNIA_workDataSet;
using Jalne = JalneTia.OMNIA_workDataSet;
using S = WebServicesApp.Classes;
using A = WebDesktopApp.WS_Access;
using D = WebDesktopApp.WS_Diagnostic;
using T = WebDesktopApp.WS_Topology;
using TD = WebDesktopApp.WS_TrafficData;

namespace Omnia.Tests
{
    /// <summary>
    /// Every typed DataSet or DataTable that a 009 web method returns to a 003 proxy: the answer as the service
    /// serializes it (empty, and with one row in the table the method fills) is read as the proxy reads it, and
    /// the table the 003 callers read holds the row with the columns they read, of the types they read.
    /// </summary>
    public class TypedSetCrossingTests
    {
        sealed class Pair
        {
            public string Method;
            public Func<object> Answer;
            public Func<object, DataTable> Filled;
            public Type Proxy;
            public Func<object, DataTable> Read;
            public object[] Row;
        }

        /// <summary>A table that the method returns alone.</summary>
        static Pair Alone<TS, TP>(string method, Func<TS> answer, params object[] row) where TS : DataTable where TP : DataTable
        {
            return new Pair { Method = method, Answer = answer, Filled = a => (DataTable)a, Proxy = typeof(TP), Read = p => (DataTable)p, Row = row };
        }

        /// <summary>A set whose table the 003 callers read through its typed property; the method fills the table of that name.</summary>
        static Pair Typed<TS, TP>(string method, Func<TP, DataTable> read, params object[] row) where TS : DataSet, new() where TP : DataSet, new()
        {
            string table = read(new TP()).TableName;
            return new Pair { Method = method, Answer = () => new TS(), Filled = a => ((DataSet)a).Tables[table], Proxy = typeof(TP), Read = p => read((TP)p), Row = row };
        }

        /// <summary>A set whose table the 003 callers find by the name the method returns (or by the name it fills).</summary>
        static Pair Named<TS, TP>(string method, string table, params object[] row) where TS : DataSet, new() where TP : DataSet
        {
            return new Pair { Method = method, Answer = () => new TS(), Filled = a => ((DataSet)a).Tables[table], Proxy = typeof(TP), Read = p => ((DataSet)p).Tables[table], Row = row };
        }

        static readonly DateTime Time = new DateTime(2024, 5, 6, 7, 15, 0);

        // Where no 003 caller reads a column, the row carries the object's id only.
        static readonly Pair[] Pairs =
        {
            Alone<W.MapGuideGetMeasurementStationsDataTable, T.OMNIA_workDataSet.MapGuideGetMeasurementStationsDataTable>("WS_Topology2.GetMeasurementStations", () => new W().MapGuideGetMeasurementStations, "MeasurementStationID", 3),
            Alone<W.MapGuideGetIntersectionListDataTable, T.OMNIA_workDataSet.MapGuideGetIntersectionListDataTable>("WS_Topology2.GetMapViewIntersectionList", () => new W().MapGuideGetIntersectionList, "IntersectionID", 10),
            Alone<W.MapGuideGetIntersectionDataTable, T.OMNIA_workDataSet.MapGuideGetIntersectionDataTable>("WS_Topology2.GetIntersection", () => new W().MapGuideGetIntersection, "ControllerID", 5),
            Alone<W.ControllerStatusListDataTable, T.OMNIA_workDataSet.ControllerStatusListDataTable>("WS_Topology2.GetControllerStatusList", () => new W().ControllerStatusList, "ControllerID", 5),
            Alone<W.GetControllerPlanListDataTable, T.OMNIA_workDataSet.GetControllerPlanListDataTable>("WS_Topology2.GetControllerPlanList", () => new W().GetControllerPlanList, "ProgressID", 2),
            Alone<W.GetRoadsideUnitPlanListDataTable, T.OMNIA_workDataSet.GetRoadsideUnitPlanListDataTable>("WS_Topology2.GetRoadsideUnitPlanList", () => new W().GetRoadsideUnitPlanList, "ProgressID", 2, "Name", "Peak", "CycleLength", 90),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.RoadsideUnits, "RoadsideUnitID", 9, "RoadsideUnitTypeID", 3, "ExternalCode", "RSU9"),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.RoadsideUnitTypes, "RoadsideUnitTypeID", 3, "Name", "RSU type"),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.Detectors, "DetectorID", 20, "DetectorTypeID", 2, "ProgressID", 1, "MaintenanceCode", "L1", "ExternalCode", "D20", "Visible", true, "Deleted", false),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.DetectorTypes, "DetectorTypeID", 2, "Name", "Loop"),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.SignalGroups, "SignalGroupID", 30, "ProgressID", 1, "MaintenanceCode", "SG1", "Visible", true, "Deleted", false),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.Lamps, "LampID", 40, "SignalGroupID", 30, "MaintenanceCode", "R1"),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.Movements, "MovementID", 50, "ProgressID", 1, "RoadName", "Via Roma", "Description", "North"),
            Typed<S.WS_TopologySet, T.WS_TopologySet>("WS_Topology2.GetControllerObjectList2", s => s.MeasurementStations, "MeasurementStationID", 3, "RoadName", "Via Roma"),

            Named<W, D.OMNIA_workDataSet>("WS_Diagnostic2.GetControllerStatusView", "GetControllerStatus", "ControllerID", 5),
            Named<W, D.OMNIA_workDataSet>("WS_Diagnostic2.GetDetectorStatusView", "GetDetectorStatus", "DetectorID", 20),
            Named<W, D.OMNIA_workDataSet>("WS_Diagnostic2.GetRoadsideUnitStatusView", "GetRoadsideUnitStatus", "RoadsideUnitID", 9),
            Named<W, D.OMNIA_workDataSet>("WS_Diagnostic2.GetOtherDeviceStatusView", "GetCurrentOtherDeviceStatus", "OtherDeviceID", 7),
            Named<W, D.OMNIA_workDataSet>("WS_Diagnostic2.GetControllerActiveAlarms", "GetControllerActiveAlarms", "ControllerID", 5),
            Named<W, D.OMNIA_workDataSet>("WS_Diagnostic2.GetObjectStatusList", "GetObjectStatusList", "StatusID", 1, "Description", "Flashing"),
            Named<W, D.OMNIA_workDataSet>("WS_Diagnostic2.GetCurrentActiveAlarms", "GetCurrentActiveAlarms", "ControllerID", 5),
            Named<S.WS_DiagnosticSet, D.WS_DiagnosticSet>("WS_Diagnostic2 (WS_DiagnosticSet)", "DetectorsStatus", "ControllerID", 5, "ProgressID", 1, "ExternalCode", "D20"),

            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetDetectorTrafficMeasures", "GetDetectorTrafficData", "Timestamp", Time, "TrafficData", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetStationTrafficMeasures", "GetStationTrafficData", "Timestamp", Time, "TrafficData", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetMovementTrafficMeasures", "GetMovementTrafficData", "Timestamp", Time, "TrafficData", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetControllerStageTrafficMeasures", "GetControllerStageTrafficData", "Timestamp", Time, "TrafficData", 12.5),
            Typed<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetDetectorParameter", s => s.TM_DetectorParameters, "TimeResolution", 300),
            Typed<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetStationParameter", s => s.TM_StationParameters, "TimeResolution", 300),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetDetectorInformation", "GetDetectorInformation", "DetectorID", 20),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetStationInformation", "GetMeasurementStationsInformation", "MeasurementStationID", 3),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetControllerInformation", "GetControllerInformation", "ControllerID", 5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetDayTypes", "GetTrafficDataDayTypes", "DayTypeID", 1),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetDetectorProfile", "GetDetectorTrafficDataProfile", "Timestamp", Time, "Data", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetStationProfile", "GetStationTrafficDataProfile", "Timestamp", Time, "Data", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetMovementProfile", "GetMovementTrafficDataProfile", "Timestamp", Time, "Data", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetControllerStageProfile", "GetControllerStageTrafficDataProfile", "Timestamp", Time, "Data", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetStationCurrentTrafficMeasures", "VTM_StationMeasures", "MeasurementStationID", 3),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetTurningPercentages", "GetTurnTrafficData", "Timestamp", Time, "TrafficData", 12.5),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetCongestions", "GetCongestions", "RoadID", 4),
            Named<Jalne, TD.OMNIA_workDataSet>("WS_TrafficData2.GetGroupSessions", "GetGroupSessions", "ControllerID", 5),
            Typed<S.WS_TrafficDataSet, TD.WS_TrafficDataSet>("WS_TrafficData2.GetGroupSessions2", s => s.GroupSessions, "ControllerID", 5),

            Alone<W.TSDGetConfigurationsDataTable, A.OMNIA_workDataSet.TSDGetConfigurationsDataTable>("WS_Access2.GetTSDConfigurations", () => new W().TSDGetConfigurations, "ConfigurationID", 2, "Description", "Corridor"),
            Typed<S.WS_AccessSet, A.WS_AccessSet>("WS_Access2.GetTSDSettings", s => s.TSDViewSettings, "ControllerID", 5, "ExternalCode", "TLC5", "ProgressID", 2, "MaintenanceCode", "SG2", "Direction", 1, "Distance", 300),
            Alone<W.GetUserJunctionViewSettingsDataTable, A.OMNIA_workDataSet.GetUserJunctionViewSettingsDataTable>("WS_Access2.GetUserJunctionViewSettings", () => new W().GetUserJunctionViewSettings, "junctionViewBox", "0 0 800 600", "junctionZoomPos", 3),
            Alone<W.MapGuideGetUserViewsDataTable, A.OMNIA_workDataSet.MapGuideGetUserViewsDataTable>("WS_Access2.GetUserViews", () => new W().MapGuideGetUserViews, "ViewID", 4, "Description", "Home", "MapCenterX", 11.5, "MapCenterY", 45.5),
            Alone<S.WS_AccessSet.SoftwareModulesStatusDataTable, A.WS_AccessSet.SoftwareModulesStatusDataTable>("WS_Access2.SoftwareModulesStatus", () => new S.WS_AccessSet.SoftwareModulesStatusDataTable(), "SoftwareModuleID", 1),
        };

        [Fact]
        public void EveryTypedAnswerOf009ReachesThe003CallersWithItsRow()
        {
            var failures = new List<string>();
            foreach (var pair in Pairs)
                foreach (bool withRow in new[] { false, true })
                {
                    try { Cross(pair, withRow); }
                    catch (Exception e) { failures.Add(pair.Method + " " + pair.Row[0] + (withRow ? " (one row): " : " (empty): ") + (e.InnerException ?? e).Message); }
                }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        static void Cross(Pair pair, bool withRow)
        {
            object answer = pair.Answer();
            if (withRow)
            {
                // The rows as the query or stored procedure returns them, merged in as the methods and table adapters do.
                var result = new DataTable();
                for (int i = 0; i < pair.Row.Length; i += 2) result.Columns.Add((string)pair.Row[i], pair.Row[i + 1].GetType());
                result.Rows.Add(Enumerable.Range(0, pair.Row.Length / 2).Select(i => pair.Row[2 * i + 1]).ToArray());
                pair.Filled(answer).Merge(result);
            }
            var root = new XmlRootAttribute("Result") { Namespace = "http://omnia.elvovia.it/" };
            var xml = new StringWriter();
            new XmlSerializer(answer.GetType(), root).Serialize(xml, answer);
            object read = new XmlSerializer(pair.Proxy, root).Deserialize(new StringReader(xml.ToString()));

            if (answer is DataSet set)
                Assert.Equal(new[] { set.DataSetName, set.Namespace }, new[] { ((DataSet)read).DataSetName, ((DataSet)read).Namespace });
            DataTable table = pair.Read(read);
            Assert.Equal(pair.Filled(answer).TableName, table.TableName);
            Assert.Equal(withRow ? 1 : 0, table.Rows.Count);
            for (int i = 0; withRow && i < pair.Row.Length; i += 2)
                Assert.Equal(pair.Row[i + 1], table.Rows[0][(string)pair.Row[i]]);
        }
    }
}

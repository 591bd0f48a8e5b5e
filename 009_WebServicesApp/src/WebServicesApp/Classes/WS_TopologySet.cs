using System;
using System.Data;
using System.Data.SqlClient;

namespace WebServicesApp.Classes
{
    /// <summary>
    /// Typed DataSet of the topology: controllers with their types, intersections, roadside units,
    /// detectors, signal groups and the other objects of a controller. The relations are plain
    /// (no constraints), so the tables can be filled in any order.
    /// </summary>
    public class WS_TopologySet : DataSet
    {
        public ControllersDataTable Controllers { get; } = new ControllersDataTable();
        public ControllerTypesDataTable ControllerTypes { get; } = new ControllerTypesDataTable();
        public DetectorsDataTable Detectors { get; } = new DetectorsDataTable();
        public DetectorTypesDataTable DetectorTypes { get; } = new DetectorTypesDataTable();
        public IntersectionsDataTable Intersections { get; } = new IntersectionsDataTable();
        public RoadsideUnitsDataTable RoadsideUnits { get; } = new RoadsideUnitsDataTable();
        public RoadsideUnitTypesDataTable RoadsideUnitTypes { get; } = new RoadsideUnitTypesDataTable();
        public SignalGroupsDataTable SignalGroups { get; } = new SignalGroupsDataTable();
        public DataTable Lamps { get; } = new DataTable("Lamps");
        public DataTable MapGuideRoadsideUnits { get; } = new DataTable("MapGuideRoadsideUnits");
        public DataTable MeasurementStations { get; } = new DataTable("MeasurementStations");
        public DataTable Movements { get; } = new DataTable("Movements");

        public WS_TopologySet()
        {
            DataSetName = "WS_TopologySet";
            Namespace = "http://tempuri.org/WS_TopologySet.xsd";
            Tables.AddRange(new DataTable[] { Controllers, ControllerTypes, Detectors, DetectorTypes, Intersections,
                RoadsideUnits, RoadsideUnitTypes, SignalGroups, Lamps, MapGuideRoadsideUnits, MeasurementStations, Movements });
            Relations.Add("FK_Controllers_ControllerTypes", ControllerTypes.Columns["ControllerTypeID"], Controllers.Columns["ControllerTypeID"], false);
            Relations.Add("FK_Controllers_RoadsideUnits", RoadsideUnits.Columns["RoadsideUnitID"], Controllers.Columns["RoadsideUnitID"], false);
            Relations.Add("FK_Intersections_Controllers", Controllers.Columns["ControllerID"], Intersections.Columns["ControllerID"], false);
            Relations.Add("FK_Detectors_DetectorTypes", DetectorTypes.Columns["DetectorTypeID"], Detectors.Columns["DetectorTypeID"], false);
            Relations.Add("FK_RoadsideUnits_RoadsideUnitTypes", RoadsideUnitTypes.Columns["RoadsideUnitTypeID"], RoadsideUnits.Columns["RoadsideUnitTypeID"], false);
        }

        public class ControllersDataTable : DataTable
        {
            public ControllersDataTable()
            {
                TableName = "Controllers";
                Columns.Add("ControllerID", typeof(int));
                Columns.Add("ControllerTypeID", typeof(int));
                Columns.Add("RoadsideUnitID", typeof(int));
                Columns.Add("ExternalCode", typeof(string));
                Columns.Add("Description", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ControllersRow(builder); }
            protected override Type GetRowType() { return typeof(ControllersRow); }
        }

        public class ControllersRow : DataRow
        {
            internal ControllersRow(DataRowBuilder builder) : base(builder) { }
            public int ControllerID { get { return (int)this["ControllerID"]; } }
            public string ExternalCode { get { return (string)this["ExternalCode"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public bool IsExternalCodeNull() { return IsNull("ExternalCode"); }
            public bool IsDescriptionNull() { return IsNull("Description"); }
            public ControllerTypesRow ControllerTypesRow { get { return (ControllerTypesRow)GetParentRow("FK_Controllers_ControllerTypes"); } }
            public IntersectionsRow[] GetIntersectionsRows() { return (IntersectionsRow[])GetChildRows("FK_Intersections_Controllers"); }
        }

        public class ControllerTypesDataTable : DataTable
        {
            public ControllerTypesDataTable()
            {
                TableName = "ControllerTypes";
                Columns.Add("ControllerTypeID", typeof(int));
                Columns.Add("Name", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ControllerTypesRow(builder); }
            protected override Type GetRowType() { return typeof(ControllerTypesRow); }
        }

        public class ControllerTypesRow : DataRow
        {
            internal ControllerTypesRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return (string)this["Name"]; } }
            public bool IsNameNull() { return IsNull("Name"); }
        }

        public class DetectorsDataTable : DataTable
        {
            public DetectorsDataTable()
            {
                TableName = "Detectors";
                Columns.Add("DetectorID", typeof(int));
                Columns.Add("DetectorTypeID", typeof(int));
                Columns.Add("ControllerID", typeof(int));
                Columns.Add("ProgressID", typeof(int));
                Columns.Add("MeasurementStationID", typeof(int));
                Columns.Add("ExternalCode", typeof(string));
                Columns.Add("MaintenanceCode", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DetectorsRow(builder); }
            protected override Type GetRowType() { return typeof(DetectorsRow); }
        }

        public class DetectorsRow : DataRow
        {
            internal DetectorsRow(DataRowBuilder builder) : base(builder) { }
            public int DetectorID { get { return (int)this["DetectorID"]; } }
            public int ControllerID { get { return (int)this["ControllerID"]; } }
            public int ProgressID { get { return (int)this["ProgressID"]; } }
            public int MeasurementStationID { get { return (int)this["MeasurementStationID"]; } }
            public string ExternalCode { get { return (string)this["ExternalCode"]; } set { this["ExternalCode"] = value; } }
            public string MaintenanceCode { get { return (string)this["MaintenanceCode"]; } }
            public bool IsControllerIDNull() { return IsNull("ControllerID"); }
            public bool IsProgressIDNull() { return IsNull("ProgressID"); }
            public bool IsMeasurementStationIDNull() { return IsNull("MeasurementStationID"); }
            public bool IsMaintenanceCodeNull() { return IsNull("MaintenanceCode"); }
            public DetectorTypesRow DetectorTypesRow { get { return (DetectorTypesRow)GetParentRow("FK_Detectors_DetectorTypes"); } }
        }

        public class DetectorTypesDataTable : DataTable
        {
            public DetectorTypesDataTable()
            {
                TableName = "DetectorTypes";
                Columns.Add("DetectorTypeID", typeof(int));
                Columns.Add("Name", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DetectorTypesRow(builder); }
            protected override Type GetRowType() { return typeof(DetectorTypesRow); }
        }

        public class DetectorTypesRow : DataRow
        {
            internal DetectorTypesRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return (string)this["Name"]; } }
        }

        public class IntersectionsDataTable : DataTable
        {
            public IntersectionsDataTable()
            {
                TableName = "Intersections";
                Columns.Add("IntersectionID", typeof(int));
                Columns.Add("ControllerID", typeof(int));
                Columns.Add("Description", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new IntersectionsRow(builder); }
            protected override Type GetRowType() { return typeof(IntersectionsRow); }
        }

        public class IntersectionsRow : DataRow
        {
            internal IntersectionsRow(DataRowBuilder builder) : base(builder) { }
            public int IntersectionID { get { return (int)this["IntersectionID"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public bool IsDescriptionNull() { return IsNull("Description"); }
        }

        public class RoadsideUnitsDataTable : DataTable
        {
            public RoadsideUnitsDataTable()
            {
                TableName = "RoadsideUnits";
                Columns.Add("RoadsideUnitID", typeof(int));
                Columns.Add("RoadsideUnitTypeID", typeof(int));
                Columns.Add("ExternalCode", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RoadsideUnitsRow(builder); }
            protected override Type GetRowType() { return typeof(RoadsideUnitsRow); }
        }

        public class RoadsideUnitsRow : DataRow
        {
            internal RoadsideUnitsRow(DataRowBuilder builder) : base(builder) { }
            public string ExternalCode { get { return (string)this["ExternalCode"]; } }
            public bool IsExternalCodeNull() { return IsNull("ExternalCode"); }
            public RoadsideUnitTypesRow RoadsideUnitTypesRow { get { return (RoadsideUnitTypesRow)GetParentRow("FK_RoadsideUnits_RoadsideUnitTypes"); } }
            public ControllersRow[] GetControllersRows() { return (ControllersRow[])GetChildRows("FK_Controllers_RoadsideUnits"); }
        }

        public class RoadsideUnitTypesDataTable : DataTable
        {
            public RoadsideUnitTypesDataTable()
            {
                TableName = "RoadsideUnitTypes";
                Columns.Add("RoadsideUnitTypeID", typeof(int));
                Columns.Add("Name", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RoadsideUnitTypesRow(builder); }
            protected override Type GetRowType() { return typeof(RoadsideUnitTypesRow); }
        }

        public class RoadsideUnitTypesRow : DataRow
        {
            internal RoadsideUnitTypesRow(DataRowBuilder builder) : base(builder) { }
            public string Name { get { return (string)this["Name"]; } }
        }

        public class SignalGroupsDataTable : DataTable
        {
            public SignalGroupsDataTable()
            {
                TableName = "SignalGroups";
                Columns.Add("SignalGroupID", typeof(int));
                Columns.Add("ControllerID", typeof(int));
                Columns.Add("ProgressID", typeof(int));
                Columns.Add("Description", typeof(string));
                Columns.Add("MaintenanceCode", typeof(string));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SignalGroupsRow(builder); }
            protected override Type GetRowType() { return typeof(SignalGroupsRow); }
        }

        public class SignalGroupsRow : DataRow
        {
            internal SignalGroupsRow(DataRowBuilder builder) : base(builder) { }
            public int ControllerID { get { return (int)this["ControllerID"]; } }
            public int ProgressID { get { return (int)this["ProgressID"]; } }
            public string Description { get { return (string)this["Description"]; } }
            public string MaintenanceCode { get { return (string)this["MaintenanceCode"]; } }
            public bool IsDescriptionNull() { return IsNull("Description"); }
            public bool IsMaintenanceCodeNull() { return IsNull("MaintenanceCode"); }
        }
    }
}

namespace WebServicesApp.Classes.WS_TopologySetTableAdapters
{
    public class ControllersTableAdapter : TableAdapterBase
    {
        public int Fill(WS_TopologySet.ControllersDataTable dataTable)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Controllers");
        }

        public int FillFromArea(WS_TopologySet.ControllersDataTable dataTable, int AreaID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Controllers WHERE ControllerID IN (SELECT ControllerID FROM dbo.Intersections WHERE AreaID = @AreaID)",
                Parameter("@AreaID", AreaID));
        }

        public int FillSingleTlc(WS_TopologySet.ControllersDataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Controllers WHERE ControllerID = @ControllerID", Parameter("@ControllerID", ControllerID));
        }
    }

    public class ControllerTypesTableAdapter : TableAdapterBase
    {
        public int Fill(WS_TopologySet.ControllerTypesDataTable dataTable)
        {
            return Fill(dataTable, "SELECT * FROM dbo.ControllerTypes");
        }
    }

    public class DetectorsTableAdapter : TableAdapterBase
    {
        public int FillByDetector(WS_TopologySet.DetectorsDataTable dataTable, int DetectorID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Detectors WHERE DetectorID = @DetectorID", Parameter("@DetectorID", DetectorID));
        }

        public int FillFromController(WS_TopologySet.DetectorsDataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Detectors WHERE ControllerID = @ControllerID", Parameter("@ControllerID", ControllerID));
        }
    }

    public class DetectorTypesTableAdapter : TableAdapterBase
    {
        public int Fill(WS_TopologySet.DetectorTypesDataTable dataTable)
        {
            return Fill(dataTable, "SELECT * FROM dbo.DetectorTypes");
        }
    }

    public class IntersectionsTableAdapter : TableAdapterBase
    {
        public int Fill(WS_TopologySet.IntersectionsDataTable dataTable)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Intersections");
        }

        public int FillByController(WS_TopologySet.IntersectionsDataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Intersections WHERE ControllerID = @ControllerID", Parameter("@ControllerID", ControllerID));
        }
    }

    public class RoadsideUnitsTableAdapter : TableAdapterBase
    {
        public int FillFromController(WS_TopologySet.RoadsideUnitsDataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.RoadsideUnits WHERE RoadsideUnitID IN (SELECT RoadsideUnitID FROM dbo.Controllers WHERE ControllerID = @ControllerID)",
                Parameter("@ControllerID", ControllerID));
        }

        public int FillSingleRsu(WS_TopologySet.RoadsideUnitsDataTable dataTable, int RoadsideUnitID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.RoadsideUnits WHERE RoadsideUnitID = @RoadsideUnitID", Parameter("@RoadsideUnitID", RoadsideUnitID));
        }
    }

    public class RoadsideUnitTypesTableAdapter : TableAdapterBase
    {
        public int Fill(WS_TopologySet.RoadsideUnitTypesDataTable dataTable)
        {
            return Fill(dataTable, "SELECT * FROM dbo.RoadsideUnitTypes");
        }
    }

    public class SignalGroupsTableAdapter : TableAdapterBase
    {
        public int FillFromController(WS_TopologySet.SignalGroupsDataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.SignalGroups WHERE ControllerID = @ControllerID", Parameter("@ControllerID", ControllerID));
        }

        public int FillSingleSignalGroup(WS_TopologySet.SignalGroupsDataTable dataTable, int SignalGroupID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.SignalGroups WHERE SignalGroupID = @SignalGroupID", Parameter("@SignalGroupID", SignalGroupID));
        }
    }

    public class LampsTableAdapter : TableAdapterBase
    {
        public int FillFromController(DataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.Lamps WHERE ControllerID = @ControllerID", Parameter("@ControllerID", ControllerID));
        }
    }

    public class MeasurementStationsTableAdapter : TableAdapterBase
    {
        public int FillFromController(DataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT * FROM dbo.MeasurementStations WHERE MeasurementStationID IN (SELECT MeasurementStationID FROM dbo.Detectors WHERE ControllerID = @ControllerID)",
                Parameter("@ControllerID", ControllerID));
        }
    }

    public class MovementsTableAdapter : TableAdapterBase
    {
        public int FillFromController(DataTable dataTable, int ControllerID)
        {
            return Fill(dataTable, "SELECT M.* FROM dbo.Movements M INNER JOIN dbo.Roads R ON R.RoadID = M.RoadID INNER JOIN dbo.Intersections I ON I.IntersectionID = R.DestinationID WHERE I.ControllerID = @ControllerID",
                Parameter("@ControllerID", ControllerID));
        }
    }

    public class MapGuideRoadsideUnitsTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable dataTable, int RoadsideUnitID)
        {
            return Fill(dataTable, "MapGuideGetRoadsideUnit", Parameter("@RoadsideUnitID", RoadsideUnitID));
        }
    }
}

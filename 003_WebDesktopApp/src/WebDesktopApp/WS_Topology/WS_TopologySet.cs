namespace WebDesktopApp.WS_Topology {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet WS_TopologySet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("WS_TopologySet")]
    public partial class WS_TopologySet : System.Data.DataSet {
        
        private RoadsideUnitTypesDataTable tableRoadsideUnitTypes;
        
        private DetectorTypesDataTable tableDetectorTypes;
        
        private RoadsideUnitsDataTable tableRoadsideUnits;
        
        private DetectorsDataTable tableDetectors;
        
        private MeasurementStationsDataTable tableMeasurementStations;
        
        private SignalGroupsDataTable tableSignalGroups;
        
        private MovementsDataTable tableMovements;
        
        private LampsDataTable tableLamps;
        
        public WS_TopologySet() {
            this.DataSetName = "WS_TopologySet";
            this.Namespace = "http://tempuri.org/WS_TopologySet.xsd";
            this.tableRoadsideUnitTypes = new RoadsideUnitTypesDataTable();
            base.Tables.Add(this.tableRoadsideUnitTypes);
            this.tableDetectorTypes = new DetectorTypesDataTable();
            base.Tables.Add(this.tableDetectorTypes);
            this.tableRoadsideUnits = new RoadsideUnitsDataTable();
            base.Tables.Add(this.tableRoadsideUnits);
            this.tableDetectors = new DetectorsDataTable();
            base.Tables.Add(this.tableDetectors);
            this.tableMeasurementStations = new MeasurementStationsDataTable();
            base.Tables.Add(this.tableMeasurementStations);
            this.tableSignalGroups = new SignalGroupsDataTable();
            base.Tables.Add(this.tableSignalGroups);
            this.tableMovements = new MovementsDataTable();
            base.Tables.Add(this.tableMovements);
            this.tableLamps = new LampsDataTable();
            base.Tables.Add(this.tableLamps);
            this.Relations.Add(new System.Data.DataRelation("FK_RoadsideUnits_RoadsideUnitTypes", this.tableRoadsideUnitTypes.RoadsideUnitTypeIDColumn, this.tableRoadsideUnits.RoadsideUnitTypeIDColumn, false));
            this.Relations.Add(new System.Data.DataRelation("FK_Detectors_DetectorTypes", this.tableDetectorTypes.DetectorTypeIDColumn, this.tableDetectors.DetectorTypeIDColumn, false));
        }
        
        public RoadsideUnitTypesDataTable RoadsideUnitTypes {
            get {
                return this.tableRoadsideUnitTypes;
            }
        }
        
        public DetectorTypesDataTable DetectorTypes {
            get {
                return this.tableDetectorTypes;
            }
        }
        
        public RoadsideUnitsDataTable RoadsideUnits {
            get {
                return this.tableRoadsideUnits;
            }
        }
        
        public DetectorsDataTable Detectors {
            get {
                return this.tableDetectors;
            }
        }
        
        public MeasurementStationsDataTable MeasurementStations {
            get {
                return this.tableMeasurementStations;
            }
        }
        
        public SignalGroupsDataTable SignalGroups {
            get {
                return this.tableSignalGroups;
            }
        }
        
        public MovementsDataTable Movements {
            get {
                return this.tableMovements;
            }
        }
        
        public LampsDataTable Lamps {
            get {
                return this.tableLamps;
            }
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
        
        [System.Serializable()]
        public partial class RoadsideUnitTypesDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnRoadsideUnitTypeID;
            
            private System.Data.DataColumn columnName;
            
            public RoadsideUnitTypesDataTable() {
                this.TableName = "RoadsideUnitTypes";
                this.columnRoadsideUnitTypeID = new System.Data.DataColumn("RoadsideUnitTypeID", typeof(int));
                base.Columns.Add(this.columnRoadsideUnitTypeID);
                this.columnName = new System.Data.DataColumn("Name", typeof(string));
                base.Columns.Add(this.columnName);
            }
            
            protected RoadsideUnitTypesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnRoadsideUnitTypeID = base.Columns["RoadsideUnitTypeID"];
                this.columnName = base.Columns["Name"];
            }
            
            public System.Data.DataColumn RoadsideUnitTypeIDColumn {
                get {
                    return this.columnRoadsideUnitTypeID;
                }
            }
            
            public System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public RoadsideUnitTypesRow this[int index] {
                get {
                    return ((RoadsideUnitTypesRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(RoadsideUnitTypesRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new RoadsideUnitTypesRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class RoadsideUnitTypesRow : System.Data.DataRow {
            
            private RoadsideUnitTypesDataTable tableRoadsideUnitTypes;
            
            internal RoadsideUnitTypesRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRoadsideUnitTypes = ((RoadsideUnitTypesDataTable)(this.Table));
            }
            
            public int RoadsideUnitTypeID {
                get {
                    return ((int)(this[this.tableRoadsideUnitTypes.RoadsideUnitTypeIDColumn]));
                }
                set {
                    this[this.tableRoadsideUnitTypes.RoadsideUnitTypeIDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableRoadsideUnitTypes.NameColumn]));
                }
                set {
                    this[this.tableRoadsideUnitTypes.NameColumn] = value;
                }
            }
        }
        
        [System.Serializable()]
        public partial class DetectorTypesDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnDetectorTypeID;
            
            private System.Data.DataColumn columnName;
            
            public DetectorTypesDataTable() {
                this.TableName = "DetectorTypes";
                this.columnDetectorTypeID = new System.Data.DataColumn("DetectorTypeID", typeof(int));
                base.Columns.Add(this.columnDetectorTypeID);
                this.columnName = new System.Data.DataColumn("Name", typeof(string));
                base.Columns.Add(this.columnName);
            }
            
            protected DetectorTypesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnDetectorTypeID = base.Columns["DetectorTypeID"];
                this.columnName = base.Columns["Name"];
            }
            
            public System.Data.DataColumn DetectorTypeIDColumn {
                get {
                    return this.columnDetectorTypeID;
                }
            }
            
            public System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public DetectorTypesRow this[int index] {
                get {
                    return ((DetectorTypesRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(DetectorTypesRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new DetectorTypesRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class DetectorTypesRow : System.Data.DataRow {
            
            private DetectorTypesDataTable tableDetectorTypes;
            
            internal DetectorTypesRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDetectorTypes = ((DetectorTypesDataTable)(this.Table));
            }
            
            public int DetectorTypeID {
                get {
                    return ((int)(this[this.tableDetectorTypes.DetectorTypeIDColumn]));
                }
                set {
                    this[this.tableDetectorTypes.DetectorTypeIDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableDetectorTypes.NameColumn]));
                }
                set {
                    this[this.tableDetectorTypes.NameColumn] = value;
                }
            }
        }
        
        [System.Serializable()]
        public partial class RoadsideUnitsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnRoadsideUnitID;
            
            private System.Data.DataColumn columnRoadsideUnitTypeID;
            
            private System.Data.DataColumn columnExternalCode;
            
            public RoadsideUnitsDataTable() {
                this.TableName = "RoadsideUnits";
                this.columnRoadsideUnitID = new System.Data.DataColumn("RoadsideUnitID", typeof(int));
                base.Columns.Add(this.columnRoadsideUnitID);
                this.columnRoadsideUnitTypeID = new System.Data.DataColumn("RoadsideUnitTypeID", typeof(int));
                base.Columns.Add(this.columnRoadsideUnitTypeID);
                this.columnExternalCode = new System.Data.DataColumn("ExternalCode", typeof(string));
                base.Columns.Add(this.columnExternalCode);
            }
            
            protected RoadsideUnitsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnRoadsideUnitID = base.Columns["RoadsideUnitID"];
                this.columnRoadsideUnitTypeID = base.Columns["RoadsideUnitTypeID"];
                this.columnExternalCode = base.Columns["ExternalCode"];
            }
            
            public System.Data.DataColumn RoadsideUnitIDColumn {
                get {
                    return this.columnRoadsideUnitID;
                }
            }
            
            public System.Data.DataColumn RoadsideUnitTypeIDColumn {
                get {
                    return this.columnRoadsideUnitTypeID;
                }
            }
            
            public System.Data.DataColumn ExternalCodeColumn {
                get {
                    return this.columnExternalCode;
                }
            }
            
            public RoadsideUnitsRow this[int index] {
                get {
                    return ((RoadsideUnitsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(RoadsideUnitsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new RoadsideUnitsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class RoadsideUnitsRow : System.Data.DataRow {
            
            private RoadsideUnitsDataTable tableRoadsideUnits;
            
            internal RoadsideUnitsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRoadsideUnits = ((RoadsideUnitsDataTable)(this.Table));
            }
            
            public int RoadsideUnitID {
                get {
                    return ((int)(this[this.tableRoadsideUnits.RoadsideUnitIDColumn]));
                }
                set {
                    this[this.tableRoadsideUnits.RoadsideUnitIDColumn] = value;
                }
            }
            
            public int RoadsideUnitTypeID {
                get {
                    return ((int)(this[this.tableRoadsideUnits.RoadsideUnitTypeIDColumn]));
                }
                set {
                    this[this.tableRoadsideUnits.RoadsideUnitTypeIDColumn] = value;
                }
            }
            
            public string ExternalCode {
                get {
                    return ((string)(this[this.tableRoadsideUnits.ExternalCodeColumn]));
                }
                set {
                    this[this.tableRoadsideUnits.ExternalCodeColumn] = value;
                }
            }
            
            public RoadsideUnitTypesRow RoadsideUnitTypesRow {
                get {
                    return ((RoadsideUnitTypesRow)(this.GetParentRow(this.Table.ParentRelations["FK_RoadsideUnits_RoadsideUnitTypes"])));
                }
            }
            
            public bool IsExternalCodeNull() {
                return this.IsNull(this.tableRoadsideUnits.ExternalCodeColumn);
            }
        }
        
        [System.Serializable()]
        public partial class DetectorsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnDetectorID;
            
            private System.Data.DataColumn columnDetectorTypeID;
            
            private System.Data.DataColumn columnProgressID;
            
            private System.Data.DataColumn columnMaintenanceCode;
            
            private System.Data.DataColumn columnExternalCode;
            
            private System.Data.DataColumn columnVisible;
            
            private System.Data.DataColumn columnDeleted;
            
            public DetectorsDataTable() {
                this.TableName = "Detectors";
                this.columnDetectorID = new System.Data.DataColumn("DetectorID", typeof(int));
                base.Columns.Add(this.columnDetectorID);
                this.columnDetectorTypeID = new System.Data.DataColumn("DetectorTypeID", typeof(int));
                base.Columns.Add(this.columnDetectorTypeID);
                this.columnProgressID = new System.Data.DataColumn("ProgressID", typeof(int));
                base.Columns.Add(this.columnProgressID);
                this.columnMaintenanceCode = new System.Data.DataColumn("MaintenanceCode", typeof(string));
                base.Columns.Add(this.columnMaintenanceCode);
                this.columnExternalCode = new System.Data.DataColumn("ExternalCode", typeof(string));
                base.Columns.Add(this.columnExternalCode);
                this.columnVisible = new System.Data.DataColumn("Visible", typeof(bool));
                base.Columns.Add(this.columnVisible);
                this.columnDeleted = new System.Data.DataColumn("Deleted", typeof(bool));
                base.Columns.Add(this.columnDeleted);
            }
            
            protected DetectorsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnDetectorID = base.Columns["DetectorID"];
                this.columnDetectorTypeID = base.Columns["DetectorTypeID"];
                this.columnProgressID = base.Columns["ProgressID"];
                this.columnMaintenanceCode = base.Columns["MaintenanceCode"];
                this.columnExternalCode = base.Columns["ExternalCode"];
                this.columnVisible = base.Columns["Visible"];
                this.columnDeleted = base.Columns["Deleted"];
            }
            
            public System.Data.DataColumn DetectorIDColumn {
                get {
                    return this.columnDetectorID;
                }
            }
            
            public System.Data.DataColumn DetectorTypeIDColumn {
                get {
                    return this.columnDetectorTypeID;
                }
            }
            
            public System.Data.DataColumn ProgressIDColumn {
                get {
                    return this.columnProgressID;
                }
            }
            
            public System.Data.DataColumn MaintenanceCodeColumn {
                get {
                    return this.columnMaintenanceCode;
                }
            }
            
            public System.Data.DataColumn ExternalCodeColumn {
                get {
                    return this.columnExternalCode;
                }
            }
            
            public System.Data.DataColumn VisibleColumn {
                get {
                    return this.columnVisible;
                }
            }
            
            public System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            public DetectorsRow this[int index] {
                get {
                    return ((DetectorsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(DetectorsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new DetectorsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class DetectorsRow : System.Data.DataRow {
            
            private DetectorsDataTable tableDetectors;
            
            internal DetectorsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDetectors = ((DetectorsDataTable)(this.Table));
            }
            
            public int DetectorID {
                get {
                    return ((int)(this[this.tableDetectors.DetectorIDColumn]));
                }
                set {
                    this[this.tableDetectors.DetectorIDColumn] = value;
                }
            }
            
            public int DetectorTypeID {
                get {
                    return ((int)(this[this.tableDetectors.DetectorTypeIDColumn]));
                }
                set {
                    this[this.tableDetectors.DetectorTypeIDColumn] = value;
                }
            }
            
            public int ProgressID {
                get {
                    return ((int)(this[this.tableDetectors.ProgressIDColumn]));
                }
                set {
                    this[this.tableDetectors.ProgressIDColumn] = value;
                }
            }
            
            public string MaintenanceCode {
                get {
                    return ((string)(this[this.tableDetectors.MaintenanceCodeColumn]));
                }
                set {
                    this[this.tableDetectors.MaintenanceCodeColumn] = value;
                }
            }
            
            public string ExternalCode {
                get {
                    return ((string)(this[this.tableDetectors.ExternalCodeColumn]));
                }
                set {
                    this[this.tableDetectors.ExternalCodeColumn] = value;
                }
            }
            
            public bool Visible {
                get {
                    return ((bool)(this[this.tableDetectors.VisibleColumn]));
                }
                set {
                    this[this.tableDetectors.VisibleColumn] = value;
                }
            }
            
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableDetectors.DeletedColumn]));
                }
                set {
                    this[this.tableDetectors.DeletedColumn] = value;
                }
            }
            
            public DetectorTypesRow DetectorTypesRow {
                get {
                    return ((DetectorTypesRow)(this.GetParentRow(this.Table.ParentRelations["FK_Detectors_DetectorTypes"])));
                }
            }
            
            public bool IsMaintenanceCodeNull() {
                return this.IsNull(this.tableDetectors.MaintenanceCodeColumn);
            }
            
            public bool IsExternalCodeNull() {
                return this.IsNull(this.tableDetectors.ExternalCodeColumn);
            }
        }
        
        [System.Serializable()]
        public partial class MeasurementStationsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnMeasurementStationID;
            
            private System.Data.DataColumn columnRoadName;
            
            public MeasurementStationsDataTable() {
                this.TableName = "MeasurementStations";
                this.columnMeasurementStationID = new System.Data.DataColumn("MeasurementStationID", typeof(int));
                base.Columns.Add(this.columnMeasurementStationID);
                this.columnRoadName = new System.Data.DataColumn("RoadName", typeof(string));
                base.Columns.Add(this.columnRoadName);
            }
            
            protected MeasurementStationsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnMeasurementStationID = base.Columns["MeasurementStationID"];
                this.columnRoadName = base.Columns["RoadName"];
            }
            
            public System.Data.DataColumn MeasurementStationIDColumn {
                get {
                    return this.columnMeasurementStationID;
                }
            }
            
            public System.Data.DataColumn RoadNameColumn {
                get {
                    return this.columnRoadName;
                }
            }
            
            public MeasurementStationsRow this[int index] {
                get {
                    return ((MeasurementStationsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(MeasurementStationsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new MeasurementStationsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class MeasurementStationsRow : System.Data.DataRow {
            
            private MeasurementStationsDataTable tableMeasurementStations;
            
            internal MeasurementStationsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMeasurementStations = ((MeasurementStationsDataTable)(this.Table));
            }
            
            public int MeasurementStationID {
                get {
                    return ((int)(this[this.tableMeasurementStations.MeasurementStationIDColumn]));
                }
                set {
                    this[this.tableMeasurementStations.MeasurementStationIDColumn] = value;
                }
            }
            
            public string RoadName {
                get {
                    return ((string)(this[this.tableMeasurementStations.RoadNameColumn]));
                }
                set {
                    this[this.tableMeasurementStations.RoadNameColumn] = value;
                }
            }
        }
        
        [System.Serializable()]
        public partial class SignalGroupsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnSignalGroupID;
            
            private System.Data.DataColumn columnProgressID;
            
            private System.Data.DataColumn columnMaintenanceCode;
            
            private System.Data.DataColumn columnVisible;
            
            private System.Data.DataColumn columnDeleted;
            
            public SignalGroupsDataTable() {
                this.TableName = "SignalGroups";
                this.columnSignalGroupID = new System.Data.DataColumn("SignalGroupID", typeof(int));
                base.Columns.Add(this.columnSignalGroupID);
                this.columnProgressID = new System.Data.DataColumn("ProgressID", typeof(int));
                base.Columns.Add(this.columnProgressID);
                this.columnMaintenanceCode = new System.Data.DataColumn("MaintenanceCode", typeof(string));
                base.Columns.Add(this.columnMaintenanceCode);
                this.columnVisible = new System.Data.DataColumn("Visible", typeof(bool));
                base.Columns.Add(this.columnVisible);
                this.columnDeleted = new System.Data.DataColumn("Deleted", typeof(bool));
                base.Columns.Add(this.columnDeleted);
            }
            
            protected SignalGroupsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnSignalGroupID = base.Columns["SignalGroupID"];
                this.columnProgressID = base.Columns["ProgressID"];
                this.columnMaintenanceCode = base.Columns["MaintenanceCode"];
                this.columnVisible = base.Columns["Visible"];
                this.columnDeleted = base.Columns["Deleted"];
            }
            
            public System.Data.DataColumn SignalGroupIDColumn {
                get {
                    return this.columnSignalGroupID;
                }
            }
            
            public System.Data.DataColumn ProgressIDColumn {
                get {
                    return this.columnProgressID;
                }
            }
            
            public System.Data.DataColumn MaintenanceCodeColumn {
                get {
                    return this.columnMaintenanceCode;
                }
            }
            
            public System.Data.DataColumn VisibleColumn {
                get {
                    return this.columnVisible;
                }
            }
            
            public System.Data.DataColumn DeletedColumn {
                get {
                    return this.columnDeleted;
                }
            }
            
            public SignalGroupsRow this[int index] {
                get {
                    return ((SignalGroupsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(SignalGroupsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new SignalGroupsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class SignalGroupsRow : System.Data.DataRow {
            
            private SignalGroupsDataTable tableSignalGroups;
            
            internal SignalGroupsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSignalGroups = ((SignalGroupsDataTable)(this.Table));
            }
            
            public int SignalGroupID {
                get {
                    return ((int)(this[this.tableSignalGroups.SignalGroupIDColumn]));
                }
                set {
                    this[this.tableSignalGroups.SignalGroupIDColumn] = value;
                }
            }
            
            public int ProgressID {
                get {
                    return ((int)(this[this.tableSignalGroups.ProgressIDColumn]));
                }
                set {
                    this[this.tableSignalGroups.ProgressIDColumn] = value;
                }
            }
            
            public string MaintenanceCode {
                get {
                    return ((string)(this[this.tableSignalGroups.MaintenanceCodeColumn]));
                }
                set {
                    this[this.tableSignalGroups.MaintenanceCodeColumn] = value;
                }
            }
            
            public bool Visible {
                get {
                    return ((bool)(this[this.tableSignalGroups.VisibleColumn]));
                }
                set {
                    this[this.tableSignalGroups.VisibleColumn] = value;
                }
            }
            
            public bool Deleted {
                get {
                    return ((bool)(this[this.tableSignalGroups.DeletedColumn]));
                }
                set {
                    this[this.tableSignalGroups.DeletedColumn] = value;
                }
            }
            
            public bool IsMaintenanceCodeNull() {
                return this.IsNull(this.tableSignalGroups.MaintenanceCodeColumn);
            }
        }
        
        [System.Serializable()]
        public partial class MovementsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnMovementID;
            
            private System.Data.DataColumn columnProgressID;
            
            private System.Data.DataColumn columnRoadName;
            
            private System.Data.DataColumn columnDescription;
            
            public MovementsDataTable() {
                this.TableName = "Movements";
                this.columnMovementID = new System.Data.DataColumn("MovementID", typeof(int));
                base.Columns.Add(this.columnMovementID);
                this.columnProgressID = new System.Data.DataColumn("ProgressID", typeof(int));
                base.Columns.Add(this.columnProgressID);
                this.columnRoadName = new System.Data.DataColumn("RoadName", typeof(string));
                base.Columns.Add(this.columnRoadName);
                this.columnDescription = new System.Data.DataColumn("Description", typeof(string));
                base.Columns.Add(this.columnDescription);
            }
            
            protected MovementsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnMovementID = base.Columns["MovementID"];
                this.columnProgressID = base.Columns["ProgressID"];
                this.columnRoadName = base.Columns["RoadName"];
                this.columnDescription = base.Columns["Description"];
            }
            
            public System.Data.DataColumn MovementIDColumn {
                get {
                    return this.columnMovementID;
                }
            }
            
            public System.Data.DataColumn ProgressIDColumn {
                get {
                    return this.columnProgressID;
                }
            }
            
            public System.Data.DataColumn RoadNameColumn {
                get {
                    return this.columnRoadName;
                }
            }
            
            public System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public MovementsRow this[int index] {
                get {
                    return ((MovementsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(MovementsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new MovementsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class MovementsRow : System.Data.DataRow {
            
            private MovementsDataTable tableMovements;
            
            internal MovementsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMovements = ((MovementsDataTable)(this.Table));
            }
            
            public int MovementID {
                get {
                    return ((int)(this[this.tableMovements.MovementIDColumn]));
                }
                set {
                    this[this.tableMovements.MovementIDColumn] = value;
                }
            }
            
            public int ProgressID {
                get {
                    return ((int)(this[this.tableMovements.ProgressIDColumn]));
                }
                set {
                    this[this.tableMovements.ProgressIDColumn] = value;
                }
            }
            
            public string RoadName {
                get {
                    return ((string)(this[this.tableMovements.RoadNameColumn]));
                }
                set {
                    this[this.tableMovements.RoadNameColumn] = value;
                }
            }
            
            public string Description {
                get {
                    return ((string)(this[this.tableMovements.DescriptionColumn]));
                }
                set {
                    this[this.tableMovements.DescriptionColumn] = value;
                }
            }
            
            public bool IsRoadNameNull() {
                return this.IsNull(this.tableMovements.RoadNameColumn);
            }
        }
        
        [System.Serializable()]
        public partial class LampsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnLampID;
            
            private System.Data.DataColumn columnSignalGroupID;
            
            private System.Data.DataColumn columnMaintenanceCode;
            
            public LampsDataTable() {
                this.TableName = "Lamps";
                this.columnLampID = new System.Data.DataColumn("LampID", typeof(int));
                base.Columns.Add(this.columnLampID);
                this.columnSignalGroupID = new System.Data.DataColumn("SignalGroupID", typeof(int));
                base.Columns.Add(this.columnSignalGroupID);
                this.columnMaintenanceCode = new System.Data.DataColumn("MaintenanceCode", typeof(string));
                base.Columns.Add(this.columnMaintenanceCode);
            }
            
            protected LampsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnLampID = base.Columns["LampID"];
                this.columnSignalGroupID = base.Columns["SignalGroupID"];
                this.columnMaintenanceCode = base.Columns["MaintenanceCode"];
            }
            
            public System.Data.DataColumn LampIDColumn {
                get {
                    return this.columnLampID;
                }
            }
            
            public System.Data.DataColumn SignalGroupIDColumn {
                get {
                    return this.columnSignalGroupID;
                }
            }
            
            public System.Data.DataColumn MaintenanceCodeColumn {
                get {
                    return this.columnMaintenanceCode;
                }
            }
            
            public LampsRow this[int index] {
                get {
                    return ((LampsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(LampsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new LampsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class LampsRow : System.Data.DataRow {
            
            private LampsDataTable tableLamps;
            
            internal LampsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLamps = ((LampsDataTable)(this.Table));
            }
            
            public int LampID {
                get {
                    return ((int)(this[this.tableLamps.LampIDColumn]));
                }
                set {
                    this[this.tableLamps.LampIDColumn] = value;
                }
            }
            
            public int SignalGroupID {
                get {
                    return ((int)(this[this.tableLamps.SignalGroupIDColumn]));
                }
                set {
                    this[this.tableLamps.SignalGroupIDColumn] = value;
                }
            }
            
            public string MaintenanceCode {
                get {
                    return ((string)(this[this.tableLamps.MaintenanceCodeColumn]));
                }
                set {
                    this[this.tableLamps.MaintenanceCodeColumn] = value;
                }
            }
            
            public bool IsMaintenanceCodeNull() {
                return this.IsNull(this.tableLamps.MaintenanceCodeColumn);
            }
        }
    }
}

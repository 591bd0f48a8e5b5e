namespace WebDesktopApp.WS_Topology {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet OMNIA_workDataSet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OMNIA_workDataSet")]
    public partial class OMNIA_workDataSet : System.Data.DataSet {
        
        private ControllerStatusListDataTable tableControllerStatusList;
        
        private GetControllerPlanListDataTable tableGetControllerPlanList;
        
        private GetRoadsideUnitPlanListDataTable tableGetRoadsideUnitPlanList;
        
        private MapGuideGetIntersectionDataTable tableMapGuideGetIntersection;
        
        private MapGuideGetIntersectionListDataTable tableMapGuideGetIntersectionList;
        
        private MapGuideGetMeasurementStationsDataTable tableMapGuideGetMeasurementStations;
        
        public OMNIA_workDataSet() {
            this.DataSetName = "OMNIA_workDataSet";
            this.Namespace = "http://tempuri.org/OMNIA_workDataSet.xsd";
            this.tableControllerStatusList = new ControllerStatusListDataTable();
            base.Tables.Add(this.tableControllerStatusList);
            this.tableGetControllerPlanList = new GetControllerPlanListDataTable();
            base.Tables.Add(this.tableGetControllerPlanList);
            this.tableGetRoadsideUnitPlanList = new GetRoadsideUnitPlanListDataTable();
            base.Tables.Add(this.tableGetRoadsideUnitPlanList);
            this.tableMapGuideGetIntersection = new MapGuideGetIntersectionDataTable();
            base.Tables.Add(this.tableMapGuideGetIntersection);
            this.tableMapGuideGetIntersectionList = new MapGuideGetIntersectionListDataTable();
            base.Tables.Add(this.tableMapGuideGetIntersectionList);
            this.tableMapGuideGetMeasurementStations = new MapGuideGetMeasurementStationsDataTable();
            base.Tables.Add(this.tableMapGuideGetMeasurementStations);
        }
        
        public ControllerStatusListDataTable ControllerStatusList {
            get {
                return this.tableControllerStatusList;
            }
        }
        
        public GetControllerPlanListDataTable GetControllerPlanList {
            get {
                return this.tableGetControllerPlanList;
            }
        }
        
        public GetRoadsideUnitPlanListDataTable GetRoadsideUnitPlanList {
            get {
                return this.tableGetRoadsideUnitPlanList;
            }
        }
        
        public MapGuideGetIntersectionDataTable MapGuideGetIntersection {
            get {
                return this.tableMapGuideGetIntersection;
            }
        }
        
        public MapGuideGetIntersectionListDataTable MapGuideGetIntersectionList {
            get {
                return this.tableMapGuideGetIntersectionList;
            }
        }
        
        public MapGuideGetMeasurementStationsDataTable MapGuideGetMeasurementStations {
            get {
                return this.tableMapGuideGetMeasurementStations;
            }
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
        
        [System.Serializable()]
        public partial class ControllerStatusListDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public ControllerStatusListDataTable() {
                this.TableName = "ControllerStatusList";
            }
            
            protected ControllerStatusListDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public ControllerStatusListRow this[int index] {
                get {
                    return ((ControllerStatusListRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(ControllerStatusListRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new ControllerStatusListRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class ControllerStatusListRow : System.Data.DataRow {
            
            private ControllerStatusListDataTable tableControllerStatusList;
            
            internal ControllerStatusListRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableControllerStatusList = ((ControllerStatusListDataTable)(this.Table));
            }
        }
        
        [System.Serializable()]
        public partial class GetControllerPlanListDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public GetControllerPlanListDataTable() {
                this.TableName = "GetControllerPlanList";
            }
            
            protected GetControllerPlanListDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public GetControllerPlanListRow this[int index] {
                get {
                    return ((GetControllerPlanListRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(GetControllerPlanListRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new GetControllerPlanListRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class GetControllerPlanListRow : System.Data.DataRow {
            
            private GetControllerPlanListDataTable tableGetControllerPlanList;
            
            internal GetControllerPlanListRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGetControllerPlanList = ((GetControllerPlanListDataTable)(this.Table));
            }
        }
        
        [System.Serializable()]
        public partial class GetRoadsideUnitPlanListDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnProgressID;
            
            private System.Data.DataColumn columnName;
            
            private System.Data.DataColumn columnCycleLength;
            
            public GetRoadsideUnitPlanListDataTable() {
                this.TableName = "GetRoadsideUnitPlanList";
                this.columnProgressID = new System.Data.DataColumn("ProgressID", typeof(int));
                base.Columns.Add(this.columnProgressID);
                this.columnName = new System.Data.DataColumn("Name", typeof(string));
                base.Columns.Add(this.columnName);
                this.columnCycleLength = new System.Data.DataColumn("CycleLength", typeof(int));
                base.Columns.Add(this.columnCycleLength);
            }
            
            protected GetRoadsideUnitPlanListDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnProgressID = base.Columns["ProgressID"];
                this.columnName = base.Columns["Name"];
                this.columnCycleLength = base.Columns["CycleLength"];
            }
            
            public System.Data.DataColumn ProgressIDColumn {
                get {
                    return this.columnProgressID;
                }
            }
            
            public System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public System.Data.DataColumn CycleLengthColumn {
                get {
                    return this.columnCycleLength;
                }
            }
            
            public GetRoadsideUnitPlanListRow this[int index] {
                get {
                    return ((GetRoadsideUnitPlanListRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(GetRoadsideUnitPlanListRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new GetRoadsideUnitPlanListRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class GetRoadsideUnitPlanListRow : System.Data.DataRow {
            
            private GetRoadsideUnitPlanListDataTable tableGetRoadsideUnitPlanList;
            
            internal GetRoadsideUnitPlanListRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGetRoadsideUnitPlanList = ((GetRoadsideUnitPlanListDataTable)(this.Table));
            }
            
            public int ProgressID {
                get {
                    return ((int)(this[this.tableGetRoadsideUnitPlanList.ProgressIDColumn]));
                }
                set {
                    this[this.tableGetRoadsideUnitPlanList.ProgressIDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tableGetRoadsideUnitPlanList.NameColumn]));
                }
                set {
                    this[this.tableGetRoadsideUnitPlanList.NameColumn] = value;
                }
            }
            
            public int CycleLength {
                get {
                    return ((int)(this[this.tableGetRoadsideUnitPlanList.CycleLengthColumn]));
                }
                set {
                    this[this.tableGetRoadsideUnitPlanList.CycleLengthColumn] = value;
                }
            }
        }
        
        [System.Serializable()]
        public partial class MapGuideGetIntersectionDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public MapGuideGetIntersectionDataTable() {
                this.TableName = "MapGuideGetIntersection";
            }
            
            protected MapGuideGetIntersectionDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public MapGuideGetIntersectionRow this[int index] {
                get {
                    return ((MapGuideGetIntersectionRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(MapGuideGetIntersectionRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new MapGuideGetIntersectionRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class MapGuideGetIntersectionRow : System.Data.DataRow {
            
            private MapGuideGetIntersectionDataTable tableMapGuideGetIntersection;
            
            internal MapGuideGetIntersectionRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapGuideGetIntersection = ((MapGuideGetIntersectionDataTable)(this.Table));
            }
        }
        
        [System.Serializable()]
        public partial class MapGuideGetIntersectionListDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public MapGuideGetIntersectionListDataTable() {
                this.TableName = "MapGuideGetIntersectionList";
            }
            
            protected MapGuideGetIntersectionListDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public MapGuideGetIntersectionListRow this[int index] {
                get {
                    return ((MapGuideGetIntersectionListRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(MapGuideGetIntersectionListRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new MapGuideGetIntersectionListRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class MapGuideGetIntersectionListRow : System.Data.DataRow {
            
            private MapGuideGetIntersectionListDataTable tableMapGuideGetIntersectionList;
            
            internal MapGuideGetIntersectionListRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapGuideGetIntersectionList = ((MapGuideGetIntersectionListDataTable)(this.Table));
            }
        }
        
        [System.Serializable()]
        public partial class MapGuideGetMeasurementStationsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public MapGuideGetMeasurementStationsDataTable() {
                this.TableName = "MapGuideGetMeasurementStations";
            }
            
            protected MapGuideGetMeasurementStationsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public MapGuideGetMeasurementStationsRow this[int index] {
                get {
                    return ((MapGuideGetMeasurementStationsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(MapGuideGetMeasurementStationsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new MapGuideGetMeasurementStationsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class MapGuideGetMeasurementStationsRow : System.Data.DataRow {
            
            private MapGuideGetMeasurementStationsDataTable tableMapGuideGetMeasurementStations;
            
            internal MapGuideGetMeasurementStationsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapGuideGetMeasurementStations = ((MapGuideGetMeasurementStationsDataTable)(this.Table));
            }
        }
    }
}

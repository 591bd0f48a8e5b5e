namespace WebDesktopApp.WS_Access {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet OMNIA_workDataSet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OMNIA_workDataSet")]
    public partial class OMNIA_workDataSet : System.Data.DataSet {
        
        private GetUserJunctionViewSettingsDataTable tableGetUserJunctionViewSettings;
        
        private MapGuideGetUserViewsDataTable tableMapGuideGetUserViews;
        
        private TSDGetConfigurationsDataTable tableTSDGetConfigurations;
        
        public OMNIA_workDataSet() {
            this.DataSetName = "OMNIA_workDataSet";
            this.Namespace = "http://tempuri.org/OMNIA_workDataSet.xsd";
            this.tableGetUserJunctionViewSettings = new GetUserJunctionViewSettingsDataTable();
            base.Tables.Add(this.tableGetUserJunctionViewSettings);
            this.tableMapGuideGetUserViews = new MapGuideGetUserViewsDataTable();
            base.Tables.Add(this.tableMapGuideGetUserViews);
            this.tableTSDGetConfigurations = new TSDGetConfigurationsDataTable();
            base.Tables.Add(this.tableTSDGetConfigurations);
        }
        
        public GetUserJunctionViewSettingsDataTable GetUserJunctionViewSettings {
            get {
                return this.tableGetUserJunctionViewSettings;
            }
        }
        
        public MapGuideGetUserViewsDataTable MapGuideGetUserViews {
            get {
                return this.tableMapGuideGetUserViews;
            }
        }
        
        public TSDGetConfigurationsDataTable TSDGetConfigurations {
            get {
                return this.tableTSDGetConfigurations;
            }
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
        
        [System.Serializable()]
        public partial class GetUserJunctionViewSettingsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnjunctionViewBox;
            
            private System.Data.DataColumn columnjunctionZoomPos;
            
            public GetUserJunctionViewSettingsDataTable() {
                this.TableName = "GetUserJunctionViewSettings";
                this.columnjunctionViewBox = new System.Data.DataColumn("junctionViewBox", typeof(string));
                base.Columns.Add(this.columnjunctionViewBox);
                this.columnjunctionZoomPos = new System.Data.DataColumn("junctionZoomPos", typeof(int));
                base.Columns.Add(this.columnjunctionZoomPos);
            }
            
            protected GetUserJunctionViewSettingsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnjunctionViewBox = base.Columns["junctionViewBox"];
                this.columnjunctionZoomPos = base.Columns["junctionZoomPos"];
            }
            
            public System.Data.DataColumn junctionViewBoxColumn {
                get {
                    return this.columnjunctionViewBox;
                }
            }
            
            public System.Data.DataColumn junctionZoomPosColumn {
                get {
                    return this.columnjunctionZoomPos;
                }
            }
            
            public GetUserJunctionViewSettingsRow this[int index] {
                get {
                    return ((GetUserJunctionViewSettingsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(GetUserJunctionViewSettingsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new GetUserJunctionViewSettingsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class GetUserJunctionViewSettingsRow : System.Data.DataRow {
            
            private GetUserJunctionViewSettingsDataTable tableGetUserJunctionViewSettings;
            
            internal GetUserJunctionViewSettingsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGetUserJunctionViewSettings = ((GetUserJunctionViewSettingsDataTable)(this.Table));
            }
            
            public string junctionViewBox {
                get {
                    return ((string)(this[this.tableGetUserJunctionViewSettings.junctionViewBoxColumn]));
                }
                set {
                    this[this.tableGetUserJunctionViewSettings.junctionViewBoxColumn] = value;
                }
            }
            
            public int junctionZoomPos {
                get {
                    return ((int)(this[this.tableGetUserJunctionViewSettings.junctionZoomPosColumn]));
                }
                set {
                    this[this.tableGetUserJunctionViewSettings.junctionZoomPosColumn] = value;
                }
            }
        }
        
        [System.Serializable()]
        public partial class MapGuideGetUserViewsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public MapGuideGetUserViewsDataTable() {
                this.TableName = "MapGuideGetUserViews";
            }
            
            protected MapGuideGetUserViewsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public MapGuideGetUserViewsRow this[int index] {
                get {
                    return ((MapGuideGetUserViewsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(MapGuideGetUserViewsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new MapGuideGetUserViewsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class MapGuideGetUserViewsRow : System.Data.DataRow {
            
            private MapGuideGetUserViewsDataTable tableMapGuideGetUserViews;
            
            internal MapGuideGetUserViewsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapGuideGetUserViews = ((MapGuideGetUserViewsDataTable)(this.Table));
            }
        }
        
        [System.Serializable()]
        public partial class TSDGetConfigurationsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public TSDGetConfigurationsDataTable() {
                this.TableName = "TSDGetConfigurations";
            }
            
            protected TSDGetConfigurationsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public TSDGetConfigurationsRow this[int index] {
                get {
                    return ((TSDGetConfigurationsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(TSDGetConfigurationsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new TSDGetConfigurationsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class TSDGetConfigurationsRow : System.Data.DataRow {
            
            private TSDGetConfigurationsDataTable tableTSDGetConfigurations;
            
            internal TSDGetConfigurationsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTSDGetConfigurations = ((TSDGetConfigurationsDataTable)(this.Table));
            }
        }
    }
}

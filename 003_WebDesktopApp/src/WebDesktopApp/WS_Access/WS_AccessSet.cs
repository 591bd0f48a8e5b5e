namespace WebDesktopApp.WS_Access {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet WS_AccessSet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("WS_AccessSet")]
    public partial class WS_AccessSet : System.Data.DataSet {
        
        private TSDViewSettingsDataTable tableTSDViewSettings;
        
        private SoftwareModulesStatusDataTable tableSoftwareModulesStatus;
        
        public WS_AccessSet() {
            this.DataSetName = "WS_AccessSet";
            this.Namespace = "http://tempuri.org/WS_AccessSet.xsd";
            this.tableTSDViewSettings = new TSDViewSettingsDataTable();
            base.Tables.Add(this.tableTSDViewSettings);
            this.tableSoftwareModulesStatus = new SoftwareModulesStatusDataTable();
            base.Tables.Add(this.tableSoftwareModulesStatus);
        }
        
        public TSDViewSettingsDataTable TSDViewSettings {
            get {
                return this.tableTSDViewSettings;
            }
        }
        
        public SoftwareModulesStatusDataTable SoftwareModulesStatus {
            get {
                return this.tableSoftwareModulesStatus;
            }
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
        
        [System.Serializable()]
        public partial class TSDViewSettingsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnControllerID;
            
            private System.Data.DataColumn columnExternalCode;
            
            private System.Data.DataColumn columnProgressID;
            
            private System.Data.DataColumn columnMaintenanceCode;
            
            private System.Data.DataColumn columnDirection;
            
            private System.Data.DataColumn columnDistance;
            
            public TSDViewSettingsDataTable() {
                this.TableName = "TSDViewSettings";
                this.columnControllerID = new System.Data.DataColumn("ControllerID", typeof(int));
                base.Columns.Add(this.columnControllerID);
                this.columnExternalCode = new System.Data.DataColumn("ExternalCode", typeof(string));
                base.Columns.Add(this.columnExternalCode);
                this.columnProgressID = new System.Data.DataColumn("ProgressID", typeof(int));
                base.Columns.Add(this.columnProgressID);
                this.columnMaintenanceCode = new System.Data.DataColumn("MaintenanceCode", typeof(string));
                base.Columns.Add(this.columnMaintenanceCode);
                this.columnDirection = new System.Data.DataColumn("Direction", typeof(int));
                base.Columns.Add(this.columnDirection);
                this.columnDistance = new System.Data.DataColumn("Distance", typeof(int));
                base.Columns.Add(this.columnDistance);
            }
            
            protected TSDViewSettingsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnControllerID = base.Columns["ControllerID"];
                this.columnExternalCode = base.Columns["ExternalCode"];
                this.columnProgressID = base.Columns["ProgressID"];
                this.columnMaintenanceCode = base.Columns["MaintenanceCode"];
                this.columnDirection = base.Columns["Direction"];
                this.columnDistance = base.Columns["Distance"];
            }
            
            public System.Data.DataColumn ControllerIDColumn {
                get {
                    return this.columnControllerID;
                }
            }
            
            public System.Data.DataColumn ExternalCodeColumn {
                get {
                    return this.columnExternalCode;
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
            
            public System.Data.DataColumn DirectionColumn {
                get {
                    return this.columnDirection;
                }
            }
            
            public System.Data.DataColumn DistanceColumn {
                get {
                    return this.columnDistance;
                }
            }
            
            public TSDViewSettingsRow this[int index] {
                get {
                    return ((TSDViewSettingsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(TSDViewSettingsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new TSDViewSettingsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class TSDViewSettingsRow : System.Data.DataRow {
            
            private TSDViewSettingsDataTable tableTSDViewSettings;
            
            internal TSDViewSettingsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTSDViewSettings = ((TSDViewSettingsDataTable)(this.Table));
            }
            
            public int ControllerID {
                get {
                    return ((int)(this[this.tableTSDViewSettings.ControllerIDColumn]));
                }
                set {
                    this[this.tableTSDViewSettings.ControllerIDColumn] = value;
                }
            }
            
            public string ExternalCode {
                get {
                    return ((string)(this[this.tableTSDViewSettings.ExternalCodeColumn]));
                }
                set {
                    this[this.tableTSDViewSettings.ExternalCodeColumn] = value;
                }
            }
            
            public int ProgressID {
                get {
                    return ((int)(this[this.tableTSDViewSettings.ProgressIDColumn]));
                }
                set {
                    this[this.tableTSDViewSettings.ProgressIDColumn] = value;
                }
            }
            
            public string MaintenanceCode {
                get {
                    return ((string)(this[this.tableTSDViewSettings.MaintenanceCodeColumn]));
                }
                set {
                    this[this.tableTSDViewSettings.MaintenanceCodeColumn] = value;
                }
            }
            
            public int Direction {
                get {
                    return ((int)(this[this.tableTSDViewSettings.DirectionColumn]));
                }
                set {
                    this[this.tableTSDViewSettings.DirectionColumn] = value;
                }
            }
            
            public int Distance {
                get {
                    return ((int)(this[this.tableTSDViewSettings.DistanceColumn]));
                }
                set {
                    this[this.tableTSDViewSettings.DistanceColumn] = value;
                }
            }
            
            public bool IsExternalCodeNull() {
                return this.IsNull(this.tableTSDViewSettings.ExternalCodeColumn);
            }
            
            public bool IsMaintenanceCodeNull() {
                return this.IsNull(this.tableTSDViewSettings.MaintenanceCodeColumn);
            }
        }
        
        [System.Serializable()]
        public partial class SoftwareModulesStatusDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public SoftwareModulesStatusDataTable() {
                this.TableName = "SoftwareModulesStatus";
            }
            
            protected SoftwareModulesStatusDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public SoftwareModulesStatusRow this[int index] {
                get {
                    return ((SoftwareModulesStatusRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(SoftwareModulesStatusRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new SoftwareModulesStatusRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class SoftwareModulesStatusRow : System.Data.DataRow {
            
            private SoftwareModulesStatusDataTable tableSoftwareModulesStatus;
            
            internal SoftwareModulesStatusRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSoftwareModulesStatus = ((SoftwareModulesStatusDataTable)(this.Table));
            }
        }
    }
}

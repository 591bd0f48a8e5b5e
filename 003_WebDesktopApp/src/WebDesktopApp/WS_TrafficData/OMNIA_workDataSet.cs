namespace WebDesktopApp.WS_TrafficData {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet OMNIA_workDataSet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OMNIA_workDataSet")]
    public partial class OMNIA_workDataSet : System.Data.DataSet {
        
        private TM_DetectorParametersDataTable tableTM_DetectorParameters;
        
        private TM_StationParametersDataTable tableTM_StationParameters;
        
        public OMNIA_workDataSet() {
            this.DataSetName = "OMNIA_workDataSet";
            this.Namespace = "http://tempuri.org/OMNIA_workDataSet.xsd";
            this.tableTM_DetectorParameters = new TM_DetectorParametersDataTable();
            base.Tables.Add(this.tableTM_DetectorParameters);
            this.tableTM_StationParameters = new TM_StationParametersDataTable();
            base.Tables.Add(this.tableTM_StationParameters);
        }
        
        public TM_DetectorParametersDataTable TM_DetectorParameters {
            get {
                return this.tableTM_DetectorParameters;
            }
        }
        
        public TM_StationParametersDataTable TM_StationParameters {
            get {
                return this.tableTM_StationParameters;
            }
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
        
        [System.Serializable()]
        public partial class TM_DetectorParametersDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnTimeResolution;
            
            public TM_DetectorParametersDataTable() {
                this.TableName = "TM_DetectorParameters";
                this.columnTimeResolution = new System.Data.DataColumn("TimeResolution", typeof(int));
                base.Columns.Add(this.columnTimeResolution);
            }
            
            protected TM_DetectorParametersDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnTimeResolution = base.Columns["TimeResolution"];
            }
            
            public System.Data.DataColumn TimeResolutionColumn {
                get {
                    return this.columnTimeResolution;
                }
            }
            
            public TM_DetectorParametersRow this[int index] {
                get {
                    return ((TM_DetectorParametersRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(TM_DetectorParametersRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new TM_DetectorParametersRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class TM_DetectorParametersRow : System.Data.DataRow {
            
            private TM_DetectorParametersDataTable tableTM_DetectorParameters;
            
            internal TM_DetectorParametersRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_DetectorParameters = ((TM_DetectorParametersDataTable)(this.Table));
            }
            
            public int TimeResolution {
                get {
                    return ((int)(this[this.tableTM_DetectorParameters.TimeResolutionColumn]));
                }
                set {
                    this[this.tableTM_DetectorParameters.TimeResolutionColumn] = value;
                }
            }
        }
        
        [System.Serializable()]
        public partial class TM_StationParametersDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnTimeResolution;
            
            public TM_StationParametersDataTable() {
                this.TableName = "TM_StationParameters";
                this.columnTimeResolution = new System.Data.DataColumn("TimeResolution", typeof(int));
                base.Columns.Add(this.columnTimeResolution);
            }
            
            protected TM_StationParametersDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.columnTimeResolution = base.Columns["TimeResolution"];
            }
            
            public System.Data.DataColumn TimeResolutionColumn {
                get {
                    return this.columnTimeResolution;
                }
            }
            
            public TM_StationParametersRow this[int index] {
                get {
                    return ((TM_StationParametersRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(TM_StationParametersRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new TM_StationParametersRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class TM_StationParametersRow : System.Data.DataRow {
            
            private TM_StationParametersDataTable tableTM_StationParameters;
            
            internal TM_StationParametersRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTM_StationParameters = ((TM_StationParametersDataTable)(this.Table));
            }
            
            public int TimeResolution {
                get {
                    return ((int)(this[this.tableTM_StationParameters.TimeResolutionColumn]));
                }
                set {
                    this[this.tableTM_StationParameters.TimeResolutionColumn] = value;
                }
            }
        }
    }
}

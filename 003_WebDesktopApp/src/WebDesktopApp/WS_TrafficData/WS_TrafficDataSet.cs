namespace WebDesktopApp.WS_TrafficData {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet WS_TrafficDataSet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("WS_TrafficDataSet")]
    public partial class WS_TrafficDataSet : System.Data.DataSet {
        
        private GroupSessionsDataTable tableGroupSessions;
        
        public WS_TrafficDataSet() {
            this.DataSetName = "WS_TrafficDataSet";
            this.Namespace = "http://tempuri.org/WS_TrafficDataSet.xsd";
            this.tableGroupSessions = new GroupSessionsDataTable();
            base.Tables.Add(this.tableGroupSessions);
        }
        
        public GroupSessionsDataTable GroupSessions {
            get {
                return this.tableGroupSessions;
            }
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
        
        [System.Serializable()]
        public partial class GroupSessionsDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            public GroupSessionsDataTable() {
                this.TableName = "GroupSessions";
            }
            
            protected GroupSessionsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
            }
            
            public GroupSessionsRow this[int index] {
                get {
                    return ((GroupSessionsRow)(this.Rows[index]));
                }
            }
            
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            protected override System.Type GetRowType() {
                return typeof(GroupSessionsRow);
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new GroupSessionsRow(builder);
            }
            
            protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
                System.Data.DataTable table = new System.Data.DataTable(this.TableName);
                ((System.Xml.Serialization.IXmlSerializable)(table)).ReadXml(reader);
                this.Merge(table, false, System.Data.MissingSchemaAction.Add);
            }
        }
        
        public partial class GroupSessionsRow : System.Data.DataRow {
            
            private GroupSessionsDataTable tableGroupSessions;
            
            internal GroupSessionsRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGroupSessions = ((GroupSessionsDataTable)(this.Table));
            }
        }
    }
}

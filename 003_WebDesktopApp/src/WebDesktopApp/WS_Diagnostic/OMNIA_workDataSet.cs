namespace WebDesktopApp.WS_Diagnostic {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet OMNIA_workDataSet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("OMNIA_workDataSet")]
    public partial class OMNIA_workDataSet : System.Data.DataSet {
        
        public OMNIA_workDataSet() {
            this.DataSetName = "OMNIA_workDataSet";
            this.Namespace = "http://tempuri.org/OMNIA_workDataSet.xsd";
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
    }
}

namespace WebDesktopApp.WS_Diagnostic {
    
    
    /// <summary>
    /// Client copy of the service's typed DataSet WS_DiagnosticSet: the tables and columns this
    /// application reads. The response's own schema is merged in, so columns not listed here
    /// arrive as untyped columns.
    /// </summary>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("WS_DiagnosticSet")]
    public partial class WS_DiagnosticSet : System.Data.DataSet {
        
        public WS_DiagnosticSet() {
            this.DataSetName = "WS_DiagnosticSet";
            this.Namespace = "http://tempuri.org/WS_DiagnosticSet.xsd";
        }
        
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            System.Data.DataSet ds = new System.Data.DataSet();
            ((System.Xml.Serialization.IXmlSerializable)(ds)).ReadXml(reader);
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
        }
    }
}

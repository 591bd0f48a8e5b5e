namespace WebDesktopApp.WS_Diagnostic {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public partial class Synoptic24HoursDto {
        
        private int CountField;
        
        private Synoptic24HoursList[] listField;
        
        /// <remarks/>
        public int Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
            }
        }
        
        /// <remarks/>
        public Synoptic24HoursList[] list {
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://service.example/")]
    public partial class Synoptic24HoursList {
        
        private int detectionUnitIdField;
        
        private string descriptionField;
        
        private string detectionUnitExtCodeField;
        
        private System.DateTime lastUpdateField;
        
        private double percUpField;
        
        private string reasonField;
        
        /// <remarks/>
        public int detectionUnitId {
            get {
                return this.detectionUnitIdField;
            }
            set {
                this.detectionUnitIdField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string detectionUnitExtCode {
            get {
                return this.detectionUnitExtCodeField;
            }
            set {
                this.detectionUnitExtCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime lastUpdate {
            get {
                return this.lastUpdateField;
            }
            set {
                this.lastUpdateField = value;
            }
        }
        
        /// <remarks/>
        public double percUp {
            get {
                return this.percUpField;
            }
            set {
                this.percUpField = value;
            }
        }
        
        /// <remarks/>
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
}

namespace WebDesktopApp.WS_Simulations {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class SimulationResultsDto {
        
        private int CountField;
        
        /// <remarks/>
        public int Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class SimulationResultsDtoItem {
        
        private int ExternalSimulationIdField;
        
        private int SimulationGroupIdField;
        
        private string SimulationDescriptionField;
        
        private string KpiDescriptionField;
        
        private double KpiValueField;
        
        private int KpiIdField;
        
        /// <remarks/>
        public int ExternalSimulationId {
            get {
                return this.ExternalSimulationIdField;
            }
            set {
                this.ExternalSimulationIdField = value;
            }
        }
        
        /// <remarks/>
        public int SimulationGroupId {
            get {
                return this.SimulationGroupIdField;
            }
            set {
                this.SimulationGroupIdField = value;
            }
        }
        
        /// <remarks/>
        public string SimulationDescription {
            get {
                return this.SimulationDescriptionField;
            }
            set {
                this.SimulationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string KpiDescription {
            get {
                return this.KpiDescriptionField;
            }
            set {
                this.KpiDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public double KpiValue {
            get {
                return this.KpiValueField;
            }
            set {
                this.KpiValueField = value;
            }
        }
        
        /// <remarks/>
        public int KpiId {
            get {
                return this.KpiIdField;
            }
            set {
                this.KpiIdField = value;
            }
        }
    }
}

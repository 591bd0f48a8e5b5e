namespace WebDesktopApp.WS_Configuration {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class CScheduleData {
        
        private int cidField;
        
        private CSchedule[] cfgField;
        
        private CScheduleEx[] exceptionField;
        
        /// <remarks/>
        public int cid {
            get {
                return this.cidField;
            }
            set {
                this.cidField = value;
            }
        }
        
        /// <remarks/>
        public CSchedule[] cfg {
            get {
                return this.cfgField;
            }
            set {
                this.cfgField = value;
            }
        }
        
        /// <remarks/>
        public CScheduleEx[] exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class CSchedule {
        
        private bool aField;
        
        private bool bField;
        
        private System.Nullable<System.DateTime> tfaField;
        
        private System.Nullable<System.DateTime> ttaField;
        
        private System.Nullable<System.DateTime> tfbField;
        
        private System.Nullable<System.DateTime> ttbField;
        
        /// <remarks/>
        public bool a {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
        
        /// <remarks/>
        public bool b {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> tfa {
            get {
                return this.tfaField;
            }
            set {
                this.tfaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> tta {
            get {
                return this.ttaField;
            }
            set {
                this.ttaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> tfb {
            get {
                return this.tfbField;
            }
            set {
                this.tfbField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ttb {
            get {
                return this.ttbField;
            }
            set {
                this.ttbField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class CScheduleEx {
        
        private bool activeField;
        
        private System.Nullable<System.DateTime> dfField;
        
        private System.Nullable<System.DateTime> dtField;
        
        private System.Nullable<System.DateTime> tfField;
        
        private System.Nullable<System.DateTime> ttField;
        
        private bool ondutyField;
        
        /// <remarks/>
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> df {
            get {
                return this.dfField;
            }
            set {
                this.dfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> tf {
            get {
                return this.tfField;
            }
            set {
                this.tfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> tt {
            get {
                return this.ttField;
            }
            set {
                this.ttField = value;
            }
        }
        
        /// <remarks/>
        public bool onduty {
            get {
                return this.ondutyField;
            }
            set {
                this.ondutyField = value;
            }
        }
    }
}

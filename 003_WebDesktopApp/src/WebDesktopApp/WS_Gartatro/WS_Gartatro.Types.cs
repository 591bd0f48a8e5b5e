namespace WebDesktopApp.WS_Gartatro {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class Centroid {
        
        private int zoneidField;
        
        private int scidField;
        
        private int flowvarField;
        
        private int umField;
        
        private int originField;
        
        /// <remarks/>
        public int zoneid {
            get {
                return this.zoneidField;
            }
            set {
                this.zoneidField = value;
            }
        }
        
        /// <remarks/>
        public int scid {
            get {
                return this.scidField;
            }
            set {
                this.scidField = value;
            }
        }
        
        /// <remarks/>
        public int flowvar {
            get {
                return this.flowvarField;
            }
            set {
                this.flowvarField = value;
            }
        }
        
        /// <remarks/>
        public int um {
            get {
                return this.umField;
            }
            set {
                this.umField = value;
            }
        }
        
        /// <remarks/>
        public int origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class POC {
        
        private int pocidField;
        
        private int arcidField;
        
        private int valueField;
        
        private float pvalueField;
        
        private int realValueField;
        
        private int measureTypeField;
        
        /// <remarks/>
        public int pocid {
            get {
                return this.pocidField;
            }
            set {
                this.pocidField = value;
            }
        }
        
        /// <remarks/>
        public int arcid {
            get {
                return this.arcidField;
            }
            set {
                this.arcidField = value;
            }
        }
        
        /// <remarks/>
        public int value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public float pvalue {
            get {
                return this.pvalueField;
            }
            set {
                this.pvalueField = value;
            }
        }
        
        /// <remarks/>
        public int realValue {
            get {
                return this.realValueField;
            }
            set {
                this.realValueField = value;
            }
        }
        
        /// <remarks/>
        public int measureType {
            get {
                return this.measureTypeField;
            }
            set {
                this.measureTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class LM_ModulePanelList {
        
        private int PanelIdField;
        
        private int ModuleIdField;
        
        private string ImgTagField;
        
        /// <remarks/>
        public int PanelId {
            get {
                return this.PanelIdField;
            }
            set {
                this.PanelIdField = value;
            }
        }
        
        /// <remarks/>
        public int ModuleId {
            get {
                return this.ModuleIdField;
            }
            set {
                this.ModuleIdField = value;
            }
        }
        
        /// <remarks/>
        public string ImgTag {
            get {
                return this.ImgTagField;
            }
            set {
                this.ImgTagField = value;
            }
        }
    }
}

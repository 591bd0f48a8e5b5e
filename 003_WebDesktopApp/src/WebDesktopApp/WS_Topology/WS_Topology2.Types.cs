namespace WebDesktopApp.WS_Topology {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class WS_GetControllerBackgroundFileResponse {
        
        private string _strSvgBackgroundField;
        
        private int _iBackgroundTopField;
        
        private int _iBackgroundLeftField;
        
        private int _iBackgroundWidthField;
        
        private int _iBackgroundHeightField;
        
        private string _sBackgroundColorField;
        
        /// <remarks/>
        public string _strSvgBackground {
            get {
                return this._strSvgBackgroundField;
            }
            set {
                this._strSvgBackgroundField = value;
            }
        }
        
        /// <remarks/>
        public int _iBackgroundTop {
            get {
                return this._iBackgroundTopField;
            }
            set {
                this._iBackgroundTopField = value;
            }
        }
        
        /// <remarks/>
        public int _iBackgroundLeft {
            get {
                return this._iBackgroundLeftField;
            }
            set {
                this._iBackgroundLeftField = value;
            }
        }
        
        /// <remarks/>
        public int _iBackgroundWidth {
            get {
                return this._iBackgroundWidthField;
            }
            set {
                this._iBackgroundWidthField = value;
            }
        }
        
        /// <remarks/>
        public int _iBackgroundHeight {
            get {
                return this._iBackgroundHeightField;
            }
            set {
                this._iBackgroundHeightField = value;
            }
        }
        
        /// <remarks/>
        public string _sBackgroundColor {
            get {
                return this._sBackgroundColorField;
            }
            set {
                this._sBackgroundColorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class AssetInfoDto {
        
        private long AreaIdField;
        
        private long IdField;
        
        private System.Guid GuidField;
        
        private string TypeField;
        
        /// <remarks/>
        public long AreaId {
            get {
                return this.AreaIdField;
            }
            set {
                this.AreaIdField = value;
            }
        }
        
        /// <remarks/>
        public long Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid Guid {
            get {
                return this.GuidField;
            }
            set {
                this.GuidField = value;
            }
        }
        
        /// <remarks/>
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
}

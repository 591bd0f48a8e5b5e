namespace WebDesktopApp.WS_TrafficData {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://trafficdata.example/")]
    public partial class WS_ObjectDetails {
        
        private int _iControllerIDField;
        
        private int _iObjectIDField;
        
        private string _strDescriptionField;
        
        /// <remarks/>
        public int _iControllerID {
            get {
                return this._iControllerIDField;
            }
            set {
                this._iControllerIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iObjectID {
            get {
                return this._iObjectIDField;
            }
            set {
                this._iObjectIDField = value;
            }
        }
        
        /// <remarks/>
        public string _strDescription {
            get {
                return this._strDescriptionField;
            }
            set {
                this._strDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SignalStatus))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://trafficdata.example/")]
    public abstract partial class OmniaUIObject {
        
        private string _strDescriptionField;
        
        private float _posXField;
        
        private float _posYField;
        
        private int _widthField;
        
        private int _heightField;
        
        /// <remarks/>
        public string _strDescription {
            get {
                return this._strDescriptionField;
            }
            set {
                this._strDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public float _posX {
            get {
                return this._posXField;
            }
            set {
                this._posXField = value;
            }
        }
        
        /// <remarks/>
        public float _posY {
            get {
                return this._posYField;
            }
            set {
                this._posYField = value;
            }
        }
        
        /// <remarks/>
        public int _width {
            get {
                return this._widthField;
            }
            set {
                this._widthField = value;
            }
        }
        
        /// <remarks/>
        public int _height {
            get {
                return this._heightField;
            }
            set {
                this._heightField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://trafficdata.example/")]
    public partial class SignalStatus : OmniaUIObject {
        
        private System.DateTime _DateTimeField;
        
        private int _StatusField;
        
        /// <remarks/>
        public System.DateTime _DateTime {
            get {
                return this._DateTimeField;
            }
            set {
                this._DateTimeField = value;
            }
        }
        
        /// <remarks/>
        public int _Status {
            get {
                return this._StatusField;
            }
            set {
                this._StatusField = value;
            }
        }
    }
}

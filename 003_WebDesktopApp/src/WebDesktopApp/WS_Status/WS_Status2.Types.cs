namespace WebDesktopApp.WS_Status {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class ControllerAlarms : ObjectEvent {
        
        private int _iControllerTypeIDField;
        
        private int _iControllerErrorNumberField;
        
        private byte _iErrorInfo1Field;
        
        private byte _iErrorInfo2Field;
        
        private byte _iAlarmInfo1Field;
        
        private byte _iAlarmInfo2Field;
        
        private int _iErrorSeverityIDField;
        
        private int _iErrorTypeIDField;
        
        private int _iAlarmCountField;
        
        /// <remarks/>
        public int _iControllerTypeID {
            get {
                return this._iControllerTypeIDField;
            }
            set {
                this._iControllerTypeIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iControllerErrorNumber {
            get {
                return this._iControllerErrorNumberField;
            }
            set {
                this._iControllerErrorNumberField = value;
            }
        }
        
        /// <remarks/>
        public byte _iErrorInfo1 {
            get {
                return this._iErrorInfo1Field;
            }
            set {
                this._iErrorInfo1Field = value;
            }
        }
        
        /// <remarks/>
        public byte _iErrorInfo2 {
            get {
                return this._iErrorInfo2Field;
            }
            set {
                this._iErrorInfo2Field = value;
            }
        }
        
        /// <remarks/>
        public byte _iAlarmInfo1 {
            get {
                return this._iAlarmInfo1Field;
            }
            set {
                this._iAlarmInfo1Field = value;
            }
        }
        
        /// <remarks/>
        public byte _iAlarmInfo2 {
            get {
                return this._iAlarmInfo2Field;
            }
            set {
                this._iAlarmInfo2Field = value;
            }
        }
        
        /// <remarks/>
        public int _iErrorSeverityID {
            get {
                return this._iErrorSeverityIDField;
            }
            set {
                this._iErrorSeverityIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iErrorTypeID {
            get {
                return this._iErrorTypeIDField;
            }
            set {
                this._iErrorTypeIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iAlarmCount {
            get {
                return this._iAlarmCountField;
            }
            set {
                this._iAlarmCountField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class DetectorStatus : ObjectEvent {
        
        private int _iStatusIDField;
        
        /// <remarks/>
        public int _iStatusID {
            get {
                return this._iStatusIDField;
            }
            set {
                this._iStatusIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControllerPlanRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoadsideUnitPlanRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecialRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControllerStatusRequest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class RequestEvent : ObjectEvent {
        
        private string _strUserSoftwareField;
        
        private bool _bRequestOkField;
        
        private bool _bScheduledField;
        
        private System.DateTime _dtExecutionField;
        
        /// <remarks/>
        public string _strUserSoftware {
            get {
                return this._strUserSoftwareField;
            }
            set {
                this._strUserSoftwareField = value;
            }
        }
        
        /// <remarks/>
        public bool _bRequestOk {
            get {
                return this._bRequestOkField;
            }
            set {
                this._bRequestOkField = value;
            }
        }
        
        /// <remarks/>
        public bool _bScheduled {
            get {
                return this._bScheduledField;
            }
            set {
                this._bScheduledField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime _dtExecution {
            get {
                return this._dtExecutionField;
            }
            set {
                this._dtExecutionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class ControllerPlanRequest : RequestEvent {
        
        private int _iPlanIDField;
        
        private string _strPlanNameField;
        
        private int _iMinutesField;
        
        /// <remarks/>
        public int _iPlanID {
            get {
                return this._iPlanIDField;
            }
            set {
                this._iPlanIDField = value;
            }
        }
        
        /// <remarks/>
        public string _strPlanName {
            get {
                return this._strPlanNameField;
            }
            set {
                this._strPlanNameField = value;
            }
        }
        
        /// <remarks/>
        public int _iMinutes {
            get {
                return this._iMinutesField;
            }
            set {
                this._iMinutesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class RoadsideUnitPlanRequest : RequestEvent {
        
        private int _iPlanIDField;
        
        private string _strPlanNameField;
        
        private int _iMinutesField;
        
        /// <remarks/>
        public int _iPlanID {
            get {
                return this._iPlanIDField;
            }
            set {
                this._iPlanIDField = value;
            }
        }
        
        /// <remarks/>
        public string _strPlanName {
            get {
                return this._strPlanNameField;
            }
            set {
                this._strPlanNameField = value;
            }
        }
        
        /// <remarks/>
        public int _iMinutes {
            get {
                return this._iMinutesField;
            }
            set {
                this._iMinutesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class SpecialRequest : RequestEvent {
        
        private string _strDeviceTypeField;
        
        private string _strCommandTypeField;
        
        /// <remarks/>
        public string _strDeviceType {
            get {
                return this._strDeviceTypeField;
            }
            set {
                this._strDeviceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string _strCommandType {
            get {
                return this._strCommandTypeField;
            }
            set {
                this._strCommandTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class ControllerStatusRequest : RequestEvent {
        
        private int _iRequestedStatusIDField;
        
        private int _iRequestedOpModeIDField;
        
        /// <remarks/>
        public int _iRequestedStatusID {
            get {
                return this._iRequestedStatusIDField;
            }
            set {
                this._iRequestedStatusIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iRequestedOpModeID {
            get {
                return this._iRequestedOpModeIDField;
            }
            set {
                this._iRequestedOpModeIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class RoadsideUnitStatus : ObjectEvent {
        
        private int _iStatusIDField;
        
        private int _iRestartIDField;
        
        private string _strRestartDescriptionField;
        
        private System.DateTime _dtRestartTimeField;
        
        private int _iPlanIDField;
        
        /// <remarks/>
        public int _iStatusID {
            get {
                return this._iStatusIDField;
            }
            set {
                this._iStatusIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iRestartID {
            get {
                return this._iRestartIDField;
            }
            set {
                this._iRestartIDField = value;
            }
        }
        
        /// <remarks/>
        public string _strRestartDescription {
            get {
                return this._strRestartDescriptionField;
            }
            set {
                this._strRestartDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime _dtRestartTime {
            get {
                return this._dtRestartTimeField;
            }
            set {
                this._dtRestartTimeField = value;
            }
        }
        
        /// <remarks/>
        public int _iPlanID {
            get {
                return this._iPlanIDField;
            }
            set {
                this._iPlanIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public enum DownloadsStatusID {
        
        /// <remarks/>
        InProgress,
        
        /// <remarks/>
        Completed,
        
        /// <remarks/>
        Error,
    }
}

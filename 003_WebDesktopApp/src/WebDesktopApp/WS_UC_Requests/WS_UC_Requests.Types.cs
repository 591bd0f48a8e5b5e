namespace WebDesktopApp.WS_UC_Requests {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class QueueRequestDto {
        
        private System.Nullable<int> InheritedFromRequestIDField;
        
        private int UserIDField;
        
        private System.Guid AssetGUIDField;
        
        private string AssetTypeField;
        
        private string UserNotesField;
        
        private System.DateTime StartTimeField;
        
        private System.Nullable<System.DateTime> StopTimeField;
        
        private RequestCommandDto CommandField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> InheritedFromRequestID {
            get {
                return this.InheritedFromRequestIDField;
            }
            set {
                this.InheritedFromRequestIDField = value;
            }
        }
        
        /// <remarks/>
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid AssetGUID {
            get {
                return this.AssetGUIDField;
            }
            set {
                this.AssetGUIDField = value;
            }
        }
        
        /// <remarks/>
        public string AssetType {
            get {
                return this.AssetTypeField;
            }
            set {
                this.AssetTypeField = value;
            }
        }
        
        /// <remarks/>
        public string UserNotes {
            get {
                return this.UserNotesField;
            }
            set {
                this.UserNotesField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> StopTime {
            get {
                return this.StopTimeField;
            }
            set {
                this.StopTimeField = value;
            }
        }
        
        /// <remarks/>
        public RequestCommandDto Command {
            get {
                return this.CommandField;
            }
            set {
                this.CommandField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class RequestCommandDto {
        
        private System.Nullable<int> CommandIDField;
        
        private string CommandNameField;
        
        private CommandParameterDto[] ParametersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CommandID {
            get {
                return this.CommandIDField;
            }
            set {
                this.CommandIDField = value;
            }
        }
        
        /// <remarks/>
        public string CommandName {
            get {
                return this.CommandNameField;
            }
            set {
                this.CommandNameField = value;
            }
        }
        
        /// <remarks/>
        public CommandParameterDto[] Parameters {
            get {
                return this.ParametersField;
            }
            set {
                this.ParametersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class CommandParameterDto {
        
        private System.Nullable<int> ParameterIDField;
        
        private string ParameterNameField;
        
        private string ParameterValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ParameterID {
            get {
                return this.ParameterIDField;
            }
            set {
                this.ParameterIDField = value;
            }
        }
        
        /// <remarks/>
        public string ParameterName {
            get {
                return this.ParameterNameField;
            }
            set {
                this.ParameterNameField = value;
            }
        }
        
        /// <remarks/>
        public string ParameterValue {
            get {
                return this.ParameterValueField;
            }
            set {
                this.ParameterValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.example/")]
    public partial class OfflineRequestUserDto {
        
        private int UserIDField;
        
        private string FullnameField;
        
        /// <remarks/>
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        /// <remarks/>
        public string Fullname {
            get {
                return this.FullnameField;
            }
            set {
                this.FullnameField = value;
            }
        }
    }
}

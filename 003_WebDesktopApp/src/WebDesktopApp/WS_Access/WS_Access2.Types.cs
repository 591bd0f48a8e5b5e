namespace WebDesktopApp.WS_Access {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class User {
        
        /// <remarks/>
        public int _iUserID;
        
        /// <remarks/>
        public string _strFirstName;
        
        /// <remarks/>
        public string _strLastName;
        
        /// <remarks/>
        public string _strUsername;
        
        /// <remarks/>
        public string _strPassword;
        
        /// <remarks/>
        public string _strDefaultWebPage;
        
        /// <remarks/>
        public string _strDomain;
        
        /// <remarks/>
        public bool _bEnabled;
        
        /// <remarks/>
        public string _strEMail;
        
        /// <remarks/>
        public int _intFileExport;
        
        /// <remarks/>
        public string _strAuthenticationToken;
        
        /// <remarks/>
        public string[] _vUserRoles;
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class view {
        
        private int idField;
        
        private string titleField;
        
        private int tilesNoField;
        
        private int tabNoField;
        
        private layouts[] layoutsField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public int tilesNo {
            get {
                return this.tilesNoField;
            }
            set {
                this.tilesNoField = value;
            }
        }
        
        /// <remarks/>
        public int tabNo {
            get {
                return this.tabNoField;
            }
            set {
                this.tabNoField = value;
            }
        }
        
        /// <remarks/>
        public layouts[] layouts {
            get {
                return this.layoutsField;
            }
            set {
                this.layoutsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class layouts {
        
        private int objectIdField;
        
        private int tabNoField;
        
        private int viewIdField;
        
        private string textField;
        
        private string codeField;
        
        private string guidField;
        
        /// <remarks/>
        public int objectId {
            get {
                return this.objectIdField;
            }
            set {
                this.objectIdField = value;
            }
        }
        
        /// <remarks/>
        public int tabNo {
            get {
                return this.tabNoField;
            }
            set {
                this.tabNoField = value;
            }
        }
        
        /// <remarks/>
        public int viewId {
            get {
                return this.viewIdField;
            }
            set {
                this.viewIdField = value;
            }
        }
        
        /// <remarks/>
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class WorkflowInstanceDto {
        
        private int WorkflowTemplateIDField;
        
        private int TaskInstanceIDField;
        
        private int OwnerIDField;
        
        private int AssigneeIDField;
        
        private int WorkflowInstanceIDField;
        
        private System.Nullable<int> AreaIDField;
        
        /// <remarks/>
        public int WorkflowTemplateID {
            get {
                return this.WorkflowTemplateIDField;
            }
            set {
                this.WorkflowTemplateIDField = value;
            }
        }
        
        /// <remarks/>
        public int TaskInstanceID {
            get {
                return this.TaskInstanceIDField;
            }
            set {
                this.TaskInstanceIDField = value;
            }
        }
        
        /// <remarks/>
        public int OwnerID {
            get {
                return this.OwnerIDField;
            }
            set {
                this.OwnerIDField = value;
            }
        }
        
        /// <remarks/>
        public int AssigneeID {
            get {
                return this.AssigneeIDField;
            }
            set {
                this.AssigneeIDField = value;
            }
        }
        
        /// <remarks/>
        public int WorkflowInstanceID {
            get {
                return this.WorkflowInstanceIDField;
            }
            set {
                this.WorkflowInstanceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AreaID {
            get {
                return this.AreaIDField;
            }
            set {
                this.AreaIDField = value;
            }
        }
    }
}

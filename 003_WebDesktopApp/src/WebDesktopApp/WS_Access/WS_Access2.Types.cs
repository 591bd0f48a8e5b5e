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
}

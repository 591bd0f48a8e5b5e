namespace WebDesktopApp.WS_TimeSpaceDiagram {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_TimeSpaceDiagramSoap", Namespace="http://omnia.elvovia.it/")]
    public partial class WS_TimeSpaceDiagram : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WS_TimeSpaceDiagram() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_TimeSpaceDiagram_WS_TimeSpaceDiagram;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasDelConfiguration", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDCanvasDelConfiguration(int ConfigurationID) {
            object[] results = this.Invoke("TSDCanvasDelConfiguration", new object[] {
                        ConfigurationID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasDelViewSettings", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDCanvasDelViewSettings(int ConfigurationID, long ID) {
            object[] results = this.Invoke("TSDCanvasDelViewSettings", new object[] {
                        ConfigurationID,
                        ID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasGetConfigurations", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSDCanvasGetConfigurations(int ConfigurationID, int UserID) {
            object[] results = this.Invoke("TSDCanvasGetConfigurations", new object[] {
                        ConfigurationID,
                        UserID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasGetViewSettings", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSDCanvasGetViewSettings(int ConfigurationID, int ControllerID, int ProgressID, int ViewOrder) {
            object[] results = this.Invoke("TSDCanvasGetViewSettings", new object[] {
                        ConfigurationID,
                        ControllerID,
                        ProgressID,
                        ViewOrder});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasInsConfiguration", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TSDCanvasInsConfiguration(string Description, int UserID, int ConfigurationType, int DefaultSpeed) {
            object[] results = this.Invoke("TSDCanvasInsConfiguration", new object[] {
                        Description,
                        UserID,
                        ConfigurationType,
                        DefaultSpeed});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasInsViewSettings", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDCanvasInsViewSettings(int ConfigurationID, int ProgressID, int Direction, int Distance, int Velocity, int ViewOrder, int SignalGroupID) {
            object[] results = this.Invoke("TSDCanvasInsViewSettings", new object[] {
                        ConfigurationID,
                        ProgressID,
                        Direction,
                        Distance,
                        Velocity,
                        ViewOrder,
                        SignalGroupID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasUpdConfiguration", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDCanvasUpdConfiguration(int ConfigurationID, string Description, int ConfigurationType, int DefaultSpeed) {
            object[] results = this.Invoke("TSDCanvasUpdConfiguration", new object[] {
                        ConfigurationID,
                        Description,
                        ConfigurationType,
                        DefaultSpeed});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDCanvasUpdViewSettings", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDCanvasUpdViewSettings(int ConfigurationID, int ControllerID, int ProgressID, int Direction, int Distance, int Velocity, int ViewOrder, long ID) {
            object[] results = this.Invoke("TSDCanvasUpdViewSettings", new object[] {
                        ConfigurationID,
                        ControllerID,
                        ProgressID,
                        Direction,
                        Distance,
                        Velocity,
                        ViewOrder,
                        ID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDIsAreaIncludedInConfiguration", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDIsAreaIncludedInConfiguration(int ConfigurationID, int AreaID, int UserID) {
            object[] results = this.Invoke("TSDIsAreaIncludedInConfiguration", new object[] {
                        ConfigurationID,
                        AreaID,
                        UserID});
            return ((bool)(results[0]));
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

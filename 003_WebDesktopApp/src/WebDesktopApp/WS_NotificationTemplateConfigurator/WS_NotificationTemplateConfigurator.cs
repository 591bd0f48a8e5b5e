namespace WebDesktopApp.WS_NotificationTemplateConfigurator {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_NotificationTemplateConfiguratorSoap", Namespace="http://omnia.example/")]
    public partial class WS_NotificationTemplateConfigurator : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WS_NotificationTemplateConfigurator() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_NotificationTemplateConfigurator_WS_NotificationTemplateConfigurator;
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/AddNewTemplate", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnValue AddNewTemplate(NewNotificationTemplateDTO data) {
            object[] results = this.Invoke("AddNewTemplate", new object[] {
                        data});
            return ((ReturnValue)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/DeleteMultiTemplate", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMultiTemplate(int[] idTemplateArray) {
            object[] results = this.Invoke("DeleteMultiTemplate", new object[] {
                        idTemplateArray});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/DeleteTemplate", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteTemplate(string idTemplate) {
            object[] results = this.Invoke("DeleteTemplate", new object[] {
                        idTemplate});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/EditTemplate", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnValue EditTemplate(NewNotificationTemplateDTO data) {
            object[] results = this.Invoke("EditTemplate", new object[] {
                        data});
            return ((ReturnValue)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetAcknowledgeTypes", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAcknowledgeTypes() {
            object[] results = this.Invoke("GetAcknowledgeTypes", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetActionsTemplate", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetActionsTemplate() {
            object[] results = this.Invoke("GetActionsTemplate", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetAudio", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAudio() {
            object[] results = this.Invoke("GetAudio", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetIcons", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetIcons(NotificationManagerScope scope) {
            object[] results = this.Invoke("GetIcons", new object[] {
                        scope});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetNotificationPriorities", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNotificationPriorities() {
            object[] results = this.Invoke("GetNotificationPriorities", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetNotificationTypes", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNotificationTypes() {
            object[] results = this.Invoke("GetNotificationTypes", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetParameterSubtypes", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetParameterSubtypes() {
            object[] results = this.Invoke("GetParameterSubtypes", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetParameterTypes", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetParameterTypes() {
            object[] results = this.Invoke("GetParameterTypes", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetRecipientTypeGroups", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRecipientTypeGroups() {
            object[] results = this.Invoke("GetRecipientTypeGroups", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetRecipientTypeUsers", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRecipientTypeUsers() {
            object[] results = this.Invoke("GetRecipientTypeUsers", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetSelectedTemplate", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NewNotificationTemplateDTO GetSelectedTemplate(string templateId) {
            object[] results = this.Invoke("GetSelectedTemplate", new object[] {
                        templateId});
            return ((NewNotificationTemplateDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetSituationTypes", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSituationTypes() {
            object[] results = this.Invoke("GetSituationTypes", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetSubSituationTypes", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSubSituationTypes() {
            object[] results = this.Invoke("GetSubSituationTypes", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/GetTemplateList", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NotificationTemplateConfiguratorDTO GetTemplateList() {
            object[] results = this.Invoke("GetTemplateList", new object[0]);
            return ((NotificationTemplateConfiguratorDTO)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/LoadAudio", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoadAudio(int id) {
            object[] results = this.Invoke("LoadAudio", new object[] {
                        id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/LoadImage", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LoadImage(int id) {
            object[] results = this.Invoke("LoadImage", new object[] {
                        id});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/SaveAudio", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SaveAudio(TemplateAudio audio) {
            object[] results = this.Invoke("SaveAudio", new object[] {
                        audio});
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/SaveIcon", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SaveIcon(TemplateIcon icon) {
            object[] results = this.Invoke("SaveIcon", new object[] {
                        icon});
            return ((System.Nullable<int>)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/UpdateCheckAssigneeEvent", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateCheckAssigneeEvent(int notificationId, int currentUser) {
            object[] results = this.Invoke("UpdateCheckAssigneeEvent", new object[] {
                        notificationId,
                        currentUser});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/getParameterAlarms", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getParameterAlarms() {
            object[] results = this.Invoke("getParameterAlarms", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/getParameterSeverity", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getParameterSeverity() {
            object[] results = this.Invoke("getParameterSeverity", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.example/getParameterSource", RequestNamespace="http://omnia.example/", ResponseNamespace="http://omnia.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getParameterSource() {
            object[] results = this.Invoke("getParameterSource", new object[0]);
            return ((string)(results[0]));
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

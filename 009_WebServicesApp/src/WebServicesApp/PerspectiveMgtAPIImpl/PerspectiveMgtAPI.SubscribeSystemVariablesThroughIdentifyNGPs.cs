namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        
        /// <remarks/>
        public void getDefaultAreaInfoAsync(sessionId arg0, objectId arg1) {
            this.getDefaultAreaInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getDefaultAreaInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDefaultAreaInfoOperationCompleted == null)) {
                this.getDefaultAreaInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDefaultAreaInfoOperationCompleted);
            }
            this.InvokeAsync("getDefaultAreaInfo", new object[] {
                        arg0,
                        arg1}, this.getDefaultAreaInfoOperationCompleted, userState);
        }
        
        private void OngetDefaultAreaInfoOperationCompleted(object arg) {
            if ((this.getDefaultAreaInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDefaultAreaInfoCompleted(this, new getDefaultAreaInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSystemVariables(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            this.Invoke("subscribeSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void subscribeSystemVariablesAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeSystemVariablesAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void subscribeSystemVariablesAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeSystemVariablesOperationCompleted == null)) {
                this.subscribeSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSystemVariablesOperationCompleted);
            }
            this.InvokeAsync("subscribeSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeSystemVariablesOperationCompleted, userState);
        }
        
        private void OnsubscribeSystemVariablesOperationCompleted(object arg) {
            if ((this.subscribeSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeSystemVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setApplicationWindowsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] applicationWindowDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setApplicationWindowsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setApplicationWindowsDetailAsync(sessionId arg0, objectId[] arg1, applicationWindowDetail[] arg2, string[] arg3) {
            this.setApplicationWindowsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setApplicationWindowsDetailAsync(sessionId arg0, objectId[] arg1, applicationWindowDetail[] arg2, string[] arg3, object userState) {
            if ((this.setApplicationWindowsDetailOperationCompleted == null)) {
                this.setApplicationWindowsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetApplicationWindowsDetailOperationCompleted);
            }
            this.InvokeAsync("setApplicationWindowsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setApplicationWindowsDetailOperationCompleted, userState);
        }
        
        private void OnsetApplicationWindowsDetailOperationCompleted(object arg) {
            if ((this.setApplicationWindowsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setApplicationWindowsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createPerspective(sessionId arg0, string arg1, int arg2, int arg3) {
            object[] results = this.Invoke("createPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createPerspectiveAsync(sessionId arg0, string arg1, int arg2, int arg3) {
            this.createPerspectiveAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void createPerspectiveAsync(sessionId arg0, string arg1, int arg2, int arg3, object userState) {
            if ((this.createPerspectiveOperationCompleted == null)) {
                this.createPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreatePerspectiveOperationCompleted);
            }
            this.InvokeAsync("createPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createPerspectiveOperationCompleted, userState);
        }
        
        private void OncreatePerspectiveOperationCompleted(object arg) {
            if ((this.createPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createPerspectiveCompleted(this, new createPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setImagesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] imageInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setImagesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setImagesInfoAsync(sessionId arg0, objectId[] arg1, imageInfo[] arg2, string[] arg3) {
            this.setImagesInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setImagesInfoAsync(sessionId arg0, objectId[] arg1, imageInfo[] arg2, string[] arg3, object userState) {
            if ((this.setImagesInfoOperationCompleted == null)) {
                this.setImagesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetImagesInfoOperationCompleted);
            }
            this.InvokeAsync("setImagesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setImagesInfoOperationCompleted, userState);
        }
        
        private void OnsetImagesInfoOperationCompleted(object arg) {
            if ((this.setImagesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setImagesInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public roleInfo[] getRolesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("getRolesInfo", new object[] {
                        arg0,
                        arg1});
            return ((roleInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getRolesInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getRolesInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getRolesInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getRolesInfoOperationCompleted == null)) {
                this.getRolesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRolesInfoOperationCompleted);
            }
            this.InvokeAsync("getRolesInfo", new object[] {
                        arg0,
                        arg1}, this.getRolesInfoOperationCompleted, userState);
        }
        
        private void OngetRolesInfoOperationCompleted(object arg) {
            if ((this.getRolesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getRolesInfoCompleted(this, new getRolesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createSystemVariable(sessionId arg0, systemVariableInfo arg1) {
            object[] results = this.Invoke("createSystemVariable", new object[] {
                        arg0,
                        arg1});
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createSystemVariableAsync(sessionId arg0, systemVariableInfo arg1) {
            this.createSystemVariableAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void createSystemVariableAsync(sessionId arg0, systemVariableInfo arg1, object userState) {
            if ((this.createSystemVariableOperationCompleted == null)) {
                this.createSystemVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSystemVariableOperationCompleted);
            }
            this.InvokeAsync("createSystemVariable", new object[] {
                        arg0,
                        arg1}, this.createSystemVariableOperationCompleted, userState);
        }
        
        private void OncreateSystemVariableOperationCompleted(object arg) {
            if ((this.createSystemVariableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSystemVariableCompleted(this, new createSystemVariableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeSystemProperty(sessionId arg0, objectId arg1) {
            this.Invoke("removeSystemProperty", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void removeSystemPropertyAsync(sessionId arg0, objectId arg1) {
            this.removeSystemPropertyAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void removeSystemPropertyAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeSystemPropertyOperationCompleted == null)) {
                this.removeSystemPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSystemPropertyOperationCompleted);
            }
            this.InvokeAsync("removeSystemProperty", new object[] {
                        arg0,
                        arg1}, this.removeSystemPropertyOperationCompleted, userState);
        }
        
        private void OnremoveSystemPropertyOperationCompleted(object arg) {
            if ((this.removeSystemPropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeSystemPropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeVideoAudioDefaultSetting(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            this.Invoke("subscribeVideoAudioDefaultSetting", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeVideoAudioDefaultSettingAsync(sessionId arg0, string[] arg1) {
            this.subscribeVideoAudioDefaultSettingAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void subscribeVideoAudioDefaultSettingAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeVideoAudioDefaultSettingOperationCompleted == null)) {
                this.subscribeVideoAudioDefaultSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeVideoAudioDefaultSettingOperationCompleted);
            }
            this.InvokeAsync("subscribeVideoAudioDefaultSetting", new object[] {
                        arg0,
                        arg1}, this.subscribeVideoAudioDefaultSettingOperationCompleted, userState);
        }
        
        private void OnsubscribeVideoAudioDefaultSettingOperationCompleted(object arg) {
            if ((this.subscribeVideoAudioDefaultSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeVideoAudioDefaultSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public tilerInfo getTilerInfo(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getTilerInfo", new object[] {
                        arg0,
                        arg1});
            return ((tilerInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getTilerInfoAsync(sessionId arg0, objectId arg1) {
            this.getTilerInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getTilerInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getTilerInfoOperationCompleted == null)) {
                this.getTilerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTilerInfoOperationCompleted);
            }
            this.InvokeAsync("getTilerInfo", new object[] {
                        arg0,
                        arg1}, this.getTilerInfoOperationCompleted, userState);
        }
        
        private void OngetTilerInfoOperationCompleted(object arg) {
            if ((this.getTilerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTilerInfoCompleted(this, new getTilerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listOfAssociatedVideoSources(sessionId arg0, string arg1) {
            object[] results = this.Invoke("listOfAssociatedVideoSources", new object[] {
                        arg0,
                        arg1});
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void listOfAssociatedVideoSourcesAsync(sessionId arg0, string arg1) {
            this.listOfAssociatedVideoSourcesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void listOfAssociatedVideoSourcesAsync(sessionId arg0, string arg1, object userState) {
            if ((this.listOfAssociatedVideoSourcesOperationCompleted == null)) {
                this.listOfAssociatedVideoSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfAssociatedVideoSourcesOperationCompleted);
            }
            this.InvokeAsync("listOfAssociatedVideoSources", new object[] {
                        arg0,
                        arg1}, this.listOfAssociatedVideoSourcesOperationCompleted, userState);
        }
        
        private void OnlistOfAssociatedVideoSourcesOperationCompleted(object arg) {
            if ((this.listOfAssociatedVideoSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listOfAssociatedVideoSourcesCompleted(this, new listOfAssociatedVideoSourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setLogoDecoratorDetail(sessionId arg0, objectId arg1, logoDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setLogoDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setLogoDecoratorDetailAsync(sessionId arg0, objectId arg1, logoDecoratorDetail arg2, string[] arg3) {
            this.setLogoDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setLogoDecoratorDetailAsync(sessionId arg0, objectId arg1, logoDecoratorDetail arg2, string[] arg3, object userState) {
            if ((this.setLogoDecoratorDetailOperationCompleted == null)) {
                this.setLogoDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetLogoDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("setLogoDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setLogoDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetLogoDecoratorDetailOperationCompleted(object arg) {
            if ((this.setLogoDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setLogoDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            this.Invoke("subscribeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void subscribeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeConfigurationsAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void subscribeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeConfigurationsOperationCompleted == null)) {
                this.subscribeConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeConfigurationsOperationCompleted);
            }
            this.InvokeAsync("subscribeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeConfigurationsOperationCompleted, userState);
        }
        
        private void OnsubscribeConfigurationsOperationCompleted(object arg) {
            if ((this.subscribeConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public applicationWindowDetail getApplicationWindowDetail(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getApplicationWindowDetail", new object[] {
                        arg0,
                        arg1});
            return ((applicationWindowDetail)(results[0]));
        }
        
        /// <remarks/>
        public void getApplicationWindowDetailAsync(sessionId arg0, objectId arg1) {
            this.getApplicationWindowDetailAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getApplicationWindowDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getApplicationWindowDetailOperationCompleted == null)) {
                this.getApplicationWindowDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetApplicationWindowDetailOperationCompleted);
            }
            this.InvokeAsync("getApplicationWindowDetail", new object[] {
                        arg0,
                        arg1}, this.getApplicationWindowDetailOperationCompleted, userState);
        }
        
        private void OngetApplicationWindowDetailOperationCompleted(object arg) {
            if ((this.getApplicationWindowDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getApplicationWindowDetailCompleted(this, new getApplicationWindowDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeKeyboardShortcutSettings(sessionId arg0, objectId arg1) {
            this.Invoke("removeKeyboardShortcutSettings", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void removeKeyboardShortcutSettingsAsync(sessionId arg0, objectId arg1) {
            this.removeKeyboardShortcutSettingsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void removeKeyboardShortcutSettingsAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeKeyboardShortcutSettingsOperationCompleted == null)) {
                this.removeKeyboardShortcutSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveKeyboardShortcutSettingsOperationCompleted);
            }
            this.InvokeAsync("removeKeyboardShortcutSettings", new object[] {
                        arg0,
                        arg1}, this.removeKeyboardShortcutSettingsOperationCompleted, userState);
        }
        
        private void OnremoveKeyboardShortcutSettingsOperationCompleted(object arg) {
            if ((this.removeKeyboardShortcutSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeKeyboardShortcutSettingsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void releaseLicenses(sessionId arg0, string arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            this.Invoke("releaseLicenses", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void releaseLicensesAsync(sessionId arg0, string arg1, string[] arg2) {
            this.releaseLicensesAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void releaseLicensesAsync(sessionId arg0, string arg1, string[] arg2, object userState) {
            if ((this.releaseLicensesOperationCompleted == null)) {
                this.releaseLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreleaseLicensesOperationCompleted);
            }
            this.InvokeAsync("releaseLicenses", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.releaseLicensesOperationCompleted, userState);
        }
        
        private void OnreleaseLicensesOperationCompleted(object arg) {
            if ((this.releaseLicensesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.releaseLicensesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public int getUsedNoOfLicenses(sessionId arg0, string arg1) {
            object[] results = this.Invoke("getUsedNoOfLicenses", new object[] {
                        arg0,
                        arg1});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void getUsedNoOfLicensesAsync(sessionId arg0, string arg1) {
            this.getUsedNoOfLicensesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getUsedNoOfLicensesAsync(sessionId arg0, string arg1, object userState) {
            if ((this.getUsedNoOfLicensesOperationCompleted == null)) {
                this.getUsedNoOfLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUsedNoOfLicensesOperationCompleted);
            }
            this.InvokeAsync("getUsedNoOfLicenses", new object[] {
                        arg0,
                        arg1}, this.getUsedNoOfLicensesOperationCompleted, userState);
        }
        
        private void OngetUsedNoOfLicensesOperationCompleted(object arg) {
            if ((this.getUsedNoOfLicensesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUsedNoOfLicensesCompleted(this, new getUsedNoOfLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void stopPublishingEvent(sessionId arg0) {
            this.Invoke("stopPublishingEvent", new object[] {
                        arg0});
        }
        
        /// <remarks/>
        public void stopPublishingEventAsync(sessionId arg0) {
            this.stopPublishingEventAsync(arg0, null);
        }
        
        /// <remarks/>
        public void stopPublishingEventAsync(sessionId arg0, object userState) {
            if ((this.stopPublishingEventOperationCompleted == null)) {
                this.stopPublishingEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstopPublishingEventOperationCompleted);
            }
            this.InvokeAsync("stopPublishingEvent", new object[] {
                        arg0}, this.stopPublishingEventOperationCompleted, userState);
        }
        
        private void OnstopPublishingEventOperationCompleted(object arg) {
            if ((this.stopPublishingEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.stopPublishingEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void identifyNGPs(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, string arg2) {
            this.Invoke("identifyNGPs", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void identifyNGPsAsync(sessionId arg0, objectId[] arg1, string arg2) {
            this.identifyNGPsAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void identifyNGPsAsync(sessionId arg0, objectId[] arg1, string arg2, object userState) {
            if ((this.identifyNGPsOperationCompleted == null)) {
                this.identifyNGPsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnidentifyNGPsOperationCompleted);
            }
            this.InvokeAsync("identifyNGPs", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.identifyNGPsOperationCompleted, userState);
        }
        
        private void OnidentifyNGPsOperationCompleted(object arg) {
            if ((this.identifyNGPsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.identifyNGPsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

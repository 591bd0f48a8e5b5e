namespace WebServicesApp.PerspectiveMgtAPIImpl {
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public displetWrapper[] listAllDisplets(sessionId arg0) {
            object[] results = this.Invoke("listAllDisplets", new object[] {
                        arg0});
            return ((displetWrapper[])(results[0]));
        }
        
        public void listAllDispletsAsync(sessionId arg0) {
            this.listAllDispletsAsync(arg0, null);
        }
        
        public void listAllDispletsAsync(sessionId arg0, object userState) {
            if ((this.listAllDispletsOperationCompleted == null)) {
                this.listAllDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllDispletsOperationCompleted);
            }
            this.InvokeAsync("listAllDisplets", new object[] {
                        arg0}, this.listAllDispletsOperationCompleted, userState);
        }
        
        private void OnlistAllDispletsOperationCompleted(object arg) {
            if ((this.listAllDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listAllDispletsCompleted(this, new listAllDispletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listDisplays(sessionId arg0) {
            object[] results = this.Invoke("listDisplays", new object[] {
                        arg0});
            return ((objectId[])(results[0]));
        }
        
        public void listDisplaysAsync(sessionId arg0) {
            this.listDisplaysAsync(arg0, null);
        }
        
        public void listDisplaysAsync(sessionId arg0, object userState) {
            if ((this.listDisplaysOperationCompleted == null)) {
                this.listDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistDisplaysOperationCompleted);
            }
            this.InvokeAsync("listDisplays", new object[] {
                        arg0}, this.listDisplaysOperationCompleted, userState);
        }
        
        private void OnlistDisplaysOperationCompleted(object arg) {
            if ((this.listDisplaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listDisplaysCompleted(this, new listDisplaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSystemVariableInfo(sessionId arg0, objectId arg1, systemVariableInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setSystemVariableInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setSystemVariableInfoAsync(sessionId arg0, objectId arg1, systemVariableInfo arg2, string[] arg3) {
            this.setSystemVariableInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setSystemVariableInfoAsync(sessionId arg0, objectId arg1, systemVariableInfo arg2, string[] arg3, object userState) {
            if ((this.setSystemVariableInfoOperationCompleted == null)) {
                this.setSystemVariableInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSystemVariableInfoOperationCompleted);
            }
            this.InvokeAsync("setSystemVariableInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSystemVariableInfoOperationCompleted, userState);
        }
        
        private void OnsetSystemVariableInfoOperationCompleted(object arg) {
            if ((this.setSystemVariableInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSystemVariableInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setScreenScrapeSourceDetail2(sessionId arg0, objectId arg1, screenScrapeSourceDetail2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setScreenScrapeSourceDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setScreenScrapeSourceDetail2Async(sessionId arg0, objectId arg1, screenScrapeSourceDetail2 arg2, string[] arg3) {
            this.setScreenScrapeSourceDetail2Async(arg0, arg1, arg2, arg3, null);
        }
        
        public void setScreenScrapeSourceDetail2Async(sessionId arg0, objectId arg1, screenScrapeSourceDetail2 arg2, string[] arg3, object userState) {
            if ((this.setScreenScrapeSourceDetail2OperationCompleted == null)) {
                this.setScreenScrapeSourceDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetScreenScrapeSourceDetail2OperationCompleted);
            }
            this.InvokeAsync("setScreenScrapeSourceDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setScreenScrapeSourceDetail2OperationCompleted, userState);
        }
        
        private void OnsetScreenScrapeSourceDetail2OperationCompleted(object arg) {
            if ((this.setScreenScrapeSourceDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setScreenScrapeSourceDetail2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public windowInfo2 getWindowInfo2(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getWindowInfo2", new object[] {
                        arg0,
                        arg1});
            return ((windowInfo2)(results[0]));
        }
        
        public void getWindowInfo2Async(sessionId arg0, objectId arg1) {
            this.getWindowInfo2Async(arg0, arg1, null);
        }
        
        public void getWindowInfo2Async(sessionId arg0, objectId arg1, object userState) {
            if ((this.getWindowInfo2OperationCompleted == null)) {
                this.getWindowInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWindowInfo2OperationCompleted);
            }
            this.InvokeAsync("getWindowInfo2", new object[] {
                        arg0,
                        arg1}, this.getWindowInfo2OperationCompleted, userState);
        }
        
        private void OngetWindowInfo2OperationCompleted(object arg) {
            if ((this.getWindowInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getWindowInfo2Completed(this, new getWindowInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public windowInfo3 getWindowInfo3(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getWindowInfo3", new object[] {
                        arg0,
                        arg1});
            return ((windowInfo3)(results[0]));
        }
        
        public void getWindowInfo3Async(sessionId arg0, objectId arg1) {
            this.getWindowInfo3Async(arg0, arg1, null);
        }
        
        public void getWindowInfo3Async(sessionId arg0, objectId arg1, object userState) {
            if ((this.getWindowInfo3OperationCompleted == null)) {
                this.getWindowInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWindowInfo3OperationCompleted);
            }
            this.InvokeAsync("getWindowInfo3", new object[] {
                        arg0,
                        arg1}, this.getWindowInfo3OperationCompleted, userState);
        }
        
        private void OngetWindowInfo3OperationCompleted(object arg) {
            if ((this.getWindowInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getWindowInfo3Completed(this, new getWindowInfo3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createWebSource2(sessionId arg0, sourceInfo2 arg1, webSourceDetail arg2) {
            object[] results = this.Invoke("createWebSource2", new object[] {
                        arg0,
                        arg1,
                        arg2});
            return ((objectId)(results[0]));
        }
        
        public void createWebSource2Async(sessionId arg0, sourceInfo2 arg1, webSourceDetail arg2) {
            this.createWebSource2Async(arg0, arg1, arg2, null);
        }
        
        public void createWebSource2Async(sessionId arg0, sourceInfo2 arg1, webSourceDetail arg2, object userState) {
            if ((this.createWebSource2OperationCompleted == null)) {
                this.createWebSource2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateWebSource2OperationCompleted);
            }
            this.InvokeAsync("createWebSource2", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createWebSource2OperationCompleted, userState);
        }
        
        private void OncreateWebSource2OperationCompleted(object arg) {
            if ((this.createWebSource2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createWebSource2Completed(this, new createWebSource2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setImageDecoratorDetail(sessionId arg0, objectId arg1, imageDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setImageDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setImageDecoratorDetailAsync(sessionId arg0, objectId arg1, imageDecoratorDetail arg2, string[] arg3) {
            this.setImageDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setImageDecoratorDetailAsync(sessionId arg0, objectId arg1, imageDecoratorDetail arg2, string[] arg3, object userState) {
            if ((this.setImageDecoratorDetailOperationCompleted == null)) {
                this.setImageDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetImageDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("setImageDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setImageDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetImageDecoratorDetailOperationCompleted(object arg) {
            if ((this.setImageDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setImageDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void saveSnapshot(sessionId arg0, objectId arg1, string arg2, string arg3) {
            this.Invoke("saveSnapshot", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void saveSnapshotAsync(sessionId arg0, objectId arg1, string arg2, string arg3) {
            this.saveSnapshotAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void saveSnapshotAsync(sessionId arg0, objectId arg1, string arg2, string arg3, object userState) {
            if ((this.saveSnapshotOperationCompleted == null)) {
                this.saveSnapshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveSnapshotOperationCompleted);
            }
            this.InvokeAsync("saveSnapshot", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.saveSnapshotOperationCompleted, userState);
        }
        
        private void OnsaveSnapshotOperationCompleted(object arg) {
            if ((this.saveSnapshotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveSnapshotCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setVideoAndAudioDefaultSettingInfo(sessionId arg0, videoAndAudioDefaultSettingsInfo arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            this.Invoke("setVideoAndAudioDefaultSettingInfo", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void setVideoAndAudioDefaultSettingInfoAsync(sessionId arg0, videoAndAudioDefaultSettingsInfo arg1, string[] arg2) {
            this.setVideoAndAudioDefaultSettingInfoAsync(arg0, arg1, arg2, null);
        }
        
        public void setVideoAndAudioDefaultSettingInfoAsync(sessionId arg0, videoAndAudioDefaultSettingsInfo arg1, string[] arg2, object userState) {
            if ((this.setVideoAndAudioDefaultSettingInfoOperationCompleted == null)) {
                this.setVideoAndAudioDefaultSettingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetVideoAndAudioDefaultSettingInfoOperationCompleted);
            }
            this.InvokeAsync("setVideoAndAudioDefaultSettingInfo", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.setVideoAndAudioDefaultSettingInfoOperationCompleted, userState);
        }
        
        private void OnsetVideoAndAudioDefaultSettingInfoOperationCompleted(object arg) {
            if ((this.setVideoAndAudioDefaultSettingInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setVideoAndAudioDefaultSettingInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSourceInfo(sessionId arg0, objectId arg1, sourceInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setSourceInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setSourceInfoAsync(sessionId arg0, objectId arg1, sourceInfo arg2, string[] arg3) {
            this.setSourceInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setSourceInfoAsync(sessionId arg0, objectId arg1, sourceInfo arg2, string[] arg3, object userState) {
            if ((this.setSourceInfoOperationCompleted == null)) {
                this.setSourceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSourceInfoOperationCompleted);
            }
            this.InvokeAsync("setSourceInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSourceInfoOperationCompleted, userState);
        }
        
        private void OnsetSourceInfoOperationCompleted(object arg) {
            if ((this.setSourceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSourceInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemoveRole(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("forceRemoveRole", new object[] {
                        arg0,
                        arg1});
            return ((bool)(results[0]));
        }
        
        public void forceRemoveRoleAsync(sessionId arg0, objectId arg1) {
            this.forceRemoveRoleAsync(arg0, arg1, null);
        }
        
        public void forceRemoveRoleAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.forceRemoveRoleOperationCompleted == null)) {
                this.forceRemoveRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveRoleOperationCompleted);
            }
            this.InvokeAsync("forceRemoveRole", new object[] {
                        arg0,
                        arg1}, this.forceRemoveRoleOperationCompleted, userState);
        }
        
        private void OnforceRemoveRoleOperationCompleted(object arg) {
            if ((this.forceRemoveRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.forceRemoveRoleCompleted(this, new forceRemoveRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void openPerspectiveOnDisplay2(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            this.Invoke("openPerspectiveOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
        }
        
        public void openPerspectiveOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            this.openPerspectiveOnDisplay2Async(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        public void openPerspectiveOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, object userState) {
            if ((this.openPerspectiveOnDisplay2OperationCompleted == null)) {
                this.openPerspectiveOnDisplay2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnopenPerspectiveOnDisplay2OperationCompleted);
            }
            this.InvokeAsync("openPerspectiveOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.openPerspectiveOnDisplay2OperationCompleted, userState);
        }
        
        private void OnopenPerspectiveOnDisplay2OperationCompleted(object arg) {
            if ((this.openPerspectiveOnDisplay2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.openPerspectiveOnDisplay2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getApplications(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getApplications", new object[] {
                        arg0,
                        arg1});
            return ((objectId[])(results[0]));
        }
        
        public void getApplicationsAsync(sessionId arg0, objectId arg1) {
            this.getApplicationsAsync(arg0, arg1, null);
        }
        
        public void getApplicationsAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getApplicationsOperationCompleted == null)) {
                this.getApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetApplicationsOperationCompleted);
            }
            this.InvokeAsync("getApplications", new object[] {
                        arg0,
                        arg1}, this.getApplicationsOperationCompleted, userState);
        }
        
        private void OngetApplicationsOperationCompleted(object arg) {
            if ((this.getApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getApplicationsCompleted(this, new getApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public staticTextDecoratorDetail[] getStaticTextDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("getStaticTextDecoratorsDetail", new object[] {
                        arg0,
                        arg1});
            return ((staticTextDecoratorDetail[])(results[0]));
        }
        
        public void getStaticTextDecoratorsDetailAsync(sessionId arg0, objectId[] arg1) {
            this.getStaticTextDecoratorsDetailAsync(arg0, arg1, null);
        }
        
        public void getStaticTextDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getStaticTextDecoratorsDetailOperationCompleted == null)) {
                this.getStaticTextDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStaticTextDecoratorsDetailOperationCompleted);
            }
            this.InvokeAsync("getStaticTextDecoratorsDetail", new object[] {
                        arg0,
                        arg1}, this.getStaticTextDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OngetStaticTextDecoratorsDetailOperationCompleted(object arg) {
            if ((this.getStaticTextDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStaticTextDecoratorsDetailCompleted(this, new getStaticTextDecoratorsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public roleWrapper[] listAllRoles(sessionId arg0) {
            object[] results = this.Invoke("listAllRoles", new object[] {
                        arg0});
            return ((roleWrapper[])(results[0]));
        }
        
        public void listAllRolesAsync(sessionId arg0) {
            this.listAllRolesAsync(arg0, null);
        }
        
        public void listAllRolesAsync(sessionId arg0, object userState) {
            if ((this.listAllRolesOperationCompleted == null)) {
                this.listAllRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllRolesOperationCompleted);
            }
            this.InvokeAsync("listAllRoles", new object[] {
                        arg0}, this.listAllRolesOperationCompleted, userState);
        }
        
        private void OnlistAllRolesOperationCompleted(object arg) {
            if ((this.listAllRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listAllRolesCompleted(this, new listAllRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public displayInfo getDisplayInfo(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getDisplayInfo", new object[] {
                        arg0,
                        arg1});
            return ((displayInfo)(results[0]));
        }
        
        public void getDisplayInfoAsync(sessionId arg0, objectId arg1) {
            this.getDisplayInfoAsync(arg0, arg1, null);
        }
        
        public void getDisplayInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDisplayInfoOperationCompleted == null)) {
                this.getDisplayInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplayInfoOperationCompleted);
            }
            this.InvokeAsync("getDisplayInfo", new object[] {
                        arg0,
                        arg1}, this.getDisplayInfoOperationCompleted, userState);
        }
        
        private void OngetDisplayInfoOperationCompleted(object arg) {
            if ((this.getDisplayInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDisplayInfoCompleted(this, new getDisplayInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsUserTilingInPerspective2(sessionId arg0, objectId arg1, string arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] rectangleInfo[] arg3, dimensionInfo arg4) {
            object[] results = this.Invoke("saveAsUserTilingInPerspective2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            return ((objectId)(results[0]));
        }
        
        public void saveAsUserTilingInPerspective2Async(sessionId arg0, objectId arg1, string arg2, rectangleInfo[] arg3, dimensionInfo arg4) {
            this.saveAsUserTilingInPerspective2Async(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        public void saveAsUserTilingInPerspective2Async(sessionId arg0, objectId arg1, string arg2, rectangleInfo[] arg3, dimensionInfo arg4, object userState) {
            if ((this.saveAsUserTilingInPerspective2OperationCompleted == null)) {
                this.saveAsUserTilingInPerspective2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsUserTilingInPerspective2OperationCompleted);
            }
            this.InvokeAsync("saveAsUserTilingInPerspective2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.saveAsUserTilingInPerspective2OperationCompleted, userState);
        }
        
        private void OnsaveAsUserTilingInPerspective2OperationCompleted(object arg) {
            if ((this.saveAsUserTilingInPerspective2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveAsUserTilingInPerspective2Completed(this, new saveAsUserTilingInPerspective2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] listDisplaysByUserName(sessionId arg0, string arg1) {
            object[] results = this.Invoke("listDisplaysByUserName", new object[] {
                        arg0,
                        arg1});
            return ((string[])(results[0]));
        }
        
        public void listDisplaysByUserNameAsync(sessionId arg0, string arg1) {
            this.listDisplaysByUserNameAsync(arg0, arg1, null);
        }
    }
}

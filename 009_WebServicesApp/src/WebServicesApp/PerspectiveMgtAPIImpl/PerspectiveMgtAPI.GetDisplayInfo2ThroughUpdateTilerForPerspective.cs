namespace WebServicesApp.PerspectiveMgtAPIImpl {
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public displayInfo2 getDisplayInfo2(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getDisplayInfo2", new object[] {
                        arg0,
                        arg1});
            return ((displayInfo2)(results[0]));
        }
        
        public void getDisplayInfo2Async(sessionId arg0, objectId arg1) {
            this.getDisplayInfo2Async(arg0, arg1, null);
        }
        
        public void getDisplayInfo2Async(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDisplayInfo2OperationCompleted == null)) {
                this.getDisplayInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplayInfo2OperationCompleted);
            }
            this.InvokeAsync("getDisplayInfo2", new object[] {
                        arg0,
                        arg1}, this.getDisplayInfo2OperationCompleted, userState);
        }
        
        private void OngetDisplayInfo2OperationCompleted(object arg) {
            if ((this.getDisplayInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDisplayInfo2Completed(this, new getDisplayInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public displayInfo3 getDisplayInfo3(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getDisplayInfo3", new object[] {
                        arg0,
                        arg1});
            return ((displayInfo3)(results[0]));
        }
        
        public void getDisplayInfo3Async(sessionId arg0, objectId arg1) {
            this.getDisplayInfo3Async(arg0, arg1, null);
        }
        
        public void getDisplayInfo3Async(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDisplayInfo3OperationCompleted == null)) {
                this.getDisplayInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplayInfo3OperationCompleted);
            }
            this.InvokeAsync("getDisplayInfo3", new object[] {
                        arg0,
                        arg1}, this.getDisplayInfo3OperationCompleted, userState);
        }
        
        private void OngetDisplayInfo3OperationCompleted(object arg) {
            if ((this.getDisplayInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDisplayInfo3Completed(this, new getDisplayInfo3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemoveSources(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("forceRemoveSources", new object[] {
                        arg0,
                        arg1});
            return ((bool)(results[0]));
        }
        
        public void forceRemoveSourcesAsync(sessionId arg0, objectId[] arg1) {
            this.forceRemoveSourcesAsync(arg0, arg1, null);
        }
        
        public void forceRemoveSourcesAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.forceRemoveSourcesOperationCompleted == null)) {
                this.forceRemoveSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveSourcesOperationCompleted);
            }
            this.InvokeAsync("forceRemoveSources", new object[] {
                        arg0,
                        arg1}, this.forceRemoveSourcesOperationCompleted, userState);
        }
        
        private void OnforceRemoveSourcesOperationCompleted(object arg) {
            if ((this.forceRemoveSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.forceRemoveSourcesCompleted(this, new forceRemoveSourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bringWindowForward(sessionId arg0, objectId arg1, objectId arg2) {
            this.Invoke("bringWindowForward", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void bringWindowForwardAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.bringWindowForwardAsync(arg0, arg1, arg2, null);
        }
        
        public void bringWindowForwardAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.bringWindowForwardOperationCompleted == null)) {
                this.bringWindowForwardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbringWindowForwardOperationCompleted);
            }
            this.InvokeAsync("bringWindowForward", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.bringWindowForwardOperationCompleted, userState);
        }
        
        private void OnbringWindowForwardOperationCompleted(object arg) {
            if ((this.bringWindowForwardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bringWindowForwardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findPerspective(sessionId arg0, string arg1) {
            object[] results = this.Invoke("findPerspective", new object[] {
                        arg0,
                        arg1});
            return ((objectId)(results[0]));
        }
        
        public void findPerspectiveAsync(sessionId arg0, string arg1) {
            this.findPerspectiveAsync(arg0, arg1, null);
        }
        
        public void findPerspectiveAsync(sessionId arg0, string arg1, object userState) {
            if ((this.findPerspectiveOperationCompleted == null)) {
                this.findPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindPerspectiveOperationCompleted);
            }
            this.InvokeAsync("findPerspective", new object[] {
                        arg0,
                        arg1}, this.findPerspectiveOperationCompleted, userState);
        }
        
        private void OnfindPerspectiveOperationCompleted(object arg) {
            if ((this.findPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findPerspectiveCompleted(this, new findPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copyDecorator(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("copyDecorator", new object[] {
                        arg0,
                        arg1});
            return ((objectId)(results[0]));
        }
        
        public void copyDecoratorAsync(sessionId arg0, objectId arg1) {
            this.copyDecoratorAsync(arg0, arg1, null);
        }
        
        public void copyDecoratorAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.copyDecoratorOperationCompleted == null)) {
                this.copyDecoratorOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyDecoratorOperationCompleted);
            }
            this.InvokeAsync("copyDecorator", new object[] {
                        arg0,
                        arg1}, this.copyDecoratorOperationCompleted, userState);
        }
        
        private void OncopyDecoratorOperationCompleted(object arg) {
            if ((this.copyDecoratorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.copyDecoratorCompleted(this, new copyDecoratorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public videoSourceDetail[] getVideoSourcesDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("getVideoSourcesDetail", new object[] {
                        arg0,
                        arg1});
            return ((videoSourceDetail[])(results[0]));
        }
        
        public void getVideoSourcesDetailAsync(sessionId arg0, objectId[] arg1) {
            this.getVideoSourcesDetailAsync(arg0, arg1, null);
        }
        
        public void getVideoSourcesDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getVideoSourcesDetailOperationCompleted == null)) {
                this.getVideoSourcesDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVideoSourcesDetailOperationCompleted);
            }
            this.InvokeAsync("getVideoSourcesDetail", new object[] {
                        arg0,
                        arg1}, this.getVideoSourcesDetailOperationCompleted, userState);
        }
        
        private void OngetVideoSourcesDetailOperationCompleted(object arg) {
            if ((this.getVideoSourcesDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVideoSourcesDetailCompleted(this, new getVideoSourcesDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listofAssociatedSnapshots(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("listofAssociatedSnapshots", new object[] {
                        arg0,
                        arg1});
            return ((objectId[])(results[0]));
        }
        
        public void listofAssociatedSnapshotsAsync(sessionId arg0, objectId arg1) {
            this.listofAssociatedSnapshotsAsync(arg0, arg1, null);
        }
        
        public void listofAssociatedSnapshotsAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.listofAssociatedSnapshotsOperationCompleted == null)) {
                this.listofAssociatedSnapshotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistofAssociatedSnapshotsOperationCompleted);
            }
            this.InvokeAsync("listofAssociatedSnapshots", new object[] {
                        arg0,
                        arg1}, this.listofAssociatedSnapshotsOperationCompleted, userState);
        }
        
        private void OnlistofAssociatedSnapshotsOperationCompleted(object arg) {
            if ((this.listofAssociatedSnapshotsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listofAssociatedSnapshotsCompleted(this, new listofAssociatedSnapshotsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeSources(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("removeSources", new object[] {
                        arg0,
                        arg1});
            return ((bool)(results[0]));
        }
        
        public void removeSourcesAsync(sessionId arg0, objectId[] arg1) {
            this.removeSourcesAsync(arg0, arg1, null);
        }
        
        public void removeSourcesAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.removeSourcesOperationCompleted == null)) {
                this.removeSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSourcesOperationCompleted);
            }
            this.InvokeAsync("removeSources", new object[] {
                        arg0,
                        arg1}, this.removeSourcesOperationCompleted, userState);
        }
        
        private void OnremoveSourcesOperationCompleted(object arg) {
            if ((this.removeSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeSourcesCompleted(this, new removeSourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setScreenScrapeSourceDetail(sessionId arg0, objectId arg1, screenScrapeSourceDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setScreenScrapeSourceDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setScreenScrapeSourceDetailAsync(sessionId arg0, objectId arg1, screenScrapeSourceDetail arg2, string[] arg3) {
            this.setScreenScrapeSourceDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setScreenScrapeSourceDetailAsync(sessionId arg0, objectId arg1, screenScrapeSourceDetail arg2, string[] arg3, object userState) {
            if ((this.setScreenScrapeSourceDetailOperationCompleted == null)) {
                this.setScreenScrapeSourceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetScreenScrapeSourceDetailOperationCompleted);
            }
            this.InvokeAsync("setScreenScrapeSourceDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setScreenScrapeSourceDetailOperationCompleted, userState);
        }
        
        private void OnsetScreenScrapeSourceDetailOperationCompleted(object arg) {
            if ((this.setScreenScrapeSourceDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setScreenScrapeSourceDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<bool>[] forceRemoveApplications(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("forceRemoveApplications", new object[] {
                        arg0,
                        arg1});
            return ((System.Nullable<bool>[])(results[0]));
        }
        
        public void forceRemoveApplicationsAsync(sessionId arg0, objectId[] arg1) {
            this.forceRemoveApplicationsAsync(arg0, arg1, null);
        }
        
        public void forceRemoveApplicationsAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.forceRemoveApplicationsOperationCompleted == null)) {
                this.forceRemoveApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveApplicationsOperationCompleted);
            }
            this.InvokeAsync("forceRemoveApplications", new object[] {
                        arg0,
                        arg1}, this.forceRemoveApplicationsOperationCompleted, userState);
        }
        
        private void OnforceRemoveApplicationsOperationCompleted(object arg) {
            if ((this.forceRemoveApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.forceRemoveApplicationsCompleted(this, new forceRemoveApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setTilersInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] tilerInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setTilersInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setTilersInfoAsync(sessionId arg0, objectId[] arg1, tilerInfo[] arg2, string[] arg3) {
            this.setTilersInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setTilersInfoAsync(sessionId arg0, objectId[] arg1, tilerInfo[] arg2, string[] arg3, object userState) {
            if ((this.setTilersInfoOperationCompleted == null)) {
                this.setTilersInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetTilersInfoOperationCompleted);
            }
            this.InvokeAsync("setTilersInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setTilersInfoOperationCompleted, userState);
        }
        
        private void OnsetTilersInfoOperationCompleted(object arg) {
            if ((this.setTilersInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setTilersInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public statusBorderDecoratorDetail[] getStatusBorderDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("getStatusBorderDecoratorsDetail", new object[] {
                        arg0,
                        arg1});
            return ((statusBorderDecoratorDetail[])(results[0]));
        }
        
        public void getStatusBorderDecoratorsDetailAsync(sessionId arg0, objectId[] arg1) {
            this.getStatusBorderDecoratorsDetailAsync(arg0, arg1, null);
        }
        
        public void getStatusBorderDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getStatusBorderDecoratorsDetailOperationCompleted == null)) {
                this.getStatusBorderDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusBorderDecoratorsDetailOperationCompleted);
            }
            this.InvokeAsync("getStatusBorderDecoratorsDetail", new object[] {
                        arg0,
                        arg1}, this.getStatusBorderDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OngetStatusBorderDecoratorsDetailOperationCompleted(object arg) {
            if ((this.getStatusBorderDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStatusBorderDecoratorsDetailCompleted(this, new getStatusBorderDecoratorsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsTilingInPerspective(sessionId arg0, objectId arg1, string arg2) {
            object[] results = this.Invoke("saveAsTilingInPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2});
            return ((objectId)(results[0]));
        }
        
        public void saveAsTilingInPerspectiveAsync(sessionId arg0, objectId arg1, string arg2) {
            this.saveAsTilingInPerspectiveAsync(arg0, arg1, arg2, null);
        }
        
        public void saveAsTilingInPerspectiveAsync(sessionId arg0, objectId arg1, string arg2, object userState) {
            if ((this.saveAsTilingInPerspectiveOperationCompleted == null)) {
                this.saveAsTilingInPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsTilingInPerspectiveOperationCompleted);
            }
            this.InvokeAsync("saveAsTilingInPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.saveAsTilingInPerspectiveOperationCompleted, userState);
        }
        
        private void OnsaveAsTilingInPerspectiveOperationCompleted(object arg) {
            if ((this.saveAsTilingInPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveAsTilingInPerspectiveCompleted(this, new saveAsTilingInPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeDecoratorTemplate(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("removeDecoratorTemplate", new object[] {
                        arg0,
                        arg1});
            return ((bool)(results[0]));
        }
        
        public void removeDecoratorTemplateAsync(sessionId arg0, objectId arg1) {
            this.removeDecoratorTemplateAsync(arg0, arg1, null);
        }
        
        public void removeDecoratorTemplateAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeDecoratorTemplateOperationCompleted == null)) {
                this.removeDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDecoratorTemplateOperationCompleted);
            }
            this.InvokeAsync("removeDecoratorTemplate", new object[] {
                        arg0,
                        arg1}, this.removeDecoratorTemplateOperationCompleted, userState);
        }
        
        private void OnremoveDecoratorTemplateOperationCompleted(object arg) {
            if ((this.removeDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeDecoratorTemplateCompleted(this, new removeDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDispletsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] displetInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setDispletsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setDispletsInfoAsync(sessionId arg0, objectId[] arg1, displetInfo[] arg2, string[] arg3) {
            this.setDispletsInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setDispletsInfoAsync(sessionId arg0, objectId[] arg1, displetInfo[] arg2, string[] arg3, object userState) {
            if ((this.setDispletsInfoOperationCompleted == null)) {
                this.setDispletsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDispletsInfoOperationCompleted);
            }
            this.InvokeAsync("setDispletsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDispletsInfoOperationCompleted, userState);
        }
        
        private void OnsetDispletsInfoOperationCompleted(object arg) {
            if ((this.setDispletsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDispletsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setBorderDecoratorDetail(sessionId arg0, objectId arg1, borderDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setBorderDecoratorDetailAsync(sessionId arg0, objectId arg1, borderDecoratorDetail arg2, string[] arg3) {
            this.setBorderDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setBorderDecoratorDetailAsync(sessionId arg0, objectId arg1, borderDecoratorDetail arg2, string[] arg3, object userState) {
            if ((this.setBorderDecoratorDetailOperationCompleted == null)) {
                this.setBorderDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetBorderDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("setBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setBorderDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetBorderDecoratorDetailOperationCompleted(object arg) {
            if ((this.setBorderDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setBorderDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void updateTilerForPerspective(sessionId arg0, objectId arg1, objectId arg2) {
            this.Invoke("updateTilerForPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void updateTilerForPerspectiveAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.updateTilerForPerspectiveAsync(arg0, arg1, arg2, null);
        }
        
        public void updateTilerForPerspectiveAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.updateTilerForPerspectiveOperationCompleted == null)) {
                this.updateTilerForPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateTilerForPerspectiveOperationCompleted);
            }
            this.InvokeAsync("updateTilerForPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.updateTilerForPerspectiveOperationCompleted, userState);
        }
        
        private void OnupdateTilerForPerspectiveOperationCompleted(object arg) {
            if ((this.updateTilerForPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateTilerForPerspectiveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

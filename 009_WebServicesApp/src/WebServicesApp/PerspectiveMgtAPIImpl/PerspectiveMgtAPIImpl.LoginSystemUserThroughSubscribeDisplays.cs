/*
 * Wraps remote SOAP operations as methods on a client proxy. Each operation has a blocking method
 * that calls Invoke and casts slot 0 of the results array, plus event-based methods that call
 * InvokeAsync. On the async path, the short overload forwards a null userState to the full
 * overload. The full overload creates a per-operation completion callback on first use and stores
 * it in a field. When the call ends, that callback unpacks InvokeCompletedEventArgs and raises the
 * operation's Completed event. Every call shown sends a sessionId first, then its other arguments
 * in declared order, because Invoke binds the object array to the attributed method's parameters
 * by position.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the call without blocking the caller. The outcome, including any exception, comes
        /// back only through the listDisplaysByUserNameCompleted event, which the callback below
        /// raises.
        /// </summary>
        public void listDisplaysByUserNameAsync(sessionId arg0, string arg1, object userState) {
            // The field is null only before the first async call of this operation. Later calls
            // reuse the stored delegate instead of allocating a new one each time.
            if ((this.listDisplaysByUserNameOperationCompleted == null)) {
                // InvokeAsync later calls this delegate with the completion data, through the
                // synchronization context that was current when the call started.
                this.listDisplaysByUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistDisplaysByUserNameOperationCompleted);
            }
            // Returns at once. The array order (session, then the string) must match the method's
            // parameter order. userState is handed back unchanged in the completion args, so a
            // caller can tell overlapping calls apart.
            this.InvokeAsync("listDisplaysByUserName", new object[] {
                        arg0,
                        arg1}, this.listDisplaysByUserNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Takes a plain object because SendOrPostCallback has a single object parameter.
        /// InvokeAsync fills that parameter with InvokeCompletedEventArgs.
        /// </summary>
        private void OnlistDisplaysByUserNameOperationCompleted(object arg) {
            // If no handler is attached, the completion is dropped, Error included. A caller using
            // the async form therefore needs a subscriber to see either the result or a failure.
            if ((this.listDisplaysByUserNameCompleted != null)) {
                // The cast holds because InvokeAsync supplies InvokeCompletedEventArgs. Any other
                // object reaching this callback would raise InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded whole, as the raw array read from the response, so the
                // operation's return value stays reachable from the typed event args.
                this.listDisplaysByUserNameCompleted(this, new listDisplaysByUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC style with literal encoding and an empty SOAP action. Request and response wrappers
        /// share one XML namespace, and the return value is read from an element named return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId loginSystemUser(sessionId arg0, string arg1, string arg2) {
            // Invoke blocks until the reply arrives and throws on a SOAP fault or transport error
            // instead of returning. The name string must equal this method's name, because Invoke
            // uses it to find the attribute metadata above.
            object[] results = this.Invoke("loginSystemUser", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Example: loginSystemUser(s, "a", "b") sends a three-element array, and the reply's
            // return value lands at index 0. This is a reference cast, so a null slot passes
            // through as null.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Forwards null as userState. Completions started through this overload can't be told
        /// apart by their state object.
        /// </summary>
        public void loginSystemUserAsync(sessionId arg0, string arg1, string arg2) {
            this.loginSystemUserAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Same call as above, but userState travels through InvokeAsync untouched and reappears in
        /// the completion args.
        /// </summary>
        public void loginSystemUserAsync(sessionId arg0, string arg1, string arg2, object userState) {
            if ((this.loginSystemUserOperationCompleted == null)) {
                this.loginSystemUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginSystemUserOperationCompleted);
            }
            // arg1 and arg2 are both strings, so swapping them still compiles and serializes, but
            // they would bind to the wrong parameters on the server side.
            this.InvokeAsync("loginSystemUser", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.loginSystemUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per finished loginSystemUserAsync call, whether it succeeded, failed or was
        /// cancelled. The three cases are told apart only by Error and Cancelled.
        /// </summary>
        private void OnloginSystemUserOperationCompleted(object arg) {
            if ((this.loginSystemUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes to the typed args so the returned objectId can be read from the
                // event. Error and Cancelled are copied alongside it.
                this.loginSystemUserCompleted(this, new loginSystemUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation returns nothing, so there is no return-element attribute. Each array
        /// parameter is written as a run of unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSystemPropertiesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] systemPropertyInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The result array from Invoke is discarded because the operation has no return value.
            // Example: sending two ids, two info entries and one string goes out as three item
            // sequences, and this method never compares their lengths.
            this.Invoke("setSystemPropertiesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState.
        /// </summary>
        public void setSystemPropertiesInfoAsync(sessionId arg0, objectId[] arg1, systemPropertyInfo[] arg2, string[] arg3) {
            this.setSystemPropertiesInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Four arguments are packed in declared order; the arrays are sent as the caller built
        /// them.
        /// </summary>
        public void setSystemPropertiesInfoAsync(sessionId arg0, objectId[] arg1, systemPropertyInfo[] arg2, string[] arg3, object userState) {
            if ((this.setSystemPropertiesInfoOperationCompleted == null)) {
                this.setSystemPropertiesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSystemPropertiesInfoOperationCompleted);
            }
            this.InvokeAsync("setSystemPropertiesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSystemPropertiesInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// The completion handler for a void operation, so there is no result to forward.
        /// </summary>
        private void OnsetSystemPropertiesInfoOperationCompleted(object arg) {
            if ((this.setSystemPropertiesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses plain AsyncCompletedEventArgs, which carries only Error, Cancelled and
                // UserState, because this operation's Results would hold no return value.
                this.setSystemPropertiesInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a single objectId from the return element. Both complex arguments are serialized
        /// by XmlSerializer.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createAudioDecoratorTemplate(sessionId arg0, decoratorInfo arg1, audioDecoratorDetail arg2) {
            // Three arguments go out in the order session, decoratorInfo, audioDecoratorDetail.
            // The argument types differ, so a misordered call fails to compile instead of binding
            // wrongly.
            object[] results = this.Invoke("createAudioDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Reads the returned objectId from slot 0; a null slot yields null.
            return ((objectId)(results[0]));
        }
        
        public void createAudioDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, audioDecoratorDetail arg2) {
            this.createAudioDecoratorTemplateAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// The callback field is created on the first async call of this operation only.
        /// </summary>
        public void createAudioDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, audioDecoratorDetail arg2, object userState) {
            if ((this.createAudioDecoratorTemplateOperationCompleted == null)) {
                this.createAudioDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateAudioDecoratorTemplateOperationCompleted);
            }
            this.InvokeAsync("createAudioDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createAudioDecoratorTemplateOperationCompleted, userState);
        }
        
        private void OncreateAudioDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createAudioDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive Results, so the returned objectId is available to the
                // handler.
                this.createAudioDecoratorTemplateCompleted(this, new createAudioDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation with two objectId arguments of the same type. Their order matters because
        /// Invoke binds by position, and a swap would compile and be sent without complaint.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bringWindowToFront(sessionId arg0, objectId arg1, objectId arg2) {
            // No result is read; success is signalled only by Invoke returning without throwing.
            this.Invoke("bringWindowToFront", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void bringWindowToFrontAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.bringWindowToFrontAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Packs session and the two ids in the same order as the blocking form.
        /// </summary>
        public void bringWindowToFrontAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.bringWindowToFrontOperationCompleted == null)) {
                this.bringWindowToFrontOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbringWindowToFrontOperationCompleted);
            }
            this.InvokeAsync("bringWindowToFront", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.bringWindowToFrontOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when bringWindowToFrontAsync finishes.
        /// </summary>
        private void OnbringWindowToFrontOperationCompleted(object arg) {
            if ((this.bringWindowToFrontCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results is passed, since the operation returns nothing.
                this.bringWindowToFrontCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation shown here that returns a value type rather than an object reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemoveTiler(sessionId arg0, objectId arg1) {
            // The session and a single objectId are sent; the reply carries one boolean in its
            // return element.
            object[] results = this.Invoke("forceRemoveTiler", new object[] {
                        arg0,
                        arg1});
            // This is an unboxing cast: if results[0] were null it would throw
            // NullReferenceException rather than give false.
            return ((bool)(results[0]));
        }
        
        public void forceRemoveTilerAsync(sessionId arg0, objectId arg1) {
            this.forceRemoveTilerAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Async twin of forceRemoveTiler. The boolean result arrives through
        /// forceRemoveTilerCompleted.
        /// </summary>
        public void forceRemoveTilerAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.forceRemoveTilerOperationCompleted == null)) {
                this.forceRemoveTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveTilerOperationCompleted);
            }
            this.InvokeAsync("forceRemoveTiler", new object[] {
                        arg0,
                        arg1}, this.forceRemoveTilerOperationCompleted, userState);
        }
        
        private void OnforceRemoveTilerOperationCompleted(object arg) {
            if ((this.forceRemoveTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the boolean can be read from the typed args; Error and
                // Cancelled come along with it.
                this.forceRemoveTilerCompleted(this, new forceRemoveTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a moduleInfo object, deserialized from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public moduleInfo getModuleInfo(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getModuleInfo", new object[] {
                        arg0,
                        arg1});
            // This is a reference cast, so a null slot passes through as null rather than
            // throwing.
            return ((moduleInfo)(results[0]));
        }
        
        public void getModuleInfoAsync(sessionId arg0, objectId arg1) {
            this.getModuleInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The userState given here comes back unchanged in getModuleInfoCompleted.
        /// </summary>
        public void getModuleInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getModuleInfoOperationCompleted == null)) {
                this.getModuleInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetModuleInfoOperationCompleted);
            }
            this.InvokeAsync("getModuleInfo", new object[] {
                        arg0,
                        arg1}, this.getModuleInfoOperationCompleted, userState);
        }
        
        private void OngetModuleInfoOperationCompleted(object arg) {
            if ((this.getModuleInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the raw Results array holding the moduleInfo.
                this.getModuleInfoCompleted(this, new getModuleInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation taking the session and one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void saveAsDispletTemplate(sessionId arg0, objectId arg1) {
            // Nothing is read from the reply; a server-side failure surfaces as an exception
            // thrown by Invoke.
            this.Invoke("saveAsDispletTemplate", new object[] {
                        arg0,
                        arg1});
        }
        
        public void saveAsDispletTemplateAsync(sessionId arg0, objectId arg1) {
            this.saveAsDispletTemplateAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Builds the callback on first use, then queues the call.
        /// </summary>
        public void saveAsDispletTemplateAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.saveAsDispletTemplateOperationCompleted == null)) {
                this.saveAsDispletTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsDispletTemplateOperationCompleted);
            }
            this.InvokeAsync("saveAsDispletTemplate", new object[] {
                        arg0,
                        arg1}, this.saveAsDispletTemplateOperationCompleted, userState);
        }
        
        private void OnsaveAsDispletTemplateOperationCompleted(object arg) {
            if ((this.saveAsDispletTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion for a void operation, so only Error, Cancelled and UserState are
                // reported.
                this.saveAsDispletTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Each of the three arrays is written as unqualified item elements. arg1 and arg2 hold
        /// different element types, so mixing them up fails to compile.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWindowsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] windowInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The result is discarded; the arrays are not checked for null or matching length
            // before sending.
            this.Invoke("setWindowsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setWindowsInfoAsync(sessionId arg0, objectId[] arg1, windowInfo[] arg2, string[] arg3) {
            this.setWindowsInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Same argument order as setWindowsInfo, plus userState for correlation.
        /// </summary>
        public void setWindowsInfoAsync(sessionId arg0, objectId[] arg1, windowInfo[] arg2, string[] arg3, object userState) {
            if ((this.setWindowsInfoOperationCompleted == null)) {
                this.setWindowsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWindowsInfoOperationCompleted);
            }
            this.InvokeAsync("setWindowsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWindowsInfoOperationCompleted, userState);
        }
        
        private void OnsetWindowsInfoOperationCompleted(object arg) {
            if ((this.setWindowsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results forwarded, because the operation returns nothing.
                this.setWindowsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array return: the wrapper element is named return, and each element inside it is an
        /// unqualified item.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listOfSquidModeConfigs(sessionId arg0, string arg1) {
            // The session and a single string are sent; the reply is read back as an array of
            // objectIds.
            object[] results = this.Invoke("listOfSquidModeConfigs", new object[] {
                        arg0,
                        arg1});
            // Reference cast to objectId[]; a null slot yields null.
            return ((objectId[])(results[0]));
        }
        
        public void listOfSquidModeConfigsAsync(sessionId arg0, string arg1) {
            this.listOfSquidModeConfigsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The result array arrives later through listOfSquidModeConfigsCompleted.
        /// </summary>
        public void listOfSquidModeConfigsAsync(sessionId arg0, string arg1, object userState) {
            if ((this.listOfSquidModeConfigsOperationCompleted == null)) {
                this.listOfSquidModeConfigsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfSquidModeConfigsOperationCompleted);
            }
            this.InvokeAsync("listOfSquidModeConfigs", new object[] {
                        arg0,
                        arg1}, this.listOfSquidModeConfigsOperationCompleted, userState);
        }
        
        private void OnlistOfSquidModeConfigsOperationCompleted(object arg) {
            if ((this.listOfSquidModeConfigsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the objectId array can be read from the typed args.
                this.listOfSquidModeConfigsCompleted(this, new listOfSquidModeConfigsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation whose only payload after the session is a string array, written as item
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeMessagePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The string array is passed as given, with no check in this method for null or empty
            // input.
            this.Invoke("subscribeMessagePool", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeMessagePoolAsync(sessionId arg0, string[] arg1) {
            this.subscribeMessagePoolAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Callback field reused after the first call.
        /// </summary>
        public void subscribeMessagePoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeMessagePoolOperationCompleted == null)) {
                this.subscribeMessagePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeMessagePoolOperationCompleted);
            }
            this.InvokeAsync("subscribeMessagePool", new object[] {
                        arg0,
                        arg1}, this.subscribeMessagePoolOperationCompleted, userState);
        }
        
        private void OnsubscribeMessagePoolOperationCompleted(object arg) {
            if ((this.subscribeMessagePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion, so no Results is passed.
                this.subscribeMessagePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The arrays use the same item-element layout as the other three-array set operations in
        /// this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setPerspectiveWindowsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] perspectiveWindowDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Discards the result; Invoke throws if the server reports a fault.
            this.Invoke("setPerspectiveWindowsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setPerspectiveWindowsDetailAsync(sessionId arg0, objectId[] arg1, perspectiveWindowDetail[] arg2, string[] arg3) {
            this.setPerspectiveWindowsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Four arguments plus userState; order mirrors the blocking form.
        /// </summary>
        public void setPerspectiveWindowsDetailAsync(sessionId arg0, objectId[] arg1, perspectiveWindowDetail[] arg2, string[] arg3, object userState) {
            if ((this.setPerspectiveWindowsDetailOperationCompleted == null)) {
                this.setPerspectiveWindowsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPerspectiveWindowsDetailOperationCompleted);
            }
            this.InvokeAsync("setPerspectiveWindowsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setPerspectiveWindowsDetailOperationCompleted, userState);
        }
        
        private void OnsetPerspectiveWindowsDetailOperationCompleted(object arg) {
            if ((this.setPerspectiveWindowsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState only, since the operation returns no value.
                this.setPerspectiveWindowsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The two objectId-typed values (arg1 and the return) must not be confused: arg1 is sent,
        /// the return comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createApplication(sessionId arg0, objectId arg1, applicationInfo arg2) {
            // Order is session, objectId, applicationInfo; the types differ, so a misordered call
            // won't compile.
            object[] results = this.Invoke("createApplication", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Returned objectId from slot 0; null passes through.
            return ((objectId)(results[0]));
        }
        
        public void createApplicationAsync(sessionId arg0, objectId arg1, applicationInfo arg2) {
            this.createApplicationAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// The first async call creates the callback field; later calls reuse it.
        /// </summary>
        public void createApplicationAsync(sessionId arg0, objectId arg1, applicationInfo arg2, object userState) {
            if ((this.createApplicationOperationCompleted == null)) {
                this.createApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateApplicationOperationCompleted);
            }
            this.InvokeAsync("createApplication", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createApplicationOperationCompleted, userState);
        }
        
        private void OncreateApplicationOperationCompleted(object arg) {
            if ((this.createApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args get Results so the created objectId reaches the handler.
                this.createApplicationCompleted(this, new createApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an objectId and a string, and returns an objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsTilingInDisplay(sessionId arg0, objectId arg1, string arg2) {
            // The session, the id and the string go out in that order.
            object[] results = this.Invoke("saveAsTilingInDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Reference cast; a missing value shows up as null.
            return ((objectId)(results[0]));
        }
        
        public void saveAsTilingInDisplayAsync(sessionId arg0, objectId arg1, string arg2) {
            this.saveAsTilingInDisplayAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Async form of saveAsTilingInDisplay; completion goes to saveAsTilingInDisplayCompleted.
        /// </summary>
        public void saveAsTilingInDisplayAsync(sessionId arg0, objectId arg1, string arg2, object userState) {
            if ((this.saveAsTilingInDisplayOperationCompleted == null)) {
                this.saveAsTilingInDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsTilingInDisplayOperationCompleted);
            }
            this.InvokeAsync("saveAsTilingInDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.saveAsTilingInDisplayOperationCompleted, userState);
        }
        
        private void OnsaveAsTilingInDisplayOperationCompleted(object arg) {
            if ((this.saveAsTilingInDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results forwarded for access to the returned objectId.
                this.saveAsTilingInDisplayCompleted(this, new saveAsTilingInDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void three-array setter; arg2 is a sourceInfo2 array, and each element is serialized as
        /// an item.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSourcesInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] sourceInfo2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // No result is read; success means only that Invoke did not throw.
            this.Invoke("setSourcesInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setSourcesInfo2Async(sessionId arg0, objectId[] arg1, sourceInfo2[] arg2, string[] arg3) {
            this.setSourcesInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Callback created once, then the four arguments are queued with userState.
        /// </summary>
        public void setSourcesInfo2Async(sessionId arg0, objectId[] arg1, sourceInfo2[] arg2, string[] arg3, object userState) {
            if ((this.setSourcesInfo2OperationCompleted == null)) {
                this.setSourcesInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSourcesInfo2OperationCompleted);
            }
            this.InvokeAsync("setSourcesInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSourcesInfo2OperationCompleted, userState);
        }
        
        private void OnsetSourcesInfo2OperationCompleted(object arg) {
            if ((this.setSourcesInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion without Results.
                this.setSourcesInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The session and one string in, one objectId out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createUser(sessionId arg0, string arg1) {
            // Example: createUser(s, "x") sends a two-element array, and the reply's value is at
            // results[0].
            object[] results = this.Invoke("createUser", new object[] {
                        arg0,
                        arg1});
            // Reference cast; a null slot yields null.
            return ((objectId)(results[0]));
        }
        
        public void createUserAsync(sessionId arg0, string arg1) {
            this.createUserAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The completion surfaces through createUserCompleted; with no subscriber it is lost.
        /// </summary>
        public void createUserAsync(sessionId arg0, string arg1, object userState) {
            if ((this.createUserOperationCompleted == null)) {
                this.createUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateUserOperationCompleted);
            }
            this.InvokeAsync("createUser", new object[] {
                        arg0,
                        arg1}, this.createUserOperationCompleted, userState);
        }
        
        private void OncreateUserOperationCompleted(object arg) {
            if ((this.createUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the returned objectId is reachable from the typed args.
                this.createUserCompleted(this, new createUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only arg2 carries the item attribute; arg1 is a single objectId and goes out as a plain
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeDisplay(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Nothing is returned; a failure arrives as an exception from Invoke.
            this.Invoke("unsubscribeDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void unsubscribeDisplayAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeDisplayAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// userState is threaded through to the completion args unchanged.
        /// </summary>
        public void unsubscribeDisplayAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.unsubscribeDisplayOperationCompleted == null)) {
                this.unsubscribeDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDisplayOperationCompleted);
            }
            this.InvokeAsync("unsubscribeDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeDisplayOperationCompleted, userState);
        }
        
        private void OnunsubscribeDisplayOperationCompleted(object arg) {
            if ((this.unsubscribeDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion, reporting Error, Cancelled and UserState.
                this.unsubscribeDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three-array shape as the other set operations, with groupInfo elements in the
        /// middle array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setGroupsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] groupInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The arrays are sent as built, with no length comparison between them.
            this.Invoke("setGroupsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setGroupsInfoAsync(sessionId arg0, objectId[] arg1, groupInfo[] arg2, string[] arg3) {
            this.setGroupsInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Callback field set on first use, then the call is queued.
        /// </summary>
        public void setGroupsInfoAsync(sessionId arg0, objectId[] arg1, groupInfo[] arg2, string[] arg3, object userState) {
            if ((this.setGroupsInfoOperationCompleted == null)) {
                this.setGroupsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetGroupsInfoOperationCompleted);
            }
            this.InvokeAsync("setGroupsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setGroupsInfoOperationCompleted, userState);
        }
        
        private void OnsetGroupsInfoOperationCompleted(object arg) {
            if ((this.setGroupsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results forwarded, because the operation returns nothing.
                this.setGroupsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two arrays after the session, both written as unqualified item elements; the reply
        /// carries no value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeDisplays(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Blocks until the server replies; a fault raises an exception instead of returning.
            this.Invoke("subscribeDisplays", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void subscribeDisplaysAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeDisplaysAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeDisplaysAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // The callback is bound to OnsubscribeDisplaysOperationCompleted and stored for reuse
            // by later calls.
            if ((this.subscribeDisplaysOperationCompleted == null)) {
                this.subscribeDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeDisplaysOperationCompleted);
            }
            // Queues the call with the session, the id array and the string array in declared
            // order.
            this.InvokeAsync("subscribeDisplays", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeDisplaysOperationCompleted, userState);
        }
    }
}

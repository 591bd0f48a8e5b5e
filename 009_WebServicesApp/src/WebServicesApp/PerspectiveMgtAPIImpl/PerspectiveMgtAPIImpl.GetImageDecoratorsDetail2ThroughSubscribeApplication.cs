/*
 * Wraps a set of remote SOAP operations as proxy methods on one client class, and every operation
 * follows the same pattern. A blocking method packs its arguments in order into an object array
 * and passes it, with the operation name, to Invoke. It then casts the first result element to the
 * declared return type. One async overload forwards a null user state; the other creates and
 * caches a SendOrPostCallback in a per-operation field the first time it runs, then calls
 * InvokeAsync. When the base class reports completion, a private handler unpacks
 * InvokeCompletedEventArgs and raises that operation's event, but only if a listener is attached.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public void createWebSourceAsync(sessionId arg0, sourceInfo arg1, webSourceDetail arg2, object userState) {
            // The callback delegate is created only on the first asynchronous call of this
            // operation and is kept in the field. Every later call on the same proxy reuses that
            // one instance instead of allocating a new delegate.
            if ((this.createWebSourceOperationCompleted == null)) {
                // The delegate points at the private handler below, which turns the base class's
                // generic completion data into the public createWebSourceCompleted event.
                this.createWebSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateWebSourceOperationCompleted);
            }
            // Returns at once without waiting for the reply. The three arguments must stay in this
            // order because they become the request's parts in sequence. InvokeAsync posts the
            // callback through the synchronization context that was current when the call started,
            // so in a UI app the event fires on the UI thread. userState travels untouched to the
            // event, which lets a caller with several calls in flight tell their results apart.
            this.InvokeAsync("createWebSource", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createWebSourceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class finishes the asynchronous request and receives that request's
        /// InvokeCompletedEventArgs as a plain object. Failures are not thrown here; they arrive in
        /// the Error property and reach code only through the event.
        /// </summary>
        private void OncreateWebSourceOperationCompleted(object arg) {
            // With no listener attached, the completion is dropped silently, along with any result
            // or error.
            if ((this.createWebSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is forwarded, so the typed args class picks out the
                // returned value, not this handler. Error, Cancelled and UserState are copied
                // through unchanged.
                this.createWebSourceCompleted(this, new createWebSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public imageDecoratorDetail2[] getImageDecoratorsDetail2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Blocks until the reply arrives. The call is sent in RPC style with literal encoding
            // and an empty SOAP action, with request and response wrapped in the service
            // namespace. Each id in arg1 is written as an unqualified item element. A SOAP fault
            // from the server surfaces as an exception thrown by Invoke, so in that case the cast
            // below never runs.
            object[] results = this.Invoke("getImageDecoratorsDetail2", new object[] {
                        arg0,
                        arg1});
            // The reply's single return element, a list of unqualified item children, is
            // deserialized into results[0]. The cast only restores its static type as an
            // imageDecoratorDetail2 array.
            return ((imageDecoratorDetail2[])(results[0]));
        }
        
        /// <remarks/>
        public void getImageDecoratorsDetail2Async(sessionId arg0, objectId[] arg1) {
            // Convenience overload that behaves like the three-argument form with a null user
            // state, so listeners see UserState as null.
            this.getImageDecoratorsDetail2Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getImageDecoratorsDetail2Async(sessionId arg0, objectId[] arg1, object userState) {
            // Same lazy caching as the other operations: the first asynchronous call creates the
            // callback and later calls reuse it.
            if ((this.getImageDecoratorsDetail2OperationCompleted == null)) {
                this.getImageDecoratorsDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetImageDecoratorsDetail2OperationCompleted);
            }
            // Passes the session and the id array in the same order as the blocking form, so both
            // forms produce the same request.
            this.InvokeAsync("getImageDecoratorsDetail2", new object[] {
                        arg0,
                        arg1}, this.getImageDecoratorsDetail2OperationCompleted, userState);
        }
        
        private void OngetImageDecoratorsDetail2OperationCompleted(object arg) {
            if ((this.getImageDecoratorsDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args carry the error and cancel flag alongside the results, so a listener
                // should look at Error and Cancelled before relying on the decorator details.
                this.getImageDecoratorsDetail2Completed(this, new getImageDecoratorsDetail2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllDisplets(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The operation returns nothing, so the array that Invoke returns is ignored. Only a
            // thrown fault tells the caller that the call failed. The strings in arg1 are sent as
            // unqualified item elements.
            this.Invoke("subscribeAllDisplets", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeAllDispletsAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null user state, which is what listeners then see in UserState.
            this.subscribeAllDispletsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void subscribeAllDispletsAsync(sessionId arg0, string[] arg1, object userState) {
            // The callback is created on first use and cached for every later asynchronous
            // subscribeAllDisplets call on this proxy.
            if ((this.subscribeAllDispletsOperationCompleted == null)) {
                this.subscribeAllDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllDispletsOperationCompleted);
            }
            // Sends the same two parts in the same order as the blocking form.
            this.InvokeAsync("subscribeAllDisplets", new object[] {
                        arg0,
                        arg1}, this.subscribeAllDispletsOperationCompleted, userState);
        }
        
        private void OnsubscribeAllDispletsOperationCompleted(object arg) {
            if ((this.subscribeAllDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Operations without a return value report through plain AsyncCompletedEventArgs,
                // which carries only the error, the cancel flag and the user state. The Results
                // array is not passed on because it holds no value to read.
                this.subscribeAllDispletsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findUser(sessionId arg0, string arg1) {
            // Sends a session and a single string, and expects one objectId back in an element
            // named return.
            object[] results = this.Invoke("findUser", new object[] {
                        arg0,
                        arg1});
            // The first element holds the deserialized objectId; the cast gives it back its
            // declared type.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void findUserAsync(sessionId arg0, string arg1) {
            // Overload without a user state; it forwards null to the full form.
            this.findUserAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void findUserAsync(sessionId arg0, string arg1, object userState) {
            // The first asynchronous findUser call creates the callback, and later calls reuse the
            // cached one.
            if ((this.findUserOperationCompleted == null)) {
                this.findUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindUserOperationCompleted);
            }
            // Queues the request and returns; the result arrives later through findUserCompleted
            // rather than as a return value.
            this.InvokeAsync("findUser", new object[] {
                        arg0,
                        arg1}, this.findUserOperationCompleted, userState);
        }
        
        private void OnfindUserOperationCompleted(object arg) {
            if ((this.findUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args are used here because findUser has a result. The Results array is
                // handed over whole, together with the error, cancel flag and state.
                this.findUserCompleted(this, new findUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWindowInfo3FromDA(sessionId arg0, objectId arg1, windowInfo3 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four parts are sent in this order: the session, the target id, the windowInfo3
            // value, and the string array written as item elements. Reordering them would put
            // values into the wrong message parts.
            this.Invoke("setWindowInfo3FromDA", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setWindowInfo3FromDAAsync(sessionId arg0, objectId arg1, windowInfo3 arg2, string[] arg3) {
            // Forwards all four arguments with a null user state.
            this.setWindowInfo3FromDAAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setWindowInfo3FromDAAsync(sessionId arg0, objectId arg1, windowInfo3 arg2, string[] arg3, object userState) {
            // Lazy creation keeps a single callback instance for this operation across calls.
            if ((this.setWindowInfo3FromDAOperationCompleted == null)) {
                this.setWindowInfo3FromDAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWindowInfo3FromDAOperationCompleted);
            }
            // The argument order matches the blocking form exactly, so both forms send identical
            // requests.
            this.InvokeAsync("setWindowInfo3FromDA", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWindowInfo3FromDAOperationCompleted, userState);
        }
        
        private void OnsetWindowInfo3FromDAOperationCompleted(object arg) {
            if ((this.setWindowInfo3FromDACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation has no result, so listeners receive only the error, cancel flag
                // and state.
                this.setWindowInfo3FromDACompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public perspectiveInfo2[] getPerspectivesInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Each id in arg1 goes out as an item element. The reply's return list of item
            // elements comes back as results[0].
            object[] results = this.Invoke("getPerspectivesInfo2", new object[] {
                        arg0,
                        arg1});
            // Casts the deserialized list back to a perspectiveInfo2 array.
            return ((perspectiveInfo2[])(results[0]));
        }
        
        /// <remarks/>
        public void getPerspectivesInfo2Async(sessionId arg0, objectId[] arg1) {
            // Delegates to the full overload with a null user state.
            this.getPerspectivesInfo2Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getPerspectivesInfo2Async(sessionId arg0, objectId[] arg1, object userState) {
            // The callback is created once per proxy for this operation and then reused.
            if ((this.getPerspectivesInfo2OperationCompleted == null)) {
                this.getPerspectivesInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPerspectivesInfo2OperationCompleted);
            }
            // Same two parts in the same order as the blocking call.
            this.InvokeAsync("getPerspectivesInfo2", new object[] {
                        arg0,
                        arg1}, this.getPerspectivesInfo2OperationCompleted, userState);
        }
        
        private void OngetPerspectivesInfo2OperationCompleted(object arg) {
            if ((this.getPerspectivesInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the full Results array so that the typed args can expose the
                // perspective list.
                this.getPerspectivesInfo2Completed(this, new getPerspectivesInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void reloadLicense(sessionId arg0) {
            // The session id is the only part, so the request carries a one-element array.
            this.Invoke("reloadLicense", new object[] {
                        arg0});
        }
        
        /// <remarks/>
        public void reloadLicenseAsync(sessionId arg0) {
            // Forwards with a null user state.
            this.reloadLicenseAsync(arg0, null);
        }
        
        /// <remarks/>
        public void reloadLicenseAsync(sessionId arg0, object userState) {
            // The first asynchronous reloadLicense call creates the callback; later calls reuse
            // it.
            if ((this.reloadLicenseOperationCompleted == null)) {
                this.reloadLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreloadLicenseOperationCompleted);
            }
            // Queues the same single-part request as the blocking form.
            this.InvokeAsync("reloadLicense", new object[] {
                        arg0}, this.reloadLicenseOperationCompleted, userState);
        }
        
        private void OnreloadLicenseOperationCompleted(object arg) {
            if ((this.reloadLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is expected, so plain completion args carry only the error, cancel
                // flag and state.
                this.reloadLicenseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeConfiguration(sessionId arg0, objectId arg1) {
            // Sends the session and the id of the configuration; the void reply means success is
            // signalled only by the absence of an exception.
            this.Invoke("removeConfiguration", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void removeConfigurationAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null user state.
            this.removeConfigurationAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void removeConfigurationAsync(sessionId arg0, objectId arg1, object userState) {
            // Caches the completion callback on first use.
            if ((this.removeConfigurationOperationCompleted == null)) {
                this.removeConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveConfigurationOperationCompleted);
            }
            // Same two parts, in the same order, as the blocking call.
            this.InvokeAsync("removeConfiguration", new object[] {
                        arg0,
                        arg1}, this.removeConfigurationOperationCompleted, userState);
        }
        
        private void OnremoveConfigurationOperationCompleted(object arg) {
            if ((this.removeConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Listeners learn of failure only through Error, because this operation returns no
                // value.
                this.removeConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createKeyboardShortcutDefaultSettings(sessionId arg0, keyboardShortcutDefaultSettingsInfo arg1) {
            // Sends the session and the settings record, and expects a single objectId back in the
            // return element.
            object[] results = this.Invoke("createKeyboardShortcutDefaultSettings", new object[] {
                        arg0,
                        arg1});
            // The first result element is the objectId returned for the created record.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createKeyboardShortcutDefaultSettingsAsync(sessionId arg0, keyboardShortcutDefaultSettingsInfo arg1) {
            // Forwards with a null user state.
            this.createKeyboardShortcutDefaultSettingsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void createKeyboardShortcutDefaultSettingsAsync(sessionId arg0, keyboardShortcutDefaultSettingsInfo arg1, object userState) {
            // The callback is built once and reused for every asynchronous call of this operation.
            if ((this.createKeyboardShortcutDefaultSettingsOperationCompleted == null)) {
                this.createKeyboardShortcutDefaultSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateKeyboardShortcutDefaultSettingsOperationCompleted);
            }
            // Same request shape as the blocking form: session first, then the settings record.
            this.InvokeAsync("createKeyboardShortcutDefaultSettings", new object[] {
                        arg0,
                        arg1}, this.createKeyboardShortcutDefaultSettingsOperationCompleted, userState);
        }
        
        private void OncreateKeyboardShortcutDefaultSettingsOperationCompleted(object arg) {
            if ((this.createKeyboardShortcutDefaultSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args receive the whole Results array so that the new id can be read from
                // them.
                this.createKeyboardShortcutDefaultSettingsCompleted(this, new createKeyboardShortcutDefaultSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void startRestore() {
            // An empty array, not null, tells Invoke that the request has no parameters. Unlike
            // every other operation in this class, it sends no session id.
            this.Invoke("startRestore", new object[0]);
        }
        
        /// <remarks/>
        public void startRestoreAsync() {
            // Forwards with a null user state.
            this.startRestoreAsync(null);
        }
        
        /// <remarks/>
        public void startRestoreAsync(object userState) {
            // Caches the callback on the first asynchronous call.
            if ((this.startRestoreOperationCompleted == null)) {
                this.startRestoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstartRestoreOperationCompleted);
            }
            // The empty parameter array is passed here too, which keeps the asynchronous request
            // identical to the blocking one.
            this.InvokeAsync("startRestore", new object[0], this.startRestoreOperationCompleted, userState);
        }
        
        private void OnstartRestoreOperationCompleted(object arg) {
            if ((this.startRestoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No return value, so only the error, cancel flag and state reach listeners.
                this.startRestoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unshareAllApplicationsFromDisplay(sessionId arg0, objectId arg1) {
            // Sends the session and one id; the reply carries no value.
            this.Invoke("unshareAllApplicationsFromDisplay", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void unshareAllApplicationsFromDisplayAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null user state.
            this.unshareAllApplicationsFromDisplayAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void unshareAllApplicationsFromDisplayAsync(sessionId arg0, objectId arg1, object userState) {
            // Lazy creation gives one reusable callback per proxy for this operation.
            if ((this.unshareAllApplicationsFromDisplayOperationCompleted == null)) {
                this.unshareAllApplicationsFromDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunshareAllApplicationsFromDisplayOperationCompleted);
            }
            // Keeps the same part order as the blocking method.
            this.InvokeAsync("unshareAllApplicationsFromDisplay", new object[] {
                        arg0,
                        arg1}, this.unshareAllApplicationsFromDisplayOperationCompleted, userState);
        }
        
        private void OnunshareAllApplicationsFromDisplayOperationCompleted(object arg) {
            if ((this.unshareAllApplicationsFromDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion args, because no value comes back.
                this.unshareAllApplicationsFromDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDateTimeDecoratorDetail(sessionId arg0, objectId arg1, dateTimeDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four parts in order: the session, the target id, the dateTimeDecoratorDetail value,
            // and the string array sent as item elements.
            this.Invoke("setDateTimeDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setDateTimeDecoratorDetailAsync(sessionId arg0, objectId arg1, dateTimeDecoratorDetail arg2, string[] arg3) {
            // Forwards all four arguments with a null user state.
            this.setDateTimeDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setDateTimeDecoratorDetailAsync(sessionId arg0, objectId arg1, dateTimeDecoratorDetail arg2, string[] arg3, object userState) {
            // The callback is created on first use and cached in its field.
            if ((this.setDateTimeDecoratorDetailOperationCompleted == null)) {
                this.setDateTimeDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDateTimeDecoratorDetailOperationCompleted);
            }
            // The argument order must match the blocking form for the request to be identical.
            this.InvokeAsync("setDateTimeDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDateTimeDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetDateTimeDecoratorDetailOperationCompleted(object arg) {
            if ((this.setDateTimeDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion args, since the operation returns nothing.
                this.setDateTimeDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copySource(sessionId arg0, objectId arg1) {
            // Sends the session and the id of the source, and expects an objectId back in the
            // return element.
            object[] results = this.Invoke("copySource", new object[] {
                        arg0,
                        arg1});
            // The cast yields the objectId that the reply carried in its return element.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void copySourceAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null user state.
            this.copySourceAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void copySourceAsync(sessionId arg0, objectId arg1, object userState) {
            // Caches the callback on the first asynchronous copySource call.
            if ((this.copySourceOperationCompleted == null)) {
                this.copySourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopySourceOperationCompleted);
            }
            // Same two parts, in the same order, as the blocking call.
            this.InvokeAsync("copySource", new object[] {
                        arg0,
                        arg1}, this.copySourceOperationCompleted, userState);
        }
        
        private void OncopySourceOperationCompleted(object arg) {
            if ((this.copySourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args receive the Results array so that the returned id can be read from
                // them.
                this.copySourceCompleted(this, new copySourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemoveApplication(sessionId arg0, objectId arg1) {
            // Sends the session and an id, and expects a boolean back in the return element.
            object[] results = this.Invoke("forceRemoveApplication", new object[] {
                        arg0,
                        arg1});
            // results[0] holds a boxed bool, and the cast unboxes it. If the element were null,
            // the unboxing would throw NullReferenceException instead of yielding false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void forceRemoveApplicationAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null user state.
            this.forceRemoveApplicationAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void forceRemoveApplicationAsync(sessionId arg0, objectId arg1, object userState) {
            // The first asynchronous call creates the callback, and later calls reuse it.
            if ((this.forceRemoveApplicationOperationCompleted == null)) {
                this.forceRemoveApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveApplicationOperationCompleted);
            }
            // Same request as the blocking form.
            this.InvokeAsync("forceRemoveApplication", new object[] {
                        arg0,
                        arg1}, this.forceRemoveApplicationOperationCompleted, userState);
        }
        
        private void OnforceRemoveApplicationOperationCompleted(object arg) {
            if ((this.forceRemoveApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the Results array so that listeners can read the boolean
                // outcome.
                this.forceRemoveApplicationCompleted(this, new forceRemoveApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void deleteExternalWindow(sessionId arg0, objectId arg1, int arg2) {
            // arg2 is boxed into the object array as an int and sent as the third part, after the
            // session and the id.
            this.Invoke("deleteExternalWindow", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void deleteExternalWindowAsync(sessionId arg0, objectId arg1, int arg2) {
            // Forwards all three arguments with a null user state.
            this.deleteExternalWindowAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void deleteExternalWindowAsync(sessionId arg0, objectId arg1, int arg2, object userState) {
            // Caches the completion callback on first use.
            if ((this.deleteExternalWindowOperationCompleted == null)) {
                this.deleteExternalWindowOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteExternalWindowOperationCompleted);
            }
            // The int keeps its third position, matching the blocking form.
            this.InvokeAsync("deleteExternalWindow", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.deleteExternalWindowOperationCompleted, userState);
        }
        
        private void OndeleteExternalWindowOperationCompleted(object arg) {
            if ((this.deleteExternalWindowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion args, because no value comes back.
                this.deleteExternalWindowCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("idList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, NestingLevel=1)]
        public objectId[][] getAllDisplaysPerspectives(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The reply is a nested list. The return element holds one item element per inner
            // array, and each item holds idList elements, one per objectId. For example, [[a, b],
            // [c]] is carried as two item elements: the first has two idList children and the
            // second has one.
            object[] results = this.Invoke("getAllDisplaysPerspectives", new object[] {
                        arg0,
                        arg1});
            // The cast restores the jagged objectId array built from that nested reply.
            return ((objectId[][])(results[0]));
        }
        
        /// <remarks/>
        public void getAllDisplaysPerspectivesAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null user state.
            this.getAllDisplaysPerspectivesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getAllDisplaysPerspectivesAsync(sessionId arg0, objectId[] arg1, object userState) {
            // The callback is created once and reused for this operation.
            if ((this.getAllDisplaysPerspectivesOperationCompleted == null)) {
                this.getAllDisplaysPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllDisplaysPerspectivesOperationCompleted);
            }
            // Sends the same two parts as the blocking call.
            this.InvokeAsync("getAllDisplaysPerspectives", new object[] {
                        arg0,
                        arg1}, this.getAllDisplaysPerspectivesOperationCompleted, userState);
        }
        
        private void OngetAllDisplaysPerspectivesOperationCompleted(object arg) {
            if ((this.getAllDisplaysPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args get the whole Results array, including the nested id lists.
                this.getAllDisplaysPerspectivesCompleted(this, new getAllDisplaysPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sourceInfo[] getSourcesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the ids as item elements; the reply's return list becomes a
            // sourceInfo array in results[0].
            object[] results = this.Invoke("getSourcesInfo", new object[] {
                        arg0,
                        arg1});
            // Casts the first result element back to a sourceInfo array.
            return ((sourceInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sourceInfo2[] getSourcesInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Same request shape as getSourcesInfo, but the reply is read as sourceInfo2 elements.
            // The two methods differ only in the operation name and the result element type.
            object[] results = this.Invoke("getSourcesInfo2", new object[] {
                        arg0,
                        arg1});
            // The first element holds the deserialized sourceInfo2 array.
            return ((sourceInfo2[])(results[0]));
        }
        
        /// <remarks/>
        public void getSourcesInfo2Async(sessionId arg0, objectId[] arg1) {
            // Forwards with a null user state.
            this.getSourcesInfo2Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getSourcesInfo2Async(sessionId arg0, objectId[] arg1, object userState) {
            // Caches the callback on the first asynchronous call.
            if ((this.getSourcesInfo2OperationCompleted == null)) {
                this.getSourcesInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSourcesInfo2OperationCompleted);
            }
            // Keeps the same part order as the blocking form.
            this.InvokeAsync("getSourcesInfo2", new object[] {
                        arg0,
                        arg1}, this.getSourcesInfo2OperationCompleted, userState);
        }
        
        private void OngetSourcesInfo2OperationCompleted(object arg) {
            if ((this.getSourcesInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args receive the Results array so that listeners can read the source
                // details.
                this.getSourcesInfo2Completed(this, new getSourcesInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public perspectivesDetail[] listDetailedPerspective(sessionId arg0) {
            // Sends only the session id; no filter or id list accompanies the request.
            object[] results = this.Invoke("listDetailedPerspective", new object[] {
                        arg0});
            // Casts the return list to a perspectivesDetail array.
            return ((perspectivesDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void listDetailedPerspectiveAsync(sessionId arg0) {
            // Forwards with a null user state.
            this.listDetailedPerspectiveAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listDetailedPerspectiveAsync(sessionId arg0, object userState) {
            // Lazy creation of the callback, reused afterwards.
            if ((this.listDetailedPerspectiveOperationCompleted == null)) {
                this.listDetailedPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistDetailedPerspectiveOperationCompleted);
            }
            // Same single-part request as the blocking call.
            this.InvokeAsync("listDetailedPerspective", new object[] {
                        arg0}, this.listDetailedPerspectiveOperationCompleted, userState);
        }
        
        private void OnlistDetailedPerspectiveOperationCompleted(object arg) {
            if ((this.listDetailedPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the Results array holding the detailed list.
                this.listDetailedPerspectiveCompleted(this, new listDetailedPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createSystemVariable2(sessionId arg0, systemVariableInfo arg1) {
            // Sends the session and the variable description, and expects a single objectId back.
            object[] results = this.Invoke("createSystemVariable2", new object[] {
                        arg0,
                        arg1});
            // The first result element is the returned objectId.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createSystemVariable2Async(sessionId arg0, systemVariableInfo arg1) {
            // Forwards with a null user state.
            this.createSystemVariable2Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void createSystemVariable2Async(sessionId arg0, systemVariableInfo arg1, object userState) {
            // The callback is built on first use and then reused.
            if ((this.createSystemVariable2OperationCompleted == null)) {
                this.createSystemVariable2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSystemVariable2OperationCompleted);
            }
            // Same two parts, in the same order, as the blocking form.
            this.InvokeAsync("createSystemVariable2", new object[] {
                        arg0,
                        arg1}, this.createSystemVariable2OperationCompleted, userState);
        }
        
        private void OncreateSystemVariable2OperationCompleted(object arg) {
            if ((this.createSystemVariable2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args receive the Results array so that the returned id is available to
                // listeners.
                this.createSystemVariable2Completed(this, new createSystemVariable2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeApplication(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three parts are sent: the session, the target id, and the string array as item
            // elements. The reply carries no value.
            this.Invoke("subscribeApplication", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void subscribeApplicationAsync(sessionId arg0, objectId arg1, string[] arg2) {
            // Forwards all three arguments with a null user state.
            this.subscribeApplicationAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void subscribeApplicationAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // The first asynchronous subscribeApplication call creates the callback, and later
            // calls reuse the cached instance.
            if ((this.subscribeApplicationOperationCompleted == null)) {
                this.subscribeApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeApplicationOperationCompleted);
            }
            // Queues the same three-part request as the blocking form; completion arrives through
            // the cached callback, like the other operations.
            this.InvokeAsync("subscribeApplication", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeApplicationOperationCompleted, userState);
        }
    }
}

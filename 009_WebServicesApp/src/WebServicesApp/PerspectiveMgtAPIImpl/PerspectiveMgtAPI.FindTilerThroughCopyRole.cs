/*
 * Client-side proxy methods that send SOAP calls in RPC style with literal use, through the
 * SoapHttpClientProtocol base class, for role, tiler, window, displet, decorator, tiling and
 * subscription operations. Most operations follow one pattern. A blocking method packs its
 * arguments into an object array in declared order and calls Invoke. An Async overload without
 * userState forwards null, and the full Async overload lazily creates a cached SendOrPostCallback
 * field before calling InvokeAsync. When the reply arrives, the matching On…OperationCompleted
 * handler unpacks the InvokeCompletedEventArgs and raises that operation's Completed event, so
 * callback fields and events are per-instance state shared by every call on one proxy.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for the asynchronous getRoleInfo call. InvokeAsync hands it the
        /// outcome, and it raises getRoleInfoCompleted with a typed args object that carries the
        /// deserialized results. If no handler has subscribed, the reply is discarded, including
        /// any error it carried, and nothing else reports the failure.
        /// </summary>
        private void OngetRoleInfoOperationCompleted(object arg) {
            if ((this.getRoleInfoCompleted != null)) {
                // The object parameter exists only to match the SendOrPostCallback signature;
                // InvokeAsync passes an InvokeCompletedEventArgs, which is why this cast holds for
                // callbacks registered through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the deserialized return values, with the operation's return value
                // at index 0. Error holds a SOAP fault or transport exception when the call
                // failed, and Cancelled is set when the call was cancelled. UserState is the
                // object given to the Async overload, passed back unchanged.
                this.getRoleInfoCompleted(this, new getRoleInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking findTiler call. In RPC style the request body is a wrapper element named after
        /// the operation, in the request namespace, holding one element per argument in declared
        /// order. The return attribute below names the reply element that Invoke reads back as the
        /// result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findTiler(sessionId arg0, string arg1) {
            // Invoke finds the parameter metadata of this method by the name given, so the string
            // must equal the method name and the array order must match the signature. It blocks
            // until the reply arrives and throws on a fault or network error instead of returning.
            object[] results = this.Invoke("findTiler", new object[] {
                        arg0,
                        arg1});
            // results[0] is the deserialized content of the return element. For example, if the
            // service answers with an identifier for the tiler it found, that value arrives here
            // as an objectId and is handed back to the caller unchanged.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState. Callers that start several findTiler calls at once should use
        /// the overload below with distinct states, otherwise the completion events cannot be
        /// matched to their requests.
        /// </summary>
        public void findTilerAsync(sessionId arg0, string arg1) {
            this.findTilerAsync(arg0, arg1, null);
        }
        
        public void findTilerAsync(sessionId arg0, string arg1, object userState) {
            // The callback delegate is created on the first asynchronous call only and cached in a
            // field, so every later findTiler call reuses the same delegate instead of allocating
            // one.
            if ((this.findTilerOperationCompleted == null)) {
                this.findTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindTilerOperationCompleted);
            }
            // InvokeAsync returns at once. The reply is delivered later through the cached
            // callback, posted to the synchronization context that was current at this call, so a
            // caller on a UI thread receives the Completed event on that thread.
            this.InvokeAsync("findTiler", new object[] {
                        arg0,
                        arg1}, this.findTilerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises findTilerCompleted with the typed args, whose result property exposes the
        /// objectId returned by the service. With no subscriber the outcome is ignored.
        /// </summary>
        private void OnfindTilerOperationCompleted(object arg) {
            if ((this.findTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findTilerCompleted(this, new findTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation that takes an identifier and a string array. The array item attribute
        /// makes each string in arg2 serialize as its own unqualified item element inside the arg2
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSquidModeConfiguration(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The return array of Invoke is ignored because the operation has no return value. A
            // fault from the service still surfaces as an exception from this call.
            this.Invoke("unsubscribeSquidModeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Forwards a null userState to the full overload below.
        /// </summary>
        public void unsubscribeSquidModeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeSquidModeConfigurationAsync(arg0, arg1, arg2, null);
        }
        
        public void unsubscribeSquidModeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // Same lazy creation as the other operations: one delegate per operation per proxy
            // instance, made on first use.
            if ((this.unsubscribeSquidModeConfigurationOperationCompleted == null)) {
                this.unsubscribeSquidModeConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSquidModeConfigurationOperationCompleted);
            }
            // Starts the call without blocking; argument order must match the synchronous method,
            // since InvokeAsync resolves parameter metadata by the operation name.
            this.InvokeAsync("unsubscribeSquidModeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeSquidModeConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for unsubscribeSquidModeConfiguration; it only signals completion
        /// because the operation returns nothing.
        /// </summary>
        private void OnunsubscribeSquidModeConfigurationOperationCompleted(object arg) {
            if ((this.unsubscribeSquidModeConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operations have no Results, so the plain AsyncCompletedEventArgs is enough.
                // Handlers still need to check Error, because a failed call raises this same event
                // rather than throwing.
                this.unsubscribeSquidModeConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void subscription call for a single object identifier and a list of strings, each sent
        /// as an unqualified item element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribePerspective(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Blocks until the service acknowledges; nothing is returned, so success is signalled
            // only by the absence of an exception.
            this.Invoke("subscribePerspective", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribePerspectiveAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.subscribePerspectiveAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Full asynchronous overload; the userState given here comes back unchanged in the event
        /// args so a handler can pair the completion with its request.
        /// </summary>
        public void subscribePerspectiveAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.subscribePerspectiveOperationCompleted == null)) {
                this.subscribePerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribePerspectiveOperationCompleted);
            }
            this.InvokeAsync("subscribePerspective", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribePerspectiveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises subscribePerspectiveCompleted with error, cancellation and state only, since
        /// there is no result to carry.
        /// </summary>
        private void OnsubscribePerspectiveOperationCompleted(object arg) {
            if ((this.subscribePerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribePerspectiveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void subscription call for one object identifier and a string list, with the same
        /// item-element encoding of the array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeWindow(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Blocking call whose only visible outcome is an exception on failure.
            this.Invoke("subscribeWindow", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribeWindowAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.subscribeWindowAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Lazily creates the subscribeWindow callback, then sends the three arguments without
        /// waiting for the reply.
        /// </summary>
        public void subscribeWindowAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.subscribeWindowOperationCompleted == null)) {
                this.subscribeWindowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeWindowOperationCompleted);
            }
            this.InvokeAsync("subscribeWindow", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeWindowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals completion of subscribeWindow; a missing subscriber means an error from the
        /// service goes unseen.
        /// </summary>
        private void OnsubscribeWindowOperationCompleted(object arg) {
            if ((this.subscribeWindowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeWindowCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array. XmlArrayAttribute names the outer reply element return and
        /// XmlArrayItemAttribute reads each unqualified item element inside it as one windowInfo2.
        /// The identifiers in arg1 are sent the same way, one item element each.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public windowInfo2[] getWindowsInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // For example, passing two identifiers sends an arg1 element with two item children;
            // how many windowInfo2 entries come back is decided by the service reply.
            object[] results = this.Invoke("getWindowsInfo2", new object[] {
                        arg0,
                        arg1});
            // results[0] holds the array built from the item elements under return, cast here to
            // the element type of this method.
            return ((windowInfo2[])(results[0]));
        }
        
        public void getWindowsInfo2Async(sessionId arg0, objectId[] arg1) {
            this.getWindowsInfo2Async(arg0, arg1, null);
        }
        
        /// <summary>
        /// The full overload; the cached callback field is specific to getWindowsInfo2, so its
        /// completions never raise another operation's event.
        /// </summary>
        public void getWindowsInfo2Async(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getWindowsInfo2OperationCompleted == null)) {
                this.getWindowsInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWindowsInfo2OperationCompleted);
            }
            this.InvokeAsync("getWindowsInfo2", new object[] {
                        arg0,
                        arg1}, this.getWindowsInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in the typed args so a handler can read the windowInfo2 array produced by
        /// the reply.
        /// </summary>
        private void OngetWindowsInfo2OperationCompleted(object arg) {
            if ((this.getWindowsInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getWindowsInfo2Completed(this, new getWindowsInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Creates a template from four structured arguments and returns the identifier the service
        /// reports for it. Each argument is serialized as one element in declared order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createStatusImageDecoratorTemplate(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail arg2, statusImageDecoratorDetail arg3) {
            // The four arguments must stay in this order to match the signature that Invoke reads
            // by the operation name.
            object[] results = this.Invoke("createStatusImageDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The identifier in the return element becomes results[0].
            return ((objectId)(results[0]));
        }
        
        public void createStatusImageDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail arg2, statusImageDecoratorDetail arg3) {
            this.createStatusImageDecoratorTemplateAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Lazily creates the callback for this operation and sends all four arguments
        /// asynchronously.
        /// </summary>
        public void createStatusImageDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail arg2, statusImageDecoratorDetail arg3, object userState) {
            if ((this.createStatusImageDecoratorTemplateOperationCompleted == null)) {
                this.createStatusImageDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateStatusImageDecoratorTemplateOperationCompleted);
            }
            this.InvokeAsync("createStatusImageDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createStatusImageDecoratorTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the reply through in the typed args, whose result exposes the objectId of the new
        /// template.
        /// </summary>
        private void OncreateStatusImageDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createStatusImageDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createStatusImageDecoratorTemplateCompleted(this, new createStatusImageDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Saves a tiling for the given identifier under the name in arg2 and returns an
        /// identifier. The rectangle array is sent as item elements and the dimension as a single
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsUserTilingInDisplay(sessionId arg0, objectId arg1, string arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] rectangle[] arg3, dimension arg4) {
            // Five arguments are packed in declared order; a null array is passed to the
            // serializer as it stands, so what the service receives then depends on XmlSerializer
            // rules for null values.
            object[] results = this.Invoke("saveAsUserTilingInDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            // The objectId reported by the service is read from results[0].
            return ((objectId)(results[0]));
        }
        
        public void saveAsUserTilingInDisplayAsync(sessionId arg0, objectId arg1, string arg2, rectangle[] arg3, dimension arg4) {
            this.saveAsUserTilingInDisplayAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <summary>
        /// Starts the save without blocking; the callback field is dedicated to this operation and
        /// is distinct from the one used by the variant that takes rectangleInfo values.
        /// </summary>
        public void saveAsUserTilingInDisplayAsync(sessionId arg0, objectId arg1, string arg2, rectangle[] arg3, dimension arg4, object userState) {
            if ((this.saveAsUserTilingInDisplayOperationCompleted == null)) {
                this.saveAsUserTilingInDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsUserTilingInDisplayOperationCompleted);
            }
            this.InvokeAsync("saveAsUserTilingInDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.saveAsUserTilingInDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises saveAsUserTilingInDisplayCompleted with the typed args carrying the returned
        /// objectId.
        /// </summary>
        private void OnsaveAsUserTilingInDisplayOperationCompleted(object arg) {
            if ((this.saveAsUserTilingInDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveAsUserTilingInDisplayCompleted(this, new saveAsUserTilingInDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void call that sends a string, an identifier and an array of property records, each
        /// record as one unqualified item element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bindAllSystemProperties(sessionId arg0, string arg1, objectId arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectSystemPropertiesInfo[] arg3) {
            // Nothing is returned; any failure reported by the service surfaces as an exception
            // from Invoke.
            this.Invoke("bindAllSystemProperties", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void bindAllSystemPropertiesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemPropertiesInfo[] arg3) {
            this.bindAllSystemPropertiesAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// The asynchronous form reuses the cached callback after its first creation.
        /// </summary>
        public void bindAllSystemPropertiesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemPropertiesInfo[] arg3, object userState) {
            if ((this.bindAllSystemPropertiesOperationCompleted == null)) {
                this.bindAllSystemPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbindAllSystemPropertiesOperationCompleted);
            }
            this.InvokeAsync("bindAllSystemProperties", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.bindAllSystemPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals completion only; handlers learn of failure solely through Error.
        /// </summary>
        private void OnbindAllSystemPropertiesOperationCompleted(object arg) {
            if ((this.bindAllSystemPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bindAllSystemPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session argument and returns an array of identifiers, read from item
        /// elements under the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getActiveRoles(sessionId arg0) {
            // A one-element argument array, because the operation has a single parameter.
            object[] results = this.Invoke("getActiveRoles", new object[] {
                        arg0});
            // The deserialized identifiers in results[0] are cast to objectId[] and returned to
            // the caller.
            return ((objectId[])(results[0]));
        }
        
        public void getActiveRolesAsync(sessionId arg0) {
            this.getActiveRolesAsync(arg0, null);
        }
        
        /// <summary>
        /// Full asynchronous overload for getActiveRoles; the userState is handed back in the event
        /// args.
        /// </summary>
        public void getActiveRolesAsync(sessionId arg0, object userState) {
            if ((this.getActiveRolesOperationCompleted == null)) {
                this.getActiveRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetActiveRolesOperationCompleted);
            }
            this.InvokeAsync("getActiveRoles", new object[] {
                        arg0}, this.getActiveRolesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in typed args so the handler can read the identifier array.
        /// </summary>
        private void OngetActiveRolesOperationCompleted(object arg) {
            if ((this.getActiveRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getActiveRolesCompleted(this, new getActiveRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void call with two arrays, identifiers and strings, both sent as unqualified item
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeDisplays(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Both arrays are passed as they are; there is no check here that they have matching
            // lengths, so any rule pairing them is left to the service.
            this.Invoke("unsubscribeDisplays", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void unsubscribeDisplaysAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribeDisplaysAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Creates the callback on first use and sends the two arrays without blocking.
        /// </summary>
        public void unsubscribeDisplaysAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.unsubscribeDisplaysOperationCompleted == null)) {
                this.unsubscribeDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDisplaysOperationCompleted);
            }
            this.InvokeAsync("unsubscribeDisplays", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeDisplaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals completion of unsubscribeDisplays with error, cancellation and state only.
        /// </summary>
        private void OnunsubscribeDisplaysOperationCompleted(object arg) {
            if ((this.unsubscribeDisplaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeDisplaysCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void update of one object using a windowInfo2 record, plus a string list encoded as item
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWindowInfo2(sessionId arg0, objectId arg1, windowInfo2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Sends the four arguments in declared order and waits for acknowledgement.
            this.Invoke("setWindowInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setWindowInfo2Async(sessionId arg0, objectId arg1, windowInfo2 arg2, string[] arg3) {
            this.setWindowInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Asynchronous form with its own cached callback field, separate from those of the
        /// windowInfo3 and displet update calls.
        /// </summary>
        public void setWindowInfo2Async(sessionId arg0, objectId arg1, windowInfo2 arg2, string[] arg3, object userState) {
            if ((this.setWindowInfo2OperationCompleted == null)) {
                this.setWindowInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWindowInfo2OperationCompleted);
            }
            this.InvokeAsync("setWindowInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWindowInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals completion of setWindowInfo2; no result is carried.
        /// </summary>
        private void OnsetWindowInfo2OperationCompleted(object arg) {
            if ((this.setWindowInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setWindowInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the window update, but the record is a displetInfo2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDispletInfo2(sessionId arg0, objectId arg1, displetInfo2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocks until the service replies; a fault becomes an exception.
            this.Invoke("setDispletInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setDispletInfo2Async(sessionId arg0, objectId arg1, displetInfo2 arg2, string[] arg3) {
            this.setDispletInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Sends the displet update without blocking, using the lazily created callback.
        /// </summary>
        public void setDispletInfo2Async(sessionId arg0, objectId arg1, displetInfo2 arg2, string[] arg3, object userState) {
            if ((this.setDispletInfo2OperationCompleted == null)) {
                this.setDispletInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDispletInfo2OperationCompleted);
            }
            this.InvokeAsync("setDispletInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDispletInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setDispletInfo2Completed when the reply or an error arrives.
        /// </summary>
        private void OnsetDispletInfo2OperationCompleted(object arg) {
            if ((this.setDispletInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDispletInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape again, taking a windowInfo3 record; it is a separate operation with its own
        /// callback and event.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWindowInfo3(sessionId arg0, objectId arg1, windowInfo3 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four arguments in declared order; the operation name string selects this signature
            // for serialization.
            this.Invoke("setWindowInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setWindowInfo3Async(sessionId arg0, objectId arg1, windowInfo3 arg2, string[] arg3) {
            this.setWindowInfo3Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Asynchronous form; concurrent calls share one callback but are told apart by userState.
        /// </summary>
        public void setWindowInfo3Async(sessionId arg0, objectId arg1, windowInfo3 arg2, string[] arg3, object userState) {
            if ((this.setWindowInfo3OperationCompleted == null)) {
                this.setWindowInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWindowInfo3OperationCompleted);
            }
            this.InvokeAsync("setWindowInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWindowInfo3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals completion of setWindowInfo3 with error, cancellation and state.
        /// </summary>
        private void OnsetWindowInfo3OperationCompleted(object arg) {
            if ((this.setWindowInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setWindowInfo3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same role as saveAsUserTilingInDisplay but with rectangleInfo items and a dimensionInfo
        /// argument; it returns the identifier reported by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsUserTilingInDisplay2(sessionId arg0, objectId arg1, string arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] rectangleInfo[] arg3, dimensionInfo arg4) {
            // Five arguments packed in signature order for the saveAsUserTilingInDisplay2
            // operation.
            object[] results = this.Invoke("saveAsUserTilingInDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            // Returns the objectId read from the return element.
            return ((objectId)(results[0]));
        }
        
        public void saveAsUserTilingInDisplay2Async(sessionId arg0, objectId arg1, string arg2, rectangleInfo[] arg3, dimensionInfo arg4) {
            this.saveAsUserTilingInDisplay2Async(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <summary>
        /// Uses its own cached callback, so its completions raise only
        /// saveAsUserTilingInDisplay2Completed.
        /// </summary>
        public void saveAsUserTilingInDisplay2Async(sessionId arg0, objectId arg1, string arg2, rectangleInfo[] arg3, dimensionInfo arg4, object userState) {
            if ((this.saveAsUserTilingInDisplay2OperationCompleted == null)) {
                this.saveAsUserTilingInDisplay2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsUserTilingInDisplay2OperationCompleted);
            }
            this.InvokeAsync("saveAsUserTilingInDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.saveAsUserTilingInDisplay2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in the typed args carrying the returned objectId.
        /// </summary>
        private void OnsaveAsUserTilingInDisplay2OperationCompleted(object arg) {
            if ((this.saveAsUserTilingInDisplay2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveAsUserTilingInDisplay2Completed(this, new saveAsUserTilingInDisplay2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void call with three arrays: identifiers, decorator records and strings, each sent as
        /// unqualified item elements. Any pairing of identifiers with records by position is not
        /// enforced here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDecoratorsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] decoratorInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Passes all three arrays through unchanged and waits for acknowledgement.
            this.Invoke("setDecoratorsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setDecoratorsInfoAsync(sessionId arg0, objectId[] arg1, decoratorInfo[] arg2, string[] arg3) {
            this.setDecoratorsInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Asynchronous form with the lazily created setDecoratorsInfo callback.
        /// </summary>
        public void setDecoratorsInfoAsync(sessionId arg0, objectId[] arg1, decoratorInfo[] arg2, string[] arg3, object userState) {
            if ((this.setDecoratorsInfoOperationCompleted == null)) {
                this.setDecoratorsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDecoratorsInfoOperationCompleted);
            }
            this.InvokeAsync("setDecoratorsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDecoratorsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals completion of setDecoratorsInfo only; no data comes back.
        /// </summary>
        private void OnsetDecoratorsInfoOperationCompleted(object arg) {
            if ((this.setDecoratorsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDecoratorsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same as createStatusImageDecoratorTemplate except the image detail is an
        /// imageDecoratorDetail2; it returns an identifier from the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createStatusImageDecoratorTemplate2(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail2 arg2, statusImageDecoratorDetail arg3) {
            // Four arguments in declared order, matched to this method's signature by the
            // operation name.
            object[] results = this.Invoke("createStatusImageDecoratorTemplate2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The identifier in the return element becomes results[0].
            return ((objectId)(results[0]));
        }
        
        public void createStatusImageDecoratorTemplate2Async(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail2 arg2, statusImageDecoratorDetail arg3) {
            this.createStatusImageDecoratorTemplate2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's callback and sends the four arguments asynchronously.
        /// </summary>
        public void createStatusImageDecoratorTemplate2Async(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail2 arg2, statusImageDecoratorDetail arg3, object userState) {
            if ((this.createStatusImageDecoratorTemplate2OperationCompleted == null)) {
                this.createStatusImageDecoratorTemplate2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateStatusImageDecoratorTemplate2OperationCompleted);
            }
            this.InvokeAsync("createStatusImageDecoratorTemplate2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createStatusImageDecoratorTemplate2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results through in the typed args so the handler can read the returned objectId.
        /// </summary>
        private void OncreateStatusImageDecoratorTemplate2OperationCompleted(object arg) {
            if ((this.createStatusImageDecoratorTemplate2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createStatusImageDecoratorTemplate2Completed(this, new createStatusImageDecoratorTemplate2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void subscription taking only the session argument and a string list sent as item
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeTilerPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocking call with no return value; failure surfaces as an exception.
            this.Invoke("subscribeTilerPool", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeTilerPoolAsync(sessionId arg0, string[] arg1) {
            this.subscribeTilerPoolAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Asynchronous form; the userState travels back in the event args.
        /// </summary>
        public void subscribeTilerPoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeTilerPoolOperationCompleted == null)) {
                this.subscribeTilerPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeTilerPoolOperationCompleted);
            }
            this.InvokeAsync("subscribeTilerPool", new object[] {
                        arg0,
                        arg1}, this.subscribeTilerPoolOperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals completion of subscribeTilerPool with error, cancellation and state.
        /// </summary>
        private void OnsubscribeTilerPoolOperationCompleted(object arg) {
            if ((this.subscribeTilerPoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeTilerPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that sends the session argument and one identifier and returns an
        /// identifier from the reply, read from the element named return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copyRole(sessionId arg0, objectId arg1) {
            // Argument order follows the signature, as Invoke resolves parameter metadata by the
            // operation name.
            object[] results = this.Invoke("copyRole", new object[] {
                        arg0,
                        arg1});
            // The objectId deserialized from the return element is cast and returned to the
            // caller.
            return ((objectId)(results[0]));
        }
    }
}

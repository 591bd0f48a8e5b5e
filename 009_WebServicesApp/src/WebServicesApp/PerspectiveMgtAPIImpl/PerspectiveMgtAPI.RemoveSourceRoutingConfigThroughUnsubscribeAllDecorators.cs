/*
 * Client bindings for a set of remote SOAP operations on perspectives, displays, sources,
 * decorators, roles and related settings; each operation comes in a blocking form and an
 * event-based asynchronous form. A blocking method puts its arguments into an object array in
 * declaration order and passes it to the inherited Invoke. Invoke writes an RPC/literal request,
 * waits for the reply and returns the decoded values, with the return value at index 0. An Async
 * method creates a SendOrPostCallback on first use, stores it in a per-operation field and starts
 * InvokeAsync. When the call finishes, the matching On…OperationCompleted method converts the
 * InvokeCompletedEventArgs and raises that operation's Completed event, if a handler is attached.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for asynchronous subscribeApplication calls. If no handler is
        /// attached to subscribeApplicationCompleted, the outcome is dropped unseen, including any
        /// Error.
        /// </summary>
        private void OnsubscribeApplicationOperationCompleted(object arg) {
            if ((this.subscribeApplicationCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast matches
                // what the callback receives.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is not passed on. The event carries only the error, the cancellation
                // flag and the caller's UserState.
                this.subscribeApplicationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The empty first argument sends an empty SOAPAction. RPC style wraps the arguments in an
        /// element named after the operation, in the request namespace. Literal use writes them as
        /// plain XML, without SOAP encoding type attributes.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeSourceRoutingConfig(sessionId arg0, objectId arg1) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // equal to the method name. The array order must match the parameter order. The call
            // blocks until the reply arrives, and a server fault surfaces as a SoapException. The
            // returned array is discarded because the operation returns nothing.
            this.Invoke("removeSourceRoutingConfig", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Shorthand for the overload below with a null userState, so UserState in the completion
        /// event will be null.
        /// </summary>
        public void removeSourceRoutingConfigAsync(sessionId arg0, objectId arg1) {
            this.removeSourceRoutingConfigAsync(arg0, arg1, null);
        }
        
        public void removeSourceRoutingConfigAsync(sessionId arg0, objectId arg1, object userState) {
            // The delegate is built only on the first asynchronous call and cached in the field.
            // Later calls reuse that one delegate, which is bound to the completion method below.
            if ((this.removeSourceRoutingConfigOperationCompleted == null)) {
                this.removeSourceRoutingConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSourceRoutingConfigOperationCompleted);
            }
            // InvokeAsync returns at once. The cached callback is later posted through the
            // synchronization context captured when the call started, and userState travels
            // through unchanged so concurrent calls can be told apart or cancelled with
            // CancelAsync.
            this.InvokeAsync("removeSourceRoutingConfig", new object[] {
                        arg0,
                        arg1}, this.removeSourceRoutingConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when removeSourceRoutingConfigAsync finishes. Results is not read because the
        /// operation has no return value, and nothing happens when no handler is subscribed.
        /// </summary>
        private void OnremoveSourceRoutingConfigOperationCompleted(object arg) {
            if ((this.removeSourceRoutingConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is non-null when the transport failed or the server returned a fault.
                // Handlers should check it and Cancelled before treating the routing configuration
                // as removed.
                this.removeSourceRoutingConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply's value is read from an element named return whose children are unqualified
        /// item elements, each becoming an objectId. A reply with two item children therefore
        /// yields a two-element array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getDisplayTotalWindows(sessionId arg0, objectId arg1) {
            // Blocking call with two arguments sent in the order arg0, arg1.
            object[] results = this.Invoke("getDisplayTotalWindows", new object[] {
                        arg0,
                        arg1});
            // The return value sits in slot 0 of the results. The cast expects the deserializer to
            // have built an objectId array from the item list described above.
            return ((objectId[])(results[0]));
        }
        
        public void getDisplayTotalWindowsAsync(sessionId arg0, objectId arg1) {
            // Shorthand overload: passes a null userState.
            this.getDisplayTotalWindowsAsync(arg0, arg1, null);
        }
        
        public void getDisplayTotalWindowsAsync(sessionId arg0, objectId arg1, object userState) {
            // The callback is created once and cached, as for every operation in this class.
            if ((this.getDisplayTotalWindowsOperationCompleted == null)) {
                this.getDisplayTotalWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplayTotalWindowsOperationCompleted);
            }
            // Starts the request without blocking; completion arrives through
            // OngetDisplayTotalWindowsOperationCompleted.
            this.InvokeAsync("getDisplayTotalWindows", new object[] {
                        arg0,
                        arg1}, this.getDisplayTotalWindowsOperationCompleted, userState);
        }
        
        private void OngetDisplayTotalWindowsOperationCompleted(object arg) {
            if ((this.getDisplayTotalWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the operations that return nothing, this one passes the Results array
                // into typed event args, so a handler can get the objectId array that the blocking
                // form would have returned.
                this.getDisplayTotalWindowsCompleted(this, new getDisplayTotalWindowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both directions use item lists. The arg1 array is written as unqualified item elements,
        /// and the reply's return array is read back the same way into webSourceDetail objects.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public webSourceDetail[] getWebSourcesDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The objectId array arg1 is passed as one argument, so its items travel inside a
            // single parameter element.
            object[] results = this.Invoke("getWebSourcesDetail", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the decoded webSourceDetail array, returned to the caller as is.
            return ((webSourceDetail[])(results[0]));
        }
        
        public void getWebSourcesDetailAsync(sessionId arg0, objectId[] arg1) {
            // Shorthand overload: passes a null userState.
            this.getWebSourcesDetailAsync(arg0, arg1, null);
        }
        
        public void getWebSourcesDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Lazy one-time creation of the completion delegate for getWebSourcesDetail.
            if ((this.getWebSourcesDetailOperationCompleted == null)) {
                this.getWebSourcesDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWebSourcesDetailOperationCompleted);
            }
            this.InvokeAsync("getWebSourcesDetail", new object[] {
                        arg0,
                        arg1}, this.getWebSourcesDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getWebSourcesDetailCompleted with the raw Results, from which the webSourceDetail
        /// array of the reply can be read.
        /// </summary>
        private void OngetWebSourcesDetailOperationCompleted(object arg) {
            if ((this.getWebSourcesDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getWebSourcesDetailCompleted(this, new getWebSourcesDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is a single element named return, not an array. The string arg1 is sent as a
        /// plain element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findSource(sessionId arg0, string arg1) {
            // Blocking lookup; the string argument is serialized as text inside its parameter
            // element.
            object[] results = this.Invoke("findSource", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the one decoded return element, cast directly to objectId.
            return ((objectId)(results[0]));
        }
        
        public void findSourceAsync(sessionId arg0, string arg1) {
            // Shorthand overload: passes a null userState.
            this.findSourceAsync(arg0, arg1, null);
        }
        
        public void findSourceAsync(sessionId arg0, string arg1, object userState) {
            if ((this.findSourceOperationCompleted == null)) {
                this.findSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSourceOperationCompleted);
            }
            // Non-blocking form of findSource; the result is delivered via findSourceCompleted.
            this.InvokeAsync("findSource", new object[] {
                        arg0,
                        arg1}, this.findSourceOperationCompleted, userState);
        }
        
        private void OnfindSourceOperationCompleted(object arg) {
            if ((this.findSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes into typed findSource event args so handlers can reach the objectId
                // that came back.
                this.findSourceCompleted(this, new findSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four differently typed arguments are serialized in declaration order. The server answers
        /// with one objectId in an element named return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createLogoDecoratorTemplate2(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail2 arg2, logoDecoratorDetail arg3) {
            // The positions in this array must follow the parameter list; a reordering here would
            // send each value under the wrong parameter.
            object[] results = this.Invoke("createLogoDecoratorTemplate2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The objectId returned in slot 0 is handed back to the caller.
            return ((objectId)(results[0]));
        }
        
        public void createLogoDecoratorTemplate2Async(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail2 arg2, logoDecoratorDetail arg3) {
            // Shorthand overload: passes a null userState.
            this.createLogoDecoratorTemplate2Async(arg0, arg1, arg2, arg3, null);
        }
        
        public void createLogoDecoratorTemplate2Async(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail2 arg2, logoDecoratorDetail arg3, object userState) {
            if ((this.createLogoDecoratorTemplate2OperationCompleted == null)) {
                this.createLogoDecoratorTemplate2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateLogoDecoratorTemplate2OperationCompleted);
            }
            // Same four arguments, same order as the blocking form, plus the caching callback and
            // userState.
            this.InvokeAsync("createLogoDecoratorTemplate2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createLogoDecoratorTemplate2OperationCompleted, userState);
        }
        
        private void OncreateLogoDecoratorTemplate2OperationCompleted(object arg) {
            if ((this.createLogoDecoratorTemplate2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry Results, so the objectId from the reply can be read in the
                // handler.
                this.createLogoDecoratorTemplate2Completed(this, new createLogoDecoratorTemplate2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// An operation with no return value that takes a session and one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeMessage(sessionId arg0, objectId arg1) {
            // Blocks until the server replies; any fault is raised here as an exception rather
            // than returned.
            this.Invoke("removeMessage", new object[] {
                        arg0,
                        arg1});
        }
        
        public void removeMessageAsync(sessionId arg0, objectId arg1) {
            // Shorthand overload: passes a null userState.
            this.removeMessageAsync(arg0, arg1, null);
        }
        
        public void removeMessageAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeMessageOperationCompleted == null)) {
                this.removeMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveMessageOperationCompleted);
            }
            // Starts removeMessage in the background; its outcome is reported only through
            // removeMessageCompleted.
            this.InvokeAsync("removeMessage", new object[] {
                        arg0,
                        arg1}, this.removeMessageOperationCompleted, userState);
        }
        
        private void OnremoveMessageOperationCompleted(object arg) {
            if ((this.removeMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, the cancellation flag and the user state are forwarded, because
                // the operation returns nothing.
                this.removeMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three arrays are sent, each as a list of unqualified item elements. The proxy does not
        /// compare their lengths, so any pairing between their entries is left to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setPerspectivesInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] perspectiveInfo2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four parameters go out in order: the session, then the three arrays. No value comes
            // back.
            this.Invoke("setPerspectivesInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setPerspectivesInfo2Async(sessionId arg0, objectId[] arg1, perspectiveInfo2[] arg2, string[] arg3) {
            // Shorthand overload: passes a null userState.
            this.setPerspectivesInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        public void setPerspectivesInfo2Async(sessionId arg0, objectId[] arg1, perspectiveInfo2[] arg2, string[] arg3, object userState) {
            if ((this.setPerspectivesInfo2OperationCompleted == null)) {
                this.setPerspectivesInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPerspectivesInfo2OperationCompleted);
            }
            // Non-blocking form that sends the same three arrays; completion is reported through
            // setPerspectivesInfo2Completed.
            this.InvokeAsync("setPerspectivesInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setPerspectivesInfo2OperationCompleted, userState);
        }
        
        private void OnsetPerspectivesInfo2OperationCompleted(object arg) {
            if ((this.setPerspectivesInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AsyncCompletedEventArgs without results, since the update returns nothing.
                this.setPerspectivesInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as setPerspectivesInfo2, but the middle array holds borderDecoratorDetail
        /// items. Each array becomes a list of item elements, and their lengths are not checked
        /// here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setBorderDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] borderDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocking send of the session and the three arrays, in parameter order.
            this.Invoke("setBorderDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setBorderDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, borderDecoratorDetail[] arg2, string[] arg3) {
            // Shorthand overload: passes a null userState.
            this.setBorderDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setBorderDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, borderDecoratorDetail[] arg2, string[] arg3, object userState) {
            if ((this.setBorderDecoratorsDetailOperationCompleted == null)) {
                this.setBorderDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetBorderDecoratorsDetailOperationCompleted);
            }
            // Starts the update without waiting; the cached callback routes completion to
            // setBorderDecoratorsDetailCompleted.
            this.InvokeAsync("setBorderDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setBorderDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OnsetBorderDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setBorderDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the error, the cancellation flag and UserState only.
                this.setBorderDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Jagged reply. The outer return array holds item elements (nesting level 0), and each
        /// item holds idList elements (nesting level 1) that become objectIds. For example, a reply
        /// with two items holding three and zero idList children decodes to inner arrays of length
        /// 3 and 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("idList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, NestingLevel=1)]
        public objectId[][] getPerspectivesDisplets(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // arg1 is sent as an item list of objectIds; the reply is decoded with the nested
            // mapping above.
            object[] results = this.Invoke("getPerspectivesDisplets", new object[] {
                        arg0,
                        arg1});
            // Slot 0 is cast to the jagged objectId array, giving one inner array per outer item
            // element of the reply.
            return ((objectId[][])(results[0]));
        }
        
        public void getPerspectivesDispletsAsync(sessionId arg0, objectId[] arg1) {
            // Shorthand overload: passes a null userState.
            this.getPerspectivesDispletsAsync(arg0, arg1, null);
        }
        
        public void getPerspectivesDispletsAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getPerspectivesDispletsOperationCompleted == null)) {
                this.getPerspectivesDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPerspectivesDispletsOperationCompleted);
            }
            // Background form; the jagged result reaches handlers through
            // getPerspectivesDispletsCompleted.
            this.InvokeAsync("getPerspectivesDisplets", new object[] {
                        arg0,
                        arg1}, this.getPerspectivesDispletsOperationCompleted, userState);
        }
        
        private void OngetPerspectivesDispletsOperationCompleted(object arg) {
            if ((this.getPerspectivesDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args receive Results so the jagged objectId array can be read from the
                // event.
                this.getPerspectivesDispletsCompleted(this, new getPerspectivesDispletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same two-level item/idList mapping as getPerspectivesDisplets. The bool arg2 is
        /// sent as a plain element after the id list.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("idList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, NestingLevel=1)]
        public objectId[][] getAllDisplaysApplication(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, bool arg2) {
            // Three arguments in order: session, objectId list and the bool flag.
            object[] results = this.Invoke("getAllDisplaysApplication", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Slot 0 holds the jagged array decoded from the nested reply.
            return ((objectId[][])(results[0]));
        }
        
        public void getAllDisplaysApplicationAsync(sessionId arg0, objectId[] arg1, bool arg2) {
            // Shorthand overload: passes a null userState.
            this.getAllDisplaysApplicationAsync(arg0, arg1, arg2, null);
        }
        
        public void getAllDisplaysApplicationAsync(sessionId arg0, objectId[] arg1, bool arg2, object userState) {
            if ((this.getAllDisplaysApplicationOperationCompleted == null)) {
                this.getAllDisplaysApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllDisplaysApplicationOperationCompleted);
            }
            // Starts the call without blocking; all three arguments keep their positions.
            this.InvokeAsync("getAllDisplaysApplication", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.getAllDisplaysApplicationOperationCompleted, userState);
        }
        
        private void OngetAllDisplaysApplicationOperationCompleted(object arg) {
            if ((this.getAllDisplaysApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is wrapped in typed args so handlers can get the jagged objectId array.
                this.getAllDisplaysApplicationCompleted(this, new getAllDisplaysApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string array arg1 is written as unqualified item elements; nothing is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSourcePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocking call; a fault from the server appears as an exception here.
            this.Invoke("unsubscribeSourcePool", new object[] {
                        arg0,
                        arg1});
        }
        
        public void unsubscribeSourcePoolAsync(sessionId arg0, string[] arg1) {
            // Shorthand overload: passes a null userState.
            this.unsubscribeSourcePoolAsync(arg0, arg1, null);
        }
        
        public void unsubscribeSourcePoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeSourcePoolOperationCompleted == null)) {
                this.unsubscribeSourcePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSourcePoolOperationCompleted);
            }
            // Non-blocking unsubscribe; its completion is signalled through
            // unsubscribeSourcePoolCompleted.
            this.InvokeAsync("unsubscribeSourcePool", new object[] {
                        arg0,
                        arg1}, this.unsubscribeSourcePoolOperationCompleted, userState);
        }
        
        private void OnunsubscribeSourcePoolOperationCompleted(object arg) {
            if ((this.unsubscribeSourcePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the status fields are forwarded, as there is no result value.
                this.unsubscribeSourcePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string arg1 goes out as a plain element. The reply is a return array of item
        /// elements decoded to objectIds.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchRoles(sessionId arg0, string arg1) {
            // Blocks until the role search reply arrives.
            object[] results = this.Invoke("searchRoles", new object[] {
                        arg0,
                        arg1});
            // The objectId array from slot 0 is returned; its length equals the number of item
            // elements in the reply.
            return ((objectId[])(results[0]));
        }
        
        public void searchRolesAsync(sessionId arg0, string arg1) {
            // Shorthand overload: passes a null userState.
            this.searchRolesAsync(arg0, arg1, null);
        }
        
        public void searchRolesAsync(sessionId arg0, string arg1, object userState) {
            if ((this.searchRolesOperationCompleted == null)) {
                this.searchRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchRolesOperationCompleted);
            }
            // Background form of searchRoles; the ids come back via searchRolesCompleted.
            this.InvokeAsync("searchRoles", new object[] {
                        arg0,
                        arg1}, this.searchRolesOperationCompleted, userState);
        }
        
        private void OnsearchRolesOperationCompleted(object arg) {
            if ((this.searchRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry Results so handlers can read the found objectIds.
                this.searchRolesCompleted(this, new searchRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven arguments, four of them ints, are serialized in the order given. Swapping two int
        /// arguments at a call site still produces a valid request, just a different one, because
        /// the types match.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createPerspectiveWindow(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            // The array must list arg0 to arg6 in the same order as the parameters, since each
            // position maps to a parameter element.
            object[] results = this.Invoke("createPerspectiveWindow", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
            // Slot 0 holds the objectId returned by the server.
            return ((objectId)(results[0]));
        }
        
        public void createPerspectiveWindowAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            // Shorthand overload: passes a null userState.
            this.createPerspectiveWindowAsync(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        public void createPerspectiveWindowAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6, object userState) {
            if ((this.createPerspectiveWindowOperationCompleted == null)) {
                this.createPerspectiveWindowOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreatePerspectiveWindowOperationCompleted);
            }
            // Same seven values in the same order as the blocking form, plus the cached callback
            // and userState.
            this.InvokeAsync("createPerspectiveWindow", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.createPerspectiveWindowOperationCompleted, userState);
        }
        
        private void OncreatePerspectiveWindowOperationCompleted(object arg) {
            if ((this.createPerspectiveWindowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args wrap Results so the objectId from the reply is available to handlers.
                this.createPerspectiveWindowCompleted(this, new createPerspectiveWindowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one perspectiveInfo2 for the objectId arg1, plus a string array written as item
        /// elements; no value is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setPerspectiveInfo2(sessionId arg0, objectId arg1, perspectiveInfo2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four parameters in declaration order; the call blocks until acknowledged or faulted.
            this.Invoke("setPerspectiveInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setPerspectiveInfo2Async(sessionId arg0, objectId arg1, perspectiveInfo2 arg2, string[] arg3) {
            // Shorthand overload: passes a null userState.
            this.setPerspectiveInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        public void setPerspectiveInfo2Async(sessionId arg0, objectId arg1, perspectiveInfo2 arg2, string[] arg3, object userState) {
            if ((this.setPerspectiveInfo2OperationCompleted == null)) {
                this.setPerspectiveInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPerspectiveInfo2OperationCompleted);
            }
            // Starts the update in the background; completion arrives through
            // setPerspectiveInfo2Completed.
            this.InvokeAsync("setPerspectiveInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setPerspectiveInfo2OperationCompleted, userState);
        }
        
        private void OnsetPerspectiveInfo2OperationCompleted(object arg) {
            if ((this.setPerspectiveInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status only: error, cancellation flag and UserState.
                this.setPerspectiveInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one settings object and a string array written as item elements, and returns
        /// nothing. No objectId is passed.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setProVNCDefaultSettingInfo(sessionId arg0, proVNCDefaultSettingsInfo arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three arguments are sent in order; the call blocks until the server responds.
            this.Invoke("setProVNCDefaultSettingInfo", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void setProVNCDefaultSettingInfoAsync(sessionId arg0, proVNCDefaultSettingsInfo arg1, string[] arg2) {
            // Shorthand overload: passes a null userState.
            this.setProVNCDefaultSettingInfoAsync(arg0, arg1, arg2, null);
        }
        
        public void setProVNCDefaultSettingInfoAsync(sessionId arg0, proVNCDefaultSettingsInfo arg1, string[] arg2, object userState) {
            if ((this.setProVNCDefaultSettingInfoOperationCompleted == null)) {
                this.setProVNCDefaultSettingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetProVNCDefaultSettingInfoOperationCompleted);
            }
            // Non-blocking form; the result is reported via setProVNCDefaultSettingInfoCompleted.
            this.InvokeAsync("setProVNCDefaultSettingInfo", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.setProVNCDefaultSettingInfoOperationCompleted, userState);
        }
        
        private void OnsetProVNCDefaultSettingInfoOperationCompleted(object arg) {
            if ((this.setProVNCDefaultSettingInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards only the status fields, since the operation has no result.
                this.setProVNCDefaultSettingInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an applicationWindowDetail for the objectId arg1, plus a string item list; returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setApplicationWindowDetail(sessionId arg0, objectId arg1, applicationWindowDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocking call with four arguments in parameter order.
            this.Invoke("setApplicationWindowDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setApplicationWindowDetailAsync(sessionId arg0, objectId arg1, applicationWindowDetail arg2, string[] arg3) {
            // Shorthand overload: passes a null userState.
            this.setApplicationWindowDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setApplicationWindowDetailAsync(sessionId arg0, objectId arg1, applicationWindowDetail arg2, string[] arg3, object userState) {
            if ((this.setApplicationWindowDetailOperationCompleted == null)) {
                this.setApplicationWindowDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetApplicationWindowDetailOperationCompleted);
            }
            // Starts the update without waiting; the cached delegate routes completion back to
            // this proxy.
            this.InvokeAsync("setApplicationWindowDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setApplicationWindowDetailOperationCompleted, userState);
        }
        
        private void OnsetApplicationWindowDetailOperationCompleted(object arg) {
            if ((this.setApplicationWindowDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the status fields are forwarded, since there are no results.
                this.setApplicationWindowDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a string array as unqualified item elements; no value is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllDecorators(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocks until the server replies; a fault is raised as an exception.
            this.Invoke("unsubscribeAllDecorators", new object[] {
                        arg0,
                        arg1});
        }
        
        public void unsubscribeAllDecoratorsAsync(sessionId arg0, string[] arg1) {
            // Shorthand overload: passes a null userState.
            this.unsubscribeAllDecoratorsAsync(arg0, arg1, null);
        }
        
        public void unsubscribeAllDecoratorsAsync(sessionId arg0, string[] arg1, object userState) {
            // The delegate is created on the first asynchronous call and reused afterwards.
            if ((this.unsubscribeAllDecoratorsOperationCompleted == null)) {
                this.unsubscribeAllDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllDecoratorsOperationCompleted);
            }
            // Background form; completion is posted back through the synchronization context
            // captured at the start.
            this.InvokeAsync("unsubscribeAllDecorators", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllDecoratorsOperationCompleted, userState);
        }
        
        private void OnunsubscribeAllDecoratorsOperationCompleted(object arg) {
            if ((this.unsubscribeAllDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises unsubscribeAllDecoratorsCompleted with the error, cancellation flag and
                // UserState. Nothing is raised when no handler is attached.
                this.unsubscribeAllDecoratorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

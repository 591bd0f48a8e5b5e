/*
 * Wraps a set of remote SOAP operations as methods of a partial client proxy, and offers each
 * operation in a blocking form and an event-based asynchronous form. A blocking call packs its
 * arguments into an object array in parameter order and passes it, with the operation name, to the
 * base class Invoke. When the operation yields a value, the call casts the first element of the
 * returned array. An asynchronous call lazily creates a SendOrPostCallback, stores it in a
 * per-operation field and hands it to InvokeAsync; that callback later raises the matching
 * Completed event, but only if a handler is attached. Operations that return nothing surface only
 * error, cancellation and user state, while the others wrap the raw results array in a typed
 * event-args class.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs as the callback that InvokeAsync posts when a changeUserPassword call finishes. If
        /// no handler is subscribed, the outcome is dropped without notice, including any error the
        /// call produced. The operation returns no value, so only Error, Cancelled and UserState
        /// are passed on, inside a plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnchangeUserPasswordOperationCompleted(object arg) {
            if ((this.changeUserPasswordCompleted != null)) {
                // The cast holds because InvokeAsync hands its completion callback an
                // InvokeCompletedEventArgs; any other object would raise InvalidCastException
                // here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised through the synchronization context that InvokeAsync
                // captured when the call began. If the call was started on a UI thread, handlers
                // therefore run on that thread.
                this.changeUserPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The empty first argument is the SOAPAction value, so requests carry an empty SOAPAction
        /// header. RPC style with literal use wraps the request in an element named after the
        /// operation, in the given namespace, and reads the reply from the matching response
        /// wrapper. Every operation in this class repeats these same settings, so a change of
        /// namespace has to be made on each attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public groupInfo[] getGroupsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Invoke finds this method's serialization metadata by the string name, so renaming
            // the method without changing the string makes the call fail. It maps the array
            // positionally onto the parameters, so the order must follow the signature. A SOAP
            // fault is thrown from here as a SoapException.
            object[] results = this.Invoke("getGroupsInfo", new object[] {
                        arg0,
                        arg1});
            // The group infos come back as the first element of the results array, read from the
            // return element's unqualified item children.
            return ((groupInfo[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so a getGroupsInfoCompleted handler receives null as
        /// UserState and cannot use it to tell overlapping calls apart.
        /// </summary>
        public void getGroupsInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getGroupsInfoAsync(arg0, arg1, null);
        }
        
        public void getGroupsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            // The callback delegate is built on first use and cached in the field, so later
            // asynchronous calls reuse the same instance.
            if ((this.getGroupsInfoOperationCompleted == null)) {
                this.getGroupsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGroupsInfoOperationCompleted);
            }
            // Returns at once. The group infos, or any fault, reach the caller only through
            // getGroupsInfoCompleted, and userState is handed back unchanged as the event's
            // UserState.
            this.InvokeAsync("getGroupsInfo", new object[] {
                        arg0,
                        arg1}, this.getGroupsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the raw Results array to getGroupsInfoCompletedEventArgs, so a handler can read
        /// the returned groups from that object. Error, Cancelled and UserState are passed
        /// alongside, as for the void operations.
        /// </summary>
        private void OngetGroupsInfoOperationCompleted(object arg) {
            if ((this.getGroupsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGroupsInfoCompleted(this, new getGroupsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same RPC settings as the other operations; the method has no return attributes because
        /// the reply carries no value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void exportFile(sessionId arg0, string arg1) {
            // The results array is discarded, so success shows only as the absence of an
            // exception.
            this.Invoke("exportFile", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Shorthand overload that supplies null as userState.
        /// </summary>
        public void exportFileAsync(sessionId arg0, string arg1) {
            this.exportFileAsync(arg0, arg1, null);
        }
        
        public void exportFileAsync(sessionId arg0, string arg1, object userState) {
            // Caches the exportFile completion callback on first use, following the pattern used
            // for every operation in this class.
            if ((this.exportFileOperationCompleted == null)) {
                this.exportFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexportFileOperationCompleted);
            }
            // The session and the string travel in that order. Completion, or a fault, is reported
            // only through exportFileCompleted.
            this.InvokeAsync("exportFile", new object[] {
                        arg0,
                        arg1}, this.exportFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// exportFile yields nothing, so the handler gets a plain AsyncCompletedEventArgs whose
        /// Error must be checked to learn whether the export failed.
        /// </summary>
        private void OnexportFileOperationCompleted(object arg) {
            if ((this.exportFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.exportFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Besides the shared RPC settings, the string array in the fourth position is written as
        /// unqualified item elements. Every array parameter and array result in this class uses
        /// this same shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setExternalWindowDetail(sessionId arg0, objectId arg1, externalWindowDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four arguments go out positionally as session, target id, detail object and string
            // array; reordering them here would send values under the wrong parameter elements.
            this.Invoke("setExternalWindowDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Supplies null for userState and keeps the other four arguments in their order.
        /// </summary>
        public void setExternalWindowDetailAsync(sessionId arg0, objectId arg1, externalWindowDetail arg2, string[] arg3) {
            this.setExternalWindowDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setExternalWindowDetailAsync(sessionId arg0, objectId arg1, externalWindowDetail arg2, string[] arg3, object userState) {
            // Builds the completion callback once and keeps it in
            // setExternalWindowDetailOperationCompleted for later calls.
            if ((this.setExternalWindowDetailOperationCompleted == null)) {
                this.setExternalWindowDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetExternalWindowDetailOperationCompleted);
            }
            // The argument array must mirror the order used by the blocking form, because both
            // serialize against the same method metadata.
            this.InvokeAsync("setExternalWindowDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setExternalWindowDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// This operation has no result, so only error, cancellation and user state reach
        /// setExternalWindowDetailCompleted handlers.
        /// </summary>
        private void OnsetExternalWindowDetailOperationCompleted(object arg) {
            if ((this.setExternalWindowDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setExternalWindowDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlArrayAttribute names the reply's wrapper element "return", and its items are read as
        /// unqualified item elements into an objectId array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getSharedApplications(sessionId arg0, objectId arg1) {
            // The session and a single object id are sent. A fault surfaces as an exception rather
            // than as an empty result.
            object[] results = this.Invoke("getSharedApplications", new object[] {
                        arg0,
                        arg1});
            // The id array is the only entry the reply contributes, so it sits at index zero.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Overload for callers that need no state of their own; UserState arrives as null.
        /// </summary>
        public void getSharedApplicationsAsync(sessionId arg0, objectId arg1) {
            this.getSharedApplicationsAsync(arg0, arg1, null);
        }
        
        public void getSharedApplicationsAsync(sessionId arg0, objectId arg1, object userState) {
            // The callback field is filled on first use, so the delegate creation happens once per
            // proxy instance.
            if ((this.getSharedApplicationsOperationCompleted == null)) {
                this.getSharedApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSharedApplicationsOperationCompleted);
            }
            // The ids are delivered later through getSharedApplicationsCompleted, not returned
            // from this method.
            this.InvokeAsync("getSharedApplications", new object[] {
                        arg0,
                        arg1}, this.getSharedApplicationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in getSharedApplicationsCompletedEventArgs so a handler can read the
        /// returned ids.
        /// </summary>
        private void OngetSharedApplicationsOperationCompleted(object arg) {
            if ((this.getSharedApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSharedApplicationsCompleted(this, new getSharedApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The trailing string array is serialized as unqualified item elements, like the other
        /// array parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSource(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three values go out positionally: session, object id, then the string array.
            this.Invoke("unsubscribeSource", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Delegates with null userState.
        /// </summary>
        public void unsubscribeSourceAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeSourceAsync(arg0, arg1, arg2, null);
        }
        
        public void unsubscribeSourceAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // Lazily creates and caches the unsubscribeSource callback.
            if ((this.unsubscribeSourceOperationCompleted == null)) {
                this.unsubscribeSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSourceOperationCompleted);
            }
            // Fire-and-forget from the caller's side; the only completion signal is
            // unsubscribeSourceCompleted.
            this.InvokeAsync("unsubscribeSource", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeSourceOperationCompleted, userState);
        }
        
        /// <summary>
        /// No value comes back, so the handler can only inspect Error, Cancelled and UserState.
        /// </summary>
        private void OnunsubscribeSourceOperationCompleted(object arg) {
            if ((this.unsubscribeSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeSourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is an array under a return wrapper with unqualified item children,
        /// deserialized into sourceRoutingConfigWrapper objects.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sourceRoutingConfigWrapper[] listAllSourceRoutingConfigs(sessionId arg0) {
            // Only the session is sent; the operation takes no other input.
            object[] results = this.Invoke("listAllSourceRoutingConfigs", new object[] {
                        arg0});
            // The routing configs sit at index zero of the results array.
            return ((sourceRoutingConfigWrapper[])(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void listAllSourceRoutingConfigsAsync(sessionId arg0) {
            this.listAllSourceRoutingConfigsAsync(arg0, null);
        }
        
        public void listAllSourceRoutingConfigsAsync(sessionId arg0, object userState) {
            // The callback is built on the first asynchronous call and reused afterwards.
            if ((this.listAllSourceRoutingConfigsOperationCompleted == null)) {
                this.listAllSourceRoutingConfigsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllSourceRoutingConfigsOperationCompleted);
            }
            // A single-element argument array, matching the blocking form's one parameter.
            this.InvokeAsync("listAllSourceRoutingConfigs", new object[] {
                        arg0}, this.listAllSourceRoutingConfigsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The typed event args carry Results, so a handler can read the routing configs from them.
        /// </summary>
        private void OnlistAllSourceRoutingConfigsOperationCompleted(object arg) {
            if ((this.listAllSourceRoutingConfigsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listAllSourceRoutingConfigsCompleted(this, new listAllSourceRoutingConfigsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both string parameters are plain elements; there are no array or return attributes
        /// because nothing is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void updateVideoTemplateURL(sessionId arg0, string arg1, string arg2) {
            // The two strings share a type, so swapping arg1 and arg2 compiles but sends each
            // value under the other's element.
            this.Invoke("updateVideoTemplateURL", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Forwards the three arguments with a null userState.
        /// </summary>
        public void updateVideoTemplateURLAsync(sessionId arg0, string arg1, string arg2) {
            this.updateVideoTemplateURLAsync(arg0, arg1, arg2, null);
        }
        
        public void updateVideoTemplateURLAsync(sessionId arg0, string arg1, string arg2, object userState) {
            // First asynchronous use creates the updateVideoTemplateURL callback, and later calls
            // reuse it.
            if ((this.updateVideoTemplateURLOperationCompleted == null)) {
                this.updateVideoTemplateURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateVideoTemplateURLOperationCompleted);
            }
            // The argument order must stay identical to the blocking call.
            this.InvokeAsync("updateVideoTemplateURL", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.updateVideoTemplateURLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only completion status is reported, in a plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnupdateVideoTemplateURLOperationCompleted(object arg) {
            if ((this.updateVideoTemplateURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateVideoTemplateURLCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void RPC operation taking a session and two object ids.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sendWindowBackward(sessionId arg0, objectId arg1, objectId arg2) {
            // Both ids are objectId, so the compiler cannot catch them being passed in the wrong
            // order; the server sees them strictly by position.
            this.Invoke("sendWindowBackward", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Shorthand that supplies null as userState.
        /// </summary>
        public void sendWindowBackwardAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.sendWindowBackwardAsync(arg0, arg1, arg2, null);
        }
        
        public void sendWindowBackwardAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // Caches the sendWindowBackward callback on first use.
            if ((this.sendWindowBackwardOperationCompleted == null)) {
                this.sendWindowBackwardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendWindowBackwardOperationCompleted);
            }
            // Returns immediately; the outcome arrives through sendWindowBackwardCompleted.
            this.InvokeAsync("sendWindowBackward", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.sendWindowBackwardOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber attached, a failure of this call goes unreported.
        /// </summary>
        private void OnsendWindowBackwardOperationCompleted(object arg) {
            if ((this.sendWindowBackwardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendWindowBackwardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlElementAttribute maps the single return value to an element named "return" instead of
        /// an array wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createStatusBorderDecoratorTemplate(sessionId arg0, decoratorInfo arg1, statusBorderDecoratorDetail arg2) {
            // Sends the session, the decorator info and the status border detail, in that order.
            object[] results = this.Invoke("createStatusBorderDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The new template's id is read from the first result and cast to objectId.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Supplies null as userState.
        /// </summary>
        public void createStatusBorderDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, statusBorderDecoratorDetail arg2) {
            this.createStatusBorderDecoratorTemplateAsync(arg0, arg1, arg2, null);
        }
        
        public void createStatusBorderDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, statusBorderDecoratorDetail arg2, object userState) {
            // Lazily builds the callback and caches it in its per-operation field.
            if ((this.createStatusBorderDecoratorTemplateOperationCompleted == null)) {
                this.createStatusBorderDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateStatusBorderDecoratorTemplateOperationCompleted);
            }
            // The created id reaches the caller only through
            // createStatusBorderDecoratorTemplateCompleted.
            this.InvokeAsync("createStatusBorderDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createStatusBorderDecoratorTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results into the typed event args so a handler can read the created id.
        /// </summary>
        private void OncreateStatusBorderDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createStatusBorderDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createStatusBorderDecoratorTemplateCompleted(this, new createStatusBorderDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same reply shape as getSharedApplications: an objectId array under a return wrapper with
        /// item children.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getSharedPerspectives(sessionId arg0, objectId arg1) {
            // The session and one object id are sent positionally.
            object[] results = this.Invoke("getSharedPerspectives", new object[] {
                        arg0,
                        arg1});
            // The returned ids occupy index zero of the results.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void getSharedPerspectivesAsync(sessionId arg0, objectId arg1) {
            this.getSharedPerspectivesAsync(arg0, arg1, null);
        }
        
        public void getSharedPerspectivesAsync(sessionId arg0, objectId arg1, object userState) {
            // The callback delegate is created once and kept for reuse.
            if ((this.getSharedPerspectivesOperationCompleted == null)) {
                this.getSharedPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSharedPerspectivesOperationCompleted);
            }
            // The results arrive later through getSharedPerspectivesCompleted.
            this.InvokeAsync("getSharedPerspectives", new object[] {
                        arg0,
                        arg1}, this.getSharedPerspectivesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed event args carry the raw Results array for the handler to read.
        /// </summary>
        private void OngetSharedPerspectivesOperationCompleted(object arg) {
            if ((this.getSharedPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSharedPerspectivesCompleted(this, new getSharedPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-parameter operation whose reply is an objectId array in the shared array shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listSources(sessionId arg0) {
            // Only the session is sent.
            object[] results = this.Invoke("listSources", new object[] {
                        arg0});
            // The source ids are the first and only result element.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Supplies null as userState.
        /// </summary>
        public void listSourcesAsync(sessionId arg0) {
            this.listSourcesAsync(arg0, null);
        }
        
        public void listSourcesAsync(sessionId arg0, object userState) {
            // Caches the listSources callback on first use.
            if ((this.listSourcesOperationCompleted == null)) {
                this.listSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistSourcesOperationCompleted);
            }
            // The argument array holds just the session, mirroring the blocking form.
            this.InvokeAsync("listSources", new object[] {
                        arg0}, this.listSourcesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results are handed to listSourcesCompletedEventArgs so a handler can read the ids.
        /// </summary>
        private void OnlistSourcesOperationCompleted(object arg) {
            if ((this.listSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listSourcesCompleted(this, new listSourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string array parameter is serialized as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSourcePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The session and the string array are sent in that order, and any result is
            // discarded.
            this.Invoke("subscribeSourcePool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Delegates with null userState.
        /// </summary>
        public void subscribeSourcePoolAsync(sessionId arg0, string[] arg1) {
            this.subscribeSourcePoolAsync(arg0, arg1, null);
        }
        
        public void subscribeSourcePoolAsync(sessionId arg0, string[] arg1, object userState) {
            // Creates the subscribeSourcePool callback once and stores it.
            if ((this.subscribeSourcePoolOperationCompleted == null)) {
                this.subscribeSourcePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSourcePoolOperationCompleted);
            }
            // Completion, or a fault, is reported through subscribeSourcePoolCompleted.
            this.InvokeAsync("subscribeSourcePool", new object[] {
                        arg0,
                        arg1}, this.subscribeSourcePoolOperationCompleted, userState);
        }
        
        /// <summary>
        /// No result exists, so the handler sees only Error, Cancelled and UserState.
        /// </summary>
        private void OnsubscribeSourcePoolOperationCompleted(object arg) {
            if ((this.subscribeSourcePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeSourcePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both array parameters, the id array and the string array, use unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeTilers(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three values go out by position: session, id array, string array.
            this.Invoke("subscribeTilers", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Supplies null as userState.
        /// </summary>
        public void subscribeTilersAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeTilersAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeTilersAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // Lazily creates and caches the subscribeTilers callback.
            if ((this.subscribeTilersOperationCompleted == null)) {
                this.subscribeTilersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeTilersOperationCompleted);
            }
            // Keeps the same order as the blocking call, since both resolve the same method
            // metadata.
            this.InvokeAsync("subscribeTilers", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeTilersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports only completion status, because the operation returns nothing.
        /// </summary>
        private void OnsubscribeTilersOperationCompleted(object arg) {
            if ((this.subscribeTilersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeTilersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation with five parameters that alternate between object ids and strings after
        /// the session.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bindSystemProperty(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            // The five values are sent strictly by position. Swapping the two objectId or the two
            // string arguments compiles, but binds the wrong values on the server.
            this.Invoke("bindSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
        }
        
        /// <summary>
        /// Passes all five arguments on with a null userState.
        /// </summary>
        public void bindSystemPropertyAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            this.bindSystemPropertyAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        public void bindSystemPropertyAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4, object userState) {
            // Builds the callback on first use and reuses it on later calls.
            if ((this.bindSystemPropertyOperationCompleted == null)) {
                this.bindSystemPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbindSystemPropertyOperationCompleted);
            }
            // The argument array must list the values in the same order as the blocking form.
            this.InvokeAsync("bindSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.bindSystemPropertyOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler gets a plain AsyncCompletedEventArgs because no value is returned.
        /// </summary>
        private void OnbindSystemPropertyOperationCompleted(object arg) {
            if ((this.bindSystemPropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bindSystemPropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single return value is read from an element named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public systemVariableInfo getSystemVariableInfo2(sessionId arg0, objectId arg1) {
            // The session and one object id are sent.
            object[] results = this.Invoke("getSystemVariableInfo2", new object[] {
                        arg0,
                        arg1});
            // The first result is cast to systemVariableInfo.
            return ((systemVariableInfo)(results[0]));
        }
        
        /// <summary>
        /// Supplies null as userState.
        /// </summary>
        public void getSystemVariableInfo2Async(sessionId arg0, objectId arg1) {
            this.getSystemVariableInfo2Async(arg0, arg1, null);
        }
        
        public void getSystemVariableInfo2Async(sessionId arg0, objectId arg1, object userState) {
            // Caches the getSystemVariableInfo2 callback on first use.
            if ((this.getSystemVariableInfo2OperationCompleted == null)) {
                this.getSystemVariableInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSystemVariableInfo2OperationCompleted);
            }
            // The info reaches the caller later through getSystemVariableInfo2Completed.
            this.InvokeAsync("getSystemVariableInfo2", new object[] {
                        arg0,
                        arg1}, this.getSystemVariableInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results to the typed event args so a handler can read the returned info.
        /// </summary>
        private void OngetSystemVariableInfo2OperationCompleted(object arg) {
            if ((this.getSystemVariableInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSystemVariableInfo2Completed(this, new getSystemVariableInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The trailing string array is written as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setUserInfo(sessionId arg0, objectId arg1, userInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Session, user id, user info and string array are sent in that order.
            this.Invoke("setUserInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void setUserInfoAsync(sessionId arg0, objectId arg1, userInfo arg2, string[] arg3) {
            this.setUserInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setUserInfoAsync(sessionId arg0, objectId arg1, userInfo arg2, string[] arg3, object userState) {
            // Creates the setUserInfo callback once and keeps it in its field.
            if ((this.setUserInfoOperationCompleted == null)) {
                this.setUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetUserInfoOperationCompleted);
            }
            // Returns immediately; the outcome arrives through setUserInfoCompleted.
            this.InvokeAsync("setUserInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setUserInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only Error, Cancelled and UserState are passed on, since nothing is returned.
        /// </summary>
        private void OnsetUserInfoOperationCompleted(object arg) {
            if ((this.setUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setUserInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a single objectId read from the "return" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createDisplay2(sessionId arg0, string arg1, string arg2, string arg3) {
            // Three strings follow the session. Because they share a type, their order is checked
            // only by position on the server.
            object[] results = this.Invoke("createDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The new display's id is the first result, cast to objectId.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Supplies null as userState.
        /// </summary>
        public void createDisplay2Async(sessionId arg0, string arg1, string arg2, string arg3) {
            this.createDisplay2Async(arg0, arg1, arg2, arg3, null);
        }
        
        public void createDisplay2Async(sessionId arg0, string arg1, string arg2, string arg3, object userState) {
            // Lazily builds and caches the createDisplay2 callback.
            if ((this.createDisplay2OperationCompleted == null)) {
                this.createDisplay2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDisplay2OperationCompleted);
            }
            // The created id is delivered through createDisplay2Completed.
            this.InvokeAsync("createDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createDisplay2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed event args wrap Results so a handler can read the id.
        /// </summary>
        private void OncreateDisplay2OperationCompleted(object arg) {
            if ((this.createDisplay2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createDisplay2Completed(this, new createDisplay2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string array in the fourth position uses unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDispletInfo(sessionId arg0, objectId arg1, displetInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Session, target id, displet info and string array are sent positionally.
            this.Invoke("setDispletInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void setDispletInfoAsync(sessionId arg0, objectId arg1, displetInfo arg2, string[] arg3) {
            this.setDispletInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setDispletInfoAsync(sessionId arg0, objectId arg1, displetInfo arg2, string[] arg3, object userState) {
            // The callback is created once and reused.
            if ((this.setDispletInfoOperationCompleted == null)) {
                this.setDispletInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDispletInfoOperationCompleted);
            }
            // Completion is signalled only through setDispletInfoCompleted.
            this.InvokeAsync("setDispletInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDispletInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// A plain AsyncCompletedEventArgs is used, because the operation yields no value.
        /// </summary>
        private void OnsetDispletInfoOperationCompleted(object arg) {
            if ((this.setDispletInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDispletInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply's single configurationInfo is read from the "return" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public configurationInfo getConfigurationInfo(sessionId arg0, objectId arg1) {
            // Sends the session and one object id.
            object[] results = this.Invoke("getConfigurationInfo", new object[] {
                        arg0,
                        arg1});
            // Casts the first result to configurationInfo.
            return ((configurationInfo)(results[0]));
        }
        
        /// <summary>
        /// Supplies null as userState.
        /// </summary>
        public void getConfigurationInfoAsync(sessionId arg0, objectId arg1) {
            this.getConfigurationInfoAsync(arg0, arg1, null);
        }
        
        public void getConfigurationInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // Caches the getConfigurationInfo callback on first use.
            if ((this.getConfigurationInfoOperationCompleted == null)) {
                this.getConfigurationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetConfigurationInfoOperationCompleted);
            }
            // The configuration arrives later through getConfigurationInfoCompleted.
            this.InvokeAsync("getConfigurationInfo", new object[] {
                        arg0,
                        arg1}, this.getConfigurationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands Results to getConfigurationInfoCompletedEventArgs so a handler can read the
        /// returned configuration. With no subscriber, the result is discarded.
        /// </summary>
        private void OngetConfigurationInfoOperationCompleted(object arg) {
            if ((this.getConfigurationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getConfigurationInfoCompleted(this, new getConfigurationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

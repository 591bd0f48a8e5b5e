/*
 * Wraps remote SOAP operations as methods on a client proxy, each offered as a blocking call and
 * as a callback-based call. The blocking form hands its arguments, in parameter order, to the base
 * class Invoke, which writes an RPC-style literal request and returns the deserialized reply as an
 * object array; where the operation returns something, element 0 is cast to the declared type. The
 * asynchronous form caches one SendOrPostCallback per operation, starts InvokeAsync with it, and a
 * private handler later turns the base class's InvokeCompletedEventArgs into event args and raises
 * the matching completed event if it has subscribers. Nothing in these methods requires one call
 * to come before another; each passes its sessionId argument through unchanged.
 */
#pragma warning disable 1591

#pragma warning restore 1591
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Xml.Serialization;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Forwards with a null userState, so a caller running one copyRole at a time needs no
        /// token; the completion then reports UserState as null.
        /// </summary>
        public void copyRoleAsync(sessionId arg0, objectId arg1) {
            this.copyRoleAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives later through OncopyRoleOperationCompleted, which
        /// the base class posts through the synchronization context captured when the call started,
        /// so a handler attached from a UI thread runs back on that thread.
        /// </summary>
        public void copyRoleAsync(sessionId arg0, objectId arg1, object userState) {
            // The delegate is built on the first asynchronous copyRole call and reused by every
            // later one on this proxy instance, so InvokeAsync always receives the same callback
            // object.
            if ((this.copyRoleOperationCompleted == null)) {
                this.copyRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyRoleOperationCompleted);
            }
            // Values must sit in the same order as the parameters of the proxy method named
            // copyRole, because the serializer pairs them with that method's reflected parameter
            // list by position.
            this.InvokeAsync("copyRole", new object[] {
                        arg0,
                        arg1}, this.copyRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the request finishes, fails or is cancelled; arg is always
        /// the InvokeCompletedEventArgs the base class built. With no handler on copyRoleCompleted
        /// the outcome, Error included, is dropped silently.
        /// </summary>
        private void OncopyRoleOperationCompleted(object arg) {
            if ((this.copyRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes to copyRoleCompletedEventArgs to expose the reply; Error, Cancelled
                // and UserState pass through unchanged, so a server fault or a CancelAsync for
                // this userState shows up here instead of as a thrown exception.
                this.copyRoleCompleted(this, new copyRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Empty first argument means the request carries an empty SOAPAction; Literal use writes
        /// arg0 and arg1 as plain XML elements inside a wrapper element in the request namespace.
        /// The operation returns nothing, so the result array from Invoke is discarded, and a
        /// server fault reaches the caller as a SoapException thrown by Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeDisplayByName(sessionId arg0, string arg1) {
            this.Invoke("removeDisplayByName", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Shorthand that passes a null userState to the three-argument overload below.
        /// </summary>
        public void removeDisplayByNameAsync(sessionId arg0, string arg1) {
            this.removeDisplayByNameAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Passing a distinct userState per call lets a caller tell overlapping removeDisplayByName
        /// completions apart and cancel one through CancelAsync.
        /// </summary>
        public void removeDisplayByNameAsync(sessionId arg0, string arg1, object userState) {
            // Lazy creation keeps a single callback per instance; removing this check would only
            // allocate a fresh delegate on every call.
            if ((this.removeDisplayByNameOperationCompleted == null)) {
                this.removeDisplayByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDisplayByNameOperationCompleted);
            }
            // The operation name must match the blocking method above, since InvokeAsync looks up
            // its serialization settings by that name.
            this.InvokeAsync("removeDisplayByName", new object[] {
                        arg0,
                        arg1}, this.removeDisplayByNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips all work when removeDisplayByNameCompleted has no subscribers.
        /// </summary>
        private void OnremoveDisplayByNameOperationCompleted(object arg) {
            if ((this.removeDisplayByNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation completes with plain AsyncCompletedEventArgs: there are no
                // Results to hand over, so success is known only from Error being null and
                // Cancelled being false.
                this.removeDisplayByNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is read as an element named return whose children are unqualified item
        /// elements, each deserialized into one objectId; Invoke places the whole array at index 0
        /// of its result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listAllMGS(sessionId arg0) {
            // Only the session is sent; the operation takes no filter, so the reply covers
            // whatever the server lists for that session.
            object[] results = this.Invoke("listAllMGS", new object[] {
                        arg0});
            // Casting a null reference to objectId[] yields null, so a caller must handle a null
            // result as well as an empty array.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the overload below.
        /// </summary>
        public void listAllMGSAsync(sessionId arg0) {
            this.listAllMGSAsync(arg0, null);
        }
        
        /// <summary>
        /// The objectId[] result is not returned here; it reaches subscribers of
        /// listAllMGSCompleted through listAllMGSCompletedEventArgs.
        /// </summary>
        public void listAllMGSAsync(sessionId arg0, object userState) {
            // Built once, then reused for every asynchronous listAllMGS call on this instance.
            if ((this.listAllMGSOperationCompleted == null)) {
                this.listAllMGSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllMGSOperationCompleted);
            }
            // Parameter array holds just arg0, matching the single parameter of the blocking form.
            this.InvokeAsync("listAllMGS", new object[] {
                        arg0}, this.listAllMGSOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs produced by the base class for this call.
        /// </summary>
        private void OnlistAllMGSOperationCompleted(object arg) {
            if ((this.listAllMGSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is handed over whole; reading the typed result from the event args is
                // where a failed or cancelled call becomes visible to the handler.
                this.listAllMGSCompleted(this, new listAllMGSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends four values in order: the session, the target objectId, the detail object, and a
        /// string array whose entries are written as unqualified item elements. No value comes
        /// back; a fault is thrown from Invoke as a SoapException.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setAudioDecoratorDetail(sessionId arg0, objectId arg1, audioDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Order of the four values must match the four parameters, as the serializer maps them
            // by position.
            this.Invoke("setAudioDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void setAudioDecoratorDetailAsync(sessionId arg0, objectId arg1, audioDecoratorDetail arg2, string[] arg3) {
            this.setAudioDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Same four values as the blocking form plus userState, which is not sent to the server
        /// and only comes back in the completed event.
        /// </summary>
        public void setAudioDecoratorDetailAsync(sessionId arg0, objectId arg1, audioDecoratorDetail arg2, string[] arg3, object userState) {
            // Callback created on first use and cached for the lifetime of the proxy.
            if ((this.setAudioDecoratorDetailOperationCompleted == null)) {
                this.setAudioDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAudioDecoratorDetailOperationCompleted);
            }
            // Starts the request and returns without waiting for the reply.
            this.InvokeAsync("setAudioDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setAudioDecoratorDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised only if setAudioDecoratorDetailCompleted has subscribers; otherwise a failure
        /// goes unnoticed.
        /// </summary>
        private void OnsetAudioDecoratorDetailOperationCompleted(object arg) {
            if ((this.setAudioDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results are passed because the operation returns nothing.
                this.setAudioDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Return is a single element named return deserialized into one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://openapi.cms.barco.com/", ResponseNamespace = "http://openapi.cms.barco.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copyGroup(sessionId arg0, objectId arg1) {
            // Sends the session and the objectId to copy.
            object[] results = this.Invoke("copyGroup", new object[] {
                        arg0,
                        arg1});
            // results[0] is cast straight to objectId; a reply of another type ends in
            // InvalidCastException, and a nil reply passes through as null.
            return ((objectId)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void copyGroupAsync(sessionId arg0, objectId arg1) {
            this.copyGroupAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The new objectId reaches the handler through copyGroupCompletedEventArgs, not as a
        /// return value.
        /// </summary>
        public void copyGroupAsync(sessionId arg0, objectId arg1, object userState) {
            // One cached callback serves all asynchronous copyGroup calls on this instance.
            if ((this.copyGroupOperationCompleted == null)) {
                this.copyGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyGroupOperationCompleted);
            }
            // Two values in parameter order, as in the blocking form.
            this.InvokeAsync("copyGroup", new object[] {
                        arg0,
                        arg1}, this.copyGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires copyGroupCompleted only when a handler is attached.
        /// </summary>
        private void OncopyGroupOperationCompleted(object arg) {
            if ((this.copyGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed so the event args can expose the copied objectId after the
                // call.
                this.copyGroupCompleted(this, new copyGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both directions use arrays of unqualified item elements: arg1 is written that way and
        /// the return element is read that way into windowInfo[].
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public windowInfo[] getWindowsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the list of ids whose window info is wanted.
            object[] results = this.Invoke("getWindowsInfo", new object[] {
                        arg0,
                        arg1});
            // Element 0 is the deserialized windowInfo[]; a null reference passes the cast
            // unchanged.
            return ((windowInfo[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getWindowsInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getWindowsInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The array argument is passed to the serializer as given; changing it before completion
        /// is not guarded against here.
        /// </summary>
        public void getWindowsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Callback cached on first use.
            if ((this.getWindowsInfoOperationCompleted == null)) {
                this.getWindowsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWindowsInfoOperationCompleted);
            }
            // Parameter order matches the blocking getWindowsInfo.
            this.InvokeAsync("getWindowsInfo", new object[] {
                        arg0,
                        arg1}, this.getWindowsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the outcome when getWindowsInfoCompleted has no subscribers.
        /// </summary>
        private void OngetWindowsInfoOperationCompleted(object arg) {
            if ((this.getWindowsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results carries the windowInfo[] for getWindowsInfoCompletedEventArgs.
                this.getWindowsInfoCompleted(this, new getWindowsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a single string, written as a plain element; the operation returns
        /// nothing and faults are thrown as SoapException.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void importFile(sessionId arg0, string arg1) {
            // Result array from Invoke is ignored since the operation is void.
            this.Invoke("importFile", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void importFileAsync(sessionId arg0, string arg1) {
            this.importFileAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Completion is reported only through importFileCompleted; this method never reports an
        /// error itself.
        /// </summary>
        public void importFileAsync(sessionId arg0, string arg1, object userState) {
            // Delegate built once and reused.
            if ((this.importFileOperationCompleted == null)) {
                this.importFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnimportFileOperationCompleted);
            }
            // Same two values as the blocking form.
            this.InvokeAsync("importFile", new object[] {
                        arg0,
                        arg1}, this.importFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the base class's InvokeCompletedEventArgs for this call.
        /// </summary>
        private void OnimportFileOperationCompleted(object arg) {
            if ((this.importFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs, as the operation has no return value.
                this.importFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two arrays, ids and strings, each written as unqualified item elements; the shown
        /// code does not check that their lengths agree.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSystemVariables(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three values in parameter order: session, id array, string array.
            this.Invoke("unsubscribeSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void unsubscribeSystemVariablesAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribeSystemVariablesAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Both arrays are passed through unchanged to InvokeAsync.
        /// </summary>
        public void unsubscribeSystemVariablesAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // Callback cached after the first asynchronous call.
            if ((this.unsubscribeSystemVariablesOperationCompleted == null)) {
                this.unsubscribeSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSystemVariablesOperationCompleted);
            }
            // Order matches the blocking unsubscribeSystemVariables.
            this.InvokeAsync("unsubscribeSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeSystemVariablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises unsubscribeSystemVariablesCompleted only when it has subscribers.
        /// </summary>
        private void OnunsubscribeSystemVariablesOperationCompleted(object arg) {
            if ((this.unsubscribeSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results: success means Error is null and Cancelled is false.
                this.unsubscribeSystemVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Plural form of setAudioDecoratorDetail taking arrays of ids and detail objects plus a
        /// string array, all written as unqualified item elements; nothing here pairs ids with
        /// details or checks their counts.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setAudioDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] audioDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four values in parameter order; the operation returns nothing.
            this.Invoke("setAudioDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void setAudioDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, audioDecoratorDetail[] arg2, string[] arg3) {
            this.setAudioDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Arrays go to InvokeAsync as given.
        /// </summary>
        public void setAudioDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, audioDecoratorDetail[] arg2, string[] arg3, object userState) {
            // Delegate built once per instance.
            if ((this.setAudioDecoratorsDetailOperationCompleted == null)) {
                this.setAudioDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetAudioDecoratorsDetailOperationCompleted);
            }
            // Same value order as the blocking form.
            this.InvokeAsync("setAudioDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setAudioDecoratorsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips work when no handler is attached.
        /// </summary>
        private void OnsetAudioDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setAudioDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only Error, Cancelled and UserState are reported.
                this.setAudioDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array whose items are nullable booleans, so each item can read true, false or
        /// null after deserialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<bool>[] forceRemoveGroups(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the ids of the groups to remove.
            object[] results = this.Invoke("forceRemoveGroups", new object[] {
                        arg0,
                        arg1});
            // Cast keeps the bool? element type; a caller must test HasValue on each item before
            // reading Value, or an item that came back nil throws InvalidOperationException.
            return ((System.Nullable<bool>[])(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void forceRemoveGroupsAsync(sessionId arg0, objectId[] arg1) {
            this.forceRemoveGroupsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The bool?[] result reaches handlers through forceRemoveGroupsCompletedEventArgs.
        /// </summary>
        public void forceRemoveGroupsAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Callback cached on first use.
            if ((this.forceRemoveGroupsOperationCompleted == null)) {
                this.forceRemoveGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveGroupsOperationCompleted);
            }
            // Two values in parameter order.
            this.InvokeAsync("forceRemoveGroups", new object[] {
                        arg0,
                        arg1}, this.forceRemoveGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises forceRemoveGroupsCompleted only when it has subscribers.
        /// </summary>
        private void OnforceRemoveGroupsOperationCompleted(object arg) {
            if ((this.forceRemoveGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed through for the typed event args.
                this.forceRemoveGroupsCompleted(this, new forceRemoveGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no session and no arguments; the reply is a single element named return read as a
        /// bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool isRestoreFinished() {
            // An empty parameter array matches the empty parameter list, so the request body holds
            // only the wrapper element.
            object[] results = this.Invoke("isRestoreFinished", new object[0]);
            // Unboxing results[0] to bool throws NullReferenceException if the reply deserializes
            // to null and InvalidCastException if it holds another type.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void isRestoreFinishedAsync() {
            this.isRestoreFinishedAsync(null);
        }
        
        /// <summary>
        /// No request values at all; only userState is supplied, and it never leaves the client.
        /// </summary>
        public void isRestoreFinishedAsync(object userState) {
            // One cached callback for every asynchronous isRestoreFinished call.
            if ((this.isRestoreFinishedOperationCompleted == null)) {
                this.isRestoreFinishedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisRestoreFinishedOperationCompleted);
            }
            // Same empty parameter array as the blocking form.
            this.InvokeAsync("isRestoreFinished", new object[0], this.isRestoreFinishedOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs for this call.
        /// </summary>
        private void OnisRestoreFinishedOperationCompleted(object arg) {
            if ((this.isRestoreFinishedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results carries the boolean for isRestoreFinishedCompletedEventArgs.
                this.isRestoreFinishedCompleted(this, new isRestoreFinishedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session, an objectId, a tilerInfo2 object and a string array of unqualified
        /// item elements; returns nothing and throws SoapException on a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setTilerInfo2(sessionId arg0, objectId arg1, tilerInfo2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four values in parameter order.
            this.Invoke("setTilerInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void setTilerInfo2Async(sessionId arg0, objectId arg1, tilerInfo2 arg2, string[] arg3) {
            this.setTilerInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Same values as the blocking form plus userState.
        /// </summary>
        public void setTilerInfo2Async(sessionId arg0, objectId arg1, tilerInfo2 arg2, string[] arg3, object userState) {
            // Callback cached on first use.
            if ((this.setTilerInfo2OperationCompleted == null)) {
                this.setTilerInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetTilerInfo2OperationCompleted);
            }
            // Order matches setTilerInfo2.
            this.InvokeAsync("setTilerInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setTilerInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the outcome when setTilerInfo2Completed has no subscribers.
        /// </summary>
        private void OnsetTilerInfo2OperationCompleted(object arg) {
            if ((this.setTilerInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so no Results are handed over.
                this.setTilerInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as unsubscribeSystemVariables: an id array and a string array, each written
        /// as unqualified item elements, with no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSquidModeConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three values in parameter order.
            this.Invoke("unsubscribeSquidModeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void unsubscribeSquidModeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribeSquidModeConfigurationsAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Arrays go to InvokeAsync unchanged.
        /// </summary>
        public void unsubscribeSquidModeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // Delegate built once per instance.
            if ((this.unsubscribeSquidModeConfigurationsOperationCompleted == null)) {
                this.unsubscribeSquidModeConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSquidModeConfigurationsOperationCompleted);
            }
            // Order matches the blocking form.
            this.InvokeAsync("unsubscribeSquidModeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeSquidModeConfigurationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises unsubscribeSquidModeConfigurationsCompleted only when it has subscribers.
        /// </summary>
        private void OnunsubscribeSquidModeConfigurationsOperationCompleted(object arg) {
            if ((this.unsubscribeSquidModeConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are reported.
                this.unsubscribeSquidModeConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a string and reads back one objectId from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findNGP(sessionId arg0, string arg1) {
            // Two values in parameter order.
            object[] results = this.Invoke("findNGP", new object[] {
                        arg0,
                        arg1});
            // A nil reply comes through the cast as null, so a caller must check the result before
            // using it.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void findNGPAsync(sessionId arg0, string arg1) {
            this.findNGPAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The objectId result reaches handlers through findNGPCompletedEventArgs.
        /// </summary>
        public void findNGPAsync(sessionId arg0, string arg1, object userState) {
            // Callback cached on first use.
            if ((this.findNGPOperationCompleted == null)) {
                this.findNGPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindNGPOperationCompleted);
            }
            // Same two values as findNGP.
            this.InvokeAsync("findNGP", new object[] {
                        arg0,
                        arg1}, this.findNGPOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips work when findNGPCompleted has no subscribers.
        /// </summary>
        private void OnfindNGPOperationCompleted(object arg) {
            if ((this.findNGPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed so the event args can expose the objectId.
                this.findNGPCompleted(this, new findNGPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session, an objectId and a moduleInfo object; nothing is returned and a fault
        /// is thrown as SoapException.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void createDisplayModule(sessionId arg0, objectId arg1, moduleInfo arg2) {
            // Three values in parameter order.
            this.Invoke("createDisplayModule", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void createDisplayModuleAsync(sessionId arg0, objectId arg1, moduleInfo arg2) {
            this.createDisplayModuleAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Same values as the blocking form plus userState.
        /// </summary>
        public void createDisplayModuleAsync(sessionId arg0, objectId arg1, moduleInfo arg2, object userState) {
            // One cached callback per instance.
            if ((this.createDisplayModuleOperationCompleted == null)) {
                this.createDisplayModuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDisplayModuleOperationCompleted);
            }
            // Order matches createDisplayModule.
            this.InvokeAsync("createDisplayModule", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createDisplayModuleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises createDisplayModuleCompleted only when it has subscribers.
        /// </summary>
        private void OncreateDisplayModuleOperationCompleted(object arg) {
            if ((this.createDisplayModuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so no Results.
                this.createDisplayModuleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAll(sessionId arg0) {
            // Single-element parameter array matching the one parameter.
            this.Invoke("subscribeAll", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void subscribeAllAsync(sessionId arg0) {
            this.subscribeAllAsync(arg0, null);
        }
        
        /// <summary>
        /// Completion is reported only through subscribeAllCompleted.
        /// </summary>
        public void subscribeAllAsync(sessionId arg0, object userState) {
            // Delegate built on first use and reused.
            if ((this.subscribeAllOperationCompleted == null)) {
                this.subscribeAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllOperationCompleted);
            }
            // Parameter array holds only arg0.
            this.InvokeAsync("subscribeAll", new object[] {
                        arg0}, this.subscribeAllOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the base class's InvokeCompletedEventArgs.
        /// </summary>
        private void OnsubscribeAllOperationCompleted(object arg) {
            if ((this.subscribeAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs, as nothing is returned.
                this.subscribeAllCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and an objectId; returns nothing and throws SoapException on a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void loadDefaultSnapshot(sessionId arg0, objectId arg1) {
            // Two values in parameter order.
            this.Invoke("loadDefaultSnapshot", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void loadDefaultSnapshotAsync(sessionId arg0, objectId arg1) {
            this.loadDefaultSnapshotAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Same values as the blocking form plus userState.
        /// </summary>
        public void loadDefaultSnapshotAsync(sessionId arg0, objectId arg1, object userState) {
            // Callback cached on first use.
            if ((this.loadDefaultSnapshotOperationCompleted == null)) {
                this.loadDefaultSnapshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadDefaultSnapshotOperationCompleted);
            }
            // Order matches loadDefaultSnapshot.
            this.InvokeAsync("loadDefaultSnapshot", new object[] {
                        arg0,
                        arg1}, this.loadDefaultSnapshotOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the outcome when loadDefaultSnapshotCompleted has no subscribers.
        /// </summary>
        private void OnloadDefaultSnapshotOperationCompleted(object arg) {
            if ((this.loadDefaultSnapshotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are reported.
                this.loadDefaultSnapshotCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and an objectId and reads one ngpInfo from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ngpInfo getNGPInfo(sessionId arg0, objectId arg1) {
            // Two values in parameter order.
            object[] results = this.Invoke("getNGPInfo", new object[] {
                        arg0,
                        arg1});
            // results[0] is cast to ngpInfo; a mismatched type throws InvalidCastException and a
            // nil reply comes through as null.
            return ((ngpInfo)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getNGPInfoAsync(sessionId arg0, objectId arg1) {
            this.getNGPInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The ngpInfo result reaches handlers through getNGPInfoCompletedEventArgs.
        /// </summary>
        public void getNGPInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // One cached callback per instance.
            if ((this.getNGPInfoOperationCompleted == null)) {
                this.getNGPInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNGPInfoOperationCompleted);
            }
            // Same two values as getNGPInfo.
            this.InvokeAsync("getNGPInfo", new object[] {
                        arg0,
                        arg1}, this.getNGPInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getNGPInfoCompleted only when it has subscribers.
        /// </summary>
        private void OngetNGPInfoOperationCompleted(object arg) {
            if ((this.getNGPInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed for the typed event args.
                this.getNGPInfoCompleted(this, new getNGPInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and the objectId to remove; the operation returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeTiler(sessionId arg0, objectId arg1) {
            // Two values in parameter order.
            this.Invoke("removeTiler", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void removeTilerAsync(sessionId arg0, objectId arg1) {
            this.removeTilerAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Same values plus userState, which only comes back in the completed event.
        /// </summary>
        public void removeTilerAsync(sessionId arg0, objectId arg1, object userState) {
            // Delegate cached on first use.
            if ((this.removeTilerOperationCompleted == null)) {
                this.removeTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveTilerOperationCompleted);
            }
            // Order matches removeTiler.
            this.InvokeAsync("removeTiler", new object[] {
                        arg0,
                        arg1}, this.removeTilerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips work when removeTilerCompleted has no subscribers.
        /// </summary>
        private void OnremoveTilerOperationCompleted(object arg) {
            if ((this.removeTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so no Results.
                this.removeTilerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and an objectId and reads one perspectiveWindowDetail from the return
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public perspectiveWindowDetail getPerspectiveWindowDetail(sessionId arg0, objectId arg1) {
            // Two values in parameter order.
            object[] results = this.Invoke("getPerspectiveWindowDetail", new object[] {
                        arg0,
                        arg1});
            // Element 0 is cast to perspectiveWindowDetail; a null reply passes through as null.
            return ((perspectiveWindowDetail)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getPerspectiveWindowDetailAsync(sessionId arg0, objectId arg1) {
            this.getPerspectiveWindowDetailAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The result reaches handlers through getPerspectiveWindowDetailCompletedEventArgs.
        /// </summary>
        public void getPerspectiveWindowDetailAsync(sessionId arg0, objectId arg1, object userState) {
            // One cached callback per instance.
            if ((this.getPerspectiveWindowDetailOperationCompleted == null)) {
                this.getPerspectiveWindowDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPerspectiveWindowDetailOperationCompleted);
            }
            // Same two values as the blocking form.
            this.InvokeAsync("getPerspectiveWindowDetail", new object[] {
                        arg0,
                        arg1}, this.getPerspectiveWindowDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getPerspectiveWindowDetailCompleted only when it has subscribers.
        /// </summary>
        private void OngetPerspectiveWindowDetailOperationCompleted(object arg) {
            if ((this.getPerspectiveWindowDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is handed to the typed event args together with Error, Cancelled and
                // UserState.
                this.getPerspectiveWindowDetailCompleted(this, new getPerspectiveWindowDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

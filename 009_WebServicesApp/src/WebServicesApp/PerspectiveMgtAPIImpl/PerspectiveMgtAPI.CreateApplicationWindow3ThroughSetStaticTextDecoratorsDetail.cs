/*
 * Wraps a set of remote SOAP operations as client methods on a proxy built on
 * SoapHttpClientProtocol, most of them in three forms: a blocking call, two async starters and a
 * private completion handler. The blocking form packs its arguments, in parameter order, into an
 * object array for the base Invoke, which sends one RPC-literal request and returns the decoded
 * reply, whose slot 0 holds any return value. The async starters cache one SendOrPostCallback per
 * operation in a field on first use, then pass it with the caller's userState to InvokeAsync. When
 * the reply or a failure arrives, that callback wraps the raw InvokeCompletedEventArgs in the
 * operation's event-args type and raises the matching Completed event if a handler is attached.
 * startSession is the only operation here that returns a sessionId instead of taking one; every
 * other operation here takes a sessionId as its first argument.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs through the SendOrPostCallback handed to InvokeAsync, so the base class posts it to
        /// the synchronization context captured when the async call began, such as the UI thread in
        /// a forms app. If no handler is attached, the reply is dropped without any error. Results
        /// goes to the typed args unopened, so a fault surfaces through Error and is not thrown
        /// here.
        /// </summary>
        private void OncreateApplicationWindow2OperationCompleted(object arg) {
            if ((this.createApplicationWindow2Completed != null)) {
                // The base class always posts an InvokeCompletedEventArgs to this callback, so the
                // cast holds. It carries the decoded reply array, any error, the cancel flag and
                // the userState given when the call started.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is the sender, and userState is passed through so that a caller
                // with several calls in flight can tell which one finished.
                this.createApplicationWindow2Completed(this, new createApplicationWindow2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createApplicationWindow3(sessionId arg0, objectId arg1, applicationWindowDetail arg2) {
            // The name string must match this method's own name, because Invoke finds the
            // SoapRpcMethod metadata by method name. The array order must match the parameter
            // order, since each slot is written as element arg0, arg1, arg2 in turn. The call
            // blocks until the reply arrives, and a SOAP fault is thrown as a SoapException
            // instead of being returned.
            object[] results = this.Invoke("createApplicationWindow3", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Slot 0 holds the single RPC return part, the element named return by the attribute
            // above. With no out or ref parameters, the reply array has nothing past this slot.
            return ((objectId)(results[0]));
        }

        /// <remarks/>
        public void createApplicationWindow3Async(sessionId arg0, objectId arg1, applicationWindowDetail arg2) {
            // Short overload that passes a null userState. A completion started this way cannot be
            // told apart from other null-state calls, and the base class rejects a second call
            // that shares a state object while the first is still outstanding on the same proxy.
            this.createApplicationWindow3Async(arg0, arg1, arg2, null);
        }

        /// <remarks/>
        public void createApplicationWindow3Async(sessionId arg0, objectId arg1, applicationWindowDetail arg2, object userState) {
            // Creates the delegate once and caches it in the field, so later async calls reuse it
            // and do not allocate a new one each time. The check takes no lock, so two threads
            // racing here may each create one, but both delegates target the same handler.
            if ((this.createApplicationWindow3OperationCompleted == null)) {
                this.createApplicationWindow3OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateApplicationWindow3OperationCompleted);
            }
            // Returns at once, and the request runs on a background worker. Failures of the remote
            // call are not thrown here; they arrive in Error on the completed event, and
            // CancelAsync with the same userState sets Cancelled.
            this.InvokeAsync("createApplicationWindow3", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createApplicationWindow3OperationCompleted, userState);
        }

        /// <summary>
        /// Same dispatch as the other result-bearing handlers. The typed args receive the raw
        /// Results array, whose slot 0 holds the returned objectId when Error is null.
        /// </summary>
        private void OncreateApplicationWindow3OperationCompleted(object arg) {
            if ((this.createApplicationWindow3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createApplicationWindow3Completed(this, new createApplicationWindow3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public displayWrapper[] listAllDisplays(sessionId arg0) {
            // Sends only the session. The two return attributes above make the reply an array
            // wrapped in a return element, with each entry an unqualified item element.
            object[] results = this.Invoke("listAllDisplays", new object[] {
                        arg0});
            // Slot 0 is the whole decoded array, not its first display, so callers index into the
            // returned array for individual entries.
            return ((displayWrapper[])(results[0]));
        }

        /// <remarks/>
        public void listAllDisplaysAsync(sessionId arg0) {
            // Delegates with a null userState, so it follows the same one-outstanding-call rule as
            // the other short overloads.
            this.listAllDisplaysAsync(arg0, null);
        }

        /// <remarks/>
        public void listAllDisplaysAsync(sessionId arg0, object userState) {
            // Caches the callback on first use, as the other starters do; the field is per proxy
            // instance, so separate proxies do not share it.
            if ((this.listAllDisplaysOperationCompleted == null)) {
                this.listAllDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllDisplaysOperationCompleted);
            }
            // The argument array has one slot because the request carries only arg0; adding a
            // parameter means adding a slot here and in the blocking form.
            this.InvokeAsync("listAllDisplays", new object[] {
                        arg0}, this.listAllDisplaysOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the raw reply for listAllDisplaysCompleted; a handler should check Error and
        /// Cancelled before reading the array out of the typed args.
        /// </summary>
        private void OnlistAllDisplaysOperationCompleted(object arg) {
            if ((this.listAllDisplaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listAllDisplaysCompleted(this, new listAllDisplaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setUsersInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The operation has no return part, so the array Invoke returns is discarded, and
            // success shows only as the absence of an exception. The three arrays are sent as
            // separate item-wrapped lists. This method does not check that arg1, arg2 and arg3
            // have matching lengths; any pairing by position is left to the server.
            this.Invoke("setUsersInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <remarks/>
        public void setUsersInfoAsync(sessionId arg0, objectId[] arg1, userInfo[] arg2, string[] arg3) {
            // Forwards with a null userState to the full overload below.
            this.setUsersInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setUsersInfoAsync(sessionId arg0, objectId[] arg1, userInfo[] arg2, string[] arg3, object userState) {
            // Lazy caching again; without it each call would still work but would allocate a fresh
            // delegate.
            if ((this.setUsersInfoOperationCompleted == null)) {
                this.setUsersInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetUsersInfoOperationCompleted);
            }
            // Four slots, in the same order as the blocking setUsersInfo. The two must stay in
            // step, because both build the request from the method metadata of setUsersInfo.
            this.InvokeAsync("setUsersInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setUsersInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Void operations are reported with the plain AsyncCompletedEventArgs, which has no
        /// result, so invokeArgs.Results is ignored. A handler learns only whether Error is set or
        /// the call was cancelled.
        /// </summary>
        private void OnsetUsersInfoOperationCompleted(object arg) {
            if ((this.setUsersInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setUsersInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSystem(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // arg1 goes out as a list of item elements. This method passes a null or empty array
            // through unchanged and leaves its meaning to the server.
            this.Invoke("unsubscribeSystem", new object[] {
                        arg0,
                        arg1});
        }

        /// <remarks/>
        public void unsubscribeSystemAsync(sessionId arg0, string[] arg1) {
            // Null userState, so at most one such call may be outstanding on this proxy.
            this.unsubscribeSystemAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void unsubscribeSystemAsync(sessionId arg0, string[] arg1, object userState) {
            // Caches the callback in its own field; each operation has a separate field, so
            // callbacks for different operations never cross.
            if ((this.unsubscribeSystemOperationCompleted == null)) {
                this.unsubscribeSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSystemOperationCompleted);
            }
            // Two slots, matching arg0 and arg1 of the blocking unsubscribeSystem.
            this.InvokeAsync("unsubscribeSystem", new object[] {
                        arg0,
                        arg1}, this.unsubscribeSystemOperationCompleted, userState);
        }

        /// <summary>
        /// Reports completion without a result, in the same shape as the other void operations.
        /// </summary>
        private void OnunsubscribeSystemOperationCompleted(object arg) {
            if ((this.unsubscribeSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWebSourceDetail(sessionId arg0, objectId arg1, webSourceDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Sends one detail object for one id, plus a string list in arg3. Nothing is returned,
            // and a server rejection arrives as a thrown SoapException.
            this.Invoke("setWebSourceDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <remarks/>
        public void setWebSourceDetailAsync(sessionId arg0, objectId arg1, webSourceDetail arg2, string[] arg3) {
            // Passes null as userState to the five-argument form.
            this.setWebSourceDetailAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setWebSourceDetailAsync(sessionId arg0, objectId arg1, webSourceDetail arg2, string[] arg3, object userState) {
            // Creates the completion delegate only on the first async use of this operation.
            if ((this.setWebSourceDetailOperationCompleted == null)) {
                this.setWebSourceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWebSourceDetailOperationCompleted);
            }
            // The slot order arg0 to arg3 must mirror the blocking form, or the server receives
            // values under the wrong element names.
            this.InvokeAsync("setWebSourceDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWebSourceDetailOperationCompleted, userState);
        }

        /// <summary>
        /// No result to surface, so only the error, the cancel flag and userState reach the
        /// handler.
        /// </summary>
        private void OnsetWebSourceDetailOperationCompleted(object arg) {
            if ((this.setWebSourceDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setWebSourceDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string getLoggedInUser(sessionId arg0) {
            // Sends only the session and reads back a single string from the return element.
            object[] results = this.Invoke("getLoggedInUser", new object[] {
                        arg0});
            // A null in slot 0 passes through the cast as a null string and does not throw.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getLoggedInUserAsync(sessionId arg0) {
            // Null userState, which gives the one-outstanding-call limit of the short overloads.
            this.getLoggedInUserAsync(arg0, null);
        }

        /// <remarks/>
        public void getLoggedInUserAsync(sessionId arg0, object userState) {
            // Builds the delegate once and reuses it for later getLoggedInUser calls on this
            // proxy.
            if ((this.getLoggedInUserOperationCompleted == null)) {
                this.getLoggedInUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLoggedInUserOperationCompleted);
            }
            // A one-slot array, because the request carries only the session.
            this.InvokeAsync("getLoggedInUser", new object[] {
                        arg0}, this.getLoggedInUserOperationCompleted, userState);
        }

        /// <summary>
        /// The typed args receive Results so that a handler can read the string from slot 0 once
        /// Error is null.
        /// </summary>
        private void OngetLoggedInUserOperationCompleted(object arg) {
            if ((this.getLoggedInUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLoggedInUserCompleted(this, new getLoggedInUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public sessionId startSession(string arg0, string arg1) {
            // The only operation here that takes no sessionId. Its two strings are sent in order
            // as arg0 then arg1, so swapping them changes which element each value fills. The
            // returned sessionId is the value every other operation here takes first.
            object[] results = this.Invoke("startSession", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the sessionId decoded from the return element.
            return ((sessionId)(results[0]));
        }

        /// <remarks/>
        public void startSessionAsync(string arg0, string arg1) {
            // Forwards with a null userState.
            this.startSessionAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void startSessionAsync(string arg0, string arg1, object userState) {
            // Lazily creates the callback, as the other starters do.
            if ((this.startSessionOperationCompleted == null)) {
                this.startSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstartSessionOperationCompleted);
            }
            // The same two strings in the same order as the blocking startSession.
            this.InvokeAsync("startSession", new object[] {
                        arg0,
                        arg1}, this.startSessionOperationCompleted, userState);
        }

        /// <summary>
        /// The typed args receive Results, so the new sessionId can be read from them after
        /// checking Error.
        /// </summary>
        private void OnstartSessionOperationCompleted(object arg) {
            if ((this.startSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.startSessionCompleted(this, new startSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public perspectiveInfo2 getPerspectiveInfo2(sessionId arg0, objectId arg1) {
            // Sends the session and one id, and gets back a single perspectiveInfo2 object decoded
            // from the return element.
            object[] results = this.Invoke("getPerspectiveInfo2", new object[] {
                        arg0,
                        arg1});
            // Slot 0 is the decoded object; with one return part there is nothing else to read.
            return ((perspectiveInfo2)(results[0]));
        }

        /// <remarks/>
        public void getPerspectiveInfo2Async(sessionId arg0, objectId arg1) {
            // Null userState, with the same concurrency limit as the other short overloads.
            this.getPerspectiveInfo2Async(arg0, arg1, null);
        }

        /// <remarks/>
        public void getPerspectiveInfo2Async(sessionId arg0, objectId arg1, object userState) {
            // The delegate is cached in a per-operation field and reused.
            if ((this.getPerspectiveInfo2OperationCompleted == null)) {
                this.getPerspectiveInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPerspectiveInfo2OperationCompleted);
            }
            // Two slots, in the order of the blocking getPerspectiveInfo2 parameters.
            this.InvokeAsync("getPerspectiveInfo2", new object[] {
                        arg0,
                        arg1}, this.getPerspectiveInfo2OperationCompleted, userState);
        }

        /// <summary>
        /// Raises getPerspectiveInfo2Completed with the raw Results; Error should be checked before
        /// reading slot 0.
        /// </summary>
        private void OngetPerspectiveInfo2OperationCompleted(object arg) {
            if ((this.getPerspectiveInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPerspectiveInfo2Completed(this, new getPerspectiveInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSystemVariablesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] systemVariableInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Like setUsersInfo, this sends parallel arrays of ids and values plus a string list,
            // returns nothing, and does no length check on the client.
            this.Invoke("setSystemVariablesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <remarks/>
        public void setSystemVariablesInfoAsync(sessionId arg0, objectId[] arg1, systemVariableInfo[] arg2, string[] arg3) {
            // Forwards with null as userState.
            this.setSystemVariablesInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setSystemVariablesInfoAsync(sessionId arg0, objectId[] arg1, systemVariableInfo[] arg2, string[] arg3, object userState) {
            // Caches the callback the first time this operation runs asynchronously.
            if ((this.setSystemVariablesInfoOperationCompleted == null)) {
                this.setSystemVariablesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSystemVariablesInfoOperationCompleted);
            }
            // Keeps the same four-slot order as the blocking form.
            this.InvokeAsync("setSystemVariablesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSystemVariablesInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Void completion, reported through the plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnsetSystemVariablesInfoOperationCompleted(object arg) {
            if ((this.setSystemVariablesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSystemVariablesInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getModules(sessionId arg0, objectId arg1) {
            // Returns only ids, decoded from an item-wrapped return array. For example, a reply
            // holding three item elements yields an objectId[] of length 3.
            object[] results = this.Invoke("getModules", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the array as a whole.
            return ((objectId[])(results[0]));
        }

        /// <remarks/>
        public void getModulesAsync(sessionId arg0, objectId arg1) {
            // Null userState passes through to the full overload.
            this.getModulesAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void getModulesAsync(sessionId arg0, objectId arg1, object userState) {
            // Lazily creates the delegate for getModules.
            if ((this.getModulesOperationCompleted == null)) {
                this.getModulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetModulesOperationCompleted);
            }
            // Two slots: the session, then the id being queried.
            this.InvokeAsync("getModules", new object[] {
                        arg0,
                        arg1}, this.getModulesOperationCompleted, userState);
        }

        /// <summary>
        /// The typed args receive the reply array, from which the id list is read.
        /// </summary>
        private void OngetModulesOperationCompleted(object arg) {
            if ((this.getModulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getModulesCompleted(this, new getModulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllSystemVariables(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Takes the session and a string list, with the same item wrapping as
            // unsubscribeSystem; nothing comes back.
            this.Invoke("unsubscribeAllSystemVariables", new object[] {
                        arg0,
                        arg1});
        }

        /// <remarks/>
        public void unsubscribeAllSystemVariablesAsync(sessionId arg0, string[] arg1) {
            // Forwards with null userState.
            this.unsubscribeAllSystemVariablesAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void unsubscribeAllSystemVariablesAsync(sessionId arg0, string[] arg1, object userState) {
            // The callback is created once per proxy instance for this operation.
            if ((this.unsubscribeAllSystemVariablesOperationCompleted == null)) {
                this.unsubscribeAllSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllSystemVariablesOperationCompleted);
            }
            // Two slots, mirroring the blocking call.
            this.InvokeAsync("unsubscribeAllSystemVariables", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllSystemVariablesOperationCompleted, userState);
        }

        /// <summary>
        /// Completion without a result, as for the other void operations.
        /// </summary>
        private void OnunsubscribeAllSystemVariablesOperationCompleted(object arg) {
            if ((this.unsubscribeAllSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeAllSystemVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSnapshotInfo(sessionId arg0, objectId arg1, snapshotInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Sends one snapshotInfo for one id, plus a string list in arg3; it has the same shape
            // as setWebSourceDetail and setWindowInfo.
            this.Invoke("setSnapshotInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <remarks/>
        public void setSnapshotInfoAsync(sessionId arg0, objectId arg1, snapshotInfo arg2, string[] arg3) {
            // Null userState.
            this.setSnapshotInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setSnapshotInfoAsync(sessionId arg0, objectId arg1, snapshotInfo arg2, string[] arg3, object userState) {
            // Lazy delegate creation, as elsewhere.
            if ((this.setSnapshotInfoOperationCompleted == null)) {
                this.setSnapshotInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSnapshotInfoOperationCompleted);
            }
            // The four slots stay in parameter order.
            this.InvokeAsync("setSnapshotInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSnapshotInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Reports only error, cancellation and userState.
        /// </summary>
        private void OnsetSnapshotInfoOperationCompleted(object arg) {
            if ((this.setSnapshotInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSnapshotInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWindowInfo(sessionId arg0, objectId arg1, windowInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Same four-argument set pattern: session, target id, detail object, string list.
            // Nothing is returned.
            this.Invoke("setWindowInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <remarks/>
        public void setWindowInfoAsync(sessionId arg0, objectId arg1, windowInfo arg2, string[] arg3) {
            // Forwards with a null userState.
            this.setWindowInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setWindowInfoAsync(sessionId arg0, objectId arg1, windowInfo arg2, string[] arg3, object userState) {
            // Caches the delegate on first use.
            if ((this.setWindowInfoOperationCompleted == null)) {
                this.setWindowInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWindowInfoOperationCompleted);
            }
            // Slot order must match setWindowInfo's parameters.
            this.InvokeAsync("setWindowInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWindowInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Void completion handler.
        /// </summary>
        private void OnsetWindowInfoOperationCompleted(object arg) {
            if ((this.setWindowInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setWindowInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listSessionsByUserName(sessionId arg0, string arg1) {
            // Sends a session and a name string, and returns ids in the same item-wrapped array
            // form as getModules.
            object[] results = this.Invoke("listSessionsByUserName", new object[] {
                        arg0,
                        arg1});
            // Slot 0 is the id array.
            return ((objectId[])(results[0]));
        }

        /// <remarks/>
        public void listSessionsByUserNameAsync(sessionId arg0, string arg1) {
            // Null userState.
            this.listSessionsByUserNameAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void listSessionsByUserNameAsync(sessionId arg0, string arg1, object userState) {
            // The callback is cached for reuse.
            if ((this.listSessionsByUserNameOperationCompleted == null)) {
                this.listSessionsByUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistSessionsByUserNameOperationCompleted);
            }
            // Session first, then the name string.
            this.InvokeAsync("listSessionsByUserName", new object[] {
                        arg0,
                        arg1}, this.listSessionsByUserNameOperationCompleted, userState);
        }

        /// <summary>
        /// The typed args receive Results, from which the id array is read.
        /// </summary>
        private void OnlistSessionsByUserNameOperationCompleted(object arg) {
            if ((this.listSessionsByUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listSessionsByUserNameCompleted(this, new listSessionsByUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createDisplay(sessionId arg0, string arg1, string arg2, bool arg3) {
            // Values are positional: createDisplay(s, "a", "b", true) builds {s, "a", "b", true},
            // which is written as arg0 to arg3. The bool is serialized as an XML boolean.
            object[] results = this.Invoke("createDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // Slot 0 holds the objectId returned for the new display.
            return ((objectId)(results[0]));
        }

        /// <remarks/>
        public void createDisplayAsync(sessionId arg0, string arg1, string arg2, bool arg3) {
            // Forwards with null userState.
            this.createDisplayAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void createDisplayAsync(sessionId arg0, string arg1, string arg2, bool arg3, object userState) {
            // Lazily creates the delegate.
            if ((this.createDisplayOperationCompleted == null)) {
                this.createDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDisplayOperationCompleted);
            }
            // Four slots in the same order as the blocking form.
            this.InvokeAsync("createDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createDisplayOperationCompleted, userState);
        }

        /// <summary>
        /// The typed args receive Results, from which the new display's objectId is read.
        /// </summary>
        private void OncreateDisplayOperationCompleted(object arg) {
            if ((this.createDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createDisplayCompleted(this, new createDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public roleInfo[] listRolesInfo(sessionId arg0) {
            // Takes only the session and returns an item-wrapped array of roleInfo records.
            object[] results = this.Invoke("listRolesInfo", new object[] {
                        arg0});
            // Slot 0 is the entire array.
            return ((roleInfo[])(results[0]));
        }

        /// <remarks/>
        public void listRolesInfoAsync(sessionId arg0) {
            // Null userState.
            this.listRolesInfoAsync(arg0, null);
        }

        /// <remarks/>
        public void listRolesInfoAsync(sessionId arg0, object userState) {
            // The delegate is created on first use and reused afterwards.
            if ((this.listRolesInfoOperationCompleted == null)) {
                this.listRolesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistRolesInfoOperationCompleted);
            }
            // A one-slot array holding just the session.
            this.InvokeAsync("listRolesInfo", new object[] {
                        arg0}, this.listRolesInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Raises listRolesInfoCompleted with the raw reply array.
        /// </summary>
        private void OnlistRolesInfoOperationCompleted(object arg) {
            if ((this.listRolesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listRolesInfoCompleted(this, new listRolesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createScreenScrapeSource2(sessionId arg0, sourceInfo2 arg1, screenScrapeSourceDetail2 arg2) {
            // Unlike createApplicationWindow3, no objectId goes in; the source is described only
            // by arg1 and arg2, and its new id comes back.
            object[] results = this.Invoke("createScreenScrapeSource2", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Slot 0 holds the returned objectId.
            return ((objectId)(results[0]));
        }

        /// <remarks/>
        public void createScreenScrapeSource2Async(sessionId arg0, sourceInfo2 arg1, screenScrapeSourceDetail2 arg2) {
            // Forwards with a null userState.
            this.createScreenScrapeSource2Async(arg0, arg1, arg2, null);
        }

        /// <remarks/>
        public void createScreenScrapeSource2Async(sessionId arg0, sourceInfo2 arg1, screenScrapeSourceDetail2 arg2, object userState) {
            // Caches the callback for this operation.
            if ((this.createScreenScrapeSource2OperationCompleted == null)) {
                this.createScreenScrapeSource2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateScreenScrapeSource2OperationCompleted);
            }
            // Three slots in parameter order.
            this.InvokeAsync("createScreenScrapeSource2", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createScreenScrapeSource2OperationCompleted, userState);
        }

        /// <summary>
        /// The typed args receive Results, from which the new source's id is read.
        /// </summary>
        private void OncreateScreenScrapeSource2OperationCompleted(object arg) {
            if ((this.createScreenScrapeSource2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createScreenScrapeSource2Completed(this, new createScreenScrapeSource2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setPerspectiveInfo(sessionId arg0, objectId arg1, perspectiveInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Sends a perspectiveInfo for one id, plus a string list; it returns nothing and
            // throws on a fault.
            this.Invoke("setPerspectiveInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <remarks/>
        public void setPerspectiveInfoAsync(sessionId arg0, objectId arg1, perspectiveInfo arg2, string[] arg3) {
            // Null userState.
            this.setPerspectiveInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setPerspectiveInfoAsync(sessionId arg0, objectId arg1, perspectiveInfo arg2, string[] arg3, object userState) {
            // Lazily creates the delegate.
            if ((this.setPerspectiveInfoOperationCompleted == null)) {
                this.setPerspectiveInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPerspectiveInfoOperationCompleted);
            }
            // Four slots, mirroring the blocking call.
            this.InvokeAsync("setPerspectiveInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setPerspectiveInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Void completion handler with no result.
        /// </summary>
        private void OnsetPerspectiveInfoOperationCompleted(object arg) {
            if ((this.setPerspectiveInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setPerspectiveInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setStaticTextDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] staticTextDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Parallel arrays of ids and decorator details plus a string list, sent as three
            // item-wrapped lists; lengths are not compared on the client.
            this.Invoke("setStaticTextDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <remarks/>
        public void setStaticTextDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, staticTextDecoratorDetail[] arg2, string[] arg3) {
            // Forwards to the overload that also takes userState, passing null.
            this.setStaticTextDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
    }
}

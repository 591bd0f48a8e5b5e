/*
 * Exposes remote operations on squid mode configuration, perspective windows, decorators, system
 * variables, web and screen-scrape sources, subscriptions and roles, plus searches, as members of
 * a SOAP over HTTP client. Each operation has a blocking method that calls Invoke and, when the
 * operation returns a value, casts the first result slot. It also has two Async overloads that
 * start InvokeAsync with a SendOrPostCallback field created on first use. A private handler turns
 * the finished call's InvokeCompletedEventArgs into the operation's Completed event. The operation
 * name string, the attributes on the blocking method and its parameter names together fix the
 * message on the wire, so they must change together.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public squidModeConfigurationInfo getSquidModeConfigurationInfo(sessionId arg0, objectId arg1) {
            // Invoke finds this operation's SOAP description by the name string, so the string
            // must equal the name of the method carrying the SoapRpcMethod attribute. The array
            // elements are serialized in order as RPC/literal parts named after the parameters,
            // here arg0 and arg1, inside a wrapper element in the request namespace. The call
            // blocks until the HTTP response arrives; a SOAP fault is thrown as a SoapException
            // and a transport failure as a WebException instead of producing results.
            object[] results = this.Invoke("getSquidModeConfigurationInfo", new object[] {
                        arg0,
                        arg1});
            // Slot 0 of the results array holds the value read from the response element named
            // "return", as set by the return attribute above. Later slots would hold out values,
            // but this operation has none. The cast throws InvalidCastException only if the
            // deserialized object is not of the declared type.
            return ((squidModeConfigurationInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getSquidModeConfigurationInfoAsync(sessionId arg0, objectId arg1) {
            // Passing null as user state limits this overload to one outstanding call at a time.
            // The base class rejects a second pending call whose state matches one already in
            // flight, and null counts as a single shared state. Overlapping calls therefore need
            // the three-argument overload with a distinct state object each time.
            this.getSquidModeConfigurationInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getSquidModeConfigurationInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // The callback delegate is created on first use and kept in this field, so later
            // asynchronous calls of this operation reuse one delegate instead of allocating a new
            // one per call.
            if ((this.getSquidModeConfigurationInfoOperationCompleted == null)) {
                this.getSquidModeConfigurationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSquidModeConfigurationInfoOperationCompleted);
            }
            // InvokeAsync returns at once. It uses the same name string as the blocking method, so
            // the message shape comes from that method's attributes and parameter names, which is
            // why this overload carries no SOAP attributes of its own. The callback later runs
            // through the synchronization context captured at this point, for example the UI
            // thread of a forms application. The userState object given here can be passed to the
            // base class CancelAsync to cancel this pending call, which then completes with
            // Cancelled set.
            this.InvokeAsync("getSquidModeConfigurationInfo", new object[] {
                        arg0,
                        arg1}, this.getSquidModeConfigurationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs as the callback handed to InvokeAsync, so it executes on the synchronization
        /// context captured when the request started, not on the network thread. The cast of arg
        /// relies on the base class passing its InvokeCompletedEventArgs.
        /// </summary>
        private void OngetSquidModeConfigurationInfoOperationCompleted(object arg) {
            // With no handler attached, the outcome of the call, including any error in Error,
            // goes nowhere. Nothing is rethrown on this asynchronous path, so failures are seen
            // only by subscribers.
            if ((this.getSquidModeConfigurationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, Error, Cancelled and UserState are handed to the
                // operation-specific args type, which gives handlers the typed return value. The
                // sender is this proxy, so one handler attached to several proxies can tell them
                // apart.
                this.getSquidModeConfigurationInfoCompleted(this, new getSquidModeConfigurationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setPerspectiveWindowDetail(sessionId arg0, objectId arg1, perspectiveWindowDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The object array that Invoke returns is discarded because this operation has no
            // return value. The call still blocks until the response arrives and still throws on a
            // SOAP fault. arg3, like every array parameter marked with XmlArrayItem "item" and
            // unqualified form, is written as a wrapper element with one unqualified item child
            // per entry.
            this.Invoke("setPerspectiveWindowDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setPerspectiveWindowDetailAsync(sessionId arg0, objectId arg1, perspectiveWindowDetail arg2, string[] arg3) {
            // Same single-pending-call limit as the other null-state overloads; use the
            // five-argument form for concurrent calls.
            this.setPerspectiveWindowDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setPerspectiveWindowDetailAsync(sessionId arg0, objectId arg1, perspectiveWindowDetail arg2, string[] arg3, object userState) {
            // Each operation keeps its own callback field, so completions of different operations
            // are routed to their own handlers, even when several are in flight.
            if ((this.setPerspectiveWindowDetailOperationCompleted == null)) {
                this.setPerspectiveWindowDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetPerspectiveWindowDetailOperationCompleted);
            }
            // The argument order in this array must match the blocking method's parameter order,
            // because the base class maps array positions to the serialized parameter descriptions
            // of that method by index.
            this.InvokeAsync("setPerspectiveWindowDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setPerspectiveWindowDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Operations without a return value complete with a plain AsyncCompletedEventArgs, so
        /// handlers get no result, only success or failure and the caller's state.
        /// </summary>
        private void OnsetPerspectiveWindowDetailOperationCompleted(object arg) {
            if ((this.setPerspectiveWindowDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error before treating the update as applied, since a fault
                // on the asynchronous path arrives here instead of being thrown.
                this.setPerspectiveWindowDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string getGeneratedPerspectiveName(sessionId arg0, string arg1) {
            // Sends the session value and a plain string as the two parts and expects a single
            // string in the "return" element of the response.
            object[] results = this.Invoke("getGeneratedPerspectiveName", new object[] {
                        arg0,
                        arg1});
            // A string cast of null succeeds, so if the response carries no value the caller
            // receives null rather than an exception, and should allow for it.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getGeneratedPerspectiveNameAsync(sessionId arg0, string arg1) {
            // Delegates with null state, so only one such call can be pending on this proxy at a
            // time.
            this.getGeneratedPerspectiveNameAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getGeneratedPerspectiveNameAsync(sessionId arg0, string arg1, object userState) {
            // The delegate is created on first use, just like those of the other operations.
            if ((this.getGeneratedPerspectiveNameOperationCompleted == null)) {
                this.getGeneratedPerspectiveNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGeneratedPerspectiveNameOperationCompleted);
            }
            // Started without waiting; the typed string result reaches handlers through
            // getGeneratedPerspectiveNameCompletedEventArgs built from Results.
            this.InvokeAsync("getGeneratedPerspectiveName", new object[] {
                        arg0,
                        arg1}, this.getGeneratedPerspectiveNameOperationCompleted, userState);
        }
        
        private void OngetGeneratedPerspectiveNameOperationCompleted(object arg) {
            if ((this.getGeneratedPerspectiveNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw Results array so that handlers read the string through the typed
                // args instead of indexing the array themselves.
                this.getGeneratedPerspectiveNameCompleted(this, new getGeneratedPerspectiveNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setStatusImageDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] statusImageDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Three arrays travel side by side as separate wrapper elements: object ids, decorator
            // details and strings. The proxy checks neither their lengths nor whether they line
            // up, so the caller is responsible for passing them in matching order.
            this.Invoke("setStatusImageDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setStatusImageDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, statusImageDecoratorDetail[] arg2, string[] arg3) {
            // Forwards with null state; an overlapping call with null state is rejected by the
            // base class while this one is still pending.
            this.setStatusImageDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setStatusImageDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, statusImageDecoratorDetail[] arg2, string[] arg3, object userState) {
            if ((this.setStatusImageDecoratorsDetailOperationCompleted == null)) {
                this.setStatusImageDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStatusImageDecoratorsDetailOperationCompleted);
            }
            // The three arrays are passed by reference in the argument array. Changing them before
            // serialization runs in the background could change what is sent, so callers should
            // leave them untouched until completion.
            this.InvokeAsync("setStatusImageDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setStatusImageDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OnsetStatusImageDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setStatusImageDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion carries no payload; Error is set if the server faulted or the
                // transport failed.
                this.setStatusImageDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unshareAllPerspectivesFromDisplay(sessionId arg0, objectId arg1) {
            // Only the session and one object id are sent. The blocking call returns nothing but
            // still throws if the server reports a fault.
            this.Invoke("unshareAllPerspectivesFromDisplay", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void unshareAllPerspectivesFromDisplayAsync(sessionId arg0, objectId arg1) {
            // Shares the null-state restriction described for the other two-argument async
            // overloads.
            this.unshareAllPerspectivesFromDisplayAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void unshareAllPerspectivesFromDisplayAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.unshareAllPerspectivesFromDisplayOperationCompleted == null)) {
                this.unshareAllPerspectivesFromDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunshareAllPerspectivesFromDisplayOperationCompleted);
            }
            // Reuses the cached callback so that completion arrives through
            // unshareAllPerspectivesFromDisplayCompleted.
            this.InvokeAsync("unshareAllPerspectivesFromDisplay", new object[] {
                        arg0,
                        arg1}, this.unshareAllPerspectivesFromDisplayOperationCompleted, userState);
        }
        
        private void OnunshareAllPerspectivesFromDisplayOperationCompleted(object arg) {
            // If no one subscribes, a failed unshare on this asynchronous path goes unnoticed.
            if ((this.unshareAllPerspectivesFromDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unshareAllPerspectivesFromDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSquidModeConfiguration(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Sends a single object id together with a string array written as unqualified item
            // elements. There is no return value, so success is signalled only by the absence of
            // an exception.
            this.Invoke("subscribeSquidModeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void subscribeSquidModeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2) {
            // Forwards with null state, so only one such call can be pending at a time.
            this.subscribeSquidModeConfigurationAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void subscribeSquidModeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.subscribeSquidModeConfigurationOperationCompleted == null)) {
                this.subscribeSquidModeConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSquidModeConfigurationOperationCompleted);
            }
            // The argument order matches the blocking method: session, object id, string array.
            this.InvokeAsync("subscribeSquidModeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeSquidModeConfigurationOperationCompleted, userState);
        }
        
        private void OnsubscribeSquidModeConfigurationOperationCompleted(object arg) {
            if ((this.subscribeSquidModeConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs; no result is available to handlers.
                this.subscribeSquidModeConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public systemVariableInfo[] getSystemVariablesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Takes an array of object ids and expects back an array carried in a "return" wrapper
            // element with unqualified item children, as the two return attributes specify.
            object[] results = this.Invoke("getSystemVariablesInfo", new object[] {
                        arg0,
                        arg1});
            // The response array becomes a systemVariableInfo array. The proxy does not check that
            // it has one entry per requested id or keeps their order.
            return ((systemVariableInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getSystemVariablesInfoAsync(sessionId arg0, objectId[] arg1) {
            // Null-state overload, with the same single-pending-call limit.
            this.getSystemVariablesInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getSystemVariablesInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getSystemVariablesInfoOperationCompleted == null)) {
                this.getSystemVariablesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSystemVariablesInfoOperationCompleted);
            }
            // The typed array result reaches handlers through
            // getSystemVariablesInfoCompletedEventArgs.
            this.InvokeAsync("getSystemVariablesInfo", new object[] {
                        arg0,
                        arg1}, this.getSystemVariablesInfoOperationCompleted, userState);
        }
        
        private void OngetSystemVariablesInfoOperationCompleted(object arg) {
            if ((this.getSystemVariablesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSystemVariablesInfoCompleted(this, new getSystemVariablesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWebSourcesDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] webSourceDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Like the decorator update, this sends parallel arrays of ids, details and strings
            // without checking their lengths. The blocking call returns nothing and throws on a
            // fault.
            this.Invoke("setWebSourcesDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setWebSourcesDetailAsync(sessionId arg0, objectId[] arg1, webSourceDetail[] arg2, string[] arg3) {
            // Forwards with null state; overlapping calls need distinct state objects.
            this.setWebSourcesDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setWebSourcesDetailAsync(sessionId arg0, objectId[] arg1, webSourceDetail[] arg2, string[] arg3, object userState) {
            if ((this.setWebSourcesDetailOperationCompleted == null)) {
                this.setWebSourcesDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWebSourcesDetailOperationCompleted);
            }
            // The arrays are referenced, not copied, by the argument array while the background
            // request is being built.
            this.InvokeAsync("setWebSourcesDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWebSourcesDetailOperationCompleted, userState);
        }
        
        private void OnsetWebSourcesDetailOperationCompleted(object arg) {
            if ((this.setWebSourcesDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion without payload; handlers must look at Error to learn whether the
                // update failed.
                this.setWebSourcesDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeApplications(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Sends an array of object ids and a string array; nothing is returned.
            this.Invoke("subscribeApplications", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void subscribeApplicationsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            // Null-state forwarding, with the single-pending-call limit.
            this.subscribeApplicationsAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void subscribeApplicationsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeApplicationsOperationCompleted == null)) {
                this.subscribeApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeApplicationsOperationCompleted);
            }
            // Argument order session, ids, strings must match the blocking method for
            // serialization to line up.
            this.InvokeAsync("subscribeApplications", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeApplicationsOperationCompleted, userState);
        }
        
        private void OnsubscribeApplicationsOperationCompleted(object arg) {
            if ((this.subscribeApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeApplicationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeConfigurationPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Sends only the session and a string array; no object id is involved in this
            // operation.
            this.Invoke("unsubscribeConfigurationPool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void unsubscribeConfigurationPoolAsync(sessionId arg0, string[] arg1) {
            // Forwards with null state.
            this.unsubscribeConfigurationPoolAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void unsubscribeConfigurationPoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeConfigurationPoolOperationCompleted == null)) {
                this.unsubscribeConfigurationPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeConfigurationPoolOperationCompleted);
            }
            // Started in the background; completion goes to unsubscribeConfigurationPoolCompleted.
            this.InvokeAsync("unsubscribeConfigurationPool", new object[] {
                        arg0,
                        arg1}, this.unsubscribeConfigurationPoolOperationCompleted, userState);
        }
        
        private void OnunsubscribeConfigurationPoolOperationCompleted(object arg) {
            if ((this.unsubscribeConfigurationPoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeConfigurationPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllApplications(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Same shape as the pool unsubscribe: a session plus a string array and no return
            // value.
            this.Invoke("subscribeAllApplications", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeAllApplicationsAsync(sessionId arg0, string[] arg1) {
            // Forwards with null state, so one call at a time.
            this.subscribeAllApplicationsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void subscribeAllApplicationsAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeAllApplicationsOperationCompleted == null)) {
                this.subscribeAllApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllApplicationsOperationCompleted);
            }
            // The cached callback routes completion to subscribeAllApplicationsCompleted.
            this.InvokeAsync("subscribeAllApplications", new object[] {
                        arg0,
                        arg1}, this.subscribeAllApplicationsOperationCompleted, userState);
        }
        
        private void OnsubscribeAllApplicationsOperationCompleted(object arg) {
            if ((this.subscribeAllApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeAllApplicationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void restore(sessionId arg0, objectId arg1) {
            // Sends a session and one object id. Because the method name is short and generic, the
            // name string here must still exactly equal the method name for Invoke's lookup to
            // work.
            this.Invoke("restore", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void restoreAsync(sessionId arg0, objectId arg1) {
            // Null-state forwarding; overlapping restore calls need distinct state objects.
            this.restoreAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void restoreAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.restoreOperationCompleted == null)) {
                this.restoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreOperationCompleted);
            }
            // Started without waiting; errors surface only in restoreCompleted.
            this.InvokeAsync("restore", new object[] {
                        arg0,
                        arg1}, this.restoreOperationCompleted, userState);
        }
        
        private void OnrestoreOperationCompleted(object arg) {
            if ((this.restoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.restoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createSourceNameDecoratorTemplate(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, sourceNameDecoratorDetail arg3) {
            // Sends four parts: the session, a decorator info, a label decorator detail and a
            // source name decorator detail, in that order. It expects a single object id in the
            // "return" element.
            object[] results = this.Invoke("createSourceNameDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The new template's id comes from slot 0. The cast throws only if the deserialized
            // object is not an objectId.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createSourceNameDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, sourceNameDecoratorDetail arg3) {
            // Forwards with null state, so a second creation started before this one completes is
            // rejected unless distinct state is used.
            this.createSourceNameDecoratorTemplateAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void createSourceNameDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, sourceNameDecoratorDetail arg3, object userState) {
            if ((this.createSourceNameDecoratorTemplateOperationCompleted == null)) {
                this.createSourceNameDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSourceNameDecoratorTemplateOperationCompleted);
            }
            // The result id reaches handlers through
            // createSourceNameDecoratorTemplateCompletedEventArgs.
            this.InvokeAsync("createSourceNameDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createSourceNameDecoratorTemplateOperationCompleted, userState);
        }
        
        private void OncreateSourceNameDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createSourceNameDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createSourceNameDecoratorTemplateCompleted(this, new createSourceNameDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchPerspectives(sessionId arg0, string arg1) {
            // Sends a single search string and expects an array of object ids in a "return"
            // wrapper with item children.
            object[] results = this.Invoke("searchPerspectives", new object[] {
                        arg0,
                        arg1});
            // The array may be empty when nothing matches; the proxy itself adds no filtering or
            // paging.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void searchPerspectivesAsync(sessionId arg0, string arg1) {
            // Forwards with null state.
            this.searchPerspectivesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void searchPerspectivesAsync(sessionId arg0, string arg1, object userState) {
            if ((this.searchPerspectivesOperationCompleted == null)) {
                this.searchPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchPerspectivesOperationCompleted);
            }
            // The typed id array reaches handlers through searchPerspectivesCompletedEventArgs.
            this.InvokeAsync("searchPerspectives", new object[] {
                        arg0,
                        arg1}, this.searchPerspectivesOperationCompleted, userState);
        }
        
        private void OnsearchPerspectivesOperationCompleted(object arg) {
            if ((this.searchPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.searchPerspectivesCompleted(this, new searchPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public keyboardShortcutDefaultSettingsInfo getKeyboardShortcutDefaultSettingsInfo(sessionId arg0, objectId arg1) {
            // Sends the session and one object id; the single result comes from the "return"
            // element.
            object[] results = this.Invoke("getKeyboardShortcutDefaultSettingsInfo", new object[] {
                        arg0,
                        arg1});
            // The settings object is whatever the serializer built from the response; the proxy
            // does not validate its contents.
            return ((keyboardShortcutDefaultSettingsInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getKeyboardShortcutDefaultSettingsInfoAsync(sessionId arg0, objectId arg1) {
            // Null-state forwarding with the single-pending-call limit.
            this.getKeyboardShortcutDefaultSettingsInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getKeyboardShortcutDefaultSettingsInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getKeyboardShortcutDefaultSettingsInfoOperationCompleted == null)) {
                this.getKeyboardShortcutDefaultSettingsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeyboardShortcutDefaultSettingsInfoOperationCompleted);
            }
            // Completion delivers the typed settings through
            // getKeyboardShortcutDefaultSettingsInfoCompletedEventArgs.
            this.InvokeAsync("getKeyboardShortcutDefaultSettingsInfo", new object[] {
                        arg0,
                        arg1}, this.getKeyboardShortcutDefaultSettingsInfoOperationCompleted, userState);
        }
        
        private void OngetKeyboardShortcutDefaultSettingsInfoOperationCompleted(object arg) {
            if ((this.getKeyboardShortcutDefaultSettingsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getKeyboardShortcutDefaultSettingsInfoCompleted(this, new getKeyboardShortcutDefaultSettingsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void applyRoleToRecources(sessionId arg0, objectId arg1, roleResourcesDetail arg2) {
            // The operation name string keeps the same spelling as the method name, which Invoke's
            // lookup requires; correcting one without the other breaks the call. Sends a session,
            // an object id and a role resources detail, and returns nothing.
            this.Invoke("applyRoleToRecources", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void applyRoleToRecourcesAsync(sessionId arg0, objectId arg1, roleResourcesDetail arg2) {
            // Forwards with null state.
            this.applyRoleToRecourcesAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void applyRoleToRecourcesAsync(sessionId arg0, objectId arg1, roleResourcesDetail arg2, object userState) {
            if ((this.applyRoleToRecourcesOperationCompleted == null)) {
                this.applyRoleToRecourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnapplyRoleToRecourcesOperationCompleted);
            }
            // The argument order session, id, detail must match the blocking method.
            this.InvokeAsync("applyRoleToRecources", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.applyRoleToRecourcesOperationCompleted, userState);
        }
        
        private void OnapplyRoleToRecourcesOperationCompleted(object arg) {
            if ((this.applyRoleToRecourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result; handlers learn of failure only through Error.
                this.applyRoleToRecourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public screenScrapeSourceDetail[] getScreenScrapeSourcesDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Takes an id array and returns a detail array wrapped as "return" with item children.
            object[] results = this.Invoke("getScreenScrapeSourcesDetail", new object[] {
                        arg0,
                        arg1});
            // The cast yields the deserialized screenScrapeSourceDetail array. The proxy does not
            // check that it lines up with the requested ids.
            return ((screenScrapeSourceDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void getScreenScrapeSourcesDetailAsync(sessionId arg0, objectId[] arg1) {
            // Null-state forwarding.
            this.getScreenScrapeSourcesDetailAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getScreenScrapeSourcesDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getScreenScrapeSourcesDetailOperationCompleted == null)) {
                this.getScreenScrapeSourcesDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScreenScrapeSourcesDetailOperationCompleted);
            }
            // The typed array reaches handlers through
            // getScreenScrapeSourcesDetailCompletedEventArgs.
            this.InvokeAsync("getScreenScrapeSourcesDetail", new object[] {
                        arg0,
                        arg1}, this.getScreenScrapeSourcesDetailOperationCompleted, userState);
        }
        
        private void OngetScreenScrapeSourcesDetailOperationCompleted(object arg) {
            if ((this.getScreenScrapeSourcesDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScreenScrapeSourcesDetailCompleted(this, new getScreenScrapeSourcesDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchDecorators(sessionId arg0, string arg1) {
            // Sends a search string and returns matching decorator ids as an array wrapped in
            // "return".
            object[] results = this.Invoke("searchDecorators", new object[] {
                        arg0,
                        arg1});
            // The array comes straight from the response, with no ordering or deduplication
            // applied by the proxy.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void searchDecoratorsAsync(sessionId arg0, string arg1) {
            // Null state limits this to one pending call at a time.
            this.searchDecoratorsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void searchDecoratorsAsync(sessionId arg0, string arg1, object userState) {
            if ((this.searchDecoratorsOperationCompleted == null)) {
                this.searchDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchDecoratorsOperationCompleted);
            }
            // Started in the background; completion goes through the cached callback.
            this.InvokeAsync("searchDecorators", new object[] {
                        arg0,
                        arg1}, this.searchDecoratorsOperationCompleted, userState);
        }
        
        private void OnsearchDecoratorsOperationCompleted(object arg) {
            if ((this.searchDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so that handlers read the ids through
                // searchDecoratorsCompletedEventArgs; the sender is this proxy.
                this.searchDecoratorsCompleted(this, new searchDecoratorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

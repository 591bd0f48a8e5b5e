/*
 * Exposes remote SOAP operations of a perspective-management service as a client proxy built on
 * SoapHttpClientProtocol. Each operation has a blocking method that passes its arguments to Invoke
 * and casts the first result, plus two Async overloads that start the same call through
 * InvokeAsync. When an async call finishes, a private handler unpacks InvokeCompletedEventArgs and
 * raises that operation's Completed event. Each operation keeps its own SendOrPostCallback field,
 * created on its first async call and reused after that. An operation's method, its Async
 * overloads and its handler must all use the same operation-name string.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when an async listOfAssociatedPerspectives call finishes; it turns the library's
        /// generic completion data into the typed event arguments that subscribers of
        /// listOfAssociatedPerspectivesCompleted expect.
        /// </summary>
        private void OnlistOfAssociatedPerspectivesOperationCompleted(object arg) {
            // With no subscriber attached, the completion is dropped, and any error it carries is
            // never seen.
            if ((this.listOfAssociatedPerspectivesCompleted != null)) {
                // InvokeAsync gives its callback a plain object, so the cast recovers the Results,
                // Error, Cancelled and UserState fields the library filled in.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed along with the other fields so the typed event args can expose
                // the returned data; the sender is this proxy, so one handler can serve several
                // proxy instances.
                this.listOfAssociatedPerspectivesCompleted(this, new listOfAssociatedPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// An empty action string, the request and response namespaces, and Literal use fix how the
        /// SOAP envelope for this call is written and how the reply is read.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllWindows(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocks until the reply arrives; a SOAP fault comes back as an exception instead of a
            // return value. The name string must equal this method's name, because the base class
            // looks up the call's metadata by that name, and the array must list the arguments in
            // parameter order.
            this.Invoke("unsubscribeAllWindows", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Forwards with a null userState, so a caller who never needs to tell concurrent calls
        /// apart can skip the token.
        /// </summary>
        public void unsubscribeAllWindowsAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeAllWindowsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Starts unsubscribeAllWindows without blocking and returns at once; the outcome arrives
        /// only through unsubscribeAllWindowsCompleted, so subscribe before calling or the result
        /// is lost.
        /// </summary>
        public void unsubscribeAllWindowsAsync(sessionId arg0, string[] arg1, object userState) {
            // The delegate is built on the first async call and kept in the field, so later calls
            // reuse one instance instead of allocating a new one each time.
            if ((this.unsubscribeAllWindowsOperationCompleted == null)) {
                this.unsubscribeAllWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllWindowsOperationCompleted);
            }
            // userState rides with the request and comes back unchanged in the completion args,
            // letting a handler match each reply to the call that started it.
            this.InvokeAsync("unsubscribeAllWindows", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllWindowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The server sends back no data for this operation, so the handler reports only success,
        /// failure or cancellation.
        /// </summary>
        private void OnunsubscribeAllWindowsOperationCompleted(object arg) {
            if ((this.unsubscribeAllWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plain AsyncCompletedEventArgs is used because there is no Results payload to
                // expose; callers inspect Error to learn whether the call failed.
                this.unsubscribeAllWindowsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string[] parameter carries an "item" XmlArrayItem with Unqualified form, so an array
        /// such as {"a","b"} is written as two item elements without a namespace prefix.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDisplayInfo(sessionId arg0, objectId arg1, displayInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The four arguments are packed in declared order; reordering this array would send
            // each value under the wrong parameter element.
            this.Invoke("setDisplayInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Same as the five-argument overload with userState set to null.
        /// </summary>
        public void setDisplayInfoAsync(sessionId arg0, objectId arg1, displayInfo arg2, string[] arg3) {
            this.setDisplayInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Launches setDisplayInfo in the background; like the blocking form it yields no value,
        /// and completion is signalled through setDisplayInfoCompleted.
        /// </summary>
        public void setDisplayInfoAsync(sessionId arg0, objectId arg1, displayInfo arg2, string[] arg3, object userState) {
            // Built once and kept in the field, so repeated setDisplayInfoAsync calls share a
            // single callback instance.
            if ((this.setDisplayInfoOperationCompleted == null)) {
                this.setDisplayInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDisplayInfoOperationCompleted);
            }
            // The operation name must match the blocking method's name so InvokeAsync finds the
            // same SOAP metadata the synchronous path uses.
            this.InvokeAsync("setDisplayInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDisplayInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the library's completion data into a setDisplayInfoCompleted notification, if
        /// anyone is listening.
        /// </summary>
        private void OnsetDisplayInfoOperationCompleted(object arg) {
            if ((this.setDisplayInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded; any Results content is
                // ignored because the operation returns nothing.
                this.setDisplayInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attributes name the wrapping response element "return" and each array entry
        /// "item", matching how the reply array is expected to be laid out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] copyDisplays(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the array of ids, and waits for the reply; Invoke returns the
            // deserialized response values as an object array.
            object[] results = this.Invoke("copyDisplays", new object[] {
                        arg0,
                        arg1});
            // Element 0 holds the single return value; for example, a reply with two item entries
            // becomes an objectId[] of length two after this cast.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Shortcut that starts copyDisplays with no userState.
        /// </summary>
        public void copyDisplaysAsync(sessionId arg0, objectId[] arg1) {
            this.copyDisplaysAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Asynchronous copyDisplays; the new ids reach the caller only through
        /// copyDisplaysCompleted, not as a return value.
        /// </summary>
        public void copyDisplaysAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.copyDisplaysOperationCompleted == null)) {
                this.copyDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyDisplaysOperationCompleted);
            }
            // The callback field set just above is what the library calls when this request
            // completes.
            this.InvokeAsync("copyDisplays", new object[] {
                        arg0,
                        arg1}, this.copyDisplaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in copyDisplaysCompletedEventArgs so subscribers can read the
        /// returned ids.
        /// </summary>
        private void OncopyDisplaysOperationCompleted(object arg) {
            if ((this.copyDisplaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results is handed over whole; the typed args pick the objectId[] from
                // it.
                this.copyDisplaysCompleted(this, new copyDisplaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one objectId rather than an array, so arg1 has no XmlArrayItem mapping, while the
        /// returned array uses "return" and "item" element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listOfAssociatedDisplaysWithTiler(sessionId arg0, objectId arg1) {
            // Blocking call carrying the session and a single object id.
            object[] results = this.Invoke("listOfAssociatedDisplaysWithTiler", new object[] {
                        arg0,
                        arg1});
            // The cast assumes the reply was deserialized as objectId[]; results[0] is that array.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Calls the three-argument form with userState null.
        /// </summary>
        public void listOfAssociatedDisplaysWithTilerAsync(sessionId arg0, objectId arg1) {
            this.listOfAssociatedDisplaysWithTilerAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Non-blocking version; the ids arrive through listOfAssociatedDisplaysWithTilerCompleted.
        /// </summary>
        public void listOfAssociatedDisplaysWithTilerAsync(sessionId arg0, objectId arg1, object userState) {
            // Lazy one-time creation of the shared completion delegate.
            if ((this.listOfAssociatedDisplaysWithTilerOperationCompleted == null)) {
                this.listOfAssociatedDisplaysWithTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfAssociatedDisplaysWithTilerOperationCompleted);
            }
            // Queues the request with the cached callback and the caller's token.
            this.InvokeAsync("listOfAssociatedDisplaysWithTiler", new object[] {
                        arg0,
                        arg1}, this.listOfAssociatedDisplaysWithTilerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises listOfAssociatedDisplaysWithTilerCompleted with typed args built from the raw
        /// completion, skipped when no handler is attached.
        /// </summary>
        private void OnlistOfAssociatedDisplaysWithTilerOperationCompleted(object arg) {
            if ((this.listOfAssociatedDisplaysWithTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on so the typed args can expose the objectId[] reply.
                this.listOfAssociatedDisplaysWithTilerCompleted(this, new listOfAssociatedDisplaysWithTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a plain string as its second argument and returns an array of objectId under the
        /// "return" and "item" element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchSystemVariableByType(sessionId arg0, string arg1) {
            // arg1 is a single string, so it is written as one element, not as an item list.
            object[] results = this.Invoke("searchSystemVariableByType", new object[] {
                        arg0,
                        arg1});
            // The first response value is cast to objectId[]; with no matches it is whatever array
            // or value the service returned.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Starts searchSystemVariableByType with no userState.
        /// </summary>
        public void searchSystemVariableByTypeAsync(sessionId arg0, string arg1) {
            this.searchSystemVariableByTypeAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The asynchronous path; the result is read from searchSystemVariableByTypeCompleted args.
        /// </summary>
        public void searchSystemVariableByTypeAsync(sessionId arg0, string arg1, object userState) {
            // The delegate is created once per proxy instance and reused for every later async
            // call of this operation.
            if ((this.searchSystemVariableByTypeOperationCompleted == null)) {
                this.searchSystemVariableByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchSystemVariableByTypeOperationCompleted);
            }
            // Passing the cached callback lets the library report completion back to this proxy.
            this.InvokeAsync("searchSystemVariableByType", new object[] {
                        arg0,
                        arg1}, this.searchSystemVariableByTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion of searchSystemVariableByType to its typed event when a
        /// subscriber exists.
        /// </summary>
        private void OnsearchSystemVariableByTypeOperationCompleted(object arg) {
            if ((this.searchSystemVariableByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.searchSystemVariableByTypeCompleted(this, new searchSystemVariableByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an array of ids and receives an array of applicationWindowDetail; both arrays use
        /// unqualified "item" entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public applicationWindowDetail[] getApplicationWindowsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Blocking request; the reply is deserialized according to the method's return
            // attributes.
            object[] results = this.Invoke("getApplicationWindowsDetail", new object[] {
                        arg0,
                        arg1});
            // results[0] is the detail array; for example, asking about three ids yields whatever
            // entries the service placed in the reply, cast as one array.
            return ((applicationWindowDetail[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes null as userState.
        /// </summary>
        public void getApplicationWindowsDetailAsync(sessionId arg0, objectId[] arg1) {
            this.getApplicationWindowsDetailAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Begins getApplicationWindowsDetail in the background; details come via
        /// getApplicationWindowsDetailCompleted.
        /// </summary>
        public void getApplicationWindowsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getApplicationWindowsDetailOperationCompleted == null)) {
                this.getApplicationWindowsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetApplicationWindowsDetailOperationCompleted);
            }
            // Arguments go in declared order, followed by the shared callback and the caller's
            // token.
            this.InvokeAsync("getApplicationWindowsDetail", new object[] {
                        arg0,
                        arg1}, this.getApplicationWindowsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Packages the finished call into getApplicationWindowsDetailCompletedEventArgs so
        /// handlers can read the returned details.
        /// </summary>
        private void OngetApplicationWindowsDetailOperationCompleted(object arg) {
            if ((this.getApplicationWindowsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getApplicationWindowsDetailCompleted(this, new getApplicationWindowsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three-argument operation with no return value; only the trailing string[] needs the
        /// "item" array mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeDisplet(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Blocks until the server replies; a SOAP fault is raised as an exception.
            this.Invoke("subscribeDisplet", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Delegates to the four-argument overload with a null token.
        /// </summary>
        public void subscribeDispletAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.subscribeDispletAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Starts subscribeDisplet asynchronously; only success, failure or cancellation is
        /// reported.
        /// </summary>
        public void subscribeDispletAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // One-time creation of this operation's callback field.
            if ((this.subscribeDispletOperationCompleted == null)) {
                this.subscribeDispletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeDispletOperationCompleted);
            }
            // The name string ties this request to the metadata of the subscribeDisplet method.
            this.InvokeAsync("subscribeDisplet", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeDispletOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises subscribeDispletCompleted, if subscribed, with no result payload.
        /// </summary>
        private void OnsubscribeDispletOperationCompleted(object arg) {
            if ((this.subscribeDispletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AsyncCompletedEventArgs suffices here, since the operation returns nothing.
                this.subscribeDispletCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the session and a string array serialized as unqualified item elements; returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribePerspectivePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Synchronous send; returns once the server answers.
            this.Invoke("subscribePerspectivePool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Starts subscribePerspectivePool with a null userState.
        /// </summary>
        public void subscribePerspectivePoolAsync(sessionId arg0, string[] arg1) {
            this.subscribePerspectivePoolAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Background version; callers learn the outcome only from
        /// subscribePerspectivePoolCompleted.
        /// </summary>
        public void subscribePerspectivePoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribePerspectivePoolOperationCompleted == null)) {
                this.subscribePerspectivePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribePerspectivePoolOperationCompleted);
            }
            // Queues the call with the cached callback so the completion handler below is invoked
            // when it ends.
            this.InvokeAsync("subscribePerspectivePool", new object[] {
                        arg0,
                        arg1}, this.subscribePerspectivePoolOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into a subscribePerspectivePoolCompleted event carrying error,
        /// cancel flag and token.
        /// </summary>
        private void OnsubscribePerspectivePoolOperationCompleted(object arg) {
            if ((this.subscribePerspectivePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribePerspectivePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns ngpInfo[] for the given id array; both the ids and the reply entries use the
        /// "item" element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ngpInfo[] getNGPsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Blocks while the request is sent and the reply parsed.
            object[] results = this.Invoke("getNGPsInfo", new object[] {
                        arg0,
                        arg1});
            // The cast to ngpInfo[] relies on the return attributes above matching the response
            // layout.
            return ((ngpInfo[])(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload with userState null.
        /// </summary>
        public void getNGPsInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getNGPsInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Non-blocking getNGPsInfo; the ngpInfo array arrives through getNGPsInfoCompleted.
        /// </summary>
        public void getNGPsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Created lazily so the delegate exists only after the first async use.
            if ((this.getNGPsInfoOperationCompleted == null)) {
                this.getNGPsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNGPsInfoOperationCompleted);
            }
            // Passes arguments, callback and token to InvokeAsync in the fixed order the base
            // method takes.
            this.InvokeAsync("getNGPsInfo", new object[] {
                        arg0,
                        arg1}, this.getNGPsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds getNGPsInfoCompletedEventArgs from the raw completion and raises the event when a
        /// handler exists.
        /// </summary>
        private void OngetNGPsInfoOperationCompleted(object arg) {
            if ((this.getNGPsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNGPsInfoCompleted(this, new getNGPsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four parameters; only the last, an array of objectSystemVariablesInfo, carries the
        /// "item" array mapping. The call returns no value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unbindAllSystemVariables(sessionId arg0, string arg1, objectId arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectSystemVariablesInfo[] arg3) {
            // Argument order here must mirror the parameter list exactly, since values are bound
            // by position.
            this.Invoke("unbindAllSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Same call as the five-argument overload, with no userState.
        /// </summary>
        public void unbindAllSystemVariablesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemVariablesInfo[] arg3) {
            this.unbindAllSystemVariablesAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Starts unbindAllSystemVariables asynchronously; completion is signalled through
        /// unbindAllSystemVariablesCompleted.
        /// </summary>
        public void unbindAllSystemVariablesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemVariablesInfo[] arg3, object userState) {
            // Lazily created and reused on every later asynchronous call.
            if ((this.unbindAllSystemVariablesOperationCompleted == null)) {
                this.unbindAllSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunbindAllSystemVariablesOperationCompleted);
            }
            // Queues the request; this method returns before the server has answered.
            this.InvokeAsync("unbindAllSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.unbindAllSystemVariablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports the end of an unbindAllSystemVariables call to subscribers, without result data.
        /// </summary>
        private void OnunbindAllSystemVariablesOperationCompleted(object arg) {
            if ((this.unbindAllSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unbindAllSystemVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses XmlElementAttribute instead of XmlArrayAttribute because the reply is a single
        /// licenseInfo object rather than an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public licenseInfo getLicenseInfo(sessionId arg0) {
            // Only the session is sent, wrapped in a one-element array.
            object[] results = this.Invoke("getLicenseInfo", new object[] {
                        arg0});
            // results[0] is the deserialized licenseInfo returned by the service.
            return ((licenseInfo)(results[0]));
        }
        
        /// <summary>
        /// Starts getLicenseInfo with a null token.
        /// </summary>
        public void getLicenseInfoAsync(sessionId arg0) {
            this.getLicenseInfoAsync(arg0, null);
        }
        
        /// <summary>
        /// Asynchronous form; the licenseInfo arrives through getLicenseInfoCompleted.
        /// </summary>
        public void getLicenseInfoAsync(sessionId arg0, object userState) {
            if ((this.getLicenseInfoOperationCompleted == null)) {
                this.getLicenseInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLicenseInfoOperationCompleted);
            }
            // The one-element argument array matches the single parameter of the blocking method.
            this.InvokeAsync("getLicenseInfo", new object[] {
                        arg0}, this.getLicenseInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in getLicenseInfoCompletedEventArgs so handlers can read the
        /// returned licenseInfo.
        /// </summary>
        private void OngetLicenseInfoOperationCompleted(object arg) {
            if ((this.getLicenseInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getLicenseInfoCompleted(this, new getLicenseInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Needs only the session and returns an array of perspectiveWrapper under the "return" and
        /// "item" element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public perspectiveWrapper[] listAllPerspectives(sessionId arg0) {
            // Blocking request that carries only the session.
            object[] results = this.Invoke("listAllPerspectives", new object[] {
                        arg0});
            // The first response value is cast to perspectiveWrapper[].
            return ((perspectiveWrapper[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with null userState.
        /// </summary>
        public void listAllPerspectivesAsync(sessionId arg0) {
            this.listAllPerspectivesAsync(arg0, null);
        }
        
        /// <summary>
        /// Starts listAllPerspectives without blocking; results come through
        /// listAllPerspectivesCompleted.
        /// </summary>
        public void listAllPerspectivesAsync(sessionId arg0, object userState) {
            if ((this.listAllPerspectivesOperationCompleted == null)) {
                this.listAllPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllPerspectivesOperationCompleted);
            }
            // Sends the session with the cached callback and the caller's token.
            this.InvokeAsync("listAllPerspectives", new object[] {
                        arg0}, this.listAllPerspectivesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises listAllPerspectivesCompleted with typed args holding the raw Results, if anyone
        /// subscribed.
        /// </summary>
        private void OnlistAllPerspectivesOperationCompleted(object arg) {
            if ((this.listAllPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listAllPerspectivesCompleted(this, new listAllPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one objectId under a "return" element; the bool arg3 is sent as a plain element
        /// beside the other arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createDisplet2(sessionId arg0, objectId arg1, displetInfo2 arg2, bool arg3) {
            // Four values are packed in declared order, including the bool, which is boxed into
            // the object array.
            object[] results = this.Invoke("createDisplet2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The single returned id is read from element 0.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the five-argument overload with no userState.
        /// </summary>
        public void createDisplet2Async(sessionId arg0, objectId arg1, displetInfo2 arg2, bool arg3) {
            this.createDisplet2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Asynchronous createDisplet2; the new id is available only through
        /// createDisplet2Completed.
        /// </summary>
        public void createDisplet2Async(sessionId arg0, objectId arg1, displetInfo2 arg2, bool arg3, object userState) {
            if ((this.createDisplet2OperationCompleted == null)) {
                this.createDisplet2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDisplet2OperationCompleted);
            }
            // Queues the request with all four arguments in the same order as the blocking method.
            this.InvokeAsync("createDisplet2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createDisplet2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the completion to createDisplet2CompletedEventArgs, which exposes the returned id
        /// to handlers.
        /// </summary>
        private void OncreateDisplet2OperationCompleted(object arg) {
            if ((this.createDisplet2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createDisplet2Completed(this, new createDisplet2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a licenseInfo value followed by a string array; the call returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setLicenseInfo(sessionId arg0, licenseInfo arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Blocking call; faults surface as exceptions, and there is no result to read.
            this.Invoke("setLicenseInfo", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Calls the four-argument overload with userState null.
        /// </summary>
        public void setLicenseInfoAsync(sessionId arg0, licenseInfo arg1, string[] arg2) {
            this.setLicenseInfoAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Non-blocking setLicenseInfo; only the outcome is reported through
        /// setLicenseInfoCompleted.
        /// </summary>
        public void setLicenseInfoAsync(sessionId arg0, licenseInfo arg1, string[] arg2, object userState) {
            if ((this.setLicenseInfoOperationCompleted == null)) {
                this.setLicenseInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetLicenseInfoOperationCompleted);
            }
            // Queues the call using the lazily created callback above.
            this.InvokeAsync("setLicenseInfo", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.setLicenseInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setLicenseInfoCompleted without a result payload.
        /// </summary>
        private void OnsetLicenseInfoOperationCompleted(object arg) {
            if ((this.setLicenseInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setLicenseInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string array sits third, with a plain string after it, so only arg2 uses the "item"
        /// element mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void backupToConfig(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2, string arg3) {
            // Argument order matters: swapping arg2 and arg3 would send the array under the wrong
            // parameter element.
            this.Invoke("backupToConfig", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards with a null token.
        /// </summary>
        public void backupToConfigAsync(sessionId arg0, objectId arg1, string[] arg2, string arg3) {
            this.backupToConfigAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Starts backupToConfig asynchronously; completion arrives through
        /// backupToConfigCompleted.
        /// </summary>
        public void backupToConfigAsync(sessionId arg0, objectId arg1, string[] arg2, string arg3, object userState) {
            if ((this.backupToConfigOperationCompleted == null)) {
                this.backupToConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupToConfigOperationCompleted);
            }
            // The four values, callback and token go to InvokeAsync in the base method's fixed
            // parameter order.
            this.InvokeAsync("backupToConfig", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.backupToConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Signals backupToConfigCompleted, if subscribed, with error, cancel flag and token only.
        /// </summary>
        private void OnbackupToConfigOperationCompleted(object arg) {
            if ((this.backupToConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.backupToConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// All three array parameters are written as unqualified "item" lists; nothing in this
        /// method checks that arg1 and arg2 have the same length.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setImageDecoratorsDetail2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] imageDecoratorDetail2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocking call that returns nothing once the server accepts the request.
            this.Invoke("setImageDecoratorsDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Same call as the overload that takes userState, with null passed for it.
        /// </summary>
        public void setImageDecoratorsDetail2Async(sessionId arg0, objectId[] arg1, imageDecoratorDetail2[] arg2, string[] arg3) {
            this.setImageDecoratorsDetail2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Non-blocking setImageDecoratorsDetail2, reported through
        /// setImageDecoratorsDetail2Completed.
        /// </summary>
        public void setImageDecoratorsDetail2Async(sessionId arg0, objectId[] arg1, imageDecoratorDetail2[] arg2, string[] arg3, object userState) {
            if ((this.setImageDecoratorsDetail2OperationCompleted == null)) {
                this.setImageDecoratorsDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetImageDecoratorsDetail2OperationCompleted);
            }
            // Passes the three arrays through unchanged after the session argument.
            this.InvokeAsync("setImageDecoratorsDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setImageDecoratorsDetail2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setImageDecoratorsDetail2Completed without result data when a handler is
        /// attached.
        /// </summary>
        private void OnsetImageDecoratorsDetail2OperationCompleted(object arg) {
            if ((this.setImageDecoratorsDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setImageDecoratorsDetail2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an id array and returns screenScrapeSourceDetail2 entries, both laid out as "item"
        /// lists.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public screenScrapeSourceDetail2[] getScreenScrapeSourcesDetail2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Blocking request; returns after the reply is deserialized.
            object[] results = this.Invoke("getScreenScrapeSourcesDetail2", new object[] {
                        arg0,
                        arg1});
            // Element 0 holds the detail array, cast to the declared element type.
            return ((screenScrapeSourceDetail2[])(results[0]));
        }
        
        /// <summary>
        /// Starts getScreenScrapeSourcesDetail2 with no token.
        /// </summary>
        public void getScreenScrapeSourcesDetail2Async(sessionId arg0, objectId[] arg1) {
            this.getScreenScrapeSourcesDetail2Async(arg0, arg1, null);
        }
        
        /// <summary>
        /// Asynchronous form; details arrive through getScreenScrapeSourcesDetail2Completed.
        /// </summary>
        public void getScreenScrapeSourcesDetail2Async(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getScreenScrapeSourcesDetail2OperationCompleted == null)) {
                this.getScreenScrapeSourcesDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScreenScrapeSourcesDetail2OperationCompleted);
            }
            // Sends the arguments with this operation's cached callback.
            this.InvokeAsync("getScreenScrapeSourcesDetail2", new object[] {
                        arg0,
                        arg1}, this.getScreenScrapeSourcesDetail2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in typed event args so handlers can read the returned details.
        /// </summary>
        private void OngetScreenScrapeSourcesDetail2OperationCompleted(object arg) {
            if ((this.getScreenScrapeSourcesDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScreenScrapeSourcesDetail2Completed(this, new getScreenScrapeSourcesDetail2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a single bool under a "return" element; the third argument is an id array sent
        /// as "item" entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeApplicationsFromDisplay(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg2) {
            // Sends the session, a single id and an id array, in that order.
            object[] results = this.Invoke("removeApplicationsFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // results[0] is unboxed to bool; no further check is made on the returned value.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload that takes a userState, passing null for it.
        /// </summary>
        public void removeApplicationsFromDisplayAsync(sessionId arg0, objectId arg1, objectId[] arg2) {
            this.removeApplicationsFromDisplayAsync(arg0, arg1, arg2, null);
        }
    }
}

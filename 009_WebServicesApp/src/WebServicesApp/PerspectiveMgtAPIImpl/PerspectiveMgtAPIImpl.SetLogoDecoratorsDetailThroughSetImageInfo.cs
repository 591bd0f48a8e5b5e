/*
 * Exposes a set of remote SOAP operations as methods on the partial client class
 * PerspectiveMgtAPI, each in a blocking form and an event-based asynchronous form. Each blocking
 * method packs its arguments, in declared order, into an object array. It hands that array and the
 * operation name to the inherited Invoke, which serializes the request, waits for the reply and
 * returns the decoded output values. The asynchronous methods create one SendOrPostCallback per
 * operation on first use, keep it in a field and pass it to InvokeAsync. When the call ends, that
 * callback turns the InvokeCompletedEventArgs into the matching Completed event. The operation
 * name strings, the attribute namespaces and the argument order must all agree with the service's
 * contract, or requests will not match on the server.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Marks the method as an RPC-style SOAP operation with literal use, so the request and
        /// response are wrapped in elements in the service's namespace URI. Every blocking
        /// operation below repeats these attribute settings, so they should change together. Each
        /// array parameter carries XmlArrayItem("item", Unqualified): an arg1 holding two ids goes
        /// on the wire as two child item elements with no namespace prefix.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setLogoDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] logoDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Invoke looks up the operation by this name string, so it must match the method's own
            // name. Slots 0 to 3 of the array map positionally to arg0 through arg3, so reordering
            // either side breaks the request. Nothing is read back because the operation returns
            // nothing, but an error response from the server still surfaces here as an exception.
            this.Invoke("setLogoDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards with a null userState, so a completion raised for this call carries no token to
        /// tell it apart from other calls started the same way.
        /// </summary>
        public void setLogoDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, logoDecoratorDetail[] arg2, string[] arg3) {
            this.setLogoDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setLogoDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, logoDecoratorDetail[] arg2, string[] arg3, object userState) {
            // The callback delegate is built only on the first asynchronous call and then reused
            // from the field, so later calls do not allocate a new delegate each time.
            if ((this.setLogoDecoratorsDetailOperationCompleted == null)) {
                this.setLogoDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetLogoDecoratorsDetailOperationCompleted);
            }
            // InvokeAsync returns at once and the reply arrives later through the stored callback.
            // The userState passed here comes back unchanged in the completion arguments, so a
            // caller can match replies to requests.
            this.InvokeAsync("setLogoDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setLogoDecoratorsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call ends. If nobody has subscribed to
        /// setLogoDecoratorsDetailCompleted, the outcome, including any error, is dropped without
        /// notice.
        /// </summary>
        private void OnsetLogoDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setLogoDecoratorsDetailCompleted != null)) {
                // The SendOrPostCallback parameter is typed object, but InvokeAsync supplies
                // InvokeCompletedEventArgs, so this cast recovers the error, cancellation flag and
                // user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because the operation has no return value, the plain AsyncCompletedEventArgs is
                // raised and the Results array is not forwarded to subscribers.
                this.setLogoDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute names the response element "return"; the serializer reads that
        /// element back as a dateTimeDecoratorDetail.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public dateTimeDecoratorDetail getDateTimeDecoratorDetail(sessionId arg0, objectId arg1) {
            // Invoke blocks until the response arrives. It returns the decoded output values with
            // the return value first; with no out parameters, slot 0 is the only one used.
            object[] results = this.Invoke("getDateTimeDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // The cast relies on the response element having been deserialized as
            // dateTimeDecoratorDetail; any other runtime type raises InvalidCastException here.
            return ((dateTimeDecoratorDetail)(results[0]));
        }
        
        /// <summary>
        /// Same null-userState shortcut as the other single-call overloads.
        /// </summary>
        public void getDateTimeDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getDateTimeDecoratorDetailAsync(arg0, arg1, null);
        }
        
        public void getDateTimeDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            // Each operation keeps its own callback field, so completions of different operations
            // are routed to different handlers and their events never cross.
            if ((this.getDateTimeDecoratorDetailOperationCompleted == null)) {
                this.getDateTimeDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDateTimeDecoratorDetailOperationCompleted);
            }
            // Only the session and one id travel in this request, so the argument array has two
            // slots, in parameter order.
            this.InvokeAsync("getDateTimeDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getDateTimeDecoratorDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getDateTimeDecoratorDetailAsync; does nothing when no subscriber
        /// is attached.
        /// </summary>
        private void OngetDateTimeDecoratorDetailOperationCompleted(object arg) {
            if ((this.getDateTimeDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, this passes the full Results array into
                // getDateTimeDecoratorDetailCompletedEventArgs, together with error, cancellation
                // and user state. That is how the returned detail reaches an asynchronous caller.
                this.getDateTimeDecoratorDetailCompleted(this, new getDateTimeDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation taking the session and a string array. The array's elements are sent as
        /// unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllSnapshots(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // A call with a two-element arg1 sends an argument array of two slots, [arg0, arg1],
            // matching the two declared parameters; the string array stays one slot, not one per
            // element.
            this.Invoke("subscribeAllSnapshots", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Starts the call with no user state attached.
        /// </summary>
        public void subscribeAllSnapshotsAsync(sessionId arg0, string[] arg1) {
            this.subscribeAllSnapshotsAsync(arg0, arg1, null);
        }
        
        public void subscribeAllSnapshotsAsync(sessionId arg0, string[] arg1, object userState) {
            // The delegate is created lazily on the first asynchronous subscribe and kept for
            // reuse.
            if ((this.subscribeAllSnapshotsOperationCompleted == null)) {
                this.subscribeAllSnapshotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllSnapshotsOperationCompleted);
            }
            // Sends the same two values as the blocking form, without waiting for the server.
            this.InvokeAsync("subscribeAllSnapshots", new object[] {
                        arg0,
                        arg1}, this.subscribeAllSnapshotsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises subscribeAllSnapshotsCompleted only when a handler is attached.
        /// </summary>
        private void OnsubscribeAllSnapshotsOperationCompleted(object arg) {
            if ((this.subscribeAllSnapshotsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results are forwarded because the operation returns nothing. Subscribers
                // should inspect Error to learn whether the server accepted the call.
                this.subscribeAllSnapshotsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one id and a string array; the array parameter alone gets the item wrapping, while
        /// the id is sent as a single element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSystemVariable(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three slots in declared order: session, id, then the string array.
            this.Invoke("unsubscribeSystemVariable", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void unsubscribeSystemVariableAsync(sessionId arg0, objectId arg1, string[] arg2) {
            // Forwards with a null userState.
            this.unsubscribeSystemVariableAsync(arg0, arg1, arg2, null);
        }
        
        public void unsubscribeSystemVariableAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.unsubscribeSystemVariableOperationCompleted == null)) {
                // Lazily builds this operation's callback the first time the asynchronous form is
                // used.
                this.unsubscribeSystemVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSystemVariableOperationCompleted);
            }
            // Queues the request and returns. The outcome comes back through
            // OnunsubscribeSystemVariableOperationCompleted.
            this.InvokeAsync("unsubscribeSystemVariable", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeSystemVariableOperationCompleted, userState);
        }
        
        private void OnunsubscribeSystemVariableOperationCompleted(object arg) {
            // Skips all work if no one listens for the completion.
            if ((this.unsubscribeSystemVariableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only error, cancellation and user state, since the operation has no
                // result.
                this.unsubscribeSystemVariableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// createObject returns an infoObject, read back from the response element named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public infoObject createObject(sessionId arg0, string arg1, infoObject arg2) {
            // Sends a string and an infoObject along with the session. The infoObject is
            // serialized into the request body, so later changes to arg2 do not affect a request
            // already sent.
            object[] results = this.Invoke("createObject", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The returned infoObject is a new instance deserialized from the response, not the
            // arg2 passed in, so callers must use the return value to see what the server
            // produced.
            return ((infoObject)(results[0]));
        }
        
        public void createObjectAsync(sessionId arg0, string arg1, infoObject arg2) {
            // Forwards with a null userState.
            this.createObjectAsync(arg0, arg1, arg2, null);
        }
        
        public void createObjectAsync(sessionId arg0, string arg1, infoObject arg2, object userState) {
            if ((this.createObjectOperationCompleted == null)) {
                // The callback is created once and reused for all later createObject asynchronous
                // calls on this client.
                this.createObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateObjectOperationCompleted);
            }
            // Non-blocking counterpart of createObject with the same three arguments in the same
            // order.
            this.InvokeAsync("createObject", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createObjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler; silent when createObjectCompleted has no subscribers.
        /// </summary>
        private void OncreateObjectOperationCompleted(object arg) {
            if ((this.createObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the whole Results array to createObjectCompletedEventArgs, so the created
                // object travels with the completion.
                this.createObjectCompleted(this, new createObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool read from the "return" element; takes the session and two ids.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool unshareApplicationFromDisplay(sessionId arg0, objectId arg1, objectId arg2) {
            // The two ids fill slots 1 and 2 in declared order. Swapping arg1 and arg2 here, or at
            // a call site, changes what the server receives.
            object[] results = this.Invoke("unshareApplicationFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The cast unboxes, so the response must carry a boolean value in slot 0. A missing
            // value cannot become false and raises an exception instead.
            return ((bool)(results[0]));
        }
        
        public void unshareApplicationFromDisplayAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Forwards with a null userState.
            this.unshareApplicationFromDisplayAsync(arg0, arg1, arg2, null);
        }
        
        public void unshareApplicationFromDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.unshareApplicationFromDisplayOperationCompleted == null)) {
                // Lazily creates and stores this operation's completion callback.
                this.unshareApplicationFromDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunshareApplicationFromDisplayOperationCompleted);
            }
            // Fires the request without waiting; the boolean result arrives through the completion
            // event.
            this.InvokeAsync("unshareApplicationFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unshareApplicationFromDisplayOperationCompleted, userState);
        }
        
        private void OnunshareApplicationFromDisplayOperationCompleted(object arg) {
            // Skipped entirely when no handler is attached.
            if ((this.unshareApplicationFromDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the Results array so the boolean outcome is available to subscribers.
                this.unshareApplicationFromDisplayCompleted(this, new unshareApplicationFromDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Describes a jagged return shape: the outer array is the "return" element and each outer
        /// entry is an item element. At nesting level 1, each inner id is an idList element. Two
        /// inner lists holding one and two ids therefore read as return, two item children, and one
        /// and two idList grandchildren.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("idList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, NestingLevel=1)]
        public objectId[][] getDisplaysSnapshots(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and an id array; the array is one slot whose elements go out as
            // item elements.
            object[] results = this.Invoke("getDisplaysSnapshots", new object[] {
                        arg0,
                        arg1});
            // The cast assumes the serializer produced a two-level objectId array matching the
            // nested attributes above.
            return ((objectId[][])(results[0]));
        }
        
        public void getDisplaysSnapshotsAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getDisplaysSnapshotsAsync(arg0, arg1, null);
        }
        
        public void getDisplaysSnapshotsAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Builds the callback on the first asynchronous call and keeps it.
            if ((this.getDisplaysSnapshotsOperationCompleted == null)) {
                this.getDisplaysSnapshotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplaysSnapshotsOperationCompleted);
            }
            // Non-blocking form; the jagged result comes back in the Results array.
            this.InvokeAsync("getDisplaysSnapshots", new object[] {
                        arg0,
                        arg1}, this.getDisplaysSnapshotsOperationCompleted, userState);
        }
        
        private void OngetDisplaysSnapshotsOperationCompleted(object arg) {
            // Completion handler; only acts when getDisplaysSnapshotsCompleted has subscribers.
            if ((this.getDisplaysSnapshotsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array goes into the typed event args; the jagged array is its
                // first element.
                this.getDisplaysSnapshotsCompleted(this, new getDisplaysSnapshotsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a flat objectId array whose elements are read from unqualified item elements
        /// inside "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listSystemVariables(sessionId arg0) {
            // Only the session travels in this request, so the argument array has a single slot.
            object[] results = this.Invoke("listSystemVariables", new object[] {
                        arg0});
            // Casts slot 0 of the decoded results to the flat id array.
            return ((objectId[])(results[0]));
        }
        
        public void listSystemVariablesAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.listSystemVariablesAsync(arg0, null);
        }
        
        public void listSystemVariablesAsync(sessionId arg0, object userState) {
            if ((this.listSystemVariablesOperationCompleted == null)) {
                // Lazily creates this operation's callback.
                this.listSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistSystemVariablesOperationCompleted);
            }
            // Queues a one-argument request and returns at once.
            this.InvokeAsync("listSystemVariables", new object[] {
                        arg0}, this.listSystemVariablesOperationCompleted, userState);
        }
        
        private void OnlistSystemVariablesOperationCompleted(object arg) {
            // Completion handler; silent without subscribers.
            if ((this.listSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so subscribers receive the id list.
                this.listSystemVariablesCompleted(this, new listSystemVariablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation with the session and a string array, which is sent as item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeDisplayPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Two slots: session, then the whole string array as one value.
            this.Invoke("subscribeDisplayPool", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeDisplayPoolAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null userState.
            this.subscribeDisplayPoolAsync(arg0, arg1, null);
        }
        
        public void subscribeDisplayPoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeDisplayPoolOperationCompleted == null)) {
                // Creates the callback on first use and stores it for reuse.
                this.subscribeDisplayPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeDisplayPoolOperationCompleted);
            }
            // Non-blocking form of the subscribe call.
            this.InvokeAsync("subscribeDisplayPool", new object[] {
                        arg0,
                        arg1}, this.subscribeDisplayPoolOperationCompleted, userState);
        }
        
        private void OnsubscribeDisplayPoolOperationCompleted(object arg) {
            // Raises the event only when someone listens.
            if ((this.subscribeDisplayPoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result exists to forward, so only error, cancellation and user state are
                // reported.
                this.subscribeDisplayPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a single objectId from the "return" element. The four parameters mix two strings
        /// and an id, all sent as plain elements because none is an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findSystemVariableByPropertyName(sessionId arg0, string arg1, objectId arg2, string arg3) {
            // Four slots in declared order. arg1 and arg3 are both strings, so swapping them
            // compiles cleanly yet sends different values to the server.
            object[] results = this.Invoke("findSystemVariableByPropertyName", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The cast expects an objectId in slot 0 of the decoded response.
            return ((objectId)(results[0]));
        }
        
        public void findSystemVariableByPropertyNameAsync(sessionId arg0, string arg1, objectId arg2, string arg3) {
            // Forwards with a null userState.
            this.findSystemVariableByPropertyNameAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void findSystemVariableByPropertyNameAsync(sessionId arg0, string arg1, objectId arg2, string arg3, object userState) {
            if ((this.findSystemVariableByPropertyNameOperationCompleted == null)) {
                // Lazily creates and stores the completion callback.
                this.findSystemVariableByPropertyNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSystemVariableByPropertyNameOperationCompleted);
            }
            // Sends the same four values without blocking.
            this.InvokeAsync("findSystemVariableByPropertyName", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.findSystemVariableByPropertyNameOperationCompleted, userState);
        }
        
        private void OnfindSystemVariableByPropertyNameOperationCompleted(object arg) {
            // Skipped when no one has subscribed.
            if ((this.findSystemVariableByPropertyNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results on so the found id reaches the subscriber.
                this.findSystemVariableByPropertyNameCompleted(this, new findSystemVariableByPropertyNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation sending an id, a statusImageDecoratorDetail and a string array; only the
        /// last is wrapped as item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setStatusImageDecoratorDetail(sessionId arg0, objectId arg1, statusImageDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Slots 0 to 3 follow the parameter order.
            this.Invoke("setStatusImageDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setStatusImageDecoratorDetailAsync(sessionId arg0, objectId arg1, statusImageDecoratorDetail arg2, string[] arg3) {
            // Forwards with a null userState.
            this.setStatusImageDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setStatusImageDecoratorDetailAsync(sessionId arg0, objectId arg1, statusImageDecoratorDetail arg2, string[] arg3, object userState) {
            if ((this.setStatusImageDecoratorDetailOperationCompleted == null)) {
                // First asynchronous use builds the callback; later calls reuse it.
                this.setStatusImageDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStatusImageDecoratorDetailOperationCompleted);
            }
            // Queues the request and returns; completion arrives through the stored callback.
            this.InvokeAsync("setStatusImageDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setStatusImageDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetStatusImageDecoratorDetailOperationCompleted(object arg) {
            // Completion handler; inert without subscribers.
            if ((this.setStatusImageDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only error, cancellation and user state because the operation returns
                // nothing.
                this.setStatusImageDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two arrays, ids and strings, each serialized as its own list of item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSources(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Each array occupies one slot, so the request array has three entries however many
            // elements the arrays hold.
            this.Invoke("subscribeSources", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribeSourcesAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            // Forwards with a null userState.
            this.subscribeSourcesAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeSourcesAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeSourcesOperationCompleted == null)) {
                // Lazily creates this operation's callback.
                this.subscribeSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSourcesOperationCompleted);
            }
            // Non-blocking form of subscribeSources.
            this.InvokeAsync("subscribeSources", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeSourcesOperationCompleted, userState);
        }
        
        private void OnsubscribeSourcesOperationCompleted(object arg) {
            // Acts only when a handler is attached.
            if ((this.subscribeSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the plain completion args, since there is no result.
                this.subscribeSourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a displayInfo array read from item elements inside "return", for an id array
        /// that is itself sent as item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public displayInfo[] getDisplaysInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Two slots: the session and the id array.
            object[] results = this.Invoke("getDisplaysInfo", new object[] {
                        arg0,
                        arg1});
            // Casts the decoded value in slot 0 to the displayInfo array.
            return ((displayInfo[])(results[0]));
        }
        
        public void getDisplaysInfoAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getDisplaysInfoAsync(arg0, arg1, null);
        }
        
        public void getDisplaysInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getDisplaysInfoOperationCompleted == null)) {
                // Creates the callback once and keeps it in its field.
                this.getDisplaysInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplaysInfoOperationCompleted);
            }
            // Sends the request without waiting for the display information.
            this.InvokeAsync("getDisplaysInfo", new object[] {
                        arg0,
                        arg1}, this.getDisplaysInfoOperationCompleted, userState);
        }
        
        private void OngetDisplaysInfoOperationCompleted(object arg) {
            // Completion handler; silent when nobody listens.
            if ((this.getDisplaysInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the display information reaches subscribers.
                this.getDisplaysInfoCompleted(this, new getDisplaysInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a flat objectId array for a single id argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getDisplayAllExternalWindows(sessionId arg0, objectId arg1) {
            // Two slots, session then id.
            object[] results = this.Invoke("getDisplayAllExternalWindows", new object[] {
                        arg0,
                        arg1});
            // The cast expects a flat id array in slot 0.
            return ((objectId[])(results[0]));
        }
        
        public void getDisplayAllExternalWindowsAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null userState.
            this.getDisplayAllExternalWindowsAsync(arg0, arg1, null);
        }
        
        public void getDisplayAllExternalWindowsAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDisplayAllExternalWindowsOperationCompleted == null)) {
                // Lazily creates this operation's callback.
                this.getDisplayAllExternalWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplayAllExternalWindowsOperationCompleted);
            }
            // Non-blocking form; the id array comes back through the completion event.
            this.InvokeAsync("getDisplayAllExternalWindows", new object[] {
                        arg0,
                        arg1}, this.getDisplayAllExternalWindowsOperationCompleted, userState);
        }
        
        private void OngetDisplayAllExternalWindowsOperationCompleted(object arg) {
            // Only runs the handler logic when someone has subscribed.
            if ((this.getDisplayAllExternalWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results into the typed completion args.
                this.getDisplayAllExternalWindowsCompleted(this, new getDisplayAllExternalWindowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation taking two ids after the session.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sendWindowToBack(sessionId arg0, objectId arg1, objectId arg2) {
            // The two ids are positional, so their order must match the operation's parameter
            // order on the server.
            this.Invoke("sendWindowToBack", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void sendWindowToBackAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Forwards with a null userState.
            this.sendWindowToBackAsync(arg0, arg1, arg2, null);
        }
        
        public void sendWindowToBackAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.sendWindowToBackOperationCompleted == null)) {
                // Builds the callback on the first asynchronous call.
                this.sendWindowToBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendWindowToBackOperationCompleted);
            }
            // Queues the request and returns at once.
            this.InvokeAsync("sendWindowToBack", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.sendWindowToBackOperationCompleted, userState);
        }
        
        private void OnsendWindowToBackOperationCompleted(object arg) {
            // Completion handler; inert without subscribers.
            if ((this.sendWindowToBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports outcome without results, since the operation returns nothing.
                this.sendWindowToBackCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends three arrays, ids, label details and strings, each as its own item list. The code
        /// does not compare their lengths, so any pairing between them is left to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setLabelDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] labelDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four slots; each array is one value regardless of its length.
            this.Invoke("setLabelDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setLabelDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, labelDecoratorDetail[] arg2, string[] arg3) {
            // Forwards with a null userState.
            this.setLabelDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setLabelDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, labelDecoratorDetail[] arg2, string[] arg3, object userState) {
            if ((this.setLabelDecoratorsDetailOperationCompleted == null)) {
                // Lazily creates and stores this operation's callback.
                this.setLabelDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetLabelDecoratorsDetailOperationCompleted);
            }
            // Non-blocking form with the same four arguments.
            this.InvokeAsync("setLabelDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setLabelDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OnsetLabelDecoratorsDetailOperationCompleted(object arg) {
            // Acts only when a completion handler is attached.
            if ((this.setLabelDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises plain completion args, as the operation has no result.
                this.setLabelDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Mixes two single strings with a string array; only arg2 is wrapped as item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void backup(sessionId arg0, string arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2, string arg3) {
            // Four slots in declared order. arg1 and arg3 are both strings, so their positions
            // must not be swapped.
            this.Invoke("backup", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void backupAsync(sessionId arg0, string arg1, string[] arg2, string arg3) {
            // Forwards with a null userState.
            this.backupAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void backupAsync(sessionId arg0, string arg1, string[] arg2, string arg3, object userState) {
            if ((this.backupOperationCompleted == null)) {
                // Creates the backup callback on first use and reuses it afterwards.
                this.backupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbackupOperationCompleted);
            }
            // Starts the request without waiting for the server to finish.
            this.InvokeAsync("backup", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.backupOperationCompleted, userState);
        }
        
        private void OnbackupOperationCompleted(object arg) {
            // Silent when backupCompleted has no subscribers.
            if ((this.backupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error, cancellation and user state are reported; the operation returns no
                // data.
                this.backupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation sending an id, an imageInfo and a string array; the array alone gets the
        /// item wrapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setImageInfo(sessionId arg0, objectId arg1, imageInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Slots 0 to 3 follow the parameter order; the imageInfo is serialized into the
            // request body at this point.
            this.Invoke("setImageInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setImageInfoAsync(sessionId arg0, objectId arg1, imageInfo arg2, string[] arg3) {
            // Forwards with a null userState.
            this.setImageInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setImageInfoAsync(sessionId arg0, objectId arg1, imageInfo arg2, string[] arg3, object userState) {
            // The callback field is filled only on the first asynchronous call and then reused.
            if ((this.setImageInfoOperationCompleted == null)) {
                this.setImageInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetImageInfoOperationCompleted);
            }
            // Queues the request and returns; the outcome is delivered through the stored
            // callback, with userState echoed back.
            this.InvokeAsync("setImageInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setImageInfoOperationCompleted, userState);
        }
    }
}

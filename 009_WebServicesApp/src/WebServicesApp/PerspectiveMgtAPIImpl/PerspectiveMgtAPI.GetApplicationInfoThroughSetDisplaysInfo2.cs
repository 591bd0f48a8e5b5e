/*
 * Exposes operations of a remote SOAP service as client methods on a partial proxy class. Each
 * synchronous method packs its arguments into an object array, sends it through Invoke and casts
 * the first result. Each Async overload sends the same array through InvokeAsync with a
 * per-operation SendOrPostCallback field that is created on first use and then reused. That
 * callback runs a private On...Completed handler, which raises the matching Completed event only
 * when something has subscribed. Operations that return a value wrap the results in a typed
 * event-args class, while void operations raise a plain AsyncCompletedEventArgs. Warning 1591,
 * about public members without XML documentation comments, is off for the whole class and restored
 * after it.
 */
#pragma warning disable 1591

namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the unsubscribeSystemPropertyPool call in the background and returns at once. Any
        /// outcome, including a failure, reaches the caller only through the
        /// unsubscribeSystemPropertyPoolCompleted event.
        /// </summary>
        public void unsubscribeSystemPropertyPoolAsync(sessionId arg0, string[] arg1, object userState) {
            // The delegate is built only on the first async call and kept in the field. Every
            // later call for this operation reuses the same SendOrPostCallback instead of
            // allocating a new one.
            if ((this.unsubscribeSystemPropertyPoolOperationCompleted == null)) {
                this.unsubscribeSystemPropertyPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSystemPropertyPoolOperationCompleted);
            }
            // InvokeAsync creates an async operation tied to the synchronization context current
            // at this moment. The completion callback is posted back through that context, so in a
            // UI application the event is raised on the thread that made this call.
            this.InvokeAsync("unsubscribeSystemPropertyPool", new object[] {
                        arg0,
                        arg1}, this.unsubscribeSystemPropertyPoolOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion object that InvokeAsync posts when the unsubscribe request ends,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnunsubscribeSystemPropertyPoolOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped here, including any exception stored in
            // Error. An async caller that never subscribes cannot tell whether the call failed.
            if ((this.unsubscribeSystemPropertyPoolCompleted != null)) {
                // The posted argument is always InvokeCompletedEventArgs for calls started through
                // InvokeAsync, so this cast is what turns the untyped callback argument into
                // error, cancellation, user state and results.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation has no return value, so Results is not forwarded. Subscribers get
                // only Error, Cancelled and the userState given to the Async call.
                this.unsubscribeSystemPropertyPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// RPC-style binding with literal use and an empty SOAP action. The request and response
        /// wrapper elements are placed in the service namespace named by these arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public applicationInfo getApplicationInfo(sessionId arg0, objectId arg1) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // equal to the C# method name. The array elements are matched to the parameters by
            // position, so arg0 must come first and arg1 second.
            object[] results = this.Invoke("getApplicationInfo", new object[] {
                        arg0,
                        arg1});
            // Invoke returns the return value first, followed by any out parameters. This
            // operation has none, so only element 0 is read and cast. A SOAP fault from the server
            // surfaces as an exception thrown from Invoke before this line.
            return ((applicationInfo)(results[0]));
        }
        /// <summary>
        /// Convenience overload that passes a null userState. Completion handlers then cannot tell
        /// two concurrent getApplicationInfo calls apart by their state.
        /// </summary>
        public void getApplicationInfoAsync(sessionId arg0, objectId arg1) {
            this.getApplicationInfoAsync(arg0, arg1, null);
        }
        public void getApplicationInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // This field is shared by all getApplicationInfoAsync calls on this proxy instance.
            // Once set it is never cleared, so it stays pointed at
            // OngetApplicationInfoOperationCompleted.
            if ((this.getApplicationInfoOperationCompleted == null)) {
                this.getApplicationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetApplicationInfoOperationCompleted);
            }
            // The same two arguments as the synchronous path, in the same order. userState travels
            // with the request and comes back unchanged in the completed event args.
            this.InvokeAsync("getApplicationInfo", new object[] {
                        arg0,
                        arg1}, this.getApplicationInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Unlike the void operations, this handler hands the result array to subscribers, so they
        /// can read the returned application info.
        /// </summary>
        private void OngetApplicationInfoOperationCompleted(object arg)
        {
            if ((this.getApplicationInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // getApplicationInfoCompletedEventArgs receives the whole Results array. Reading a
                // typed result from it is left to that class, whose code is not in this file.
                this.getApplicationInfoCompleted(this, new getApplicationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation declares no return attribute because it returns nothing. Invoke is still
        /// used, and it throws if the server answers with a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeDecoratorTemplatePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The result of Invoke is ignored because a void operation yields no return value. The
            // call blocks until the server responds or the request fails.
            this.Invoke("subscribeDecoratorTemplatePool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Shortcut overload that passes a null userState to the overload below.
        /// </summary>
        public void subscribeDecoratorTemplatePoolAsync(sessionId arg0, string[] arg1) {
            this.subscribeDecoratorTemplatePoolAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Same lazy-callback pattern as the other operations. This one shares nothing with the
        /// subscribe or unsubscribe fields of the other pools.
        /// </summary>
        public void subscribeDecoratorTemplatePoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeDecoratorTemplatePoolOperationCompleted == null)) {
                this.subscribeDecoratorTemplatePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeDecoratorTemplatePoolOperationCompleted);
            }
            // The string[] passed here is serialized by the rules on the synchronous method's
            // parameter. The XmlArrayItem attribute there applies to both paths because they share
            // the operation name.
            this.InvokeAsync("subscribeDecoratorTemplatePool", new object[] {
                        arg0,
                        arg1}, this.subscribeDecoratorTemplatePoolOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises subscribeDecoratorTemplatePoolCompleted with error, cancellation and state only,
        /// because the server returns no data for this operation.
        /// </summary>
        private void OnsubscribeDecoratorTemplatePoolOperationCompleted(object arg) {
            if ((this.subscribeDecoratorTemplatePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeDecoratorTemplatePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The return value is read from a response element named return. A differently named
        /// element would not map to the result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool isValidControlPanelPassword(sessionId arg0, string arg1, string arg2) {
            // Three arguments are sent positionally. Swapping arg1 and arg2 in this array would
            // send each value under the other parameter's element name without any compile-time
            // error.
            object[] results = this.Invoke("isValidControlPanelPassword", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Unboxing with a cast to bool throws NullReferenceException if element 0 is null.
            // Otherwise it yields the server's true or false verdict.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Passes a null userState on to the four-argument overload.
        /// </summary>
        public void isValidControlPanelPasswordAsync(sessionId arg0, string arg1, string arg2) {
            this.isValidControlPanelPasswordAsync(arg0, arg1, arg2, null);
        }

        /// <summary>
        /// Starts the three-argument password check asynchronously. The field is checked for null
        /// before use so the callback delegate exists exactly once per proxy.
        /// </summary>
        public void isValidControlPanelPasswordAsync(sessionId arg0, string arg1, string arg2, object userState) {
            if ((this.isValidControlPanelPasswordOperationCompleted == null)) {
                this.isValidControlPanelPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisValidControlPanelPasswordOperationCompleted);
            }
            // The argument order here matches the synchronous isValidControlPanelPassword call.
            // The completed handler later gets the results in the same layout.
            this.InvokeAsync("isValidControlPanelPassword", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.isValidControlPanelPasswordOperationCompleted, userState);
        }

        /// <summary>
        /// Bridges the posted completion into isValidControlPanelPasswordCompleted, which is raised
        /// only when it has subscribers.
        /// </summary>
        private void OnisValidControlPanelPasswordOperationCompleted(object arg)
        {
            if ((this.isValidControlPanelPasswordCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is passed through so subscribers can get at the boolean
                // answer. Error, when set, means the call failed and the results should not be
                // relied on.
                this.isValidControlPanelPasswordCompleted(this, new isValidControlPanelPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The fourth parameter is a string array whose elements each serialize as an unqualified
        /// item element. The decoratorInfo argument is serialized by its own type's rules.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDecoratorInfo(sessionId arg0, objectId arg1, decoratorInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four parts are sent in declaration order: session, object id, decorator info and the
            // string array. Nothing is returned.
            this.Invoke("setDecoratorInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Overload without userState that forwards a null state.
        /// </summary>
        public void setDecoratorInfoAsync(sessionId arg0, objectId arg1, decoratorInfo arg2, string[] arg3) {
            this.setDecoratorInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Same argument set as setDecoratorInfo, plus the userState that is echoed back in the
        /// completed event.
        /// </summary>
        public void setDecoratorInfoAsync(sessionId arg0, objectId arg1, decoratorInfo arg2, string[] arg3, object userState) {
            if ((this.setDecoratorInfoOperationCompleted == null)) {
                this.setDecoratorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDecoratorInfoOperationCompleted);
            }
            // All four arguments are bundled into one object array, in the same positional order
            // as the synchronous method.
            this.InvokeAsync("setDecoratorInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDecoratorInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// This is a void operation, so only completion status is forwarded to
        /// setDecoratorInfoCompleted.
        /// </summary>
        private void OnsetDecoratorInfoOperationCompleted(object arg) {
            if ((this.setDecoratorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDecoratorInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Both array parameters use unqualified item elements. For example, two object ids and one
        /// string are serialized as two item children under the first array's parameter element and
        /// one item under the second's.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribePerspectives(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The two arrays are sent as separate parts. Their lengths are not compared or checked
            // on the client side.
            this.Invoke("unsubscribePerspectives", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void unsubscribePerspectivesAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribePerspectivesAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// The callback field is specific to unsubscribePerspectives and is separate from the one
        /// used by unsubscribeDisplets, even though their signatures are the same.
        /// </summary>
        public void unsubscribePerspectivesAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.unsubscribePerspectivesOperationCompleted == null)) {
                this.unsubscribePerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribePerspectivesOperationCompleted);
            }
            // Same positional layout as the synchronous call: session, id array, string array.
            this.InvokeAsync("unsubscribePerspectives", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribePerspectivesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises unsubscribePerspectivesCompleted without results, since the operation returns
        /// nothing.
        /// </summary>
        private void OnunsubscribePerspectivesOperationCompleted(object arg) {
            if ((this.unsubscribePerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribePerspectivesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes only the session argument and returns a single settings object read from the
        /// return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public miscellaneousDefaultSettingsInfo getMiscellaneousDefaultSettingsInfo(sessionId arg0) {
            // A single-element array still has to be built, because Invoke always takes the
            // parameters as an object array.
            object[] results = this.Invoke("getMiscellaneousDefaultSettingsInfo", new object[] {
                        arg0});
            // A reference-type cast, so a null element 0 yields a null result instead of throwing.
            // A result of the wrong type would throw InvalidCastException.
            return ((miscellaneousDefaultSettingsInfo)(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getMiscellaneousDefaultSettingsInfoAsync(sessionId arg0) {
            this.getMiscellaneousDefaultSettingsInfoAsync(arg0, null);
        }
        /// <summary>
        /// The request carries only the session. userState is kept by the async operation and
        /// returned in the completed event.
        /// </summary>
        public void getMiscellaneousDefaultSettingsInfoAsync(sessionId arg0, object userState) {
            if ((this.getMiscellaneousDefaultSettingsInfoOperationCompleted == null)) {
                this.getMiscellaneousDefaultSettingsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMiscellaneousDefaultSettingsInfoOperationCompleted);
            }
            this.InvokeAsync("getMiscellaneousDefaultSettingsInfo", new object[] {
                        arg0}, this.getMiscellaneousDefaultSettingsInfoOperationCompleted, userState);
        }
        /// <summary>
        /// Delivers the settings result to getMiscellaneousDefaultSettingsInfoCompleted
        /// subscribers.
        /// </summary>
        private void OngetMiscellaneousDefaultSettingsInfoOperationCompleted(object arg)
        {
            if ((this.getMiscellaneousDefaultSettingsInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive the full Results array together with error and
                // cancellation state.
                this.getMiscellaneousDefaultSettingsInfoCompleted(this, new getMiscellaneousDefaultSettingsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The returned array is read from a return element whose children are unqualified item
        /// elements, one per objectSystemPropertiesInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectSystemPropertiesInfo[] findSystemPropertyBindings(sessionId arg0, string arg1, objectId arg2) {
            // A string and an object id follow the session, in this order. The server reads them
            // by position under the parameter names.
            object[] results = this.Invoke("findSystemPropertyBindings", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // A reference-type cast of the deserialized array. A null element 0 gives a null
            // array.
            return ((objectSystemPropertiesInfo[])(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void findSystemPropertyBindingsAsync(sessionId arg0, string arg1, objectId arg2) {
            this.findSystemPropertyBindingsAsync(arg0, arg1, arg2, null);
        }
        /// <summary>
        /// Same three arguments as the synchronous lookup. Its callback field is created the first
        /// time this overload runs.
        /// </summary>
        public void findSystemPropertyBindingsAsync(sessionId arg0, string arg1, objectId arg2, object userState) {
            if ((this.findSystemPropertyBindingsOperationCompleted == null)) {
                this.findSystemPropertyBindingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSystemPropertyBindingsOperationCompleted);
            }
            this.InvokeAsync("findSystemPropertyBindings", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.findSystemPropertyBindingsOperationCompleted, userState);
        }
        /// <summary>
        /// Forwards the binding lookup results to findSystemPropertyBindingsCompleted when it has
        /// subscribers.
        /// </summary>
        private void OnfindSystemPropertyBindingsOperationCompleted(object arg)
        {
            if ((this.findSystemPropertyBindingsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results stay in the raw array inside the event args until a subscriber reads
                // them.
                this.findSystemPropertyBindingsCompleted(this, new findSystemPropertyBindingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches one systemVariableInfo for an object id. The result comes from the return
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public systemVariableInfo getSystemVariableInfo(sessionId arg0, objectId arg1) {
            // Invoke blocks until the response arrives. The session must be the first element, as
            // it is for every operation in this class.
            object[] results = this.Invoke("getSystemVariableInfo", new object[] {
                        arg0,
                        arg1});
            // element 0 holds the return value because this operation has no out parameters.
            return ((systemVariableInfo)(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getSystemVariableInfoAsync(sessionId arg0, objectId arg1) {
            this.getSystemVariableInfoAsync(arg0, arg1, null);
        }
        /// <summary>
        /// Starts the fetch asynchronously. Completion is delivered through
        /// getSystemVariableInfoCompleted.
        /// </summary>
        public void getSystemVariableInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getSystemVariableInfoOperationCompleted == null)) {
                this.getSystemVariableInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSystemVariableInfoOperationCompleted);
            }
            this.InvokeAsync("getSystemVariableInfo", new object[] {
                        arg0,
                        arg1}, this.getSystemVariableInfoOperationCompleted, userState);
        }
        /// <summary>
        /// Converts the posted completion into a getSystemVariableInfoCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OngetSystemVariableInfoOperationCompleted(object arg)
        {
            if ((this.getSystemVariableInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSystemVariableInfoCompleted(this, new getSystemVariableInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation that takes two object ids after the session. Their meaning is decided
        /// by the server, not by this proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sendDecoratorBackward(sessionId arg0, objectId arg1, objectId arg2) {
            // arg1 and arg2 share the same type, so the compiler cannot catch them being swapped
            // in this array.
            this.Invoke("sendDecoratorBackward", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void sendDecoratorBackwardAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.sendDecoratorBackwardAsync(arg0, arg1, arg2, null);
        }
        /// <summary>
        /// Async form that sends the same two ids. The callback field is lazily created as in the
        /// other operations.
        /// </summary>
        public void sendDecoratorBackwardAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.sendDecoratorBackwardOperationCompleted == null)) {
                this.sendDecoratorBackwardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDecoratorBackwardOperationCompleted);
            }
            this.InvokeAsync("sendDecoratorBackward", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.sendDecoratorBackwardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only status is raised to subscribers, since sendDecoratorBackward returns nothing.
        /// </summary>
        private void OnsendDecoratorBackwardOperationCompleted(object arg) {
            if ((this.sendDecoratorBackwardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendDecoratorBackwardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns an array of object ids, each read from an unqualified item child of the return
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] additionalWindowsForTiler(sessionId arg0, objectId arg1, objectId arg2) {
            // Sends the session and two object ids, in this order.
            object[] results = this.Invoke("additionalWindowsForTiler", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Casting element 0 to objectId[] needs the deserialized result to be exactly that
            // array type.
            return ((objectId[])(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void additionalWindowsForTilerAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.additionalWindowsForTilerAsync(arg0, arg1, arg2, null);
        }
        /// <summary>
        /// Async form. The results arrive through additionalWindowsForTilerCompleted.
        /// </summary>
        public void additionalWindowsForTilerAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.additionalWindowsForTilerOperationCompleted == null)) {
                this.additionalWindowsForTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadditionalWindowsForTilerOperationCompleted);
            }
            this.InvokeAsync("additionalWindowsForTiler", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.additionalWindowsForTilerOperationCompleted, userState);
        }
        
        /// <summary>
        /// The Results array is passed through so subscribers can read the returned ids.
        /// </summary>
        private void OnadditionalWindowsForTilerOperationCompleted(object arg) {
            if ((this.additionalWindowsForTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.additionalWindowsForTilerCompleted(this, new additionalWindowsForTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same parameter shape as unsubscribePerspectives, with two arrays after the session, each
        /// serialized as item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeDisplets(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The result of Invoke is ignored because nothing is returned. A fault still throws
            // from this call.
            this.Invoke("unsubscribeDisplets", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void unsubscribeDispletsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribeDispletsAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Keeps a callback field of its own for unsubscribeDisplets so that its completions raise
        /// only that operation's event.
        /// </summary>
        public void unsubscribeDispletsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.unsubscribeDispletsOperationCompleted == null)) {
                this.unsubscribeDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDispletsOperationCompleted);
            }
            this.InvokeAsync("unsubscribeDisplets", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeDispletsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises unsubscribeDispletsCompleted with error, cancellation and state.
        /// </summary>
        private void OnunsubscribeDispletsOperationCompleted(object arg) {
            if ((this.unsubscribeDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeDispletsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a single objectId read from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copySystemVariable(sessionId arg0, objectId arg1) {
            // Sends the session and the id of the variable to copy.
            object[] results = this.Invoke("copySystemVariable", new object[] {
                        arg0,
                        arg1});
            // A null element 0 yields a null objectId.
            return ((objectId)(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void copySystemVariableAsync(sessionId arg0, objectId arg1) {
            this.copySystemVariableAsync(arg0, arg1, null);
        }
        /// <summary>
        /// Async copy. The resulting id is delivered through copySystemVariableCompleted.
        /// </summary>
        public void copySystemVariableAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.copySystemVariableOperationCompleted == null)) {
                this.copySystemVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopySystemVariableOperationCompleted);
            }
            this.InvokeAsync("copySystemVariable", new object[] {
                        arg0,
                        arg1}, this.copySystemVariableOperationCompleted, userState);
        }
        /// <summary>
        /// Passes the completion, with its results, to copySystemVariableCompleted subscribers.
        /// </summary>
        private void OncopySystemVariableOperationCompleted(object arg)
        {
            if ((this.copySystemVariableCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.copySystemVariableCompleted(this, new copySystemVariableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Looks up an object id from a string argument. The result is read from the return
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findDecoratorTemplate(sessionId arg0, string arg1) {
            // The session comes first and the search string second.
            object[] results = this.Invoke("findDecoratorTemplate", new object[] {
                        arg0,
                        arg1});
            // When the server returns no matching element, the cast of a null value gives a null
            // objectId.
            return ((objectId)(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void findDecoratorTemplateAsync(sessionId arg0, string arg1) {
            this.findDecoratorTemplateAsync(arg0, arg1, null);
        }
        /// <summary>
        /// Async lookup with its own lazily created callback.
        /// </summary>
        public void findDecoratorTemplateAsync(sessionId arg0, string arg1, object userState) {
            if ((this.findDecoratorTemplateOperationCompleted == null)) {
                this.findDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDecoratorTemplateOperationCompleted);
            }
            this.InvokeAsync("findDecoratorTemplate", new object[] {
                        arg0,
                        arg1}, this.findDecoratorTemplateOperationCompleted, userState);
        }
        /// <summary>
        /// Hands the lookup result to findDecoratorTemplateCompleted.
        /// </summary>
        private void OnfindDecoratorTemplateOperationCompleted(object arg)
        {
            if ((this.findDecoratorTemplateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findDecoratorTemplateCompleted(this, new findDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Both the id array argument and the returned info array use unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public systemPropertyInfo[] getSystemPropertiesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the array of ids. One call covers all the listed ids.
            object[] results = this.Invoke("getSystemPropertiesInfo", new object[] {
                        arg0,
                        arg1});
            // Returns the deserialized systemPropertyInfo array as is. This proxy does not check
            // that its length matches the input.
            return ((systemPropertyInfo[])(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getSystemPropertiesInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getSystemPropertiesInfoAsync(arg0, arg1, null);
        }
        /// <summary>
        /// Async form with the same id array. Results come through
        /// getSystemPropertiesInfoCompleted.
        /// </summary>
        public void getSystemPropertiesInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getSystemPropertiesInfoOperationCompleted == null)) {
                this.getSystemPropertiesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSystemPropertiesInfoOperationCompleted);
            }
            this.InvokeAsync("getSystemPropertiesInfo", new object[] {
                        arg0,
                        arg1}, this.getSystemPropertiesInfoOperationCompleted, userState);
        }
        /// <summary>
        /// Raises getSystemPropertiesInfoCompleted carrying the raw results.
        /// </summary>
        private void OngetSystemPropertiesInfoOperationCompleted(object arg)
        {
            if ((this.getSystemPropertiesInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSystemPropertiesInfoCompleted(this, new getSystemPropertiesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same batch shape as getSystemPropertiesInfo, but returns squidModeConfigurationInfo
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public squidModeConfigurationInfo[] getSquidModeConfigurationsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the id array in positional order.
            object[] results = this.Invoke("getSquidModeConfigurationsInfo", new object[] {
                        arg0,
                        arg1});
            // A reference cast of element 0 to the configuration array.
            return ((squidModeConfigurationInfo[])(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getSquidModeConfigurationsInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getSquidModeConfigurationsInfoAsync(arg0, arg1, null);
        }
        /// <summary>
        /// Async batch fetch. The callback is created on first use.
        /// </summary>
        public void getSquidModeConfigurationsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getSquidModeConfigurationsInfoOperationCompleted == null)) {
                this.getSquidModeConfigurationsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSquidModeConfigurationsInfoOperationCompleted);
            }
            this.InvokeAsync("getSquidModeConfigurationsInfo", new object[] {
                        arg0,
                        arg1}, this.getSquidModeConfigurationsInfoOperationCompleted, userState);
        }
        /// <summary>
        /// Passes the results to getSquidModeConfigurationsInfoCompleted.
        /// </summary>
        private void OngetSquidModeConfigurationsInfoOperationCompleted(object arg)
        {
            if ((this.getSquidModeConfigurationsInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSquidModeConfigurationsInfoCompleted(this, new getSquidModeConfigurationsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches one imageDecoratorDetail for an id, read from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public imageDecoratorDetail getImageDecoratorDetail(sessionId arg0, objectId arg1) {
            // Sends the session and the decorator id.
            object[] results = this.Invoke("getImageDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // Casts element 0 to imageDecoratorDetail.
            return ((imageDecoratorDetail)(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void getImageDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getImageDecoratorDetailAsync(arg0, arg1, null);
        }
        /// <summary>
        /// Async form. The detail arrives through getImageDecoratorDetailCompleted.
        /// </summary>
        public void getImageDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getImageDecoratorDetailOperationCompleted == null)) {
                this.getImageDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetImageDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("getImageDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getImageDecoratorDetailOperationCompleted, userState);
        }
        /// <summary>
        /// Raises getImageDecoratorDetailCompleted with the results.
        /// </summary>
        private void OngetImageDecoratorDetailOperationCompleted(object arg)
        {
            if ((this.getImageDecoratorDetailCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getImageDecoratorDetailCompleted(this, new getImageDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a boolean read from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool isSystemVariableBinded(sessionId arg0, objectId arg1) {
            // Sends the session and the variable id.
            object[] results = this.Invoke("isSystemVariableBinded", new object[] {
                        arg0,
                        arg1});
            // Unboxing to bool throws NullReferenceException if element 0 is null.
            return ((bool)(results[0]));
        }
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void isSystemVariableBindedAsync(sessionId arg0, objectId arg1) {
            this.isSystemVariableBindedAsync(arg0, arg1, null);
        }
        /// <summary>
        /// Async check. The answer comes through isSystemVariableBindedCompleted.
        /// </summary>
        public void isSystemVariableBindedAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.isSystemVariableBindedOperationCompleted == null)) {
                this.isSystemVariableBindedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisSystemVariableBindedOperationCompleted);
            }
            this.InvokeAsync("isSystemVariableBinded", new object[] {
                        arg0,
                        arg1}, this.isSystemVariableBindedOperationCompleted, userState);
        }
        /// <summary>
        /// Raises isSystemVariableBindedCompleted with the results array.
        /// </summary>
        private void OnisSystemVariableBindedOperationCompleted(object arg)
        {
            if ((this.isSystemVariableBindedCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry Results, so subscribers can read the boolean once Error is
                // null.
                this.isSystemVariableBindedCompleted(this, new isSystemVariableBindedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes three arrays after the session, each serialized as unqualified item elements. The
        /// proxy does not relate the ids to the displayInfo2 entries; any pairing between them is
        /// up to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDisplaysInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] displayInfo2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Sends all four parts positionally and returns nothing. A fault throws from Invoke.
            this.Invoke("setDisplaysInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Forwards to the overload that takes a userState, passing null.
        /// </summary>
        public void setDisplaysInfo2Async(sessionId arg0, objectId[] arg1, displayInfo2[] arg2, string[] arg3) {
            this.setDisplaysInfo2Async(arg0, arg1, arg2, arg3, null);
        }
    }
}

#pragma warning restore 1591

/*
 * Exposes operations of a remote SOAP service as methods on the PerspectiveMgtAPI client proxy,
 * covering subscriptions, lookups, copies, forced removals and detail setters. Each operation has
 * a blocking method that calls Invoke and, when the operation returns a value, casts the first
 * entry of the returned array. Each also has two Async overloads that call InvokeAsync with a
 * completion callback. That callback is kept in a per-operation field, created on first use, and
 * points to a private handler that raises the matching Completed event with the result, error,
 * cancellation flag and caller state. Every call sends the session value as its first argument,
 * and each object array must list arguments in the declared parameter order.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Xml.Serialization;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// RPC-style SOAP binding with literal use: the empty first argument is the SOAPAction
        /// header value, and request and response wrappers go into the given namespace. The
        /// XmlArrayItem attribute on arg1 writes each string as an unqualified "item" element
        /// inside the array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSystemVariablePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Invoke serializes the array positionally against the method's parameters, sends the
            // request and blocks until the response arrives. A SOAP fault from the server surfaces
            // as an exception here. The method returns void, so the result array Invoke returns is
            // not read.
            this.Invoke("subscribeSystemVariablePool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so completion handlers get no
        /// caller-supplied token to tell concurrent calls apart.
        /// </summary>
        public void subscribeSystemVariablePoolAsync(sessionId arg0, string[] arg1) {
            this.subscribeSystemVariablePoolAsync(arg0, arg1, null);
        }
        
        public void subscribeSystemVariablePoolAsync(sessionId arg0, string[] arg1, object userState) {
            // The callback delegate is built only the first time any async call of this operation
            // is made on this proxy instance, and the same delegate is reused for every later
            // call.
            if ((this.subscribeSystemVariablePoolOperationCompleted == null)) {
                this.subscribeSystemVariablePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSystemVariablePoolOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange finishes, the library posts the
            // callback through the AsyncOperation it created, so the handler runs on the
            // synchronization context that was current when this method was called.
            this.InvokeAsync("subscribeSystemVariablePool", new object[] {
                        arg0,
                        arg1}, this.subscribeSystemVariablePoolOperationCompleted, userState);
        }
        
        private void OnsubscribeSystemVariablePoolOperationCompleted(object arg) {
            // If nobody has subscribed to the Completed event, the outcome is dropped, including
            // any Error that InvokeAsync reported.
            if ((this.subscribeSystemVariablePoolCompleted != null)) {
                // The cast holds because InvokeAsync always hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This operation returns nothing, so the plain AsyncCompletedEventArgs carries
                // only Error, Cancelled and UserState, and invokeArgs.Results is left unused.
                this.subscribeSystemVariablePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same wire shape as subscribeSystemVariablePool: the session value plus a string array
        /// whose entries are serialized as unqualified "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeProVNCDefaultSetting(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocks until the server answers. The operation name passed here must match the name
            // of the method Invoke is called from, because the library looks up serialization
            // metadata by that name.
            this.Invoke("subscribeProVNCDefaultSetting", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with a null userState.
        /// </summary>
        public void subscribeProVNCDefaultSettingAsync(sessionId arg0, string[] arg1) {
            this.subscribeProVNCDefaultSettingAsync(arg0, arg1, null);
        }
        
        public void subscribeProVNCDefaultSettingAsync(sessionId arg0, string[] arg1, object userState) {
            // Lazily creates the callback once per proxy, pointing at
            // OnsubscribeProVNCDefaultSettingOperationCompleted.
            if ((this.subscribeProVNCDefaultSettingOperationCompleted == null)) {
                this.subscribeProVNCDefaultSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeProVNCDefaultSettingOperationCompleted);
            }
            // Starts the call without blocking. The handler runs later with the outcome.
            this.InvokeAsync("subscribeProVNCDefaultSetting", new object[] {
                        arg0,
                        arg1}, this.subscribeProVNCDefaultSettingOperationCompleted, userState);
        }
        
        private void OnsubscribeProVNCDefaultSettingOperationCompleted(object arg) {
            // With no subscriber attached, completion, including failure, goes unnoticed.
            if ((this.subscribeProVNCDefaultSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and user state are forwarded, because the
                // operation has no return value.
                this.subscribeProVNCDefaultSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute names the response element "return". The string argument is a
        /// single value, so unlike the array parameters elsewhere it carries no item-element
        /// mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findMGS(sessionId arg0, string arg1) {
            // The response is deserialized into an object array with one slot per out value. Slot
            // 0 holds the "return" element.
            object[] results = this.Invoke("findMGS", new object[] {
                        arg0,
                        arg1});
            // Casts the deserialized return element to objectId. If the response holds some other
            // type, this throws InvalidCastException.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload of findMGSAsync.
        /// </summary>
        public void findMGSAsync(sessionId arg0, string arg1) {
            this.findMGSAsync(arg0, arg1, null);
        }
        
        public void findMGSAsync(sessionId arg0, string arg1, object userState) {
            // Builds the completion delegate on first use and keeps it in
            // findMGSOperationCompleted for reuse by every later findMGSAsync call.
            if ((this.findMGSOperationCompleted == null)) {
                this.findMGSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindMGSOperationCompleted);
            }
            // Queues the lookup with the same positional argument order as the blocking findMGS.
            this.InvokeAsync("findMGS", new object[] {
                        arg0,
                        arg1}, this.findMGSOperationCompleted, userState);
        }
        
        private void OnfindMGSOperationCompleted(object arg) {
            // Nothing happens when findMGSCompleted has no handlers.
            if ((this.findMGSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, the typed event args receive invokeArgs.Results, so
                // a subscriber can read the returned objectId from them.
                this.findMGSCompleted(this, new findMGSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches a detail object for one objectId. The response element is named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public staticTextDecoratorDetail getStaticTextDecoratorDetail(sessionId arg0, objectId arg1) {
            // Synchronous round trip. Both arguments are sent in declared order.
            object[] results = this.Invoke("getStaticTextDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // Slot 0 of the results is cast to staticTextDecoratorDetail.
            return ((staticTextDecoratorDetail)(results[0]));
        }
        
        public void getStaticTextDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            // Passes a null userState on to the full overload.
            this.getStaticTextDecoratorDetailAsync(arg0, arg1, null);
        }
        
        public void getStaticTextDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            // One callback instance per proxy, created when the first async request for this
            // operation is made.
            if ((this.getStaticTextDecoratorDetailOperationCompleted == null)) {
                this.getStaticTextDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStaticTextDecoratorDetailOperationCompleted);
            }
            // Non-blocking version of getStaticTextDecoratorDetail. The result arrives through
            // getStaticTextDecoratorDetailCompleted.
            this.InvokeAsync("getStaticTextDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getStaticTextDecoratorDetailOperationCompleted, userState);
        }
        
        private void OngetStaticTextDecoratorDetailOperationCompleted(object arg) {
            if ((this.getStaticTextDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results, Error, Cancelled and UserState in the typed event args so the
                // handler can read the detail object.
                this.getStaticTextDecoratorDetailCompleted(this, new getStaticTextDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes three arguments: the session value, one objectId and a string array mapped to
        /// unqualified "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeTiler(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // All three arguments go in the same order as the parameters. Swapping them would
            // misplace values in the SOAP body.
            this.Invoke("subscribeTiler", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Null userState variant with the same three operation arguments.
        /// </summary>
        public void subscribeTilerAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.subscribeTilerAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeTilerAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // First call creates the delegate. Later calls reuse it.
            if ((this.subscribeTilerOperationCompleted == null)) {
                this.subscribeTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeTilerOperationCompleted);
            }
            // Starts the three-argument request asynchronously.
            this.InvokeAsync("subscribeTiler", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeTilerOperationCompleted, userState);
        }
        
        private void OnsubscribeTilerOperationCompleted(object arg) {
            if ((this.subscribeTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation: only the completion status reaches subscribers.
                this.subscribeTilerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool read from the "return" element of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemoveUser(sessionId arg0, objectId arg1) {
            // Blocks on the request that names the user by its objectId.
            object[] results = this.Invoke("forceRemoveUser", new object[] {
                        arg0,
                        arg1});
            // Unboxes slot 0 as bool. If the slot were null, unboxing would throw
            // NullReferenceException rather than yield false.
            return ((bool)(results[0]));
        }
        
        public void forceRemoveUserAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null userState.
            this.forceRemoveUserAsync(arg0, arg1, null);
        }
        
        public void forceRemoveUserAsync(sessionId arg0, objectId arg1, object userState) {
            // Creates the shared completion delegate once for this proxy instance.
            if ((this.forceRemoveUserOperationCompleted == null)) {
                this.forceRemoveUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveUserOperationCompleted);
            }
            // Asynchronous counterpart of forceRemoveUser.
            this.InvokeAsync("forceRemoveUser", new object[] {
                        arg0,
                        arg1}, this.forceRemoveUserOperationCompleted, userState);
        }
        
        private void OnforceRemoveUserOperationCompleted(object arg) {
            if ((this.forceRemoveUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry Results, giving subscribers the boolean reply.
                this.forceRemoveUserCompleted(this, new forceRemoveUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both sides are arrays. XmlArray("return") names the response wrapper, and XmlArrayItem
        /// makes each returned entry and each input objectId an unqualified "item" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public userInfo[] getUsersInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the whole objectId array in one request.
            object[] results = this.Invoke("getUsersInfo", new object[] {
                        arg0,
                        arg1});
            // Casts slot 0 to userInfo[]. The request array and the returned array are separate
            // objects.
            return ((userInfo[])(results[0]));
        }
        
        public void getUsersInfoAsync(sessionId arg0, objectId[] arg1) {
            // Null userState overload.
            this.getUsersInfoAsync(arg0, arg1, null);
        }
        
        public void getUsersInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Lazy one-time creation of the callback for getUsersInfo.
            if ((this.getUsersInfoOperationCompleted == null)) {
                this.getUsersInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUsersInfoOperationCompleted);
            }
            // Queues the batch lookup without blocking the caller.
            this.InvokeAsync("getUsersInfo", new object[] {
                        arg0,
                        arg1}, this.getUsersInfoOperationCompleted, userState);
        }
        
        private void OngetUsersInfoOperationCompleted(object arg) {
            if ((this.getUsersInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the handler can reach the userInfo array.
                this.getUsersInfoCompleted(this, new getUsersInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same array-in, array-out mapping as getUsersInfo, but each returned entry is a
        /// tilerInfo2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tilerInfo2[] getTilersInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Blocking batch request keyed by the objectId array.
            object[] results = this.Invoke("getTilersInfo2", new object[] {
                        arg0,
                        arg1});
            // Casts the deserialized array in slot 0 to tilerInfo2[].
            return ((tilerInfo2[])(results[0]));
        }
        
        public void getTilersInfo2Async(sessionId arg0, objectId[] arg1) {
            // Delegates with a null userState.
            this.getTilersInfo2Async(arg0, arg1, null);
        }
        
        public void getTilersInfo2Async(sessionId arg0, objectId[] arg1, object userState) {
            // The delegate is created on the first getTilersInfo2Async call and kept in its field.
            if ((this.getTilersInfo2OperationCompleted == null)) {
                this.getTilersInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTilersInfo2OperationCompleted);
            }
            // Asynchronous batch request.
            this.InvokeAsync("getTilersInfo2", new object[] {
                        arg0,
                        arg1}, this.getTilersInfo2OperationCompleted, userState);
        }
        
        private void OngetTilersInfo2OperationCompleted(object arg) {
            if ((this.getTilersInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results along with status so subscribers get the tilerInfo2 array.
                this.getTilersInfo2Completed(this, new getTilersInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one objectId and gets back a single objectId in the "return" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copyPerspective(sessionId arg0, objectId arg1) {
            // Synchronous call with the session value and the source objectId.
            object[] results = this.Invoke("copyPerspective", new object[] {
                        arg0,
                        arg1});
            // Slot 0 is cast to objectId and handed back to the caller.
            return ((objectId)(results[0]));
        }
        
        public void copyPerspectiveAsync(sessionId arg0, objectId arg1) {
            // Null userState overload.
            this.copyPerspectiveAsync(arg0, arg1, null);
        }
        
        public void copyPerspectiveAsync(sessionId arg0, objectId arg1, object userState) {
            // Builds the completion delegate once per proxy.
            if ((this.copyPerspectiveOperationCompleted == null)) {
                this.copyPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyPerspectiveOperationCompleted);
            }
            // Starts copyPerspective without waiting for the reply.
            this.InvokeAsync("copyPerspective", new object[] {
                        arg0,
                        arg1}, this.copyPerspectiveOperationCompleted, userState);
        }
        
        private void OncopyPerspectiveOperationCompleted(object arg) {
            if ((this.copyPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args expose the returned objectId through Results.
                this.copyPerspectiveCompleted(this, new copyPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four arguments. The detail object is serialized by its own XML mapping, and the trailing
        /// string array becomes unqualified "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setStatusLabelDecoratorDetail(sessionId arg0, objectId arg1, statusLabelDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // All four values go in parameter order. The operation returns void, so the result
            // array is not read.
            this.Invoke("setStatusLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setStatusLabelDecoratorDetailAsync(sessionId arg0, objectId arg1, statusLabelDecoratorDetail arg2, string[] arg3) {
            // Null userState version with the same four arguments.
            this.setStatusLabelDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setStatusLabelDecoratorDetailAsync(sessionId arg0, objectId arg1, statusLabelDecoratorDetail arg2, string[] arg3, object userState) {
            // Lazy, one-time delegate creation shared by all later calls of this operation.
            if ((this.setStatusLabelDecoratorDetailOperationCompleted == null)) {
                this.setStatusLabelDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStatusLabelDecoratorDetailOperationCompleted);
            }
            // Non-blocking send of the four-argument request.
            this.InvokeAsync("setStatusLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setStatusLabelDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetStatusLabelDecoratorDetailOperationCompleted(object arg) {
            if ((this.setStatusLabelDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status fields are forwarded because nothing is returned.
                this.setStatusLabelDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the session value, a sidebarDefaultSettingInfo object and a string array of "item"
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSidebarDefaultSettingInfo(sessionId arg0, sidebarDefaultSettingInfo arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Blocking call. Argument order matches the signature.
            this.Invoke("setSidebarDefaultSettingInfo", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void setSidebarDefaultSettingInfoAsync(sessionId arg0, sidebarDefaultSettingInfo arg1, string[] arg2) {
            // Forwards with a null userState.
            this.setSidebarDefaultSettingInfoAsync(arg0, arg1, arg2, null);
        }
        
        public void setSidebarDefaultSettingInfoAsync(sessionId arg0, sidebarDefaultSettingInfo arg1, string[] arg2, object userState) {
            // Creates the delegate on first use.
            if ((this.setSidebarDefaultSettingInfoOperationCompleted == null)) {
                this.setSidebarDefaultSettingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSidebarDefaultSettingInfoOperationCompleted);
            }
            // Starts the three-argument request asynchronously.
            this.InvokeAsync("setSidebarDefaultSettingInfo", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.setSidebarDefaultSettingInfoOperationCompleted, userState);
        }
        
        private void OnsetSidebarDefaultSettingInfoOperationCompleted(object arg) {
            if ((this.setSidebarDefaultSettingInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation: subscribers see only Error, Cancelled and UserState.
                this.setSidebarDefaultSettingInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two array parameters, objectIds and strings, each with its entries written as
        /// unqualified "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribePerspectives(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Both arrays are sent in a single blocking request.
            this.Invoke("subscribePerspectives", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribePerspectivesAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            // Null userState overload.
            this.subscribePerspectivesAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribePerspectivesAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // First call builds the callback. Later calls reuse it.
            if ((this.subscribePerspectivesOperationCompleted == null)) {
                this.subscribePerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribePerspectivesOperationCompleted);
            }
            // Queues the subscription request.
            this.InvokeAsync("subscribePerspectives", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribePerspectivesOperationCompleted, userState);
        }
        
        private void OnsubscribePerspectivesOperationCompleted(object arg) {
            if ((this.subscribePerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result to pass on, so only completion status is forwarded.
                this.subscribePerspectivesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool taken from the "return" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemovePerspective(sessionId arg0, objectId arg1) {
            // Blocking request identifying the perspective by objectId.
            object[] results = this.Invoke("forceRemovePerspective", new object[] {
                        arg0,
                        arg1});
            // Unboxes slot 0 to bool. A null slot would throw rather than give false.
            return ((bool)(results[0]));
        }
        
        public void forceRemovePerspectiveAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null userState.
            this.forceRemovePerspectiveAsync(arg0, arg1, null);
        }
        
        public void forceRemovePerspectiveAsync(sessionId arg0, objectId arg1, object userState) {
            // Delegate created once per proxy instance.
            if ((this.forceRemovePerspectiveOperationCompleted == null)) {
                this.forceRemovePerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemovePerspectiveOperationCompleted);
            }
            // Asynchronous counterpart of forceRemovePerspective.
            this.InvokeAsync("forceRemovePerspective", new object[] {
                        arg0,
                        arg1}, this.forceRemovePerspectiveOperationCompleted, userState);
        }
        
        private void OnforceRemovePerspectiveOperationCompleted(object arg) {
            if ((this.forceRemovePerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry Results so the handler can read the boolean outcome.
                this.forceRemovePerspectiveCompleted(this, new forceRemovePerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The session value is the only argument. The response is an array wrapped in "return"
        /// with "item" entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public userWrapper[] listAllUsers(sessionId arg0) {
            // The argument array has a single element because the operation takes only the session
            // value.
            object[] results = this.Invoke("listAllUsers", new object[] {
                        arg0});
            // Casts slot 0 to userWrapper[].
            return ((userWrapper[])(results[0]));
        }
        
        public void listAllUsersAsync(sessionId arg0) {
            // Null userState overload with just the session argument.
            this.listAllUsersAsync(arg0, null);
        }
        
        public void listAllUsersAsync(sessionId arg0, object userState) {
            // Builds the completion delegate on the first async call.
            if ((this.listAllUsersOperationCompleted == null)) {
                this.listAllUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllUsersOperationCompleted);
            }
            // Starts the request. The handler later receives the userWrapper array through
            // Results.
            this.InvokeAsync("listAllUsers", new object[] {
                        arg0}, this.listAllUsersOperationCompleted, userState);
        }
        
        private void OnlistAllUsersOperationCompleted(object arg) {
            if ((this.listAllUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed so subscribers can read the user list.
                this.listAllUsersCompleted(this, new listAllUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One objectId in, an array of objectIds out, wrapped in "return" with "item" entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listOfAssociatedSnapshotsWithTiler(sessionId arg0, objectId arg1) {
            // Blocking request for the associations of the given objectId.
            object[] results = this.Invoke("listOfAssociatedSnapshotsWithTiler", new object[] {
                        arg0,
                        arg1});
            // Casts slot 0 to objectId[].
            return ((objectId[])(results[0]));
        }
        
        public void listOfAssociatedSnapshotsWithTilerAsync(sessionId arg0, objectId arg1) {
            // Delegates with a null userState.
            this.listOfAssociatedSnapshotsWithTilerAsync(arg0, arg1, null);
        }
        
        public void listOfAssociatedSnapshotsWithTilerAsync(sessionId arg0, objectId arg1, object userState) {
            // First use creates the delegate. Later calls reuse it.
            if ((this.listOfAssociatedSnapshotsWithTilerOperationCompleted == null)) {
                this.listOfAssociatedSnapshotsWithTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfAssociatedSnapshotsWithTilerOperationCompleted);
            }
            // Queues the association lookup asynchronously.
            this.InvokeAsync("listOfAssociatedSnapshotsWithTiler", new object[] {
                        arg0,
                        arg1}, this.listOfAssociatedSnapshotsWithTilerOperationCompleted, userState);
        }
        
        private void OnlistOfAssociatedSnapshotsWithTilerOperationCompleted(object arg) {
            if ((this.listOfAssociatedSnapshotsWithTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the returned objectId array reaches subscribers.
                this.listOfAssociatedSnapshotsWithTilerCompleted(this, new listOfAssociatedSnapshotsWithTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array-in, array-out: the input objectIds and the returned objectIds are both unqualified
        /// "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] copyGroups(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the whole objectId array in one blocking request.
            object[] results = this.Invoke("copyGroups", new object[] {
                        arg0,
                        arg1});
            // Casts slot 0 to objectId[]. The returned array is separate from the input array.
            return ((objectId[])(results[0]));
        }
        
        public void copyGroupsAsync(sessionId arg0, objectId[] arg1) {
            // Null userState overload.
            this.copyGroupsAsync(arg0, arg1, null);
        }
        
        public void copyGroupsAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Lazy one-time delegate creation for copyGroups.
            if ((this.copyGroupsOperationCompleted == null)) {
                this.copyGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyGroupsOperationCompleted);
            }
            // Starts the batch copy without blocking.
            this.InvokeAsync("copyGroups", new object[] {
                        arg0,
                        arg1}, this.copyGroupsOperationCompleted, userState);
        }
        
        private void OncopyGroupsOperationCompleted(object arg) {
            if ((this.copyGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args expose the returned objectId array through Results.
                this.copyGroupsCompleted(this, new copyGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the session value and a string array only, with no objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllTilers(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocking call. The void return means the result array is not read.
            this.Invoke("subscribeAllTilers", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeAllTilersAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null userState.
            this.subscribeAllTilersAsync(arg0, arg1, null);
        }
        
        public void subscribeAllTilersAsync(sessionId arg0, string[] arg1, object userState) {
            // Delegate created on first use and reused.
            if ((this.subscribeAllTilersOperationCompleted == null)) {
                this.subscribeAllTilersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllTilersOperationCompleted);
            }
            // Non-blocking send of the two-argument request.
            this.InvokeAsync("subscribeAllTilers", new object[] {
                        arg0,
                        arg1}, this.subscribeAllTilersOperationCompleted, userState);
        }
        
        private void OnsubscribeAllTilersOperationCompleted(object arg) {
            if ((this.subscribeAllTilersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only completion status is forwarded for this void operation.
                this.subscribeAllTilersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a sourceInfo from the "return" element for one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public sourceInfo getSourceInfo(sessionId arg0, objectId arg1) {
            // Synchronous request with the session value and the objectId.
            object[] results = this.Invoke("getSourceInfo", new object[] {
                        arg0,
                        arg1});
            // Casts slot 0 to sourceInfo.
            return ((sourceInfo)(results[0]));
        }
        
        public void getSourceInfoAsync(sessionId arg0, objectId arg1) {
            // Null userState overload.
            this.getSourceInfoAsync(arg0, arg1, null);
        }
        
        public void getSourceInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // Builds the callback once per proxy.
            if ((this.getSourceInfoOperationCompleted == null)) {
                this.getSourceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSourceInfoOperationCompleted);
            }
            // Asynchronous request. The result arrives through getSourceInfoCompleted.
            this.InvokeAsync("getSourceInfo", new object[] {
                        arg0,
                        arg1}, this.getSourceInfoOperationCompleted, userState);
        }
        
        private void OngetSourceInfoOperationCompleted(object arg) {
            if ((this.getSourceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the handler can read the sourceInfo.
                this.getSourceInfoCompleted(this, new getSourceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single string goes in and an objectId array comes back, wrapped in "return" with
        /// "item" entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/" +
            "", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listOfAssociatedPerspectives(sessionId arg0, string arg1) {
            // Blocking request. The string is sent as a plain element, not an array.
            object[] results = this.Invoke("listOfAssociatedPerspectives", new object[] {
                        arg0,
                        arg1});
            // Casts slot 0 to objectId[].
            return ((objectId[])(results[0]));
        }
        
        public void listOfAssociatedPerspectivesAsync(sessionId arg0, string arg1) {
            // Null userState overload of listOfAssociatedPerspectivesAsync.
            this.listOfAssociatedPerspectivesAsync(arg0, arg1, null);
        }
        
        public void listOfAssociatedPerspectivesAsync(sessionId arg0, string arg1, object userState) {
            // Creates the completion delegate the first time and stores it for later calls.
            if ((this.listOfAssociatedPerspectivesOperationCompleted == null)) {
                this.listOfAssociatedPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfAssociatedPerspectivesOperationCompleted);
            }
            // Starts the request without waiting. The library later posts the outcome to
            // OnlistOfAssociatedPerspectivesOperationCompleted.
            this.InvokeAsync("listOfAssociatedPerspectives", new object[] {
                        arg0,
                        arg1}, this.listOfAssociatedPerspectivesOperationCompleted, userState);
        }
    }
}

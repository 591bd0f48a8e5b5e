/*
 * Client-side proxy calls that send SOAP RPC requests to a remote service for operations on
 * sessions, displays, perspectives, image decorators, subscriptions, system variables and imports.
 * Most operations come in three parts. A blocking method packs its arguments, in declared order,
 * into an object array and passes it with the operation name to Invoke, which returns the response
 * values with the return value first. Two Async overloads start the same request through
 * InvokeAsync without waiting. A private completion handler turns the InvokeCompletedEventArgs
 * from InvokeAsync into the operation's completed event args and raises the matching event. Each
 * operation caches its SendOrPostCallback in a field the first time its async path runs, and
 * reuses it afterwards.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Completion callback for the subscribeDisplays async path. InvokeAsync calls it with one
        /// object, so its signature must stay compatible with SendOrPostCallback.
        /// </summary>
        private void OnsubscribeDisplaysOperationCompleted(object arg) {
            // With no subscriber attached, the outcome is dropped silently, including any Error. A
            // caller that needs to see failures must attach a handler before starting the call.
            if ((this.subscribeDisplaysCompleted != null)) {
                // The cast holds because InvokeAsync passes its own InvokeCompletedEventArgs as
                // the callback state. Any other object would make it throw InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation returns nothing, so Results is discarded. Only Error, Cancelled
                // and UserState are copied into a plain AsyncCompletedEventArgs, with this proxy
                // as sender.
                this.subscribeDisplaysCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action is empty and the style is RPC with literal use. The request body is a wrapper
        /// element named after the operation in the given request namespace, with one child per
        /// argument. The response wrapper is expected in the same namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void shareApplicationOnDisplay(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            // Invoke maps the array positionally onto the parameters of the method named here, so
            // the element order must match the signature. The four int values go out as given,
            // with no range check on this side. The call blocks until a response arrives and
            // throws on a SOAP fault or a transport error. Its result array is ignored because
            // there is no return value.
            this.Invoke("shareApplicationOnDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
        }
        
        /// <summary>
        /// Forwards with a null user state. If several such calls are pending at once, the
        /// completed handler cannot tell them apart by UserState.
        /// </summary>
        public void shareApplicationOnDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            // Delegates to the overload below, so the callback caching and the request building
            // live in one place.
            this.shareApplicationOnDisplayAsync(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        /// <summary>
        /// Starts the request and returns without waiting. userState is carried through unchanged
        /// and comes back as UserState in the completed event, which lets a handler match results
        /// to calls.
        /// </summary>
        public void shareApplicationOnDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6, object userState) {
            // The callback is built only on the first async call and stored. Every later call
            // reuses the same delegate, so OnshareApplicationOnDisplayOperationCompleted is the
            // single completion path for this operation.
            if ((this.shareApplicationOnDisplayOperationCompleted == null)) {
                this.shareApplicationOnDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshareApplicationOnDisplayOperationCompleted);
            }
            // Sends the same seven arguments, in the same order as the blocking version. Server
            // faults and transport errors reach the caller later through Error in the completed
            // event, not as an exception from this line.
            this.InvokeAsync("shareApplicationOnDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.shareApplicationOnDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync when the shareApplicationOnDisplay request
        /// ends, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnshareApplicationOnDisplayOperationCompleted(object arg) {
            if ((this.shareApplicationOnDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This is a void operation like subscribeDisplays, so it raises plain
                // AsyncCompletedEventArgs and gives no result to the subscriber.
                this.shareApplicationOnDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute below makes the serializer read the result from an element named
        /// return inside the response wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public userInfo getUserInfo(sessionId arg0, objectId arg1) {
            // Invoke returns the deserialized response parts as an array, with the operation's
            // return value at index 0.
            object[] results = this.Invoke("getUserInfo", new object[] {
                        arg0,
                        arg1});
            // The cast expects results[0] to be a userInfo built from the return element. A
            // response of another type would throw InvalidCastException here.
            return ((userInfo)(results[0]));
        }
        
        /// <summary>
        /// Same as the overload below with a null user state.
        /// </summary>
        public void getUserInfoAsync(sessionId arg0, objectId arg1) {
            this.getUserInfoAsync(arg0, arg1, null);
        }
        
        public void getUserInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // Lazily creates the getUserInfo callback once per proxy instance. It is kept in its
            // own field so the operations' callbacks never mix.
            if ((this.getUserInfoOperationCompleted == null)) {
                this.getUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUserInfoOperationCompleted);
            }
            // Only the session and one objectId are sent. The async path packs them in the same
            // order as the blocking call.
            this.InvokeAsync("getUserInfo", new object[] {
                        arg0,
                        arg1}, this.getUserInfoOperationCompleted, userState);
        }
        
        private void OngetUserInfoOperationCompleted(object arg) {
            if ((this.getUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, this one passes Results into
                // getUserInfoCompletedEventArgs, so the subscriber can reach the userInfo that the
                // blocking method would have returned. Error and Cancelled travel alongside it.
                this.getUserInfoCompleted(this, new getUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding and return element as getUserInfo, but the response carries a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool unsharePerspectiveFromDisplay(sessionId arg0, objectId arg1, objectId arg2) {
            // Takes a session and two objectIds. The order of arg1 and arg2 in the array decides
            // which value the service receives in each parameter position.
            object[] results = this.Invoke("unsharePerspectiveFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // This is an unboxing cast, so results[0] must hold a boxed bool. A null there makes
            // it throw NullReferenceException, and any other type throws InvalidCastException.
            return ((bool)(results[0]));
        }
        
        public void unsharePerspectiveFromDisplayAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.unsharePerspectiveFromDisplayAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// The pattern matches the other async overloads: the callback is built once, then the
        /// request is queued with the caller's userState.
        /// </summary>
        public void unsharePerspectiveFromDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.unsharePerspectiveFromDisplayOperationCompleted == null)) {
                this.unsharePerspectiveFromDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsharePerspectiveFromDisplayOperationCompleted);
            }
            this.InvokeAsync("unsharePerspectiveFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsharePerspectiveFromDisplayOperationCompleted, userState);
        }
        
        private void OnunsharePerspectiveFromDisplayOperationCompleted(object arg) {
            if ((this.unsharePerspectiveFromDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the raw Results array, so the bool result reaches async
                // callers the same way index 0 reaches the blocking caller.
                this.unsharePerspectiveFromDisplayCompleted(this, new unsharePerspectiveFromDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public imageDecoratorDetail2 getImageDecoratorDetail2(sessionId arg0, objectId arg1) {
            // Requests the decorator detail for one objectId. The blocking call waits for the
            // whole response before returning.
            object[] results = this.Invoke("getImageDecoratorDetail2", new object[] {
                        arg0,
                        arg1});
            // The result is whatever the serializer built from the return element, cast to
            // imageDecoratorDetail2.
            return ((imageDecoratorDetail2)(results[0]));
        }
        
        public void getImageDecoratorDetail2Async(sessionId arg0, objectId arg1) {
            this.getImageDecoratorDetail2Async(arg0, arg1, null);
        }
        
        /// <summary>
        /// Nothing is sent before InvokeAsync. Building the callback first ensures InvokeAsync
        /// always receives a non-null completion delegate.
        /// </summary>
        public void getImageDecoratorDetail2Async(sessionId arg0, objectId arg1, object userState) {
            if ((this.getImageDecoratorDetail2OperationCompleted == null)) {
                this.getImageDecoratorDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetImageDecoratorDetail2OperationCompleted);
            }
            this.InvokeAsync("getImageDecoratorDetail2", new object[] {
                        arg0,
                        arg1}, this.getImageDecoratorDetail2OperationCompleted, userState);
        }
        
        private void OngetImageDecoratorDetail2OperationCompleted(object arg) {
            if ((this.getImageDecoratorDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the subscriber can read the imageDecoratorDetail2 from
                // the completed args.
                this.getImageDecoratorDetail2Completed(this, new getImageDecoratorDetail2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation sends only a session identifier and expects no return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void cleanupConfiguration(sessionId arg0) {
            // A one-element argument array. Invoke still blocks until the service replies or
            // fails.
            this.Invoke("cleanupConfiguration", new object[] {
                        arg0});
        }
        
        public void cleanupConfigurationAsync(sessionId arg0) {
            // Chains to the two-argument overload with null state.
            this.cleanupConfigurationAsync(arg0, null);
        }
        
        public void cleanupConfigurationAsync(sessionId arg0, object userState) {
            if ((this.cleanupConfigurationOperationCompleted == null)) {
                this.cleanupConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OncleanupConfigurationOperationCompleted);
            }
            // Queued with the cached callback. Completion arrives through
            // OncleanupConfigurationOperationCompleted.
            this.InvokeAsync("cleanupConfiguration", new object[] {
                        arg0}, this.cleanupConfigurationOperationCompleted, userState);
        }
        
        private void OncleanupConfigurationOperationCompleted(object arg) {
            if ((this.cleanupConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is forwarded, only the status fields, because the blocking method
                // returns void.
                this.cleanupConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public mgsInfo getMGSInfo(sessionId arg0, objectId arg1) {
            // Sends a session and an objectId and waits for the mgsInfo reply.
            object[] results = this.Invoke("getMGSInfo", new object[] {
                        arg0,
                        arg1});
            // Index 0 is the only value read. No other response parts are expected for this
            // operation.
            return ((mgsInfo)(results[0]));
        }
        
        public void getMGSInfoAsync(sessionId arg0, objectId arg1) {
            this.getMGSInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Follows the shared async pattern, so getMGSInfoOperationCompleted stays null until the
        /// first async call.
        /// </summary>
        public void getMGSInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getMGSInfoOperationCompleted == null)) {
                this.getMGSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMGSInfoOperationCompleted);
            }
            this.InvokeAsync("getMGSInfo", new object[] {
                        arg0,
                        arg1}, this.getMGSInfoOperationCompleted, userState);
        }
        
        private void OngetMGSInfoOperationCompleted(object arg) {
            if ((this.getMGSInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results in getMGSInfoCompletedEventArgs so async callers get the mgsInfo
                // payload.
                this.getMGSInfoCompleted(this, new getMGSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The array-return attributes below make the result arrive as a return element whose
        /// children are unqualified elements named item, each deserialized as one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getDisplayWindows(sessionId arg0, objectId arg1, bool arg2) {
            // arg2 is a bool and is serialized as an XML boolean alongside the session and
            // objectId, in that order.
            object[] results = this.Invoke("getDisplayWindows", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The cast expects an objectId array. Its length is whatever number of item elements
            // the response held.
            return ((objectId[])(results[0]));
        }
        
        public void getDisplayWindowsAsync(sessionId arg0, objectId arg1, bool arg2) {
            this.getDisplayWindowsAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// The bool flag travels with the async request too, so both paths send identical argument
        /// lists.
        /// </summary>
        public void getDisplayWindowsAsync(sessionId arg0, objectId arg1, bool arg2, object userState) {
            if ((this.getDisplayWindowsOperationCompleted == null)) {
                this.getDisplayWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplayWindowsOperationCompleted);
            }
            this.InvokeAsync("getDisplayWindows", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.getDisplayWindowsOperationCompleted, userState);
        }
        
        private void OngetDisplayWindowsOperationCompleted(object arg) {
            if ((this.getDisplayWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so subscribers can read the objectId array from
                // getDisplayWindowsCompletedEventArgs.
                this.getDisplayWindowsCompleted(this, new getDisplayWindowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three array parameters, each serialized as a wrapper element containing unqualified item
        /// children. This method does not compare their lengths; the arrays are sent exactly as
        /// passed.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setImageDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] imageDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The four arguments are sent in signature order: session, objectIds, details,
            // strings.
            this.Invoke("setImageDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setImageDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, imageDecoratorDetail[] arg2, string[] arg3) {
            this.setImageDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Async twin of setImageDecoratorsDetail, carrying the same four arguments with userState
        /// passed through.
        /// </summary>
        public void setImageDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, imageDecoratorDetail[] arg2, string[] arg3, object userState) {
            if ((this.setImageDecoratorsDetailOperationCompleted == null)) {
                this.setImageDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetImageDecoratorsDetailOperationCompleted);
            }
            this.InvokeAsync("setImageDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setImageDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OnsetImageDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setImageDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation, so only the completion status reaches
                // setImageDecoratorsDetailCompleted subscribers.
                this.setImageDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The string array is sent as item children of its parameter element, for example two
        /// strings produce two item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSidebarDefaultSetting(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocks until the subscription request is acknowledged or faults.
            this.Invoke("subscribeSidebarDefaultSetting", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeSidebarDefaultSettingAsync(sessionId arg0, string[] arg1) {
            this.subscribeSidebarDefaultSettingAsync(arg0, arg1, null);
        }
        
        public void subscribeSidebarDefaultSettingAsync(sessionId arg0, string[] arg1, object userState) {
            // The callback field for subscribeSidebarDefaultSetting is filled on first use and
            // kept for later calls.
            if ((this.subscribeSidebarDefaultSettingOperationCompleted == null)) {
                this.subscribeSidebarDefaultSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSidebarDefaultSettingOperationCompleted);
            }
            this.InvokeAsync("subscribeSidebarDefaultSetting", new object[] {
                        arg0,
                        arg1}, this.subscribeSidebarDefaultSettingOperationCompleted, userState);
        }
        
        private void OnsubscribeSidebarDefaultSettingOperationCompleted(object arg) {
            if ((this.subscribeSidebarDefaultSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeSidebarDefaultSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the calls around it, this operation takes no sessionId. Its first argument is a
        /// string array sent as item children, followed by a string and a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void partialImport([System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg0, string arg1, bool arg2) {
            // The argument order here, array then string then bool, must match the parameter order
            // that Invoke maps against.
            this.Invoke("partialImport", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void partialImportAsync(string[] arg0, string arg1, bool arg2) {
            this.partialImportAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Async path with the same session-free argument list as the blocking partialImport.
        /// </summary>
        public void partialImportAsync(string[] arg0, string arg1, bool arg2, object userState) {
            if ((this.partialImportOperationCompleted == null)) {
                this.partialImportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpartialImportOperationCompleted);
            }
            this.InvokeAsync("partialImport", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.partialImportOperationCompleted, userState);
        }
        
        private void OnpartialImportOperationCompleted(object arg) {
            if ((this.partialImportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status fields are raised, because partialImport returns nothing.
                this.partialImportCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a session plus a string array and returns nothing. The array's items go out as
        /// unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllDisplays(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Invoke blocks, and its result array is discarded.
            this.Invoke("unsubscribeAllDisplays", new object[] {
                        arg0,
                        arg1});
        }
        
        public void unsubscribeAllDisplaysAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeAllDisplaysAsync(arg0, arg1, null);
        }
        
        public void unsubscribeAllDisplaysAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeAllDisplaysOperationCompleted == null)) {
                this.unsubscribeAllDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllDisplaysOperationCompleted);
            }
            // Queued like the other async calls. Its outcome arrives in
            // OnunsubscribeAllDisplaysOperationCompleted.
            this.InvokeAsync("unsubscribeAllDisplays", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllDisplaysOperationCompleted, userState);
        }
        
        private void OnunsubscribeAllDisplaysOperationCompleted(object arg) {
            if ((this.unsubscribeAllDisplaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeAllDisplaysCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool read from the return element, like unsharePerspectiveFromDisplay.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemoveSystemVariable(sessionId arg0, objectId arg1) {
            // Sends the session and a single objectId.
            object[] results = this.Invoke("forceRemoveSystemVariable", new object[] {
                        arg0,
                        arg1});
            // Also an unboxing cast, so the response must carry a bool value at index 0.
            return ((bool)(results[0]));
        }
        
        public void forceRemoveSystemVariableAsync(sessionId arg0, objectId arg1) {
            this.forceRemoveSystemVariableAsync(arg0, arg1, null);
        }
        
        public void forceRemoveSystemVariableAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.forceRemoveSystemVariableOperationCompleted == null)) {
                this.forceRemoveSystemVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveSystemVariableOperationCompleted);
            }
            this.InvokeAsync("forceRemoveSystemVariable", new object[] {
                        arg0,
                        arg1}, this.forceRemoveSystemVariableOperationCompleted, userState);
        }
        
        private void OnforceRemoveSystemVariableOperationCompleted(object arg) {
            if ((this.forceRemoveSystemVariableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args keep Results, so async callers can read the bool outcome.
                this.forceRemoveSystemVariableCompleted(this, new forceRemoveSystemVariableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as unsubscribeAllDisplays: a session and a string array, with no return
        /// value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllSources(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            this.Invoke("unsubscribeAllSources", new object[] {
                        arg0,
                        arg1});
        }
        
        public void unsubscribeAllSourcesAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeAllSourcesAsync(arg0, arg1, null);
        }
        
        public void unsubscribeAllSourcesAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeAllSourcesOperationCompleted == null)) {
                this.unsubscribeAllSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllSourcesOperationCompleted);
            }
            // Uses its own cached callback, so completions for this operation never go to another
            // operation's event.
            this.InvokeAsync("unsubscribeAllSources", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllSourcesOperationCompleted, userState);
        }
        
        private void OnunsubscribeAllSourcesOperationCompleted(object arg) {
            if ((this.unsubscribeAllSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeAllSourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape again: a session and a string array sent as item children, with no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllTilers(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            this.Invoke("unsubscribeAllTilers", new object[] {
                        arg0,
                        arg1});
        }
        
        public void unsubscribeAllTilersAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeAllTilersAsync(arg0, arg1, null);
        }
        
        public void unsubscribeAllTilersAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeAllTilersOperationCompleted == null)) {
                this.unsubscribeAllTilersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllTilersOperationCompleted);
            }
            this.InvokeAsync("unsubscribeAllTilers", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllTilersOperationCompleted, userState);
        }
        
        private void OnunsubscribeAllTilersOperationCompleted(object arg) {
            if ((this.unsubscribeAllTilersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises only the status fields, with UserState echoed from the call.
                this.unsubscribeAllTilersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a session, a single objectId and a string array, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeTiler(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // A three-element argument array. The objectId sits between the session and the
            // strings, matching the signature.
            this.Invoke("unsubscribeTiler", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void unsubscribeTilerAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeTilerAsync(arg0, arg1, arg2, null);
        }
        
        public void unsubscribeTilerAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.unsubscribeTilerOperationCompleted == null)) {
                this.unsubscribeTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeTilerOperationCompleted);
            }
            // Async version with identical argument order.
            this.InvokeAsync("unsubscribeTiler", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeTilerOperationCompleted, userState);
        }
        
        private void OnunsubscribeTilerOperationCompleted(object arg) {
            if ((this.unsubscribeTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeTilerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both the request's objectId array and the response use unqualified item elements inside
        /// their wrappers. The response is read from the return array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public displetInfo2[] getDispletsInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the array of objectIds in one request rather than one call per
            // id.
            object[] results = this.Invoke("getDispletsInfo2", new object[] {
                        arg0,
                        arg1});
            // The cast expects a displetInfo2 array built from the item elements of the return
            // array.
            return ((displetInfo2[])(results[0]));
        }
        
        public void getDispletsInfo2Async(sessionId arg0, objectId[] arg1) {
            this.getDispletsInfo2Async(arg0, arg1, null);
        }
        
        public void getDispletsInfo2Async(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getDispletsInfo2OperationCompleted == null)) {
                this.getDispletsInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispletsInfo2OperationCompleted);
            }
            this.InvokeAsync("getDispletsInfo2", new object[] {
                        arg0,
                        arg1}, this.getDispletsInfo2OperationCompleted, userState);
        }
        
        private void OngetDispletsInfo2OperationCompleted(object arg) {
            if ((this.getDispletsInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so subscribers get the displetInfo2 array.
                this.getDispletsInfo2Completed(this, new getDispletsInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a session and a plain string sent as a single element, and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeVideoTemplateURL(sessionId arg0, string arg1) {
            // Blocks until the service confirms or faults.
            this.Invoke("removeVideoTemplateURL", new object[] {
                        arg0,
                        arg1});
        }
        
        public void removeVideoTemplateURLAsync(sessionId arg0, string arg1) {
            this.removeVideoTemplateURLAsync(arg0, arg1, null);
        }
        
        public void removeVideoTemplateURLAsync(sessionId arg0, string arg1, object userState) {
            if ((this.removeVideoTemplateURLOperationCompleted == null)) {
                this.removeVideoTemplateURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveVideoTemplateURLOperationCompleted);
            }
            // Starts the request with the cached callback and the caller's state.
            this.InvokeAsync("removeVideoTemplateURL", new object[] {
                        arg0,
                        arg1}, this.removeVideoTemplateURLOperationCompleted, userState);
        }
        
        private void OnremoveVideoTemplateURLOperationCompleted(object arg) {
            if ((this.removeVideoTemplateURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeVideoTemplateURLCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A session, an objectId and a string array sent as item children, with no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSystemProperty(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The argument order matches the signature: session, objectId, strings.
            this.Invoke("subscribeSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribeSystemPropertyAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.subscribeSystemPropertyAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeSystemPropertyAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.subscribeSystemPropertyOperationCompleted == null)) {
                this.subscribeSystemPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSystemPropertyOperationCompleted);
            }
            // Async request with the same three arguments. Completion comes through
            // OnsubscribeSystemPropertyOperationCompleted.
            this.InvokeAsync("subscribeSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeSystemPropertyOperationCompleted, userState);
        }
        
        private void OnsubscribeSystemPropertyOperationCompleted(object arg) {
            if ((this.subscribeSystemPropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the status fields reach subscribeSystemPropertyCompleted, since the call
                // returns nothing.
                this.subscribeSystemPropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument shape as shareApplicationOnDisplay, but the last four values are double
        /// instead of int, so they serialize as XML doubles. For example, 0.5 goes across as 0.5,
        /// which the int version cannot express.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void shareApplicationOnDisplay2(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            // Invoke targets the separate shareApplicationOnDisplay2 operation name, so the int
            // and double variants reach different remote methods.
            this.Invoke("shareApplicationOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
        }
        
        /// <summary>
        /// Forwards all seven arguments to the eight-argument overload with a null user state.
        /// </summary>
        public void shareApplicationOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            this.shareApplicationOnDisplay2Async(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
    }
}

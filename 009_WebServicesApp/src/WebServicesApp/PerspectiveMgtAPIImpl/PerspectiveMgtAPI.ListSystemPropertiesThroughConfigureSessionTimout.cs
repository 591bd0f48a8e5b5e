/*
 * Wraps a set of remote SOAP RPC operations as methods of a client proxy. Each blocking method
 * packs its arguments, in declared order, into an object array and passes it to Invoke under the
 * operation's name. When the operation has a result, that method casts element 0 of the returned
 * array. Each asynchronous starter builds one SendOrPostCallback per operation on first use,
 * caches it in a field and hands it, with the arguments and a caller token, to InvokeAsync. When
 * the call ends, the base class runs that callback with an InvokeCompletedEventArgs. The matching
 * private handler wraps it in typed or plain completed-event args and raises the operation's event
 * if anyone subscribed. Every public operation here takes a sessionId as its first argument.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for getVideoAndAudioDefaultSettingInfo, reached only through the
        /// callback handed to InvokeAsync, so it runs wherever the base class posts it. When the
        /// event has no subscriber, the outcome is silently dropped, including any error.
        /// </summary>
        private void OngetVideoAndAudioDefaultSettingInfoOperationCompleted(object arg) {
            if ((this.getVideoAndAudioDefaultSettingInfoCompleted != null)) {
                // SendOrPostCallback delivers a plain object, so the handler relies on the base
                // class passing InvokeCompletedEventArgs here; any other argument would make this
                // cast throw InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are all copied into the typed args so
                // subscribers can reach the returned value. Error carries the exception when the
                // remote call failed.
                this.getVideoAndAudioDefaultSettingInfoCompleted(this, new getVideoAndAudioDefaultSettingInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        public objectId[] listSystemProperties(sessionId arg0) {
            // Invoke serializes the arguments as an RPC request element named after the operation,
            // sends it and blocks until the reply is parsed. A SOAP fault or transport failure
            // surfaces as an exception thrown from this call. The name string must match this
            // method's own name, because Invoke looks up the method's serialization metadata by
            // that name.
            object[] results = this.Invoke("listSystemProperties", new object[] {
                        arg0});
            // This operation has no out parameters, so the results array holds only the return
            // value, at index 0. That value is the array read from the "return" wrapper, with one
            // entry per "item" child.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void listSystemPropertiesAsync(sessionId arg0) {
            // This overload takes no token and forwards null as userState. The completed event
            // therefore reports UserState as null, and the handler cannot tell this call apart
            // from other null-token calls.
            this.listSystemPropertiesAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listSystemPropertiesAsync(sessionId arg0, object userState) {
            // The callback delegate is created on the first asynchronous use and kept in this
            // field, so later calls reuse the same instance instead of allocating one per call.
            if ((this.listSystemPropertiesOperationCompleted == null)) {
                this.listSystemPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistSystemPropertiesOperationCompleted);
            }
            // InvokeAsync returns at once and processes the reply in the background, then posts
            // the cached callback. userState travels along so the caller can match the completion
            // to this request or pass the same token to CancelAsync.
            this.InvokeAsync("listSystemProperties", new object[] {
                        arg0}, this.listSystemPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base-class result into listSystemPropertiesCompletedEventArgs, whose Results
        /// array still holds the objectId[] at index 0, and raises the event only when it has
        /// subscribers.
        /// </summary>
        private void OnlistSystemPropertiesOperationCompleted(object arg) {
            if ((this.listSystemPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listSystemPropertiesCompleted(this, new listSystemPropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeDecorator(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // This operation returns nothing, so the array Invoke returns is ignored and success
            // shows only as the absence of an exception. arg2 is written as a wrapper element
            // whose entries are unqualified "item" elements.
            this.Invoke("unsubscribeDecorator", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void unsubscribeDecoratorAsync(sessionId arg0, objectId arg1, string[] arg2) {
            // Delegates to the four-argument overload with a null token. Both overloads share one
            // cached callback and one completed event.
            this.unsubscribeDecoratorAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void unsubscribeDecoratorAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // The handler method bound here decides which event fires, so pairing this field with
            // another operation's handler would raise the wrong event.
            if ((this.unsubscribeDecoratorOperationCompleted == null)) {
                this.unsubscribeDecoratorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDecoratorOperationCompleted);
            }
            this.InvokeAsync("unsubscribeDecorator", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeDecoratorOperationCompleted, userState);
        }
        
        private void OnunsubscribeDecoratorOperationCompleted(object arg) {
            if ((this.unsubscribeDecoratorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation has no result, so plain AsyncCompletedEventArgs is enough: it
                // keeps Error, Cancelled and UserState, and Results is not passed on.
                this.unsubscribeDecoratorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bringDecoratorsToFront(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The objectId array is sent in the order given. This method does not check it for
            // null or duplicates and does not reorder it, so any such handling is left to the
            // server.
            this.Invoke("bringDecoratorsToFront", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void bringDecoratorsToFrontAsync(sessionId arg0, objectId[] arg1) {
            this.bringDecoratorsToFrontAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void bringDecoratorsToFrontAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.bringDecoratorsToFrontOperationCompleted == null)) {
                this.bringDecoratorsToFrontOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbringDecoratorsToFrontOperationCompleted);
            }
            // arg0 and arg1 sit in the same positions as in the method signature. The base class
            // pairs array slots with parameter metadata by position, so the order matters.
            this.InvokeAsync("bringDecoratorsToFront", new object[] {
                        arg0,
                        arg1}, this.bringDecoratorsToFrontOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires once the asynchronous call ends, whether it succeeded, failed or was cancelled. No
        /// exception reaches subscribers, so they must inspect Error and Cancelled themselves.
        /// </summary>
        private void OnbringDecoratorsToFrontOperationCompleted(object arg) {
            if ((this.bringDecoratorsToFrontCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bringDecoratorsToFrontCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void updateTilerForDisplay(sessionId arg0, objectId arg1, objectId arg2) {
            // The two objectIds travel as separate elements, arg1 then arg2, after the session.
            // Swapping them in this array would still compile, but each value would be sent under
            // the other's name.
            this.Invoke("updateTilerForDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void updateTilerForDisplayAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.updateTilerForDisplayAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void updateTilerForDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // Callback creation is deferred to the first asynchronous call, exactly as for the
            // other operations.
            if ((this.updateTilerForDisplayOperationCompleted == null)) {
                this.updateTilerForDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateTilerForDisplayOperationCompleted);
            }
            this.InvokeAsync("updateTilerForDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.updateTilerForDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses plain AsyncCompletedEventArgs because updateTilerForDisplay returns no value.
        /// </summary>
        private void OnupdateTilerForDisplayOperationCompleted(object arg) {
            if ((this.updateTilerForDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateTilerForDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDisplaysInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] displayInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Three arrays follow the session, each serialized with "item" entries. Nothing here
            // checks that arg1 and arg2 have matching lengths, so any pairing of display ids with
            // displayInfo entries is a server rule, not something this client enforces.
            this.Invoke("setDisplaysInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setDisplaysInfoAsync(sessionId arg0, objectId[] arg1, displayInfo[] arg2, string[] arg3) {
            // userState defaults to null in this overload.
            this.setDisplaysInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setDisplaysInfoAsync(sessionId arg0, objectId[] arg1, displayInfo[] arg2, string[] arg3, object userState) {
            if ((this.setDisplaysInfoOperationCompleted == null)) {
                this.setDisplaysInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDisplaysInfoOperationCompleted);
            }
            // The object array must list all four arguments in declared order. Leaving one out
            // would shift the remaining values onto the wrong parameter names.
            this.InvokeAsync("setDisplaysInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDisplaysInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Subscribers learn only whether setDisplaysInfo finished, failed or was cancelled, since
        /// it has no result.
        /// </summary>
        private void OnsetDisplaysInfoOperationCompleted(object arg) {
            if ((this.setDisplaysInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDisplaysInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId login(sessionId arg0, string arg1) {
            // Like every other call here, login takes a sessionId first, followed by the string
            // argument. The reply is a single objectId read from the "return" element rather than
            // an array.
            object[] results = this.Invoke("login", new object[] {
                        arg0,
                        arg1});
            // Only index 0 is read, because login declares no out parameters that would add
            // further entries to results.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void loginAsync(sessionId arg0, string arg1) {
            this.loginAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void loginAsync(sessionId arg0, string arg1, object userState) {
            // Builds the callback once and reuses it for every later asynchronous login through
            // this proxy instance.
            if ((this.loginOperationCompleted == null)) {
                this.loginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginOperationCompleted);
            }
            this.InvokeAsync("login", new object[] {
                        arg0,
                        arg1}, this.loginOperationCompleted, userState);
        }
        
        private void OnloginOperationCompleted(object arg) {
            if ((this.loginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // loginCompletedEventArgs receives the whole Results array, so the returned
                // objectId stays at index 0 for subscribers.
                this.loginCompleted(this, new loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        public objectId[] copyRoles(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // copyRoles sends the objectId array and receives another objectId array. The reply
            // uses the same "return" wrapper and "item" entries as listSystemProperties.
            object[] results = this.Invoke("copyRoles", new object[] {
                        arg0,
                        arg1});
            // This method imposes no rule on how the returned ids relate to arg1, such as count or
            // order; that correspondence comes from the server.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void copyRolesAsync(sessionId arg0, objectId[] arg1) {
            this.copyRolesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void copyRolesAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Cached callback creation, identical in form to the other starters.
            if ((this.copyRolesOperationCompleted == null)) {
                this.copyRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyRolesOperationCompleted);
            }
            this.InvokeAsync("copyRoles", new object[] {
                        arg0,
                        arg1}, this.copyRolesOperationCompleted, userState);
        }
        
        private void OncopyRolesOperationCompleted(object arg) {
            if ((this.copyRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // copyRoles has a result, so the typed event args are used and Results is
                // forwarded instead of dropped.
                this.copyRolesCompleted(this, new copyRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bringDispletForward(sessionId arg0, objectId arg1, objectId arg2) {
            // Sends the session and two objectIds. The reply carries no value, so completion
            // without an exception is the only success signal.
            this.Invoke("bringDispletForward", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void bringDispletForwardAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.bringDispletForwardAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void bringDispletForwardAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.bringDispletForwardOperationCompleted == null)) {
                this.bringDispletForwardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbringDispletForwardOperationCompleted);
            }
            // The token in userState is not sent to the server; it stays local and returns through
            // the completed event.
            this.InvokeAsync("bringDispletForward", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.bringDispletForwardOperationCompleted, userState);
        }
        
        private void OnbringDispletForwardOperationCompleted(object arg) {
            if ((this.bringDispletForwardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bringDispletForwardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public tileDetail fetchTiling(sessionId arg0, objectId arg1, int arg2, int arg3) {
            // arg2 and arg3 are plain ints serialized as numeric elements. This method passes them
            // unchanged and applies no range check, so zero or negative values reach the server as
            // given.
            object[] results = this.Invoke("fetchTiling", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // One tileDetail object is deserialized from the "return" element and taken from
            // results[0].
            return ((tileDetail)(results[0]));
        }
        
        /// <remarks/>
        public void fetchTilingAsync(sessionId arg0, objectId arg1, int arg2, int arg3) {
            this.fetchTilingAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void fetchTilingAsync(sessionId arg0, objectId arg1, int arg2, int arg3, object userState) {
            // Caches the fetchTiling callback on first use so repeated asynchronous fetches share
            // it.
            if ((this.fetchTilingOperationCompleted == null)) {
                this.fetchTilingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfetchTilingOperationCompleted);
            }
            this.InvokeAsync("fetchTiling", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.fetchTilingOperationCompleted, userState);
        }
        
        private void OnfetchTilingOperationCompleted(object arg) {
            if ((this.fetchTilingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // fetchTilingCompletedEventArgs carries the Results array, so subscribers reach
                // the tileDetail through it.
                this.fetchTilingCompleted(this, new fetchTilingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setActiveRoles(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // setActiveRoles sends the whole objectId array in one request. An empty array still
            // produces an empty wrapper element rather than a skipped call.
            this.Invoke("setActiveRoles", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void setActiveRolesAsync(sessionId arg0, objectId[] arg1) {
            this.setActiveRolesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void setActiveRolesAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.setActiveRolesOperationCompleted == null)) {
                this.setActiveRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetActiveRolesOperationCompleted);
            }
            // Passes the arguments in signature order together with the cached callback and the
            // caller's token.
            this.InvokeAsync("setActiveRoles", new object[] {
                        arg0,
                        arg1}, this.setActiveRolesOperationCompleted, userState);
        }
        
        private void OnsetActiveRolesOperationCompleted(object arg) {
            if ((this.setActiveRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setActiveRolesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSidebarDefaultSetting(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The string array is sent as unqualified "item" elements under the arg1 wrapper, and
            // no reply value is read.
            this.Invoke("unsubscribeSidebarDefaultSetting", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void unsubscribeSidebarDefaultSettingAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeSidebarDefaultSettingAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void unsubscribeSidebarDefaultSettingAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeSidebarDefaultSettingOperationCompleted == null)) {
                this.unsubscribeSidebarDefaultSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSidebarDefaultSettingOperationCompleted);
            }
            // Completion for this call is reported only through
            // unsubscribeSidebarDefaultSettingCompleted.
            this.InvokeAsync("unsubscribeSidebarDefaultSetting", new object[] {
                        arg0,
                        arg1}, this.unsubscribeSidebarDefaultSettingOperationCompleted, userState);
        }
        
        private void OnunsubscribeSidebarDefaultSettingOperationCompleted(object arg) {
            if ((this.unsubscribeSidebarDefaultSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeSidebarDefaultSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setVideoSourceDetail(sessionId arg0, objectId arg1, videoSourceDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Mixes a single complex value, arg2, with a string array. XmlSerializer writes the
            // videoSourceDetail object using that type's own mapping.
            this.Invoke("setVideoSourceDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setVideoSourceDetailAsync(sessionId arg0, objectId arg1, videoSourceDetail arg2, string[] arg3) {
            this.setVideoSourceDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setVideoSourceDetailAsync(sessionId arg0, objectId arg1, videoSourceDetail arg2, string[] arg3, object userState) {
            if ((this.setVideoSourceDetailOperationCompleted == null)) {
                this.setVideoSourceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetVideoSourceDetailOperationCompleted);
            }
            // Four arguments are packed in declared order before the asynchronous send.
            this.InvokeAsync("setVideoSourceDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setVideoSourceDetailOperationCompleted, userState);
        }
        
        private void OnsetVideoSourceDetailOperationCompleted(object arg) {
            if ((this.setVideoSourceDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setVideoSourceDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        public System.Nullable<bool>[] forceRemoveRoles(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // forceRemoveRoles replies with an array of nullable booleans, so each entry may be
            // true, false or null. Callers need HasValue before reading Value.
            object[] results = this.Invoke("forceRemoveRoles", new object[] {
                        arg0,
                        arg1});
            // For example, a reply with three "item" entries becomes a bool?[] of length 3. How
            // those entries line up with the ids in arg1 is decided by the server, not checked
            // here.
            return ((System.Nullable<bool>[])(results[0]));
        }
        
        /// <remarks/>
        public void forceRemoveRolesAsync(sessionId arg0, objectId[] arg1) {
            this.forceRemoveRolesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void forceRemoveRolesAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Uses the same lazy callback caching as the blocking-free variants of the other
            // operations.
            if ((this.forceRemoveRolesOperationCompleted == null)) {
                this.forceRemoveRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveRolesOperationCompleted);
            }
            this.InvokeAsync("forceRemoveRoles", new object[] {
                        arg0,
                        arg1}, this.forceRemoveRolesOperationCompleted, userState);
        }
        
        private void OnforceRemoveRolesOperationCompleted(object arg) {
            if ((this.forceRemoveRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args keep Results so subscribers can read the bool?[] when Error is
                // null.
                this.forceRemoveRolesCompleted(this, new forceRemoveRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public clusterInfo getClusterInfo(sessionId arg0) {
            // getClusterInfo needs only the session and returns one clusterInfo object read from
            // the "return" element.
            object[] results = this.Invoke("getClusterInfo", new object[] {
                        arg0});
            return ((clusterInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getClusterInfoAsync(sessionId arg0) {
            this.getClusterInfoAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getClusterInfoAsync(sessionId arg0, object userState) {
            if ((this.getClusterInfoOperationCompleted == null)) {
                this.getClusterInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetClusterInfoOperationCompleted);
            }
            this.InvokeAsync("getClusterInfo", new object[] {
                        arg0}, this.getClusterInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getClusterInfoCompleted with typed args that hold the clusterInfo at index 0 of
        /// Results.
        /// </summary>
        private void OngetClusterInfoOperationCompleted(object arg) {
            if ((this.getClusterInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getClusterInfoCompleted(this, new getClusterInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeWindowsFromDisplay(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg2) {
            // Sends the session, one display id and an array of window ids, and reads back a
            // single boolean.
            object[] results = this.Invoke("removeWindowsFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // results[0] is unboxed to bool. If the reply yields no value there, this unboxing
            // cast throws rather than producing false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void removeWindowsFromDisplayAsync(sessionId arg0, objectId arg1, objectId[] arg2) {
            this.removeWindowsFromDisplayAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void removeWindowsFromDisplayAsync(sessionId arg0, objectId arg1, objectId[] arg2, object userState) {
            if ((this.removeWindowsFromDisplayOperationCompleted == null)) {
                this.removeWindowsFromDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveWindowsFromDisplayOperationCompleted);
            }
            // Three arguments in signature order, then the cached callback and caller token.
            this.InvokeAsync("removeWindowsFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.removeWindowsFromDisplayOperationCompleted, userState);
        }
        
        private void OnremoveWindowsFromDisplayOperationCompleted(object arg) {
            if ((this.removeWindowsFromDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeWindowsFromDisplayCompleted(this, new removeWindowsFromDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeSource(sessionId arg0, objectId arg1) {
            // removeSource takes the session and one source id and returns a boolean read from the
            // "return" element.
            object[] results = this.Invoke("removeSource", new object[] {
                        arg0,
                        arg1});
            // Same unboxing as removeWindowsFromDisplay: the value at index 0 must be a boxed bool
            // for this cast to succeed.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void removeSourceAsync(sessionId arg0, objectId arg1) {
            this.removeSourceAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void removeSourceAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeSourceOperationCompleted == null)) {
                this.removeSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSourceOperationCompleted);
            }
            this.InvokeAsync("removeSource", new object[] {
                        arg0,
                        arg1}, this.removeSourceOperationCompleted, userState);
        }
        
        private void OnremoveSourceOperationCompleted(object arg) {
            if ((this.removeSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeSourceCompleted(this, new removeSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeDisplays(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // removeDisplays sends all display ids in one request and returns one boolean for the
            // whole call, not one per id.
            object[] results = this.Invoke("removeDisplays", new object[] {
                        arg0,
                        arg1});
            // The single boolean at index 0 covers the entire array passed in arg1.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void removeDisplaysAsync(sessionId arg0, objectId[] arg1) {
            this.removeDisplaysAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void removeDisplaysAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.removeDisplaysOperationCompleted == null)) {
                this.removeDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDisplaysOperationCompleted);
            }
            this.InvokeAsync("removeDisplays", new object[] {
                        arg0,
                        arg1}, this.removeDisplaysOperationCompleted, userState);
        }
        
        private void OnremoveDisplaysOperationCompleted(object arg) {
            if ((this.removeDisplaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeDisplaysCompleted(this, new removeDisplaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeTilers(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Sends an objectId array and a string array, each as a wrapper of "item" entries, and
            // reads no reply value.
            this.Invoke("unsubscribeTilers", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void unsubscribeTilersAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribeTilersAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void unsubscribeTilersAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.unsubscribeTilersOperationCompleted == null)) {
                this.unsubscribeTilersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeTilersOperationCompleted);
            }
            this.InvokeAsync("unsubscribeTilers", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeTilersOperationCompleted, userState);
        }
        
        /// <summary>
        /// unsubscribeTilers returns nothing, so only Error, Cancelled and UserState reach
        /// subscribers.
        /// </summary>
        private void OnunsubscribeTilersOperationCompleted(object arg) {
            if ((this.unsubscribeTilersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeTilersCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void configureSessionTimout(sessionId arg0, long arg1) {
            // arg1 is a 64-bit long sent as-is. This method applies no unit conversion or bounds
            // check, so the meaning of the number is fixed by the server.
            this.Invoke("configureSessionTimout", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void configureSessionTimoutAsync(sessionId arg0, long arg1) {
            // Delegates with a null token, so UserState in the completed event is null for calls
            // made through this overload.
            this.configureSessionTimoutAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void configureSessionTimoutAsync(sessionId arg0, long arg1, object userState) {
            if ((this.configureSessionTimoutOperationCompleted == null)) {
                this.configureSessionTimoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconfigureSessionTimoutOperationCompleted);
            }
            // Starts the request without blocking and posts the cached callback when the reply
            // arrives or the call fails.
            this.InvokeAsync("configureSessionTimout", new object[] {
                        arg0,
                        arg1}, this.configureSessionTimoutOperationCompleted, userState);
        }
        
        private void OnconfigureSessionTimoutOperationCompleted(object arg) {
            if ((this.configureSessionTimoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Final completion handler: it forwards Error, Cancelled and UserState on plain
                // AsyncCompletedEventArgs, since configureSessionTimout has no return value.
                this.configureSessionTimoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

/*
 * Wraps a set of remote SOAP operations so that each can be called either as a blocking method or
 * as an event-based asynchronous method. A blocking call packs its arguments, in declared order,
 * into an object array and passes it with the operation name to the base class's Invoke, which
 * sends the request and waits. When the operation returns a value, the call then casts the first
 * element of the returned array to the result type. An asynchronous call first makes sure a
 * per-operation SendOrPostCallback field is set, then hands the same argument array to InvokeAsync
 * and returns at once. When the request ends, the base class calls that callback with an
 * InvokeCompletedEventArgs, which the matching On...OperationCompleted method repackages and
 * raises through the operation's Completed event. The event carries Results only for the
 * operations that return a value.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// RPC style with literal use: the request and response wrapper elements are qualified by
        /// the namespace given here, while each argument is written from its own type's XML
        /// serialization attributes rather than SOAP encoding rules. The return value is read from
        /// a child element named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createVideoSource(sessionId arg0, sourceInfo arg1, videoSourceDetail arg2) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must keep
            // matching the C# method name. The object array is serialized by position, so arg0,
            // arg1 and arg2 must stay in parameter order. The call blocks until the response
            // arrives, and a SOAP fault from the server comes back as a SoapException instead of a
            // result.
            object[] results = this.Invoke("createVideoSource", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Invoke's array holds the return value first, followed by any out or ref values. This
            // operation has none of those, so only the first slot is read and cast to objectId.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so a Completed handler receives UserState as null and cannot
        /// tell apart several calls started through this overload.
        /// </summary>
        public void createVideoSourceAsync(sessionId arg0, sourceInfo arg1, videoSourceDetail arg2) {
            this.createVideoSourceAsync(arg0, arg1, arg2, null);
        }
        
        public void createVideoSourceAsync(sessionId arg0, sourceInfo arg1, videoSourceDetail arg2, object userState) {
            // The callback delegate is built on the first asynchronous call and then kept in the
            // field, so later calls reuse the same instance instead of allocating one each time.
            if ((this.createVideoSourceOperationCompleted == null)) {
                this.createVideoSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateVideoSourceOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. When it ends,
            // the stored callback is called through the synchronization context captured here, so
            // a handler started from a UI thread runs back on that thread.
            this.InvokeAsync("createVideoSource", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createVideoSourceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion from the base class and turns it into the public
        /// createVideoSourceCompleted event.
        /// </summary>
        private void OncreateVideoSourceOperationCompleted(object arg) {
            // When no handler is attached, the completion is dropped, so an error or cancellation
            // from that call is never observed by anyone.
            if ((this.createVideoSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args take the raw Results array so a handler can read the
                // returned objectId. Error, Cancelled and UserState are copied through unchanged,
                // letting the handler match the event to the userState it passed in.
                this.createVideoSourceCompleted(this, new createVideoSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// There is no return attribute because the operation is void. The string array parameter
        /// is written as a sequence of unqualified elements named "item", one per entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setGroupInfo(sessionId arg0, objectId arg1, groupInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The array returned by Invoke is discarded because there is nothing to hand back, but
            // the call still blocks and still throws if the server replies with a fault.
            this.Invoke("setGroupInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Same as the five-argument overload with userState set to null; pass a distinct object
        /// there instead when several setGroupInfo calls may be outstanding at once.
        /// </summary>
        public void setGroupInfoAsync(sessionId arg0, objectId arg1, groupInfo arg2, string[] arg3) {
            this.setGroupInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setGroupInfoAsync(sessionId arg0, objectId arg1, groupInfo arg2, string[] arg3, object userState) {
            // The lazily built setGroupInfoOperationCompleted callback is shared by every later
            // asynchronous setGroupInfo call on this instance.
            if ((this.setGroupInfoOperationCompleted == null)) {
                this.setGroupInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetGroupInfoOperationCompleted);
            }
            // All four arguments go in the same order as in the blocking call, since the
            // serializer maps them by position onto the setGroupInfo signature.
            this.InvokeAsync("setGroupInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setGroupInfoOperationCompleted, userState);
        }
        
        private void OnsetGroupInfoOperationCompleted(object arg) {
            // Nothing is raised unless setGroupInfoCompleted has at least one subscriber at the
            // moment the request finishes.
            if ((this.setGroupInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because a void operation has no Results to
                // pass on. The handler learns of success only from Error being null and Cancelled
                // being false.
                this.setGroupInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The response is read from the "return" element and deserialized as displetInfo; only the
        /// session and object identifiers are sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public displetInfo getDispletInfo(sessionId arg0, objectId arg1) {
            // Two arguments in signature order: the session first, then the object identifier.
            object[] results = this.Invoke("getDispletInfo", new object[] {
                        arg0,
                        arg1});
            // The deserialized displetInfo sits in the first slot of the result array, since this
            // operation declares no out parameters.
            return ((displetInfo)(results[0]));
        }
        
        public void getDispletInfoAsync(sessionId arg0, objectId arg1) {
            this.getDispletInfoAsync(arg0, arg1, null);
        }
        
        public void getDispletInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // The callback field belongs to this one operation, so getDispletInfo completions are
            // only ever routed to OngetDispletInfoOperationCompleted.
            if ((this.getDispletInfoOperationCompleted == null)) {
                this.getDispletInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispletInfoOperationCompleted);
            }
            // Aborting is possible through the base class's CancelAsync with the same userState;
            // the completion then arrives with Cancelled set.
            this.InvokeAsync("getDispletInfo", new object[] {
                        arg0,
                        arg1}, this.getDispletInfoOperationCompleted, userState);
        }
        
        private void OngetDispletInfoOperationCompleted(object arg) {
            if ((this.getDispletInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // getDispletInfoCompletedEventArgs is built from Results so the handler can reach
                // the returned displetInfo along with the error and cancellation state.
                this.getDispletInfoCompleted(this, new getDispletInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends just the session and a string array; each array entry becomes an unqualified
        /// "item" element under the parameter's element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeDecoratorTemplatePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The blocking call returns nothing, so success is signalled only by the absence of an
            // exception.
            this.Invoke("unsubscribeDecoratorTemplatePool", new object[] {
                        arg0,
                        arg1});
        }
        
        public void unsubscribeDecoratorTemplatePoolAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeDecoratorTemplatePoolAsync(arg0, arg1, null);
        }
        
        public void unsubscribeDecoratorTemplatePoolAsync(sessionId arg0, string[] arg1, object userState) {
            // The delegate is created once per client instance and reused for each later
            // unsubscribeDecoratorTemplatePool call.
            if ((this.unsubscribeDecoratorTemplatePoolOperationCompleted == null)) {
                this.unsubscribeDecoratorTemplatePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDecoratorTemplatePoolOperationCompleted);
            }
            // The argument array mirrors the blocking overload's order so both paths serialize the
            // same request.
            this.InvokeAsync("unsubscribeDecoratorTemplatePool", new object[] {
                        arg0,
                        arg1}, this.unsubscribeDecoratorTemplatePoolOperationCompleted, userState);
        }
        
        private void OnunsubscribeDecoratorTemplatePoolOperationCompleted(object arg) {
            if ((this.unsubscribeDecoratorTemplatePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives only Error, Cancelled and UserState, because there is no
                // result value to expose.
                this.unsubscribeDecoratorTemplatePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter shape as unsubscribeDecoratorTemplatePool: the session plus a string
        /// array serialized as "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllDecorators(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocks until the service replies; a fault surfaces as an exception rather than a
            // return value.
            this.Invoke("subscribeAllDecorators", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeAllDecoratorsAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null userState, so handlers for this operation receive no
            // caller-supplied token.
            this.subscribeAllDecoratorsAsync(arg0, arg1, null);
        }
        
        public void subscribeAllDecoratorsAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeAllDecoratorsOperationCompleted == null)) {
                this.subscribeAllDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllDecoratorsOperationCompleted);
            }
            // The background request uses the subscribeAllDecoratorsOperationCompleted callback
            // prepared just above, so the field must be set before this point.
            this.InvokeAsync("subscribeAllDecorators", new object[] {
                        arg0,
                        arg1}, this.subscribeAllDecoratorsOperationCompleted, userState);
        }
        
        private void OnsubscribeAllDecoratorsOperationCompleted(object arg) {
            if ((this.subscribeAllDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the context captured when the call started, with no Results because
                // the operation is void.
                this.subscribeAllDecoratorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns imageInfo read from the "return" element; the request carries only the session
        /// and the object identifier.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public imageInfo getImageInfo(sessionId arg0, objectId arg1) {
            // The operation name string must match this method's name for Invoke to find its SOAP
            // metadata.
            object[] results = this.Invoke("getImageInfo", new object[] {
                        arg0,
                        arg1});
            // Only the first slot of Invoke's result array is used, and it is cast to imageInfo.
            return ((imageInfo)(results[0]));
        }
        
        public void getImageInfoAsync(sessionId arg0, objectId arg1) {
            this.getImageInfoAsync(arg0, arg1, null);
        }
        
        public void getImageInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // The callback is created on first use; every later getImageInfoAsync call on this
            // instance reuses it.
            if ((this.getImageInfoOperationCompleted == null)) {
                this.getImageInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetImageInfoOperationCompleted);
            }
            this.InvokeAsync("getImageInfo", new object[] {
                        arg0,
                        arg1}, this.getImageInfoOperationCompleted, userState);
        }
        
        private void OngetImageInfoOperationCompleted(object arg) {
            if ((this.getImageInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry Results so the handler can obtain the imageInfo once Error
                // is null and Cancelled is false.
                this.getImageInfoCompleted(this, new getImageInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the session, one object identifier and a string array, in that order, and returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSystemVariable(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The three values are placed in the argument array in signature order, since
            // serialization is positional.
            this.Invoke("subscribeSystemVariable", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribeSystemVariableAsync(sessionId arg0, objectId arg1, string[] arg2) {
            // A null userState is supplied, so the Completed event's UserState will be null.
            this.subscribeSystemVariableAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeSystemVariableAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.subscribeSystemVariableOperationCompleted == null)) {
                this.subscribeSystemVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSystemVariableOperationCompleted);
            }
            // Returns without waiting; the outcome is reported only through
            // subscribeSystemVariableCompleted.
            this.InvokeAsync("subscribeSystemVariable", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeSystemVariableOperationCompleted, userState);
        }
        
        private void OnsubscribeSystemVariableOperationCompleted(object arg) {
            if ((this.subscribeSystemVariableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // If no handler is subscribed, a failure of this asynchronous call is silently
                // ignored.
                this.subscribeSystemVariableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as subscribeSystemVariable: the session, one object identifier and a string
        /// array sent as "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeDisplet(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Synchronous call; the response body carries no value that this method reads.
            this.Invoke("unsubscribeDisplet", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void unsubscribeDispletAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeDispletAsync(arg0, arg1, arg2, null);
        }
        
        public void unsubscribeDispletAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // Lazy setup of the unsubscribeDispletOperationCompleted delegate, kept for reuse by
            // later calls.
            if ((this.unsubscribeDispletOperationCompleted == null)) {
                this.unsubscribeDispletOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDispletOperationCompleted);
            }
            this.InvokeAsync("unsubscribeDisplet", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeDispletOperationCompleted, userState);
        }
        
        private void OnunsubscribeDispletOperationCompleted(object arg) {
            if ((this.unsubscribeDispletCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion details are forwarded as AsyncCompletedEventArgs, with the sender set
                // to this client instance.
                this.unsubscribeDispletCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The response array is expected inside a "return" element whose entries are unqualified
        /// "item" elements, each deserialized as objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchConfigurations(sessionId arg0, string arg1) {
            // The string argument is sent as given; this method applies no checks to it beyond XML
            // serialization.
            object[] results = this.Invoke("searchConfigurations", new object[] {
                        arg0,
                        arg1});
            // The first result slot holds the whole objectId array, which is cast and returned as
            // is.
            return ((objectId[])(results[0]));
        }
        
        public void searchConfigurationsAsync(sessionId arg0, string arg1) {
            this.searchConfigurationsAsync(arg0, arg1, null);
        }
        
        public void searchConfigurationsAsync(sessionId arg0, string arg1, object userState) {
            // The callback field is set only when still null, so it is created once per instance.
            if ((this.searchConfigurationsOperationCompleted == null)) {
                this.searchConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchConfigurationsOperationCompleted);
            }
            this.InvokeAsync("searchConfigurations", new object[] {
                        arg0,
                        arg1}, this.searchConfigurationsOperationCompleted, userState);
        }
        
        private void OnsearchConfigurationsOperationCompleted(object arg) {
            if ((this.searchConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // searchConfigurationsCompletedEventArgs receives Results so the handler can read
                // the returned objectId array.
                this.searchConfigurationsCompleted(this, new searchConfigurationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// All three array parameters are serialized independently as lists of "item" elements;
        /// nothing here checks that the identifier and detail arrays have matching lengths.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setScreenScrapeSourcesDetail2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] screenScrapeSourceDetail2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The four arguments are serialized by position into the setScreenScrapeSourcesDetail2
            // request.
            this.Invoke("setScreenScrapeSourcesDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setScreenScrapeSourcesDetail2Async(sessionId arg0, objectId[] arg1, screenScrapeSourceDetail2[] arg2, string[] arg3) {
            // Delegates to the full overload with a null userState.
            this.setScreenScrapeSourcesDetail2Async(arg0, arg1, arg2, arg3, null);
        }
        
        public void setScreenScrapeSourcesDetail2Async(sessionId arg0, objectId[] arg1, screenScrapeSourceDetail2[] arg2, string[] arg3, object userState) {
            if ((this.setScreenScrapeSourcesDetail2OperationCompleted == null)) {
                this.setScreenScrapeSourcesDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetScreenScrapeSourcesDetail2OperationCompleted);
            }
            // The argument order matches the blocking method so that both paths produce the same
            // request layout.
            this.InvokeAsync("setScreenScrapeSourcesDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setScreenScrapeSourcesDetail2OperationCompleted, userState);
        }
        
        private void OnsetScreenScrapeSourcesDetail2OperationCompleted(object arg) {
            if ((this.setScreenScrapeSourcesDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status is reported, because this operation returns no data.
                this.setScreenScrapeSourcesDetail2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same result shape as searchConfigurations: an objectId array read from "return" with
        /// "item" entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchNGPs(sessionId arg0, string arg1) {
            // The session and the string argument are sent, in that order.
            object[] results = this.Invoke("searchNGPs", new object[] {
                        arg0,
                        arg1});
            // The array returned to the caller is the deserialized value from the first result
            // slot.
            return ((objectId[])(results[0]));
        }
        
        public void searchNGPsAsync(sessionId arg0, string arg1) {
            this.searchNGPsAsync(arg0, arg1, null);
        }
        
        public void searchNGPsAsync(sessionId arg0, string arg1, object userState) {
            // Reuses the searchNGPsOperationCompleted delegate after the first asynchronous call.
            if ((this.searchNGPsOperationCompleted == null)) {
                this.searchNGPsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchNGPsOperationCompleted);
            }
            this.InvokeAsync("searchNGPs", new object[] {
                        arg0,
                        arg1}, this.searchNGPsOperationCompleted, userState);
        }
        
        private void OnsearchNGPsOperationCompleted(object arg) {
            if ((this.searchNGPsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args hold Results, giving the handler access to the objectId array
                // found by the search.
                this.searchNGPsCompleted(this, new searchNGPsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session identifier and returns nothing; this client keeps no session
        /// state of its own, so nothing local changes when the call returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void endSession(sessionId arg0) {
            // A single-element argument array, holding just the session.
            this.Invoke("endSession", new object[] {
                        arg0});
        }
        
        public void endSessionAsync(sessionId arg0) {
            // The null userState means endSessionCompleted handlers cannot tell which call
            // completed if several are started.
            this.endSessionAsync(arg0, null);
        }
        
        public void endSessionAsync(sessionId arg0, object userState) {
            if ((this.endSessionOperationCompleted == null)) {
                this.endSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnendSessionOperationCompleted);
            }
            // Runs in the background; the result reaches the caller only through
            // endSessionCompleted.
            this.InvokeAsync("endSession", new object[] {
                        arg0}, this.endSessionOperationCompleted, userState);
        }
        
        private void OnendSessionOperationCompleted(object arg) {
            if ((this.endSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports Error, Cancelled and UserState for the endSession request.
                this.endSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session, an objectId array and a string array, with each array written as
        /// unqualified "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeWindows(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Blocking call; both arrays are serialized in the order given by the signature.
            this.Invoke("unsubscribeWindows", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void unsubscribeWindowsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribeWindowsAsync(arg0, arg1, arg2, null);
        }
        
        public void unsubscribeWindowsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // The callback is built once and stored in unsubscribeWindowsOperationCompleted for
            // reuse.
            if ((this.unsubscribeWindowsOperationCompleted == null)) {
                this.unsubscribeWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeWindowsOperationCompleted);
            }
            this.InvokeAsync("unsubscribeWindows", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeWindowsOperationCompleted, userState);
        }
        
        private void OnunsubscribeWindowsOperationCompleted(object arg) {
            if ((this.unsubscribeWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No subscriber means no notification, including when the request failed.
                this.unsubscribeWindowsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Needs only the session and returns an objectId array read from the "return" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listRoles(sessionId arg0) {
            // The argument array holds the session alone.
            object[] results = this.Invoke("listRoles", new object[] {
                        arg0});
            // The objectId array comes from the first result slot.
            return ((objectId[])(results[0]));
        }
        
        public void listRolesAsync(sessionId arg0) {
            this.listRolesAsync(arg0, null);
        }
        
        public void listRolesAsync(sessionId arg0, object userState) {
            // Lazy creation of the listRoles callback on the first asynchronous call.
            if ((this.listRolesOperationCompleted == null)) {
                this.listRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistRolesOperationCompleted);
            }
            this.InvokeAsync("listRoles", new object[] {
                        arg0}, this.listRolesOperationCompleted, userState);
        }
        
        private void OnlistRolesOperationCompleted(object arg) {
            if ((this.listRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // listRolesCompletedEventArgs wraps Results so handlers can obtain the role
                // identifiers.
                this.listRolesCompleted(this, new listRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the session, one object identifier and a string array, and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeDecorator(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Arguments are serialized by position, so their order must match the parameter list.
            this.Invoke("subscribeDecorator", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribeDecoratorAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.subscribeDecoratorAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeDecoratorAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.subscribeDecoratorOperationCompleted == null)) {
                // The delegate field is filled once and then shared by each later
                // subscribeDecoratorAsync call.
                this.subscribeDecoratorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeDecoratorOperationCompleted);
            }
            this.InvokeAsync("subscribeDecorator", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeDecoratorOperationCompleted, userState);
        }
        
        private void OnsubscribeDecoratorOperationCompleted(object arg) {
            if ((this.subscribeDecoratorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises subscribeDecoratorCompleted with status only, as there is no return
                // value.
                this.subscribeDecoratorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The detail object is serialized from its own type's XML attributes, and the trailing
        /// string array as "item" elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setStatusBorderDecoratorDetail(sessionId arg0, objectId arg1, statusBorderDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four arguments go in signature order; nothing is returned.
            this.Invoke("setStatusBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setStatusBorderDecoratorDetailAsync(sessionId arg0, objectId arg1, statusBorderDecoratorDetail arg2, string[] arg3) {
            // Supplies a null userState to the full overload.
            this.setStatusBorderDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setStatusBorderDecoratorDetailAsync(sessionId arg0, objectId arg1, statusBorderDecoratorDetail arg2, string[] arg3, object userState) {
            if ((this.setStatusBorderDecoratorDetailOperationCompleted == null)) {
                this.setStatusBorderDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStatusBorderDecoratorDetailOperationCompleted);
            }
            // Returns at once; failures appear only as Error in
            // setStatusBorderDecoratorDetailCompleted.
            this.InvokeAsync("setStatusBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setStatusBorderDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetStatusBorderDecoratorDetailOperationCompleted(object arg) {
            if ((this.setStatusBorderDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion is passed on as AsyncCompletedEventArgs, since there is nothing to
                // return.
                this.setStatusBorderDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and one object identifier and expects no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void applySourceTemplate(sessionId arg0, objectId arg1) {
            // The name string must stay in step with the method name for Invoke to resolve the
            // operation.
            this.Invoke("applySourceTemplate", new object[] {
                        arg0,
                        arg1});
        }
        
        public void applySourceTemplateAsync(sessionId arg0, objectId arg1) {
            this.applySourceTemplateAsync(arg0, arg1, null);
        }
        
        public void applySourceTemplateAsync(sessionId arg0, objectId arg1, object userState) {
            // Builds the applySourceTemplate callback only on first use.
            if ((this.applySourceTemplateOperationCompleted == null)) {
                this.applySourceTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnapplySourceTemplateOperationCompleted);
            }
            this.InvokeAsync("applySourceTemplate", new object[] {
                        arg0,
                        arg1}, this.applySourceTemplateOperationCompleted, userState);
        }
        
        private void OnapplySourceTemplateOperationCompleted(object arg) {
            if ((this.applySourceTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers see only status and the caller's userState for this operation.
                this.applySourceTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three array parameters, each written as unqualified "item" elements; their lengths are
        /// not compared here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSourcesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] sourceInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The four arguments are placed in the same order as the method's parameters.
            this.Invoke("setSourcesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setSourcesInfoAsync(sessionId arg0, objectId[] arg1, sourceInfo[] arg2, string[] arg3) {
            this.setSourcesInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setSourcesInfoAsync(sessionId arg0, objectId[] arg1, sourceInfo[] arg2, string[] arg3, object userState) {
            // The delegate is cached in setSourcesInfoOperationCompleted after the first
            // asynchronous call.
            if ((this.setSourcesInfoOperationCompleted == null)) {
                this.setSourcesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSourcesInfoOperationCompleted);
            }
            this.InvokeAsync("setSourcesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSourcesInfoOperationCompleted, userState);
        }
        
        private void OnsetSourcesInfoOperationCompleted(object arg) {
            if ((this.setSourcesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports completion without Results, because setSourcesInfo returns nothing.
                this.setSourcesInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and one object identifier; the operation returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeSystemVariable(sessionId arg0, objectId arg1) {
            // Blocks until the reply arrives; a fault is thrown rather than returned.
            this.Invoke("removeSystemVariable", new object[] {
                        arg0,
                        arg1});
        }
        
        public void removeSystemVariableAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null userState, so the completion cannot be matched to a specific
            // call.
            this.removeSystemVariableAsync(arg0, arg1, null);
        }
        
        public void removeSystemVariableAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeSystemVariableOperationCompleted == null)) {
                this.removeSystemVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSystemVariableOperationCompleted);
            }
            // Hands the request to the base class with the cached callback and returns
            // immediately.
            this.InvokeAsync("removeSystemVariable", new object[] {
                        arg0,
                        arg1}, this.removeSystemVariableOperationCompleted, userState);
        }
        
        private void OnremoveSystemVariableOperationCompleted(object arg) {
            // The completion is dropped unless removeSystemVariableCompleted has a subscriber.
            if ((this.removeSystemVariableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Error, Cancelled and UserState on to handlers, with this client instance
                // as the sender.
                this.removeSystemVariableCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

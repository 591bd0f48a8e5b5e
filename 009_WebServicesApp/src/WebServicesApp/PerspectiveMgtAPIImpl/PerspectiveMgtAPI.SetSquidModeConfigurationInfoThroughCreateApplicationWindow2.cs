/*
 * Sends SOAP requests for a set of remote operations on perspectives, displays, tilers, windows,
 * templates and configurations. Each operation is offered three ways: a blocking method, two
 * asynchronous overloads that return at once, and a private relay that reports the outcome. The
 * blocking method passes the operation name and an argument array to the base protocol's Invoke,
 * which writes an RPC/literal request, waits for the reply and returns an object array whose first
 * slot holds any return value. The async overloads create one SendOrPostCallback per operation the
 * first time it is needed, keep it in a field and hand it to InvokeAsync. When a call ends, the
 * relay wraps the base InvokeCompletedEventArgs in the event args the matching Completed event
 * expects, and raises that event only if a handler is attached.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSquidModeConfigurationInfo(sessionId arg0, objectId arg1, squidModeConfigurationInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Invoke finds the operation by this string, so it must stay equal to the method's own
            // name. It maps the array elements to parameters by position, so their order must
            // follow arg0 to arg3. Per the attribute, arg3 is written as a wrapper element holding
            // one unqualified item element per string. Nothing is returned, so success is known
            // only because no exception was thrown; a SOAP fault surfaces as a SoapException from
            // Invoke.
            this.Invoke("setSquidModeConfigurationInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setSquidModeConfigurationInfoAsync(sessionId arg0, objectId arg1, squidModeConfigurationInfo arg2, string[] arg3) {
            // Forwards with a null userState. Such a call cannot be singled out later through
            // CancelAsync(userState), but any number of them can be pending together without
            // clashing.
            this.setSquidModeConfigurationInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setSquidModeConfigurationInfoAsync(sessionId arg0, objectId arg1, squidModeConfigurationInfo arg2, string[] arg3, object userState) {
            // The callback is built on the first async call and kept in the field. Later calls on
            // the same proxy reuse that delegate rather than allocating a new one.
            if ((this.setSquidModeConfigurationInfoOperationCompleted == null)) {
                this.setSquidModeConfigurationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSquidModeConfigurationInfoOperationCompleted);
            }
            // InvokeAsync returns at once. The base class captures the current synchronization
            // context when the call starts and posts the callback through it, so a call started on
            // a UI thread completes on that thread.
            this.InvokeAsync("setSquidModeConfigurationInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSquidModeConfigurationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per asynchronous call, whether it succeeded, failed or was cancelled. Its arg
        /// is the InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OnsetSquidModeConfigurationInfoOperationCompleted(object arg) {
            // When no handler is attached, the outcome, including any Error, is dropped without
            // trace.
            if ((this.setSquidModeConfigurationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation has no results, so only Error, Cancelled and UserState are
                // passed on. No exception is thrown on this path, so handlers must check Error
                // themselves.
                this.setSquidModeConfigurationInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDisplayInfo3(sessionId arg0, objectId arg1, displayInfo3 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Has the same shape as the squid-mode call, with a displayInfo3 in arg2. The declared
            // type of arg2 decides how XmlSerializer writes that element.
            this.Invoke("setDisplayInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setDisplayInfo3Async(sessionId arg0, objectId arg1, displayInfo3 arg2, string[] arg3) {
            // As with every short overload here, a null userState is passed, which allows
            // overlapping calls but not cancelling a single one.
            this.setDisplayInfo3Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setDisplayInfo3Async(sessionId arg0, objectId arg1, displayInfo3 arg2, string[] arg3, object userState) {
            // Each operation has its own field and handler, so completions of this call reach
            // setDisplayInfo3Completed and no other event.
            if ((this.setDisplayInfo3OperationCompleted == null)) {
                this.setDisplayInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDisplayInfo3OperationCompleted);
            }
            // If two overlapping calls are given the same non-null userState object, the base
            // class refuses the second, because it tracks pending calls by that key.
            this.InvokeAsync("setDisplayInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDisplayInfo3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context, so a handler may touch UI state when the call began on the
        /// UI thread.
        /// </summary>
        private void OnsetDisplayInfo3OperationCompleted(object arg) {
            if ((this.setDisplayInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The AsyncCompletedEventArgs keeps the caller's userState, which lets a handler
                // tell apart several pending setDisplayInfo3 calls.
                this.setDisplayInfo3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDisplayInfo2(sessionId arg0, objectId arg1, displayInfo2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Differs from setDisplayInfo3 only in the operation name and the declared type of
            // arg2. Sending a displayInfo3 object here would not compile, because the parameter is
            // typed displayInfo2.
            this.Invoke("setDisplayInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setDisplayInfo2Async(sessionId arg0, objectId arg1, displayInfo2 arg2, string[] arg3) {
            // Forwards to the full overload with no userState.
            this.setDisplayInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setDisplayInfo2Async(sessionId arg0, objectId arg1, displayInfo2 arg2, string[] arg3, object userState) {
            // Checking for null before assigning means the delegate is created at most once per
            // proxy while calls are started from one thread.
            if ((this.setDisplayInfo2OperationCompleted == null)) {
                this.setDisplayInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDisplayInfo2OperationCompleted);
            }
            // The callback and userState go to the base class, which keeps the userState until
            // completion so CancelAsync can target it.
            this.InvokeAsync("setDisplayInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDisplayInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base completion args for setDisplayInfo2Completed.
        /// </summary>
        private void OnsetDisplayInfo2OperationCompleted(object arg) {
            if ((this.setDisplayInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error carries any transport failure or SOAP fault raised during the call, and
                // Cancelled is set when CancelAsync ended it first.
                this.setDisplayInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public systemVariableInfo[] getSystemVariablesInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Per the attribute, arg1 is written as an arg1 wrapper with one item element per
            // objectId, so an empty array gives an empty wrapper. The return attributes make the
            // reply's return element be read as a list of item elements.
            object[] results = this.Invoke("getSystemVariablesInfo2", new object[] {
                        arg0,
                        arg1});
            // results[0] holds the array the serializer built from the return element. For
            // example, a reply with three item elements gives a three-element systemVariableInfo
            // array. The cast only changes the static type.
            return ((systemVariableInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getSystemVariablesInfo2Async(sessionId arg0, objectId[] arg1) {
            // Starts the call without a userState, so completion can only be told apart by order,
            // not by key.
            this.getSystemVariablesInfo2Async(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getSystemVariablesInfo2Async(sessionId arg0, objectId[] arg1, object userState) {
            // The callback is created lazily and reused, like those of the other operations.
            if ((this.getSystemVariablesInfo2OperationCompleted == null)) {
                this.getSystemVariablesInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSystemVariablesInfo2OperationCompleted);
            }
            // Only the session and the objectId array are sent. They follow the parameter order
            // arg0, arg1.
            this.InvokeAsync("getSystemVariablesInfo2", new object[] {
                        arg0,
                        arg1}, this.getSystemVariablesInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion of getSystemVariablesInfo2 to its event when a handler exists.
        /// </summary>
        private void OngetSystemVariablesInfo2OperationCompleted(object arg) {
            if ((this.getSystemVariablesInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, invokeArgs.Results is passed on, so the handler's
                // args can expose the returned systemVariableInfo array taken from it.
                this.getSystemVariablesInfo2Completed(this, new getSystemVariablesInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeGroup(sessionId arg0, objectId arg1) {
            // The single return value comes back as an element named return, not as an array.
            object[] results = this.Invoke("removeGroup", new object[] {
                        arg0,
                        arg1});
            // Unboxes the bool the serializer read from the return element. The unboxing needs
            // results[0] to hold a boolean. A SOAP fault never gets here, because Invoke throws
            // first.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void removeGroupAsync(sessionId arg0, objectId arg1) {
            // No userState is passed, so this removal cannot be cancelled by key.
            this.removeGroupAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void removeGroupAsync(sessionId arg0, objectId arg1, object userState) {
            // Keeps the removeGroup callback for reuse by later async calls on this proxy.
            if ((this.removeGroupOperationCompleted == null)) {
                this.removeGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveGroupOperationCompleted);
            }
            // The reply's bool is not returned here; it reaches removeGroupCompleted through the
            // results array.
            this.InvokeAsync("removeGroup", new object[] {
                        arg0,
                        arg1}, this.removeGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after removeGroup finishes or fails.
        /// </summary>
        private void OnremoveGroupOperationCompleted(object arg) {
            if ((this.removeGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes to removeGroupCompletedEventArgs, so a handler can read the bool
                // reply from it.
                this.removeGroupCompleted(this, new removeGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sharePerspectiveWithDefaultGeometry(sessionId arg0, objectId arg1, objectId arg2) {
            // Two objectIds follow the session and are sent as arg1 and arg2 in that order.
            // Swapping them in the array would send each value under the other's element name.
            this.Invoke("sharePerspectiveWithDefaultGeometry", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void sharePerspectiveWithDefaultGeometryAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Passes null as userState.
            this.sharePerspectiveWithDefaultGeometryAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void sharePerspectiveWithDefaultGeometryAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // The callback field is set only on the first async call of this operation.
            if ((this.sharePerspectiveWithDefaultGeometryOperationCompleted == null)) {
                this.sharePerspectiveWithDefaultGeometryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsharePerspectiveWithDefaultGeometryOperationCompleted);
            }
            // Argument order must match the blocking method, since the base class maps these
            // values to the same parameter list.
            this.InvokeAsync("sharePerspectiveWithDefaultGeometry", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.sharePerspectiveWithDefaultGeometryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion to sharePerspectiveWithDefaultGeometryCompleted.
        /// </summary>
        private void OnsharePerspectiveWithDefaultGeometryOperationCompleted(object arg) {
            if ((this.sharePerspectiveWithDefaultGeometryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation, so the handler learns only whether it failed or was cancelled.
                this.sharePerspectiveWithDefaultGeometryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listTilers(sessionId arg0) {
            // Only the session is sent. The reply's return element wraps one item per objectId.
            object[] results = this.Invoke("listTilers", new object[] {
                        arg0});
            // Gives the objectId array built from those item elements. Its length equals the item
            // count in the reply.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void listTilersAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.listTilersAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listTilersAsync(sessionId arg0, object userState) {
            // Created once, then reused for every later listTilers async call on this proxy.
            if ((this.listTilersOperationCompleted == null)) {
                this.listTilersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistTilersOperationCompleted);
            }
            // The array has one element because listTilers takes only the session.
            this.InvokeAsync("listTilers", new object[] {
                        arg0}, this.listTilersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the listTilers outcome.
        /// </summary>
        private void OnlistTilersOperationCompleted(object arg) {
            if ((this.listTilersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results on so listTilersCompletedEventArgs can hold the returned array.
                this.listTilersCompleted(this, new listTilersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchTilers(sessionId arg0, string arg1) {
            // arg1 is written as a plain string element beside the session. The reply is read the
            // same way as for listTilers.
            object[] results = this.Invoke("searchTilers", new object[] {
                        arg0,
                        arg1});
            // Same cast as listTilers. The array holds whatever item elements the server returned
            // for this search string.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void searchTilersAsync(sessionId arg0, string arg1) {
            // Forwards with no userState.
            this.searchTilersAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void searchTilersAsync(sessionId arg0, string arg1, object userState) {
            // searchTilers has its own callback field, separate from listTilers, so their
            // completions are never confused.
            if ((this.searchTilersOperationCompleted == null)) {
                this.searchTilersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchTilersOperationCompleted);
            }
            // The string is sent as given, with no trimming or checks here.
            this.InvokeAsync("searchTilers", new object[] {
                        arg0,
                        arg1}, this.searchTilersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the search outcome.
        /// </summary>
        private void OnsearchTilersOperationCompleted(object arg) {
            if ((this.searchTilersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands Results to searchTilersCompletedEventArgs, which carries the matching
                // objectIds to the handler.
                this.searchTilersCompleted(this, new searchTilersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bringDispletToFront(sessionId arg0, objectId arg1, objectId arg2) {
            // Sends the session and two objectIds in parameter order. Nothing is returned.
            this.Invoke("bringDispletToFront", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void bringDispletToFrontAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Null userState as in the other short overloads.
            this.bringDispletToFrontAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void bringDispletToFrontAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // Lazily creates the bringDispletToFront callback.
            if ((this.bringDispletToFrontOperationCompleted == null)) {
                this.bringDispletToFrontOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbringDispletToFrontOperationCompleted);
            }
            // The two objectIds must keep the order arg1, arg2 used by the blocking method.
            this.InvokeAsync("bringDispletToFront", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.bringDispletToFrontOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion of bringDispletToFront.
        /// </summary>
        private void OnbringDispletToFrontOperationCompleted(object arg) {
            if ((this.bringDispletToFrontCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error and cancellation state can be reported, because the operation is
                // void.
                this.bringDispletToFrontCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeDisplay(sessionId arg0, objectId arg1) {
            // Sends the session and one objectId. A SOAP fault raised by the server surfaces as an
            // exception from Invoke.
            this.Invoke("removeDisplay", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void removeDisplayAsync(sessionId arg0, objectId arg1) {
            // Forwards with no userState.
            this.removeDisplayAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void removeDisplayAsync(sessionId arg0, objectId arg1, object userState) {
            // Keeps the removeDisplay callback on the proxy for reuse.
            if ((this.removeDisplayOperationCompleted == null)) {
                this.removeDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDisplayOperationCompleted);
            }
            // Returns before the server replies. The outcome arrives only through
            // removeDisplayCompleted.
            this.InvokeAsync("removeDisplay", new object[] {
                        arg0,
                        arg1}, this.removeDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays removeDisplay completion.
        /// </summary>
        private void OnremoveDisplayOperationCompleted(object arg) {
            if ((this.removeDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A handler must read Error to learn whether the removal failed.
                this.removeDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsDecoratorTemplate(sessionId arg0, objectId arg1, string arg2) {
            // Sends an objectId and a string. The reply is a single objectId under the return
            // element.
            object[] results = this.Invoke("saveAsDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Casts the one deserialized objectId. Unlike the list calls, this is a single value,
            // not an array.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void saveAsDecoratorTemplateAsync(sessionId arg0, objectId arg1, string arg2) {
            // Forwards with null userState.
            this.saveAsDecoratorTemplateAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void saveAsDecoratorTemplateAsync(sessionId arg0, objectId arg1, string arg2, object userState) {
            // Creates the callback on first use.
            if ((this.saveAsDecoratorTemplateOperationCompleted == null)) {
                this.saveAsDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsDecoratorTemplateOperationCompleted);
            }
            // Arguments keep the order arg0, arg1, arg2.
            this.InvokeAsync("saveAsDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.saveAsDecoratorTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome of saveAsDecoratorTemplate.
        /// </summary>
        private void OnsaveAsDecoratorTemplateOperationCompleted(object arg) {
            if ((this.saveAsDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is kept so saveAsDecoratorTemplateCompletedEventArgs can return the
                // objectId from the reply.
                this.saveAsDecoratorTemplateCompleted(this, new saveAsDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findConfiguration(sessionId arg0, string arg1) {
            // Looks up by string and returns one objectId read from the return element.
            object[] results = this.Invoke("findConfiguration", new object[] {
                        arg0,
                        arg1});
            // Yields the objectId the serializer produced from the reply.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void findConfigurationAsync(sessionId arg0, string arg1) {
            // Forwards with no userState.
            this.findConfigurationAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void findConfigurationAsync(sessionId arg0, string arg1, object userState) {
            // The findConfiguration callback is built once and reused.
            if ((this.findConfigurationOperationCompleted == null)) {
                this.findConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindConfigurationOperationCompleted);
            }
            // Sends the session and the search string.
            this.InvokeAsync("findConfiguration", new object[] {
                        arg0,
                        arg1}, this.findConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the findConfiguration result.
        /// </summary>
        private void OnfindConfigurationOperationCompleted(object arg) {
            if ((this.findConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes into findConfigurationCompletedEventArgs for the handler to read.
                this.findConfigurationCompleted(this, new findConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<bool>[] forceRemoveTilers(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // arg1 is written as item elements inside its wrapper. The reply is a list of items,
            // each read as a nullable bool.
            object[] results = this.Invoke("forceRemoveTilers", new object[] {
                        arg0,
                        arg1});
            // Each entry is a bool?, so an item may be true, false or null. Callers must test
            // HasValue before reading Value.
            return ((System.Nullable<bool>[])(results[0]));
        }
        
        /// <remarks/>
        public void forceRemoveTilersAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.forceRemoveTilersAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void forceRemoveTilersAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Lazily creates the forceRemoveTilers callback.
            if ((this.forceRemoveTilersOperationCompleted == null)) {
                this.forceRemoveTilersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveTilersOperationCompleted);
            }
            // Sends the session and the objectId array.
            this.InvokeAsync("forceRemoveTilers", new object[] {
                        arg0,
                        arg1}, this.forceRemoveTilersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the forceRemoveTilers outcome.
        /// </summary>
        private void OnforceRemoveTilersOperationCompleted(object arg) {
            if ((this.forceRemoveTilersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results so the handler can reach the nullable bool array.
                this.forceRemoveTilersCompleted(this, new forceRemoveTilersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setApplicationInfo(sessionId arg0, objectId arg1, applicationInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Same layout as the other set calls: a session, an objectId, an applicationInfo in
            // arg2 and a string array written as item elements.
            this.Invoke("setApplicationInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setApplicationInfoAsync(sessionId arg0, objectId arg1, applicationInfo arg2, string[] arg3) {
            // Forwards with no userState.
            this.setApplicationInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setApplicationInfoAsync(sessionId arg0, objectId arg1, applicationInfo arg2, string[] arg3, object userState) {
            // The setApplicationInfo callback is created once per proxy.
            if ((this.setApplicationInfoOperationCompleted == null)) {
                this.setApplicationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetApplicationInfoOperationCompleted);
            }
            // Four arguments in parameter order, with the caller's userState.
            this.InvokeAsync("setApplicationInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setApplicationInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays setApplicationInfo completion.
        /// </summary>
        private void OnsetApplicationInfoOperationCompleted(object arg) {
            if ((this.setApplicationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only Error, Cancelled and UserState reach the handler.
                this.setApplicationInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDefaultAreaInfo(sessionId arg0, objectId arg1, defaultAreaInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Sends a defaultAreaInfo in arg2 and a string array written as item elements in arg3.
            this.Invoke("setDefaultAreaInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setDefaultAreaInfoAsync(sessionId arg0, objectId arg1, defaultAreaInfo arg2, string[] arg3) {
            // Forwards with null userState.
            this.setDefaultAreaInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setDefaultAreaInfoAsync(sessionId arg0, objectId arg1, defaultAreaInfo arg2, string[] arg3, object userState) {
            // Keeps the setDefaultAreaInfo callback for later calls.
            if ((this.setDefaultAreaInfoOperationCompleted == null)) {
                this.setDefaultAreaInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDefaultAreaInfoOperationCompleted);
            }
            // Order must match the blocking method's parameters.
            this.InvokeAsync("setDefaultAreaInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDefaultAreaInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays setDefaultAreaInfo completion.
        /// </summary>
        private void OnsetDefaultAreaInfoOperationCompleted(object arg) {
            if ((this.setDefaultAreaInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler learns only of failure or cancellation.
                this.setDefaultAreaInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public windowInfo getWindowInfo(sessionId arg0, objectId arg1) {
            // Sends the session and one objectId. The reply is a single windowInfo element named
            // return.
            object[] results = this.Invoke("getWindowInfo", new object[] {
                        arg0,
                        arg1});
            // Casts the deserialized windowInfo object taken from the first results slot.
            return ((windowInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getWindowInfoAsync(sessionId arg0, objectId arg1) {
            // Forwards with no userState.
            this.getWindowInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getWindowInfoAsync(sessionId arg0, objectId arg1, object userState) {
            // The getWindowInfo callback is created on first use.
            if ((this.getWindowInfoOperationCompleted == null)) {
                this.getWindowInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWindowInfoOperationCompleted);
            }
            // Returns at once; the windowInfo arrives through getWindowInfoCompleted.
            this.InvokeAsync("getWindowInfo", new object[] {
                        arg0,
                        arg1}, this.getWindowInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the getWindowInfo outcome.
        /// </summary>
        private void OngetWindowInfoOperationCompleted(object arg) {
            if ((this.getWindowInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed so getWindowInfoCompletedEventArgs can expose the windowInfo.
                this.getWindowInfoCompleted(this, new getWindowInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] additionalDispletsForTiler(sessionId arg0, objectId arg1, objectId arg2) {
            // Sends two objectIds after the session. The reply is a list of objectId items.
            object[] results = this.Invoke("additionalDispletsForTiler", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The array length equals the number of item elements in the reply.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void additionalDispletsForTilerAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Forwards with a null userState.
            this.additionalDispletsForTilerAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void additionalDispletsForTilerAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // Lazily creates the additionalDispletsForTiler callback.
            if ((this.additionalDispletsForTilerOperationCompleted == null)) {
                this.additionalDispletsForTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadditionalDispletsForTilerOperationCompleted);
            }
            // The two objectIds keep the order arg1, arg2.
            this.InvokeAsync("additionalDispletsForTiler", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.additionalDispletsForTilerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion of additionalDispletsForTiler.
        /// </summary>
        private void OnadditionalDispletsForTilerOperationCompleted(object arg) {
            if ((this.additionalDispletsForTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is handed on so the handler can read the returned objectIds.
                this.additionalDispletsForTilerCompleted(this, new additionalDispletsForTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] listVideoTemplateURLs(sessionId arg0) {
            // Only the session is sent. The reply is a list of string items.
            object[] results = this.Invoke("listVideoTemplateURLs", new object[] {
                        arg0});
            // Gives one string per item element in the reply.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void listVideoTemplateURLsAsync(sessionId arg0) {
            // Forwards with no userState.
            this.listVideoTemplateURLsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listVideoTemplateURLsAsync(sessionId arg0, object userState) {
            // The callback for this operation is built once and reused.
            if ((this.listVideoTemplateURLsOperationCompleted == null)) {
                this.listVideoTemplateURLsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistVideoTemplateURLsOperationCompleted);
            }
            // Single-argument array, as in the blocking call.
            this.InvokeAsync("listVideoTemplateURLs", new object[] {
                        arg0}, this.listVideoTemplateURLsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the listVideoTemplateURLs outcome.
        /// </summary>
        private void OnlistVideoTemplateURLsOperationCompleted(object arg) {
            if ((this.listVideoTemplateURLsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed so the handler can read the string array.
                this.listVideoTemplateURLsCompleted(this, new listVideoTemplateURLsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createApplicationWindow2(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            // Sends two objectIds followed by four doubles, arg3 to arg6, each as its own element.
            // Because the mapping is by position, swapping arg3 and arg4 in this array would
            // exchange their values on the wire.
            object[] results = this.Invoke("createApplicationWindow2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
            // Returns the single objectId read from the return element.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createApplicationWindow2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            // Forwards all seven arguments with a null userState.
            this.createApplicationWindow2Async(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        /// <remarks/>
        public void createApplicationWindow2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, object userState) {
            // The createApplicationWindow2 callback is created on first use and kept in its field.
            if ((this.createApplicationWindow2OperationCompleted == null)) {
                this.createApplicationWindow2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateApplicationWindow2OperationCompleted);
            }
            // The seven values must stay in the same order as the blocking call, because the base
            // class maps them to that method's parameters.
            this.InvokeAsync("createApplicationWindow2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.createApplicationWindow2OperationCompleted, userState);
        }
    }
}

/*
 * Turns C# method calls into RPC/literal SOAP requests through the base class's Invoke and
 * InvokeAsync. Each operation has one blocking method and two async overloads. The blocking method
 * waits for the response and returns element 0 of the deserialized result array, or nothing for a
 * void operation. The shorter async overload forwards with a null userState. The longer one lazily
 * creates a SendOrPostCallback field bound to a private On...Completed handler, which later raises
 * the matching ...Completed event with the outcome, but only if a handler is subscribed.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {

    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSources(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The string must match this method's own name, because Invoke uses it to find the
            // method's SOAP metadata and maps the object array to the parameters by position.
            // Reordering the array would send values under the wrong parts. The object array
            // Invoke returns is dropped, since the operation returns nothing. SOAP faults and
            // transport failures reach the caller as exceptions thrown from this call.
            this.Invoke("unsubscribeSources", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void unsubscribeSourcesAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            // Forwards with a null userState, so the completion event's UserState is null and a
            // handler cannot tell this call apart from other calls started the same way.
            this.unsubscribeSourcesAsync(arg0, arg1, arg2, null);
        }

        /// <remarks/>
        public void unsubscribeSourcesAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // The callback is built on the first async call and stored in a field. Later calls
            // reuse that delegate rather than allocating a new one each time.
            if ((this.unsubscribeSourcesOperationCompleted == null)) {
                // The delegate targets the private handler below, which turns the library's
                // InvokeCompletedEventArgs into the public unsubscribeSourcesCompleted event.
                this.unsubscribeSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSourcesOperationCompleted);
            }
            // Returns without waiting for the response. The callback runs when the call finishes
            // and is posted through the synchronization context captured when the operation
            // starts, so in a UI application the event arrives on the thread that started it. The
            // userState is handed back unchanged in the completed event.
            this.InvokeAsync("unsubscribeSources", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeSourcesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished async call, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnunsubscribeSourcesOperationCompleted(object arg) {
            // With no subscriber the outcome is discarded, including any exception held in Error.
            // A failed call that nobody listens to is therefore reported nowhere.
            if ((this.unsubscribeSourcesCompleted != null)) {
                // The cast holds because InvokeAsync always hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because the operation returns nothing, plain AsyncCompletedEventArgs is used and
                // invokeArgs.Results is ignored. Handlers should check Error and Cancelled.
                this.unsubscribeSourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findDisplayByComputerName(sessionId arg0, string arg1) {
            // Sends the sessionId and the string as two parts of a request wrapper element named
            // after the operation, in the namespace given by the attribute.
            object[] results = this.Invoke("findDisplayByComputerName", new object[] {
                        arg0,
                        arg1});
            // Index 0 holds the value read from the response part named "return" by the return
            // attribute. This operation declares no out parameters, so nothing follows it in the
            // array.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void findDisplayByComputerNameAsync(sessionId arg0, string arg1) {
            // Convenience overload that leaves userState null and defers all work to the overload
            // below.
            this.findDisplayByComputerNameAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void findDisplayByComputerNameAsync(sessionId arg0, string arg1, object userState) {
            // Same lazy, one-time creation of the completion delegate as the other async
            // overloads, kept in its own field per operation.
            if ((this.findDisplayByComputerNameOperationCompleted == null)) {
                this.findDisplayByComputerNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDisplayByComputerNameOperationCompleted);
            }
            // The two arguments are packed in the same order as the synchronous call's parameters,
            // because serialization maps them by position.
            this.InvokeAsync("findDisplayByComputerName", new object[] {
                        arg0,
                        arg1}, this.findDisplayByComputerNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion data in the operation-specific event args that the
        /// findDisplayByComputerNameCompleted subscribers receive.
        /// </summary>
        private void OnfindDisplayByComputerNameOperationCompleted(object arg) {
            // Skips all work when nothing is subscribed, so the returned objectId is lost in that
            // case.
            if ((this.findDisplayByComputerNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, the Results array is passed on so the event args can
                // expose the returned objectId. Error and Cancelled travel with it for the handler
                // to check first.
                this.findDisplayByComputerNameCompleted(this, new findDisplayByComputerNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllWindows(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Each string in arg1 is serialized as an unqualified item element inside the arg1
            // part, as the XmlArrayItem attribute on the parameter specifies.
            this.Invoke("subscribeAllWindows", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeAllWindowsAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null userState to the full overload.
            this.subscribeAllWindowsAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void subscribeAllWindowsAsync(sessionId arg0, string[] arg1, object userState) {
            // The delegate field is filled only on the first call; every later
            // subscribeAllWindowsAsync call passes the same instance.
            if ((this.subscribeAllWindowsOperationCompleted == null)) {
                this.subscribeAllWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllWindowsOperationCompleted);
            }
            // Starts the call and returns immediately; any failure shows up later as Error in
            // subscribeAllWindowsCompleted, not as an exception here.
            this.InvokeAsync("subscribeAllWindows", new object[] {
                        arg0,
                        arg1}, this.subscribeAllWindowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for subscribeAllWindows; it carries no result because the operation
        /// is void.
        /// </summary>
        private void OnsubscribeAllWindowsOperationCompleted(object arg) {
            if ((this.subscribeAllWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes only error, cancellation and userState, matching the void signature of
                // the synchronous method.
                this.subscribeAllWindowsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createLogoDecoratorTemplate(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail arg2, logoDecoratorDetail arg3) {
            // The four arguments become four request parts in declaration order: sessionId,
            // decoratorInfo, imageDecoratorDetail, logoDecoratorDetail. Changing the array order
            // would serialize each value under the wrong part.
            object[] results = this.Invoke("createLogoDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // Returns the objectId found in the response's return part.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createLogoDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail arg2, logoDecoratorDetail arg3) {
            // Leaves userState null; callers starting several template creations at once cannot
            // match completions to requests this way and should use the overload below.
            this.createLogoDecoratorTemplateAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void createLogoDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, imageDecoratorDetail arg2, logoDecoratorDetail arg3, object userState) {
            // Lazily creates and caches the completion delegate for createLogoDecoratorTemplate.
            if ((this.createLogoDecoratorTemplateOperationCompleted == null)) {
                this.createLogoDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateLogoDecoratorTemplateOperationCompleted);
            }
            // Argument order mirrors the synchronous method so both paths serialize identically.
            this.InvokeAsync("createLogoDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createLogoDecoratorTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the library's completion data into createLogoDecoratorTemplateCompleted.
        /// </summary>
        private void OncreateLogoDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createLogoDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed through so the event args can hand back the returned objectId.
                this.createLogoDecoratorTemplateCompleted(this, new createLogoDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listAllNGPs(sessionId arg0) {
            // The only argument is the sessionId, so the request carries a single part.
            object[] results = this.Invoke("listAllNGPs", new object[] {
                        arg0});
            // The response part is an array whose entries are read from unqualified item elements
            // into an objectId array.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void listAllNGPsAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.listAllNGPsAsync(arg0, null);
        }

        /// <remarks/>
        public void listAllNGPsAsync(sessionId arg0, object userState) {
            // Caches the callback on first use, as for every operation here.
            if ((this.listAllNGPsOperationCompleted == null)) {
                this.listAllNGPsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllNGPsOperationCompleted);
            }
            // Queues the listAllNGPs request; the objectId array arrives later through
            // listAllNGPsCompleted.
            this.InvokeAsync("listAllNGPs", new object[] {
                        arg0}, this.listAllNGPsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that exposes the returned array through
        /// listAllNGPsCompletedEventArgs.
        /// </summary>
        private void OnlistAllNGPsOperationCompleted(object arg) {
            if ((this.listAllNGPsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is forwarded whole; the event args decide how to read it.
                this.listAllNGPsCompleted(this, new listAllNGPsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findGroup(sessionId arg0, string arg1) {
            // Looks up by a string argument; the reply is a single objectId in the return part.
            object[] results = this.Invoke("findGroup", new object[] {
                        arg0,
                        arg1});
            // Element 0 is the deserialized return value, cast to objectId.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void findGroupAsync(sessionId arg0, string arg1) {
            // Null userState variant of findGroupAsync.
            this.findGroupAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void findGroupAsync(sessionId arg0, string arg1, object userState) {
            // The field stays null until the first async findGroup call assigns it.
            if ((this.findGroupOperationCompleted == null)) {
                this.findGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindGroupOperationCompleted);
            }
            // Non-blocking counterpart of findGroup; the lookup result comes back through
            // findGroupCompleted.
            this.InvokeAsync("findGroup", new object[] {
                        arg0,
                        arg1}, this.findGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion data for findGroup to its subscribers.
        /// </summary>
        private void OnfindGroupOperationCompleted(object arg) {
            if ((this.findGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancellation and userState are bundled into
                // findGroupCompletedEventArgs for the handler.
                this.findGroupCompleted(this, new findGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Completion handler for listUsersInfo. It follows the same pattern as the others: it does
        /// nothing without a subscriber and otherwise wraps the results in
        /// listUsersInfoCompletedEventArgs.
        /// </summary>
        private void OnlistUsersInfoOperationCompleted(object arg) {
            if ((this.listUsersInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the results array along with the error, cancellation flag and
                // userState.
                this.listUsersInfoCompleted(this, new listUsersInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public borderDecoratorDetail[] getBorderDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends a list of ids as item elements and reads back an array of
            // borderDecoratorDetail objects, also from item elements.
            object[] results = this.Invoke("getBorderDecoratorsDetail", new object[] {
                        arg0,
                        arg1});
            // The cast takes the whole return array from index 0.
            return ((borderDecoratorDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void getBorderDecoratorsDetailAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getBorderDecoratorsDetailAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void getBorderDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            // One delegate per operation is cached in its own field, so concurrent calls to
            // different operations do not share callbacks.
            if ((this.getBorderDecoratorsDetailOperationCompleted == null)) {
                this.getBorderDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBorderDecoratorsDetailOperationCompleted);
            }
            // Starts the detail request asynchronously with the same argument order as the
            // blocking call.
            this.InvokeAsync("getBorderDecoratorsDetail", new object[] {
                        arg0,
                        arg1}, this.getBorderDecoratorsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that surfaces the detail array through
        /// getBorderDecoratorsDetailCompleted.
        /// </summary>
        private void OngetBorderDecoratorsDetailOperationCompleted(object arg) {
            if ((this.getBorderDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results travel with Error, so handlers should check Error before reading the
                // detail array.
                this.getBorderDecoratorsDetailCompleted(this, new getBorderDecoratorsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("idList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, NestingLevel=1)]
        public objectId[][] getDispletsDecorators(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Takes a flat list of ids and returns a jagged array, one inner id array per outer
            // entry.
            object[] results = this.Invoke("getDispletsDecorators", new object[] {
                        arg0,
                        arg1});
            // The return attributes name the outer entries item and, one nesting level down, each
            // inner entry idList; the cast yields the array of arrays built from them.
            return ((objectId[][])(results[0]));
        }
        
        /// <remarks/>
        public void getDispletsDecoratorsAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getDispletsDecoratorsAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void getDispletsDecoratorsAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Builds the callback once and reuses it for every later async call to
            // getDispletsDecorators.
            if ((this.getDispletsDecoratorsOperationCompleted == null)) {
                this.getDispletsDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispletsDecoratorsOperationCompleted);
            }
            // Begins the request; the jagged result arrives through
            // getDispletsDecoratorsCompleted.
            this.InvokeAsync("getDispletsDecorators", new object[] {
                        arg0,
                        arg1}, this.getDispletsDecoratorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for getDispletsDecorators.
        /// </summary>
        private void OngetDispletsDecoratorsOperationCompleted(object arg) {
            if ((this.getDispletsDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is handed to the event args, which expose the jagged
                // array.
                this.getDispletsDecoratorsCompleted(this, new getDispletsDecoratorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSystemVariableInfo2(sessionId arg0, objectId arg1, systemVariableInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four parts: sessionId, objectId, systemVariableInfo and a string array whose entries
            // become item elements. No value is returned.
            this.Invoke("setSystemVariableInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setSystemVariableInfo2Async(sessionId arg0, objectId arg1, systemVariableInfo arg2, string[] arg3) {
            // Forwards with a null userState.
            this.setSystemVariableInfo2Async(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setSystemVariableInfo2Async(sessionId arg0, objectId arg1, systemVariableInfo arg2, string[] arg3, object userState) {
            // Lazily creates the completion delegate for setSystemVariableInfo2.
            if ((this.setSystemVariableInfo2OperationCompleted == null)) {
                this.setSystemVariableInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSystemVariableInfo2OperationCompleted);
            }
            // Non-blocking send; only success, failure or cancellation is reported back.
            this.InvokeAsync("setSystemVariableInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSystemVariableInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the void setSystemVariableInfo2 operation.
        /// </summary>
        private void OnsetSystemVariableInfo2OperationCompleted(object arg) {
            if ((this.setSystemVariableInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is carried, only error, cancellation and userState.
                this.setSystemVariableInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bringDispletsToFront(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the id list as item elements; the reply carries no value, so a call that
            // returns normally only means no fault or transport error occurred.
            this.Invoke("bringDispletsToFront", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void bringDispletsToFrontAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.bringDispletsToFrontAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void bringDispletsToFrontAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Cached delegate, created on the first async call.
            if ((this.bringDispletsToFrontOperationCompleted == null)) {
                this.bringDispletsToFrontOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbringDispletsToFrontOperationCompleted);
            }
            // Starts the request without blocking; completion is signalled through
            // bringDispletsToFrontCompleted.
            this.InvokeAsync("bringDispletsToFront", new object[] {
                        arg0,
                        arg1}, this.bringDispletsToFrontOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the void bringDispletsToFront operation.
        /// </summary>
        private void OnbringDispletsToFrontOperationCompleted(object arg) {
            if ((this.bringDispletsToFrontCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only outcome state, since nothing is returned.
                this.bringDispletsToFrontCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bind(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            // The five arguments form two objectId and string pairs after the sessionId. Because
            // the pairs share types, swapping arg1 with arg3 or arg2 with arg4 still compiles but
            // sends different values under each part.
            this.Invoke("bind", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
        }
        
        /// <remarks/>
        public void bindAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            // Forwards all five arguments with a null userState.
            this.bindAsync(arg0, arg1, arg2, arg3, arg4, null);
        }

        /// <remarks/>
        public void bindAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4, object userState) {
            // The bind delegate is created once and stored for reuse.
            if ((this.bindOperationCompleted == null)) {
                this.bindOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbindOperationCompleted);
            }
            // The array order must match the synchronous bind's parameters, for the same
            // positional reason.
            this.InvokeAsync("bind", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.bindOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for bind; it raises bindCompleted only when someone subscribes.
        /// </summary>
        private void OnbindOperationCompleted(object arg) {
            if ((this.bindCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only error, cancellation and userState are reported.
                this.bindCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public perspectiveWindowDetail[] getPerspectiveWindowsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Requests details for a list of ids and reads back an array of
            // perspectiveWindowDetail from item elements.
            object[] results = this.Invoke("getPerspectiveWindowsDetail", new object[] {
                        arg0,
                        arg1});
            // Returns the deserialized array held at index 0.
            return ((perspectiveWindowDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void getPerspectiveWindowsDetailAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getPerspectiveWindowsDetailAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void getPerspectiveWindowsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Lazily creates the callback for getPerspectiveWindowsDetail.
            if ((this.getPerspectiveWindowsDetailOperationCompleted == null)) {
                this.getPerspectiveWindowsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPerspectiveWindowsDetailOperationCompleted);
            }
            // Begins the call; the detail array is delivered through
            // getPerspectiveWindowsDetailCompleted.
            this.InvokeAsync("getPerspectiveWindowsDetail", new object[] {
                        arg0,
                        arg1}, this.getPerspectiveWindowsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that wraps results in getPerspectiveWindowsDetailCompletedEventArgs.
        /// </summary>
        private void OngetPerspectiveWindowsDetailOperationCompleted(object arg) {
            if ((this.getPerspectiveWindowsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are forwarded alongside the error so the handler can tell success from
                // failure.
                this.getPerspectiveWindowsDetailCompleted(this, new getPerspectiveWindowsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public eventInfo[] getEvents(sessionId arg0) {
            // Takes only the sessionId and returns an eventInfo array read from item elements.
            object[] results = this.Invoke("getEvents", new object[] {
                        arg0});
            // Cast of the single return value to eventInfo[].
            return ((eventInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getEventsAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.getEventsAsync(arg0, null);
        }

        /// <remarks/>
        public void getEventsAsync(sessionId arg0, object userState) {
            // Caches the getEvents callback on first use.
            if ((this.getEventsOperationCompleted == null)) {
                this.getEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetEventsOperationCompleted);
            }
            // Starts the request; the array arrives later through getEventsCompleted.
            this.InvokeAsync("getEvents", new object[] {
                        arg0}, this.getEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler that raises getEventsCompleted with the deserialized events.
        /// </summary>
        private void OngetEventsOperationCompleted(object arg) {
            if ((this.getEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args take the whole Results array, with index 0 holding the eventInfo
                // array.
                this.getEventsCompleted(this, new getEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createDateTimeDecoratorTemplate(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, dateTimeDecoratorDetail arg3) {
            // Takes a labelDecoratorDetail and a dateTimeDecoratorDetail where
            // createLogoDecoratorTemplate takes image and logo details. It also returns the
            // created template's objectId.
            object[] results = this.Invoke("createDateTimeDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // Returns the objectId read from the return part.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createDateTimeDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, dateTimeDecoratorDetail arg3) {
            // Forwards with a null userState.
            this.createDateTimeDecoratorTemplateAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void createDateTimeDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, dateTimeDecoratorDetail arg3, object userState) {
            // Cached delegate for createDateTimeDecoratorTemplate, created once.
            if ((this.createDateTimeDecoratorTemplateOperationCompleted == null)) {
                this.createDateTimeDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDateTimeDecoratorTemplateOperationCompleted);
            }
            // Same four-part argument order as the blocking method.
            this.InvokeAsync("createDateTimeDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createDateTimeDecoratorTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler exposing the returned objectId through its own event args type.
        /// </summary>
        private void OncreateDateTimeDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createDateTimeDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, error, cancellation and userState are passed into
                // createDateTimeDecoratorTemplateCompletedEventArgs.
                this.createDateTimeDecoratorTemplateCompleted(this, new createDateTimeDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copyTiler(sessionId arg0, objectId arg1) {
            // Sends one objectId and returns another objectId from the return part.
            object[] results = this.Invoke("copyTiler", new object[] {
                        arg0,
                        arg1});
            // Element 0 of the result array is cast to objectId and returned.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void copyTilerAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null userState.
            this.copyTilerAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void copyTilerAsync(sessionId arg0, objectId arg1, object userState) {
            // Lazily creates and stores the copyTiler completion delegate.
            if ((this.copyTilerOperationCompleted == null)) {
                this.copyTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyTilerOperationCompleted);
            }
            // Non-blocking variant; the returned objectId arrives through copyTilerCompleted.
            this.InvokeAsync("copyTiler", new object[] {
                        arg0,
                        arg1}, this.copyTilerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for copyTiler.
        /// </summary>
        private void OncopyTilerOperationCompleted(object arg) {
            if ((this.copyTilerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps results so subscribers can read the returned objectId after checking
                // Error.
                this.copyTilerCompleted(this, new copyTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setApplicationsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] applicationInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Three parallel array parameters after the sessionId: objectIds, applicationInfo
            // entries and strings, each serialized as item elements. The operation returns
            // nothing.
            this.Invoke("setApplicationsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setApplicationsInfoAsync(sessionId arg0, objectId[] arg1, applicationInfo[] arg2, string[] arg3) {
            // Forwards with a null userState.
            this.setApplicationsInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <remarks/>
        public void setApplicationsInfoAsync(sessionId arg0, objectId[] arg1, applicationInfo[] arg2, string[] arg3, object userState) {
            // The setApplicationsInfo delegate is built once and reused.
            if ((this.setApplicationsInfoOperationCompleted == null)) {
                this.setApplicationsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetApplicationsInfoOperationCompleted);
            }
            // The array order matches the blocking method so both paths produce the same request.
            this.InvokeAsync("setApplicationsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setApplicationsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the void setApplicationsInfo operation.
        /// </summary>
        private void OnsetApplicationsInfoOperationCompleted(object arg) {
            if ((this.setApplicationsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only outcome state, with no results.
                this.setApplicationsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decoratorInfo[] getDecoratorsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends an id list and reads back a decoratorInfo array from item elements.
            object[] results = this.Invoke("getDecoratorsInfo", new object[] {
                        arg0,
                        arg1});
            // Returns the array held at index 0 of the results.
            return ((decoratorInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getDecoratorsInfoAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getDecoratorsInfoAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void getDecoratorsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Creates the getDecoratorsInfo callback on the first async call only.
            if ((this.getDecoratorsInfoOperationCompleted == null)) {
                this.getDecoratorsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDecoratorsInfoOperationCompleted);
            }
            // Begins the request; the array comes back through getDecoratorsInfoCompleted.
            this.InvokeAsync("getDecoratorsInfo", new object[] {
                        arg0,
                        arg1}, this.getDecoratorsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler that converts completion data into getDecoratorsInfoCompletedEventArgs.
        /// </summary>
        private void OngetDecoratorsInfoOperationCompleted(object arg) {
            if ((this.getDecoratorsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the results array with the error, cancellation flag and userState.
                this.getDecoratorsInfoCompleted(this, new getDecoratorsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sendDispletToBack(sessionId arg0, objectId arg1, objectId arg2) {
            // Both id arguments are objectId, so the compiler cannot catch swapped arguments. The
            // array order here fixes which value goes into which part.
            this.Invoke("sendDispletToBack", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void sendDispletToBackAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Forwards with a null userState.
            this.sendDispletToBackAsync(arg0, arg1, arg2, null);
        }

        /// <remarks/>
        public void sendDispletToBackAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // Caches the completion delegate for sendDispletToBack.
            if ((this.sendDispletToBackOperationCompleted == null)) {
                this.sendDispletToBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDispletToBackOperationCompleted);
            }
            // Starts the void request without blocking; only completion state is reported back.
            this.InvokeAsync("sendDispletToBack", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.sendDispletToBackOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for sendDispletToBack; without a subscriber its outcome, including
        /// any error, is discarded.
        /// </summary>
        private void OnsendDispletToBackOperationCompleted(object arg) {
            if ((this.sendDispletToBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with error, cancellation and userState only, since the
                // operation returns no value.
                this.sendDispletToBackCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

/*
 * Adds a set of remote operations to the SOAP client proxy class. Most operations come in three
 * forms. A blocking method sends its arguments through Invoke and casts the first result slot. An
 * Async overload pair starts the same request through InvokeAsync. A private handler turns the
 * library's InvokeCompletedEventArgs into the operation's Completed event. Each Async overload
 * creates its SendOrPostCallback on first use and keeps it in a per-operation field for later
 * calls. The operation name string, the argument order and the XML attributes together fix the
 * wire format, so they must stay in step with the service contract.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    /// <remarks/>
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void removeApplicationsFromDisplayAsync(sessionId arg0, objectId arg1, objectId[] arg2, object userState) {
            // The callback is built only on the first asynchronous call of this operation and kept
            // in the field, so every later call on this proxy instance reuses the same delegate.
            if ((this.removeApplicationsFromDisplayOperationCompleted == null)) {
                // Binding to the private handler means each completion first passes through the
                // conversion below before any subscriber sees it.
                this.removeApplicationsFromDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveApplicationsFromDisplayOperationCompleted);
            }
            // InvokeAsync returns at once and sends the three arguments in array order. The cached
            // callback is then posted, through the synchronization context captured at this call,
            // when the reply or an error arrives. userState comes back unchanged as UserState, and
            // CancelAsync uses it to find this call.
            this.InvokeAsync("removeApplicationsFromDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.removeApplicationsFromDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when InvokeAsync finishes. The argument is the library's InvokeCompletedEventArgs,
        /// typed as object only because of the SendOrPostCallback signature.
        /// </summary>
        private void OnremoveApplicationsFromDisplayOperationCompleted(object arg) {
            // With no subscriber the outcome, including any Error, is dropped here. Nothing is
            // thrown back to whoever called the Async method.
            if ((this.removeApplicationsFromDisplayCompleted != null)) {
                // The cast cannot fail for callbacks started by InvokeAsync above, since the
                // library always hands this type to the completion delegate.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is forwarded along with Error, Cancelled and UserState.
                // A subscriber can read the reply from the event arguments and still match it to
                // the call that produced it.
                this.removeApplicationsFromDisplayCompleted(this, new removeApplicationsFromDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSourceOffset(sessionId arg0, objectId arg1, string arg2) {
            // Invoke blocks until the reply arrives. It looks up this method's SOAP attributes
            // through the name string, so the string must equal the C# method name. In RPC style
            // the parameter names become the element names, and the array order must match the
            // parameter order. A server fault surfaces here as a SoapException.
            this.Invoke("setSourceOffset", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void setSourceOffsetAsync(sessionId arg0, objectId arg1, string arg2) {
            // A null userState means the event reports a null UserState. Handlers then cannot tell
            // overlapping setSourceOffset calls apart.
            this.setSourceOffsetAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void setSourceOffsetAsync(sessionId arg0, objectId arg1, string arg2, object userState) {
            // The field is shared by every asynchronous setSourceOffset call on this proxy
            // instance. It is created once and never reset.
            if ((this.setSourceOffsetOperationCompleted == null)) {
                // The delegate targets this instance's handler, so the event is raised on the same
                // proxy object that started the call.
                this.setSourceOffsetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSourceOffsetOperationCompleted);
            }
            // The offset string goes out exactly as given. Nothing on this side checks or formats
            // it.
            this.InvokeAsync("setSourceOffset", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.setSourceOffsetOperationCompleted, userState);
        }
        
        /// <summary>
        /// setSourceOffset returns nothing, so this handler ignores Results entirely.
        /// </summary>
        private void OnsetSourceOffsetOperationCompleted(object arg) {
            if ((this.setSourceOffsetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A plain AsyncCompletedEventArgs is enough because there is no reply value.
                // Subscribers check Error and then Cancelled to learn whether the call went
                // through.
                this.setSourceOffsetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public keyboardShortcutDefaultSettingsInfo[] getKeyboardShortcutsDefaultSettingsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Per the parameter attribute, the id array is written as a list of unqualified item
            // elements. An empty array therefore sends an empty list instead of failing locally.
            object[] results = this.Invoke("getKeyboardShortcutsDefaultSettingsInfo", new object[] {
                        arg0,
                        arg1});
            // Slot 0 of the results holds the return value, read from the return element's item
            // children. If the deserializer left that slot null, the cast passes null through
            // without throwing.
            return ((keyboardShortcutDefaultSettingsInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getKeyboardShortcutsDefaultSettingsInfoAsync(sessionId arg0, objectId[] arg1) {
            // Convenience overload that forwards with a null userState.
            this.getKeyboardShortcutsDefaultSettingsInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getKeyboardShortcutsDefaultSettingsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Same one-time creation of the completion delegate, in this operation's own field, so
            // a pending call of another operation never shares its callback.
            if ((this.getKeyboardShortcutsDefaultSettingsInfoOperationCompleted == null)) {
                this.getKeyboardShortcutsDefaultSettingsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetKeyboardShortcutsDefaultSettingsInfoOperationCompleted);
            }
            // The session comes first and the id array second, in the same order as in the
            // blocking call.
            this.InvokeAsync("getKeyboardShortcutsDefaultSettingsInfo", new object[] {
                        arg0,
                        arg1}, this.getKeyboardShortcutsDefaultSettingsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the asynchronous keyboard-shortcut request. It mirrors the blocking method,
        /// but the reply is delivered through the event instead of being returned.
        /// </summary>
        private void OngetKeyboardShortcutsDefaultSettingsInfoOperationCompleted(object arg) {
            if ((this.getKeyboardShortcutsDefaultSettingsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the returned array can be read from the event arguments.
                // The cast done in the blocking method is not done here.
                this.getKeyboardShortcutsDefaultSettingsInfoCompleted(this, new getKeyboardShortcutsDefaultSettingsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void partialRestore(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2, bool arg3) {
            // Four values go out. arg2 is written as unqualified item elements, and the bool arg3
            // is boxed into the object array and serialized as an XML boolean.
            this.Invoke("partialRestore", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void partialRestoreAsync(sessionId arg0, objectId arg1, string[] arg2, bool arg3) {
            // Forwards with a null userState, which leaves UserState null in the completion event.
            this.partialRestoreAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void partialRestoreAsync(sessionId arg0, objectId arg1, string[] arg2, bool arg3, object userState) {
            // Lazily creates the partialRestore completion delegate and reuses it afterwards.
            if ((this.partialRestoreOperationCompleted == null)) {
                this.partialRestoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpartialRestoreOperationCompleted);
            }
            // This order must match the blocking partialRestore exactly, or the two paths would
            // send different values under the same parameter names.
            this.InvokeAsync("partialRestore", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.partialRestoreOperationCompleted, userState);
        }
        
        /// <summary>
        /// partialRestore has no reply value, so only the outcome flags reach subscribers.
        /// </summary>
        private void OnpartialRestoreOperationCompleted(object arg) {
            if ((this.partialRestoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error holds the fault or transport exception that the blocking form would have
                // thrown.
                this.partialRestoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listConfigurations(sessionId arg0) {
            // Only the session is sent. For example, a reply holding three item elements arrives
            // as a three-element objectId array in the first result slot.
            object[] results = this.Invoke("listConfigurations", new object[] {
                        arg0});
            // The cast expects an array of ids. The single-id shape used by
            // createScreenScrapeSource would not fit here.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void listConfigurationsAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.listConfigurationsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listConfigurationsAsync(sessionId arg0, object userState) {
            // Creates the listConfigurations callback only once per proxy instance.
            if ((this.listConfigurationsOperationCompleted == null)) {
                this.listConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistConfigurationsOperationCompleted);
            }
            // A one-element argument array, matching the single session parameter.
            this.InvokeAsync("listConfigurations", new object[] {
                        arg0}, this.listConfigurationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the configuration list asynchronously.
        /// </summary>
        private void OnlistConfigurationsOperationCompleted(object arg) {
            if ((this.listConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply array stays inside Results until a subscriber reads it from the event
                // arguments.
                this.listConfigurationsCompleted(this, new listConfigurationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createScreenScrapeSource(sessionId arg0, sourceInfo arg1, screenScrapeSourceDetail arg2) {
            // Both complex arguments are serialized by XmlSerializer from their public members.
            // The reply is a single return element, which is why the return value carries
            // XmlElement and not XmlArray.
            object[] results = this.Invoke("createScreenScrapeSource", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // A single objectId comes back, not an array. A null in the result slot passes through
            // as null.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createScreenScrapeSourceAsync(sessionId arg0, sourceInfo arg1, screenScrapeSourceDetail arg2) {
            // Forwards with a null userState.
            this.createScreenScrapeSourceAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void createScreenScrapeSourceAsync(sessionId arg0, sourceInfo arg1, screenScrapeSourceDetail arg2, object userState) {
            // One cached delegate per operation; this one belongs only to
            // createScreenScrapeSource.
            if ((this.createScreenScrapeSourceOperationCompleted == null)) {
                this.createScreenScrapeSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateScreenScrapeSourceOperationCompleted);
            }
            // The source info and the detail go out in signature order after the session.
            this.InvokeAsync("createScreenScrapeSource", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createScreenScrapeSourceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports the new source id, or the error, to subscribers.
        /// </summary>
        private void OncreateScreenScrapeSourceOperationCompleted(object arg) {
            if ((this.createScreenScrapeSourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the created id can be read by the subscriber.
                this.createScreenScrapeSourceCompleted(this, new createScreenScrapeSourceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sharePerspectiveOnDisplay2(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            // Seven values go out: the session, two ids and four doubles. Because all four doubles
            // share a type, swapping two of them in this array compiles cleanly but sends each
            // value under the other parameter's name. For example, (s, a, b, 0.0, 0.0, 1.0, 1.0)
            // must keep exactly this order.
            this.Invoke("sharePerspectiveOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
        }
        
        /// <remarks/>
        public void sharePerspectiveOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            // Forwards all seven values plus a null userState.
            this.sharePerspectiveOnDisplay2Async(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        /// <remarks/>
        public void sharePerspectiveOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, object userState) {
            // Lazily creates the sharePerspectiveOnDisplay2 callback.
            if ((this.sharePerspectiveOnDisplay2OperationCompleted == null)) {
                this.sharePerspectiveOnDisplay2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsharePerspectiveOnDisplay2OperationCompleted);
            }
            // The same seven-slot order as the blocking call; any reordering must be done in both
            // places.
            this.InvokeAsync("sharePerspectiveOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.sharePerspectiveOnDisplay2OperationCompleted, userState);
        }
        
        /// <summary>
        /// No reply value, so only the outcome is raised.
        /// </summary>
        private void OnsharePerspectiveOnDisplay2OperationCompleted(object arg) {
            if ((this.sharePerspectiveOnDisplay2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers learn success from Error being null and Cancelled being false.
                this.sharePerspectiveOnDisplay2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bindAllSystemVariables(sessionId arg0, string arg1, objectId arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectSystemVariablesInfo[] arg3) {
            // The string arg1 sits between the session and the id, so the array is not grouped by
            // type. It has to follow the signature, and the info array goes out as item elements.
            this.Invoke("bindAllSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void bindAllSystemVariablesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemVariablesInfo[] arg3) {
            // Forwards with a null userState.
            this.bindAllSystemVariablesAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void bindAllSystemVariablesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemVariablesInfo[] arg3, object userState) {
            // Creates the bindAllSystemVariables callback once and reuses it.
            if ((this.bindAllSystemVariablesOperationCompleted == null)) {
                this.bindAllSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbindAllSystemVariablesOperationCompleted);
            }
            // Four arguments in signature order, the same as the blocking form.
            this.InvokeAsync("bindAllSystemVariables", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.bindAllSystemVariablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised when the bind request completes or fails.
        /// </summary>
        private void OnbindAllSystemVariablesOperationCompleted(object arg) {
            if ((this.bindAllSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion arguments, since the operation returns nothing.
                this.bindAllSystemVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllDisplays(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The string array is sent as unqualified item elements; an empty array sends an empty
            // list.
            this.Invoke("subscribeAllDisplays", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeAllDisplaysAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null userState.
            this.subscribeAllDisplaysAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void subscribeAllDisplaysAsync(sessionId arg0, string[] arg1, object userState) {
            // Lazily creates the subscribeAllDisplays callback.
            if ((this.subscribeAllDisplaysOperationCompleted == null)) {
                this.subscribeAllDisplaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllDisplaysOperationCompleted);
            }
            // The session and the string list, in that order.
            this.InvokeAsync("subscribeAllDisplays", new object[] {
                        arg0,
                        arg1}, this.subscribeAllDisplaysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion of the display subscription request.
        /// </summary>
        private void OnsubscribeAllDisplaysOperationCompleted(object arg) {
            if ((this.subscribeAllDisplaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are passed on.
                this.subscribeAllDisplaysCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] copySources(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The reply is returned as received. This code does not pair output ids with input
            // ids, so any positional link between them is not checked here.
            object[] results = this.Invoke("copySources", new object[] {
                        arg0,
                        arg1});
            // The first result slot is cast to an id array; null passes through.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void copySourcesAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.copySourcesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void copySourcesAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Lazily creates the copySources callback.
            if ((this.copySourcesOperationCompleted == null)) {
                this.copySourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopySourcesOperationCompleted);
            }
            // The session and the id array, matching the blocking call.
            this.InvokeAsync("copySources", new object[] {
                        arg0,
                        arg1}, this.copySourcesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the copied ids through the event.
        /// </summary>
        private void OncopySourcesOperationCompleted(object arg) {
            if ((this.copySourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The ids stay in Results until a subscriber reads them.
                this.copySourcesCompleted(this, new copySourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public sourceNameDecoratorDetail getSourceNameDecoratorDetail(sessionId arg0, objectId arg1) {
            // Asks for one detail by a single id. The plural variant below takes an id array
            // instead.
            object[] results = this.Invoke("getSourceNameDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // The result slot is cast to one detail object, not an array.
            return ((sourceNameDecoratorDetail)(results[0]));
        }
        
        /// <remarks/>
        public void getSourceNameDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null userState.
            this.getSourceNameDecoratorDetailAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getSourceNameDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            // Lazily creates the single-detail callback. It is kept apart from the plural
            // operation's field.
            if ((this.getSourceNameDecoratorDetailOperationCompleted == null)) {
                this.getSourceNameDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSourceNameDecoratorDetailOperationCompleted);
            }
            // Two arguments: the session and the single id.
            this.InvokeAsync("getSourceNameDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getSourceNameDecoratorDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised when the single-detail request ends.
        /// </summary>
        private void OngetSourceNameDecoratorDetailOperationCompleted(object arg) {
            if ((this.getSourceNameDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded for the subscriber to read the detail.
                this.getSourceNameDecoratorDetailCompleted(this, new getSourceNameDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tilerInfo[] getTilersInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The ids go out as item elements, and the reply is a return element of item children.
            object[] results = this.Invoke("getTilersInfo", new object[] {
                        arg0,
                        arg1});
            // Cast to a tilerInfo array; null passes through unchanged.
            return ((tilerInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getTilersInfoAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getTilersInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getTilersInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Lazily creates the getTilersInfo callback.
            if ((this.getTilersInfoOperationCompleted == null)) {
                this.getTilersInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTilersInfoOperationCompleted);
            }
            // The session and the id array, in signature order.
            this.InvokeAsync("getTilersInfo", new object[] {
                        arg0,
                        arg1}, this.getTilersInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the tiler list asynchronously.
        /// </summary>
        private void OngetTilersInfoOperationCompleted(object arg) {
            if ((this.getTilersInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply array travels in Results.
                this.getTilersInfoCompleted(this, new getTilersInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sourceNameDecoratorDetail[] getSourceNameDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Plural form: an id array in, an array of details out, both as unqualified item
            // lists.
            object[] results = this.Invoke("getSourceNameDecoratorsDetail", new object[] {
                        arg0,
                        arg1});
            // The cast is to an array, unlike the single-detail method, whose reply is one
            // element.
            return ((sourceNameDecoratorDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void getSourceNameDecoratorsDetailAsync(sessionId arg0, objectId[] arg1) {
            // Forwards with a null userState.
            this.getSourceNameDecoratorsDetailAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getSourceNameDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Creates this callback once; it is separate from getSourceNameDecoratorDetail's
            // field.
            if ((this.getSourceNameDecoratorsDetailOperationCompleted == null)) {
                this.getSourceNameDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSourceNameDecoratorsDetailOperationCompleted);
            }
            // The session and the id array, as in the blocking call.
            this.InvokeAsync("getSourceNameDecoratorsDetail", new object[] {
                        arg0,
                        arg1}, this.getSourceNameDecoratorsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion of the plural detail request.
        /// </summary>
        private void OngetSourceNameDecoratorsDetailOperationCompleted(object arg) {
            if ((this.getSourceNameDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results carries the detail array for the subscriber.
                this.getSourceNameDecoratorsDetailCompleted(this, new getSourceNameDecoratorsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSystemPropertyPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The string list goes out as item elements after the session.
            this.Invoke("subscribeSystemPropertyPool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeSystemPropertyPoolAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null userState.
            this.subscribeSystemPropertyPoolAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void subscribeSystemPropertyPoolAsync(sessionId arg0, string[] arg1, object userState) {
            // Lazily creates the subscribeSystemPropertyPool callback.
            if ((this.subscribeSystemPropertyPoolOperationCompleted == null)) {
                this.subscribeSystemPropertyPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSystemPropertyPoolOperationCompleted);
            }
            // The same two arguments in the same order as the blocking form.
            this.InvokeAsync("subscribeSystemPropertyPool", new object[] {
                        arg0,
                        arg1}, this.subscribeSystemPropertyPoolOperationCompleted, userState);
        }
        
        /// <summary>
        /// No reply value, so Results is ignored.
        /// </summary>
        private void OnsubscribeSystemPropertyPoolOperationCompleted(object arg) {
            if ((this.subscribeSystemPropertyPoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion arguments carry only the outcome and the state object.
                this.subscribeSystemPropertyPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sourceWrapper[] listAllSources(sessionId arg0) {
            // Takes only the session and returns every source as a wrapper array read from item
            // elements.
            object[] results = this.Invoke("listAllSources", new object[] {
                        arg0});
            // Cast to a sourceWrapper array; a null slot stays null.
            return ((sourceWrapper[])(results[0]));
        }
        
        /// <remarks/>
        public void listAllSourcesAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.listAllSourcesAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listAllSourcesAsync(sessionId arg0, object userState) {
            // Lazily creates the listAllSources callback.
            if ((this.listAllSourcesOperationCompleted == null)) {
                this.listAllSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllSourcesOperationCompleted);
            }
            // A one-element array holding only the session.
            this.InvokeAsync("listAllSources", new object[] {
                        arg0}, this.listAllSourcesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the source list asynchronously.
        /// </summary>
        private void OnlistAllSourcesOperationCompleted(object arg) {
            if ((this.listAllSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The list stays in Results until a subscriber reads it.
                this.listAllSourcesCompleted(this, new listAllSourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public sidebarDefaultSettingInfo getSidebarDefaultSettingInfo(sessionId arg0) {
            // The reply is a single return element, hence XmlElement on the return value.
            object[] results = this.Invoke("getSidebarDefaultSettingInfo", new object[] {
                        arg0});
            // Cast to one settings object.
            return ((sidebarDefaultSettingInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getSidebarDefaultSettingInfoAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.getSidebarDefaultSettingInfoAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getSidebarDefaultSettingInfoAsync(sessionId arg0, object userState) {
            // Lazily creates the getSidebarDefaultSettingInfo callback.
            if ((this.getSidebarDefaultSettingInfoOperationCompleted == null)) {
                this.getSidebarDefaultSettingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSidebarDefaultSettingInfoOperationCompleted);
            }
            // The session alone, as in the blocking call.
            this.InvokeAsync("getSidebarDefaultSettingInfo", new object[] {
                        arg0}, this.getSidebarDefaultSettingInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised when the sidebar settings request ends.
        /// </summary>
        private void OngetSidebarDefaultSettingInfoOperationCompleted(object arg) {
            if ((this.getSidebarDefaultSettingInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the settings object can be read from the event.
                this.getSidebarDefaultSettingInfoCompleted(this, new getSidebarDefaultSettingInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeApplications(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Both arrays go out as separate item lists, ids first and strings second. Either list
            // may be empty.
            this.Invoke("unsubscribeApplications", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void unsubscribeApplicationsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            // Forwards with a null userState.
            this.unsubscribeApplicationsAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void unsubscribeApplicationsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // Lazily creates the unsubscribeApplications callback.
            if ((this.unsubscribeApplicationsOperationCompleted == null)) {
                this.unsubscribeApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeApplicationsOperationCompleted);
            }
            // Three arguments in signature order; keep the two arrays in this sequence.
            this.InvokeAsync("unsubscribeApplications", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeApplicationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// No reply value for this operation.
        /// </summary>
        private void OnunsubscribeApplicationsOperationCompleted(object arg) {
            if ((this.unsubscribeApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the outcome from Error and Cancelled.
                this.unsubscribeApplicationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createVideoSource2(sessionId arg0, sourceInfo2 arg1, videoSourceDetail arg2) {
            // Takes sourceInfo2 where createScreenScrapeSource takes sourceInfo. The declared type
            // decides how XmlSerializer writes arg1, so passing the wrong info type fails at
            // compile time rather than on the wire.
            object[] results = this.Invoke("createVideoSource2", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The new source's id comes back as a single objectId; a null slot stays null.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createVideoSource2Async(sessionId arg0, sourceInfo2 arg1, videoSourceDetail arg2) {
            // Forwards with a null userState.
            this.createVideoSource2Async(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void createVideoSource2Async(sessionId arg0, sourceInfo2 arg1, videoSourceDetail arg2, object userState) {
            // Lazily creates the createVideoSource2 callback.
            if ((this.createVideoSource2OperationCompleted == null)) {
                this.createVideoSource2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateVideoSource2OperationCompleted);
            }
            // The session, the info and the detail, in the same order as the blocking call.
            this.InvokeAsync("createVideoSource2", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createVideoSource2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the created id or the failure to subscribers.
        /// </summary>
        private void OncreateVideoSource2OperationCompleted(object arg) {
            if ((this.createVideoSource2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the subscriber can read the new id.
                this.createVideoSource2Completed(this, new createVideoSource2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

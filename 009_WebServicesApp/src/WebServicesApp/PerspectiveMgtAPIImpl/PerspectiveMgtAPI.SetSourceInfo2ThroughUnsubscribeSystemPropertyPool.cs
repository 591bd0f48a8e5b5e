#pragma warning disable 1591

namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts getSystemEnvVariable without blocking the caller; the outcome arrives later
        /// through getSystemEnvVariableCompleted. userState is handed back unchanged in the event
        /// args so overlapping calls can be matched to their replies, and it is also the value
        /// CancelAsync takes to cancel this particular call.
        /// </summary>
        public void getSystemEnvVariableAsync(sessionId arg0, string arg1, object userState) {
            // The callback delegate is built only on the first asynchronous call of this operation
            // and stored in the field, so every later call reuses that same delegate instance
            // instead of allocating a new one.
            if ((this.getSystemEnvVariableOperationCompleted == null)) {
                this.getSystemEnvVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSystemEnvVariableOperationCompleted);
            }
            // InvokeAsync finds the SOAP metadata by looking for a method on this class with
            // exactly this name, so the string must stay equal to the blocking method's name, and
            // the array must list arg0 then arg1 in that method's parameter order.
            this.InvokeAsync("getSystemEnvVariable", new object[] {
                        arg0,
                        arg1}, this.getSystemEnvVariableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the synchronization context captured when the call started, so a call
        /// begun on a UI thread normally reports back on that same thread, and handlers can touch
        /// thread-bound state there.
        /// </summary>
        private void OngetSystemEnvVariableOperationCompleted(object arg) {
            // When no handler is attached, the outcome, including any error raised by the call, is
            // dropped silently and nothing reaches the caller.
            if ((this.getSystemEnvVariableCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, which is why this
                // downcast from object is expected to succeed.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is forwarded; the typed event args expose the return
                // value from it, while Error and Cancelled tell the handler when no usable value
                // came back.
                this.getSystemEnvVariableCompleted(this, new getSystemEnvVariableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Marks setSourceInfo2 as an RPC-style SOAP operation whose request and response wrapper
        /// elements live in the given namespace. Literal use means parts are written by their XML
        /// schema shape rather than with SOAP section-5 encoding. The XmlArrayItem attribute on
        /// arg3 makes each string an unqualified item element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSourceInfo2(sessionId arg0, objectId arg1, sourceInfo2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocks until the reply arrives. The returned output array is discarded because the
            // operation declares no return value. A SOAP fault sent back by the service surfaces
            // here as an exception thrown out of Invoke, so callers must handle it directly.
            this.Invoke("setSourceInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState, so calls started this way
        /// carry no token that could tell them apart in setSourceInfo2Completed or single them out
        /// for CancelAsync.
        /// </summary>
        public void setSourceInfo2Async(sessionId arg0, objectId arg1, sourceInfo2 arg2, string[] arg3) {
            this.setSourceInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Asynchronous form of setSourceInfo2. It shares the lazily built callback field with
        /// every earlier call of this operation; the caller's userState travels through to the
        /// completion event untouched.
        /// </summary>
        public void setSourceInfo2Async(sessionId arg0, objectId arg1, sourceInfo2 arg2, string[] arg3, object userState) {
            if ((this.setSourceInfo2OperationCompleted == null)) {
                this.setSourceInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSourceInfo2OperationCompleted);
            }
            // The request is serialized using the attributes on the blocking setSourceInfo2
            // method, so arg3 goes out as unqualified item elements on this path too; changing
            // those attributes changes both paths at once.
            this.InvokeAsync("setSourceInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSourceInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// The operation returns nothing, so it raises plain AsyncCompletedEventArgs carrying only
        /// the error, the cancellation flag and the userState, with no Results to read.
        /// </summary>
        private void OnsetSourceInfo2OperationCompleted(object arg) {
            if ((this.setSourceInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSourceInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// RPC/literal operation taking a session and an array of object ids; the XmlArrayItem
        /// attribute writes each id as an unqualified item element inside the arg1 wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sendDispletsToBack(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // arg1 is placed in the parameter array as a single entry rather than spread out, so
            // the request carries one arg1 element holding every id; for example, three ids
            // produce one wrapper with three item children.
            this.Invoke("sendDispletsToBack", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Forwards with a null userState, the same shape as the other convenience overloads in
        /// this class.
        /// </summary>
        public void sendDispletsToBackAsync(sessionId arg0, objectId[] arg1) {
            this.sendDispletsToBackAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Lazily creates the completion callback on first use, then starts the call; the two-entry
        /// array order must match the blocking sendDispletsToBack signature.
        /// </summary>
        public void sendDispletsToBackAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.sendDispletsToBackOperationCompleted == null)) {
                this.sendDispletsToBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDispletsToBackOperationCompleted);
            }
            this.InvokeAsync("sendDispletsToBack", new object[] {
                        arg0,
                        arg1}, this.sendDispletsToBackOperationCompleted, userState);
        }
        
        /// <summary>
        /// No result to deliver, so handlers receive only whether the call failed or was cancelled,
        /// plus the userState passed when it started.
        /// </summary>
        private void OnsendDispletsToBackOperationCompleted(object arg) {
            if ((this.sendDispletsToBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendDispletsToBackCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The reply's return value is read from an element named return, whose children are
        /// unqualified item elements, each deserialized into one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listKeyboardShortcutSettings(sessionId arg0) {
            // Only a session goes out. With no out or ref parameters on the method, the array
            // Invoke returns holds a single entry, the return value, at index 0.
            object[] results = this.Invoke("listKeyboardShortcutSettings", new object[] {
                        arg0});
            // The cast from object does not copy; a nil return element deserializes to null, which
            // passes through unchanged, so callers should check for null before iterating.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that starts the listing asynchronously with a null userState.
        /// </summary>
        public void listKeyboardShortcutSettingsAsync(sessionId arg0) {
            this.listKeyboardShortcutSettingsAsync(arg0, null);
        }
        
        /// <summary>
        /// Starts listKeyboardShortcutSettings asynchronously; the one-entry parameter array
        /// mirrors the blocking method, which InvokeAsync locates by the operation name string.
        /// </summary>
        public void listKeyboardShortcutSettingsAsync(sessionId arg0, object userState) {
            if ((this.listKeyboardShortcutSettingsOperationCompleted == null)) {
                this.listKeyboardShortcutSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistKeyboardShortcutSettingsOperationCompleted);
            }
            this.InvokeAsync("listKeyboardShortcutSettings", new object[] {
                        arg0}, this.listKeyboardShortcutSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw results in listKeyboardShortcutSettingsCompletedEventArgs so the handler
        /// receives the id array without casting results itself.
        /// </summary>
        private void OnlistKeyboardShortcutSettingsOperationCompleted(object arg) {
            if ((this.listKeyboardShortcutSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listKeyboardShortcutSettingsCompleted(this, new listKeyboardShortcutSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a single objectId read from an element named return rather than an array
        /// wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createApplicationWindow(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            // Seven values go out in signature order: the session, two object ids and four ints,
            // the ints boxed into the object array. Swapping entries here would send them under
            // the wrong parameter position without any compile-time error.
            object[] results = this.Invoke("createApplicationWindow", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
            // Index 0 is the only output because the method has no out or ref parameters; a nil
            // reply yields null here.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Forwards all seven arguments with a null userState to the overload below.
        /// </summary>
        public void createApplicationWindowAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            this.createApplicationWindowAsync(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        /// <summary>
        /// Asynchronous form of createApplicationWindow; the callback field is filled only once,
        /// then each call passes it along with the caller's userState.
        /// </summary>
        public void createApplicationWindowAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6, object userState) {
            if ((this.createApplicationWindowOperationCompleted == null)) {
                this.createApplicationWindowOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateApplicationWindowOperationCompleted);
            }
            // The array must list the same seven values in the same order as the blocking
            // createApplicationWindow, since InvokeAsync serializes them using that method's
            // metadata.
            this.InvokeAsync("createApplicationWindow", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.createApplicationWindowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the raw completion into createApplicationWindowCompletedEventArgs, which
        /// exposes the new objectId to the handler along with error and cancellation status.
        /// </summary>
        private void OncreateApplicationWindowOperationCompleted(object arg) {
            if ((this.createApplicationWindowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createApplicationWindowCompleted(this, new createApplicationWindowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes a session and one objectId and returns one objectId read from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copyReadOnlyPerspective(sessionId arg0, objectId arg1) {
            // Two arguments in signature order; the result comes back as the first and only
            // element of the output array.
            object[] results = this.Invoke("copyReadOnlyPerspective", new object[] {
                        arg0,
                        arg1});
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload of the asynchronous copy.
        /// </summary>
        public void copyReadOnlyPerspectiveAsync(sessionId arg0, objectId arg1) {
            this.copyReadOnlyPerspectiveAsync(arg0, arg1, null);
        }
        
        public void copyReadOnlyPerspectiveAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.copyReadOnlyPerspectiveOperationCompleted == null)) {
                this.copyReadOnlyPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyReadOnlyPerspectiveOperationCompleted);
            }
            this.InvokeAsync("copyReadOnlyPerspective", new object[] {
                        arg0,
                        arg1}, this.copyReadOnlyPerspectiveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises copyReadOnlyPerspectiveCompleted only if a handler is attached; otherwise the
        /// reply, including any fault, is discarded.
        /// </summary>
        private void OncopyReadOnlyPerspectiveOperationCompleted(object arg) {
            if ((this.copyReadOnlyPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.copyReadOnlyPerspectiveCompleted(this, new copyReadOnlyPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Reads one messageInfo from the return element for the given object id.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public messageInfo getMessageInfo(sessionId arg0, objectId arg1) {
            // Blocking call; a SOAP fault from the service surfaces as an exception thrown by
            // Invoke instead of a null result.
            object[] results = this.Invoke("getMessageInfo", new object[] {
                        arg0,
                        arg1});
            return ((messageInfo)(results[0]));
        }
        
        public void getMessageInfoAsync(sessionId arg0, objectId arg1) {
            this.getMessageInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Lazily builds the shared completion delegate, then starts getMessageInfo asynchronously
        /// with the caller's userState.
        /// </summary>
        public void getMessageInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getMessageInfoOperationCompleted == null)) {
                this.getMessageInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMessageInfoOperationCompleted);
            }
            this.InvokeAsync("getMessageInfo", new object[] {
                        arg0,
                        arg1}, this.getMessageInfoOperationCompleted, userState);
        }
        
        private void OngetMessageInfoOperationCompleted(object arg) {
            if ((this.getMessageInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMessageInfoCompleted(this, new getMessageInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a session, an objectId, a string and two ints, and returns a single objectId from
        /// the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsUserTilingForPerspective(sessionId arg0, objectId arg1, string arg2, int arg3, int arg4) {
            // Five values in signature order; the string is passed as-is, so a null arg2 reaches
            // the serializer as null.
            object[] results = this.Invoke("saveAsUserTilingForPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            return ((objectId)(results[0]));
        }
        
        public void saveAsUserTilingForPerspectiveAsync(sessionId arg0, objectId arg1, string arg2, int arg3, int arg4) {
            this.saveAsUserTilingForPerspectiveAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <summary>
        /// Asynchronous variant; the parameter array must mirror the blocking
        /// saveAsUserTilingForPerspective, because that method's metadata drives serialization.
        /// </summary>
        public void saveAsUserTilingForPerspectiveAsync(sessionId arg0, objectId arg1, string arg2, int arg3, int arg4, object userState) {
            if ((this.saveAsUserTilingForPerspectiveOperationCompleted == null)) {
                this.saveAsUserTilingForPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsUserTilingForPerspectiveOperationCompleted);
            }
            this.InvokeAsync("saveAsUserTilingForPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.saveAsUserTilingForPerspectiveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the objectId result through saveAsUserTilingForPerspectiveCompletedEventArgs.
        /// </summary>
        private void OnsaveAsUserTilingForPerspectiveOperationCompleted(object arg) {
            if ((this.saveAsUserTilingForPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveAsUserTilingForPerspectiveCompleted(this, new saveAsUserTilingForPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns one perspectiveInfo for the given object id, read from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public perspectiveInfo getPerspectiveInfo(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getPerspectiveInfo", new object[] {
                        arg0,
                        arg1});
            return ((perspectiveInfo)(results[0]));
        }
        
        public void getPerspectiveInfoAsync(sessionId arg0, objectId arg1) {
            this.getPerspectiveInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Starts getPerspectiveInfo asynchronously, creating the completion callback on the first
        /// call only.
        /// </summary>
        public void getPerspectiveInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getPerspectiveInfoOperationCompleted == null)) {
                this.getPerspectiveInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPerspectiveInfoOperationCompleted);
            }
            this.InvokeAsync("getPerspectiveInfo", new object[] {
                        arg0,
                        arg1}, this.getPerspectiveInfoOperationCompleted, userState);
        }
        
        private void OngetPerspectiveInfoOperationCompleted(object arg) {
            if ((this.getPerspectiveInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPerspectiveInfoCompleted(this, new getPerspectiveInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Both the arg1 request array and the returned array use unqualified item elements; the
        /// reply array sits inside a return wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public displayInfo3[] getDisplaysInfo3(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the whole id array as two entries; the reply becomes a
            // displayInfo3 array.
            object[] results = this.Invoke("getDisplaysInfo3", new object[] {
                        arg0,
                        arg1});
            return ((displayInfo3[])(results[0]));
        }
        
        public void getDisplaysInfo3Async(sessionId arg0, objectId[] arg1) {
            this.getDisplaysInfo3Async(arg0, arg1, null);
        }
        
        /// <summary>
        /// Asynchronous form of getDisplaysInfo3, with its own callback field and event kept
        /// separate from those of getDisplaysInfo2.
        /// </summary>
        public void getDisplaysInfo3Async(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getDisplaysInfo3OperationCompleted == null)) {
                this.getDisplaysInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplaysInfo3OperationCompleted);
            }
            this.InvokeAsync("getDisplaysInfo3", new object[] {
                        arg0,
                        arg1}, this.getDisplaysInfo3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Each operation has its own Completed event, so a getDisplaysInfo3 reply is raised only
        /// on getDisplaysInfo3Completed, never on the Info2 event.
        /// </summary>
        private void OngetDisplaysInfo3OperationCompleted(object arg) {
            if ((this.getDisplaysInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDisplaysInfo3Completed(this, new getDisplaysInfo3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same request and response shape as getDisplaysInfo3, but the reply deserializes into
        /// displayInfo2 elements and goes to a different remote operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public displayInfo2[] getDisplaysInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The operation name string selects this method's metadata; it must not be confused
            // with getDisplaysInfo3, which has an identical argument list.
            object[] results = this.Invoke("getDisplaysInfo2", new object[] {
                        arg0,
                        arg1});
            return ((displayInfo2[])(results[0]));
        }
        
        public void getDisplaysInfo2Async(sessionId arg0, objectId[] arg1) {
            this.getDisplaysInfo2Async(arg0, arg1, null);
        }
        
        public void getDisplaysInfo2Async(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getDisplaysInfo2OperationCompleted == null)) {
                this.getDisplaysInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplaysInfo2OperationCompleted);
            }
            this.InvokeAsync("getDisplaysInfo2", new object[] {
                        arg0,
                        arg1}, this.getDisplaysInfo2OperationCompleted, userState);
        }
        
        private void OngetDisplaysInfo2OperationCompleted(object arg) {
            if ((this.getDisplaysInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDisplaysInfo2Completed(this, new getDisplaysInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same argument shape as saveAsUserTilingForPerspective: session, objectId, string and two
        /// ints, returning an objectId from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsUserTilingForDisplay(sessionId arg0, objectId arg1, string arg2, int arg3, int arg4) {
            // Five values in signature order; index 0 of the outputs carries the returned
            // objectId.
            object[] results = this.Invoke("saveAsUserTilingForDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            return ((objectId)(results[0]));
        }
        
        public void saveAsUserTilingForDisplayAsync(sessionId arg0, objectId arg1, string arg2, int arg3, int arg4) {
            this.saveAsUserTilingForDisplayAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <summary>
        /// Starts saveAsUserTilingForDisplay asynchronously, reusing the lazily created callback
        /// after the first call.
        /// </summary>
        public void saveAsUserTilingForDisplayAsync(sessionId arg0, objectId arg1, string arg2, int arg3, int arg4, object userState) {
            if ((this.saveAsUserTilingForDisplayOperationCompleted == null)) {
                this.saveAsUserTilingForDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsUserTilingForDisplayOperationCompleted);
            }
            this.InvokeAsync("saveAsUserTilingForDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.saveAsUserTilingForDisplayOperationCompleted, userState);
        }
        
        private void OnsaveAsUserTilingForDisplayOperationCompleted(object arg) {
            if ((this.saveAsUserTilingForDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveAsUserTilingForDisplayCompleted(this, new saveAsUserTilingForDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns an array whose items are nullable booleans, so an individual entry can be null
        /// as well as true or false; callers should check HasValue on each entry.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<bool>[] forceRemoveUsers(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the id array as two entries; the reply array is read from the
            // return element.
            object[] results = this.Invoke("forceRemoveUsers", new object[] {
                        arg0,
                        arg1});
            // The cast keeps nullable entries as they are and does not turn null into false.
            return ((System.Nullable<bool>[])(results[0]));
        }
        
        public void forceRemoveUsersAsync(sessionId arg0, objectId[] arg1) {
            this.forceRemoveUsersAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Asynchronous form of forceRemoveUsers; the nullable result array reaches the handler
        /// through forceRemoveUsersCompletedEventArgs.
        /// </summary>
        public void forceRemoveUsersAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.forceRemoveUsersOperationCompleted == null)) {
                this.forceRemoveUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveUsersOperationCompleted);
            }
            this.InvokeAsync("forceRemoveUsers", new object[] {
                        arg0,
                        arg1}, this.forceRemoveUsersOperationCompleted, userState);
        }
        
        private void OnforceRemoveUsersOperationCompleted(object arg) {
            if ((this.forceRemoveUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.forceRemoveUsersCompleted(this, new forceRemoveUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes only a session and returns an objectId array read from item elements under the
        /// return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listPerspectives(sessionId arg0) {
            // A single-entry parameter array; the output array holds just the return value.
            object[] results = this.Invoke("listPerspectives", new object[] {
                        arg0});
            return ((objectId[])(results[0]));
        }
        
        public void listPerspectivesAsync(sessionId arg0) {
            this.listPerspectivesAsync(arg0, null);
        }
        
        /// <summary>
        /// Starts listPerspectives asynchronously, with the completion delegate created once and
        /// then reused.
        /// </summary>
        public void listPerspectivesAsync(sessionId arg0, object userState) {
            if ((this.listPerspectivesOperationCompleted == null)) {
                this.listPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistPerspectivesOperationCompleted);
            }
            this.InvokeAsync("listPerspectives", new object[] {
                        arg0}, this.listPerspectivesOperationCompleted, userState);
        }
        
        private void OnlistPerspectivesOperationCompleted(object arg) {
            if ((this.listPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listPerspectivesCompleted(this, new listPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Void operation taking a session, an objectId, an imageDecoratorDetail2 value and a
        /// string array written as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setImageDecoratorDetail2(sessionId arg0, objectId arg1, imageDecoratorDetail2 arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocks until the service replies; nothing is returned, so success is signalled only
            // by Invoke not throwing.
            this.Invoke("setImageDecoratorDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setImageDecoratorDetail2Async(sessionId arg0, objectId arg1, imageDecoratorDetail2 arg2, string[] arg3) {
            this.setImageDecoratorDetail2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Asynchronous form; completion is reported through plain AsyncCompletedEventArgs, since
        /// there is no result.
        /// </summary>
        public void setImageDecoratorDetail2Async(sessionId arg0, objectId arg1, imageDecoratorDetail2 arg2, string[] arg3, object userState) {
            if ((this.setImageDecoratorDetail2OperationCompleted == null)) {
                this.setImageDecoratorDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetImageDecoratorDetail2OperationCompleted);
            }
            this.InvokeAsync("setImageDecoratorDetail2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setImageDecoratorDetail2OperationCompleted, userState);
        }
        
        private void OnsetImageDecoratorDetail2OperationCompleted(object arg) {
            if ((this.setImageDecoratorDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setImageDecoratorDetail2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a groupInfo array from item elements under the return element, given only a
        /// session.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public groupInfo[] listGroupsInfo(sessionId arg0) {
            // Only the session is sent; index 0 of the outputs is the group array.
            object[] results = this.Invoke("listGroupsInfo", new object[] {
                        arg0});
            return ((groupInfo[])(results[0]));
        }
        
        public void listGroupsInfoAsync(sessionId arg0) {
            this.listGroupsInfoAsync(arg0, null);
        }
        
        /// <summary>
        /// Starts listGroupsInfo asynchronously with the caller's userState, which is echoed back
        /// in listGroupsInfoCompletedEventArgs.
        /// </summary>
        public void listGroupsInfoAsync(sessionId arg0, object userState) {
            if ((this.listGroupsInfoOperationCompleted == null)) {
                this.listGroupsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistGroupsInfoOperationCompleted);
            }
            this.InvokeAsync("listGroupsInfo", new object[] {
                        arg0}, this.listGroupsInfoOperationCompleted, userState);
        }
        
        private void OnlistGroupsInfoOperationCompleted(object arg) {
            if ((this.listGroupsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listGroupsInfoCompleted(this, new listGroupsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Void operation taking two arrays, object ids and strings, each serialized as unqualified
        /// item elements inside its own wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeDisplets(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Three entries: the session, then arg1 and arg2 each passed as one array entry, so
            // both lists travel in one request.
            this.Invoke("subscribeDisplets", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribeDispletsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeDispletsAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Asynchronous form of subscribeDisplets; the three-entry array must keep the blocking
        /// method's parameter order.
        /// </summary>
        public void subscribeDispletsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeDispletsOperationCompleted == null)) {
                this.subscribeDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeDispletsOperationCompleted);
            }
            this.InvokeAsync("subscribeDisplets", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeDispletsOperationCompleted, userState);
        }
        
        private void OnsubscribeDispletsOperationCompleted(object arg) {
            if ((this.subscribeDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeDispletsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns one screenScrapeSourceDetail2 read from the return element for the given object
        /// id.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public screenScrapeSourceDetail2 getScreenScrapeSourceDetail2(sessionId arg0, objectId arg1) {
            // Blocking request with two arguments; the single output at index 0 is cast to
            // screenScrapeSourceDetail2.
            object[] results = this.Invoke("getScreenScrapeSourceDetail2", new object[] {
                        arg0,
                        arg1});
            return ((screenScrapeSourceDetail2)(results[0]));
        }
        
        public void getScreenScrapeSourceDetail2Async(sessionId arg0, objectId arg1) {
            this.getScreenScrapeSourceDetail2Async(arg0, arg1, null);
        }
        
        /// <summary>
        /// Lazily builds the completion delegate, then starts getScreenScrapeSourceDetail2
        /// asynchronously.
        /// </summary>
        public void getScreenScrapeSourceDetail2Async(sessionId arg0, objectId arg1, object userState) {
            if ((this.getScreenScrapeSourceDetail2OperationCompleted == null)) {
                this.getScreenScrapeSourceDetail2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScreenScrapeSourceDetail2OperationCompleted);
            }
            this.InvokeAsync("getScreenScrapeSourceDetail2", new object[] {
                        arg0,
                        arg1}, this.getScreenScrapeSourceDetail2OperationCompleted, userState);
        }
        
        private void OngetScreenScrapeSourceDetail2OperationCompleted(object arg) {
            if ((this.getScreenScrapeSourceDetail2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getScreenScrapeSourceDetail2Completed(this, new getScreenScrapeSourceDetail2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Void operation taking a session and a string array whose entries are written as
        /// unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSystemPropertyPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Blocks until the reply; the output array is ignored, and a fault surfaces as an
            // exception from Invoke.
            this.Invoke("unsubscribeSystemPropertyPool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Forwards to the overload that takes a userState, passing null, so the call cannot be
        /// singled out later by a userState token.
        /// </summary>
        public void unsubscribeSystemPropertyPoolAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeSystemPropertyPoolAsync(arg0, arg1, null);
        }
    }
}

#pragma warning restore 1591

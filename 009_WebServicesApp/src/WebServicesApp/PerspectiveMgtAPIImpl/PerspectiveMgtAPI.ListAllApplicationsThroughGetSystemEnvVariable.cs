/*
 * Wraps remote SOAP operations as client-side methods, most in three forms: a blocking call, an
 * asynchronous call and a completion relay. A blocking method packs its arguments into an object
 * array in declaration order and hands it, with the operation name, to the inherited Invoke. If
 * the operation has a result, the method then casts the first element of the returned array to its
 * result type. An asynchronous method creates one SendOrPostCallback per operation on first use,
 * keeps it in a field for later calls, and passes it to InvokeAsync together with the caller's
 * state object. When the call ends, that callback unpacks the InvokeCompletedEventArgs and raises
 * the matching Completed event, but only if the event has a subscriber.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the call without blocking and returns before any reply arrives. userState travels
        /// with the call untouched and comes back in the completion event, so a caller with several
        /// calls in flight can tell their outcomes apart.
        /// </summary>
        public void setStaticTextDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, staticTextDecoratorDetail[] arg2, string[] arg3, object userState) {
            // The delegate is built only when the field is still null, so later asynchronous calls
            // of this operation reuse the same instance instead of allocating a new one each time.
            if ((this.setStaticTextDecoratorsDetailOperationCompleted == null)) {
                this.setStaticTextDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStaticTextDecoratorsDetailOperationCompleted);
            }
            // The name string and the argument order must match the SOAP method of that name on
            // this class, because that method's attributes decide how the message is written.
            // Swapping arg1 and arg2 here would send each value under the wrong parameter.
            this.InvokeAsync("setStaticTextDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setStaticTextDecoratorsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the outcome from InvokeAsync. The library posts this callback through the
        /// synchronization context captured when the call started, so a call begun on a UI thread
        /// completes on that thread.
        /// </summary>
        private void OnsetStaticTextDecoratorsDetailOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any error, and nothing is
            // thrown.
            if ((this.setStaticTextDecoratorsDetailCompleted != null)) {
                // The cast relies on InvokeAsync handing its completion callback an
                // InvokeCompletedEventArgs instance.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation returns nothing, so only the error, the cancellation flag and the
                // state object are forwarded. A server fault arrives here in Error rather than
                // being thrown.
                this.setStaticTextDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// An empty action string sends an empty SOAPAction header, and the request and response
        /// wrappers use the namespace given here. Literal use writes the body as plain XML shaped
        /// by the serialization attributes, with no SOAP encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public applicationWrapper[] listAllApplications(sessionId arg0) {
            // Invoke blocks until the response has been read and deserialized. A SOAP fault
            // surfaces as a thrown SoapException instead of a return value.
            object[] results = this.Invoke("listAllApplications", new object[] {
                        arg0});
            // The reply's return value is at index 0 of the output array. The attributes above map
            // a "return" element whose children are unqualified "item" elements onto this array.
            return ((applicationWrapper[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes null as the user state, so a completion handler cannot
        /// use the state to tell this call apart from others.
        /// </summary>
        public void listAllApplicationsAsync(sessionId arg0) {
            this.listAllApplicationsAsync(arg0, null);
        }
        
        /// <summary>
        /// Same asynchronous pattern with the session as the only argument. The state object ends
        /// up in the arguments of listAllApplicationsCompleted.
        /// </summary>
        public void listAllApplicationsAsync(sessionId arg0, object userState) {
            // Created on the first asynchronous call of this operation and reused afterwards.
            if ((this.listAllApplicationsOperationCompleted == null)) {
                this.listAllApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllApplicationsOperationCompleted);
            }
            // The argument array has one slot here, matching the one parameter of the blocking
            // listAllApplications.
            this.InvokeAsync("listAllApplications", new object[] {
                        arg0}, this.listAllApplicationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for a call that returns data, so the handler must pass the deserialized
        /// results along as well as the status.
        /// </summary>
        private void OnlistAllApplicationsOperationCompleted(object arg) {
            if ((this.listAllApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, this wraps invokeArgs.Results in the typed event
                // arguments, so a subscriber can read the returned application array from them.
                this.listAllApplicationsCompleted(this, new listAllApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return value is a single element named "return" rather than an array wrapper with
        /// item children.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findDisplay(sessionId arg0, string arg1) {
            // Both values go out in declaration order: the session first, then the string
            // argument.
            object[] results = this.Invoke("findDisplay", new object[] {
                        arg0,
                        arg1});
            // The first output is cast straight to objectId, the type the response was
            // deserialized into for this operation.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Passes a null state object to the full overload.
        /// </summary>
        public void findDisplayAsync(sessionId arg0, string arg1) {
            this.findDisplayAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Non-blocking counterpart of findDisplay. The result reaches findDisplayCompleted instead
        /// of being returned.
        /// </summary>
        public void findDisplayAsync(sessionId arg0, string arg1, object userState) {
            // The callback field is filled once and kept for all later asynchronous lookups.
            if ((this.findDisplayOperationCompleted == null)) {
                this.findDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDisplayOperationCompleted);
            }
            // The argument array mirrors the blocking call exactly, so the same attributes govern
            // how both forms are serialized.
            this.InvokeAsync("findDisplay", new object[] {
                        arg0,
                        arg1}, this.findDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of findDisplayAsync to subscribers.
        /// </summary>
        private void OnfindDisplayOperationCompleted(object arg) {
            if ((this.findDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array along unchanged, so the found objectId is still at
                // index 0 inside the typed event arguments.
                this.findDisplayCompleted(this, new findDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is a single element named "return", which is read as a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string getDisplaysUserName(sessionId arg0, string arg1) {
            // Sends the session and the string argument, in that order, and waits for the reply.
            object[] results = this.Invoke("getDisplaysUserName", new object[] {
                        arg0,
                        arg1});
            // Returns the first output cast to string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Shorthand overload with a null user state.
        /// </summary>
        public void getDisplaysUserNameAsync(sessionId arg0, string arg1) {
            this.getDisplaysUserNameAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Starts getDisplaysUserName without waiting. The string result is delivered through
        /// getDisplaysUserNameCompleted.
        /// </summary>
        public void getDisplaysUserNameAsync(sessionId arg0, string arg1, object userState) {
            // The callback is created only if the field is still null.
            if ((this.getDisplaysUserNameOperationCompleted == null)) {
                this.getDisplaysUserNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplaysUserNameOperationCompleted);
            }
            // Argument order must stay the same as in the blocking method of the same name.
            this.InvokeAsync("getDisplaysUserName", new object[] {
                        arg0,
                        arg1}, this.getDisplaysUserNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for getDisplaysUserNameAsync.
        /// </summary>
        private void OngetDisplaysUserNameOperationCompleted(object arg) {
            if ((this.getDisplaysUserNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array is wrapped in typed event arguments so the handler can reach
                // the returned string.
                this.getDisplaysUserNameCompleted(this, new getDisplaysUserNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is an array element named "return" whose entries are unqualified "item"
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getSnapshots(sessionId arg0, objectId arg1) {
            // Takes a single objectId as the second argument and sends it alongside the session.
            object[] results = this.Invoke("getSnapshots", new object[] {
                        arg0,
                        arg1});
            // Index 0 holds the deserialized array of snapshot identifiers.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void getSnapshotsAsync(sessionId arg0, objectId arg1) {
            this.getSnapshotsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Asynchronous form of getSnapshots. The array is delivered through getSnapshotsCompleted.
        /// </summary>
        public void getSnapshotsAsync(sessionId arg0, objectId arg1, object userState) {
            // Created once and reused for later calls.
            if ((this.getSnapshotsOperationCompleted == null)) {
                this.getSnapshotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSnapshotsOperationCompleted);
            }
            // The objectId argument is passed as is and serialized when the request is built.
            this.InvokeAsync("getSnapshots", new object[] {
                        arg0,
                        arg1}, this.getSnapshotsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for getSnapshotsAsync.
        /// </summary>
        private void OngetSnapshotsOperationCompleted(object arg) {
            if ((this.getSnapshotsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the handler can read the array of identifiers.
                this.getSnapshotsCompleted(this, new getSnapshotsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation has no return attribute because it returns nothing. The attribute on arg1
        /// writes each id in the array as an unqualified "item" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sendDecoratorsToBack(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The output array is ignored because the operation returns nothing, but a fault still
            // throws from Invoke.
            this.Invoke("sendDecoratorsToBack", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Overload that passes a null user state.
        /// </summary>
        public void sendDecoratorsToBackAsync(sessionId arg0, objectId[] arg1) {
            this.sendDecoratorsToBackAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Non-blocking send of the same two arguments. Completion carries no result, only status.
        /// </summary>
        public void sendDecoratorsToBackAsync(sessionId arg0, objectId[] arg1, object userState) {
            // The callback is created once and kept in the field.
            if ((this.sendDecoratorsToBackOperationCompleted == null)) {
                this.sendDecoratorsToBackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDecoratorsToBackOperationCompleted);
            }
            // Argument order must match sendDecoratorsToBack.
            this.InvokeAsync("sendDecoratorsToBack", new object[] {
                        arg0,
                        arg1}, this.sendDecoratorsToBackOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for sendDecoratorsToBackAsync.
        /// </summary>
        private void OnsendDecoratorsToBackOperationCompleted(object arg) {
            if ((this.sendDecoratorsToBackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because this operation has no result to
                // forward.
                this.sendDecoratorsToBackCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation taking the session and two objectId values. Their order decides which
        /// id fills which parameter on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void loadSnapshot(sessionId arg0, objectId arg1, objectId arg2) {
            // Blocks until the server answers. Nothing is returned, and a fault is thrown.
            this.Invoke("loadSnapshot", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void loadSnapshotAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.loadSnapshotAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Asynchronous form with all three arguments plus the state object.
        /// </summary>
        public void loadSnapshotAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // The callback is built on first use and reused afterwards.
            if ((this.loadSnapshotOperationCompleted == null)) {
                this.loadSnapshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadSnapshotOperationCompleted);
            }
            // The three ids keep the same positions as in loadSnapshot.
            this.InvokeAsync("loadSnapshot", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.loadSnapshotOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for loadSnapshotAsync.
        /// </summary>
        private void OnloadSnapshotOperationCompleted(object arg) {
            if ((this.loadSnapshotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error, cancellation and state are forwarded, because there is no result.
                this.loadSnapshotCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The reply is an array named "return" with unqualified "item" entries, and the input
        /// array uses the same item naming.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://openapi.cms.barco.com/", ResponseNamespace = "http://openapi.cms.barco.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<bool>[] forceRemoveSystemVariables(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1)
        {
            // Sends the session and the id array in one request.
            object[] results = this.Invoke("forceRemoveSystemVariables", new object[] {
                        arg0,
                        arg1});
            // The elements are nullable, so an entry may carry no value at all. Callers should
            // check HasValue rather than read each entry as true or false.
            return ((System.Nullable<bool>[])(results[0]));
        }

        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void forceRemoveSystemVariablesAsync(sessionId arg0, objectId[] arg1)
        {
            this.forceRemoveSystemVariablesAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Asynchronous form. The nullable-boolean array arrives through
        /// forceRemoveSystemVariablesCompleted.
        /// </summary>
        public void forceRemoveSystemVariablesAsync(sessionId arg0, objectId[] arg1, object userState)
        {
            // The callback field is filled only on the first call.
            if ((this.forceRemoveSystemVariablesOperationCompleted == null))
            {
                this.forceRemoveSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveSystemVariablesOperationCompleted);
            }
            // The array argument is passed by reference into the request array and is serialized
            // when the request is built.
            this.InvokeAsync("forceRemoveSystemVariables", new object[] {
                        arg0,
                        arg1}, this.forceRemoveSystemVariablesOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for forceRemoveSystemVariablesAsync.
        /// </summary>
        private void OnforceRemoveSystemVariablesOperationCompleted(object arg)
        {
            if ((this.forceRemoveSystemVariablesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so the handler can reach the returned array of nullable booleans.
                this.forceRemoveSystemVariablesCompleted(this, new forceRemoveSystemVariablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The reply is a single "return" element read as objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findDisplayByUniqueId(sessionId arg0, int arg1) {
            // The int argument is boxed into the request array and serialized as an integer value.
            object[] results = this.Invoke("findDisplayByUniqueId", new object[] {
                        arg0,
                        arg1});
            // The first output is cast to objectId.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void findDisplayByUniqueIdAsync(sessionId arg0, int arg1) {
            this.findDisplayByUniqueIdAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Non-blocking lookup by integer. The result arrives via findDisplayByUniqueIdCompleted.
        /// </summary>
        public void findDisplayByUniqueIdAsync(sessionId arg0, int arg1, object userState) {
            // The callback is created once.
            if ((this.findDisplayByUniqueIdOperationCompleted == null)) {
                this.findDisplayByUniqueIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindDisplayByUniqueIdOperationCompleted);
            }
            // Argument order matches findDisplayByUniqueId.
            this.InvokeAsync("findDisplayByUniqueId", new object[] {
                        arg0,
                        arg1}, this.findDisplayByUniqueIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for findDisplayByUniqueIdAsync.
        /// </summary>
        private void OnfindDisplayByUniqueIdOperationCompleted(object arg) {
            if ((this.findDisplayByUniqueIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the objectId can be read from the typed event arguments.
                this.findDisplayByUniqueIdCompleted(this, new findDisplayByUniqueIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both array parameters are written with unqualified "item" elements, and the operation
        /// returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The id array and the string array are sent in this order.
            this.Invoke("unsubscribeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void unsubscribeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.unsubscribeConfigurationsAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Asynchronous form with both arrays and the caller's state.
        /// </summary>
        public void unsubscribeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            // The callback is built on first use.
            if ((this.unsubscribeConfigurationsOperationCompleted == null)) {
                this.unsubscribeConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeConfigurationsOperationCompleted);
            }
            // Arrays keep the same positions as in the blocking call.
            this.InvokeAsync("unsubscribeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeConfigurationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for unsubscribeConfigurationsAsync.
        /// </summary>
        private void OnunsubscribeConfigurationsOperationCompleted(object arg) {
            if ((this.unsubscribeConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event arguments, because nothing is returned.
                this.unsubscribeConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply is one "return" element read as objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createMessage(sessionId arg0, string arg1, string arg2, string arg3, string arg4) {
            // Four string arguments follow the session. Since all have the same type, swapping two
            // of them still compiles but sends each value to the wrong parameter.
            object[] results = this.Invoke("createMessage", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            // The first output is cast to objectId.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void createMessageAsync(sessionId arg0, string arg1, string arg2, string arg3, string arg4) {
            this.createMessageAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <summary>
        /// Asynchronous form carrying the same five arguments plus the caller's state.
        /// </summary>
        public void createMessageAsync(sessionId arg0, string arg1, string arg2, string arg3, string arg4, object userState) {
            // The callback field is filled once.
            if ((this.createMessageOperationCompleted == null)) {
                this.createMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateMessageOperationCompleted);
            }
            // The string order must stay identical to createMessage.
            this.InvokeAsync("createMessage", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.createMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for createMessageAsync.
        /// </summary>
        private void OncreateMessageOperationCompleted(object arg) {
            if ((this.createMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so the created objectId is available to the handler.
                this.createMessageCompleted(this, new createMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation whose only argument is the session.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void startPublishingEvent(sessionId arg0) {
            // Blocks until the server acknowledges the call. There is no result, but a fault is
            // thrown.
            this.Invoke("startPublishingEvent", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void startPublishingEventAsync(sessionId arg0) {
            this.startPublishingEventAsync(arg0, null);
        }
        
        /// <summary>
        /// Starts the operation without waiting. Only status is reported on completion.
        /// </summary>
        public void startPublishingEventAsync(sessionId arg0, object userState) {
            // The callback is created on first use.
            if ((this.startPublishingEventOperationCompleted == null)) {
                this.startPublishingEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstartPublishingEventOperationCompleted);
            }
            // The request array holds just the session.
            this.InvokeAsync("startPublishingEvent", new object[] {
                        arg0}, this.startPublishingEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for startPublishingEventAsync.
        /// </summary>
        private void OnstartPublishingEventOperationCompleted(object arg) {
            if ((this.startPublishingEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards only error, cancellation and state.
                this.startPublishingEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The string array parameter is written with unqualified "item" elements, and the
        /// operation returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://openapi.cms.barco.com/", ResponseNamespace = "http://openapi.cms.barco.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeWindow(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2)
        {
            // Sends the session, one objectId and the string array, in that order.
            this.Invoke("unsubscribeWindow", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }

        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void unsubscribeWindowAsync(sessionId arg0, objectId arg1, string[] arg2)
        {
            this.unsubscribeWindowAsync(arg0, arg1, arg2, null);
        }

        /// <summary>
        /// Asynchronous form of unsubscribeWindow.
        /// </summary>
        public void unsubscribeWindowAsync(sessionId arg0, objectId arg1, string[] arg2, object userState)
        {
            // The callback is built once and reused.
            if ((this.unsubscribeWindowOperationCompleted == null))
            {
                this.unsubscribeWindowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeWindowOperationCompleted);
            }
            // The argument order mirrors the blocking method.
            this.InvokeAsync("unsubscribeWindow", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeWindowOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for unsubscribeWindowAsync.
        /// </summary>
        private void OnunsubscribeWindowOperationCompleted(object arg)
        {
            if ((this.unsubscribeWindowCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event arguments, because nothing is returned.
                this.unsubscribeWindowCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The reply is an array named "return" with unqualified "item" children.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listDecoratorTemplates(sessionId arg0) {
            // The session is the only input.
            object[] results = this.Invoke("listDecoratorTemplates", new object[] {
                        arg0});
            // Index 0 holds the array of template identifiers.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void listDecoratorTemplatesAsync(sessionId arg0) {
            this.listDecoratorTemplatesAsync(arg0, null);
        }
        
        /// <summary>
        /// Asynchronous form. The array arrives through listDecoratorTemplatesCompleted.
        /// </summary>
        public void listDecoratorTemplatesAsync(sessionId arg0, object userState) {
            // The callback is created once.
            if ((this.listDecoratorTemplatesOperationCompleted == null)) {
                this.listDecoratorTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistDecoratorTemplatesOperationCompleted);
            }
            // A single-element request array, as in the blocking call.
            this.InvokeAsync("listDecoratorTemplates", new object[] {
                        arg0}, this.listDecoratorTemplatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for listDecoratorTemplatesAsync.
        /// </summary>
        private void OnlistDecoratorTemplatesOperationCompleted(object arg) {
            if ((this.listDecoratorTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the handler can read the identifier array.
                this.listDecoratorTemplatesCompleted(this, new listDecoratorTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Both the id array argument and the returned array use unqualified "item" elements, and
        /// the reply wrapper is named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://openapi.cms.barco.com/", ResponseNamespace = "http://openapi.cms.barco.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public displetInfo[] getDispletsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1)
        {
            // Sends the session and the ids whose information is requested.
            object[] results = this.Invoke("getDispletsInfo", new object[] {
                        arg0,
                        arg1});
            // Index 0 is cast to an array of displetInfo.
            return ((displetInfo[])(results[0]));
        }

        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void getDispletsInfoAsync(sessionId arg0, objectId[] arg1)
        {
            this.getDispletsInfoAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Asynchronous form. The displetInfo array is delivered through getDispletsInfoCompleted.
        /// </summary>
        public void getDispletsInfoAsync(sessionId arg0, objectId[] arg1, object userState)
        {
            // The callback field is filled only once.
            if ((this.getDispletsInfoOperationCompleted == null))
            {
                this.getDispletsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispletsInfoOperationCompleted);
            }
            // Argument order matches getDispletsInfo.
            this.InvokeAsync("getDispletsInfo", new object[] {
                        arg0,
                        arg1}, this.getDispletsInfoOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for getDispletsInfoAsync.
        /// </summary>
        private void OngetDispletsInfoOperationCompleted(object arg)
        {
            if ((this.getDispletsInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so the returned array reaches the handler.
                this.getDispletsInfoCompleted(this, new getDispletsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The string array is written as unqualified "item" elements, and nothing is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://openapi.cms.barco.com/", ResponseNamespace = "http://openapi.cms.barco.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllSnapshots(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1)
        {
            // Blocks until acknowledged. A fault throws from Invoke.
            this.Invoke("unsubscribeAllSnapshots", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void unsubscribeAllSnapshotsAsync(sessionId arg0, string[] arg1)
        {
            this.unsubscribeAllSnapshotsAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Asynchronous form with the string array and the caller's state.
        /// </summary>
        public void unsubscribeAllSnapshotsAsync(sessionId arg0, string[] arg1, object userState)
        {
            // The callback is created on first use.
            if ((this.unsubscribeAllSnapshotsOperationCompleted == null))
            {
                this.unsubscribeAllSnapshotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllSnapshotsOperationCompleted);
            }
            // Same argument order as the blocking call.
            this.InvokeAsync("unsubscribeAllSnapshots", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllSnapshotsOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for unsubscribeAllSnapshotsAsync.
        /// </summary>
        private void OnunsubscribeAllSnapshotsOperationCompleted(object arg)
        {
            if ((this.unsubscribeAllSnapshotsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event arguments.
                this.unsubscribeAllSnapshotsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// The reply is one "return" element read as objectId. Seven arguments make up the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createPerspectiveWindow2(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            // The two objectIds come first, then the four double values, each boxed into the
            // request array in declaration order. Reordering the doubles changes what the server
            // receives without any compile error.
            object[] results = this.Invoke("createPerspectiveWindow2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
            // The first output is cast to objectId.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void createPerspectiveWindow2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6) {
            this.createPerspectiveWindow2Async(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        /// <summary>
        /// Asynchronous form carrying all seven arguments plus the state object.
        /// </summary>
        public void createPerspectiveWindow2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, object userState) {
            // The callback is created once.
            if ((this.createPerspectiveWindow2OperationCompleted == null)) {
                this.createPerspectiveWindow2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreatePerspectiveWindow2OperationCompleted);
            }
            // The values keep the positions used by createPerspectiveWindow2.
            this.InvokeAsync("createPerspectiveWindow2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.createPerspectiveWindow2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for createPerspectiveWindow2Async.
        /// </summary>
        private void OncreatePerspectiveWindow2OperationCompleted(object arg) {
            if ((this.createPerspectiveWindow2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results so the new objectId is available to the handler.
                this.createPerspectiveWindow2Completed(this, new createPerspectiveWindow2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation taking the session and one string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://openapi.cms.barco.com/", ResponseNamespace = "http://openapi.cms.barco.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removePerspectiveByName(sessionId arg0, string arg1)
        {
            // Blocks until the server answers. There is nothing to return.
            this.Invoke("removePerspectiveByName", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void removePerspectiveByNameAsync(sessionId arg0, string arg1)
        {
            this.removePerspectiveByNameAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Asynchronous form of removePerspectiveByName.
        /// </summary>
        public void removePerspectiveByNameAsync(sessionId arg0, string arg1, object userState)
        {
            // The callback field is filled on the first call.
            if ((this.removePerspectiveByNameOperationCompleted == null))
            {
                this.removePerspectiveByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremovePerspectiveByNameOperationCompleted);
            }
            // Same argument order as the blocking method.
            this.InvokeAsync("removePerspectiveByName", new object[] {
                        arg0,
                        arg1}, this.removePerspectiveByNameOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for removePerspectiveByNameAsync.
        /// </summary>
        private void OnremovePerspectiveByNameOperationCompleted(object arg)
        {
            if ((this.removePerspectiveByNameCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards only error, cancellation and state.
                this.removePerspectiveByNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The string array goes out as unqualified "item" elements, and the operation returns
        /// nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://openapi.cms.barco.com/", ResponseNamespace = "http://openapi.cms.barco.com/", Use = System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeMiscellaneousDefaultSetting(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1)
        {
            // Sends the session and the string array.
            this.Invoke("unsubscribeMiscellaneousDefaultSetting", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void unsubscribeMiscellaneousDefaultSettingAsync(sessionId arg0, string[] arg1)
        {
            this.unsubscribeMiscellaneousDefaultSettingAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Asynchronous form with the caller's state.
        /// </summary>
        public void unsubscribeMiscellaneousDefaultSettingAsync(sessionId arg0, string[] arg1, object userState)
        {
            // The callback is created once.
            if ((this.unsubscribeMiscellaneousDefaultSettingOperationCompleted == null))
            {
                this.unsubscribeMiscellaneousDefaultSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeMiscellaneousDefaultSettingOperationCompleted);
            }
            // Argument order matches the blocking call.
            this.InvokeAsync("unsubscribeMiscellaneousDefaultSetting", new object[] {
                        arg0,
                        arg1}, this.unsubscribeMiscellaneousDefaultSettingOperationCompleted, userState);
        }

        /// <summary>
        /// Completion relay for unsubscribeMiscellaneousDefaultSettingAsync.
        /// </summary>
        private void OnunsubscribeMiscellaneousDefaultSettingOperationCompleted(object arg)
        {
            if ((this.unsubscribeMiscellaneousDefaultSettingCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event arguments, because nothing is returned.
                this.unsubscribeMiscellaneousDefaultSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The reply is one "return" element read as a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string getSystemEnvVariable(sessionId arg0, string arg1) {
            // Sends the session and the string argument, then waits for the reply.
            object[] results = this.Invoke("getSystemEnvVariable", new object[] {
                        arg0,
                        arg1});
            // Returns the first output cast to string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null state object to the overload that also takes userState.
        /// </summary>
        public void getSystemEnvVariableAsync(sessionId arg0, string arg1) {
            this.getSystemEnvVariableAsync(arg0, arg1, null);
        }
    }
}

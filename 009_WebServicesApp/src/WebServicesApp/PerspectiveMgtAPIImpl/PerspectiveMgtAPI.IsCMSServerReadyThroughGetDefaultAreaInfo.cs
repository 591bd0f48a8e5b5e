/*
 * Wraps a set of remote SOAP operations as ordinary C# methods on a client proxy that derives from
 * SoapHttpClientProtocol. Most operations come as a blocking method that packs its arguments into
 * an object array, calls Invoke and casts element 0 of the reply, plus a pair of Async overloads
 * that start the same call through InvokeAsync and return at once. A private completion handler
 * then turns the library's InvokeCompletedEventArgs into the operation's Completed event. Each
 * operation caches its own SendOrPostCallback field on first use. The argument arrays must follow
 * parameter order, because the base class maps them by position onto the method it finds by name.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts setDisplaysInfo2 without blocking; the caller learns the outcome only through the
        /// setDisplaysInfo2Completed event. userState comes back unchanged in the event args, so a
        /// caller with several calls in flight can tell them apart. It is also the key the
        /// inherited CancelAsync takes to cancel a pending call.
        /// </summary>
        public void setDisplaysInfo2Async(sessionId arg0, objectId[] arg1, displayInfo2[] arg2, string[] arg3, object userState) {
            // The delegate is built once and kept in the field, so later calls on this proxy reuse
            // the same instance that targets the private handler below.
            if ((this.setDisplaysInfo2OperationCompleted == null)) {
                this.setDisplaysInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDisplaysInfo2OperationCompleted);
            }
            // The string must match the name of a method on this class that carries the SOAP
            // attributes, because the base class looks up serialization metadata by that name. The
            // four values are bound to that method's parameters by position, so their order here
            // must match its signature.
            this.InvokeAsync("setDisplaysInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDisplaysInfo2OperationCompleted, userState);
        }
        /// <summary>
        /// Called by the base class when the request finishes, through the SynchronizationContext
        /// captured when InvokeAsync started. In a forms app, for example, the event is raised on
        /// the UI thread that began the call.
        /// </summary>
        private void OnsetDisplaysInfo2OperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped without notice. A
            // handler attached after the call started still runs if it is attached before
            // completion.
            if ((this.setDisplaysInfo2Completed != null)) {
                // The base class passes its own InvokeCompletedEventArgs as the state object,
                // which is why this cast is made without a type check.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // setDisplaysInfo2 returns nothing, so only Error, Cancelled and UserState are
                // forwarded. A failed call shows up here as a non-null Error rather than as a
                // thrown exception.
                this.setDisplaysInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// RPC style with literal use: the body holds a wrapper element named after the operation
        /// in RequestNamespace, and the empty action string sends an empty SOAPAction header. Every
        /// blocking method below carries the same attribute, so they share this wire shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool isCMSServerReady() {
            // The operation takes no parameters, so an empty array is sent. Invoke blocks until
            // the reply arrives and throws SoapException when the server returns a fault.
            object[] results = this.Invoke("isCMSServerReady", new object[0]);
            // Invoke places the return value at index 0, ahead of any out values. The XmlElement
            // attribute above names it return on the wire, and the cast unboxes it straight to
            // bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Overload without state; the null it passes is what the Completed event later reports as
        /// UserState.
        /// </summary>
        public void isCMSServerReadyAsync() {
            this.isCMSServerReadyAsync(null);
        }

        /// <summary>
        /// Same flow as setDisplaysInfo2Async but with no arguments to pack. The callback field
        /// filled here belongs only to isCMSServerReady.
        /// </summary>
        public void isCMSServerReadyAsync(object userState) {
            if ((this.isCMSServerReadyOperationCompleted == null)) {
                this.isCMSServerReadyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisCMSServerReadyOperationCompleted);
            }
            // An empty object array mirrors the blocking call, so only the operation wrapper is
            // sent.
            this.InvokeAsync("isCMSServerReady", new object[0], this.isCMSServerReadyOperationCompleted, userState);
        }
        /// <summary>
        /// Runs on the captured context once the reply is in, just as the void handlers do.
        /// </summary>
        private void OnisCMSServerReadyOperationCompleted(object arg) {
            if ((this.isCMSServerReadyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This operation has a return value, so Results goes into
                // isCMSServerReadyCompletedEventArgs, from which the subscriber reads the outcome.
                // A void operation has no Results to pass on.
                this.isCMSServerReadyCompleted(this, new isCMSServerReadyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Each array parameter is written as a run of item elements in no namespace, nested under
        /// the element for that parameter. An objectId in arg1 therefore appears as an unqualified
        /// item child. Each of the three arrays is serialized on its own.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setRolesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] roleInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Void operation: the reply array is discarded, and success is signalled only by
            // Invoke returning without throwing.
            this.Invoke("setRolesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <summary>
        /// Forwards with a null userState, so a caller who needs to match this call to its event
        /// should use the five-argument overload.
        /// </summary>
        public void setRolesInfoAsync(sessionId arg0, objectId[] arg1, roleInfo[] arg2, string[] arg3) {
            this.setRolesInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <summary>
        /// Starts setRolesInfo without blocking. The callback field is created on the first call
        /// and reused after that.
        /// </summary>
        public void setRolesInfoAsync(sessionId arg0, objectId[] arg1, roleInfo[] arg2, string[] arg3, object userState) {
            if ((this.setRolesInfoOperationCompleted == null)) {
                this.setRolesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetRolesInfoOperationCompleted);
            }
            // Argument order matches the blocking setRolesInfo, which the base class finds by this
            // name to serialize the array.
            this.InvokeAsync("setRolesInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setRolesInfoOperationCompleted, userState);
        }
        /// <summary>
        /// Completion path for setRolesInfo; like every handler here it does nothing unless the
        /// event has a subscriber.
        /// </summary>
        private void OnsetRolesInfoOperationCompleted(object arg) {
            if ((this.setRolesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Nothing is returned by setRolesInfo, so the plain AsyncCompletedEventArgs is
                // enough.
                this.setRolesInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same wire shape as setRolesInfo. Only the item type of arg2 differs, and each of the
        /// three arrays goes out as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDisplaysInfo3(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] displayInfo3[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocks until the server replies; a fault surfaces as a SoapException thrown from
            // here.
            this.Invoke("setDisplaysInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <summary>
        /// Null-state overload of the call below.
        /// </summary>
        public void setDisplaysInfo3Async(sessionId arg0, objectId[] arg1, displayInfo3[] arg2, string[] arg3) {
            this.setDisplaysInfo3Async(arg0, arg1, arg2, arg3, null);
        }

        /// <summary>
        /// Starts setDisplaysInfo3 on the base class's async machinery and returns at once.
        /// </summary>
        public void setDisplaysInfo3Async(sessionId arg0, objectId[] arg1, displayInfo3[] arg2, string[] arg3, object userState) {
            if ((this.setDisplaysInfo3OperationCompleted == null)) {
                this.setDisplaysInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDisplaysInfo3OperationCompleted);
            }
            // The name must stay in step with the blocking method above, since the base class
            // finds that method's metadata by this string.
            this.InvokeAsync("setDisplaysInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDisplaysInfo3OperationCompleted, userState);
        }
        /// <summary>
        /// Forwards only status fields, because setDisplaysInfo3 returns nothing.
        /// </summary>
        private void OnsetDisplaysInfo3OperationCompleted(object arg) {
            if ((this.setDisplaysInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setDisplaysInfo3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a bool, so the reply holds one return element, as with isCMSServerReady.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removePerspective(sessionId arg0, objectId arg1) {
            // Two arguments, bound in parameter order: the session first, then the target
            // objectId.
            object[] results = this.Invoke("removePerspective", new object[] {
                        arg0,
                        arg1});
            // Unboxes element 0 directly to bool, in the same way as isCMSServerReady.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Null-state overload; the matching event reports UserState as null.
        /// </summary>
        public void removePerspectiveAsync(sessionId arg0, objectId arg1) {
            this.removePerspectiveAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts removePerspective without blocking; the bool result arrives only through
        /// removePerspectiveCompleted.
        /// </summary>
        public void removePerspectiveAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removePerspectiveOperationCompleted == null)) {
                this.removePerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremovePerspectiveOperationCompleted);
            }
            this.InvokeAsync("removePerspective", new object[] {
                        arg0,
                        arg1}, this.removePerspectiveOperationCompleted, userState);
        }
        /// <summary>
        /// Handler for removePerspective, run through the context captured when the call started.
        /// </summary>
        private void OnremovePerspectiveOperationCompleted(object arg) {
            if ((this.removePerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results on, so the subscriber can read the returned bool from
                // removePerspectiveCompletedEventArgs.
                this.removePerspectiveCompleted(this, new removePerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes a session and a string and returns a single objectId read from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createRole(sessionId arg0, string arg1) {
            // Packs the session and the string in parameter order.
            object[] results = this.Invoke("createRole", new object[] {
                        arg0,
                        arg1});
            // objectId is cast, not unboxed. If element 0 is null the cast yields null instead of
            // throwing, unlike the bool unboxing in isCMSServerReady.
            return ((objectId)(results[0]));
        }

        /// <summary>
        /// Null-state overload of createRoleAsync.
        /// </summary>
        public void createRoleAsync(sessionId arg0, string arg1) {
            this.createRoleAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts createRole asynchronously; the new objectId is delivered through
        /// createRoleCompleted.
        /// </summary>
        public void createRoleAsync(sessionId arg0, string arg1, object userState) {
            if ((this.createRoleOperationCompleted == null)) {
                this.createRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateRoleOperationCompleted);
            }
            // The name string ties this call to the blocking createRole for serialization.
            this.InvokeAsync("createRole", new object[] {
                        arg0,
                        arg1}, this.createRoleOperationCompleted, userState);
        }
        /// <summary>
        /// Completion path for createRole.
        /// </summary>
        private void OncreateRoleOperationCompleted(object arg) {
            if ((this.createRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded because createRole returns a value.
                this.createRoleCompleted(this, new createRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Four-argument setter with the same array layout as setRolesInfo and setDisplaysInfo3,
        /// here carrying sourceNameDecoratorDetail items.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSourceNameDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] sourceNameDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Void call: the reply is ignored, and errors arrive as exceptions.
            this.Invoke("setSourceNameDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void setSourceNameDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, sourceNameDecoratorDetail[] arg2, string[] arg3) {
            this.setSourceNameDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <summary>
        /// Starts setSourceNameDecoratorsDetail; completion is reported through
        /// setSourceNameDecoratorsDetailCompleted.
        /// </summary>
        public void setSourceNameDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, sourceNameDecoratorDetail[] arg2, string[] arg3, object userState) {
            if ((this.setSourceNameDecoratorsDetailOperationCompleted == null)) {
                this.setSourceNameDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSourceNameDecoratorsDetailOperationCompleted);
            }
            // Order must match the blocking signature, which the base class finds by this name.
            this.InvokeAsync("setSourceNameDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSourceNameDecoratorsDetailOperationCompleted, userState);
        }
        /// <summary>
        /// Void completion, so no Results are passed on.
        /// </summary>
        private void OnsetSourceNameDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setSourceNameDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSourceNameDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// XmlArray names the wrapper of the returned array return, and XmlArrayItem reads each
        /// objectId from an unqualified item child.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchUsers(sessionId arg0, string arg1) {
            // Sends the session and a string argument.
            object[] results = this.Invoke("searchUsers", new object[] {
                        arg0,
                        arg1});
            // Element 0 is cast to objectId[]. A null element gives a null array and an empty
            // wrapper gives an empty one, so callers may need to handle both cases.
            return ((objectId[])(results[0]));
        }

        /// <summary>
        /// Null-state overload of searchUsersAsync.
        /// </summary>
        public void searchUsersAsync(sessionId arg0, string arg1) {
            this.searchUsersAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts searchUsers without blocking; the array comes back in
        /// searchUsersCompletedEventArgs.
        /// </summary>
        public void searchUsersAsync(sessionId arg0, string arg1, object userState) {
            if ((this.searchUsersOperationCompleted == null)) {
                this.searchUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchUsersOperationCompleted);
            }
            // Same argument order as the blocking searchUsers.
            this.InvokeAsync("searchUsers", new object[] {
                        arg0,
                        arg1}, this.searchUsersOperationCompleted, userState);
        }
        /// <summary>
        /// Handler for searchUsers.
        /// </summary>
        private void OnsearchUsersOperationCompleted(object arg) {
            if ((this.searchUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed through, so the subscriber can read the returned array.
                this.searchUsersCompleted(this, new searchUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Mixes parameter kinds: arg3 goes out as unqualified item elements, while arg4 is a
        /// single dimension serialized as one element. The result is one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveAsUserTilingInPerspective(sessionId arg0, objectId arg1, string arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] rectangle[] arg3, dimension arg4) {
            // The five values are bound in signature order. arg1 and arg2 have different types,
            // but the positions still must not shift.
            object[] results = this.Invoke("saveAsUserTilingInPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            // Reference cast, so a null element 0 gives a null objectId rather than an exception.
            return ((objectId)(results[0]));
        }

        /// <summary>
        /// Null-state overload with the same five arguments.
        /// </summary>
        public void saveAsUserTilingInPerspectiveAsync(sessionId arg0, objectId arg1, string arg2, rectangle[] arg3, dimension arg4) {
            this.saveAsUserTilingInPerspectiveAsync(arg0, arg1, arg2, arg3, arg4, null);
        }

        /// <summary>
        /// Starts saveAsUserTilingInPerspective asynchronously.
        /// </summary>
        public void saveAsUserTilingInPerspectiveAsync(sessionId arg0, objectId arg1, string arg2, rectangle[] arg3, dimension arg4, object userState) {
            if ((this.saveAsUserTilingInPerspectiveOperationCompleted == null)) {
                this.saveAsUserTilingInPerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveAsUserTilingInPerspectiveOperationCompleted);
            }
            // The array mirrors the blocking call's five parameters in order.
            this.InvokeAsync("saveAsUserTilingInPerspective", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.saveAsUserTilingInPerspectiveOperationCompleted, userState);
        }
        /// <summary>
        /// Completion path; it forwards Results because a new objectId is returned.
        /// </summary>
        private void OnsaveAsUserTilingInPerspectiveOperationCompleted(object arg) {
            if ((this.saveAsUserTilingInPerspectiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args carry the returned objectId to the subscriber.
                this.saveAsUserTilingInPerspectiveCompleted(this, new saveAsUserTilingInPerspectiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches one statusImageDecoratorDetail for the objectId given in arg1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public statusImageDecoratorDetail getStatusImageDecoratorDetail(sessionId arg0, objectId arg1) {
            // Session first, then the target id, in parameter order.
            object[] results = this.Invoke("getStatusImageDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // Reference cast of the deserialized return element.
            return ((statusImageDecoratorDetail)(results[0]));
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getStatusImageDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getStatusImageDecoratorDetailAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts getStatusImageDecoratorDetail without blocking.
        /// </summary>
        public void getStatusImageDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getStatusImageDecoratorDetailOperationCompleted == null)) {
                this.getStatusImageDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusImageDecoratorDetailOperationCompleted);
            }
            // The string ties this call to the blocking method's serialization metadata.
            this.InvokeAsync("getStatusImageDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getStatusImageDecoratorDetailOperationCompleted, userState);
        }
        /// <summary>
        /// Handler that hands the result to getStatusImageDecoratorDetailCompleted.
        /// </summary>
        private void OngetStatusImageDecoratorDetailOperationCompleted(object arg) {
            if ((this.getStatusImageDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded for the subscriber to read.
                this.getStatusImageDecoratorDetailCompleted(this, new getStatusImageDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Both the input arg1 and the return value are objectId arrays written as unqualified item
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] copySystemVariables(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The input array is sent as one argument, not spread across the object array.
            object[] results = this.Invoke("copySystemVariables", new object[] {
                        arg0,
                        arg1});
            // Cast to objectId[], so a missing return leaves null and an empty wrapper gives a
            // zero-length array.
            return ((objectId[])(results[0]));
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void copySystemVariablesAsync(sessionId arg0, objectId[] arg1) {
            this.copySystemVariablesAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts copySystemVariables asynchronously.
        /// </summary>
        public void copySystemVariablesAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.copySystemVariablesOperationCompleted == null)) {
                this.copySystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopySystemVariablesOperationCompleted);
            }
            // The order matches the blocking signature.
            this.InvokeAsync("copySystemVariables", new object[] {
                        arg0,
                        arg1}, this.copySystemVariablesOperationCompleted, userState);
        }
        /// <summary>
        /// Completion path for copySystemVariables.
        /// </summary>
        private void OncopySystemVariablesOperationCompleted(object arg) {
            if ((this.copySystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded because this operation returns an array.
                this.copySystemVariablesCompleted(this, new copySystemVariablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes one tilerInfo rather than an array, plus a string array sent as item elements. It
        /// returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setTilerInfo(sessionId arg0, objectId arg1, tilerInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The four values are bound in parameter order. A fault throws; otherwise the call
            // counts as done.
            this.Invoke("setTilerInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void setTilerInfoAsync(sessionId arg0, objectId arg1, tilerInfo arg2, string[] arg3) {
            this.setTilerInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <summary>
        /// Starts setTilerInfo without blocking.
        /// </summary>
        public void setTilerInfoAsync(sessionId arg0, objectId arg1, tilerInfo arg2, string[] arg3, object userState) {
            if ((this.setTilerInfoOperationCompleted == null)) {
                this.setTilerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetTilerInfoOperationCompleted);
            }
            // The string must name the blocking setTilerInfo for the base class to serialize these
            // four values.
            this.InvokeAsync("setTilerInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setTilerInfoOperationCompleted, userState);
        }
        /// <summary>
        /// Void completion that forwards only status fields.
        /// </summary>
        private void OnsetTilerInfoOperationCompleted(object arg) {
            if ((this.setTilerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setTilerInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same array-of-items layout as the other decorator setter, with
        /// statusLabelDecoratorDetail entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setStatusLabelDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] statusLabelDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocking void call; the reply array is not read.
            this.Invoke("setStatusLabelDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void setStatusLabelDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, statusLabelDecoratorDetail[] arg2, string[] arg3) {
            this.setStatusLabelDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }

        /// <summary>
        /// Starts setStatusLabelDecoratorsDetail asynchronously.
        /// </summary>
        public void setStatusLabelDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, statusLabelDecoratorDetail[] arg2, string[] arg3, object userState) {
            if ((this.setStatusLabelDecoratorsDetailOperationCompleted == null)) {
                this.setStatusLabelDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStatusLabelDecoratorsDetailOperationCompleted);
            }
            // Argument order follows the blocking signature.
            this.InvokeAsync("setStatusLabelDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setStatusLabelDecoratorsDetailOperationCompleted, userState);
        }
        /// <summary>
        /// Void handler: no Results to pass on.
        /// </summary>
        private void OnsetStatusLabelDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setStatusLabelDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setStatusLabelDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Three parameters: a session, one objectId and a string array sent as unqualified item
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeConfiguration(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The values are packed in parameter order; nothing is returned.
            this.Invoke("unsubscribeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void unsubscribeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeConfigurationAsync(arg0, arg1, arg2, null);
        }

        /// <summary>
        /// Starts unsubscribeConfiguration without blocking.
        /// </summary>
        public void unsubscribeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.unsubscribeConfigurationOperationCompleted == null)) {
                this.unsubscribeConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeConfigurationOperationCompleted);
            }
            // Three-element array mirroring the blocking call.
            this.InvokeAsync("unsubscribeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeConfigurationOperationCompleted, userState);
        }
        /// <summary>
        /// Completion path that forwards only status fields.
        /// </summary>
        private void OnunsubscribeConfigurationOperationCompleted(object arg) {
            if ((this.unsubscribeConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns one groupInfo for the objectId in arg1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public groupInfo getGroupInfo(sessionId arg0, objectId arg1) {
            // Session, then id, in parameter order.
            object[] results = this.Invoke("getGroupInfo", new object[] {
                        arg0,
                        arg1});
            // Reference cast of element 0 to groupInfo.
            return ((groupInfo)(results[0]));
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getGroupInfoAsync(sessionId arg0, objectId arg1) {
            this.getGroupInfoAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts getGroupInfo asynchronously.
        /// </summary>
        public void getGroupInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getGroupInfoOperationCompleted == null)) {
                this.getGroupInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGroupInfoOperationCompleted);
            }
            // The string links the call to the blocking getGroupInfo.
            this.InvokeAsync("getGroupInfo", new object[] {
                        arg0,
                        arg1}, this.getGroupInfoOperationCompleted, userState);
        }
        /// <summary>
        /// Handler for getGroupInfo.
        /// </summary>
        private void OngetGroupInfoOperationCompleted(object arg) {
            if ((this.getGroupInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results on so the subscriber can read the groupInfo.
                this.getGroupInfoCompleted(this, new getGroupInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes only a session and a string array; it returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeTilerPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Two-element array in parameter order.
            this.Invoke("unsubscribeTilerPool", new object[] {
                        arg0,
                        arg1});
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void unsubscribeTilerPoolAsync(sessionId arg0, string[] arg1) {
            this.unsubscribeTilerPoolAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts unsubscribeTilerPool without blocking.
        /// </summary>
        public void unsubscribeTilerPoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeTilerPoolOperationCompleted == null)) {
                this.unsubscribeTilerPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeTilerPoolOperationCompleted);
            }
            // Mirrors the blocking call's two parameters.
            this.InvokeAsync("unsubscribeTilerPool", new object[] {
                        arg0,
                        arg1}, this.unsubscribeTilerPoolOperationCompleted, userState);
        }
        /// <summary>
        /// Void completion with status fields only.
        /// </summary>
        private void OnunsubscribeTilerPoolOperationCompleted(object arg) {
            if ((this.unsubscribeTilerPoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeTilerPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Looks up by a string argument and returns one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findKeyboardShortcutSettings(sessionId arg0, string arg1) {
            // Session first, then the lookup string.
            object[] results = this.Invoke("findKeyboardShortcutSettings", new object[] {
                        arg0,
                        arg1});
            // Reference cast; a null return element gives null.
            return ((objectId)(results[0]));
        }

        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void findKeyboardShortcutSettingsAsync(sessionId arg0, string arg1) {
            this.findKeyboardShortcutSettingsAsync(arg0, arg1, null);
        }

        /// <summary>
        /// Starts findKeyboardShortcutSettings asynchronously.
        /// </summary>
        public void findKeyboardShortcutSettingsAsync(sessionId arg0, string arg1, object userState) {
            if ((this.findKeyboardShortcutSettingsOperationCompleted == null)) {
                this.findKeyboardShortcutSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindKeyboardShortcutSettingsOperationCompleted);
            }
            // The name string must match the blocking method for serialization.
            this.InvokeAsync("findKeyboardShortcutSettings", new object[] {
                        arg0,
                        arg1}, this.findKeyboardShortcutSettingsOperationCompleted, userState);
        }
        /// <summary>
        /// Handler that forwards the found objectId through the typed event args.
        /// </summary>
        private void OnfindKeyboardShortcutSettingsOperationCompleted(object arg) {
            if ((this.findKeyboardShortcutSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed because this operation returns a value.
                this.findKeyboardShortcutSettingsCompleted(this, new findKeyboardShortcutSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Two objectIds followed by four ints, all positional. Because the ints share a type,
        /// swapping two of them still compiles but sends them under the wrong parameter names.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sharePerspectiveOnDisplay(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            // Seven values in exact signature order; the void reply is ignored.
            this.Invoke("sharePerspectiveOnDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
        }

        /// <summary>
        /// Null-state overload that forwards all seven arguments unchanged.
        /// </summary>
        public void sharePerspectiveOnDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            this.sharePerspectiveOnDisplayAsync(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }

        /// <summary>
        /// Starts sharePerspectiveOnDisplay without blocking.
        /// </summary>
        public void sharePerspectiveOnDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6, object userState) {
            if ((this.sharePerspectiveOnDisplayOperationCompleted == null)) {
                this.sharePerspectiveOnDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsharePerspectiveOnDisplayOperationCompleted);
            }
            // The seven-element array must keep the same order as the blocking method, ints
            // included.
            this.InvokeAsync("sharePerspectiveOnDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.sharePerspectiveOnDisplayOperationCompleted, userState);
        }
        /// <summary>
        /// Void completion: only Error, Cancelled and UserState reach the subscriber.
        /// </summary>
        private void OnsharePerspectiveOnDisplayOperationCompleted(object arg) {
            if ((this.sharePerspectiveOnDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sharePerspectiveOnDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns one defaultAreaInfo for the objectId in arg1, using the same RPC-literal binding
        /// as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public defaultAreaInfo getDefaultAreaInfo(sessionId arg0, objectId arg1) {
            // Session, then target id, bound in parameter order.
            object[] results = this.Invoke("getDefaultAreaInfo", new object[] {
                        arg0,
                        arg1});
            // Reference cast of element 0, so a null return element yields a null defaultAreaInfo.
            return ((defaultAreaInfo)(results[0]));
        }
    }
}

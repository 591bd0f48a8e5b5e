/*
 * Exposes remote operations as SOAP client calls. Each operation has a blocking method that hands
 * its arguments to SoapHttpClientProtocol.Invoke and returns the first result when there is one.
 * Each also has a pair of Async overloads that start the same request through InvokeAsync. The
 * Async path has three steps: the short overload forwards a null userState, the full overload
 * creates a SendOrPostCallback on first use and passes it in, and the private
 * On...OperationCompleted method turns the InvokeCompletedEventArgs into event arguments for the
 * matching ...Completed event. The operation name string passed in both paths is the name of the
 * blocking method, whose attributes set the XML shape of the request and the response.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Marks removeDecorators as an RPC-style, literal SOAP operation with an empty SOAPAction,
        /// whose request and response wrappers use the given namespace. The result element is named
        /// "return", and each objectId in arg2 is written as an unqualified item element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeDecorators(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg2) {
            // Invoke looks up this method's serialization settings by the name "removeDecorators"
            // and binds the array to its parameters by position. The string must therefore equal
            // the method name, and the order arg0, arg1, arg2 must follow the signature. A SOAP
            // fault or a transport failure throws here instead of producing a result.
            object[] results = this.Invoke("removeDecorators", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // Slot 0 holds the deserialized "return" element, which is unboxed to bool.
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Passes a null userState, so removeDecoratorsCompleted handlers cannot tell concurrent
        /// calls made through this overload apart.
        /// </summary>
        public void removeDecoratorsAsync(sessionId arg0, objectId arg1, objectId[] arg2) {
            this.removeDecoratorsAsync(arg0, arg1, arg2, null);
        }

        /// <summary>
        /// Returns once the request has started, and the outcome arrives later through
        /// removeDecoratorsCompleted. userState comes back there as UserState, so the caller can
        /// match responses to requests or pass it to CancelAsync.
        /// </summary>
        public void removeDecoratorsAsync(sessionId arg0, objectId arg1, objectId[] arg2, object userState) {
            // The callback is built on first use and stored in removeDecoratorsOperationCompleted,
            // so later calls reuse one delegate instead of allocating a new one each time.
            if ((this.removeDecoratorsOperationCompleted == null)) {
                this.removeDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDecoratorsOperationCompleted);
            }
            // Uses the same operation name and argument order as the blocking call, so the
            // attributes on removeDecorators also shape this request. The completion is posted
            // through the callback to the synchronization context that was current when the call
            // started.
            this.InvokeAsync("removeDecorators", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.removeDecoratorsOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the asynchronous removeDecorators request finishes, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnremoveDecoratorsOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped, including any error.
            if ((this.removeDecoratorsCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, which is why this
                // cast matches the argument received.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on so the typed arguments can expose the returned bool, and
                // Error, Cancelled and UserState go along with it.
                this.removeDecoratorsCompleted(this, new removeDecoratorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Declares a void RPC operation. Without a return attribute the response carries no value,
        /// and each string in arg2 is written as an unqualified item element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeConfiguration(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The array Invoke returns is not read because the operation has no result, so a
            // thrown exception is the only sign of failure.
            this.Invoke("subscribeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }

        public void subscribeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2) {
            // Uses a null userState, so the completion event's UserState is null.
            this.subscribeConfigurationAsync(arg0, arg1, arg2, null);
        }

        public void subscribeConfigurationAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // Creates the completion delegate once and keeps it in
            // subscribeConfigurationOperationCompleted for every later asynchronous call.
            if ((this.subscribeConfigurationOperationCompleted == null)) {
                this.subscribeConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeConfigurationOperationCompleted);
            }
            // Argument order mirrors the blocking signature, because InvokeAsync also binds this
            // array by position to subscribeConfiguration's parameters.
            this.InvokeAsync("subscribeConfiguration", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeConfigurationOperationCompleted, userState);
        }

        private void OnsubscribeConfigurationOperationCompleted(object arg) {
            if ((this.subscribeConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation needs no typed result, so plain AsyncCompletedEventArgs carries
                // only Error, Cancelled and UserState. Handlers should check Error before assuming
                // the call took effect.
                this.subscribeConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes only the session, and the single result element is named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public version getVersion(sessionId arg0) {
            // A one-element argument array matches the single parameter of getVersion.
            object[] results = this.Invoke("getVersion", new object[] {
                        arg0});
            // Slot 0 holds the deserialized version object, which this cast returns.
            return ((version)(results[0]));
        }

        public void getVersionAsync(sessionId arg0) {
            this.getVersionAsync(arg0, null);
        }

        public void getVersionAsync(sessionId arg0, object userState) {
            if ((this.getVersionOperationCompleted == null)) {
                // The delegate is created lazily and reused for every later getVersionAsync call.
                this.getVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVersionOperationCompleted);
            }
            this.InvokeAsync("getVersion", new object[] {
                        arg0}, this.getVersionOperationCompleted, userState);
        }

        private void OngetVersionOperationCompleted(object arg) {
            if ((this.getVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is handed to getVersionCompletedEventArgs so the version object stays
                // reachable from the event.
                this.getVersionCompleted(this, new getVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// XmlArray and XmlArrayItem on the return value mean the "return" element holds one
        /// unqualified item element per objectId, which the serializer rebuilds into an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getDecorators(sessionId arg0, objectId arg1) {
            // Sends arg0 and arg1 in signature order.
            object[] results = this.Invoke("getDecorators", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the whole objectId array, not its first element, so the cast is to
            // objectId[].
            return ((objectId[])(results[0]));
        }

        public void getDecoratorsAsync(sessionId arg0, objectId arg1) {
            this.getDecoratorsAsync(arg0, arg1, null);
        }

        public void getDecoratorsAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDecoratorsOperationCompleted == null)) {
                // Creates the getDecorators completion callback on first use only.
                this.getDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDecoratorsOperationCompleted);
            }
            // The name string must stay "getDecorators" so the blocking method's array attributes
            // also govern this response.
            this.InvokeAsync("getDecorators", new object[] {
                        arg0,
                        arg1}, this.getDecoratorsOperationCompleted, userState);
        }

        private void OngetDecoratorsOperationCompleted(object arg) {
            if ((this.getDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments take Results so the returned array can be read in the
                // handler.
                this.getDecoratorsCompleted(this, new getDecoratorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Follows the same bool-returning pattern as removeDecorators, but with two arguments and
        /// no array parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeRole(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("removeRole", new object[] {
                        arg0,
                        arg1});
            // Invoke throws on a fault before this cast runs, so reaching this line means the
            // service sent a response.
            return ((bool)(results[0]));
        }

        public void removeRoleAsync(sessionId arg0, objectId arg1) {
            // Forwards to the full overload with null state.
            this.removeRoleAsync(arg0, arg1, null);
        }

        public void removeRoleAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeRoleOperationCompleted == null)) {
                // The delegate is stored in removeRoleOperationCompleted and reused afterwards.
                this.removeRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveRoleOperationCompleted);
            }
            this.InvokeAsync("removeRole", new object[] {
                        arg0,
                        arg1}, this.removeRoleOperationCompleted, userState);
        }

        private void OnremoveRoleOperationCompleted(object arg) {
            if ((this.removeRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on so the bool outcome of removeRole is available to handlers.
                this.removeRoleCompleted(this, new removeRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The request has two arguments and the response a single "return" element holding a
        /// labelDecoratorDetail.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public labelDecoratorDetail getLabelDecoratorDetail(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the deserialized labelDecoratorDetail object.
            return ((labelDecoratorDetail)(results[0]));
        }

        public void getLabelDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            // Uses a null userState.
            this.getLabelDecoratorDetailAsync(arg0, arg1, null);
        }

        public void getLabelDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getLabelDecoratorDetailOperationCompleted == null)) {
                // The completion callback is created once per client instance.
                this.getLabelDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLabelDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("getLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getLabelDecoratorDetailOperationCompleted, userState);
        }

        private void OngetLabelDecoratorDetailOperationCompleted(object arg) {
            if ((this.getLabelDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds typed arguments from Results so the detail object is exposed to
                // subscribers.
                this.getLabelDecoratorDetailCompleted(this, new getLabelDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation whose string array arg1 is serialized as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllSystemProperties(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Nothing is returned, so the result array is discarded.
            this.Invoke("unsubscribeAllSystemProperties", new object[] {
                        arg0,
                        arg1});
        }

        public void unsubscribeAllSystemPropertiesAsync(sessionId arg0, string[] arg1) {
            // Forwards with a null userState.
            this.unsubscribeAllSystemPropertiesAsync(arg0, arg1, null);
        }

        public void unsubscribeAllSystemPropertiesAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeAllSystemPropertiesOperationCompleted == null)) {
                // Lazily creates the callback for this operation's completions.
                this.unsubscribeAllSystemPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllSystemPropertiesOperationCompleted);
            }
            this.InvokeAsync("unsubscribeAllSystemProperties", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllSystemPropertiesOperationCompleted, userState);
        }

        private void OnunsubscribeAllSystemPropertiesOperationCompleted(object arg) {
            if ((this.unsubscribeAllSystemPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion carries only the error, cancellation flag and state, because there is
                // no result to deliver.
                this.unsubscribeAllSystemPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Arrays travel both ways: each objectId in arg1 and each returned externalWindowDetail is
        /// an unqualified item element inside its wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public externalWindowDetail[] getExternalWindowsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The session comes first and the objectId array second, matching the parameter order
            // Invoke expects.
            object[] results = this.Invoke("getExternalWindowsDetail", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the entire externalWindowDetail array.
            return ((externalWindowDetail[])(results[0]));
        }

        public void getExternalWindowsDetailAsync(sessionId arg0, objectId[] arg1) {
            // Uses a null userState.
            this.getExternalWindowsDetailAsync(arg0, arg1, null);
        }

        public void getExternalWindowsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getExternalWindowsDetailOperationCompleted == null)) {
                // Stores the callback so repeated asynchronous calls share one delegate.
                this.getExternalWindowsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetExternalWindowsDetailOperationCompleted);
            }
            this.InvokeAsync("getExternalWindowsDetail", new object[] {
                        arg0,
                        arg1}, this.getExternalWindowsDetailOperationCompleted, userState);
        }

        private void OngetExternalWindowsDetailOperationCompleted(object arg) {
            if ((this.getExternalWindowsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes into the typed arguments so the array reaches the handler.
                this.getExternalWindowsDetailCompleted(this, new getExternalWindowsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes two arguments and returns one videoSourceDetail element named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public videoSourceDetail getVideoSourceDetail(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getVideoSourceDetail", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the deserialized videoSourceDetail.
            return ((videoSourceDetail)(results[0]));
        }

        public void getVideoSourceDetailAsync(sessionId arg0, objectId arg1) {
            // Forwards with no caller state.
            this.getVideoSourceDetailAsync(arg0, arg1, null);
        }

        public void getVideoSourceDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getVideoSourceDetailOperationCompleted == null)) {
                // The callback is built only if getVideoSourceDetailOperationCompleted is still
                // null.
                this.getVideoSourceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVideoSourceDetailOperationCompleted);
            }
            this.InvokeAsync("getVideoSourceDetail", new object[] {
                        arg0,
                        arg1}, this.getVideoSourceDetailOperationCompleted, userState);
        }

        private void OngetVideoSourceDetailOperationCompleted(object arg) {
            if ((this.getVideoSourceDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results on so the detail object can be read from the event.
                this.getVideoSourceDetailCompleted(this, new getVideoSourceDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes a string and two doubles after the session and returns an objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createPerspective2(sessionId arg0, string arg1, double arg2, double arg3) {
            // arg2 and arg3 are both double, so swapping them still compiles but sends each value
            // to the other parameter. For example, createPerspective2(s, "p", 1.0, 2.0) sends 1.0
            // in the third position and 2.0 in the fourth.
            object[] results = this.Invoke("createPerspective2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // Slot 0 holds the objectId the service returned.
            return ((objectId)(results[0]));
        }

        public void createPerspective2Async(sessionId arg0, string arg1, double arg2, double arg3) {
            // Uses a null userState.
            this.createPerspective2Async(arg0, arg1, arg2, arg3, null);
        }

        public void createPerspective2Async(sessionId arg0, string arg1, double arg2, double arg3, object userState) {
            if ((this.createPerspective2OperationCompleted == null)) {
                // Creates the completion delegate on first use.
                this.createPerspective2OperationCompleted = new System.Threading.SendOrPostCallback(this.OncreatePerspective2OperationCompleted);
            }
            // The doubles keep the same positions as in the blocking call.
            this.InvokeAsync("createPerspective2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createPerspective2OperationCompleted, userState);
        }

        private void OncreatePerspective2OperationCompleted(object arg) {
            if ((this.createPerspective2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive Results so the new objectId is available on
                // completion.
                this.createPerspective2Completed(this, new createPerspective2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes two arguments and returns a snapshotInfo element named "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public snapshotInfo getSnapshotInfo(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getSnapshotInfo", new object[] {
                        arg0,
                        arg1});
            // Slot 0 holds the deserialized snapshotInfo.
            return ((snapshotInfo)(results[0]));
        }

        public void getSnapshotInfoAsync(sessionId arg0, objectId arg1) {
            // Forwards with a null userState.
            this.getSnapshotInfoAsync(arg0, arg1, null);
        }

        public void getSnapshotInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getSnapshotInfoOperationCompleted == null)) {
                // The delegate is reused after its first creation.
                this.getSnapshotInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSnapshotInfoOperationCompleted);
            }
            this.InvokeAsync("getSnapshotInfo", new object[] {
                        arg0,
                        arg1}, this.getSnapshotInfoOperationCompleted, userState);
        }

        private void OngetSnapshotInfoOperationCompleted(object arg) {
            if ((this.getSnapshotInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on so the snapshotInfo reaches subscribers.
                this.getSnapshotInfoCompleted(this, new getSnapshotInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation that takes a structured roleInfo plus a string array whose entries
        /// become unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setRoleInfo(sessionId arg0, objectId arg1, roleInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // All four arguments must stay in signature order, because Invoke maps them to
            // parameters by position.
            this.Invoke("setRoleInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        public void setRoleInfoAsync(sessionId arg0, objectId arg1, roleInfo arg2, string[] arg3) {
            // Uses a null userState.
            this.setRoleInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        public void setRoleInfoAsync(sessionId arg0, objectId arg1, roleInfo arg2, string[] arg3, object userState) {
            if ((this.setRoleInfoOperationCompleted == null)) {
                // Lazily creates the setRoleInfo completion callback.
                this.setRoleInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetRoleInfoOperationCompleted);
            }
            this.InvokeAsync("setRoleInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setRoleInfoOperationCompleted, userState);
        }

        private void OnsetRoleInfoOperationCompleted(object arg) {
            if ((this.setRoleInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is delivered, so handlers can only check Error and Cancelled.
                this.setRoleInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation with eight parameters after the attribute: a session, two objectIds,
        /// four doubles and a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sharePerspectiveWithStretchOnDisplay2(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, bool arg7) {
            // arg3 to arg6 are all double, so the compiler cannot catch a reordering, and position
            // is the only link between each value and the service's parameter. For example,
            // exchanging arg4 and arg5 sends each in the other's slot.
            this.Invoke("sharePerspectiveWithStretchOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6,
                        arg7});
        }

        public void sharePerspectiveWithStretchOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, bool arg7) {
            // Forwards all eight arguments with a null userState.
            this.sharePerspectiveWithStretchOnDisplay2Async(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, null);
        }

        public void sharePerspectiveWithStretchOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, bool arg7, object userState) {
            if ((this.sharePerspectiveWithStretchOnDisplay2OperationCompleted == null)) {
                // The callback is created once and kept for later calls.
                this.sharePerspectiveWithStretchOnDisplay2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsharePerspectiveWithStretchOnDisplay2OperationCompleted);
            }
            // The argument order here must match the blocking call exactly, for the same
            // positional reason.
            this.InvokeAsync("sharePerspectiveWithStretchOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6,
                        arg7}, this.sharePerspectiveWithStretchOnDisplay2OperationCompleted, userState);
        }

        private void OnsharePerspectiveWithStretchOnDisplay2OperationCompleted(object arg) {
            if ((this.sharePerspectiveWithStretchOnDisplay2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and state are reported.
                this.sharePerspectiveWithStretchOnDisplay2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation whose string array is serialized as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSystemVariablePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The result array is ignored, and failures throw.
            this.Invoke("unsubscribeSystemVariablePool", new object[] {
                        arg0,
                        arg1});
        }

        public void unsubscribeSystemVariablePoolAsync(sessionId arg0, string[] arg1) {
            // Uses a null userState.
            this.unsubscribeSystemVariablePoolAsync(arg0, arg1, null);
        }

        public void unsubscribeSystemVariablePoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeSystemVariablePoolOperationCompleted == null)) {
                // Builds the callback on first use only.
                this.unsubscribeSystemVariablePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSystemVariablePoolOperationCompleted);
            }
            this.InvokeAsync("unsubscribeSystemVariablePool", new object[] {
                        arg0,
                        arg1}, this.unsubscribeSystemVariablePoolOperationCompleted, userState);
        }

        private void OnunsubscribeSystemVariablePoolOperationCompleted(object arg) {
            if ((this.unsubscribeSystemVariablePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised with plain AsyncCompletedEventArgs because the operation has no result.
                this.unsubscribeSystemVariablePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes three independent array parameters after the session, each serialized as a wrapper
        /// of unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSquidModeConfigurationsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] squidModeConfigurationInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The objectId, squidModeConfigurationInfo and string arrays are passed in that order,
            // matching the signature.
            this.Invoke("setSquidModeConfigurationsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        public void setSquidModeConfigurationsInfoAsync(sessionId arg0, objectId[] arg1, squidModeConfigurationInfo[] arg2, string[] arg3) {
            // Forwards with a null userState.
            this.setSquidModeConfigurationsInfoAsync(arg0, arg1, arg2, arg3, null);
        }

        public void setSquidModeConfigurationsInfoAsync(sessionId arg0, objectId[] arg1, squidModeConfigurationInfo[] arg2, string[] arg3, object userState) {
            if ((this.setSquidModeConfigurationsInfoOperationCompleted == null)) {
                // The completion delegate is created lazily and reused.
                this.setSquidModeConfigurationsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSquidModeConfigurationsInfoOperationCompleted);
            }
            this.InvokeAsync("setSquidModeConfigurationsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSquidModeConfigurationsInfoOperationCompleted, userState);
        }

        private void OnsetSquidModeConfigurationsInfoOperationCompleted(object arg) {
            if ((this.setSquidModeConfigurationsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive no result, only Error, Cancelled and UserState.
                this.setSquidModeConfigurationsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation taking a string array whose entries become unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeMessagePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Nothing is returned, so the result array is not read.
            this.Invoke("unsubscribeMessagePool", new object[] {
                        arg0,
                        arg1});
        }

        public void unsubscribeMessagePoolAsync(sessionId arg0, string[] arg1) {
            // Uses a null userState.
            this.unsubscribeMessagePoolAsync(arg0, arg1, null);
        }

        public void unsubscribeMessagePoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeMessagePoolOperationCompleted == null)) {
                // The callback is created on the first asynchronous call.
                this.unsubscribeMessagePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeMessagePoolOperationCompleted);
            }
            this.InvokeAsync("unsubscribeMessagePool", new object[] {
                        arg0,
                        arg1}, this.unsubscribeMessagePoolOperationCompleted, userState);
        }

        private void OnunsubscribeMessagePoolOperationCompleted(object arg) {
            if ((this.unsubscribeMessagePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion reports only error, cancellation and state.
                this.unsubscribeMessagePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation with an objectId, an objectId array and a windowInfo3 array, each array
        /// element written as an unqualified item.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void updateWindowsZOrder(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] windowInfo3[] arg3) {
            // Arguments are bound by position, so the two arrays must keep their places.
            this.Invoke("updateWindowsZOrder", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }

        public void updateWindowsZOrderAsync(sessionId arg0, objectId arg1, objectId[] arg2, windowInfo3[] arg3) {
            // Forwards with a null userState.
            this.updateWindowsZOrderAsync(arg0, arg1, arg2, arg3, null);
        }

        public void updateWindowsZOrderAsync(sessionId arg0, objectId arg1, objectId[] arg2, windowInfo3[] arg3, object userState) {
            if ((this.updateWindowsZOrderOperationCompleted == null)) {
                // The delegate is stored in updateWindowsZOrderOperationCompleted for reuse.
                this.updateWindowsZOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWindowsZOrderOperationCompleted);
            }
            this.InvokeAsync("updateWindowsZOrder", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.updateWindowsZOrderOperationCompleted, userState);
        }

        private void OnupdateWindowsZOrderOperationCompleted(object arg) {
            if ((this.updateWindowsZOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result accompanies the completion, so handlers rely on Error to detect
                // failure.
                this.updateWindowsZOrderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes only the session and returns an array of unqualified item elements under "return".
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listUsers(sessionId arg0) {
            // A one-element argument array for the single session parameter.
            object[] results = this.Invoke("listUsers", new object[] {
                        arg0});
            // Slot 0 holds the complete objectId array.
            return ((objectId[])(results[0]));
        }

        public void listUsersAsync(sessionId arg0) {
            // Uses a null userState.
            this.listUsersAsync(arg0, null);
        }

        public void listUsersAsync(sessionId arg0, object userState) {
            if ((this.listUsersOperationCompleted == null)) {
                // Creates the listUsers callback on first use.
                this.listUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistUsersOperationCompleted);
            }
            this.InvokeAsync("listUsers", new object[] {
                        arg0}, this.listUsersOperationCompleted, userState);
        }

        private void OnlistUsersOperationCompleted(object arg) {
            if ((this.listUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on so the returned array reaches the handler.
                this.listUsersCompleted(this, new listUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A void operation taking the session and two objectIds.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void shareApplicationWithDefaultGeometry(sessionId arg0, objectId arg1, objectId arg2) {
            // arg1 and arg2 share the objectId type, so swapping them compiles but sends each to
            // the other parameter.
            this.Invoke("shareApplicationWithDefaultGeometry", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }

        public void shareApplicationWithDefaultGeometryAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Forwards with a null userState.
            this.shareApplicationWithDefaultGeometryAsync(arg0, arg1, arg2, null);
        }

        public void shareApplicationWithDefaultGeometryAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.shareApplicationWithDefaultGeometryOperationCompleted == null)) {
                // The callback is built once and reused for later calls.
                this.shareApplicationWithDefaultGeometryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnshareApplicationWithDefaultGeometryOperationCompleted);
            }
            this.InvokeAsync("shareApplicationWithDefaultGeometry", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.shareApplicationWithDefaultGeometryOperationCompleted, userState);
        }

        private void OnshareApplicationWithDefaultGeometryOperationCompleted(object arg) {
            if ((this.shareApplicationWithDefaultGeometryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result to return, the event carries only the error, cancellation flag
                // and caller state.
                this.shareApplicationWithDefaultGeometryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

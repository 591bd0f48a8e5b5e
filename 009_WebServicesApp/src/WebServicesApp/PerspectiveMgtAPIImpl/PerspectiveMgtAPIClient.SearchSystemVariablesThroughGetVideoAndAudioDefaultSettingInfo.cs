/*
 * Client-side SOAP proxy calls for a perspective-management web service. Each operation comes as a
 * blocking method and a pair of event-based asynchronous overloads. A blocking method puts its
 * arguments, in declaration order, into an object array and passes it to the base
 * SoapHttpClientProtocol.Invoke, which serializes an RPC/literal request, waits for the reply and
 * returns the decoded values with the return value first. The asynchronous overloads lead to a
 * form that lazily creates one SendOrPostCallback per operation, keeps it in a field for reuse,
 * and calls InvokeAsync. When that call finishes, a private handler turns the base class's
 * completion data into the matching Completed event. Every operation takes a sessionId as its
 * first argument.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchSystemVariables(sessionId arg0, string arg1) {
            // Invoke maps array entries to this method's parameters by position, so the array must
            // keep the parameter order. A SOAP fault or a transport failure surfaces as an
            // exception thrown from this call rather than as a returned value.
            object[] results = this.Invoke("searchSystemVariables", new object[] {
                        arg0,
                        arg1});
            // results[0] holds the deserialized return, read from a "return" element whose
            // children are unqualified "item" elements, as the return attributes declare. A null
            // entry casts to a null array, so callers may need to handle both null and empty.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void searchSystemVariablesAsync(sessionId arg0, string arg1) {
            // Passing null as userState makes the call anonymous. It cannot be targeted later by
            // CancelAsync, but several such calls may be outstanding at once.
            this.searchSystemVariablesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void searchSystemVariablesAsync(sessionId arg0, string arg1, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in the field,
            // so later calls reuse the same instance instead of allocating a new one.
            if ((this.searchSystemVariablesOperationCompleted == null)) {
                this.searchSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchSystemVariablesOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. The callback is
            // posted through the synchronization context captured at this call, so a call started
            // on a UI thread completes on that thread. A non-null userState that is still in use
            // by a pending call makes InvokeAsync throw.
            this.InvokeAsync("searchSystemVariables", new object[] {
                        arg0,
                        arg1}, this.searchSystemVariablesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the posted completion from the base class. If nobody has subscribed to
        /// searchSystemVariablesCompleted, the result and any error are dropped without notice.
        /// </summary>
        private void OnsearchSystemVariablesOperationCompleted(object arg) {
            if ((this.searchSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is passed on so the typed event args can expose the
                // objectId array. Error and Cancelled are forwarded too, and listeners should
                // check them before reading the result.
                this.searchSystemVariablesCompleted(this, new searchSystemVariablesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllDisplets(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The operation returns nothing, so the array from Invoke is discarded. Success here
            // means only that no exception was thrown.
            this.Invoke("unsubscribeAllDisplets", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void unsubscribeAllDispletsAsync(sessionId arg0, string[] arg1) {
            // Delegates to the userState overload with null, giving an anonymous,
            // non-cancellable-by-key call.
            this.unsubscribeAllDispletsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void unsubscribeAllDispletsAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeAllDispletsOperationCompleted == null)) {
                // The handler is bound to this instance, so completions always report this proxy
                // as the event sender.
                this.unsubscribeAllDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllDispletsOperationCompleted);
            }
            // arg1 is serialized as a sequence of unqualified "item" elements, as set on the
            // blocking method's parameter attribute.
            this.InvokeAsync("unsubscribeAllDisplets", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllDispletsOperationCompleted, userState);
        }
        
        private void OnunsubscribeAllDispletsOperationCompleted(object arg) {
            // With no subscriber attached, a failed call goes unnoticed by the caller.
            if ((this.unsubscribeAllDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // There is no return value, so plain AsyncCompletedEventArgs is enough and
                // invokeArgs.Results is not forwarded.
                this.unsubscribeAllDispletsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setLabelDecoratorDetail(sessionId arg0, objectId arg1, labelDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Four arguments go out in this order: session, target id, label detail and a string
            // array serialized as unqualified "item" elements. Any server error is thrown here.
            this.Invoke("setLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setLabelDecoratorDetailAsync(sessionId arg0, objectId arg1, labelDecoratorDetail arg2, string[] arg3) {
            // Same as the full overload, with a null userState.
            this.setLabelDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setLabelDecoratorDetailAsync(sessionId arg0, objectId arg1, labelDecoratorDetail arg2, string[] arg3, object userState) {
            if ((this.setLabelDecoratorDetailOperationCompleted == null)) {
                this.setLabelDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetLabelDecoratorDetailOperationCompleted);
            }
            // The argument array repeats the blocking method's order exactly, because InvokeAsync
            // maps entries to parameters by position just as Invoke does.
            this.InvokeAsync("setLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setLabelDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetLabelDecoratorDetailOperationCompleted(object arg) {
            if ((this.setLabelDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error, cancellation and user state reach listeners, because the operation
                // returns nothing.
                this.setLabelDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void sendDispletBackward(sessionId arg0, objectId arg1, objectId arg2) {
            // Both objectId arguments are sent as given. This code makes no check that they differ
            // or are non-null before serialization.
            this.Invoke("sendDispletBackward", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void sendDispletBackwardAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Forwards with null userState.
            this.sendDispletBackwardAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void sendDispletBackwardAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.sendDispletBackwardOperationCompleted == null)) {
                this.sendDispletBackwardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendDispletBackwardOperationCompleted);
            }
            // Three-argument request issued in the background; the shared callback field routes
            // its completion to the handler below.
            this.InvokeAsync("sendDispletBackward", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.sendDispletBackwardOperationCompleted, userState);
        }
        
        private void OnsendDispletBackwardOperationCompleted(object arg) {
            if ((this.sendDispletBackwardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised on the captured context; listeners must inspect Error, since no exception
                // is thrown to the caller on the asynchronous path.
                this.sendDispletBackwardCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDateTimeDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dateTimeDecoratorDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Three parallel arrays are sent, each as unqualified "item" elements. The proxy does
            // not compare their lengths; they reach the server exactly as passed.
            this.Invoke("setDateTimeDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setDateTimeDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, dateTimeDecoratorDetail[] arg2, string[] arg3) {
            this.setDateTimeDecoratorsDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setDateTimeDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, dateTimeDecoratorDetail[] arg2, string[] arg3, object userState) {
            // Lazily creates the reusable callback for this operation on first use.
            if ((this.setDateTimeDecoratorsDetailOperationCompleted == null)) {
                this.setDateTimeDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDateTimeDecoratorsDetailOperationCompleted);
            }
            // The arrays are placed in the request by reference, so altering them before
            // serialization finishes could change what is sent.
            this.InvokeAsync("setDateTimeDecoratorsDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDateTimeDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OnsetDateTimeDecoratorsDetailOperationCompleted(object arg) {
            if ((this.setDateTimeDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion carries no payload beyond error, cancellation and user state.
                this.setDateTimeDecoratorsDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void updateDeviceURL(sessionId arg0, objectId arg1) {
            // Sends only the session and one objectId. No value is returned, so failure shows only
            // as an exception.
            this.Invoke("updateDeviceURL", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void updateDeviceURLAsync(sessionId arg0, objectId arg1) {
            this.updateDeviceURLAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void updateDeviceURLAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.updateDeviceURLOperationCompleted == null)) {
                this.updateDeviceURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateDeviceURLOperationCompleted);
            }
            // Two-argument asynchronous request; completion is handled by the handler that
            // follows.
            this.InvokeAsync("updateDeviceURL", new object[] {
                        arg0,
                        arg1}, this.updateDeviceURLOperationCompleted, userState);
        }
        
        private void OnupdateDeviceURLOperationCompleted(object arg) {
            if ((this.updateDeviceURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Listeners receive plain AsyncCompletedEventArgs because nothing comes back from
                // the service.
                this.updateDeviceURLCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public audioDecoratorDetail getAudioDecoratorDetail(sessionId arg0, objectId arg1) {
            // The reply's single "return" element is deserialized into an audioDecoratorDetail and
            // placed first in results.
            object[] results = this.Invoke("getAudioDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // The cast only retypes the object that the serializer already built; a reply without
            // the element would give null rather than an empty detail.
            return ((audioDecoratorDetail)(results[0]));
        }
        
        /// <remarks/>
        public void getAudioDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getAudioDecoratorDetailAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getAudioDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            // The callback field is filled only once and then shared by every later
            // getAudioDecoratorDetailAsync call on this proxy.
            if ((this.getAudioDecoratorDetailOperationCompleted == null)) {
                this.getAudioDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAudioDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("getAudioDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getAudioDecoratorDetailOperationCompleted, userState);
        }
        
        private void OngetAudioDecoratorDetailOperationCompleted(object arg) {
            if ((this.getAudioDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results go to the typed event args, which give listeners access to the decoded
                // audioDecoratorDetail alongside the error and cancellation flags.
                this.getAudioDecoratorDetailCompleted(this, new getAudioDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool forceRemoveGroup(sessionId arg0, objectId arg1) {
            // The reply's "return" element is decoded as a boolean and boxed into results[0].
            object[] results = this.Invoke("forceRemoveGroup", new object[] {
                        arg0,
                        arg1});
            // The cast unboxes results[0], which must hold a bool. A null entry would throw
            // instead of reading as false, and the meaning of true or false is defined by the
            // service.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void forceRemoveGroupAsync(sessionId arg0, objectId arg1) {
            this.forceRemoveGroupAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void forceRemoveGroupAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.forceRemoveGroupOperationCompleted == null)) {
                this.forceRemoveGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemoveGroupOperationCompleted);
            }
            // Runs the same request in the background; the outcome reaches listeners only through
            // forceRemoveGroupCompleted.
            this.InvokeAsync("forceRemoveGroup", new object[] {
                        arg0,
                        arg1}, this.forceRemoveGroupOperationCompleted, userState);
        }
        
        private void OnforceRemoveGroupOperationCompleted(object arg) {
            if ((this.forceRemoveGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boxed boolean travels inside Results to the typed event args, so listeners
                // read it there after checking Error.
                this.forceRemoveGroupCompleted(this, new forceRemoveGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSquidModeConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The objectId array and the string array are each sent as unqualified "item"
            // elements, and the call has no return value.
            this.Invoke("subscribeSquidModeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void subscribeSquidModeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeSquidModeConfigurationsAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void subscribeSquidModeConfigurationsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeSquidModeConfigurationsOperationCompleted == null)) {
                // Created once per proxy instance and reused afterwards.
                this.subscribeSquidModeConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSquidModeConfigurationsOperationCompleted);
            }
            this.InvokeAsync("subscribeSquidModeConfigurations", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeSquidModeConfigurationsOperationCompleted, userState);
        }
        
        private void OnsubscribeSquidModeConfigurationsOperationCompleted(object arg) {
            if ((this.subscribeSquidModeConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion carries no result value, only status.
                this.subscribeSquidModeConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setScreenScrapeSourcesDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] screenScrapeSourceDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Sends ids, details and strings as three separate "item" arrays. Like the date-time
            // variant, no length agreement is enforced by the proxy.
            this.Invoke("setScreenScrapeSourcesDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setScreenScrapeSourcesDetailAsync(sessionId arg0, objectId[] arg1, screenScrapeSourceDetail[] arg2, string[] arg3) {
            this.setScreenScrapeSourcesDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setScreenScrapeSourcesDetailAsync(sessionId arg0, objectId[] arg1, screenScrapeSourceDetail[] arg2, string[] arg3, object userState) {
            if ((this.setScreenScrapeSourcesDetailOperationCompleted == null)) {
                this.setScreenScrapeSourcesDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetScreenScrapeSourcesDetailOperationCompleted);
            }
            // Argument order here must match the blocking method so that InvokeAsync binds each
            // array to the correct parameter.
            this.InvokeAsync("setScreenScrapeSourcesDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setScreenScrapeSourcesDetailOperationCompleted, userState);
        }
        
        private void OnsetScreenScrapeSourcesDetailOperationCompleted(object arg) {
            if ((this.setScreenScrapeSourcesDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setScreenScrapeSourcesDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setMiscellaneousDefaultSettingsInfo(sessionId arg0, miscellaneousDefaultSettingsInfo arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // A single settings object plus a string array is sent. Invoke's return is ignored
            // because the operation yields nothing.
            this.Invoke("setMiscellaneousDefaultSettingsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void setMiscellaneousDefaultSettingsInfoAsync(sessionId arg0, miscellaneousDefaultSettingsInfo arg1, string[] arg2) {
            this.setMiscellaneousDefaultSettingsInfoAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void setMiscellaneousDefaultSettingsInfoAsync(sessionId arg0, miscellaneousDefaultSettingsInfo arg1, string[] arg2, object userState) {
            if ((this.setMiscellaneousDefaultSettingsInfoOperationCompleted == null)) {
                this.setMiscellaneousDefaultSettingsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetMiscellaneousDefaultSettingsInfoOperationCompleted);
            }
            // Starts the background request and returns without waiting for the server.
            this.InvokeAsync("setMiscellaneousDefaultSettingsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.setMiscellaneousDefaultSettingsInfoOperationCompleted, userState);
        }
        
        private void OnsetMiscellaneousDefaultSettingsInfoOperationCompleted(object arg) {
            if ((this.setMiscellaneousDefaultSettingsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status information is forwarded to listeners.
                this.setMiscellaneousDefaultSettingsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeWindows(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Sends the ids and strings as two "item" arrays. A thrown exception is the only
            // signal of failure on this synchronous path.
            this.Invoke("subscribeWindows", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void subscribeWindowsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeWindowsAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void subscribeWindowsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeWindowsOperationCompleted == null)) {
                this.subscribeWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeWindowsOperationCompleted);
            }
            this.InvokeAsync("subscribeWindows", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeWindowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches the posted completion; nothing happens when no handler is attached.
        /// </summary>
        private void OnsubscribeWindowsOperationCompleted(object arg) {
            if ((this.subscribeWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeWindowsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createStatusLabelDecoratorTemplate(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, statusLabelDecoratorDetail arg3) {
            // Four arguments are sent: the session, a decoratorInfo, a labelDecoratorDetail and a
            // statusLabelDecoratorDetail, in that order. The service answers with one objectId.
            object[] results = this.Invoke("createStatusLabelDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // results[0] is the objectId decoded from the "return" element; it is cast directly
            // without a null check.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createStatusLabelDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, statusLabelDecoratorDetail arg3) {
            this.createStatusLabelDecoratorTemplateAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void createStatusLabelDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, statusLabelDecoratorDetail arg3, object userState) {
            if ((this.createStatusLabelDecoratorTemplateOperationCompleted == null)) {
                this.createStatusLabelDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateStatusLabelDecoratorTemplateOperationCompleted);
            }
            // Issues the four-argument request in the background; its id reaches listeners through
            // the typed event args.
            this.InvokeAsync("createStatusLabelDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createStatusLabelDecoratorTemplateOperationCompleted, userState);
        }
        
        private void OncreateStatusLabelDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createStatusLabelDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwarding Results lets listeners obtain the returned objectId once they have
                // confirmed that Error is null.
                this.createStatusLabelDecoratorTemplateCompleted(this, new createStatusLabelDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllSystemVariables(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Takes only the session and a string array; no id list is sent, and nothing is
            // returned.
            this.Invoke("subscribeAllSystemVariables", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeAllSystemVariablesAsync(sessionId arg0, string[] arg1) {
            this.subscribeAllSystemVariablesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void subscribeAllSystemVariablesAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeAllSystemVariablesOperationCompleted == null)) {
                this.subscribeAllSystemVariablesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllSystemVariablesOperationCompleted);
            }
            this.InvokeAsync("subscribeAllSystemVariables", new object[] {
                        arg0,
                        arg1}, this.subscribeAllSystemVariablesOperationCompleted, userState);
        }
        
        private void OnsubscribeAllSystemVariablesOperationCompleted(object arg) {
            if ((this.subscribeAllSystemVariablesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only completion, like the other void operations.
                this.subscribeAllSystemVariablesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId copyUser(sessionId arg0, objectId arg1) {
            // Sends one objectId and receives one objectId in reply, decoded from the "return"
            // element.
            object[] results = this.Invoke("copyUser", new object[] {
                        arg0,
                        arg1});
            // The returned id is a separate value from arg1 as far as the proxy is concerned; any
            // link between them is defined by the service.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void copyUserAsync(sessionId arg0, objectId arg1) {
            this.copyUserAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void copyUserAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.copyUserOperationCompleted == null)) {
                this.copyUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyUserOperationCompleted);
            }
            this.InvokeAsync("copyUser", new object[] {
                        arg0,
                        arg1}, this.copyUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises copyUserCompleted with the decoded id when a listener is attached.
        /// </summary>
        private void OncopyUserOperationCompleted(object arg) {
            if ((this.copyUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.copyUserCompleted(this, new copyUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listGroups(sessionId arg0) {
            // The argument array has just one entry, the session, because this operation takes no
            // other input.
            object[] results = this.Invoke("listGroups", new object[] {
                        arg0});
            // The returned ids come from a "return" array of unqualified "item" elements, and a
            // null array is possible if the element is absent.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void listGroupsAsync(sessionId arg0) {
            this.listGroupsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listGroupsAsync(sessionId arg0, object userState) {
            if ((this.listGroupsOperationCompleted == null)) {
                this.listGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistGroupsOperationCompleted);
            }
            // Single-argument background request; the returned array arrives through
            // listGroupsCompleted.
            this.InvokeAsync("listGroups", new object[] {
                        arg0}, this.listGroupsOperationCompleted, userState);
        }
        
        private void OnlistGroupsOperationCompleted(object arg) {
            if ((this.listGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are forwarded so listeners can read the objectId array.
                this.listGroupsCompleted(this, new listGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] copyPerspectives(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends an objectId array and receives an objectId array. Both use unqualified "item"
            // elements, as the parameter and return attributes set.
            object[] results = this.Invoke("copyPerspectives", new object[] {
                        arg0,
                        arg1});
            // The proxy does not relate the returned array to arg1. Any pairing of their entries,
            // and whether their lengths match, is up to the service.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void copyPerspectivesAsync(sessionId arg0, objectId[] arg1) {
            this.copyPerspectivesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void copyPerspectivesAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.copyPerspectivesOperationCompleted == null)) {
                this.copyPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyPerspectivesOperationCompleted);
            }
            this.InvokeAsync("copyPerspectives", new object[] {
                        arg0,
                        arg1}, this.copyPerspectivesOperationCompleted, userState);
        }
        
        private void OncopyPerspectivesOperationCompleted(object arg) {
            if ((this.copyPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results to the typed event args so the copied ids reach listeners.
                this.copyPerspectivesCompleted(this, new copyPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public videoAndAudioDefaultSettingsInfo getVideoAndAudioDefaultSettingInfo(sessionId arg0) {
            // Only the session is sent, and the reply's "return" element becomes a
            // videoAndAudioDefaultSettingsInfo.
            object[] results = this.Invoke("getVideoAndAudioDefaultSettingInfo", new object[] {
                        arg0});
            // The cast retypes the deserialized object. If the reply omitted the element, the
            // result is null rather than an object with default settings.
            return ((videoAndAudioDefaultSettingsInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getVideoAndAudioDefaultSettingInfoAsync(sessionId arg0) {
            // Forwards with a null userState.
            this.getVideoAndAudioDefaultSettingInfoAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getVideoAndAudioDefaultSettingInfoAsync(sessionId arg0, object userState) {
            // As with the other operations, the callback is created on first use and then reused
            // for every later call.
            if ((this.getVideoAndAudioDefaultSettingInfoOperationCompleted == null)) {
                this.getVideoAndAudioDefaultSettingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVideoAndAudioDefaultSettingInfoOperationCompleted);
            }
            // The request runs in the background, and the stored callback receives the completion
            // on the context captured at this call.
            this.InvokeAsync("getVideoAndAudioDefaultSettingInfo", new object[] {
                        arg0}, this.getVideoAndAudioDefaultSettingInfoOperationCompleted, userState);
        }
    }
}

/*
 * Exposes eighteen remote SOAP operations as methods on a client proxy, each in a blocking form,
 * two asynchronous overloads and a private completion handler. The blocking form packs its
 * arguments into an object array in signature order and passes it with the operation name to the
 * base class's Invoke; when the operation returns something, it casts element 0 of the result
 * array. The asynchronous form creates a SendOrPostCallback bound to its handler on first use,
 * caches it, and hands it to InvokeAsync. When the call ends, the base class runs that handler,
 * which repackages the InvokeCompletedEventArgs and raises the matching Completed event if a
 * listener is attached. Every operation takes a sessionId as its first argument, and all share one
 * request and response namespace.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Threading;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The empty first argument sets the SOAPAction header to an empty value. RPC style with
        /// literal use makes the request element carry the operation name in the given namespace,
        /// with each parameter written as a plain child element and no SOAP encoding type
        /// attributes; the response is read under the same namespace. These settings are the same
        /// on every operation in this class, so a namespace change must be made on each attribute.
        /// The return value arrives as an element named return whose entries are unqualified item
        /// children.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listOfAssociatedDisplaysWithSquidModeConfigs(sessionId arg0, string arg1) {
            // Invoke finds the serialization metadata for the call by this name string, so the
            // string must stay equal to the C# method name. It maps the array to parameters by
            // position, so the order here must follow the signature. The call blocks the thread
            // until the response is read, and a fault returned by the server is thrown from here
            // as a SoapException.
            object[] results = this.Invoke("listOfAssociatedDisplaysWithSquidModeConfigs", new object[] {
                        arg0,
                        arg1});
            // Invoke returns the deserialized return and out values with the return value first,
            // which is why index 0 is read. A cast of null yields null, so if the deserialized
            // array is null the caller receives null rather than an exception.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so a completion started this way carries null in UserState and
        /// cannot be told apart from another such call by that value.
        /// </summary>
        public void listOfAssociatedDisplaysWithSquidModeConfigsAsync(sessionId arg0, string arg1) {
            this.listOfAssociatedDisplaysWithSquidModeConfigsAsync(arg0, arg1, null);
        }

        /// <summary>
        /// The callback is created only on first use and kept in its field, so later calls reuse
        /// one delegate instead of allocating one per call. It is a SendOrPostCallback because the
        /// base class posts completion through an AsyncOperation captured when this call starts.
        /// The handler therefore runs on the caller's synchronization context, for example the UI
        /// thread in a forms application, or on a thread-pool thread where there is none.
        /// </summary>
        public void listOfAssociatedDisplaysWithSquidModeConfigsAsync(sessionId arg0, string arg1, object userState) {
            if ((this.listOfAssociatedDisplaysWithSquidModeConfigsOperationCompleted == null)) {
                this.listOfAssociatedDisplaysWithSquidModeConfigsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfAssociatedDisplaysWithSquidModeConfigsOperationCompleted);
            }
            // InvokeAsync returns at once. Failures, faults and cancellation through CancelAsync
            // with the same userState are not thrown here; they reach listeners through the Error
            // and Cancelled properties of the completion arguments.
            this.InvokeAsync("listOfAssociatedDisplaysWithSquidModeConfigs", new object[] {
                        arg0,
                        arg1}, this.listOfAssociatedDisplaysWithSquidModeConfigsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished asynchronous call. If no listener is attached, the outcome,
        /// including any error, is dropped without a trace; otherwise the generic arguments are
        /// rewrapped so listeners receive the operation's own event arguments type.
        /// </summary>
        private void OnlistOfAssociatedDisplaysWithSquidModeConfigsOperationCompleted(object arg) {
            if ((this.listOfAssociatedDisplaysWithSquidModeConfigsCompleted != null)) {
                // The cast holds because the base class passes an InvokeCompletedEventArgs to
                // callbacks given to InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is handed over together with Error, Cancelled and
                // UserState. The sender is this proxy, so one handler attached to several proxies
                // can tell which one finished.
                this.listOfAssociatedDisplaysWithSquidModeConfigsCompleted(this, new listOfAssociatedDisplaysWithSquidModeConfigsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations, but the return value is a single objectId, so the
        /// response is read from one element named return rather than from an array of item
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findRole(sessionId arg0, string arg1) {
            object[] results = this.Invoke("findRole", new object[] {
                        arg0,
                        arg1});
            // Element 0 is cast to a single objectId; a null there comes back to the caller as
            // null.
            return ((objectId)(results[0]));
        }
        
        public void findRoleAsync(sessionId arg0, string arg1) {
            this.findRoleAsync(arg0, arg1, null);
        }
        
        public void findRoleAsync(sessionId arg0, string arg1, object userState) {
            if ((this.findRoleOperationCompleted == null)) {
                this.findRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindRoleOperationCompleted);
            }
            this.InvokeAsync("findRole", new object[] {
                        arg0,
                        arg1}, this.findRoleOperationCompleted, userState);
        }
        
        /// <summary>
        /// With a listener attached, the result reaches it as findRoleCompletedEventArgs built from
        /// the raw Results array.
        /// </summary>
        private void OnfindRoleOperationCompleted(object arg) {
            if ((this.findRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.findRoleCompleted(this, new findRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation, so the attribute has no return mapping. The string array parameter is
        /// written as a wrapper element whose entries are unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeApplication(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // The result array from Invoke is discarded because there is no return value. The call
            // still blocks and still throws on a fault, so returning normally is the only sign
            // that the server accepted the request.
            this.Invoke("unsubscribeApplication", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void unsubscribeApplicationAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeApplicationAsync(arg0, arg1, arg2, null);
        }
        
        public void unsubscribeApplicationAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            if ((this.unsubscribeApplicationOperationCompleted == null)) {
                this.unsubscribeApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeApplicationOperationCompleted);
            }
            // The three arguments go in signature order, matching what the synchronous form sends.
            this.InvokeAsync("unsubscribeApplication", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeApplicationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operations raise a plain AsyncCompletedEventArgs: only Error, Cancelled and
        /// UserState are forwarded, and invokeArgs.Results is not used.
        /// </summary>
        private void OnunsubscribeApplicationOperationCompleted(object arg) {
            if ((this.unsubscribeApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeApplicationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session and a string array and returns nothing; the array is serialized
        /// as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllSources(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            this.Invoke("subscribeAllSources", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Starts the same request without blocking and with a null user state.
        /// </summary>
        public void subscribeAllSourcesAsync(sessionId arg0, string[] arg1) {
            this.subscribeAllSourcesAsync(arg0, arg1, null);
        }
        
        public void subscribeAllSourcesAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeAllSourcesOperationCompleted == null)) {
                this.subscribeAllSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllSourcesOperationCompleted);
            }
            this.InvokeAsync("subscribeAllSources", new object[] {
                        arg0,
                        arg1}, this.subscribeAllSourcesOperationCompleted, userState);
        }
        
        /// <summary>
        /// This operation has no result type, so listeners get the plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnsubscribeAllSourcesOperationCompleted(object arg) {
            if ((this.subscribeAllSourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeAllSourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends four values: the session, an objectId, a configurationInfo object serialized by
        /// XmlSerializer, and a string array of unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setConfigurationInfo(sessionId arg0, objectId arg1, configurationInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The argument array holds four elements in signature order; reordering it would put
            // values under the wrong parameter elements.
            this.Invoke("setConfigurationInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setConfigurationInfoAsync(sessionId arg0, objectId arg1, configurationInfo arg2, string[] arg3) {
            this.setConfigurationInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void setConfigurationInfoAsync(sessionId arg0, objectId arg1, configurationInfo arg2, string[] arg3, object userState) {
            if ((this.setConfigurationInfoOperationCompleted == null)) {
                this.setConfigurationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetConfigurationInfoOperationCompleted);
            }
            // The asynchronous form sends the same four arguments in the same order.
            this.InvokeAsync("setConfigurationInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setConfigurationInfoOperationCompleted, userState);
        }
        
        private void OnsetConfigurationInfoOperationCompleted(object arg) {
            if ((this.setConfigurationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion carries no result, only Error, Cancelled and UserState.
                this.setConfigurationInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one statusBorderDecoratorDetail for the given objectId, read from a single
        /// element named return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public statusBorderDecoratorDetail getStatusBorderDecoratorDetail(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getStatusBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // The cast to statusBorderDecoratorDetail is a reference cast, so a null deserialized
            // value reaches the caller as null.
            return ((statusBorderDecoratorDetail)(results[0]));
        }
        
        public void getStatusBorderDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getStatusBorderDecoratorDetailAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// userState is returned untouched in the completed event's UserState, letting a caller
        /// match replies to requests when several run together.
        /// </summary>
        public void getStatusBorderDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getStatusBorderDecoratorDetailOperationCompleted == null)) {
                this.getStatusBorderDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusBorderDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("getStatusBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getStatusBorderDecoratorDetailOperationCompleted, userState);
        }
        
        private void OngetStatusBorderDecoratorDetailOperationCompleted(object arg) {
            if ((this.getStatusBorderDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Listeners receive getStatusBorderDecoratorDetailCompletedEventArgs built from
                // the raw Results array.
                this.getStatusBorderDecoratorDetailCompleted(this, new getStatusBorderDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void update that takes a staticTextDecoratorDetail object between the objectId and the
        /// trailing string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setStaticTextDecoratorDetail(sessionId arg0, objectId arg1, staticTextDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            this.Invoke("setStaticTextDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setStaticTextDecoratorDetailAsync(sessionId arg0, objectId arg1, staticTextDecoratorDetail arg2, string[] arg3) {
            this.setStaticTextDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Sends the same four arguments as the blocking form, plus userState, which comes back in
        /// the completion arguments.
        /// </summary>
        public void setStaticTextDecoratorDetailAsync(sessionId arg0, objectId arg1, staticTextDecoratorDetail arg2, string[] arg3, object userState) {
            if ((this.setStaticTextDecoratorDetailOperationCompleted == null)) {
                this.setStaticTextDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetStaticTextDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("setStaticTextDecoratorDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setStaticTextDecoratorDetailOperationCompleted, userState);
        }
        
        private void OnsetStaticTextDecoratorDetailOperationCompleted(object arg) {
            if ((this.setStaticTextDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No typed args class is used here because the operation returns no value.
                this.setStaticTextDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only the session and a string array are sent, and no value comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeConfigurationPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            this.Invoke("subscribeConfigurationPool", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeConfigurationPoolAsync(sessionId arg0, string[] arg1) {
            this.subscribeConfigurationPoolAsync(arg0, arg1, null);
        }
        
        public void subscribeConfigurationPoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeConfigurationPoolOperationCompleted == null)) {
                this.subscribeConfigurationPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeConfigurationPoolOperationCompleted);
            }
            this.InvokeAsync("subscribeConfigurationPool", new object[] {
                        arg0,
                        arg1}, this.subscribeConfigurationPoolOperationCompleted, userState);
        }
        
        private void OnsubscribeConfigurationPoolOperationCompleted(object arg) {
            if ((this.subscribeConfigurationPoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Error, Cancelled and UserState; nothing else is available from a void
                // call.
                this.subscribeConfigurationPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a systemPropertyInfo and returns an objectId read from a single return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createSystemProperty(sessionId arg0, systemPropertyInfo arg1) {
            object[] results = this.Invoke("createSystemProperty", new object[] {
                        arg0,
                        arg1});
            // Element 0 holds the returned objectId; a null deserialized value is passed through
            // as null.
            return ((objectId)(results[0]));
        }
        
        public void createSystemPropertyAsync(sessionId arg0, systemPropertyInfo arg1) {
            this.createSystemPropertyAsync(arg0, arg1, null);
        }
        
        public void createSystemPropertyAsync(sessionId arg0, systemPropertyInfo arg1, object userState) {
            if ((this.createSystemPropertyOperationCompleted == null)) {
                this.createSystemPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateSystemPropertyOperationCompleted);
            }
            this.InvokeAsync("createSystemProperty", new object[] {
                        arg0,
                        arg1}, this.createSystemPropertyOperationCompleted, userState);
        }
        
        private void OncreateSystemPropertyOperationCompleted(object arg) {
            if ((this.createSystemPropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The returned objectId reaches listeners through
                // createSystemPropertyCompletedEventArgs.
                this.createSystemPropertyCompleted(this, new createSystemPropertyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an array of objectId and an array of displetInfo2, each written as its own wrapper
        /// element of unqualified item entries, followed by a string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setDispletsInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] displetInfo2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The arrays are passed through unchanged in signature order; any correspondence
            // between their entries is for the server to interpret.
            this.Invoke("setDispletsInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setDispletsInfo2Async(sessionId arg0, objectId[] arg1, displetInfo2[] arg2, string[] arg3) {
            this.setDispletsInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        public void setDispletsInfo2Async(sessionId arg0, objectId[] arg1, displetInfo2[] arg2, string[] arg3, object userState) {
            if ((this.setDispletsInfo2OperationCompleted == null)) {
                this.setDispletsInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetDispletsInfo2OperationCompleted);
            }
            this.InvokeAsync("setDispletsInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setDispletsInfo2OperationCompleted, userState);
        }
        
        private void OnsetDispletsInfo2OperationCompleted(object arg) {
            if ((this.setDispletsInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs, as for the other void operations.
                this.setDispletsInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as subscribeAllSources: the session and a string array go in, and nothing
        /// comes out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            this.Invoke("subscribeAllConfigurations", new object[] {
                        arg0,
                        arg1});
        }
        
        public void subscribeAllConfigurationsAsync(sessionId arg0, string[] arg1) {
            this.subscribeAllConfigurationsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Creates its own cached callback, separate from those of other operations, so each
        /// operation's completion goes to its own event.
        /// </summary>
        public void subscribeAllConfigurationsAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeAllConfigurationsOperationCompleted == null)) {
                this.subscribeAllConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllConfigurationsOperationCompleted);
            }
            this.InvokeAsync("subscribeAllConfigurations", new object[] {
                        arg0,
                        arg1}, this.subscribeAllConfigurationsOperationCompleted, userState);
        }
        
        private void OnsubscribeAllConfigurationsOperationCompleted(object arg) {
            if ((this.subscribeAllConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeAllConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and a string array; each string becomes an unqualified item element
        /// inside the parameter's wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void updateVideoTemplateURLs(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            this.Invoke("updateVideoTemplateURLs", new object[] {
                        arg0,
                        arg1});
        }
        
        public void updateVideoTemplateURLsAsync(sessionId arg0, string[] arg1) {
            this.updateVideoTemplateURLsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Queues the request through InvokeAsync and returns without waiting.
        /// </summary>
        public void updateVideoTemplateURLsAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.updateVideoTemplateURLsOperationCompleted == null)) {
                this.updateVideoTemplateURLsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateVideoTemplateURLsOperationCompleted);
            }
            this.InvokeAsync("updateVideoTemplateURLs", new object[] {
                        arg0,
                        arg1}, this.updateVideoTemplateURLsOperationCompleted, userState);
        }
        
        private void OnupdateVideoTemplateURLsOperationCompleted(object arg) {
            if ((this.updateVideoTemplateURLsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the outcome flags and UserState are forwarded.
                this.updateVideoTemplateURLsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Mirrors getStatusBorderDecoratorDetail but deserializes a statusLabelDecoratorDetail
        /// from the single return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public statusLabelDecoratorDetail getStatusLabelDecoratorDetail(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getStatusLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // The cast to statusLabelDecoratorDetail passes null through unchanged.
            return ((statusLabelDecoratorDetail)(results[0]));
        }
        
        public void getStatusLabelDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getStatusLabelDecoratorDetailAsync(arg0, arg1, null);
        }
        
        public void getStatusLabelDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getStatusLabelDecoratorDetailOperationCompleted == null)) {
                this.getStatusLabelDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusLabelDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("getStatusLabelDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getStatusLabelDecoratorDetailOperationCompleted, userState);
        }
        
        private void OngetStatusLabelDecoratorDetailOperationCompleted(object arg) {
            if ((this.getStatusLabelDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes into getStatusLabelDecoratorDetailCompletedEventArgs
                // for listeners.
                this.getStatusLabelDecoratorDetailCompleted(this, new getStatusLabelDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an objectId array and a string array, each as a wrapper element of unqualified
        /// item entries, and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeDecorators(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Argument order must match the signature: session, ids, strings.
            this.Invoke("subscribeDecorators", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void subscribeDecoratorsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
            this.subscribeDecoratorsAsync(arg0, arg1, arg2, null);
        }
        
        public void subscribeDecoratorsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
            if ((this.subscribeDecoratorsOperationCompleted == null)) {
                this.subscribeDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeDecoratorsOperationCompleted);
            }
            this.InvokeAsync("subscribeDecorators", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.subscribeDecoratorsOperationCompleted, userState);
        }
        
        private void OnsubscribeDecoratorsOperationCompleted(object arg) {
            if ((this.subscribeDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.subscribeDecoratorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation here whose sole argument is the session. It returns an objectId array
        /// read from the item children of the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listGrids(sessionId arg0) {
            // The argument array has one element, since the session is the only parameter.
            object[] results = this.Invoke("listGrids", new object[] {
                        arg0});
            return ((objectId[])(results[0]));
        }
        
        public void listGridsAsync(sessionId arg0) {
            // With the session as the only parameter, this overload adds nothing but a null user
            // state.
            this.listGridsAsync(arg0, null);
        }
        
        public void listGridsAsync(sessionId arg0, object userState) {
            if ((this.listGridsOperationCompleted == null)) {
                this.listGridsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistGridsOperationCompleted);
            }
            this.InvokeAsync("listGrids", new object[] {
                        arg0}, this.listGridsOperationCompleted, userState);
        }
        
        private void OnlistGridsOperationCompleted(object arg) {
            if ((this.listGridsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is handed to listGridsCompletedEventArgs so listeners can read the
                // array.
                this.listGridsCompleted(this, new listGridsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes four parameters of mixed kinds: the session, a string, an objectId and an array of
        /// objectSystemPropertiesInfo written as unqualified item elements. No value is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unbindAllSystemProperties(sessionId arg0, string arg1, objectId arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectSystemPropertiesInfo[] arg3) {
            // The order must stay session, string, objectId, array, matching the signature.
            this.Invoke("unbindAllSystemProperties", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void unbindAllSystemPropertiesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemPropertiesInfo[] arg3) {
            this.unbindAllSystemPropertiesAsync(arg0, arg1, arg2, arg3, null);
        }
        
        public void unbindAllSystemPropertiesAsync(sessionId arg0, string arg1, objectId arg2, objectSystemPropertiesInfo[] arg3, object userState) {
            if ((this.unbindAllSystemPropertiesOperationCompleted == null)) {
                this.unbindAllSystemPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunbindAllSystemPropertiesOperationCompleted);
            }
            this.InvokeAsync("unbindAllSystemProperties", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.unbindAllSystemPropertiesOperationCompleted, userState);
        }
        
        private void OnunbindAllSystemPropertiesOperationCompleted(object arg) {
            if ((this.unbindAllSystemPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void completion, so only Error, Cancelled and UserState reach listeners.
                this.unbindAllSystemPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a single externalWindowDetail for an objectId, read from one return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public externalWindowDetail getExternalWindowDetail(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getExternalWindowDetail", new object[] {
                        arg0,
                        arg1});
            // A null deserialized value comes back as null through the cast.
            return ((externalWindowDetail)(results[0]));
        }
        
        public void getExternalWindowDetailAsync(sessionId arg0, objectId arg1) {
            this.getExternalWindowDetailAsync(arg0, arg1, null);
        }
        
        public void getExternalWindowDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getExternalWindowDetailOperationCompleted == null)) {
                this.getExternalWindowDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetExternalWindowDetailOperationCompleted);
            }
            this.InvokeAsync("getExternalWindowDetail", new object[] {
                        arg0,
                        arg1}, this.getExternalWindowDetailOperationCompleted, userState);
        }
        
        private void OngetExternalWindowDetailOperationCompleted(object arg) {
            if ((this.getExternalWindowDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Listeners receive the detail through getExternalWindowDetailCompletedEventArgs
                // built from Results.
                this.getExternalWindowDetailCompleted(this, new getExternalWindowDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Accepts an array of objectId and returns an array of statusImageDecoratorDetail; both
        /// the parameter and the return use wrapper elements with unqualified item children.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public statusImageDecoratorDetail[] getStatusImageDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The id array is passed as one argument, so the whole batch travels in a single
            // request and a single blocking round trip.
            object[] results = this.Invoke("getStatusImageDecoratorsDetail", new object[] {
                        arg0,
                        arg1});
            // Element 0 holds the deserialized array; null passes through the cast as null.
            return ((statusImageDecoratorDetail[])(results[0]));
        }
        
        public void getStatusImageDecoratorsDetailAsync(sessionId arg0, objectId[] arg1) {
            this.getStatusImageDecoratorsDetailAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// userState lets a caller match this batch's completion to its request when several
        /// batches are in flight.
        /// </summary>
        public void getStatusImageDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getStatusImageDecoratorsDetailOperationCompleted == null)) {
                this.getStatusImageDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusImageDecoratorsDetailOperationCompleted);
            }
            this.InvokeAsync("getStatusImageDecoratorsDetail", new object[] {
                        arg0,
                        arg1}, this.getStatusImageDecoratorsDetailOperationCompleted, userState);
        }
        
        private void OngetStatusImageDecoratorsDetailOperationCompleted(object arg) {
            if ((this.getStatusImageDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Listeners get the array through
                // getStatusImageDecoratorsDetailCompletedEventArgs; if no listener is attached,
                // the result is discarded.
                this.getStatusImageDecoratorsDetailCompleted(this, new getStatusImageDecoratorsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning disable 1591

namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// RPC style with literal use: the call is wrapped in an element for the operation in the
        /// request namespace, and the reply is read from the response namespace. Parameters are
        /// written as plain XmlSerializer elements shaped by their own attributes, not with
        /// SOAP-encoded type data.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeSystemProperty(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must
            // match the method name exactly. Arguments are matched by position, so the array order
            // must follow the parameter list. Nothing is read back, so a failure shows only as an
            // exception from Invoke, such as a SoapException for a SOAP fault. For example, arg2
            // of {"a", "b"} is sent as two unqualified item elements.
            this.Invoke("unsubscribeSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <summary>
        /// Passes a null userState, so a completion handler gets UserState null and cannot tell
        /// apart several calls started through this overload.
        /// </summary>
        public void unsubscribeSystemPropertyAsync(sessionId arg0, objectId arg1, string[] arg2) {
            this.unsubscribeSystemPropertyAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// userState is handed back in the completion event args, which lets one handler match each
        /// reply to the call that started it.
        /// </summary>
        public void unsubscribeSystemPropertyAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
            // The completion delegate is built once and kept in its field, so repeated calls reuse
            // one instance rather than allocating a new delegate each time.
            if ((this.unsubscribeSystemPropertyOperationCompleted == null)) {
                this.unsubscribeSystemPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeSystemPropertyOperationCompleted);
            }
            // Returns at once. The callback runs when the reply arrives, posted through the
            // synchronization context captured when the call began, such as a UI thread. userState
            // also keys the pending call, so a second concurrent call with the same non-null state
            // object is refused with an exception.
            this.InvokeAsync("unsubscribeSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.unsubscribeSystemPropertyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous call, whether it succeeded, failed or was cancelled,
        /// and turns the raw callback argument into the public event.
        /// </summary>
        private void OnunsubscribeSystemPropertyOperationCompleted(object arg) {
            // With no handler attached, the outcome is dropped silently, including any error from
            // the call.
            if ((this.unsubscribeSystemPropertyCompleted != null)) {
                // The cast relies on InvokeAsync handing its callback an InvokeCompletedEventArgs;
                // any other argument type would throw here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // There is no reply value, so plain AsyncCompletedEventArgs is enough. A failure
                // travels in its Error property instead of being thrown on this thread.
                this.unsubscribeSystemPropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply array must arrive in an element named return whose children are unqualified
        /// item elements, as the two return attributes below declare.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] getDisplets(sessionId arg0, objectId arg1) {
            // Invoke's result holds the decoded reply parts. This operation defines one return
            // value, so only index 0 is used.
            object[] results = this.Invoke("getDisplets", new object[] {
                        arg0,
                        arg1});
            // A reference-type cast lets a null part through as null, so callers should be ready
            // for null as well as for an empty array. A part of any other type throws
            // InvalidCastException.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload; same as the next one with a null userState.
        /// </summary>
        public void getDispletsAsync(sessionId arg0, objectId arg1) {
            this.getDispletsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The same lazy delegate setup as the other asynchronous methods, but this one is bound to
        /// the getDisplets completion handler.
        /// </summary>
        public void getDispletsAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDispletsOperationCompleted == null)) {
                this.getDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispletsOperationCompleted);
            }
            // The two arguments are sent in the same order as in the blocking getDisplets call,
            // which keeps the serialized request identical between the two forms.
            this.InvokeAsync("getDisplets", new object[] {
                        arg0,
                        arg1}, this.getDispletsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of an asynchronous getDisplets call to its event.
        /// </summary>
        private void OngetDispletsOperationCompleted(object arg) {
            if ((this.getDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the whole Results array so that the event args type can expose the
                // returned ids, together with Error, Cancelled and UserState.
                this.getDispletsCompleted(this, new getDispletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both the request and the reply carry arrays: arg1 goes out as item elements and the
        /// result comes back under return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] copyDecorators(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // arg1 is sent as a single array parameter. An array of three ids becomes three item
            // children of one element, not three separate parameters.
            object[] results = this.Invoke("copyDecorators", new object[] {
                        arg0,
                        arg1});
            // The result is whatever id array the service sends back. The client does not check it
            // against the input, so nothing here links its length or order to arg1.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Overload without state; any completion for it reports UserState null.
        /// </summary>
        public void copyDecoratorsAsync(sessionId arg0, objectId[] arg1) {
            this.copyDecoratorsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Caches the copyDecorators callback on first use and starts the call without blocking.
        /// </summary>
        public void copyDecoratorsAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.copyDecoratorsOperationCompleted == null)) {
                this.copyDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyDecoratorsOperationCompleted);
            }
            this.InvokeAsync("copyDecorators", new object[] {
                        arg0,
                        arg1}, this.copyDecoratorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises copyDecoratorsCompleted only when a handler is attached; otherwise the returned
        /// ids are discarded.
        /// </summary>
        private void OncopyDecoratorsOperationCompleted(object arg) {
            if ((this.copyDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results and the error both go to the event args, so the handler must check
                // Error or Cancelled before it uses the returned ids.
                this.copyDecoratorsCompleted(this, new copyDecoratorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session value and returns an array of windowWrapper objects, richer than
        /// the bare ids that listWindows returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public windowWrapper[] listAllWindows(sessionId arg0) {
            // The parameter array has a single entry because the operation defines a single
            // parameter.
            object[] results = this.Invoke("listAllWindows", new object[] {
                        arg0});
            // A null reply part comes back as null; a wrongly typed part throws
            // InvalidCastException.
            return ((windowWrapper[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload for listAllWindows.
        /// </summary>
        public void listAllWindowsAsync(sessionId arg0) {
            this.listAllWindowsAsync(arg0, null);
        }
        
        /// <summary>
        /// Lazily binds the listAllWindows callback and starts the request.
        /// </summary>
        public void listAllWindowsAsync(sessionId arg0, object userState) {
            if ((this.listAllWindowsOperationCompleted == null)) {
                this.listAllWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllWindowsOperationCompleted);
            }
            // The request array holds only arg0, which matches the blocking form.
            this.InvokeAsync("listAllWindows", new object[] {
                        arg0}, this.listAllWindowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The same guard-and-forward pattern as the other completion handlers, producing
        /// listAllWindowsCompletedEventArgs.
        /// </summary>
        private void OnlistAllWindowsOperationCompleted(object arg) {
            if ((this.listAllWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed as received; unwrapping the window array is left to the event
                // args type.
                this.listAllWindowsCompleted(this, new listAllWindowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// arg1 is a single string, so it is sent as one element and not as an item list like the
        /// array parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchGroups(sessionId arg0, string arg1) {
            // The session and the search string are sent in that order, matching the parameter
            // order that Invoke expects.
            object[] results = this.Invoke("searchGroups", new object[] {
                        arg0,
                        arg1});
            // The matches come back as object ids; fetching details for them takes further calls.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Convenience overload passing null state.
        /// </summary>
        public void searchGroupsAsync(sessionId arg0, string arg1) {
            this.searchGroupsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Starts searchGroups in the background once its callback delegate exists.
        /// </summary>
        public void searchGroupsAsync(sessionId arg0, string arg1, object userState) {
            if ((this.searchGroupsOperationCompleted == null)) {
                this.searchGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchGroupsOperationCompleted);
            }
            this.InvokeAsync("searchGroups", new object[] {
                        arg0,
                        arg1}, this.searchGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for searchGroups; with no subscriber, the result is lost.
        /// </summary>
        private void OnsearchGroupsOperationCompleted(object arg) {
            if ((this.searchGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw Results to searchGroupsCompletedEventArgs along with the error and
                // the state.
                this.searchGroupsCompleted(this, new searchGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation whose only payload besides the session is a string list, sent as
        /// unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllSquidModeConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // No reply part is read. Success means only that Invoke returned without throwing.
            this.Invoke("subscribeAllSquidModeConfigurations", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void subscribeAllSquidModeConfigurationsAsync(sessionId arg0, string[] arg1) {
            this.subscribeAllSquidModeConfigurationsAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The same cached-delegate pattern, keyed to subscribeAllSquidModeConfigurations.
        /// </summary>
        public void subscribeAllSquidModeConfigurationsAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeAllSquidModeConfigurationsOperationCompleted == null)) {
                this.subscribeAllSquidModeConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllSquidModeConfigurationsOperationCompleted);
            }
            this.InvokeAsync("subscribeAllSquidModeConfigurations", new object[] {
                        arg0,
                        arg1}, this.subscribeAllSquidModeConfigurationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion of the void operation; it carries no result, only an error or a
        /// cancellation.
        /// </summary>
        private void OnsubscribeAllSquidModeConfigurationsOperationCompleted(object arg) {
            if ((this.subscribeAllSquidModeConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AsyncCompletedEventArgs suffices because the reply carries no value.
                this.subscribeAllSquidModeConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one object, so the return is an XmlElement named return rather than an array
        /// wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public decoratorInfo getDecoratorInfo(sessionId arg0, objectId arg1) {
            // The two arguments are the session and the id of the decorator to describe.
            object[] results = this.Invoke("getDecoratorInfo", new object[] {
                        arg0,
                        arg1});
            // The single reply part is cast to decoratorInfo; if it is null, callers get null.
            return ((decoratorInfo)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getDecoratorInfoAsync(sessionId arg0, objectId arg1) {
            this.getDecoratorInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Binds the getDecoratorInfo callback on the first asynchronous call.
        /// </summary>
        public void getDecoratorInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getDecoratorInfoOperationCompleted == null)) {
                this.getDecoratorInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDecoratorInfoOperationCompleted);
            }
            this.InvokeAsync("getDecoratorInfo", new object[] {
                        arg0,
                        arg1}, this.getDecoratorInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to getDecoratorInfoCompleted when a handler is present.
        /// </summary>
        private void OngetDecoratorInfoOperationCompleted(object arg) {
            if ((this.getDecoratorInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive Results and expose the decoratorInfo from them.
                this.getDecoratorInfoCompleted(this, new getDecoratorInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike listAllWindows, this returns bare object ids, not windowWrapper objects.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listWindows(sessionId arg0) {
            // Only the session is sent.
            object[] results = this.Invoke("listWindows", new object[] {
                        arg0});
            // The ids are read from reply part 0.
            return ((objectId[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void listWindowsAsync(sessionId arg0) {
            this.listWindowsAsync(arg0, null);
        }
        
        /// <summary>
        /// Lazily creates the listWindows callback and starts the request.
        /// </summary>
        public void listWindowsAsync(sessionId arg0, object userState) {
            if ((this.listWindowsOperationCompleted == null)) {
                this.listWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistWindowsOperationCompleted);
            }
            this.InvokeAsync("listWindows", new object[] {
                        arg0}, this.listWindowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises listWindowsCompleted with the raw results when anyone listens.
        /// </summary>
        private void OnlistWindowsOperationCompleted(object arg) {
            if ((this.listWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listWindowsCompleted(this, new listWindowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes an id array and returns an applicationInfo array, both serialized as unqualified
        /// item lists.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public applicationInfo[] getApplicationsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // The whole id array goes as one positional parameter after the session.
            object[] results = this.Invoke("getApplicationsInfo", new object[] {
                        arg0,
                        arg1});
            // The reply is cast to applicationInfo[]. Nothing on the client matches its entries to
            // the requested ids.
            return ((applicationInfo[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getApplicationsInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getApplicationsInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The same lazy-delegate and InvokeAsync pattern as the other asynchronous methods, for
        /// getApplicationsInfo.
        /// </summary>
        public void getApplicationsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getApplicationsInfoOperationCompleted == null)) {
                this.getApplicationsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetApplicationsInfoOperationCompleted);
            }
            this.InvokeAsync("getApplicationsInfo", new object[] {
                        arg0,
                        arg1}, this.getApplicationsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that wraps Results in getApplicationsInfoCompletedEventArgs.
        /// </summary>
        private void OngetApplicationsInfoOperationCompleted(object arg) {
            if ((this.getApplicationsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getApplicationsInfoCompleted(this, new getApplicationsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation taking the session and a string list.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribePerspectivePool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The string array is sent as a single parameter; an empty array still produces the
            // parameter element, with no items in it.
            this.Invoke("unsubscribePerspectivePool", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void unsubscribePerspectivePoolAsync(sessionId arg0, string[] arg1) {
            this.unsubscribePerspectivePoolAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Starts unsubscribePerspectivePool without blocking, reusing the cached callback.
        /// </summary>
        public void unsubscribePerspectivePoolAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribePerspectivePoolOperationCompleted == null)) {
                this.unsubscribePerspectivePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribePerspectivePoolOperationCompleted);
            }
            this.InvokeAsync("unsubscribePerspectivePool", new object[] {
                        arg0,
                        arg1}, this.unsubscribePerspectivePoolOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion of a void call; check Error to learn whether it failed.
        /// </summary>
        private void OnunsubscribePerspectivePoolOperationCompleted(object arg) {
            if ((this.unsubscribePerspectivePoolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribePerspectivePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends three separate arrays after the session. Each is serialized as its own list of
        /// item elements, and any pairing between entries of different arrays is left to the
        /// service.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setConfigurationsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] configurationInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The order must stay ids, infos, strings, because Invoke maps the arguments by
            // position. An array in the wrong slot fails at serialization rather than at compile
            // time, since the array holds plain objects.
            this.Invoke("setConfigurationsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void setConfigurationsInfoAsync(sessionId arg0, objectId[] arg1, configurationInfo[] arg2, string[] arg3) {
            this.setConfigurationsInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Forwards all four arguments and the state to InvokeAsync after ensuring the callback
        /// exists.
        /// </summary>
        public void setConfigurationsInfoAsync(sessionId arg0, objectId[] arg1, configurationInfo[] arg2, string[] arg3, object userState) {
            if ((this.setConfigurationsInfoOperationCompleted == null)) {
                this.setConfigurationsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetConfigurationsInfoOperationCompleted);
            }
            this.InvokeAsync("setConfigurationsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setConfigurationsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses AsyncCompletedEventArgs because setConfigurationsInfo returns nothing.
        /// </summary>
        private void OnsetConfigurationsInfoOperationCompleted(object arg) {
            if ((this.setConfigurationsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setConfigurationsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two detail objects and returns the id of the template the service reports.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createBorderDecoratorTemplate(sessionId arg0, decoratorInfo arg1, borderDecoratorDetail arg2) {
            // The three arguments are the session, the decorator info and the border detail, in
            // that order.
            object[] results = this.Invoke("createBorderDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The single reply part is the new id; a null part gives a null id.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void createBorderDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, borderDecoratorDetail arg2) {
            this.createBorderDecoratorTemplateAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Lazily binds the createBorderDecoratorTemplate callback and starts the call.
        /// </summary>
        public void createBorderDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, borderDecoratorDetail arg2, object userState) {
            if ((this.createBorderDecoratorTemplateOperationCompleted == null)) {
                this.createBorderDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateBorderDecoratorTemplateOperationCompleted);
            }
            this.InvokeAsync("createBorderDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createBorderDecoratorTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that passes Results on so the event args can expose the returned id.
        /// </summary>
        private void OncreateBorderDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createBorderDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createBorderDecoratorTemplateCompleted(this, new createBorderDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one config object and returns an id from reply part 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId addSourceRoutingConfig(sessionId arg0, sourceRoutingConfigInfo arg1) {
            object[] results = this.Invoke("addSourceRoutingConfig", new object[] {
                        arg0,
                        arg1});
            // Cast to objectId; a null part casts to null.
            return ((objectId)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void addSourceRoutingConfigAsync(sessionId arg0, sourceRoutingConfigInfo arg1) {
            this.addSourceRoutingConfigAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Starts addSourceRoutingConfig in the background with the cached callback.
        /// </summary>
        public void addSourceRoutingConfigAsync(sessionId arg0, sourceRoutingConfigInfo arg1, object userState) {
            if ((this.addSourceRoutingConfigOperationCompleted == null)) {
                this.addSourceRoutingConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddSourceRoutingConfigOperationCompleted);
            }
            this.InvokeAsync("addSourceRoutingConfig", new object[] {
                        arg0,
                        arg1}, this.addSourceRoutingConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises addSourceRoutingConfigCompleted with the results, the error, the cancellation
        /// flag and the state.
        /// </summary>
        private void OnaddSourceRoutingConfigOperationCompleted(object arg) {
            if ((this.addSourceRoutingConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addSourceRoutingConfigCompleted(this, new addSourceRoutingConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool read from the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeUser(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("removeUser", new object[] {
                        arg0,
                        arg1});
            // Unboxing to bool differs from the reference casts: a null reply part throws
            // NullReferenceException, and a non-bool part throws InvalidCastException.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void removeUserAsync(sessionId arg0, objectId arg1) {
            this.removeUserAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Lazily binds the removeUser callback and starts the request.
        /// </summary>
        public void removeUserAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.removeUserOperationCompleted == null)) {
                this.removeUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveUserOperationCompleted);
            }
            this.InvokeAsync("removeUser", new object[] {
                        arg0,
                        arg1}, this.removeUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome; the boolean is reached through removeUserCompletedEventArgs.
        /// </summary>
        private void OnremoveUserOperationCompleted(object arg) {
            if ((this.removeUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeUserCompleted(this, new removeUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like setConfigurationsInfo, this sends three independent arrays in fixed order after the
        /// session.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setVideoSourcesDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] videoSourceDetail[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Positional packing: ids, details, strings. Swapping the arrays would send the wrong
            // types in the wrong slots.
            this.Invoke("setVideoSourcesDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void setVideoSourcesDetailAsync(sessionId arg0, objectId[] arg1, videoSourceDetail[] arg2, string[] arg3) {
            this.setVideoSourcesDetailAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Sends all four arguments asynchronously after ensuring the callback exists.
        /// </summary>
        public void setVideoSourcesDetailAsync(sessionId arg0, objectId[] arg1, videoSourceDetail[] arg2, string[] arg3, object userState) {
            if ((this.setVideoSourcesDetailOperationCompleted == null)) {
                this.setVideoSourcesDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetVideoSourcesDetailOperationCompleted);
            }
            this.InvokeAsync("setVideoSourcesDetail", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setVideoSourcesDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void completion; only the error, the cancellation flag and the state reach the handler.
        /// </summary>
        private void OnsetVideoSourcesDetailOperationCompleted(object arg) {
            if ((this.setVideoSourcesDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setVideoSourcesDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a single sourceInfo2 object for the given id.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public sourceInfo2 getSourceInfo2(sessionId arg0, objectId arg1) {
            object[] results = this.Invoke("getSourceInfo2", new object[] {
                        arg0,
                        arg1});
            // Cast from reply part 0; a null part comes back as null.
            return ((sourceInfo2)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void getSourceInfo2Async(sessionId arg0, objectId arg1) {
            this.getSourceInfo2Async(arg0, arg1, null);
        }
        
        /// <summary>
        /// Binds the getSourceInfo2 callback on first use and starts the call.
        /// </summary>
        public void getSourceInfo2Async(sessionId arg0, objectId arg1, object userState) {
            if ((this.getSourceInfo2OperationCompleted == null)) {
                this.getSourceInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSourceInfo2OperationCompleted);
            }
            this.InvokeAsync("getSourceInfo2", new object[] {
                        arg0,
                        arg1}, this.getSourceInfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in getSourceInfo2CompletedEventArgs when a handler is attached.
        /// </summary>
        private void OngetSourceInfo2OperationCompleted(object arg) {
            if ((this.getSourceInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSourceInfo2Completed(this, new getSourceInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a single property info object for one id, together with a string list.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSystemPropertyInfo(sessionId arg0, objectId arg1, systemPropertyInfo arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Argument order is session, id, info, strings; there is no return part to read.
            this.Invoke("setSystemPropertyInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void setSystemPropertyInfoAsync(sessionId arg0, objectId arg1, systemPropertyInfo arg2, string[] arg3) {
            this.setSystemPropertyInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Starts setSystemPropertyInfo without blocking.
        /// </summary>
        public void setSystemPropertyInfoAsync(sessionId arg0, objectId arg1, systemPropertyInfo arg2, string[] arg3, object userState) {
            if ((this.setSystemPropertyInfoOperationCompleted == null)) {
                this.setSystemPropertyInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSystemPropertyInfoOperationCompleted);
            }
            this.InvokeAsync("setSystemPropertyInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSystemPropertyInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void completion for setSystemPropertyInfo; a failure shows only in Error.
        /// </summary>
        private void OnsetSystemPropertyInfoOperationCompleted(object arg) {
            if ((this.setSystemPropertyInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setSystemPropertyInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session value and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAll(sessionId arg0) {
            // Blocks until the reply arrives; a fault is raised as an exception.
            this.Invoke("unsubscribeAll", new object[] {
                        arg0});
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void unsubscribeAllAsync(sessionId arg0) {
            this.unsubscribeAllAsync(arg0, null);
        }
        
        /// <summary>
        /// Lazily binds the unsubscribeAll callback and starts the request.
        /// </summary>
        public void unsubscribeAllAsync(sessionId arg0, object userState) {
            if ((this.unsubscribeAllOperationCompleted == null)) {
                this.unsubscribeAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllOperationCompleted);
            }
            this.InvokeAsync("unsubscribeAll", new object[] {
                        arg0}, this.unsubscribeAllOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion of unsubscribeAll through AsyncCompletedEventArgs.
        /// </summary>
        private void OnunsubscribeAllOperationCompleted(object arg) {
            if ((this.unsubscribeAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.unsubscribeAllCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends three strings after the session. All three have the same type, so swapping them
        /// compiles but sends values to the wrong remote parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void changeUserPassword(sessionId arg0, string arg1, string arg2, string arg3) {
            // The strings go as separate elements in the request body, in parameter order.
            this.Invoke("changeUserPassword", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void changeUserPasswordAsync(sessionId arg0, string arg1, string arg2, string arg3) {
            this.changeUserPasswordAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Follows the same cached-delegate pattern as the other asynchronous methods, keyed to
        /// changeUserPassword.
        /// </summary>
        public void changeUserPasswordAsync(sessionId arg0, string arg1, string arg2, string arg3, object userState) {
            if ((this.changeUserPasswordOperationCompleted == null)) {
                this.changeUserPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeUserPasswordOperationCompleted);
            }
            // Forwards the three strings in the same order as the blocking form, then returns at
            // once.
            this.InvokeAsync("changeUserPassword", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.changeUserPasswordOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591

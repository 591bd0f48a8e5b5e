#pragma warning disable 1591

namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// RPC style with literal use wraps the request and response parameters in elements named
        /// after the operation, in the namespace given here. The empty action argument sends an
        /// empty SOAPAction. The return array arrives as a return element holding unqualified item
        /// elements, and the arg1 objectId array is written with item children in the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public configurationInfo[] getConfigurationsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Invoke finds the method of this class whose name matches this string and reads that
            // method's SOAP attributes, so the string has to follow any rename of the C# method.
            // The object array must list the parameters in declaration order. The call blocks
            // until the reply arrives and throws on a SOAP fault or a transport error.
            object[] results = this.Invoke("getConfigurationsInfo", new object[] {
                        arg0,
                        arg1});
            // Slot zero of the results holds the deserialized return value, and this operation has
            // no out or ref parameters to fill any further slots. The cast relies on the return
            // attributes above, which make the serializer produce a configurationInfo array.
            return ((configurationInfo[])(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState, so this call carries no state value that CancelAsync or a
        /// completion subscriber could use to tell it apart from other calls.
        /// </summary>
        public void getConfigurationsInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getConfigurationsInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// The delegate is built on the first async call and cached in the field, so later calls
        /// reuse one handler instance. InvokeAsync returns at once and posts the outcome to
        /// OngetConfigurationsInfoOperationCompleted through the synchronization context that was
        /// current when the call started; on a UI thread, the handler therefore runs on that
        /// thread. A non-null userState must not match the state of a call that is still pending.
        /// </summary>
        public void getConfigurationsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getConfigurationsInfoOperationCompleted == null)) {
                this.getConfigurationsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetConfigurationsInfoOperationCompleted);
            }
            this.InvokeAsync("getConfigurationsInfo", new object[] {
                        arg0,
                        arg1}, this.getConfigurationsInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reads the event only at completion, so a subscriber added after the call starts but
        /// before it finishes still receives the outcome. With no subscriber, the result is dropped
        /// silently.
        /// </summary>
        private void OngetConfigurationsInfoOperationCompleted(object arg) {
            if ((this.getConfigurationsInfoCompleted != null)) {
                // The cast holds because InvokeAsync hands this callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through unread, so a fault reaches the subscriber in Error and is
                // not thrown on this thread.
                this.getConfigurationsInfoCompleted(this, new getConfigurationsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation, so it has no return attributes; the arg1 strings are sent as
        /// unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeAllPerspectives(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Discards the results array. The call still blocks and throws on a fault, so
            // returning normally is the only sign that the operation succeeded.
            this.Invoke("subscribeAllPerspectives", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <summary>
        /// Same forwarding as the other two-argument overloads: a null userState.
        /// </summary>
        public void subscribeAllPerspectivesAsync(sessionId arg0, string[] arg1) {
            this.subscribeAllPerspectivesAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Same lazy creation and caching of the callback delegate, here for
        /// subscribeAllPerspectivesOperationCompleted.
        /// </summary>
        public void subscribeAllPerspectivesAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeAllPerspectivesOperationCompleted == null)) {
                this.subscribeAllPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeAllPerspectivesOperationCompleted);
            }
            this.InvokeAsync("subscribeAllPerspectives", new object[] {
                        arg0,
                        arg1}, this.subscribeAllPerspectivesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when subscribeAllPerspectivesAsync started
        /// the call.
        /// </summary>
        private void OnsubscribeAllPerspectivesOperationCompleted(object arg) {
            if ((this.subscribeAllPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // There is no return value to carry, so the plain AsyncCompletedEventArgs reports
                // only the error, the cancellation flag and the userState.
                this.subscribeAllPerspectivesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single returned object uses XmlElementAttribute rather than an array wrapper, so the
        /// reply has one return element, which is deserialized into sourceRoutingConfigInfo. Here
        /// arg1 is a single objectId, not an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public sourceRoutingConfigInfo getSourceRoutingConfigInfo(sessionId arg0, objectId arg1) {
            // The operation name string must match this method's name for Invoke to find its
            // attributes.
            object[] results = this.Invoke("getSourceRoutingConfigInfo", new object[] {
                        arg0,
                        arg1});
            // Casts slot zero of the reply to sourceRoutingConfigInfo.
            return ((sourceRoutingConfigInfo)(results[0]));
        }
        
        public void getSourceRoutingConfigInfoAsync(sessionId arg0, objectId arg1) {
            this.getSourceRoutingConfigInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Caches the callback on first use, then starts the call; the outcome goes to
        /// OngetSourceRoutingConfigInfoOperationCompleted.
        /// </summary>
        public void getSourceRoutingConfigInfoAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getSourceRoutingConfigInfoOperationCompleted == null)) {
                this.getSourceRoutingConfigInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSourceRoutingConfigInfoOperationCompleted);
            }
            this.InvokeAsync("getSourceRoutingConfigInfo", new object[] {
                        arg0,
                        arg1}, this.getSourceRoutingConfigInfoOperationCompleted, userState);
        }
        
        private void OngetSourceRoutingConfigInfoOperationCompleted(object arg) {
            if ((this.getSourceRoutingConfigInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args take the whole Results array, so the returned
                // sourceRoutingConfigInfo reaches the subscriber through them.
                this.getSourceRoutingConfigInfoCompleted(this, new getSourceRoutingConfigInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same array mapping as getConfigurationsInfo: an objectId array goes in and a return
        /// element with item children comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public perspectiveInfo[] getPerspectivesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Sends the session and the list of ids in that order; Invoke maps them by position.
            object[] results = this.Invoke("getPerspectivesInfo", new object[] {
                        arg0,
                        arg1});
            // Casts slot zero to perspectiveInfo[].
            return ((perspectiveInfo[])(results[0]));
        }
        
        public void getPerspectivesInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getPerspectivesInfoAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Uses its own cached delegate field, so completions of this operation never reach another
        /// operation's handler.
        /// </summary>
        public void getPerspectivesInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getPerspectivesInfoOperationCompleted == null)) {
                this.getPerspectivesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPerspectivesInfoOperationCompleted);
            }
            this.InvokeAsync("getPerspectivesInfo", new object[] {
                        arg0,
                        arg1}, this.getPerspectivesInfoOperationCompleted, userState);
        }
        
        private void OngetPerspectivesInfoOperationCompleted(object arg) {
            if ((this.getPerspectivesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results, Error, Cancelled and UserState into
                // getPerspectivesInfoCompletedEventArgs for subscribers.
                this.getPerspectivesInfoCompleted(this, new getPerspectivesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three arrays follow the session: objectId, tilerInfo2 and string. Each is written as its
        /// own list of unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setTilersInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] tilerInfo2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The four arguments are boxed into the array in declaration order, and a void reply
            // leaves nothing to read.
            this.Invoke("setTilersInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setTilersInfo2Async(sessionId arg0, objectId[] arg1, tilerInfo2[] arg2, string[] arg3) {
            this.setTilersInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Passes all four arguments plus userState on to InvokeAsync. The caller must not change
        /// the arrays until the call completes, because serialization may run after this method
        /// returns.
        /// </summary>
        public void setTilersInfo2Async(sessionId arg0, objectId[] arg1, tilerInfo2[] arg2, string[] arg3, object userState) {
            if ((this.setTilersInfo2OperationCompleted == null)) {
                this.setTilersInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetTilersInfo2OperationCompleted);
            }
            this.InvokeAsync("setTilersInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setTilersInfo2OperationCompleted, userState);
        }
        
        private void OnsetTilersInfo2OperationCompleted(object arg) {
            if ((this.setTilersInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the subscriber receives AsyncCompletedEventArgs without
                // results.
                this.setTilersInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a string, a rectangleInfo array and a dimensionInfo after the session, and reads
        /// the reply's single return element as an objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId saveTilingAsGrid(sessionId arg0, string arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] rectangleInfo[] arg2, dimensionInfo arg3) {
            // Invoke serializes arg2 as item elements and arg3 as one element, matching the
            // parameter attributes.
            object[] results = this.Invoke("saveTilingAsGrid", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The objectId in slot zero is what the service returns for this call.
            return ((objectId)(results[0]));
        }
        
        public void saveTilingAsGridAsync(sessionId arg0, string arg1, rectangleInfo[] arg2, dimensionInfo arg3) {
            this.saveTilingAsGridAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Caches the callback once, then starts the four-argument call.
        /// </summary>
        public void saveTilingAsGridAsync(sessionId arg0, string arg1, rectangleInfo[] arg2, dimensionInfo arg3, object userState) {
            if ((this.saveTilingAsGridOperationCompleted == null)) {
                this.saveTilingAsGridOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveTilingAsGridOperationCompleted);
            }
            this.InvokeAsync("saveTilingAsGrid", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.saveTilingAsGridOperationCompleted, userState);
        }
        
        private void OnsaveTilingAsGridOperationCompleted(object arg) {
            if ((this.saveTilingAsGridCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The objectId result is passed to subscribers inside
                // saveTilingAsGridCompletedEventArgs.
                this.saveTilingAsGridCompleted(this, new saveTilingAsGridCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two strings and an objectId after the session and returns one objectId read from
        /// the return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findSystemPropertyByName(sessionId arg0, string arg1, objectId arg2, string arg3) {
            // The order here, string then objectId then string, must match the parameter list,
            // because Invoke pairs values with parameters by position.
            object[] results = this.Invoke("findSystemPropertyByName", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // Casts slot zero to objectId.
            return ((objectId)(results[0]));
        }
        
        public void findSystemPropertyByNameAsync(sessionId arg0, string arg1, objectId arg2, string arg3) {
            this.findSystemPropertyByNameAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Cached delegate, then the asynchronous call with the same four arguments.
        /// </summary>
        public void findSystemPropertyByNameAsync(sessionId arg0, string arg1, objectId arg2, string arg3, object userState) {
            if ((this.findSystemPropertyByNameOperationCompleted == null)) {
                this.findSystemPropertyByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSystemPropertyByNameOperationCompleted);
            }
            this.InvokeAsync("findSystemPropertyByName", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.findSystemPropertyByNameOperationCompleted, userState);
        }
        
        private void OnfindSystemPropertyByNameOperationCompleted(object arg) {
            if ((this.findSystemPropertyByNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the objectId result to subscribers.
                this.findSystemPropertyByNameCompleted(this, new findSystemPropertyByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// After the session come two objectIds and four ints. The ints are value types and are
        /// boxed when placed in the argument array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void openPerspectiveOnDisplay(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            // Seven positional arguments; swapping any two ints would still compile but would send
            // the values in the wrong parameter slots.
            this.Invoke("openPerspectiveOnDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6});
        }
        
        public void openPerspectiveOnDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6) {
            this.openPerspectiveOnDisplayAsync(arg0, arg1, arg2, arg3, arg4, arg5, arg6, null);
        }
        
        /// <summary>
        /// Passes the seven arguments unchanged to InvokeAsync together with userState.
        /// </summary>
        public void openPerspectiveOnDisplayAsync(sessionId arg0, objectId arg1, objectId arg2, int arg3, int arg4, int arg5, int arg6, object userState) {
            if ((this.openPerspectiveOnDisplayOperationCompleted == null)) {
                this.openPerspectiveOnDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnopenPerspectiveOnDisplayOperationCompleted);
            }
            this.InvokeAsync("openPerspectiveOnDisplay", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.openPerspectiveOnDisplayOperationCompleted, userState);
        }
        
        private void OnopenPerspectiveOnDisplayOperationCompleted(object arg) {
            if ((this.openPerspectiveOnDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports completion without a result, since the operation is void.
                this.openPerspectiveOnDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parallel to setWindowsInfo2 but takes windowInfo3 elements. Each array parameter is
        /// written as unqualified item elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWindowsInfo3(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] windowInfo3[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Blocks until the reply arrives, and throws if the service returns a fault.
            this.Invoke("setWindowsInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setWindowsInfo3Async(sessionId arg0, objectId[] arg1, windowInfo3[] arg2, string[] arg3) {
            this.setWindowsInfo3Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Uses its own delegate field, which is separate from the one for setWindowsInfo2.
        /// </summary>
        public void setWindowsInfo3Async(sessionId arg0, objectId[] arg1, windowInfo3[] arg2, string[] arg3, object userState) {
            if ((this.setWindowsInfo3OperationCompleted == null)) {
                this.setWindowsInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWindowsInfo3OperationCompleted);
            }
            this.InvokeAsync("setWindowsInfo3", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWindowsInfo3OperationCompleted, userState);
        }
        
        private void OnsetWindowsInfo3OperationCompleted(object arg) {
            if ((this.setWindowsInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the plain AsyncCompletedEventArgs is raised.
                this.setWindowsInfo3Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns one logoDecoratorDetail, read from the reply's return element, for the objectId
        /// in arg1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public logoDecoratorDetail getLogoDecoratorDetail(sessionId arg0, objectId arg1) {
            // Two arguments in declaration order: the session, then the id.
            object[] results = this.Invoke("getLogoDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // Casts slot zero to logoDecoratorDetail.
            return ((logoDecoratorDetail)(results[0]));
        }
        
        public void getLogoDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getLogoDecoratorDetailAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Cached callback, then the asynchronous call.
        /// </summary>
        public void getLogoDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getLogoDecoratorDetailOperationCompleted == null)) {
                this.getLogoDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLogoDecoratorDetailOperationCompleted);
            }
            this.InvokeAsync("getLogoDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getLogoDecoratorDetailOperationCompleted, userState);
        }
        
        private void OngetLogoDecoratorDetailOperationCompleted(object arg) {
            if ((this.getLogoDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The logoDecoratorDetail result travels inside the typed completion args.
                this.getLogoDecoratorDetailCompleted(this, new getLogoDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as setWindowsInfo3 but with windowInfo2 elements; the two are distinct
        /// operations on the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setWindowsInfo2(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] windowInfo2[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // The reply is void; this call only completes or throws.
            this.Invoke("setWindowsInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        public void setWindowsInfo2Async(sessionId arg0, objectId[] arg1, windowInfo2[] arg2, string[] arg3) {
            this.setWindowsInfo2Async(arg0, arg1, arg2, arg3, null);
        }
        
        /// <summary>
        /// Has its own cached delegate, separate from setWindowsInfo3's.
        /// </summary>
        public void setWindowsInfo2Async(sessionId arg0, objectId[] arg1, windowInfo2[] arg2, string[] arg3, object userState) {
            if ((this.setWindowsInfo2OperationCompleted == null)) {
                this.setWindowsInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetWindowsInfo2OperationCompleted);
            }
            this.InvokeAsync("setWindowsInfo2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setWindowsInfo2OperationCompleted, userState);
        }
        
        private void OnsetWindowsInfo2OperationCompleted(object arg) {
            if ((this.setWindowsInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event without results.
                this.setWindowsInfo2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the session and returns an array of localeInfo wrapped in a return element
        /// with item children.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public localeInfo[] listLocalesSupportedByNGP(sessionId arg0) {
            // The argument array still needs one element, because the parameter list has one
            // entry.
            object[] results = this.Invoke("listLocalesSupportedByNGP", new object[] {
                        arg0});
            // Casts slot zero to localeInfo[].
            return ((localeInfo[])(results[0]));
        }
        
        public void listLocalesSupportedByNGPAsync(sessionId arg0) {
            this.listLocalesSupportedByNGPAsync(arg0, null);
        }
        
        /// <summary>
        /// Starts the one-argument call after caching the callback.
        /// </summary>
        public void listLocalesSupportedByNGPAsync(sessionId arg0, object userState) {
            if ((this.listLocalesSupportedByNGPOperationCompleted == null)) {
                this.listLocalesSupportedByNGPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistLocalesSupportedByNGPOperationCompleted);
            }
            this.InvokeAsync("listLocalesSupportedByNGP", new object[] {
                        arg0}, this.listLocalesSupportedByNGPOperationCompleted, userState);
        }
        
        private void OnlistLocalesSupportedByNGPOperationCompleted(object arg) {
            if ((this.listLocalesSupportedByNGPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The locale array reaches subscribers through the typed args.
                this.listLocalesSupportedByNGPCompleted(this, new listLocalesSupportedByNGPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four values follow the session, in the order objectId, string, objectId, string. The
        /// operation is void.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unbindSystemProperty(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            // Positional mapping means the two objectIds and the two strings must stay in this
            // order.
            this.Invoke("unbindSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
        }
        
        public void unbindSystemPropertyAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            this.unbindSystemPropertyAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <summary>
        /// Forwards the five arguments and userState to InvokeAsync.
        /// </summary>
        public void unbindSystemPropertyAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4, object userState) {
            if ((this.unbindSystemPropertyOperationCompleted == null)) {
                this.unbindSystemPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunbindSystemPropertyOperationCompleted);
            }
            this.InvokeAsync("unbindSystemProperty", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.unbindSystemPropertyOperationCompleted, userState);
        }
        
        private void OnunbindSystemPropertyOperationCompleted(object arg) {
            if ((this.unbindSystemPropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion, so there are no results to wrap.
                this.unbindSystemPropertyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up by a single string after the session and returns one objectId.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findSystemProperty(sessionId arg0, string arg1) {
            // Sends the session and the string.
            object[] results = this.Invoke("findSystemProperty", new object[] {
                        arg0,
                        arg1});
            // Casts slot zero to objectId.
            return ((objectId)(results[0]));
        }
        
        public void findSystemPropertyAsync(sessionId arg0, string arg1) {
            this.findSystemPropertyAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Has its own cached callback, separate from findSystemPropertyByName's.
        /// </summary>
        public void findSystemPropertyAsync(sessionId arg0, string arg1, object userState) {
            if ((this.findSystemPropertyOperationCompleted == null)) {
                this.findSystemPropertyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSystemPropertyOperationCompleted);
            }
            this.InvokeAsync("findSystemProperty", new object[] {
                        arg0,
                        arg1}, this.findSystemPropertyOperationCompleted, userState);
        }
        
        private void OnfindSystemPropertyOperationCompleted(object arg) {
            if ((this.findSystemPropertyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The objectId result is wrapped in findSystemPropertyCompletedEventArgs.
                this.findSystemPropertyCompleted(this, new findSystemPropertyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two objectIds follow the session; the reply is void.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bringDecoratorToFront(sessionId arg0, objectId arg1, objectId arg2) {
            // Invoke maps arg1 and arg2 by position, so the order of the two ids matters.
            this.Invoke("bringDecoratorToFront", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        public void bringDecoratorToFrontAsync(sessionId arg0, objectId arg1, objectId arg2) {
            this.bringDecoratorToFrontAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Cached delegate, then the three-argument asynchronous call.
        /// </summary>
        public void bringDecoratorToFrontAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            if ((this.bringDecoratorToFrontOperationCompleted == null)) {
                this.bringDecoratorToFrontOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbringDecoratorToFrontOperationCompleted);
            }
            this.InvokeAsync("bringDecoratorToFront", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.bringDecoratorToFrontOperationCompleted, userState);
        }
        
        private void OnbringDecoratorToFrontOperationCompleted(object arg) {
            if ((this.bringDecoratorToFrontCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completes without a result.
                this.bringDecoratorToFrontCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one objectId and an objectId array, and reads a single boolean return element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool removeDisplets(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg2) {
            // Passes the session, the single id and the array, in that order.
            object[] results = this.Invoke("removeDisplets", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The cast unboxes the deserialized value, so slot zero must hold a boxed bool.
            return ((bool)(results[0]));
        }
        
        public void removeDispletsAsync(sessionId arg0, objectId arg1, objectId[] arg2) {
            this.removeDispletsAsync(arg0, arg1, arg2, null);
        }
        
        /// <summary>
        /// Starts the call after caching the callback.
        /// </summary>
        public void removeDispletsAsync(sessionId arg0, objectId arg1, objectId[] arg2, object userState) {
            if ((this.removeDispletsOperationCompleted == null)) {
                this.removeDispletsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDispletsOperationCompleted);
            }
            this.InvokeAsync("removeDisplets", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.removeDispletsOperationCompleted, userState);
        }
        
        private void OnremoveDispletsOperationCompleted(object arg) {
            if ((this.removeDispletsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean result reaches subscribers inside removeDispletsCompletedEventArgs.
                this.removeDispletsCompleted(this, new removeDispletsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the session and one string. The operation is void, so success shows only as a
        /// normal return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void bindSession(sessionId arg0, string arg1) {
            // The reply carries no value, and the results array is not kept.
            this.Invoke("bindSession", new object[] {
                        arg0,
                        arg1});
        }
        
        public void bindSessionAsync(sessionId arg0, string arg1) {
            this.bindSessionAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Cached callback, then the two-argument asynchronous call.
        /// </summary>
        public void bindSessionAsync(sessionId arg0, string arg1, object userState) {
            if ((this.bindSessionOperationCompleted == null)) {
                this.bindSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbindSessionOperationCompleted);
            }
            this.InvokeAsync("bindSession", new object[] {
                        arg0,
                        arg1}, this.bindSessionOperationCompleted, userState);
        }
        
        private void OnbindSessionOperationCompleted(object arg) {
            if ((this.bindSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion with error, cancellation and userState only.
                this.bindSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as findSystemProperty, with its own operation name: a single string in, one
        /// objectId out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId findSystemVariable(sessionId arg0, string arg1) {
            // The operation name must match this method's name for Invoke to resolve its
            // attributes.
            object[] results = this.Invoke("findSystemVariable", new object[] {
                        arg0,
                        arg1});
            // Casts slot zero to objectId.
            return ((objectId)(results[0]));
        }
        
        public void findSystemVariableAsync(sessionId arg0, string arg1) {
            this.findSystemVariableAsync(arg0, arg1, null);
        }
        
        /// <summary>
        /// Builds the callback once and reuses it for later calls to this operation.
        /// </summary>
        public void findSystemVariableAsync(sessionId arg0, string arg1, object userState) {
            if ((this.findSystemVariableOperationCompleted == null)) {
                this.findSystemVariableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindSystemVariableOperationCompleted);
            }
            this.InvokeAsync("findSystemVariable", new object[] {
                        arg0,
                        arg1}, this.findSystemVariableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called through the synchronization context captured when findSystemVariableAsync started
        /// the call.
        /// </summary>
        private void OnfindSystemVariableOperationCompleted(object arg) {
            if ((this.findSystemVariableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the objectId result, or the error, to subscribers through
                // findSystemVariableCompletedEventArgs.
                this.findSystemVariableCompleted(this, new findSystemVariableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591

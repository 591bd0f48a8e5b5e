/*
 * Client proxy methods for a SOAP service that expose remote operations to callers in two ways.
 * The blocking form hands its arguments to the base class's Invoke and casts the first decoded
 * reply part to the return type. The async form passes the same argument array to InvokeAsync
 * together with a completion callback. Each operation creates that callback once, stores it in its
 * own field and reuses it afterwards. When the call finishes, a private handler turns the raw
 * InvokeCompletedEventArgs into the operation's Completed event, and raises it only if a handler
 * is attached.
 */
namespace WebServicesApp.PerspectiveMgtAPIImpl {
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void shareApplicationOnDisplay2Async(sessionId arg0, objectId arg1, objectId arg2, double arg3, double arg4, double arg5, double arg6, object userState) {
            // The callback delegate is built only on the first async call, because the null check
            // skips creation once the field is set. Later calls reuse the same delegate instead of
            // allocating a new one each time.
            if ((this.shareApplicationOnDisplay2OperationCompleted == null)) {
                // The delegate is bound to this instance's handler, so completions of this
                // operation always come back to the same proxy object that started them.
                this.shareApplicationOnDisplay2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnshareApplicationOnDisplay2OperationCompleted);
            }
            // The seven arguments go into the array in parameter order: the session, two object
            // ids, then the four doubles passed through unchanged. The base class serializes them
            // by position against the operation's declared parameters, so reordering this array
            // changes what the service receives.
            this.InvokeAsync("shareApplicationOnDisplay2", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4,
                        arg5,
                        arg6}, this.shareApplicationOnDisplay2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the call started by InvokeAsync finishes, through the callback stored above.
        /// Its argument is the InvokeCompletedEventArgs that InvokeAsync builds, which is why the
        /// cast below holds.
        /// </summary>
        private void OnshareApplicationOnDisplay2OperationCompleted(object arg) {
            // If no handler is attached to the completed event, the outcome is dropped without
            // anyone observing it, including any error.
            if ((this.shareApplicationOnDisplay2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded. This operation has no return
                // value, so the plain AsyncCompletedEventArgs is enough and invokeArgs.Results is
                // never read.
                this.shareApplicationOnDisplay2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public statusLabelDecoratorDetail[] getStatusLabelDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Invoke builds the SOAP request, sends it and blocks the calling thread until the
            // reply is parsed. An error reply or a transport failure surfaces as an exception
            // here, not as a null result. The name string must equal this method's own name,
            // because the protocol finds the method's SOAP and XML attributes by that name.
            object[] results = this.Invoke("getStatusLabelDecoratorsDetail", new object[] {
                        arg0,
                        arg1});
            // Invoke returns the decoded reply parts in order, and with no out parameters the only
            // part is the return value. Because of the return attributes, the reply's return
            // element holds unqualified item children, and each one becomes a
            // statusLabelDecoratorDetail in this array.
            return ((statusLabelDecoratorDetail[])(results[0]));
        }
        
        /// <remarks/>
        public void getStatusLabelDecoratorsDetailAsync(sessionId arg0, objectId[] arg1) {
            // Passing null as userState means the completion event cannot tell this call apart
            // from other concurrent calls of the same operation by its state object.
            this.getStatusLabelDecoratorsDetailAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getStatusLabelDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
            // Same once-only callback creation as the other operations, with a field dedicated to
            // this operation so completions are not routed to another handler.
            if ((this.getStatusLabelDecoratorsDetailOperationCompleted == null)) {
                this.getStatusLabelDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusLabelDecoratorsDetailOperationCompleted);
            }
            // The argument array matches the blocking call's, so both paths send the same request.
            // userState is never sent to the service; it only comes back in the completion event
            // so the caller can match results to calls.
            this.InvokeAsync("getStatusLabelDecoratorsDetail", new object[] {
                        arg0,
                        arg1}, this.getStatusLabelDecoratorsDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on completion of the async call and forwards the outcome only when a handler is
        /// subscribed.
        /// </summary>
        private void OngetStatusLabelDecoratorsDetailOperationCompleted(object arg) {
            if ((this.getStatusLabelDecoratorsDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, the event args here are built from
                // invokeArgs.Results, so the handler receives the decoded reply along with the
                // error, cancellation flag and user state.
                this.getStatusLabelDecoratorsDetailCompleted(this, new getStatusLabelDecoratorsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void removeSnapshot(sessionId arg0, objectId arg1, objectId arg2) {
            // A void operation has no reply parts, so the array Invoke returns is ignored. The
            // call still blocks until the service answers and still throws if the service reports
            // an error.
            this.Invoke("removeSnapshot", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void removeSnapshotAsync(sessionId arg0, objectId arg1, objectId arg2) {
            // Convenience overload: forwards to the full overload with a null user state.
            this.removeSnapshotAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void removeSnapshotAsync(sessionId arg0, objectId arg1, objectId arg2, object userState) {
            // Creates this operation's completion callback on first use only.
            if ((this.removeSnapshotOperationCompleted == null)) {
                this.removeSnapshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSnapshotOperationCompleted);
            }
            // Session first, then the two object ids, in the same order as the blocking overload's
            // array. Swapping arg1 and arg2 compiles, because both are objectId, but sends each id
            // in the other's place.
            this.InvokeAsync("removeSnapshot", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.removeSnapshotOperationCompleted, userState);
        }
        
        private void OnremoveSnapshotOperationCompleted(object arg) {
            if ((this.removeSnapshotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion: the handler sees only error, cancellation and user state, with
                // no result to unpack.
                this.removeSnapshotCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void setSnapshotsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] snapshotInfo[] arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            // Each of the three arrays is written as its own element holding unqualified item
            // children, as the parameter attributes declare. The client sends them as given, so
            // any expected correspondence between their elements is up to the caller and the
            // service.
            this.Invoke("setSnapshotsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
        }
        
        /// <remarks/>
        public void setSnapshotsInfoAsync(sessionId arg0, objectId[] arg1, snapshotInfo[] arg2, string[] arg3) {
            // Forwards with a null user state, keeping the four arguments in their declared order.
            this.setSnapshotsInfoAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void setSnapshotsInfoAsync(sessionId arg0, objectId[] arg1, snapshotInfo[] arg2, string[] arg3, object userState) {
            // The once-only callback is kept in this operation's own field, which is why every
            // operation reads and writes a separate field.
            if ((this.setSnapshotsInfoOperationCompleted == null)) {
                this.setSnapshotsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSnapshotsInfoOperationCompleted);
            }
            // The four-argument order here must stay the same as in the blocking overload's array,
            // or the two paths would send different requests for the same parameters.
            this.InvokeAsync("setSnapshotsInfo", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.setSnapshotsInfoOperationCompleted, userState);
        }
        
        private void OnsetSnapshotsInfoOperationCompleted(object arg) {
            if ((this.setSnapshotsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // setSnapshotsInfo returns nothing, so completion reports only whether it failed
                // or was cancelled.
                this.setSnapshotsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public groupWrapper[] listAllGroups(sessionId arg0) {
            // Only the session is sent. It is still wrapped in an object array, because Invoke
            // takes every operation's parameters as object[].
            object[] results = this.Invoke("listAllGroups", new object[] {
                        arg0});
            // Casting null succeeds in C#, so a null slot in the reply reaches the caller as a
            // null array rather than an empty one.
            return ((groupWrapper[])(results[0]));
        }
        
        /// <remarks/>
        public void listAllGroupsAsync(sessionId arg0) {
            // Convenience overload with no user state.
            this.listAllGroupsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listAllGroupsAsync(sessionId arg0, object userState) {
            if ((this.listAllGroupsOperationCompleted == null)) {
                this.listAllGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllGroupsOperationCompleted);
            }
            // One-element argument array, the same one the blocking call sends.
            this.InvokeAsync("listAllGroups", new object[] {
                        arg0}, this.listAllGroupsOperationCompleted, userState);
        }
        
        private void OnlistAllGroupsOperationCompleted(object arg) {
            if ((this.listAllGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive Results, so the handler gets the group list once
                // the call completes.
                this.listAllGroupsCompleted(this, new listAllGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createGroup(sessionId arg0, string arg1) {
            // The group's name string is the second argument. Unlike the list operations, the
            // reply is a single element named return rather than an array wrapper with item
            // children.
            object[] results = this.Invoke("createGroup", new object[] {
                        arg0,
                        arg1});
            // The single reply part is cast straight to objectId; a missing value comes back as
            // null rather than as an exception from the cast.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createGroupAsync(sessionId arg0, string arg1) {
            // Forwards with null user state.
            this.createGroupAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void createGroupAsync(sessionId arg0, string arg1, object userState) {
            if ((this.createGroupOperationCompleted == null)) {
                this.createGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateGroupOperationCompleted);
            }
            // The argument order matches the blocking createGroup call.
            this.InvokeAsync("createGroup", new object[] {
                        arg0,
                        arg1}, this.createGroupOperationCompleted, userState);
        }
        
        private void OncreateGroupOperationCompleted(object arg) {
            if ((this.createGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are forwarded, so the handler can read the new group's id.
                this.createGroupCompleted(this, new createGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decoratorWrapper[] listAllDecorators(sessionId arg0) {
            // Session-only request, like listAllGroups, with the reply decoded as an array of
            // decoratorWrapper.
            object[] results = this.Invoke("listAllDecorators", new object[] {
                        arg0});
            // The first reply part is the decorator array; the same null pass-through as the other
            // array casts applies.
            return ((decoratorWrapper[])(results[0]));
        }
        
        /// <remarks/>
        public void listAllDecoratorsAsync(sessionId arg0) {
            this.listAllDecoratorsAsync(arg0, null);
        }
        
        /// <remarks/>
        public void listAllDecoratorsAsync(sessionId arg0, object userState) {
            if ((this.listAllDecoratorsOperationCompleted == null)) {
                this.listAllDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistAllDecoratorsOperationCompleted);
            }
            // The same single-element array as the blocking call.
            this.InvokeAsync("listAllDecorators", new object[] {
                        arg0}, this.listAllDecoratorsOperationCompleted, userState);
        }
        
        private void OnlistAllDecoratorsOperationCompleted(object arg) {
            if ((this.listAllDecoratorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives Results with the decorator list inside.
                this.listAllDecoratorsCompleted(this, new listAllDecoratorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectSystemVariablesInfo[] findBindings(sessionId arg0, string arg1, objectId arg2) {
            // A string sits between the session and the object id. Because the types differ, the
            // compiler rejects a swap of arg1 and arg2, but the array order must still follow the
            // parameter order.
            object[] results = this.Invoke("findBindings", new object[] {
                        arg0,
                        arg1,
                        arg2});
            // The reply is an array of objectSystemVariablesInfo taken from the first reply part.
            return ((objectSystemVariablesInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void findBindingsAsync(sessionId arg0, string arg1, objectId arg2) {
            // Forwards to the full overload with a null user state.
            this.findBindingsAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void findBindingsAsync(sessionId arg0, string arg1, objectId arg2, object userState) {
            if ((this.findBindingsOperationCompleted == null)) {
                this.findBindingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnfindBindingsOperationCompleted);
            }
            // Three arguments in the same order as the blocking findBindings.
            this.InvokeAsync("findBindings", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.findBindingsOperationCompleted, userState);
        }
        
        private void OnfindBindingsOperationCompleted(object arg) {
            if ((this.findBindingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed completion args carry Results for the handler.
                this.findBindingsCompleted(this, new findBindingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public proVNCDefaultSettingsInfo getProVNCDefaultSettingInfo(sessionId arg0) {
            // A query taking only the session, whose reply is one settings object rather than an
            // array.
            object[] results = this.Invoke("getProVNCDefaultSettingInfo", new object[] {
                        arg0});
            // The single return element is cast to the settings type.
            return ((proVNCDefaultSettingsInfo)(results[0]));
        }
        
        /// <remarks/>
        public void getProVNCDefaultSettingInfoAsync(sessionId arg0) {
            this.getProVNCDefaultSettingInfoAsync(arg0, null);
        }
        
        /// <remarks/>
        public void getProVNCDefaultSettingInfoAsync(sessionId arg0, object userState) {
            if ((this.getProVNCDefaultSettingInfoOperationCompleted == null)) {
                this.getProVNCDefaultSettingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProVNCDefaultSettingInfoOperationCompleted);
            }
            // Session-only request, identical to the blocking form.
            this.InvokeAsync("getProVNCDefaultSettingInfo", new object[] {
                        arg0}, this.getProVNCDefaultSettingInfoOperationCompleted, userState);
        }
        
        private void OngetProVNCDefaultSettingInfoOperationCompleted(object arg) {
            if ((this.getProVNCDefaultSettingInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the handler can read the settings object.
                this.getProVNCDefaultSettingInfoCompleted(this, new getProVNCDefaultSettingInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] searchGrids(sessionId arg0, string arg1) {
            // A string argument follows the session; the reply is a bare array of object ids.
            object[] results = this.Invoke("searchGrids", new object[] {
                        arg0,
                        arg1});
            // The first reply part is cast to objectId[], with null passed through unchanged.
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void searchGridsAsync(sessionId arg0, string arg1) {
            // Forwards with null user state.
            this.searchGridsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void searchGridsAsync(sessionId arg0, string arg1, object userState) {
            if ((this.searchGridsOperationCompleted == null)) {
                this.searchGridsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchGridsOperationCompleted);
            }
            // The argument order matches the blocking searchGrids call.
            this.InvokeAsync("searchGrids", new object[] {
                        arg0,
                        arg1}, this.searchGridsOperationCompleted, userState);
        }
        
        private void OnsearchGridsOperationCompleted(object arg) {
            if ((this.searchGridsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives Results holding the id array.
                this.searchGridsCompleted(this, new searchGridsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void markRestoreFinished() {
            // This operation takes no session or other argument, so it passes an empty array, not
            // null. Invoke matches the array against the parameter list, whose length here is
            // zero.
            this.Invoke("markRestoreFinished", new object[0]);
        }
        
        /// <remarks/>
        public void markRestoreFinishedAsync() {
            // The only convenience overload here without a session parameter; it forwards a null
            // user state.
            this.markRestoreFinishedAsync(null);
        }
        
        /// <remarks/>
        public void markRestoreFinishedAsync(object userState) {
            if ((this.markRestoreFinishedOperationCompleted == null)) {
                this.markRestoreFinishedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkRestoreFinishedOperationCompleted);
            }
            // The same empty argument array as the blocking call, along with the once-only
            // callback.
            this.InvokeAsync("markRestoreFinished", new object[0], this.markRestoreFinishedOperationCompleted, userState);
        }
        
        private void OnmarkRestoreFinishedOperationCompleted(object arg) {
            if ((this.markRestoreFinishedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion, carrying only error, cancellation flag and user state.
                this.markRestoreFinishedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public objectId createStaticTextDecoratorTemplate(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, staticTextDecoratorDetail arg3) {
            // Sends three detail objects after the session. They are of different types, so the
            // compiler enforces their order, and each is serialized as its own element.
            object[] results = this.Invoke("createStaticTextDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            // The reply is a single return element holding the created template's id.
            return ((objectId)(results[0]));
        }
        
        /// <remarks/>
        public void createStaticTextDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, staticTextDecoratorDetail arg3) {
            // Forwards all four arguments with a null user state.
            this.createStaticTextDecoratorTemplateAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void createStaticTextDecoratorTemplateAsync(sessionId arg0, decoratorInfo arg1, labelDecoratorDetail arg2, staticTextDecoratorDetail arg3, object userState) {
            if ((this.createStaticTextDecoratorTemplateOperationCompleted == null)) {
                this.createStaticTextDecoratorTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateStaticTextDecoratorTemplateOperationCompleted);
            }
            // The same four-element array as the blocking call.
            this.InvokeAsync("createStaticTextDecoratorTemplate", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.createStaticTextDecoratorTemplateOperationCompleted, userState);
        }
        
        private void OncreateStaticTextDecoratorTemplateOperationCompleted(object arg) {
            if ((this.createStaticTextDecoratorTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are forwarded, so the handler can read the new template's id.
                this.createStaticTextDecoratorTemplateCompleted(this, new createStaticTextDecoratorTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public borderDecoratorDetail getBorderDecoratorDetail(sessionId arg0, objectId arg1) {
            // Session and one object id in; one borderDecoratorDetail out.
            object[] results = this.Invoke("getBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1});
            // The single reply part is cast to the detail type.
            return ((borderDecoratorDetail)(results[0]));
        }
        
        /// <remarks/>
        public void getBorderDecoratorDetailAsync(sessionId arg0, objectId arg1) {
            this.getBorderDecoratorDetailAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getBorderDecoratorDetailAsync(sessionId arg0, objectId arg1, object userState) {
            if ((this.getBorderDecoratorDetailOperationCompleted == null)) {
                this.getBorderDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBorderDecoratorDetailOperationCompleted);
            }
            // Two arguments in the same order as the blocking form.
            this.InvokeAsync("getBorderDecoratorDetail", new object[] {
                        arg0,
                        arg1}, this.getBorderDecoratorDetailOperationCompleted, userState);
        }
        
        private void OngetBorderDecoratorDetailOperationCompleted(object arg) {
            if ((this.getBorderDecoratorDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives Results holding the border detail.
                this.getBorderDecoratorDetailCompleted(this, new getBorderDecoratorDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public objectId[] listOfAssociatedVDSPerspectives(sessionId arg0, string arg1) {
            // A string after the session selects what to list; the reply is an array of object
            // ids.
            object[] results = this.Invoke("listOfAssociatedVDSPerspectives", new object[] {
                        arg0,
                        arg1});
            // The first reply part is cast to objectId[].
            return ((objectId[])(results[0]));
        }
        
        /// <remarks/>
        public void listOfAssociatedVDSPerspectivesAsync(sessionId arg0, string arg1) {
            this.listOfAssociatedVDSPerspectivesAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void listOfAssociatedVDSPerspectivesAsync(sessionId arg0, string arg1, object userState) {
            if ((this.listOfAssociatedVDSPerspectivesOperationCompleted == null)) {
                this.listOfAssociatedVDSPerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfAssociatedVDSPerspectivesOperationCompleted);
            }
            // Argument order and count match the blocking call.
            this.InvokeAsync("listOfAssociatedVDSPerspectives", new object[] {
                        arg0,
                        arg1}, this.listOfAssociatedVDSPerspectivesOperationCompleted, userState);
        }
        
        private void OnlistOfAssociatedVDSPerspectivesOperationCompleted(object arg) {
            if ((this.listOfAssociatedVDSPerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed completion args forward Results to the handler.
                this.listOfAssociatedVDSPerspectivesCompleted(this, new listOfAssociatedVDSPerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unbind(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            // After the session, the five arguments alternate object ids and strings. The compiler
            // catches a swap between an id and a string, but not between arg2 and arg4 or between
            // arg1 and arg3, which share types.
            this.Invoke("unbind", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
        }
        
        /// <remarks/>
        public void unbindAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4) {
            // Forwards all five arguments with a null user state.
            this.unbindAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <remarks/>
        public void unbindAsync(sessionId arg0, objectId arg1, string arg2, objectId arg3, string arg4, object userState) {
            if ((this.unbindOperationCompleted == null)) {
                this.unbindOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunbindOperationCompleted);
            }
            // This array must keep the same five-argument order as the blocking unbind.
            this.InvokeAsync("unbind", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.unbindOperationCompleted, userState);
        }
        
        private void OnunbindOperationCompleted(object arg) {
            if ((this.unbindCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // unbind has no return value, so only the outcome flags and user state reach the
                // handler.
                this.unbindCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void subscribeSystem(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // The string array is written with unqualified item children, one per string.
            this.Invoke("subscribeSystem", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void subscribeSystemAsync(sessionId arg0, string[] arg1) {
            // Forwards with null user state.
            this.subscribeSystemAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void subscribeSystemAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.subscribeSystemOperationCompleted == null)) {
                this.subscribeSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSystemOperationCompleted);
            }
            // Same two-element array as the blocking call.
            this.InvokeAsync("subscribeSystem", new object[] {
                        arg0,
                        arg1}, this.subscribeSystemOperationCompleted, userState);
        }
        
        private void OnsubscribeSystemOperationCompleted(object arg) {
            if ((this.subscribeSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion, with no Results read.
                this.subscribeSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public messageInfo[] getMessagesInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            // Session plus an object id array, each id written as an unqualified item. The reply
            // is an array of messageInfo.
            object[] results = this.Invoke("getMessagesInfo", new object[] {
                        arg0,
                        arg1});
            // The first reply part holds the message info array.
            return ((messageInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void getMessagesInfoAsync(sessionId arg0, objectId[] arg1) {
            this.getMessagesInfoAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void getMessagesInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.getMessagesInfoOperationCompleted == null)) {
                this.getMessagesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMessagesInfoOperationCompleted);
            }
            // Argument order matches the blocking getMessagesInfo.
            this.InvokeAsync("getMessagesInfo", new object[] {
                        arg0,
                        arg1}, this.getMessagesInfoOperationCompleted, userState);
        }
        
        private void OngetMessagesInfoOperationCompleted(object arg) {
            if ((this.getMessagesInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are forwarded for the handler to read the message info.
                this.getMessagesInfoCompleted(this, new getMessagesInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void unsubscribeAllConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
            // Same request shape as subscribeSystem: the session and a string array sent as item
            // elements, with no reply value.
            this.Invoke("unsubscribeAllConfigurations", new object[] {
                        arg0,
                        arg1});
        }
        
        /// <remarks/>
        public void unsubscribeAllConfigurationsAsync(sessionId arg0, string[] arg1) {
            // Forwards with null user state.
            this.unsubscribeAllConfigurationsAsync(arg0, arg1, null);
        }
        
        /// <remarks/>
        public void unsubscribeAllConfigurationsAsync(sessionId arg0, string[] arg1, object userState) {
            if ((this.unsubscribeAllConfigurationsOperationCompleted == null)) {
                this.unsubscribeAllConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllConfigurationsOperationCompleted);
            }
            // Two-element array identical to the blocking call's.
            this.InvokeAsync("unsubscribeAllConfigurations", new object[] {
                        arg0,
                        arg1}, this.unsubscribeAllConfigurationsOperationCompleted, userState);
        }
        
        private void OnunsubscribeAllConfigurationsOperationCompleted(object arg) {
            if ((this.unsubscribeAllConfigurationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion reports only error, cancellation and user state.
                this.unsubscribeAllConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void createDisplayModules(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] moduleInfo[] arg2) {
            // The session, a target object id and an array of moduleInfo, each module serialized
            // as an unqualified item element. Nothing is returned, so failure shows only as an
            // exception from Invoke.
            this.Invoke("createDisplayModules", new object[] {
                        arg0,
                        arg1,
                        arg2});
        }
        
        /// <remarks/>
        public void createDisplayModulesAsync(sessionId arg0, objectId arg1, moduleInfo[] arg2) {
            // Forwards with null user state.
            this.createDisplayModulesAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void createDisplayModulesAsync(sessionId arg0, objectId arg1, moduleInfo[] arg2, object userState) {
            if ((this.createDisplayModulesOperationCompleted == null)) {
                this.createDisplayModulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDisplayModulesOperationCompleted);
            }
            // The three-argument order matches the blocking createDisplayModules.
            this.InvokeAsync("createDisplayModules", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.createDisplayModulesOperationCompleted, userState);
        }
        
        private void OncreateDisplayModulesOperationCompleted(object arg) {
            if ((this.createDisplayModulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion: the handler learns only whether the call failed or was
                // cancelled, plus the user state it passed in.
                this.createDisplayModulesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

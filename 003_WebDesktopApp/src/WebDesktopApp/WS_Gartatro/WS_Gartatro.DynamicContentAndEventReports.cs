/*
 * Exposes a set of remote SOAP operations as typed C# methods on a client proxy: dynamic content
 * and its categories, user lookups, event reports and event closing, and the TS-prefixed scenario,
 * profile and event model calls. Every operation has a blocking method and two Async overloads.
 * The blocking method hands its arguments to the base class Invoke and unboxes the first value
 * that comes back. The Async overloads start the same request through InvokeAsync and return at
 * once, reusing one lazily created callback field per operation. A private handler then raises the
 * matching Completed event, but only when someone has subscribed. Warning CS1591, for public
 * members without XML documentation, is off for the whole file and is turned back on at its end.
 */
#pragma warning disable 1591

namespace WebDesktopApp.WS_Gartatro
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDynamicContentDevices", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDynamicContentDevices() {
            // Invoke finds its serialization metadata by this method's name, not by the SOAP
            // action in the attribute. Renaming the method without also changing this string
            // literal breaks the call at run time. An empty array is still required because the
            // operation takes no arguments. The call blocks the thread until the response is
            // parsed, or until a SOAP fault or transport error is thrown.
            object[] results = this.Invoke("GetDynamicContentDevices", new object[0]);
            // results[0] holds the return value, and any out parameters would follow it; this
            // operation has none. The DataTable is rebuilt from the schema and rows carried in the
            // response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDynamicContentDevicesAsync() {
            // Passing null as userState means the base class does not track this call by key.
            // Several such calls can run at once, but none of them can be singled out later with
            // CancelAsync.
            this.GetDynamicContentDevicesAsync(null);
        }
        
        /// <remarks/>
        public void GetDynamicContentDevicesAsync(object userState) {
            // The delegate is built on first use and kept in the field, so every later call reuses
            // the same instance instead of allocating a new callback.
            if ((this.GetDynamicContentDevicesOperationCompleted == null)) {
                this.GetDynamicContentDevicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDynamicContentDevicesOperationCompleted);
            }
            // The call returns immediately. When the response arrives, the base class posts the
            // callback through the synchronization context that was current at this point, so a UI
            // caller gets the Completed event on its own thread. userState comes back unchanged in
            // the event args and lets the caller tell overlapping requests apart.
            this.InvokeAsync("GetDynamicContentDevices", new object[0], this.GetDynamicContentDevicesOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class hands the finished call's outcome to this method as an
        /// InvokeCompletedEventArgs, boxed as object to fit the SendOrPostCallback signature.
        /// </summary>
        private void OnGetDynamicContentDevicesOperationCompleted(object arg) {
            // With no subscriber, the result, including any error, is dropped without notice.
            if ((this.GetDynamicContentDevicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values are copied into the typed args. A handler should check Error and
                // Cancelled before it reads the result, because a failed or cancelled call has no
                // usable return value.
                this.GetDynamicContentDevicesCompleted(this, new GetDynamicContentDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteDynamicContent", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDynamicContent(int dynamicContentId) {
            // The id is boxed into a one-element array. The base class maps array entries to the
            // wrapped request elements by position, so the order must follow this method's
            // parameter list.
            object[] results = this.Invoke("DeleteDynamicContent", new object[] {
                        dynamicContentId});
            // The service's boolean reply arrives at index 0. The client gives false no extra
            // meaning, so each caller must decide how to react to it.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteDynamicContentAsync(int dynamicContentId) {
            // A convenience overload: it forwards to the userState overload with null and adds
            // nothing else.
            this.DeleteDynamicContentAsync(dynamicContentId, null);
        }
        
        /// <remarks/>
        public void DeleteDynamicContentAsync(int dynamicContentId, object userState) {
            // The lazy setup here matches the other operations. Once assigned, the field keeps
            // pointing at OnDeleteDynamicContentOperationCompleted for the life of the proxy
            // instance.
            if ((this.DeleteDynamicContentOperationCompleted == null)) {
                this.DeleteDynamicContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDynamicContentOperationCompleted);
            }
            // The id travels in the same one-element array as in the blocking call, so both paths
            // build the same request.
            this.InvokeAsync("DeleteDynamicContent", new object[] {
                        dynamicContentId}, this.DeleteDynamicContentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished DeleteDynamicContentAsync call, on the context captured when that
        /// call started.
        /// </summary>
        private void OnDeleteDynamicContentOperationCompleted(object arg) {
            if ((this.DeleteDynamicContentCompleted != null)) {
                // The cast relies on the base class, which wraps the response, error and user
                // state in this type before calling back.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDynamicContentCompleted(this, new DeleteDynamicContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertIntoVMSDynamicContent", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertIntoVMSDynamicContent(string description, int libraryCategoryId, string content, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> dynamicContentId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.Guid> GUID, string contetentUI, string contextConditionalArea, string leftValue, string comparison, string rightValue, string contentConditionalTextAreaUI) {
            // Eleven values are sent, and their order in this array must match the signature.
            // Several of them are strings, so swapping two of them, for example leftValue and
            // rightValue, would still compile and would silently send each value under the other's
            // element. dynamicContentId and GUID carry IsNullable=true. For example, a null
            // dynamicContentId goes out as an element marked xsi:nil, while 5 goes out as an
            // element with the text 5.
            object[] results = this.Invoke("InsertIntoVMSDynamicContent", new object[] {
                        description,
                        libraryCategoryId,
                        content,
                        dynamicContentId,
                        GUID,
                        contetentUI,
                        contextConditionalArea,
                        leftValue,
                        comparison,
                        rightValue,
                        contentConditionalTextAreaUI});
            // The single boolean reply is unboxed from index 0. A false result and a thrown
            // exception are separate outcomes for the caller.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertIntoVMSDynamicContentAsync(string description, int libraryCategoryId, string content, System.Nullable<int> dynamicContentId, System.Nullable<System.Guid> GUID, string contetentUI, string contextConditionalArea, string leftValue, string comparison, string rightValue, string contentConditionalTextAreaUI) {
            // Forwards all eleven values unchanged and adds a null userState.
            this.InsertIntoVMSDynamicContentAsync(description, libraryCategoryId, content, dynamicContentId, GUID, contetentUI, contextConditionalArea, leftValue, comparison, rightValue, contentConditionalTextAreaUI, null);
        }
        
        /// <remarks/>
        public void InsertIntoVMSDynamicContentAsync(string description, int libraryCategoryId, string content, System.Nullable<int> dynamicContentId, System.Nullable<System.Guid> GUID, string contetentUI, string contextConditionalArea, string leftValue, string comparison, string rightValue, string contentConditionalTextAreaUI, object userState) {
            // The same callback instance serves every InsertIntoVMSDynamicContentAsync call;
            // userState is what separates one call from another.
            if ((this.InsertIntoVMSDynamicContentOperationCompleted == null)) {
                this.InsertIntoVMSDynamicContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertIntoVMSDynamicContentOperationCompleted);
            }
            // The Async overloads have no XmlElement attributes, but the base class takes
            // serialization settings from the blocking method it finds by this name. Null
            // dynamicContentId or GUID values are therefore sent as nil elements here too. Any
            // change to this argument list must also be made in the blocking method and its
            // signature.
            this.InvokeAsync("InsertIntoVMSDynamicContent", new object[] {
                        description,
                        libraryCategoryId,
                        content,
                        dynamicContentId,
                        GUID,
                        contetentUI,
                        contextConditionalArea,
                        leftValue,
                        comparison,
                        rightValue,
                        contentConditionalTextAreaUI}, this.InsertIntoVMSDynamicContentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unpacks the finished insert call and passes it on as
        /// InsertIntoVMSDynamicContentCompletedEventArgs.
        /// </summary>
        private void OnInsertIntoVMSDynamicContentOperationCompleted(object arg) {
            if ((this.InsertIntoVMSDynamicContentCompleted != null)) {
                // The base class supplies this InvokeCompletedEventArgs; the cast has no other
                // source in this method.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertIntoVMSDynamicContentCompleted(this, new InsertIntoVMSDynamicContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDynamicContentCategoriesChilds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDynamicContentCategoriesChilds(int ParentCategoryId) {
            // ParentCategoryId is a plain int, so a value is always sent. Unlike the nullable ids
            // elsewhere in this file, there is no way to send an empty or nil value here.
            object[] results = this.Invoke("GetDynamicContentCategoriesChilds", new object[] {
                        ParentCategoryId});
            // The returned DataTable is passed to the caller as it is, with no filtering or
            // sorting on the client.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDynamicContentCategoriesChildsAsync(int ParentCategoryId) {
            // Forwards ParentCategoryId with a null userState.
            this.GetDynamicContentCategoriesChildsAsync(ParentCategoryId, null);
        }
        
        /// <remarks/>
        public void GetDynamicContentCategoriesChildsAsync(int ParentCategoryId, object userState) {
            // The callback field is filled on first use and reused afterwards.
            if ((this.GetDynamicContentCategoriesChildsOperationCompleted == null)) {
                this.GetDynamicContentCategoriesChildsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDynamicContentCategoriesChildsOperationCompleted);
            }
            // The request built here is the same as the blocking call's: one int in a one-element
            // array.
            this.InvokeAsync("GetDynamicContentCategoriesChilds", new object[] {
                        ParentCategoryId}, this.GetDynamicContentCategoriesChildsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDynamicContentCategoriesChildsAsync. It does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnGetDynamicContentCategoriesChildsOperationCompleted(object arg) {
            if ((this.GetDynamicContentCategoriesChildsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDynamicContentCategoriesChildsCompleted(this, new GetDynamicContentCategoriesChildsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertNewContentCategory", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertNewContentCategory(string description, int parentLibraryCategoryId) {
            // The description and parent id are sent in signature order. description has no
            // IsNullable setting, so the serializer leaves a null string out of the request
            // instead of sending a nil element.
            object[] results = this.Invoke("InsertNewContentCategory", new object[] {
                        description,
                        parentLibraryCategoryId});
            // The boolean result is unboxed from index 0; any further meaning of true or false is
            // up to the caller.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertNewContentCategoryAsync(string description, int parentLibraryCategoryId) {
            // Forwards both arguments and a null userState.
            this.InsertNewContentCategoryAsync(description, parentLibraryCategoryId, null);
        }
        
        /// <remarks/>
        public void InsertNewContentCategoryAsync(string description, int parentLibraryCategoryId, object userState) {
            // The lazily created delegate is kept for every later InsertNewContentCategoryAsync
            // call.
            if ((this.InsertNewContentCategoryOperationCompleted == null)) {
                this.InsertNewContentCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertNewContentCategoryOperationCompleted);
            }
            // Both values are listed in the same order as in the blocking method.
            this.InvokeAsync("InsertNewContentCategory", new object[] {
                        description,
                        parentLibraryCategoryId}, this.InsertNewContentCategoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished insert call to InsertNewContentCategoryCompleted subscribers.
        /// </summary>
        private void OnInsertNewContentCategoryOperationCompleted(object arg) {
            if ((this.InsertNewContentCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertNewContentCategoryCompleted(this, new InsertNewContentCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetOmniaUsers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetOmniaUsers([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> userId) {
            // userId is nullable and marked IsNullable=true, so the request can show no id at all.
            // For example, null goes out as an element marked xsi:nil, while 0 goes out as the
            // text 0. How the service reads the two cases is up to the service.
            object[] results = this.Invoke("GetOmniaUsers", new object[] {
                        userId});
            // The DataTable from index 0 is handed back as it is.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetOmniaUsersAsync(System.Nullable<int> userId) {
            // Forwards the nullable userId with a null userState.
            this.GetOmniaUsersAsync(userId, null);
        }
        
        /// <remarks/>
        public void GetOmniaUsersAsync(System.Nullable<int> userId, object userState) {
            // The callback field is set once and shared by all later GetOmniaUsersAsync calls.
            if ((this.GetOmniaUsersOperationCompleted == null)) {
                this.GetOmniaUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOmniaUsersOperationCompleted);
            }
            // The serialization settings come from GetOmniaUsers, found by this name, so a null
            // userId is sent as nil on this path too.
            this.InvokeAsync("GetOmniaUsers", new object[] {
                        userId}, this.GetOmniaUsersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetOmniaUsersAsync. It raises GetOmniaUsersCompleted only when it
        /// has subscribers.
        /// </summary>
        private void OnGetOmniaUsersOperationCompleted(object arg) {
            if ((this.GetOmniaUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOmniaUsersCompleted(this, new GetOmniaUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAssegneeOmniaUsers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAssegneeOmniaUsers([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> userId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> assigneeUserId) {
            // The two nullable ids are serialized on their own, so four request shapes are
            // possible: both nil, either one nil, or both set. For example, userId 3 with a null
            // assigneeUserId sends 3 and a nil element.
            object[] results = this.Invoke("GetAssegneeOmniaUsers", new object[] {
                        userId,
                        assigneeUserId});
            // The result is returned as a DataTable with no client-side changes.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetAssegneeOmniaUsersAsync(System.Nullable<int> userId, System.Nullable<int> assigneeUserId) {
            // Forwards both nullable ids with a null userState.
            this.GetAssegneeOmniaUsersAsync(userId, assigneeUserId, null);
        }
        
        /// <remarks/>
        public void GetAssegneeOmniaUsersAsync(System.Nullable<int> userId, System.Nullable<int> assigneeUserId, object userState) {
            // Lazy setup of the shared callback for GetAssegneeOmniaUsersAsync.
            if ((this.GetAssegneeOmniaUsersOperationCompleted == null)) {
                this.GetAssegneeOmniaUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssegneeOmniaUsersOperationCompleted);
            }
            // The argument order is userId, then assigneeUserId, the same as in the blocking
            // method. Reversing it would compile, because both are int?, but it would swap their
            // meaning in the request.
            this.InvokeAsync("GetAssegneeOmniaUsers", new object[] {
                        userId,
                        assigneeUserId}, this.GetAssegneeOmniaUsersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that wraps the finished lookup in
        /// GetAssegneeOmniaUsersCompletedEventArgs.
        /// </summary>
        private void OnGetAssegneeOmniaUsersOperationCompleted(object arg) {
            if ((this.GetAssegneeOmniaUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssegneeOmniaUsersCompleted(this, new GetAssegneeOmniaUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventDetails", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventDetails(string language, string codeEVT, int rowsPerPage, int startRowNumber, string sSorters, string sFilters) {
            // Six values are sent in signature order. rowsPerPage and startRowNumber are plain
            // ints forwarded with no range check, so zero or negative values reach the service as
            // they are. sSorters and sFilters are opaque strings; the serializer escapes XML
            // special characters but does not build or check their contents.
            object[] results = this.Invoke("GetEventDetails", new object[] {
                        language,
                        codeEVT,
                        rowsPerPage,
                        startRowNumber,
                        sSorters,
                        sFilters});
            // Returns the DataTable from index 0 unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventDetailsAsync(string language, string codeEVT, int rowsPerPage, int startRowNumber, string sSorters, string sFilters) {
            // Forwards all six arguments and adds a null userState.
            this.GetEventDetailsAsync(language, codeEVT, rowsPerPage, startRowNumber, sSorters, sFilters, null);
        }
        
        /// <remarks/>
        public void GetEventDetailsAsync(string language, string codeEVT, int rowsPerPage, int startRowNumber, string sSorters, string sFilters, object userState) {
            // The callback delegate is created on first use and then reused.
            if ((this.GetEventDetailsOperationCompleted == null)) {
                this.GetEventDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventDetailsOperationCompleted);
            }
            // The array matches the blocking call entry for entry, so both paths send the same
            // request.
            this.InvokeAsync("GetEventDetails", new object[] {
                        language,
                        codeEVT,
                        rowsPerPage,
                        startRowNumber,
                        sSorters,
                        sFilters}, this.GetEventDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetEventDetailsAsync. Without subscribers, the response is
        /// dropped.
        /// </summary>
        private void OnGetEventDetailsOperationCompleted(object arg) {
            if ((this.GetEventDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventDetailsCompleted(this, new GetEventDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventsDetailsReportCount", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetEventsDetailsReportCount(string language, string codeEVT, string sFilters) {
            // Sends language, codeEVT and sFilters, a subset of GetEventDetails' arguments,
            // without the two ints and sSorters. It returns a single number instead of rows.
            object[] results = this.Invoke("GetEventsDetailsReportCount", new object[] {
                        language,
                        codeEVT,
                        sFilters});
            // Unboxes the int reply from index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventsDetailsReportCountAsync(string language, string codeEVT, string sFilters) {
            // Forwards the three strings with a null userState.
            this.GetEventsDetailsReportCountAsync(language, codeEVT, sFilters, null);
        }
        
        /// <remarks/>
        public void GetEventsDetailsReportCountAsync(string language, string codeEVT, string sFilters, object userState) {
            // One delegate instance serves every GetEventsDetailsReportCountAsync call.
            if ((this.GetEventsDetailsReportCountOperationCompleted == null)) {
                this.GetEventsDetailsReportCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventsDetailsReportCountOperationCompleted);
            }
            // The three strings are packed in the same order as in the blocking call.
            this.InvokeAsync("GetEventsDetailsReportCount", new object[] {
                        language,
                        codeEVT,
                        sFilters}, this.GetEventsDetailsReportCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEventsDetailsReportCountCompleted with the unpacked results when a handler is
        /// attached.
        /// </summary>
        private void OnGetEventsDetailsReportCountOperationCompleted(object arg) {
            if ((this.GetEventsDetailsReportCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventsDetailsReportCountCompleted(this, new GetEventsDetailsReportCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventsReportCount", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetEventsReportCount(string language, string sFilters, string dateFrom, string dateTo) {
            // dateFrom and dateTo are strings and are not parsed or formatted here, so their
            // format is whatever the caller builds. The client does not check that dateFrom comes
            // before dateTo.
            object[] results = this.Invoke("GetEventsReportCount", new object[] {
                        language,
                        sFilters,
                        dateFrom,
                        dateTo});
            // The count comes back as a boxed int at index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventsReportCountAsync(string language, string sFilters, string dateFrom, string dateTo) {
            // Forwards the four strings with a null userState.
            this.GetEventsReportCountAsync(language, sFilters, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetEventsReportCountAsync(string language, string sFilters, string dateFrom, string dateTo, object userState) {
            // Lazy creation of the callback shared by later GetEventsReportCountAsync calls.
            if ((this.GetEventsReportCountOperationCompleted == null)) {
                this.GetEventsReportCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventsReportCountOperationCompleted);
            }
            // language, sFilters, dateFrom and dateTo are packed in that order. All four are
            // strings, so the compiler cannot catch an accidental reorder.
            this.InvokeAsync("GetEventsReportCount", new object[] {
                        language,
                        sFilters,
                        dateFrom,
                        dateTo}, this.GetEventsReportCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetEventsReportCountAsync.
        /// </summary>
        private void OnGetEventsReportCountOperationCompleted(object arg) {
            if ((this.GetEventsReportCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventsReportCountCompleted(this, new GetEventsReportCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventsReport", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventsReport(string language, int rowsPerPage, int startRowNumber, string sSorters, string sFilters, string dateFrom, string dateTo) {
            // Seven values are sent. The two ints come between language and the sorter, filter and
            // date strings, and the array must keep exactly that order. Like GetEventsReportCount,
            // this call takes sFilters, dateFrom and dateTo, and it adds rowsPerPage,
            // startRowNumber and sSorters.
            object[] results = this.Invoke("GetEventsReport", new object[] {
                        language,
                        rowsPerPage,
                        startRowNumber,
                        sSorters,
                        sFilters,
                        dateFrom,
                        dateTo});
            // Returns the DataTable taken from index 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventsReportAsync(string language, int rowsPerPage, int startRowNumber, string sSorters, string sFilters, string dateFrom, string dateTo) {
            // Forwards all seven arguments with a null userState.
            this.GetEventsReportAsync(language, rowsPerPage, startRowNumber, sSorters, sFilters, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetEventsReportAsync(string language, int rowsPerPage, int startRowNumber, string sSorters, string sFilters, string dateFrom, string dateTo, object userState) {
            // The delegate is built once, then reused for every GetEventsReportAsync call.
            if ((this.GetEventsReportOperationCompleted == null)) {
                this.GetEventsReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventsReportOperationCompleted);
            }
            // The seven entries mirror the blocking call's array one for one.
            this.InvokeAsync("GetEventsReport", new object[] {
                        language,
                        rowsPerPage,
                        startRowNumber,
                        sSorters,
                        sFilters,
                        dateFrom,
                        dateTo}, this.GetEventsReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished report call to GetEventsReportCompleted subscribers.
        /// </summary>
        private void OnGetEventsReportOperationCompleted(object arg) {
            if ((this.GetEventsReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventsReportCompleted(this, new GetEventsReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAllEventsReport", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAllEventsReport(string language, string sFilters, string from, string to) {
            // The parameters named from and to become the element names in the wrapped request.
            // from is only a contextual keyword in C#, so it is valid as a parameter name here.
            // Unlike GetEventsReport, no row count, start row or sorter string is sent.
            object[] results = this.Invoke("GetAllEventsReport", new object[] {
                        language,
                        sFilters,
                        from,
                        to});
            // The DataTable at index 0 is returned as it is.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllEventsReportAsync(string language, string sFilters, string from, string to) {
            // Forwards the four strings with a null userState.
            this.GetAllEventsReportAsync(language, sFilters, from, to, null);
        }
        
        /// <remarks/>
        public void GetAllEventsReportAsync(string language, string sFilters, string from, string to, object userState) {
            // The callback field is filled on first use.
            if ((this.GetAllEventsReportOperationCompleted == null)) {
                this.GetAllEventsReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllEventsReportOperationCompleted);
            }
            // The argument order is language, sFilters, from, to, the same as in the blocking
            // method.
            this.InvokeAsync("GetAllEventsReport", new object[] {
                        language,
                        sFilters,
                        from,
                        to}, this.GetAllEventsReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetAllEventsReportAsync.
        /// </summary>
        private void OnGetAllEventsReportOperationCompleted(object arg) {
            if ((this.GetAllEventsReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllEventsReportCompleted(this, new GetAllEventsReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CloseEvent", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CloseEvent(int eventInstanceId, string eventCode) {
            // Sends the int eventInstanceId and the string eventCode together. The client makes no
            // check that they belong together before the request goes out.
            object[] results = this.Invoke("CloseEvent", new object[] {
                        eventInstanceId,
                        eventCode});
            // The boolean reply is unboxed from index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CloseEventAsync(int eventInstanceId, string eventCode) {
            // Forwards both values with a null userState.
            this.CloseEventAsync(eventInstanceId, eventCode, null);
        }
        
        /// <remarks/>
        public void CloseEventAsync(int eventInstanceId, string eventCode, object userState) {
            // The shared callback is created only when the field is still null.
            if ((this.CloseEventOperationCompleted == null)) {
                this.CloseEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseEventOperationCompleted);
            }
            // The two values are packed in the same order as in the blocking call.
            this.InvokeAsync("CloseEvent", new object[] {
                        eventInstanceId,
                        eventCode}, this.CloseEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CloseEventCompleted with the unpacked outcome when a handler is attached.
        /// </summary>
        private void OnCloseEventOperationCompleted(object arg) {
            if ((this.CloseEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseEventCompleted(this, new CloseEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetScenarios", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetScenarios(string language) {
            // Sends only the language string; a null string is left out of the request.
            object[] results = this.Invoke("TSGetScenarios", new object[] {
                        language});
            // Returns the DataTable from index 0 unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void TSGetScenariosAsync(string language) {
            // Forwards language with a null userState.
            this.TSGetScenariosAsync(language, null);
        }
        
        /// <remarks/>
        public void TSGetScenariosAsync(string language, object userState) {
            // The delegate is cached after its first creation.
            if ((this.TSGetScenariosOperationCompleted == null)) {
                this.TSGetScenariosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetScenariosOperationCompleted);
            }
            // The request built here is the same one-element array as in TSGetScenarios.
            this.InvokeAsync("TSGetScenarios", new object[] {
                        language}, this.TSGetScenariosOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for TSGetScenariosAsync.
        /// </summary>
        private void OnTSGetScenariosOperationCompleted(object arg) {
            if ((this.TSGetScenariosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetScenariosCompleted(this, new TSGetScenariosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetProfiles", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetProfiles(string language) {
            // Same request shape as TSGetScenarios, with one language string, but it is sent under
            // its own action and method name.
            object[] results = this.Invoke("TSGetProfiles", new object[] {
                        language});
            // The DataTable reply is returned as it is.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void TSGetProfilesAsync(string language) {
            // Forwards language and a null userState.
            this.TSGetProfilesAsync(language, null);
        }
        
        /// <remarks/>
        public void TSGetProfilesAsync(string language, object userState) {
            // The callback is built once for TSGetProfilesAsync.
            if ((this.TSGetProfilesOperationCompleted == null)) {
                this.TSGetProfilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetProfilesOperationCompleted);
            }
            // One-element argument array, as in the blocking call.
            this.InvokeAsync("TSGetProfiles", new object[] {
                        language}, this.TSGetProfilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished call to TSGetProfilesCompleted subscribers.
        /// </summary>
        private void OnTSGetProfilesOperationCompleted(object arg) {
            if ((this.TSGetProfilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetProfilesCompleted(this, new TSGetProfilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetEventModels", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetEventModels(int scenarioID, int stepcodeID, string language) {
            // scenarioID and stepcodeID are plain ints and always sent, followed by language. The
            // array order must match the signature, and the two ints could be swapped without a
            // compile error.
            object[] results = this.Invoke("TSGetEventModels", new object[] {
                        scenarioID,
                        stepcodeID,
                        language});
            // Returns the DataTable from index 0.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void TSGetEventModelsAsync(int scenarioID, int stepcodeID, string language) {
            // Forwards all three arguments with a null userState.
            this.TSGetEventModelsAsync(scenarioID, stepcodeID, language, null);
        }
        
        /// <remarks/>
        public void TSGetEventModelsAsync(int scenarioID, int stepcodeID, string language, object userState) {
            // The callback field is set on first use and then reused.
            if ((this.TSGetEventModelsOperationCompleted == null)) {
                this.TSGetEventModelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetEventModelsOperationCompleted);
            }
            // The three entries match the blocking call's order.
            this.InvokeAsync("TSGetEventModels", new object[] {
                        scenarioID,
                        stepcodeID,
                        language}, this.TSGetEventModelsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for TSGetEventModelsAsync.
        /// </summary>
        private void OnTSGetEventModelsOperationCompleted(object arg) {
            if ((this.TSGetEventModelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetEventModelsCompleted(this, new TSGetEventModelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSPostEventModels", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSPostEventModels(int scenarioID, int stepcodeID, int[] models) {
            // models is placed in the array as one entry, not spread out, so the service receives
            // a single array parameter after the two ids. For example, models {4, 9} gives a
            // three-entry argument array whose last entry is that int array.
            object[] results = this.Invoke("TSPostEventModels", new object[] {
                        scenarioID,
                        stepcodeID,
                        models});
            // The boolean reply is unboxed from index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TSPostEventModelsAsync(int scenarioID, int stepcodeID, int[] models) {
            // Forwards the ids and the models array with a null userState. The same array
            // reference is handed on without copying.
            this.TSPostEventModelsAsync(scenarioID, stepcodeID, models, null);
        }
        
        /// <remarks/>
        public void TSPostEventModelsAsync(int scenarioID, int stepcodeID, int[] models, object userState) {
            // The delegate is created once and reused for every TSPostEventModelsAsync call.
            if ((this.TSPostEventModelsOperationCompleted == null)) {
                this.TSPostEventModelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSPostEventModelsOperationCompleted);
            }
            // The array is packed in the same order and form as in the blocking call, with models
            // kept as one entry.
            this.InvokeAsync("TSPostEventModels", new object[] {
                        scenarioID,
                        stepcodeID,
                        models}, this.TSPostEventModelsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TSPostEventModelsCompleted with the unpacked outcome when a handler is attached.
        /// </summary>
        private void OnTSPostEventModelsOperationCompleted(object arg) {
            if ((this.TSPostEventModelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSPostEventModelsCompleted(this, new TSPostEventModelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDeleteEvtModel", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDeleteEvtModel(int scenarioID, int stepcodeID, int evtModelID) {
            // Sends three plain ints in signature order. All three share one type, so a reordering
            // here would compile and would silently send the wrong ids.
            object[] results = this.Invoke("TSDeleteEvtModel", new object[] {
                        scenarioID,
                        stepcodeID,
                        evtModelID});
            // Unboxes the boolean reply from index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TSDeleteEvtModelAsync(int scenarioID, int stepcodeID, int evtModelID) {
            // Forwards the three ids with a null userState.
            this.TSDeleteEvtModelAsync(scenarioID, stepcodeID, evtModelID, null);
        }
        
        /// <remarks/>
        public void TSDeleteEvtModelAsync(int scenarioID, int stepcodeID, int evtModelID, object userState) {
            // Lazy creation of the callback field, as for the other operations.
            if ((this.TSDeleteEvtModelOperationCompleted == null)) {
                // The delegate wraps OnTSDeleteEvtModelOperationCompleted and stays in the field
                // for later calls.
                this.TSDeleteEvtModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSDeleteEvtModelOperationCompleted);
            }
            // Packs the three ids in the same order as the blocking call and returns at once.
            this.InvokeAsync("TSDeleteEvtModel", new object[] {
                        scenarioID,
                        stepcodeID,
                        evtModelID}, this.TSDeleteEvtModelOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591

/*
 * Exposes remote SOAP operations on VMS records, scenarios, report libraries, video-search hits
 * and several alarm lists as typed methods of the proxy. Each operation comes in two forms: a
 * blocking call, and a call that returns at once and reports back through an event. The blocking
 * form packs its arguments into an object array in signature order, hands it with the operation
 * name to the base Invoke, and casts slot zero of the reply to DataTable, string or bool. The
 * asynchronous form creates its SendOrPostCallback on first use, keeps it in a field for later
 * calls, and passes it to InvokeAsync with the caller's user state. When the call ends, that
 * callback unpacks the untyped completion arguments and raises the matching Completed event.
 */
namespace WebDesktopApp.WS_Status {
    public partial class WS_Status2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sets the SOAPAction header and the namespaces of a wrapped literal body.
        /// The request element is named after the operation and holds one child element per
        /// parameter, so the parameter names and their order here are the wire contract with the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVms(string sFilterAreas, string statusTranslated) {
            // Invoke finds this method's serialization metadata by the name string, so the string
            // must stay equal to the C# method name. The array order must match the parameter
            // order, because slot i is serialized as parameter i. A SOAP fault from the server is
            // thrown here as SoapException, and a transport failure as WebException.
            object[] results = this.Invoke("SOGetVms", new object[] {
                        sFilterAreas,
                        statusTranslated});
            // The operation has no out or ref parameters, so the reply array holds only the return
            // value, in slot zero, and the cast recovers the table from it.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state. The event handler then sees a null UserState and cannot tell
        /// several pending SOGetVms calls apart by it.
        /// </summary>
        public void SOGetVmsAsync(string sFilterAreas, string statusTranslated) {
            this.SOGetVmsAsync(sFilterAreas, statusTranslated, null);
        }
        
        /// <summary>
        /// Returns before any network work is done, and the result reaches the caller only through
        /// SOGetVmsCompleted. A non-null userState must differ from the state of every call still
        /// pending on this proxy, or InvokeAsync throws ArgumentException; the same object is the
        /// key that CancelAsync(userState) uses.
        /// </summary>
        public void SOGetVmsAsync(string sFilterAreas, string statusTranslated, object userState) {
            // The delegate is built once and then kept on the proxy, so every SOGetVms call shares
            // one callback instance. It has to exist before InvokeAsync below, which takes it as
            // the completion callback.
            if ((this.SOGetVmsOperationCompleted == null)) {
                this.SOGetVmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetVmsOperationCompleted);
            }
            // InvokeAsync captures the current synchronization context. The completion callback is
            // then posted back to that context, for example the UI thread that started the call,
            // rather than running on a pool thread.
            this.InvokeAsync("SOGetVms", new object[] {
                        sFilterAreas,
                        statusTranslated}, this.SOGetVmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's untyped completion argument into the typed event. It runs once
        /// for each SOGetVms call, whether that call succeeded, failed or was cancelled.
        /// </summary>
        private void OnSOGetVmsOperationCompleted(object arg) {
            // When no handler is attached, the outcome is dropped, including any Error. A caller
            // who uses the asynchronous form must therefore subscribe before starting the call.
            if ((this.SOGetVmsCompleted != null)) {
                // The base class hands the callback an InvokeCompletedEventArgs carrying the reply
                // array, any exception, the cancellation flag and the original user state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive the whole Results array, not just slot zero. A
                // result is meaningful only when Error is null and Cancelled is false.
                this.SOGetVmsCompleted(this, new SOGetVmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike most operations here, this one's reply is a single string element rather than a
        /// table. The request is the same wrapped literal form with one child, sWhereArea.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SRGetVMSbyArea", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SRGetVMSbyArea(string sWhereArea) {
            // The argument is written as element text, and the XML serializer escapes characters
            // such as < and &. Callers therefore pass the text unencoded.
            object[] results = this.Invoke("SRGetVMSbyArea", new object[] {
                        sWhereArea});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// A null user state is enough when at most one SRGetVMSbyArea call is pending, or when the
        /// handler needs no context for each call.
        /// </summary>
        public void SRGetVMSbyAreaAsync(string sWhereArea) {
            this.SRGetVMSbyAreaAsync(sWhereArea, null);
        }
        
        /// <summary>
        /// The call shares the proxy's pending-call bookkeeping with every other asynchronous
        /// operation on it. A user state still pending under, say, SOGetVmsAlarmsAsync is therefore
        /// refused here too.
        /// </summary>
        public void SRGetVMSbyAreaAsync(string sWhereArea, object userState) {
            // The delegate is created on first use only, so later calls on the same proxy skip
            // this allocation.
            if ((this.SRGetVMSbyAreaOperationCompleted == null)) {
                this.SRGetVMSbyAreaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetVMSbyAreaOperationCompleted);
            }
            this.InvokeAsync("SRGetVMSbyArea", new object[] {
                        sWhereArea}, this.SRGetVMSbyAreaOperationCompleted, userState);
        }
        
        /// <summary>
        /// This method is the only route by which an SRGetVMSbyArea result reaches application code
        /// in the asynchronous form.
        /// </summary>
        private void OnSRGetVMSbyAreaOperationCompleted(object arg) {
            if ((this.SRGetVMSbyAreaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed is the proxy itself. One handler can serve several proxies and
                // still tell them apart.
                this.SRGetVMSbyAreaCompleted(this, new SRGetVMSbyAreaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both Nullable&lt;DateTime&gt; parameters carry IsNullable=true. A null bound is sent as
        /// an element marked xsi:nil instead of being left out, so all eight child elements are
        /// always present in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SRGetVMS", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SRGetVMS(int Page, int PageSize, string sWhereClause, string sOrderByClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string vmsGuidList, string statusTranslated) {
            // For example, SRGetVMS(2, 50, where, order, null, null, guids, status) sends Page 2
            // and PageSize 50 as integers and both date bounds as nil elements. Swapping two slots
            // of the same type, such as sWhereClause and sOrderByClause, still compiles and still
            // serializes, but each string goes out under the other's element name.
            object[] results = this.Invoke("SRGetVMS", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo,
                        vmsGuidList,
                        statusTranslated});
            // The table is the deserialized payload of the reply element, and it belongs to the
            // caller once this call returns.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// This signature lacks the XmlElement attributes. Serialization reads its metadata from
        /// the synchronous method with the same operation name, so the nil handling of the date
        /// bounds applies to the asynchronous call as well.
        /// </summary>
        public void SRGetVMSAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string vmsGuidList, string statusTranslated) {
            this.SRGetVMSAsync(Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, vmsGuidList, statusTranslated, null);
        }
        
        /// <summary>
        /// The eight values are captured in the array at call time. A later change to the caller's
        /// variables does not affect a request that is already pending.
        /// </summary>
        public void SRGetVMSAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string vmsGuidList, string statusTranslated, object userState) {
            if ((this.SRGetVMSOperationCompleted == null)) {
                this.SRGetVMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetVMSOperationCompleted);
            }
            // The array must repeat the synchronous method's order exactly. The metadata looked up
            // by the name string is the same for both forms.
            this.InvokeAsync("SRGetVMS", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo,
                        vmsGuidList,
                        statusTranslated}, this.SRGetVMSOperationCompleted, userState);
        }
        
        /// <summary>
        /// This runs in the context captured when SRGetVMSAsync was called. A handler that touches
        /// UI controls needs no marshalling of its own when the call was started from that UI
        /// thread.
        /// </summary>
        private void OnSRGetVMSOperationCompleted(object arg) {
            if ((this.SRGetVMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SRGetVMSCompleted(this, new SRGetVMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation and the next two share one signature: page, pageSize, whereClause and
        /// orderBy. They differ only in the operation name, so calling the wrong method compiles
        /// and sends the same values to another server operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVmsReportLibraryMessages", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVmsReportLibraryMessages(int page, int pageSize, string whereClause, string orderBy) {
            // The four values are sent unchanged. The proxy itself does not check that page or
            // pageSize is positive.
            object[] results = this.Invoke("GetVmsReportLibraryMessages", new object[] {
                        page,
                        pageSize,
                        whereClause,
                        orderBy});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state. Because that state is not unique, this form is suited
        /// to one pending call at a time.
        /// </summary>
        public void GetVmsReportLibraryMessagesAsync(int page, int pageSize, string whereClause, string orderBy) {
            this.GetVmsReportLibraryMessagesAsync(page, pageSize, whereClause, orderBy, null);
        }
        
        /// <summary>
        /// The completion delegate is stored on the proxy, so it stays shared by every
        /// GetVmsReportLibraryMessages call for the proxy's lifetime.
        /// </summary>
        public void GetVmsReportLibraryMessagesAsync(int page, int pageSize, string whereClause, string orderBy, object userState) {
            if ((this.GetVmsReportLibraryMessagesOperationCompleted == null)) {
                this.GetVmsReportLibraryMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVmsReportLibraryMessagesOperationCompleted);
            }
            this.InvokeAsync("GetVmsReportLibraryMessages", new object[] {
                        page,
                        pageSize,
                        whereClause,
                        orderBy}, this.GetVmsReportLibraryMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// A cancelled call still comes through here, with Cancelled set, so handlers should check
        /// that flag before reading results.
        /// </summary>
        private void OnGetVmsReportLibraryMessagesOperationCompleted(object arg) {
            if ((this.GetVmsReportLibraryMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVmsReportLibraryMessagesCompleted(this, new GetVmsReportLibraryMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The paging and filter arguments use the same wire form as GetVmsReportLibraryMessages;
        /// only the SOAPAction and the wrapper element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVmsReportTemplates", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVmsReportTemplates(int page, int pageSize, string whereClause, string orderBy) {
            // The name string picks both the wrapper element and the metadata used for
            // serialization. A typo here shows up only at run time, when the proxy cannot find the
            // method.
            object[] results = this.Invoke("GetVmsReportTemplates", new object[] {
                        page,
                        pageSize,
                        whereClause,
                        orderBy});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with a null user state, which forwards to the overload below.
        /// </summary>
        public void GetVmsReportTemplatesAsync(int page, int pageSize, string whereClause, string orderBy) {
            this.GetVmsReportTemplatesAsync(page, pageSize, whereClause, orderBy, null);
        }
        
        /// <summary>
        /// A user state that is non-null and still pending makes InvokeAsync throw
        /// ArgumentException before any request is sent.
        /// </summary>
        public void GetVmsReportTemplatesAsync(int page, int pageSize, string whereClause, string orderBy, object userState) {
            if ((this.GetVmsReportTemplatesOperationCompleted == null)) {
                this.GetVmsReportTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVmsReportTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetVmsReportTemplates", new object[] {
                        page,
                        pageSize,
                        whereClause,
                        orderBy}, this.GetVmsReportTemplatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// The typed event is raised only when a handler is attached. Otherwise the reply, or the
        /// exception, is discarded.
        /// </summary>
        private void OnGetVmsReportTemplatesOperationCompleted(object arg) {
            if ((this.GetVmsReportTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVmsReportTemplatesCompleted(this, new GetVmsReportTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the third operation with the page, pageSize, whereClause and orderBy signature.
        /// A table is returned, as for the other two.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVMSScenarioDetails", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVMSScenarioDetails(int page, int pageSize, string whereClause, string orderBy) {
            // Each int is serialized as an xs:int element. With page 0 and pageSize 0, for
            // example, the request carries the literal values 0 and 0.
            object[] results = this.Invoke("GetVMSScenarioDetails", new object[] {
                        page,
                        pageSize,
                        whereClause,
                        orderBy});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetVMSScenarioDetailsAsync(int page, int pageSize, string whereClause, string orderBy) {
            this.GetVMSScenarioDetailsAsync(page, pageSize, whereClause, orderBy, null);
        }
        
        /// <summary>
        /// The callback field is tested and set without a lock. Every instance it could hold wraps
        /// the same method, though, so whichever one is kept behaves the same.
        /// </summary>
        public void GetVMSScenarioDetailsAsync(int page, int pageSize, string whereClause, string orderBy, object userState) {
            if ((this.GetVMSScenarioDetailsOperationCompleted == null)) {
                this.GetVMSScenarioDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVMSScenarioDetailsOperationCompleted);
            }
            this.InvokeAsync("GetVMSScenarioDetails", new object[] {
                        page,
                        pageSize,
                        whereClause,
                        orderBy}, this.GetVMSScenarioDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Errors thrown by the server arrive here in invokeArgs.Error instead of being thrown, so
        /// the handler is the only place where they can be observed.
        /// </summary>
        private void OnGetVMSScenarioDetailsOperationCompleted(object arg) {
            if ((this.GetVMSScenarioDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVMSScenarioDetailsCompleted(this, new GetVMSScenarioDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The single int parameter is a value type and is always serialized. A scenarioId of 0 is
        /// sent as the number 0, not as an absent element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetScenarioPeriods", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetScenarioPeriods(int scenarioId) {
            // The one-element array carries scenarioId in slot zero, to match the single
            // parameter.
            object[] results = this.Invoke("GetScenarioPeriods", new object[] {
                        scenarioId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetScenarioPeriodsAsync(int scenarioId) {
            this.GetScenarioPeriodsAsync(scenarioId, null);
        }
        
        /// <summary>
        /// The user state travels unchanged to GetScenarioPeriodsCompleted, so a caller can pass
        /// the scenario it asked about and read it back there.
        /// </summary>
        public void GetScenarioPeriodsAsync(int scenarioId, object userState) {
            if ((this.GetScenarioPeriodsOperationCompleted == null)) {
                this.GetScenarioPeriodsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScenarioPeriodsOperationCompleted);
            }
            this.InvokeAsync("GetScenarioPeriods", new object[] {
                        scenarioId}, this.GetScenarioPeriodsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The reply for each call is delivered once, through this method.
        /// </summary>
        private void OnGetScenarioPeriodsOperationCompleted(object arg) {
            if ((this.GetScenarioPeriodsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScenarioPeriodsCompleted(this, new GetScenarioPeriodsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same sFilterAreas string as SOGetVms, but without the status argument. The two
        /// operations are separate and are called independently.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetVmsAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetVmsAlarms(string sFilterAreas) {
            // The filter string is sent as given, and escaping is left to the XML serializer.
            object[] results = this.Invoke("SOGetVmsAlarms", new object[] {
                        sFilterAreas});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void SOGetVmsAlarmsAsync(string sFilterAreas) {
            this.SOGetVmsAlarmsAsync(sFilterAreas, null);
        }
        
        /// <summary>
        /// This call, the SOGetEnvironmentSensorAlarms call and the other asynchronous calls share
        /// one table of pending user states on this proxy.
        /// </summary>
        public void SOGetVmsAlarmsAsync(string sFilterAreas, object userState) {
            if ((this.SOGetVmsAlarmsOperationCompleted == null)) {
                this.SOGetVmsAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetVmsAlarmsOperationCompleted);
            }
            this.InvokeAsync("SOGetVmsAlarms", new object[] {
                        sFilterAreas}, this.SOGetVmsAlarmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler is looked up at completion time, not at call time. A handler attached after
        /// the call started but before it finished still receives the result.
        /// </summary>
        private void OnSOGetVmsAlarmsOperationCompleted(object arg) {
            if ((this.SOGetVmsAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOGetVmsAlarmsCompleted(this, new SOGetVmsAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wire form matches SOGetVmsAlarms, with one sFilterAreas child; only the operation
        /// name differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetEnvironmentSensorAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetEnvironmentSensorAlarms(string sFilterAreas) {
            object[] results = this.Invoke("SOGetEnvironmentSensorAlarms", new object[] {
                        sFilterAreas});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void SOGetEnvironmentSensorAlarmsAsync(string sFilterAreas) {
            this.SOGetEnvironmentSensorAlarmsAsync(sFilterAreas, null);
        }
        
        /// <summary>
        /// Works like SOGetVmsAlarmsAsync but keeps its own completion delegate and raises its own
        /// event.
        /// </summary>
        public void SOGetEnvironmentSensorAlarmsAsync(string sFilterAreas, object userState) {
            if ((this.SOGetEnvironmentSensorAlarmsOperationCompleted == null)) {
                this.SOGetEnvironmentSensorAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetEnvironmentSensorAlarmsOperationCompleted);
            }
            this.InvokeAsync("SOGetEnvironmentSensorAlarms", new object[] {
                        sFilterAreas}, this.SOGetEnvironmentSensorAlarmsOperationCompleted, userState);
        }
        
        private void OnSOGetEnvironmentSensorAlarmsOperationCompleted(object arg) {
            if ((this.SOGetEnvironmentSensorAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOGetEnvironmentSensorAlarmsCompleted(this, new SOGetEnvironmentSensorAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A parameterless operation: the request body is an empty wrapper element named after the
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetServiceAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetServiceAlarms() {
            // Invoke still needs an array, so an empty one is passed. Its length of zero matches
            // the zero parameters of the method.
            object[] results = this.Invoke("SOGetServiceAlarms", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void SOGetServiceAlarmsAsync() {
            this.SOGetServiceAlarmsAsync(null);
        }
        
        public void SOGetServiceAlarmsAsync(object userState) {
            if ((this.SOGetServiceAlarmsOperationCompleted == null)) {
                this.SOGetServiceAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetServiceAlarmsOperationCompleted);
            }
            // The empty array plays the same role here as in the synchronous call. The user state
            // is still tracked for a pending call.
            this.InvokeAsync("SOGetServiceAlarms", new object[0], this.SOGetServiceAlarmsOperationCompleted, userState);
        }
        
        private void OnSOGetServiceAlarmsOperationCompleted(object arg) {
            if ((this.SOGetServiceAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOGetServiceAlarmsCompleted(this, new SOGetServiceAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The date bounds come first here, then the filter, and both bounds may be null. A null
        /// bound goes out as an xsi:nil element because of IsNullable=true.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/VideoSearchGetLprHits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable VideoSearchGetLprHits([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string sWhereClause) {
            // The order dtFrom, dtTo, sWhereClause must match the parameter order. Swapping the
            // two dates would compile and send each value under the other's element name.
            object[] results = this.Invoke("VideoSearchGetLprHits", new object[] {
                        dtFrom,
                        dtTo,
                        sWhereClause});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void VideoSearchGetLprHitsAsync(System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sWhereClause) {
            this.VideoSearchGetLprHitsAsync(dtFrom, dtTo, sWhereClause, null);
        }
        
        /// <summary>
        /// Its date handling follows the synchronous method's metadata, which is found through the
        /// operation name.
        /// </summary>
        public void VideoSearchGetLprHitsAsync(System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sWhereClause, object userState) {
            if ((this.VideoSearchGetLprHitsOperationCompleted == null)) {
                this.VideoSearchGetLprHitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVideoSearchGetLprHitsOperationCompleted);
            }
            this.InvokeAsync("VideoSearchGetLprHits", new object[] {
                        dtFrom,
                        dtTo,
                        sWhereClause}, this.VideoSearchGetLprHitsOperationCompleted, userState);
        }
        
        private void OnVideoSearchGetLprHitsOperationCompleted(object arg) {
            if ((this.VideoSearchGetLprHitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VideoSearchGetLprHitsCompleted(this, new VideoSearchGetLprHitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The signature and wire form are identical to VideoSearchGetLprHits; only the operation
        /// name and SOAPAction differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/VideoSearchGetVbidIncidents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable VideoSearchGetVbidIncidents([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string sWhereClause) {
            // The filter string and the two bounds are forwarded without any check. For instance,
            // a dtFrom later than dtTo is sent exactly as given.
            object[] results = this.Invoke("VideoSearchGetVbidIncidents", new object[] {
                        dtFrom,
                        dtTo,
                        sWhereClause});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void VideoSearchGetVbidIncidentsAsync(System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sWhereClause) {
            this.VideoSearchGetVbidIncidentsAsync(dtFrom, dtTo, sWhereClause, null);
        }
        
        /// <summary>
        /// Starts VideoSearchGetVbidIncidents without blocking. The result arrives through its own
        /// Completed event and never through VideoSearchGetLprHitsCompleted.
        /// </summary>
        public void VideoSearchGetVbidIncidentsAsync(System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sWhereClause, object userState) {
            if ((this.VideoSearchGetVbidIncidentsOperationCompleted == null)) {
                this.VideoSearchGetVbidIncidentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVideoSearchGetVbidIncidentsOperationCompleted);
            }
            this.InvokeAsync("VideoSearchGetVbidIncidents", new object[] {
                        dtFrom,
                        dtTo,
                        sWhereClause}, this.VideoSearchGetVbidIncidentsOperationCompleted, userState);
        }
        
        private void OnVideoSearchGetVbidIncidentsOperationCompleted(object arg) {
            if ((this.VideoSearchGetVbidIncidentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VideoSearchGetVbidIncidentsCompleted(this, new VideoSearchGetVbidIncidentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one int identifier and returns a table. Because the int cannot be null, some
        /// controller id is always sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerActiveAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerActiveAlarms(int controllerId) {
            object[] results = this.Invoke("GetControllerActiveAlarms", new object[] {
                        controllerId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetControllerActiveAlarmsAsync(int controllerId) {
            this.GetControllerActiveAlarmsAsync(controllerId, null);
        }
        
        /// <summary>
        /// Passing the controllerId, or the row it came from, as userState lets the handler match
        /// replies when several controllers are queried at once. Each such state must be a distinct
        /// object.
        /// </summary>
        public void GetControllerActiveAlarmsAsync(int controllerId, object userState) {
            if ((this.GetControllerActiveAlarmsOperationCompleted == null)) {
                this.GetControllerActiveAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerActiveAlarmsOperationCompleted);
            }
            this.InvokeAsync("GetControllerActiveAlarms", new object[] {
                        controllerId}, this.GetControllerActiveAlarmsOperationCompleted, userState);
        }
        
        private void OnGetControllerActiveAlarmsOperationCompleted(object arg) {
            if ((this.GetControllerActiveAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerActiveAlarmsCompleted(this, new GetControllerActiveAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool from the server rather than a table. Both DateTime parameters are
        /// non-nullable, so they are always sent, and the DateTime Kind of each value decides
        /// whether the serializer writes a time-zone offset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CloseControllerAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CloseControllerAlarm(int controllerId, System.DateTime alarmTime, int controllerErrorId, byte infoByte1, byte infoByte2, System.DateTime alarmEndTime) {
            // The two byte arguments are serialized as xs:unsignedByte, so only 0 to 255 can be
            // expressed. The six slots must stay in signature order, including the two bytes,
            // which are easy to swap.
            object[] results = this.Invoke("CloseControllerAlarm", new object[] {
                        controllerId,
                        alarmTime,
                        controllerErrorId,
                        infoByte1,
                        infoByte2,
                        alarmEndTime});
            // The boolean is unboxed from slot zero of the reply.
            return ((bool)(results[0]));
        }
        
        public void CloseControllerAlarmAsync(int controllerId, System.DateTime alarmTime, int controllerErrorId, byte infoByte1, byte infoByte2, System.DateTime alarmEndTime) {
            this.CloseControllerAlarmAsync(controllerId, alarmTime, controllerErrorId, infoByte1, infoByte2, alarmEndTime, null);
        }
        
        /// <summary>
        /// The proxy does not check that alarmEndTime is later than alarmTime. The values are sent
        /// exactly as passed.
        /// </summary>
        public void CloseControllerAlarmAsync(int controllerId, System.DateTime alarmTime, int controllerErrorId, byte infoByte1, byte infoByte2, System.DateTime alarmEndTime, object userState) {
            if ((this.CloseControllerAlarmOperationCompleted == null)) {
                this.CloseControllerAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseControllerAlarmOperationCompleted);
            }
            this.InvokeAsync("CloseControllerAlarm", new object[] {
                        controllerId,
                        alarmTime,
                        controllerErrorId,
                        infoByte1,
                        infoByte2,
                        alarmEndTime}, this.CloseControllerAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// The bool outcome reaches application code only through CloseControllerAlarmCompleted's
        /// arguments, and only if a handler is attached.
        /// </summary>
        private void OnCloseControllerAlarmOperationCompleted(object arg) {
            if ((this.CloseControllerAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseControllerAlarmCompleted(this, new CloseControllerAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Identifies the alarm by an object name and several numbers instead of a controller id.
        /// It shares the bool reply and the two non-nullable times with CloseControllerAlarm.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CloseObjectAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CloseObjectAlarm(string objectName, int objectId, System.DateTime alarmTime, int objectAlarmId, System.DateTime alarmEndTime) {
            // The string comes first in the array, to match the signature: objectName, objectId,
            // alarmTime, objectAlarmId, alarmEndTime.
            object[] results = this.Invoke("CloseObjectAlarm", new object[] {
                        objectName,
                        objectId,
                        alarmTime,
                        objectAlarmId,
                        alarmEndTime});
            return ((bool)(results[0]));
        }
        
        public void CloseObjectAlarmAsync(string objectName, int objectId, System.DateTime alarmTime, int objectAlarmId, System.DateTime alarmEndTime) {
            this.CloseObjectAlarmAsync(objectName, objectId, alarmTime, objectAlarmId, alarmEndTime, null);
        }
        
        /// <summary>
        /// The completion delegate for this operation is separate from CloseControllerAlarm's. The
        /// two close calls can be pending at the same time, as long as their user states differ.
        /// </summary>
        public void CloseObjectAlarmAsync(string objectName, int objectId, System.DateTime alarmTime, int objectAlarmId, System.DateTime alarmEndTime, object userState) {
            if ((this.CloseObjectAlarmOperationCompleted == null)) {
                this.CloseObjectAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseObjectAlarmOperationCompleted);
            }
            this.InvokeAsync("CloseObjectAlarm", new object[] {
                        objectName,
                        objectId,
                        alarmTime,
                        objectAlarmId,
                        alarmEndTime}, this.CloseObjectAlarmOperationCompleted, userState);
        }
        
        private void OnCloseObjectAlarmOperationCompleted(object arg) {
            if ((this.CloseObjectAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseObjectAlarmCompleted(this, new CloseObjectAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A parameterless operation that returns a table, with the same wire form as
        /// SOGetServiceAlarms.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetErrorSeverity", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetErrorSeverity() {
            object[] results = this.Invoke("GetErrorSeverity", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetErrorSeverityAsync() {
            this.GetErrorSeverityAsync(null);
        }
        
        /// <summary>
        /// Passes an empty argument array, since the operation has no parameters.
        /// </summary>
        public void GetErrorSeverityAsync(object userState) {
            if ((this.GetErrorSeverityOperationCompleted == null)) {
                this.GetErrorSeverityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetErrorSeverityOperationCompleted);
            }
            this.InvokeAsync("GetErrorSeverity", new object[0], this.GetErrorSeverityOperationCompleted, userState);
        }
        
        private void OnGetErrorSeverityOperationCompleted(object arg) {
            if ((this.GetErrorSeverityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetErrorSeverityCompleted(this, new GetErrorSeverityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one int, controllerAlarmId. Zero or a negative value is sent as it is, because the
        /// proxy does not check the range.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAlarmParameters", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAlarmParameters(int controllerAlarmId) {
            object[] results = this.Invoke("GetAlarmParameters", new object[] {
                        controllerAlarmId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetAlarmParametersAsync(int controllerAlarmId) {
            this.GetAlarmParametersAsync(controllerAlarmId, null);
        }
        
        /// <summary>
        /// The last asynchronous entry point here; it follows the same pattern of creating the
        /// callback lazily and then calling InvokeAsync.
        /// </summary>
        public void GetAlarmParametersAsync(int controllerAlarmId, object userState) {
            if ((this.GetAlarmParametersOperationCompleted == null)) {
                this.GetAlarmParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlarmParametersOperationCompleted);
            }
            this.InvokeAsync("GetAlarmParameters", new object[] {
                        controllerAlarmId}, this.GetAlarmParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAlarmParametersCompleted with the raw result array, error, cancellation flag
        /// and user state taken from the base class's completion arguments.
        /// </summary>
        private void OnGetAlarmParametersOperationCompleted(object arg) {
            if ((this.GetAlarmParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAlarmParametersCompleted(this, new GetAlarmParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

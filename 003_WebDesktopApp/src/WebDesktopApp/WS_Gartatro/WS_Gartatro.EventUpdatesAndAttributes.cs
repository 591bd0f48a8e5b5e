/*
 * Client-side SOAP calls for editing remote events (update, terminate, merge, discard, roll back a
 * merge) and for lookups that return DataTables (sign info, event attributes, attachments, path
 * arcs and components, enumerations). Most operations come in three forms. The blocking method
 * packs its arguments into an object array and calls Invoke. One Async overload forwards with a
 * null user state. The other creates a SendOrPostCallback on first use and calls InvokeAsync. When
 * an async call finishes, the matching On...OperationCompleted handler wraps the raw
 * InvokeCompletedEventArgs in a typed event-args object and raises the ...Completed event, but
 * only if something is subscribed. The operation name string passed to Invoke or InvokeAsync must
 * match the blocking method's name, because that method's SOAP and XML attributes describe the
 * message for both the blocking and the async forms.
 */
namespace WebDesktopApp.WS_Gartatro {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute supplies the SOAPAction value and the namespace of the request and
        /// response wrapper elements. Wrapped style makes each parameter a child element of a
        /// wrapper named after the operation, and Literal means no SOAP-encoding type markup is
        /// added. Nullable parameters marked IsNullable=true are written as empty elements with
        /// xsi:nil="true" when they have no value, rather than being left out of the message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Update", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Update(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> validFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> validTo, int eventTypeId, int eventSubtypeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> updateTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> startTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName, int locationType, float x, float y, string srs, string notes, int arcId, int onBothDir, int published, string details, string attributes, string attachments, string AttachmentsTempDir, string eventTitle, int eventThirdPartyAgencyId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> eventAssigneeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> eventImpactId, bool isUntrusted) {
            // Invoke looks up the "Update" method's metadata on this proxy type, serializes the
            // array positionally against that method's 39 parameters, and blocks until the
            // response arrives. The element order must match the signature exactly. For example,
            // swapping priority and severity (both int) would still compile, but would send each
            // value under the other's element name. A SOAP fault surfaces as a SoapException and a
            // transport failure as a WebException.
            object[] results = this.Invoke("Update", new object[] {
                        eventCode,
                        situationId,
                        status,
                        archived,
                        creatorUserId,
                        valid,
                        validatorUserId,
                        validFrom,
                        validTo,
                        eventTypeId,
                        eventSubtypeId,
                        updateTime,
                        startTime,
                        stopTime,
                        visible,
                        simulated,
                        predicted,
                        priority,
                        severity,
                        supplierCode,
                        source,
                        streetName,
                        locationType,
                        x,
                        y,
                        srs,
                        notes,
                        arcId,
                        onBothDir,
                        published,
                        details,
                        attributes,
                        attachments,
                        AttachmentsTempDir,
                        eventTitle,
                        eventThirdPartyAgencyId,
                        eventAssigneeId,
                        eventImpactId,
                        isUntrusted});
            // The first element of the results array is the deserialized return value. Out or ref
            // parameters would follow it, but this operation has none. The unboxing cast succeeds
            // because the serializer builds results[0] from the method's declared bool return
            // type.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateAsync(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, System.Nullable<System.DateTime> validFrom, System.Nullable<System.DateTime> validTo, int eventTypeId, int eventSubtypeId, System.Nullable<System.DateTime> updateTime, System.Nullable<System.DateTime> startTime, System.Nullable<System.DateTime> stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName, int locationType, float x, float y, string srs, string notes, int arcId, int onBothDir, int published, string details, string attributes, string attachments, string AttachmentsTempDir, string eventTitle, int eventThirdPartyAgencyId, System.Nullable<int> eventAssigneeId, System.Nullable<int> eventImpactId, bool isUntrusted) {
            // Forwarding a null user state means a call started this way cannot be singled out
            // later by CancelAsync, and the UpdateCompleted handler sees a null UserState.
            this.UpdateAsync(eventCode, situationId, status, archived, creatorUserId, valid, validatorUserId, validFrom, validTo, eventTypeId, eventSubtypeId, updateTime, startTime, stopTime, visible, simulated, predicted, priority, severity, supplierCode, source, streetName, locationType, x, y, srs, notes, arcId, onBothDir, published, details, attributes, attachments, AttachmentsTempDir, eventTitle, eventThirdPartyAgencyId, eventAssigneeId, eventImpactId, isUntrusted, null);
        }
        
        /// <remarks/>
        public void UpdateAsync(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, System.Nullable<System.DateTime> validFrom, System.Nullable<System.DateTime> validTo, int eventTypeId, int eventSubtypeId, System.Nullable<System.DateTime> updateTime, System.Nullable<System.DateTime> startTime, System.Nullable<System.DateTime> stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName, int locationType, float x, float y, string srs, string notes, int arcId, int onBothDir, int published, string details, string attributes, string attachments, string AttachmentsTempDir, string eventTitle, int eventThirdPartyAgencyId, System.Nullable<int> eventAssigneeId, System.Nullable<int> eventImpactId, bool isUntrusted, object userState) {
            // The callback is created on the first async Update and reused for every later one.
            // InvokeAsync posts it through the synchronization context captured when the call
            // starts, so in a UI app the completion handler runs on the thread that began the
            // call.
            if ((this.UpdateOperationCompleted == null)) {
                this.UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOperationCompleted);
            }
            // InvokeAsync returns at once and reuses the "Update" metadata of the blocking method.
            // The XmlElement nil rules declared on the blocking method therefore also apply here,
            // even though this overload's parameters carry no attributes. Failures are not thrown
            // from this line; they arrive later in the Error property of the completion arguments.
            this.InvokeAsync("Update", new object[] {
                        eventCode,
                        situationId,
                        status,
                        archived,
                        creatorUserId,
                        valid,
                        validatorUserId,
                        validFrom,
                        validTo,
                        eventTypeId,
                        eventSubtypeId,
                        updateTime,
                        startTime,
                        stopTime,
                        visible,
                        simulated,
                        predicted,
                        priority,
                        severity,
                        supplierCode,
                        source,
                        streetName,
                        locationType,
                        x,
                        y,
                        srs,
                        notes,
                        arcId,
                        onBothDir,
                        published,
                        details,
                        attributes,
                        attachments,
                        AttachmentsTempDir,
                        eventTitle,
                        eventThirdPartyAgencyId,
                        eventAssigneeId,
                        eventImpactId,
                        isUntrusted}, this.UpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished async Update, whether it succeeded, faulted or was
        /// cancelled. The base class always passes an InvokeCompletedEventArgs here, which makes
        /// the cast below valid.
        /// </summary>
        private void OnUpdateOperationCompleted(object arg) {
            // With no subscribers, the outcome is dropped silently, including any error. Handlers
            // must be attached before UpdateAsync is called, or the result of that call is lost.
            if ((this.UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. Handlers
                // should check Error and Cancelled before reading the result, since Results
                // carries no usable value when the call failed.
                this.UpdateCompleted(this, new UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP metadata for the three-value Terminate message. It is shared by the blocking call
        /// and both TerminateAsync overloads through the "Terminate" name string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Terminate", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Terminate(string eventCode, char status, int archived) {
            // XmlSerializer writes the char status as its numeric character code, not as a
            // one-character string. A status of 'A', for example, goes out as 65. The three values
            // must stay in signature order.
            object[] results = this.Invoke("Terminate", new object[] {
                        eventCode,
                        status,
                        archived});
            // The service's bool reply is unboxed from the first results slot. Its meaning as
            // success or failure is defined by the remote side.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TerminateAsync(string eventCode, char status, int archived) {
            // Same null-user-state forwarding as the other short Async overloads. The call cannot
            // be cancelled individually by state.
            this.TerminateAsync(eventCode, status, archived, null);
        }
        
        /// <remarks/>
        public void TerminateAsync(string eventCode, char status, int archived, object userState) {
            // The Terminate callback is created once on demand and then reused by every later
            // TerminateAsync call on this instance.
            if ((this.TerminateOperationCompleted == null)) {
                this.TerminateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTerminateOperationCompleted);
            }
            // The arguments are queued in the same order as the blocking Terminate. The callback
            // fires on completion even when the call faults.
            this.InvokeAsync("Terminate", new object[] {
                        eventCode,
                        status,
                        archived}, this.TerminateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion data into TerminateCompletedEventArgs. Nothing is raised, and
        /// any error is discarded, when TerminateCompleted has no subscribers.
        /// </summary>
        private void OnTerminateOperationCompleted(object arg) {
            if ((this.TerminateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TerminateCompleted(this, new TerminateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP metadata for DiscardMergeEvent, a single-string message keyed by event code.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DiscardMergeEvent", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DiscardMergeEvent(string eventCode) {
            // The one-element array still has to match the parameter list, because Invoke
            // serializes by position.
            object[] results = this.Invoke("DiscardMergeEvent", new object[] {
                        eventCode});
            // Returns the service's bool verdict. A fault throws before this line is reached.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DiscardMergeEventAsync(string eventCode) {
            // Starts DiscardMergeEvent without a user state, so its completion cannot be matched
            // to a particular call by UserState.
            this.DiscardMergeEventAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void DiscardMergeEventAsync(string eventCode, object userState) {
            // The DiscardMergeEvent callback is built lazily and kept for every later async call.
            if ((this.DiscardMergeEventOperationCompleted == null)) {
                this.DiscardMergeEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscardMergeEventOperationCompleted);
            }
            this.InvokeAsync("DiscardMergeEvent", new object[] {
                        eventCode}, this.DiscardMergeEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DiscardMergeEventCompleted only when it has subscribers; otherwise the result and
        /// any error are dropped.
        /// </summary>
        private void OnDiscardMergeEventOperationCompleted(object arg) {
            if ((this.DiscardMergeEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscardMergeEventCompleted(this, new DiscardMergeEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP metadata for Merge, which sends two strings named eventCode and eventMerge.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Merge", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Merge(string eventCode, string eventMerge) {
            // Both arguments are strings, so swapping them still compiles but reverses their roles
            // on the server. The array order must stay eventCode first, then eventMerge.
            object[] results = this.Invoke("Merge", new object[] {
                        eventCode,
                        eventMerge});
            // Unboxes the bool reply from results[0].
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void MergeAsync(string eventCode, string eventMerge) {
            // Merge with a null user state. Concurrent merges started this way cannot be told
            // apart in MergeCompleted.
            this.MergeAsync(eventCode, eventMerge, null);
        }
        
        /// <remarks/>
        public void MergeAsync(string eventCode, string eventMerge, object userState) {
            // The Merge callback is created on first use and reused afterwards.
            if ((this.MergeOperationCompleted == null)) {
                this.MergeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeOperationCompleted);
            }
            // Same argument order as the blocking Merge. Completion is posted to the context
            // captured at this call.
            this.InvokeAsync("Merge", new object[] {
                        eventCode,
                        eventMerge}, this.MergeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in MergeCompletedEventArgs and raises MergeCompleted only when a
        /// handler is attached.
        /// </summary>
        private void OnMergeOperationCompleted(object arg) {
            if ((this.MergeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MergeCompleted(this, new MergeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP metadata for RollBackMerge, which takes only an event code.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/RollBackMerge", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RollBackMerge(string eventCode) {
            // Single-element array serialized against the RollBackMerge signature.
            object[] results = this.Invoke("RollBackMerge", new object[] {
                        eventCode});
            // Unboxes the bool reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RollBackMergeAsync(string eventCode) {
            // Forwards with a null user state.
            this.RollBackMergeAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void RollBackMergeAsync(string eventCode, object userState) {
            // The RollBackMerge callback is initialized lazily, once per proxy instance.
            if ((this.RollBackMergeOperationCompleted == null)) {
                this.RollBackMergeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRollBackMergeOperationCompleted);
            }
            this.InvokeAsync("RollBackMerge", new object[] {
                        eventCode}, this.RollBackMergeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RollBackMergeCompleted with the typed arguments; an unsubscribed event drops the
        /// result.
        /// </summary>
        private void OnRollBackMergeOperationCompleted(object arg) {
            if ((this.RollBackMergeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RollBackMergeCompleted(this, new RollBackMergeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP metadata for Discard. This is a different remote operation from DiscardMergeEvent
        /// even though both take one event code.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Discard", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool Discard(string eventCode) {
            // The name string "Discard" selects this method's metadata. Changing it to
            // "DiscardMergeEvent" would silently call the other operation.
            object[] results = this.Invoke("Discard", new object[] {
                        eventCode});
            // Unboxes the bool reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DiscardAsync(string eventCode) {
            // Forwards with a null user state.
            this.DiscardAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void DiscardAsync(string eventCode, object userState) {
            // The Discard callback is created on first use.
            if ((this.DiscardOperationCompleted == null)) {
                this.DiscardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscardOperationCompleted);
            }
            this.InvokeAsync("Discard", new object[] {
                        eventCode}, this.DiscardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DiscardCompleted only with subscribers present.
        /// </summary>
        private void OnDiscardOperationCompleted(object arg) {
            if ((this.DiscardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscardCompleted(this, new DiscardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The nullable selDate is sent as xsi:nil when it has no value. The server, not this
        /// method, decides how a missing date is treated.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVariableMessageSignInfo", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVariableMessageSignInfo(int variableMessagesignID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> selDate) {
            // The id comes first and the date second, matching the declared parameter order.
            object[] results = this.Invoke("GetVariableMessageSignInfo", new object[] {
                        variableMessagesignID,
                        selDate});
            // The response carries the table's schema and rows, which XmlSerializer turns into a
            // DataTable. The cast is valid because the declared return type drives the
            // deserialization.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetVariableMessageSignInfoAsync(int variableMessagesignID, System.Nullable<System.DateTime> selDate) {
            // Forwards with a null user state.
            this.GetVariableMessageSignInfoAsync(variableMessagesignID, selDate, null);
        }
        
        /// <remarks/>
        public void GetVariableMessageSignInfoAsync(int variableMessagesignID, System.Nullable<System.DateTime> selDate, object userState) {
            // The callback for sign-info requests is created once and reused.
            if ((this.GetVariableMessageSignInfoOperationCompleted == null)) {
                this.GetVariableMessageSignInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVariableMessageSignInfoOperationCompleted);
            }
            // Starts the sign-info request asynchronously. The DataTable arrives through
            // GetVariableMessageSignInfoCompleted.
            this.InvokeAsync("GetVariableMessageSignInfo", new object[] {
                        variableMessagesignID,
                        selDate}, this.GetVariableMessageSignInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without subscribers, the returned table is discarded.
        /// </summary>
        private void OnGetVariableMessageSignInfoOperationCompleted(object arg) {
            if ((this.GetVariableMessageSignInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVariableMessageSignInfoCompleted(this, new GetVariableMessageSignInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The language string is passed to the service unchanged, and the rows returned depend on
        /// the server's handling of it. The client does no validation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventAttributes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventAttributes(int eventInstanceId, string language) {
            // eventInstanceId comes before language, in signature order.
            object[] results = this.Invoke("GetEventAttributes", new object[] {
                        eventInstanceId,
                        language});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventAttributesAsync(int eventInstanceId, string language) {
            this.GetEventAttributesAsync(eventInstanceId, language, null);
        }
        
        /// <remarks/>
        public void GetEventAttributesAsync(int eventInstanceId, string language, object userState) {
            // The callback for this lookup is created lazily.
            if ((this.GetEventAttributesOperationCompleted == null)) {
                this.GetEventAttributesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventAttributesOperationCompleted);
            }
            this.InvokeAsync("GetEventAttributes", new object[] {
                        eventInstanceId,
                        language}, this.GetEventAttributesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for GetEventAttributes, raised only when subscribed.
        /// </summary>
        private void OnGetEventAttributesOperationCompleted(object arg) {
            if ((this.GetEventAttributesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventAttributesCompleted(this, new GetEventAttributesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three positional arguments. attributeId and eventInstanceId are both int, so swapping
        /// them compiles but queries the wrong record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventAttributeData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventAttributeData(int attributeId, int eventInstanceId, string language) {
            // Order: attribute id, event instance id, language.
            object[] results = this.Invoke("GetEventAttributeData", new object[] {
                        attributeId,
                        eventInstanceId,
                        language});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventAttributeDataAsync(int attributeId, int eventInstanceId, string language) {
            this.GetEventAttributeDataAsync(attributeId, eventInstanceId, language, null);
        }
        
        /// <remarks/>
        public void GetEventAttributeDataAsync(int attributeId, int eventInstanceId, string language, object userState) {
            // The callback for attribute-data requests is built once per instance.
            if ((this.GetEventAttributeDataOperationCompleted == null)) {
                this.GetEventAttributeDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventAttributeDataOperationCompleted);
            }
            // Argument order matches the blocking GetEventAttributeData.
            this.InvokeAsync("GetEventAttributeData", new object[] {
                        attributeId,
                        eventInstanceId,
                        language}, this.GetEventAttributeDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEventAttributeDataCompleted only when handlers exist.
        /// </summary>
        private void OnGetEventAttributeDataOperationCompleted(object arg) {
            if ((this.GetEventAttributeDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventAttributeDataCompleted(this, new GetEventAttributeDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up values for one attribute in the given language; the request carries no event
        /// instance.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventAttributeValues", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventAttributeValues(int attributeId, string language) {
            // Two-element array in signature order.
            object[] results = this.Invoke("GetEventAttributeValues", new object[] {
                        attributeId,
                        language});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventAttributeValuesAsync(int attributeId, string language) {
            this.GetEventAttributeValuesAsync(attributeId, language, null);
        }
        
        /// <remarks/>
        public void GetEventAttributeValuesAsync(int attributeId, string language, object userState) {
            // Lazily created callback for value lookups.
            if ((this.GetEventAttributeValuesOperationCompleted == null)) {
                this.GetEventAttributeValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventAttributeValuesOperationCompleted);
            }
            this.InvokeAsync("GetEventAttributeValues", new object[] {
                        attributeId,
                        language}, this.GetEventAttributeValuesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for value lookups; dropped when there are no subscribers.
        /// </summary>
        private void OnGetEventAttributeValuesOperationCompleted(object arg) {
            if ((this.GetEventAttributeValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventAttributeValuesCompleted(this, new GetEventAttributeValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as GetEventAttributeValues but a separate remote operation. The name string
        /// keeps the two apart.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventAttributeUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventAttributeUnits(int attributeId, string language) {
            // Attribute id and language, in that order.
            object[] results = this.Invoke("GetEventAttributeUnits", new object[] {
                        attributeId,
                        language});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventAttributeUnitsAsync(int attributeId, string language) {
            this.GetEventAttributeUnitsAsync(attributeId, language, null);
        }
        
        /// <remarks/>
        public void GetEventAttributeUnitsAsync(int attributeId, string language, object userState) {
            // Lazily created callback for unit lookups.
            if ((this.GetEventAttributeUnitsOperationCompleted == null)) {
                this.GetEventAttributeUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventAttributeUnitsOperationCompleted);
            }
            this.InvokeAsync("GetEventAttributeUnits", new object[] {
                        attributeId,
                        language}, this.GetEventAttributeUnitsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEventAttributeUnitsCompleted only with subscribers.
        /// </summary>
        private void OnGetEventAttributeUnitsOperationCompleted(object arg) {
            if ((this.GetEventAttributeUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventAttributeUnitsCompleted(this, new GetEventAttributeUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lists attributes for a type and subtype pair. typeID and subtypeID are both int, so
        /// their order in the array must not be swapped.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventAttributesList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventAttributesList(int typeID, int subtypeID, string language) {
            // Type, subtype, then language.
            object[] results = this.Invoke("GetEventAttributesList", new object[] {
                        typeID,
                        subtypeID,
                        language});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventAttributesListAsync(int typeID, int subtypeID, string language) {
            this.GetEventAttributesListAsync(typeID, subtypeID, language, null);
        }
        
        /// <remarks/>
        public void GetEventAttributesListAsync(int typeID, int subtypeID, string language, object userState) {
            // Lazily created callback for attribute-list requests.
            if ((this.GetEventAttributesListOperationCompleted == null)) {
                this.GetEventAttributesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventAttributesListOperationCompleted);
            }
            this.InvokeAsync("GetEventAttributesList", new object[] {
                        typeID,
                        subtypeID,
                        language}, this.GetEventAttributesListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for the attribute list.
        /// </summary>
        private void OnGetEventAttributesListOperationCompleted(object arg) {
            if ((this.GetEventAttributesListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventAttributesListCompleted(this, new GetEventAttributesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches attachment rows for one event instance, with the id as the only argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventAttachments", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventAttachments(int eventInstanceId) {
            // Single-element array matching the signature.
            object[] results = this.Invoke("GetEventAttachments", new object[] {
                        eventInstanceId});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventAttachmentsAsync(int eventInstanceId) {
            this.GetEventAttachmentsAsync(eventInstanceId, null);
        }
        
        /// <remarks/>
        public void GetEventAttachmentsAsync(int eventInstanceId, object userState) {
            // Lazily created callback for attachment lookups.
            if ((this.GetEventAttachmentsOperationCompleted == null)) {
                this.GetEventAttachmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventAttachmentsOperationCompleted);
            }
            this.InvokeAsync("GetEventAttachments", new object[] {
                        eventInstanceId}, this.GetEventAttachmentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEventAttachmentsCompleted only when subscribed.
        /// </summary>
        private void OnGetEventAttachmentsOperationCompleted(object arg) {
            if ((this.GetEventAttachmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventAttachmentsCompleted(this, new GetEventAttachmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches arc ids for one path.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPathArcIds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPathArcIds(int PathId) {
            object[] results = this.Invoke("GetPathArcIds", new object[] {
                        PathId});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPathArcIdsAsync(int PathId) {
            this.GetPathArcIdsAsync(PathId, null);
        }
        
        /// <remarks/>
        public void GetPathArcIdsAsync(int PathId, object userState) {
            // Lazily created callback for arc-id lookups.
            if ((this.GetPathArcIdsOperationCompleted == null)) {
                this.GetPathArcIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPathArcIdsOperationCompleted);
            }
            this.InvokeAsync("GetPathArcIds", new object[] {
                        PathId}, this.GetPathArcIdsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for GetPathArcIds.
        /// </summary>
        private void OnGetPathArcIdsOperationCompleted(object arg) {
            if ((this.GetPathArcIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathArcIdsCompleted(this, new GetPathArcIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same single PathId argument as GetPathArcIds but a distinct operation, so the name
        /// strings must not be mixed up.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPathComponents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPathComponents(int PathId) {
            object[] results = this.Invoke("GetPathComponents", new object[] {
                        PathId});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPathComponentsAsync(int PathId) {
            this.GetPathComponentsAsync(PathId, null);
        }
        
        /// <remarks/>
        public void GetPathComponentsAsync(int PathId, object userState) {
            // Lazily created callback for path-component lookups.
            if ((this.GetPathComponentsOperationCompleted == null)) {
                this.GetPathComponentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPathComponentsOperationCompleted);
            }
            this.InvokeAsync("GetPathComponents", new object[] {
                        PathId}, this.GetPathComponentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPathComponentsCompleted only with subscribers.
        /// </summary>
        private void OnGetPathComponentsOperationCompleted(object arg) {
            if ((this.GetPathComponentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathComponentsCompleted(this, new GetPathComponentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// tableName is sent unchanged as a string element. Any check on which names are accepted
        /// happens on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetNumberEnum", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetNumberEnum(string tableName) {
            object[] results = this.Invoke("GetNumberEnum", new object[] {
                        tableName});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetNumberEnumAsync(string tableName) {
            this.GetNumberEnumAsync(tableName, null);
        }
        
        /// <remarks/>
        public void GetNumberEnumAsync(string tableName, object userState) {
            // Lazily created callback for GetNumberEnum.
            if ((this.GetNumberEnumOperationCompleted == null)) {
                this.GetNumberEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNumberEnumOperationCompleted);
            }
            this.InvokeAsync("GetNumberEnum", new object[] {
                        tableName}, this.GetNumberEnumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for GetNumberEnum; dropped when unsubscribed.
        /// </summary>
        private void OnGetNumberEnumOperationCompleted(object arg) {
            if ((this.GetNumberEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNumberEnumCompleted(this, new GetNumberEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two int arguments, caseNumber and idArc. Their order in the array must follow the
        /// signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetLaneEnum", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetLaneEnum(int caseNumber, int idArc) {
            object[] results = this.Invoke("GetLaneEnum", new object[] {
                        caseNumber,
                        idArc});
            // Casts the deserialized response to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetLaneEnumAsync(int caseNumber, int idArc) {
            this.GetLaneEnumAsync(caseNumber, idArc, null);
        }
        
        /// <remarks/>
        public void GetLaneEnumAsync(int caseNumber, int idArc, object userState) {
            // Lazily created callback for lane lookups.
            if ((this.GetLaneEnumOperationCompleted == null)) {
                this.GetLaneEnumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLaneEnumOperationCompleted);
            }
            this.InvokeAsync("GetLaneEnum", new object[] {
                        caseNumber,
                        idArc}, this.GetLaneEnumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetLaneEnumCompleted only when a handler is attached.
        /// </summary>
        private void OnGetLaneEnumOperationCompleted(object arg) {
            if ((this.GetLaneEnumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLaneEnumCompleted(this, new GetLaneEnumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking-only operation: there is no Async overload or completion event for it.
        /// lanesBitmask is passed as a string, so its format is whatever the caller builds and the
        /// server expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CreateParametersInstance", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateParametersInstance(int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted) {
            // Sixteen values serialized by position. Most are int, so a reordering among them (for
            // example offRamp and onRamp) would compile and still send wrong data. isUntrusted
            // must remain last.
            object[] results = this.Invoke("CreateParametersInstance", new object[] {
                        lightVehicles,
                        heavyVehicles,
                        trafficFlow,
                        weather,
                        fatalities,
                        personInjured,
                        damageToMotorway,
                        spillageOnMotorway,
                        lanesBitmask,
                        roundabout,
                        offRamp,
                        onRamp,
                        serviceRoad,
                        shoulder,
                        bridge,
                        isUntrusted});
            // Unboxes the bool reply. Faults throw from Invoke before this line is reached.
            return ((bool)(results[0]));
        }
    }
}

/*
 * Client-side calls to a SOAP web service covering 16 operations: editing, deleting and realigning
 * equipment, reading lookup tables for events, creating events and event instances, and reading
 * event, attachment and merge data. Every operation comes in three forms. A blocking method hands
 * its arguments to Invoke and casts the first result. A short Async overload forwards a null
 * userState to a full Async overload, which lazily caches a SendOrPostCallback and calls
 * InvokeAsync. Each call's completion comes back through a private handler that raises the
 * operation's Completed event. The only shared state is the per-operation callback fields and
 * events on this client instance, so a Completed handler must be attached before the matching
 * async call finishes.
 */
namespace WebDesktopApp.WS_Gartatro {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EditEquipment", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EditEquipment(string eqId, string eqForm, string eqTable, string eqDetailsURL, string styleid, string descr, string isHisEnabled, string isCombinable, string idarc, string lat, string lon, string virtualVms, string ipaddr, string ipport, string timeout, string fepId, string objectPriorityID, string extid) {
            // Invoke finds this method's SOAP metadata by the name "EditEquipment", so the string
            // must stay equal to the method name. The 18 values are matched to the parameters by
            // position and written as child elements named after those parameters inside the
            // wrapper element. The call blocks until the reply arrives, and a server-side error
            // surfaces as an exception.
            object[] results = this.Invoke("EditEquipment", new object[] {
                        eqId,
                        eqForm,
                        eqTable,
                        eqDetailsURL,
                        styleid,
                        descr,
                        isHisEnabled,
                        isCombinable,
                        idarc,
                        lat,
                        lon,
                        virtualVms,
                        ipaddr,
                        ipport,
                        timeout,
                        fepId,
                        objectPriorityID,
                        extid});
            // The first entry of the result array carries the service's return value and is
            // unboxed to bool. A reply element that deserializes to any other type fails here
            // instead of being read as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void EditEquipmentAsync(string eqId, string eqForm, string eqTable, string eqDetailsURL, string styleid, string descr, string isHisEnabled, string isCombinable, string idarc, string lat, string lon, string virtualVms, string ipaddr, string ipport, string timeout, string fepId, string objectPriorityID, string extid) {
            // Passes a null userState, so EditEquipmentCompleted subscribers get UserState null
            // and cannot tell apart two calls started through this overload.
            this.EditEquipmentAsync(eqId, eqForm, eqTable, eqDetailsURL, styleid, descr, isHisEnabled, isCombinable, idarc, lat, lon, virtualVms, ipaddr, ipport, timeout, fepId, objectPriorityID, extid, null);
        }
        
        /// <remarks/>
        public void EditEquipmentAsync(string eqId, string eqForm, string eqTable, string eqDetailsURL, string styleid, string descr, string isHisEnabled, string isCombinable, string idarc, string lat, string lon, string virtualVms, string ipaddr, string ipport, string timeout, string fepId, string objectPriorityID, string extid, object userState) {
            // The callback field starts out null and is filled on the first async EditEquipment
            // call only. Every later call reuses that same delegate.
            if ((this.EditEquipmentOperationCompleted == null)) {
                // InvokeAsync later runs this callback through the synchronization context
                // captured when the call starts, so when started from a UI thread the completion
                // arrives back on that thread.
                this.EditEquipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditEquipmentOperationCompleted);
            }
            // The values go out in the same order as in the blocking call because the same method
            // metadata is used. InvokeAsync returns at once, and the outcome comes back through
            // the cached callback along with userState.
            this.InvokeAsync("EditEquipment", new object[] {
                        eqId,
                        eqForm,
                        eqTable,
                        eqDetailsURL,
                        styleid,
                        descr,
                        isHisEnabled,
                        isCombinable,
                        idarc,
                        lat,
                        lon,
                        virtualVms,
                        ipaddr,
                        ipport,
                        timeout,
                        fepId,
                        objectPriorityID,
                        extid}, this.EditEquipmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion object posted by InvokeAsync for every EditEquipment call,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnEditEquipmentOperationCompleted(object arg) {
            // With no subscriber attached, the finished call's result and any error are dropped
            // without notice.
            if ((this.EditEquipmentCompleted != null)) {
                // The argument is typed as object by SendOrPostCallback, and InvokeAsync passes an
                // InvokeCompletedEventArgs, so this cast matches what it receives.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed into the operation-specific
                // args, and the event is raised with this client as sender.
                this.EditEquipmentCompleted(this, new EditEquipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteEquipment", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteEquipment(string eqId, string eqTable) {
            // Only the identifier and the table name are sent. Swapping them in the array would
            // swap the element contents on the wire, because values are paired with parameters by
            // position.
            object[] results = this.Invoke("DeleteEquipment", new object[] {
                        eqId,
                        eqTable});
            // The reply is a string, and this is a reference cast, so a nil return element comes
            // back as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteEquipmentAsync(string eqId, string eqTable) {
            // Same null-userState forwarding as the other short overloads. The delete result is
            // reported through DeleteEquipmentCompleted.
            this.DeleteEquipmentAsync(eqId, eqTable, null);
        }
        
        /// <remarks/>
        public void DeleteEquipmentAsync(string eqId, string eqTable, object userState) {
            // Creates the delete callback only once per client instance. It is kept separate from
            // the edit callback, so each operation's completions reach only their own handler.
            if ((this.DeleteEquipmentOperationCompleted == null)) {
                this.DeleteEquipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEquipmentOperationCompleted);
            }
            // Starts the delete without blocking. If several deletes run at once, give each a
            // distinct userState so the handler can match replies to requests.
            this.InvokeAsync("DeleteEquipment", new object[] {
                        eqId,
                        eqTable}, this.DeleteEquipmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for DeleteEquipment, reached only through the callback cached above.
        /// </summary>
        private void OnDeleteEquipmentOperationCompleted(object arg) {
            // No subscriber means the returned string and any error are discarded.
            if ((this.DeleteEquipmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data in DeleteEquipmentCompletedEventArgs, which
                // carries the string reply back to subscribers.
                this.DeleteEquipmentCompleted(this, new DeleteEquipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AlignGartatroEquipment", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AlignGartatroEquipment(string eqcode, string eqType, string lat, string lon) {
            // Four values in the order code, type, lat, lon. The coordinates travel as strings
            // exactly as given, since this client does no numeric formatting or validation of
            // them.
            object[] results = this.Invoke("AlignGartatroEquipment", new object[] {
                        eqcode,
                        eqType,
                        lat,
                        lon});
            // The bool comes from the first result element, and the unboxing throws if that
            // element is not a bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AlignGartatroEquipmentAsync(string eqcode, string eqType, string lat, string lon) {
            // Forwards to the full overload with userState null.
            this.AlignGartatroEquipmentAsync(eqcode, eqType, lat, lon, null);
        }
        
        /// <remarks/>
        public void AlignGartatroEquipmentAsync(string eqcode, string eqType, string lat, string lon, object userState) {
            // Lazily caches the AlignGartatroEquipment callback; after the first async call the
            // field is never null again.
            if ((this.AlignGartatroEquipmentOperationCompleted == null)) {
                this.AlignGartatroEquipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAlignGartatroEquipmentOperationCompleted);
            }
            // The four values must stay in the same order as the blocking method's parameters,
            // because InvokeAsync serializes them using that method's metadata.
            this.InvokeAsync("AlignGartatroEquipment", new object[] {
                        eqcode,
                        eqType,
                        lat,
                        lon}, this.AlignGartatroEquipmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context when an AlignGartatroEquipment call ends.
        /// </summary>
        private void OnAlignGartatroEquipmentOperationCompleted(object arg) {
            // Skipping the raise when nothing is subscribed avoids calling a null delegate.
            if ((this.AlignGartatroEquipmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises AlignGartatroEquipmentCompleted with the cancellation flag and error as
                // received, so subscribers should check Error before reading a result.
                this.AlignGartatroEquipmentCompleted(this, new AlignGartatroEquipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventThirdPartyAgencies", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventThirdPartyAgencies(string language) {
            // Sends one value, language, as the only child element; the server uses it to choose
            // the localized rows returned.
            object[] results = this.Invoke("GetEventThirdPartyAgencies", new object[] {
                        language});
            // The reply is a DataTable deserialized from the response. Because this is a reference
            // cast, a nil element yields null, so callers reading rows must handle that.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventThirdPartyAgenciesAsync(string language) {
            // Forwards with a null userState.
            this.GetEventThirdPartyAgenciesAsync(language, null);
        }
        
        /// <remarks/>
        public void GetEventThirdPartyAgenciesAsync(string language, object userState) {
            // The agencies callback is cached on first use like the others.
            if ((this.GetEventThirdPartyAgenciesOperationCompleted == null)) {
                this.GetEventThirdPartyAgenciesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventThirdPartyAgenciesOperationCompleted);
            }
            // Async form of the lookup. The table arrives later in
            // GetEventThirdPartyAgenciesCompleted.
            this.InvokeAsync("GetEventThirdPartyAgencies", new object[] {
                        language}, this.GetEventThirdPartyAgenciesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the agencies lookup.
        /// </summary>
        private void OnGetEventThirdPartyAgenciesOperationCompleted(object arg) {
            // No subscriber means the fetched table is not kept anywhere.
            if ((this.GetEventThirdPartyAgenciesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the raw completion data into GetEventThirdPartyAgenciesCompletedEventArgs
                // for subscribers.
                this.GetEventThirdPartyAgenciesCompleted(this, new GetEventThirdPartyAgenciesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventTypes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventTypes(string language) {
            // Same single-parameter shape as the agencies lookup. Only the operation name differs,
            // and that name selects both the SOAPAction and the wrapper element.
            object[] results = this.Invoke("GetEventTypes", new object[] {
                        language});
            // A nil reply gives null here rather than an empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventTypesAsync(string language) {
            // Null userState, as in every short overload.
            this.GetEventTypesAsync(language, null);
        }
        
        /// <remarks/>
        public void GetEventTypesAsync(string language, object userState) {
            // Caches the callback once per client instance.
            if ((this.GetEventTypesOperationCompleted == null)) {
                this.GetEventTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventTypesOperationCompleted);
            }
            // Starts the event-type lookup without blocking the caller.
            this.InvokeAsync("GetEventTypes", new object[] {
                        language}, this.GetEventTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished event-type lookup.
        /// </summary>
        private void OnGetEventTypesOperationCompleted(object arg) {
            // Results are dropped unless a GetEventTypesCompleted handler is attached.
            if ((this.GetEventTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completion event with this client as sender.
                this.GetEventTypesCompleted(this, new GetEventTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetRoadTypes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRoadTypes() {
            // No parameters, so an empty array is passed and the request body is just the empty
            // wrapper element for GetRoadTypes.
            object[] results = this.Invoke("GetRoadTypes", new object[0]);
            // The first and only result element is cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRoadTypesAsync() {
            // Passes null as userState.
            this.GetRoadTypesAsync(null);
        }
        
        /// <remarks/>
        public void GetRoadTypesAsync(object userState) {
            // Lazily caches the road-types callback.
            if ((this.GetRoadTypesOperationCompleted == null)) {
                this.GetRoadTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoadTypesOperationCompleted);
            }
            // The empty argument array must match the parameterless blocking method, because
            // InvokeAsync serializes against that method's signature.
            this.InvokeAsync("GetRoadTypes", new object[0], this.GetRoadTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the road-types lookup.
        /// </summary>
        private void OnGetRoadTypesOperationCompleted(object arg) {
            // Nothing happens when no handler is attached.
            if ((this.GetRoadTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the road-types completion to subscribers.
                this.GetRoadTypesCompleted(this, new GetRoadTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventSubTypes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventSubTypes(string language, int eventmacrotypeid)
        {
            // The int eventmacrotypeid is serialized as an integer element next to language. For
            // example, ("en", 3) sends language "en" and eventmacrotypeid 3 inside the
            // GetEventSubTypes wrapper.
            object[] results = this.Invoke("GetEventSubTypes", new object[] {
                        language,
                        eventmacrotypeid});
            // Returns the subtype table for that macro type, or null if the reply element is nil.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventSubTypesAsync(string language, int eventmacrotypeid) {
            // Keeps both lookup arguments and adds a null userState.
            this.GetEventSubTypesAsync(language, eventmacrotypeid, null);
        }
        
        /// <remarks/>
        public void GetEventSubTypesAsync(string language, int eventmacrotypeid, object userState) {
            // The subtypes callback is created on first use.
            if ((this.GetEventSubTypesOperationCompleted == null)) {
                this.GetEventSubTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventSubTypesOperationCompleted);
            }
            // Sends the same two values asynchronously. The completion handler receives whatever
            // userState was supplied, so callers can pass the macro type id there to match
            // replies.
            this.InvokeAsync("GetEventSubTypes", new object[] {
                        language,
                        eventmacrotypeid}, this.GetEventSubTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the subtypes call ends.
        /// </summary>
        private void OnGetEventSubTypesOperationCompleted(object arg) {
            // Guard against raising the event with no subscribers.
            if ((this.GetEventSubTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetEventSubTypesCompleted with the raw completion data.
                this.GetEventSubTypesCompleted(this, new GetEventSubTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCoordsByArcID", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCoordsByArcID(int arcID) {
            // A single int arc identifier is sent; its coordinates come back as rows of a
            // DataTable.
            object[] results = this.Invoke("GetCoordsByArcID", new object[] {
                        arcID});
            // Reference cast of the reply table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetCoordsByArcIDAsync(int arcID) {
            // Null userState forwarding.
            this.GetCoordsByArcIDAsync(arcID, null);
        }
        
        /// <remarks/>
        public void GetCoordsByArcIDAsync(int arcID, object userState) {
            // Caches the coordinates callback.
            if ((this.GetCoordsByArcIDOperationCompleted == null)) {
                this.GetCoordsByArcIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCoordsByArcIDOperationCompleted);
            }
            // Async form of the arc-coordinate lookup.
            this.InvokeAsync("GetCoordsByArcID", new object[] {
                        arcID}, this.GetCoordsByArcIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the coordinate lookup.
        /// </summary>
        private void OnGetCoordsByArcIDOperationCompleted(object arg) {
            // Without a subscriber, the coordinates are lost.
            if ((this.GetCoordsByArcIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the coordinate completion to subscribers.
                this.GetCoordsByArcIDCompleted(this, new GetCoordsByArcIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CreateEventInstance", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateEventInstance(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> validFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> validTo, int eventTypeId, int eventSubtypeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> updateTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> startTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName, int locationType, float x, float y, string srs, string notes, int arcId, int onBothDir, int published, string details, string linkedeventcode, string attributes, string attachments, string AttachmentsTempDir, string eventTitle, int eventThirdPartyAgencyId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> eventAssigneeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> eventImpactId, bool isUntrusted) {
            // Sends 40 values in exactly the parameter order, each under its parameter's name, so
            // renaming a parameter such as AttachmentsTempDir changes the element the server
            // receives. The Nullable DateTime and int parameters marked IsNullable=true are
            // written as nil elements when null instead of being left out. The non-nullable ints
            // and floats x and y are always sent, with 0 meaning zero rather than absent.
            object[] results = this.Invoke("CreateEventInstance", new object[] {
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
                        linkedeventcode,
                        attributes,
                        attachments,
                        AttachmentsTempDir,
                        eventTitle,
                        eventThirdPartyAgencyId,
                        eventAssigneeId,
                        eventImpactId,
                        isUntrusted});
            // The service's bool reply is unboxed from the first result.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CreateEventInstanceAsync(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, System.Nullable<System.DateTime> validFrom, System.Nullable<System.DateTime> validTo, int eventTypeId, int eventSubtypeId, System.Nullable<System.DateTime> updateTime, System.Nullable<System.DateTime> startTime, System.Nullable<System.DateTime> stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName, int locationType, float x, float y, string srs, string notes, int arcId, int onBothDir, int published, string details, string linkedeventcode, string attributes, string attachments, string AttachmentsTempDir, string eventTitle, int eventThirdPartyAgencyId, System.Nullable<int> eventAssigneeId, System.Nullable<int> eventImpactId, bool isUntrusted) {
            // Forwards all 40 arguments unchanged and appends a null userState. Adding or
            // reordering a parameter here must be mirrored in the full overload and the blocking
            // method.
            this.CreateEventInstanceAsync(eventCode, situationId, status, archived, creatorUserId, valid, validatorUserId, validFrom, validTo, eventTypeId, eventSubtypeId, updateTime, startTime, stopTime, visible, simulated, predicted, priority, severity, supplierCode, source, streetName, locationType, x, y, srs, notes, arcId, onBothDir, published, details, linkedeventcode, attributes, attachments, AttachmentsTempDir, eventTitle, eventThirdPartyAgencyId, eventAssigneeId, eventImpactId, isUntrusted, null);
        }
        
        /// <remarks/>
        public void CreateEventInstanceAsync(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, System.Nullable<System.DateTime> validFrom, System.Nullable<System.DateTime> validTo, int eventTypeId, int eventSubtypeId, System.Nullable<System.DateTime> updateTime, System.Nullable<System.DateTime> startTime, System.Nullable<System.DateTime> stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName, int locationType, float x, float y, string srs, string notes, int arcId, int onBothDir, int published, string details, string linkedeventcode, string attributes, string attachments, string AttachmentsTempDir, string eventTitle, int eventThirdPartyAgencyId, System.Nullable<int> eventAssigneeId, System.Nullable<int> eventImpactId, bool isUntrusted, object userState) {
            // Caches the create-instance callback on first use.
            if ((this.CreateEventInstanceOperationCompleted == null)) {
                this.CreateEventInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateEventInstanceOperationCompleted);
            }
            // This overload's parameters carry no XmlElement attributes, but InvokeAsync
            // serializes against the blocking method's metadata. Null nullable values are
            // therefore still sent as nil elements, in the same 40-position order.
            this.InvokeAsync("CreateEventInstance", new object[] {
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
                        linkedeventcode,
                        attributes,
                        attachments,
                        AttachmentsTempDir,
                        eventTitle,
                        eventThirdPartyAgencyId,
                        eventAssigneeId,
                        eventImpactId,
                        isUntrusted}, this.CreateEventInstanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CreateEventInstance.
        /// </summary>
        private void OnCreateEventInstanceOperationCompleted(object arg) {
            // If nothing is subscribed, neither the success flag nor an exception reaches the
            // caller.
            if ((this.CreateEventInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CreateEventInstanceCompleted carrying the bool reply, error, cancellation
                // flag and userState.
                this.CreateEventInstanceCompleted(this, new CreateEventInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CreateEvent", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateEvent(string eventCode, System.DateTime InputTime, int archived, bool isUntrusted) {
            // Four values are sent. InputTime is a non-nullable DateTime, so a value is always
            // present, and the capitalized parameter name is used as the element name.
            object[] results = this.Invoke("CreateEvent", new object[] {
                        eventCode,
                        InputTime,
                        archived,
                        isUntrusted});
            // The bool result is unboxed from the first element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CreateEventAsync(string eventCode, System.DateTime InputTime, int archived, bool isUntrusted) {
            // Forwards with userState null.
            this.CreateEventAsync(eventCode, InputTime, archived, isUntrusted, null);
        }
        
        /// <remarks/>
        public void CreateEventAsync(string eventCode, System.DateTime InputTime, int archived, bool isUntrusted, object userState) {
            // Creates the CreateEvent callback once.
            if ((this.CreateEventOperationCompleted == null)) {
                this.CreateEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateEventOperationCompleted);
            }
            // Async form keeping the same four-value order.
            this.InvokeAsync("CreateEvent", new object[] {
                        eventCode,
                        InputTime,
                        archived,
                        isUntrusted}, this.CreateEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CreateEvent.
        /// </summary>
        private void OnCreateEventOperationCompleted(object arg) {
            // Dropped unless CreateEventCompleted has a handler.
            if ((this.CreateEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completion event for CreateEvent.
                this.CreateEventCompleted(this, new CreateEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAttachment", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAttachment(int attachmentId) {
            // Sends the int attachment id; the attachment data comes back as a DataTable.
            object[] results = this.Invoke("GetAttachment", new object[] {
                        attachmentId});
            // A null result is possible when the reply element is nil.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetAttachmentAsync(int attachmentId) {
            // Null userState forwarding.
            this.GetAttachmentAsync(attachmentId, null);
        }
        
        /// <remarks/>
        public void GetAttachmentAsync(int attachmentId, object userState) {
            // Caches the attachment callback.
            if ((this.GetAttachmentOperationCompleted == null)) {
                this.GetAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAttachmentOperationCompleted);
            }
            // Starts the attachment fetch without blocking.
            this.InvokeAsync("GetAttachment", new object[] {
                        attachmentId}, this.GetAttachmentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for attachment fetches.
        /// </summary>
        private void OnGetAttachmentOperationCompleted(object arg) {
            // Without subscribers, the fetched attachment table is discarded.
            if ((this.GetAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Delivers the attachment completion.
                this.GetAttachmentCompleted(this, new GetAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCodeFromMerge", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCodeFromMerge(string eventCode) {
            // Takes an event code and asks the service for merge-related codes, returned as a
            // DataTable.
            object[] results = this.Invoke("GetCodeFromMerge", new object[] {
                        eventCode});
            // Reference cast; a nil reply gives null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetCodeFromMergeAsync(string eventCode) {
            // Forwards with null userState.
            this.GetCodeFromMergeAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetCodeFromMergeAsync(string eventCode, object userState) {
            // Caches the merge-code callback.
            if ((this.GetCodeFromMergeOperationCompleted == null)) {
                this.GetCodeFromMergeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCodeFromMergeOperationCompleted);
            }
            // Async form of the merge-code lookup.
            this.InvokeAsync("GetCodeFromMerge", new object[] {
                        eventCode}, this.GetCodeFromMergeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the merge-code lookup.
        /// </summary>
        private void OnGetCodeFromMergeOperationCompleted(object arg) {
            // Ignored when no handler is attached.
            if ((this.GetCodeFromMergeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetCodeFromMergeCompleted.
                this.GetCodeFromMergeCompleted(this, new GetCodeFromMergeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventInfoFromMerge", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventInfoFromMerge(string eventCode) {
            // Same input as the merge-code lookup, but with the GetEventInfoFromMerge operation
            // name, which selects a different server operation and wrapper element.
            object[] results = this.Invoke("GetEventInfoFromMerge", new object[] {
                        eventCode});
            // Returns the merged event information table or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventInfoFromMergeAsync(string eventCode) {
            // Null userState forwarding.
            this.GetEventInfoFromMergeAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetEventInfoFromMergeAsync(string eventCode, object userState) {
            // Lazily caches this operation's callback.
            if ((this.GetEventInfoFromMergeOperationCompleted == null)) {
                this.GetEventInfoFromMergeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventInfoFromMergeOperationCompleted);
            }
            // Starts the merged-info lookup asynchronously.
            this.InvokeAsync("GetEventInfoFromMerge", new object[] {
                        eventCode}, this.GetEventInfoFromMergeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the merged-info lookup.
        /// </summary>
        private void OnGetEventInfoFromMergeOperationCompleted(object arg) {
            // No handler means the result is not delivered.
            if ((this.GetEventInfoFromMergeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetEventInfoFromMergeCompleted.
                this.GetEventInfoFromMergeCompleted(this, new GetEventInfoFromMergeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventInfo", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventInfo(string eventCode) {
            // Sends the event code alone under GetEventInfo; the reply is one DataTable.
            object[] results = this.Invoke("GetEventInfo", new object[] {
                        eventCode});
            // Reference cast, so a nil reply yields null.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetEventInfoAsync(string eventCode) {
            // Null userState forwarding.
            this.GetEventInfoAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetEventInfoAsync(string eventCode, object userState) {
            // Caches the event-info callback.
            if ((this.GetEventInfoOperationCompleted == null)) {
                this.GetEventInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventInfoOperationCompleted);
            }
            // Async form of the event-info lookup.
            this.InvokeAsync("GetEventInfo", new object[] {
                        eventCode}, this.GetEventInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the event-info lookup.
        /// </summary>
        private void OnGetEventInfoOperationCompleted(object arg) {
            // Skipped when nothing is subscribed.
            if ((this.GetEventInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetEventInfoCompleted.
                this.GetEventInfoCompleted(this, new GetEventInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMaxCodeSeverity", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMaxCodeSeverity() {
            // Parameterless call; an empty argument array produces an empty request wrapper.
            object[] results = this.Invoke("GetMaxCodeSeverity", new object[0]);
            // Unboxes the int reply. A reply that does not deserialize to int throws here rather
            // than producing 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetMaxCodeSeverityAsync() {
            // Null userState forwarding.
            this.GetMaxCodeSeverityAsync(null);
        }
        
        /// <remarks/>
        public void GetMaxCodeSeverityAsync(object userState) {
            // Caches the severity callback once.
            if ((this.GetMaxCodeSeverityOperationCompleted == null)) {
                this.GetMaxCodeSeverityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaxCodeSeverityOperationCompleted);
            }
            // Async form, again with an empty argument array to match the blocking method.
            this.InvokeAsync("GetMaxCodeSeverity", new object[0], this.GetMaxCodeSeverityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the severity query.
        /// </summary>
        private void OnGetMaxCodeSeverityOperationCompleted(object arg) {
            // The value is lost without a subscriber.
            if ((this.GetMaxCodeSeverityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetMaxCodeSeverityCompleted.
                this.GetMaxCodeSeverityCompleted(this, new GetMaxCodeSeverityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventInstanceInfo", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventInstanceInfo(string eventInstanceId) {
            // The instance id is passed as a string even though other calls in this client use int
            // ids; it is sent exactly as given.
            object[] results = this.Invoke("GetEventInstanceInfo", new object[] {
                        eventInstanceId});
            // Returns the instance table, or null for a nil reply.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventInstanceInfoAsync(string eventInstanceId) {
            // Null userState forwarding.
            this.GetEventInstanceInfoAsync(eventInstanceId, null);
        }
        
        /// <remarks/>
        public void GetEventInstanceInfoAsync(string eventInstanceId, object userState) {
            // Caches the instance-info callback.
            if ((this.GetEventInstanceInfoOperationCompleted == null)) {
                this.GetEventInstanceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventInstanceInfoOperationCompleted);
            }
            // Async form of the instance-info lookup.
            this.InvokeAsync("GetEventInstanceInfo", new object[] {
                        eventInstanceId}, this.GetEventInstanceInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the instance-info lookup.
        /// </summary>
        private void OnGetEventInstanceInfoOperationCompleted(object arg) {
            // Without a subscriber, nothing is raised.
            if ((this.GetEventInstanceInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetEventInstanceInfoCompleted with the wrapped completion data.
                this.GetEventInstanceInfoCompleted(this, new GetEventInstanceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

}

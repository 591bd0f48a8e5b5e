/*
 * Exposes remote SOAP operations for event parameters, severity classes, impacts, response plans,
 * status and task lists, event icons and incident reports as methods on a client proxy. The
 * operations share one pattern. A blocking method calls Invoke and casts the first element of the
 * returned array. An Async overload without state forwards null. The stateful Async overload
 * builds a SendOrPostCallback once, keeps it in a per-operation field and calls InvokeAsync. A
 * private On...Completed handler repackages the raw InvokeCompletedEventArgs into a typed event.
 * InvokeAsync finds its serialization metadata through the synchronous method whose name matches
 * the string it is given.
 */
namespace WebDesktopApp.WS_Gartatro {
    using System.Data;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void CreateParametersInstanceAsync(int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted) {
            // Forwarding null as userState means the completion event reports a null UserState, so
            // a handler cannot tell overlapping calls from this overload apart.
            this.CreateParametersInstanceAsync(lightVehicles, heavyVehicles, trafficFlow, weather, fatalities, personInjured, damageToMotorway, spillageOnMotorway, lanesBitmask, roundabout, offRamp, onRamp, serviceRoad, shoulder, bridge, isUntrusted, null);
        }
        
        /// <remarks/>
        public void CreateParametersInstanceAsync(int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted, object userState) {
            // The callback delegate is created only on the first async call and then kept in the
            // field, so later calls reuse one instance instead of allocating a new delegate per
            // request.
            if ((this.CreateParametersInstanceOperationCompleted == null)) {
                // The delegate points at the private handler below; InvokeAsync posts it back
                // through the synchronization context captured when the call was started.
                this.CreateParametersInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateParametersInstanceOperationCompleted);
            }
            // The sixteen values are matched by position to the parameters of the method
            // InvokeAsync finds under the name "CreateParametersInstance", so reordering them here
            // would send values under the wrong element names even though every int still
            // serializes.
            this.InvokeAsync("CreateParametersInstance", new object[] {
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
                        isUntrusted}, this.CreateParametersInstanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous call, whether it succeeded, failed or was cancelled;
        /// the outcome is in the argument, not signalled by an exception here.
        /// </summary>
        private void OnCreateParametersInstanceOperationCompleted(object arg) {
            // When nothing has subscribed to the event, the result, including any error from the
            // server, is discarded without being raised anywhere.
            if ((this.CreateParametersInstanceCompleted != null)) {
                // The base class hands this callback an InvokeCompletedEventArgs boxed as object,
                // carrying the raw result array, the exception if the call failed, the
                // cancellation flag and the caller's state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values are passed through unchanged into the operation-specific event
                // args, with this proxy as sender, so subscribers read the typed result from
                // there.
                this.CreateParametersInstanceCompleted(this, new CreateParametersInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateParametersInstance", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateParametersInstance(int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted) {
            // Invoke blocks the calling thread until the response arrives; a SOAP fault returned
            // by the server surfaces as a SoapException and a transport failure as a WebException,
            // so callers need to handle both.
            object[] results = this.Invoke("UpdateParametersInstance", new object[] {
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
            // Element zero of the result array holds the operation's return value; this operation
            // has no out or ref parameters, so nothing else follows it.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateParametersInstanceAsync(int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted) {
            // Same forwarding as the other stateless overloads: the call proceeds with a null
            // userState.
            this.UpdateParametersInstanceAsync(lightVehicles, heavyVehicles, trafficFlow, weather, fatalities, personInjured, damageToMotorway, spillageOnMotorway, lanesBitmask, roundabout, offRamp, onRamp, serviceRoad, shoulder, bridge, isUntrusted, null);
        }
        
        /// <remarks/>
        public void UpdateParametersInstanceAsync(int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask, int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted, object userState) {
            // Created on first use and reused afterwards, this delegate is shared by every
            // asynchronous UpdateParametersInstance call made on this proxy instance.
            if ((this.UpdateParametersInstanceOperationCompleted == null)) {
                // The delegate targets the private completion handler for this operation, which
                // raises UpdateParametersInstanceCompleted.
                this.UpdateParametersInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateParametersInstanceOperationCompleted);
            }
            // The sixteen arguments follow the exact order of the blocking
            // UpdateParametersInstance above; InvokeAsync uses that method's attribute for the
            // SOAP action and namespaces, so both lists must change together.
            this.InvokeAsync("UpdateParametersInstance", new object[] {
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
                        isUntrusted}, this.UpdateParametersInstanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked when the asynchronous update finishes; the boolean the server returned sits at
        /// position zero of the result array inside the argument.
        /// </summary>
        private void OnUpdateParametersInstanceOperationCompleted(object arg) {
            // Skipping the raise when there are no subscribers means a failed update goes
            // unnoticed unless someone listens to UpdateParametersInstanceCompleted.
            if ((this.UpdateParametersInstanceCompleted != null)) {
                // The cast relies on InvokeAsync always supplying this args type to the callback
                // it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded as they are, so a subscriber should check them
                // before reading the result.
                this.UpdateParametersInstanceCompleted(this, new UpdateParametersInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventParametersInfo", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventParametersInfo(int eventInstanceId) {
            // The single int is wrapped in a request element named after the operation, as the
            // Wrapped parameter style on the attribute requires.
            object[] results = this.Invoke("GetEventParametersInfo", new object[] {
                        eventInstanceId});
            // The cast yields whatever DataTable was deserialized from the response; its columns
            // come from the schema the server sends, not from anything declared in this client.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventParametersInfoAsync(int eventInstanceId) {
            // Delegates to the stateful overload with null, so concurrent calls made through this
            // overload cannot be told apart in the completion event.
            this.GetEventParametersInfoAsync(eventInstanceId, null);
        }
        
        /// <remarks/>
        public void GetEventParametersInfoAsync(int eventInstanceId, object userState) {
            // Lazy initialisation keeps a single callback delegate per proxy for this operation
            // rather than one per call.
            if ((this.GetEventParametersInfoOperationCompleted == null)) {
                this.GetEventParametersInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventParametersInfoOperationCompleted);
            }
            // The operation name string must match the blocking method GetEventParametersInfo
            // exactly, since InvokeAsync resolves the SOAP metadata through it.
            this.InvokeAsync("GetEventParametersInfo", new object[] {
                        eventInstanceId}, this.GetEventParametersInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetEventParametersInfo; the DataTable, when the call succeeded,
        /// is the first entry of the result array.
        /// </summary>
        private void OnGetEventParametersInfoOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached, so a result or error from this call
            // is simply dropped.
            if ((this.GetEventParametersInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args wrap the raw result array, error, cancellation flag and
                // user state without inspecting them.
                this.GetEventParametersInfoCompleted(this, new GetEventParametersInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetClassSeverity", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetClassSeverity() {
            // An empty argument array matches the operation's empty parameter list; the request
            // body then holds only the wrapper element.
            object[] results = this.Invoke("GetClassSeverity", new object[0]);
            // The first and only element of the result array is the returned table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetClassSeverityAsync() {
            // Forwards to the stateful overload with null as the caller state.
            this.GetClassSeverityAsync(null);
        }
        
        /// <remarks/>
        public void GetClassSeverityAsync(object userState) {
            // The callback field is filled once and reused by later GetClassSeverity calls on this
            // proxy.
            if ((this.GetClassSeverityOperationCompleted == null)) {
                this.GetClassSeverityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClassSeverityOperationCompleted);
            }
            // No parameters are sent, so the empty array is passed along with the shared callback
            // and the caller's state.
            this.InvokeAsync("GetClassSeverity", new object[0], this.GetClassSeverityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called when GetClassSeverity finishes, on the context captured at the start of the call.
        /// </summary>
        private void OnGetClassSeverityOperationCompleted(object arg) {
            // Raising is skipped when the event has no subscribers.
            if ((this.GetClassSeverityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw invocation outcome is forwarded into GetClassSeverityCompletedEventArgs
                // for subscribers.
                this.GetClassSeverityCompleted(this, new GetClassSeverityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetClassSeverityByEventSeverityId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetClassSeverityByEventSeverityId(int eventSeverityId) {
            // The severity id is sent as the only element of the wrapped request.
            object[] results = this.Invoke("GetClassSeverityByEventSeverityId", new object[] {
                        eventSeverityId});
            // Element zero of the response is cast to a DataTable; a table of a different type at
            // that position would make the cast throw InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetClassSeverityByEventSeverityIdAsync(int eventSeverityId) {
            // Null is supplied as the user state for this overload.
            this.GetClassSeverityByEventSeverityIdAsync(eventSeverityId, null);
        }
        
        /// <remarks/>
        public void GetClassSeverityByEventSeverityIdAsync(int eventSeverityId, object userState) {
            // Built on the first call and kept for reuse by every later asynchronous call for this
            // operation.
            if ((this.GetClassSeverityByEventSeverityIdOperationCompleted == null)) {
                this.GetClassSeverityByEventSeverityIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClassSeverityByEventSeverityIdOperationCompleted);
            }
            // The name passed here selects the blocking GetClassSeverityByEventSeverityId method
            // above as the source of the SOAP action and namespaces.
            this.InvokeAsync("GetClassSeverityByEventSeverityId", new object[] {
                        eventSeverityId}, this.GetClassSeverityByEventSeverityIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that turns the base class's untyped callback argument into the
        /// operation's typed event.
        /// </summary>
        private void OnGetClassSeverityByEventSeverityIdOperationCompleted(object arg) {
            // Without a subscriber the outcome of the call is discarded.
            if ((this.GetClassSeverityByEventSeverityIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass straight through to the event args.
                this.GetClassSeverityByEventSeverityIdCompleted(this, new GetClassSeverityByEventSeverityIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventSeverityIdByCode", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventSeverityIdByCode(int code) {
            // Although the operation name speaks of an id, the input is the int code and the
            // response is typed as a DataTable, not a scalar.
            object[] results = this.Invoke("GetEventSeverityIdByCode", new object[] {
                        code});
            // The returned table is cast from element zero of the result array.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventSeverityIdByCodeAsync(int code) {
            // Forwards with a null user state.
            this.GetEventSeverityIdByCodeAsync(code, null);
        }
        
        /// <remarks/>
        public void GetEventSeverityIdByCodeAsync(int code, object userState) {
            // One delegate per proxy instance serves all asynchronous GetEventSeverityIdByCode
            // calls.
            if ((this.GetEventSeverityIdByCodeOperationCompleted == null)) {
                this.GetEventSeverityIdByCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventSeverityIdByCodeOperationCompleted);
            }
            // The code is sent as the single wrapped argument along with the shared callback.
            this.InvokeAsync("GetEventSeverityIdByCode", new object[] {
                        code}, this.GetEventSeverityIdByCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the asynchronous lookup by code completes or fails.
        /// </summary>
        private void OnGetEventSeverityIdByCodeOperationCompleted(object arg) {
            // The event is raised only when at least one handler is attached.
            if ((this.GetEventSeverityIdByCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the table to subscribers together with the error and
                // cancellation information.
                this.GetEventSeverityIdByCodeCompleted(this, new GetEventSeverityIdByCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventImpacts", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventImpacts(int eventmacrotypeid) {
            // The single int argument is sent under the element name taken from the method's
            // parameter, eventmacrotypeid.
            object[] results = this.Invoke("GetEventImpacts", new object[] {
                        eventmacrotypeid});
            // The first result element is returned as a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventImpactsAsync(int eventmacrotypeid) {
            // Calls the stateful overload with null as userState.
            this.GetEventImpactsAsync(eventmacrotypeid, null);
        }
        
        /// <remarks/>
        public void GetEventImpactsAsync(int eventmacrotypeid, object userState) {
            // The delegate field is set once and reused afterwards.
            if ((this.GetEventImpactsOperationCompleted == null)) {
                this.GetEventImpactsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventImpactsOperationCompleted);
            }
            // Same single argument as the blocking GetEventImpacts, in the same position.
            this.InvokeAsync("GetEventImpacts", new object[] {
                        eventmacrotypeid}, this.GetEventImpactsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetEventImpacts, posted back through the captured synchronization
        /// context.
        /// </summary>
        private void OnGetEventImpactsOperationCompleted(object arg) {
            // Skipped entirely when nobody listens to GetEventImpactsCompleted.
            if ((this.GetEventImpactsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw outcome in GetEventImpactsCompletedEventArgs and raises the event
                // with this proxy as sender.
                this.GetEventImpactsCompleted(this, new GetEventImpactsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetResponsePlanGrid", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetResponsePlanGrid(int eventInstanceId, string language) {
            // Two arguments are sent in order: the event instance id first, then the language
            // string.
            object[] results = this.Invoke("GetResponsePlanGrid", new object[] {
                        eventInstanceId,
                        language});
            // The returned grid arrives as a DataTable in element zero of the result array.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetResponsePlanGridAsync(int eventInstanceId, string language) {
            // Forwards both arguments unchanged and adds a null user state.
            this.GetResponsePlanGridAsync(eventInstanceId, language, null);
        }
        
        /// <remarks/>
        public void GetResponsePlanGridAsync(int eventInstanceId, string language, object userState) {
            // Lazily creates the shared completion callback for GetResponsePlanGrid.
            if ((this.GetResponsePlanGridOperationCompleted == null)) {
                this.GetResponsePlanGridOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResponsePlanGridOperationCompleted);
            }
            // Argument order matches the blocking GetResponsePlanGrid so each value lands under
            // the correct element name.
            this.InvokeAsync("GetResponsePlanGrid", new object[] {
                        eventInstanceId,
                        language}, this.GetResponsePlanGridOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised after the asynchronous grid request finishes.
        /// </summary>
        private void OnGetResponsePlanGridOperationCompleted(object arg) {
            // The null check prevents invoking an event with no handlers.
            if ((this.GetResponsePlanGridCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome unchanged into the typed event args.
                this.GetResponsePlanGridCompleted(this, new GetResponsePlanGridCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetResponsePlanGridUser", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetResponsePlanGridUser(int userId, string language) {
            // The user id and language are sent positionally, matching the method's parameter
            // order.
            object[] results = this.Invoke("GetResponsePlanGridUser", new object[] {
                        userId,
                        language});
            // Element zero of the response is the returned table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetResponsePlanGridUserAsync(int userId, string language) {
            // Null user state is supplied for this convenience overload.
            this.GetResponsePlanGridUserAsync(userId, language, null);
        }
        
        /// <remarks/>
        public void GetResponsePlanGridUserAsync(int userId, string language, object userState) {
            // Created once per proxy and reused by all later asynchronous calls for this
            // operation.
            if ((this.GetResponsePlanGridUserOperationCompleted == null)) {
                this.GetResponsePlanGridUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetResponsePlanGridUserOperationCompleted);
            }
            // The operation name must equal the blocking method name GetResponsePlanGridUser for
            // InvokeAsync to find its metadata.
            this.InvokeAsync("GetResponsePlanGridUser", new object[] {
                        userId,
                        language}, this.GetResponsePlanGridUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that repackages the raw outcome for GetResponsePlanGridUserCompleted
        /// subscribers.
        /// </summary>
        private void OnGetResponsePlanGridUserOperationCompleted(object arg) {
            // Without subscribers the outcome is dropped, errors included.
            if ((this.GetResponsePlanGridUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the results array, error, cancellation flag and user state
                // as received.
                this.GetResponsePlanGridUserCompleted(this, new GetResponsePlanGridUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetStatusList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetStatusList(string language) {
            // The language string is the only argument of the wrapped request.
            object[] results = this.Invoke("GetStatusList", new object[] {
                        language});
            // The status list comes back as a DataTable in element zero.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetStatusListAsync(string language) {
            // Forwards with null as the user state.
            this.GetStatusListAsync(language, null);
        }
        
        /// <remarks/>
        public void GetStatusListAsync(string language, object userState) {
            // Single shared delegate for all asynchronous GetStatusList calls on this proxy.
            if ((this.GetStatusListOperationCompleted == null)) {
                this.GetStatusListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusListOperationCompleted);
            }
            // Sends the language with the shared callback and the caller's state.
            this.InvokeAsync("GetStatusList", new object[] {
                        language}, this.GetStatusListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous status list request completes.
        /// </summary>
        private void OnGetStatusListOperationCompleted(object arg) {
            // Only raises the event when it has handlers.
            if ((this.GetStatusListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw outcome into GetStatusListCompletedEventArgs unchanged.
                this.GetStatusListCompleted(this, new GetStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetTasksList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTasksList(string language) {
            // As with GetStatusList, only the language string is sent.
            object[] results = this.Invoke("GetTasksList", new object[] {
                        language});
            // The task list is cast from the first result element.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetTasksListAsync(string language) {
            // Supplies null as userState to the stateful overload.
            this.GetTasksListAsync(language, null);
        }
        
        /// <remarks/>
        public void GetTasksListAsync(string language, object userState) {
            // The callback field is initialised on first use and reused afterwards.
            if ((this.GetTasksListOperationCompleted == null)) {
                this.GetTasksListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTasksListOperationCompleted);
            }
            // Argument and operation name match the blocking GetTasksList above.
            this.InvokeAsync("GetTasksList", new object[] {
                        language}, this.GetTasksListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetTasksList.
        /// </summary>
        private void OnGetTasksListOperationCompleted(object arg) {
            // No handler attached means no event and a discarded result.
            if ((this.GetTasksListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed event args receive the four values of the raw outcome.
                this.GetTasksListCompleted(this, new GetTasksListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateResponsePlan", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateResponsePlan(int eventInstanceId, int responsePlanID, int activityID, int newStatus, string newNote) {
            // Five arguments in order: event instance id, response plan id, activity id, new
            // status as an int, and the note text.
            object[] results = this.Invoke("UpdateResponsePlan", new object[] {
                        eventInstanceId,
                        responsePlanID,
                        activityID,
                        newStatus,
                        newNote});
            // The boolean the server returns is unboxed from element zero of the result array.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateResponsePlanAsync(int eventInstanceId, int responsePlanID, int activityID, int newStatus, string newNote) {
            // Forwards all five values and a null user state.
            this.UpdateResponsePlanAsync(eventInstanceId, responsePlanID, activityID, newStatus, newNote, null);
        }
        
        /// <remarks/>
        public void UpdateResponsePlanAsync(int eventInstanceId, int responsePlanID, int activityID, int newStatus, string newNote, object userState) {
            // The completion delegate for UpdateResponsePlan is built once and kept for later
            // calls.
            if ((this.UpdateResponsePlanOperationCompleted == null)) {
                this.UpdateResponsePlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateResponsePlanOperationCompleted);
            }
            // The five values keep the same order as the blocking UpdateResponsePlan so each maps
            // to its matching element.
            this.InvokeAsync("UpdateResponsePlan", new object[] {
                        eventInstanceId,
                        responsePlanID,
                        activityID,
                        newStatus,
                        newNote}, this.UpdateResponsePlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous plan update finishes; the server's boolean is inside the
        /// argument's result array.
        /// </summary>
        private void OnUpdateResponsePlanOperationCompleted(object arg) {
            // An update whose completion nobody handles is neither reported nor retried here.
            if ((this.UpdateResponsePlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled reach subscribers unchanged, so they decide how a failed
                // update is shown.
                this.UpdateResponsePlanCompleted(this, new UpdateResponsePlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIncidentReport", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetIncidentReport(string eventCode) {
            // The event code is sent as a string in the wrapped request.
            object[] results = this.Invoke("GetIncidentReport", new object[] {
                        eventCode});
            // The report is returned as the DataTable found in element zero.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetIncidentReportAsync(string eventCode) {
            // Calls the stateful overload with null as the user state.
            this.GetIncidentReportAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetIncidentReportAsync(string eventCode, object userState) {
            // Lazily created and then shared by every asynchronous GetIncidentReport call on this
            // proxy.
            if ((this.GetIncidentReportOperationCompleted == null)) {
                this.GetIncidentReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncidentReportOperationCompleted);
            }
            // The name string routes the call through the blocking GetIncidentReport method's SOAP
            // metadata.
            this.InvokeAsync("GetIncidentReport", new object[] {
                        eventCode}, this.GetIncidentReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the asynchronous incident report request.
        /// </summary>
        private void OnGetIncidentReportOperationCompleted(object arg) {
            // Raised only when GetIncidentReportCompleted has subscribers.
            if ((this.GetIncidentReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raw outcome forwarded into the typed event args for this operation.
                this.GetIncidentReportCompleted(this, new GetIncidentReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIncidentCompare", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetIncidentCompare(int firstInstance, int secondInstance) {
            // The two instance ids are sent in order, first then second; swapping them changes
            // which one the server receives first.
            object[] results = this.Invoke("GetIncidentCompare", new object[] {
                        firstInstance,
                        secondInstance});
            // The comparison comes back as a single DataTable in element zero.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetIncidentCompareAsync(int firstInstance, int secondInstance) {
            // Forwards both ids and a null user state.
            this.GetIncidentCompareAsync(firstInstance, secondInstance, null);
        }
        
        /// <remarks/>
        public void GetIncidentCompareAsync(int firstInstance, int secondInstance, object userState) {
            // One delegate per proxy serves all asynchronous GetIncidentCompare calls.
            if ((this.GetIncidentCompareOperationCompleted == null)) {
                this.GetIncidentCompareOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncidentCompareOperationCompleted);
            }
            // Same argument order as the blocking GetIncidentCompare above.
            this.InvokeAsync("GetIncidentCompare", new object[] {
                        firstInstance,
                        secondInstance}, this.GetIncidentCompareOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous compare request completes.
        /// </summary>
        private void OnGetIncidentCompareOperationCompleted(object arg) {
            // The event is skipped when it has no handlers.
            if ((this.GetIncidentCompareCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs results, error, cancellation flag and user state into the typed event
                // args.
                this.GetIncidentCompareCompleted(this, new GetIncidentCompareCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventsInstance", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventsInstance(int firstInstance, int secondInstance) {
            // Takes the same pair of instance ids as GetIncidentCompare but calls a different
            // operation, GetEventsInstance.
            object[] results = this.Invoke("GetEventsInstance", new object[] {
                        firstInstance,
                        secondInstance});
            // Element zero of the response is returned as the table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventsInstanceAsync(int firstInstance, int secondInstance) {
            // Supplies null as userState.
            this.GetEventsInstanceAsync(firstInstance, secondInstance, null);
        }
        
        /// <remarks/>
        public void GetEventsInstanceAsync(int firstInstance, int secondInstance, object userState) {
            // Delegate created once and reused for later asynchronous calls of this operation.
            if ((this.GetEventsInstanceOperationCompleted == null)) {
                this.GetEventsInstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventsInstanceOperationCompleted);
            }
            // The two ids are sent in the same order as in the blocking GetEventsInstance.
            this.InvokeAsync("GetEventsInstance", new object[] {
                        firstInstance,
                        secondInstance}, this.GetEventsInstanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that raises GetEventsInstanceCompleted.
        /// </summary>
        private void OnGetEventsInstanceOperationCompleted(object arg) {
            // Nothing happens when no subscriber is attached.
            if ((this.GetEventsInstanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw outcome is forwarded without inspection.
                this.GetEventsInstanceCompleted(this, new GetEventsInstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventIcon", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEventIcon(int type, int subtype) {
            // Type and subtype are sent positionally as two ints.
            object[] results = this.Invoke("GetEventIcon", new object[] {
                        type,
                        subtype});
            // Unlike most operations here, the result is a string, cast directly from element
            // zero.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventIconAsync(int type, int subtype) {
            // Forwards type, subtype and a null user state.
            this.GetEventIconAsync(type, subtype, null);
        }
        
        /// <remarks/>
        public void GetEventIconAsync(int type, int subtype, object userState) {
            // Builds the shared GetEventIcon callback only on first use.
            if ((this.GetEventIconOperationCompleted == null)) {
                this.GetEventIconOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventIconOperationCompleted);
            }
            // Arguments keep the order of the blocking GetEventIcon so type and subtype are not
            // swapped on the wire.
            this.InvokeAsync("GetEventIcon", new object[] {
                        type,
                        subtype}, this.GetEventIconOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous icon request finishes; the string result sits in the
        /// argument's result array.
        /// </summary>
        private void OnGetEventIconOperationCompleted(object arg) {
            // Raised only for attached handlers.
            if ((this.GetEventIconCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed event args receive the four values of the outcome unchanged.
                this.GetEventIconCompleted(this, new GetEventIconCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventIconByEventCode", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEventIconByEventCode(string eventCode) {
            // Looks up the icon by a string event code instead of by type and subtype.
            object[] results = this.Invoke("GetEventIconByEventCode", new object[] {
                        eventCode});
            // The string result is taken from element zero of the response.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventIconByEventCodeAsync(string eventCode) {
            // Calls the stateful overload with null as the user state.
            this.GetEventIconByEventCodeAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetEventIconByEventCodeAsync(string eventCode, object userState) {
            // Lazy creation of the completion delegate, kept for reuse.
            if ((this.GetEventIconByEventCodeOperationCompleted == null)) {
                this.GetEventIconByEventCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventIconByEventCodeOperationCompleted);
            }
            // Sends the event code along with the shared callback and caller state.
            this.InvokeAsync("GetEventIconByEventCode", new object[] {
                        eventCode}, this.GetEventIconByEventCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetEventIconByEventCode.
        /// </summary>
        private void OnGetEventIconByEventCodeOperationCompleted(object arg) {
            // With no subscriber the icon string or error is discarded.
            if ((this.GetEventIconByEventCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw outcome into the operation's typed event args.
                this.GetEventIconByEventCodeCompleted(this, new GetEventIconByEventCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIncidentReportGrid", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetIncidentReportGrid(string eventCode) {
            // Takes the same event code input as GetIncidentReport but calls the grid variant of
            // the operation.
            object[] results = this.Invoke("GetIncidentReportGrid", new object[] {
                        eventCode});
            // The grid is returned as the DataTable in element zero.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetIncidentReportGridAsync(string eventCode) {
            // Supplies a null user state to the stateful overload.
            this.GetIncidentReportGridAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetIncidentReportGridAsync(string eventCode, object userState) {
            // The callback field is set once and reused for every later asynchronous call.
            if ((this.GetIncidentReportGridOperationCompleted == null)) {
                this.GetIncidentReportGridOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncidentReportGridOperationCompleted);
            }
            // The name string ties this call to the blocking GetIncidentReportGrid method's SOAP
            // settings.
            this.InvokeAsync("GetIncidentReportGrid", new object[] {
                        eventCode}, this.GetIncidentReportGridOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the asynchronous grid request completes, fails or is cancelled.
        /// </summary>
        private void OnGetIncidentReportGridOperationCompleted(object arg) {
            // Only raises the event when it has handlers.
            if ((this.GetIncidentReportGridCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in GetIncidentReportGridCompletedEventArgs.
                this.GetIncidentReportGridCompleted(this, new GetIncidentReportGridCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIncidentReportAttribute", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetIncidentReportAttribute(string eventCode) {
            // Sends the event code to the attribute variant of the incident report operation.
            object[] results = this.Invoke("GetIncidentReportAttribute", new object[] {
                        eventCode});
            // The attribute table is cast from the first element of the result array.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetIncidentReportAttributeAsync(string eventCode) {
            // Forwards the event code with a null user state.
            this.GetIncidentReportAttributeAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetIncidentReportAttributeAsync(string eventCode, object userState) {
            // The completion callback for this operation is created on the first call and reused
            // afterwards, like the others.
            if ((this.GetIncidentReportAttributeOperationCompleted == null)) {
                this.GetIncidentReportAttributeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIncidentReportAttributeOperationCompleted);
            }
            // The name must match the blocking GetIncidentReportAttribute method above, which
            // supplies the SOAP action and namespaces for this request.
            this.InvokeAsync("GetIncidentReportAttribute", new object[] {
                        eventCode}, this.GetIncidentReportAttributeOperationCompleted, userState);
        }
    }
}

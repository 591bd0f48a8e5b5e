/*
 * Calls the remote topology and workflow web service over SOAP, one operation at a time. Each
 * operation has three parts: a blocking method that calls Invoke and casts the first returned
 * element, a pair of Async overloads that lazily build a cached SendOrPostCallback and start the
 * call through InvokeAsync, and a private handler that wraps the completion data in an
 * operation-specific event args object and raises the matching Completed event. The blocking and
 * async paths share only the operation name string and the argument order. The async path relies
 * on the completion delegate field being set before InvokeAsync runs, which the null check just
 * above each call guarantees.
 */
namespace WebDesktopApp.WS_Topology {
    public partial class WS_Topology2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when an asynchronous GetIntersectionsFromDetectionUnit call finishes. The base
        /// class hands over the InvokeCompletedEventArgs it built and posts this method on the
        /// synchronization context captured when the call started, so in a UI host handlers run on
        /// the calling thread.
        /// </summary>
        private void OnGetIntersectionsFromDetectionUnitOperationCompleted(object arg) {
            // With no subscriber the outcome is discarded: a server fault, a transport error or
            // the returned data all vanish silently, because nothing here throws.
            if ((this.GetIntersectionsFromDetectionUnitCompleted != null)) {
                // The cast cannot fail for calls started through InvokeAsync, since the base class
                // always passes this exact type as the callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded as data rather than rethrown, so a subscriber
                // must check them before reading the result.
                this.GetIntersectionsFromDetectionUnitCompleted(this, new GetIntersectionsFromDetectionUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Layers_GetDetectionUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable Layers_GetDetectionUnits(string sIntersectionId) {
            // Invoke blocks until the reply arrives. It finds the SOAP metadata by this name
            // string, so the string must stay identical to the method name. It also binds the
            // array to the method's parameters by position. A SOAP fault from the server surfaces
            // as a SoapException, and a network failure as a WebException.
            object[] results = this.Invoke("Layers_GetDetectionUnits", new object[] {
                        sIntersectionId});
            // Element 0 holds the deserialized return value. A DataTable cast passes a null reply
            // through as null instead of throwing, so callers should expect null as well as an
            // empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void Layers_GetDetectionUnitsAsync(string sIntersectionId) {
            // Starts the call with a null userState, which leaves the caller no token for telling
            // this call apart from others or for cancelling it through CancelAsync.
            this.Layers_GetDetectionUnitsAsync(sIntersectionId, null);
        }
        
        /// <remarks/>
        public void Layers_GetDetectionUnitsAsync(string sIntersectionId, object userState) {
            // Builds the completion delegate only on the first async call on this instance and
            // reuses it afterwards. The delegate carries no per-call data, because InvokeAsync
            // returns the userState separately.
            if ((this.Layers_GetDetectionUnitsOperationCompleted == null)) {
                this.Layers_GetDetectionUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLayers_GetDetectionUnitsOperationCompleted);
            }
            // Returns at once; the reply is delivered later to
            // OnLayers_GetDetectionUnitsOperationCompleted through the cached delegate. The name
            // and argument layout must match the blocking Layers_GetDetectionUnits, because
            // serialization uses that method's metadata.
            this.InvokeAsync("Layers_GetDetectionUnits", new object[] {
                        sIntersectionId}, this.Layers_GetDetectionUnitsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Repeats the shared completion pattern for Layers_GetDetectionUnits: it raises
        /// Layers_GetDetectionUnitsCompleted only if it has a subscriber, and it passes the
        /// unconverted Results array along for the event args type to read.
        /// </summary>
        private void OnLayers_GetDetectionUnitsOperationCompleted(object arg) {
            if ((this.Layers_GetDetectionUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Layers_GetDetectionUnitsCompleted(this, new Layers_GetDetectionUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectionUnitIDForDetectionUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDetectionUnitIDForDetectionUnit(System.Guid guid) {
            // The Guid is written into the request as its XML string form, and the server's reply
            // decides the integer that comes back.
            object[] results = this.Invoke("GetDetectionUnitIDForDetectionUnit", new object[] {
                        guid});
            // Unboxes element 0 straight to int. A reply of another type, or a null element, makes
            // this line throw instead of returning a default.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectionUnitIDForDetectionUnitAsync(System.Guid guid) {
            // Delegates to the two-argument overload with a null userState.
            this.GetDetectionUnitIDForDetectionUnitAsync(guid, null);
        }
        
        /// <remarks/>
        public void GetDetectionUnitIDForDetectionUnitAsync(System.Guid guid, object userState) {
            // The same lazy, once-per-instance creation of the completion delegate, here for
            // GetDetectionUnitIDForDetectionUnit.
            if ((this.GetDetectionUnitIDForDetectionUnitOperationCompleted == null)) {
                this.GetDetectionUnitIDForDetectionUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectionUnitIDForDetectionUnitOperationCompleted);
            }
            // The reply is routed to OnGetDetectionUnitIDForDetectionUnitOperationCompleted. The
            // single Guid must sit at index 0 to match the blocking method's only parameter.
            this.InvokeAsync("GetDetectionUnitIDForDetectionUnit", new object[] {
                        guid}, this.GetDetectionUnitIDForDetectionUnitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDetectionUnitIDForDetectionUnitCompleted with the raw results, the error, the
        /// cancel flag and the caller's userState, or does nothing when no handler is attached.
        /// </summary>
        private void OnGetDetectionUnitIDForDetectionUnitOperationCompleted(object arg) {
            if ((this.GetDetectionUnitIDForDetectionUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectionUnitIDForDetectionUnitCompleted(this, new GetDetectionUnitIDForDetectionUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetDetectionUnitPosition", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDetectionUnitPosition(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible) {
            // The ten values are sent in declaration order, and Invoke binds them purely by
            // position. For example, writing Y before X still compiles, since both are doubles,
            // but the server would receive the coordinates swapped.
            object[] results = this.Invoke("SetDetectionUnitPosition", new object[] {
                        objectId,
                        X,
                        Y,
                        Width,
                        Height,
                        Angle,
                        SymbolID,
                        labelX,
                        labelY,
                        labelVisible});
            // Unboxes the server's boolean reply. Only the service decides what false means here;
            // the client adds no meaning of its own.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetDetectionUnitPositionAsync(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible) {
            // Forwards all ten position and label values unchanged, adding a null userState as the
            // eleventh argument.
            this.SetDetectionUnitPositionAsync(objectId, X, Y, Width, Height, Angle, SymbolID, labelX, labelY, labelVisible, null);
        }
        
        /// <remarks/>
        public void SetDetectionUnitPositionAsync(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible, object userState) {
            // Lazily creates the SetDetectionUnitPosition completion delegate the first time an
            // async position update starts on this instance.
            if ((this.SetDetectionUnitPositionOperationCompleted == null)) {
                this.SetDetectionUnitPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDetectionUnitPositionOperationCompleted);
            }
            // The array must repeat the blocking method's parameter order exactly, because the
            // async path carries no serialization attributes of its own. If the order of the
            // SetDetectionUnitPosition signature ever changes, this list and the one in the
            // blocking method must change together.
            this.InvokeAsync("SetDetectionUnitPosition", new object[] {
                        objectId,
                        X,
                        Y,
                        Width,
                        Height,
                        Angle,
                        SymbolID,
                        labelX,
                        labelY,
                        labelVisible}, this.SetDetectionUnitPositionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetDetectionUnitPositionCompleted when a subscriber exists. Each async update
        /// shares this one handler, so the userState given at start time is the only way to tell
        /// which update finished.
        /// </summary>
        private void OnSetDetectionUnitPositionOperationCompleted(object arg) {
            if ((this.SetDetectionUnitPositionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDetectionUnitPositionCompleted(this, new SetDetectionUnitPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectionUnitExternalCode", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDetectionUnitExternalCode(int detectorid) {
            // Sends the integer detectorid as the only request element.
            object[] results = this.Invoke("GetDetectionUnitExternalCode", new object[] {
                        detectorid});
            // A string cast never throws on null, so a null reply reaches the caller as null
            // rather than as an exception.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectionUnitExternalCodeAsync(int detectorid) {
            // Calls the overload below with a null userState.
            this.GetDetectionUnitExternalCodeAsync(detectorid, null);
        }
        
        /// <remarks/>
        public void GetDetectionUnitExternalCodeAsync(int detectorid, object userState) {
            // Builds the cached completion delegate for GetDetectionUnitExternalCode on first use
            // only.
            if ((this.GetDetectionUnitExternalCodeOperationCompleted == null)) {
                this.GetDetectionUnitExternalCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectionUnitExternalCodeOperationCompleted);
            }
            // Starts the request without blocking; the reply arrives in
            // OnGetDetectionUnitExternalCodeOperationCompleted.
            this.InvokeAsync("GetDetectionUnitExternalCode", new object[] {
                        detectorid}, this.GetDetectionUnitExternalCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data for GetDetectionUnitExternalCode and raises its event. Errors
        /// are not thrown here but carried inside the event args.
        /// </summary>
        private void OnGetDetectionUnitExternalCodeOperationCompleted(object arg) {
            if ((this.GetDetectionUnitExternalCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectionUnitExternalCodeCompleted(this, new GetDetectionUnitExternalCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIfIntersectionHasController", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetIfIntersectionHasController(int intersectionID) {
            // Sends one integer intersection identifier and blocks until the service answers.
            object[] results = this.Invoke("GetIfIntersectionHasController", new object[] {
                        intersectionID});
            // Unboxes the boolean reply. Every outcome other than a true or false reply leaves
            // this method through an exception thrown by Invoke or by this cast.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetIfIntersectionHasControllerAsync(int intersectionID) {
            // Uses a null userState, which is enough when at most one such query is pending.
            this.GetIfIntersectionHasControllerAsync(intersectionID, null);
        }
        
        /// <remarks/>
        public void GetIfIntersectionHasControllerAsync(int intersectionID, object userState) {
            // The same lazy delegate setup as the other operations, here for
            // GetIfIntersectionHasController.
            if ((this.GetIfIntersectionHasControllerOperationCompleted == null)) {
                this.GetIfIntersectionHasControllerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIfIntersectionHasControllerOperationCompleted);
            }
            // The completion is posted to OnGetIfIntersectionHasControllerOperationCompleted
            // through the synchronization context captured at this call.
            this.InvokeAsync("GetIfIntersectionHasController", new object[] {
                        intersectionID}, this.GetIfIntersectionHasControllerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the result of GetIfIntersectionHasController to its event subscribers, or drops
        /// it when there are none.
        /// </summary>
        private void OnGetIfIntersectionHasControllerOperationCompleted(object arg) {
            if ((this.GetIfIntersectionHasControllerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIfIntersectionHasControllerCompleted(this, new GetIfIntersectionHasControllerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Layers_GetNetwork", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable Layers_GetNetwork() {
            // An empty array, not null, tells Invoke that the operation takes no parameters, so
            // the request body carries only the wrapper element.
            object[] results = this.Invoke("Layers_GetNetwork", new object[0]);
            // Returns the deserialized table as is; any column layout comes entirely from the
            // service's reply.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void Layers_GetNetworkAsync() {
            // Passes only the null userState, because the operation itself has no inputs.
            this.Layers_GetNetworkAsync(null);
        }
        
        /// <remarks/>
        public void Layers_GetNetworkAsync(object userState) {
            // Creates the Layers_GetNetwork completion delegate once and keeps it on the instance
            // for later calls.
            if ((this.Layers_GetNetworkOperationCompleted == null)) {
                this.Layers_GetNetworkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLayers_GetNetworkOperationCompleted);
            }
            // Starts the parameterless request with an empty argument array, matching the blocking
            // method.
            this.InvokeAsync("Layers_GetNetwork", new object[0], this.Layers_GetNetworkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises Layers_GetNetworkCompleted with the unconverted results so the event args type
        /// can extract the table.
        /// </summary>
        private void OnLayers_GetNetworkOperationCompleted(object arg) {
            if ((this.Layers_GetNetworkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Layers_GetNetworkCompleted(this, new Layers_GetNetworkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertSchedulerTaskExt", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSchedulerTaskExt(int ControllerID, string ScheduleDescription, int LogID, int taskId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> StartValidityDate, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> EndValidityDate, int UserID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> StartValidityTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> EndValidityTime, string ValidityDayOfWeek) {
            // The nullable date and time values marked IsNullable go out as explicit nil elements
            // when they have no value, instead of being left out. For example, an open-ended
            // schedule with EndValidityDate null still sends an EndValidityDate element, flagged
            // as nil.
            object[] results = this.Invoke("InsertSchedulerTaskExt", new object[] {
                        ControllerID,
                        ScheduleDescription,
                        LogID,
                        taskId,
                        StartValidityDate,
                        EndValidityDate,
                        UserID,
                        StartValidityTime,
                        EndValidityTime,
                        ValidityDayOfWeek});
            // Unboxes the service's boolean answer to the insert request.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertSchedulerTaskExtAsync(int ControllerID, string ScheduleDescription, int LogID, int taskId, System.Nullable<System.DateTime> StartValidityDate, System.Nullable<System.DateTime> EndValidityDate, int UserID, System.Nullable<System.DateTime> StartValidityTime, System.Nullable<System.DateTime> EndValidityTime, string ValidityDayOfWeek) {
            // Forwards all ten scheduler values plus a null userState.
            this.InsertSchedulerTaskExtAsync(ControllerID, ScheduleDescription, LogID, taskId, StartValidityDate, EndValidityDate, UserID, StartValidityTime, EndValidityTime, ValidityDayOfWeek, null);
        }
        
        /// <remarks/>
        public void InsertSchedulerTaskExtAsync(int ControllerID, string ScheduleDescription, int LogID, int taskId, System.Nullable<System.DateTime> StartValidityDate, System.Nullable<System.DateTime> EndValidityDate, int UserID, System.Nullable<System.DateTime> StartValidityTime, System.Nullable<System.DateTime> EndValidityTime, string ValidityDayOfWeek, object userState) {
            // Lazily creates the InsertSchedulerTaskExt completion delegate.
            if ((this.InsertSchedulerTaskExtOperationCompleted == null)) {
                this.InsertSchedulerTaskExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSchedulerTaskExtOperationCompleted);
            }
            // This overload has no XmlElement attributes, but serialization goes by the blocking
            // method's metadata, found through the name string. Null dates therefore still go out
            // as nil elements, provided the argument order matches that method.
            this.InvokeAsync("InsertSchedulerTaskExt", new object[] {
                        ControllerID,
                        ScheduleDescription,
                        LogID,
                        taskId,
                        StartValidityDate,
                        EndValidityDate,
                        UserID,
                        StartValidityTime,
                        EndValidityTime,
                        ValidityDayOfWeek}, this.InsertSchedulerTaskExtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InsertSchedulerTaskExtCompleted, so async callers learn whether the insert
        /// succeeded only through this event.
        /// </summary>
        private void OnInsertSchedulerTaskExtOperationCompleted(object arg) {
            if ((this.InsertSchedulerTaskExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSchedulerTaskExtCompleted(this, new InsertSchedulerTaskExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetTaskIDExt", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetTaskIDExt() {
            // Requests an integer from the service with no inputs, blocking the calling thread for
            // the whole round trip.
            object[] results = this.Invoke("GetTaskIDExt", new object[0]);
            // Unboxes element 0; a missing or non-integer value throws here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskIDExtAsync() {
            // Starts the call without a userState token.
            this.GetTaskIDExtAsync(null);
        }
        
        /// <remarks/>
        public void GetTaskIDExtAsync(object userState) {
            // Sets up the GetTaskIDExt completion delegate once per instance.
            if ((this.GetTaskIDExtOperationCompleted == null)) {
                this.GetTaskIDExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskIDExtOperationCompleted);
            }
            // Uses the same empty argument array as the blocking form; the reply goes to
            // OnGetTaskIDExtOperationCompleted.
            this.InvokeAsync("GetTaskIDExt", new object[0], this.GetTaskIDExtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Publishes the GetTaskIDExt outcome to subscribers only; nothing is cached on the proxy.
        /// </summary>
        private void OnGetTaskIDExtOperationCompleted(object arg) {
            if ((this.GetTaskIDExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskIDExtCompleted(this, new GetTaskIDExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerFromControllerCode", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerFromControllerCode(string controllerCode) {
            // Sends the controller code string as the only element, and a null code is serialized
            // without any check on the client side.
            object[] results = this.Invoke("GetControllerFromControllerCode", new object[] {
                        controllerCode});
            // The returned table may be null; the cast does not guard against that.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerFromControllerCodeAsync(string controllerCode) {
            // Uses the two-argument overload with a null userState.
            this.GetControllerFromControllerCodeAsync(controllerCode, null);
        }
        
        /// <remarks/>
        public void GetControllerFromControllerCodeAsync(string controllerCode, object userState) {
            // Creates the completion delegate for GetControllerFromControllerCode on first use.
            if ((this.GetControllerFromControllerCodeOperationCompleted == null)) {
                this.GetControllerFromControllerCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerFromControllerCodeOperationCompleted);
            }
            // Starts the lookup asynchronously; completion arrives in the matching private
            // handler.
            this.InvokeAsync("GetControllerFromControllerCode", new object[] {
                        controllerCode}, this.GetControllerFromControllerCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetControllerFromControllerCodeCompleted with the results, error, cancel flag and
        /// userState.
        /// </summary>
        private void OnGetControllerFromControllerCodeOperationCompleted(object arg) {
            if ((this.GetControllerFromControllerCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerFromControllerCodeCompleted(this, new GetControllerFromControllerCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetExternalAssetMapping", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExternalAssetMapping(string ObjectType) {
            // Passes ObjectType through unchanged; the client neither checks it nor maps it to
            // another value.
            object[] results = this.Invoke("GetExternalAssetMapping", new object[] {
                        ObjectType});
            // Returns the service's string, or null when the cast finds none.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetExternalAssetMappingAsync(string ObjectType) {
            // Starts the mapping lookup with no userState token.
            this.GetExternalAssetMappingAsync(ObjectType, null);
        }
        
        /// <remarks/>
        public void GetExternalAssetMappingAsync(string ObjectType, object userState) {
            // Builds the GetExternalAssetMapping completion delegate lazily.
            if ((this.GetExternalAssetMappingOperationCompleted == null)) {
                this.GetExternalAssetMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExternalAssetMappingOperationCompleted);
            }
            // The argument array mirrors the blocking method's single ObjectType parameter.
            this.InvokeAsync("GetExternalAssetMapping", new object[] {
                        ObjectType}, this.GetExternalAssetMappingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the GetExternalAssetMapping result through its event when a handler is
        /// attached.
        /// </summary>
        private void OnGetExternalAssetMappingOperationCompleted(object arg) {
            if ((this.GetExternalAssetMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExternalAssetMappingCompleted(this, new GetExternalAssetMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/ExportExcelInsertRequest", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExportExcelInsertRequest(string reportCode, System.Data.DataTable parameters, int userID, string outputColumns, string outputColumnsTranslated, string noDataImage) {
            // The DataTable is serialized together with its schema, and the XML serializer refuses
            // a DataTable without a TableName. The remaining strings are sent as given, including
            // nulls.
            object[] results = this.Invoke("ExportExcelInsertRequest", new object[] {
                        reportCode,
                        parameters,
                        userID,
                        outputColumns,
                        outputColumnsTranslated,
                        noDataImage});
            // Unboxes the service's boolean acknowledgement of the export request.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExportExcelInsertRequestAsync(string reportCode, System.Data.DataTable parameters, int userID, string outputColumns, string outputColumnsTranslated, string noDataImage) {
            // Forwards the six export arguments and a null userState.
            this.ExportExcelInsertRequestAsync(reportCode, parameters, userID, outputColumns, outputColumnsTranslated, noDataImage, null);
        }
        
        /// <remarks/>
        public void ExportExcelInsertRequestAsync(string reportCode, System.Data.DataTable parameters, int userID, string outputColumns, string outputColumnsTranslated, string noDataImage, object userState) {
            // Creates the ExportExcelInsertRequest completion delegate on first use.
            if ((this.ExportExcelInsertRequestOperationCompleted == null)) {
                this.ExportExcelInsertRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExportExcelInsertRequestOperationCompleted);
            }
            // The parameters table is serialized when the request is built, so changes made to it
            // after this call returns may or may not be reflected in what is sent.
            this.InvokeAsync("ExportExcelInsertRequest", new object[] {
                        reportCode,
                        parameters,
                        userID,
                        outputColumns,
                        outputColumnsTranslated,
                        noDataImage}, this.ExportExcelInsertRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ExportExcelInsertRequestCompleted with the raw result and error data for the
        /// subscriber to interpret.
        /// </summary>
        private void OnExportExcelInsertRequestOperationCompleted(object arg) {
            if ((this.ExportExcelInsertRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExportExcelInsertRequestCompleted(this, new ExportExcelInsertRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetGartatroPanelId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetGartatroPanelId(int vmsId) {
            // Sends vmsId as the only argument and blocks for the reply.
            object[] results = this.Invoke("GetGartatroPanelId", new object[] {
                        vmsId});
            // Unboxes the integer reply; a missing value throws instead of defaulting to zero.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetGartatroPanelIdAsync(int vmsId) {
            // Starts the lookup with a null userState, so concurrent lookups cannot be told apart
            // in the completion event.
            this.GetGartatroPanelIdAsync(vmsId, null);
        }
        
        /// <remarks/>
        public void GetGartatroPanelIdAsync(int vmsId, object userState) {
            // Shares one cached delegate across all GetGartatroPanelId calls.
            if ((this.GetGartatroPanelIdOperationCompleted == null)) {
                // The delegate points at a private instance method, so completions always return
                // to this proxy instance.
                this.GetGartatroPanelIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGartatroPanelIdOperationCompleted);
            }
            // Sends the lookup; the reply is posted to OnGetGartatroPanelIdOperationCompleted.
            this.InvokeAsync("GetGartatroPanelId", new object[] {
                        vmsId}, this.GetGartatroPanelIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for GetGartatroPanelId, forwarding UserState to match vmsId lookups.
        /// </summary>
        private void OnGetGartatroPanelIdOperationCompleted(object arg) {
            // When no handler is attached to GetGartatroPanelIdCompleted, the returned id and any
            // error are discarded.
            if ((this.GetGartatroPanelIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGartatroPanelIdCompleted(this, new GetGartatroPanelIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetWorkflowTaskToDoList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWorkflowTaskToDoList(string request, int assigneeId, string sourceId, int sourceTypeId, string filterString, string sortString, bool alsoCompletedTasks, bool alsoOtherUserTasks, int page, int pageSize) {
            // All ten filter, sort and paging values are sent unchanged, in declaration order. The
            // client applies no range check on page or pageSize, so the service alone decides what
            // a zero or negative page means.
            object[] results = this.Invoke("GetWorkflowTaskToDoList", new object[] {
                        request,
                        assigneeId,
                        sourceId,
                        sourceTypeId,
                        filterString,
                        sortString,
                        alsoCompletedTasks,
                        alsoOtherUserTasks,
                        page,
                        pageSize});
            // Returns the table built from the reply; whether it holds one page or more depends
            // entirely on the service.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkflowTaskToDoListAsync(string request, int assigneeId, string sourceId, int sourceTypeId, string filterString, string sortString, bool alsoCompletedTasks, bool alsoOtherUserTasks, int page, int pageSize) {
            // Forwards the ten query arguments with a null userState.
            this.GetWorkflowTaskToDoListAsync(request, assigneeId, sourceId, sourceTypeId, filterString, sortString, alsoCompletedTasks, alsoOtherUserTasks, page, pageSize, null);
        }
        
        /// <remarks/>
        public void GetWorkflowTaskToDoListAsync(string request, int assigneeId, string sourceId, int sourceTypeId, string filterString, string sortString, bool alsoCompletedTasks, bool alsoOtherUserTasks, int page, int pageSize, object userState) {
            // Lazily creates the GetWorkflowTaskToDoList completion delegate.
            if ((this.GetWorkflowTaskToDoListOperationCompleted == null)) {
                this.GetWorkflowTaskToDoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkflowTaskToDoListOperationCompleted);
            }
            // Several paged requests may be pending at once. Passing a distinct userState for each
            // one lets the completion handler match each reply to the page that was asked for.
            this.InvokeAsync("GetWorkflowTaskToDoList", new object[] {
                        request,
                        assigneeId,
                        sourceId,
                        sourceTypeId,
                        filterString,
                        sortString,
                        alsoCompletedTasks,
                        alsoOtherUserTasks,
                        page,
                        pageSize}, this.GetWorkflowTaskToDoListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetWorkflowTaskToDoListCompleted with the unconverted results, leaving extraction
        /// of the table to the event args type.
        /// </summary>
        private void OnGetWorkflowTaskToDoListOperationCompleted(object arg) {
            if ((this.GetWorkflowTaskToDoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkflowTaskToDoListCompleted(this, new GetWorkflowTaskToDoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetWorkflowConfiguratedResultsTask", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWorkflowConfiguratedResultsTask(int taskId) {
            // Requests the configured results for one task identifier, blocking until the reply
            // arrives.
            object[] results = this.Invoke("GetWorkflowConfiguratedResultsTask", new object[] {
                        taskId});
            // The cast passes through a null reply as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkflowConfiguratedResultsTaskAsync(int taskId) {
            // Starts the request with no userState.
            this.GetWorkflowConfiguratedResultsTaskAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetWorkflowConfiguratedResultsTaskAsync(int taskId, object userState) {
            // Creates the GetWorkflowConfiguratedResultsTask completion delegate on first use.
            if ((this.GetWorkflowConfiguratedResultsTaskOperationCompleted == null)) {
                this.GetWorkflowConfiguratedResultsTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkflowConfiguratedResultsTaskOperationCompleted);
            }
            // Starts the call asynchronously with taskId as the only argument.
            this.InvokeAsync("GetWorkflowConfiguratedResultsTask", new object[] {
                        taskId}, this.GetWorkflowConfiguratedResultsTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion for GetWorkflowConfiguratedResultsTask to its event subscribers.
        /// </summary>
        private void OnGetWorkflowConfiguratedResultsTaskOperationCompleted(object arg) {
            if ((this.GetWorkflowConfiguratedResultsTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkflowConfiguratedResultsTaskCompleted(this, new GetWorkflowConfiguratedResultsTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetWorkflowUserStatus", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWorkflowUserStatus(int userId) {
            // Sends one integer user identifier and returns whatever table the service builds for
            // it.
            object[] results = this.Invoke("GetWorkflowUserStatus", new object[] {
                        userId});
            // Casts element 0 to DataTable; a null reply stays null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkflowUserStatusAsync(int userId) {
            // Uses a null userState.
            this.GetWorkflowUserStatusAsync(userId, null);
        }
        
        /// <remarks/>
        public void GetWorkflowUserStatusAsync(int userId, object userState) {
            // Builds the GetWorkflowUserStatus completion delegate the first time it is needed.
            if ((this.GetWorkflowUserStatusOperationCompleted == null)) {
                this.GetWorkflowUserStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkflowUserStatusOperationCompleted);
            }
            // Starts the status request; the reply arrives in
            // OnGetWorkflowUserStatusOperationCompleted.
            this.InvokeAsync("GetWorkflowUserStatus", new object[] {
                        userId}, this.GetWorkflowUserStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetWorkflowUserStatusCompleted only when a handler is attached.
        /// </summary>
        private void OnGetWorkflowUserStatusOperationCompleted(object arg) {
            if ((this.GetWorkflowUserStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkflowUserStatusCompleted(this, new GetWorkflowUserStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CheckIfExistWorkflow", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckIfExistWorkflow(string eventCode) {
            // Sends eventCode as given; an empty or null code still reaches the service without a
            // client-side check.
            object[] results = this.Invoke("CheckIfExistWorkflow", new object[] {
                        eventCode});
            // Unboxes the boolean the service returns for this event code.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckIfExistWorkflowAsync(string eventCode) {
            // Starts the existence check with a null userState.
            this.CheckIfExistWorkflowAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void CheckIfExistWorkflowAsync(string eventCode, object userState) {
            // Lazily creates the CheckIfExistWorkflow completion delegate.
            if ((this.CheckIfExistWorkflowOperationCompleted == null)) {
                this.CheckIfExistWorkflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckIfExistWorkflowOperationCompleted);
            }
            // The argument array holds only eventCode, matching the blocking method.
            this.InvokeAsync("CheckIfExistWorkflow", new object[] {
                        eventCode}, this.CheckIfExistWorkflowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckIfExistWorkflowCompleted with the result, error and cancel data for the
        /// caller to inspect.
        /// </summary>
        private void OnCheckIfExistWorkflowOperationCompleted(object arg) {
            if ((this.CheckIfExistWorkflowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckIfExistWorkflowCompleted(this, new CheckIfExistWorkflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAssetInfoByGuid", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AssetInfoDto GetAssetInfoByGuid(string assetGuid) {
            // The identifier travels as a plain string, so the client does no Guid parsing or
            // format check.
            object[] results = this.Invoke("GetAssetInfoByGuid", new object[] {
                        assetGuid});
            // The XML serializer builds the AssetInfoDto from the reply, and this cast hands it
            // over; a null reply stays null.
            return ((AssetInfoDto)(results[0]));
        }
        
        /// <remarks/>
        public void GetAssetInfoByGuidAsync(string assetGuid) {
            // Forwards the identifier with a null userState.
            this.GetAssetInfoByGuidAsync(assetGuid, null);
        }
        
        /// <remarks/>
        public void GetAssetInfoByGuidAsync(string assetGuid, object userState) {
            // Creates the GetAssetInfoByGuid completion delegate once per instance, pointing at
            // OnGetAssetInfoByGuidOperationCompleted.
            if ((this.GetAssetInfoByGuidOperationCompleted == null)) {
                this.GetAssetInfoByGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssetInfoByGuidOperationCompleted);
            }
            // Starts the lookup without blocking. Like the other operations, the name and single
            // argument must match the blocking GetAssetInfoByGuid for the request to serialize
            // correctly.
            this.InvokeAsync("GetAssetInfoByGuid", new object[] {
                        assetGuid}, this.GetAssetInfoByGuidOperationCompleted, userState);
        }
    }
}

/*
 * Wraps SOAP operations of the configuration web service that set controller base parameters,
 * create and edit intersections and their street parameters, create and edit detectors, save,
 * delete and query detection units and their parameter values, and add signal groups. Each
 * operation shown has some or all of three parts: a blocking method that passes its arguments to
 * Invoke as a positional object array and casts the first result, a pair of Async overloads where
 * the shorter one forwards a null userState, and a private handler that raises the operation's
 * Completed event. The handler delegates live in per-operation fields of this partial class; each
 * is created on the first asynchronous start and reused afterwards. Results from asynchronous
 * calls arrive only through the Completed events, never as return values.
 */
namespace WebDesktopApp.WS_Configuration {
    using System;
    
    
    public partial class WS_Configuration : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts AddControllerBaseParameters without blocking and returns at once. The seven
        /// values go into the array in the order the service expects, and userState comes back
        /// unchanged in the completed event args, so a caller can match each result to its request.
        /// </summary>
        public void AddControllerBaseParametersAsync(int controllerId, int communicationTypeId, string ip, string url, string contractor, string responsible, int comTimeout, object userState) {
            // The field stays null until the first asynchronous start of this operation. After
            // that the same delegate is reused for every later call rather than built again.
            if ((this.AddControllerBaseParametersOperationCompleted == null)) {
                // InvokeAsync posts this callback through the synchronization context captured
                // when the call began. In a UI application that means the Completed event is
                // raised on the thread that started the call.
                this.AddControllerBaseParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddControllerBaseParametersOperationCompleted);
            }
            // The operation name must match a method of this class that carries a
            // SoapDocumentMethodAttribute, because the protocol looks up serialization metadata by
            // that name. A misspelling compiles but fails when the call is made.
            this.InvokeAsync("AddControllerBaseParameters", new object[] {
                        controllerId,
                        communicationTypeId,
                        ip,
                        url,
                        contractor,
                        responsible,
                        comTimeout}, this.AddControllerBaseParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous call, whether it succeeded, failed or was cancelled.
        /// The framework passes an InvokeCompletedEventArgs as the argument, which is why the cast
        /// below is not checked.
        /// </summary>
        private void OnAddControllerBaseParametersOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped silently, including any Error. Nothing is
            // rethrown, so a failed call with no handler goes unnoticed.
            if ((this.AddControllerBaseParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied in that order into the
                // operation-specific args, and this proxy is passed as the sender.
                this.AddControllerBaseParametersCompleted(this, new AddControllerBaseParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal with wrapped parameters: the seven arguments become child elements of a
        /// single request element named after the operation, in the request namespace given here.
        /// The action and namespaces must agree with the service description for the server to
        /// dispatch the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateControllerBaseParameters", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateControllerBaseParameters(int controllerId, int communicationTypeId, string ip, string url, string contractor, string responsible, int comTimeout) {
            // Invoke blocks the calling thread until the response arrives. It throws on a SOAP
            // fault or a transport error, so those cases surface as exceptions rather than as a
            // false return.
            object[] results = this.Invoke("UpdateControllerBaseParameters", new object[] {
                        controllerId,
                        communicationTypeId,
                        ip,
                        url,
                        contractor,
                        responsible,
                        comTimeout});
            // The return value is the first element of the response array. Unboxing to bool throws
            // if the reply holds null or a value that is not a boolean.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// With no user state, the completed event cannot tell concurrent calls of this operation
        /// apart, and CancelAsync cannot target the call.
        /// </summary>
        public void UpdateControllerBaseParametersAsync(int controllerId, int communicationTypeId, string ip, string url, string contractor, string responsible, int comTimeout) {
            this.UpdateControllerBaseParametersAsync(controllerId, communicationTypeId, ip, url, contractor, responsible, comTimeout, null);
        }
        
        /// <summary>
        /// A non-null userState keys the pending call inside the protocol object, so
        /// CancelAsync(userState) can cancel it. The framework rejects the same state object used
        /// for two outstanding calls at once.
        /// </summary>
        public void UpdateControllerBaseParametersAsync(int controllerId, int communicationTypeId, string ip, string url, string contractor, string responsible, int comTimeout, object userState) {
            if ((this.UpdateControllerBaseParametersOperationCompleted == null)) {
                this.UpdateControllerBaseParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateControllerBaseParametersOperationCompleted);
            }
            // The arguments are copied into a new array when this line runs. Changing the caller's
            // variables after the method returns does not alter the request already under way.
            this.InvokeAsync("UpdateControllerBaseParameters", new object[] {
                        controllerId,
                        communicationTypeId,
                        ip,
                        url,
                        contractor,
                        responsible,
                        comTimeout}, this.UpdateControllerBaseParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callers observe this handler through UpdateControllerBaseParametersCompleted; nothing
        /// else in this file invokes it directly.
        /// </summary>
        private void OnUpdateControllerBaseParametersOperationCompleted(object arg) {
            if ((this.UpdateControllerBaseParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean outcome stays packed in Results here. Only the event args object
                // gives it a typed form.
                this.UpdateControllerBaseParametersCompleted(this, new UpdateControllerBaseParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the update operations, the add operations in this file return a DataTable,
        /// deserialized from the response element named in this binding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddIntersection", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable AddIntersection(string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode) {
            // The arguments are positional, so their order must follow the service signature. For
            // example, description first and externalCode last.
            object[] results = this.Invoke("AddIntersection", new object[] {
                        description,
                        controllerId,
                        areaId,
                        maintenanceAreaId,
                        subSystemId,
                        externalCode});
            // A null first element passes this reference cast and reaches the caller as null, so
            // callers must check before reading Rows. A non-table value throws
            // InvalidCastException instead.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Fire-and-forget form: the result is reachable only through AddIntersectionCompleted.
        /// </summary>
        public void AddIntersectionAsync(string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode) {
            this.AddIntersectionAsync(description, controllerId, areaId, maintenanceAreaId, subSystemId, externalCode, null);
        }
        
        /// <summary>
        /// description and externalCode may be null. Under literal encoding the serializer leaves a
        /// null string element out instead of sending empty text, so the server sees a missing
        /// value rather than an empty one.
        /// </summary>
        public void AddIntersectionAsync(string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode, object userState) {
            if ((this.AddIntersectionOperationCompleted == null)) {
                this.AddIntersectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddIntersectionOperationCompleted);
            }
            // Six values in the order of the synchronous AddIntersection. Keeping the two arrays
            // identical matters because both are serialized against the same method metadata.
            this.InvokeAsync("AddIntersection", new object[] {
                        description,
                        controllerId,
                        areaId,
                        maintenanceAreaId,
                        subSystemId,
                        externalCode}, this.AddIntersectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per AddIntersectionAsync start. If several calls run at the same time, their
        /// completions may arrive in any order.
        /// </summary>
        private void OnAddIntersectionOperationCompleted(object arg) {
            if ((this.AddIntersectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataTable result stays inside Results until the typed args unpack it.
                this.AddIntersectionCompleted(this, new AddIntersectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// UpdateIntersection takes intersectionId first, and the other six arguments follow
        /// AddIntersection's order exactly, so one set of values can feed either call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateIntersection", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIntersection(int intersectionId, string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode) {
            // areaId, maintenanceAreaId and subSystemId are all plain ints. Swapping any two of
            // them compiles and sends without error, but writes the wrong fields.
            object[] results = this.Invoke("UpdateIntersection", new object[] {
                        intersectionId,
                        description,
                        controllerId,
                        areaId,
                        maintenanceAreaId,
                        subSystemId,
                        externalCode});
            // A true or false answer comes from the server itself. Faults never reach this line
            // because Invoke throws first.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null state, so this call cannot be cancelled by
        /// state.
        /// </summary>
        public void UpdateIntersectionAsync(int intersectionId, string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode) {
            this.UpdateIntersectionAsync(intersectionId, description, controllerId, areaId, maintenanceAreaId, subSystemId, externalCode, null);
        }
        
        /// <summary>
        /// intersectionId is positional like the rest. Leaving it out of the array would shift
        /// every later value by one element.
        /// </summary>
        public void UpdateIntersectionAsync(int intersectionId, string description, int controllerId, int areaId, int maintenanceAreaId, int subSystemId, string externalCode, object userState) {
            if ((this.UpdateIntersectionOperationCompleted == null)) {
                this.UpdateIntersectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIntersectionOperationCompleted);
            }
            // Eight-overload counterpart of the blocking UpdateIntersection, with the same seven
            // values in the same order.
            this.InvokeAsync("UpdateIntersection", new object[] {
                        intersectionId,
                        description,
                        controllerId,
                        areaId,
                        maintenanceAreaId,
                        subSystemId,
                        externalCode}, this.UpdateIntersectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Any exception raised inside a subscriber propagates from here on the posting thread,
        /// because the invocation is not wrapped.
        /// </summary>
        private void OnUpdateIntersectionOperationCompleted(object arg) {
            if ((this.UpdateIntersectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is passed through as is. When a call was cancelled through
                // CancelAsync, Results should not be relied on.
                this.UpdateIntersectionCompleted(this, new UpdateIntersectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Street names go out as two separate string elements, street1 then street2, next to the
        /// intersection and type ids.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddIntersectionParameters", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddIntersectionParameters(int intersectionId, int intersectionTypeId, string street1, string street2) {
            // Four values; street1 and street2 are both strings, so reversing them compiles and
            // would store the streets in swapped roles.
            object[] results = this.Invoke("AddIntersectionParameters", new object[] {
                        intersectionId,
                        intersectionTypeId,
                        street1,
                        street2});
            // Unboxing assumes the reply holds a boolean.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Use the overload with userState when several parameter saves may be pending at once.
        /// </summary>
        public void AddIntersectionParametersAsync(int intersectionId, int intersectionTypeId, string street1, string street2) {
            this.AddIntersectionParametersAsync(intersectionId, intersectionTypeId, street1, street2, null);
        }
        
        /// <summary>
        /// Creates the completion delegate once per proxy instance; later starts reuse it.
        /// </summary>
        public void AddIntersectionParametersAsync(int intersectionId, int intersectionTypeId, string street1, string street2, object userState) {
            if ((this.AddIntersectionParametersOperationCompleted == null)) {
                this.AddIntersectionParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddIntersectionParametersOperationCompleted);
            }
            // Values are placed in the same order as in the blocking AddIntersectionParameters.
            this.InvokeAsync("AddIntersectionParameters", new object[] {
                        intersectionId,
                        intersectionTypeId,
                        street1,
                        street2}, this.AddIntersectionParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivered through the captured synchronization context, not on an I/O thread, when one
        /// was present at the start.
        /// </summary>
        private void OnAddIntersectionParametersOperationCompleted(object arg) {
            if ((this.AddIntersectionParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The subscriber receives this proxy as the sender, so one handler can serve
                // several proxy instances.
                this.AddIntersectionParametersCompleted(this, new AddIntersectionParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same four-argument signature as AddIntersectionParameters; only the operation name and
        /// SOAP action differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateIntersectionParameters", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateIntersectionParameters(int intersectionId, int intersectionTypeId, string street1, string street2) {
            // Because AddIntersectionParameters has an identical signature, a copy-paste slip in
            // this string would still serialize correctly and quietly run the other operation.
            object[] results = this.Invoke("UpdateIntersectionParameters", new object[] {
                        intersectionId,
                        intersectionTypeId,
                        street1,
                        street2});
            // Casts the first response element to bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// A null user state is forwarded, so completions of concurrent calls cannot be told apart.
        /// </summary>
        public void UpdateIntersectionParametersAsync(int intersectionId, int intersectionTypeId, string street1, string street2) {
            this.UpdateIntersectionParametersAsync(intersectionId, intersectionTypeId, street1, street2, null);
        }
        
        /// <summary>
        /// The operation name is repeated in InvokeAsync and must match the synchronous method's
        /// name exactly.
        /// </summary>
        public void UpdateIntersectionParametersAsync(int intersectionId, int intersectionTypeId, string street1, string street2, object userState) {
            if ((this.UpdateIntersectionParametersOperationCompleted == null)) {
                this.UpdateIntersectionParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIntersectionParametersOperationCompleted);
            }
            // Argument order intersectionId, intersectionTypeId, street1, street2 must match the
            // blocking method.
            this.InvokeAsync("UpdateIntersectionParameters", new object[] {
                        intersectionId,
                        intersectionTypeId,
                        street1,
                        street2}, this.UpdateIntersectionParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when no one has subscribed, and errors from the call are dropped with
        /// the event.
        /// </summary>
        private void OnUpdateIntersectionParametersOperationCompleted(object arg) {
            if ((this.UpdateIntersectionParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is returned so callers can correlate this update with the request that
                // started it.
                this.UpdateIntersectionParametersCompleted(this, new UpdateIntersectionParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// AddDetector sends nine values and returns a DataTable built by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddDetector", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable AddDetector(int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId) {
            // The ints and strings are interleaved: detectorTypeId, controllerId and progressId,
            // then maintenanceCode, measurementStationId, externalCode, subSystemId,
            // detectionUnitId and externalId. The compiler catches a string swapped for an int,
            // but not a swap among the int ids.
            object[] results = this.Invoke("AddDetector", new object[] {
                        detectorTypeId,
                        controllerId,
                        progressId,
                        maintenanceCode,
                        measurementStationId,
                        externalCode,
                        subSystemId,
                        detectionUnitId,
                        externalId});
            // A null reply comes back as a null table. Any other value that is not a DataTable
            // throws InvalidCastException.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all nine values plus a null state to the full overload.
        /// </summary>
        public void AddDetectorAsync(int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId) {
            this.AddDetectorAsync(detectorTypeId, controllerId, progressId, maintenanceCode, measurementStationId, externalCode, subSystemId, detectionUnitId, externalId, null);
        }
        
        /// <summary>
        /// The ten-parameter form adds userState, which is not sent to the server and only comes
        /// back in the completed args.
        /// </summary>
        public void AddDetectorAsync(int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId, object userState) {
            if ((this.AddDetectorOperationCompleted == null)) {
                this.AddDetectorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDetectorOperationCompleted);
            }
            // The order here must stay identical to the synchronous AddDetector array.
            this.InvokeAsync("AddDetector", new object[] {
                        detectorTypeId,
                        controllerId,
                        progressId,
                        maintenanceCode,
                        measurementStationId,
                        externalCode,
                        subSystemId,
                        detectionUnitId,
                        externalId}, this.AddDetectorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework's completion arguments into AddDetectorCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnAddDetectorOperationCompleted(object arg) {
            if ((this.AddDetectorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is not thrown here; subscribers must inspect it themselves.
                this.AddDetectorCompleted(this, new AddDetectorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// UpdateDetector prepends detectorId to the nine AddDetector arguments and returns a bool
        /// instead of a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateDetector", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateDetector(int detectorId, int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId) {
            // Ten positional values. Dropping detectorId would shift detectorTypeId into its slot
            // without any compile error, since both are ints.
            object[] results = this.Invoke("UpdateDetector", new object[] {
                        detectorId,
                        detectorTypeId,
                        controllerId,
                        progressId,
                        maintenanceCode,
                        measurementStationId,
                        externalCode,
                        subSystemId,
                        detectionUnitId,
                        externalId});
            // The boolean comes from the first response element.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// No-state overload; the completion arrives only through UpdateDetectorCompleted.
        /// </summary>
        public void UpdateDetectorAsync(int detectorId, int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId) {
            this.UpdateDetectorAsync(detectorId, detectorTypeId, controllerId, progressId, maintenanceCode, measurementStationId, externalCode, subSystemId, detectionUnitId, externalId, null);
        }
        
        /// <summary>
        /// Eleven parameters: the ten service arguments followed by the caller's userState.
        /// </summary>
        public void UpdateDetectorAsync(int detectorId, int detectorTypeId, int controllerId, int progressId, string maintenanceCode, int measurementStationId, string externalCode, int subSystemId, int detectionUnitId, string externalId, object userState) {
            if ((this.UpdateDetectorOperationCompleted == null)) {
                this.UpdateDetectorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDetectorOperationCompleted);
            }
            // Built in the same order as the blocking UpdateDetector array.
            this.InvokeAsync("UpdateDetector", new object[] {
                        detectorId,
                        detectorTypeId,
                        controllerId,
                        progressId,
                        maintenanceCode,
                        measurementStationId,
                        externalCode,
                        subSystemId,
                        detectionUnitId,
                        externalId}, this.UpdateDetectorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unpacks the completion for UpdateDetectorCompleted subscribers.
        /// </summary>
        private void OnUpdateDetectorOperationCompleted(object arg) {
            if ((this.UpdateDetectorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four completion fields are passed through without inspection.
                this.UpdateDetectorCompleted(this, new UpdateDetectorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One save operation keyed by detectionUnitId, with no separate add and update calls. It
        /// returns an int instead of a bool or table, and how the server treats a given id is
        /// decided there.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveDetectionUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveDetectionUnit(int detectionUnitId, string description, int detectionUnitTypeId, int parameterId, string externalCode, int subSystemId, double WGS84Longitude, double WGS84Latitude) {
            // Longitude is sent before latitude, and both are doubles. Passing longitude 10.0 and
            // latitude 45.0 in reverse order compiles and stores latitude 10.0.
            object[] results = this.Invoke("SaveDetectionUnit", new object[] {
                        detectionUnitId,
                        description,
                        detectionUnitTypeId,
                        parameterId,
                        externalCode,
                        subSystemId,
                        WGS84Longitude,
                        WGS84Latitude});
            // Unboxing to int throws on a null or non-integer reply.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload that takes userState, with null.
        /// </summary>
        public void SaveDetectionUnitAsync(int detectionUnitId, string description, int detectionUnitTypeId, int parameterId, string externalCode, int subSystemId, double WGS84Longitude, double WGS84Latitude) {
            this.SaveDetectionUnitAsync(detectionUnitId, description, detectionUnitTypeId, parameterId, externalCode, subSystemId, WGS84Longitude, WGS84Latitude, null);
        }
        
        /// <summary>
        /// The two coordinates keep full double precision; the serializer writes them as XML
        /// doubles.
        /// </summary>
        public void SaveDetectionUnitAsync(int detectionUnitId, string description, int detectionUnitTypeId, int parameterId, string externalCode, int subSystemId, double WGS84Longitude, double WGS84Latitude, object userState) {
            if ((this.SaveDetectionUnitOperationCompleted == null)) {
                this.SaveDetectionUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDetectionUnitOperationCompleted);
            }
            // Eight values in the order of the synchronous SaveDetectionUnit.
            this.InvokeAsync("SaveDetectionUnit", new object[] {
                        detectionUnitId,
                        description,
                        detectionUnitTypeId,
                        parameterId,
                        externalCode,
                        subSystemId,
                        WGS84Longitude,
                        WGS84Latitude}, this.SaveDetectionUnitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the completion to SaveDetectionUnitCompleted subscribers.
        /// </summary>
        private void OnSaveDetectionUnitOperationCompleted(object arg) {
            if ((this.SaveDetectionUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int result stays boxed in Results until the typed args read it.
                this.SaveDetectionUnitCompleted(this, new SaveDetectionUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same eight arguments as SaveDetectionUnit plus ObjectPriorityID. Because of
        /// IsNullable=true, a null priority is sent as an element marked xsi:nil instead of being
        /// left out, so the element is always present.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveAllDetectionUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveAllDetectionUnit(int detectionUnitId, string description, int detectionUnitTypeId, int parameterId, string externalCode, int subSystemId, double WGS84Longitude, double WGS84Latitude, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ObjectPriorityID) {
            // A Nullable<int> with no value boxes to a null reference, so the array holds either a
            // boxed int or null.
            object[] results = this.Invoke("SaveAllDetectionUnit", new object[] {
                        detectionUnitId,
                        description,
                        detectionUnitTypeId,
                        parameterId,
                        externalCode,
                        subSystemId,
                        WGS84Longitude,
                        WGS84Latitude,
                        ObjectPriorityID});
            // As with SaveDetectionUnit, the int result is unboxed from the first element.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// ObjectPriorityID is passed through as Nullable&lt;int&gt;; null is a valid value here.
        /// </summary>
        public void SaveAllDetectionUnitAsync(int detectionUnitId, string description, int detectionUnitTypeId, int parameterId, string externalCode, int subSystemId, double WGS84Longitude, double WGS84Latitude, System.Nullable<int> ObjectPriorityID) {
            this.SaveAllDetectionUnitAsync(detectionUnitId, description, detectionUnitTypeId, parameterId, externalCode, subSystemId, WGS84Longitude, WGS84Latitude, ObjectPriorityID, null);
        }
        
        /// <summary>
        /// userState comes after ObjectPriorityID, so the two optional-looking trailing arguments
        /// cannot be confused by position.
        /// </summary>
        public void SaveAllDetectionUnitAsync(int detectionUnitId, string description, int detectionUnitTypeId, int parameterId, string externalCode, int subSystemId, double WGS84Longitude, double WGS84Latitude, System.Nullable<int> ObjectPriorityID, object userState) {
            if ((this.SaveAllDetectionUnitOperationCompleted == null)) {
                this.SaveAllDetectionUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAllDetectionUnitOperationCompleted);
            }
            // Nine values, the nullable priority last.
            this.InvokeAsync("SaveAllDetectionUnit", new object[] {
                        detectionUnitId,
                        description,
                        detectionUnitTypeId,
                        parameterId,
                        externalCode,
                        subSystemId,
                        WGS84Longitude,
                        WGS84Latitude,
                        ObjectPriorityID}, this.SaveAllDetectionUnitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised for each finished SaveAllDetectionUnitAsync call that has a subscriber.
        /// </summary>
        private void OnSaveAllDetectionUnitOperationCompleted(object arg) {
            if ((this.SaveAllDetectionUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the framework's completion fields into
                // SaveAllDetectionUnitCompletedEventArgs.
                this.SaveAllDetectionUnitCompleted(this, new SaveAllDetectionUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes by a single id and returns the server's bool answer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteDetectionUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDetectionUnit(int detectionUnitId) {
            // The one-element array still has to be an array, because Invoke always takes its
            // parameters as object[].
            object[] results = this.Invoke("DeleteDetectionUnit", new object[] {
                        detectionUnitId});
            // An unboxing failure throws here, just as it does for the other bool operations.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// No-state overload of the delete call.
        /// </summary>
        public void DeleteDetectionUnitAsync(int detectionUnitId) {
            this.DeleteDetectionUnitAsync(detectionUnitId, null);
        }
        
        /// <summary>
        /// Giving each delete its own userState lets callers cancel or identify them individually.
        /// </summary>
        public void DeleteDetectionUnitAsync(int detectionUnitId, object userState) {
            if ((this.DeleteDetectionUnitOperationCompleted == null)) {
                this.DeleteDetectionUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDetectionUnitOperationCompleted);
            }
            // The id is the only value sent.
            this.InvokeAsync("DeleteDetectionUnit", new object[] {
                        detectionUnitId}, this.DeleteDetectionUnitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the completion to DeleteDetectionUnitCompleted.
        /// </summary>
        private void OnDeleteDetectionUnitOperationCompleted(object arg) {
            if ((this.DeleteDetectionUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled and Error travel with the result, so subscribers decide what a failed
                // delete means.
                this.DeleteDetectionUnitCompleted(this, new DeleteDetectionUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads the parameter values of one detection unit as a DataTable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectionUnitParameterValues", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDetectionUnitParameterValues(int detectionUnitId) {
            // The single id is wrapped in an array for Invoke.
            object[] results = this.Invoke("GetDetectionUnitParameterValues", new object[] {
                        detectionUnitId});
            // A null reply reaches the caller as null rather than as an empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// The table comes back only through GetDetectionUnitParameterValuesCompleted.
        /// </summary>
        public void GetDetectionUnitParameterValuesAsync(int detectionUnitId) {
            this.GetDetectionUnitParameterValuesAsync(detectionUnitId, null);
        }
        
        /// <summary>
        /// Lazily creates and stores the callback before starting the call.
        /// </summary>
        public void GetDetectionUnitParameterValuesAsync(int detectionUnitId, object userState) {
            if ((this.GetDetectionUnitParameterValuesOperationCompleted == null)) {
                this.GetDetectionUnitParameterValuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectionUnitParameterValuesOperationCompleted);
            }
            // Same single-id array as the blocking form.
            this.InvokeAsync("GetDetectionUnitParameterValues", new object[] {
                        detectionUnitId}, this.GetDetectionUnitParameterValuesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion data to subscribers when any are present.
        /// </summary>
        private void OnGetDetectionUnitParameterValuesOperationCompleted(object arg) {
            if ((this.GetDetectionUnitParameterValuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataTable stays boxed in Results until the typed args read it.
                this.GetDetectionUnitParameterValuesCompleted(this, new GetDetectionUnitParameterValuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// In the wrapped literal style, parameter names become the child element names, so
        /// renaming DeviceTypeId or DetectionUnitID in C# changes what goes over the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectionUnitParameterValuesByDeviceType", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDetectionUnitParameterValuesByDeviceType(int DeviceTypeId, int DetectionUnitID) {
            // The device type comes first and the detection unit second, the reverse of
            // SaveDetectionUnitParameterValue, where the detection unit id leads.
            object[] results = this.Invoke("GetDetectionUnitParameterValuesByDeviceType", new object[] {
                        DeviceTypeId,
                        DetectionUnitID});
            // Returns the table, or null, as the first response element.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// No-state overload; both ids are forwarded in the same order.
        /// </summary>
        public void GetDetectionUnitParameterValuesByDeviceTypeAsync(int DeviceTypeId, int DetectionUnitID) {
            this.GetDetectionUnitParameterValuesByDeviceTypeAsync(DeviceTypeId, DetectionUnitID, null);
        }
        
        /// <summary>
        /// The two ints are easy to swap at the call site, since the compiler cannot tell them
        /// apart.
        /// </summary>
        public void GetDetectionUnitParameterValuesByDeviceTypeAsync(int DeviceTypeId, int DetectionUnitID, object userState) {
            if ((this.GetDetectionUnitParameterValuesByDeviceTypeOperationCompleted == null)) {
                this.GetDetectionUnitParameterValuesByDeviceTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectionUnitParameterValuesByDeviceTypeOperationCompleted);
            }
            // The order must match the blocking GetDetectionUnitParameterValuesByDeviceType.
            this.InvokeAsync("GetDetectionUnitParameterValuesByDeviceType", new object[] {
                        DeviceTypeId,
                        DetectionUnitID}, this.GetDetectionUnitParameterValuesByDeviceTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDetectionUnitParameterValuesByDeviceTypeCompleted, if anyone subscribed.
        /// </summary>
        private void OnGetDetectionUnitParameterValuesByDeviceTypeOperationCompleted(object arg) {
            if ((this.GetDetectionUnitParameterValuesByDeviceTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the four framework fields.
                this.GetDetectionUnitParameterValuesByDeviceTypeCompleted(this, new GetDetectionUnitParameterValuesByDeviceTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up an int id for a string key. A null key is left out of the request element
        /// rather than sent as empty text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectionUnitParameterIdByKey", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDetectionUnitParameterIdByKey(string parameterKey) {
            // The key is the only value sent.
            object[] results = this.Invoke("GetDetectionUnitParameterIdByKey", new object[] {
                        parameterKey});
            // Whatever int the server returns, including for an unknown key, is passed through
            // unchanged. A null reply throws during unboxing.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetDetectionUnitParameterIdByKeyAsync(string parameterKey) {
            this.GetDetectionUnitParameterIdByKeyAsync(parameterKey, null);
        }
        
        /// <summary>
        /// Supply a distinct userState when several key lookups may be pending at once.
        /// </summary>
        public void GetDetectionUnitParameterIdByKeyAsync(string parameterKey, object userState) {
            if ((this.GetDetectionUnitParameterIdByKeyOperationCompleted == null)) {
                this.GetDetectionUnitParameterIdByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectionUnitParameterIdByKeyOperationCompleted);
            }
            // Same single-value array as the synchronous lookup.
            this.InvokeAsync("GetDetectionUnitParameterIdByKey", new object[] {
                        parameterKey}, this.GetDetectionUnitParameterIdByKeyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the looked-up id to GetDetectionUnitParameterIdByKeyCompleted subscribers.
        /// </summary>
        private void OnGetDetectionUnitParameterIdByKeyOperationCompleted(object arg) {
            if ((this.GetDetectionUnitParameterIdByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int result travels boxed inside Results.
                this.GetDetectionUnitParameterIdByKeyCompleted(this, new GetDetectionUnitParameterIdByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// parameterValue is sent as a string whatever kind of value the parameter holds, so
        /// numbers must be formatted by the caller. Culture-dependent output such as a decimal
        /// comma reaches the server exactly as written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveDetectionUnitParameterValue", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveDetectionUnitParameterValue(int detectionUnitId, int detectionUnitParameterId, string parameterValue) {
            // Three values: detection unit id, parameter id, then the text value.
            object[] results = this.Invoke("SaveDetectionUnitParameterValue", new object[] {
                        detectionUnitId,
                        detectionUnitParameterId,
                        parameterValue});
            // Returns the server's bool answer from the first element.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// No-state overload of the parameter save.
        /// </summary>
        public void SaveDetectionUnitParameterValueAsync(int detectionUnitId, int detectionUnitParameterId, string parameterValue) {
            this.SaveDetectionUnitParameterValueAsync(detectionUnitId, detectionUnitParameterId, parameterValue, null);
        }
        
        /// <summary>
        /// userState is not sent to the server; it only comes back in the completed args.
        /// </summary>
        public void SaveDetectionUnitParameterValueAsync(int detectionUnitId, int detectionUnitParameterId, string parameterValue, object userState) {
            if ((this.SaveDetectionUnitParameterValueOperationCompleted == null)) {
                this.SaveDetectionUnitParameterValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDetectionUnitParameterValueOperationCompleted);
            }
            // Order detectionUnitId, detectionUnitParameterId, parameterValue, as in the blocking
            // call.
            this.InvokeAsync("SaveDetectionUnitParameterValue", new object[] {
                        detectionUnitId,
                        detectionUnitParameterId,
                        parameterValue}, this.SaveDetectionUnitParameterValueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the completion to SaveDetectionUnitParameterValueCompleted.
        /// </summary>
        private void OnSaveDetectionUnitParameterValueOperationCompleted(object arg) {
            if ((this.SaveDetectionUnitParameterValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors are not thrown here; subscribers read them from the args.
                this.SaveDetectionUnitParameterValueCompleted(this, new SaveDetectionUnitParameterValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds a signal group and returns a DataTable from the server, like AddIntersection and
        /// AddDetector.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddSignalGroup", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable AddSignalGroup(int controllerId, int progressId, string maintenanceCode, string description, string externalCode, int subSystemId, string externalId) {
            // Seven values: controllerId and progressId, then maintenanceCode, description and
            // externalCode as three strings in a row that can be swapped without a compile error,
            // then subSystemId and externalId.
            object[] results = this.Invoke("AddSignalGroup", new object[] {
                        controllerId,
                        progressId,
                        maintenanceCode,
                        description,
                        externalCode,
                        subSystemId,
                        externalId});
            // A null reply is returned as a null table; any other type that is not a DataTable
            // throws.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all seven values with a null state.
        /// </summary>
        public void AddSignalGroupAsync(int controllerId, int progressId, string maintenanceCode, string description, string externalCode, int subSystemId, string externalId) {
            this.AddSignalGroupAsync(controllerId, progressId, maintenanceCode, description, externalCode, subSystemId, externalId, null);
        }
        
        /// <summary>
        /// The eighth parameter, userState, is not sent to the server and is used only to identify
        /// and cancel the call.
        /// </summary>
        public void AddSignalGroupAsync(int controllerId, int progressId, string maintenanceCode, string description, string externalCode, int subSystemId, string externalId, object userState) {
            if ((this.AddSignalGroupOperationCompleted == null)) {
                this.AddSignalGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSignalGroupOperationCompleted);
            }
            // Built in the same order as the blocking AddSignalGroup array.
            this.InvokeAsync("AddSignalGroup", new object[] {
                        controllerId,
                        progressId,
                        maintenanceCode,
                        description,
                        externalCode,
                        subSystemId,
                        externalId}, this.AddSignalGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the signal-group result to AddSignalGroupCompleted subscribers.
        /// </summary>
        private void OnAddSignalGroupOperationCompleted(object arg) {
            if ((this.AddSignalGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged, with this proxy
                // as the sender.
                this.AddSignalGroupCompleted(this, new AddSignalGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

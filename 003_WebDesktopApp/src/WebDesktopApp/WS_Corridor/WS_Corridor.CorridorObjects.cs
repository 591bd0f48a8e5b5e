/*
 * Exposes a set of remote SOAP operations about corridors and the objects placed in them as client
 * methods on a partial proxy class. Callers can read lists of objects as DataTables, read a path
 * name, or change an object's flags and named parameters. Most operations come in three forms: a
 * synchronous method that calls Invoke and casts the first result; an Async overload without state
 * that forwards null; and an Async overload that creates one callback per operation on first use
 * and passes it to InvokeAsync. When an asynchronous call ends, the matching
 * On...OperationCompleted handler wraps the base completion args in an operation-specific args
 * object and raises that operation's Completed event. The callback fields, the events and the
 * endpoint settings are declared elsewhere in the class and are shared by every call made on one
 * instance.
 */
namespace WebDesktopApp.WS_Corridor {
    public partial class WS_Corridor : global::System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The attribute binds the method to the remote operation. Its first argument is the
        /// SOAPAction header value, and the two namespaces qualify the request and response wrapper
        /// elements. Literal with Wrapped means each parameter travels as a child element named
        /// after the C# parameter, so renaming CorridorObjectID, ParameterName or ParameterValue
        /// changes the XML the server receives.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateParameterForObject", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateParameterForObject(int CorridorObjectID, string ParameterName, string ParameterValue) {
            // Invoke finds the operation on this class by this name string and maps the object
            // array onto the method's parameters by position. The string must therefore match the
            // method name, and the array order must match the signature. A SOAP fault returned by
            // the server surfaces here as an exception, not as a false result.
            object[] results = this.Invoke("UpdateParameterForObject", new object[] {
                        CorridorObjectID,
                        ParameterName,
                        ParameterValue});
            // In the wrapped response, the return value is the first element of results. It is
            // unboxed to bool; what true or false means is decided by the service.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the state-taking overload with a null userState, so the completion args
        /// carry null as UserState and a handler cannot tell two such calls apart by state.
        /// </summary>
        public void UpdateParameterForObjectAsync(int CorridorObjectID, string ParameterName, string ParameterValue) {
            this.UpdateParameterForObjectAsync(CorridorObjectID, ParameterName, ParameterValue, null);
        }
        
        /// <summary>
        /// Starts the call without blocking and returns at once. The result arrives later through
        /// UpdateParameterForObjectCompleted, so a handler has to be attached for the outcome to be
        /// seen at all.
        /// </summary>
        public void UpdateParameterForObjectAsync(int CorridorObjectID, string ParameterName, string ParameterValue, object userState) {
            // The callback delegate is built on first use and then kept in the field, so every
            // later call on this instance reuses the same delegate instead of creating a new one.
            if ((this.UpdateParameterForObjectOperationCompleted == null)) {
                this.UpdateParameterForObjectOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnUpdateParameterForObjectOperationCompleted);
            }
            // Uses the same operation name and argument order as the synchronous call. userState
            // is handed through untouched and comes back in the completion args.
            this.InvokeAsync("UpdateParameterForObject", new object[] {
                        CorridorObjectID,
                        ParameterName,
                        ParameterValue}, this.UpdateParameterForObjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call finishes, whether it succeeded or failed. arg is the
        /// InvokeCompletedEventArgs built by the base class, holding Results, Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnUpdateParameterForObjectOperationCompleted(object arg) {
            // With no subscriber, the finished call is dropped, including any error it carried,
            // because nothing else in this class looks at it.
            if ((this.UpdateParameterForObjectCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values are copied into the operation-specific args type so handlers get
                // the result together with the error, the cancel flag and the caller state. This
                // handler does not inspect Error or Cancelled itself.
                this.UpdateParameterForObjectCompleted(this, new global::WebDesktopApp.WS_Corridor.UpdateParameterForObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an object identifier with two flags. As with the other Wrapped Literal operations,
        /// the element names Visible and Active come straight from the parameter names and have to
        /// stay as the service expects.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateObject", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateObject(int CorridorObjectID, bool Visible, bool Active) {
            // The order CorridorObjectID, Visible, Active must stay aligned with the parameter
            // list, because Invoke matches values by position, not by name.
            object[] results = this.Invoke("UpdateObject", new object[] {
                        CorridorObjectID,
                        Visible,
                        Active});
            // Unboxes the bool the service returns as the first result element.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes null as the caller state.
        /// </summary>
        public void UpdateObjectAsync(int CorridorObjectID, bool Visible, bool Active) {
            this.UpdateObjectAsync(CorridorObjectID, Visible, Active, null);
        }
        
        /// <summary>
        /// Non-blocking form of UpdateObject. The outcome is delivered through
        /// UpdateObjectCompleted instead of a return value.
        /// </summary>
        public void UpdateObjectAsync(int CorridorObjectID, bool Visible, bool Active, object userState) {
            // Creates the completion delegate for this operation on first use and caches it; the
            // field is shared by all UpdateObjectAsync calls on this instance.
            if ((this.UpdateObjectOperationCompleted == null)) {
                this.UpdateObjectOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnUpdateObjectOperationCompleted);
            }
            // userState travels alongside the request and is returned unchanged in the completion
            // args, which lets a caller match results to requests when several are in flight.
            this.InvokeAsync("UpdateObject", new object[] {
                        CorridorObjectID,
                        Visible,
                        Active}, this.UpdateObjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for UpdateObject. It only translates the base args and raises the
        /// event.
        /// </summary>
        private void OnUpdateObjectOperationCompleted(object arg) {
            if ((this.UpdateObjectCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState through in the order the args
                // constructor takes them.
                this.UpdateObjectCompleted(this, new global::WebDesktopApp.WS_Corridor.UpdateObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a corridor identifier and returns a whole DataTable. The table is sent as XML
        /// carrying its own schema and is rebuilt on the client by the serializer.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerObjects", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetControllerObjects(int CorridorID) {
            // Even a single argument goes in an object array, because Invoke always takes the
            // argument list as an array in signature order.
            object[] results = this.Invoke("GetControllerObjects", new object[] {
                        CorridorID});
            // The first result element is cast to DataTable. Its columns and rows are whatever the
            // service put in, so code reading it must use the service's column names.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Starts GetControllerObjects with no caller state.
        /// </summary>
        public void GetControllerObjectsAsync(int CorridorID) {
            this.GetControllerObjectsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// The asynchronous form hands the table to subscribers of GetControllerObjectsCompleted
        /// instead of returning it.
        /// </summary>
        public void GetControllerObjectsAsync(int CorridorID, object userState) {
            // As in the other Async methods, the delegate field is filled on first use and reused
            // afterwards.
            if ((this.GetControllerObjectsOperationCompleted == null)) {
                this.GetControllerObjectsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetControllerObjectsOperationCompleted);
            }
            // The operation name must match the synchronous method, because InvokeAsync resolves
            // the operation by this string just as Invoke does.
            this.InvokeAsync("GetControllerObjects", new object[] {
                        CorridorID}, this.GetControllerObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base completion args into GetControllerObjectsCompletedEventArgs and raises
        /// the event.
        /// </summary>
        private void OnGetControllerObjectsOperationCompleted(object arg) {
            // When no handler is attached, nothing is raised and the returned table is discarded.
            if ((this.GetControllerObjectsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerObjectsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetControllerObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Follows the same shape as GetControllerObjects, a corridor identifier in and a DataTable
        /// out, but with its own SOAPAction and wrapper element name.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCameraObjects", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetCameraObjects(int CorridorID) {
            // Invoke blocks the calling thread until the response has been read or the request
            // fails.
            object[] results = this.Invoke("GetCameraObjects", new object[] {
                        CorridorID});
            // Casts the first result to DataTable; the server decides which columns it has.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetCameraObjectsAsync(int CorridorID) {
            this.GetCameraObjectsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// The result is delivered through GetCameraObjectsCompleted; the caller state is optional
        /// and only echoed back.
        /// </summary>
        public void GetCameraObjectsAsync(int CorridorID, object userState) {
            // Shared callback for this operation, created on first use.
            if ((this.GetCameraObjectsOperationCompleted == null)) {
                this.GetCameraObjectsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetCameraObjectsOperationCompleted);
            }
            this.InvokeAsync("GetCameraObjects", new object[] {
                        CorridorID}, this.GetCameraObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCameraObjectsCompleted with the unpacked results; it is skipped when nobody
        /// listens.
        /// </summary>
        private void OnGetCameraObjectsOperationCompleted(object arg) {
            if ((this.GetCameraObjectsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCameraObjectsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetCameraObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reads a table for a corridor through the GetLPRObjects operation, with the same request
        /// and response layout as the other list calls.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetLPRObjects", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetLPRObjects(int CorridorID) {
            // The corridor identifier is the only wrapped element in the request.
            object[] results = this.Invoke("GetLPRObjects", new object[] {
                        CorridorID});
            // Returns the deserialized table from the first result slot.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Shortcut that passes null as the caller state.
        /// </summary>
        public void GetLPRObjectsAsync(int CorridorID) {
            this.GetLPRObjectsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// Non-blocking. Completion flows through the cached callback to GetLPRObjectsCompleted.
        /// </summary>
        public void GetLPRObjectsAsync(int CorridorID, object userState) {
            if ((this.GetLPRObjectsOperationCompleted == null)) {
                this.GetLPRObjectsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetLPRObjectsOperationCompleted);
            }
            this.InvokeAsync("GetLPRObjects", new object[] {
                        CorridorID}, this.GetLPRObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Rewraps the base args. The args type is specific to this operation, so handlers receive
        /// a result of the right type.
        /// </summary>
        private void OnGetLPRObjectsOperationCompleted(object arg) {
            if ((this.GetLPRObjectsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLPRObjectsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetLPRObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A corridor identifier in, a DataTable out, under the GetDetectionUnitObjects SOAPAction.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectionUnitObjects", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetDetectionUnitObjects(int CorridorID) {
            // Blocks until the server replies; a transport failure or SOAP fault is thrown from
            // here.
            object[] results = this.Invoke("GetDetectionUnitObjects", new object[] {
                        CorridorID});
            // The cast accepts any table the service returns, including one with no rows.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void GetDetectionUnitObjectsAsync(int CorridorID) {
            this.GetDetectionUnitObjectsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// Asynchronous form whose result reaches GetDetectionUnitObjectsCompleted.
        /// </summary>
        public void GetDetectionUnitObjectsAsync(int CorridorID, object userState) {
            if ((this.GetDetectionUnitObjectsOperationCompleted == null)) {
                this.GetDetectionUnitObjectsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetDetectionUnitObjectsOperationCompleted);
            }
            this.InvokeAsync("GetDetectionUnitObjects", new object[] {
                        CorridorID}, this.GetDetectionUnitObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler; nothing happens if the event has no subscribers.
        /// </summary>
        private void OnGetDetectionUnitObjectsOperationCompleted(object arg) {
            if ((this.GetDetectionUnitObjectsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectionUnitObjectsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetDetectionUnitObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetPathObjects and GetPathObjectsWithArcs below take the same single corridor identifier
        /// but are separate remote operations with separate SOAPAction values. Each returns
        /// whatever table its own server operation builds.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPathObjects", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetPathObjects(int CorridorID) {
            // Corridor identifier passed as the only argument.
            object[] results = this.Invoke("GetPathObjects", new object[] {
                        CorridorID});
            // First result cast to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetPathObjectsAsync(int CorridorID) {
            this.GetPathObjectsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// Starts the call and returns; GetPathObjectsCompleted carries the result.
        /// </summary>
        public void GetPathObjectsAsync(int CorridorID, object userState) {
            if ((this.GetPathObjectsOperationCompleted == null)) {
                this.GetPathObjectsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetPathObjectsOperationCompleted);
            }
            this.InvokeAsync("GetPathObjects", new object[] {
                        CorridorID}, this.GetPathObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base args and raises GetPathObjectsCompleted when it has handlers.
        /// </summary>
        private void OnGetPathObjectsOperationCompleted(object arg) {
            if ((this.GetPathObjectsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathObjectsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetPathObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// On the client side this differs from GetPathObjects only in the operation name. Any
        /// difference in the returned columns comes from the service.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPathObjectsWithArcs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetPathObjectsWithArcs(int CorridorID) {
            // The operation name here must stay exactly as in the attribute's action path and
            // method name, or Invoke cannot find the operation.
            object[] results = this.Invoke("GetPathObjectsWithArcs", new object[] {
                        CorridorID});
            // Returns the table from the first result element.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void GetPathObjectsWithArcsAsync(int CorridorID) {
            this.GetPathObjectsWithArcsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// Lazily creates the shared callback, then queues the call with the caller's state.
        /// </summary>
        public void GetPathObjectsWithArcsAsync(int CorridorID, object userState) {
            if ((this.GetPathObjectsWithArcsOperationCompleted == null)) {
                this.GetPathObjectsWithArcsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetPathObjectsWithArcsOperationCompleted);
            }
            this.InvokeAsync("GetPathObjectsWithArcs", new object[] {
                        CorridorID}, this.GetPathObjectsWithArcsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPathObjectsWithArcsCompleted with Results, Error, Cancelled and UserState.
        /// </summary>
        private void OnGetPathObjectsWithArcsOperationCompleted(object arg) {
            if ((this.GetPathObjectsWithArcsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathObjectsWithArcsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetPathObjectsWithArcsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only read in this part keyed by ObjectID that returns a plain string rather than a
        /// table.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPathName", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPathName(int ObjectID) {
            // ObjectID is sent as an element named ObjectID, taken from the parameter name.
            object[] results = this.Invoke("GetPathName", new object[] {
                        ObjectID});
            // Casts the first result to string. A null element passes through the cast as null
            // without throwing.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetPathNameAsync(int ObjectID) {
            this.GetPathNameAsync(ObjectID, null);
        }
        
        /// <summary>
        /// The name arrives later through GetPathNameCompleted.
        /// </summary>
        public void GetPathNameAsync(int ObjectID, object userState) {
            if ((this.GetPathNameOperationCompleted == null)) {
                this.GetPathNameOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetPathNameOperationCompleted);
            }
            this.InvokeAsync("GetPathName", new object[] {
                        ObjectID}, this.GetPathNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the string result in GetPathNameCompletedEventArgs for handlers.
        /// </summary>
        private void OnGetPathNameOperationCompleted(object arg) {
            if ((this.GetPathNameCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathNameCompleted(this, new global::WebDesktopApp.WS_Corridor.GetPathNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataTable of VMS objects for a corridor through the GetVMSObjects operation.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVMSObjects", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetVMSObjects(int CorridorID) {
            // Blocking call with the corridor identifier as its only argument.
            object[] results = this.Invoke("GetVMSObjects", new object[] {
                        CorridorID});
            // Casts the first result to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetVMSObjectsAsync(int CorridorID) {
            this.GetVMSObjectsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// Queues the call; GetVMSObjectsCompleted carries the outcome.
        /// </summary>
        public void GetVMSObjectsAsync(int CorridorID, object userState) {
            if ((this.GetVMSObjectsOperationCompleted == null)) {
                this.GetVMSObjectsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetVMSObjectsOperationCompleted);
            }
            this.InvokeAsync("GetVMSObjects", new object[] {
                        CorridorID}, this.GetVMSObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        private void OnGetVMSObjectsOperationCompleted(object arg) {
            if ((this.GetVMSObjectsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVMSObjectsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetVMSObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// GetEnvironmentSensorObjectsInCorridor further down is a different remote operation with
        /// a longer name, so the two calls are not interchangeable even though both read sensor
        /// objects for a corridor.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEnvSensorObjects", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetEnvSensorObjects(int CorridorID) {
            // Sends the corridor identifier and waits for the table.
            object[] results = this.Invoke("GetEnvSensorObjects", new object[] {
                        CorridorID});
            // Casts the first result to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetEnvSensorObjectsAsync(int CorridorID) {
            this.GetEnvSensorObjectsAsync(CorridorID, null);
        }
        
        /// <summary>
        /// Non-blocking; the result goes to GetEnvSensorObjectsCompleted.
        /// </summary>
        public void GetEnvSensorObjectsAsync(int CorridorID, object userState) {
            if ((this.GetEnvSensorObjectsOperationCompleted == null)) {
                this.GetEnvSensorObjectsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetEnvSensorObjectsOperationCompleted);
            }
            this.InvokeAsync("GetEnvSensorObjects", new object[] {
                        CorridorID}, this.GetEnvSensorObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unpacks the base completion args into the operation's own args type.
        /// </summary>
        private void OnGetEnvSensorObjectsOperationCompleted(object arg) {
            if ((this.GetEnvSensorObjectsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnvSensorObjectsCompleted(this, new global::WebDesktopApp.WS_Corridor.GetEnvSensorObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two identifiers, ObjectID first and then CorridorObjectID. Both become wrapped
        /// elements, and their order in the array must follow the signature.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectorForDetectionUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetDetectorForDetectionUnit(int ObjectID, int CorridorObjectID) {
            // Swapping the two arguments here would still compile and send valid XML, but each
            // value would travel under the wrong element name.
            object[] results = this.Invoke("GetDetectorForDetectionUnit", new object[] {
                        ObjectID,
                        CorridorObjectID});
            // Casts the first result to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards both identifiers with a null state.
        /// </summary>
        public void GetDetectorForDetectionUnitAsync(int ObjectID, int CorridorObjectID) {
            this.GetDetectorForDetectionUnitAsync(ObjectID, CorridorObjectID, null);
        }
        
        /// <summary>
        /// Queues the two-argument call; GetDetectorForDetectionUnitCompleted delivers the table.
        /// </summary>
        public void GetDetectorForDetectionUnitAsync(int ObjectID, int CorridorObjectID, object userState) {
            if ((this.GetDetectorForDetectionUnitOperationCompleted == null)) {
                this.GetDetectorForDetectionUnitOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetDetectorForDetectionUnitOperationCompleted);
            }
            this.InvokeAsync("GetDetectorForDetectionUnit", new object[] {
                        ObjectID,
                        CorridorObjectID}, this.GetDetectorForDetectionUnitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event with the four base values when it has handlers.
        /// </summary>
        private void OnGetDetectorForDetectionUnitOperationCompleted(object arg) {
            if ((this.GetDetectorForDetectionUnitCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorForDetectionUnitCompleted(this, new global::WebDesktopApp.WS_Corridor.GetDetectorForDetectionUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The ...InCorridor operations add two string parameters, from and to, sent as elements
        /// with those names. The client passes the strings exactly as given, with no parsing or
        /// checks, so their format is whatever the service accepts.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCameraObjectsInCorridor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetCameraObjectsInCorridor(int CorridorID, string from, string to) {
            // The argument order CorridorID, from, to matches the signature, which Invoke relies
            // on.
            object[] results = this.Invoke("GetCameraObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to});
            // Casts the first result to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all three arguments with a null state.
        /// </summary>
        public void GetCameraObjectsInCorridorAsync(int CorridorID, string from, string to) {
            this.GetCameraObjectsInCorridorAsync(CorridorID, from, to, null);
        }
        
        /// <summary>
        /// Non-blocking form; the table reaches GetCameraObjectsInCorridorCompleted.
        /// </summary>
        public void GetCameraObjectsInCorridorAsync(int CorridorID, string from, string to, object userState) {
            if ((this.GetCameraObjectsInCorridorOperationCompleted == null)) {
                this.GetCameraObjectsInCorridorOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetCameraObjectsInCorridorOperationCompleted);
            }
            this.InvokeAsync("GetCameraObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to}, this.GetCameraObjectsInCorridorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that wraps the base args for the event.
        /// </summary>
        private void OnGetCameraObjectsInCorridorOperationCompleted(object arg) {
            if ((this.GetCameraObjectsInCorridorCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCameraObjectsInCorridorCompleted(this, new global::WebDesktopApp.WS_Corridor.GetCameraObjectsInCorridorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same three-argument layout as GetCameraObjectsInCorridor, for the LPR
        /// operation.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetLPRObjectsInCorridor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetLPRObjectsInCorridor(int CorridorID, string from, string to) {
            // Sends the corridor identifier and the two strings in signature order.
            object[] results = this.Invoke("GetLPRObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to});
            // Returns the first result as a DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetLPRObjectsInCorridorAsync(int CorridorID, string from, string to) {
            this.GetLPRObjectsInCorridorAsync(CorridorID, from, to, null);
        }
        
        /// <summary>
        /// Caches the callback on first use, then queues the request.
        /// </summary>
        public void GetLPRObjectsInCorridorAsync(int CorridorID, string from, string to, object userState) {
            if ((this.GetLPRObjectsInCorridorOperationCompleted == null)) {
                this.GetLPRObjectsInCorridorOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetLPRObjectsInCorridorOperationCompleted);
            }
            this.InvokeAsync("GetLPRObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to}, this.GetLPRObjectsInCorridorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetLPRObjectsInCorridorCompleted with the unpacked results.
        /// </summary>
        private void OnGetLPRObjectsInCorridorOperationCompleted(object arg) {
            if ((this.GetLPRObjectsInCorridorCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLPRObjectsInCorridorCompleted(this, new global::WebDesktopApp.WS_Corridor.GetLPRObjectsInCorridorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the three-argument corridor layout under the environment sensor operation name.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEnvironmentSensorObjectsInCorridor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetEnvironmentSensorObjectsInCorridor(int CorridorID, string from, string to) {
            // from and to are forwarded unchanged, and null strings are passed on as null.
            object[] results = this.Invoke("GetEnvironmentSensorObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to});
            // Casts the first result to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetEnvironmentSensorObjectsInCorridorAsync(int CorridorID, string from, string to) {
            this.GetEnvironmentSensorObjectsInCorridorAsync(CorridorID, from, to, null);
        }
        
        /// <summary>
        /// The result is delivered through GetEnvironmentSensorObjectsInCorridorCompleted.
        /// </summary>
        public void GetEnvironmentSensorObjectsInCorridorAsync(int CorridorID, string from, string to, object userState) {
            if ((this.GetEnvironmentSensorObjectsInCorridorOperationCompleted == null)) {
                this.GetEnvironmentSensorObjectsInCorridorOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetEnvironmentSensorObjectsInCorridorOperationCompleted);
            }
            this.InvokeAsync("GetEnvironmentSensorObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to}, this.GetEnvironmentSensorObjectsInCorridorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the base args; nothing is raised without subscribers.
        /// </summary>
        private void OnGetEnvironmentSensorObjectsInCorridorOperationCompleted(object arg) {
            if ((this.GetEnvironmentSensorObjectsInCorridorCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnvironmentSensorObjectsInCorridorCompleted(this, new global::WebDesktopApp.WS_Corridor.GetEnvironmentSensorObjectsInCorridorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a corridor-scoped table of VMS objects, taking the same from and to strings as
        /// the other ...InCorridor calls.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVMSObjectsInCorridor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetVMSObjectsInCorridor(int CorridorID, string from, string to) {
            // Blocking call with three arguments in signature order.
            object[] results = this.Invoke("GetVMSObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to});
            // Returns the deserialized table.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetVMSObjectsInCorridorAsync(int CorridorID, string from, string to) {
            this.GetVMSObjectsInCorridorAsync(CorridorID, from, to, null);
        }
        
        /// <summary>
        /// Queues the call with the shared callback.
        /// </summary>
        public void GetVMSObjectsInCorridorAsync(int CorridorID, string from, string to, object userState) {
            if ((this.GetVMSObjectsInCorridorOperationCompleted == null)) {
                this.GetVMSObjectsInCorridorOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetVMSObjectsInCorridorOperationCompleted);
            }
            this.InvokeAsync("GetVMSObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to}, this.GetVMSObjectsInCorridorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetVMSObjectsInCorridorCompleted.
        /// </summary>
        private void OnGetVMSObjectsInCorridorOperationCompleted(object arg) {
            if ((this.GetVMSObjectsInCorridorCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVMSObjectsInCorridorCompleted(this, new global::WebDesktopApp.WS_Corridor.GetVMSObjectsInCorridorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns detection unit objects for a corridor, with the from and to strings.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectionUnitObjectsInCorridor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetDetectionUnitObjectsInCorridor(int CorridorID, string from, string to) {
            // Three arguments, sent in the same order the method declares them.
            object[] results = this.Invoke("GetDetectionUnitObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to});
            // Casts the first result to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void GetDetectionUnitObjectsInCorridorAsync(int CorridorID, string from, string to) {
            this.GetDetectionUnitObjectsInCorridorAsync(CorridorID, from, to, null);
        }
        
        /// <summary>
        /// The result reaches GetDetectionUnitObjectsInCorridorCompleted.
        /// </summary>
        public void GetDetectionUnitObjectsInCorridorAsync(int CorridorID, string from, string to, object userState) {
            if ((this.GetDetectionUnitObjectsInCorridorOperationCompleted == null)) {
                this.GetDetectionUnitObjectsInCorridorOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetDetectionUnitObjectsInCorridorOperationCompleted);
            }
            this.InvokeAsync("GetDetectionUnitObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to}, this.GetDetectionUnitObjectsInCorridorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base args for the event when handlers exist.
        /// </summary>
        private void OnGetDetectionUnitObjectsInCorridorOperationCompleted(object arg) {
            if ((this.GetDetectionUnitObjectsInCorridorCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectionUnitObjectsInCorridorCompleted(this, new global::WebDesktopApp.WS_Corridor.GetDetectionUnitObjectsInCorridorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns controller objects for a corridor, using the same from and to strings.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerObjectsInCorridor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetControllerObjectsInCorridor(int CorridorID, string from, string to) {
            // Blocking call; faults are thrown here.
            object[] results = this.Invoke("GetControllerObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to});
            // Returns the first result as a DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void GetControllerObjectsInCorridorAsync(int CorridorID, string from, string to) {
            this.GetControllerObjectsInCorridorAsync(CorridorID, from, to, null);
        }
        
        /// <summary>
        /// Creates the callback once per instance, then starts the request.
        /// </summary>
        public void GetControllerObjectsInCorridorAsync(int CorridorID, string from, string to, object userState) {
            if ((this.GetControllerObjectsInCorridorOperationCompleted == null)) {
                this.GetControllerObjectsInCorridorOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetControllerObjectsInCorridorOperationCompleted);
            }
            this.InvokeAsync("GetControllerObjectsInCorridor", new object[] {
                        CorridorID,
                        from,
                        to}, this.GetControllerObjectsInCorridorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetControllerObjectsInCorridorCompleted with Results, Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnGetControllerObjectsInCorridorOperationCompleted(object arg) {
            if ((this.GetControllerObjectsInCorridorCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerObjectsInCorridorCompleted(this, new global::WebDesktopApp.WS_Corridor.GetControllerObjectsInCorridorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a corridor identifier and then a corridor object identifier, and returns a
        /// DataTable. The first argument here is a corridor identifier, not an object identifier as
        /// in GetDetectorForDetectionUnit.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerFeatureDetails", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetControllerFeatureDetails(int CorridorID, int CorridorObjectID) {
            // Both integers are sent as wrapped elements in signature order.
            object[] results = this.Invoke("GetControllerFeatureDetails", new object[] {
                        CorridorID,
                        CorridorObjectID});
            // Casts the first result to DataTable.
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards both identifiers to the state-taking overload with null as the caller state.
        /// </summary>
        public void GetControllerFeatureDetailsAsync(int CorridorID, int CorridorObjectID) {
            this.GetControllerFeatureDetailsAsync(CorridorID, CorridorObjectID, null);
        }
    }
}

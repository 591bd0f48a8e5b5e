/*
 * Exposes a set of remote SOAP operations three ways each: a blocking method, an async starter and
 * a private completion callback. The blocking method sends the request through Invoke and casts
 * the first slot of the result array. The async starter queues the same request through
 * InvokeAsync with a per-operation SendOrPostCallback field, which is created on first use and
 * reused afterwards. When the call ends, the callback wraps the framework's
 * InvokeCompletedEventArgs in a typed event args object and raises the matching Completed event.
 * Results come back as DataTable, ObjectEvent arrays, bool or int, and async callers see them only
 * if they subscribe to the Completed event before starting the call.
 */
namespace WebDesktopApp.WS_Status {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    public partial class WS_Status2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Invoke finds this method by the name string, reads this SOAP attribute and the parameter
        /// list, and writes the argument array as child elements of a wrapper element named after
        /// the operation. It then posts the request and blocks until the reply is parsed. A SOAP
        /// fault comes back as a SoapException and a transport failure as a WebException, not as a
        /// return value. The string passed to Invoke must stay equal to the method name for the
        /// lookup to work.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVehicleEmergency", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVehicleEmergency(int UserID) {
            // Parameter names become the element names on the wire, so renaming UserID changes the
            // request the server sees even though every caller still compiles.
            object[] results = this.Invoke("GetVehicleEmergency", new object[] {
                        UserID});
            // results[0] holds the deserialized return value; the cast to a reference type passes
            // a null straight through, so callers must handle a null table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so this call cannot be cancelled on its own through
        /// CancelAsync and cannot be told apart from other null-state calls in the Completed
        /// handler.
        /// </summary>
        public void GetVehicleEmergencyAsync(int UserID) {
            this.GetVehicleEmergencyAsync(UserID, null);
        }
        
        /// <summary>
        /// Returns at once; the outcome arrives only through GetVehicleEmergencyCompleted, so
        /// subscribe first. A non-null userState tags this call in the event args and for
        /// CancelAsync, and the framework rejects a second call with a state object that is still
        /// pending.
        /// </summary>
        public void GetVehicleEmergencyAsync(int UserID, object userState) {
            // The delegate is built once and kept in the field, so later async calls for this
            // operation reuse the same instance instead of allocating a new one each time.
            if ((this.GetVehicleEmergencyOperationCompleted == null)) {
                this.GetVehicleEmergencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVehicleEmergencyOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context, so the callback below is
            // posted back to it, for example to the UI thread when the call starts there.
            this.InvokeAsync("GetVehicleEmergency", new object[] {
                        UserID}, this.GetVehicleEmergencyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each async call that finishes, fails or is cancelled; arg is the
        /// InvokeCompletedEventArgs that InvokeAsync built for that call.
        /// </summary>
        private void OnGetVehicleEmergencyOperationCompleted(object arg) {
            // With no subscriber, the result, any error and the cancel flag are all dropped, so a
            // fault on an unobserved call leaves no trace.
            if ((this.GetVehicleEmergencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged; the typed args
                // object is what exposes the table to the handler.
                this.GetVehicleEmergencyCompleted(this, new GetVehicleEmergencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// toTime is written as an XML dateTime whose offset follows its DateTimeKind: Utc gets a
        /// Z, Local gets the machine's offset and Unspecified gets none. The same clock time can
        /// therefore reach the server as different instants.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AuthorizeVehicleEmergency", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AuthorizeVehicleEmergency(int vehicleId, System.DateTime toTime) {
            // The compiler does not check this array against the signature; the order vehicleId,
            // toTime must match the parameter list for each value to land in the right element.
            object[] results = this.Invoke("AuthorizeVehicleEmergency", new object[] {
                        vehicleId,
                        toTime});
            // Unboxing cast: it assumes a boxed bool in results[0], and a null there would throw
            // rather than read as false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null user state; two calls started this way cannot be matched to their own completions
        /// by state.
        /// </summary>
        public void AuthorizeVehicleEmergencyAsync(int vehicleId, System.DateTime toTime) {
            this.AuthorizeVehicleEmergencyAsync(vehicleId, toTime, null);
        }
        
        /// <summary>
        /// The completion for this call is raised as AuthorizeVehicleEmergencyCompleted; the bool
        /// result is read from that event's args, not from this method.
        /// </summary>
        public void AuthorizeVehicleEmergencyAsync(int vehicleId, System.DateTime toTime, object userState) {
            // The lazy check makes the first async call pay for the delegate and every later call
            // reuse it.
            if ((this.AuthorizeVehicleEmergencyOperationCompleted == null)) {
                this.AuthorizeVehicleEmergencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthorizeVehicleEmergencyOperationCompleted);
            }
            // Same argument order as the blocking call, so both paths put the same values in the
            // same elements.
            this.InvokeAsync("AuthorizeVehicleEmergency", new object[] {
                        vehicleId,
                        toTime}, this.AuthorizeVehicleEmergencyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Maps the framework's untyped completion into the typed event for this operation only;
        /// each operation in this class has its own callback and event pair.
        /// </summary>
        private void OnAuthorizeVehicleEmergencyOperationCompleted(object arg) {
            // Skips all work when nothing is subscribed; the service call has still been made and
            // any change on the server side has still happened.
            if ((this.AuthorizeVehicleEmergencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array; Error is non-null when the call
                // failed and Cancelled is true when CancelAsync stopped it.
                this.AuthorizeVehicleEmergencyCompleted(this, new AuthorizeVehicleEmergencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only vehicleId and returns the service's bool; a SOAP fault raises SoapException
        /// here instead of returning false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeauthorizeVehicleEmergency", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeauthorizeVehicleEmergency(int vehicleId) {
            // The single-element array must stay in step with the one parameter; adding a
            // parameter to the signature without adding it here breaks the call.
            object[] results = this.Invoke("DeauthorizeVehicleEmergency", new object[] {
                        vehicleId});
            // Same unboxing as the authorize call: a boxed bool is expected in the first slot.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state shortcut; the result still arrives through
        /// DeauthorizeVehicleEmergencyCompleted.
        /// </summary>
        public void DeauthorizeVehicleEmergencyAsync(int vehicleId) {
            this.DeauthorizeVehicleEmergencyAsync(vehicleId, null);
        }
        
        /// <summary>
        /// Subscribe to DeauthorizeVehicleEmergencyCompleted before calling, since the event is
        /// only checked when the reply arrives.
        /// </summary>
        public void DeauthorizeVehicleEmergencyAsync(int vehicleId, object userState) {
            // The delegate field is per operation, so it never routes another operation's
            // completion here.
            if ((this.DeauthorizeVehicleEmergencyOperationCompleted == null)) {
                this.DeauthorizeVehicleEmergencyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeauthorizeVehicleEmergencyOperationCompleted);
            }
            // Queues the request and returns; the thread that called it is not blocked.
            this.InvokeAsync("DeauthorizeVehicleEmergency", new object[] {
                        vehicleId}, this.DeauthorizeVehicleEmergencyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for the deauthorize path; it follows the same null-check and wrap pattern as
        /// the others.
        /// </summary>
        private void OnDeauthorizeVehicleEmergencyOperationCompleted(object arg) {
            // No subscriber means the bool outcome and any error are discarded.
            if ((this.DeauthorizeVehicleEmergencyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error, if any, travels inside the args rather than being thrown on the
                // callback's thread.
                this.DeauthorizeVehicleEmergencyCompleted(this, new DeauthorizeVehicleEmergencyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five arguments go out as five child elements in this order. from and to are plain
        /// DateTime values, so both are always sent, and DateTime.MinValue is sent as a date rather
        /// than left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEmergencyReports", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEmergencyReports(int userID, System.DateTime from, System.DateTime to, int areaID, int controllerID) {
            // areaID and controllerID are sent as given; nothing here checks that from is before
            // to or that the ids exist.
            object[] results = this.Invoke("GetEmergencyReports", new object[] {
                        userID,
                        from,
                        to,
                        areaID,
                        controllerID});
            // Returns the deserialized table or null, with no check on its columns.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload passing all five filters through unchanged.
        /// </summary>
        public void GetEmergencyReportsAsync(int userID, System.DateTime from, System.DateTime to, int areaID, int controllerID) {
            this.GetEmergencyReportsAsync(userID, from, to, areaID, controllerID, null);
        }
        
        /// <summary>
        /// The same five values go to InvokeAsync, so the async and blocking paths send identical
        /// requests.
        /// </summary>
        public void GetEmergencyReportsAsync(int userID, System.DateTime from, System.DateTime to, int areaID, int controllerID, object userState) {
            // Built once per proxy instance; a new proxy instance starts with a null field again.
            if ((this.GetEmergencyReportsOperationCompleted == null)) {
                this.GetEmergencyReportsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmergencyReportsOperationCompleted);
            }
            // The order userID, from, to, areaID, controllerID must match the signature, as in the
            // blocking call.
            this.InvokeAsync("GetEmergencyReports", new object[] {
                        userID,
                        from,
                        to,
                        areaID,
                        controllerID}, this.GetEmergencyReportsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the report query; it runs on the context captured when the call
        /// started.
        /// </summary>
        private void OnGetEmergencyReportsOperationCompleted(object arg) {
            // Without a handler on GetEmergencyReportsCompleted, the returned table is lost.
            if ((this.GetEmergencyReportsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args are built even when Error is set, so the handler must check Error
                // before it reads the table.
                this.GetEmergencyReportsCompleted(this, new GetEmergencyReportsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Ten arguments, including four floats and several strings. A null string is left out of
        /// the request rather than sent as an empty element, because these string parameters carry
        /// no IsNullable setting. showMinorPaths is always sent as true or false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/MSGetDataBySystem", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable MSGetDataBySystem(string system, float x1, float y1, float x2, float y2, string mapDate, string sClusterObjects, string sEditLayers, bool showMinorPaths, string caller) {
            // The floats keep only about seven significant digits; a double such as 45.123456789
            // passed in becomes about 45.12346 before it is serialized.
            object[] results = this.Invoke("MSGetDataBySystem", new object[] {
                        system,
                        x1,
                        y1,
                        x2,
                        y2,
                        mapDate,
                        sClusterObjects,
                        sEditLayers,
                        showMinorPaths,
                        caller});
            // Returns the first result slot as a DataTable, or null when none came back.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all ten values plus a null user state.
        /// </summary>
        public void MSGetDataBySystemAsync(string system, float x1, float y1, float x2, float y2, string mapDate, string sClusterObjects, string sEditLayers, bool showMinorPaths, string caller) {
            this.MSGetDataBySystemAsync(system, x1, y1, x2, y2, mapDate, sClusterObjects, sEditLayers, showMinorPaths, caller, null);
        }
        
        /// <summary>
        /// Long parameter list: any change to the order here must be repeated in the array below
        /// and in the blocking method's array.
        /// </summary>
        public void MSGetDataBySystemAsync(string system, float x1, float y1, float x2, float y2, string mapDate, string sClusterObjects, string sEditLayers, bool showMinorPaths, string caller, object userState) {
            // First use creates the delegate; later calls reuse it.
            if ((this.MSGetDataBySystemOperationCompleted == null)) {
                this.MSGetDataBySystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMSGetDataBySystemOperationCompleted);
            }
            // Same ten values in the same order as the blocking call.
            this.InvokeAsync("MSGetDataBySystem", new object[] {
                        system,
                        x1,
                        y1,
                        x2,
                        y2,
                        mapDate,
                        sClusterObjects,
                        sEditLayers,
                        showMinorPaths,
                        caller}, this.MSGetDataBySystemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for MSGetDataBySystem.
        /// </summary>
        private void OnMSGetDataBySystemOperationCompleted(object arg) {
            // The reply is dropped if MSGetDataBySystemCompleted has no handler.
            if ((this.MSGetDataBySystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the raw results and must read Error and Cancelled before it
                // uses the table.
                this.MSGetDataBySystemCompleted(this, new MSGetDataBySystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// objectType is a string and objectId an int; a null objectType is left out of the
        /// request, as with other plain string parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetObjectIds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetObjectIds(string objectType, int objectId) {
            // Argument order objectType, objectId must follow the signature.
            object[] results = this.Invoke("GetObjectIds", new object[] {
                        objectType,
                        objectId});
            // Returns the table or null without inspecting it.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload of the object-id lookup.
        /// </summary>
        public void GetObjectIdsAsync(string objectType, int objectId) {
            this.GetObjectIdsAsync(objectType, objectId, null);
        }
        
        /// <summary>
        /// The outcome arrives through GetObjectIdsCompleted.
        /// </summary>
        public void GetObjectIdsAsync(string objectType, int objectId, object userState) {
            // Lazily sets the shared delegate for this operation.
            if ((this.GetObjectIdsOperationCompleted == null)) {
                this.GetObjectIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectIdsOperationCompleted);
            }
            // Sends the same two values as the blocking call.
            this.InvokeAsync("GetObjectIds", new object[] {
                        objectType,
                        objectId}, this.GetObjectIdsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for GetObjectIds.
        /// </summary>
        private void OnGetObjectIdsOperationCompleted(object arg) {
            // Skipped when GetObjectIdsCompleted has no handler.
            if ((this.GetObjectIdsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results, error, cancel flag and state are copied into the typed args without
                // change.
                this.GetObjectIdsCompleted(this, new GetObjectIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one int and returns a DataTable; the lowercase parameter name objectid is also the
        /// element name sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAvailableSnapshot", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAvailableSnapshot(int objectid) {
            // A single-value argument array.
            object[] results = this.Invoke("GetAvailableSnapshot", new object[] {
                        objectid});
            // A null result passes through the cast unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetAvailableSnapshotAsync(int objectid) {
            this.GetAvailableSnapshotAsync(objectid, null);
        }
        
        /// <summary>
        /// The outcome is raised as GetAvailableSnapshotCompleted.
        /// </summary>
        public void GetAvailableSnapshotAsync(int objectid, object userState) {
            // Created on first async call and reused.
            if ((this.GetAvailableSnapshotOperationCompleted == null)) {
                this.GetAvailableSnapshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableSnapshotOperationCompleted);
            }
            // Queues the request and returns without waiting.
            this.InvokeAsync("GetAvailableSnapshot", new object[] {
                        objectid}, this.GetAvailableSnapshotOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for GetAvailableSnapshot.
        /// </summary>
        private void OnGetAvailableSnapshotOperationCompleted(object arg) {
            // With no handler, the table is dropped.
            if ((this.GetAvailableSnapshotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler gets the error through the args instead of an exception.
                this.GetAvailableSnapshotCompleted(this, new GetAvailableSnapshotCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a user id and a file name string; a null fileName is left out of the request. The
        /// returned table is passed through as is, so its rows must be read by the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CheckValidDownload", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CheckValidDownload(int userID, string fileName) {
            // Array order userID, fileName matches the signature.
            object[] results = this.Invoke("CheckValidDownload", new object[] {
                        userID,
                        fileName});
            // Returns the table, or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void CheckValidDownloadAsync(int userID, string fileName) {
            this.CheckValidDownloadAsync(userID, fileName, null);
        }
        
        /// <summary>
        /// Completes through CheckValidDownloadCompleted.
        /// </summary>
        public void CheckValidDownloadAsync(int userID, string fileName, object userState) {
            // Builds the delegate only on the first async call.
            if ((this.CheckValidDownloadOperationCompleted == null)) {
                this.CheckValidDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckValidDownloadOperationCompleted);
            }
            // Same two values as the synchronous path.
            this.InvokeAsync("CheckValidDownload", new object[] {
                        userID,
                        fileName}, this.CheckValidDownloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for CheckValidDownload.
        /// </summary>
        private void OnCheckValidDownloadOperationCompleted(object arg) {
            // Nothing happens without a handler.
            if ((this.CheckValidDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The result is exposed only through the typed args.
                this.CheckValidDownloadCompleted(this, new CheckValidDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The int array is sent as a list of child elements, one per id, for example three ids
        /// give three int elements under intersectionList. The reply is deserialized into an
        /// ObjectEvent array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/IntersectionListEvents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectEvent[] IntersectionListEvents(int[] intersectionList, int timeWindow) {
            // The array reference goes in as one slot, so the argument array still has two entries
            // however many ids it holds.
            object[] results = this.Invoke("IntersectionListEvents", new object[] {
                        intersectionList,
                        timeWindow});
            // Casts to ObjectEvent[]; a null reply stays null, so callers should check it before
            // looping.
            return ((ObjectEvent[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload that forwards the id array unchanged.
        /// </summary>
        public void IntersectionListEventsAsync(int[] intersectionList, int timeWindow) {
            this.IntersectionListEventsAsync(intersectionList, timeWindow, null);
        }
        
        /// <summary>
        /// The completion fires IntersectionListEventsCompleted with the event array in its args.
        /// </summary>
        public void IntersectionListEventsAsync(int[] intersectionList, int timeWindow, object userState) {
            // Lazily built, like every other completion delegate in this class.
            if ((this.IntersectionListEventsOperationCompleted == null)) {
                this.IntersectionListEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIntersectionListEventsOperationCompleted);
            }
            // The array reference is serialized when the request is written, so changes the caller
            // makes to it after this call may or may not be sent.
            this.InvokeAsync("IntersectionListEvents", new object[] {
                        intersectionList,
                        timeWindow}, this.IntersectionListEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for IntersectionListEvents.
        /// </summary>
        private void OnIntersectionListEventsOperationCompleted(object arg) {
            // No handler means the event array is discarded.
            if ((this.IntersectionListEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results are wrapped unchanged for the handler.
                this.IntersectionListEventsCompleted(this, new IntersectionListEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an area id and a timeWindow int and returns an ObjectEvent array; both values are
        /// sent as given, with no range check here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AreaEvents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectEvent[] AreaEvents(int areaId, int timeWindow) {
            // Order areaId, timeWindow matches the signature.
            object[] results = this.Invoke("AreaEvents", new object[] {
                        areaId,
                        timeWindow});
            // A null reply gives a null array, not an empty one.
            return ((ObjectEvent[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void AreaEventsAsync(int areaId, int timeWindow) {
            this.AreaEventsAsync(areaId, timeWindow, null);
        }
        
        /// <summary>
        /// Completes through AreaEventsCompleted.
        /// </summary>
        public void AreaEventsAsync(int areaId, int timeWindow, object userState) {
            // Built once per proxy instance.
            if ((this.AreaEventsOperationCompleted == null)) {
                this.AreaEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAreaEventsOperationCompleted);
            }
            // Same two values as the blocking path.
            this.InvokeAsync("AreaEvents", new object[] {
                        areaId,
                        timeWindow}, this.AreaEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for AreaEvents.
        /// </summary>
        private void OnAreaEventsOperationCompleted(object arg) {
            // The reply is dropped without a handler.
            if ((this.AreaEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error and cancel state go to the handler inside the args.
                this.AreaEventsCompleted(this, new AreaEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only timeWindow; unlike the area and intersection calls, no object id is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SystemEvents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectEvent[] SystemEvents(int timeWindow) {
            // A single-entry argument array.
            object[] results = this.Invoke("SystemEvents", new object[] {
                        timeWindow});
            // Null stays null after the cast.
            return ((ObjectEvent[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void SystemEventsAsync(int timeWindow) {
            this.SystemEventsAsync(timeWindow, null);
        }
        
        /// <summary>
        /// The outcome is raised as SystemEventsCompleted.
        /// </summary>
        public void SystemEventsAsync(int timeWindow, object userState) {
            // The delegate is created on first use.
            if ((this.SystemEventsOperationCompleted == null)) {
                this.SystemEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSystemEventsOperationCompleted);
            }
            // Queues the request with the single timeWindow value.
            this.InvokeAsync("SystemEvents", new object[] {
                        timeWindow}, this.SystemEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for SystemEvents.
        /// </summary>
        private void OnSystemEventsOperationCompleted(object arg) {
            // Skipped when nothing is subscribed.
            if ((this.SystemEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework args in SystemEventsCompletedEventArgs.
                this.SystemEventsCompleted(this, new SystemEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-id counterpart of IntersectionListEvents: it sends one int instead of an array,
        /// plus timeWindow.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/IntersectionEvents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ObjectEvent[] IntersectionEvents(int intersectionId, int timeWindow) {
            // Order intersectionId, timeWindow matches the signature.
            object[] results = this.Invoke("IntersectionEvents", new object[] {
                        intersectionId,
                        timeWindow});
            // Returns the event array or null.
            return ((ObjectEvent[])(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void IntersectionEventsAsync(int intersectionId, int timeWindow) {
            this.IntersectionEventsAsync(intersectionId, timeWindow, null);
        }
        
        /// <summary>
        /// Completes through IntersectionEventsCompleted.
        /// </summary>
        public void IntersectionEventsAsync(int intersectionId, int timeWindow, object userState) {
            // Built once and reused.
            if ((this.IntersectionEventsOperationCompleted == null)) {
                this.IntersectionEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIntersectionEventsOperationCompleted);
            }
            // Same two values as the blocking call.
            this.InvokeAsync("IntersectionEvents", new object[] {
                        intersectionId,
                        timeWindow}, this.IntersectionEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for IntersectionEvents.
        /// </summary>
        private void OnIntersectionEventsOperationCompleted(object arg) {
            // The event array is dropped without a handler.
            if ((this.IntersectionEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler must check Error before it reads the array.
                this.IntersectionEventsCompleted(this, new IntersectionEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one DateTime and returns a bool. As with other DateTime arguments, the Kind of
        /// fromTime decides which offset is written, so a Local and a Utc value for the same
        /// instant serialize differently but mean the same time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/HasNewSystemEvents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HasNewSystemEvents(System.DateTime fromTime) {
            // A single-entry argument array.
            object[] results = this.Invoke("HasNewSystemEvents", new object[] {
                        fromTime});
            // Unboxes the bool; the first slot must hold one.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload; several overlapping calls made this way cannot be told apart in the
        /// handler.
        /// </summary>
        public void HasNewSystemEventsAsync(System.DateTime fromTime) {
            this.HasNewSystemEventsAsync(fromTime, null);
        }
        
        /// <summary>
        /// Completes through HasNewSystemEventsCompleted.
        /// </summary>
        public void HasNewSystemEventsAsync(System.DateTime fromTime, object userState) {
            // Delegate set on first use.
            if ((this.HasNewSystemEventsOperationCompleted == null)) {
                this.HasNewSystemEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHasNewSystemEventsOperationCompleted);
            }
            // Sends fromTime as the sole element.
            this.InvokeAsync("HasNewSystemEvents", new object[] {
                        fromTime}, this.HasNewSystemEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for HasNewSystemEvents.
        /// </summary>
        private void OnHasNewSystemEventsOperationCompleted(object arg) {
            // The bool is lost without a handler.
            if ((this.HasNewSystemEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The result reaches the handler through the typed args.
                this.HasNewSystemEventsCompleted(this, new HasNewSystemEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one int and returns the service's bool; a fault raises an exception rather than
        /// returning false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteScheduledCommand", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteScheduledCommand(int RequestID) {
            // The parameter name RequestID, capitalised, is the element name on the wire.
            object[] results = this.Invoke("DeleteScheduledCommand", new object[] {
                        RequestID});
            // Unboxes the bool from the first slot.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void DeleteScheduledCommandAsync(int RequestID) {
            this.DeleteScheduledCommandAsync(RequestID, null);
        }
        
        /// <summary>
        /// Completes through DeleteScheduledCommandCompleted.
        /// </summary>
        public void DeleteScheduledCommandAsync(int RequestID, object userState) {
            // Built once per proxy instance.
            if ((this.DeleteScheduledCommandOperationCompleted == null)) {
                this.DeleteScheduledCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteScheduledCommandOperationCompleted);
            }
            // Queues the single id and returns at once.
            this.InvokeAsync("DeleteScheduledCommand", new object[] {
                        RequestID}, this.DeleteScheduledCommandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for DeleteScheduledCommand.
        /// </summary>
        private void OnDeleteScheduledCommandOperationCompleted(object arg) {
            // With no handler, the outcome is not reported, even though the request has been sent.
            if ((this.DeleteScheduledCommandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the error and cancel state through to the handler.
                this.DeleteScheduledCommandCompleted(this, new DeleteScheduledCommandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no arguments, so the request body holds just the empty wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/ShowActiveScheduledCommand", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ShowActiveScheduledCommand() {
            // An empty array, not null, is passed because the operation has no parameters.
            object[] results = this.Invoke("ShowActiveScheduledCommand", new object[0]);
            // Returns the table or null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload with no other arguments.
        /// </summary>
        public void ShowActiveScheduledCommandAsync() {
            this.ShowActiveScheduledCommandAsync(null);
        }
        
        /// <summary>
        /// Completes through ShowActiveScheduledCommandCompleted.
        /// </summary>
        public void ShowActiveScheduledCommandAsync(object userState) {
            // Lazily built delegate.
            if ((this.ShowActiveScheduledCommandOperationCompleted == null)) {
                this.ShowActiveScheduledCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShowActiveScheduledCommandOperationCompleted);
            }
            // Sends the same empty argument array as the blocking call.
            this.InvokeAsync("ShowActiveScheduledCommand", new object[0], this.ShowActiveScheduledCommandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for ShowActiveScheduledCommand.
        /// </summary>
        private void OnShowActiveScheduledCommandOperationCompleted(object arg) {
            // The table is dropped without a handler.
            if ((this.ShowActiveScheduledCommandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results are wrapped for the handler.
                this.ShowActiveScheduledCommandCompleted(this, new ShowActiveScheduledCommandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The nullable dates carry IsNullable=true, so a null dtFrom or dtTo is sent as an element
        /// marked xsi:nil rather than left out, and the server always receives both positions.
        /// sWhereClause and system are plain strings and are left out when null. The result is an
        /// int count.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SRCountAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SRCountAlarms(string sWhereClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string system) {
            // The argument array boxes the nullables; a null Nullable<DateTime> becomes a null
            // slot, which the serializer writes as nil.
            object[] results = this.Invoke("SRCountAlarms", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo,
                        system});
            // Unboxes to int; a null first slot would throw instead of reading as zero.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload passing the nullable dates through unchanged.
        /// </summary>
        public void SRCountAlarmsAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string system) {
            this.SRCountAlarmsAsync(sWhereClause, dtFrom, dtTo, system, null);
        }
        
        /// <summary>
        /// Completes through SRCountAlarmsCompleted.
        /// </summary>
        public void SRCountAlarmsAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string system, object userState) {
            // Created once and reused.
            if ((this.SRCountAlarmsOperationCompleted == null)) {
                this.SRCountAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRCountAlarmsOperationCompleted);
            }
            // Same four values in the same order as the blocking call.
            this.InvokeAsync("SRCountAlarms", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo,
                        system}, this.SRCountAlarmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for SRCountAlarms.
        /// </summary>
        private void OnSRCountAlarmsOperationCompleted(object arg) {
            // The count is lost without a handler.
            if ((this.SRCountAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler reads the count from the typed args after it checks Error.
                this.SRCountAlarmsCompleted(this, new SRCountAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as SRCountAlarms, but the last string is named sp, and that name is the
        /// element sent. Nil handling for the dates works the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SRCountDevices", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SRCountDevices(string sWhereClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string sp) {
            // Order sWhereClause, dtFrom, dtTo, sp follows the signature.
            object[] results = this.Invoke("SRCountDevices", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo,
                        sp});
            // Unboxes the int count.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void SRCountDevicesAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sp) {
            this.SRCountDevicesAsync(sWhereClause, dtFrom, dtTo, sp, null);
        }
        
        /// <summary>
        /// Completes through SRCountDevicesCompleted.
        /// </summary>
        public void SRCountDevicesAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sp, object userState) {
            // Lazily built delegate.
            if ((this.SRCountDevicesOperationCompleted == null)) {
                this.SRCountDevicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRCountDevicesOperationCompleted);
            }
            // Same four values as the blocking path.
            this.InvokeAsync("SRCountDevices", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo,
                        sp}, this.SRCountDevicesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for SRCountDevices.
        /// </summary>
        private void OnSRCountDevicesOperationCompleted(object arg) {
            // Nothing is raised without a handler.
            if ((this.SRCountDevicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results for the handler.
                this.SRCountDevicesCompleted(this, new SRCountDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five arguments: a device string, two nil-able dates and two more strings. The filters
        /// and area strings are left out when null, while the dates are always present, either as
        /// values or as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SRCountAccumulatedAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SRCountAccumulatedAlarms(string sDev, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string filters, string area) {
            // The order must match the signature so that each value lands in its named element.
            object[] results = this.Invoke("SRCountAccumulatedAlarms", new object[] {
                        sDev,
                        dtFrom,
                        dtTo,
                        filters,
                        area});
            // Unboxes the int result from the first slot.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void SRCountAccumulatedAlarmsAsync(string sDev, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string filters, string area) {
            this.SRCountAccumulatedAlarmsAsync(sDev, dtFrom, dtTo, filters, area, null);
        }
        
        /// <summary>
        /// Completes through SRCountAccumulatedAlarmsCompleted.
        /// </summary>
        public void SRCountAccumulatedAlarmsAsync(string sDev, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string filters, string area, object userState) {
            // Built on the first async call.
            if ((this.SRCountAccumulatedAlarmsOperationCompleted == null)) {
                this.SRCountAccumulatedAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRCountAccumulatedAlarmsOperationCompleted);
            }
            // Sends the same five values as the blocking path.
            this.InvokeAsync("SRCountAccumulatedAlarms", new object[] {
                        sDev,
                        dtFrom,
                        dtTo,
                        filters,
                        area}, this.SRCountAccumulatedAlarmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for SRCountAccumulatedAlarms, the last operation in this class.
        /// </summary>
        private void OnSRCountAccumulatedAlarmsOperationCompleted(object arg) {
            // The count and any error are dropped without a handler.
            if ((this.SRCountAccumulatedAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState reach the handler unchanged.
                this.SRCountAccumulatedAlarmsCompleted(this, new SRCountAccumulatedAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

/*
 * Calls a remote SOAP service for environment sensors and their measures, paths, variable message
 * signs, Lpr units, incident events, vehicles, areas and V2X roadside units. Most answers come
 * back as DataTable objects; one comes back as a bool. Each operation has a blocking method that
 * passes its operation name and a positional argument array to Invoke, then casts the first
 * returned value. Each also has an Async pair: the shorter overload forwards a null userState, and
 * the longer one lazily caches a SendOrPostCallback and hands it to InvokeAsync. When the reply
 * arrives, the base class calls the matching On...OperationCompleted method, which wraps the
 * InvokeCompletedEventArgs and raises that operation's Completed event if anyone subscribed.
 */
namespace WebDesktopApp.WS_Topology {
    using System.Data;

    public partial class WS_Topology2 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Completion callback for an asynchronous WGetAllEnvironmentSensors call. The base class
        /// posts it through the synchronization context that was current when the call started, so
        /// a caller on a UI thread gets it back on that thread. With no handler attached to
        /// WGetAllEnvironmentSensorsCompleted, the reply and any Error it carries are dropped
        /// without notice.
        /// </summary>
        private void OnWGetAllEnvironmentSensorsOperationCompleted(object arg) {
            if ((this.WGetAllEnvironmentSensorsCompleted != null)) {
                // The base class passes an InvokeCompletedEventArgs as the callback state, which
                // is why this unchecked cast holds for callbacks wired up by the Async methods
                // here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState go through unchanged. A handler should
                // check Error and Cancelled before using the result, and can use UserState to pair
                // this reply with the request that started it.
                this.WGetAllEnvironmentSensorsCompleted(this, new WGetAllEnvironmentSensorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal use with Wrapped style sends the four arguments as child elements of one wrapper
        /// element named for the operation, in the given request namespace; the first string is the
        /// SOAPAction value. Because dFrom and dTo are marked IsNullable, a null date is written as
        /// an explicit nil element instead of being left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetEnvironmentSensors", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetEnvironmentSensors(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Invoke looks up this operation's metadata by the method name string, so that string
            // must stay equal to the C# method name. It maps the array onto the declared
            // parameters by position, so the order must follow the signature. The call blocks
            // until the reply arrives or the timeout expires, and a SOAP fault surfaces as a
            // SoapException. Index 0 holds the return value; a null there just yields a null
            // DataTable.
            return ((System.Data.DataTable)(this.Invoke("WGetEnvironmentSensors", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo})[0]));
        }
        
        /// <summary>
        /// Shorthand for the overload below with a null userState. With null state, overlapping
        /// WGetEnvironmentSensors replies cannot be told apart from their event args alone.
        /// </summary>
        public void WGetEnvironmentSensorsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.WGetEnvironmentSensorsAsync(userId, areaId, dFrom, dTo, null);
        }
        
        public void WGetEnvironmentSensorsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // The SendOrPostCallback is built on first use and cached in this field, so later
            // calls on the same instance reuse one delegate.
            if ((this.WGetEnvironmentSensorsOperationCompleted == null)) {
                this.WGetEnvironmentSensorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetEnvironmentSensorsOperationCompleted);
            }
            // InvokeAsync queues the request and returns at once; the result arrives later through
            // OnWGetEnvironmentSensorsOperationCompleted. The array must list the same values in
            // the same order as the blocking method, because both are mapped by position onto that
            // method's parameters.
            this.InvokeAsync("WGetEnvironmentSensors", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetEnvironmentSensorsOperationCompleted, userState);
        }

        /// <summary>
        /// Delivers a finished WGetEnvironmentSensors reply by raising
        /// WGetEnvironmentSensorsCompleted with a new WGetEnvironmentSensorsCompletedEventArgs. If
        /// nothing is attached, the reply is discarded.
        /// </summary>
        private void OnWGetEnvironmentSensorsOperationCompleted(object arg) {
            if ((this.WGetEnvironmentSensorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetEnvironmentSensorsCompleted(this, new WGetEnvironmentSensorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// WGetPaths takes no arguments, so its wrapper element goes out empty and every call sends
        /// an identical request body.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetPaths", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetPaths() {
            // An empty array matches the empty parameter list. Invoke still needs an array, and
            // the single returned value at index 0 is cast to DataTable.
            return ((System.Data.DataTable)(this.Invoke("WGetPaths", new object[0])[0]));
        }
        
        public void WGetPathsAsync() {
            // Forwards with a null userState, so the WGetPathsCompleted handler sees null in
            // UserState.
            this.WGetPathsAsync(null);
        }
        
        public void WGetPathsAsync(object userState) {
            // Same build-once scheme as the other Async methods. The field belongs to the
            // instance, so each client object creates its own delegate the first time.
            if ((this.WGetPathsOperationCompleted == null)) {
                this.WGetPathsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetPathsOperationCompleted);
            }
            // The empty argument array mirrors the blocking call. userState is carried through
            // untouched and handed back in the completion event args.
            this.InvokeAsync("WGetPaths", new object[0], this.WGetPathsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetPathsCompleted only when a handler is attached; the Results array from the
        /// base class becomes WGetPathsCompletedEventArgs.
        /// </summary>
        private void OnWGetPathsOperationCompleted(object arg) {
            if ((this.WGetPathsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetPathsCompleted(this, new WGetPathsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Queries one sensor by sensorId over an optional window. As with the area-wide query, a
        /// null dFrom or dTo is sent as a nil element, so passing both null still produces both
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetEnvironmentSensor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetEnvironmentSensor(int sensorId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Three positional arguments follow the signature: sensorId, then dFrom, then dTo.
            return ((System.Data.DataTable)(this.Invoke("WGetEnvironmentSensor", new object[] {
                        sensorId,
                        dFrom,
                        dTo})[0]));
        }
        
        public void WGetEnvironmentSensorAsync(int sensorId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // Convenience overload that passes a null userState.
            this.WGetEnvironmentSensorAsync(sensorId, dFrom, dTo, null);
        }
        
        public void WGetEnvironmentSensorAsync(int sensorId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // Delegate created once per instance and reused for every later WGetEnvironmentSensor
            // call.
            if ((this.WGetEnvironmentSensorOperationCompleted == null)) {
                this.WGetEnvironmentSensorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetEnvironmentSensorOperationCompleted);
            }
            // The argument order must match WGetEnvironmentSensor's parameters, since InvokeAsync
            // resolves the operation by that method name and maps values by position.
            this.InvokeAsync("WGetEnvironmentSensor", new object[] {
                        sensorId,
                        dFrom,
                        dTo}, this.WGetEnvironmentSensorOperationCompleted, userState);
        }

        /// <summary>
        /// Hands the finished WGetEnvironmentSensor reply to subscribers of
        /// WGetEnvironmentSensorCompleted, or drops it when there are none.
        /// </summary>
        private void OnWGetEnvironmentSensorOperationCompleted(object arg) {
            if ((this.WGetEnvironmentSensorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetEnvironmentSensorCompleted(this, new WGetEnvironmentSensorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name string, digits included, must stay identical to the method name
        /// below, because Invoke and InvokeAsync find the SOAP metadata through it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEnvironmentMeasures1234", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEnvironmentMeasures1234(int sensorId, int measurementId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Four arguments in signature order: sensorId, measurementId, then the two nullable
            // bounds. For example, sensorId 5 and measurementId 2 with both bounds null sends 5, 2
            // and two nil elements.
            return ((System.Data.DataTable)(this.Invoke("GetEnvironmentMeasures1234", new object[] {
                        sensorId,
                        measurementId,
                        dFrom,
                        dTo})[0]));
        }
        
        public void GetEnvironmentMeasures1234Async(int sensorId, int measurementId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // Passes null as userState to the full overload.
            this.GetEnvironmentMeasures1234Async(sensorId, measurementId, dFrom, dTo, null);
        }
        
        public void GetEnvironmentMeasures1234Async(int sensorId, int measurementId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // Lazily creates and caches the completion delegate for this operation.
            if ((this.GetEnvironmentMeasures1234OperationCompleted == null)) {
                this.GetEnvironmentMeasures1234OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnvironmentMeasures1234OperationCompleted);
            }
            // Non-blocking counterpart of GetEnvironmentMeasures1234 with the same four values in
            // the same order. The reply comes back through
            // OnGetEnvironmentMeasures1234OperationCompleted.
            this.InvokeAsync("GetEnvironmentMeasures1234", new object[] {
                        sensorId,
                        measurementId,
                        dFrom,
                        dTo}, this.GetEnvironmentMeasures1234OperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetEnvironmentMeasures1234Completed when subscribed; otherwise the result and any
        /// error are lost.
        /// </summary>
        private void OnGetEnvironmentMeasures1234OperationCompleted(object arg) {
            if ((this.GetEnvironmentMeasures1234Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnvironmentMeasures1234Completed(this, new GetEnvironmentMeasures1234CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single nullable point in time rather than a range. A null MeasureTime is sent as
        /// nil. Because the XmlElement attribute sets no ElementName, the parameter name
        /// MeasureTime becomes the element name in the wrapped request, so renaming the parameter
        /// changes the message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEnvironmentMeasureTime1234", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEnvironmentMeasureTime1234(int sensorId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> MeasureTime) {
            // Two positional values, sensorId then MeasureTime, matching the declared parameter
            // order.
            return ((System.Data.DataTable)(this.Invoke("GetEnvironmentMeasureTime1234", new object[] {
                        sensorId,
                        MeasureTime})[0]));
        }
        
        public void GetEnvironmentMeasureTime1234Async(int sensorId, System.Nullable<System.DateTime> MeasureTime) {
            // Forwards with a null userState.
            this.GetEnvironmentMeasureTime1234Async(sensorId, MeasureTime, null);
        }
        
        public void GetEnvironmentMeasureTime1234Async(int sensorId, System.Nullable<System.DateTime> MeasureTime, object userState) {
            // The cached delegate avoids rebuilding the callback on every call; it is only ever
            // assigned here.
            if ((this.GetEnvironmentMeasureTime1234OperationCompleted == null)) {
                this.GetEnvironmentMeasureTime1234OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnvironmentMeasureTime1234OperationCompleted);
            }
            // Queues the request and returns immediately. Completion is routed to
            // OnGetEnvironmentMeasureTime1234OperationCompleted.
            this.InvokeAsync("GetEnvironmentMeasureTime1234", new object[] {
                        sensorId,
                        MeasureTime}, this.GetEnvironmentMeasureTime1234OperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the base-class results in GetEnvironmentMeasureTime1234CompletedEventArgs and
        /// raises the event if a handler is attached.
        /// </summary>
        private void OnGetEnvironmentMeasureTime1234OperationCompleted(object arg) {
            if ((this.GetEnvironmentMeasureTime1234Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnvironmentMeasureTime1234Completed(this, new GetEnvironmentMeasureTime1234CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds a caller string as the fifth argument after the date range. The string has no
        /// IsNullable marking, so a null caller is left out of the request rather than sent as nil,
        /// unlike the two dates.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetAllVariableMessageSigns", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetAllVariableMessageSigns(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo, string caller) {
            // Five values in signature order. Swapping areaId and userId would still compile,
            // since both are int, but would send each value under the other's element.
            return ((System.Data.DataTable)(this.Invoke("WGetAllVariableMessageSigns", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        caller})[0]));
        }
        
        public void WGetAllVariableMessageSignsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string caller) {
            // Supplies a null userState for callers that do not need to correlate replies.
            this.WGetAllVariableMessageSignsAsync(userId, areaId, dFrom, dTo, caller, null);
        }
        
        public void WGetAllVariableMessageSignsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string caller, object userState) {
            // Builds the completion delegate on first use and keeps it for later calls.
            if ((this.WGetAllVariableMessageSignsOperationCompleted == null)) {
                this.WGetAllVariableMessageSignsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetAllVariableMessageSignsOperationCompleted);
            }
            // Same five values in the same order as the blocking call. The reply is delivered
            // through OnWGetAllVariableMessageSignsOperationCompleted.
            this.InvokeAsync("WGetAllVariableMessageSigns", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        caller}, this.WGetAllVariableMessageSignsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetAllVariableMessageSignsCompleted with the call's results, error, cancel flag
        /// and state, or does nothing without subscribers.
        /// </summary>
        private void OnWGetAllVariableMessageSignsOperationCompleted(object arg) {
            if ((this.WGetAllVariableMessageSignsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetAllVariableMessageSignsCompleted(this, new WGetAllVariableMessageSignsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter shape as WGetAllVariableMessageSigns, but a distinct operation. The name
        /// in the attribute and in Invoke must stay WGetVariableMessageSigns, or the request
        /// targets the other operation or fails the lookup.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetVariableMessageSigns", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetVariableMessageSigns(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo, string caller) {
            // Positional arguments userId, areaId, dFrom, dTo, caller. The cast assumes the first
            // result is a DataTable or null.
            return ((System.Data.DataTable)(this.Invoke("WGetVariableMessageSigns", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        caller})[0]));
        }
        
        public void WGetVariableMessageSignsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string caller) {
            // Forwards with a null userState.
            this.WGetVariableMessageSignsAsync(userId, areaId, dFrom, dTo, caller, null);
        }
        
        public void WGetVariableMessageSignsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string caller, object userState) {
            // Creates and caches the completion delegate once per instance.
            if ((this.WGetVariableMessageSignsOperationCompleted == null)) {
                this.WGetVariableMessageSignsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetVariableMessageSignsOperationCompleted);
            }
            // Asynchronous form with identical argument order; the result later surfaces via
            // OnWGetVariableMessageSignsOperationCompleted.
            this.InvokeAsync("WGetVariableMessageSigns", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        caller}, this.WGetVariableMessageSignsOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the base-class completion data into WGetVariableMessageSignsCompletedEventArgs
        /// and raises the event when a handler is present.
        /// </summary>
        private void OnWGetVariableMessageSignsOperationCompleted(object arg) {
            if ((this.WGetVariableMessageSignsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetVariableMessageSignsCompleted(this, new WGetVariableMessageSignsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single string named guid and passes it along as is. Nothing here checks its
        /// format, and a null value is omitted from the request because it is not marked
        /// IsNullable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetVMSPanelIDs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetVMSPanelIDs(string guid) {
            // One-element argument array holding guid; index 0 of the reply is cast to DataTable.
            return ((System.Data.DataTable)(this.Invoke("WGetVMSPanelIDs", new object[] {
                        guid})[0]));
        }
        
        public void WGetVMSPanelIDsAsync(string guid) {
            // Supplies a null userState.
            this.WGetVMSPanelIDsAsync(guid, null);
        }
        
        public void WGetVMSPanelIDsAsync(string guid, object userState) {
            // Lazily caches the completion delegate for WGetVMSPanelIDs.
            if ((this.WGetVMSPanelIDsOperationCompleted == null)) {
                this.WGetVMSPanelIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetVMSPanelIDsOperationCompleted);
            }
            // Non-blocking version; the reply is routed to OnWGetVMSPanelIDsOperationCompleted.
            this.InvokeAsync("WGetVMSPanelIDs", new object[] {
                        guid}, this.WGetVMSPanelIDsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetVMSPanelIDsCompleted only when a handler is attached.
        /// </summary>
        private void OnWGetVMSPanelIDsOperationCompleted(object arg) {
            if ((this.WGetVMSPanelIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetVMSPanelIDsCompleted(this, new WGetVMSPanelIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same user, area and optional date window arguments as the sensor list query, sent to the
        /// WGetLprUnits operation. Null dates go out as nil elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetLprUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetLprUnits(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Values are mapped by position onto userId, areaId, dFrom, dTo.
            return ((System.Data.DataTable)(this.Invoke("WGetLprUnits", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo})[0]));
        }
        
        public void WGetLprUnitsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // Forwards with a null userState.
            this.WGetLprUnitsAsync(userId, areaId, dFrom, dTo, null);
        }
        
        public void WGetLprUnitsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // Builds the completion delegate once and reuses it.
            if ((this.WGetLprUnitsOperationCompleted == null)) {
                this.WGetLprUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetLprUnitsOperationCompleted);
            }
            // Queues the request with the same four values; completion arrives through
            // OnWGetLprUnitsOperationCompleted.
            this.InvokeAsync("WGetLprUnits", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetLprUnitsOperationCompleted, userState);
        }

        /// <summary>
        /// Delivers the WGetLprUnits reply to subscribers of WGetLprUnitsCompleted, or drops it
        /// when there are none.
        /// </summary>
        private void OnWGetLprUnitsOperationCompleted(object arg) {
            if ((this.WGetLprUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetLprUnitsCompleted(this, new WGetLprUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Incident events are filtered by user, area and an optional window, using the same
        /// four-argument layout and nil handling as the other range queries here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetIncidentEvents", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetIncidentEvents(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Positional arguments in signature order; the first returned value is cast to
            // DataTable.
            return ((System.Data.DataTable)(this.Invoke("WGetIncidentEvents", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo})[0]));
        }
        
        public void WGetIncidentEventsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // Passes a null userState to the full overload.
            this.WGetIncidentEventsAsync(userId, areaId, dFrom, dTo, null);
        }
        
        public void WGetIncidentEventsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // One cached delegate per instance for this operation.
            if ((this.WGetIncidentEventsOperationCompleted == null)) {
                this.WGetIncidentEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetIncidentEventsOperationCompleted);
            }
            // Asynchronous counterpart; the result comes back through
            // OnWGetIncidentEventsOperationCompleted.
            this.InvokeAsync("WGetIncidentEvents", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetIncidentEventsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetIncidentEventsCompleted with the wrapped results when a handler is attached.
        /// </summary>
        private void OnWGetIncidentEventsOperationCompleted(object arg) {
            if ((this.WGetIncidentEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetIncidentEventsCompleted(this, new WGetIncidentEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only userId and areaId with no time window, so every field of the request is a
        /// plain int and nothing is sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetVehicles", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetVehicles(int userId, int areaId) {
            // Two positional values, userId then areaId.
            return ((System.Data.DataTable)(this.Invoke("WGetVehicles", new object[] {
                        userId,
                        areaId})[0]));
        }
        
        public void WGetVehiclesAsync(int userId, int areaId) {
            // Forwards with a null userState.
            this.WGetVehiclesAsync(userId, areaId, null);
        }
        
        public void WGetVehiclesAsync(int userId, int areaId, object userState) {
            // Lazily caches the completion delegate.
            if ((this.WGetVehiclesOperationCompleted == null)) {
                this.WGetVehiclesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetVehiclesOperationCompleted);
            }
            // Queues the request; the reply is delivered via OnWGetVehiclesOperationCompleted.
            this.InvokeAsync("WGetVehicles", new object[] {
                        userId,
                        areaId}, this.WGetVehiclesOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetVehiclesCompleted if subscribed; otherwise the result is discarded.
        /// </summary>
        private void OnWGetVehiclesOperationCompleted(object arg) {
            if ((this.WGetVehiclesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetVehiclesCompleted(this, new WGetVehiclesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter is spelled userID here, unlike userId elsewhere. XML names are
        /// case-sensitive and the parameter name becomes the element name, so this request carries
        /// a userID element and renaming the parameter would change what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetAreas", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetAreas(int userID) {
            // Single-value argument array holding userID.
            return ((System.Data.DataTable)(this.Invoke("WGetAreas", new object[] {
                        userID})[0]));
        }
        
        public void WGetAreasAsync(int userID) {
            // Supplies a null userState.
            this.WGetAreasAsync(userID, null);
        }
        
        public void WGetAreasAsync(int userID, object userState) {
            // Delegate built on first use and reused afterwards.
            if ((this.WGetAreasOperationCompleted == null)) {
                this.WGetAreasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetAreasOperationCompleted);
            }
            // Non-blocking form; completion is routed to OnWGetAreasOperationCompleted.
            this.InvokeAsync("WGetAreas", new object[] {
                        userID}, this.WGetAreasOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the reply in WGetAreasCompletedEventArgs and raises WGetAreasCompleted when a
        /// handler exists.
        /// </summary>
        private void OnWGetAreasOperationCompleted(object arg) {
            if ((this.WGetAreasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetAreasCompleted(this, new WGetAreasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Roadside unit lookup by user and area only, with the same two-int layout as WGetVehicles
        /// but a different operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetV2XRoadsideUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetV2XRoadsideUnit(int userId, int areaId) {
            // userId and areaId are passed in that order; index 0 of the reply is the DataTable.
            return ((System.Data.DataTable)(this.Invoke("WGetV2XRoadsideUnit", new object[] {
                        userId,
                        areaId})[0]));
        }

        public void WGetV2XRoadsideUnitAsync(int userId, int areaId) {
            // Forwards with a null userState.
            this.WGetV2XRoadsideUnitAsync(userId, areaId, null);
        }

        public void WGetV2XRoadsideUnitAsync(int userId, int areaId, object userState) {
            // Caches the completion delegate for this operation on first use.
            if ((this.WGetV2XRoadsideUnitOperationCompleted == null)) {
                this.WGetV2XRoadsideUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetV2XRoadsideUnitOperationCompleted);
            }
            // Queues the request; the reply arrives through
            // OnWGetV2XRoadsideUnitOperationCompleted.
            this.InvokeAsync("WGetV2XRoadsideUnit", new object[] {
                        userId,
                        areaId}, this.WGetV2XRoadsideUnitOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetV2XRoadsideUnitCompleted when a handler is attached.
        /// </summary>
        private void OnWGetV2XRoadsideUnitOperationCompleted(object arg) {
            if ((this.WGetV2XRoadsideUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetV2XRoadsideUnitCompleted(this, new WGetV2XRoadsideUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless operation, so each call sends the same empty wrapper element and the
        /// result depends only on the service side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetV2XRoadsideUnitCommands", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetV2XRoadsideUnitCommands() {
            // Empty argument array; the first returned value is cast to DataTable.
            return ((System.Data.DataTable)(this.Invoke("WGetV2XRoadsideUnitCommands", new object[0])[0]));
        }

        public void WGetV2XRoadsideUnitCommandsAsync() {
            // Passes null as userState.
            this.WGetV2XRoadsideUnitCommandsAsync(null);
        }

        public void WGetV2XRoadsideUnitCommandsAsync(object userState) {
            // Lazily builds and stores the completion delegate.
            if ((this.WGetV2XRoadsideUnitCommandsOperationCompleted == null)) {
                this.WGetV2XRoadsideUnitCommandsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetV2XRoadsideUnitCommandsOperationCompleted);
            }
            // Empty argument array again; the reply comes through
            // OnWGetV2XRoadsideUnitCommandsOperationCompleted.
            this.InvokeAsync("WGetV2XRoadsideUnitCommands", new object[0], this.WGetV2XRoadsideUnitCommandsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetV2XRoadsideUnitCommandsCompleted when subscribed.
        /// </summary>
        private void OnWGetV2XRoadsideUnitCommandsOperationCompleted(object arg) {
            if ((this.WGetV2XRoadsideUnitCommandsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetV2XRoadsideUnitCommandsCompleted(this, new WGetV2XRoadsideUnitCommandsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Another parameterless operation that returns a DataTable; its request body is always the
        /// bare wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetV2XRoadsideUnitParameters", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetV2XRoadsideUnitParameters() {
            // Empty argument array matching the empty parameter list.
            return ((System.Data.DataTable)(this.Invoke("WGetV2XRoadsideUnitParameters", new object[0])[0]));
        }

        public void WGetV2XRoadsideUnitParametersAsync() {
            // Forwards with a null userState.
            this.WGetV2XRoadsideUnitParametersAsync(null);
        }

        public void WGetV2XRoadsideUnitParametersAsync(object userState) {
            // Creates the completion delegate on first use and keeps it.
            if ((this.WGetV2XRoadsideUnitParametersOperationCompleted == null)) {
                this.WGetV2XRoadsideUnitParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetV2XRoadsideUnitParametersOperationCompleted);
            }
            // Queues the request; the reply goes to
            // OnWGetV2XRoadsideUnitParametersOperationCompleted.
            this.InvokeAsync("WGetV2XRoadsideUnitParameters", new object[0], this.WGetV2XRoadsideUnitParametersOperationCompleted, userState);
        }

        /// <summary>
        /// Raises WGetV2XRoadsideUnitParametersCompleted with the wrapped results when a handler is
        /// attached.
        /// </summary>
        private void OnWGetV2XRoadsideUnitParametersOperationCompleted(object arg) {
            if ((this.WGetV2XRoadsideUnitParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetV2XRoadsideUnitParametersCompleted(this, new WGetV2XRoadsideUnitParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a bool rather than a DataTable and takes ten arguments. The operation name,
        /// including the spelling Commad, must stay identical to the method name. downloadFileType
        /// and downloadFileSize are nullable and sent as nil when null. startDateTime is a string,
        /// so it is sent exactly as the caller formats it, with no DateTime serialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveV2XRoadsideUnitRequestDeviceCommad", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveV2XRoadsideUnitRequestDeviceCommad(string externalCode, int commandID, string modelPath, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> downloadFileType, string downloadUrl, string downloadUsername, string downloadPassword, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> downloadFileSize, string downloadFileName, string startDateTime) {
            // Unboxing index 0 to bool requires the reply to hold a boolean. A null there throws
            // NullReferenceException, and any other type throws InvalidCastException.
            return ((bool)(this.Invoke("SaveV2XRoadsideUnitRequestDeviceCommad", new object[] {
                        externalCode,
                        commandID,
                        modelPath,
                        downloadFileType,
                        downloadUrl,
                        downloadUsername,
                        downloadPassword,
                        downloadFileSize,
                        downloadFileName,
                        startDateTime})[0]));
        }

        public void SaveV2XRoadsideUnitRequestDeviceCommadAsync(string externalCode, int commandID, string modelPath, System.Nullable<int> downloadFileType, string downloadUrl, string downloadUsername, string downloadPassword, System.Nullable<int> downloadFileSize, string downloadFileName, string startDateTime) {
            // Passes null as userState to the full overload, forwarding all ten values unchanged.
            this.SaveV2XRoadsideUnitRequestDeviceCommadAsync(externalCode, commandID, modelPath, downloadFileType, downloadUrl, downloadUsername, downloadPassword, downloadFileSize, downloadFileName, startDateTime, null);
        }

        public void SaveV2XRoadsideUnitRequestDeviceCommadAsync(string externalCode, int commandID, string modelPath, System.Nullable<int> downloadFileType, string downloadUrl, string downloadUsername, string downloadPassword, System.Nullable<int> downloadFileSize, string downloadFileName, string startDateTime, object userState) {
            // Builds the completion delegate once per instance and reuses it for later save
            // requests.
            if ((this.SaveV2XRoadsideUnitRequestDeviceCommadOperationCompleted == null)) {
                this.SaveV2XRoadsideUnitRequestDeviceCommadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveV2XRoadsideUnitRequestDeviceCommadOperationCompleted);
            }
            // The ten values must follow the signature order. For example, swapping
            // downloadFileType and downloadFileSize, both int?, would still compile but send each
            // number under the other element's name.
            this.InvokeAsync("SaveV2XRoadsideUnitRequestDeviceCommad", new object[] {
                        externalCode,
                        commandID,
                        modelPath,
                        downloadFileType,
                        downloadUrl,
                        downloadUsername,
                        downloadPassword,
                        downloadFileSize,
                        downloadFileName,
                        startDateTime}, this.SaveV2XRoadsideUnitRequestDeviceCommadOperationCompleted, userState);
        }
    }
}

/*
 * Exposes a set of remote SOAP operations as ordinary C# methods, each in a blocking form and an
 * Async form. The blocking form passes the operation name and an argument array to Invoke, then
 * casts the first returned value to the declared type. The Async form hands the same name and
 * arguments to InvokeAsync, together with a callback delegate that is created once and then
 * reused. When the call finishes, the matching On…OperationCompleted method unpacks the
 * InvokeCompletedEventArgs and raises a typed Completed event. For each operation, the name
 * string, the argument order and the parameter names must stay in step with one another.
 */
using System.Data;
using System.Threading;
using System.Web.Services.Description;
using System.Web.Services.Protocols;


namespace WebDesktopApp.WS_Topology {

	public partial class WS_Topology2 : SoapHttpClientProtocol {

        /// <summary>
        /// Runs when an asynchronous SaveV2XRoadsideUnitRequestDeviceCommad call finishes.
        /// InvokeAsync posts this through the synchronization context captured when the call
        /// started, so on a UI thread the event handlers run on that thread.
        /// </summary>
        private void OnSaveV2XRoadsideUnitRequestDeviceCommadOperationCompleted(object arg) {
            // If nothing is subscribed, the outcome is dropped without notice, including any Error
            // the call produced.
            if (SaveV2XRoadsideUnitRequestDeviceCommadCompleted != null) {
                // The argument arrives as object because SendOrPostCallback takes object. Its
                // Results, Error, Cancelled and UserState are copied field by field into the typed
                // event args.
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SaveV2XRoadsideUnitRequestDeviceCommadCompleted(this, new SaveV2XRoadsideUnitRequestDeviceCommadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Wrapped literal style makes each C# parameter name the name of a child element in the
        /// request. Renaming externalCode, v2xRoadsideUnitParameterID or parameterValue therefore
        /// changes what the server receives.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SaveV2XRoadsideUnitRequestDeviceParameter", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool SaveV2XRoadsideUnitRequestDeviceParameter(string externalCode, int v2xRoadsideUnitParameterID, string parameterValue) {
            // Invoke finds the method's SOAP metadata by this name string, so the string must
            // match the C# method name exactly. The array order must match the parameter order,
            // and a server fault surfaces here as a SoapException.
            object[] results = Invoke("SaveV2XRoadsideUnitRequestDeviceParameter", new object[] { externalCode, v2xRoadsideUnitParameterID, parameterValue });
            // results[0] holds the operation's return value, which is unboxed to bool here.
            return (bool)results[0];
        }

        /// <summary>
        /// Passes a null userState. Callers that run several of these calls at once, or want to
        /// cancel one, should use the overload that takes a state.
        /// </summary>
        public void SaveV2XRoadsideUnitRequestDeviceParameterAsync(string externalCode, int v2xRoadsideUnitParameterID, string parameterValue) {
            SaveV2XRoadsideUnitRequestDeviceParameterAsync(externalCode, v2xRoadsideUnitParameterID, parameterValue, null);
        }

        /// <summary>
        /// Returns immediately. The outcome arrives later through
        /// SaveV2XRoadsideUnitRequestDeviceParameterCompleted, with userState handed back unchanged
        /// so the caller can match it to this request.
        /// </summary>
        public void SaveV2XRoadsideUnitRequestDeviceParameterAsync(string externalCode, int v2xRoadsideUnitParameterID, string parameterValue, object userState) {
            // The callback delegate is built on the first asynchronous call and reused for every
            // later call of this operation, so no new delegate is allocated per request.
            if (SaveV2XRoadsideUnitRequestDeviceParameterOperationCompleted == null) {
                SaveV2XRoadsideUnitRequestDeviceParameterOperationCompleted = new SendOrPostCallback(OnSaveV2XRoadsideUnitRequestDeviceParameterOperationCompleted);
            }
            // Sends the same name and argument order as the blocking form. Keep the two in step
            // when either one changes.
            InvokeAsync("SaveV2XRoadsideUnitRequestDeviceParameter", new object[] { externalCode, v2xRoadsideUnitParameterID, parameterValue }, SaveV2XRoadsideUnitRequestDeviceParameterOperationCompleted, userState);
        }

        /// <summary>
        /// Completion hook for the parameter save. It turns the untyped InvokeCompletedEventArgs
        /// into the operation's own event args before raising the event.
        /// </summary>
        private void OnSaveV2XRoadsideUnitRequestDeviceParameterOperationCompleted(object arg) {
            // Without subscribers the boolean result and any error are discarded.
            if (SaveV2XRoadsideUnitRequestDeviceParameterCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SaveV2XRoadsideUnitRequestDeviceParameterCompleted(this, new SaveV2XRoadsideUnitRequestDeviceParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The camera identifier goes over the wire as a string while the answer comes back as an
        /// int. The element name sent is sCameraID, taken from the parameter name.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/VideoSearchGetVbidUnitID", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int VideoSearchGetVbidUnitID(string sCameraID) {
            // A one-element array carries the single argument, and its position must match the
            // parameter's position.
            object[] results = Invoke("VideoSearchGetVbidUnitID", new object[] { sCameraID });
            // Unboxes the returned value to int.
            return (int)results[0];
        }

        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void VideoSearchGetVbidUnitIDAsync(string sCameraID) {
            VideoSearchGetVbidUnitIDAsync(sCameraID, null);
        }

        public void VideoSearchGetVbidUnitIDAsync(string sCameraID, object userState) {
            // Creates the callback delegate on first use only.
            if (VideoSearchGetVbidUnitIDOperationCompleted == null) {
                VideoSearchGetVbidUnitIDOperationCompleted = new SendOrPostCallback(OnVideoSearchGetVbidUnitIDOperationCompleted);
            }
            // Non-blocking; the int result is delivered through VideoSearchGetVbidUnitIDCompleted.
            InvokeAsync("VideoSearchGetVbidUnitID", new object[] { sCameraID }, VideoSearchGetVbidUnitIDOperationCompleted, userState);
        }

        /// <summary>
        /// Raises VideoSearchGetVbidUnitIDCompleted with the outcome of the asynchronous lookup, or
        /// does nothing if no handler is attached.
        /// </summary>
        private void OnVideoSearchGetVbidUnitIDOperationCompleted(object arg) {
            if (VideoSearchGetVbidUnitIDCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                VideoSearchGetVbidUnitIDCompleted(this, new VideoSearchGetVbidUnitIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes no parameters, so the wrapped request element is sent with no children.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetMeasurementConfigurations", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetMeasurementConfigurations() {
            // Even with no arguments, Invoke needs an array, so an empty one is passed rather than
            // null.
            object[] results = Invoke("GetMeasurementConfigurations", new object[0]);
            // The result is cast to a plain DataTable. A null return passes through as null, so
            // callers must check it before reading Rows.
            return (DataTable)results[0];
        }

        /// <summary>
        /// Starts the call without a userState.
        /// </summary>
        public void GetMeasurementConfigurationsAsync() {
            GetMeasurementConfigurationsAsync(null);
        }

        public void GetMeasurementConfigurationsAsync(object userState) {
            // The delegate is built once and shared by all later GetMeasurementConfigurations
            // calls.
            if (GetMeasurementConfigurationsOperationCompleted == null) {
                GetMeasurementConfigurationsOperationCompleted = new SendOrPostCallback(OnGetMeasurementConfigurationsOperationCompleted);
            }
            // Uses the same empty argument array as the blocking call.
            InvokeAsync("GetMeasurementConfigurations", new object[0], GetMeasurementConfigurationsOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the finished call to GetMeasurementConfigurationsCompleted when a handler is
        /// attached.
        /// </summary>
        private void OnGetMeasurementConfigurationsOperationCompleted(object arg) {
            if (GetMeasurementConfigurationsCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetMeasurementConfigurationsCompleted(this, new GetMeasurementConfigurationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless query returning a plain DataTable. Its action and namespaces follow the
        /// same pattern as the other operations here.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetSampleConfigurations", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetSampleConfigurations() {
            object[] results = Invoke("GetSampleConfigurations", new object[0]);
            // A null table from the server becomes a null return, not an empty table.
            return (DataTable)results[0];
        }

        public void GetSampleConfigurationsAsync() {
            GetSampleConfigurationsAsync(null);
        }

        /// <summary>
        /// The callback is lazily created, and the call returns before the server answers.
        /// </summary>
        public void GetSampleConfigurationsAsync(object userState) {
            if (GetSampleConfigurationsOperationCompleted == null) {
                GetSampleConfigurationsOperationCompleted = new SendOrPostCallback(OnGetSampleConfigurationsOperationCompleted);
            }
            InvokeAsync("GetSampleConfigurations", new object[0], GetSampleConfigurationsOperationCompleted, userState);
        }

        /// <summary>
        /// Without a subscriber, the sample configuration table fetched asynchronously is never
        /// seen by any code.
        /// </summary>
        private void OnGetSampleConfigurationsOperationCompleted(object arg) {
            if (GetSampleConfigurationsCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetSampleConfigurationsCompleted(this, new GetSampleConfigurationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless operation whose result is cast to DataTable.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetSampleToMeasurement", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetSampleToMeasurement() {
            object[] results = Invoke("GetSampleToMeasurement", new object[0]);
            // The cast throws InvalidCastException if the first result is not a DataTable.
            return (DataTable)results[0];
        }

        public void GetSampleToMeasurementAsync() {
            GetSampleToMeasurementAsync(null);
        }

        /// <summary>
        /// The delegate field is set only while null, so repeated calls reuse one
        /// SendOrPostCallback.
        /// </summary>
        public void GetSampleToMeasurementAsync(object userState) {
            if (GetSampleToMeasurementOperationCompleted == null) {
                GetSampleToMeasurementOperationCompleted = new SendOrPostCallback(OnGetSampleToMeasurementOperationCompleted);
            }
            InvokeAsync("GetSampleToMeasurement", new object[0], GetSampleToMeasurementOperationCompleted, userState);
        }

        /// <summary>
        /// Hands Results, Error, Cancelled and UserState on to GetSampleToMeasurementCompleted.
        /// </summary>
        private void OnGetSampleToMeasurementOperationCompleted(object arg) {
            if (GetSampleToMeasurementCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetSampleToMeasurementCompleted(this, new GetSampleToMeasurementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends no arguments and returns a plain DataTable.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetMeasurementConfigurationsEnabled", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetMeasurementConfigurationsEnabled() {
            object[] results = Invoke("GetMeasurementConfigurationsEnabled", new object[0]);
            // As with the other DataTable calls, a null result passes through unchanged.
            return (DataTable)results[0];
        }

        public void GetMeasurementConfigurationsEnabledAsync() {
            GetMeasurementConfigurationsEnabledAsync(null);
        }

        /// <summary>
        /// The completion delegate is created on first use and then reused.
        /// </summary>
        public void GetMeasurementConfigurationsEnabledAsync(object userState) {
            if (GetMeasurementConfigurationsEnabledOperationCompleted == null) {
                GetMeasurementConfigurationsEnabledOperationCompleted = new SendOrPostCallback(OnGetMeasurementConfigurationsEnabledOperationCompleted);
            }
            InvokeAsync("GetMeasurementConfigurationsEnabled", new object[0], GetMeasurementConfigurationsEnabledOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetMeasurementConfigurationsEnabledCompleted only when something is subscribed.
        /// </summary>
        private void OnGetMeasurementConfigurationsEnabledOperationCompleted(object arg) {
            if (GetMeasurementConfigurationsEnabledCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetMeasurementConfigurationsEnabledCompleted(this, new GetMeasurementConfigurationsEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike GetSampleConfigurations, this variant takes a measurementType string, which is
        /// sent as an element of that name.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetSampleConfigurationsEnabled", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetSampleConfigurationsEnabled(string measurementType) {
            // A null measurementType is placed in the array unchanged. How the request encodes it
            // and how the server treats it depend on the serializer and the service.
            object[] results = Invoke("GetSampleConfigurationsEnabled", new object[] { measurementType });
            return (DataTable)results[0];
        }

        public void GetSampleConfigurationsEnabledAsync(string measurementType) {
            // Passes a null userState through to the full overload.
            GetSampleConfigurationsEnabledAsync(measurementType, null);
        }

        public void GetSampleConfigurationsEnabledAsync(string measurementType, object userState) {
            // Builds the callback once.
            if (GetSampleConfigurationsEnabledOperationCompleted == null) {
                GetSampleConfigurationsEnabledOperationCompleted = new SendOrPostCallback(OnGetSampleConfigurationsEnabledOperationCompleted);
            }
            // The argument array must list measurementType in the same position as the blocking
            // call.
            InvokeAsync("GetSampleConfigurationsEnabled", new object[] { measurementType }, GetSampleConfigurationsEnabledOperationCompleted, userState);
        }

        /// <summary>
        /// Delivers the asynchronous table to GetSampleConfigurationsEnabledCompleted subscribers.
        /// </summary>
        private void OnGetSampleConfigurationsEnabledOperationCompleted(object arg) {
            if (GetSampleConfigurationsEnabledCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetSampleConfigurationsEnabledCompleted(this, new GetSampleConfigurationsEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a typed DataTable rather than a plain one. RoadID is sent under that exact
        /// element name because of the wrapped style.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetMeasurementStations", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet.MapGuideGetMeasurementStationsDataTable GetMeasurementStations(int RoadID) {
            // Boxes the int RoadID into the argument array.
            object[] results = Invoke("GetMeasurementStations", new object[] { RoadID });
            // The cast requires the response to deserialize into the typed table class. A plain
            // DataTable or another typed table here throws InvalidCastException.
            return (OMNIA_workDataSet.MapGuideGetMeasurementStationsDataTable)results[0];
        }

        public void GetMeasurementStationsAsync(int RoadID) {
            GetMeasurementStationsAsync(RoadID, null);
        }

        /// <summary>
        /// The callback field is lazily initialized and shared across calls.
        /// </summary>
        public void GetMeasurementStationsAsync(int RoadID, object userState) {
            if (GetMeasurementStationsOperationCompleted == null) {
                GetMeasurementStationsOperationCompleted = new SendOrPostCallback(OnGetMeasurementStationsOperationCompleted);
            }
            // Non-blocking; the typed station table is delivered through
            // GetMeasurementStationsCompleted.
            InvokeAsync("GetMeasurementStations", new object[] { RoadID }, GetMeasurementStationsOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the generic completion data into GetMeasurementStationsCompletedEventArgs.
        /// </summary>
        private void OnGetMeasurementStationsOperationCompleted(object arg) {
            if (GetMeasurementStationsCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetMeasurementStationsCompleted(this, new GetMeasurementStationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless call returning the typed intersection list table.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetMapViewIntersectionList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet.MapGuideGetIntersectionListDataTable GetMapViewIntersectionList() {
            object[] results = Invoke("GetMapViewIntersectionList", new object[0]);
            // Casts to the typed table; a null response stays null.
            return (OMNIA_workDataSet.MapGuideGetIntersectionListDataTable)results[0];
        }

        public void GetMapViewIntersectionListAsync() {
            GetMapViewIntersectionListAsync(null);
        }

        /// <summary>
        /// Creates the callback on the first asynchronous call only.
        /// </summary>
        public void GetMapViewIntersectionListAsync(object userState) {
            if (GetMapViewIntersectionListOperationCompleted == null) {
                GetMapViewIntersectionListOperationCompleted = new SendOrPostCallback(OnGetMapViewIntersectionListOperationCompleted);
            }
            InvokeAsync("GetMapViewIntersectionList", new object[0], GetMapViewIntersectionListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetMapViewIntersectionListCompleted, or drops the result if nobody listens.
        /// </summary>
        private void OnGetMapViewIntersectionListOperationCompleted(object arg) {
            if (GetMapViewIntersectionListCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetMapViewIntersectionListCompleted(this, new GetMapViewIntersectionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The boolean filter is sent as an element named bOnlyWithController, and the result is a
        /// string array rather than a table.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetIntersectionList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetIntersectionList(bool bOnlyWithController) {
            // Boxes the flag into a one-element argument array.
            object[] results = Invoke("GetIntersectionList", new object[] { bOnlyWithController });
            // A null array from the server is returned as null, so callers iterating the result
            // must guard against it.
            return (string[])results[0];
        }

        public void GetIntersectionListAsync(bool bOnlyWithController) {
            GetIntersectionListAsync(bOnlyWithController, null);
        }

        /// <summary>
        /// The delegate is reused after the first call.
        /// </summary>
        public void GetIntersectionListAsync(bool bOnlyWithController, object userState) {
            if (GetIntersectionListOperationCompleted == null) {
                GetIntersectionListOperationCompleted = new SendOrPostCallback(OnGetIntersectionListOperationCompleted);
            }
            // Passes the flag in the same position as the synchronous form.
            InvokeAsync("GetIntersectionList", new object[] { bOnlyWithController }, GetIntersectionListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetIntersectionListCompleted with the string array result carried inside Results.
        /// </summary>
        private void OnGetIntersectionListOperationCompleted(object arg) {
            if (GetIntersectionListCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetIntersectionListCompleted(this, new GetIntersectionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches one intersection by its integer id as a typed table.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetIntersection", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet.MapGuideGetIntersectionDataTable GetIntersection(int intersectionId) {
            // intersectionId is sent under that exact element name.
            object[] results = Invoke("GetIntersection", new object[] { intersectionId });
            // Casting to the typed table fails if the deserialized type differs.
            return (OMNIA_workDataSet.MapGuideGetIntersectionDataTable)results[0];
        }

        public void GetIntersectionAsync(int intersectionId) {
            GetIntersectionAsync(intersectionId, null);
        }

        /// <summary>
        /// Lazily builds the callback, then starts the call without blocking.
        /// </summary>
        public void GetIntersectionAsync(int intersectionId, object userState) {
            if (GetIntersectionOperationCompleted == null) {
                GetIntersectionOperationCompleted = new SendOrPostCallback(OnGetIntersectionOperationCompleted);
            }
            InvokeAsync("GetIntersection", new object[] { intersectionId }, GetIntersectionOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion, including any Error, to GetIntersectionCompleted subscribers.
        /// </summary>
        private void OnGetIntersectionOperationCompleted(object arg) {
            if (GetIntersectionCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetIntersectionCompleted(this, new GetIntersectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless call returning a string array.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetControllerList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetControllerList() {
            object[] results = Invoke("GetControllerList", new object[0]);
            // A null array passes through unchanged.
            return (string[])results[0];
        }

        public void GetControllerListAsync() {
            GetControllerListAsync(null);
        }

        /// <summary>
        /// The callback is created once and reused.
        /// </summary>
        public void GetControllerListAsync(object userState) {
            if (GetControllerListOperationCompleted == null) {
                GetControllerListOperationCompleted = new SendOrPostCallback(OnGetControllerListOperationCompleted);
            }
            InvokeAsync("GetControllerList", new object[0], GetControllerListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetControllerListCompleted when a handler is attached.
        /// </summary>
        private void OnGetControllerListOperationCompleted(object arg) {
            if (GetControllerListCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetControllerListCompleted(this, new GetControllerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless call returning a string array of roadside units.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetRoadsideUnitList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetRoadsideUnitList() {
            object[] results = Invoke("GetRoadsideUnitList", new object[0]);
            // The result is cast directly to string[], so a null array stays null.
            return (string[])results[0];
        }

        public void GetRoadsideUnitListAsync() {
            GetRoadsideUnitListAsync(null);
        }

        /// <summary>
        /// Creates the delegate on first use, then starts the non-blocking call.
        /// </summary>
        public void GetRoadsideUnitListAsync(object userState) {
            if (GetRoadsideUnitListOperationCompleted == null) {
                GetRoadsideUnitListOperationCompleted = new SendOrPostCallback(OnGetRoadsideUnitListOperationCompleted);
            }
            InvokeAsync("GetRoadsideUnitList", new object[0], GetRoadsideUnitListOperationCompleted, userState);
        }

        /// <summary>
        /// Without subscribers, the roadside unit list fetched asynchronously is discarded.
        /// </summary>
        private void OnGetRoadsideUnitListOperationCompleted(object arg) {
            if (GetRoadsideUnitListCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetRoadsideUnitListCompleted(this, new GetRoadsideUnitListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns the typed controller status table and takes no arguments.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetControllerStatusList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet.ControllerStatusListDataTable GetControllerStatusList() {
            object[] results = Invoke("GetControllerStatusList", new object[0]);
            // A response of any other type makes this cast throw.
            return (OMNIA_workDataSet.ControllerStatusListDataTable)results[0];
        }

        public void GetControllerStatusListAsync() {
            GetControllerStatusListAsync(null);
        }

        /// <summary>
        /// The callback field is shared by every asynchronous call to this operation.
        /// </summary>
        public void GetControllerStatusListAsync(object userState) {
            if (GetControllerStatusListOperationCompleted == null) {
                GetControllerStatusListOperationCompleted = new SendOrPostCallback(OnGetControllerStatusListOperationCompleted);
            }
            InvokeAsync("GetControllerStatusList", new object[0], GetControllerStatusListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetControllerStatusListCompleted with the outcome.
        /// </summary>
        private void OnGetControllerStatusListOperationCompleted(object arg) {
            if (GetControllerStatusListCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetControllerStatusListCompleted(this, new GetControllerStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// ControllerID is sent with that capitalization as the element name, so changing the case
        /// of the parameter changes the request.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetControllerObjectList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string[] GetControllerObjectList(int ControllerID) {
            object[] results = Invoke("GetControllerObjectList", new object[] { ControllerID });
            // The result is a string array, and a null array passes through.
            return (string[])results[0];
        }

        public void GetControllerObjectListAsync(int ControllerID) {
            GetControllerObjectListAsync(ControllerID, null);
        }

        /// <summary>
        /// Builds the callback once, then calls InvokeAsync with the same argument order as the
        /// blocking form.
        /// </summary>
        public void GetControllerObjectListAsync(int ControllerID, object userState) {
            if (GetControllerObjectListOperationCompleted == null) {
                GetControllerObjectListOperationCompleted = new SendOrPostCallback(OnGetControllerObjectListOperationCompleted);
            }
            InvokeAsync("GetControllerObjectList", new object[] { ControllerID }, GetControllerObjectListOperationCompleted, userState);
        }

        /// <summary>
        /// Delivers the object list to GetControllerObjectListCompleted handlers.
        /// </summary>
        private void OnGetControllerObjectListOperationCompleted(object arg) {
            if (GetControllerObjectListCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetControllerObjectListCompleted(this, new GetControllerObjectListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns a single string for the given ControllerID.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetControllerDescriptionTopology1", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetControllerDescriptionTopology1(int ControllerID) {
            object[] results = Invoke("GetControllerDescriptionTopology1", new object[] { ControllerID });
            // Casts to string; a null value stays null.
            return (string)results[0];
        }

        public void GetControllerDescriptionTopology1Async(int ControllerID) {
            GetControllerDescriptionTopology1Async(ControllerID, null);
        }

        /// <summary>
        /// The delegate is created on first use and reused afterwards.
        /// </summary>
        public void GetControllerDescriptionTopology1Async(int ControllerID, object userState) {
            if (GetControllerDescriptionTopology1OperationCompleted == null) {
                GetControllerDescriptionTopology1OperationCompleted = new SendOrPostCallback(OnGetControllerDescriptionTopology1OperationCompleted);
            }
            InvokeAsync("GetControllerDescriptionTopology1", new object[] { ControllerID }, GetControllerDescriptionTopology1OperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetControllerDescriptionTopology1Completed if subscribed.
        /// </summary>
        private void OnGetControllerDescriptionTopology1OperationCompleted(object arg) {
            if (GetControllerDescriptionTopology1Completed != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetControllerDescriptionTopology1Completed(this, new GetControllerDescriptionTopology1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The result is a WS_GetControllerBackgroundFileResponse object rather than a table or
        /// primitive, and the argument goes out as IntersectionID.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetControllerBackgroundFile", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WS_GetControllerBackgroundFileResponse GetControllerBackgroundFile(int IntersectionID) {
            object[] results = Invoke("GetControllerBackgroundFile", new object[] { IntersectionID });
            // The cast needs the response to deserialize into that class. A null result is
            // returned as null.
            return (WS_GetControllerBackgroundFileResponse)results[0];
        }

        public void GetControllerBackgroundFileAsync(int IntersectionID) {
            GetControllerBackgroundFileAsync(IntersectionID, null);
        }

        /// <summary>
        /// Lazily creates the callback, then starts the request without waiting.
        /// </summary>
        public void GetControllerBackgroundFileAsync(int IntersectionID, object userState) {
            if (GetControllerBackgroundFileOperationCompleted == null) {
                GetControllerBackgroundFileOperationCompleted = new SendOrPostCallback(OnGetControllerBackgroundFileOperationCompleted);
            }
            InvokeAsync("GetControllerBackgroundFile", new object[] { IntersectionID }, GetControllerBackgroundFileOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the response object, error and cancellation flag to
        /// GetControllerBackgroundFileCompleted.
        /// </summary>
        private void OnGetControllerBackgroundFileOperationCompleted(object arg) {
            if (GetControllerBackgroundFileCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetControllerBackgroundFileCompleted(this, new GetControllerBackgroundFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Two arguments travel as elements named controllerId and bReturnNotDescribed, and their
        /// order in the array must match the parameter order.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetControllerPlanList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet.GetControllerPlanListDataTable GetControllerPlanList(int controllerId, bool bReturnNotDescribed) {
            // Swapping the two entries would pair each value with the wrong parameter.
            object[] results = Invoke("GetControllerPlanList", new object[] { controllerId, bReturnNotDescribed });
            // Casts the first result to the typed plan list table.
            return (OMNIA_workDataSet.GetControllerPlanListDataTable)results[0];
        }

        public void GetControllerPlanListAsync(int controllerId, bool bReturnNotDescribed) {
            GetControllerPlanListAsync(controllerId, bReturnNotDescribed, null);
        }

        /// <summary>
        /// Builds the callback once and passes both arguments in declaration order.
        /// </summary>
        public void GetControllerPlanListAsync(int controllerId, bool bReturnNotDescribed, object userState) {
            if (GetControllerPlanListOperationCompleted == null) {
                GetControllerPlanListOperationCompleted = new SendOrPostCallback(OnGetControllerPlanListOperationCompleted);
            }
            InvokeAsync("GetControllerPlanList", new object[] { controllerId, bReturnNotDescribed }, GetControllerPlanListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetControllerPlanListCompleted with the asynchronous plan table.
        /// </summary>
        private void OnGetControllerPlanListOperationCompleted(object arg) {
            if (GetControllerPlanListCompleted != null) {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                GetControllerPlanListCompleted(this, new GetControllerPlanListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Mirrors GetControllerPlanList for roadside units, with roadsideUnitId first and
        /// bReturnNotDescribed second.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/GetRoadsideUnitPlanList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet.GetRoadsideUnitPlanListDataTable GetRoadsideUnitPlanList(int roadsideUnitId, bool bReturnNotDescribed) {
            // The element name and order follow the parameter list, as in the controller variant.
            object[] results = Invoke("GetRoadsideUnitPlanList", new object[] { roadsideUnitId, bReturnNotDescribed });
            // The cast requires the typed roadside unit plan table; a null result passes through.
            return (OMNIA_workDataSet.GetRoadsideUnitPlanListDataTable)results[0];
        }

        /// <summary>
        /// Starts the plan list request without a userState, so results come back through the
        /// operation's completion event with a null state.
        /// </summary>
        public void GetRoadsideUnitPlanListAsync(int roadsideUnitId, bool bReturnNotDescribed) {
            GetRoadsideUnitPlanListAsync(roadsideUnitId, bReturnNotDescribed, null);
        }
    }
}

/*
 * Exposes remote SOAP operations as typed calls that return a DataTable or an int, each in a
 * blocking form and an event-based asynchronous form, and disables warning 1591, which flags
 * public members that lack XML doc comments. A blocking method passes its arguments, in declared
 * order, to Invoke under its own operation name and casts the first returned value. Each
 * asynchronous overload creates one SendOrPostCallback per operation the first time it runs, keeps
 * it in an instance field, and hands it with the arguments to InvokeAsync. When a call ends, the
 * matching private handler wraps the InvokeCompletedEventArgs in an operation-specific args object
 * and raises that operation's Completed event, if it has a subscriber.
 */
#pragma warning disable 1591

namespace WebDesktopApp.WS_Status {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class WS_Status2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for an SRGetEventModelList call. InvokeAsync posts it through the
        /// synchronization context captured when the call started, so under a UI or ASP.NET context
        /// subscribers run on that context rather than on the thread that read the response.
        /// </summary>
        private void OnSRGetEventModelListOperationCompleted(object arg) {
            // With no subscriber the call ends silently: its result, and any exception stored in
            // Error, are dropped, not thrown.
            if ((this.SRGetEventModelListCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs carrying the
                // deserialized results array, any exception, the cancelled flag and the caller's
                // userState, so this cast matches what the protocol supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy, so one handler attached to several proxies can tell
                // them apart. All four values go to the typed args object unchanged.
                this.SRGetEventModelListCompleted(this, new SRGetEventModelListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string and namespaces must match the service's contract exactly, or the
        /// server rejects the message. Literal use with the wrapped style sends sWhere as one child
        /// element of a wrapper element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetAlarms(string sWhere) {
            // Blocks the calling thread until the response arrives or the proxy's timeout expires.
            // A SOAP fault comes back as a SoapException and a transport failure as a
            // WebException, and neither is caught here.
            object[] results = this.Invoke("SOGetAlarms", new object[] {
                        sWhere});
            // Element 0 of the results array is the operation's return value. The DataTable is
            // rebuilt from XML on this side, so changes to it stay local.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passing a null userState means a completion handler cannot tell apart several
        /// SOGetAlarms calls running at once on this proxy.
        /// </summary>
        public void SOGetAlarmsAsync(string sWhere) {
            this.SOGetAlarmsAsync(sWhere, null);
        }
        
        public void SOGetAlarmsAsync(string sWhere, object userState) {
            // The null check makes the delegate a one-time allocation per proxy instance. Later
            // calls reuse the same callback.
            if ((this.SOGetAlarmsOperationCompleted == null)) {
                this.SOGetAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetAlarmsOperationCompleted);
            }
            // Returns at once. The outcome, including any failure, reaches the caller only through
            // SOGetAlarmsCompleted. The name string must equal the attributed blocking method's
            // name, because the protocol finds the serialization metadata by that name.
            this.InvokeAsync("SOGetAlarms", new object[] {
                        sWhere}, this.SOGetAlarmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished SOGetAlarms call, whether it succeeded, failed or was cancelled.
        /// The typed args object receives all three cases alike.
        /// </summary>
        private void OnSOGetAlarmsOperationCompleted(object arg) {
            // A subscriber added after the call started still receives the result, because the
            // event is read here at completion time.
            if ((this.SOGetAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through as they are, so a handler should check them
                // before using the result.
                this.SOGetAlarmsCompleted(this, new SOGetAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes no parameters, so the request body is just the empty wrapper
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMoreControllerFields", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMoreControllerFields() {
            // An empty argument array, not null, matches the zero-parameter signature that the
            // protocol reflects from this method.
            object[] results = this.Invoke("GetMoreControllerFields", new object[0]);
            // The cast fails with an InvalidCastException only if the response deserializes to a
            // type other than DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. That is enough when only one call of this kind runs at a
        /// time.
        /// </summary>
        public void GetMoreControllerFieldsAsync() {
            this.GetMoreControllerFieldsAsync(null);
        }
        
        /// <summary>
        /// The lazy callback creation here follows the same one-per-instance rule as every other
        /// async overload in this class.
        /// </summary>
        public void GetMoreControllerFieldsAsync(object userState) {
            if ((this.GetMoreControllerFieldsOperationCompleted == null)) {
                this.GetMoreControllerFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMoreControllerFieldsOperationCompleted);
            }
            // Uses the same empty argument array as the blocking form, so both forms send an
            // identical request body.
            this.InvokeAsync("GetMoreControllerFields", new object[0], this.GetMoreControllerFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called for GetMoreControllerFields results. It repacks the protocol's generic completion
        /// data into the type that subscribers expect.
        /// </summary>
        private void OnGetMoreControllerFieldsOperationCompleted(object arg) {
            if ((this.GetMoreControllerFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only this typed args class knows how to read the results array, so subscribers
                // never touch object[] directly.
                this.GetMoreControllerFieldsCompleted(this, new GetMoreControllerFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// sObject goes as a plain string element. With the default IsNullable of false, a null
        /// string leaves the element out of the request instead of sending it as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetObjectParametersFields", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetObjectParametersFields(string sObject) {
            // The array has exactly one element because the service signature has one parameter. A
            // length or order mismatch breaks serialization.
            object[] results = this.Invoke("GetObjectParametersFields", new object[] {
                        sObject});
            // The table arrives with whatever schema the service sends, so column names are fixed
            // by the server, not by this proxy.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Short form for callers that do not need to match completions to requests.
        /// </summary>
        public void GetObjectParametersFieldsAsync(string sObject) {
            this.GetObjectParametersFieldsAsync(sObject, null);
        }
        
        /// <summary>
        /// userState goes into InvokeAsync and comes back unchanged in the completion args. Callers
        /// can use it to match each result to the request that asked for it.
        /// </summary>
        public void GetObjectParametersFieldsAsync(string sObject, object userState) {
            if ((this.GetObjectParametersFieldsOperationCompleted == null)) {
                this.GetObjectParametersFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectParametersFieldsOperationCompleted);
            }
            // sObject is captured here, and the request is built and sent in the background after
            // this method returns.
            this.InvokeAsync("GetObjectParametersFields", new object[] {
                        sObject}, this.GetObjectParametersFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for GetObjectParametersFields completions, reached through the callback that the
        /// async overload stores.
        /// </summary>
        private void OnGetObjectParametersFieldsOperationCompleted(object arg) {
            if ((this.GetObjectParametersFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This raises the event on the posted context, not on the thread that received the
                // response.
                this.GetObjectParametersFieldsCompleted(this, new GetObjectParametersFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// sObjectType is the only input. The same document/literal wrapped encoding applies as for
        /// every other operation in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMoreObjectStatusFields", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMoreObjectStatusFields(string sObjectType) {
            // The synchronous path sends the same single-element array as the async overload
            // below.
            object[] results = this.Invoke("GetMoreObjectStatusFields", new object[] {
                        sObjectType});
            // Returns the deserialized table as the result.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with no userState.
        /// </summary>
        public void GetMoreObjectStatusFieldsAsync(string sObjectType) {
            this.GetMoreObjectStatusFieldsAsync(sObjectType, null);
        }
        
        /// <summary>
        /// The delegate created on first use is reused by every later GetMoreObjectStatusFields
        /// call on this proxy.
        /// </summary>
        public void GetMoreObjectStatusFieldsAsync(string sObjectType, object userState) {
            if ((this.GetMoreObjectStatusFieldsOperationCompleted == null)) {
                this.GetMoreObjectStatusFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMoreObjectStatusFieldsOperationCompleted);
            }
            // Starts the background request and returns without waiting.
            this.InvokeAsync("GetMoreObjectStatusFields", new object[] {
                        sObjectType}, this.GetMoreObjectStatusFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no handler attached, results of this operation are discarded.
        /// </summary>
        private void OnGetMoreObjectStatusFieldsOperationCompleted(object arg) {
            if ((this.GetMoreObjectStatusFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the generic completion data in the operation-specific args type.
                this.GetMoreObjectStatusFieldsCompleted(this, new GetMoreObjectStatusFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOGetControllers, SOGetDetectors, SOGetDetectionUnits and SOGetRoadsideUnits share one
        /// shape: a single sFilterAreas string in, a DataTable out. They differ only in action
        /// string and operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetControllers(string sFilterAreas) {
            // sFilterAreas is sent verbatim. Its format is interpreted entirely by the service,
            // and the proxy does no checking of its own.
            object[] results = this.Invoke("SOGetControllers", new object[] {
                        sFilterAreas});
            // Gives the caller the table built from the response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the overload with userState, passing null.
        /// </summary>
        public void SOGetControllersAsync(string sFilterAreas) {
            this.SOGetControllersAsync(sFilterAreas, null);
        }
        
        /// <summary>
        /// Lazily binds the completion callback for SOGetControllers, then starts the call.
        /// </summary>
        public void SOGetControllersAsync(string sFilterAreas, object userState) {
            if ((this.SOGetControllersOperationCompleted == null)) {
                this.SOGetControllersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetControllersOperationCompleted);
            }
            // The operation name string and the argument order must stay in step with the
            // attributed blocking method above.
            this.InvokeAsync("SOGetControllers", new object[] {
                        sFilterAreas}, this.SOGetControllersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SOGetControllers. Its shape matches every other handler in this
        /// class.
        /// </summary>
        private void OnSOGetControllersOperationCompleted(object arg) {
            if ((this.SOGetControllersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is the proxy instance, and the results array goes into the typed args
                // object.
                this.SOGetControllersCompleted(this, new SOGetControllersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same single-filter shape as SOGetControllers, with its own action string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetDetectors", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetDetectors(string sFilterAreas) {
            // Sends the filter string as the only wrapped parameter.
            object[] results = this.Invoke("SOGetDetectors", new object[] {
                        sFilterAreas});
            // The first result slot holds the returned table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Starts SOGetDetectors without any userState.
        /// </summary>
        public void SOGetDetectorsAsync(string sFilterAreas) {
            this.SOGetDetectorsAsync(sFilterAreas, null);
        }
        
        /// <summary>
        /// The first async call creates the callback, and later calls reuse it.
        /// </summary>
        public void SOGetDetectorsAsync(string sFilterAreas, object userState) {
            if ((this.SOGetDetectorsOperationCompleted == null)) {
                this.SOGetDetectorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetDetectorsOperationCompleted);
            }
            // Hands the request to the protocol's background pipeline.
            this.InvokeAsync("SOGetDetectors", new object[] {
                        sFilterAreas}, this.SOGetDetectorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an SOGetDetectors call ends. A missing subscriber makes it a no-op.
        /// </summary>
        private void OnSOGetDetectorsOperationCompleted(object arg) {
            if ((this.SOGetDetectorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation and userState to subscribers.
                this.SOGetDetectorsCompleted(this, new SOGetDetectorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Another single-filter operation. Only the operation name differs from the detectors and
        /// controllers calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetDetectionUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetDetectionUnits(string sFilterAreas) {
            // Blocking call with the filter as its sole argument.
            object[] results = this.Invoke("SOGetDetectionUnits", new object[] {
                        sFilterAreas});
            // Casts slot 0 to the table type.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Uses a null userState.
        /// </summary>
        public void SOGetDetectionUnitsAsync(string sFilterAreas) {
            this.SOGetDetectionUnitsAsync(sFilterAreas, null);
        }
        
        /// <summary>
        /// Sets up the shared callback once and then starts the background call.
        /// </summary>
        public void SOGetDetectionUnitsAsync(string sFilterAreas, object userState) {
            if ((this.SOGetDetectionUnitsOperationCompleted == null)) {
                this.SOGetDetectionUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetDetectionUnitsOperationCompleted);
            }
            // Argument array of length one, matching the single-parameter service signature.
            this.InvokeAsync("SOGetDetectionUnits", new object[] {
                        sFilterAreas}, this.SOGetDetectionUnitsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SOGetDetectionUnitsCompleted only when it has subscribers.
        /// </summary>
        private void OnSOGetDetectionUnitsOperationCompleted(object arg) {
            if ((this.SOGetDetectionUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed args from the generic completion data.
                this.SOGetDetectionUnitsCompleted(this, new SOGetDetectionUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-filter query that returns a table, with the same wrapping as the others.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetRoadsideUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetRoadsideUnits(string sFilterAreas) {
            // Sends sFilterAreas and waits for the reply.
            object[] results = this.Invoke("SOGetRoadsideUnits", new object[] {
                        sFilterAreas});
            // Returns the deserialized table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Short overload that passes null state.
        /// </summary>
        public void SOGetRoadsideUnitsAsync(string sFilterAreas) {
            this.SOGetRoadsideUnitsAsync(sFilterAreas, null);
        }
        
        /// <summary>
        /// The callback field is filled on first use only.
        /// </summary>
        public void SOGetRoadsideUnitsAsync(string sFilterAreas, object userState) {
            if ((this.SOGetRoadsideUnitsOperationCompleted == null)) {
                this.SOGetRoadsideUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetRoadsideUnitsOperationCompleted);
            }
            // Starts the request in the background.
            this.InvokeAsync("SOGetRoadsideUnits", new object[] {
                        sFilterAreas}, this.SOGetRoadsideUnitsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SOGetRoadsideUnits.
        /// </summary>
        private void OnSOGetRoadsideUnitsOperationCompleted(object arg) {
            if ((this.SOGetRoadsideUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes this proxy as sender along with the wrapped results.
                this.SOGetRoadsideUnitsCompleted(this, new SOGetRoadsideUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A no-argument operation, sent as an empty wrapper element like GetMoreControllerFields.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetServices", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetServices() {
            // An empty array matches the empty parameter list.
            object[] results = this.Invoke("SOGetServices", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Overload without userState.
        /// </summary>
        public void SOGetServicesAsync() {
            this.SOGetServicesAsync(null);
        }
        
        /// <summary>
        /// Binds the SOGetServices callback once, then starts the call.
        /// </summary>
        public void SOGetServicesAsync(object userState) {
            if ((this.SOGetServicesOperationCompleted == null)) {
                this.SOGetServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetServicesOperationCompleted);
            }
            this.InvokeAsync("SOGetServices", new object[0], this.SOGetServicesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Drops the result when nobody listens on SOGetServicesCompleted.
        /// </summary>
        private void OnSOGetServicesOperationCompleted(object arg) {
            if ((this.SOGetServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOGetServicesCompleted(this, new SOGetServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No-argument operation, distinct from PRGetAreas below, which takes a user id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOGetAreas", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable SOGetAreas() {
            // Blocking request with no parameters.
            object[] results = this.Invoke("SOGetAreas", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void SOGetAreasAsync() {
            this.SOGetAreasAsync(null);
        }
        
        /// <summary>
        /// The same lazy callback setup, here for SOGetAreas.
        /// </summary>
        public void SOGetAreasAsync(object userState) {
            if ((this.SOGetAreasOperationCompleted == null)) {
                this.SOGetAreasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOGetAreasOperationCompleted);
            }
            this.InvokeAsync("SOGetAreas", new object[0], this.SOGetAreasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler that turns the generic completion into SOGetAreasCompletedEventArgs.
        /// </summary>
        private void OnSOGetAreasOperationCompleted(object arg) {
            if ((this.SOGetAreasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOGetAreasCompleted(this, new SOGetAreasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// userID is an int and therefore a value type, so it is always serialized. A value of 0 is
        /// sent as 0 and is never left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRGetAreas", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PRGetAreas(int userID) {
            // Boxes userID into the argument array for the serializer.
            object[] results = this.Invoke("PRGetAreas", new object[] {
                        userID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void PRGetAreasAsync(int userID) {
            this.PRGetAreasAsync(userID, null);
        }
        
        /// <summary>
        /// userState is independent of userID, and only userState comes back in the completion
        /// args.
        /// </summary>
        public void PRGetAreasAsync(int userID, object userState) {
            if ((this.PRGetAreasOperationCompleted == null)) {
                this.PRGetAreasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRGetAreasOperationCompleted);
            }
            // The int argument is captured now, so later changes to the caller's variable do not
            // affect the request.
            this.InvokeAsync("PRGetAreas", new object[] {
                        userID}, this.PRGetAreasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PRGetAreas.
        /// </summary>
        private void OnPRGetAreasOperationCompleted(object arg) {
            if ((this.PRGetAreasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PRGetAreasCompleted(this, new PRGetAreasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Paged query. Page and PageSize go straight to the service, which defines the page
        /// numbering. IsNullable=true makes a null dtFrom or dtTo go out as an element marked
        /// xsi:nil instead of being left out, so the service can tell a missing bound from an open
        /// one.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRGetPriorityPerformances", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PRGetPriorityPerformances(int Page, int PageSize, string sWhereClause, string sOrderByClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string sControllerWhereClause, string sRouteWhereClause) {
            // Position matters here. Page is index 0, PageSize 1, the where and order-by clauses 2
            // and 3, dtFrom 4, dtTo 5, and the controller and route clauses 6 and 7, in the same
            // order as the signature.
            object[] results = this.Invoke("PRGetPriorityPerformances", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo,
                        sControllerWhereClause,
                        sRouteWhereClause});
            // Returns one page of rows as a table. The total number of matching rows comes from
            // PRCountPriorityPerformances.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all eight arguments with a null userState.
        /// </summary>
        public void PRGetPriorityPerformancesAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sControllerWhereClause, string sRouteWhereClause) {
            this.PRGetPriorityPerformancesAsync(Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, sControllerWhereClause, sRouteWhereClause, null);
        }
        
        /// <summary>
        /// The async overloads carry no XmlElement attributes, but the nil encoding of the dates
        /// still applies, because serialization follows the attributed blocking method that shares
        /// the name.
        /// </summary>
        public void PRGetPriorityPerformancesAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sControllerWhereClause, string sRouteWhereClause, object userState) {
            if ((this.PRGetPriorityPerformancesOperationCompleted == null)) {
                this.PRGetPriorityPerformancesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRGetPriorityPerformancesOperationCompleted);
            }
            // The argument order must match the blocking call exactly. Swapping dtFrom and dtTo
            // here would not be caught by the compiler, since both have the same type.
            this.InvokeAsync("PRGetPriorityPerformances", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo,
                        sControllerWhereClause,
                        sRouteWhereClause}, this.PRGetPriorityPerformancesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the paged performance query.
        /// </summary>
        private void OnPRGetPriorityPerformancesOperationCompleted(object arg) {
            if ((this.PRGetPriorityPerformancesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the page from the typed args once they have checked Error and
                // Cancelled.
                this.PRGetPriorityPerformancesCompleted(this, new PRGetPriorityPerformancesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same filters as PRGetPriorityPerformances without paging or ordering, so its
        /// count can size the pager. For example, a count of 45 with PageSize 20 gives
        /// ceiling(45/20) = 3 pages.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRCountPriorityPerformances", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PRCountPriorityPerformances(string sWhereClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo, string sControllerWhereClause, string sRouteWhereClause) {
            // Five arguments in signature order. The dates keep the nil encoding described for the
            // paged query.
            object[] results = this.Invoke("PRCountPriorityPerformances", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo,
                        sControllerWhereClause,
                        sRouteWhereClause});
            // Unboxes slot 0 as an int. The returned value must be a boxed Int32 for this cast to
            // succeed.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Short form with null userState.
        /// </summary>
        public void PRCountPriorityPerformancesAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sControllerWhereClause, string sRouteWhereClause) {
            this.PRCountPriorityPerformancesAsync(sWhereClause, dtFrom, dtTo, sControllerWhereClause, sRouteWhereClause, null);
        }
        
        /// <summary>
        /// Same lazy callback pattern, here for the count operation.
        /// </summary>
        public void PRCountPriorityPerformancesAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, string sControllerWhereClause, string sRouteWhereClause, object userState) {
            if ((this.PRCountPriorityPerformancesOperationCompleted == null)) {
                this.PRCountPriorityPerformancesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRCountPriorityPerformancesOperationCompleted);
            }
            // The argument order mirrors the blocking count call.
            this.InvokeAsync("PRCountPriorityPerformances", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo,
                        sControllerWhereClause,
                        sRouteWhereClause}, this.PRCountPriorityPerformancesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the count-completed event with the wrapped results.
        /// </summary>
        private void OnPRCountPriorityPerformancesOperationCompleted(object arg) {
            if ((this.PRCountPriorityPerformancesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PRCountPriorityPerformancesCompleted(this, new PRCountPriorityPerformancesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Paged request query with six parameters. It has no controller or route clauses, unlike
        /// the performance query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRGetPriorityRequests", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PRGetPriorityRequests(int Page, int PageSize, string sWhereClause, string sOrderByClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo) {
            // Page, PageSize, where, order-by, dtFrom, dtTo, at indices 0 through 5.
            object[] results = this.Invoke("PRGetPriorityRequests", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo});
            // Returns the requested page as a table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void PRGetPriorityRequestsAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo) {
            this.PRGetPriorityRequestsAsync(Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, null);
        }
        
        /// <summary>
        /// Creates the callback once, then queues the paged request.
        /// </summary>
        public void PRGetPriorityRequestsAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, object userState) {
            if ((this.PRGetPriorityRequestsOperationCompleted == null)) {
                this.PRGetPriorityRequestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRGetPriorityRequestsOperationCompleted);
            }
            // The same six values in the same order as the blocking form.
            this.InvokeAsync("PRGetPriorityRequests", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo}, this.PRGetPriorityRequestsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PRGetPriorityRequests.
        /// </summary>
        private void OnPRGetPriorityRequestsOperationCompleted(object arg) {
            if ((this.PRGetPriorityRequestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PRGetPriorityRequestsCompleted(this, new PRGetPriorityRequestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameters as PRGetPriorityRequests but a separate action and operation name. The
        /// two can return different columns, since each table is built from its own response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRGetPriorityRequestsExport", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PRGetPriorityRequestsExport(int Page, int PageSize, string sWhereClause, string sOrderByClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo) {
            // Sends the paging arguments and filters under the export operation name.
            object[] results = this.Invoke("PRGetPriorityRequestsExport", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo});
            // Returns the export table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Short async form with null userState.
        /// </summary>
        public void PRGetPriorityRequestsExportAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo) {
            this.PRGetPriorityRequestsExportAsync(Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, null);
        }
        
        /// <summary>
        /// Its own callback field, kept separate from the non-export query's.
        /// </summary>
        public void PRGetPriorityRequestsExportAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, object userState) {
            if ((this.PRGetPriorityRequestsExportOperationCompleted == null)) {
                this.PRGetPriorityRequestsExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRGetPriorityRequestsExportOperationCompleted);
            }
            // The argument array matches the blocking export method's order.
            this.InvokeAsync("PRGetPriorityRequestsExport", new object[] {
                        Page,
                        PageSize,
                        sWhereClause,
                        sOrderByClause,
                        dtFrom,
                        dtTo}, this.PRGetPriorityRequestsExportOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PRGetPriorityRequestsExportCompleted if anyone subscribed.
        /// </summary>
        private void OnPRGetPriorityRequestsExportOperationCompleted(object arg) {
            if ((this.PRGetPriorityRequestsExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PRGetPriorityRequestsExportCompleted(this, new PRGetPriorityRequestsExportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Counts rows for the request filters. It pairs with PRGetPriorityRequests the way
        /// PRCountPriorityPerformances pairs with the performance query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRCountPriorityRequests", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PRCountPriorityRequests(string sWhereClause, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dtTo) {
            // Three arguments: where clause, dtFrom, dtTo.
            object[] results = this.Invoke("PRCountPriorityRequests", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo});
            // Unboxes the count from the first result slot.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void PRCountPriorityRequestsAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo) {
            this.PRCountPriorityRequestsAsync(sWhereClause, dtFrom, dtTo, null);
        }
        
        /// <summary>
        /// Creates the count callback on first use and reuses it afterwards.
        /// </summary>
        public void PRCountPriorityRequestsAsync(string sWhereClause, System.Nullable<System.DateTime> dtFrom, System.Nullable<System.DateTime> dtTo, object userState) {
            if ((this.PRCountPriorityRequestsOperationCompleted == null)) {
                this.PRCountPriorityRequestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRCountPriorityRequestsOperationCompleted);
            }
            // Same argument order as the blocking count.
            this.InvokeAsync("PRCountPriorityRequests", new object[] {
                        sWhereClause,
                        dtFrom,
                        dtTo}, this.PRCountPriorityRequestsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the request count.
        /// </summary>
        private void OnPRCountPriorityRequestsOperationCompleted(object arg) {
            if ((this.PRCountPriorityRequestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PRCountPriorityRequestsCompleted(this, new PRCountPriorityRequestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless list query that returns a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRGetControllerList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PRGetControllerList() {
            // Blocking call with an empty argument array.
            object[] results = this.Invoke("PRGetControllerList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates with null state.
        /// </summary>
        public void PRGetControllerListAsync() {
            this.PRGetControllerListAsync(null);
        }
        
        /// <summary>
        /// Binds the PRGetControllerList callback once, then starts the call.
        /// </summary>
        public void PRGetControllerListAsync(object userState) {
            if ((this.PRGetControllerListOperationCompleted == null)) {
                this.PRGetControllerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRGetControllerListOperationCompleted);
            }
            this.InvokeAsync("PRGetControllerList", new object[0], this.PRGetControllerListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps and raises the controller-list completion.
        /// </summary>
        private void OnPRGetControllerListOperationCompleted(object arg) {
            if ((this.PRGetControllerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PRGetControllerListCompleted(this, new PRGetControllerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless route list, with the same shape as PRGetControllerList.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PRGetRouteList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PRGetRouteList() {
            // Sends the empty request and waits for the table.
            object[] results = this.Invoke("PRGetRouteList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Starts the route-list call asynchronously with a null userState.
        /// </summary>
        public void PRGetRouteListAsync() {
            this.PRGetRouteListAsync(null);
        }
    }
}

#pragma warning restore 1591

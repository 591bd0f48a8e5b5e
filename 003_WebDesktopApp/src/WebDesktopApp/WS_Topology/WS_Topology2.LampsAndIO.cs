/*
 * Exposes the operations of a topology SOAP web service as client proxy methods. They cover
 * sectors, segments, UI symbols, id lookups by Guid, adding and removing lamps and IO points,
 * placing them on a drawing, controller counts and alarms, child areas, cameras and intersections
 * per detection unit. Most operations come in three forms: a blocking method that packs its
 * arguments into an object array, calls Invoke and unboxes the first result; an Async overload
 * that passes a null userState; and an Async overload that starts InvokeAsync with a cached
 * SendOrPostCallback. Each private callback runs when the base class finishes a request and turns
 * the InvokeCompletedEventArgs into operation-specific event args. It then raises the matching
 * Completed event only if that event has subscribers.
 */
namespace WebDesktopApp.WS_Topology {
    using System.Data;
    
    
    /// <remarks/>
    public partial class WS_Topology2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void WGetSectorsAsync(int routeId) {
            // Passes a null userState, so the pending call has no token for CancelAsync to target,
            // and the completed event args later report UserState as null.
            this.WGetSectorsAsync(routeId, null);
        }
        
        /// <remarks/>
        public void WGetSectorsAsync(int routeId, object userState) {
            // The callback delegate is built on first use and stored in the field, so every later
            // WGetSectors call reuses the same instance instead of allocating one per request.
            if ((this.WGetSectorsOperationCompleted == null)) {
                // The delegate is bound to this proxy instance, so the completion is handled by
                // the same object that started the request, and its Completed event is the one
                // raised.
                this.WGetSectorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetSectorsOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. When it ends,
            // the base class posts the callback to the synchronization context captured at this
            // call, so in a UI app the handler runs on the starting thread. The name passed must
            // match a method of this class that carries the SOAP attribute, because the base class
            // finds the message layout by that name.
            this.InvokeAsync("WGetSectors", new object[] {
                        routeId}, this.WGetSectorsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The arg parameter is typed as object only because SendOrPostCallback requires that.
        /// InvokeAsync always hands this callback an InvokeCompletedEventArgs, which makes the cast
        /// below valid.
        /// </summary>
        private void OnWGetSectorsOperationCompleted(object arg) {
            // If nothing is subscribed, the outcome is discarded without notice, including any
            // Error. Attach WGetSectorsCompleted before starting the call so that the result and
            // any failure can be seen.
            if ((this.WGetSectorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied through unchanged. A failed
                // or cancelled call still raises the event, with Error or Cancelled set in place
                // of a usable result.
                this.WGetSectorsCompleted(this, new WGetSectorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetSegments", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetSegments(int sectorId) {
            // Blocks the calling thread until the response arrives or the proxy's Timeout runs
            // out. A SOAP fault is thrown from here as SoapException and a transport failure as
            // WebException. The array must list the arguments in this method's parameter order,
            // because the base class maps array positions to the request's elements.
            object[] results = this.Invoke("WGetSegments", new object[] {
                        sectorId});
            // results[0] holds the deserialized return value. Casting to DataTable is a reference
            // conversion, so a null element becomes a null return rather than an exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetSegmentsAsync(int sectorId) {
            // Forwards to the stateful overload with null, so WGetSegmentsAsync(7) starts exactly
            // the same request as WGetSegmentsAsync(7, null).
            this.WGetSegmentsAsync(sectorId, null);
        }
        
        /// <remarks/>
        public void WGetSegmentsAsync(int sectorId, object userState) {
            // The delegate is created here on the first asynchronous WGetSegments call and kept
            // for all later ones.
            if ((this.WGetSegmentsOperationCompleted == null)) {
                this.WGetSegmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetSegmentsOperationCompleted);
            }
            // The result does not come back from this method. It arrives later through
            // WGetSegmentsCompleted, carrying the same userState that was passed in here.
            this.InvokeAsync("WGetSegments", new object[] {
                        sectorId}, this.WGetSegmentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished WGetSegments request, whether the request succeeded, failed or
        /// was cancelled.
        /// </summary>
        private void OnWGetSegmentsOperationCompleted(object arg) {
            if ((this.WGetSegmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation-specific args wrap the raw Results array, so a handler reads a
                // typed result instead of indexing the array itself.
                this.WGetSegmentsCompleted(this, new WGetSegmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetUISimbols", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUISimbols(int ObjectTypeID) {
            // The single argument becomes a one-element array, for example ObjectTypeID 3 is sent
            // as new object[] { 3 }.
            object[] results = this.Invoke("GetUISimbols", new object[] {
                        ObjectTypeID});
            // A DataTable is returned as deserialized. Its columns and rows are whatever the
            // service response contains.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetUISimbolsAsync(int ObjectTypeID) {
            // Uses a null userState. Two such calls running at once cannot be told apart in the
            // GetUISimbolsCompleted handler.
            this.GetUISimbolsAsync(ObjectTypeID, null);
        }
        
        /// <remarks/>
        public void GetUISimbolsAsync(int ObjectTypeID, object userState) {
            // A non-null userState identifies this pending call to CancelAsync and comes back
            // unchanged in the event args. This lets one handler match concurrent responses to the
            // requests that caused them.
            if ((this.GetUISimbolsOperationCompleted == null)) {
                this.GetUISimbolsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUISimbolsOperationCompleted);
            }
            // The request starts immediately. The delegate passed here is the cached field set
            // just above, never a fresh instance.
            this.InvokeAsync("GetUISimbols", new object[] {
                        ObjectTypeID}, this.GetUISimbolsOperationCompleted, userState);
        }
        
        private void OnGetUISimbolsOperationCompleted(object arg) {
            // The null check and the raise are separate reads of the event field. The handler list
            // seen at the check is not necessarily the one invoked.
            if ((this.GetUISimbolsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A handler that reads the typed result of a failed call would face the error
                // carried in invokeArgs.Error. Handlers should check Error and Cancelled first.
                this.GetUISimbolsCompleted(this, new GetUISimbolsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetGuidForIntersection", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid GetGuidForIntersection(int intersectionId) {
            // Sends the intersection id as the only element and waits for a Guid in reply.
            object[] results = this.Invoke("GetGuidForIntersection", new object[] {
                        intersectionId});
            // (System.Guid) is an unboxing conversion, so results[0] must be a boxed Guid. A null
            // element would throw NullReferenceException rather than yield Guid.Empty.
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        public void GetGuidForIntersectionAsync(int intersectionId) {
            // Forwards with a null userState, like the other single-argument overloads.
            this.GetGuidForIntersectionAsync(intersectionId, null);
        }
        
        /// <remarks/>
        public void GetGuidForIntersectionAsync(int intersectionId, object userState) {
            // The callback delegate is cached in the same way as for the other operations, one
            // field per operation.
            if ((this.GetGuidForIntersectionOperationCompleted == null)) {
                this.GetGuidForIntersectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGuidForIntersectionOperationCompleted);
            }
            // The Guid lookup runs in the background, and the value reaches callers only through
            // GetGuidForIntersectionCompleted.
            this.InvokeAsync("GetGuidForIntersection", new object[] {
                        intersectionId}, this.GetGuidForIntersectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion args into GetGuidForIntersectionCompletedEventArgs
        /// for subscribers.
        /// </summary>
        private void OnGetGuidForIntersectionOperationCompleted(object arg) {
            if ((this.GetGuidForIntersectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGuidForIntersectionCompleted(this, new GetGuidForIntersectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerIDForController", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetControllerIDForController(System.Guid guid) {
            // The Guid is boxed into the argument array and serialized as the single request
            // element, and the method blocks until an int comes back.
            object[] results = this.Invoke("GetControllerIDForController", new object[] {
                        guid});
            // (int) unboxes results[0]. The element must be a boxed int, or the cast throws
            // InvalidCastException, or NullReferenceException if it is null.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerIDForControllerAsync(System.Guid guid) {
            // Passes null as userState, so this lookup cannot be cancelled individually.
            this.GetControllerIDForControllerAsync(guid, null);
        }
        
        /// <remarks/>
        public void GetControllerIDForControllerAsync(System.Guid guid, object userState) {
            // On the first call the field is null and gets a delegate to
            // OnGetControllerIDForControllerOperationCompleted. After that, the check skips
            // creation.
            if ((this.GetControllerIDForControllerOperationCompleted == null)) {
                this.GetControllerIDForControllerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerIDForControllerOperationCompleted);
            }
            // The order of argument and callback follows the InvokeAsync signature: the operation
            // name, the argument array, the callback to post, then the user token.
            this.InvokeAsync("GetControllerIDForController", new object[] {
                        guid}, this.GetControllerIDForControllerOperationCompleted, userState);
        }
        
        private void OnGetControllerIDForControllerOperationCompleted(object arg) {
            // Without subscribers the controller id returned by the service is never delivered
            // anywhere.
            if ((this.GetControllerIDForControllerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerIDForControllerCompleted(this, new GetControllerIDForControllerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetLampIDForLamp", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLampIDForLamp(System.Guid guid) {
            // Same shape as the controller lookup, a Guid going out and an int coming back, but it
            // targets the GetLampIDForLamp operation.
            object[] results = this.Invoke("GetLampIDForLamp", new object[] {
                        guid});
            // Unboxes the returned int. A response element of another type makes this cast throw
            // instead of converting.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetLampIDForLampAsync(System.Guid guid) {
            this.GetLampIDForLampAsync(guid, null);
        }
        
        /// <remarks/>
        public void GetLampIDForLampAsync(System.Guid guid, object userState) {
            // The delegate is cached per operation, so lamp lookups and controller lookups never
            // share a callback field.
            if ((this.GetLampIDForLampOperationCompleted == null)) {
                this.GetLampIDForLampOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLampIDForLampOperationCompleted);
            }
            // The guid argument is boxed into the array when the request is sent.
            this.InvokeAsync("GetLampIDForLamp", new object[] {
                        guid}, this.GetLampIDForLampOperationCompleted, userState);
        }
        
        private void OnGetLampIDForLampOperationCompleted(object arg) {
            // The raised event carries GetLampIDForLampCompletedEventArgs built from the raw
            // completion args.
            if ((this.GetLampIDForLampCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLampIDForLampCompleted(this, new GetLampIDForLampCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDetectorIDForDetector", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDetectorIDForDetector(System.Guid guid) {
            // A blocking Guid-to-int lookup for detectors. A fault from the service is thrown here
            // as SoapException.
            object[] results = this.Invoke("GetDetectorIDForDetector", new object[] {
                        guid});
            // As with the other int lookups, this is an unboxing cast that requires an int
            // element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorIDForDetectorAsync(System.Guid guid) {
            this.GetDetectorIDForDetectorAsync(guid, null);
        }
        
        /// <remarks/>
        public void GetDetectorIDForDetectorAsync(System.Guid guid, object userState) {
            // The cached delegate is created once and reused for every later asynchronous detector
            // lookup.
            if ((this.GetDetectorIDForDetectorOperationCompleted == null)) {
                this.GetDetectorIDForDetectorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorIDForDetectorOperationCompleted);
            }
            // The request is queued with the caller's userState, which comes back unchanged in
            // GetDetectorIDForDetectorCompleted.
            this.InvokeAsync("GetDetectorIDForDetector", new object[] {
                        guid}, this.GetDetectorIDForDetectorOperationCompleted, userState);
        }
        
        private void OnGetDetectorIDForDetectorOperationCompleted(object arg) {
            // The event is raised only when it has at least one handler.
            if ((this.GetDetectorIDForDetectorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorIDForDetectorCompleted(this, new GetDetectorIDForDetectorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetRoadsideUnitIDForRoadsideUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRoadsideUnitIDForRoadsideUnit(System.Guid guid) {
            // A Guid-to-int lookup for roadside units, following the same request layout as the
            // other lookups.
            object[] results = this.Invoke("GetRoadsideUnitIDForRoadsideUnit", new object[] {
                        guid});
            // The int result is unboxed directly from the first response element.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetRoadsideUnitIDForRoadsideUnitAsync(System.Guid guid) {
            this.GetRoadsideUnitIDForRoadsideUnitAsync(guid, null);
        }
        
        /// <remarks/>
        public void GetRoadsideUnitIDForRoadsideUnitAsync(System.Guid guid, object userState) {
            // Lazy creation keeps one SendOrPostCallback per operation for the lifetime of this
            // proxy.
            if ((this.GetRoadsideUnitIDForRoadsideUnitOperationCompleted == null)) {
                this.GetRoadsideUnitIDForRoadsideUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoadsideUnitIDForRoadsideUnitOperationCompleted);
            }
            // The call returns before the service answers, and the answer arrives through the
            // completion callback.
            this.InvokeAsync("GetRoadsideUnitIDForRoadsideUnit", new object[] {
                        guid}, this.GetRoadsideUnitIDForRoadsideUnitOperationCompleted, userState);
        }
        
        private void OnGetRoadsideUnitIDForRoadsideUnitOperationCompleted(object arg) {
            if ((this.GetRoadsideUnitIDForRoadsideUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState pass through so the handler can tell success,
                // failure and cancellation apart.
                this.GetRoadsideUnitIDForRoadsideUnitCompleted(this, new GetRoadsideUnitIDForRoadsideUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddLamp", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable AddLamp(int controllerId, int SignalGroupProgressId, string maintenanceCode) {
            // Three arguments go out in parameter order, for example AddLamp(12, 3, "L1") sends
            // new object[] { 12, 3, "L1" }. Swapping two of the int values would still compile but
            // would change the request.
            object[] results = this.Invoke("AddLamp", new object[] {
                        controllerId,
                        SignalGroupProgressId,
                        maintenanceCode});
            // Returns the DataTable from the response rather than a bool, unlike RemoveLamp.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void AddLampAsync(int controllerId, int SignalGroupProgressId, string maintenanceCode) {
            // Forwards all three arguments unchanged and adds a null userState.
            this.AddLampAsync(controllerId, SignalGroupProgressId, maintenanceCode, null);
        }
        
        /// <remarks/>
        public void AddLampAsync(int controllerId, int SignalGroupProgressId, string maintenanceCode, object userState) {
            // The callback field for AddLamp is filled on first use only.
            if ((this.AddLampOperationCompleted == null)) {
                this.AddLampOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddLampOperationCompleted);
            }
            // The array passed here must match AddLamp's parameter order, just as in the
            // synchronous call.
            this.InvokeAsync("AddLamp", new object[] {
                        controllerId,
                        SignalGroupProgressId,
                        maintenanceCode}, this.AddLampOperationCompleted, userState);
        }
        
        private void OnAddLampOperationCompleted(object arg) {
            // An error from the service reaches callers only through this event's Error property,
            // never as an exception thrown from AddLampAsync.
            if ((this.AddLampCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddLampCompleted(this, new AddLampCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/RemoveLamp", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoveLamp(int Id) {
            // Takes a single int id, unlike AddLamp, which takes three values.
            object[] results = this.Invoke("RemoveLamp", new object[] {
                        Id});
            // Unboxes a bool from the response, so results[0] must hold a boxed bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveLampAsync(int Id) {
            this.RemoveLampAsync(Id, null);
        }
        
        /// <remarks/>
        public void RemoveLampAsync(int Id, object userState) {
            // Creates the RemoveLamp callback once and reuses it afterwards.
            if ((this.RemoveLampOperationCompleted == null)) {
                this.RemoveLampOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveLampOperationCompleted);
            }
            // Starts the removal in the background, and the bool outcome is delivered through
            // RemoveLampCompleted.
            this.InvokeAsync("RemoveLamp", new object[] {
                        Id}, this.RemoveLampOperationCompleted, userState);
        }
        
        private void OnRemoveLampOperationCompleted(object arg) {
            if ((this.RemoveLampCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveLampCompleted(this, new RemoveLampCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddIO", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddIO(int controllerId, int progressId, string type) {
            // Sends controllerId, progressId and type in that order and returns the bool from the
            // reply.
            object[] results = this.Invoke("AddIO", new object[] {
                        controllerId,
                        progressId,
                        type});
            // Unboxing to bool throws if the first element is of another type or is null.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddIOAsync(int controllerId, int progressId, string type) {
            this.AddIOAsync(controllerId, progressId, type, null);
        }
        
        /// <remarks/>
        public void AddIOAsync(int controllerId, int progressId, string type, object userState) {
            // The AddIO callback delegate is created once and stored in its own field.
            if ((this.AddIOOperationCompleted == null)) {
                this.AddIOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddIOOperationCompleted);
            }
            // Uses the same three-element layout as the synchronous AddIO.
            this.InvokeAsync("AddIO", new object[] {
                        controllerId,
                        progressId,
                        type}, this.AddIOOperationCompleted, userState);
        }
        
        private void OnAddIOOperationCompleted(object arg) {
            if ((this.AddIOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddIOCompleted(this, new AddIOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/RemoveIO", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RemoveIO(int controllerId, int progressId, string type) {
            // Takes the same three arguments, in the same order, as AddIO.
            object[] results = this.Invoke("RemoveIO", new object[] {
                        controllerId,
                        progressId,
                        type});
            // The bool comes straight from the first response element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveIOAsync(int controllerId, int progressId, string type) {
            this.RemoveIOAsync(controllerId, progressId, type, null);
        }
        
        /// <remarks/>
        public void RemoveIOAsync(int controllerId, int progressId, string type, object userState) {
            // The RemoveIO callback delegate is cached after the first asynchronous call.
            if ((this.RemoveIOOperationCompleted == null)) {
                this.RemoveIOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveIOOperationCompleted);
            }
            // The argument array is built in the same order as in AddIOAsync, so the two calls
            // take identical arguments.
            this.InvokeAsync("RemoveIO", new object[] {
                        controllerId,
                        progressId,
                        type}, this.RemoveIOOperationCompleted, userState);
        }
        
        private void OnRemoveIOOperationCompleted(object arg) {
            if ((this.RemoveIOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveIOCompleted(this, new RemoveIOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetLampPosition", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetLampPosition(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible) {
            // Ten values go out in parameter order: the object id, then X, Y, Width and Height as
            // doubles, Angle and SymbolID as ints, labelX and labelY as doubles, and labelVisible.
            // For example, SetLampPosition(4, 10.5, 20, 32, 32, 90, 2, 12, 55, true) sends exactly
            // that sequence, so reordering the array silently moves the values into other fields.
            object[] results = this.Invoke("SetLampPosition", new object[] {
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
            // Unboxes the bool outcome from the first response element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetLampPositionAsync(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible) {
            // Forwards all ten values unchanged and appends a null userState.
            this.SetLampPositionAsync(objectId, X, Y, Width, Height, Angle, SymbolID, labelX, labelY, labelVisible, null);
        }
        
        /// <remarks/>
        public void SetLampPositionAsync(int objectId, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool labelVisible, object userState) {
            // The delegate for SetLampPosition is built once and reused for later moves.
            if ((this.SetLampPositionOperationCompleted == null)) {
                this.SetLampPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLampPositionOperationCompleted);
            }
            // Mirrors the synchronous array element for element, so changing one signature means
            // changing both arrays.
            this.InvokeAsync("SetLampPosition", new object[] {
                        objectId,
                        X,
                        Y,
                        Width,
                        Height,
                        Angle,
                        SymbolID,
                        labelX,
                        labelY,
                        labelVisible}, this.SetLampPositionOperationCompleted, userState);
        }
        
        private void OnSetLampPositionOperationCompleted(object arg) {
            if ((this.SetLampPositionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion in SetLampPositionCompletedEventArgs for subscribers.
                this.SetLampPositionCompleted(this, new SetLampPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetIOPosition", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetIOPosition(int controllerId, int progressId, string type, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool lavelVisible) {
            // Twelve values go out: the three that identify the IO point, as in AddIO, then the
            // same geometry and label values as in SetLampPosition, ending with lavelVisible. The
            // positions must stay aligned with this method's parameter list.
            object[] results = this.Invoke("SetIOPosition", new object[] {
                        controllerId,
                        progressId,
                        type,
                        X,
                        Y,
                        Width,
                        Height,
                        Angle,
                        SymbolID,
                        labelX,
                        labelY,
                        lavelVisible});
            // Unboxes the bool result from the reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SetIOPositionAsync(int controllerId, int progressId, string type, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool lavelVisible) {
            // Passes every argument through unchanged, with userState set to null.
            this.SetIOPositionAsync(controllerId, progressId, type, X, Y, Width, Height, Angle, SymbolID, labelX, labelY, lavelVisible, null);
        }
        
        /// <remarks/>
        public void SetIOPositionAsync(int controllerId, int progressId, string type, double X, double Y, double Width, double Height, int Angle, int SymbolID, double labelX, double labelY, bool lavelVisible, object userState) {
            // The SetIOPosition callback field is filled on first use.
            if ((this.SetIOPositionOperationCompleted == null)) {
                this.SetIOPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetIOPositionOperationCompleted);
            }
            // The twelve-element array must keep the same order as the synchronous SetIOPosition.
            this.InvokeAsync("SetIOPosition", new object[] {
                        controllerId,
                        progressId,
                        type,
                        X,
                        Y,
                        Width,
                        Height,
                        Angle,
                        SymbolID,
                        labelX,
                        labelY,
                        lavelVisible}, this.SetIOPositionOperationCompleted, userState);
        }
        
        private void OnSetIOPositionOperationCompleted(object arg) {
            if ((this.SetIOPositionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackages the completion into SetIOPositionCompletedEventArgs before raising
                // the event.
                this.SetIOPositionCompleted(this, new SetIOPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetNumberOfControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetNumberOfControllers() {
            // An empty array is sent because the operation takes no parameters. The request body
            // then carries only the wrapper element.
            object[] results = this.Invoke("WGetNumberOfControllers", new object[0]);
            // The reply is read as a DataTable, not a plain int, even though the method name
            // speaks of a count.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetNumberOfControllersAsync() {
            // The parameterless async overload only supplies a null userState.
            this.WGetNumberOfControllersAsync(null);
        }
        
        /// <remarks/>
        public void WGetNumberOfControllersAsync(object userState) {
            // The delegate is cached in the same way as for operations that take arguments.
            if ((this.WGetNumberOfControllersOperationCompleted == null)) {
                this.WGetNumberOfControllersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetNumberOfControllersOperationCompleted);
            }
            // Passes new object[0] here as well, matching the synchronous call.
            this.InvokeAsync("WGetNumberOfControllers", new object[0], this.WGetNumberOfControllersOperationCompleted, userState);
        }
        
        private void OnWGetNumberOfControllersOperationCompleted(object arg) {
            if ((this.WGetNumberOfControllersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive WGetNumberOfControllersCompletedEventArgs holding the raw
                // results.
                this.WGetNumberOfControllersCompleted(this, new WGetNumberOfControllersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetNumberOfControllersAlarms", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetNumberOfControllersAlarms() {
            // Another parameterless query whose reply is a DataTable.
            object[] results = this.Invoke("WGetNumberOfControllersAlarms", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetNumberOfControllersAlarmsAsync() {
            // Supplies null as userState and otherwise behaves like the stateful overload.
            this.WGetNumberOfControllersAlarmsAsync(null);
        }
        
        /// <remarks/>
        public void WGetNumberOfControllersAlarmsAsync(object userState) {
            // The callback field for this alarm query is filled once.
            if ((this.WGetNumberOfControllersAlarmsOperationCompleted == null)) {
                this.WGetNumberOfControllersAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetNumberOfControllersAlarmsOperationCompleted);
            }
            // The empty argument array matches the synchronous call.
            this.InvokeAsync("WGetNumberOfControllersAlarms", new object[0], this.WGetNumberOfControllersAlarmsOperationCompleted, userState);
        }
        
        private void OnWGetNumberOfControllersAlarmsOperationCompleted(object arg) {
            // The alarm results are dropped if WGetNumberOfControllersAlarmsCompleted has no
            // handler.
            if ((this.WGetNumberOfControllersAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetNumberOfControllersAlarmsCompleted(this, new WGetNumberOfControllersAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetAlarmsForController", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetAlarmsForController(int controllerId) {
            // Sends one controller id and returns that controller's alarm table.
            object[] results = this.Invoke("WGetAlarmsForController", new object[] {
                        controllerId});
            // A null element in the response becomes a null DataTable rather than an exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetAlarmsForControllerAsync(int controllerId) {
            this.WGetAlarmsForControllerAsync(controllerId, null);
        }
        
        /// <remarks/>
        public void WGetAlarmsForControllerAsync(int controllerId, object userState) {
            // The callback delegate for the per-controller alarm query is cached after first use.
            if ((this.WGetAlarmsForControllerOperationCompleted == null)) {
                this.WGetAlarmsForControllerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetAlarmsForControllerOperationCompleted);
            }
            // The controllerId is boxed into a one-element array.
            this.InvokeAsync("WGetAlarmsForController", new object[] {
                        controllerId}, this.WGetAlarmsForControllerOperationCompleted, userState);
        }
        
        private void OnWGetAlarmsForControllerOperationCompleted(object arg) {
            // Raises WGetAlarmsForControllerCompleted only when it has a subscriber.
            if ((this.WGetAlarmsForControllerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetAlarmsForControllerCompleted(this, new WGetAlarmsForControllerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetChildsArea", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetChildsArea(int areaid) {
            // Sends the area id as the single argument and blocks for a DataTable in reply.
            object[] results = this.Invoke("WGetChildsArea", new object[] {
                        areaid});
            // Returns the deserialized DataTable as it stands.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetChildsAreaAsync(int areaid) {
            this.WGetChildsAreaAsync(areaid, null);
        }
        
        /// <remarks/>
        public void WGetChildsAreaAsync(int areaid, object userState) {
            // The WGetChildsArea delegate is created once for this proxy instance.
            if ((this.WGetChildsAreaOperationCompleted == null)) {
                this.WGetChildsAreaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetChildsAreaOperationCompleted);
            }
            // The request for child areas is sent without waiting, and its reply arrives through
            // WGetChildsAreaCompleted.
            this.InvokeAsync("WGetChildsArea", new object[] {
                        areaid}, this.WGetChildsAreaOperationCompleted, userState);
        }
        
        private void OnWGetChildsAreaOperationCompleted(object arg) {
            // Without subscribers the table of child areas is never passed on.
            if ((this.WGetChildsAreaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetChildsAreaCompleted(this, new WGetChildsAreaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetCamera", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetCamera(int cameraid) {
            // Sends one camera id and returns a DataTable.
            object[] results = this.Invoke("WGetCamera", new object[] {
                        cameraid});
            // The reference cast passes a null through unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetCameraAsync(int cameraid) {
            this.WGetCameraAsync(cameraid, null);
        }
        
        /// <remarks/>
        public void WGetCameraAsync(int cameraid, object userState) {
            // The camera callback delegate is cached after the first asynchronous call.
            if ((this.WGetCameraOperationCompleted == null)) {
                this.WGetCameraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetCameraOperationCompleted);
            }
            // The camera id goes out as the only array element.
            this.InvokeAsync("WGetCamera", new object[] {
                        cameraid}, this.WGetCameraOperationCompleted, userState);
        }
        
        private void OnWGetCameraOperationCompleted(object arg) {
            // The event fires only when at least one handler is attached.
            if ((this.WGetCameraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WGetCameraCompleted(this, new WGetCameraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetIntersectionsFromDetectionUnit", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetIntersectionsFromDetectionUnit(int detectionUnitId) {
            // Sends a detection unit id and expects an array of ints in reply.
            object[] results = this.Invoke("GetIntersectionsFromDetectionUnit", new object[] {
                        detectionUnitId});
            // Casting to int[] is a reference conversion, so a null element yields a null array
            // rather than an exception, while an element of another type throws
            // InvalidCastException.
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void GetIntersectionsFromDetectionUnitAsync(int detectionUnitId) {
            // Forwards the id with a null userState.
            this.GetIntersectionsFromDetectionUnitAsync(detectionUnitId, null);
        }
        
        /// <remarks/>
        public void GetIntersectionsFromDetectionUnitAsync(int detectionUnitId, object userState) {
            // Stores a delegate to OnGetIntersectionsFromDetectionUnitOperationCompleted on first
            // use, so later calls share it.
            if ((this.GetIntersectionsFromDetectionUnitOperationCompleted == null)) {
                this.GetIntersectionsFromDetectionUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIntersectionsFromDetectionUnitOperationCompleted);
            }
            // Starts the lookup in the background, and the int array reaches callers through the
            // completion callback rather than as a return value.
            this.InvokeAsync("GetIntersectionsFromDetectionUnit", new object[] {
                        detectionUnitId}, this.GetIntersectionsFromDetectionUnitOperationCompleted, userState);
        }
    }
}

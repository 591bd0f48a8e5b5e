/*
 * Exposes operations of a remote SOAP topology service to the desktop app, each callable either
 * blocking or with a completion event. Operations share one shape. The synchronous method packs
 * its arguments into an object array in declaration order, calls Invoke and casts the first
 * returned element. The short Async overload forwards with a null user state. The full Async
 * overload lazily creates a cached SendOrPostCallback and passes it to InvokeAsync. A private
 * On…OperationCompleted handler turns the raw InvokeCompletedEventArgs into an operation-specific
 * event. Most operations return a DataTable; GetControllerAreaID and GetDeviceArea return an int,
 * and Layers_GetBackgroundColor returns a string.
 */
namespace WebDesktopApp.WS_Topology {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    /// <remarks/>
    public partial class WS_Topology2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Runs when an asynchronous Layers_GetRoadsideUnits call ends. The argument is typed
        /// object because SendOrPostCallback takes object, but it carries the completion record the
        /// base class built for that call.
        /// </summary>
        private void OnLayers_GetRoadsideUnitsOperationCompleted(object arg) {
            // With no subscriber, the finished call's outcome is dropped without notice, and that
            // includes any error. The check also avoids building event args that nobody would
            // read.
            if ((this.Layers_GetRoadsideUnitsCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs, so this cast matches
                // what arrives when the call was started through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. A handler has
                // to look at Error and Cancelled before trusting Results, and can use UserState to
                // match this event to the call that started it.
                this.Layers_GetRoadsideUnitsCompleted(this, new Layers_GetRoadsideUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerAreaID", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetControllerAreaID(string sControllerID) {
            // Blocks the calling thread until the service answers or the client's timeout elapses;
            // a SOAP fault or transport failure comes out as an exception, not as a return value.
            // The string must equal this method's name, because Invoke finds the SOAP action and
            // parameter mapping through the attribute on the method of that name.
            object[] results = this.Invoke("GetControllerAreaID", new object[] {
                        sControllerID});
            // A wrapped response yields one output, so only index 0 is read. It arrives as a boxed
            // int, and the cast unboxes it; for example, a boxed 7 is returned as 7.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerAreaIDAsync(string sControllerID) {
            // A null user state means this call cannot be singled out later by token, either when
            // matching completion events or through CancelAsync.
            this.GetControllerAreaIDAsync(sControllerID, null);
        }
        
        /// <remarks/>
        public void GetControllerAreaIDAsync(string sControllerID, object userState) {
            // The completion delegate is created on the first asynchronous call and kept in the
            // field, so later calls on this instance reuse one delegate instead of allocating a
            // new one each time.
            if ((this.GetControllerAreaIDOperationCompleted == null)) {
                // Points the delegate at the private handler below, which turns the untyped
                // completion into the GetControllerAreaIDCompleted event.
                this.GetControllerAreaIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerAreaIDOperationCompleted);
            }
            // Returns at once while the request runs in the background. When it ends, the base
            // class posts the cached delegate through the synchronization context that was current
            // here, so in a UI app the handler runs on the thread that started the call.
            this.InvokeAsync("GetControllerAreaID", new object[] {
                        sControllerID}, this.GetControllerAreaIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetControllerAreaID; sender becomes this proxy, so one handler can
        /// serve several proxy instances and still know which one finished.
        /// </summary>
        private void OnGetControllerAreaIDOperationCompleted(object arg) {
            // Subscribing after the call has ended does not replay the result; only handlers
            // present at this moment are notified.
            if ((this.GetControllerAreaIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome in GetControllerAreaIDCompletedEventArgs, so subscribers get a
                // type specific to this operation rather than the shared base record.
                this.GetControllerAreaIDCompleted(this, new GetControllerAreaIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/Layers_GetBackgroundColor", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Layers_GetBackgroundColor(string sIntersectionId) {
            // No argument checks happen on the client; whatever sIntersectionId holds, null
            // included, goes to the serializer as is.
            object[] results = this.Invoke("Layers_GetBackgroundColor", new object[] {
                        sIntersectionId});
            // A plain reference cast of the first output; the color text is not parsed or
            // validated on the client, so callers receive exactly what the service sent.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Layers_GetBackgroundColorAsync(string sIntersectionId) {
            // Forwards with a null token, which is enough when the handler does not need to know
            // which of several concurrent calls ended.
            this.Layers_GetBackgroundColorAsync(sIntersectionId, null);
        }
        
        /// <remarks/>
        public void Layers_GetBackgroundColorAsync(string sIntersectionId, object userState) {
            // The same lazy-cache rule as the other operations applies: this field stays null
            // until the first async call of this operation on this instance.
            if ((this.Layers_GetBackgroundColorOperationCompleted == null)) {
                this.Layers_GetBackgroundColorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLayers_GetBackgroundColorOperationCompleted);
            }
            // The operation name and the order of the argument array must line up with the
            // synchronous method above, because the base class maps them onto that method's SOAP
            // description.
            this.InvokeAsync("Layers_GetBackgroundColor", new object[] {
                        sIntersectionId}, this.Layers_GetBackgroundColorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for Layers_GetBackgroundColor; it is reached only through the delegate
        /// cached in Layers_GetBackgroundColorOperationCompleted.
        /// </summary>
        private void OnLayers_GetBackgroundColorOperationCompleted(object arg) {
            // An error raised by the remote call is not thrown here; it travels inside the event
            // args, so it is lost when nobody has subscribed.
            if ((this.Layers_GetBackgroundColorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the original UserState object by reference, so a token
                // passed to the Async overload comes back as the same instance.
                this.Layers_GetBackgroundColorCompleted(this, new Layers_GetBackgroundColorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDeviceArea", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDeviceArea(int deviceID, string deviceType) {
            // Arguments go in declaration order, deviceID then deviceType. Reordering the array
            // would mismatch the parameter mapping of the SOAP description.
            object[] results = this.Invoke("GetDeviceArea", new object[] {
                        deviceID,
                        deviceType});
            // Like GetControllerAreaID, the single int output is unboxed from index 0; no sentinel
            // value is checked for on the client.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDeviceAreaAsync(int deviceID, string deviceType) {
            // The shorter overload exists only to supply the null user state; both overloads share
            // the same cached delegate and handler.
            this.GetDeviceAreaAsync(deviceID, deviceType, null);
        }
        
        /// <remarks/>
        public void GetDeviceAreaAsync(int deviceID, string deviceType, object userState) {
            // Calls made before this first assignment cannot exist, because the field is set right
            // here, before InvokeAsync ever sees it.
            if ((this.GetDeviceAreaOperationCompleted == null)) {
                this.GetDeviceAreaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceAreaOperationCompleted);
            }
            // The arguments are boxed into the array in the same order as in GetDeviceArea, so
            // both paths send identical requests.
            this.InvokeAsync("GetDeviceArea", new object[] {
                        deviceID,
                        deviceType}, this.GetDeviceAreaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetDeviceArea; the results array it forwards has the same layout
        /// that the synchronous method reads at index 0.
        /// </summary>
        private void OnGetDeviceAreaOperationCompleted(object arg) {
            if ((this.GetDeviceAreaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Sender is this proxy, and the typed args give handlers a GetDeviceArea-specific
                // wrapper over Results, Error, Cancelled and UserState.
                this.GetDeviceAreaCompleted(this, new GetDeviceAreaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAreasByType", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAreasByType(int areaType) {
            // The whole table is built from the response before this returns, so the time spent
            // blocking grows with the number of rows the service sends.
            object[] results = this.Invoke("GetAreasByType", new object[] {
                        areaType});
            // The DataTable is a new object built from the response and belongs to the caller;
            // edits to it stay local, since nothing here sends it back.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetAreasByTypeAsync(int areaType) {
            // The null user state is forwarded explicitly, so the short and full overloads behave
            // the same apart from the token.
            this.GetAreasByTypeAsync(areaType, null);
        }
        
        /// <remarks/>
        public void GetAreasByTypeAsync(int areaType, object userState) {
            // The cache is per proxy instance; a second WS_Topology2 instance builds its own
            // delegate on its first call.
            if ((this.GetAreasByTypeOperationCompleted == null)) {
                this.GetAreasByTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAreasByTypeOperationCompleted);
            }
            // areaType is sent as the only wrapped element; its meaning is decided by the service,
            // not checked here.
            this.InvokeAsync("GetAreasByType", new object[] {
                        areaType}, this.GetAreasByTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for GetAreasByType; Results holds the deserialized table when the call
        /// succeeded.
        /// </summary>
        private void OnGetAreasByTypeOperationCompleted(object arg) {
            if ((this.GetAreasByTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passing Error and Cancelled through lets handlers tell a failed or cancelled
                // fetch apart from a table that simply has no rows.
                this.GetAreasByTypeCompleted(this, new GetAreasByTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetControllers(int userId, int areaId) {
            // userId and areaId are both int, so swapping them in this array would not fail at
            // serialization. For example, userId 5 and areaId 9 would silently be sent as userId 9
            // and areaId 5.
            object[] results = this.Invoke("WGetControllers", new object[] {
                        userId,
                        areaId});
            // Returned as DataTable with no schema check on the client; the columns are whatever
            // the service's response defines.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetControllersAsync(int userId, int areaId) {
            this.WGetControllersAsync(userId, areaId, null);
        }
        
        /// <remarks/>
        public void WGetControllersAsync(int userId, int areaId, object userState) {
            // Each operation has its own cached delegate field, so WGetControllers completions
            // never reach the AppWGetControllers handler.
            if ((this.WGetControllersOperationCompleted == null)) {
                this.WGetControllersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetControllersOperationCompleted);
            }
            // Uses the same argument order as the synchronous WGetControllers, so a table fetched
            // either way comes from the same request.
            this.InvokeAsync("WGetControllers", new object[] {
                        userId,
                        areaId}, this.WGetControllersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetControllers; it fires once per InvokeAsync call that reaches
        /// completion.
        /// </summary>
        private void OnWGetControllersOperationCompleted(object arg) {
            if ((this.WGetControllersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args carry the deserialized table inside Results, next to any error.
                this.WGetControllersCompleted(this, new WGetControllersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AppWGetControllers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable AppWGetControllers(int userId, int areaId) {
            // Same arguments and return type as WGetControllers, but a separate remote operation
            // and SOAP action; which table comes back depends on the operation chosen, not on the
            // parameters.
            object[] results = this.Invoke("AppWGetControllers", new object[] {
                        userId,
                        areaId});
            // The cast takes index 0 only, and the shape of the table is set by the
            // AppWGetControllers operation on the server.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void AppWGetControllersAsync(int userId, int areaId) {
            // Forwards with a null token to the full overload, which owns the lazy delegate setup.
            this.AppWGetControllersAsync(userId, areaId, null);
        }
        
        /// <remarks/>
        public void AppWGetControllersAsync(int userId, int areaId, object userState) {
            // This is a separate cache from WGetControllersOperationCompleted, even though the two
            // operations have identical signatures.
            if ((this.AppWGetControllersOperationCompleted == null)) {
                this.AppWGetControllersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAppWGetControllersOperationCompleted);
            }
            // The operation name string here is what tells this call apart from
            // WGetControllersAsync on the wire.
            this.InvokeAsync("AppWGetControllers", new object[] {
                        userId,
                        areaId}, this.AppWGetControllersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for AppWGetControllers; it raises its own event, so WGetControllers
        /// subscribers are not notified.
        /// </summary>
        private void OnAppWGetControllersOperationCompleted(object arg) {
            if ((this.AppWGetControllersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded, wrapped in
                // AppWGetControllersCompletedEventArgs.
                this.AppWGetControllersCompleted(this, new AppWGetControllersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetRoadsideUnitsByControllerId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetRoadsideUnitsByControllerId(int userId, int areaId, int controllerId) {
            // Three int arguments in the order userId, areaId, controllerId; as with the other int
            // pairs, a swap here goes unnoticed at serialization and changes the query silently.
            object[] results = this.Invoke("WGetRoadsideUnitsByControllerId", new object[] {
                        userId,
                        areaId,
                        controllerId});
            // Returns the table for the given controller; an id with no matching rows still comes
            // back as whatever the service serializes, with no client-side check.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetRoadsideUnitsByControllerIdAsync(int userId, int areaId, int controllerId) {
            // The null user state is the only difference from the full overload.
            this.WGetRoadsideUnitsByControllerIdAsync(userId, areaId, controllerId, null);
        }
        
        /// <remarks/>
        public void WGetRoadsideUnitsByControllerIdAsync(int userId, int areaId, int controllerId, object userState) {
            // The delegate is lazily cached as for every operation; concurrent calls share it and
            // are told apart only by userState.
            if ((this.WGetRoadsideUnitsByControllerIdOperationCompleted == null)) {
                this.WGetRoadsideUnitsByControllerIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetRoadsideUnitsByControllerIdOperationCompleted);
            }
            // Same three-int argument order as the synchronous method, so the async path sends the
            // same request.
            this.InvokeAsync("WGetRoadsideUnitsByControllerId", new object[] {
                        userId,
                        areaId,
                        controllerId}, this.WGetRoadsideUnitsByControllerIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetRoadsideUnitsByControllerId, posted through the context captured
        /// when the call started.
        /// </summary>
        private void OnWGetRoadsideUnitsByControllerIdOperationCompleted(object arg) {
            if ((this.WGetRoadsideUnitsByControllerIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the raw outcome; sender is this proxy.
                this.WGetRoadsideUnitsByControllerIdCompleted(this, new WGetRoadsideUnitsByControllerIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetRoadsideUnits", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetRoadsideUnits(int userId, int areaId) {
            // The area-wide counterpart of WGetRoadsideUnitsByControllerId: it takes no
            // controllerId, and the two ints go in userId, areaId order.
            object[] results = this.Invoke("WGetRoadsideUnits", new object[] {
                        userId,
                        areaId});
            // Index 0 holds the only output of the wrapped response, cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetRoadsideUnitsAsync(int userId, int areaId) {
            this.WGetRoadsideUnitsAsync(userId, areaId, null);
        }
        
        /// <remarks/>
        public void WGetRoadsideUnitsAsync(int userId, int areaId, object userState) {
            // The field remains null until this operation is first called asynchronously.
            if ((this.WGetRoadsideUnitsOperationCompleted == null)) {
                this.WGetRoadsideUnitsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetRoadsideUnitsOperationCompleted);
            }
            // The arguments are boxed in declaration order into a fresh array for each call.
            this.InvokeAsync("WGetRoadsideUnits", new object[] {
                        userId,
                        areaId}, this.WGetRoadsideUnitsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetRoadsideUnits; it raises the event only when someone is
        /// subscribed.
        /// </summary>
        private void OnWGetRoadsideUnitsOperationCompleted(object arg) {
            if ((this.WGetRoadsideUnitsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the four completion values unchanged inside
                // WGetRoadsideUnitsCompletedEventArgs.
                this.WGetRoadsideUnitsCompleted(this, new WGetRoadsideUnitsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetRoadsideUnitsMC", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetRoadsideUnitsMC(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Because of IsNullable=true, a null dFrom or dTo is written as an element marked
            // xsi:nil instead of being left out. For example, dFrom null with dTo set sends a nil
            // dFrom element and a dated dTo element; how the service reads nil is up to the
            // service.
            object[] results = this.Invoke("WGetRoadsideUnitsMC", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo});
            // The output is cast to DataTable from index 0 with no client-side filtering by the
            // date range.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetRoadsideUnitsMCAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // Nullable dates pass through unchanged, so null keeps meaning nil on the wire in the
            // async path too.
            this.WGetRoadsideUnitsMCAsync(userId, areaId, dFrom, dTo, null);
        }
        
        /// <remarks/>
        public void WGetRoadsideUnitsMCAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // Lazy setup of the shared completion delegate for this operation.
            if ((this.WGetRoadsideUnitsMCOperationCompleted == null)) {
                this.WGetRoadsideUnitsMCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetRoadsideUnitsMCOperationCompleted);
            }
            // The boxed Nullable values go into the array as null or as a boxed DateTime, which
            // the serializer maps to nil or to a date element.
            this.InvokeAsync("WGetRoadsideUnitsMC", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetRoadsideUnitsMCOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetRoadsideUnitsMC.
        /// </summary>
        private void OnWGetRoadsideUnitsMCOperationCompleted(object arg) {
            if ((this.WGetRoadsideUnitsMCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must check Error before using Results, because a failed call still
                // raises this event.
                this.WGetRoadsideUnitsMCCompleted(this, new WGetRoadsideUnitsMCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetParkingHouses", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetParkingHouses(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Same four-argument shape and nil handling for null dates as WGetRoadsideUnitsMC,
            // sent to the WGetParkingHouses operation.
            object[] results = this.Invoke("WGetParkingHouses", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo});
            // Returns the caller-owned table built from the response.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetParkingHousesAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // Short overload that fills in a null user state.
            this.WGetParkingHousesAsync(userId, areaId, dFrom, dTo, null);
        }
        
        /// <remarks/>
        public void WGetParkingHousesAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // Built once per proxy instance, then reused for every later WGetParkingHousesAsync
            // call.
            if ((this.WGetParkingHousesOperationCompleted == null)) {
                this.WGetParkingHousesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetParkingHousesOperationCompleted);
            }
            // The argument order must match the synchronous signature: userId, areaId, dFrom, dTo.
            this.InvokeAsync("WGetParkingHouses", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetParkingHousesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetParkingHouses.
        /// </summary>
        private void OnWGetParkingHousesOperationCompleted(object arg) {
            if ((this.WGetParkingHousesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap Results together with the error, cancellation and token.
                this.WGetParkingHousesCompleted(this, new WGetParkingHousesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetServiceRequest", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetServiceRequest(int userId, int areaId, string statusId) {
            // statusId is sent as a string, not a number; no format is checked on the client
            // before sending.
            object[] results = this.Invoke("WGetServiceRequest", new object[] {
                        userId,
                        areaId,
                        statusId});
            // Index 0 holds the table, cast without checking.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetServiceRequestAsync(int userId, int areaId, string statusId) {
            // Forwards with a null token.
            this.WGetServiceRequestAsync(userId, areaId, statusId, null);
        }
        
        /// <remarks/>
        public void WGetServiceRequestAsync(int userId, int areaId, string statusId, object userState) {
            // Lazily caches the completion delegate, as for every other operation.
            if ((this.WGetServiceRequestOperationCompleted == null)) {
                this.WGetServiceRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetServiceRequestOperationCompleted);
            }
            // Three arguments, boxed in declaration order into the request array.
            this.InvokeAsync("WGetServiceRequest", new object[] {
                        userId,
                        areaId,
                        statusId}, this.WGetServiceRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetServiceRequest, the single-status variant, as distinct from the
        /// date-ranged WGetServiceRequests.
        /// </summary>
        private void OnWGetServiceRequestOperationCompleted(object arg) {
            if ((this.WGetServiceRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises WGetServiceRequestCompleted with the forwarded values.
                this.WGetServiceRequestCompleted(this, new WGetServiceRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetParkingSigns", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetParkingSigns(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Takes the same user, area and nillable date-range arguments as the other
            // date-filtered listings.
            object[] results = this.Invoke("WGetParkingSigns", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo});
            // The result is cast to DataTable from the single wrapped output.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetParkingSignsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // The short overload supplies a null user state.
            this.WGetParkingSignsAsync(userId, areaId, dFrom, dTo, null);
        }
        
        /// <remarks/>
        public void WGetParkingSignsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // The field caches the delegate after the first asynchronous call.
            if ((this.WGetParkingSignsOperationCompleted == null)) {
                this.WGetParkingSignsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetParkingSignsOperationCompleted);
            }
            // The array order mirrors the synchronous WGetParkingSigns, so both paths produce the
            // same request.
            this.InvokeAsync("WGetParkingSigns", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetParkingSignsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetParkingSigns.
        /// </summary>
        private void OnWGetParkingSignsOperationCompleted(object arg) {
            if ((this.WGetParkingSignsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome as WGetParkingSignsCompletedEventArgs.
                this.WGetParkingSignsCompleted(this, new WGetParkingSignsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetServiceRequests", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetServiceRequests(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo, string sCaller) {
            // Five arguments: the date-range set plus sCaller, which goes last as a plain string;
            // null dates are sent as nil elements.
            object[] results = this.Invoke("WGetServiceRequests", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        sCaller});
            // The single output at index 0 is the table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetServiceRequestsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string sCaller) {
            // Forwards all five arguments with a null user state.
            this.WGetServiceRequestsAsync(userId, areaId, dFrom, dTo, sCaller, null);
        }
        
        /// <remarks/>
        public void WGetServiceRequestsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string sCaller, object userState) {
            // One delegate per proxy instance serves all calls of this operation.
            if ((this.WGetServiceRequestsOperationCompleted == null)) {
                this.WGetServiceRequestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetServiceRequestsOperationCompleted);
            }
            // sCaller must stay in fifth position to match the synchronous signature.
            this.InvokeAsync("WGetServiceRequests", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        sCaller}, this.WGetServiceRequestsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetServiceRequests.
        /// </summary>
        private void OnWGetServiceRequestsOperationCompleted(object arg) {
            if ((this.WGetServiceRequestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled reach handlers alongside Results.
                this.WGetServiceRequestsCompleted(this, new WGetServiceRequestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetCameras", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetCameras(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo, string sCaller, int cameraID) {
            // The longest argument list in this set: the date-range set, sCaller, then cameraID
            // last. The int and string slots differ in type, but userId, areaId and cameraID are
            // all int, so their order matters silently.
            object[] results = this.Invoke("WGetCameras", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        sCaller,
                        cameraID});
            // Index 0 is cast to DataTable with no filtering by cameraID on the client.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetCamerasAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string sCaller, int cameraID) {
            // Forwards six arguments plus a null user state.
            this.WGetCamerasAsync(userId, areaId, dFrom, dTo, sCaller, cameraID, null);
        }
        
        /// <remarks/>
        public void WGetCamerasAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, string sCaller, int cameraID, object userState) {
            // The completion delegate is lazily cached for this operation.
            if ((this.WGetCamerasOperationCompleted == null)) {
                this.WGetCamerasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetCamerasOperationCompleted);
            }
            // Boxes the six arguments in the same order as WGetCameras.
            this.InvokeAsync("WGetCameras", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo,
                        sCaller,
                        cameraID}, this.WGetCamerasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetCameras.
        /// </summary>
        private void OnWGetCamerasOperationCompleted(object arg) {
            if ((this.WGetCamerasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four completion values in WGetCamerasCompletedEventArgs.
                this.WGetCamerasCompleted(this, new WGetCamerasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetDetectionUnitsMV", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetDetectionUnitsMV(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Same date-filtered shape as the other listings, with null dates sent as nil, aimed
            // at WGetDetectionUnitsMV.
            object[] results = this.Invoke("WGetDetectionUnitsMV", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo});
            // Returns the deserialized table from the single output.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetDetectionUnitsMVAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // The short overload with a null token.
            this.WGetDetectionUnitsMVAsync(userId, areaId, dFrom, dTo, null);
        }
        
        /// <remarks/>
        public void WGetDetectionUnitsMVAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // The delegate is created on first use and reused afterwards.
            if ((this.WGetDetectionUnitsMVOperationCompleted == null)) {
                this.WGetDetectionUnitsMVOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetDetectionUnitsMVOperationCompleted);
            }
            // Argument order: userId, areaId, dFrom, dTo.
            this.InvokeAsync("WGetDetectionUnitsMV", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetDetectionUnitsMVOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetDetectionUnitsMV.
        /// </summary>
        private void OnWGetDetectionUnitsMVOperationCompleted(object arg) {
            if ((this.WGetDetectionUnitsMVCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the forwarded values.
                this.WGetDetectionUnitsMVCompleted(this, new WGetDetectionUnitsMVCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetParkingSignDisplay", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetParkingSignDisplay(int parkingsignId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> MeasureTime) {
            // Identified by parkingsignId alone, with no user or area; a null MeasureTime is sent
            // as an xsi:nil element because of IsNullable=true.
            object[] results = this.Invoke("WGetParkingSignDisplay", new object[] {
                        parkingsignId,
                        MeasureTime});
            // The cast takes index 0 and applies no check on row count.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetParkingSignDisplayAsync(int parkingsignId, System.Nullable<System.DateTime> MeasureTime) {
            // Forwards with a null user state.
            this.WGetParkingSignDisplayAsync(parkingsignId, MeasureTime, null);
        }
        
        /// <remarks/>
        public void WGetParkingSignDisplayAsync(int parkingsignId, System.Nullable<System.DateTime> MeasureTime, object userState) {
            // Lazily caches the completion delegate.
            if ((this.WGetParkingSignDisplayOperationCompleted == null)) {
                this.WGetParkingSignDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetParkingSignDisplayOperationCompleted);
            }
            // Two arguments in declaration order, parkingsignId then MeasureTime.
            this.InvokeAsync("WGetParkingSignDisplay", new object[] {
                        parkingsignId,
                        MeasureTime}, this.WGetParkingSignDisplayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for WGetParkingSignDisplay.
        /// </summary>
        private void OnWGetParkingSignDisplayOperationCompleted(object arg) {
            if ((this.WGetParkingSignDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome in WGetParkingSignDisplayCompletedEventArgs.
                this.WGetParkingSignDisplayCompleted(this, new WGetParkingSignDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/WGetAllEnvironmentSensors", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable WGetAllEnvironmentSensors(int userId, int areaId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            // Date-filtered listing with the usual nil handling for null dates, sent to
            // WGetAllEnvironmentSensors.
            object[] results = this.Invoke("WGetAllEnvironmentSensors", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo});
            // Index 0 is cast to the caller-owned DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void WGetAllEnvironmentSensorsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            // Supplies a null user state to the full overload.
            this.WGetAllEnvironmentSensorsAsync(userId, areaId, dFrom, dTo, null);
        }
        
        /// <remarks/>
        public void WGetAllEnvironmentSensorsAsync(int userId, int areaId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            // The field is set on the first asynchronous call of this operation and kept
            // afterwards.
            if ((this.WGetAllEnvironmentSensorsOperationCompleted == null)) {
                this.WGetAllEnvironmentSensorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWGetAllEnvironmentSensorsOperationCompleted);
            }
            // Concurrent calls of this operation share the cached delegate, so only the userState
            // passed here lets a handler tell them apart.
            this.InvokeAsync("WGetAllEnvironmentSensors", new object[] {
                        userId,
                        areaId,
                        dFrom,
                        dTo}, this.WGetAllEnvironmentSensorsOperationCompleted, userState);
        }
    }
    
}

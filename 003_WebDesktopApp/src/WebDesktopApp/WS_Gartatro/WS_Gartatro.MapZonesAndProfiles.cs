/*
 * Calls remote SOAP operations about map arcs, map zones, road names, area geometry, path data,
 * profiles and planning intervals, each offered as a blocking call and as an event-based
 * asynchronous call. A blocking method packs its arguments into an object array in the operation's
 * parameter order, passes it with the operation name to the base protocol's Invoke, and casts the
 * first element of the returned array to its declared result type. An asynchronous overload
 * without userState forwards null to the overload that takes one. That overload creates the
 * operation's completion callback on first use, keeps it in a field and hands it to InvokeAsync.
 * When the reply arrives, the matching private On...OperationCompleted method wraps the outcome in
 * an operation-specific args object and raises the operation's Completed event if anyone has
 * subscribed.
 */
namespace WebDesktopApp.WS_Gartatro {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the filtered arc query without blocking: the method returns once the request is
        /// queued, and the outcome arrives later through GetFilteredMapArcsCompleted. The userState
        /// value comes back unchanged in the completion args, so a caller that issues several
        /// queries can match each reply to its request.
        /// </summary>
        public void GetFilteredMapArcsAsync(int pageNum, int rowsPerPage, int startRowNumber, string filterTxt, string[] sFilters, string[] sSorters, string arcType, object userState) {
            // The callback delegate is built on the first asynchronous call of this operation on
            // this proxy instance and kept in the field, so later calls reuse the same
            // SendOrPostCallback.
            if ((this.GetFilteredMapArcsOperationCompleted == null)) {
                this.GetFilteredMapArcsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilteredMapArcsOperationCompleted);
            }
            // The operation name must match the proxy method that carries this operation's SOAP
            // attribute, because the base class looks up the binding metadata by that name. The
            // array must list the values in that method's parameter order, because values are
            // mapped to parameters by position.
            this.InvokeAsync("GetFilteredMapArcs", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        filterTxt,
                        sFilters,
                        sSorters,
                        arcType}, this.GetFilteredMapArcsOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync calls this on the synchronization context that was current when the call
        /// started, such as the UI thread of a desktop app, so handlers can update UI state without
        /// marshalling.
        /// </summary>
        private void OnGetFilteredMapArcsOperationCompleted(object arg) {
            // With no subscriber the reply, including any error, is dropped, and the check also
            // avoids invoking a null event.
            if ((this.GetFilteredMapArcsCompleted != null)) {
                // The base class passes InvokeCompletedEventArgs to callbacks registered through
                // InvokeAsync, and this callback is registered only there, so the cast matches
                // what arrives.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are all passed to the typed args object.
                // A failed or cancelled call carries no reply data, so handlers should check Error
                // and Cancelled before reading the result.
                this.GetFilteredMapArcsCompleted(this, new GetFilteredMapArcsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The first argument is sent as the SOAPAction header. The request and response elements
        /// are qualified with the given namespace. Literal serializes parameters by plain XML
        /// schema rules, and Wrapped places them as child elements of one element named after the
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapArcsByBoundsCount", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapArcsByBoundsCount(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter) {
            // Invoke blocks the calling thread for the whole HTTP round trip. A SOAP fault from
            // the service surfaces here as a SoapException and a transport failure as a
            // WebException, both thrown to the caller. The four coordinates and the filters are
            // sent as given, with no range or null checks in this proxy.
            object[] results = this.Invoke("GetMapArcsByBoundsCount", new object[] {
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter});
            // The returned array holds the return value first, followed by any out parameters.
            // This operation has none, so only index 0 is read. The result is typed as a DataTable
            // rather than a number, so callers must read the count from the table's contents.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so completion handlers receive null as UserState and can't use
        /// it to tell overlapping calls of this operation apart.
        /// </summary>
        public void GetMapArcsByBoundsCountAsync(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter) {
            this.GetMapArcsByBoundsCountAsync(x1, y1, x2, y2, roadNameFilter, fieldsToFilter, null);
        }
        
        /// <summary>
        /// Same round trip as the blocking version, but the result or exception is delivered later
        /// through GetMapArcsByBoundsCountCompleted instead of being returned or thrown here.
        /// </summary>
        public void GetMapArcsByBoundsCountAsync(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, object userState) {
            // The callback is created once per proxy instance; later calls find the field set and
            // skip this step.
            if ((this.GetMapArcsByBoundsCountOperationCompleted == null)) {
                this.GetMapArcsByBoundsCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMapArcsByBoundsCountOperationCompleted);
            }
            // The values are in the same order as the blocking method's parameters; reordering
            // them would put values under the wrong parameter elements.
            this.InvokeAsync("GetMapArcsByBoundsCount", new object[] {
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter}, this.GetMapArcsByBoundsCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when the asynchronous call began and turns the untyped
        /// completion data into GetMapArcsByBoundsCountCompletedEventArgs.
        /// </summary>
        private void OnGetMapArcsByBoundsCountOperationCompleted(object arg) {
            // If nobody has subscribed, the count result is discarded without notice.
            if ((this.GetMapArcsByBoundsCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel with the results, so a handler sees a failure as data
                // rather than as a thrown exception.
                this.GetMapArcsByBoundsCountCompleted(this, new GetMapArcsByBoundsCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The paging values, bounds, filters and sort settings are all sent unchanged. This proxy
        /// does no range checking on pageNum, rowsPerPage or startRowNumber, and doesn't check what
        /// sorter or sortDirection contain.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapZonesByBounds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapZonesByBounds(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string sorter, string sortDirection) {
            // Eleven values in the exact order of the signature. Swapping two entries of the same
            // type, for example x1 with y1 or sorter with sortDirection, would still serialize
            // without error but send the values under the wrong names.
            object[] results = this.Invoke("GetMapZonesByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter,
                        sorter,
                        sortDirection});
            // The first element is the operation's return value, cast to DataTable. An empty page
            // comes back as whatever the service returns; the proxy adds no default.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the full overload.
        /// </summary>
        public void GetMapZonesByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string sorter, string sortDirection) {
            // Null userState means completion handlers can't distinguish this call from other
            // overlapping zone queries by state.
            this.GetMapZonesByBoundsAsync(pageNum, rowsPerPage, startRowNumber, x1, y1, x2, y2, roadNameFilter, fieldsToFilter, sorter, sortDirection, null);
        }
        
        /// <summary>
        /// Queues the zone query and returns at once. The page of zones or the error arrives
        /// through GetMapZonesByBoundsCompleted, with userState handed back so the caller can match
        /// reply to request.
        /// </summary>
        public void GetMapZonesByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string sorter, string sortDirection, object userState) {
            // Built on the first asynchronous zone query and then shared by every later call on
            // this instance.
            if ((this.GetMapZonesByBoundsOperationCompleted == null)) {
                this.GetMapZonesByBoundsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMapZonesByBoundsOperationCompleted);
            }
            // Same eleven values in the same order as the blocking call, plus the shared callback
            // and the caller's state.
            this.InvokeAsync("GetMapZonesByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter,
                        sorter,
                        sortDirection}, this.GetMapZonesByBoundsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion data into GetMapZonesByBoundsCompletedEventArgs and
        /// raises the event on the caller's original context.
        /// </summary>
        private void OnGetMapZonesByBoundsOperationCompleted(object arg) {
            // No subscriber means the page of zones, or any error, is lost.
            if ((this.GetMapZonesByBoundsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMapZonesByBoundsCompleted(this, new GetMapZonesByBoundsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same bounds and filter arguments as the arc count operation, but the
        /// SOAPAction and wrapper element name differ. Each therefore reaches a separate service
        /// operation even though the signatures match.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapZonesByBoundsCount", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapZonesByBoundsCount(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter) {
            // Six values in signature order; the four floats come first, so a mix-up among them
            // changes the queried bounds without any error.
            object[] results = this.Invoke("GetMapZonesByBoundsCount", new object[] {
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter});
            // The result is cast to DataTable, so callers must get the count out of the returned
            // table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetMapZonesByBoundsCountAsync(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter) {
            this.GetMapZonesByBoundsCountAsync(x1, y1, x2, y2, roadNameFilter, fieldsToFilter, null);
        }
        
        /// <summary>
        /// Non-blocking form of the zone count; the result is delivered through
        /// GetMapZonesByBoundsCountCompleted together with the given userState.
        /// </summary>
        public void GetMapZonesByBoundsCountAsync(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, object userState) {
            // Created once and kept, so every zone count call on this proxy shares one callback.
            if ((this.GetMapZonesByBoundsCountOperationCompleted == null)) {
                this.GetMapZonesByBoundsCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMapZonesByBoundsCountOperationCompleted);
            }
            // Same order as the blocking call; the base class maps entries to parameters by
            // position.
            this.InvokeAsync("GetMapZonesByBoundsCount", new object[] {
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter}, this.GetMapZonesByBoundsCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class when the zone count request finishes, successfully or not.
        /// </summary>
        private void OnGetMapZonesByBoundsCountOperationCompleted(object arg) {
            // Without a subscriber the result is dropped.
            if ((this.GetMapZonesByBoundsCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the untyped results, error, cancellation flag and user state into the
                // operation's own args type for handlers.
                this.GetMapZonesByBoundsCountCompleted(this, new GetMapZonesByBoundsCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a single integer id. The reply is a full DataTable, so callers must cope with any
        /// number of rows, including none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetRoadName", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRoadName(int arcId) {
            // A one-element array, because the operation has exactly one parameter.
            object[] results = this.Invoke("GetRoadName", new object[] {
                        arcId});
            // Only the return value at index 0 exists, since there are no out parameters.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetRoadNameAsync(int arcId) {
            this.GetRoadNameAsync(arcId, null);
        }
        
        /// <summary>
        /// Queues the road name lookup. The table or error arrives through GetRoadNameCompleted,
        /// carrying the userState so the reply can be matched to the arcId that was asked for.
        /// </summary>
        public void GetRoadNameAsync(int arcId, object userState) {
            // The callback is built once per instance and reused.
            if ((this.GetRoadNameOperationCompleted == null)) {
                this.GetRoadNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoadNameOperationCompleted);
            }
            this.InvokeAsync("GetRoadName", new object[] {
                        arcId}, this.GetRoadNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetRoadNameCompleted on the context that started the call.
        /// </summary>
        private void OnGetRoadNameOperationCompleted(object arg) {
            // Nothing happens when no handler is attached.
            if ((this.GetRoadNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRoadNameCompleted(this, new GetRoadNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The coordinates are sent as one plain string, and this proxy doesn't check its format.
        /// The reply comes back as a DataTable like the query operations, so callers read the
        /// outcome from the table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CreateAreaGeom", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CreateAreaGeom(string coordinatesString, int areaId, int areaTypeId) {
            // Order matters: the coordinate string first, then the two integer ids. The two ints
            // share a type, so swapping areaId and areaTypeId would go through without error.
            object[] results = this.Invoke("CreateAreaGeom", new object[] {
                        coordinatesString,
                        areaId,
                        areaTypeId});
            // The table returned by the service is passed back unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void CreateAreaGeomAsync(string coordinatesString, int areaId, int areaTypeId) {
            this.CreateAreaGeomAsync(coordinatesString, areaId, areaTypeId, null);
        }
        
        /// <summary>
        /// Queues the area geometry request without blocking; the outcome is delivered through
        /// CreateAreaGeomCompleted.
        /// </summary>
        public void CreateAreaGeomAsync(string coordinatesString, int areaId, int areaTypeId, object userState) {
            // Built on first use and kept for later calls.
            if ((this.CreateAreaGeomOperationCompleted == null)) {
                this.CreateAreaGeomOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAreaGeomOperationCompleted);
            }
            // Same three values in the same order as the blocking call.
            this.InvokeAsync("CreateAreaGeom", new object[] {
                        coordinatesString,
                        areaId,
                        areaTypeId}, this.CreateAreaGeomOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the outcome of the area geometry call to subscribers.
        /// </summary>
        private void OnCreateAreaGeomOperationCompleted(object arg) {
            // With no subscriber, even a failure goes unnoticed by the caller.
            if ((this.CreateAreaGeomCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAreaGeomCompleted(this, new CreateAreaGeomCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fourteen parameters, the longest signature here. The date arrives as a string, so no
        /// DateTime conversion happens and the text is sent as given. Paging, bounds, filters,
        /// sorters and the remaining context strings are also passed unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapArcMeasuresByBounds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapArcMeasuresByBounds(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string mapDate, string context, string dayType, string predictedPeriod, string caller) {
            // All fourteen values follow the signature order. Several adjacent strings share a
            // type (mapDate, context, dayType, predictedPeriod, caller), so a misplaced entry
            // would serialize under the wrong element without any error.
            object[] results = this.Invoke("GetMapArcMeasuresByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        x1,
                        y1,
                        x2,
                        y2,
                        sFilters,
                        sSorters,
                        mapDate,
                        context,
                        dayType,
                        predictedPeriod,
                        caller});
            // The first element of the reply is the return value, cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetMapArcMeasuresByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string mapDate, string context, string dayType, string predictedPeriod, string caller) {
            this.GetMapArcMeasuresByBoundsAsync(pageNum, rowsPerPage, startRowNumber, x1, y1, x2, y2, sFilters, sSorters, mapDate, context, dayType, predictedPeriod, caller, null);
        }
        
        /// <summary>
        /// Non-blocking form; the page of measures or the error arrives through
        /// GetMapArcMeasuresByBoundsCompleted.
        /// </summary>
        public void GetMapArcMeasuresByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string mapDate, string context, string dayType, string predictedPeriod, string caller, object userState) {
            // The completion callback is built once and reused by every later call.
            if ((this.GetMapArcMeasuresByBoundsOperationCompleted == null)) {
                this.GetMapArcMeasuresByBoundsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMapArcMeasuresByBoundsOperationCompleted);
            }
            // Must match the fourteen-value order of the blocking call exactly.
            this.InvokeAsync("GetMapArcMeasuresByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        x1,
                        y1,
                        x2,
                        y2,
                        sFilters,
                        sSorters,
                        mapDate,
                        context,
                        dayType,
                        predictedPeriod,
                        caller}, this.GetMapArcMeasuresByBoundsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data for the measures query and raises its event on the starting
        /// context.
        /// </summary>
        private void OnGetMapArcMeasuresByBoundsOperationCompleted(object arg) {
            // The result is dropped when no handler is attached.
            if ((this.GetMapArcMeasuresByBoundsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMapArcMeasuresByBoundsCompleted(this, new GetMapArcMeasuresByBoundsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The DateTime is serialized as an XML schema dateTime, and its Kind decides the written
        /// form: Utc adds a Z suffix, Local adds the machine's offset and Unspecified adds none.
        /// Callers should therefore set Kind deliberately.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDataForPath_Obs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDataForPath_Obs(string pathID, System.DateTime whenDate) {
            // Path id first, date second, matching the signature.
            object[] results = this.Invoke("GetDataForPath_Obs", new object[] {
                        pathID,
                        whenDate});
            // Cast of the first reply element to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDataForPath_ObsAsync(string pathID, System.DateTime whenDate) {
            this.GetDataForPath_ObsAsync(pathID, whenDate, null);
        }
        
        /// <summary>
        /// Queues the request; the table arrives through GetDataForPath_ObsCompleted along with the
        /// userState.
        /// </summary>
        public void GetDataForPath_ObsAsync(string pathID, System.DateTime whenDate, object userState) {
            // Created once per instance.
            if ((this.GetDataForPath_ObsOperationCompleted == null)) {
                this.GetDataForPath_ObsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataForPath_ObsOperationCompleted);
            }
            this.InvokeAsync("GetDataForPath_Obs", new object[] {
                        pathID,
                        whenDate}, this.GetDataForPath_ObsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDataForPath_ObsCompleted if anyone listens.
        /// </summary>
        private void OnGetDataForPath_ObsOperationCompleted(object arg) {
            // Otherwise the reply is discarded.
            if ((this.GetDataForPath_ObsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataForPath_ObsCompleted(this, new GetDataForPath_ObsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature as GetDataForPath_Obs, with a different SOAPAction and element name.
        /// Calling the wrong one of the pair compiles and runs without error but reaches the other
        /// operation, so the name is the only thing that separates them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDataForPath_Pre", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDataForPath_Pre(string pathID, System.DateTime whenDate) {
            // Path id then date, with the same DateTime Kind behaviour as the sibling operation.
            object[] results = this.Invoke("GetDataForPath_Pre", new object[] {
                        pathID,
                        whenDate});
            // Returns the first reply element as a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDataForPath_PreAsync(string pathID, System.DateTime whenDate) {
            this.GetDataForPath_PreAsync(pathID, whenDate, null);
        }
        
        /// <summary>
        /// Non-blocking form delivering through GetDataForPath_PreCompleted.
        /// </summary>
        public void GetDataForPath_PreAsync(string pathID, System.DateTime whenDate, object userState) {
            // The callback is built on first use.
            if ((this.GetDataForPath_PreOperationCompleted == null)) {
                this.GetDataForPath_PreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataForPath_PreOperationCompleted);
            }
            this.InvokeAsync("GetDataForPath_Pre", new object[] {
                        pathID,
                        whenDate}, this.GetDataForPath_PreOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the request ends, whether it succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void OnGetDataForPath_PreOperationCompleted(object arg) {
            // Skipped entirely when there is no subscriber.
            if ((this.GetDataForPath_PreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataForPath_PreCompleted(this, new GetDataForPath_PreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Nine parameters: bounds, a name filter, field filters and three context strings. Unlike
        /// the paged measures query, it takes no paging or sorting arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapArcMeasuresByBoundsCount", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapArcMeasuresByBoundsCount(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string mapDate, string context, string dayType) {
            // Signature order again; the four float bounds come first, then the six strings and
            // string array.
            object[] results = this.Invoke("GetMapArcMeasuresByBoundsCount", new object[] {
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter,
                        mapDate,
                        context,
                        dayType});
            // The count result is typed as a DataTable, so callers must extract the number from
            // the table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetMapArcMeasuresByBoundsCountAsync(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string mapDate, string context, string dayType) {
            this.GetMapArcMeasuresByBoundsCountAsync(x1, y1, x2, y2, roadNameFilter, fieldsToFilter, mapDate, context, dayType, null);
        }
        
        /// <summary>
        /// Queues the measures count; the outcome comes through
        /// GetMapArcMeasuresByBoundsCountCompleted.
        /// </summary>
        public void GetMapArcMeasuresByBoundsCountAsync(float x1, float y1, float x2, float y2, string roadNameFilter, string[] fieldsToFilter, string mapDate, string context, string dayType, object userState) {
            // The callback is created once per instance.
            if ((this.GetMapArcMeasuresByBoundsCountOperationCompleted == null)) {
                this.GetMapArcMeasuresByBoundsCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMapArcMeasuresByBoundsCountOperationCompleted);
            }
            // The same nine values in the same order as the blocking call.
            this.InvokeAsync("GetMapArcMeasuresByBoundsCount", new object[] {
                        x1,
                        y1,
                        x2,
                        y2,
                        roadNameFilter,
                        fieldsToFilter,
                        mapDate,
                        context,
                        dayType}, this.GetMapArcMeasuresByBoundsCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the measures count outcome to subscribers on the starting context.
        /// </summary>
        private void OnGetMapArcMeasuresByBoundsCountOperationCompleted(object arg) {
            // Drops the result when nothing is subscribed.
            if ((this.GetMapArcMeasuresByBoundsCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMapArcMeasuresByBoundsCountCompleted(this, new GetMapArcMeasuresByBoundsCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends two integer ids; both are ints, so passing them in reverse order would compile and
        /// go unnoticed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetSelectedPOCs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetSelectedPOCs(int scenarioID, int stepcodeID) {
            // scenarioID first, then stepcodeID, as in the signature.
            object[] results = this.Invoke("TSGetSelectedPOCs", new object[] {
                        scenarioID,
                        stepcodeID});
            // Returns the first reply element as a DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void TSGetSelectedPOCsAsync(int scenarioID, int stepcodeID) {
            this.TSGetSelectedPOCsAsync(scenarioID, stepcodeID, null);
        }
        
        /// <summary>
        /// Queues the request; the result comes through TSGetSelectedPOCsCompleted.
        /// </summary>
        public void TSGetSelectedPOCsAsync(int scenarioID, int stepcodeID, object userState) {
            // Built once, then reused.
            if ((this.TSGetSelectedPOCsOperationCompleted == null)) {
                this.TSGetSelectedPOCsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetSelectedPOCsOperationCompleted);
            }
            this.InvokeAsync("TSGetSelectedPOCs", new object[] {
                        scenarioID,
                        stepcodeID}, this.TSGetSelectedPOCsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TSGetSelectedPOCsCompleted with the wrapped outcome.
        /// </summary>
        private void OnTSGetSelectedPOCsOperationCompleted(object arg) {
            // No handler means no notification.
            if ((this.TSGetSelectedPOCsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetSelectedPOCsCompleted(this, new TSGetSelectedPOCsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name, spelling included, must match the service exactly, because it
        /// becomes both the SOAPAction and the wrapper element name. Changing it in one place only
        /// would break the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAvaliableProfiles", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAvaliableProfiles(string culture) {
            // The culture string is sent as given; this proxy doesn't validate it.
            object[] results = this.Invoke("GetAvaliableProfiles", new object[] {
                        culture});
            // Returns the table of profiles from the first reply element.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetAvaliableProfilesAsync(string culture) {
            this.GetAvaliableProfilesAsync(culture, null);
        }
        
        /// <summary>
        /// Non-blocking form; the profiles table arrives through GetAvaliableProfilesCompleted.
        /// </summary>
        public void GetAvaliableProfilesAsync(string culture, object userState) {
            // The callback is built on first use.
            if ((this.GetAvaliableProfilesOperationCompleted == null)) {
                this.GetAvaliableProfilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvaliableProfilesOperationCompleted);
            }
            this.InvokeAsync("GetAvaliableProfiles", new object[] {
                        culture}, this.GetAvaliableProfilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps and raises the completion for the profile list.
        /// </summary>
        private void OnGetAvaliableProfilesOperationCompleted(object arg) {
            // With no subscriber the list is discarded.
            if ((this.GetAvaliableProfilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvaliableProfilesCompleted(this, new GetAvaliableProfilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like GetAvaliableProfiles but with a reference date, which is serialized as a dateTime
        /// whose written form depends on its Kind.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAvaliableProfilesByDate", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAvaliableProfilesByDate(string culture, System.DateTime referenceDate) {
            // Culture first, then the date, matching the signature.
            object[] results = this.Invoke("GetAvaliableProfilesByDate", new object[] {
                        culture,
                        referenceDate});
            // First reply element cast to DataTable.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetAvaliableProfilesByDateAsync(string culture, System.DateTime referenceDate) {
            this.GetAvaliableProfilesByDateAsync(culture, referenceDate, null);
        }
        
        /// <summary>
        /// Queues the request; the result comes through GetAvaliableProfilesByDateCompleted.
        /// </summary>
        public void GetAvaliableProfilesByDateAsync(string culture, System.DateTime referenceDate, object userState) {
            // Created once per instance.
            if ((this.GetAvaliableProfilesByDateOperationCompleted == null)) {
                this.GetAvaliableProfilesByDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvaliableProfilesByDateOperationCompleted);
            }
            this.InvokeAsync("GetAvaliableProfilesByDate", new object[] {
                        culture,
                        referenceDate}, this.GetAvaliableProfilesByDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the dated profile list to subscribers.
        /// </summary>
        private void OnGetAvaliableProfilesByDateOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.GetAvaliableProfilesByDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvaliableProfilesByDateCompleted(this, new GetAvaliableProfilesByDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an int instead of a table; the value is whatever the service writes in its
        /// response element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetProfile", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetProfile(string profile, int userID) {
            // Profile string first, then the user id.
            object[] results = this.Invoke("SetProfile", new object[] {
                        profile,
                        userID});
            // Unboxes the first reply element to int, so the response must deserialize to an
            // integer for this cast to succeed.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SetProfileAsync(string profile, int userID) {
            this.SetProfileAsync(profile, userID, null);
        }
        
        /// <summary>
        /// Non-blocking form; the int result is delivered through SetProfileCompleted.
        /// </summary>
        public void SetProfileAsync(string profile, int userID, object userState) {
            // The callback is built on first use and reused.
            if ((this.SetProfileOperationCompleted == null)) {
                this.SetProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProfileOperationCompleted);
            }
            this.InvokeAsync("SetProfile", new object[] {
                        profile,
                        userID}, this.SetProfileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetProfileCompleted with the wrapped outcome.
        /// </summary>
        private void OnSetProfileOperationCompleted(object arg) {
            // Skipped when nothing is subscribed.
            if ((this.SetProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetProfileCompleted(this, new SetProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool taken straight from the reply; this proxy attaches no further meaning to
        /// true or false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGenerateStepCodeForPOC", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSGenerateStepCodeForPOC(int scenarioID, int stepcodeID) {
            // scenarioID then stepcodeID, the same pair of ints as TSGetSelectedPOCs.
            object[] results = this.Invoke("TSGenerateStepCodeForPOC", new object[] {
                        scenarioID,
                        stepcodeID});
            // Unboxes the first reply element to bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void TSGenerateStepCodeForPOCAsync(int scenarioID, int stepcodeID) {
            this.TSGenerateStepCodeForPOCAsync(scenarioID, stepcodeID, null);
        }
        
        /// <summary>
        /// Queues the request; the bool arrives through TSGenerateStepCodeForPOCCompleted.
        /// </summary>
        public void TSGenerateStepCodeForPOCAsync(int scenarioID, int stepcodeID, object userState) {
            // Created once per instance.
            if ((this.TSGenerateStepCodeForPOCOperationCompleted == null)) {
                this.TSGenerateStepCodeForPOCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGenerateStepCodeForPOCOperationCompleted);
            }
            this.InvokeAsync("TSGenerateStepCodeForPOC", new object[] {
                        scenarioID,
                        stepcodeID}, this.TSGenerateStepCodeForPOCOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome and raises the event on the starting context.
        /// </summary>
        private void OnTSGenerateStepCodeForPOCOperationCompleted(object arg) {
            // No subscriber means the result is dropped.
            if ((this.TSGenerateStepCodeForPOCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGenerateStepCodeForPOCCompleted(this, new TSGenerateStepCodeForPOCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no arguments and returns an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDaysPlannedInterval", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDaysPlannedInterval() {
            // An empty array stands for no parameters; Invoke still needs an array, and its length
            // must equal the parameter count, zero here.
            object[] results = this.Invoke("GetDaysPlannedInterval", new object[0]);
            // Unboxes the first reply element to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDaysPlannedIntervalAsync() {
            this.GetDaysPlannedIntervalAsync(null);
        }
        
        /// <summary>
        /// Queues the parameterless request; the int arrives through
        /// GetDaysPlannedIntervalCompleted.
        /// </summary>
        public void GetDaysPlannedIntervalAsync(object userState) {
            // Built once per instance.
            if ((this.GetDaysPlannedIntervalOperationCompleted == null)) {
                this.GetDaysPlannedIntervalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDaysPlannedIntervalOperationCompleted);
            }
            // Sends an empty argument array together with the callback and the caller's state.
            this.InvokeAsync("GetDaysPlannedInterval", new object[0], this.GetDaysPlannedIntervalOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDaysPlannedIntervalCompleted if anyone listens.
        /// </summary>
        private void OnGetDaysPlannedIntervalOperationCompleted(object arg) {
            // Otherwise the result is lost.
            if ((this.GetDaysPlannedIntervalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDaysPlannedIntervalCompleted(this, new GetDaysPlannedIntervalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless, with a DateTime result unboxed from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPlannedInterval", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetPlannedInterval() {
            // No arguments, so an empty array is passed.
            object[] results = this.Invoke("GetPlannedInterval", new object[0]);
            // Unboxes the first reply element to DateTime.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetPlannedIntervalAsync() {
            this.GetPlannedIntervalAsync(null);
        }
        
        /// <summary>
        /// Queues the request; the DateTime arrives through GetPlannedIntervalCompleted.
        /// </summary>
        public void GetPlannedIntervalAsync(object userState) {
            // Created on first use.
            if ((this.GetPlannedIntervalOperationCompleted == null)) {
                this.GetPlannedIntervalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPlannedIntervalOperationCompleted);
            }
            // An empty argument array, as in the blocking call.
            this.InvokeAsync("GetPlannedInterval", new object[0], this.GetPlannedIntervalOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps and raises the completion for the planned interval.
        /// </summary>
        private void OnGetPlannedIntervalOperationCompleted(object arg) {
            // Without a subscriber the value is discarded.
            if ((this.GetPlannedIntervalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPlannedIntervalCompleted(this, new GetPlannedIntervalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Parameterless, returning a DateTime from the first element of the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventsScheduledFrom", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetEventsScheduledFrom() {
            // An empty array, since the operation takes no parameters.
            object[] results = this.Invoke("GetEventsScheduledFrom", new object[0]);
            // Unboxes the reply's first element to DateTime.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking, with no caller state attached.
        /// </summary>
        public void GetEventsScheduledFromAsync() {
            // Passes null as userState, so a handler can't tell this call apart from other
            // overlapping calls by state.
            this.GetEventsScheduledFromAsync(null);
        }
    }
}

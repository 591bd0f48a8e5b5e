/*
 * Client proxy methods that call remote SOAP operations for route lists, per-intersection
 * controller, movement and signal-group tables, event queries, download records and exports, and
 * controller and roadside-unit plans. Most operations come in three forms. A blocking method packs
 * its arguments into an object array in signature order, passes it with the operation name to
 * Invoke and casts the first result. An Async overload without userState forwards null. The Async
 * overload with userState lazily creates a SendOrPostCallback, keeps it in a per-operation field
 * and hands it to InvokeAsync. When the call ends, the matching On...OperationCompleted method
 * unwraps the InvokeCompletedEventArgs and raises the ...Completed event, so a handler has to be
 * attached before the call finishes or the outcome is lost.
 */
namespace WebDesktopApp.WS_Status {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class WS_Status2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the route-list request without blocking and sends an empty argument array because
        /// the operation takes no parameters. The result comes back only through
        /// PRGetRouteListCompleted. userState is returned unchanged as UserState in the event args,
        /// which lets a caller match overlapping requests to their completions.
        /// </summary>
        public void PRGetRouteListAsync(object userState) {
            // The delegate is built on the first async call only and reused afterwards, so every
            // completion of this operation goes through the one handler below instead of
            // allocating a new delegate per call.
            if ((this.PRGetRouteListOperationCompleted == null)) {
                this.PRGetRouteListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPRGetRouteListOperationCompleted);
            }
            // InvokeAsync returns at once. The callback is posted through the synchronization
            // context captured when the call began, so a call started on a UI thread completes on
            // that thread and handlers may touch controls directly.
            this.InvokeAsync("PRGetRouteList", new object[0], this.PRGetRouteListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs for every outcome: a normal reply, a failure carried in Error, or a cancellation.
        /// </summary>
        private void OnPRGetRouteListOperationCompleted(object arg) {
            // With no subscriber the outcome, including any Error, is dropped silently; nothing is
            // thrown to the caller of the Async method.
            if ((this.PRGetRouteListCompleted != null)) {
                // The cast holds because InvokeAsync always hands its completion callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on as received, so a handler
                // should test Error and Cancelled before reading the result, because a failed or
                // cancelled call has no valid result.
                this.PRGetRouteListCompleted(this, new PRGetRouteListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The attribute sets the SOAPAction header and, with Wrapped style, puts intersection_id
        /// inside an element named after the operation in the request namespace. Literal use means
        /// the arguments are written as plain schema XML with no SOAP encoding type attributes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PTGetControllerList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PTGetControllerList(int intersection_id) {
            // Invoke blocks the calling thread until the reply arrives. A SOAP fault is thrown
            // here as SoapException and an HTTP or network failure as WebException, so a caller on
            // a UI thread both freezes and must catch.
            object[] results = this.Invoke("PTGetControllerList", new object[] {
                        intersection_id});
            // results holds the reply's values in order, and element 0 is the return value. A null
            // table from the service passes through the reference cast as null, so callers get
            // null rather than an empty table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState, so completions of calls made this way all report UserState as
        /// null and can't be told apart.
        /// </summary>
        public void PTGetControllerListAsync(int intersection_id) {
            this.PTGetControllerListAsync(intersection_id, null);
        }
        
        /// <summary>
        /// The argument array is built exactly as in the blocking method, so both paths send the
        /// same request body.
        /// </summary>
        public void PTGetControllerListAsync(int intersection_id, object userState) {
            if ((this.PTGetControllerListOperationCompleted == null)) {
                this.PTGetControllerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTGetControllerListOperationCompleted);
            }
            // The per-operation callback field guarantees that
            // OnPTGetControllerListOperationCompleted runs when this request ends.
            this.InvokeAsync("PTGetControllerList", new object[] {
                        intersection_id}, this.PTGetControllerListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework's completion data into the typed
        /// PTGetControllerListCompletedEventArgs that subscribers receive.
        /// </summary>
        private void OnPTGetControllerListOperationCompleted(object arg) {
            // Checked at completion time, not at call time, so a handler attached after the call
            // starts but before it ends still fires.
            if ((this.PTGetControllerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTGetControllerListCompleted(this, new PTGetControllerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// SOAPAction and namespaces follow the same pattern as the controller-list call, differing
        /// only in the operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PTGetMovementList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PTGetMovementList(int intersection_id) {
            // The string passed to Invoke must match this method's name, because the proxy looks
            // up the serialization metadata by that name.
            object[] results = this.Invoke("PTGetMovementList", new object[] {
                        intersection_id});
            // Element 0 of results is the returned table, or null when the service sends none.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Same as calling the full overload with a null userState.
        /// </summary>
        public void PTGetMovementListAsync(int intersection_id) {
            this.PTGetMovementListAsync(intersection_id, null);
        }
        
        /// <summary>
        /// Creates the completion delegate once and stores it for every later movement-list request
        /// on this proxy instance.
        /// </summary>
        public void PTGetMovementListAsync(int intersection_id, object userState) {
            if ((this.PTGetMovementListOperationCompleted == null)) {
                this.PTGetMovementListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTGetMovementListOperationCompleted);
            }
            // The arguments are boxed into an array in the same order as the blocking call, which
            // the serializer relies on.
            this.InvokeAsync("PTGetMovementList", new object[] {
                        intersection_id}, this.PTGetMovementListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when the request began and forwards the outcome to
        /// PTGetMovementListCompleted.
        /// </summary>
        private void OnPTGetMovementListOperationCompleted(object arg) {
            // No subscriber means the outcome, including any Error, is discarded.
            if ((this.PTGetMovementListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTGetMovementListCompleted(this, new PTGetMovementListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Signal-group lookup for one intersection, sent with the same wrapping and literal
        /// encoding as the other intersection queries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PTGetSignalGroupList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PTGetSignalGroupList(int intersection_id) {
            // Blocks until the reply arrives; faults and transport errors are thrown from this
            // line.
            object[] results = this.Invoke("PTGetSignalGroupList", new object[] {
                        intersection_id});
            // The reference cast accepts null, so an absent table reaches the caller as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion can't be matched by state.
        /// </summary>
        public void PTGetSignalGroupListAsync(int intersection_id) {
            this.PTGetSignalGroupListAsync(intersection_id, null);
        }
        
        /// <summary>
        /// The first call sets the callback field; later calls reuse it.
        /// </summary>
        public void PTGetSignalGroupListAsync(int intersection_id, object userState) {
            if ((this.PTGetSignalGroupListOperationCompleted == null)) {
                this.PTGetSignalGroupListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPTGetSignalGroupListOperationCompleted);
            }
            // The request is sent in the background and the method returns before the reply
            // arrives.
            this.InvokeAsync("PTGetSignalGroupList", new object[] {
                        intersection_id}, this.PTGetSignalGroupListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the untyped completion argument into PTGetSignalGroupListCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnPTGetSignalGroupListOperationCompleted(object arg) {
            // Without a handler the table and any Error are lost.
            if ((this.PTGetSignalGroupListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PTGetSignalGroupListCompleted(this, new PTGetSignalGroupListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// IsNullable=true on from, to and rows_limit makes a null value go out as an element
        /// marked xsi:nil instead of being left out. objectId has no such marking, so a null
        /// objectId is omitted from the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/ETGetEventsFromIntersection", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ETGetEventsFromIntersection(int intersection_id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> from, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> to, string objectId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> rows_limit) {
            // Positions in this array map to parameters by index. For intersection 7 with no date
            // bounds and a limit of 50 it is {7, null, null, objectId, 50}, which sends nil from
            // and to elements and a rows_limit of 50.
            object[] results = this.Invoke("ETGetEventsFromIntersection", new object[] {
                        intersection_id,
                        from,
                        to,
                        objectId,
                        rows_limit});
            // Element 0 is the returned event table; the cast passes a null reply through
            // unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards all five filters plus a null userState to the full overload.
        /// </summary>
        public void ETGetEventsFromIntersectionAsync(int intersection_id, System.Nullable<System.DateTime> from, System.Nullable<System.DateTime> to, string objectId, System.Nullable<int> rows_limit) {
            this.ETGetEventsFromIntersectionAsync(intersection_id, from, to, objectId, rows_limit, null);
        }
        
        /// <summary>
        /// These parameters carry no XmlElement attributes, yet nulls still go out as nil because
        /// InvokeAsync uses the serialization metadata of the attributed blocking method registered
        /// under the same operation name.
        /// </summary>
        public void ETGetEventsFromIntersectionAsync(int intersection_id, System.Nullable<System.DateTime> from, System.Nullable<System.DateTime> to, string objectId, System.Nullable<int> rows_limit, object userState) {
            if ((this.ETGetEventsFromIntersectionOperationCompleted == null)) {
                this.ETGetEventsFromIntersectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnETGetEventsFromIntersectionOperationCompleted);
            }
            // The array must keep the same five positions as the blocking call, since both use
            // that one metadata entry.
            this.InvokeAsync("ETGetEventsFromIntersection", new object[] {
                        intersection_id,
                        from,
                        to,
                        objectId,
                        rows_limit}, this.ETGetEventsFromIntersectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the event query outcome to ETGetEventsFromIntersectionCompleted on the captured
        /// context.
        /// </summary>
        private void OnETGetEventsFromIntersectionOperationCompleted(object arg) {
            // Without a subscriber the result and any error are dropped.
            if ((this.ETGetEventsFromIntersectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ETGetEventsFromIntersectionCompleted(this, new ETGetEventsFromIntersectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same shape as the intersection event query, but the first argument is a user identifier,
        /// so the two differ only in operation name and first parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/ETGetEventsFromUser", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ETGetEventsFromUser(int user_id, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> from, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> to, string objectId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> rows_limit) {
            // For user 3 from a given start with no end and no limit the array is {3, from, null,
            // objectId, null}; the two null Nullable values are sent as nil elements.
            object[] results = this.Invoke("ETGetEventsFromUser", new object[] {
                        user_id,
                        from,
                        to,
                        objectId,
                        rows_limit});
            // The returned table is element 0 of results, and a null reply passes through the
            // cast.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState.
        /// </summary>
        public void ETGetEventsFromUserAsync(int user_id, System.Nullable<System.DateTime> from, System.Nullable<System.DateTime> to, string objectId, System.Nullable<int> rows_limit) {
            this.ETGetEventsFromUserAsync(user_id, from, to, objectId, rows_limit, null);
        }
        
        /// <summary>
        /// The attribute-free Nullable parameters serialize as in the blocking method because the
        /// serialization metadata is looked up by operation name.
        /// </summary>
        public void ETGetEventsFromUserAsync(int user_id, System.Nullable<System.DateTime> from, System.Nullable<System.DateTime> to, string objectId, System.Nullable<int> rows_limit, object userState) {
            if ((this.ETGetEventsFromUserOperationCompleted == null)) {
                this.ETGetEventsFromUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnETGetEventsFromUserOperationCompleted);
            }
            // Argument order has to match the blocking method, because values are matched to
            // elements by position.
            this.InvokeAsync("ETGetEventsFromUser", new object[] {
                        user_id,
                        from,
                        to,
                        objectId,
                        rows_limit}, this.ETGetEventsFromUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome of a user event query to ETGetEventsFromUserCompleted.
        /// </summary>
        private void OnETGetEventsFromUserOperationCompleted(object arg) {
            // A missing handler makes the result, or any Error, disappear silently.
            if ((this.ETGetEventsFromUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ETGetEventsFromUserCompleted(this, new ETGetEventsFromUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// user_id is Nullable and marked IsNullable=true, so passing null sends a nil user_id
        /// element rather than leaving the element out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetDownloadsListFromUser", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDownloadsListFromUser([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> user_id) {
            // A null user_id is boxed as null in the array and becomes the nil element on the
            // wire.
            object[] results = this.Invoke("GetDownloadsListFromUser", new object[] {
                        user_id});
            // The download-list table is element 0; a null reply reaches the caller as null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState, so its completions all report UserState as null.
        /// </summary>
        public void GetDownloadsListFromUserAsync(System.Nullable<int> user_id) {
            this.GetDownloadsListFromUserAsync(user_id, null);
        }
        
        /// <summary>
        /// Lazily creates and stores the completion delegate for this operation on this instance.
        /// </summary>
        public void GetDownloadsListFromUserAsync(System.Nullable<int> user_id, object userState) {
            if ((this.GetDownloadsListFromUserOperationCompleted == null)) {
                this.GetDownloadsListFromUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDownloadsListFromUserOperationCompleted);
            }
            // The single-element array mirrors the blocking call's argument layout.
            this.InvokeAsync("GetDownloadsListFromUser", new object[] {
                        user_id}, this.GetDownloadsListFromUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unwraps the completion data and raises GetDownloadsListFromUserCompleted.
        /// </summary>
        private void OnGetDownloadsListFromUserOperationCompleted(object arg) {
            // Checked when the call finishes, so late subscribers still receive the outcome.
            if ((this.GetDownloadsListFromUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDownloadsListFromUserCompleted(this, new GetDownloadsListFromUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The two strings are wrapped as child elements of the operation element; since they lack
        /// IsNullable, a null string is omitted from the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/createDownloadExportWord", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool createDownloadExportWord(string fileName, string description) {
            // fileName precedes description, matching the parameter order the serializer expects.
            object[] results = this.Invoke("createDownloadExportWord", new object[] {
                        fileName,
                        description});
            // Unlike the table casts, this is an unboxing conversion: results[0] must hold a bool,
            // and a null there would throw instead of passing through.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void createDownloadExportWordAsync(string fileName, string description) {
            this.createDownloadExportWordAsync(fileName, description, null);
        }
        
        /// <summary>
        /// Creates the completion delegate only when its field is still unset.
        /// </summary>
        public void createDownloadExportWordAsync(string fileName, string description, object userState) {
            if ((this.createDownloadExportWordOperationCompleted == null)) {
                this.createDownloadExportWordOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDownloadExportWordOperationCompleted);
            }
            // Same two-element array as the blocking form, so both paths send the same body.
            this.InvokeAsync("createDownloadExportWord", new object[] {
                        fileName,
                        description}, this.createDownloadExportWordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises createDownloadExportWordCompleted with the boolean outcome or the error.
        /// </summary>
        private void OncreateDownloadExportWordOperationCompleted(object arg) {
            // With no handler attached the boolean outcome is lost.
            if ((this.createDownloadExportWordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createDownloadExportWordCompleted(this, new createDownloadExportWordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes no arguments and returns a single string value from the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetFtpUrlParameter", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetFtpUrlParameter() {
            // An empty array is sent because the operation has no parameters; the wrapper element
            // is still written.
            object[] results = this.Invoke("GetFtpUrlParameter", new object[0]);
            // A reference cast, so a null string from the service reaches the caller as null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the request with a null userState.
        /// </summary>
        public void GetFtpUrlParameterAsync() {
            this.GetFtpUrlParameterAsync(null);
        }
        
        /// <summary>
        /// Builds the callback once, then reuses it for every later call of this operation.
        /// </summary>
        public void GetFtpUrlParameterAsync(object userState) {
            if ((this.GetFtpUrlParameterOperationCompleted == null)) {
                this.GetFtpUrlParameterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFtpUrlParameterOperationCompleted);
            }
            // Like the route-list call, this passes an empty argument array to InvokeAsync.
            this.InvokeAsync("GetFtpUrlParameter", new object[0], this.GetFtpUrlParameterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetFtpUrlParameterCompleted on the context captured at the start.
        /// </summary>
        private void OnGetFtpUrlParameterOperationCompleted(object arg) {
            // The string result is discarded if nobody is listening.
            if ((this.GetFtpUrlParameterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFtpUrlParameterCompleted(this, new GetFtpUrlParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Another parameterless string query, differing from the previous one only in operation
        /// name and SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPathUrlParameter", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPathUrlParameter() {
            // Blocks until the reply arrives; errors are thrown here.
            object[] results = this.Invoke("GetPathUrlParameter", new object[0]);
            // null passes through the string cast.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void GetPathUrlParameterAsync() {
            this.GetPathUrlParameterAsync(null);
        }
        
        /// <summary>
        /// The callback field is set on first use.
        /// </summary>
        public void GetPathUrlParameterAsync(object userState) {
            if ((this.GetPathUrlParameterOperationCompleted == null)) {
                this.GetPathUrlParameterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPathUrlParameterOperationCompleted);
            }
            // Sends an empty argument array in the background.
            this.InvokeAsync("GetPathUrlParameter", new object[0], this.GetPathUrlParameterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetPathUrlParameterCompleted.
        /// </summary>
        private void OnGetPathUrlParameterOperationCompleted(object arg) {
            // Results and errors are dropped if there is no subscriber.
            if ((this.GetPathUrlParameterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathUrlParameterCompleted(this, new GetPathUrlParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Five arguments are wrapped in order. userId is a non-nullable int and is always sent,
        /// while a null string among the first four is omitted because none is marked nullable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/createDownloadExportExcel", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool createDownloadExportExcel(string fileName, string description, string downloadUrl, string ftpUrl, int userId) {
            // Order must stay fileName, description, downloadUrl, ftpUrl, userId to match the
            // signature; swapping two strings would not fail locally but would send the values
            // under the wrong element names.
            object[] results = this.Invoke("createDownloadExportExcel", new object[] {
                        fileName,
                        description,
                        downloadUrl,
                        ftpUrl,
                        userId});
            // Unboxes the returned bool; results[0] must be a boxed bool for this to succeed.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState.
        /// </summary>
        public void createDownloadExportExcelAsync(string fileName, string description, string downloadUrl, string ftpUrl, int userId) {
            this.createDownloadExportExcelAsync(fileName, description, downloadUrl, ftpUrl, userId, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as every other operation here.
        /// </summary>
        public void createDownloadExportExcelAsync(string fileName, string description, string downloadUrl, string ftpUrl, int userId, object userState) {
            if ((this.createDownloadExportExcelOperationCompleted == null)) {
                this.createDownloadExportExcelOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDownloadExportExcelOperationCompleted);
            }
            // The five values are boxed in the same order as in the blocking call.
            this.InvokeAsync("createDownloadExportExcel", new object[] {
                        fileName,
                        description,
                        downloadUrl,
                        ftpUrl,
                        userId}, this.createDownloadExportExcelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the boolean outcome through createDownloadExportExcelCompleted.
        /// </summary>
        private void OncreateDownloadExportExcelOperationCompleted(object arg) {
            // Without a subscriber, success or failure goes unreported.
            if ((this.createDownloadExportExcelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createDownloadExportExcelCompleted(this, new createDownloadExportExcelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// downloadId is a string key; without IsNullable a null value is omitted from the request
        /// rather than sent as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetPropertiesFromDownloadId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPropertiesFromDownloadId(string downloadId) {
            // The single string is the only child of the operation element.
            object[] results = this.Invoke("GetPropertiesFromDownloadId", new object[] {
                        downloadId});
            // The property table is element 0; null passes through.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Uses a null userState.
        /// </summary>
        public void GetPropertiesFromDownloadIdAsync(string downloadId) {
            this.GetPropertiesFromDownloadIdAsync(downloadId, null);
        }
        
        /// <summary>
        /// Creates the completion delegate on first use.
        /// </summary>
        public void GetPropertiesFromDownloadIdAsync(string downloadId, object userState) {
            if ((this.GetPropertiesFromDownloadIdOperationCompleted == null)) {
                this.GetPropertiesFromDownloadIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPropertiesFromDownloadIdOperationCompleted);
            }
            // Sends the same one-element array in the background.
            this.InvokeAsync("GetPropertiesFromDownloadId", new object[] {
                        downloadId}, this.GetPropertiesFromDownloadIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPropertiesFromDownloadIdCompleted.
        /// </summary>
        private void OnGetPropertiesFromDownloadIdOperationCompleted(object arg) {
            // The outcome is dropped when nothing is subscribed.
            if ((this.GetPropertiesFromDownloadIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPropertiesFromDownloadIdCompleted(this, new GetPropertiesFromDownloadIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Uses the same string key as the property lookup but returns a bool instead of a table.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteFileFromDownloadId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteFileFromDownloadId(string downloadId) {
            // Blocks until the service answers; failures surface as exceptions here rather than as
            // a false result.
            object[] results = this.Invoke("DeleteFileFromDownloadId", new object[] {
                        downloadId});
            // A false return is a normal reply, which is distinct from a thrown SoapException or
            // WebException.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null userState.
        /// </summary>
        public void DeleteFileFromDownloadIdAsync(string downloadId) {
            this.DeleteFileFromDownloadIdAsync(downloadId, null);
        }
        
        /// <summary>
        /// Lazily sets up the completion delegate for this operation.
        /// </summary>
        public void DeleteFileFromDownloadIdAsync(string downloadId, object userState) {
            if ((this.DeleteFileFromDownloadIdOperationCompleted == null)) {
                this.DeleteFileFromDownloadIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileFromDownloadIdOperationCompleted);
            }
            // Same argument layout as the blocking call.
            this.InvokeAsync("DeleteFileFromDownloadId", new object[] {
                        downloadId}, this.DeleteFileFromDownloadIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the boolean outcome to DeleteFileFromDownloadIdCompleted.
        /// </summary>
        private void OnDeleteFileFromDownloadIdOperationCompleted(object arg) {
            // Without a handler, failures of the call go unnoticed.
            if ((this.DeleteFileFromDownloadIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFileFromDownloadIdCompleted(this, new DeleteFileFromDownloadIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless table query; only the wrapper element is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PLGetControllerPlanTypes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PLGetControllerPlanTypes() {
            // Blocks on an empty argument array.
            object[] results = this.Invoke("PLGetControllerPlanTypes", new object[0]);
            // Element 0 is the table, or null if none came back.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState.
        /// </summary>
        public void PLGetControllerPlanTypesAsync() {
            this.PLGetControllerPlanTypesAsync(null);
        }
        
        /// <summary>
        /// The callback is created once per instance.
        /// </summary>
        public void PLGetControllerPlanTypesAsync(object userState) {
            if ((this.PLGetControllerPlanTypesOperationCompleted == null)) {
                this.PLGetControllerPlanTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPLGetControllerPlanTypesOperationCompleted);
            }
            // Sends no arguments in the background.
            this.InvokeAsync("PLGetControllerPlanTypes", new object[0], this.PLGetControllerPlanTypesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PLGetControllerPlanTypesCompleted.
        /// </summary>
        private void OnPLGetControllerPlanTypesOperationCompleted(object arg) {
            // The table is lost if no handler is attached.
            if ((this.PLGetControllerPlanTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PLGetControllerPlanTypesCompleted(this, new PLGetControllerPlanTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// controllerId is a non-nullable int, so a value is always sent, even zero.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PLGetPlansFromControllerId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PLGetPlansFromControllerId(int controllerId) {
            // A one-element array carrying the controller id.
            object[] results = this.Invoke("PLGetPlansFromControllerId", new object[] {
                        controllerId});
            // The plans table is element 0; a null reply stays null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void PLGetPlansFromControllerIdAsync(int controllerId) {
            this.PLGetPlansFromControllerIdAsync(controllerId, null);
        }
        
        /// <summary>
        /// Same lazy delegate pattern.
        /// </summary>
        public void PLGetPlansFromControllerIdAsync(int controllerId, object userState) {
            if ((this.PLGetPlansFromControllerIdOperationCompleted == null)) {
                this.PLGetPlansFromControllerIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPLGetPlansFromControllerIdOperationCompleted);
            }
            // Boxes controllerId in the same position as the blocking form.
            this.InvokeAsync("PLGetPlansFromControllerId", new object[] {
                        controllerId}, this.PLGetPlansFromControllerIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PLGetPlansFromControllerIdCompleted.
        /// </summary>
        private void OnPLGetPlansFromControllerIdOperationCompleted(object arg) {
            // No subscriber means the outcome is discarded.
            if ((this.PLGetPlansFromControllerIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PLGetPlansFromControllerIdCompleted(this, new PLGetPlansFromControllerIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Mirrors the controller plan query but keyed by roadside unit, under its own SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PLGetPlansFromRoadsideUnitId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable PLGetPlansFromRoadsideUnitId(int roadsideUnitId) {
            // roadsideUnitId is always sent because int can't be null.
            object[] results = this.Invoke("PLGetPlansFromRoadsideUnitId", new object[] {
                        roadsideUnitId});
            // Returns element 0 as a table, passing null through.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Uses a null userState.
        /// </summary>
        public void PLGetPlansFromRoadsideUnitIdAsync(int roadsideUnitId) {
            this.PLGetPlansFromRoadsideUnitIdAsync(roadsideUnitId, null);
        }
        
        /// <summary>
        /// Sets the completion delegate once.
        /// </summary>
        public void PLGetPlansFromRoadsideUnitIdAsync(int roadsideUnitId, object userState) {
            if ((this.PLGetPlansFromRoadsideUnitIdOperationCompleted == null)) {
                this.PLGetPlansFromRoadsideUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPLGetPlansFromRoadsideUnitIdOperationCompleted);
            }
            // Sends the roadside unit id in the background.
            this.InvokeAsync("PLGetPlansFromRoadsideUnitId", new object[] {
                        roadsideUnitId}, this.PLGetPlansFromRoadsideUnitIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PLGetPlansFromRoadsideUnitIdCompleted.
        /// </summary>
        private void OnPLGetPlansFromRoadsideUnitIdOperationCompleted(object arg) {
            // The table is dropped without a subscriber.
            if ((this.PLGetPlansFromRoadsideUnitIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PLGetPlansFromRoadsideUnitIdCompleted(this, new PLGetPlansFromRoadsideUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Eight arguments; offset comes third here, ahead of userId, whereas the controller plan
        /// update puts offset after parentID, so each array has to follow its own signature.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PLUpdateRoadsideUnitPlan", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PLUpdateRoadsideUnitPlan(int roadsideUnitPlanID, string name, string offset, int userId, int progressID, int parentID, string cycleLength, bool deleteRecord) {
            // For plan 12 named with offset and cycle strings, user 4, progress 1, parent 0 and
            // deleteRecord false, the array is {12, name, offset, 4, 1, 0, cycleLength, false},
            // and each value becomes the element at that position.
            object[] results = this.Invoke("PLUpdateRoadsideUnitPlan", new object[] {
                        roadsideUnitPlanID,
                        name,
                        offset,
                        userId,
                        progressID,
                        parentID,
                        cycleLength,
                        deleteRecord});
            // Unboxes the boolean reply; a SOAP fault is thrown before this line and never becomes
            // false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards the eight values plus a null userState.
        /// </summary>
        public void PLUpdateRoadsideUnitPlanAsync(int roadsideUnitPlanID, string name, string offset, int userId, int progressID, int parentID, string cycleLength, bool deleteRecord) {
            this.PLUpdateRoadsideUnitPlanAsync(roadsideUnitPlanID, name, offset, userId, progressID, parentID, cycleLength, deleteRecord, null);
        }
        
        /// <summary>
        /// The completion delegate is created on the first async update.
        /// </summary>
        public void PLUpdateRoadsideUnitPlanAsync(int roadsideUnitPlanID, string name, string offset, int userId, int progressID, int parentID, string cycleLength, bool deleteRecord, object userState) {
            if ((this.PLUpdateRoadsideUnitPlanOperationCompleted == null)) {
                this.PLUpdateRoadsideUnitPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPLUpdateRoadsideUnitPlanOperationCompleted);
            }
            // Must keep exactly the blocking method's order, since the shared metadata maps values
            // by index.
            this.InvokeAsync("PLUpdateRoadsideUnitPlan", new object[] {
                        roadsideUnitPlanID,
                        name,
                        offset,
                        userId,
                        progressID,
                        parentID,
                        cycleLength,
                        deleteRecord}, this.PLUpdateRoadsideUnitPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PLUpdateRoadsideUnitPlanCompleted with the outcome.
        /// </summary>
        private void OnPLUpdateRoadsideUnitPlanOperationCompleted(object arg) {
            // Without a handler the update's result is not reported.
            if ((this.PLUpdateRoadsideUnitPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PLUpdateRoadsideUnitPlanCompleted(this, new PLUpdateRoadsideUnitPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Nine arguments: offset follows parentID and the last one is controllerPlanTypeID, which
        /// the roadside-unit update lacks.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PLUpdateControllerPlan", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PLUpdateControllerPlan(int controllerPlanID, string name, int userId, int progressID, int parentID, string offset, string cycleLength, bool deleteRecord, int controllerPlanTypeID) {
            // For plan 5, user 4, progress 2, parent 0, deleteRecord true and type 3, the array is
            // {5, name, 4, 2, 0, offset, cycleLength, true, 3}.
            object[] results = this.Invoke("PLUpdateControllerPlan", new object[] {
                        controllerPlanID,
                        name,
                        userId,
                        progressID,
                        parentID,
                        offset,
                        cycleLength,
                        deleteRecord,
                        controllerPlanTypeID});
            // Unboxes the bool in element 0 of results.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards all nine values with a null userState.
        /// </summary>
        public void PLUpdateControllerPlanAsync(int controllerPlanID, string name, int userId, int progressID, int parentID, string offset, string cycleLength, bool deleteRecord, int controllerPlanTypeID) {
            this.PLUpdateControllerPlanAsync(controllerPlanID, name, userId, progressID, parentID, offset, cycleLength, deleteRecord, controllerPlanTypeID, null);
        }
        
        /// <summary>
        /// Lazily creates the completion delegate for controller plan updates.
        /// </summary>
        public void PLUpdateControllerPlanAsync(int controllerPlanID, string name, int userId, int progressID, int parentID, string offset, string cycleLength, bool deleteRecord, int controllerPlanTypeID, object userState) {
            if ((this.PLUpdateControllerPlanOperationCompleted == null)) {
                this.PLUpdateControllerPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPLUpdateControllerPlanOperationCompleted);
            }
            // The nine-element array must stay in the same order as in the blocking form.
            this.InvokeAsync("PLUpdateControllerPlan", new object[] {
                        controllerPlanID,
                        name,
                        userId,
                        progressID,
                        parentID,
                        offset,
                        cycleLength,
                        deleteRecord,
                        controllerPlanTypeID}, this.PLUpdateControllerPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PLUpdateControllerPlanCompleted on the captured context.
        /// </summary>
        private void OnPLUpdateControllerPlanOperationCompleted(object arg) {
            // If nothing is subscribed, the update's outcome and any Error are silently dropped.
            if ((this.PLUpdateControllerPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PLUpdateControllerPlanCompleted(this, new PLUpdateControllerPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

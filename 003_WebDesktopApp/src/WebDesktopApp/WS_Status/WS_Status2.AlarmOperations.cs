/*
 * Wraps SOAP operations on a remote alarm and site-status service, so that callers can register
 * downloads, raise, close, acknowledge and block alarms, and manage work-on-site records through
 * ordinary method calls. Most operations come in several forms. A blocking method serializes its
 * arguments through Invoke and unboxes the first result. An overload without userState forwards
 * null. A full async overload lazily builds a SendOrPostCallback field and starts InvokeAsync, and
 * a private completion handler turns the InvokeCompletedEventArgs into typed event args and raises
 * the matching Completed event. These members share one state: the per-operation callback field,
 * created on the first async call and reused afterwards.
 */
namespace WebDesktopApp.WS_Status {
    public partial class WS_Status2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute makes this a document/literal wrapped call. The request body is one
        /// element named after the operation in the given namespace, and its children are the
        /// parameters, named exactly as the C# parameters and in declaration order. Renaming or
        /// reordering a parameter therefore changes the XML the service receives. The first string
        /// is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DownloadsAdd", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DownloadsAdd(string filename, string description, System.DateTime creationTime, int progress, DownloadsStatusID statusID, int userID, string mimeType) {
            // Invoke blocks the calling thread until the response arrives or the request fails. A
            // SOAP fault or transport error comes back as an exception instead of a value. The
            // string must equal this method's name, because the protocol looks up the method's
            // SOAP metadata by that name. The array must list the arguments in signature order.
            object[] results = this.Invoke("DownloadsAdd", new object[] {
                        filename,
                        description,
                        creationTime,
                        progress,
                        statusID,
                        userID,
                        mimeType});
            // The response is deserialized into the declared return type, so results[0] already
            // holds a boxed int. The cast only unboxes it.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passing a null userState means a Completed handler cannot tell this call apart from
        /// other pending DownloadsAdd calls. Use the longer overload when several run at once.
        /// </summary>
        public void DownloadsAddAsync(string filename, string description, System.DateTime creationTime, int progress, DownloadsStatusID statusID, int userID, string mimeType) {
            this.DownloadsAddAsync(filename, description, creationTime, progress, statusID, userID, mimeType, null);
        }
        
        /// <summary>
        /// The enum argument statusID travels as its XML enum text, not as its integer value, so
        /// the service must know the same member names.
        /// </summary>
        public void DownloadsAddAsync(string filename, string description, System.DateTime creationTime, int progress, DownloadsStatusID statusID, int userID, string mimeType, object userState) {
            // The delegate is built on the first async call only and stored in a field, so later
            // calls reuse the same callback instead of allocating a new one each time.
            if ((this.DownloadsAddOperationCompleted == null)) {
                this.DownloadsAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadsAddOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange finishes, the callback is posted to
            // the synchronization context that was current when this call was made, which in a UI
            // app is the UI thread. The userState goes back unchanged in the completion args.
            this.InvokeAsync("DownloadsAdd", new object[] {
                        filename,
                        description,
                        creationTime,
                        progress,
                        statusID,
                        userID,
                        mimeType}, this.DownloadsAddOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs built by the protocol. It carries the raw result
        /// array, any error, the cancelled flag and the caller's userState.
        /// </summary>
        private void OnDownloadsAddOperationCompleted(object arg) {
            // If nothing is subscribed when the call completes, the result and any error are
            // dropped without notice. Attach DownloadsAddCompleted before calling
            // DownloadsAddAsync.
            if ((this.DownloadsAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The untyped results array is handed to the typed event args, which expose the
                // int id to handlers. Error and Cancelled are passed through so handlers can check
                // them before reading the result.
                this.DownloadsAddCompleted(this, new DownloadsAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding as the other operations. Only the action and element names
        /// differ, and they must match what the service publishes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddControllerManualAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddControllerManualAlarm(int controllerId, System.DateTime alarmTime, int controllerErrorId, int alarmCount, string alarmDescription, int userID) {
            // alarmTime is written as xsd:dateTime. Its DateTime.Kind decides whether a UTC
            // marker, a local offset or no zone at all is sent, so pass a value of known Kind.
            object[] results = this.Invoke("AddControllerManualAlarm", new object[] {
                        controllerId,
                        alarmTime,
                        controllerErrorId,
                        alarmCount,
                        alarmDescription,
                        userID});
            // The service's int reply is unboxed from the first slot. A failed call never reaches
            // this line, because Invoke throws first.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that passes a null userState to the full overload below.
        /// </summary>
        public void AddControllerManualAlarmAsync(int controllerId, System.DateTime alarmTime, int controllerErrorId, int alarmCount, string alarmDescription, int userID) {
            this.AddControllerManualAlarmAsync(controllerId, alarmTime, controllerErrorId, alarmCount, alarmDescription, userID, null);
        }
        
        /// <summary>
        /// The six arguments are packed in the same order as the blocking AddControllerManualAlarm.
        /// Both paths must keep that order in step with the signature.
        /// </summary>
        public void AddControllerManualAlarmAsync(int controllerId, System.DateTime alarmTime, int controllerErrorId, int alarmCount, string alarmDescription, int userID, object userState) {
            // Lazily creates the reusable completion callback for this operation. The field is
            // checked and set without locking.
            if ((this.AddControllerManualAlarmOperationCompleted == null)) {
                this.AddControllerManualAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddControllerManualAlarmOperationCompleted);
            }
            // Starts the request without blocking. The outcome arrives only through
            // AddControllerManualAlarmCompleted.
            this.InvokeAsync("AddControllerManualAlarm", new object[] {
                        controllerId,
                        alarmTime,
                        controllerErrorId,
                        alarmCount,
                        alarmDescription,
                        userID}, this.AddControllerManualAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured synchronization context after the asynchronous exchange ends,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnAddControllerManualAlarmOperationCompleted(object arg) {
            if ((this.AddControllerManualAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed args, so
                // handlers can correlate the reply with their userState.
                this.AddControllerManualAlarmCompleted(this, new AddControllerManualAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the controller variant, this operation identifies its target by objectName
        /// together with objectId, and both go in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddObjectManualAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddObjectManualAlarm(string objectName, int objectId, System.DateTime alarmTime, int objectAlarmId, int alarmCount, string alarmDescription, int userId) {
            // Seven arguments go in signature order: objectName first, then ids, time, count,
            // description and userId. Each becomes a child element named after its parameter.
            object[] results = this.Invoke("AddObjectManualAlarm", new object[] {
                        objectName,
                        objectId,
                        alarmTime,
                        objectAlarmId,
                        alarmCount,
                        alarmDescription,
                        userId});
            // Unboxes the int returned by the service. Its meaning is defined by the service, not
            // by this client.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void AddObjectManualAlarmAsync(string objectName, int objectId, System.DateTime alarmTime, int objectAlarmId, int alarmCount, string alarmDescription, int userId) {
            this.AddObjectManualAlarmAsync(objectName, objectId, alarmTime, objectAlarmId, alarmCount, alarmDescription, userId, null);
        }
        
        /// <summary>
        /// Mirrors the blocking call but returns void. The int reply is delivered later through
        /// AddObjectManualAlarmCompleted.
        /// </summary>
        public void AddObjectManualAlarmAsync(string objectName, int objectId, System.DateTime alarmTime, int objectAlarmId, int alarmCount, string alarmDescription, int userId, object userState) {
            // Creates the shared callback once per instance for this operation.
            if ((this.AddObjectManualAlarmOperationCompleted == null)) {
                this.AddObjectManualAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddObjectManualAlarmOperationCompleted);
            }
            // The argument array must stay identical in order to the one in AddObjectManualAlarm,
            // or the two paths would send different XML.
            this.InvokeAsync("AddObjectManualAlarm", new object[] {
                        objectName,
                        objectId,
                        alarmTime,
                        objectAlarmId,
                        alarmCount,
                        alarmDescription,
                        userId}, this.AddObjectManualAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AddObjectManualAlarmAsync, invoked through the callback stored
        /// above.
        /// </summary>
        private void OnAddObjectManualAlarmOperationCompleted(object arg) {
            // With no subscriber, the completed call's outcome is discarded.
            if ((this.AddObjectManualAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddObjectManualAlarmCompleted(this, new AddObjectManualAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool instead of an id. Note that here objectName comes first, whereas
        /// AcknowledgeObjectAlarm takes it last, so callers switching between them must not reuse
        /// argument order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CloseObjectManualAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CloseObjectManualAlarm(string objectName, int objectAlarmInstanceId, int objectUserId, string note) {
            // Four arguments in signature order. A null note or objectName is still passed to the
            // serializer like any other value.
            object[] results = this.Invoke("CloseObjectManualAlarm", new object[] {
                        objectName,
                        objectAlarmInstanceId,
                        objectUserId,
                        note});
            // Unboxes the bool reply. A false here is a normal service answer, not an exception.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant of the async call.
        /// </summary>
        public void CloseObjectManualAlarmAsync(string objectName, int objectAlarmInstanceId, int objectUserId, string note) {
            this.CloseObjectManualAlarmAsync(objectName, objectAlarmInstanceId, objectUserId, note, null);
        }
        
        /// <summary>
        /// The async form returns nothing; the bool arrives through
        /// CloseObjectManualAlarmCompleted.
        /// </summary>
        public void CloseObjectManualAlarmAsync(string objectName, int objectAlarmInstanceId, int objectUserId, string note, object userState) {
            // Builds the operation's SendOrPostCallback on first use only.
            if ((this.CloseObjectManualAlarmOperationCompleted == null)) {
                this.CloseObjectManualAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseObjectManualAlarmOperationCompleted);
            }
            // Queues the SOAP exchange and returns immediately, carrying userState through to the
            // completion args.
            this.InvokeAsync("CloseObjectManualAlarm", new object[] {
                        objectName,
                        objectAlarmInstanceId,
                        objectUserId,
                        note}, this.CloseObjectManualAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the protocol's completion args into CloseObjectManualAlarmCompletedEventArgs
        /// for subscribers.
        /// </summary>
        private void OnCloseObjectManualAlarmOperationCompleted(object arg) {
            if ((this.CloseObjectManualAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseObjectManualAlarmCompleted(this, new CloseObjectManualAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Closes a controller alarm by its alarm id. Unlike the object variant, it sends no object
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CloseControllerManualAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CloseControllerManualAlarm(int controllerAlarmId, int userId, string note) {
            // Three arguments go in declaration order as child elements named controllerAlarmId,
            // userId and note.
            object[] results = this.Invoke("CloseControllerManualAlarm", new object[] {
                        controllerAlarmId,
                        userId,
                        note});
            // The bool reply is unboxed from the first result slot.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void CloseControllerManualAlarmAsync(int controllerAlarmId, int userId, string note) {
            this.CloseControllerManualAlarmAsync(controllerAlarmId, userId, note, null);
        }
        
        /// <summary>
        /// Same request as the blocking form, completed through
        /// CloseControllerManualAlarmCompleted.
        /// </summary>
        public void CloseControllerManualAlarmAsync(int controllerAlarmId, int userId, string note, object userState) {
            // Lazy, one-time creation of the completion callback field.
            if ((this.CloseControllerManualAlarmOperationCompleted == null)) {
                this.CloseControllerManualAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseControllerManualAlarmOperationCompleted);
            }
            // The array order must match CloseControllerManualAlarm so that both paths produce the
            // same request body.
            this.InvokeAsync("CloseControllerManualAlarm", new object[] {
                        controllerAlarmId,
                        userId,
                        note}, this.CloseControllerManualAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured context once the exchange finishes.
        /// </summary>
        private void OnCloseControllerManualAlarmOperationCompleted(object arg) {
            if ((this.CloseControllerManualAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results and status to the typed args so handlers can read the
                // bool.
                this.CloseControllerManualAlarmCompleted(this, new CloseControllerManualAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter Note is capitalised, and since element names follow parameter names, the
        /// request carries an element named Note. Changing that casing would change the XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddWorkOnSite", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddWorkOnSite(int controllerId, System.DateTime startTime, System.DateTime endTime, bool blockAlarms, string Note, int userId) {
            // Both DateTime values are serialized with their Kind, so startTime and endTime should
            // share the same Kind to keep the range consistent for the service.
            object[] results = this.Invoke("AddWorkOnSite", new object[] {
                        controllerId,
                        startTime,
                        endTime,
                        blockAlarms,
                        Note,
                        userId});
            // Unboxes the int returned for the new record.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void AddWorkOnSiteAsync(int controllerId, System.DateTime startTime, System.DateTime endTime, bool blockAlarms, string Note, int userId) {
            this.AddWorkOnSiteAsync(controllerId, startTime, endTime, blockAlarms, Note, userId, null);
        }
        
        /// <summary>
        /// Starts the add without blocking, with the reply delivered to AddWorkOnSiteCompleted.
        /// </summary>
        public void AddWorkOnSiteAsync(int controllerId, System.DateTime startTime, System.DateTime endTime, bool blockAlarms, string Note, int userId, object userState) {
            // The callback field is created on the first async call and kept for later calls.
            if ((this.AddWorkOnSiteOperationCompleted == null)) {
                this.AddWorkOnSiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddWorkOnSiteOperationCompleted);
            }
            // Same six arguments in the same order as the blocking call.
            this.InvokeAsync("AddWorkOnSite", new object[] {
                        controllerId,
                        startTime,
                        endTime,
                        blockAlarms,
                        Note,
                        userId}, this.AddWorkOnSiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the finished AddWorkOnSite call to any subscribers as typed args.
        /// </summary>
        private void OnAddWorkOnSiteOperationCompleted(object arg) {
            if ((this.AddWorkOnSiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddWorkOnSiteCompleted(this, new AddWorkOnSiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the record id in front of the same fields that AddWorkOnSite sends, so an update
        /// resends every field instead of only the changed ones.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateWorkOnSite", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateWorkOnSite(int workOnSiteId, int controllerId, System.DateTime startTime, System.DateTime endTime, bool blockAlarms, string Note, int userId) {
            // Seven arguments in order, workOnSiteId first. Mixing up its position with
            // controllerId, both ints, would not fail to compile.
            object[] results = this.Invoke("UpdateWorkOnSite", new object[] {
                        workOnSiteId,
                        controllerId,
                        startTime,
                        endTime,
                        blockAlarms,
                        Note,
                        userId});
            // The bool reply is unboxed from results[0].
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateWorkOnSiteAsync(int workOnSiteId, int controllerId, System.DateTime startTime, System.DateTime endTime, bool blockAlarms, string Note, int userId) {
            this.UpdateWorkOnSiteAsync(workOnSiteId, controllerId, startTime, endTime, blockAlarms, Note, userId, null);
        }
        
        /// <summary>
        /// The async update reports its bool through UpdateWorkOnSiteCompleted.
        /// </summary>
        public void UpdateWorkOnSiteAsync(int workOnSiteId, int controllerId, System.DateTime startTime, System.DateTime endTime, bool blockAlarms, string Note, int userId, object userState) {
            // Creates the shared completion delegate only once.
            if ((this.UpdateWorkOnSiteOperationCompleted == null)) {
                this.UpdateWorkOnSiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWorkOnSiteOperationCompleted);
            }
            // Keeps the argument order in step with UpdateWorkOnSite.
            this.InvokeAsync("UpdateWorkOnSite", new object[] {
                        workOnSiteId,
                        controllerId,
                        startTime,
                        endTime,
                        blockAlarms,
                        Note,
                        userId}, this.UpdateWorkOnSiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked through the stored callback when the async update finishes.
        /// </summary>
        private void OnUpdateWorkOnSiteOperationCompleted(object arg) {
            if ((this.UpdateWorkOnSiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateWorkOnSiteCompleted(this, new UpdateWorkOnSiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataTable, which the serializer rebuilds from the schema and rows carried in
        /// the SOAP response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetWorkOnSite", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWorkOnSite(int workOnSiteId) {
            // A single-argument request: one workOnSiteId element inside the wrapper.
            object[] results = this.Invoke("GetWorkOnSite", new object[] {
                        workOnSiteId});
            // This is a reference cast, not an unboxing. If the service returns nil, the method
            // returns null instead of throwing, so callers should check before reading rows.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void GetWorkOnSiteAsync(int workOnSiteId) {
            this.GetWorkOnSiteAsync(workOnSiteId, null);
        }
        
        /// <summary>
        /// The table reaches subscribers of GetWorkOnSiteCompleted instead of being returned.
        /// </summary>
        public void GetWorkOnSiteAsync(int workOnSiteId, object userState) {
            // One-time creation of the callback field for this operation.
            if ((this.GetWorkOnSiteOperationCompleted == null)) {
                this.GetWorkOnSiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkOnSiteOperationCompleted);
            }
            // Starts the asynchronous query with the single id argument.
            this.InvokeAsync("GetWorkOnSite", new object[] {
                        workOnSiteId}, this.GetWorkOnSiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the deserialized table and status into GetWorkOnSiteCompletedEventArgs.
        /// </summary>
        private void OnGetWorkOnSiteOperationCompleted(object arg) {
            if ((this.GetWorkOnSiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkOnSiteCompleted(this, new GetWorkOnSiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Acknowledges a controller alarm by its alarm id for a user and returns the service's
        /// bool answer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AcknowledgeAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AcknowledgeAlarm(int controllerAlarmId, int userId) {
            // controllerAlarmId and userId are both ints, so swapping them compiles but sends the
            // wrong values.
            object[] results = this.Invoke("AcknowledgeAlarm", new object[] {
                        controllerAlarmId,
                        userId});
            // Unboxes the bool reply.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void AcknowledgeAlarmAsync(int controllerAlarmId, int userId) {
            this.AcknowledgeAlarmAsync(controllerAlarmId, userId, null);
        }
        
        /// <summary>
        /// Async acknowledge. The result comes back through AcknowledgeAlarmCompleted.
        /// </summary>
        public void AcknowledgeAlarmAsync(int controllerAlarmId, int userId, object userState) {
            // The callback is built on first use and reused.
            if ((this.AcknowledgeAlarmOperationCompleted == null)) {
                this.AcknowledgeAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcknowledgeAlarmOperationCompleted);
            }
            // Two-element argument array in signature order.
            this.InvokeAsync("AcknowledgeAlarm", new object[] {
                        controllerAlarmId,
                        userId}, this.AcknowledgeAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AcknowledgeAlarmCompleted only if a handler is attached at completion time.
        /// </summary>
        private void OnAcknowledgeAlarmOperationCompleted(object arg) {
            if ((this.AcknowledgeAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AcknowledgeAlarmCompleted(this, new AcknowledgeAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Object alarms are acknowledged by instance id plus objectName, with the name as the last
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AcknowledgeObjectAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AcknowledgeObjectAlarm(int alarmInstanceId, int userId, string objectName) {
            // Order is alarmInstanceId, userId, objectName, matching the parameter list.
            object[] results = this.Invoke("AcknowledgeObjectAlarm", new object[] {
                        alarmInstanceId,
                        userId,
                        objectName});
            // The bool is unboxed from the first slot.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void AcknowledgeObjectAlarmAsync(int alarmInstanceId, int userId, string objectName) {
            this.AcknowledgeObjectAlarmAsync(alarmInstanceId, userId, objectName, null);
        }
        
        /// <summary>
        /// Queues the acknowledge and returns at once.
        /// </summary>
        public void AcknowledgeObjectAlarmAsync(int alarmInstanceId, int userId, string objectName, object userState) {
            // One-time creation of the completion callback.
            if ((this.AcknowledgeObjectAlarmOperationCompleted == null)) {
                this.AcknowledgeObjectAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcknowledgeObjectAlarmOperationCompleted);
            }
            // Keeps the same order as AcknowledgeObjectAlarm.
            this.InvokeAsync("AcknowledgeObjectAlarm", new object[] {
                        alarmInstanceId,
                        userId,
                        objectName}, this.AcknowledgeObjectAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion args into typed args for AcknowledgeObjectAlarmCompleted.
        /// </summary>
        private void OnAcknowledgeObjectAlarmOperationCompleted(object arg) {
            if ((this.AcknowledgeObjectAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AcknowledgeObjectAlarmCompleted(this, new AcknowledgeObjectAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// statusAlarmGuid is sent as a plain string. This client does not parse or validate it as
        /// a Guid, so a malformed value is only detected, if at all, by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetAlarmInstanceId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetAlarmInstanceId(string statusAlarmGuid, string objectName) {
            // Two string arguments, guid first and objectName second.
            object[] results = this.Invoke("GetAlarmInstanceId", new object[] {
                        statusAlarmGuid,
                        objectName});
            // Unboxes the int id returned for that guid and object.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void GetAlarmInstanceIdAsync(string statusAlarmGuid, string objectName) {
            this.GetAlarmInstanceIdAsync(statusAlarmGuid, objectName, null);
        }
        
        /// <summary>
        /// The id arrives through GetAlarmInstanceIdCompleted.
        /// </summary>
        public void GetAlarmInstanceIdAsync(string statusAlarmGuid, string objectName, object userState) {
            // Lazily builds this operation's callback.
            if ((this.GetAlarmInstanceIdOperationCompleted == null)) {
                this.GetAlarmInstanceIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlarmInstanceIdOperationCompleted);
            }
            // Starts the lookup asynchronously with both strings.
            this.InvokeAsync("GetAlarmInstanceId", new object[] {
                        statusAlarmGuid,
                        objectName}, this.GetAlarmInstanceIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the result to subscribers as GetAlarmInstanceIdCompletedEventArgs.
        /// </summary>
        private void OnGetAlarmInstanceIdOperationCompleted(object arg) {
            if ((this.GetAlarmInstanceIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAlarmInstanceIdCompleted(this, new GetAlarmInstanceIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike GetAlarmInstanceId, this lookup takes only the guid string, with no object name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetControllerAlarmId", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetControllerAlarmId(string statusAlarmGuid) {
            // A single string argument, wrapped in its own element.
            object[] results = this.Invoke("GetControllerAlarmId", new object[] {
                        statusAlarmGuid});
            // Unboxes the returned int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void GetControllerAlarmIdAsync(string statusAlarmGuid) {
            this.GetControllerAlarmIdAsync(statusAlarmGuid, null);
        }
        
        /// <summary>
        /// Asynchronous form of the controller alarm id lookup.
        /// </summary>
        public void GetControllerAlarmIdAsync(string statusAlarmGuid, object userState) {
            // Creates the callback field on the first async call.
            if ((this.GetControllerAlarmIdOperationCompleted == null)) {
                this.GetControllerAlarmIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerAlarmIdOperationCompleted);
            }
            // Sends the guid without blocking the caller.
            this.InvokeAsync("GetControllerAlarmId", new object[] {
                        statusAlarmGuid}, this.GetControllerAlarmIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completed lookup to GetControllerAlarmIdCompleted handlers.
        /// </summary>
        private void OnGetControllerAlarmIdOperationCompleted(object arg) {
            if ((this.GetControllerAlarmIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerAlarmIdCompleted(this, new GetControllerAlarmIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The two int arrays become repeated child elements under their own dtlist and sglist
        /// wrappers. An empty array sends a wrapper with no items.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/BlockAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BlockAlarm(int controllerId, int controllerErrorId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances, int[] dtlist, int[] sglist) {
            // Eight arguments in signature order. Both arrays are serialized when the request is
            // built, so a later change to them does not affect a call that has already been sent.
            object[] results = this.Invoke("BlockAlarm", new object[] {
                        controllerId,
                        controllerErrorId,
                        startTime,
                        expirationTime,
                        userId,
                        removeActiveInstances,
                        dtlist,
                        sglist});
            // Unboxes the bool returned by the service.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards every argument plus a null userState.
        /// </summary>
        public void BlockAlarmAsync(int controllerId, int controllerErrorId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances, int[] dtlist, int[] sglist) {
            this.BlockAlarmAsync(controllerId, controllerErrorId, startTime, expirationTime, userId, removeActiveInstances, dtlist, sglist, null);
        }
        
        /// <summary>
        /// Async block. The bool is delivered through BlockAlarmCompleted.
        /// </summary>
        public void BlockAlarmAsync(int controllerId, int controllerErrorId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances, int[] dtlist, int[] sglist, object userState) {
            // One-time creation of the completion callback for BlockAlarm.
            if ((this.BlockAlarmOperationCompleted == null)) {
                this.BlockAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBlockAlarmOperationCompleted);
            }
            // The argument array must stay aligned with BlockAlarm, including the two arrays at
            // the end.
            this.InvokeAsync("BlockAlarm", new object[] {
                        controllerId,
                        controllerErrorId,
                        startTime,
                        expirationTime,
                        userId,
                        removeActiveInstances,
                        dtlist,
                        sglist}, this.BlockAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context after the block request finishes.
        /// </summary>
        private void OnBlockAlarmOperationCompleted(object arg) {
            if ((this.BlockAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BlockAlarmCompleted(this, new BlockAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The parameter DetectionUnitAlarmId keeps its capital letter, which is the element name
        /// the service receives, so it must not be renamed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/BlockDetectionUnitAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BlockDetectionUnitAlarm(int detectionUnitId, int DetectionUnitAlarmId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances) {
            // Six arguments in order: unit id, unit alarm id, window start and end, user, and the
            // removeActiveInstances flag.
            object[] results = this.Invoke("BlockDetectionUnitAlarm", new object[] {
                        detectionUnitId,
                        DetectionUnitAlarmId,
                        startTime,
                        expirationTime,
                        userId,
                        removeActiveInstances});
            // The bool reply is unboxed.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void BlockDetectionUnitAlarmAsync(int detectionUnitId, int DetectionUnitAlarmId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances) {
            this.BlockDetectionUnitAlarmAsync(detectionUnitId, DetectionUnitAlarmId, startTime, expirationTime, userId, removeActiveInstances, null);
        }
        
        /// <summary>
        /// Queues the detection-unit block and returns immediately.
        /// </summary>
        public void BlockDetectionUnitAlarmAsync(int detectionUnitId, int DetectionUnitAlarmId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances, object userState) {
            // Callback field created once and reused.
            if ((this.BlockDetectionUnitAlarmOperationCompleted == null)) {
                this.BlockDetectionUnitAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBlockDetectionUnitAlarmOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("BlockDetectionUnitAlarm", new object[] {
                        detectionUnitId,
                        DetectionUnitAlarmId,
                        startTime,
                        expirationTime,
                        userId,
                        removeActiveInstances}, this.BlockDetectionUnitAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the outcome to BlockDetectionUnitAlarmCompleted subscribers.
        /// </summary>
        private void OnBlockDetectionUnitAlarmOperationCompleted(object arg) {
            if ((this.BlockDetectionUnitAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BlockDetectionUnitAlarmCompleted(this, new BlockDetectionUnitAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Id, AlarmId and ObjectType are sent under exactly these capitalised element names.
        /// ObjectType travels as a free string, with no check here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/BlockTCObjectAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BlockTCObjectAlarm(int Id, int AlarmId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances, string ObjectType) {
            // Seven arguments in signature order, ending with the ObjectType string.
            object[] results = this.Invoke("BlockTCObjectAlarm", new object[] {
                        Id,
                        AlarmId,
                        startTime,
                        expirationTime,
                        userId,
                        removeActiveInstances,
                        ObjectType});
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void BlockTCObjectAlarmAsync(int Id, int AlarmId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances, string ObjectType) {
            this.BlockTCObjectAlarmAsync(Id, AlarmId, startTime, expirationTime, userId, removeActiveInstances, ObjectType, null);
        }
        
        /// <summary>
        /// Async variant. The result arrives through BlockTCObjectAlarmCompleted.
        /// </summary>
        public void BlockTCObjectAlarmAsync(int Id, int AlarmId, System.DateTime startTime, System.DateTime expirationTime, int userId, bool removeActiveInstances, string ObjectType, object userState) {
            // Lazily creates the completion callback.
            if ((this.BlockTCObjectAlarmOperationCompleted == null)) {
                this.BlockTCObjectAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBlockTCObjectAlarmOperationCompleted);
            }
            // Must keep the same argument order as BlockTCObjectAlarm.
            this.InvokeAsync("BlockTCObjectAlarm", new object[] {
                        Id,
                        AlarmId,
                        startTime,
                        expirationTime,
                        userId,
                        removeActiveInstances,
                        ObjectType}, this.BlockTCObjectAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds the typed completion args and raises the event if it has subscribers.
        /// </summary>
        private void OnBlockTCObjectAlarmOperationCompleted(object arg) {
            if ((this.BlockTCObjectAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BlockTCObjectAlarmCompleted(this, new BlockTCObjectAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// IsNullable=true makes a null When go out as an element marked xsi:nil instead of being
        /// left out, so the service always sees a When element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetActiveControllerWorkOnSite", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetActiveControllerWorkOnSite(int controllerId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> When) {
            // When is boxed as a nullable DateTime: null stays null, and a value keeps its
            // DateTime.Kind.
            object[] results = this.Invoke("GetActiveControllerWorkOnSite", new object[] {
                        controllerId,
                        When});
            // Reference cast of the returned table. A nil response yields null rather than an
            // exception.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null userState.
        /// </summary>
        public void GetActiveControllerWorkOnSiteAsync(int controllerId, System.Nullable<System.DateTime> When) {
            this.GetActiveControllerWorkOnSiteAsync(controllerId, When, null);
        }
        
        /// <summary>
        /// The table is delivered through GetActiveControllerWorkOnSiteCompleted.
        /// </summary>
        public void GetActiveControllerWorkOnSiteAsync(int controllerId, System.Nullable<System.DateTime> When, object userState) {
            // One-time creation of this operation's callback field.
            if ((this.GetActiveControllerWorkOnSiteOperationCompleted == null)) {
                this.GetActiveControllerWorkOnSiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActiveControllerWorkOnSiteOperationCompleted);
            }
            // Sends controllerId and the possibly null When without blocking.
            this.InvokeAsync("GetActiveControllerWorkOnSite", new object[] {
                        controllerId,
                        When}, this.GetActiveControllerWorkOnSiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the async query finishes, on the context captured at call time.
        /// </summary>
        private void OnGetActiveControllerWorkOnSiteOperationCompleted(object arg) {
            if ((this.GetActiveControllerWorkOnSiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActiveControllerWorkOnSiteCompleted(this, new GetActiveControllerWorkOnSiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same controllerAlarmId and userId pair as AcknowledgeAlarm, so the two calls
        /// share an argument shape but not a purpose.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UnblockAlarmInstance", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UnblockAlarmInstance(int controllerAlarmId, int userId) {
            // Two int arguments in declaration order, each under its parameter's name.
            object[] results = this.Invoke("UnblockAlarmInstance", new object[] {
                        controllerAlarmId,
                        userId});
            // Unboxes the bool answer.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the three-argument overload, which starts the asynchronous
        /// unblock call.
        /// </summary>
        public void UnblockAlarmInstanceAsync(int controllerAlarmId, int userId) {
            this.UnblockAlarmInstanceAsync(controllerAlarmId, userId, null);
        }
    }
}

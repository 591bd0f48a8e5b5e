/*
 * Wraps bookmark, snapshot, workspace, view-layout and object-lock operations of a remote SOAP
 * service as client methods, each in a blocking form and two non-blocking forms. The blocking
 * method packs its arguments into an object array in signature order, hands it to Invoke with the
 * operation name, and casts the first returned element to the declared result type. Both
 * non-blocking overloads end in the one taking userState, which creates a SendOrPostCallback on
 * first use, keeps it in a per-operation field and passes it to InvokeAsync. When the request
 * finishes, that callback unpacks the InvokeCompletedEventArgs and raises the operation's
 * Completed event if a handler is attached. Warning 1591, about public members without XML
 * documentation comments, is switched off for these members and switched back on after them.
 */
#pragma warning disable 1591

namespace WebDesktopApp.WS_Access {
    public partial class WS_Access2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveSnapshot", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveSnapshot(int CameraID, string Tags, string ImageData, int UserID, string snapshotDateString) {
            // Invoke finds the client method by this name to read its SOAP metadata and serializes
            // the array against that method's parameters in order, so the string, the array order
            // and the signature must stay in step. With Literal use and Wrapped style each
            // parameter name becomes an element name inside the wrapper, so renaming a parameter
            // changes the message the service receives. The call blocks the current thread until
            // the response arrives and throws if the service returns a fault or the transport
            // fails.
            object[] results = this.Invoke("SaveSnapshot", new object[] {
                        CameraID,
                        Tags,
                        ImageData,
                        UserID,
                        snapshotDateString});
            // The results array holds the deserialized return value first, read back here as the
            // int the method declares; the client passes it on without interpreting it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveSnapshotAsync(int CameraID, string Tags, string ImageData, int UserID, string snapshotDateString) {
            // Forwards with a null userState, so the completion arguments carry no caller token
            // and the call cannot be told apart from other pending SaveSnapshot calls by that
            // token.
            this.SaveSnapshotAsync(CameraID, Tags, ImageData, UserID, snapshotDateString, null);
        }
        
        /// <remarks/>
        public void SaveSnapshotAsync(int CameraID, string Tags, string ImageData, int UserID, string snapshotDateString, object userState) {
            // The callback is built only on the first asynchronous call and then kept in the
            // field, so every later call reuses the same delegate instead of allocating a new one.
            if ((this.SaveSnapshotOperationCompleted == null)) {
                this.SaveSnapshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSnapshotOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background; its outcome,
            // including any exception, reaches the stored callback instead of being thrown here.
            // The callback is posted through the async operation created for this call, so in a UI
            // application the handler runs on the thread that started the call. The same userState
            // can be passed to CancelAsync to abandon this pending call.
            this.InvokeAsync("SaveSnapshot", new object[] {
                        CameraID,
                        Tags,
                        ImageData,
                        UserID,
                        snapshotDateString}, this.SaveSnapshotOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous SaveSnapshot call, whether it succeeded, failed or
        /// was cancelled.
        /// </summary>
        private void OnSaveSnapshotOperationCompleted(object arg) {
            // With no handler attached the outcome is discarded, and an error raised by the
            // service or the transport is then lost without a trace.
            if ((this.SaveSnapshotCompleted != null)) {
                // InvokeAsync hands the callback an InvokeCompletedEventArgs, so this cast holds
                // for every call arriving by that route.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the
                // SaveSnapshot-specific arguments, which is what the handler reads the outcome
                // from.
                this.SaveSnapshotCompleted(this, new SaveSnapshotCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertBookmark", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertBookmark(int CameraID, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString, string ImageData) {
            // Nine values go out in exactly the order of the signature. Inside this method the
            // name ToString refers to the string parameter, not to the inherited ToString method.
            // The bookmark date and the From and To values travel as strings; this client does no
            // parsing or format checking on them, so their format is whatever the service accepts.
            object[] results = this.Invoke("InsertBookmark", new object[] {
                        CameraID,
                        Tags,
                        Note,
                        EventCode,
                        IsProtected,
                        bookmarkDateString,
                        FromString,
                        ToString,
                        ImageData});
            // The int comes back as the service reports it for the insert and is returned
            // unchanged.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertBookmarkAsync(int CameraID, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString, string ImageData) {
            // Same forwarding as the other short overloads: a null userState and every other
            // argument passed through untouched.
            this.InsertBookmarkAsync(CameraID, Tags, Note, EventCode, IsProtected, bookmarkDateString, FromString, ToString, ImageData, null);
        }
        
        /// <remarks/>
        public void InsertBookmarkAsync(int CameraID, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString, string ImageData, object userState) {
            // Lazily creates the InsertBookmark callback once and reuses it for all later calls.
            if ((this.InsertBookmarkOperationCompleted == null)) {
                this.InsertBookmarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertBookmarkOperationCompleted);
            }
            // The array must mirror the synchronous InsertBookmark order value for value, since
            // both are serialized against the same method signature.
            this.InvokeAsync("InsertBookmark", new object[] {
                        CameraID,
                        Tags,
                        Note,
                        EventCode,
                        IsProtected,
                        bookmarkDateString,
                        FromString,
                        ToString,
                        ImageData}, this.InsertBookmarkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion data of an InsertBookmark call into its typed event,
        /// provided something has subscribed.
        /// </summary>
        private void OnInsertBookmarkOperationCompleted(object arg) {
            // Checking for null first keeps the raise from throwing NullReferenceException when no
            // handler is attached.
            if ((this.InsertBookmarkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to handlers is this client instance, so one handler can serve
                // several clients.
                this.InsertBookmarkCompleted(this, new InsertBookmarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateBookmark", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateBookmark(int idBookmark, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString) {
            // Same field layout as InsertBookmark, except the first value identifies the existing
            // bookmark and no image data is sent, so the array holds eight elements; IsProtected
            // travels as an int, not a bool.
            object[] results = this.Invoke("UpdateBookmark", new object[] {
                        idBookmark,
                        Tags,
                        Note,
                        EventCode,
                        IsProtected,
                        bookmarkDateString,
                        FromString,
                        ToString});
            // Returns the int from the service as is; what a given value means is decided on the
            // server side.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBookmarkAsync(int idBookmark, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString) {
            // The short overload supplies null for userState and keeps the eight arguments in the
            // same order.
            this.UpdateBookmarkAsync(idBookmark, Tags, Note, EventCode, IsProtected, bookmarkDateString, FromString, ToString, null);
        }
        
        /// <remarks/>
        public void UpdateBookmarkAsync(int idBookmark, string Tags, string Note, string EventCode, int IsProtected, string bookmarkDateString, string FromString, string ToString, object userState) {
            // One callback per operation: the UpdateBookmark field is filled on the first
            // asynchronous call only.
            if ((this.UpdateBookmarkOperationCompleted == null)) {
                this.UpdateBookmarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBookmarkOperationCompleted);
            }
            // The operation name here must match the synchronous method name exactly, because
            // InvokeAsync resolves the SOAP metadata the same way Invoke does.
            this.InvokeAsync("UpdateBookmark", new object[] {
                        idBookmark,
                        Tags,
                        Note,
                        EventCode,
                        IsProtected,
                        bookmarkDateString,
                        FromString,
                        ToString}, this.UpdateBookmarkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished UpdateBookmark call and forwards it to subscribers as
        /// UpdateBookmarkCompletedEventArgs.
        /// </summary>
        private void OnUpdateBookmarkOperationCompleted(object arg) {
            if ((this.UpdateBookmarkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is set instead of an exception being thrown, so handlers must check it and
                // Cancelled before trusting Results.
                this.UpdateBookmarkCompleted(this, new UpdateBookmarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/BookmarkData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable BookmarkData(int idBookmark) {
            // Sends only the bookmark id, in a one-element array.
            object[] results = this.Invoke("BookmarkData", new object[] {
                        idBookmark});
            // A reference cast lets a null element through unchanged, so callers should be ready
            // for a null table as well as an empty one.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void BookmarkDataAsync(int idBookmark) {
            // Passes null as the caller token.
            this.BookmarkDataAsync(idBookmark, null);
        }
        
        /// <remarks/>
        public void BookmarkDataAsync(int idBookmark, object userState) {
            // Creates the BookmarkData callback on the first call and stores it for reuse.
            if ((this.BookmarkDataOperationCompleted == null)) {
                this.BookmarkDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBookmarkDataOperationCompleted);
            }
            // Starts the request without waiting; the table arrives later through
            // BookmarkDataCompleted.
            this.InvokeAsync("BookmarkData", new object[] {
                        idBookmark}, this.BookmarkDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Maps the generic completion data to BookmarkDataCompletedEventArgs for subscribers.
        /// </summary>
        private void OnBookmarkDataOperationCompleted(object arg) {
            if ((this.BookmarkDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BookmarkDataCompleted(this, new BookmarkDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventBookmarks", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventBookmarks(string eventCode, int start, int pagesize) {
            // start and pagesize are forwarded as given; nothing here checks their range, so zero
            // or negative values reach the service unchanged and the service decides how the page
            // window is computed. The event code is sent as a string and may be null.
            object[] results = this.Invoke("GetEventBookmarks", new object[] {
                        eventCode,
                        start,
                        pagesize});
            // Each call returns one page as a DataTable; paging through all results means calling
            // again with a moved start value.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventBookmarksAsync(string eventCode, int start, int pagesize) {
            // Keeps eventCode, start and pagesize in their order and adds a null userState.
            this.GetEventBookmarksAsync(eventCode, start, pagesize, null);
        }
        
        /// <remarks/>
        public void GetEventBookmarksAsync(string eventCode, int start, int pagesize, object userState) {
            // The GetEventBookmarks callback is created once and reused afterwards.
            if ((this.GetEventBookmarksOperationCompleted == null)) {
                this.GetEventBookmarksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventBookmarksOperationCompleted);
            }
            // Several page requests can be in flight at once; a distinct userState per request
            // lets the handler tell which page a result belongs to.
            this.InvokeAsync("GetEventBookmarks", new object[] {
                        eventCode,
                        start,
                        pagesize}, this.GetEventBookmarksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetEventBookmarksCompleted with the page data, the error or the cancellation
        /// flag.
        /// </summary>
        private void OnGetEventBookmarksOperationCompleted(object arg) {
            if ((this.GetEventBookmarksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventBookmarksCompleted(this, new GetEventBookmarksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SaveWorkspace", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveWorkspace(view[] workspace, int iUserID) {
            // The whole view array is serialized into the request body, so the number and size of
            // its elements set the size of the message.
            object[] results = this.Invoke("SaveWorkspace", new object[] {
                        workspace,
                        iUserID});
            // The bool is the service's reply, read back as the declared type.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SaveWorkspaceAsync(view[] workspace, int iUserID) {
            // Delegates with null userState.
            this.SaveWorkspaceAsync(workspace, iUserID, null);
        }
        
        /// <remarks/>
        public void SaveWorkspaceAsync(view[] workspace, int iUserID, object userState) {
            // Creates and stores the SaveWorkspace callback on the first asynchronous call.
            if ((this.SaveWorkspaceOperationCompleted == null)) {
                this.SaveWorkspaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveWorkspaceOperationCompleted);
            }
            // The view array is captured by reference in the argument array, so changing it before
            // serialization has happened can change what is sent.
            this.InvokeAsync("SaveWorkspace", new object[] {
                        workspace,
                        iUserID}, this.SaveWorkspaceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completed SaveWorkspace outcome to subscribers.
        /// </summary>
        private void OnSaveWorkspaceOperationCompleted(object arg) {
            if ((this.SaveWorkspaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveWorkspaceCompleted(this, new SaveWorkspaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetWorkSpace", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWorkSpace(int iUserID) {
            // Requests by user id alone, one element in the array.
            object[] results = this.Invoke("GetWorkSpace", new object[] {
                        iUserID});
            // The table is returned as deserialized; a null element passes the reference cast
            // unchanged.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkSpaceAsync(int iUserID) {
            // Supplies null for userState.
            this.GetWorkSpaceAsync(iUserID, null);
        }
        
        /// <remarks/>
        public void GetWorkSpaceAsync(int iUserID, object userState) {
            // The GetWorkSpace callback is created once per client instance.
            if ((this.GetWorkSpaceOperationCompleted == null)) {
                this.GetWorkSpaceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkSpaceOperationCompleted);
            }
            // Note the capital S in the operation name, which differs from SaveWorkspace; the
            // string must match this method's spelling exactly.
            this.InvokeAsync("GetWorkSpace", new object[] {
                        iUserID}, this.GetWorkSpaceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the GetWorkSpace completion data into its typed event arguments.
        /// </summary>
        private void OnGetWorkSpaceOperationCompleted(object arg) {
            if ((this.GetWorkSpaceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkSpaceCompleted(this, new GetWorkSpaceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetViewLayout", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetViewLayout(int tabNo, int iUserID) {
            // tabNo comes before iUserID, and the array must keep that order to match the
            // signature.
            object[] results = this.Invoke("GetViewLayout", new object[] {
                        tabNo,
                        iUserID});
            // Returns the layout table as delivered by the service.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetViewLayoutAsync(int tabNo, int iUserID) {
            // Null userState; tabNo and iUserID keep their order.
            this.GetViewLayoutAsync(tabNo, iUserID, null);
        }
        
        /// <remarks/>
        public void GetViewLayoutAsync(int tabNo, int iUserID, object userState) {
            // Reuses the stored GetViewLayout callback after the first call.
            if ((this.GetViewLayoutOperationCompleted == null)) {
                this.GetViewLayoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetViewLayoutOperationCompleted);
            }
            // Starts the layout request without blocking the caller.
            this.InvokeAsync("GetViewLayout", new object[] {
                        tabNo,
                        iUserID}, this.GetViewLayoutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetViewLayoutCompleted only when a handler is attached.
        /// </summary>
        private void OnGetViewLayoutOperationCompleted(object arg) {
            if ((this.GetViewLayoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetViewLayoutCompleted(this, new GetViewLayoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/BookmarkDatesTimes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable BookmarkDatesTimes(int idCamera) {
            // Sends only the camera id.
            object[] results = this.Invoke("BookmarkDatesTimes", new object[] {
                        idCamera});
            // The DataTable comes back as the service built it; its columns are defined on the
            // server side.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void BookmarkDatesTimesAsync(int idCamera) {
            // Null userState is supplied.
            this.BookmarkDatesTimesAsync(idCamera, null);
        }
        
        /// <remarks/>
        public void BookmarkDatesTimesAsync(int idCamera, object userState) {
            // The BookmarkDatesTimes callback is created on demand and kept.
            if ((this.BookmarkDatesTimesOperationCompleted == null)) {
                this.BookmarkDatesTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBookmarkDatesTimesOperationCompleted);
            }
            // The result arrives through BookmarkDatesTimesCompleted, not as a return value.
            this.InvokeAsync("BookmarkDatesTimes", new object[] {
                        idCamera}, this.BookmarkDatesTimesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unpacks the generic completion data for BookmarkDatesTimes subscribers.
        /// </summary>
        private void OnBookmarkDatesTimesOperationCompleted(object arg) {
            if ((this.BookmarkDatesTimesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BookmarkDatesTimesCompleted(this, new BookmarkDatesTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CreateObjectLock", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CreateObjectLock(int objectType, int UserID, string objectID)
        {
            // Order here is objectType, UserID, objectID, while GetObjectLock,
            // GetObjectLockFromAnotherUser and UpdateLockTimeObjectLocked take objectID before
            // UserID; each array follows its own method's signature, so callers moving between
            // these methods must mind the order.
            object[] results = this.Invoke("CreateObjectLock", new object[] {
                        objectType, UserID, objectID});
            // The bool is the service's answer to the lock request, read back as the declared
            // type.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void CreateObjectLockAsync(int objectType, int UserID, string objectID)
        {
            // Keeps the objectType, UserID, objectID order and adds a null userState.
            this.CreateObjectLockAsync(objectType, UserID, objectID, null);
        }

        /// <remarks/>
        public void CreateObjectLockAsync(int objectType, int UserID, string objectID, object userState)
        {
            // The CreateObjectLock callback field is filled only once.
            if ((this.CreateObjectLockOperationCompleted == null))
            {
                this.CreateObjectLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateObjectLockOperationCompleted);
            }
            // Because the outcome comes later, code that needs the lock should act only once
            // CreateObjectLockCompleted has reported it.
            this.InvokeAsync("CreateObjectLock", new object[] {
                        objectType, UserID, objectID}, this.CreateObjectLockOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when a lock request finishes and hands its outcome to subscribers.
        /// </summary>
        private void OnCreateObjectLockOperationCompleted(object arg)
        {
            if ((this.CreateObjectLockCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel alongside Results, so a handler can tell a refused
                // lock from a failed request.
                this.CreateObjectLockCompleted(this, new CreateObjectLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetObjectLock", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetObjectLock(int objectType, string objectID, int UserID)
        {
            // Unlike CreateObjectLock, objectID comes second and UserID third here.
            object[] results = this.Invoke("GetObjectLock", new object[] {
                        objectType, objectID, UserID});
            // The lock information comes back as a DataTable whose layout is set by the service.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetObjectLockAsync(int objectType, string objectID, int UserID)
        {
            // Passes the three values in GetObjectLock order with a null userState.
            this.GetObjectLockAsync(objectType, objectID, UserID, null);
        }

        /// <remarks/>
        public void GetObjectLockAsync(int objectType, string objectID, int UserID, object userState)
        {
            // Creates the GetObjectLock callback once and reuses it.
            if ((this.GetObjectLockOperationCompleted == null))
            {
                this.GetObjectLockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectLockOperationCompleted);
            }
            // The array order must match the synchronous GetObjectLock signature, since both
            // resolve the same method metadata.
            this.InvokeAsync("GetObjectLock", new object[] {
                        objectType, objectID, UserID}, this.GetObjectLockOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the finished GetObjectLock call as typed event arguments.
        /// </summary>
        private void OnGetObjectLockOperationCompleted(object arg)
        {
            if ((this.GetObjectLockCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectLockCompleted(this, new GetObjectLockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetObjectLockFromAnotherUser", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetObjectLockFromAnotherUser(int objectType, string objectID, int UserID)
        {
            // Same argument order as GetObjectLock: objectType, objectID, UserID.
            object[] results = this.Invoke("GetObjectLockFromAnotherUser", new object[] {
                        objectType, objectID, UserID});
            // Returns the table from the service unchanged.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetObjectLockFromAnotherUserAsync(int objectType, string objectID, int UserID)
        {
            // Adds a null userState and keeps the argument order.
            this.GetObjectLockFromAnotherUserAsync(objectType, objectID, UserID, null);
        }

        /// <remarks/>
        public void GetObjectLockFromAnotherUserAsync(int objectType, string objectID, int UserID, object userState)
        {
            // The callback for this operation is created on first use.
            if ((this.GetObjectLockFromAnotherUserOperationCompleted == null))
            {
                this.GetObjectLockFromAnotherUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectLockFromAnotherUserOperationCompleted);
            }
            // Starts the lookup in the background; the answer arrives through
            // GetObjectLockFromAnotherUserCompleted.
            this.InvokeAsync("GetObjectLockFromAnotherUser", new object[] {
                        objectType, objectID, UserID}, this.GetObjectLockFromAnotherUserOperationCompleted, userState);
        }

        /// <summary>
        /// Raises the typed completion event for GetObjectLockFromAnotherUser when a handler
        /// exists.
        /// </summary>
        private void OnGetObjectLockFromAnotherUserOperationCompleted(object arg)
        {
            if ((this.GetObjectLockFromAnotherUserCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectLockFromAnotherUserCompleted(this, new GetObjectLockFromAnotherUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateLockTimeObjectLocked", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable UpdateLockTimeObjectLocked(int objectType, string objectID, int UserID)
        {
            // Shares the objectType, objectID, UserID order of the other lock lookups, not that of
            // CreateObjectLock.
            object[] results = this.Invoke("UpdateLockTimeObjectLocked", new object[] {
                        objectType, objectID, UserID});
            // The result is a DataTable, not a bool, even though the call updates a lock time.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void UpdateLockTimeObjectLockedAsync(int objectType, string objectID, int UserID)
        {
            // Delegates with a null userState.
            this.UpdateLockTimeObjectLockedAsync(objectType, objectID, UserID, null);
        }

        /// <remarks/>
        public void UpdateLockTimeObjectLockedAsync(int objectType, string objectID, int UserID, object userState)
        {
            // The UpdateLockTimeObjectLocked callback is created once per client.
            if ((this.UpdateLockTimeObjectLockedOperationCompleted == null))
            {
                this.UpdateLockTimeObjectLockedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLockTimeObjectLockedOperationCompleted);
            }
            // Repeated calls made while earlier ones are pending each raise their own completion
            // event.
            this.InvokeAsync("UpdateLockTimeObjectLocked", new object[] {
                        objectType, objectID, UserID}, this.UpdateLockTimeObjectLockedOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the completion of UpdateLockTimeObjectLocked to subscribers.
        /// </summary>
        private void OnUpdateLockTimeObjectLockedOperationCompleted(object arg)
        {
            if ((this.UpdateLockTimeObjectLockedCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateLockTimeObjectLockedCompleted(this, new UpdateLockTimeObjectLockedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/ObjectUnlock", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ObjectUnlock(int objectType, int UserID, string objectID)
        {
            // Uses the CreateObjectLock order, objectType, UserID, objectID, so a release call can
            // be built from the same values as the lock call.
            object[] results = this.Invoke("ObjectUnlock", new object[] {
                        objectType, UserID, objectID});
            // The bool is what the service reports for the release request.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void ObjectUnlockAsync(int objectType, int UserID, string objectID)
        {
            // Null userState; argument order unchanged.
            this.ObjectUnlockAsync(objectType, UserID, objectID, null);
        }

        /// <remarks/>
        public void ObjectUnlockAsync(int objectType, int UserID, string objectID, object userState)
        {
            // Stores the ObjectUnlock callback on first use.
            if ((this.ObjectUnlockOperationCompleted == null))
            {
                this.ObjectUnlockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObjectUnlockOperationCompleted);
            }
            // The release is not done when this method returns; it ends when ObjectUnlockCompleted
            // is raised.
            this.InvokeAsync("ObjectUnlock", new object[] {
                        objectType, UserID, objectID}, this.ObjectUnlockOperationCompleted, userState);
        }

        /// <summary>
        /// Hands the ObjectUnlock outcome, or its error, to subscribers.
        /// </summary>
        private void OnObjectUnlockOperationCompleted(object arg)
        {
            if ((this.ObjectUnlockCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObjectUnlockCompleted(this, new ObjectUnlockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetUserLockEvent", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUserLockEvent(string objectID)
        {
            // Only the object id is sent, as a string.
            object[] results = this.Invoke("GetUserLockEvent", new object[] {
                        objectID});
            // Returns the lock-event table as delivered.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetUserLockEventAsync(string objectID)
        {
            // Supplies null for userState.
            this.GetUserLockEventAsync(objectID, null);
        }

        /// <remarks/>
        public void GetUserLockEventAsync(string objectID, object userState)
        {
            // The GetUserLockEvent callback is created once and kept.
            if ((this.GetUserLockEventOperationCompleted == null))
            {
                this.GetUserLockEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserLockEventOperationCompleted);
            }
            // Starts the request and returns immediately.
            this.InvokeAsync("GetUserLockEvent", new object[] {
                        objectID}, this.GetUserLockEventOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetUserLockEventCompleted with the typed outcome.
        /// </summary>
        private void OnGetUserLockEventOperationCompleted(object arg)
        {
            if ((this.GetUserLockEventCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserLockEventCompleted(this, new GetUserLockEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCameraBookmarkByBookmarkID", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCameraBookmarkByBookmarkID(int bookmarkID)
        {
            // Looks up by bookmark id alone.
            object[] results = this.Invoke("GetCameraBookmarkByBookmarkID", new object[] {
                        bookmarkID});
            // A null element passes the reference cast unchanged, so callers should check for it.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetCameraBookmarkByBookmarkIDAsync(int bookmarkID)
        {
            // Null userState is supplied.
            this.GetCameraBookmarkByBookmarkIDAsync(bookmarkID, null);
        }

        /// <remarks/>
        public void GetCameraBookmarkByBookmarkIDAsync(int bookmarkID, object userState)
        {
            // Creates the callback for this lookup on first use.
            if ((this.GetCameraBookmarkByBookmarkIDOperationCompleted == null))
            {
                this.GetCameraBookmarkByBookmarkIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCameraBookmarkByBookmarkIDOperationCompleted);
            }
            // The result comes back through GetCameraBookmarkByBookmarkIDCompleted.
            this.InvokeAsync("GetCameraBookmarkByBookmarkID", new object[] {
                        bookmarkID}, this.GetCameraBookmarkByBookmarkIDOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the finished lookup to subscribers as typed arguments.
        /// </summary>
        private void OnGetCameraBookmarkByBookmarkIDOperationCompleted(object arg)
        {
            if ((this.GetCameraBookmarkByBookmarkIDCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCameraBookmarkByBookmarkIDCompleted(this, new GetCameraBookmarkByBookmarkIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/getSnapshot", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable getSnapshot(int cameraStatusInstanceID) {
            // The operation name starts with a lowercase g, and the string must match this
            // method's name exactly, because Invoke resolves the method by that name.
            object[] results = this.Invoke("getSnapshot", new object[] {
                        cameraStatusInstanceID});
            // Returns the snapshot data as a DataTable, in the layout the service sends.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void getSnapshotAsync(int cameraStatusInstanceID) {
            // Passes null as the caller token.
            this.getSnapshotAsync(cameraStatusInstanceID, null);
        }

        /// <remarks/>
        public void getSnapshotAsync(int cameraStatusInstanceID, object userState) {
            // The field keeps the same lowercase prefix as the operation name.
            if ((this.getSnapshotOperationCompleted == null)) {
                this.getSnapshotOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSnapshotOperationCompleted);
            }
            // Starts the snapshot request without blocking.
            this.InvokeAsync("getSnapshot", new object[] {
                        cameraStatusInstanceID}, this.getSnapshotOperationCompleted, userState);
        }

        /// <summary>
        /// Raises getSnapshotCompleted with the snapshot data, the error or the cancellation flag.
        /// </summary>
        private void OngetSnapshotOperationCompleted(object arg) {
            if ((this.getSnapshotCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSnapshotCompleted(this, new getSnapshotCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCameraBookmarks", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCameraBookmarks(int cameraID) {
            // Requests all bookmarks for one camera id, with no paging parameters, so the whole
            // set comes back in one table.
            object[] results = this.Invoke("GetCameraBookmarks", new object[] {
                        cameraID});
            // Returns the table as deserialized.
            return ((System.Data.DataTable)(results[0]));
        }

        /// <remarks/>
        public void GetCameraBookmarksAsync(int cameraID) {
            // Supplies null for userState.
            this.GetCameraBookmarksAsync(cameraID, null);
        }

        /// <remarks/>
        public void GetCameraBookmarksAsync(int cameraID, object userState) {
            // The GetCameraBookmarks callback is created once and reused.
            if ((this.GetCameraBookmarksOperationCompleted == null)) {
                this.GetCameraBookmarksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCameraBookmarksOperationCompleted);
            }
            // The result arrives through GetCameraBookmarksCompleted.
            this.InvokeAsync("GetCameraBookmarks", new object[] {
                        cameraID}, this.GetCameraBookmarksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data for GetCameraBookmarks subscribers.
        /// </summary>
        private void OnGetCameraBookmarksOperationCompleted(object arg) {
            if ((this.GetCameraBookmarksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCameraBookmarksCompleted(this, new GetCameraBookmarksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteCameraBookmark", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCameraBookmark(int bookmarkID) {
            // Deletes by bookmark id; the request goes out at once and cannot be taken back from
            // this side.
            object[] results = this.Invoke("DeleteCameraBookmark", new object[] {
                        bookmarkID});
            // The bool is the service's reply to the delete.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCameraBookmarkAsync(int bookmarkID) {
            // Null userState, bookmark id unchanged.
            this.DeleteCameraBookmarkAsync(bookmarkID, null);
        }
        
        /// <remarks/>
        public void DeleteCameraBookmarkAsync(int bookmarkID, object userState) {
            // The DeleteCameraBookmark callback is created on the first asynchronous delete and
            // kept.
            if ((this.DeleteCameraBookmarkOperationCompleted == null)) {
                this.DeleteCameraBookmarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCameraBookmarkOperationCompleted);
            }
            // The outcome reaches the stored callback, OnDeleteCameraBookmarkOperationCompleted,
            // which then raises the matching Completed event.
            this.InvokeAsync("DeleteCameraBookmark", new object[] {
                        bookmarkID}, this.DeleteCameraBookmarkOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591

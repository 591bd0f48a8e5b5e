/*
 * Client-side SOAP calls for alarm, controller, device and status queries, plus alarm block and
 * unblock actions, belonging to the WS_Status2 proxy class. Each operation has three parts: a
 * blocking method, an async overload that forwards a null user state, and an async overload that
 * takes a user state. The blocking method passes its arguments, in declared order, to Invoke and
 * casts the first returned element to DataTable or bool. The user-state overload creates a
 * per-operation SendOrPostCallback on first use, caches it in a field, and starts InvokeAsync with
 * it. When a call ends, that callback unpacks InvokeCompletedEventArgs and raises the matching
 * Completed event if a handler is attached.
 */
using System;
using System.Data;
using System.Threading;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace WebDesktopApp.WS_Status
{
    public partial class WS_Status2 : SoapHttpClientProtocol
    {
        #region DashboardNew (STANDARD)

        /****************** CONTROLLERS *************/

        [SoapDocumentMethod("http://omnia.elvovia.it/SRAccumulatedAlarms", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRAccumulatedAlarms(int Page, int PageSize, string sDev, [XmlElement(IsNullable = true)] DateTime? dtFrom, [XmlElement(IsNullable = true)] DateTime? dtTo, string filters, string area)
        {
            // Invoke finds this class's method named "SRAccumulatedAlarms" and builds a
            // document/literal wrapped request from its attributes, so the array must list the
            // arguments in the signature's order. The call blocks until the reply arrives and
            // throws on a SOAP fault or a transport error. Because of IsNullable = true, a null
            // dtFrom or dtTo is written as an element marked xsi:nil rather than left out.
            object[] results = Invoke("SRAccumulatedAlarms", new object[] { Page, PageSize, sDev, dtFrom, dtTo, filters, area });
            // Element 0 holds the deserialized return value. A nil reply gives a null DataTable
            // rather than an exception, so callers should check for null.
            return (DataTable)results[0];
        }

        /// <summary>
        /// Passes a null user state, so the completion args carry no caller token and overlapping
        /// calls cannot be told apart by UserState.
        /// </summary>
        public void SRAccumulatedAlarmsAsync(int Page, int PageSize, string sDev, DateTime? dtFrom, DateTime? dtTo, string filters, string area)
        {
            SRAccumulatedAlarmsAsync(Page, PageSize, sDev, dtFrom, dtTo, filters, area, null);
        }

        /// <summary>
        /// userState comes back unchanged in the completion args, so a caller can match each
        /// Completed event to its request. For example, pass the Page value 3 and read 3 back from
        /// UserState.
        /// </summary>
        public void SRAccumulatedAlarmsAsync(int Page, int PageSize, string sDev, DateTime? dtFrom, DateTime? dtTo, string filters, string area, object userState)
        {
            // The callback is created once per client instance and kept in
            // SRAccumulatedAlarmsOperationCompleted; later calls reuse that same delegate.
            if (SRAccumulatedAlarmsOperationCompleted == null)
            {
                SRAccumulatedAlarmsOperationCompleted = new SendOrPostCallback(OnSRAccumulatedAlarmsOperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the callback is posted through the
            // synchronization context captured here, so in a UI app the handler runs on the thread
            // that started the call. The name string must match the synchronous method, whose
            // attributes drive serialization.
            InvokeAsync("SRAccumulatedAlarms", new object[] { Page, PageSize, sDev, dtFrom, dtTo, filters, area }, SRAccumulatedAlarmsOperationCompleted, userState);
        }

        /// <summary>
        /// Runs for success, SOAP fault and cancellation alike; arg is the InvokeCompletedEventArgs
        /// that InvokeAsync produced.
        /// </summary>
        private void OnSRAccumulatedAlarmsOperationCompleted(object arg)
        {
            // With no subscriber, the outcome, including any Error, is discarded without notice.
            if (SRAccumulatedAlarmsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Results, Error, Cancelled and UserState are passed on unchanged into the
                // operation-specific args object.
                SRAccumulatedAlarmsCompleted(this, new SRAccumulatedAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The first argument is the SOAPAction header value. Wrapped style puts every parameter as
        /// a child element of one request element named after the operation, in the shared
        /// namespace.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetAlarms", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetAlarms(int Page, int PageSize, string sWhereClause, string sOrderByClause, [XmlElement(IsNullable = true)] DateTime? dtFrom, [XmlElement(IsNullable = true)] DateTime? dtTo, string system)
        {
            // sWhereClause and sOrderByClause are sent as plain strings and are not inspected
            // here. The system argument comes seventh, after dtTo, matching the signature.
            object[] results = Invoke("SRGetAlarms", new object[] { Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, system });
            // The reply has the same shape as the other paged queries: a single DataTable, or null
            // for a nil reply.
            return (DataTable)results[0];
        }

        /// <summary>
        /// Delegates to the full overload with a null user state.
        /// </summary>
        public void SRGetAlarmsAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, string system)
        {
            SRGetAlarmsAsync(Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, system, null);
        }

        public void SRGetAlarmsAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, string system, object userState)
        {
            // The null check means the delegate is built only on the first async call through this
            // instance.
            if (SRGetAlarmsOperationCompleted == null)
            {
                SRGetAlarmsOperationCompleted = new SendOrPostCallback(OnSRGetAlarmsOperationCompleted);
            }
            // Uses the same argument array as the blocking SRGetAlarms, so both paths serialize
            // the request identically.
            InvokeAsync("SRGetAlarms", new object[] { Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, system }, SRGetAlarmsOperationCompleted, userState);
        }

        private void OnSRGetAlarmsOperationCompleted(object arg)
        {
            // If no handler is attached, the result and any error are dropped.
            if (SRGetAlarmsCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Wraps the raw results into SRGetAlarmsCompletedEventArgs before raising the
                // event.
                SRGetAlarmsCompleted(this, new SRGetAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes six parameters: no trailing string follows dtTo, unlike SRGetAlarms and
        /// SRGetDevices.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetControllers", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetControllers(int Page, int PageSize, string sWhereClause, string sOrderByClause, [XmlElement(IsNullable = true)] DateTime? dtFrom, [XmlElement(IsNullable = true)] DateTime? dtTo)
        {
            // For example, SRGetControllers(1, 25, w, o, null, null) sends Page 1, PageSize 25,
            // the two clause strings, then two nil date elements.
            object[] results = Invoke("SRGetControllers", new object[] { Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo });
            // Null passes through the cast unchanged; other reply types fail with
            // InvalidCastException.
            return (DataTable)results[0];
        }

        /// <summary>
        /// Same pattern as the other overloads: a null user state is forwarded.
        /// </summary>
        public void SRGetControllersAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo)
        {
            SRGetControllersAsync(Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, null);
        }

        public void SRGetControllersAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, object userState)
        {
            // Caches the controllers callback on first use in SRGetControllersOperationCompleted.
            if (SRGetControllersOperationCompleted == null)
            {
                SRGetControllersOperationCompleted = new SendOrPostCallback(OnSRGetControllersOperationCompleted);
            }
            // Six elements, matching the synchronous signature exactly.
            InvokeAsync("SRGetControllers", new object[] { Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo }, SRGetControllersOperationCompleted, userState);
        }

        private void OnSRGetControllersOperationCompleted(object arg)
        {
            // Silently does nothing when SRGetControllersCompleted has no subscribers.
            if (SRGetControllersCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Hands Results, Error, Cancelled and UserState through to the typed args.
                SRGetControllersCompleted(this, new SRGetControllersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns bool, not DataTable. startTime and expirationTime are non-nullable, so both are
        /// always serialized with a value and never as nil.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/BlockAlarmNew", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool BlockAlarmNew(string objectName, int objectId, int objectAlarmId, DateTime startTime, DateTime expirationTime, int userId, bool removeActiveInstances)
        {
            // Seven values in signature order, with removeActiveInstances last.
            object[] results = Invoke("BlockAlarmNew", new object[] { objectName, objectId, objectAlarmId, startTime, expirationTime, userId, removeActiveInstances });
            // Unboxing to bool needs a non-null element 0: a null value raises
            // NullReferenceException, whereas the DataTable casts elsewhere let null through.
            return (bool)results[0];
        }

        /// <summary>
        /// Forwards to the overload below with a null user state.
        /// </summary>
        public void BlockAlarmNewAsync(string objectName, int objectId, int objectAlarmId, DateTime startTime, DateTime expirationTime, int userId, bool removeActiveInstances)
        {
            BlockAlarmNewAsync(objectName, objectId, objectAlarmId, startTime, expirationTime, userId, removeActiveInstances, null);
        }

        public void BlockAlarmNewAsync(string objectName, int objectId, int objectAlarmId, DateTime startTime, DateTime expirationTime, int userId, bool removeActiveInstances, object userState)
        {
            // Caches the block callback in BlockAlarmNewOperationCompleted so repeated async calls
            // share one delegate.
            if (BlockAlarmNewOperationCompleted == null)
            {
                BlockAlarmNewOperationCompleted = new SendOrPostCallback(OnBlockAlarmNewOperationCompleted);
            }
            // Same seven-element array as the blocking call, including both timestamps.
            InvokeAsync("BlockAlarmNew", new object[] { objectName, objectId, objectAlarmId, startTime, expirationTime, userId, removeActiveInstances }, BlockAlarmNewOperationCompleted, userState);
        }

        private void OnBlockAlarmNewOperationCompleted(object arg)
        {
            // No subscriber means the bool outcome is lost.
            if (BlockAlarmNewCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Copies the completion data into BlockAlarmNewCompletedEventArgs.
                BlockAlarmNewCompleted(this, new BlockAlarmNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Identifies the target by objectName, objectId and objectAlarmId plus userId only; unlike
        /// BlockAlarmNew, it has no time window.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/UnblockAlarmNew", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UnblockAlarmNew(string objectName, int objectId, int objectAlarmId, int userId)
        {
            // Four elements, in the same order as the parameters.
            object[] results = Invoke("UnblockAlarmNew", new object[] { objectName, objectId, objectAlarmId, userId });
            // Needs a non-null element 0 for the bool unboxing to succeed.
            return (bool)results[0];
        }

        /// <summary>
        /// Passes a null user state on.
        /// </summary>
        public void UnblockAlarmNewAsync(string objectName, int objectId, int objectAlarmId, int userId)
        {
            UnblockAlarmNewAsync(objectName, objectId, objectAlarmId, userId, null);
        }

        public void UnblockAlarmNewAsync(string objectName, int objectId, int objectAlarmId, int userId, object userState)
        {
            // Builds the unblock callback once per instance.
            if (UnblockAlarmNewOperationCompleted == null)
            {
                UnblockAlarmNewOperationCompleted = new SendOrPostCallback(OnUnblockAlarmNewOperationCompleted);
            }
            // The argument order must match UnblockAlarmNew, which supplies the serialization
            // metadata.
            InvokeAsync("UnblockAlarmNew", new object[] { objectName, objectId, objectAlarmId, userId }, UnblockAlarmNewOperationCompleted, userState);
        }

        private void OnUnblockAlarmNewOperationCompleted(object arg)
        {
            // The event is raised only when someone has subscribed.
            if (UnblockAlarmNewCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Forwards all four completion fields into the typed args.
                UnblockAlarmNewCompleted(this, new UnblockAlarmNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Adds a seventh string, sp, after the date range; it is sent as it stands.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetDevices", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetDevices(int Page, int PageSize, string sWhereClause, string sOrderByClause, [XmlElement(IsNullable = true)] DateTime? dtFrom, [XmlElement(IsNullable = true)] DateTime? dtTo, string sp)
        {
            // The argument order ends with sp, mirroring the parameter list.
            object[] results = Invoke("SRGetDevices", new object[] { Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, sp });
            // The single DataTable reply is cast, and null passes through.
            return (DataTable)results[0];
        }

        /// <summary>
        /// Forwards to the full overload with a null user state.
        /// </summary>
        public void SRGetDevicesAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, string sp)
        {
            SRGetDevicesAsync(Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, sp, null);
        }

        public void SRGetDevicesAsync(int Page, int PageSize, string sWhereClause, string sOrderByClause, DateTime? dtFrom, DateTime? dtTo, string sp, object userState)
        {
            // Delegate cached in SRGetDevicesOperationCompleted on first use.
            if (SRGetDevicesOperationCompleted == null)
            {
                SRGetDevicesOperationCompleted = new SendOrPostCallback(OnSRGetDevicesOperationCompleted);
            }
            // Uses the same seven-element array as the synchronous SRGetDevices.
            InvokeAsync("SRGetDevices", new object[] { Page, PageSize, sWhereClause, sOrderByClause, dtFrom, dtTo, sp }, SRGetDevicesOperationCompleted, userState);
        }

        private void OnSRGetDevicesOperationCompleted(object arg)
        {
            // No subscriber: the outcome and any error are discarded.
            if (SRGetDevicesCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Wraps the completion data in SRGetDevicesCompletedEventArgs.
                SRGetDevicesCompleted(this, new SRGetDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /****************** STATUS ******************/

        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetControllerTypeList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetControllerTypeList()
        {
            // A parameterless operation: an empty array, not null, is passed, so the request
            // wrapper element is sent with no children.
            object[] results = Invoke("SRGetControllerTypeList", new object[0]);
            // Element 0 is the only returned value.
            return (DataTable)results[0];
        }

        /// <summary>
        /// No-argument async form; it forwards a null user state.
        /// </summary>
        public void SRGetControllerTypeListAsync()
        {
            SRGetControllerTypeListAsync(null);
        }

        public void SRGetControllerTypeListAsync(object userState)
        {
            // Lazily creates and caches the callback for this operation.
            if (SRGetControllerTypeListOperationCompleted == null)
            {
                SRGetControllerTypeListOperationCompleted = new SendOrPostCallback(OnSRGetControllerTypeListOperationCompleted);
            }
            // Passes an empty argument array, as the blocking call does.
            InvokeAsync("SRGetControllerTypeList", new object[0], SRGetControllerTypeListOperationCompleted, userState);
        }

        private void OnSRGetControllerTypeListOperationCompleted(object arg)
        {
            // Raises nothing when there are no subscribers.
            if (SRGetControllerTypeListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Typed args carry the same Results, Error, Cancelled and UserState.
                SRGetControllerTypeListCompleted(this, new SRGetControllerTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless query with the same shape as SRGetControllerTypeList.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetControllerStatusList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetControllerStatusList()
        {
            // Sends an empty argument array and blocks for the reply.
            object[] results = Invoke("SRGetControllerStatusList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetControllerStatusListAsync()
        {
            // Forwards a null user state.
            SRGetControllerStatusListAsync(null);
        }

        public void SRGetControllerStatusListAsync(object userState)
        {
            // The callback is created once and reused by later calls.
            if (SRGetControllerStatusListOperationCompleted == null)
            {
                SRGetControllerStatusListOperationCompleted = new SendOrPostCallback(OnSRGetControllerStatusListOperationCompleted);
            }
            // The name string must stay equal to the synchronous method's name so InvokeAsync can
            // find its metadata.
            InvokeAsync("SRGetControllerStatusList", new object[0], SRGetControllerStatusListOperationCompleted, userState);
        }

        private void OnSRGetControllerStatusListOperationCompleted(object arg)
        {
            // Skips dispatch when no handler is attached.
            if (SRGetControllerStatusListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SRGetControllerStatusListCompleted(this, new SRGetControllerStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Its SOAPAction and method name begin with SO rather than SR; the string here must match
        /// the service exactly.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SOGetControllerErrorTypeList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SOGetControllerErrorTypeList()
        {
            // Empty arguments; the result is cast to DataTable.
            object[] results = Invoke("SOGetControllerErrorTypeList", new object[0]);
            return (DataTable)results[0];
        }

        public void SOGetControllerErrorTypeListAsync()
        {
            SOGetControllerErrorTypeListAsync(null);
        }

        /// <summary>
        /// userState, if given, is echoed back in the completion args.
        /// </summary>
        public void SOGetControllerErrorTypeListAsync(object userState)
        {
            if (SOGetControllerErrorTypeListOperationCompleted == null)
            {
                SOGetControllerErrorTypeListOperationCompleted = new SendOrPostCallback(OnSOGetControllerErrorTypeListOperationCompleted);
            }
            // Same operation name as the blocking call.
            InvokeAsync("SOGetControllerErrorTypeList", new object[0], SOGetControllerErrorTypeListOperationCompleted, userState);
        }

        private void OnSOGetControllerErrorTypeListOperationCompleted(object arg)
        {
            // Without a subscriber, the result is dropped.
            if (SOGetControllerErrorTypeListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SOGetControllerErrorTypeListCompleted(this, new SOGetControllerErrorTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Another parameterless SO-prefixed query with the same shape as
        /// SOGetControllerErrorTypeList.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SOGetControllerErrorCodeList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SOGetControllerErrorCodeList()
        {
            // Blocks until the reply arrives; a fault surfaces as an exception here.
            object[] results = Invoke("SOGetControllerErrorCodeList", new object[0]);
            return (DataTable)results[0];
        }

        public void SOGetControllerErrorCodeListAsync()
        {
            SOGetControllerErrorCodeListAsync(null);
        }

        public void SOGetControllerErrorCodeListAsync(object userState)
        {
            // Caches the callback in SOGetControllerErrorCodeListOperationCompleted.
            if (SOGetControllerErrorCodeListOperationCompleted == null)
            {
                SOGetControllerErrorCodeListOperationCompleted = new SendOrPostCallback(OnSOGetControllerErrorCodeListOperationCompleted);
            }
            InvokeAsync("SOGetControllerErrorCodeList", new object[0], SOGetControllerErrorCodeListOperationCompleted, userState);
        }

        private void OnSOGetControllerErrorCodeListOperationCompleted(object arg)
        {
            if (SOGetControllerErrorCodeListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Forwards completion data to subscribers.
                SOGetControllerErrorCodeListCompleted(this, new SOGetControllerErrorCodeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// A parameterless query returning one DataTable.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetControllerOpModeList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetControllerOpModeList()
        {
            // No arguments are sent.
            object[] results = Invoke("SRGetControllerOpModeList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetControllerOpModeListAsync()
        {
            SRGetControllerOpModeListAsync(null);
        }

        public void SRGetControllerOpModeListAsync(object userState)
        {
            // The delegate is built on first use only.
            if (SRGetControllerOpModeListOperationCompleted == null)
            {
                SRGetControllerOpModeListOperationCompleted = new SendOrPostCallback(OnSRGetControllerOpModeListOperationCompleted);
            }
            InvokeAsync("SRGetControllerOpModeList", new object[0], SRGetControllerOpModeListOperationCompleted, userState);
        }

        private void OnSRGetControllerOpModeListOperationCompleted(object arg)
        {
            // Raises the event only if a handler exists.
            if (SRGetControllerOpModeListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SRGetControllerOpModeListCompleted(this, new SRGetControllerOpModeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless; request and response share the same namespace.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetControllerSourceList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetControllerSourceList()
        {
            // Empty argument array; element 0 is cast to DataTable.
            object[] results = Invoke("SRGetControllerSourceList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetControllerSourceListAsync()
        {
            SRGetControllerSourceListAsync(null);
        }

        public void SRGetControllerSourceListAsync(object userState)
        {
            // One cached callback serves every async call on this instance.
            if (SRGetControllerSourceListOperationCompleted == null)
            {
                SRGetControllerSourceListOperationCompleted = new SendOrPostCallback(OnSRGetControllerSourceListOperationCompleted);
            }
            InvokeAsync("SRGetControllerSourceList", new object[0], SRGetControllerSourceListOperationCompleted, userState);
        }

        private void OnSRGetControllerSourceListOperationCompleted(object arg)
        {
            // Subscriber check before the cast and dispatch.
            if (SRGetControllerSourceListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SRGetControllerSourceListCompleted(this, new SRGetControllerSourceListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless detector query with the same pattern as the controller lists.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetDetectorTypeList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetDetectorTypeList()
        {
            // Blocking call with no arguments.
            object[] results = Invoke("SRGetDetectorTypeList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetDetectorTypeListAsync()
        {
            SRGetDetectorTypeListAsync(null);
        }

        public void SRGetDetectorTypeListAsync(object userState)
        {
            // Lazily caches the detector-type callback.
            if (SRGetDetectorTypeListOperationCompleted == null)
            {
                SRGetDetectorTypeListOperationCompleted = new SendOrPostCallback(OnSRGetDetectorTypeListOperationCompleted);
            }
            InvokeAsync("SRGetDetectorTypeList", new object[0], SRGetDetectorTypeListOperationCompleted, userState);
        }

        private void OnSRGetDetectorTypeListOperationCompleted(object arg)
        {
            // The outcome is dropped when nobody subscribes.
            if (SRGetDetectorTypeListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SRGetDetectorTypeListCompleted(this, new SRGetDetectorTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless query; the reply is a DataTable.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetDetectorStatusList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetDetectorStatusList()
        {
            // Sends an empty array and waits for the reply.
            object[] results = Invoke("SRGetDetectorStatusList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetDetectorStatusListAsync()
        {
            SRGetDetectorStatusListAsync(null);
        }

        public void SRGetDetectorStatusListAsync(object userState)
        {
            // Callback creation happens only on the first async call.
            if (SRGetDetectorStatusListOperationCompleted == null)
            {
                SRGetDetectorStatusListOperationCompleted = new SendOrPostCallback(OnSRGetDetectorStatusListOperationCompleted);
            }
            InvokeAsync("SRGetDetectorStatusList", new object[0], SRGetDetectorStatusListOperationCompleted, userState);
        }

        private void OnSRGetDetectorStatusListOperationCompleted(object arg)
        {
            // Dispatch only when SRGetDetectorStatusListCompleted has handlers.
            if (SRGetDetectorStatusListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SRGetDetectorStatusListCompleted(this, new SRGetDetectorStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless roadside unit query.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetRoadsideUnitStatusList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetRoadsideUnitStatusList()
        {
            // No arguments; the first result element is returned.
            object[] results = Invoke("SRGetRoadsideUnitStatusList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetRoadsideUnitStatusListAsync()
        {
            SRGetRoadsideUnitStatusListAsync(null);
        }

        public void SRGetRoadsideUnitStatusListAsync(object userState)
        {
            // Caches the callback in SRGetRoadsideUnitStatusListOperationCompleted.
            if (SRGetRoadsideUnitStatusListOperationCompleted == null)
            {
                SRGetRoadsideUnitStatusListOperationCompleted = new SendOrPostCallback(OnSRGetRoadsideUnitStatusListOperationCompleted);
            }
            InvokeAsync("SRGetRoadsideUnitStatusList", new object[0], SRGetRoadsideUnitStatusListOperationCompleted, userState);
        }

        private void OnSRGetRoadsideUnitStatusListOperationCompleted(object arg)
        {
            // Silently returns when there is no subscriber.
            if (SRGetRoadsideUnitStatusListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SRGetRoadsideUnitStatusListCompleted(this, new SRGetRoadsideUnitStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Parameterless query with the same shape as SRGetRoadsideUnitStatusList.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetRoadsideUnitRestartList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetRoadsideUnitRestartList()
        {
            // Blocking call with an empty argument array.
            object[] results = Invoke("SRGetRoadsideUnitRestartList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetRoadsideUnitRestartListAsync()
        {
            SRGetRoadsideUnitRestartListAsync(null);
        }

        public void SRGetRoadsideUnitRestartListAsync(object userState)
        {
            // The delegate is created once per client instance.
            if (SRGetRoadsideUnitRestartListOperationCompleted == null)
            {
                SRGetRoadsideUnitRestartListOperationCompleted = new SendOrPostCallback(OnSRGetRoadsideUnitRestartListOperationCompleted);
            }
            InvokeAsync("SRGetRoadsideUnitRestartList", new object[0], SRGetRoadsideUnitRestartListOperationCompleted, userState);
        }

        private void OnSRGetRoadsideUnitRestartListOperationCompleted(object arg)
        {
            // Nothing is raised without a subscriber.
            if (SRGetRoadsideUnitRestartListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                SRGetRoadsideUnitRestartListCompleted(this, new SRGetRoadsideUnitRestartListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        #region Dashboard Devices (Standard)

        /// <summary>
        /// Takes two strings, device and statusTranslated, which are forwarded unchanged and are
        /// not made nullable by attributes.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetDeviceStatusList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetDeviceStatusList(string device, string statusTranslated)
        {
            // A two-element array in the order device, then statusTranslated.
            object[] results = Invoke("SRGetDeviceStatusList", new object[] { device, statusTranslated });
            // One DataTable is returned, or null.
            return (DataTable)results[0];
        }

        /// <summary>
        /// Forwards a null user state with both strings.
        /// </summary>
        public void SRGetDeviceStatusListAsync(string device, string statusTranslated)
        {
            SRGetDeviceStatusListAsync(device, statusTranslated, null);
        }

        public void SRGetDeviceStatusListAsync(string device, string statusTranslated, object userState)
        {
            // Caches the device-status callback on first use.
            if (SRGetDeviceStatusListOperationCompleted == null)
            {
                SRGetDeviceStatusListOperationCompleted = new SendOrPostCallback(OnSRGetDeviceStatusListOperationCompleted);
            }
            // Same two-element array as the blocking call.
            InvokeAsync("SRGetDeviceStatusList", new object[] { device, statusTranslated }, SRGetDeviceStatusListOperationCompleted, userState);
        }

        private void OnSRGetDeviceStatusListOperationCompleted(object arg)
        {
            // Skips dispatch when there are no handlers.
            if (SRGetDeviceStatusListCompleted != null)
            {
                InvokeCompletedEventArgs invokeArgs = (InvokeCompletedEventArgs)arg;
                // Passes the completion data on in typed args.
                SRGetDeviceStatusListCompleted(this, new SRGetDeviceStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #endregion

        /// <summary>
        /// Parameterless query returning a DataTable.
        /// </summary>
        [SoapDocumentMethod("http://omnia.elvovia.it/SRGetEventModelList", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable SRGetEventModelList()
        {
            // Empty argument array; the call blocks for the reply.
            object[] results = Invoke("SRGetEventModelList", new object[0]);
            return (DataTable)results[0];
        }

        public void SRGetEventModelListAsync()
        {
            // Forwards to the user-state overload with null.
            SRGetEventModelListAsync(null);
        }

        public void SRGetEventModelListAsync(object userState)
        {
            // Builds the callback only when the cached field is still null.
            if (SRGetEventModelListOperationCompleted == null)
            {
                SRGetEventModelListOperationCompleted = new SendOrPostCallback(OnSRGetEventModelListOperationCompleted);
            }
            // Starts the call; completion is posted back through the context captured at this
            // point.
            InvokeAsync("SRGetEventModelList", new object[0], SRGetEventModelListOperationCompleted, userState);
        }
    }
}

namespace WebDesktopApp.WS_Events {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_EventsSoap", Namespace="http://omnia.elvovia.it/")]
    public class WS_Events : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback EventModelsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EventModelDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertEventModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEventModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEventModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback EventSituationsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EventSituationsModelsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback EventSituationsDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback EventSituationsTimeDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback EventSituationsDateDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEventSituationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEventSituationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertEventSituationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMacroTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEventTypeSubTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEventTypeSubTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEventTypeSubTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback PerformLastDisabledOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WS_Events() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Events_WS_Events;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event EventModelsListCompletedEventHandler EventModelsListCompleted;
        
        /// <remarks/>
        public event EventModelDataCompletedEventHandler EventModelDataCompleted;
        
        /// <remarks/>
        public event GetTypeListCompletedEventHandler GetTypeListCompleted;
        
        /// <remarks/>
        public event GetSubTypeListCompletedEventHandler GetSubTypeListCompleted;
        
        /// <remarks/>
        public event InsertEventModelCompletedEventHandler InsertEventModelCompleted;
        
        /// <remarks/>
        public event DeleteEventModelCompletedEventHandler DeleteEventModelCompleted;
        
        /// <remarks/>
        public event UpdateEventModelCompletedEventHandler UpdateEventModelCompleted;
        
        /// <remarks/>
        public event EventSituationsListCompletedEventHandler EventSituationsListCompleted;
        
        /// <remarks/>
        public event EventSituationsModelsListCompletedEventHandler EventSituationsModelsListCompleted;
        
        /// <remarks/>
        public event EventSituationsDataCompletedEventHandler EventSituationsDataCompleted;
        
        /// <remarks/>
        public event EventSituationsTimeDataCompletedEventHandler EventSituationsTimeDataCompleted;
        
        /// <remarks/>
        public event EventSituationsDateDataCompletedEventHandler EventSituationsDateDataCompleted;
        
        /// <remarks/>
        public event DeleteEventSituationsCompletedEventHandler DeleteEventSituationsCompleted;
        
        /// <remarks/>
        public event UpdateEventSituationsCompletedEventHandler UpdateEventSituationsCompleted;
        
        /// <remarks/>
        public event InsertEventSituationsCompletedEventHandler InsertEventSituationsCompleted;
        
        /// <remarks/>
        public event GetEventStatusCompletedEventHandler GetEventStatusCompleted;
        
        /// <remarks/>
        public event GetEventInfoCompletedEventHandler GetEventInfoCompleted;
        
        /// <remarks/>
        public event GetMacroTypesCompletedEventHandler GetMacroTypesCompleted;
        
        /// <remarks/>
        public event AddEventTypeSubTypeCompletedEventHandler AddEventTypeSubTypeCompleted;
        
        /// <remarks/>
        public event UpdateEventTypeSubTypeCompletedEventHandler UpdateEventTypeSubTypeCompleted;
        
        /// <remarks/>
        public event DeleteEventTypeSubTypeCompletedEventHandler DeleteEventTypeSubTypeCompleted;
        
        /// <remarks/>
        public event PerformLastDisabledCompletedEventHandler PerformLastDisabledCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EventModelsList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable EventModelsList(string language) {
            object[] results = this.Invoke("EventModelsList", new object[] {
                        language});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void EventModelsListAsync(string language) {
            this.EventModelsListAsync(language, null);
        }
        
        /// <remarks/>
        public void EventModelsListAsync(string language, object userState) {
            if ((this.EventModelsListOperationCompleted == null)) {
                this.EventModelsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventModelsListOperationCompleted);
            }
            this.InvokeAsync("EventModelsList", new object[] {
                        language}, this.EventModelsListOperationCompleted, userState);
        }
        
        private void OnEventModelsListOperationCompleted(object arg) {
            if ((this.EventModelsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EventModelsListCompleted(this, new EventModelsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EventModelData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable EventModelData(int idModel) {
            object[] results = this.Invoke("EventModelData", new object[] {
                        idModel});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void EventModelDataAsync(int idModel) {
            this.EventModelDataAsync(idModel, null);
        }
        
        /// <remarks/>
        public void EventModelDataAsync(int idModel, object userState) {
            if ((this.EventModelDataOperationCompleted == null)) {
                this.EventModelDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventModelDataOperationCompleted);
            }
            this.InvokeAsync("EventModelData", new object[] {
                        idModel}, this.EventModelDataOperationCompleted, userState);
        }
        
        private void OnEventModelDataOperationCompleted(object arg) {
            if ((this.EventModelDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EventModelDataCompleted(this, new EventModelDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTypeList(string language) {
            object[] results = this.Invoke("GetTypeList", new object[] {
                        language});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetTypeListAsync(string language) {
            this.GetTypeListAsync(language, null);
        }
        
        /// <remarks/>
        public void GetTypeListAsync(string language, object userState) {
            if ((this.GetTypeListOperationCompleted == null)) {
                this.GetTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTypeListOperationCompleted);
            }
            this.InvokeAsync("GetTypeList", new object[] {
                        language}, this.GetTypeListOperationCompleted, userState);
        }
        
        private void OnGetTypeListOperationCompleted(object arg) {
            if ((this.GetTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTypeListCompleted(this, new GetTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetSubTypeList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSubTypeList(int TypeID, string language) {
            object[] results = this.Invoke("GetSubTypeList", new object[] {
                        TypeID,
                        language});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSubTypeListAsync(int TypeID, string language) {
            this.GetSubTypeListAsync(TypeID, language, null);
        }
        
        /// <remarks/>
        public void GetSubTypeListAsync(int TypeID, string language, object userState) {
            if ((this.GetSubTypeListOperationCompleted == null)) {
                this.GetSubTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubTypeListOperationCompleted);
            }
            this.InvokeAsync("GetSubTypeList", new object[] {
                        TypeID,
                        language}, this.GetSubTypeListOperationCompleted, userState);
        }
        
        private void OnGetSubTypeListOperationCompleted(object arg) {
            if ((this.GetSubTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubTypeListCompleted(this, new GetSubTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertEventModel", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertEventModel(string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, int UserID, string streetName) {
            object[] results = this.Invoke("InsertEventModel", new object[] {
                        Name,
                        Description,
                        Type,
                        SubType,
                        LocationType,
                        Severity,
                        Notes,
                        Details,
                        X,
                        Y,
                        ArcID,
                        BothDirections,
                        UserID,
                        streetName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertEventModelAsync(string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, int UserID, string streetName) {
            this.InsertEventModelAsync(Name, Description, Type, SubType, LocationType, Severity, Notes, Details, X, Y, ArcID, BothDirections, UserID, streetName, null);
        }
        
        /// <remarks/>
        public void InsertEventModelAsync(string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, int UserID, string streetName, object userState) {
            if ((this.InsertEventModelOperationCompleted == null)) {
                this.InsertEventModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEventModelOperationCompleted);
            }
            this.InvokeAsync("InsertEventModel", new object[] {
                        Name,
                        Description,
                        Type,
                        SubType,
                        LocationType,
                        Severity,
                        Notes,
                        Details,
                        X,
                        Y,
                        ArcID,
                        BothDirections,
                        UserID,
                        streetName}, this.InsertEventModelOperationCompleted, userState);
        }
        
        private void OnInsertEventModelOperationCompleted(object arg) {
            if ((this.InsertEventModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEventModelCompleted(this, new InsertEventModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteEventModel", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteEventModel(int idModel) {
            object[] results = this.Invoke("DeleteEventModel", new object[] {
                        idModel});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteEventModelAsync(int idModel) {
            this.DeleteEventModelAsync(idModel, null);
        }
        
        /// <remarks/>
        public void DeleteEventModelAsync(int idModel, object userState) {
            if ((this.DeleteEventModelOperationCompleted == null)) {
                this.DeleteEventModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEventModelOperationCompleted);
            }
            this.InvokeAsync("DeleteEventModel", new object[] {
                        idModel}, this.DeleteEventModelOperationCompleted, userState);
        }
        
        private void OnDeleteEventModelOperationCompleted(object arg) {
            if ((this.DeleteEventModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEventModelCompleted(this, new DeleteEventModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateEventModel", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateEventModel(int idModel, string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, string streetName) {
            object[] results = this.Invoke("UpdateEventModel", new object[] {
                        idModel,
                        Name,
                        Description,
                        Type,
                        SubType,
                        LocationType,
                        Severity,
                        Notes,
                        Details,
                        X,
                        Y,
                        ArcID,
                        BothDirections,
                        streetName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateEventModelAsync(int idModel, string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, string streetName) {
            this.UpdateEventModelAsync(idModel, Name, Description, Type, SubType, LocationType, Severity, Notes, Details, X, Y, ArcID, BothDirections, streetName, null);
        }
        
        /// <remarks/>
        public void UpdateEventModelAsync(int idModel, string Name, string Description, int Type, int SubType, int LocationType, int Severity, string Notes, string Details, double X, double Y, int ArcID, bool BothDirections, string streetName, object userState) {
            if ((this.UpdateEventModelOperationCompleted == null)) {
                this.UpdateEventModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEventModelOperationCompleted);
            }
            this.InvokeAsync("UpdateEventModel", new object[] {
                        idModel,
                        Name,
                        Description,
                        Type,
                        SubType,
                        LocationType,
                        Severity,
                        Notes,
                        Details,
                        X,
                        Y,
                        ArcID,
                        BothDirections,
                        streetName}, this.UpdateEventModelOperationCompleted, userState);
        }
        
        private void OnUpdateEventModelOperationCompleted(object arg) {
            if ((this.UpdateEventModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEventModelCompleted(this, new UpdateEventModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EventSituationsList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable EventSituationsList() {
            object[] results = this.Invoke("EventSituationsList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void EventSituationsListAsync() {
            this.EventSituationsListAsync(null);
        }
        
        /// <remarks/>
        public void EventSituationsListAsync(object userState) {
            if ((this.EventSituationsListOperationCompleted == null)) {
                this.EventSituationsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventSituationsListOperationCompleted);
            }
            this.InvokeAsync("EventSituationsList", new object[0], this.EventSituationsListOperationCompleted, userState);
        }
        
        private void OnEventSituationsListOperationCompleted(object arg) {
            if ((this.EventSituationsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EventSituationsListCompleted(this, new EventSituationsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EventSituationsModelsList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable EventSituationsModelsList(int idSituation, string language) {
            object[] results = this.Invoke("EventSituationsModelsList", new object[] {
                        idSituation,
                        language});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void EventSituationsModelsListAsync(int idSituation, string language) {
            this.EventSituationsModelsListAsync(idSituation, language, null);
        }
        
        /// <remarks/>
        public void EventSituationsModelsListAsync(int idSituation, string language, object userState) {
            if ((this.EventSituationsModelsListOperationCompleted == null)) {
                this.EventSituationsModelsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventSituationsModelsListOperationCompleted);
            }
            this.InvokeAsync("EventSituationsModelsList", new object[] {
                        idSituation,
                        language}, this.EventSituationsModelsListOperationCompleted, userState);
        }
        
        private void OnEventSituationsModelsListOperationCompleted(object arg) {
            if ((this.EventSituationsModelsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EventSituationsModelsListCompleted(this, new EventSituationsModelsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EventSituationsData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable EventSituationsData(int idSituation) {
            object[] results = this.Invoke("EventSituationsData", new object[] {
                        idSituation});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void EventSituationsDataAsync(int idSituation) {
            this.EventSituationsDataAsync(idSituation, null);
        }
        
        /// <remarks/>
        public void EventSituationsDataAsync(int idSituation, object userState) {
            if ((this.EventSituationsDataOperationCompleted == null)) {
                this.EventSituationsDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventSituationsDataOperationCompleted);
            }
            this.InvokeAsync("EventSituationsData", new object[] {
                        idSituation}, this.EventSituationsDataOperationCompleted, userState);
        }
        
        private void OnEventSituationsDataOperationCompleted(object arg) {
            if ((this.EventSituationsDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EventSituationsDataCompleted(this, new EventSituationsDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EventSituationsTimeData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable EventSituationsTimeData(int idSituation) {
            object[] results = this.Invoke("EventSituationsTimeData", new object[] {
                        idSituation});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void EventSituationsTimeDataAsync(int idSituation) {
            this.EventSituationsTimeDataAsync(idSituation, null);
        }
        
        /// <remarks/>
        public void EventSituationsTimeDataAsync(int idSituation, object userState) {
            if ((this.EventSituationsTimeDataOperationCompleted == null)) {
                this.EventSituationsTimeDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventSituationsTimeDataOperationCompleted);
            }
            this.InvokeAsync("EventSituationsTimeData", new object[] {
                        idSituation}, this.EventSituationsTimeDataOperationCompleted, userState);
        }
        
        private void OnEventSituationsTimeDataOperationCompleted(object arg) {
            if ((this.EventSituationsTimeDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EventSituationsTimeDataCompleted(this, new EventSituationsTimeDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EventSituationsDateData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable EventSituationsDateData(int idSituation) {
            object[] results = this.Invoke("EventSituationsDateData", new object[] {
                        idSituation});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void EventSituationsDateDataAsync(int idSituation) {
            this.EventSituationsDateDataAsync(idSituation, null);
        }
        
        /// <remarks/>
        public void EventSituationsDateDataAsync(int idSituation, object userState) {
            if ((this.EventSituationsDateDataOperationCompleted == null)) {
                this.EventSituationsDateDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventSituationsDateDataOperationCompleted);
            }
            this.InvokeAsync("EventSituationsDateData", new object[] {
                        idSituation}, this.EventSituationsDateDataOperationCompleted, userState);
        }
        
        private void OnEventSituationsDateDataOperationCompleted(object arg) {
            if ((this.EventSituationsDateDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EventSituationsDateDataCompleted(this, new EventSituationsDateDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteEventSituations", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteEventSituations(int idSituation) {
            object[] results = this.Invoke("DeleteEventSituations", new object[] {
                        idSituation});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteEventSituationsAsync(int idSituation) {
            this.DeleteEventSituationsAsync(idSituation, null);
        }
        
        /// <remarks/>
        public void DeleteEventSituationsAsync(int idSituation, object userState) {
            if ((this.DeleteEventSituationsOperationCompleted == null)) {
                this.DeleteEventSituationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEventSituationsOperationCompleted);
            }
            this.InvokeAsync("DeleteEventSituations", new object[] {
                        idSituation}, this.DeleteEventSituationsOperationCompleted, userState);
        }
        
        private void OnDeleteEventSituationsOperationCompleted(object arg) {
            if ((this.DeleteEventSituationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEventSituationsCompleted(this, new DeleteEventSituationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateEventSituations", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateEventSituations(int idSituation, string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models) {
            object[] results = this.Invoke("UpdateEventSituations", new object[] {
                        idSituation,
                        Name,
                        Description,
                        Enabled,
                        ForceActive,
                        Dates,
                        WeekDayMask,
                        Times,
                        Models});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateEventSituationsAsync(int idSituation, string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models) {
            this.UpdateEventSituationsAsync(idSituation, Name, Description, Enabled, ForceActive, Dates, WeekDayMask, Times, Models, null);
        }
        
        /// <remarks/>
        public void UpdateEventSituationsAsync(int idSituation, string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models, object userState) {
            if ((this.UpdateEventSituationsOperationCompleted == null)) {
                this.UpdateEventSituationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEventSituationsOperationCompleted);
            }
            this.InvokeAsync("UpdateEventSituations", new object[] {
                        idSituation,
                        Name,
                        Description,
                        Enabled,
                        ForceActive,
                        Dates,
                        WeekDayMask,
                        Times,
                        Models}, this.UpdateEventSituationsOperationCompleted, userState);
        }
        
        private void OnUpdateEventSituationsOperationCompleted(object arg) {
            if ((this.UpdateEventSituationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEventSituationsCompleted(this, new UpdateEventSituationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertEventSituations", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertEventSituations(string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models, int UserID) {
            object[] results = this.Invoke("InsertEventSituations", new object[] {
                        Name,
                        Description,
                        Enabled,
                        ForceActive,
                        Dates,
                        WeekDayMask,
                        Times,
                        Models,
                        UserID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertEventSituationsAsync(string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models, int UserID) {
            this.InsertEventSituationsAsync(Name, Description, Enabled, ForceActive, Dates, WeekDayMask, Times, Models, UserID, null);
        }
        
        /// <remarks/>
        public void InsertEventSituationsAsync(string Name, string Description, bool Enabled, bool ForceActive, string Dates, int WeekDayMask, string Times, string Models, int UserID, object userState) {
            if ((this.InsertEventSituationsOperationCompleted == null)) {
                this.InsertEventSituationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEventSituationsOperationCompleted);
            }
            this.InvokeAsync("InsertEventSituations", new object[] {
                        Name,
                        Description,
                        Enabled,
                        ForceActive,
                        Dates,
                        WeekDayMask,
                        Times,
                        Models,
                        UserID}, this.InsertEventSituationsOperationCompleted, userState);
        }
        
        private void OnInsertEventSituationsOperationCompleted(object arg) {
            if ((this.InsertEventSituationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEventSituationsCompleted(this, new InsertEventSituationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventStatus", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEventStatus(string eventCode) {
            object[] results = this.Invoke("GetEventStatus", new object[] {
                        eventCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventStatusAsync(string eventCode) {
            this.GetEventStatusAsync(eventCode, null);
        }
        
        /// <remarks/>
        public void GetEventStatusAsync(string eventCode, object userState) {
            if ((this.GetEventStatusOperationCompleted == null)) {
                this.GetEventStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventStatusOperationCompleted);
            }
            this.InvokeAsync("GetEventStatus", new object[] {
                        eventCode}, this.GetEventStatusOperationCompleted, userState);
        }
        
        private void OnGetEventStatusOperationCompleted(object arg) {
            if ((this.GetEventStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventStatusCompleted(this, new GetEventStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventInfo", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventInfo(string eventCode, string lang) {
            object[] results = this.Invoke("GetEventInfo", new object[] {
                        eventCode,
                        lang});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetEventInfoAsync(string eventCode, string lang) {
            this.GetEventInfoAsync(eventCode, lang, null);
        }
        
        /// <remarks/>
        public void GetEventInfoAsync(string eventCode, string lang, object userState) {
            if ((this.GetEventInfoOperationCompleted == null)) {
                this.GetEventInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventInfoOperationCompleted);
            }
            this.InvokeAsync("GetEventInfo", new object[] {
                        eventCode,
                        lang}, this.GetEventInfoOperationCompleted, userState);
        }
        
        private void OnGetEventInfoOperationCompleted(object arg) {
            if ((this.GetEventInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventInfoCompleted(this, new GetEventInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMacroTypes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMacroTypes() {
            object[] results = this.Invoke("GetMacroTypes", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetMacroTypesAsync() {
            this.GetMacroTypesAsync(null);
        }
        
        /// <remarks/>
        public void GetMacroTypesAsync(object userState) {
            if ((this.GetMacroTypesOperationCompleted == null)) {
                this.GetMacroTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMacroTypesOperationCompleted);
            }
            this.InvokeAsync("GetMacroTypes", new object[0], this.GetMacroTypesOperationCompleted, userState);
        }
        
        private void OnGetMacroTypesOperationCompleted(object arg) {
            if ((this.GetMacroTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMacroTypesCompleted(this, new GetMacroTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddEventTypeSubType", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddEventTypeSubType([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> checkMacroTypeId, string macroType, string eventSubType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> enabled, string lang) {
            object[] results = this.Invoke("AddEventTypeSubType", new object[] {
                        checkMacroTypeId,
                        macroType,
                        eventSubType,
                        enabled,
                        lang});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddEventTypeSubTypeAsync(System.Nullable<int> checkMacroTypeId, string macroType, string eventSubType, System.Nullable<int> enabled, string lang) {
            this.AddEventTypeSubTypeAsync(checkMacroTypeId, macroType, eventSubType, enabled, lang, null);
        }
        
        /// <remarks/>
        public void AddEventTypeSubTypeAsync(System.Nullable<int> checkMacroTypeId, string macroType, string eventSubType, System.Nullable<int> enabled, string lang, object userState) {
            if ((this.AddEventTypeSubTypeOperationCompleted == null)) {
                this.AddEventTypeSubTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddEventTypeSubTypeOperationCompleted);
            }
            this.InvokeAsync("AddEventTypeSubType", new object[] {
                        checkMacroTypeId,
                        macroType,
                        eventSubType,
                        enabled,
                        lang}, this.AddEventTypeSubTypeOperationCompleted, userState);
        }
        
        private void OnAddEventTypeSubTypeOperationCompleted(object arg) {
            if ((this.AddEventTypeSubTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddEventTypeSubTypeCompleted(this, new AddEventTypeSubTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/UpdateEventTypeSubType", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateEventTypeSubType([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> macroTypeId, string macroType, string eventSubType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> eventSubTypeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> enabled) {
            object[] results = this.Invoke("UpdateEventTypeSubType", new object[] {
                        macroTypeId,
                        macroType,
                        eventSubType,
                        eventSubTypeId,
                        enabled});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateEventTypeSubTypeAsync(System.Nullable<int> macroTypeId, string macroType, string eventSubType, System.Nullable<int> eventSubTypeId, System.Nullable<int> enabled) {
            this.UpdateEventTypeSubTypeAsync(macroTypeId, macroType, eventSubType, eventSubTypeId, enabled, null);
        }
        
        /// <remarks/>
        public void UpdateEventTypeSubTypeAsync(System.Nullable<int> macroTypeId, string macroType, string eventSubType, System.Nullable<int> eventSubTypeId, System.Nullable<int> enabled, object userState) {
            if ((this.UpdateEventTypeSubTypeOperationCompleted == null)) {
                this.UpdateEventTypeSubTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEventTypeSubTypeOperationCompleted);
            }
            this.InvokeAsync("UpdateEventTypeSubType", new object[] {
                        macroTypeId,
                        macroType,
                        eventSubType,
                        eventSubTypeId,
                        enabled}, this.UpdateEventTypeSubTypeOperationCompleted, userState);
        }
        
        private void OnUpdateEventTypeSubTypeOperationCompleted(object arg) {
            if ((this.UpdateEventTypeSubTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEventTypeSubTypeCompleted(this, new UpdateEventTypeSubTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteEventTypeSubType", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteEventTypeSubType([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> macroTypeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> eventtypeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> subTypeId) {
            object[] results = this.Invoke("DeleteEventTypeSubType", new object[] {
                        macroTypeId,
                        eventtypeId,
                        subTypeId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteEventTypeSubTypeAsync(System.Nullable<int> macroTypeId, System.Nullable<int> eventtypeId, System.Nullable<int> subTypeId) {
            this.DeleteEventTypeSubTypeAsync(macroTypeId, eventtypeId, subTypeId, null);
        }
        
        /// <remarks/>
        public void DeleteEventTypeSubTypeAsync(System.Nullable<int> macroTypeId, System.Nullable<int> eventtypeId, System.Nullable<int> subTypeId, object userState) {
            if ((this.DeleteEventTypeSubTypeOperationCompleted == null)) {
                this.DeleteEventTypeSubTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEventTypeSubTypeOperationCompleted);
            }
            this.InvokeAsync("DeleteEventTypeSubType", new object[] {
                        macroTypeId,
                        eventtypeId,
                        subTypeId}, this.DeleteEventTypeSubTypeOperationCompleted, userState);
        }
        
        private void OnDeleteEventTypeSubTypeOperationCompleted(object arg) {
            if ((this.DeleteEventTypeSubTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEventTypeSubTypeCompleted(this, new DeleteEventTypeSubTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/PerformLastDisabled", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PerformLastDisabled([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> macroTypeId, string macroType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> subTypeId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> enabled, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> typeId) {
            object[] results = this.Invoke("PerformLastDisabled", new object[] {
                        macroTypeId,
                        macroType,
                        subTypeId,
                        enabled,
                        typeId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PerformLastDisabledAsync(System.Nullable<int> macroTypeId, string macroType, System.Nullable<int> subTypeId, System.Nullable<int> enabled, System.Nullable<int> typeId) {
            this.PerformLastDisabledAsync(macroTypeId, macroType, subTypeId, enabled, typeId, null);
        }
        
        /// <remarks/>
        public void PerformLastDisabledAsync(System.Nullable<int> macroTypeId, string macroType, System.Nullable<int> subTypeId, System.Nullable<int> enabled, System.Nullable<int> typeId, object userState) {
            if ((this.PerformLastDisabledOperationCompleted == null)) {
                this.PerformLastDisabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPerformLastDisabledOperationCompleted);
            }
            this.InvokeAsync("PerformLastDisabled", new object[] {
                        macroTypeId,
                        macroType,
                        subTypeId,
                        enabled,
                        typeId}, this.PerformLastDisabledOperationCompleted, userState);
        }
        
        private void OnPerformLastDisabledOperationCompleted(object arg) {
            if ((this.PerformLastDisabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PerformLastDisabledCompleted(this, new PerformLastDisabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

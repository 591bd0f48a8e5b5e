namespace WebDesktopApp.WS_Gartatro {
    
    
    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private void OnGetModulesByPanelForNonExitLanesOperationCompleted(object arg) {
            if ((this.GetModulesByPanelForNonExitLanesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetModulesByPanelForNonExitLanesCompleted(this, new GetModulesByPanelForNonExitLanesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetOptimaStreeReference", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetOptimaStreeReference(int paneldId) {
            object[] results = this.Invoke("GetOptimaStreeReference", new object[] {
                        paneldId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetOptimaStreeReferenceAsync(int paneldId) {
            this.GetOptimaStreeReferenceAsync(paneldId, null);
        }
        
        public void GetOptimaStreeReferenceAsync(int paneldId, object userState) {
            if ((this.GetOptimaStreeReferenceOperationCompleted == null)) {
                this.GetOptimaStreeReferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOptimaStreeReferenceOperationCompleted);
            }
            this.InvokeAsync("GetOptimaStreeReference", new object[] {
                        paneldId}, this.GetOptimaStreeReferenceOperationCompleted, userState);
        }
        
        private void OnGetOptimaStreeReferenceOperationCompleted(object arg) {
            if ((this.GetOptimaStreeReferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOptimaStreeReferenceCompleted(this, new GetOptimaStreeReferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetOptimaStreeReferenceByArcs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetOptimaStreeReferenceByArcs(int[] arcs) {
            object[] results = this.Invoke("GetOptimaStreeReferenceByArcs", new object[] {
                        arcs});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetOptimaStreeReferenceByArcsAsync(int[] arcs) {
            this.GetOptimaStreeReferenceByArcsAsync(arcs, null);
        }
        
        public void GetOptimaStreeReferenceByArcsAsync(int[] arcs, object userState) {
            if ((this.GetOptimaStreeReferenceByArcsOperationCompleted == null)) {
                this.GetOptimaStreeReferenceByArcsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOptimaStreeReferenceByArcsOperationCompleted);
            }
            this.InvokeAsync("GetOptimaStreeReferenceByArcs", new object[] {
                        arcs}, this.GetOptimaStreeReferenceByArcsOperationCompleted, userState);
        }
        
        private void OnGetOptimaStreeReferenceByArcsOperationCompleted(object arg) {
            if ((this.GetOptimaStreeReferenceByArcsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOptimaStreeReferenceByArcsCompleted(this, new GetOptimaStreeReferenceByArcsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteScenario", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteScenario(int scenarioId) {
            object[] results = this.Invoke("DeleteScenario", new object[] {
                        scenarioId});
            return ((string)(results[0]));
        }
        
        public void DeleteScenarioAsync(int scenarioId) {
            this.DeleteScenarioAsync(scenarioId, null);
        }
        
        public void DeleteScenarioAsync(int scenarioId, object userState) {
            if ((this.DeleteScenarioOperationCompleted == null)) {
                this.DeleteScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteScenarioOperationCompleted);
            }
            this.InvokeAsync("DeleteScenario", new object[] {
                        scenarioId}, this.DeleteScenarioOperationCompleted, userState);
        }
        
        private void OnDeleteScenarioOperationCompleted(object arg) {
            if ((this.DeleteScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteScenarioCompleted(this, new DeleteScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCorridorByPanel", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCorridorByPanel(int panelId) {
            object[] results = this.Invoke("GetCorridorByPanel", new object[] {
                        panelId});
            return ((int)(results[0]));
        }
        
        public void GetCorridorByPanelAsync(int panelId) {
            this.GetCorridorByPanelAsync(panelId, null);
        }
        
        public void GetCorridorByPanelAsync(int panelId, object userState) {
            if ((this.GetCorridorByPanelOperationCompleted == null)) {
                this.GetCorridorByPanelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCorridorByPanelOperationCompleted);
            }
            this.InvokeAsync("GetCorridorByPanel", new object[] {
                        panelId}, this.GetCorridorByPanelOperationCompleted, userState);
        }
        
        private void OnGetCorridorByPanelOperationCompleted(object arg) {
            if ((this.GetCorridorByPanelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCorridorByPanelCompleted(this, new GetCorridorByPanelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCurrentLCSData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCurrentLCSData(int corridorId) {
            object[] results = this.Invoke("GetCurrentLCSData", new object[] {
                        corridorId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCurrentLCSDataAsync(int corridorId) {
            this.GetCurrentLCSDataAsync(corridorId, null);
        }
        
        public void GetCurrentLCSDataAsync(int corridorId, object userState) {
            if ((this.GetCurrentLCSDataOperationCompleted == null)) {
                this.GetCurrentLCSDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentLCSDataOperationCompleted);
            }
            this.InvokeAsync("GetCurrentLCSData", new object[] {
                        corridorId}, this.GetCurrentLCSDataOperationCompleted, userState);
        }
        
        private void OnGetCurrentLCSDataOperationCompleted(object arg) {
            if ((this.GetCurrentLCSDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentLCSDataCompleted(this, new GetCurrentLCSDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetPanelOnLine", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetPanelOnLine(string panelGUID) {
            this.Invoke("SetPanelOnLine", new object[] {
                        panelGUID});
        }
        
        public void SetPanelOnLineAsync(string panelGUID) {
            this.SetPanelOnLineAsync(panelGUID, null);
        }
        
        public void SetPanelOnLineAsync(string panelGUID, object userState) {
            if ((this.SetPanelOnLineOperationCompleted == null)) {
                this.SetPanelOnLineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPanelOnLineOperationCompleted);
            }
            this.InvokeAsync("SetPanelOnLine", new object[] {
                        panelGUID}, this.SetPanelOnLineOperationCompleted, userState);
        }
        
        private void OnSetPanelOnLineOperationCompleted(object arg) {
            if ((this.SetPanelOnLineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPanelOnLineCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetPanelOffLine", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetPanelOffLine(string panelGUID, System.DateTime dateFrom) {
            this.Invoke("SetPanelOffLine", new object[] {
                        panelGUID,
                        dateFrom});
        }
        
        public void SetPanelOffLineAsync(string panelGUID, System.DateTime dateFrom) {
            this.SetPanelOffLineAsync(panelGUID, dateFrom, null);
        }
        
        public void SetPanelOffLineAsync(string panelGUID, System.DateTime dateFrom, object userState) {
            if ((this.SetPanelOffLineOperationCompleted == null)) {
                this.SetPanelOffLineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPanelOffLineOperationCompleted);
            }
            this.InvokeAsync("SetPanelOffLine", new object[] {
                        panelGUID,
                        dateFrom}, this.SetPanelOffLineOperationCompleted, userState);
        }
        
        private void OnSetPanelOffLineOperationCompleted(object arg) {
            if ((this.SetPanelOffLineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPanelOffLineCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetEventTypeSubTypes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEventTypeSubTypes(string lang) {
            object[] results = this.Invoke("GetEventTypeSubTypes", new object[] {
                        lang});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetEventTypeSubTypesAsync(string lang) {
            this.GetEventTypeSubTypesAsync(lang, null);
        }
        
        public void GetEventTypeSubTypesAsync(string lang, object userState) {
            if ((this.GetEventTypeSubTypesOperationCompleted == null)) {
                this.GetEventTypeSubTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventTypeSubTypesOperationCompleted);
            }
            this.InvokeAsync("GetEventTypeSubTypes", new object[] {
                        lang}, this.GetEventTypeSubTypesOperationCompleted, userState);
        }
        
        private void OnGetEventTypeSubTypesOperationCompleted(object arg) {
            if ((this.GetEventTypeSubTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventTypeSubTypesCompleted(this, new GetEventTypeSubTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetGartatroSubsystemTypes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGartatroSubsystemTypes(string sLang) {
            object[] results = this.Invoke("GetGartatroSubsystemTypes", new object[] {
                        sLang});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetGartatroSubsystemTypesAsync(string sLang) {
            this.GetGartatroSubsystemTypesAsync(sLang, null);
        }
        
        public void GetGartatroSubsystemTypesAsync(string sLang, object userState) {
            if ((this.GetGartatroSubsystemTypesOperationCompleted == null)) {
                this.GetGartatroSubsystemTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGartatroSubsystemTypesOperationCompleted);
            }
            this.InvokeAsync("GetGartatroSubsystemTypes", new object[] {
                        sLang}, this.GetGartatroSubsystemTypesOperationCompleted, userState);
        }
        
        private void OnGetGartatroSubsystemTypesOperationCompleted(object arg) {
            if ((this.GetGartatroSubsystemTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGartatroSubsystemTypesCompleted(this, new GetGartatroSubsystemTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetGartatroGateways", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGartatroGateways(string sLang) {
            object[] results = this.Invoke("GetGartatroGateways", new object[] {
                        sLang});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetGartatroGatewaysAsync(string sLang) {
            this.GetGartatroGatewaysAsync(sLang, null);
        }
        
        public void GetGartatroGatewaysAsync(string sLang, object userState) {
            if ((this.GetGartatroGatewaysOperationCompleted == null)) {
                this.GetGartatroGatewaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGartatroGatewaysOperationCompleted);
            }
            this.InvokeAsync("GetGartatroGateways", new object[] {
                        sLang}, this.GetGartatroGatewaysOperationCompleted, userState);
        }
        
        private void OnGetGartatroGatewaysOperationCompleted(object arg) {
            if ((this.GetGartatroGatewaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGartatroGatewaysCompleted(this, new GetGartatroGatewaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetNextID", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetNextID(string tableName, string idField) {
            object[] results = this.Invoke("GetNextID", new object[] {
                        tableName,
                        idField});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetNextIDAsync(string tableName, string idField) {
            this.GetNextIDAsync(tableName, idField, null);
        }
        
        public void GetNextIDAsync(string tableName, string idField, object userState) {
            if ((this.GetNextIDOperationCompleted == null)) {
                this.GetNextIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextIDOperationCompleted);
            }
            this.InvokeAsync("GetNextID", new object[] {
                        tableName,
                        idField}, this.GetNextIDOperationCompleted, userState);
        }
        
        private void OnGetNextIDOperationCompleted(object arg) {
            if ((this.GetNextIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextIDCompleted(this, new GetNextIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SetLockUnlock", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetLockUnlock(string tableName, string eqpId, string sAction, string userID) {
            object[] results = this.Invoke("SetLockUnlock", new object[] {
                        tableName,
                        eqpId,
                        sAction,
                        userID});
            return ((bool)(results[0]));
        }
        
        public void SetLockUnlockAsync(string tableName, string eqpId, string sAction, string userID) {
            this.SetLockUnlockAsync(tableName, eqpId, sAction, userID, null);
        }
        
        public void SetLockUnlockAsync(string tableName, string eqpId, string sAction, string userID, object userState) {
            if ((this.SetLockUnlockOperationCompleted == null)) {
                this.SetLockUnlockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLockUnlockOperationCompleted);
            }
            this.InvokeAsync("SetLockUnlock", new object[] {
                        tableName,
                        eqpId,
                        sAction,
                        userID}, this.SetLockUnlockOperationCompleted, userState);
        }
        
        private void OnSetLockUnlockOperationCompleted(object arg) {
            if ((this.SetLockUnlockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetLockUnlockCompleted(this, new SetLockUnlockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetVMSStyles", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetVMSStyles() {
            object[] results = this.Invoke("GetVMSStyles", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetVMSStylesAsync() {
            this.GetVMSStylesAsync(null);
        }
        
        public void GetVMSStylesAsync(object userState) {
            if ((this.GetVMSStylesOperationCompleted == null)) {
                this.GetVMSStylesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVMSStylesOperationCompleted);
            }
            this.InvokeAsync("GetVMSStyles", new object[0], this.GetVMSStylesOperationCompleted, userState);
        }
        
        private void OnGetVMSStylesOperationCompleted(object arg) {
            if ((this.GetVMSStylesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVMSStylesCompleted(this, new GetVMSStylesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetSignManagers", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSignManagers() {
            object[] results = this.Invoke("GetSignManagers", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSignManagersAsync() {
            this.GetSignManagersAsync(null);
        }
        
        public void GetSignManagersAsync(object userState) {
            if ((this.GetSignManagersOperationCompleted == null)) {
                this.GetSignManagersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignManagersOperationCompleted);
            }
            this.InvokeAsync("GetSignManagers", new object[0], this.GetSignManagersOperationCompleted, userState);
        }
        
        private void OnGetSignManagersOperationCompleted(object arg) {
            if ((this.GetSignManagersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignManagersCompleted(this, new GetSignManagersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/AddSubSystem", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddSubSystem(int ssid, string ssdescr, string sstable, string ssname, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ssform, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ssaid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ssetype, string ssiname, string ssmain_type, string ssgateway, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ssidsysagreem) {
            object[] results = this.Invoke("AddSubSystem", new object[] {
                        ssid,
                        ssdescr,
                        sstable,
                        ssname,
                        ssform,
                        ssaid,
                        ssetype,
                        ssiname,
                        ssmain_type,
                        ssgateway,
                        ssidsysagreem});
            return ((bool)(results[0]));
        }
        
        public void AddSubSystemAsync(int ssid, string ssdescr, string sstable, string ssname, System.Nullable<int> ssform, System.Nullable<int> ssaid, System.Nullable<int> ssetype, string ssiname, string ssmain_type, string ssgateway, System.Nullable<int> ssidsysagreem) {
            this.AddSubSystemAsync(ssid, ssdescr, sstable, ssname, ssform, ssaid, ssetype, ssiname, ssmain_type, ssgateway, ssidsysagreem, null);
        }
        
        public void AddSubSystemAsync(int ssid, string ssdescr, string sstable, string ssname, System.Nullable<int> ssform, System.Nullable<int> ssaid, System.Nullable<int> ssetype, string ssiname, string ssmain_type, string ssgateway, System.Nullable<int> ssidsysagreem, object userState) {
            if ((this.AddSubSystemOperationCompleted == null)) {
                this.AddSubSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSubSystemOperationCompleted);
            }
            this.InvokeAsync("AddSubSystem", new object[] {
                        ssid,
                        ssdescr,
                        sstable,
                        ssname,
                        ssform,
                        ssaid,
                        ssetype,
                        ssiname,
                        ssmain_type,
                        ssgateway,
                        ssidsysagreem}, this.AddSubSystemOperationCompleted, userState);
        }
        
        private void OnAddSubSystemOperationCompleted(object arg) {
            if ((this.AddSubSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddSubSystemCompleted(this, new AddSubSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/EditSubSystem", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EditSubSystem(int ssid, string ssdescr, string ssgateway, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ssidsysagreem) {
            object[] results = this.Invoke("EditSubSystem", new object[] {
                        ssid,
                        ssdescr,
                        ssgateway,
                        ssidsysagreem});
            return ((bool)(results[0]));
        }
        
        public void EditSubSystemAsync(int ssid, string ssdescr, string ssgateway, System.Nullable<int> ssidsysagreem) {
            this.EditSubSystemAsync(ssid, ssdescr, ssgateway, ssidsysagreem, null);
        }
        
        public void EditSubSystemAsync(int ssid, string ssdescr, string ssgateway, System.Nullable<int> ssidsysagreem, object userState) {
            if ((this.EditSubSystemOperationCompleted == null)) {
                this.EditSubSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditSubSystemOperationCompleted);
            }
            this.InvokeAsync("EditSubSystem", new object[] {
                        ssid,
                        ssdescr,
                        ssgateway,
                        ssidsysagreem}, this.EditSubSystemOperationCompleted, userState);
        }
        
        private void OnEditSubSystemOperationCompleted(object arg) {
            if ((this.EditSubSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditSubSystemCompleted(this, new EditSubSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/DeleteSubSystem", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSubSystem(int ssid, string sstable, string ssui, string ssname) {
            object[] results = this.Invoke("DeleteSubSystem", new object[] {
                        ssid,
                        sstable,
                        ssui,
                        ssname});
            return ((bool)(results[0]));
        }
        
        public void DeleteSubSystemAsync(int ssid, string sstable, string ssui, string ssname) {
            this.DeleteSubSystemAsync(ssid, sstable, ssui, ssname, null);
        }
        
        public void DeleteSubSystemAsync(int ssid, string sstable, string ssui, string ssname, object userState) {
            if ((this.DeleteSubSystemOperationCompleted == null)) {
                this.DeleteSubSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSubSystemOperationCompleted);
            }
            this.InvokeAsync("DeleteSubSystem", new object[] {
                        ssid,
                        sstable,
                        ssui,
                        ssname}, this.DeleteSubSystemOperationCompleted, userState);
        }
        
        private void OnDeleteSubSystemOperationCompleted(object arg) {
            if ((this.DeleteSubSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSubSystemCompleted(this, new DeleteSubSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/NewEquipment", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int NewEquipment(string eqForm, string eqTable, string eqUI, string eqDetailsURL, string ssid, string styleid, string systype, string descr, string name, string isHisEnabled, string isCombinable, string idarc, string km, string lat, string lon, string virtualVms, string ipaddr, string ipport, string timeout, string fepId, string objectPriorityId, string extid) {
            object[] results = this.Invoke("NewEquipment", new object[] {
                        eqForm,
                        eqTable,
                        eqUI,
                        eqDetailsURL,
                        ssid,
                        styleid,
                        systype,
                        descr,
                        name,
                        isHisEnabled,
                        isCombinable,
                        idarc,
                        km,
                        lat,
                        lon,
                        virtualVms,
                        ipaddr,
                        ipport,
                        timeout,
                        fepId,
                        objectPriorityId,
                        extid});
            return ((int)(results[0]));
        }
        
        public void NewEquipmentAsync(string eqForm, string eqTable, string eqUI, string eqDetailsURL, string ssid, string styleid, string systype, string descr, string name, string isHisEnabled, string isCombinable, string idarc, string km, string lat, string lon, string virtualVms, string ipaddr, string ipport, string timeout, string fepId, string objectPriorityId, string extid) {
            this.NewEquipmentAsync(eqForm, eqTable, eqUI, eqDetailsURL, ssid, styleid, systype, descr, name, isHisEnabled, isCombinable, idarc, km, lat, lon, virtualVms, ipaddr, ipport, timeout, fepId, objectPriorityId, extid, null);
        }
        
        public void NewEquipmentAsync(string eqForm, string eqTable, string eqUI, string eqDetailsURL, string ssid, string styleid, string systype, string descr, string name, string isHisEnabled, string isCombinable, string idarc, string km, string lat, string lon, string virtualVms, string ipaddr, string ipport, string timeout, string fepId, string objectPriorityId, string extid, object userState) {
            if ((this.NewEquipmentOperationCompleted == null)) {
                this.NewEquipmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewEquipmentOperationCompleted);
            }
            this.InvokeAsync("NewEquipment", new object[] {
                        eqForm,
                        eqTable,
                        eqUI,
                        eqDetailsURL,
                        ssid,
                        styleid,
                        systype,
                        descr,
                        name,
                        isHisEnabled,
                        isCombinable,
                        idarc,
                        km,
                        lat,
                        lon,
                        virtualVms,
                        ipaddr,
                        ipport,
                        timeout,
                        fepId,
                        objectPriorityId,
                        extid}, this.NewEquipmentOperationCompleted, userState);
        }
        
        private void OnNewEquipmentOperationCompleted(object arg) {
            if ((this.NewEquipmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NewEquipmentCompleted(this, new NewEquipmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

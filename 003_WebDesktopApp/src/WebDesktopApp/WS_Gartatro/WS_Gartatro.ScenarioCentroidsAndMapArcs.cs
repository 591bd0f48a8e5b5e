namespace WebDesktopApp.WS_Gartatro {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private void OnTSDeleteEvtModelOperationCompleted(object arg) {
            if ((this.TSDeleteEvtModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSDeleteEvtModelCompleted(this, new TSDeleteEvtModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        #region Delete centroid
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDeleteCentroid", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDeleteCentroid(int scenarioID, int stepcodeID, int zoneID) {
            object[] results = this.Invoke("TSDeleteCentroid", new object[] {
                        scenarioID,
                        stepcodeID,
                        zoneID});
            return ((bool)(results[0]));
        }
        
        public void TSDeleteCentroidAsync(int scenarioID, int stepcodeID, int zoneID) {
            this.TSDeleteCentroidAsync(scenarioID, stepcodeID, zoneID, null);
        }
        
        public void TSDeleteCentroidAsync(int scenarioID, int stepcodeID, int zoneID, object userState) {
            if ((this.TSDeleteCentroidOperationCompleted == null)) {
                this.TSDeleteCentroidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSDeleteCentroidOperationCompleted);
            }
            this.InvokeAsync("TSDeleteCentroid", new object[] {
                        scenarioID,
                        stepcodeID,
                        zoneID}, this.TSDeleteCentroidOperationCompleted, userState);
        }
        
        private void OnTSDeleteCentroidOperationCompleted(object arg) {
            if ((this.TSDeleteCentroidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSDeleteCentroidCompleted(this, new TSDeleteCentroidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Get centroids
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetCentroids", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetCentroids(int scenarioID, int stepcodeID) {
            object[] results = this.Invoke("TSGetCentroids", new object[] {
                        scenarioID,
                        stepcodeID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void TSGetCentroidsAsync(int scenarioID, int stepcodeID) {
            this.TSGetCentroidsAsync(scenarioID, stepcodeID, null);
        }
        
        public void TSGetCentroidsAsync(int scenarioID, int stepcodeID, object userState) {
            if ((this.TSGetCentroidsOperationCompleted == null)) {
                this.TSGetCentroidsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetCentroidsOperationCompleted);
            }
            this.InvokeAsync("TSGetCentroids", new object[] {
                        scenarioID,
                        stepcodeID}, this.TSGetCentroidsOperationCompleted, userState);
        }
        
        private void OnTSGetCentroidsOperationCompleted(object arg) {
            if ((this.TSGetCentroidsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetCentroidsCompleted(this, new TSGetCentroidsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Add scenario
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSAddScenario", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int TSAddScenario(string name, int dayTypeID) {
            object[] results = this.Invoke("TSAddScenario", new object[] {
                        name,
                        dayTypeID});
            return ((int)(results[0]));
        }
        
        public void TSAddScenarioAsync(string name, int dayTypeID) {
            this.TSAddScenarioAsync(name, dayTypeID, null);
        }
        
        public void TSAddScenarioAsync(string name, int dayTypeID, object userState) {
            if ((this.TSAddScenarioOperationCompleted == null)) {
                this.TSAddScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSAddScenarioOperationCompleted);
            }
            this.InvokeAsync("TSAddScenario", new object[] {
                        name,
                        dayTypeID}, this.TSAddScenarioOperationCompleted, userState);
        }
        
        private void OnTSAddScenarioOperationCompleted(object arg) {
            if ((this.TSAddScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSAddScenarioCompleted(this, new TSAddScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Update scenario
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSUpdateScenario", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSUpdateScenario(int scenarioID, string name, int dayTypeID) {
            object[] results = this.Invoke("TSUpdateScenario", new object[] {
                        scenarioID,
                        name,
                        dayTypeID});
            return ((bool)(results[0]));
        }
        
        public void TSUpdateScenarioAsync(int scenarioID, string name, int dayTypeID) {
            this.TSUpdateScenarioAsync(scenarioID, name, dayTypeID, null);
        }
        
        public void TSUpdateScenarioAsync(int scenarioID, string name, int dayTypeID, object userState) {
            if ((this.TSUpdateScenarioOperationCompleted == null)) {
                this.TSUpdateScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSUpdateScenarioOperationCompleted);
            }
            this.InvokeAsync("TSUpdateScenario", new object[] {
                        scenarioID,
                        name,
                        dayTypeID}, this.TSUpdateScenarioOperationCompleted, userState);
        }
        
        private void OnTSUpdateScenarioOperationCompleted(object arg) {
            if ((this.TSUpdateScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSUpdateScenarioCompleted(this, new TSUpdateScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Delete scenario
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDeleteScenario", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDeleteScenario(int scenarioID) {
            object[] results = this.Invoke("TSDeleteScenario", new object[] {
                        scenarioID});
            return ((bool)(results[0]));
        }

        public void TSDeleteScenarioAsync(int scenarioID) {
            this.TSDeleteScenarioAsync(scenarioID, null);
        }

        public void TSDeleteScenarioAsync(int scenarioID, object userState) {
            if ((this.TSDeleteScenarioOperationCompleted == null)) {
                this.TSDeleteScenarioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSDeleteScenarioOperationCompleted);
            }
            this.InvokeAsync("TSDeleteScenario", new object[] {
                        scenarioID}, this.TSDeleteScenarioOperationCompleted, userState);
        }

        private void OnTSDeleteScenarioOperationCompleted(object arg) {
            if ((this.TSDeleteScenarioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSDeleteScenarioCompleted(this, new TSDeleteScenarioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Get step codes
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetStepCodes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetStepCodes(int scenarioID) {
            object[] results = this.Invoke("TSGetStepCodes", new object[] {
                        scenarioID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void TSGetStepCodesAsync(int scenarioID) {
            this.TSGetStepCodesAsync(scenarioID, null);
        }
        
        public void TSGetStepCodesAsync(int scenarioID, object userState) {
            if ((this.TSGetStepCodesOperationCompleted == null)) {
                this.TSGetStepCodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetStepCodesOperationCompleted);
            }
            this.InvokeAsync("TSGetStepCodes", new object[] {
                        scenarioID}, this.TSGetStepCodesOperationCompleted, userState);
        }
        
        private void OnTSGetStepCodesOperationCompleted(object arg) {
            if ((this.TSGetStepCodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetStepCodesCompleted(this, new TSGetStepCodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Update step code
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSUpdateStepCode", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSUpdateStepCode(int scenarioID, int stepcodeID, int statusID) {
            object[] results = this.Invoke("TSUpdateStepCode", new object[] {
                        scenarioID,
                        stepcodeID,
                        statusID});
            return ((bool)(results[0]));
        }
        
        public void TSUpdateStepCodeAsync(int scenarioID, int stepcodeID, int statusID) {
            this.TSUpdateStepCodeAsync(scenarioID, stepcodeID, statusID, null);
        }
        
        public void TSUpdateStepCodeAsync(int scenarioID, int stepcodeID, int statusID, object userState) {
            if ((this.TSUpdateStepCodeOperationCompleted == null)) {
                this.TSUpdateStepCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSUpdateStepCodeOperationCompleted);
            }
            this.InvokeAsync("TSUpdateStepCode", new object[] {
                        scenarioID,
                        stepcodeID,
                        statusID}, this.TSUpdateStepCodeOperationCompleted, userState);
        }
        
        private void OnTSUpdateStepCodeOperationCompleted(object arg) {
            if ((this.TSUpdateStepCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSUpdateStepCodeCompleted(this, new TSUpdateStepCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Post centroids
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSPostCentroids", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSPostCentroids(int scenarioID, int stepcodeID, Centroid[] list) {
            object[] results = this.Invoke("TSPostCentroids", new object[] {
                        scenarioID,
                        stepcodeID,
                        list});
            return ((bool)(results[0]));
        }
        
        public void TSPostCentroidsAsync(int scenarioID, int stepcodeID, Centroid[] list) {
            this.TSPostCentroidsAsync(scenarioID, stepcodeID, list, null);
        }
        
        public void TSPostCentroidsAsync(int scenarioID, int stepcodeID, Centroid[] list, object userState) {
            if ((this.TSPostCentroidsOperationCompleted == null)) {
                this.TSPostCentroidsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSPostCentroidsOperationCompleted);
            }
            this.InvokeAsync("TSPostCentroids", new object[] {
                        scenarioID,
                        stepcodeID,
                        list}, this.TSPostCentroidsOperationCompleted, userState);
        }
        
        private void OnTSPostCentroidsOperationCompleted(object arg) {
            if ((this.TSPostCentroidsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSPostCentroidsCompleted(this, new TSPostCentroidsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Get POCs
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetPOCs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetPOCs(int scenarioID, int stepcodeID) {
            object[] results = this.Invoke("TSGetPOCs", new object[] {
                        scenarioID,
                        stepcodeID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void TSGetPOCsAsync(int scenarioID, int stepcodeID) {
            this.TSGetPOCsAsync(scenarioID, stepcodeID, null);
        }
        
        public void TSGetPOCsAsync(int scenarioID, int stepcodeID, object userState) {
            if ((this.TSGetPOCsOperationCompleted == null)) {
                this.TSGetPOCsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetPOCsOperationCompleted);
            }
            this.InvokeAsync("TSGetPOCs", new object[] {
                        scenarioID,
                        stepcodeID}, this.TSGetPOCsOperationCompleted, userState);
        }
        
        private void OnTSGetPOCsOperationCompleted(object arg) {
            if ((this.TSGetPOCsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetPOCsCompleted(this, new TSGetPOCsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Post POCs
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSPostPOCs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSPostPOCs(int scenarioID, int stepcodeID, POC[] pocs) {
            object[] results = this.Invoke("TSPostPOCs", new object[] {
                        scenarioID,
                        stepcodeID,
                        pocs});
            return ((bool)(results[0]));
        }
        
        public void TSPostPOCsAsync(int scenarioID, int stepcodeID, POC[] pocs) {
            this.TSPostPOCsAsync(scenarioID, stepcodeID, pocs, null);
        }
        
        public void TSPostPOCsAsync(int scenarioID, int stepcodeID, POC[] pocs, object userState) {
            if ((this.TSPostPOCsOperationCompleted == null)) {
                this.TSPostPOCsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSPostPOCsOperationCompleted);
            }
            this.InvokeAsync("TSPostPOCs", new object[] {
                        scenarioID,
                        stepcodeID,
                        pocs}, this.TSPostPOCsOperationCompleted, userState);
        }
        
        private void OnTSPostPOCsOperationCompleted(object arg) {
            if ((this.TSPostPOCsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSPostPOCsCompleted(this, new TSPostPOCsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        
        #region Delete POCs
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSDeletePOC", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSDeletePOC(int scenarioID, int stepcodeID, int pocID) {
            object[] results = this.Invoke("TSDeletePOC", new object[] {
                        scenarioID,
                        stepcodeID,
                        pocID});
            return ((bool)(results[0]));
        }
        
        public void TSDeletePOCAsync(int scenarioID, int stepcodeID, int pocID) {
            this.TSDeletePOCAsync(scenarioID, stepcodeID, pocID, null);
        }
        
        public void TSDeletePOCAsync(int scenarioID, int stepcodeID, int pocID, object userState) {
            if ((this.TSDeletePOCOperationCompleted == null)) {
                this.TSDeletePOCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSDeletePOCOperationCompleted);
            }
            this.InvokeAsync("TSDeletePOC", new object[] {
                        scenarioID,
                        stepcodeID,
                        pocID}, this.TSDeletePOCOperationCompleted, userState);
        }
        
        private void OnTSDeletePOCOperationCompleted(object arg) {
            if ((this.TSDeletePOCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSDeletePOCCompleted(this, new TSDeletePOCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion

        #region Get Map Project centroid mappings
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetMapCentroidMappings", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetMapCentroidMappings() {
            object[] results = this.Invoke("TSGetMapCentroidMappings", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }

        public void TSGetMapCentroidMappingsAsync() {
            this.TSGetMapCentroidMappingsAsync(null);
        }

        public void TSGetMapCentroidMappingsAsync(object userState) {
            if ((this.TSGetMapCentroidMappingsOperationCompleted == null)) {
                this.TSGetMapCentroidMappingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetMapCentroidMappingsOperationCompleted);
            }
            this.InvokeAsync("TSGetMapCentroidMappings", new object[0], this.TSGetMapCentroidMappingsOperationCompleted, userState);
        }

        private void OnTSGetMapCentroidMappingsOperationCompleted(object arg) {
            if ((this.TSGetMapCentroidMappingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetMapCentroidMappingsCompleted(this, new TSGetMapCentroidMappingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion

        #region Get Map Project centroid mapping has groups
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetMapCentroidHasGroups", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TSGetMapCentroidHasGroups() {
            object[] results = this.Invoke("TSGetMapCentroidHasGroups", new object[0]);
            return ((bool)(results[0]));
        }

        public void TSGetMapCentroidHasGroupsAsync() {
            this.TSGetMapCentroidHasGroupsAsync(null);
        }

        public void TSGetMapCentroidHasGroupsAsync(object userState) {
            if ((this.TSGetMapCentroidHasGroupsOperationCompleted == null)) {
                this.TSGetMapCentroidHasGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetMapCentroidHasGroupsOperationCompleted);
            }
            this.InvokeAsync("TSGetMapCentroidHasGroups", new object[0], this.TSGetMapCentroidHasGroupsOperationCompleted, userState);
        }

        private void OnTSGetMapCentroidHasGroupsOperationCompleted(object arg) {
            if ((this.TSGetMapCentroidHasGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetMapCentroidHasGroupsCompleted(this, new TSGetMapCentroidHasGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion

        #region Get Map centroids
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetMapCentroids", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetMapCentroids(int scenarioID, int stepcodeID, int dayTypeID, System.DateTime endDate, int stepcodeIDEnd) {
            object[] results = this.Invoke("TSGetMapCentroids", new object[] {
                        scenarioID,
                        stepcodeID,
                        dayTypeID,
                        endDate,
                        stepcodeIDEnd});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void TSGetMapCentroidsAsync(int scenarioID, int stepcodeID, int dayTypeID, System.DateTime endDate, int stepcodeIDEnd) {
            this.TSGetMapCentroidsAsync(scenarioID, stepcodeID, dayTypeID, endDate, stepcodeIDEnd, null);
        }
        
        public void TSGetMapCentroidsAsync(int scenarioID, int stepcodeID, int dayTypeID, System.DateTime endDate, int stepcodeIDEnd, object userState) {
            if ((this.TSGetMapCentroidsOperationCompleted == null)) {
                this.TSGetMapCentroidsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetMapCentroidsOperationCompleted);
            }
            this.InvokeAsync("TSGetMapCentroids", new object[] {
                        scenarioID,
                        stepcodeID,
                        dayTypeID,
                        endDate,
                        stepcodeIDEnd}, this.TSGetMapCentroidsOperationCompleted, userState);
        }
        
        private void OnTSGetMapCentroidsOperationCompleted(object arg) {
            if ((this.TSGetMapCentroidsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetMapCentroidsCompleted(this, new TSGetMapCentroidsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion

        #region Get Map centroids clustered data
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/TSGetMapCentroidsClusteredData", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable TSGetMapCentroidsClusteredData(int scenarioID, int stepcodeID, int dayTypeID, System.DateTime endDate) {
            object[] results = this.Invoke("TSGetMapCentroidsClusteredData", new object[] {
                        scenarioID,
                        stepcodeID,
                        dayTypeID,
                        endDate});
            return ((System.Data.DataTable)(results[0]));
        }

        public void TSGetMapCentroidsClusteredDataAsync(int scenarioID, int stepcodeID, int dayTypeID, System.DateTime endDate) {
            this.TSGetMapCentroidsClusteredDataAsync(scenarioID, stepcodeID, dayTypeID, endDate, null);
        }

        public void TSGetMapCentroidsClusteredDataAsync(int scenarioID, int stepcodeID, int dayTypeID, System.DateTime endDate, object userState) {
            if ((this.TSGetMapCentroidsClusteredDataOperationCompleted == null)) {
                this.TSGetMapCentroidsClusteredDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTSGetMapCentroidsClusteredDataOperationCompleted);
            }
            this.InvokeAsync("TSGetMapCentroidsClusteredData", new object[] {
                        scenarioID,
                        stepcodeID,
                        dayTypeID,
                        endDate}, this.TSGetMapCentroidsClusteredDataOperationCompleted, userState);
        }

        private void OnTSGetMapCentroidsClusteredDataOperationCompleted(object arg) {
            if ((this.TSGetMapCentroidsClusteredDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TSGetMapCentroidsClusteredDataCompleted(this, new TSGetMapCentroidsClusteredDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        #region GetArcs
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapArcsByBounds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapArcsByBounds(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string arcType) {
            object[] results = this.Invoke("GetMapArcsByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        x1,
                        y1,
                        x2,
                        y2,
                        sFilters,
                        sSorters,
						arcType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetMapArcsByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string arcType) {
            this.GetMapArcsByBoundsAsync(pageNum, rowsPerPage, startRowNumber, x1, y1, x2, y2, sFilters, sSorters, arcType, null);
        }
        
        public void GetMapArcsByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, float x1, float y1, float x2, float y2, string[] sFilters, string[] sSorters, string arcType, object userState) {
            if ((this.GetMapArcsByBoundsOperationCompleted == null)) {
                this.GetMapArcsByBoundsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMapArcsByBoundsOperationCompleted);
            }
            this.InvokeAsync("GetMapArcsByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        x1,
                        y1,
                        x2,
                        y2,
                        sFilters,
                        sSorters,
						arcType}, this.GetMapArcsByBoundsOperationCompleted, userState);
        }
        
        private void OnGetMapArcsByBoundsOperationCompleted(object arg) {
            if ((this.GetMapArcsByBoundsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMapArcsByBoundsCompleted(this, new GetMapArcsByBoundsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        #region GetAreaArcs
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetMapAreaArcsByBounds", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMapAreaArcsByBounds(int pageNum, int rowsPerPage, int startRowNumber, string coords, string[] sFilters, string[] sSorters, string arcType) {
            object[] results = this.Invoke("GetMapAreaArcsByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        coords,
                        sFilters,
                        sSorters,
						arcType});
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetMapAreaArcsByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, string coords, string[] sFilters, string[] sSorters, string arcType) {
            this.GetMapAreaArcsByBoundsAsync(pageNum, rowsPerPage, startRowNumber, coords, sFilters, sSorters, arcType, null);
        }

        public void GetMapAreaArcsByBoundsAsync(int pageNum, int rowsPerPage, int startRowNumber, string coords, string[] sFilters, string[] sSorters, string arcType, object userState) {
            if ((this.GetMapAreaArcsByBoundsOperationCompleted == null)) {
                this.GetMapAreaArcsByBoundsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMapAreaArcsByBoundsOperationCompleted);
            }
            this.InvokeAsync("GetMapAreaArcsByBounds", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        coords,
                        sFilters,
                        sSorters,
						arcType}, this.GetMapAreaArcsByBoundsOperationCompleted, userState);
        }

        private void OnGetMapAreaArcsByBoundsOperationCompleted(object arg) {
            if ((this.GetMapAreaArcsByBoundsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMapAreaArcsByBoundsCompleted(this, new GetMapAreaArcsByBoundsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        #endregion
        #region GetFilteredArcs
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetFilteredMapArcs", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetFilteredMapArcs(int pageNum, int rowsPerPage, int startRowNumber, string filterTxt, string[] sFilters, string[] sSorters, string arcType) {
            object[] results = this.Invoke("GetFilteredMapArcs", new object[] {
                        pageNum,
                        rowsPerPage,
                        startRowNumber,
                        filterTxt,
                        sFilters,
                        sSorters,
						arcType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetFilteredMapArcsAsync(int pageNum, int rowsPerPage, int startRowNumber, string filterTxt, string[] sFilters, string[] sSorters, string arcType) {
            this.GetFilteredMapArcsAsync(pageNum, rowsPerPage, startRowNumber, filterTxt, sFilters, sSorters, arcType, null);
        }		
        #endregion
	}
}
#pragma warning restore 1591

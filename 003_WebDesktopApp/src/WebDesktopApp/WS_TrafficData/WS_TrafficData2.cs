namespace WebDesktopApp.WS_TrafficData {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_TrafficData2Soap", Namespace="http://trafficdata.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OmniaUIObject))]
    public partial class WS_TrafficData2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetDetectorDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKpiGridOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKpiGridCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKpiColumnGridOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetKpiSimulationGroupInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStationDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMovementDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParkingHouseDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParkingHouseLastMeasureOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertOrUpdateParkingHouseLastMeasureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupSessionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorStatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIOStatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBPRParametersForSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFluencyDataForSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBPRParametersForRoadsideUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFluencyDataForRoadsideUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback MastraAddReportRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback RTDAddReportRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback DM_GetEnviromentSensorMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback DM_GetParkingHouseMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCapacityMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGreenSplitMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcMeasuresParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOffsetValueByContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback DM_GetParkingHouseParameterOperationCompleted;
        
        private System.Threading.SendOrPostCallback DM_GetEnvironmentSensorParameterOperationCompleted;
        
        private System.Threading.SendOrPostCallback CD_ClassesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStationClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerWorkingCountersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerWorkingCountersByDateRangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerCycleStagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback CD_ClassesListByDetectorIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback CD_ClassesListByMeasuramentStationIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback CD_ClassesListByDetectionUnitIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastWeatherForecastsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExistWeatherForecastsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorTrafficMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStationTrafficMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMovementTrafficMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerStageTrafficMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorParameterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStationParameterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStationInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDayTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStationProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMovementProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerStageProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStationCurrentTrafficMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTurningPercentagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCongestionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupSessions1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalStatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupColorEncodingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupColorListEncodingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkingCounterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAverageDailyTrafficOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WS_TrafficData2() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_TrafficData_WS_TrafficData2;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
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
        #region Event handlers

        /// <remarks/>
        public event GetDetectorDetailsCompletedEventHandler GetDetectorDetailsCompleted;
        
        /// <remarks/>
        public event GetKpiGridCompletedEventHandler GetKpiGridCompleted;
        
        /// <remarks/>
        public event GetKpiGridCountCompletedEventHandler GetKpiGridCountCompleted;
        
        /// <remarks/>
        public event GetKpiColumnGridCompletedEventHandler GetKpiColumnGridCompleted;
        
        /// <remarks/>
        public event GetKpiSimulationGroupInfoCompletedEventHandler GetKpiSimulationGroupInfoCompleted;
        
        /// <remarks/>
        public event GetControllerDetailsCompletedEventHandler GetControllerDetailsCompleted;
        
        /// <remarks/>
        public event GetStationDetailsCompletedEventHandler GetStationDetailsCompleted;
        
        /// <remarks/>
        public event GetMovementDetailsCompletedEventHandler GetMovementDetailsCompleted;
        
        /// <remarks/>
        public event GetParkingHouseDetailsCompletedEventHandler GetParkingHouseDetailsCompleted;
        
        /// <remarks/>
        public event GetParkingHouseLastMeasureCompletedEventHandler GetParkingHouseLastMeasureCompleted;
        
        /// <remarks/>
        public event InsertOrUpdateParkingHouseLastMeasureCompletedEventHandler InsertOrUpdateParkingHouseLastMeasureCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorDetailsCompletedEventHandler GetEnvironmentSensorDetailsCompleted;
        
        /// <remarks/>
        public event GetSignalGroupDetailsCompletedEventHandler GetSignalGroupDetailsCompleted;
        
        /// <remarks/>
        public event GetArcDetailsCompletedEventHandler GetArcDetailsCompleted;
        
        /// <remarks/>
        public event GetGroupSessionsCompletedEventHandler GetGroupSessionsCompleted;
        
        /// <remarks/>
        public event GetDetectorStatesCompletedEventHandler GetDetectorStatesCompleted;
        
        /// <remarks/>
        public event GetIOStatesCompletedEventHandler GetIOStatesCompleted;
        
        /// <remarks/>
        public event GetBPRParametersForSystemCompletedEventHandler GetBPRParametersForSystemCompleted;
        
        /// <remarks/>
        public event GetFluencyDataForSystemCompletedEventHandler GetFluencyDataForSystemCompleted;
        
        /// <remarks/>
        public event GetBPRParametersForRoadsideUnitCompletedEventHandler GetBPRParametersForRoadsideUnitCompleted;
        
        /// <remarks/>
        public event GetFluencyDataForRoadsideUnitCompletedEventHandler GetFluencyDataForRoadsideUnitCompleted;
        
        /// <remarks/>
        public event MastraAddReportRequestCompletedEventHandler MastraAddReportRequestCompleted;
        
        /// <remarks/>
        public event RTDAddReportRequestCompletedEventHandler RTDAddReportRequestCompleted;
        
        /// <remarks/>
        public event DM_GetEnviromentSensorMeasuresCompletedEventHandler DM_GetEnviromentSensorMeasuresCompleted;
        
        /// <remarks/>
        public event DM_GetParkingHouseMeasuresCompletedEventHandler DM_GetParkingHouseMeasuresCompleted;
        
        /// <remarks/>
        public event GetCapacityMeasuresCompletedEventHandler GetCapacityMeasuresCompleted;
        
        /// <remarks/>
        public event GetGreenSplitMeasuresCompletedEventHandler GetGreenSplitMeasuresCompleted;
        
        /// <remarks/>
        public event GetArcMeasuresParametersCompletedEventHandler GetArcMeasuresParametersCompleted;
        
        /// <remarks/>
        public event GetOffsetValueByContextCompletedEventHandler GetOffsetValueByContextCompleted;
        
        /// <remarks/>
        public event GetArcMeasuresCompletedEventHandler GetArcMeasuresCompleted;
        
        /// <remarks/>
        public event DM_GetParkingHouseParameterCompletedEventHandler DM_GetParkingHouseParameterCompleted;
        
        /// <remarks/>
        public event DM_GetEnvironmentSensorParameterCompletedEventHandler DM_GetEnvironmentSensorParameterCompleted;
        
        /// <remarks/>
        public event CD_ClassesListCompletedEventHandler CD_ClassesListCompleted;
        
        /// <remarks/>
        public event GetDetectorClassCompletedEventHandler GetDetectorClassCompleted;
        
        /// <remarks/>
        public event GetStationClassCompletedEventHandler GetStationClassCompleted;
        
        /// <remarks/>
        public event GetControllerWorkingCountersCompletedEventHandler GetControllerWorkingCountersCompleted;
        
        /// <remarks/>
        public event GetControllerWorkingCountersByDateRangeCompletedEventHandler GetControllerWorkingCountersByDateRangeCompleted;
        
        /// <remarks/>
        public event GetControllerCycleStagesCompletedEventHandler GetControllerCycleStagesCompleted;
        
        /// <remarks/>
        public event GetPathDetailsCompletedEventHandler GetPathDetailsCompleted;
        
        /// <remarks/>
        public event GetPathMeasuresCompletedEventHandler GetPathMeasuresCompleted;
        
        /// <remarks/>
        public event CD_ClassesListByDetectorIDCompletedEventHandler CD_ClassesListByDetectorIDCompleted;
        
        /// <remarks/>
        public event CD_ClassesListByMeasuramentStationIDCompletedEventHandler CD_ClassesListByMeasuramentStationIDCompleted;
        
        /// <remarks/>
        public event CD_ClassesListByDetectionUnitIDCompletedEventHandler CD_ClassesListByDetectionUnitIDCompleted;
        
        /// <remarks/>
        public event GetLastWeatherForecastsCompletedEventHandler GetLastWeatherForecastsCompleted;
        
        /// <remarks/>
        public event ExistWeatherForecastsCompletedEventHandler ExistWeatherForecastsCompleted;
        
        /// <remarks/>
        public event GetDetectorTrafficMeasuresCompletedEventHandler GetDetectorTrafficMeasuresCompleted;
        
        /// <remarks/>
        public event GetStationTrafficMeasuresCompletedEventHandler GetStationTrafficMeasuresCompleted;
        
        /// <remarks/>
        public event GetMovementTrafficMeasuresCompletedEventHandler GetMovementTrafficMeasuresCompleted;
        
        /// <remarks/>
        public event GetControllerStageTrafficMeasuresCompletedEventHandler GetControllerStageTrafficMeasuresCompleted;
        
        /// <remarks/>
        public event GetDetectorParameterCompletedEventHandler GetDetectorParameterCompleted;
        
        /// <remarks/>
        public event GetStationParameterCompletedEventHandler GetStationParameterCompleted;
        
        /// <remarks/>
        public event GetDetectorInformationCompletedEventHandler GetDetectorInformationCompleted;
        
        /// <remarks/>
        public event GetStationInformationCompletedEventHandler GetStationInformationCompleted;
        
        /// <remarks/>
        public event GetControllerInformationCompletedEventHandler GetControllerInformationCompleted;
        
        /// <remarks/>
        public event GetDayTypesCompletedEventHandler GetDayTypesCompleted;
        
        /// <remarks/>
        public event GetDetectorProfileCompletedEventHandler GetDetectorProfileCompleted;
        
        /// <remarks/>
        public event GetStationProfileCompletedEventHandler GetStationProfileCompleted;
        
        /// <remarks/>
        public event GetMovementProfileCompletedEventHandler GetMovementProfileCompleted;
        
        /// <remarks/>
        public event GetControllerStageProfileCompletedEventHandler GetControllerStageProfileCompleted;
        
        /// <remarks/>
        public event GetStationCurrentTrafficMeasuresCompletedEventHandler GetStationCurrentTrafficMeasuresCompleted;
        
        /// <remarks/>
        public event GetTurningPercentagesCompletedEventHandler GetTurningPercentagesCompleted;
        
        /// <remarks/>
        public event GetCongestionsCompletedEventHandler GetCongestionsCompleted;
        
        /// <remarks/>
        public event GetGroupSessions1CompletedEventHandler GetGroupSessions1Completed;
        
        /// <remarks/>
        public event GetSignalStatesCompletedEventHandler GetSignalStatesCompleted;
        
        /// <remarks/>
        public event GetSignalGroupColorEncodingCompletedEventHandler GetSignalGroupColorEncodingCompleted;
        
        /// <remarks/>
        public event GetSignalGroupColorListEncodingCompletedEventHandler GetSignalGroupColorListEncodingCompleted;
        
        /// <remarks/>
        public event GetWorkingCounterCompletedEventHandler GetWorkingCounterCompleted;
        
        /// <remarks/>
        public event GetAverageDailyTrafficCompletedEventHandler GetAverageDailyTrafficCompleted;
        #endregion
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDetectorDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetDetectorDetails(int detectorId) {
            object[] results = this.Invoke("GetDetectorDetails", new object[] {
                        detectorId});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorDetailsAsync(int detectorId) {
            this.GetDetectorDetailsAsync(detectorId, null);
        }
        
        /// <remarks/>
        public void GetDetectorDetailsAsync(int detectorId, object userState) {
            if ((this.GetDetectorDetailsOperationCompleted == null)) {
                this.GetDetectorDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorDetailsOperationCompleted);
            }
            this.InvokeAsync("GetDetectorDetails", new object[] {
                        detectorId}, this.GetDetectorDetailsOperationCompleted, userState);
        }
        
        private void OnGetDetectorDetailsOperationCompleted(object arg) {
            if ((this.GetDetectorDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorDetailsCompleted(this, new GetDetectorDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetKpiGrid", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetKpiGrid(int simulationGroupId, int page, int limit) {
            object[] results = this.Invoke("GetKpiGrid", new object[] {
                        simulationGroupId,
                        page,
                        limit});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetKpiGridAsync(int simulationGroupId, int page, int limit) {
            this.GetKpiGridAsync(simulationGroupId, page, limit, null);
        }
        
        /// <remarks/>
        public void GetKpiGridAsync(int simulationGroupId, int page, int limit, object userState) {
            if ((this.GetKpiGridOperationCompleted == null)) {
                this.GetKpiGridOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKpiGridOperationCompleted);
            }
            this.InvokeAsync("GetKpiGrid", new object[] {
                        simulationGroupId,
                        page,
                        limit}, this.GetKpiGridOperationCompleted, userState);
        }
        
        private void OnGetKpiGridOperationCompleted(object arg) {
            if ((this.GetKpiGridCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKpiGridCompleted(this, new GetKpiGridCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetKpiGridCount", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetKpiGridCount(int simulationGroupId) {
            object[] results = this.Invoke("GetKpiGridCount", new object[] {
                        simulationGroupId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetKpiGridCountAsync(int simulationGroupId) {
            this.GetKpiGridCountAsync(simulationGroupId, null);
        }
        
        /// <remarks/>
        public void GetKpiGridCountAsync(int simulationGroupId, object userState) {
            if ((this.GetKpiGridCountOperationCompleted == null)) {
                this.GetKpiGridCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKpiGridCountOperationCompleted);
            }
            this.InvokeAsync("GetKpiGridCount", new object[] {
                        simulationGroupId}, this.GetKpiGridCountOperationCompleted, userState);
        }
        
        private void OnGetKpiGridCountOperationCompleted(object arg) {
            if ((this.GetKpiGridCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKpiGridCountCompleted(this, new GetKpiGridCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetKpiColumnGrid", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetKpiColumnGrid(int simulationGroupId) {
            object[] results = this.Invoke("GetKpiColumnGrid", new object[] {
                        simulationGroupId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetKpiColumnGridAsync(int simulationGroupId) {
            this.GetKpiColumnGridAsync(simulationGroupId, null);
        }
        
        /// <remarks/>
        public void GetKpiColumnGridAsync(int simulationGroupId, object userState) {
            if ((this.GetKpiColumnGridOperationCompleted == null)) {
                this.GetKpiColumnGridOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKpiColumnGridOperationCompleted);
            }
            this.InvokeAsync("GetKpiColumnGrid", new object[] {
                        simulationGroupId}, this.GetKpiColumnGridOperationCompleted, userState);
        }
        
        private void OnGetKpiColumnGridOperationCompleted(object arg) {
            if ((this.GetKpiColumnGridCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKpiColumnGridCompleted(this, new GetKpiColumnGridCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetKpiSimulationGroupInfo", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetKpiSimulationGroupInfo(int simulationGroupId) {
            object[] results = this.Invoke("GetKpiSimulationGroupInfo", new object[] {
                        simulationGroupId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetKpiSimulationGroupInfoAsync(int simulationGroupId) {
            this.GetKpiSimulationGroupInfoAsync(simulationGroupId, null);
        }
        
        /// <remarks/>
        public void GetKpiSimulationGroupInfoAsync(int simulationGroupId, object userState) {
            if ((this.GetKpiSimulationGroupInfoOperationCompleted == null)) {
                this.GetKpiSimulationGroupInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetKpiSimulationGroupInfoOperationCompleted);
            }
            this.InvokeAsync("GetKpiSimulationGroupInfo", new object[] {
                        simulationGroupId}, this.GetKpiSimulationGroupInfoOperationCompleted, userState);
        }
        
        private void OnGetKpiSimulationGroupInfoOperationCompleted(object arg) {
            if ((this.GetKpiSimulationGroupInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetKpiSimulationGroupInfoCompleted(this, new GetKpiSimulationGroupInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetControllerDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetControllerDetails(int controllerId) {
            object[] results = this.Invoke("GetControllerDetails", new object[] {
                        controllerId});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerDetailsAsync(int controllerId) {
            this.GetControllerDetailsAsync(controllerId, null);
        }
        
        /// <remarks/>
        public void GetControllerDetailsAsync(int controllerId, object userState) {
            if ((this.GetControllerDetailsOperationCompleted == null)) {
                this.GetControllerDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerDetailsOperationCompleted);
            }
            this.InvokeAsync("GetControllerDetails", new object[] {
                        controllerId}, this.GetControllerDetailsOperationCompleted, userState);
        }
        
        private void OnGetControllerDetailsOperationCompleted(object arg) {
            if ((this.GetControllerDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerDetailsCompleted(this, new GetControllerDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetStationDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetStationDetails(int stationId) {
            object[] results = this.Invoke("GetStationDetails", new object[] {
                        stationId});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetStationDetailsAsync(int stationId) {
            this.GetStationDetailsAsync(stationId, null);
        }
        
        /// <remarks/>
        public void GetStationDetailsAsync(int stationId, object userState) {
            if ((this.GetStationDetailsOperationCompleted == null)) {
                this.GetStationDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStationDetailsOperationCompleted);
            }
            this.InvokeAsync("GetStationDetails", new object[] {
                        stationId}, this.GetStationDetailsOperationCompleted, userState);
        }
        
        private void OnGetStationDetailsOperationCompleted(object arg) {
            if ((this.GetStationDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStationDetailsCompleted(this, new GetStationDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetMovementDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetMovementDetails(int movementId) {
            object[] results = this.Invoke("GetMovementDetails", new object[] {
                        movementId});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetMovementDetailsAsync(int movementId) {
            this.GetMovementDetailsAsync(movementId, null);
        }
        
        /// <remarks/>
        public void GetMovementDetailsAsync(int movementId, object userState) {
            if ((this.GetMovementDetailsOperationCompleted == null)) {
                this.GetMovementDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMovementDetailsOperationCompleted);
            }
            this.InvokeAsync("GetMovementDetails", new object[] {
                        movementId}, this.GetMovementDetailsOperationCompleted, userState);
        }
        
        private void OnGetMovementDetailsOperationCompleted(object arg) {
            if ((this.GetMovementDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMovementDetailsCompleted(this, new GetMovementDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetParkingHouseDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetParkingHouseDetails(int parkingHouseId) {
            object[] results = this.Invoke("GetParkingHouseDetails", new object[] {
                        parkingHouseId});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetParkingHouseDetailsAsync(int parkingHouseId) {
            this.GetParkingHouseDetailsAsync(parkingHouseId, null);
        }
        
        /// <remarks/>
        public void GetParkingHouseDetailsAsync(int parkingHouseId, object userState) {
            if ((this.GetParkingHouseDetailsOperationCompleted == null)) {
                this.GetParkingHouseDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetParkingHouseDetailsOperationCompleted);
            }
            this.InvokeAsync("GetParkingHouseDetails", new object[] {
                        parkingHouseId}, this.GetParkingHouseDetailsOperationCompleted, userState);
        }
        
        private void OnGetParkingHouseDetailsOperationCompleted(object arg) {
            if ((this.GetParkingHouseDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetParkingHouseDetailsCompleted(this, new GetParkingHouseDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetParkingHouseLastMeasure", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetParkingHouseLastMeasure(int parkingHouseId, string measureType) {
            object[] results = this.Invoke("GetParkingHouseLastMeasure", new object[] {
                        parkingHouseId,
                        measureType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetParkingHouseLastMeasureAsync(int parkingHouseId, string measureType) {
            this.GetParkingHouseLastMeasureAsync(parkingHouseId, measureType, null);
        }
        
        /// <remarks/>
        public void GetParkingHouseLastMeasureAsync(int parkingHouseId, string measureType, object userState) {
            if ((this.GetParkingHouseLastMeasureOperationCompleted == null)) {
                this.GetParkingHouseLastMeasureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetParkingHouseLastMeasureOperationCompleted);
            }
            this.InvokeAsync("GetParkingHouseLastMeasure", new object[] {
                        parkingHouseId,
                        measureType}, this.GetParkingHouseLastMeasureOperationCompleted, userState);
        }
        
        private void OnGetParkingHouseLastMeasureOperationCompleted(object arg) {
            if ((this.GetParkingHouseLastMeasureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetParkingHouseLastMeasureCompleted(this, new GetParkingHouseLastMeasureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/InsertOrUpdateParkingHouseLastMeasure", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertOrUpdateParkingHouseLastMeasure(int parkingHouseId, int measure, int measureTypeId) {
            object[] results = this.Invoke("InsertOrUpdateParkingHouseLastMeasure", new object[] {
                        parkingHouseId,
                        measure,
                        measureTypeId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void InsertOrUpdateParkingHouseLastMeasureAsync(int parkingHouseId, int measure, int measureTypeId) {
            this.InsertOrUpdateParkingHouseLastMeasureAsync(parkingHouseId, measure, measureTypeId, null);
        }
        
        /// <remarks/>
        public void InsertOrUpdateParkingHouseLastMeasureAsync(int parkingHouseId, int measure, int measureTypeId, object userState) {
            if ((this.InsertOrUpdateParkingHouseLastMeasureOperationCompleted == null)) {
                this.InsertOrUpdateParkingHouseLastMeasureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertOrUpdateParkingHouseLastMeasureOperationCompleted);
            }
            this.InvokeAsync("InsertOrUpdateParkingHouseLastMeasure", new object[] {
                        parkingHouseId,
                        measure,
                        measureTypeId}, this.InsertOrUpdateParkingHouseLastMeasureOperationCompleted, userState);
        }
        
        private void OnInsertOrUpdateParkingHouseLastMeasureOperationCompleted(object arg) {
            if ((this.InsertOrUpdateParkingHouseLastMeasureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertOrUpdateParkingHouseLastMeasureCompleted(this, new InsertOrUpdateParkingHouseLastMeasureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetEnvironmentSensorDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetEnvironmentSensorDetails(int environmentSensorId) {
            object[] results = this.Invoke("GetEnvironmentSensorDetails", new object[] {
                        environmentSensorId});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetEnvironmentSensorDetailsAsync(int environmentSensorId) {
            this.GetEnvironmentSensorDetailsAsync(environmentSensorId, null);
        }
        
        /// <remarks/>
        public void GetEnvironmentSensorDetailsAsync(int environmentSensorId, object userState) {
            if ((this.GetEnvironmentSensorDetailsOperationCompleted == null)) {
                this.GetEnvironmentSensorDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEnvironmentSensorDetailsOperationCompleted);
            }
            this.InvokeAsync("GetEnvironmentSensorDetails", new object[] {
                        environmentSensorId}, this.GetEnvironmentSensorDetailsOperationCompleted, userState);
        }
        
        private void OnGetEnvironmentSensorDetailsOperationCompleted(object arg) {
            if ((this.GetEnvironmentSensorDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEnvironmentSensorDetailsCompleted(this, new GetEnvironmentSensorDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetSignalGroupDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetSignalGroupDetails(int signalGroupId) {
            object[] results = this.Invoke("GetSignalGroupDetails", new object[] {
                        signalGroupId});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetSignalGroupDetailsAsync(int signalGroupId) {
            this.GetSignalGroupDetailsAsync(signalGroupId, null);
        }
        
        /// <remarks/>
        public void GetSignalGroupDetailsAsync(int signalGroupId, object userState) {
            if ((this.GetSignalGroupDetailsOperationCompleted == null)) {
                this.GetSignalGroupDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignalGroupDetailsOperationCompleted);
            }
            this.InvokeAsync("GetSignalGroupDetails", new object[] {
                        signalGroupId}, this.GetSignalGroupDetailsOperationCompleted, userState);
        }
        
        private void OnGetSignalGroupDetailsOperationCompleted(object arg) {
            if ((this.GetSignalGroupDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignalGroupDetailsCompleted(this, new GetSignalGroupDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetArcDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetArcDetails(int id_arc) {
            object[] results = this.Invoke("GetArcDetails", new object[] {
                        id_arc});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetArcDetailsAsync(int id_arc) {
            this.GetArcDetailsAsync(id_arc, null);
        }
        
        /// <remarks/>
        public void GetArcDetailsAsync(int id_arc, object userState) {
            if ((this.GetArcDetailsOperationCompleted == null)) {
                this.GetArcDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArcDetailsOperationCompleted);
            }
            this.InvokeAsync("GetArcDetails", new object[] {
                        id_arc}, this.GetArcDetailsOperationCompleted, userState);
        }
        
        private void OnGetArcDetailsOperationCompleted(object arg) {
            if ((this.GetArcDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArcDetailsCompleted(this, new GetArcDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetGroupSessions2", RequestElementName="GetGroupSessions2", RequestNamespace="http://trafficdata.example/", ResponseElementName="GetGroupSessions2Response", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetGroupSessions2Result")]
        public WS_TrafficDataSet GetGroupSessions(int[] vControllerIds) {
            object[] results = this.Invoke("GetGroupSessions", new object[] {
                        vControllerIds});
            return ((WS_TrafficDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupSessionsAsync(int[] vControllerIds) {
            this.GetGroupSessionsAsync(vControllerIds, null);
        }
        
        /// <remarks/>
        public void GetGroupSessionsAsync(int[] vControllerIds, object userState) {
            if ((this.GetGroupSessionsOperationCompleted == null)) {
                this.GetGroupSessionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupSessionsOperationCompleted);
            }
            this.InvokeAsync("GetGroupSessions", new object[] {
                        vControllerIds}, this.GetGroupSessionsOperationCompleted, userState);
        }
        
        private void OnGetGroupSessionsOperationCompleted(object arg) {
            if ((this.GetGroupSessionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupSessionsCompleted(this, new GetGroupSessionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDetectorStates", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SignalStatus[] GetDetectorStates(int ControllerID, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo, byte MagnifierRatio) {
            object[] results = this.Invoke("GetDetectorStates", new object[] {
                        ControllerID,
                        ProgressID,
                        DateFrom,
                        DateTo,
                        MagnifierRatio});
            return ((SignalStatus[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorStatesAsync(int ControllerID, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo, byte MagnifierRatio) {
            this.GetDetectorStatesAsync(ControllerID, ProgressID, DateFrom, DateTo, MagnifierRatio, null);
        }
        
        /// <remarks/>
        public void GetDetectorStatesAsync(int ControllerID, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo, byte MagnifierRatio, object userState) {
            if ((this.GetDetectorStatesOperationCompleted == null)) {
                this.GetDetectorStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorStatesOperationCompleted);
            }
            this.InvokeAsync("GetDetectorStates", new object[] {
                        ControllerID,
                        ProgressID,
                        DateFrom,
                        DateTo,
                        MagnifierRatio}, this.GetDetectorStatesOperationCompleted, userState);
        }
        
        private void OnGetDetectorStatesOperationCompleted(object arg) {
            if ((this.GetDetectorStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorStatesCompleted(this, new GetDetectorStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetIOStates", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SignalStatus[] GetIOStates(int ControllerID, int input, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo, byte mag_ratio) {
            object[] results = this.Invoke("GetIOStates", new object[] {
                        ControllerID,
                        input,
                        ProgressID,
                        DateFrom,
                        DateTo,
                        mag_ratio});
            return ((SignalStatus[])(results[0]));
        }
        
        /// <remarks/>
        public void GetIOStatesAsync(int ControllerID, int input, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo, byte mag_ratio) {
            this.GetIOStatesAsync(ControllerID, input, ProgressID, DateFrom, DateTo, mag_ratio, null);
        }
        
        /// <remarks/>
        public void GetIOStatesAsync(int ControllerID, int input, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo, byte mag_ratio, object userState) {
            if ((this.GetIOStatesOperationCompleted == null)) {
                this.GetIOStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIOStatesOperationCompleted);
            }
            this.InvokeAsync("GetIOStates", new object[] {
                        ControllerID,
                        input,
                        ProgressID,
                        DateFrom,
                        DateTo,
                        mag_ratio}, this.GetIOStatesOperationCompleted, userState);
        }
        
        private void OnGetIOStatesOperationCompleted(object arg) {
            if ((this.GetIOStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIOStatesCompleted(this, new GetIOStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetBPRParametersForSystem", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double[] GetBPRParametersForSystem(System.DateTime start, System.DateTime end) {
            object[] results = this.Invoke("GetBPRParametersForSystem", new object[] {
                        start,
                        end});
            return ((double[])(results[0]));
        }
        
        /// <remarks/>
        public void GetBPRParametersForSystemAsync(System.DateTime start, System.DateTime end) {
            this.GetBPRParametersForSystemAsync(start, end, null);
        }
        
        /// <remarks/>
        public void GetBPRParametersForSystemAsync(System.DateTime start, System.DateTime end, object userState) {
            if ((this.GetBPRParametersForSystemOperationCompleted == null)) {
                this.GetBPRParametersForSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBPRParametersForSystemOperationCompleted);
            }
            this.InvokeAsync("GetBPRParametersForSystem", new object[] {
                        start,
                        end}, this.GetBPRParametersForSystemOperationCompleted, userState);
        }
        
        private void OnGetBPRParametersForSystemOperationCompleted(object arg) {
            if ((this.GetBPRParametersForSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBPRParametersForSystemCompleted(this, new GetBPRParametersForSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetFluencyDataForSystem", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetFluencyDataForSystem(System.DateTime start, System.DateTime end) {
            object[] results = this.Invoke("GetFluencyDataForSystem", new object[] {
                        start,
                        end});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetFluencyDataForSystemAsync(System.DateTime start, System.DateTime end) {
            this.GetFluencyDataForSystemAsync(start, end, null);
        }
        
        /// <remarks/>
        public void GetFluencyDataForSystemAsync(System.DateTime start, System.DateTime end, object userState) {
            if ((this.GetFluencyDataForSystemOperationCompleted == null)) {
                this.GetFluencyDataForSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFluencyDataForSystemOperationCompleted);
            }
            this.InvokeAsync("GetFluencyDataForSystem", new object[] {
                        start,
                        end}, this.GetFluencyDataForSystemOperationCompleted, userState);
        }
        
        private void OnGetFluencyDataForSystemOperationCompleted(object arg) {
            if ((this.GetFluencyDataForSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFluencyDataForSystemCompleted(this, new GetFluencyDataForSystemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetBPRParametersForRoadsideUnit", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double[] GetBPRParametersForRoadsideUnit(int roadsideUnitId, System.DateTime start, System.DateTime end) {
            object[] results = this.Invoke("GetBPRParametersForRoadsideUnit", new object[] {
                        roadsideUnitId,
                        start,
                        end});
            return ((double[])(results[0]));
        }
        
        /// <remarks/>
        public void GetBPRParametersForRoadsideUnitAsync(int roadsideUnitId, System.DateTime start, System.DateTime end) {
            this.GetBPRParametersForRoadsideUnitAsync(roadsideUnitId, start, end, null);
        }
        
        /// <remarks/>
        public void GetBPRParametersForRoadsideUnitAsync(int roadsideUnitId, System.DateTime start, System.DateTime end, object userState) {
            if ((this.GetBPRParametersForRoadsideUnitOperationCompleted == null)) {
                this.GetBPRParametersForRoadsideUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBPRParametersForRoadsideUnitOperationCompleted);
            }
            this.InvokeAsync("GetBPRParametersForRoadsideUnit", new object[] {
                        roadsideUnitId,
                        start,
                        end}, this.GetBPRParametersForRoadsideUnitOperationCompleted, userState);
        }
        
        private void OnGetBPRParametersForRoadsideUnitOperationCompleted(object arg) {
            if ((this.GetBPRParametersForRoadsideUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBPRParametersForRoadsideUnitCompleted(this, new GetBPRParametersForRoadsideUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetFluencyDataForRoadsideUnit", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetFluencyDataForRoadsideUnit(int roadsideUnitId, System.DateTime start, System.DateTime end) {
            object[] results = this.Invoke("GetFluencyDataForRoadsideUnit", new object[] {
                        roadsideUnitId,
                        start,
                        end});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetFluencyDataForRoadsideUnitAsync(int roadsideUnitId, System.DateTime start, System.DateTime end) {
            this.GetFluencyDataForRoadsideUnitAsync(roadsideUnitId, start, end, null);
        }
        
        /// <remarks/>
        public void GetFluencyDataForRoadsideUnitAsync(int roadsideUnitId, System.DateTime start, System.DateTime end, object userState) {
            if ((this.GetFluencyDataForRoadsideUnitOperationCompleted == null)) {
                this.GetFluencyDataForRoadsideUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFluencyDataForRoadsideUnitOperationCompleted);
            }
            this.InvokeAsync("GetFluencyDataForRoadsideUnit", new object[] {
                        roadsideUnitId,
                        start,
                        end}, this.GetFluencyDataForRoadsideUnitOperationCompleted, userState);
        }
        
        private void OnGetFluencyDataForRoadsideUnitOperationCompleted(object arg) {
            if ((this.GetFluencyDataForRoadsideUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFluencyDataForRoadsideUnitCompleted(this, new GetFluencyDataForRoadsideUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/MastraAddReportRequest", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MastraAddReportRequest(int reportId, System.DateTime startDate, System.DateTime endDate, int userId) {
            object[] results = this.Invoke("MastraAddReportRequest", new object[] {
                        reportId,
                        startDate,
                        endDate,
                        userId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void MastraAddReportRequestAsync(int reportId, System.DateTime startDate, System.DateTime endDate, int userId) {
            this.MastraAddReportRequestAsync(reportId, startDate, endDate, userId, null);
        }
        
        /// <remarks/>
        public void MastraAddReportRequestAsync(int reportId, System.DateTime startDate, System.DateTime endDate, int userId, object userState) {
            if ((this.MastraAddReportRequestOperationCompleted == null)) {
                this.MastraAddReportRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMastraAddReportRequestOperationCompleted);
            }
            this.InvokeAsync("MastraAddReportRequest", new object[] {
                        reportId,
                        startDate,
                        endDate,
                        userId}, this.MastraAddReportRequestOperationCompleted, userState);
        }
        
        private void OnMastraAddReportRequestOperationCompleted(object arg) {
            if ((this.MastraAddReportRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MastraAddReportRequestCompleted(this, new MastraAddReportRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/RTDAddReportRequest", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RTDAddReportRequest(int reportId, System.DateTime startDate, System.DateTime endDate, int userId) {
            object[] results = this.Invoke("RTDAddReportRequest", new object[] {
                        reportId,
                        startDate,
                        endDate,
                        userId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RTDAddReportRequestAsync(int reportId, System.DateTime startDate, System.DateTime endDate, int userId) {
            this.RTDAddReportRequestAsync(reportId, startDate, endDate, userId, null);
        }
        
        /// <remarks/>
        public void RTDAddReportRequestAsync(int reportId, System.DateTime startDate, System.DateTime endDate, int userId, object userState) {
            if ((this.RTDAddReportRequestOperationCompleted == null)) {
                this.RTDAddReportRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRTDAddReportRequestOperationCompleted);
            }
            this.InvokeAsync("RTDAddReportRequest", new object[] {
                        reportId,
                        startDate,
                        endDate,
                        userId}, this.RTDAddReportRequestOperationCompleted, userState);
        }
        
        private void OnRTDAddReportRequestOperationCompleted(object arg) {
            if ((this.RTDAddReportRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RTDAddReportRequestCompleted(this, new RTDAddReportRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/DM_GetEnviromentSensorMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DM_GetEnviromentSensorMeasures(int environmentSensorId, int measureTypeId, System.DateTime dateFrom, System.DateTime dateTo) {
            object[] results = this.Invoke("DM_GetEnviromentSensorMeasures", new object[] {
                        environmentSensorId,
                        measureTypeId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void DM_GetEnviromentSensorMeasuresAsync(int environmentSensorId, int measureTypeId, System.DateTime dateFrom, System.DateTime dateTo) {
            this.DM_GetEnviromentSensorMeasuresAsync(environmentSensorId, measureTypeId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void DM_GetEnviromentSensorMeasuresAsync(int environmentSensorId, int measureTypeId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.DM_GetEnviromentSensorMeasuresOperationCompleted == null)) {
                this.DM_GetEnviromentSensorMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDM_GetEnviromentSensorMeasuresOperationCompleted);
            }
            this.InvokeAsync("DM_GetEnviromentSensorMeasures", new object[] {
                        environmentSensorId,
                        measureTypeId,
                        dateFrom,
                        dateTo}, this.DM_GetEnviromentSensorMeasuresOperationCompleted, userState);
        }
        
        private void OnDM_GetEnviromentSensorMeasuresOperationCompleted(object arg) {
            if ((this.DM_GetEnviromentSensorMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DM_GetEnviromentSensorMeasuresCompleted(this, new DM_GetEnviromentSensorMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/DM_GetParkingHouseMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable DM_GetParkingHouseMeasures(int parkingHouseID, int measureTypeId, System.DateTime dateFrom, System.DateTime dateTo) {
            object[] results = this.Invoke("DM_GetParkingHouseMeasures", new object[] {
                        parkingHouseID,
                        measureTypeId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void DM_GetParkingHouseMeasuresAsync(int parkingHouseID, int measureTypeId, System.DateTime dateFrom, System.DateTime dateTo) {
            this.DM_GetParkingHouseMeasuresAsync(parkingHouseID, measureTypeId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void DM_GetParkingHouseMeasuresAsync(int parkingHouseID, int measureTypeId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.DM_GetParkingHouseMeasuresOperationCompleted == null)) {
                this.DM_GetParkingHouseMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDM_GetParkingHouseMeasuresOperationCompleted);
            }
            this.InvokeAsync("DM_GetParkingHouseMeasures", new object[] {
                        parkingHouseID,
                        measureTypeId,
                        dateFrom,
                        dateTo}, this.DM_GetParkingHouseMeasuresOperationCompleted, userState);
        }
        
        private void OnDM_GetParkingHouseMeasuresOperationCompleted(object arg) {
            if ((this.DM_GetParkingHouseMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DM_GetParkingHouseMeasuresCompleted(this, new DM_GetParkingHouseMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetCapacityMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCapacityMeasures(int movementId, System.DateTime dateFrom, System.DateTime dateTo) {
            object[] results = this.Invoke("GetCapacityMeasures", new object[] {
                        movementId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetCapacityMeasuresAsync(int movementId, System.DateTime dateFrom, System.DateTime dateTo) {
            this.GetCapacityMeasuresAsync(movementId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetCapacityMeasuresAsync(int movementId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.GetCapacityMeasuresOperationCompleted == null)) {
                this.GetCapacityMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCapacityMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetCapacityMeasures", new object[] {
                        movementId,
                        dateFrom,
                        dateTo}, this.GetCapacityMeasuresOperationCompleted, userState);
        }
        
        private void OnGetCapacityMeasuresOperationCompleted(object arg) {
            if ((this.GetCapacityMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCapacityMeasuresCompleted(this, new GetCapacityMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetGreenSplitMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGreenSplitMeasures(int signalGroupId, System.DateTime dateFrom, System.DateTime dateTo) {
            object[] results = this.Invoke("GetGreenSplitMeasures", new object[] {
                        signalGroupId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetGreenSplitMeasuresAsync(int signalGroupId, System.DateTime dateFrom, System.DateTime dateTo) {
            this.GetGreenSplitMeasuresAsync(signalGroupId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetGreenSplitMeasuresAsync(int signalGroupId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.GetGreenSplitMeasuresOperationCompleted == null)) {
                this.GetGreenSplitMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGreenSplitMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetGreenSplitMeasures", new object[] {
                        signalGroupId,
                        dateFrom,
                        dateTo}, this.GetGreenSplitMeasuresOperationCompleted, userState);
        }
        
        private void OnGetGreenSplitMeasuresOperationCompleted(object arg) {
            if ((this.GetGreenSplitMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGreenSplitMeasuresCompleted(this, new GetGreenSplitMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetArcMeasuresParameters", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetArcMeasuresParameters() {
            object[] results = this.Invoke("GetArcMeasuresParameters", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetArcMeasuresParametersAsync() {
            this.GetArcMeasuresParametersAsync(null);
        }
        
        /// <remarks/>
        public void GetArcMeasuresParametersAsync(object userState) {
            if ((this.GetArcMeasuresParametersOperationCompleted == null)) {
                this.GetArcMeasuresParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArcMeasuresParametersOperationCompleted);
            }
            this.InvokeAsync("GetArcMeasuresParameters", new object[0], this.GetArcMeasuresParametersOperationCompleted, userState);
        }
        
        private void OnGetArcMeasuresParametersOperationCompleted(object arg) {
            if ((this.GetArcMeasuresParametersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArcMeasuresParametersCompleted(this, new GetArcMeasuresParametersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetOffsetValueByContext", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetOffsetValueByContext(string context) {
            object[] results = this.Invoke("GetOffsetValueByContext", new object[] {
                        context});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetOffsetValueByContextAsync(string context) {
            this.GetOffsetValueByContextAsync(context, null);
        }
        
        /// <remarks/>
        public void GetOffsetValueByContextAsync(string context, object userState) {
            if ((this.GetOffsetValueByContextOperationCompleted == null)) {
                this.GetOffsetValueByContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOffsetValueByContextOperationCompleted);
            }
            this.InvokeAsync("GetOffsetValueByContext", new object[] {
                        context}, this.GetOffsetValueByContextOperationCompleted, userState);
        }
        
        private void OnGetOffsetValueByContextOperationCompleted(object arg) {
            if ((this.GetOffsetValueByContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOffsetValueByContextCompleted(this, new GetOffsetValueByContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetArcMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetArcMeasures(int id_arc, System.DateTime dateFrom, System.DateTime dateTo, int measureType, string profile, int classID, string[] arcDataTypeArray, string predictedTableName, string asnTableName, string obsTableName) {
            object[] results = this.Invoke("GetArcMeasures", new object[] {
                        id_arc,
                        dateFrom,
                        dateTo,
                        measureType,
                        profile,
                        classID,
                        arcDataTypeArray,
                        predictedTableName,
                        asnTableName,
                        obsTableName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetArcMeasuresAsync(int id_arc, System.DateTime dateFrom, System.DateTime dateTo, int measureType, string profile, int classID, string[] arcDataTypeArray, string predictedTableName, string asnTableName, string obsTableName) {
            this.GetArcMeasuresAsync(id_arc, dateFrom, dateTo, measureType, profile, classID, arcDataTypeArray, predictedTableName, asnTableName, obsTableName, null);
        }
        
        /// <remarks/>
        public void GetArcMeasuresAsync(int id_arc, System.DateTime dateFrom, System.DateTime dateTo, int measureType, string profile, int classID, string[] arcDataTypeArray, string predictedTableName, string asnTableName, string obsTableName, object userState) {
            if ((this.GetArcMeasuresOperationCompleted == null)) {
                this.GetArcMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArcMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetArcMeasures", new object[] {
                        id_arc,
                        dateFrom,
                        dateTo,
                        measureType,
                        profile,
                        classID,
                        arcDataTypeArray,
                        predictedTableName,
                        asnTableName,
                        obsTableName}, this.GetArcMeasuresOperationCompleted, userState);
        }
        
        private void OnGetArcMeasuresOperationCompleted(object arg) {
            if ((this.GetArcMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArcMeasuresCompleted(this, new GetArcMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/DM_GetParkingHouseParameter", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DM_GetParkingHouseParameter(int parkingHouseId) {
            object[] results = this.Invoke("DM_GetParkingHouseParameter", new object[] {
                        parkingHouseId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DM_GetParkingHouseParameterAsync(int parkingHouseId) {
            this.DM_GetParkingHouseParameterAsync(parkingHouseId, null);
        }
        
        /// <remarks/>
        public void DM_GetParkingHouseParameterAsync(int parkingHouseId, object userState) {
            if ((this.DM_GetParkingHouseParameterOperationCompleted == null)) {
                this.DM_GetParkingHouseParameterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDM_GetParkingHouseParameterOperationCompleted);
            }
            this.InvokeAsync("DM_GetParkingHouseParameter", new object[] {
                        parkingHouseId}, this.DM_GetParkingHouseParameterOperationCompleted, userState);
        }
        
        private void OnDM_GetParkingHouseParameterOperationCompleted(object arg) {
            if ((this.DM_GetParkingHouseParameterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DM_GetParkingHouseParameterCompleted(this, new DM_GetParkingHouseParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/DM_GetEnvironmentSensorParameter", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DM_GetEnvironmentSensorParameter(int environmentSensorId) {
            object[] results = this.Invoke("DM_GetEnvironmentSensorParameter", new object[] {
                        environmentSensorId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void DM_GetEnvironmentSensorParameterAsync(int environmentSensorId) {
            this.DM_GetEnvironmentSensorParameterAsync(environmentSensorId, null);
        }
        
        /// <remarks/>
        public void DM_GetEnvironmentSensorParameterAsync(int environmentSensorId, object userState) {
            if ((this.DM_GetEnvironmentSensorParameterOperationCompleted == null)) {
                this.DM_GetEnvironmentSensorParameterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDM_GetEnvironmentSensorParameterOperationCompleted);
            }
            this.InvokeAsync("DM_GetEnvironmentSensorParameter", new object[] {
                        environmentSensorId}, this.DM_GetEnvironmentSensorParameterOperationCompleted, userState);
        }
        
        private void OnDM_GetEnvironmentSensorParameterOperationCompleted(object arg) {
            if ((this.DM_GetEnvironmentSensorParameterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DM_GetEnvironmentSensorParameterCompleted(this, new DM_GetEnvironmentSensorParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/CD_ClassesList", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CD_ClassesList(string sourceClass) {
            object[] results = this.Invoke("CD_ClassesList", new object[] {
                        sourceClass});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CD_ClassesListAsync(string sourceClass) {
            this.CD_ClassesListAsync(sourceClass, null);
        }
        
        /// <remarks/>
        public void CD_ClassesListAsync(string sourceClass, object userState) {
            if ((this.CD_ClassesListOperationCompleted == null)) {
                this.CD_ClassesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCD_ClassesListOperationCompleted);
            }
            this.InvokeAsync("CD_ClassesList", new object[] {
                        sourceClass}, this.CD_ClassesListOperationCompleted, userState);
        }
        
        private void OnCD_ClassesListOperationCompleted(object arg) {
            if ((this.CD_ClassesListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CD_ClassesListCompleted(this, new CD_ClassesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDetectorClass", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDetectorClass(int DetectorID, int ParameterID, int ClassID, System.DateTime DateFrom, System.DateTime DateTo, int MeasureType) {
            object[] results = this.Invoke("GetDetectorClass", new object[] {
                        DetectorID,
                        ParameterID,
                        ClassID,
                        DateFrom,
                        DateTo,
                        MeasureType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorClassAsync(int DetectorID, int ParameterID, int ClassID, System.DateTime DateFrom, System.DateTime DateTo, int MeasureType) {
            this.GetDetectorClassAsync(DetectorID, ParameterID, ClassID, DateFrom, DateTo, MeasureType, null);
        }
        
        /// <remarks/>
        public void GetDetectorClassAsync(int DetectorID, int ParameterID, int ClassID, System.DateTime DateFrom, System.DateTime DateTo, int MeasureType, object userState) {
            if ((this.GetDetectorClassOperationCompleted == null)) {
                this.GetDetectorClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorClassOperationCompleted);
            }
            this.InvokeAsync("GetDetectorClass", new object[] {
                        DetectorID,
                        ParameterID,
                        ClassID,
                        DateFrom,
                        DateTo,
                        MeasureType}, this.GetDetectorClassOperationCompleted, userState);
        }
        
        private void OnGetDetectorClassOperationCompleted(object arg) {
            if ((this.GetDetectorClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorClassCompleted(this, new GetDetectorClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetStationClass", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetStationClass(int StationID, int ParameterID, int ClassID, System.DateTime DateFrom, System.DateTime DateTo, int MeasureType) {
            object[] results = this.Invoke("GetStationClass", new object[] {
                        StationID,
                        ParameterID,
                        ClassID,
                        DateFrom,
                        DateTo,
                        MeasureType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetStationClassAsync(int StationID, int ParameterID, int ClassID, System.DateTime DateFrom, System.DateTime DateTo, int MeasureType) {
            this.GetStationClassAsync(StationID, ParameterID, ClassID, DateFrom, DateTo, MeasureType, null);
        }
        
        /// <remarks/>
        public void GetStationClassAsync(int StationID, int ParameterID, int ClassID, System.DateTime DateFrom, System.DateTime DateTo, int MeasureType, object userState) {
            if ((this.GetStationClassOperationCompleted == null)) {
                this.GetStationClassOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStationClassOperationCompleted);
            }
            this.InvokeAsync("GetStationClass", new object[] {
                        StationID,
                        ParameterID,
                        ClassID,
                        DateFrom,
                        DateTo,
                        MeasureType}, this.GetStationClassOperationCompleted, userState);
        }
        
        private void OnGetStationClassOperationCompleted(object arg) {
            if ((this.GetStationClassCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStationClassCompleted(this, new GetStationClassCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetControllerWorkingCounters", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerWorkingCounters(int controllerId) {
            object[] results = this.Invoke("GetControllerWorkingCounters", new object[] {
                        controllerId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerWorkingCountersAsync(int controllerId) {
            this.GetControllerWorkingCountersAsync(controllerId, null);
        }
        
        /// <remarks/>
        public void GetControllerWorkingCountersAsync(int controllerId, object userState) {
            if ((this.GetControllerWorkingCountersOperationCompleted == null)) {
                this.GetControllerWorkingCountersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerWorkingCountersOperationCompleted);
            }
            this.InvokeAsync("GetControllerWorkingCounters", new object[] {
                        controllerId}, this.GetControllerWorkingCountersOperationCompleted, userState);
        }
        
        private void OnGetControllerWorkingCountersOperationCompleted(object arg) {
            if ((this.GetControllerWorkingCountersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerWorkingCountersCompleted(this, new GetControllerWorkingCountersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetControllerWorkingCountersByDateRange", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerWorkingCountersByDateRange(int controllerId, System.DateTime DateFrom, System.DateTime DateTo) {
            object[] results = this.Invoke("GetControllerWorkingCountersByDateRange", new object[] {
                        controllerId,
                        DateFrom,
                        DateTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerWorkingCountersByDateRangeAsync(int controllerId, System.DateTime DateFrom, System.DateTime DateTo) {
            this.GetControllerWorkingCountersByDateRangeAsync(controllerId, DateFrom, DateTo, null);
        }
        
        /// <remarks/>
        public void GetControllerWorkingCountersByDateRangeAsync(int controllerId, System.DateTime DateFrom, System.DateTime DateTo, object userState) {
            if ((this.GetControllerWorkingCountersByDateRangeOperationCompleted == null)) {
                this.GetControllerWorkingCountersByDateRangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerWorkingCountersByDateRangeOperationCompleted);
            }
            this.InvokeAsync("GetControllerWorkingCountersByDateRange", new object[] {
                        controllerId,
                        DateFrom,
                        DateTo}, this.GetControllerWorkingCountersByDateRangeOperationCompleted, userState);
        }
        
        private void OnGetControllerWorkingCountersByDateRangeOperationCompleted(object arg) {
            if ((this.GetControllerWorkingCountersByDateRangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerWorkingCountersByDateRangeCompleted(this, new GetControllerWorkingCountersByDateRangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetControllerCycleStages", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerCycleStages(int controllerId) {
            object[] results = this.Invoke("GetControllerCycleStages", new object[] {
                        controllerId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerCycleStagesAsync(int controllerId) {
            this.GetControllerCycleStagesAsync(controllerId, null);
        }
        
        /// <remarks/>
        public void GetControllerCycleStagesAsync(int controllerId, object userState) {
            if ((this.GetControllerCycleStagesOperationCompleted == null)) {
                this.GetControllerCycleStagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerCycleStagesOperationCompleted);
            }
            this.InvokeAsync("GetControllerCycleStages", new object[] {
                        controllerId}, this.GetControllerCycleStagesOperationCompleted, userState);
        }
        
        private void OnGetControllerCycleStagesOperationCompleted(object arg) {
            if ((this.GetControllerCycleStagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerCycleStagesCompleted(this, new GetControllerCycleStagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetPathDetails", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_ObjectDetails GetPathDetails(int pathID) {
            object[] results = this.Invoke("GetPathDetails", new object[] {
                        pathID});
            return ((WS_ObjectDetails)(results[0]));
        }
        
        /// <remarks/>
        public void GetPathDetailsAsync(int pathID) {
            this.GetPathDetailsAsync(pathID, null);
        }
        
        /// <remarks/>
        public void GetPathDetailsAsync(int pathID, object userState) {
            if ((this.GetPathDetailsOperationCompleted == null)) {
                this.GetPathDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPathDetailsOperationCompleted);
            }
            this.InvokeAsync("GetPathDetails", new object[] {
                        pathID}, this.GetPathDetailsOperationCompleted, userState);
        }
        
        private void OnGetPathDetailsOperationCompleted(object arg) {
            if ((this.GetPathDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathDetailsCompleted(this, new GetPathDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetPathMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPathMeasures(int pathID, System.DateTime dateFrom, System.DateTime dateTo, int measureType) {
            object[] results = this.Invoke("GetPathMeasures", new object[] {
                        pathID,
                        dateFrom,
                        dateTo,
                        measureType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPathMeasuresAsync(int pathID, System.DateTime dateFrom, System.DateTime dateTo, int measureType) {
            this.GetPathMeasuresAsync(pathID, dateFrom, dateTo, measureType, null);
        }
        
        /// <remarks/>
        public void GetPathMeasuresAsync(int pathID, System.DateTime dateFrom, System.DateTime dateTo, int measureType, object userState) {
            if ((this.GetPathMeasuresOperationCompleted == null)) {
                this.GetPathMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPathMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetPathMeasures", new object[] {
                        pathID,
                        dateFrom,
                        dateTo,
                        measureType}, this.GetPathMeasuresOperationCompleted, userState);
        }
        
        private void OnGetPathMeasuresOperationCompleted(object arg) {
            if ((this.GetPathMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPathMeasuresCompleted(this, new GetPathMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/CD_ClassesListByDetectorID", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CD_ClassesListByDetectorID(string detectorID) {
            object[] results = this.Invoke("CD_ClassesListByDetectorID", new object[] {
                        detectorID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CD_ClassesListByDetectorIDAsync(string detectorID) {
            this.CD_ClassesListByDetectorIDAsync(detectorID, null);
        }
        
        /// <remarks/>
        public void CD_ClassesListByDetectorIDAsync(string detectorID, object userState) {
            if ((this.CD_ClassesListByDetectorIDOperationCompleted == null)) {
                this.CD_ClassesListByDetectorIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCD_ClassesListByDetectorIDOperationCompleted);
            }
            this.InvokeAsync("CD_ClassesListByDetectorID", new object[] {
                        detectorID}, this.CD_ClassesListByDetectorIDOperationCompleted, userState);
        }
        
        private void OnCD_ClassesListByDetectorIDOperationCompleted(object arg) {
            if ((this.CD_ClassesListByDetectorIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CD_ClassesListByDetectorIDCompleted(this, new CD_ClassesListByDetectorIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/CD_ClassesListByMeasuramentStationID", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CD_ClassesListByMeasuramentStationID(string measuramentStationID) {
            object[] results = this.Invoke("CD_ClassesListByMeasuramentStationID", new object[] {
                        measuramentStationID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CD_ClassesListByMeasuramentStationIDAsync(string measuramentStationID) {
            this.CD_ClassesListByMeasuramentStationIDAsync(measuramentStationID, null);
        }
        
        /// <remarks/>
        public void CD_ClassesListByMeasuramentStationIDAsync(string measuramentStationID, object userState) {
            if ((this.CD_ClassesListByMeasuramentStationIDOperationCompleted == null)) {
                this.CD_ClassesListByMeasuramentStationIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCD_ClassesListByMeasuramentStationIDOperationCompleted);
            }
            this.InvokeAsync("CD_ClassesListByMeasuramentStationID", new object[] {
                        measuramentStationID}, this.CD_ClassesListByMeasuramentStationIDOperationCompleted, userState);
        }
        
        private void OnCD_ClassesListByMeasuramentStationIDOperationCompleted(object arg) {
            if ((this.CD_ClassesListByMeasuramentStationIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CD_ClassesListByMeasuramentStationIDCompleted(this, new CD_ClassesListByMeasuramentStationIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/CD_ClassesListByDetectionUnitID", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CD_ClassesListByDetectionUnitID(string detectionUnitID) {
            object[] results = this.Invoke("CD_ClassesListByDetectionUnitID", new object[] {
                        detectionUnitID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void CD_ClassesListByDetectionUnitIDAsync(string detectionUnitID) {
            this.CD_ClassesListByDetectionUnitIDAsync(detectionUnitID, null);
        }
        
        /// <remarks/>
        public void CD_ClassesListByDetectionUnitIDAsync(string detectionUnitID, object userState) {
            if ((this.CD_ClassesListByDetectionUnitIDOperationCompleted == null)) {
                this.CD_ClassesListByDetectionUnitIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCD_ClassesListByDetectionUnitIDOperationCompleted);
            }
            this.InvokeAsync("CD_ClassesListByDetectionUnitID", new object[] {
                        detectionUnitID}, this.CD_ClassesListByDetectionUnitIDOperationCompleted, userState);
        }
        
        private void OnCD_ClassesListByDetectionUnitIDOperationCompleted(object arg) {
            if ((this.CD_ClassesListByDetectionUnitIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CD_ClassesListByDetectionUnitIDCompleted(this, new CD_ClassesListByDetectionUnitIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetLastWeatherForecasts", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetLastWeatherForecasts(int objectID) {
            object[] results = this.Invoke("GetLastWeatherForecasts", new object[] {
                        objectID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetLastWeatherForecastsAsync(int objectID) {
            this.GetLastWeatherForecastsAsync(objectID, null);
        }
        
        /// <remarks/>
        public void GetLastWeatherForecastsAsync(int objectID, object userState) {
            if ((this.GetLastWeatherForecastsOperationCompleted == null)) {
                this.GetLastWeatherForecastsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastWeatherForecastsOperationCompleted);
            }
            this.InvokeAsync("GetLastWeatherForecasts", new object[] {
                        objectID}, this.GetLastWeatherForecastsOperationCompleted, userState);
        }
        
        private void OnGetLastWeatherForecastsOperationCompleted(object arg) {
            if ((this.GetLastWeatherForecastsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastWeatherForecastsCompleted(this, new GetLastWeatherForecastsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/ExistWeatherForecasts", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ExistWeatherForecasts(int objectID) {
            object[] results = this.Invoke("ExistWeatherForecasts", new object[] {
                        objectID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ExistWeatherForecastsAsync(int objectID) {
            this.ExistWeatherForecastsAsync(objectID, null);
        }
        
        /// <remarks/>
        public void ExistWeatherForecastsAsync(int objectID, object userState) {
            if ((this.ExistWeatherForecastsOperationCompleted == null)) {
                this.ExistWeatherForecastsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExistWeatherForecastsOperationCompleted);
            }
            this.InvokeAsync("ExistWeatherForecasts", new object[] {
                        objectID}, this.ExistWeatherForecastsOperationCompleted, userState);
        }
        
        private void OnExistWeatherForecastsOperationCompleted(object arg) {
            if ((this.ExistWeatherForecastsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExistWeatherForecastsCompleted(this, new ExistWeatherForecastsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDetectorTrafficMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetDetectorTrafficMeasures(int detectorID, int dataType, System.DateTime start, System.DateTime stop, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetDetectorTrafficMeasures", new object[] {
                        detectorID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorTrafficMeasuresAsync(int detectorID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName) {
            this.GetDetectorTrafficMeasuresAsync(detectorID, dataType, start, stop, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetDetectorTrafficMeasuresAsync(int detectorID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName, object userState) {
            if ((this.GetDetectorTrafficMeasuresOperationCompleted == null)) {
                this.GetDetectorTrafficMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorTrafficMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetDetectorTrafficMeasures", new object[] {
                        detectorID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName}, this.GetDetectorTrafficMeasuresOperationCompleted, userState);
        }
        
        private void OnGetDetectorTrafficMeasuresOperationCompleted(object arg) {
            if ((this.GetDetectorTrafficMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorTrafficMeasuresCompleted(this, new GetDetectorTrafficMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetStationTrafficMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetStationTrafficMeasures(int stationID, int dataType, System.DateTime start, System.DateTime stop, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetStationTrafficMeasures", new object[] {
                        stationID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetStationTrafficMeasuresAsync(int stationID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName) {
            this.GetStationTrafficMeasuresAsync(stationID, dataType, start, stop, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetStationTrafficMeasuresAsync(int stationID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName, object userState) {
            if ((this.GetStationTrafficMeasuresOperationCompleted == null)) {
                this.GetStationTrafficMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStationTrafficMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetStationTrafficMeasures", new object[] {
                        stationID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName}, this.GetStationTrafficMeasuresOperationCompleted, userState);
        }
        
        private void OnGetStationTrafficMeasuresOperationCompleted(object arg) {
            if ((this.GetStationTrafficMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStationTrafficMeasuresCompleted(this, new GetStationTrafficMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetMovementTrafficMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetMovementTrafficMeasures(int movementID, int dataType, System.DateTime start, System.DateTime stop, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetMovementTrafficMeasures", new object[] {
                        movementID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMovementTrafficMeasuresAsync(int movementID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName) {
            this.GetMovementTrafficMeasuresAsync(movementID, dataType, start, stop, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetMovementTrafficMeasuresAsync(int movementID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName, object userState) {
            if ((this.GetMovementTrafficMeasuresOperationCompleted == null)) {
                this.GetMovementTrafficMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMovementTrafficMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetMovementTrafficMeasures", new object[] {
                        movementID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName}, this.GetMovementTrafficMeasuresOperationCompleted, userState);
        }
        
        private void OnGetMovementTrafficMeasuresOperationCompleted(object arg) {
            if ((this.GetMovementTrafficMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMovementTrafficMeasuresCompleted(this, new GetMovementTrafficMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetControllerStageTrafficMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetControllerStageTrafficMeasures(int ControllerID, int ProgressID, int dataType, System.DateTime start, System.DateTime stop, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetControllerStageTrafficMeasures", new object[] {
                        ControllerID,
                        ProgressID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerStageTrafficMeasuresAsync(int ControllerID, int ProgressID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName) {
            this.GetControllerStageTrafficMeasuresAsync(ControllerID, ProgressID, dataType, start, stop, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetControllerStageTrafficMeasuresAsync(int ControllerID, int ProgressID, int dataType, System.DateTime start, System.DateTime stop, string strDataSetTableName, object userState) {
            if ((this.GetControllerStageTrafficMeasuresOperationCompleted == null)) {
                this.GetControllerStageTrafficMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerStageTrafficMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetControllerStageTrafficMeasures", new object[] {
                        ControllerID,
                        ProgressID,
                        dataType,
                        start,
                        stop,
                        strDataSetTableName}, this.GetControllerStageTrafficMeasuresOperationCompleted, userState);
        }
        
        private void OnGetControllerStageTrafficMeasuresOperationCompleted(object arg) {
            if ((this.GetControllerStageTrafficMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerStageTrafficMeasuresCompleted(this, new GetControllerStageTrafficMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDetectorParameter", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetDetectorParameter(int detectorID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetDetectorParameter", new object[] {
                        detectorID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorParameterAsync(int detectorID, string strDataSetTableName) {
            this.GetDetectorParameterAsync(detectorID, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetDetectorParameterAsync(int detectorID, string strDataSetTableName, object userState) {
            if ((this.GetDetectorParameterOperationCompleted == null)) {
                this.GetDetectorParameterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorParameterOperationCompleted);
            }
            this.InvokeAsync("GetDetectorParameter", new object[] {
                        detectorID,
                        strDataSetTableName}, this.GetDetectorParameterOperationCompleted, userState);
        }
        
        private void OnGetDetectorParameterOperationCompleted(object arg) {
            if ((this.GetDetectorParameterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorParameterCompleted(this, new GetDetectorParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetStationParameter", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetStationParameter(int stationID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetStationParameter", new object[] {
                        stationID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetStationParameterAsync(int stationID, string strDataSetTableName) {
            this.GetStationParameterAsync(stationID, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetStationParameterAsync(int stationID, string strDataSetTableName, object userState) {
            if ((this.GetStationParameterOperationCompleted == null)) {
                this.GetStationParameterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStationParameterOperationCompleted);
            }
            this.InvokeAsync("GetStationParameter", new object[] {
                        stationID,
                        strDataSetTableName}, this.GetStationParameterOperationCompleted, userState);
        }
        
        private void OnGetStationParameterOperationCompleted(object arg) {
            if ((this.GetStationParameterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStationParameterCompleted(this, new GetStationParameterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDetectorInformation", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetDetectorInformation(int detectorID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetDetectorInformation", new object[] {
                        detectorID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorInformationAsync(int detectorID, string strDataSetTableName) {
            this.GetDetectorInformationAsync(detectorID, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetDetectorInformationAsync(int detectorID, string strDataSetTableName, object userState) {
            if ((this.GetDetectorInformationOperationCompleted == null)) {
                this.GetDetectorInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorInformationOperationCompleted);
            }
            this.InvokeAsync("GetDetectorInformation", new object[] {
                        detectorID,
                        strDataSetTableName}, this.GetDetectorInformationOperationCompleted, userState);
        }
        
        private void OnGetDetectorInformationOperationCompleted(object arg) {
            if ((this.GetDetectorInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorInformationCompleted(this, new GetDetectorInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetStationInformation", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetStationInformation(int stationID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetStationInformation", new object[] {
                        stationID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetStationInformationAsync(int stationID, string strDataSetTableName) {
            this.GetStationInformationAsync(stationID, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetStationInformationAsync(int stationID, string strDataSetTableName, object userState) {
            if ((this.GetStationInformationOperationCompleted == null)) {
                this.GetStationInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStationInformationOperationCompleted);
            }
            this.InvokeAsync("GetStationInformation", new object[] {
                        stationID,
                        strDataSetTableName}, this.GetStationInformationOperationCompleted, userState);
        }
        
        private void OnGetStationInformationOperationCompleted(object arg) {
            if ((this.GetStationInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStationInformationCompleted(this, new GetStationInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetControllerInformation", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetControllerInformation(int controllerID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetControllerInformation", new object[] {
                        controllerID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerInformationAsync(int controllerID, string strDataSetTableName) {
            this.GetControllerInformationAsync(controllerID, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetControllerInformationAsync(int controllerID, string strDataSetTableName, object userState) {
            if ((this.GetControllerInformationOperationCompleted == null)) {
                this.GetControllerInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerInformationOperationCompleted);
            }
            this.InvokeAsync("GetControllerInformation", new object[] {
                        controllerID,
                        strDataSetTableName}, this.GetControllerInformationOperationCompleted, userState);
        }
        
        private void OnGetControllerInformationOperationCompleted(object arg) {
            if ((this.GetControllerInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerInformationCompleted(this, new GetControllerInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDayTypes", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetDayTypes(ref string strDataSetTableName) {
            object[] results = this.Invoke("GetDayTypes", new object[] {
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDayTypesAsync(string strDataSetTableName) {
            this.GetDayTypesAsync(strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetDayTypesAsync(string strDataSetTableName, object userState) {
            if ((this.GetDayTypesOperationCompleted == null)) {
                this.GetDayTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDayTypesOperationCompleted);
            }
            this.InvokeAsync("GetDayTypes", new object[] {
                        strDataSetTableName}, this.GetDayTypesOperationCompleted, userState);
        }
        
        private void OnGetDayTypesOperationCompleted(object arg) {
            if ((this.GetDayTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDayTypesCompleted(this, new GetDayTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetDetectorProfile", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetDetectorProfile(int DetectorID, int DayTypeID, int dataType, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetDetectorProfile", new object[] {
                        DetectorID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDetectorProfileAsync(int DetectorID, int DayTypeID, int dataType, string strDataSetTableName) {
            this.GetDetectorProfileAsync(DetectorID, DayTypeID, dataType, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetDetectorProfileAsync(int DetectorID, int DayTypeID, int dataType, string strDataSetTableName, object userState) {
            if ((this.GetDetectorProfileOperationCompleted == null)) {
                this.GetDetectorProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorProfileOperationCompleted);
            }
            this.InvokeAsync("GetDetectorProfile", new object[] {
                        DetectorID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName}, this.GetDetectorProfileOperationCompleted, userState);
        }
        
        private void OnGetDetectorProfileOperationCompleted(object arg) {
            if ((this.GetDetectorProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorProfileCompleted(this, new GetDetectorProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetStationProfile", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetStationProfile(int StationID, int DayTypeID, int dataType, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetStationProfile", new object[] {
                        StationID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetStationProfileAsync(int StationID, int DayTypeID, int dataType, string strDataSetTableName) {
            this.GetStationProfileAsync(StationID, DayTypeID, dataType, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetStationProfileAsync(int StationID, int DayTypeID, int dataType, string strDataSetTableName, object userState) {
            if ((this.GetStationProfileOperationCompleted == null)) {
                this.GetStationProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStationProfileOperationCompleted);
            }
            this.InvokeAsync("GetStationProfile", new object[] {
                        StationID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName}, this.GetStationProfileOperationCompleted, userState);
        }
        
        private void OnGetStationProfileOperationCompleted(object arg) {
            if ((this.GetStationProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStationProfileCompleted(this, new GetStationProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetMovementProfile", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetMovementProfile(int MovementID, int DayTypeID, int dataType, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetMovementProfile", new object[] {
                        MovementID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMovementProfileAsync(int MovementID, int DayTypeID, int dataType, string strDataSetTableName) {
            this.GetMovementProfileAsync(MovementID, DayTypeID, dataType, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetMovementProfileAsync(int MovementID, int DayTypeID, int dataType, string strDataSetTableName, object userState) {
            if ((this.GetMovementProfileOperationCompleted == null)) {
                this.GetMovementProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMovementProfileOperationCompleted);
            }
            this.InvokeAsync("GetMovementProfile", new object[] {
                        MovementID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName}, this.GetMovementProfileOperationCompleted, userState);
        }
        
        private void OnGetMovementProfileOperationCompleted(object arg) {
            if ((this.GetMovementProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMovementProfileCompleted(this, new GetMovementProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetControllerStageProfile", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetControllerStageProfile(int ControllerID, int ProgressID, int DayTypeID, int dataType, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetControllerStageProfile", new object[] {
                        ControllerID,
                        ProgressID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetControllerStageProfileAsync(int ControllerID, int ProgressID, int DayTypeID, int dataType, string strDataSetTableName) {
            this.GetControllerStageProfileAsync(ControllerID, ProgressID, DayTypeID, dataType, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetControllerStageProfileAsync(int ControllerID, int ProgressID, int DayTypeID, int dataType, string strDataSetTableName, object userState) {
            if ((this.GetControllerStageProfileOperationCompleted == null)) {
                this.GetControllerStageProfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerStageProfileOperationCompleted);
            }
            this.InvokeAsync("GetControllerStageProfile", new object[] {
                        ControllerID,
                        ProgressID,
                        DayTypeID,
                        dataType,
                        strDataSetTableName}, this.GetControllerStageProfileOperationCompleted, userState);
        }
        
        private void OnGetControllerStageProfileOperationCompleted(object arg) {
            if ((this.GetControllerStageProfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerStageProfileCompleted(this, new GetControllerStageProfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetStationCurrentTrafficMeasures", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetStationCurrentTrafficMeasures(ref string strDataSetTableName) {
            object[] results = this.Invoke("GetStationCurrentTrafficMeasures", new object[] {
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetStationCurrentTrafficMeasuresAsync(string strDataSetTableName) {
            this.GetStationCurrentTrafficMeasuresAsync(strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetStationCurrentTrafficMeasuresAsync(string strDataSetTableName, object userState) {
            if ((this.GetStationCurrentTrafficMeasuresOperationCompleted == null)) {
                this.GetStationCurrentTrafficMeasuresOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStationCurrentTrafficMeasuresOperationCompleted);
            }
            this.InvokeAsync("GetStationCurrentTrafficMeasures", new object[] {
                        strDataSetTableName}, this.GetStationCurrentTrafficMeasuresOperationCompleted, userState);
        }
        
        private void OnGetStationCurrentTrafficMeasuresOperationCompleted(object arg) {
            if ((this.GetStationCurrentTrafficMeasuresCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStationCurrentTrafficMeasuresCompleted(this, new GetStationCurrentTrafficMeasuresCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetTurningPercentages", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetTurningPercentages(int turnID, System.DateTime start, System.DateTime stop, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetTurningPercentages", new object[] {
                        turnID,
                        start,
                        stop,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetTurningPercentagesAsync(int turnID, System.DateTime start, System.DateTime stop, string strDataSetTableName) {
            this.GetTurningPercentagesAsync(turnID, start, stop, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetTurningPercentagesAsync(int turnID, System.DateTime start, System.DateTime stop, string strDataSetTableName, object userState) {
            if ((this.GetTurningPercentagesOperationCompleted == null)) {
                this.GetTurningPercentagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTurningPercentagesOperationCompleted);
            }
            this.InvokeAsync("GetTurningPercentages", new object[] {
                        turnID,
                        start,
                        stop,
                        strDataSetTableName}, this.GetTurningPercentagesOperationCompleted, userState);
        }
        
        private void OnGetTurningPercentagesOperationCompleted(object arg) {
            if ((this.GetTurningPercentagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTurningPercentagesCompleted(this, new GetTurningPercentagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetCongestions", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetCongestions(ref string strDataSetTableName) {
            object[] results = this.Invoke("GetCongestions", new object[] {
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCongestionsAsync(string strDataSetTableName) {
            this.GetCongestionsAsync(strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetCongestionsAsync(string strDataSetTableName, object userState) {
            if ((this.GetCongestionsOperationCompleted == null)) {
                this.GetCongestionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCongestionsOperationCompleted);
            }
            this.InvokeAsync("GetCongestions", new object[] {
                        strDataSetTableName}, this.GetCongestionsOperationCompleted, userState);
        }
        
        private void OnGetCongestionsOperationCompleted(object arg) {
            if ((this.GetCongestionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCongestionsCompleted(this, new GetCongestionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="GetGroupSessions1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetGroupSessions", RequestElementName="GetGroupSessions", RequestNamespace="http://trafficdata.example/", ResponseElementName="GetGroupSessionsResponse", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetGroupSessionsResult")]
        public OMNIA_workDataSet GetGroupSessions(int controllerId, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetGroupSessions1", new object[] {
                        controllerId,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupSessions1Async(int controllerId, string strDataSetTableName) {
            this.GetGroupSessions1Async(controllerId, strDataSetTableName, null);
        }
        
        /// <remarks/>
        public void GetGroupSessions1Async(int controllerId, string strDataSetTableName, object userState) {
            if ((this.GetGroupSessions1OperationCompleted == null)) {
                this.GetGroupSessions1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupSessions1OperationCompleted);
            }
            this.InvokeAsync("GetGroupSessions1", new object[] {
                        controllerId,
                        strDataSetTableName}, this.GetGroupSessions1OperationCompleted, userState);
        }
        
        private void OnGetGroupSessions1OperationCompleted(object arg) {
            if ((this.GetGroupSessions1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupSessions1Completed(this, new GetGroupSessions1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetSignalStates", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetSignalStates(int ControllerID, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo) {
            object[] results = this.Invoke("GetSignalStates", new object[] {
                        ControllerID,
                        ProgressID,
                        DateFrom,
                        DateTo});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSignalStatesAsync(int ControllerID, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo) {
            this.GetSignalStatesAsync(ControllerID, ProgressID, DateFrom, DateTo, null);
        }
        
        /// <remarks/>
        public void GetSignalStatesAsync(int ControllerID, int ProgressID, System.DateTime DateFrom, System.DateTime DateTo, object userState) {
            if ((this.GetSignalStatesOperationCompleted == null)) {
                this.GetSignalStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignalStatesOperationCompleted);
            }
            this.InvokeAsync("GetSignalStates", new object[] {
                        ControllerID,
                        ProgressID,
                        DateFrom,
                        DateTo}, this.GetSignalStatesOperationCompleted, userState);
        }
        
        private void OnGetSignalStatesOperationCompleted(object arg) {
            if ((this.GetSignalStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignalStatesCompleted(this, new GetSignalStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetSignalGroupColorEncoding", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSignalGroupColorEncoding() {
            object[] results = this.Invoke("GetSignalGroupColorEncoding", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSignalGroupColorEncodingAsync() {
            this.GetSignalGroupColorEncodingAsync(null);
        }
        
        /// <remarks/>
        public void GetSignalGroupColorEncodingAsync(object userState) {
            if ((this.GetSignalGroupColorEncodingOperationCompleted == null)) {
                this.GetSignalGroupColorEncodingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignalGroupColorEncodingOperationCompleted);
            }
            this.InvokeAsync("GetSignalGroupColorEncoding", new object[0], this.GetSignalGroupColorEncodingOperationCompleted, userState);
        }
        
        private void OnGetSignalGroupColorEncodingOperationCompleted(object arg) {
            if ((this.GetSignalGroupColorEncodingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignalGroupColorEncodingCompleted(this, new GetSignalGroupColorEncodingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetSignalGroupColorListEncoding", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSignalGroupColorListEncoding(string typeName) {
            object[] results = this.Invoke("GetSignalGroupColorListEncoding", new object[] {
                        typeName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSignalGroupColorListEncodingAsync(string typeName) {
            this.GetSignalGroupColorListEncodingAsync(typeName, null);
        }
        
        /// <remarks/>
        public void GetSignalGroupColorListEncodingAsync(string typeName, object userState) {
            if ((this.GetSignalGroupColorListEncodingOperationCompleted == null)) {
                this.GetSignalGroupColorListEncodingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignalGroupColorListEncodingOperationCompleted);
            }
            this.InvokeAsync("GetSignalGroupColorListEncoding", new object[] {
                        typeName}, this.GetSignalGroupColorListEncodingOperationCompleted, userState);
        }
        
        private void OnGetSignalGroupColorListEncodingOperationCompleted(object arg) {
            if ((this.GetSignalGroupColorListEncodingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignalGroupColorListEncodingCompleted(this, new GetSignalGroupColorListEncodingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetWorkingCounter", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetWorkingCounter(System.DateTime dtFrom, System.DateTime dtTo, int controllerId) {
            object[] results = this.Invoke("GetWorkingCounter", new object[] {
                        dtFrom,
                        dtTo,
                        controllerId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkingCounterAsync(System.DateTime dtFrom, System.DateTime dtTo, int controllerId) {
            this.GetWorkingCounterAsync(dtFrom, dtTo, controllerId, null);
        }
        
        /// <remarks/>
        public void GetWorkingCounterAsync(System.DateTime dtFrom, System.DateTime dtTo, int controllerId, object userState) {
            if ((this.GetWorkingCounterOperationCompleted == null)) {
                this.GetWorkingCounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkingCounterOperationCompleted);
            }
            this.InvokeAsync("GetWorkingCounter", new object[] {
                        dtFrom,
                        dtTo,
                        controllerId}, this.GetWorkingCounterOperationCompleted, userState);
        }
        
        private void OnGetWorkingCounterOperationCompleted(object arg) {
            if ((this.GetWorkingCounterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkingCounterCompleted(this, new GetWorkingCounterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://trafficdata.example/GetAverageDailyTraffic", RequestNamespace="http://trafficdata.example/", ResponseNamespace="http://trafficdata.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAverageDailyTraffic() {
            object[] results = this.Invoke("GetAverageDailyTraffic", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetAverageDailyTrafficAsync() {
            this.GetAverageDailyTrafficAsync(null);
        }
        
        /// <remarks/>
        public void GetAverageDailyTrafficAsync(object userState) {
            if ((this.GetAverageDailyTrafficOperationCompleted == null)) {
                this.GetAverageDailyTrafficOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAverageDailyTrafficOperationCompleted);
            }
            this.InvokeAsync("GetAverageDailyTraffic", new object[0], this.GetAverageDailyTrafficOperationCompleted, userState);
        }
        
        private void OnGetAverageDailyTrafficOperationCompleted(object arg) {
            if ((this.GetAverageDailyTrafficCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAverageDailyTrafficCompleted(this, new GetAverageDailyTrafficCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

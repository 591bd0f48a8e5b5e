namespace WebDesktopApp.WS_Status {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_Status2Soap", Namespace="http://omnia.elvovia.it/")]
    public partial class WS_Status2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetTabsStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetParkingAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetParkingHousesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetParkingSignsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetCameraAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetVehicleAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShowVmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShowCameraOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetCamerasPaginatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetCamerasOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetStreetLightAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetLuminariesOperationCompleted;
        
        private System.Threading.SendOrPostCallback VPGetCameraByCameraIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback VPGetCameraListOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetEnvironmentSensorsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetVbidUnitsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetVehiclesOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetLprUnitAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetLprUnitsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetVmsPaginatedOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetVmsOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetVMSbyAreaOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetVMSOperationCompleted;

        private System.Threading.SendOrPostCallback GetVmsReportLibraryMessagesOperationCompleted;

        private System.Threading.SendOrPostCallback GetVmsReportTemplatesOperationCompleted;

        private System.Threading.SendOrPostCallback GetVMSScenarioDetailsOperationCompleted;

        private System.Threading.SendOrPostCallback GetScenarioPeriodsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetVmsAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetEnvironmentSensorAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetServiceAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback VideoSearchGetLprHitsOperationCompleted;

        private System.Threading.SendOrPostCallback VideoSearchGetVbidIncidentsOperationCompleted;

        private System.Threading.SendOrPostCallback GetControllerActiveAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback CloseControllerAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback CloseObjectAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback GetErrorSeverityOperationCompleted;

        private System.Threading.SendOrPostCallback GetAlarmParametersOperationCompleted;

        private System.Threading.SendOrPostCallback DownloadsAddOperationCompleted;

        private System.Threading.SendOrPostCallback AddControllerManualAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback AddObjectManualAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback CloseObjectManualAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback CloseControllerManualAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback AddWorkOnSiteOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateWorkOnSiteOperationCompleted;

        private System.Threading.SendOrPostCallback GetWorkOnSiteOperationCompleted;

        private System.Threading.SendOrPostCallback AcknowledgeAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback AcknowledgeObjectAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback GetAlarmInstanceIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetControllerAlarmIdOperationCompleted;

        private System.Threading.SendOrPostCallback BlockAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback BlockDetectionUnitAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback BlockTCObjectAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback GetActiveControllerWorkOnSiteOperationCompleted;

        private System.Threading.SendOrPostCallback UnblockAlarmInstanceOperationCompleted;

        private System.Threading.SendOrPostCallback UnblockAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback BlockAlarmInstanceOperationCompleted;

        private System.Threading.SendOrPostCallback GetVideoStorageOperationCompleted;

        private System.Threading.SendOrPostCallback GetCameraAlarmCodeOperationCompleted;

        private System.Threading.SendOrPostCallback SOSRCountDevicesOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetInfoByteOperationCompleted;

        private System.Threading.SendOrPostCallback EventCloseOperationCompleted;

        private System.Threading.SendOrPostCallback GetAdvancedBlockDetectorsForControllerOperationCompleted;

        private System.Threading.SendOrPostCallback GetAdvancedBlockSignalGroupsForControllerOperationCompleted;

        private System.Threading.SendOrPostCallback GetEventsOperationCompleted;

        private System.Threading.SendOrPostCallback GetActiveEventsOperationCompleted;

        private System.Threading.SendOrPostCallback GetEventExtendedInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetAlarmInstanceOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateAlarmNoteOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectIdByAlarmInstanceIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetUtopiaBusInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetUtopiaBusLocationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetUtopiaBusEventsOperationCompleted;

        private System.Threading.SendOrPostCallback GetVehicleEmergencyOperationCompleted;

        private System.Threading.SendOrPostCallback AuthorizeVehicleEmergencyOperationCompleted;

        private System.Threading.SendOrPostCallback DeauthorizeVehicleEmergencyOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmergencyReportsOperationCompleted;

        private System.Threading.SendOrPostCallback MSGetDataBySystemOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectIdsOperationCompleted;

        private System.Threading.SendOrPostCallback GetAvailableSnapshotOperationCompleted;

        private System.Threading.SendOrPostCallback CheckValidDownloadOperationCompleted;

        private System.Threading.SendOrPostCallback IntersectionListEventsOperationCompleted;

        private System.Threading.SendOrPostCallback AreaEventsOperationCompleted;

        private System.Threading.SendOrPostCallback SystemEventsOperationCompleted;

        private System.Threading.SendOrPostCallback IntersectionEventsOperationCompleted;

        private System.Threading.SendOrPostCallback HasNewSystemEventsOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteScheduledCommandOperationCompleted;

        private System.Threading.SendOrPostCallback ShowActiveScheduledCommandOperationCompleted;

        private System.Threading.SendOrPostCallback SRCountAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback SRCountDevicesOperationCompleted;

        private System.Threading.SendOrPostCallback SRCountAccumulatedAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback SRAccumulatedAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetControllersOperationCompleted;

        private System.Threading.SendOrPostCallback BlockAlarmNewOperationCompleted;

        private System.Threading.SendOrPostCallback UnblockAlarmNewOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetDevicesOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetControllerTypeListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetControllerStatusListOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetControllerErrorTypeListOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetControllerErrorCodeListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetControllerOpModeListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetControllerSourceListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetDetectorTypeListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetDetectorStatusListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetRoadsideUnitStatusListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetRoadsideUnitRestartListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetDeviceStatusListOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetEventModelListOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback GetMoreControllerFieldsOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectParametersFieldsOperationCompleted;

        private System.Threading.SendOrPostCallback GetMoreObjectStatusFieldsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetControllersOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetDetectorsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetDetectionUnitsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetRoadsideUnitsOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetServicesOperationCompleted;

        private System.Threading.SendOrPostCallback SOGetAreasOperationCompleted;

        private System.Threading.SendOrPostCallback PRGetAreasOperationCompleted;

        private System.Threading.SendOrPostCallback PRGetPriorityPerformancesOperationCompleted;

        private System.Threading.SendOrPostCallback PRCountPriorityPerformancesOperationCompleted;

        private System.Threading.SendOrPostCallback PRGetPriorityRequestsOperationCompleted;

        private System.Threading.SendOrPostCallback PRGetPriorityRequestsExportOperationCompleted;

        private System.Threading.SendOrPostCallback PRCountPriorityRequestsOperationCompleted;

        private System.Threading.SendOrPostCallback PRGetControllerListOperationCompleted;

        private System.Threading.SendOrPostCallback PRGetRouteListOperationCompleted;

        private System.Threading.SendOrPostCallback PTGetControllerListOperationCompleted;

        private System.Threading.SendOrPostCallback PTGetMovementListOperationCompleted;

        private System.Threading.SendOrPostCallback PTGetSignalGroupListOperationCompleted;

        private System.Threading.SendOrPostCallback ETGetEventsFromIntersectionOperationCompleted;

        private System.Threading.SendOrPostCallback ETGetEventsFromUserOperationCompleted;

        private System.Threading.SendOrPostCallback GetDownloadsListFromUserOperationCompleted;

        private System.Threading.SendOrPostCallback createDownloadExportWordOperationCompleted;

        private System.Threading.SendOrPostCallback GetFtpUrlParameterOperationCompleted;

        private System.Threading.SendOrPostCallback GetPathUrlParameterOperationCompleted;

        private System.Threading.SendOrPostCallback createDownloadExportExcelOperationCompleted;

        private System.Threading.SendOrPostCallback GetPropertiesFromDownloadIdOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteFileFromDownloadIdOperationCompleted;

        private System.Threading.SendOrPostCallback PLGetControllerPlanTypesOperationCompleted;

        private System.Threading.SendOrPostCallback PLGetPlansFromControllerIdOperationCompleted;

        private System.Threading.SendOrPostCallback PLGetPlansFromRoadsideUnitIdOperationCompleted;

        private System.Threading.SendOrPostCallback PLUpdateRoadsideUnitPlanOperationCompleted;

        private System.Threading.SendOrPostCallback PLUpdateControllerPlanOperationCompleted;

        private System.Threading.SendOrPostCallback IV_GetControllerStatusOperationCompleted;

        private System.Threading.SendOrPostCallback IV_GetRoadsideUnitStatusOperationCompleted;

        private System.Threading.SendOrPostCallback IV_GetDetectorStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SOCloseAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback SOCloseObjectAlarmOperationCompleted;

        private System.Threading.SendOrPostCallback CurrentControllerStatusFilteredOperationCompleted;

        private System.Threading.SendOrPostCallback CurrentRoadsideUnitStatusFilteredOperationCompleted;

        private System.Threading.SendOrPostCallback CurrentLoopStatusFilteredOperationCompleted;

        private System.Threading.SendOrPostCallback InsertControllerPlanRequestOperationCompleted;

        private System.Threading.SendOrPostCallback InsertTlcStatusCommandOperationCompleted;

        private System.Threading.SendOrPostCallback InsertRoadsideUnitPlanRequestOperationCompleted;

        private System.Threading.SendOrPostCallback InsertSpecialRequestOperationCompleted;

        private System.Threading.SendOrPostCallback InsertEndStatusRequestOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        public WS_Status2() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Status_WS_Status2;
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

        public event GetTabsStatusCompletedEventHandler GetTabsStatusCompleted;

        public event SOGetParkingAlarmsCompletedEventHandler SOGetParkingAlarmsCompleted;

        public event SOGetParkingHousesCompletedEventHandler SOGetParkingHousesCompleted;

        public event SOGetParkingSignsCompletedEventHandler SOGetParkingSignsCompleted;

        public event SOGetCameraAlarmsCompletedEventHandler SOGetCameraAlarmsCompleted;

        public event SOGetVehicleAlarmsCompletedEventHandler SOGetVehicleAlarmsCompleted;

        public event GetShowVmsCompletedEventHandler GetShowVmsCompleted;

        public event GetShowCameraCompletedEventHandler GetShowCameraCompleted;

        public event SOGetCamerasPaginatedCompletedEventHandler SOGetCamerasPaginatedCompleted;

        public event SOGetCamerasCompletedEventHandler SOGetCamerasCompleted;

        public event SOGetStreetLightAlarmsCompletedEventHandler SOGetStreetLightAlarmsCompleted;

        public event SOGetLuminariesCompletedEventHandler SOGetLuminariesCompleted;

        public event VPGetCameraByCameraIdCompletedEventHandler VPGetCameraByCameraIdCompleted;

        public event VPGetCameraListCompletedEventHandler VPGetCameraListCompleted;

        public event SOGetEnvironmentSensorsCompletedEventHandler SOGetEnvironmentSensorsCompleted;

        public event SOGetVbidUnitsCompletedEventHandler SOGetVbidUnitsCompleted;

        public event SOGetVehiclesCompletedEventHandler SOGetVehiclesCompleted;

        public event SOGetLprUnitAlarmsCompletedEventHandler SOGetLprUnitAlarmsCompleted;

        public event SOGetLprUnitsCompletedEventHandler SOGetLprUnitsCompleted;

        public event SOGetVmsPaginatedCompletedEventHandler SOGetVmsPaginatedCompleted;

        public event SOGetVmsCompletedEventHandler SOGetVmsCompleted;

        public event SRGetVMSbyAreaCompletedEventHandler SRGetVMSbyAreaCompleted;

        public event SRGetVMSCompletedEventHandler SRGetVMSCompleted;

        public event GetVmsReportLibraryMessagesCompletedEventHandler GetVmsReportLibraryMessagesCompleted;

        public event GetVmsReportTemplatesCompletedEventHandler GetVmsReportTemplatesCompleted;

        public event GetVMSScenarioDetailsCompletedEventHandler GetVMSScenarioDetailsCompleted;

        public event GetScenarioPeriodsCompletedEventHandler GetScenarioPeriodsCompleted;

        public event SOGetVmsAlarmsCompletedEventHandler SOGetVmsAlarmsCompleted;

        public event SOGetEnvironmentSensorAlarmsCompletedEventHandler SOGetEnvironmentSensorAlarmsCompleted;

        public event SOGetServiceAlarmsCompletedEventHandler SOGetServiceAlarmsCompleted;

        public event VideoSearchGetLprHitsCompletedEventHandler VideoSearchGetLprHitsCompleted;

        public event VideoSearchGetVbidIncidentsCompletedEventHandler VideoSearchGetVbidIncidentsCompleted;

        public event GetControllerActiveAlarmsCompletedEventHandler GetControllerActiveAlarmsCompleted;

        public event CloseControllerAlarmCompletedEventHandler CloseControllerAlarmCompleted;

        public event CloseObjectAlarmCompletedEventHandler CloseObjectAlarmCompleted;

        public event GetErrorSeverityCompletedEventHandler GetErrorSeverityCompleted;

        public event GetAlarmParametersCompletedEventHandler GetAlarmParametersCompleted;

        public event DownloadsAddCompletedEventHandler DownloadsAddCompleted;

        public event AddControllerManualAlarmCompletedEventHandler AddControllerManualAlarmCompleted;

        public event AddObjectManualAlarmCompletedEventHandler AddObjectManualAlarmCompleted;

        public event CloseObjectManualAlarmCompletedEventHandler CloseObjectManualAlarmCompleted;

        public event CloseControllerManualAlarmCompletedEventHandler CloseControllerManualAlarmCompleted;

        public event AddWorkOnSiteCompletedEventHandler AddWorkOnSiteCompleted;

        public event UpdateWorkOnSiteCompletedEventHandler UpdateWorkOnSiteCompleted;

        public event GetWorkOnSiteCompletedEventHandler GetWorkOnSiteCompleted;

        public event AcknowledgeAlarmCompletedEventHandler AcknowledgeAlarmCompleted;

        public event AcknowledgeObjectAlarmCompletedEventHandler AcknowledgeObjectAlarmCompleted;

        public event GetAlarmInstanceIdCompletedEventHandler GetAlarmInstanceIdCompleted;

        public event GetControllerAlarmIdCompletedEventHandler GetControllerAlarmIdCompleted;

        public event BlockAlarmCompletedEventHandler BlockAlarmCompleted;

        public event BlockDetectionUnitAlarmCompletedEventHandler BlockDetectionUnitAlarmCompleted;

        public event BlockTCObjectAlarmCompletedEventHandler BlockTCObjectAlarmCompleted;

        public event GetActiveControllerWorkOnSiteCompletedEventHandler GetActiveControllerWorkOnSiteCompleted;

        public event UnblockAlarmInstanceCompletedEventHandler UnblockAlarmInstanceCompleted;

        public event UnblockAlarmCompletedEventHandler UnblockAlarmCompleted;

        public event BlockAlarmInstanceCompletedEventHandler BlockAlarmInstanceCompleted;

        public event GetVideoStorageCompletedEventHandler GetVideoStorageCompleted;

        public event GetCameraAlarmCodeCompletedEventHandler GetCameraAlarmCodeCompleted;

        public event SOSRCountDevicesCompletedEventHandler SOSRCountDevicesCompleted;

        public event SRGetInfoByteCompletedEventHandler SRGetInfoByteCompleted;

        public event EventCloseCompletedEventHandler EventCloseCompleted;

        public event GetAdvancedBlockDetectorsForControllerCompletedEventHandler GetAdvancedBlockDetectorsForControllerCompleted;

        public event GetAdvancedBlockSignalGroupsForControllerCompletedEventHandler GetAdvancedBlockSignalGroupsForControllerCompleted;

        public event GetEventsCompletedEventHandler GetEventsCompleted;

        public event GetActiveEventsCompletedEventHandler GetActiveEventsCompleted;

        public event GetEventExtendedInfoCompletedEventHandler GetEventExtendedInfoCompleted;

        public event GetAlarmInstanceCompletedEventHandler GetAlarmInstanceCompleted;

        public event UpdateAlarmNoteCompletedEventHandler UpdateAlarmNoteCompleted;

        public event GetObjectIdByAlarmInstanceIdCompletedEventHandler GetObjectIdByAlarmInstanceIdCompleted;

        public event GetUtopiaBusInfoCompletedEventHandler GetUtopiaBusInfoCompleted;

        public event GetUtopiaBusLocationsCompletedEventHandler GetUtopiaBusLocationsCompleted;

        public event GetUtopiaBusEventsCompletedEventHandler GetUtopiaBusEventsCompleted;

        public event GetVehicleEmergencyCompletedEventHandler GetVehicleEmergencyCompleted;

        public event AuthorizeVehicleEmergencyCompletedEventHandler AuthorizeVehicleEmergencyCompleted;

        public event DeauthorizeVehicleEmergencyCompletedEventHandler DeauthorizeVehicleEmergencyCompleted;

        public event GetEmergencyReportsCompletedEventHandler GetEmergencyReportsCompleted;

        public event MSGetDataBySystemCompletedEventHandler MSGetDataBySystemCompleted;

        public event GetObjectIdsCompletedEventHandler GetObjectIdsCompleted;

        public event GetAvailableSnapshotCompletedEventHandler GetAvailableSnapshotCompleted;

        public event CheckValidDownloadCompletedEventHandler CheckValidDownloadCompleted;

        public event IntersectionListEventsCompletedEventHandler IntersectionListEventsCompleted;

        public event AreaEventsCompletedEventHandler AreaEventsCompleted;

        public event SystemEventsCompletedEventHandler SystemEventsCompleted;

        public event IntersectionEventsCompletedEventHandler IntersectionEventsCompleted;

        public event HasNewSystemEventsCompletedEventHandler HasNewSystemEventsCompleted;

        public event DeleteScheduledCommandCompletedEventHandler DeleteScheduledCommandCompleted;

        public event ShowActiveScheduledCommandCompletedEventHandler ShowActiveScheduledCommandCompleted;

        public event SRCountAlarmsCompletedEventHandler SRCountAlarmsCompleted;

        public event SRCountDevicesCompletedEventHandler SRCountDevicesCompleted;

        public event SRCountAccumulatedAlarmsCompletedEventHandler SRCountAccumulatedAlarmsCompleted;

        public event SRAccumulatedAlarmsCompletedEventHandler SRAccumulatedAlarmsCompleted;

        public event SRGetAlarmsCompletedEventHandler SRGetAlarmsCompleted;

        public event SRGetControllersCompletedEventHandler SRGetControllersCompleted;

        public event BlockAlarmNewCompletedEventHandler BlockAlarmNewCompleted;

        public event UnblockAlarmNewCompletedEventHandler UnblockAlarmNewCompleted;

        public event SRGetDevicesCompletedEventHandler SRGetDevicesCompleted;

        public event SRGetControllerTypeListCompletedEventHandler SRGetControllerTypeListCompleted;

        public event SRGetControllerStatusListCompletedEventHandler SRGetControllerStatusListCompleted;

        public event SOGetControllerErrorTypeListCompletedEventHandler SOGetControllerErrorTypeListCompleted;

        public event SOGetControllerErrorCodeListCompletedEventHandler SOGetControllerErrorCodeListCompleted;

        public event SRGetControllerOpModeListCompletedEventHandler SRGetControllerOpModeListCompleted;

        public event SRGetControllerSourceListCompletedEventHandler SRGetControllerSourceListCompleted;

        public event SRGetDetectorTypeListCompletedEventHandler SRGetDetectorTypeListCompleted;

        public event SRGetDetectorStatusListCompletedEventHandler SRGetDetectorStatusListCompleted;

        public event SRGetRoadsideUnitStatusListCompletedEventHandler SRGetRoadsideUnitStatusListCompleted;

        public event SRGetRoadsideUnitRestartListCompletedEventHandler SRGetRoadsideUnitRestartListCompleted;

        public event SRGetDeviceStatusListCompletedEventHandler SRGetDeviceStatusListCompleted;

        public event SRGetEventModelListCompletedEventHandler SRGetEventModelListCompleted;

        public event SOGetAlarmsCompletedEventHandler SOGetAlarmsCompleted;

        public event GetMoreControllerFieldsCompletedEventHandler GetMoreControllerFieldsCompleted;

        public event GetObjectParametersFieldsCompletedEventHandler GetObjectParametersFieldsCompleted;

        public event GetMoreObjectStatusFieldsCompletedEventHandler GetMoreObjectStatusFieldsCompleted;

        public event SOGetControllersCompletedEventHandler SOGetControllersCompleted;

        public event SOGetDetectorsCompletedEventHandler SOGetDetectorsCompleted;

        public event SOGetDetectionUnitsCompletedEventHandler SOGetDetectionUnitsCompleted;

        public event SOGetRoadsideUnitsCompletedEventHandler SOGetRoadsideUnitsCompleted;

        public event SOGetServicesCompletedEventHandler SOGetServicesCompleted;

        public event SOGetAreasCompletedEventHandler SOGetAreasCompleted;

        public event PRGetAreasCompletedEventHandler PRGetAreasCompleted;

        public event PRGetPriorityPerformancesCompletedEventHandler PRGetPriorityPerformancesCompleted;

        public event PRCountPriorityPerformancesCompletedEventHandler PRCountPriorityPerformancesCompleted;

        public event PRGetPriorityRequestsCompletedEventHandler PRGetPriorityRequestsCompleted;

        public event PRGetPriorityRequestsExportCompletedEventHandler PRGetPriorityRequestsExportCompleted;

        public event PRCountPriorityRequestsCompletedEventHandler PRCountPriorityRequestsCompleted;

        public event PRGetControllerListCompletedEventHandler PRGetControllerListCompleted;

        public event PRGetRouteListCompletedEventHandler PRGetRouteListCompleted;

        public event PTGetControllerListCompletedEventHandler PTGetControllerListCompleted;

        public event PTGetMovementListCompletedEventHandler PTGetMovementListCompleted;

        public event PTGetSignalGroupListCompletedEventHandler PTGetSignalGroupListCompleted;

        public event ETGetEventsFromIntersectionCompletedEventHandler ETGetEventsFromIntersectionCompleted;

        public event ETGetEventsFromUserCompletedEventHandler ETGetEventsFromUserCompleted;

        public event GetDownloadsListFromUserCompletedEventHandler GetDownloadsListFromUserCompleted;

        public event createDownloadExportWordCompletedEventHandler createDownloadExportWordCompleted;

        public event GetFtpUrlParameterCompletedEventHandler GetFtpUrlParameterCompleted;

        public event GetPathUrlParameterCompletedEventHandler GetPathUrlParameterCompleted;

        public event createDownloadExportExcelCompletedEventHandler createDownloadExportExcelCompleted;

        public event GetPropertiesFromDownloadIdCompletedEventHandler GetPropertiesFromDownloadIdCompleted;

        public event DeleteFileFromDownloadIdCompletedEventHandler DeleteFileFromDownloadIdCompleted;

        public event PLGetControllerPlanTypesCompletedEventHandler PLGetControllerPlanTypesCompleted;

        public event PLGetPlansFromControllerIdCompletedEventHandler PLGetPlansFromControllerIdCompleted;

        public event PLGetPlansFromRoadsideUnitIdCompletedEventHandler PLGetPlansFromRoadsideUnitIdCompleted;

        public event PLUpdateRoadsideUnitPlanCompletedEventHandler PLUpdateRoadsideUnitPlanCompleted;

        public event PLUpdateControllerPlanCompletedEventHandler PLUpdateControllerPlanCompleted;

        public event IV_GetControllerStatusCompletedEventHandler IV_GetControllerStatusCompleted;

        public event IV_GetRoadsideUnitStatusCompletedEventHandler IV_GetRoadsideUnitStatusCompleted;

        public event IV_GetDetectorStatusCompletedEventHandler IV_GetDetectorStatusCompleted;

        public event SOCloseAlarmCompletedEventHandler SOCloseAlarmCompleted;

        public event SOCloseObjectAlarmCompletedEventHandler SOCloseObjectAlarmCompleted;

        public event CurrentControllerStatusFilteredCompletedEventHandler CurrentControllerStatusFilteredCompleted;

        public event CurrentRoadsideUnitStatusFilteredCompletedEventHandler CurrentRoadsideUnitStatusFilteredCompleted;

        public event CurrentLoopStatusFilteredCompletedEventHandler CurrentLoopStatusFilteredCompleted;

        public event InsertControllerPlanRequestCompletedEventHandler InsertControllerPlanRequestCompleted;

        public event InsertTlcStatusCommandCompletedEventHandler InsertTlcStatusCommandCompleted;

        public event InsertRoadsideUnitPlanRequestCompletedEventHandler InsertRoadsideUnitPlanRequestCompleted;

        public event InsertSpecialRequestCompletedEventHandler InsertSpecialRequestCompleted;

        public event InsertEndStatusRequestCompletedEventHandler InsertEndStatusRequestCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetTabsStatus", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTabsStatus(string Module, string ContextCode) {
            object[] results = this.Invoke("GetTabsStatus", new object[] {
                        Module,
                        ContextCode});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetTabsStatusAsync(string Module, string ContextCode) {
            this.GetTabsStatusAsync(Module, ContextCode, null);
        }
        
        public void GetTabsStatusAsync(string Module, string ContextCode, object userState) {
            if ((this.GetTabsStatusOperationCompleted == null)) {
                this.GetTabsStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTabsStatusOperationCompleted);
            }
            this.InvokeAsync("GetTabsStatus", new object[] {
                        Module,
                        ContextCode}, this.GetTabsStatusOperationCompleted, userState);
        }
    }
}

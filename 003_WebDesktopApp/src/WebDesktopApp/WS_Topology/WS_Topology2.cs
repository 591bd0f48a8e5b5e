namespace WebDesktopApp.WS_Topology {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_Topology2Soap", Namespace="http://omnia.elvovia.it/")]
    public partial class WS_Topology2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetSampleConfigurationsDisabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetColorScalesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SOGetAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetDetectorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetDetectorsPerControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetSignalGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetSignalGroupsPerControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetDetectionUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetDetectorsPerDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetDetectorsPerDetectionUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetMeasurementStationsPerDetectionUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetMeasurementStationsPerDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetMeasurementStationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetMeasurementStationsPerControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetMovementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetMovementsPerControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetRoutesOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetSectorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetSegmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUISimbolsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuidForIntersectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerIDForControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLampIDForLampOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorIDForDetectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitIDForRoadsideUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddLampOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveLampOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddIOOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveIOOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetLampPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetIOPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetNumberOfControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetNumberOfControllersAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetAlarmsForControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetChildsAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetCameraOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionsFromDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetDetectionUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitIDForDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDetectionUnitPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitExternalCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIfIntersectionHasControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetNetworkOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSchedulerTaskExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskIDExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerFromControllerCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExternalAssetMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback ExportExcelInsertRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGartatroPanelIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowTaskToDoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowConfiguratedResultsTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowUserStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckIfExistWorkflowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetInfoByGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerObjectList2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllersFromRoadsideUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionsFromControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLampDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAreaDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAreaExtensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAreaExtensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerListByAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerIntersectionDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback MapGuideGetRoadsideUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllersFromIntersectionRoadsideUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionsInsideAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionsObjectsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateDefaultLampsForControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntersectionBackgroundPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionObjectsDimensionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMapIntersectionPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteArcIdFromUITabOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArcIdFromUITabOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMapObjectPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveIntersectionsFromMapOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveMapObjectFromMapOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTileInformationForIntersectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntersectionBoundsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntersectionTimestampsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionBoundsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetLampsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetDetectorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetIOOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetColorStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetRoadsideUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerAreaIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback Layers_GetBackgroundColorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAreasByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppWGetControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetRoadsideUnitsByControllerIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetRoadsideUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetRoadsideUnitsMCOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetParkingHousesOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetServiceRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetParkingSignsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetServiceRequestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetCamerasOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetDetectionUnitsMVOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetParkingSignDisplayOperationCompleted;

        private System.Threading.SendOrPostCallback WGetAllEnvironmentSensorsOperationCompleted;

        private System.Threading.SendOrPostCallback WGetEnvironmentSensorsOperationCompleted;

        private System.Threading.SendOrPostCallback WGetPathsOperationCompleted;

        private System.Threading.SendOrPostCallback WGetEnvironmentSensorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentMeasures1234OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentMeasureTime1234OperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetAllVariableMessageSignsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetVariableMessageSignsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetVMSPanelIDsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetLprUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetIncidentEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetVehiclesOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetV2XRoadsideUnitOperationCompleted;

        private System.Threading.SendOrPostCallback WGetV2XRoadsideUnitCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback WGetV2XRoadsideUnitParametersOperationCompleted;

        private System.Threading.SendOrPostCallback SaveV2XRoadsideUnitRequestDeviceCommadOperationCompleted;

        private System.Threading.SendOrPostCallback SaveV2XRoadsideUnitRequestDeviceParameterOperationCompleted;

        private System.Threading.SendOrPostCallback VideoSearchGetVbidUnitIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMeasurementConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSampleConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSampleToMeasurementOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMeasurementConfigurationsEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSampleConfigurationsEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMeasurementStationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMapViewIntersectionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerStatusListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerObjectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerDescriptionTopology1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerBackgroundFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerPlanListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitPlanListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitFromControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerFromIntersectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerFromLampOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupFromLampOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewIntersectionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateObjectPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateObjectPositionByOffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRoadPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRoadPositionByOffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMeasurementStationPositionByOffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntersectionPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLampGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerDetectorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerTurnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUISymbolsOperationCompleted;

        private System.Threading.SendOrPostCallback GetNewRoadsListOperationCompleted;

        private System.Threading.SendOrPostCallback AddNewRoadOperationCompleted;

        private System.Threading.SendOrPostCallback AddNewVertexOperationCompleted;

        private System.Threading.SendOrPostCallback GetRoadVertexOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveRoadOperationCompleted;

        private System.Threading.SendOrPostCallback GetRoadsOperationCompleted;

        private System.Threading.SendOrPostCallback GetSchedulerTasksOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteSchedulerTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSchedulerTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemObjectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUIIntersectionObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLabelVisibilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionListFilteredByAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOtherDeviceListOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WS_Topology2() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Topology_WS_Topology2;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public event GetSampleConfigurationsDisabledCompletedEventHandler GetSampleConfigurationsDisabledCompleted;
        
        /// <remarks/>
        public event GetColorScalesCompletedEventHandler GetColorScalesCompleted;
        
        /// <remarks/>
        public event SOGetAreasCompletedEventHandler SOGetAreasCompleted;
        
        /// <remarks/>
        public event WGetDetectorsCompletedEventHandler WGetDetectorsCompleted;
        
        /// <remarks/>
        public event WGetDetectorsPerControllersCompletedEventHandler WGetDetectorsPerControllersCompleted;
        
        /// <remarks/>
        public event WGetSignalGroupsCompletedEventHandler WGetSignalGroupsCompleted;
        
        /// <remarks/>
        public event WGetSignalGroupsPerControllersCompletedEventHandler WGetSignalGroupsPerControllersCompleted;
        
        /// <remarks/>
        public event WGetDetectionUnitsCompletedEventHandler WGetDetectionUnitsCompleted;
        
        /// <remarks/>
        public event WGetDetectorsPerDetectionUnitCompletedEventHandler WGetDetectorsPerDetectionUnitCompleted;
        
        /// <remarks/>
        public event WGetDetectorsPerDetectionUnitsCompletedEventHandler WGetDetectorsPerDetectionUnitsCompleted;
        
        /// <remarks/>
        public event WGetMeasurementStationsPerDetectionUnitsCompletedEventHandler WGetMeasurementStationsPerDetectionUnitsCompleted;
        
        /// <remarks/>
        public event WGetMeasurementStationsPerDetectionUnitCompletedEventHandler WGetMeasurementStationsPerDetectionUnitCompleted;
        
        /// <remarks/>
        public event WGetMeasurementStationsCompletedEventHandler WGetMeasurementStationsCompleted;
        
        /// <remarks/>
        public event WGetMeasurementStationsPerControllersCompletedEventHandler WGetMeasurementStationsPerControllersCompleted;
        
        /// <remarks/>
        public event WGetMovementsCompletedEventHandler WGetMovementsCompleted;
        
        /// <remarks/>
        public event WGetMovementsPerControllersCompletedEventHandler WGetMovementsPerControllersCompleted;
        
        /// <remarks/>
        public event WGetRoutesCompletedEventHandler WGetRoutesCompleted;
        
        /// <remarks/>
        public event WGetSectorsCompletedEventHandler WGetSectorsCompleted;
        
        /// <remarks/>
        public event WGetSegmentsCompletedEventHandler WGetSegmentsCompleted;
        
        /// <remarks/>
        public event GetUISimbolsCompletedEventHandler GetUISimbolsCompleted;
        
        /// <remarks/>
        public event GetGuidForIntersectionCompletedEventHandler GetGuidForIntersectionCompleted;
        
        /// <remarks/>
        public event GetControllerIDForControllerCompletedEventHandler GetControllerIDForControllerCompleted;
        
        /// <remarks/>
        public event GetLampIDForLampCompletedEventHandler GetLampIDForLampCompleted;
        
        /// <remarks/>
        public event GetDetectorIDForDetectorCompletedEventHandler GetDetectorIDForDetectorCompleted;
        
        /// <remarks/>
        public event GetRoadsideUnitIDForRoadsideUnitCompletedEventHandler GetRoadsideUnitIDForRoadsideUnitCompleted;
        
        /// <remarks/>
        public event AddLampCompletedEventHandler AddLampCompleted;
        
        /// <remarks/>
        public event RemoveLampCompletedEventHandler RemoveLampCompleted;
        
        /// <remarks/>
        public event AddIOCompletedEventHandler AddIOCompleted;
        
        /// <remarks/>
        public event RemoveIOCompletedEventHandler RemoveIOCompleted;
        
        /// <remarks/>
        public event SetLampPositionCompletedEventHandler SetLampPositionCompleted;
        
        /// <remarks/>
        public event SetIOPositionCompletedEventHandler SetIOPositionCompleted;
        
        /// <remarks/>
        public event WGetNumberOfControllersCompletedEventHandler WGetNumberOfControllersCompleted;
        
        /// <remarks/>
        public event WGetNumberOfControllersAlarmsCompletedEventHandler WGetNumberOfControllersAlarmsCompleted;
        
        /// <remarks/>
        public event WGetAlarmsForControllerCompletedEventHandler WGetAlarmsForControllerCompleted;
        
        /// <remarks/>
        public event WGetChildsAreaCompletedEventHandler WGetChildsAreaCompleted;
        
        /// <remarks/>
        public event WGetCameraCompletedEventHandler WGetCameraCompleted;
        
        /// <remarks/>
        public event GetIntersectionsFromDetectionUnitCompletedEventHandler GetIntersectionsFromDetectionUnitCompleted;
        
        /// <remarks/>
        public event Layers_GetDetectionUnitsCompletedEventHandler Layers_GetDetectionUnitsCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitIDForDetectionUnitCompletedEventHandler GetDetectionUnitIDForDetectionUnitCompleted;
        
        /// <remarks/>
        public event SetDetectionUnitPositionCompletedEventHandler SetDetectionUnitPositionCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitExternalCodeCompletedEventHandler GetDetectionUnitExternalCodeCompleted;
        
        /// <remarks/>
        public event GetIfIntersectionHasControllerCompletedEventHandler GetIfIntersectionHasControllerCompleted;
        
        /// <remarks/>
        public event Layers_GetNetworkCompletedEventHandler Layers_GetNetworkCompleted;
        
        /// <remarks/>
        public event InsertSchedulerTaskExtCompletedEventHandler InsertSchedulerTaskExtCompleted;
        
        /// <remarks/>
        public event GetTaskIDExtCompletedEventHandler GetTaskIDExtCompleted;
        
        /// <remarks/>
        public event GetControllerFromControllerCodeCompletedEventHandler GetControllerFromControllerCodeCompleted;
        
        /// <remarks/>
        public event GetExternalAssetMappingCompletedEventHandler GetExternalAssetMappingCompleted;
        
        /// <remarks/>
        public event ExportExcelInsertRequestCompletedEventHandler ExportExcelInsertRequestCompleted;
        
        /// <remarks/>
        public event GetGartatroPanelIdCompletedEventHandler GetGartatroPanelIdCompleted;
        
        /// <remarks/>
        public event GetWorkflowTaskToDoListCompletedEventHandler GetWorkflowTaskToDoListCompleted;
        
        /// <remarks/>
        public event GetWorkflowConfiguratedResultsTaskCompletedEventHandler GetWorkflowConfiguratedResultsTaskCompleted;
        
        /// <remarks/>
        public event GetWorkflowUserStatusCompletedEventHandler GetWorkflowUserStatusCompleted;
        
        /// <remarks/>
        public event CheckIfExistWorkflowCompletedEventHandler CheckIfExistWorkflowCompleted;
        
        /// <remarks/>
        public event GetAssetInfoByGuidCompletedEventHandler GetAssetInfoByGuidCompleted;
        
        /// <remarks/>
        public event GetControllersCompletedEventHandler GetControllersCompleted;
        
        /// <remarks/>
        public event GetControllerObjectList2CompletedEventHandler GetControllerObjectList2Completed;
        
        /// <remarks/>
        public event GetControllerDescriptionCompletedEventHandler GetControllerDescriptionCompleted;
        
        /// <remarks/>
        public event GetControllersFromRoadsideUnitCompletedEventHandler GetControllersFromRoadsideUnitCompleted;
        
        /// <remarks/>
        public event GetIntersectionsFromControllerCompletedEventHandler GetIntersectionsFromControllerCompleted;
        
        /// <remarks/>
        public event GetRoadsideUnitDescriptionCompletedEventHandler GetRoadsideUnitDescriptionCompleted;
        
        /// <remarks/>
        public event GetDetectorDescriptionCompletedEventHandler GetDetectorDescriptionCompleted;
        
        /// <remarks/>
        public event GetSignalGroupDescriptionCompletedEventHandler GetSignalGroupDescriptionCompleted;
        
        /// <remarks/>
        public event GetLampDescriptionCompletedEventHandler GetLampDescriptionCompleted;
        
        /// <remarks/>
        public event GetAreaDescriptionCompletedEventHandler GetAreaDescriptionCompleted;
        
        /// <remarks/>
        public event GetAreaExtensionCompletedEventHandler GetAreaExtensionCompleted;
        
        /// <remarks/>
        public event SaveAreaExtensionCompletedEventHandler SaveAreaExtensionCompleted;
        
        /// <remarks/>
        public event GetControllerListByAreaCompletedEventHandler GetControllerListByAreaCompleted;
        
        /// <remarks/>
        public event GetControllerIntersectionDescriptionCompletedEventHandler GetControllerIntersectionDescriptionCompleted;
        
        /// <remarks/>
        public event MapGuideGetRoadsideUnitsCompletedEventHandler MapGuideGetRoadsideUnitsCompleted;
        
        /// <remarks/>
        public event GetControllersFromIntersectionRoadsideUnitCompletedEventHandler GetControllersFromIntersectionRoadsideUnitCompleted;
        
        /// <remarks/>
        public event GetIntersectionsInsideAreaCompletedEventHandler GetIntersectionsInsideAreaCompleted;
        
        /// <remarks/>
        public event GetIntersectionsObjectsListCompletedEventHandler GetIntersectionsObjectsListCompleted;
        
        /// <remarks/>
        public event GenerateDefaultLampsForControllerCompletedEventHandler GenerateDefaultLampsForControllerCompleted;
        
        /// <remarks/>
        public event UpdateIntersectionBackgroundPropertiesCompletedEventHandler UpdateIntersectionBackgroundPropertiesCompleted;
        
        /// <remarks/>
        public event GetIntersectionObjectsDimensionsCompletedEventHandler GetIntersectionObjectsDimensionsCompleted;
        
        /// <remarks/>
        public event UpdateMapIntersectionPositionCompletedEventHandler UpdateMapIntersectionPositionCompleted;
        
        /// <remarks/>
        public event DeleteArcIdFromUITabCompletedEventHandler DeleteArcIdFromUITabCompleted;
        
        /// <remarks/>
        public event GetArcIdFromUITabCompletedEventHandler GetArcIdFromUITabCompleted;
        
        /// <remarks/>
        public event UpdateMapObjectPositionCompletedEventHandler UpdateMapObjectPositionCompleted;
        
        /// <remarks/>
        public event RemoveIntersectionsFromMapCompletedEventHandler RemoveIntersectionsFromMapCompleted;
        
        /// <remarks/>
        public event RemoveMapObjectFromMapCompletedEventHandler RemoveMapObjectFromMapCompleted;
        
        /// <remarks/>
        public event GetTileInformationForIntersectionCompletedEventHandler GetTileInformationForIntersectionCompleted;
        
        /// <remarks/>
        public event UpdateIntersectionBoundsCompletedEventHandler UpdateIntersectionBoundsCompleted;
        
        /// <remarks/>
        public event UpdateIntersectionTimestampsCompletedEventHandler UpdateIntersectionTimestampsCompleted;
        
        /// <remarks/>
        public event GetIntersectionBoundsCompletedEventHandler GetIntersectionBoundsCompleted;
        
        /// <remarks/>
        public event Layers_GetLampsCompletedEventHandler Layers_GetLampsCompleted;
        
        /// <remarks/>
        public event Layers_GetDetectorsCompletedEventHandler Layers_GetDetectorsCompleted;
        
        /// <remarks/>
        public event Layers_GetIOCompletedEventHandler Layers_GetIOCompleted;
        
        /// <remarks/>
        public event Layers_GetColorStatusCompletedEventHandler Layers_GetColorStatusCompleted;
        
        /// <remarks/>
        public event Layers_GetControllersCompletedEventHandler Layers_GetControllersCompleted;
        
        /// <remarks/>
        public event Layers_GetRoadsideUnitsCompletedEventHandler Layers_GetRoadsideUnitsCompleted;
        
        /// <remarks/>
        public event GetControllerAreaIDCompletedEventHandler GetControllerAreaIDCompleted;
        
        /// <remarks/>
        public event Layers_GetBackgroundColorCompletedEventHandler Layers_GetBackgroundColorCompleted;
        
        /// <remarks/>
        public event GetDeviceAreaCompletedEventHandler GetDeviceAreaCompleted;
        
        /// <remarks/>
        public event GetAreasByTypeCompletedEventHandler GetAreasByTypeCompleted;
        
        /// <remarks/>
        public event WGetControllersCompletedEventHandler WGetControllersCompleted;
        
        /// <remarks/>
        public event AppWGetControllersCompletedEventHandler AppWGetControllersCompleted;
        
        /// <remarks/>
        public event WGetRoadsideUnitsByControllerIdCompletedEventHandler WGetRoadsideUnitsByControllerIdCompleted;
        
        /// <remarks/>
        public event WGetRoadsideUnitsCompletedEventHandler WGetRoadsideUnitsCompleted;
        
        /// <remarks/>
        public event WGetRoadsideUnitsMCCompletedEventHandler WGetRoadsideUnitsMCCompleted;
        
        /// <remarks/>
        public event WGetParkingHousesCompletedEventHandler WGetParkingHousesCompleted;
        
        /// <remarks/>
        public event WGetServiceRequestCompletedEventHandler WGetServiceRequestCompleted;
        
        /// <remarks/>
        public event WGetParkingSignsCompletedEventHandler WGetParkingSignsCompleted;
        
        /// <remarks/>
        public event WGetServiceRequestsCompletedEventHandler WGetServiceRequestsCompleted;
        
        /// <remarks/>
        public event WGetCamerasCompletedEventHandler WGetCamerasCompleted;
        
        /// <remarks/>
        public event WGetDetectionUnitsMVCompletedEventHandler WGetDetectionUnitsMVCompleted;
        
        /// <remarks/>
        public event WGetParkingSignDisplayCompletedEventHandler WGetParkingSignDisplayCompleted;

        /// <remarks/>
        public event WGetAllEnvironmentSensorsCompletedEventHandler WGetAllEnvironmentSensorsCompleted;

        /// <remarks/>
        public event WGetEnvironmentSensorsCompletedEventHandler WGetEnvironmentSensorsCompleted;

        /// <remarks/>
        public event WGetPathsCompletedEventHandler WGetPathsCompleted;

        /// <remarks/>
        public event WGetEnvironmentSensorCompletedEventHandler WGetEnvironmentSensorCompleted;
        
        /// <remarks/>
        public event GetEnvironmentMeasures1234CompletedEventHandler GetEnvironmentMeasures1234Completed;
        
        /// <remarks/>
        public event GetEnvironmentMeasureTime1234CompletedEventHandler GetEnvironmentMeasureTime1234Completed;
        
        /// <remarks/>
        public event WGetAllVariableMessageSignsCompletedEventHandler WGetAllVariableMessageSignsCompleted;
        
        /// <remarks/>
        public event WGetVariableMessageSignsCompletedEventHandler WGetVariableMessageSignsCompleted;
        
        /// <remarks/>
        public event WGetVMSPanelIDsCompletedEventHandler WGetVMSPanelIDsCompleted;
        
        /// <remarks/>
        public event WGetLprUnitsCompletedEventHandler WGetLprUnitsCompleted;
        
        /// <remarks/>
        public event WGetIncidentEventsCompletedEventHandler WGetIncidentEventsCompleted;
        
        /// <remarks/>
        public event WGetVehiclesCompletedEventHandler WGetVehiclesCompleted;
        
        /// <remarks/>
        public event WGetAreasCompletedEventHandler WGetAreasCompleted;
        
        /// <remarks/>
        public event WGetV2XRoadsideUnitCompletedEventHandler WGetV2XRoadsideUnitCompleted;
        
        /// <remarks/>
        public event WGetV2XRoadsideUnitCommandsCompletedEventHandler WGetV2XRoadsideUnitCommandsCompleted;
        
        /// <remarks/>
        public event WGetV2XRoadsideUnitParametersCompletedEventHandler WGetV2XRoadsideUnitParametersCompleted;
        
        /// <remarks/>
        public event SaveV2XRoadsideUnitRequestDeviceCommadCompletedEventHandler SaveV2XRoadsideUnitRequestDeviceCommadCompleted;
        
        /// <remarks/>
        public event SaveV2XRoadsideUnitRequestDeviceParameterCompletedEventHandler SaveV2XRoadsideUnitRequestDeviceParameterCompleted;
        
        /// <remarks/>
        public event VideoSearchGetVbidUnitIDCompletedEventHandler VideoSearchGetVbidUnitIDCompleted;
        
        /// <remarks/>
        public event GetMeasurementConfigurationsCompletedEventHandler GetMeasurementConfigurationsCompleted;
        
        /// <remarks/>
        public event GetSampleConfigurationsCompletedEventHandler GetSampleConfigurationsCompleted;
        
        /// <remarks/>
        public event GetSampleToMeasurementCompletedEventHandler GetSampleToMeasurementCompleted;
        
        /// <remarks/>
        public event GetMeasurementConfigurationsEnabledCompletedEventHandler GetMeasurementConfigurationsEnabledCompleted;
        
        /// <remarks/>
        public event GetSampleConfigurationsEnabledCompletedEventHandler GetSampleConfigurationsEnabledCompleted;
        
        /// <remarks/>
        public event GetMeasurementStationsCompletedEventHandler GetMeasurementStationsCompleted;
        
        /// <remarks/>
        public event GetMapViewIntersectionListCompletedEventHandler GetMapViewIntersectionListCompleted;
        
        /// <remarks/>
        public event GetIntersectionListCompletedEventHandler GetIntersectionListCompleted;
        
        /// <remarks/>
        public event GetIntersectionCompletedEventHandler GetIntersectionCompleted;
        
        /// <remarks/>
        public event GetControllerListCompletedEventHandler GetControllerListCompleted;
        
        /// <remarks/>
        public event GetRoadsideUnitListCompletedEventHandler GetRoadsideUnitListCompleted;
        
        /// <remarks/>
        public event GetControllerStatusListCompletedEventHandler GetControllerStatusListCompleted;
        
        /// <remarks/>
        public event GetControllerObjectListCompletedEventHandler GetControllerObjectListCompleted;
        
        /// <remarks/>
        public event GetControllerDescriptionTopology1CompletedEventHandler GetControllerDescriptionTopology1Completed;
        
        /// <remarks/>
        public event GetControllerBackgroundFileCompletedEventHandler GetControllerBackgroundFileCompleted;
        
        /// <remarks/>
        public event GetControllerPlanListCompletedEventHandler GetControllerPlanListCompleted;
        
        /// <remarks/>
        public event GetRoadsideUnitPlanListCompletedEventHandler GetRoadsideUnitPlanListCompleted;
        
        /// <remarks/>
        public event GetRoadsideUnitFromControllerCompletedEventHandler GetRoadsideUnitFromControllerCompleted;
        
        /// <remarks/>
        public event GetControllerFromIntersectionCompletedEventHandler GetControllerFromIntersectionCompleted;
        
        /// <remarks/>
        public event GetControllerFromLampCompletedEventHandler GetControllerFromLampCompleted;
        
        /// <remarks/>
        public event GetSignalGroupFromLampCompletedEventHandler GetSignalGroupFromLampCompleted;
    }
}

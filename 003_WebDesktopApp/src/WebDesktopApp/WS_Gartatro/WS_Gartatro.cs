namespace WebDesktopApp.WS_Gartatro {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_GartatroSoap", Namespace="http://omnia.elvovia.it/")]
    public partial class WS_Gartatro : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GetModulesByPanelForNonExitLanesOperationCompleted;
        private System.Threading.SendOrPostCallback GetOptimaStreeReferenceOperationCompleted;
        private System.Threading.SendOrPostCallback GetOptimaStreeReferenceByArcsOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteScenarioOperationCompleted;
        private System.Threading.SendOrPostCallback GetCorridorByPanelOperationCompleted;
        private System.Threading.SendOrPostCallback GetCurrentLCSDataOperationCompleted;
        private System.Threading.SendOrPostCallback SetPanelOnLineOperationCompleted;
        private System.Threading.SendOrPostCallback SetPanelOffLineOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventTypeSubTypesOperationCompleted;
        private System.Threading.SendOrPostCallback GetGartatroSubsystemTypesOperationCompleted;
        private System.Threading.SendOrPostCallback GetGartatroGatewaysOperationCompleted;
        private System.Threading.SendOrPostCallback GetNextIDOperationCompleted;
        private System.Threading.SendOrPostCallback SetLockUnlockOperationCompleted;
        private System.Threading.SendOrPostCallback GetVMSStylesOperationCompleted;
        private System.Threading.SendOrPostCallback GetSignManagersOperationCompleted;
        private System.Threading.SendOrPostCallback AddSubSystemOperationCompleted;
        private System.Threading.SendOrPostCallback EditSubSystemOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteSubSystemOperationCompleted;
        private System.Threading.SendOrPostCallback NewEquipmentOperationCompleted;
        private System.Threading.SendOrPostCallback EditEquipmentOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteEquipmentOperationCompleted;
        private System.Threading.SendOrPostCallback AlignGartatroEquipmentOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventThirdPartyAgenciesOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventTypesOperationCompleted;
        private System.Threading.SendOrPostCallback GetRoadTypesOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventSubTypesOperationCompleted;
        private System.Threading.SendOrPostCallback GetCoordsByArcIDOperationCompleted;
        private System.Threading.SendOrPostCallback CreateEventInstanceOperationCompleted;
        private System.Threading.SendOrPostCallback CreateEventOperationCompleted;
        private System.Threading.SendOrPostCallback GetAttachmentOperationCompleted;
        private System.Threading.SendOrPostCallback GetCodeFromMergeOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventInfoFromMergeOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetMaxCodeSeverityOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventInstanceInfoOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateOperationCompleted;
        private System.Threading.SendOrPostCallback TerminateOperationCompleted;
        private System.Threading.SendOrPostCallback DiscardMergeEventOperationCompleted;
        private System.Threading.SendOrPostCallback MergeOperationCompleted;
        private System.Threading.SendOrPostCallback RollBackMergeOperationCompleted;
        private System.Threading.SendOrPostCallback DiscardOperationCompleted;
        private System.Threading.SendOrPostCallback GetVariableMessageSignInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventAttributesOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventAttributeDataOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventAttributeValuesOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventAttributeUnitsOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventAttributesListOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventAttachmentsOperationCompleted;
        private System.Threading.SendOrPostCallback GetPathArcIdsOperationCompleted;
        private System.Threading.SendOrPostCallback GetPathComponentsOperationCompleted;
        private System.Threading.SendOrPostCallback GetNumberEnumOperationCompleted;
        private System.Threading.SendOrPostCallback GetLaneEnumOperationCompleted;
        private System.Threading.SendOrPostCallback CreateParametersInstanceOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateParametersInstanceOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventParametersInfoOperationCompleted;
        private System.Threading.SendOrPostCallback GetClassSeverityOperationCompleted;
        private System.Threading.SendOrPostCallback GetClassSeverityByEventSeverityIdOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventSeverityIdByCodeOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventImpactsOperationCompleted;
        private System.Threading.SendOrPostCallback GetResponsePlanGridOperationCompleted;
        private System.Threading.SendOrPostCallback GetResponsePlanGridUserOperationCompleted;
        private System.Threading.SendOrPostCallback GetStatusListOperationCompleted;
        private System.Threading.SendOrPostCallback GetTasksListOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateResponsePlanOperationCompleted;
        private System.Threading.SendOrPostCallback GetIncidentReportOperationCompleted;
        private System.Threading.SendOrPostCallback GetIncidentCompareOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsInstanceOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventIconOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventIconByEventCodeOperationCompleted;
        private System.Threading.SendOrPostCallback GetIncidentReportGridOperationCompleted;
        private System.Threading.SendOrPostCallback GetIncidentReportAttributeOperationCompleted;
        private System.Threading.SendOrPostCallback GetLogicalNodeSensorsOperationCompleted;
        private System.Threading.SendOrPostCallback GetZonesOperationCompleted;
        private System.Threading.SendOrPostCallback SaveLogicalNodeOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteLogicalNodeOperationCompleted;
        private System.Threading.SendOrPostCallback AddDetectionUnitsToLogicalNodeOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteLogicalNodeSensorOperationCompleted;
        private System.Threading.SendOrPostCallback GetMatrixODOperationCompleted;
        private System.Threading.SendOrPostCallback GetDayTypeOperationCompleted;
        private System.Threading.SendOrPostCallback GetModulesTagByStreetOperationCompleted;
        private System.Threading.SendOrPostCallback SetScenarioOperationCompleted;
        private System.Threading.SendOrPostCallback GetCorridorsOperationCompleted;
        private System.Threading.SendOrPostCallback GetConfigurationsOperationCompleted;
        private System.Threading.SendOrPostCallback GetCombinationsOperationCompleted;
        private System.Threading.SendOrPostCallback GetSequencesOperationCompleted;
        private System.Threading.SendOrPostCallback GetScenarioPanelsByStreetOperationCompleted;
        private System.Threading.SendOrPostCallback GetPanelsByCorridorOperationCompleted;
        private System.Threading.SendOrPostCallback GetArcsBetweenPanelsOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllDynamicContentCategoriesOperationCompleted;
        private System.Threading.SendOrPostCallback GetDynamicContentOperationCompleted;
        private System.Threading.SendOrPostCallback GetDynamicContentDevicesOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteDynamicContentOperationCompleted;
        private System.Threading.SendOrPostCallback InsertIntoVMSDynamicContentOperationCompleted;
        private System.Threading.SendOrPostCallback GetDynamicContentCategoriesChildsOperationCompleted;
        private System.Threading.SendOrPostCallback InsertNewContentCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback GetOmniaUsersOperationCompleted;
        private System.Threading.SendOrPostCallback GetAssegneeOmniaUsersOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventDetailsOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsDetailsReportCountOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsReportCountOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsReportOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllEventsReportOperationCompleted;
        private System.Threading.SendOrPostCallback CloseEventOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetScenariosOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetProfilesOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetEventModelsOperationCompleted;
        private System.Threading.SendOrPostCallback TSPostEventModelsOperationCompleted;
        private System.Threading.SendOrPostCallback TSDeleteEvtModelOperationCompleted;
        private System.Threading.SendOrPostCallback TSDeleteCentroidOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetCentroidsOperationCompleted;
        private System.Threading.SendOrPostCallback TSAddScenarioOperationCompleted;
        private System.Threading.SendOrPostCallback TSUpdateScenarioOperationCompleted;
        private System.Threading.SendOrPostCallback TSDeleteScenarioOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetStepCodesOperationCompleted;
        private System.Threading.SendOrPostCallback TSUpdateStepCodeOperationCompleted;
        private System.Threading.SendOrPostCallback TSPostCentroidsOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetPOCsOperationCompleted;
        private System.Threading.SendOrPostCallback TSPostPOCsOperationCompleted;
        private System.Threading.SendOrPostCallback TSDeletePOCOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetMapCentroidMappingsOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetMapCentroidHasGroupsOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetMapCentroidsOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetMapCentroidsClusteredDataOperationCompleted;
        private System.Threading.SendOrPostCallback GetMapArcsByBoundsOperationCompleted;
        private System.Threading.SendOrPostCallback GetMapAreaArcsByBoundsOperationCompleted;
        private System.Threading.SendOrPostCallback GetFilteredMapArcsOperationCompleted;
        private System.Threading.SendOrPostCallback GetMapArcsByBoundsCountOperationCompleted;
        private System.Threading.SendOrPostCallback GetMapZonesByBoundsOperationCompleted;
        private System.Threading.SendOrPostCallback GetMapZonesByBoundsCountOperationCompleted;
        private System.Threading.SendOrPostCallback GetRoadNameOperationCompleted;
        private System.Threading.SendOrPostCallback CreateAreaGeomOperationCompleted;
        private System.Threading.SendOrPostCallback GetMapArcMeasuresByBoundsOperationCompleted;
        private System.Threading.SendOrPostCallback GetDataForPath_ObsOperationCompleted;
        private System.Threading.SendOrPostCallback GetDataForPath_PreOperationCompleted;
        private System.Threading.SendOrPostCallback GetMapArcMeasuresByBoundsCountOperationCompleted;
        private System.Threading.SendOrPostCallback TSGetSelectedPOCsOperationCompleted;
        private System.Threading.SendOrPostCallback GetAvaliableProfilesOperationCompleted;
        private System.Threading.SendOrPostCallback GetAvaliableProfilesByDateOperationCompleted;
        private System.Threading.SendOrPostCallback SetProfileOperationCompleted;
        private System.Threading.SendOrPostCallback TSGenerateStepCodeForPOCOperationCompleted;
        private System.Threading.SendOrPostCallback GetDaysPlannedIntervalOperationCompleted;
        private System.Threading.SendOrPostCallback GetPlannedIntervalOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsScheduledFromOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsScheduledToOperationCompleted;
        private System.Threading.SendOrPostCallback GetTypeFilterEventsOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsOverviewOperationCompleted;
        private System.Threading.SendOrPostCallback GetEventsOverviewNotMergedOperationCompleted;
        private System.Threading.SendOrPostCallback GetSpecificEventNotesOperationCompleted;
        private System.Threading.SendOrPostCallback MergeBookmarksOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateAssigneeEventOverviewOperationCompleted;
        private System.Threading.SendOrPostCallback TerminateEventOverviewOperationCompleted;
        private System.Threading.SendOrPostCallback GetBRPDataOperationCompleted;
        private System.Threading.SendOrPostCallback GetBRPMeasuresOperationCompleted;
        private System.Threading.SendOrPostCallback GetNetworkPathsOperationCompleted;
        private System.Threading.SendOrPostCallback GetCurrentDayTypeIDOperationCompleted;
        private System.Threading.SendOrPostCallback GetNetworkObjectCountsOperationCompleted;
        private System.Threading.SendOrPostCallback GetArcByNameOperationCompleted;
        private System.Threading.SendOrPostCallback GetVendorIdOperationCompleted;
        private System.Threading.SendOrPostCallback GetArcByCoordsOperationCompleted;
        private System.Threading.SendOrPostCallback GetGartatroSubsystemOperationCompleted;
        private System.Threading.SendOrPostCallback GetArcByAreaOperationCompleted;
        private System.Threading.SendOrPostCallback GetGartatroEquipmentsOperationCompleted;
        private System.Threading.SendOrPostCallback GetGartatroEquipmentByExternalIdOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        public WS_Gartatro() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Gartatro_WS_Gartatro;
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
        public event GetModulesByPanelForNonExitLanesCompletedEventHandler GetModulesByPanelForNonExitLanesCompleted;
        public event GetOptimaStreeReferenceCompletedEventHandler GetOptimaStreeReferenceCompleted;
        public event GetOptimaStreeReferenceByArcsCompletedEventHandler GetOptimaStreeReferenceByArcsCompleted;
        public event DeleteScenarioCompletedEventHandler DeleteScenarioCompleted;
        public event GetCorridorByPanelCompletedEventHandler GetCorridorByPanelCompleted;
        public event GetCurrentLCSDataCompletedEventHandler GetCurrentLCSDataCompleted;
        public event SetPanelOnLineCompletedEventHandler SetPanelOnLineCompleted;
        public event SetPanelOffLineCompletedEventHandler SetPanelOffLineCompleted;
        public event GetEventTypeSubTypesCompletedEventHandler GetEventTypeSubTypesCompleted;
        public event GetGartatroSubsystemTypesCompletedEventHandler GetGartatroSubsystemTypesCompleted;
        public event GetGartatroGatewaysCompletedEventHandler GetGartatroGatewaysCompleted;
        public event GetNextIDCompletedEventHandler GetNextIDCompleted;
        public event SetLockUnlockCompletedEventHandler SetLockUnlockCompleted;
        public event GetVMSStylesCompletedEventHandler GetVMSStylesCompleted;
        public event GetSignManagersCompletedEventHandler GetSignManagersCompleted;
        public event AddSubSystemCompletedEventHandler AddSubSystemCompleted;
        public event EditSubSystemCompletedEventHandler EditSubSystemCompleted;
        public event DeleteSubSystemCompletedEventHandler DeleteSubSystemCompleted;
        public event NewEquipmentCompletedEventHandler NewEquipmentCompleted;
        public event EditEquipmentCompletedEventHandler EditEquipmentCompleted;
        public event DeleteEquipmentCompletedEventHandler DeleteEquipmentCompleted;
        public event AlignGartatroEquipmentCompletedEventHandler AlignGartatroEquipmentCompleted;
        public event GetEventThirdPartyAgenciesCompletedEventHandler GetEventThirdPartyAgenciesCompleted;
        public event GetEventTypesCompletedEventHandler GetEventTypesCompleted;
        public event GetRoadTypesCompletedEventHandler GetRoadTypesCompleted;
        public event GetEventSubTypesCompletedEventHandler GetEventSubTypesCompleted;
        public event GetCoordsByArcIDCompletedEventHandler GetCoordsByArcIDCompleted;
        public event CreateEventInstanceCompletedEventHandler CreateEventInstanceCompleted;
        public event CreateEventCompletedEventHandler CreateEventCompleted;
        public event GetAttachmentCompletedEventHandler GetAttachmentCompleted;
        public event GetCodeFromMergeCompletedEventHandler GetCodeFromMergeCompleted;
        public event GetEventInfoFromMergeCompletedEventHandler GetEventInfoFromMergeCompleted;
        public event GetEventInfoCompletedEventHandler GetEventInfoCompleted;
        public event GetMaxCodeSeverityCompletedEventHandler GetMaxCodeSeverityCompleted;
        public event GetEventInstanceInfoCompletedEventHandler GetEventInstanceInfoCompleted;
        public event UpdateCompletedEventHandler UpdateCompleted;
        public event TerminateCompletedEventHandler TerminateCompleted;
        public event DiscardMergeEventCompletedEventHandler DiscardMergeEventCompleted;
        public event MergeCompletedEventHandler MergeCompleted;
        public event RollBackMergeCompletedEventHandler RollBackMergeCompleted;
        public event DiscardCompletedEventHandler DiscardCompleted;
        public event GetVariableMessageSignInfoCompletedEventHandler GetVariableMessageSignInfoCompleted;
        public event GetEventAttributesCompletedEventHandler GetEventAttributesCompleted;
        public event GetEventAttributeDataCompletedEventHandler GetEventAttributeDataCompleted;
        public event GetEventAttributeValuesCompletedEventHandler GetEventAttributeValuesCompleted;
        public event GetEventAttributeUnitsCompletedEventHandler GetEventAttributeUnitsCompleted;
        public event GetEventAttributesListCompletedEventHandler GetEventAttributesListCompleted;
        public event GetEventAttachmentsCompletedEventHandler GetEventAttachmentsCompleted;
        public event GetPathArcIdsCompletedEventHandler GetPathArcIdsCompleted;
        public event GetPathComponentsCompletedEventHandler GetPathComponentsCompleted;
        public event GetNumberEnumCompletedEventHandler GetNumberEnumCompleted;
        public event GetLaneEnumCompletedEventHandler GetLaneEnumCompleted;
        public event CreateParametersInstanceCompletedEventHandler CreateParametersInstanceCompleted;
        public event UpdateParametersInstanceCompletedEventHandler UpdateParametersInstanceCompleted;
        public event GetEventParametersInfoCompletedEventHandler GetEventParametersInfoCompleted;
        public event GetClassSeverityCompletedEventHandler GetClassSeverityCompleted;
        public event GetClassSeverityByEventSeverityIdCompletedEventHandler GetClassSeverityByEventSeverityIdCompleted;
        public event GetEventSeverityIdByCodeCompletedEventHandler GetEventSeverityIdByCodeCompleted;
        public event GetEventImpactsCompletedEventHandler GetEventImpactsCompleted;
        public event GetResponsePlanGridCompletedEventHandler GetResponsePlanGridCompleted;
        public event GetResponsePlanGridUserCompletedEventHandler GetResponsePlanGridUserCompleted;
        public event GetStatusListCompletedEventHandler GetStatusListCompleted;
        public event GetTasksListCompletedEventHandler GetTasksListCompleted;
        public event UpdateResponsePlanCompletedEventHandler UpdateResponsePlanCompleted;
        public event GetIncidentReportCompletedEventHandler GetIncidentReportCompleted;
        public event GetIncidentCompareCompletedEventHandler GetIncidentCompareCompleted;
        public event GetEventsInstanceCompletedEventHandler GetEventsInstanceCompleted;
        public event GetEventIconCompletedEventHandler GetEventIconCompleted;
        public event GetEventIconByEventCodeCompletedEventHandler GetEventIconByEventCodeCompleted;
        public event GetIncidentReportGridCompletedEventHandler GetIncidentReportGridCompleted;
        public event GetIncidentReportAttributeCompletedEventHandler GetIncidentReportAttributeCompleted;
        public event GetLogicalNodeSensorsCompletedEventHandler GetLogicalNodeSensorsCompleted;
        public event GetZonesCompletedEventHandler GetZonesCompleted;
        public event SaveLogicalNodeCompletedEventHandler SaveLogicalNodeCompleted;
        public event DeleteLogicalNodeCompletedEventHandler DeleteLogicalNodeCompleted;
        public event AddDetectionUnitsToLogicalNodeCompletedEventHandler AddDetectionUnitsToLogicalNodeCompleted;
        public event DeleteLogicalNodeSensorCompletedEventHandler DeleteLogicalNodeSensorCompleted;
        public event GetMatrixODCompletedEventHandler GetMatrixODCompleted;
        public event GetDayTypeCompletedEventHandler GetDayTypeCompleted;
        public event GetModulesTagByStreetCompletedEventHandler GetModulesTagByStreetCompleted;
        public event SetScenarioCompletedEventHandler SetScenarioCompleted;
        public event GetCorridorsCompletedEventHandler GetCorridorsCompleted;
        public event GetConfigurationsCompletedEventHandler GetConfigurationsCompleted;
        public event GetCombinationsCompletedEventHandler GetCombinationsCompleted;
        public event GetSequencesCompletedEventHandler GetSequencesCompleted;
        public event GetScenarioPanelsByStreetCompletedEventHandler GetScenarioPanelsByStreetCompleted;
        public event GetPanelsByCorridorCompletedEventHandler GetPanelsByCorridorCompleted;
        public event GetArcsBetweenPanelsCompletedEventHandler GetArcsBetweenPanelsCompleted;
        public event GetAllDynamicContentCategoriesCompletedEventHandler GetAllDynamicContentCategoriesCompleted;
        public event GetDynamicContentCompletedEventHandler GetDynamicContentCompleted;
        public event GetDynamicContentDevicesCompletedEventHandler GetDynamicContentDevicesCompleted;
        public event DeleteDynamicContentCompletedEventHandler DeleteDynamicContentCompleted;
        public event InsertIntoVMSDynamicContentCompletedEventHandler InsertIntoVMSDynamicContentCompleted;
        public event GetDynamicContentCategoriesChildsCompletedEventHandler GetDynamicContentCategoriesChildsCompleted;
        public event InsertNewContentCategoryCompletedEventHandler InsertNewContentCategoryCompleted;
        public event GetOmniaUsersCompletedEventHandler GetOmniaUsersCompleted;
        public event GetAssegneeOmniaUsersCompletedEventHandler GetAssegneeOmniaUsersCompleted;
        public event GetEventDetailsCompletedEventHandler GetEventDetailsCompleted;
        public event GetEventsDetailsReportCountCompletedEventHandler GetEventsDetailsReportCountCompleted;
        public event GetEventsReportCountCompletedEventHandler GetEventsReportCountCompleted;
        public event GetEventsReportCompletedEventHandler GetEventsReportCompleted;
        public event GetAllEventsReportCompletedEventHandler GetAllEventsReportCompleted;
        public event CloseEventCompletedEventHandler CloseEventCompleted;
        public event TSGetScenariosCompletedEventHandler TSGetScenariosCompleted;
        public event TSGetProfilesCompletedEventHandler TSGetProfilesCompleted;
        public event TSGetEventModelsCompletedEventHandler TSGetEventModelsCompleted;
        public event TSPostEventModelsCompletedEventHandler TSPostEventModelsCompleted;
        public event TSDeleteEvtModelCompletedEventHandler TSDeleteEvtModelCompleted;
        public event TSDeleteCentroidCompletedEventHandler TSDeleteCentroidCompleted;
        public event TSGetCentroidsCompletedEventHandler TSGetCentroidsCompleted;
        public event TSAddScenarioCompletedEventHandler TSAddScenarioCompleted;
        public event TSUpdateScenarioCompletedEventHandler TSUpdateScenarioCompleted;
        public event TSDeleteScenarioCompletedEventHandler TSDeleteScenarioCompleted;
        public event TSGetStepCodesCompletedEventHandler TSGetStepCodesCompleted;
        public event TSUpdateStepCodeCompletedEventHandler TSUpdateStepCodeCompleted;
        public event TSPostCentroidsCompletedEventHandler TSPostCentroidsCompleted;
        public event TSGetPOCsCompletedEventHandler TSGetPOCsCompleted;
        public event TSPostPOCsCompletedEventHandler TSPostPOCsCompleted;
        public event TSDeletePOCCompletedEventHandler TSDeletePOCCompleted;
        public event TSGetMapCentroidMappingsCompletedEventHandler TSGetMapCentroidMappingsCompleted;
        public event TSGetMapCentroidHasGroupsCompletedEventHandler TSGetMapCentroidHasGroupsCompleted;
        public event TSGetMapCentroidsCompletedEventHandler TSGetMapCentroidsCompleted;
        public event TSGetMapCentroidsClusteredDataCompletedEventHandler TSGetMapCentroidsClusteredDataCompleted;
        public event GetMapArcsByBoundsCompletedEventHandler GetMapArcsByBoundsCompleted;
        public event GetMapAreaArcsByBoundsCompletedEventHandler GetMapAreaArcsByBoundsCompleted;
        public event GetFilteredMapArcsCompletedEventHandler GetFilteredMapArcsCompleted;
        public event GetMapArcsByBoundsCountCompletedEventHandler GetMapArcsByBoundsCountCompleted;
        public event GetMapZonesByBoundsCompletedEventHandler GetMapZonesByBoundsCompleted;
        public event GetMapZonesByBoundsCountCompletedEventHandler GetMapZonesByBoundsCountCompleted;
        public event GetRoadNameCompletedEventHandler GetRoadNameCompleted;
        public event CreateAreaGeomCompletedEventHandler CreateAreaGeomCompleted;
        public event GetMapArcMeasuresByBoundsCompletedEventHandler GetMapArcMeasuresByBoundsCompleted;
        public event GetDataForPath_ObsCompletedEventHandler GetDataForPath_ObsCompleted;
        public event GetDataForPath_PreCompletedEventHandler GetDataForPath_PreCompleted;
        public event GetMapArcMeasuresByBoundsCountCompletedEventHandler GetMapArcMeasuresByBoundsCountCompleted;
        public event TSGetSelectedPOCsCompletedEventHandler TSGetSelectedPOCsCompleted;
        public event GetAvaliableProfilesCompletedEventHandler GetAvaliableProfilesCompleted;
        public event GetAvaliableProfilesByDateCompletedEventHandler GetAvaliableProfilesByDateCompleted;
        public event SetProfileCompletedEventHandler SetProfileCompleted;
        public event TSGenerateStepCodeForPOCCompletedEventHandler TSGenerateStepCodeForPOCCompleted;
        public event GetDaysPlannedIntervalCompletedEventHandler GetDaysPlannedIntervalCompleted;
        public event GetPlannedIntervalCompletedEventHandler GetPlannedIntervalCompleted;
        public event GetEventsScheduledFromCompletedEventHandler GetEventsScheduledFromCompleted;
        public event GetEventsScheduledToCompletedEventHandler GetEventsScheduledToCompleted;
        public event GetTypeFilterEventsCompletedEventHandler GetTypeFilterEventsCompleted;
        public event GetEventsCompletedEventHandler GetEventsCompleted;
        public event GetEventsOverviewCompletedEventHandler GetEventsOverviewCompleted;
        public event GetEventsOverviewNotMergedCompletedEventHandler GetEventsOverviewNotMergedCompleted;
        public event GetSpecificEventNotesCompletedEventHandler GetSpecificEventNotesCompleted;
        public event MergeBookmarksCompletedEventHandler MergeBookmarksCompleted;
        public event UpdateAssigneeEventOverviewCompletedEventHandler UpdateAssigneeEventOverviewCompleted;
        public event TerminateEventOverviewCompletedEventHandler TerminateEventOverviewCompleted;
        public event GetBRPDataCompletedEventHandler GetBRPDataCompleted;
        public event GetBRPMeasuresCompletedEventHandler GetBRPMeasuresCompleted;
        public event GetNetworkPathsCompletedEventHandler GetNetworkPathsCompleted;
        public event GetCurrentDayTypeIDCompletedEventHandler GetCurrentDayTypeIDCompleted;
        public event GetNetworkObjectCountsCompletedEventHandler GetNetworkObjectCountsCompleted;
        public event GetArcByNameCompletedEventHandler GetArcByNameCompleted;
        public event GetVendorIdCompletedEventHandler GetVendorIdCompleted;
        public event GetArcByCoordsCompletedEventHandler GetArcByCoordsCompleted;
        public event GetGartatroSubsystemCompletedEventHandler GetGartatroSubsystemCompleted;
        public event GetArcByAreaCompletedEventHandler GetArcByAreaCompleted;
        public event GetGartatroEquipmentsCompletedEventHandler GetGartatroEquipmentsCompleted;
        public event GetGartatroEquipmentByExternalIdCompletedEventHandler GetGartatroEquipmentByExternalIdCompleted;
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetModulesByPanelForNonExitLanes", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetModulesByPanelForNonExitLanes(int paneldId) {
            object[] results = this.Invoke("GetModulesByPanelForNonExitLanes", new object[] {
                        paneldId});
            return ((int[])(results[0]));
        }
        public void GetModulesByPanelForNonExitLanesAsync(int paneldId) {
            this.GetModulesByPanelForNonExitLanesAsync(paneldId, null);
        }
        public void GetModulesByPanelForNonExitLanesAsync(int paneldId, object userState) {
            if ((this.GetModulesByPanelForNonExitLanesOperationCompleted == null)) {
                this.GetModulesByPanelForNonExitLanesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetModulesByPanelForNonExitLanesOperationCompleted);
            }
            this.InvokeAsync("GetModulesByPanelForNonExitLanes", new object[] {
                        paneldId}, this.GetModulesByPanelForNonExitLanesOperationCompleted, userState);
        }
    }
}

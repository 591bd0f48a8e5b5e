namespace WebDesktopApp.WS_Configuration {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_ConfigurationSoap", Namespace="http://omnia.elvovia.it/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public partial class WS_Configuration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GetParkingHouseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParameterValueFromSystemParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubsystemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubsystemsByDeviceTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScatsPhasesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScatsNavigatorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDecodedScatsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScatsArmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOperationModeListByObjectTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusListByObjectTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetErrorSeverityListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecMediaServerDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorParameterValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorParameterValuesByDeviceTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEnvironmentSensorOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEnvironmentSensorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorParameterIdByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEnvironmentSensorParameterValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorMeasurementsByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveEnvironmentSensorMeasurementValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEnvironmentSensorMeasurementValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubsystemTypeByDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback MPGetVehiclesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVideoStorageEntriesLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback IncludeLogoInReportsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlarmDefaultBlockingPeriodParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmergencyAuthorizationExpirationPeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback WPGetVehiclesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControllersLastChangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback FMGetScheduleDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback FMGetExceptionScheduleDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback FMUpdateContactScheduleOperationCompleted;
        
        private System.Threading.SendOrPostCallback UC_GetObjectCommandsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserCanViewObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetTorranixFrontendParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetCameraDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCamerasByIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetCameraDetailsByCodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback WGetSubSystemParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback CameraLockersOperationCompleted;
        
        private System.Threading.SendOrPostCallback CameraLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback TorranixGetVideoDecodersOperationCompleted;
        
        private System.Threading.SendOrPostCallback TorranixGetVideoDecoderByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback TorranixGetCameraByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback TorranixGetCameraByExternalCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback TorranixGetCameraIdByExternalCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemParameterMessageBrokerEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemParameterEmergencyRouteRefreshOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemParameterCorridorLayersRefreshOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetailedStatusUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOmniaGraphConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOmniaGraphMeasurementTablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOmniaGraphMeasurementTablesStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAttachmentExtensionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStrategyBackendUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDARBBaseLayerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDARBSaveTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkOrderParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenetecStorageDurationDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExternalAssetConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpecificExternalAssetConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGISAssetCameraDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorsMeasurementsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSensorMeasurementsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMeasurementStationsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParkingHousesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParkingHouseMeasurementsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParkingHousesCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMeasurementStationsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParkingHouseMeasurementsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentSensorCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuidFromEnvironmentSensorCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuidFromDetectorCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuidFromParkingHousesCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuidFromMeasurementStationsCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGuidFromNetworkPathCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnvironmentMeasurementsCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGISAssetCameraCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceRequestsAssetFaultOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceRequestsAssetCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceRequestsEAMSDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceRequestsStatusListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraEventsRangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReliabilityEventFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnableEventTabsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecVideoPanelSizesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecOffsetProtectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecOffsetBookmarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnableNotifPopupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraShowPtzOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecOffsetStartPlaybackVideoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecDownloadOffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathMeasureOffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathMeasureStepIndexOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPathMeasureTableNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShowMinorPathsDefaultConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveOmniaGridConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadOmniaGridConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectPriorityListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPriorityByVariableMessageSignIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerPriorityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerBaseParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupsForControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkOnSiteForControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorTypesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManualAlarmsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetManualObjectAlarmsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback LockObjectConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnlockObjectConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddControllerBaseParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControllerBaseParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddIntersectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntersectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddIntersectionParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntersectionParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDetectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDetectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAllDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDetectionUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitParameterValuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitParameterValuesByDeviceTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectionUnitParameterIdByKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveDetectionUnitParameterValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddSignalGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSignalGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddIntersectionUIOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSignalGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDetectorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerProtocolTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerProtocolTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateIntersectionUIOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkOnSiteColorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllersExternalIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllersUpdateExternalIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupExternalIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSignalGroupUpdateExternalIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorsExternalIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorsUpdateExternalIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWorkOnSiteColorOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSystemParameterValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerAvailableAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectAvailableAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddControllerParameterValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateControllerParameterValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScatsConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerParametersForPopupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerExternalCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVideoWallConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUIMenusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUIDashboardItemsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertReportConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReportConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReportConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddReportRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSensorsReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLocateNeighborsRadiusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecProtectionDurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemOverviewAutoupdateResetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShowAccumulatedAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExtendedTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHotListsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExtendedStatusColumnsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventAreaIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddGartatroEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddEventStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllersListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventsFromCoordinateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNotificationContactsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAreasFaultManagementOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAreaGemotryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaintenanceControllerAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddIntersectionToMaintenanceAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveIntersectionFromMaintenanceAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateNotificationGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteNotificationGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateNotificationContactOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteNotificationContactOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNotificationConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteNotificationGroupForAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNotificationGroupForAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCommandGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCommandGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCommandGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCommandGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupsAndIntersectionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionsByCommandsGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteIntersectionsGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddIntersectionsGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventTableMaxRowsNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventTableRefreshValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNoDataImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPriorityRefreshValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPriorityMessagesExpirePeriodOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllersForUserAndAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionsForUserAndAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDevicesForUserAndAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersForUserAndGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserSkillsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeIntersectionAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeDeviceAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAreaByArcsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventAreasByCoordinateOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkDeviceBelongToTreeOfAreasfloatOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveDevicesToAssociatedAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceCoordinateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLampAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMastraReportsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMastraSitesForReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMastraChannelsForReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorsForControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertMastraReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMastraConfigurationForReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMastraReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback PLActivatePlansOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContactsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateContactsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMapViewSettingForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpgradeSystemCoordinatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback VideoSearchGetCameraGuiIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback VideoSearchGetGetCameraGuiIdFromVbidUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRTDReportsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRTDSectionsForReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRTDMotsForReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRTDMedsForReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRTDConfigurationForReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertRTDReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRTDReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadNPRAFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSectionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetComputerAppMakerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerDescriptionForUserAndAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIntersectionForUserAndAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDevicesTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerCommunicationListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerCommunicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVideoStorageAvailableTimeRangeParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemParametersBySectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllAssetMonitorConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewContentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewLayoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteViewConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveViewConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetForceOfflineReasonListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEscalationReasonListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAssetMonitorConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventFlashingConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIfEncryptedGeometriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGuidByDeviceTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailablesEnviromentMeasuresOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParametersPerCommandGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLinkedParametersCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCommandNameAndFunctionCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParameterTypeDescriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllParameterTypeDescriptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerBaseParameterPasswordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetControllerBaseParameterPasswordsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCCommandGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCEmergencyRoutesListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemParameterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCControllersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCControllersPerIntersectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCControllerStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCCommandsPerControllerAndCommandGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCControllerCommandParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScheduledCommandPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCCommandGroupsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCPlanParametersPerControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCPlanParametersPerControllerAndPlanTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCPlanParametersPerControllerOnlyTrafficSituationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUCForceDetectorListPerControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeSeverityMatrixDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeverityMatrixDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSeverityColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeverityColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeverityColorsForMapIconsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenericAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenericAlarmsBySystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertNewConfigurationAlarmOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAlarmsOnSystemSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateConfigurationAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GenerateDefaultConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerErrorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceLevelsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateServiceLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteServiceLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetControllerErrorServiceLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerErrorTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerErrorTypesTableConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetErrorTypeSystemSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerStatusListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusListSystemSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemAlarmTypeIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemObjectAlarmTypeIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerOperationModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceStatusSeverityOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetSeverityOnStatusSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSeverityOnStatusSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetControllerErrorTypesTableConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDeviceAlarmTypesTableConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddControllerErrorTypesTableConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDeviceAlarmTypesTableConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteControllerErrorTypesTableConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDeviceAlarmTypesTableConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNotificationGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNotificationGroupContactsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNotificationContactToGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveNotificationContactFromGroupOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
    }
}

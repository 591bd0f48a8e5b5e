/*
 * Acts as a SOAP client for a configuration web service, deriving from SoapHttpClientProtocol so
 * that its calls go over HTTP to the endpoint held in Url. The constructor reads that endpoint
 * from the typed application settings and then picks a default for UseDefaultCredentials. The
 * shadowing Url and UseDefaultCredentials properties share the useDefaultCredentialsSetExplicitly
 * flag, which decides whether a later endpoint change may switch default credentials off. The flag
 * records whether the current credential setting came from a caller or from the constructor's own
 * default, so the order of assignments in the constructor matters. The rest of the class declares
 * public events, each named after a service operation with a Completed suffix, for callers to
 * subscribe to.
 */
namespace WebDesktopApp.WS_Configuration {
    public partial class WS_Configuration : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WS_Configuration() {
            // Assigns through this class's own Url setter rather than base.Url, so the credential
            // check in that setter also runs once here. At this point base.Url still holds
            // whatever the base class starts with, and this constructor has not yet touched the
            // flag. The endpoint string comes from the typed application settings, so moving the
            // service to another address is a configuration change rather than a code change. The
            // value is passed on as it is, without trimming or validation.
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Configuration_WS_Configuration;
            // Branches on the IsLocalFileSystemWebService result for the endpoint just stored,
            // which is now base.Url because the shadowing getter returns it unchanged. Only this
            // branch turns default credentials on. The else branch leaves UseDefaultCredentials at
            // whatever value the base class holds and only marks that value as fixed.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                // Goes through the shadowing UseDefaultCredentials setter below, not the base
                // property. That setter stores true in base.UseDefaultCredentials and, as a side
                // effect, sets useDefaultCredentialsSetExplicitly to true, which the next line
                // then has to undo.
                this.UseDefaultCredentials = true;
                // Must come after the line above, because it clears the flag that the setter just
                // raised, so the true value counts as this constructor's default rather than a
                // caller's choice. If the two lines were swapped, the flag would stay true, and a
                // later Url change to an address that fails the check would no longer turn default
                // credentials off. Example: construct with an endpoint that passes the check,
                // which gives credentials true and flag false; then assign a URL that fails the
                // check, and the Url setter clears credentials to false.
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For an endpoint that fails the check, the flag is set to true without touching
                // UseDefaultCredentials. With the flag true, the condition in the Url setter can
                // never hold, so later Url assignments on this instance leave the credential
                // setting alone, even if one of them is a URL that passes the check.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <summary>
        /// Hides the inherited Url with the new modifier, so that assignments made through a
        /// reference typed as WS_Configuration also manage UseDefaultCredentials. Code that holds
        /// the object through a SoapHttpClientProtocol or other base-class reference reaches the
        /// inherited property directly and skips this logic. The credential handling therefore
        /// depends on the static type used at the call site, not only on the object.
        /// </summary>
        public new string Url {
            // Reading needs no extra logic; the shadowing only adds behaviour on assignment, so
            // reading Url through this class or through a base reference gives the same string.
            get {
                // Returns base.Url unchanged, which is also the value the setter and the
                // constructor pass to IsLocalFileSystemWebService when they test the current
                // endpoint.
                return base.Url;
            }
            // Tests the current endpoint before storing the new one, because the condition
            // compares the old address in base.Url with the incoming value. If base.Url were
            // assigned first, both checks would see the same URL, and the clearing branch could
            // never run.
            set {
                // All three parts must hold to clear credentials: the old endpoint passed the
                // check, the current UseDefaultCredentials value came from the constructor rather
                // than a caller, and the new endpoint fails the check. Moving from a passing URL
                // to another passing URL, or from a failing URL to anything, changes nothing.
                // Example: after construction with a passing URL, credentials are true and the
                // flag false; assigning a failing URL clears credentials; assigning a passing URL
                // afterwards does not restore them, because the old address now fails the check.
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    // Writes the base property directly rather than the shadowing one, so
                    // useDefaultCredentialsSetExplicitly stays false; going through
                    // this.UseDefaultCredentials would mark the change as a caller's choice and
                    // stop any later automatic handling. This branch only ever sets false, never
                    // true.
                    base.UseDefaultCredentials = false;
                }
                // Stores the new endpoint whether or not credentials were changed. The assignment
                // is unconditional, so this setter never rejects a value; null or empty strings
                // are handed to the base class as they are.
                base.Url = value;
            }
        }
        
        /// <summary>
        /// Hides the inherited UseDefaultCredentials so that any assignment through this class also
        /// records that the value was chosen explicitly. As with Url, a base-typed reference
        /// bypasses this and leaves the flag as it was, so the Url setter could still clear
        /// credentials that were set that way.
        /// </summary>
        public new bool UseDefaultCredentials {
            // Reading is a straight pass-through, so the value seen here reflects caller
            // assignments, the constructor's default and any clearing done in the Url setter
            // alike.
            get {
                // Returns the base value unchanged; the flag is never consulted when reading.
                return base.UseDefaultCredentials;
            }
            // Any assignment counts as explicit, even false or the value already in place. From
            // then on the Url setter leaves credentials alone for this instance, since that setter
            // only reads the flag and never resets it.
            set {
                // Stores the value in the base class before the flag is raised. The order has no
                // effect inside this setter, but the constructor depends on this setter raising
                // the flag every time, so that it can reset the flag straight afterwards.
                base.UseDefaultCredentials = value;
                // Once true, this flag makes the second part of the Url setter's condition fail,
                // so a caller's credential choice survives every later endpoint change made
                // through this class.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetParkingHouseCompletedEventHandler GetParkingHouseCompleted;
        
        /// <remarks/>
        public event GetParameterValueFromSystemParametersCompletedEventHandler GetParameterValueFromSystemParametersCompleted;
        
        /// <remarks/>
        public event GetSubsystemsCompletedEventHandler GetSubsystemsCompleted;
        
        /// <remarks/>
        public event GetSubsystemsByDeviceTypeCompletedEventHandler GetSubsystemsByDeviceTypeCompleted;
        
        /// <remarks/>
        public event GetScatsPhasesCompletedEventHandler GetScatsPhasesCompleted;
        
        /// <remarks/>
        public event GetScatsNavigatorCompletedEventHandler GetScatsNavigatorCompleted;
        
        /// <remarks/>
        public event GetDecodedScatsCompletedEventHandler GetDecodedScatsCompleted;
        
        /// <remarks/>
        public event GetScatsArmsCompletedEventHandler GetScatsArmsCompleted;
        
        /// <remarks/>
        public event GetOperationModeListByObjectTypeCompletedEventHandler GetOperationModeListByObjectTypeCompleted;
        
        /// <remarks/>
        public event GetStatusListByObjectTypeCompletedEventHandler GetStatusListByObjectTypeCompleted;
        
        /// <remarks/>
        public event GetErrorSeverityListCompletedEventHandler GetErrorSeverityListCompleted;
        
        /// <remarks/>
        public event GetGenetecMediaServerDataCompletedEventHandler GetGenetecMediaServerDataCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitTypesCompletedEventHandler GetDetectionUnitTypesCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitsCompletedEventHandler GetDetectionUnitsCompleted;
        
        /// <remarks/>
        public event GetEnvironmentTypesCompletedEventHandler GetEnvironmentTypesCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorsCompletedEventHandler GetEnvironmentSensorsCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorParameterValuesCompletedEventHandler GetEnvironmentSensorParameterValuesCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorParameterValuesByDeviceTypeCompletedEventHandler GetEnvironmentSensorParameterValuesByDeviceTypeCompleted;
        
        /// <remarks/>
        public event SaveEnvironmentSensorCompletedEventHandler SaveEnvironmentSensorCompleted;
        
        /// <remarks/>
        public event DeleteEnvironmentSensorCompletedEventHandler DeleteEnvironmentSensorCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorParameterIdByKeyCompletedEventHandler GetEnvironmentSensorParameterIdByKeyCompleted;
        
        /// <remarks/>
        public event SaveEnvironmentSensorParameterValueCompletedEventHandler SaveEnvironmentSensorParameterValueCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorMeasurementsByIdCompletedEventHandler GetEnvironmentSensorMeasurementsByIdCompleted;
        
        /// <remarks/>
        public event SaveEnvironmentSensorMeasurementValueCompletedEventHandler SaveEnvironmentSensorMeasurementValueCompleted;
        
        /// <remarks/>
        public event DeleteEnvironmentSensorMeasurementValueCompletedEventHandler DeleteEnvironmentSensorMeasurementValueCompleted;
        
        /// <remarks/>
        public event CloseViewCompletedEventHandler CloseViewCompleted;
        
        /// <remarks/>
        public event GetSubsystemTypeByDeviceCompletedEventHandler GetSubsystemTypeByDeviceCompleted;
        
        /// <remarks/>
        public event MPGetVehiclesListCompletedEventHandler MPGetVehiclesListCompleted;
        
        /// <remarks/>
        public event GetVideoStorageEntriesLimitCompletedEventHandler GetVideoStorageEntriesLimitCompleted;
        
        /// <remarks/>
        public event IncludeLogoInReportsCompletedEventHandler IncludeLogoInReportsCompleted;
        
        /// <remarks/>
        public event GetAlarmDefaultBlockingPeriodParametersCompletedEventHandler GetAlarmDefaultBlockingPeriodParametersCompleted;
        
        /// <remarks/>
        public event GetDeviceCompletedEventHandler GetDeviceCompleted;
        
        /// <remarks/>
        public event GetDeviceTypeCompletedEventHandler GetDeviceTypeCompleted;
        
        /// <remarks/>
        public event GetDeviceParametersCompletedEventHandler GetDeviceParametersCompleted;
        
        /// <remarks/>
        public event GetEmergencyAuthorizationExpirationPeriodCompletedEventHandler GetEmergencyAuthorizationExpirationPeriodCompleted;
        
        /// <remarks/>
        public event WPGetVehiclesListCompletedEventHandler WPGetVehiclesListCompleted;
        
        /// <remarks/>
        public event UpdateControllersLastChangeCompletedEventHandler UpdateControllersLastChangeCompleted;
        
        /// <remarks/>
        public event FMGetScheduleDataCompletedEventHandler FMGetScheduleDataCompleted;
        
        /// <remarks/>
        public event FMGetExceptionScheduleDataCompletedEventHandler FMGetExceptionScheduleDataCompleted;
        
        /// <remarks/>
        public event FMUpdateContactScheduleCompletedEventHandler FMUpdateContactScheduleCompleted;
        
        /// <remarks/>
        public event UC_GetObjectCommandsCompletedEventHandler UC_GetObjectCommandsCompleted;
        
        /// <remarks/>
        public event UserCanViewObjectCompletedEventHandler UserCanViewObjectCompleted;
        
        /// <remarks/>
        public event WGetTorranixFrontendParametersCompletedEventHandler WGetTorranixFrontendParametersCompleted;
        
        /// <remarks/>
        public event WGetCameraDetailsCompletedEventHandler WGetCameraDetailsCompleted;
        
        /// <remarks/>
        public event GetCamerasByIdsCompletedEventHandler GetCamerasByIdsCompleted;
        
        /// <remarks/>
        public event WGetCameraDetailsByCodesCompletedEventHandler WGetCameraDetailsByCodesCompleted;
        
        /// <remarks/>
        public event WGetSubSystemParametersCompletedEventHandler WGetSubSystemParametersCompleted;
        
        /// <remarks/>
        public event CameraLockersCompletedEventHandler CameraLockersCompleted;
        
        /// <remarks/>
        public event CameraLockCompletedEventHandler CameraLockCompleted;
        
        /// <remarks/>
        public event TorranixGetVideoDecodersCompletedEventHandler TorranixGetVideoDecodersCompleted;
        
        /// <remarks/>
        public event TorranixGetVideoDecoderByIdCompletedEventHandler TorranixGetVideoDecoderByIdCompleted;
        
        /// <remarks/>
        public event TorranixGetCameraByIdCompletedEventHandler TorranixGetCameraByIdCompleted;
        
        /// <remarks/>
        public event TorranixGetCameraByExternalCodeCompletedEventHandler TorranixGetCameraByExternalCodeCompleted;
        
        /// <remarks/>
        public event TorranixGetCameraIdByExternalCodeCompletedEventHandler TorranixGetCameraIdByExternalCodeCompleted;
        
        /// <remarks/>
        public event GetSystemParameterMessageBrokerEnabledCompletedEventHandler GetSystemParameterMessageBrokerEnabledCompleted;
        
        /// <remarks/>
        public event GetSystemParameterEmergencyRouteRefreshCompletedEventHandler GetSystemParameterEmergencyRouteRefreshCompleted;
        
        /// <remarks/>
        public event GetSystemParameterCorridorLayersRefreshCompletedEventHandler GetSystemParameterCorridorLayersRefreshCompleted;
        
        /// <remarks/>
        public event GetDetailedStatusUrlCompletedEventHandler GetDetailedStatusUrlCompleted;
        
        /// <remarks/>
        public event GetOmniaGraphConfigCompletedEventHandler GetOmniaGraphConfigCompleted;
        
        /// <remarks/>
        public event GetOmniaGraphMeasurementTablesCompletedEventHandler GetOmniaGraphMeasurementTablesCompleted;
        
        /// <remarks/>
        public event GetOmniaGraphMeasurementTablesStringCompletedEventHandler GetOmniaGraphMeasurementTablesStringCompleted;
        
        /// <remarks/>
        public event GetAttachmentExtensionsCompletedEventHandler GetAttachmentExtensionsCompleted;
        
        /// <remarks/>
        public event GetUserByIdCompletedEventHandler GetUserByIdCompleted;
        
        /// <remarks/>
        public event GetStrategyBackendUrlCompletedEventHandler GetStrategyBackendUrlCompleted;
        
        /// <remarks/>
        public event GetDARBBaseLayerCompletedEventHandler GetDARBBaseLayerCompleted;
        
        /// <remarks/>
        public event GetDARBSaveTokenCompletedEventHandler GetDARBSaveTokenCompleted;
        
        /// <remarks/>
        public event GetWorkOrderParametersCompletedEventHandler GetWorkOrderParametersCompleted;
        
        /// <remarks/>
        public event GenetecStorageDurationDaysCompletedEventHandler GenetecStorageDurationDaysCompleted;
        
        /// <remarks/>
        public event GetExternalAssetConfigurationCompletedEventHandler GetExternalAssetConfigurationCompleted;
        
        /// <remarks/>
        public event GetSpecificExternalAssetConfigurationCompletedEventHandler GetSpecificExternalAssetConfigurationCompleted;
        
        /// <remarks/>
        public event GetGISAssetCameraDataCompletedEventHandler GetGISAssetCameraDataCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorListCompletedEventHandler GetEnvironmentSensorListCompleted;
        
        /// <remarks/>
        public event GetDetectorsListCompletedEventHandler GetDetectorsListCompleted;
        
        /// <remarks/>
        public event GetDetectorsMeasurementsListCompletedEventHandler GetDetectorsMeasurementsListCompleted;
        
        /// <remarks/>
        public event GetSensorMeasurementsListCompletedEventHandler GetSensorMeasurementsListCompleted;
        
        /// <remarks/>
        public event GetMeasurementStationsListCompletedEventHandler GetMeasurementStationsListCompleted;
        
        /// <remarks/>
        public event GetParkingHousesListCompletedEventHandler GetParkingHousesListCompleted;
        
        /// <remarks/>
        public event GetParkingHouseMeasurementsListCompletedEventHandler GetParkingHouseMeasurementsListCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitsListCompletedEventHandler GetDetectionUnitsListCompleted;
        
        /// <remarks/>
        public event GetParkingHousesCountCompletedEventHandler GetParkingHousesCountCompleted;
        
        /// <remarks/>
        public event GetMeasurementStationsCountCompletedEventHandler GetMeasurementStationsCountCompleted;
        
        /// <remarks/>
        public event GetParkingHouseMeasurementsCountCompletedEventHandler GetParkingHouseMeasurementsCountCompleted;
        
        /// <remarks/>
        public event GetEnvironmentSensorCountCompletedEventHandler GetEnvironmentSensorCountCompleted;
        
        /// <remarks/>
        public event GetDetectorsCountCompletedEventHandler GetDetectorsCountCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitsCountCompletedEventHandler GetDetectionUnitsCountCompleted;
        
        /// <remarks/>
        public event GetGuidFromEnvironmentSensorCodeCompletedEventHandler GetGuidFromEnvironmentSensorCodeCompleted;
        
        /// <remarks/>
        public event GetGuidFromDetectorCodeCompletedEventHandler GetGuidFromDetectorCodeCompleted;
        
        /// <remarks/>
        public event GetGuidFromParkingHousesCodeCompletedEventHandler GetGuidFromParkingHousesCodeCompleted;
        
        /// <remarks/>
        public event GetGuidFromMeasurementStationsCodeCompletedEventHandler GetGuidFromMeasurementStationsCodeCompleted;
        
        /// <remarks/>
        public event GetGuidFromNetworkPathCodeCompletedEventHandler GetGuidFromNetworkPathCodeCompleted;
        
        /// <remarks/>
        public event GetEnvironmentMeasurementsCountCompletedEventHandler GetEnvironmentMeasurementsCountCompleted;
        
        /// <remarks/>
        public event GetGISAssetCameraCountCompletedEventHandler GetGISAssetCameraCountCompleted;
        
        /// <remarks/>
        public event GetServiceRequestsAssetFaultCompletedEventHandler GetServiceRequestsAssetFaultCompleted;
        
        /// <remarks/>
        public event GetServiceRequestsAssetCountCompletedEventHandler GetServiceRequestsAssetCountCompleted;
        
        /// <remarks/>
        public event GetServiceRequestsEAMSDetailsCompletedEventHandler GetServiceRequestsEAMSDetailsCompleted;
        
        /// <remarks/>
        public event GetServiceRequestsStatusListCompletedEventHandler GetServiceRequestsStatusListCompleted;
        
        /// <remarks/>
        public event GetCameraEventsRangeCompletedEventHandler GetCameraEventsRangeCompleted;
        
        /// <remarks/>
        public event GetReliabilityEventFieldCompletedEventHandler GetReliabilityEventFieldCompleted;
        
        /// <remarks/>
        public event GetEnableEventTabsCompletedEventHandler GetEnableEventTabsCompleted;
        
        /// <remarks/>
        public event GetGenetecVideoPanelSizesCompletedEventHandler GetGenetecVideoPanelSizesCompleted;
        
        /// <remarks/>
        public event GetGenetecOffsetProtectionCompletedEventHandler GetGenetecOffsetProtectionCompleted;
        
        /// <remarks/>
        public event GetGenetecOffsetBookmarkCompletedEventHandler GetGenetecOffsetBookmarkCompleted;
        
        /// <remarks/>
        public event GetEnableNotifPopupsCompletedEventHandler GetEnableNotifPopupsCompleted;
        
        /// <remarks/>
        public event GetCameraShowPtzCompletedEventHandler GetCameraShowPtzCompleted;
        
        /// <remarks/>
        public event GetGenetecOffsetStartPlaybackVideoCompletedEventHandler GetGenetecOffsetStartPlaybackVideoCompleted;
        
        /// <remarks/>
        public event GetGenetecDownloadOffsetCompletedEventHandler GetGenetecDownloadOffsetCompleted;
        
        /// <remarks/>
        public event GetPathMeasureOffsetCompletedEventHandler GetPathMeasureOffsetCompleted;
        
        /// <remarks/>
        public event GetPathMeasureStepIndexCompletedEventHandler GetPathMeasureStepIndexCompleted;
        
        /// <remarks/>
        public event GetPathMeasureTableNameCompletedEventHandler GetPathMeasureTableNameCompleted;
        
        /// <remarks/>
        public event GetShowMinorPathsDefaultConfigCompletedEventHandler GetShowMinorPathsDefaultConfigCompleted;
        
        /// <remarks/>
        public event SaveOmniaGridConfigurationCompletedEventHandler SaveOmniaGridConfigurationCompleted;
        
        /// <remarks/>
        public event LoadOmniaGridConfigurationCompletedEventHandler LoadOmniaGridConfigurationCompleted;
        
        /// <remarks/>
        public event GetObjectPriorityListCompletedEventHandler GetObjectPriorityListCompleted;
        
        /// <remarks/>
        public event GetPriorityByVariableMessageSignIdCompletedEventHandler GetPriorityByVariableMessageSignIdCompleted;
        
        /// <remarks/>
        public event GetControllerPriorityCompletedEventHandler GetControllerPriorityCompleted;
        
        /// <remarks/>
        public event GetIntersectionTypeListCompletedEventHandler GetIntersectionTypeListCompleted;
        
        /// <remarks/>
        public event GetIntersectionTypeCompletedEventHandler GetIntersectionTypeCompleted;
        
        /// <remarks/>
        public event GetControllerBaseParametersCompletedEventHandler GetControllerBaseParametersCompleted;
        
        /// <remarks/>
        public event GetControllerParametersCompletedEventHandler GetControllerParametersCompleted;
        
        /// <remarks/>
        public event GetIntersectionParametersCompletedEventHandler GetIntersectionParametersCompleted;
        
        /// <remarks/>
        public event GetSignalGroupsForControllerCompletedEventHandler GetSignalGroupsForControllerCompleted;
        
        /// <remarks/>
        public event GetWorkOnSiteForControllerCompletedEventHandler GetWorkOnSiteForControllerCompleted;
        
        /// <remarks/>
        public event GetDetectorTypesListCompletedEventHandler GetDetectorTypesListCompleted;
        
        /// <remarks/>
        public event GetManualAlarmsListCompletedEventHandler GetManualAlarmsListCompleted;
        
        /// <remarks/>
        public event GetManualObjectAlarmsListCompletedEventHandler GetManualObjectAlarmsListCompleted;
        
        /// <remarks/>
        public event DeleteControllerCompletedEventHandler DeleteControllerCompleted;
        
        /// <remarks/>
        public event LockObjectConfigurationCompletedEventHandler LockObjectConfigurationCompleted;
        
        /// <remarks/>
        public event UnlockObjectConfigurationCompletedEventHandler UnlockObjectConfigurationCompleted;
        
        /// <remarks/>
        public event AddControllerCompletedEventHandler AddControllerCompleted;
        
        /// <remarks/>
        public event AddControllerBaseParametersCompletedEventHandler AddControllerBaseParametersCompleted;
        
        /// <remarks/>
        public event UpdateControllerBaseParametersCompletedEventHandler UpdateControllerBaseParametersCompleted;
        
        /// <remarks/>
        public event AddIntersectionCompletedEventHandler AddIntersectionCompleted;
        
        /// <remarks/>
        public event UpdateIntersectionCompletedEventHandler UpdateIntersectionCompleted;
        
        /// <remarks/>
        public event AddIntersectionParametersCompletedEventHandler AddIntersectionParametersCompleted;
        
        /// <remarks/>
        public event UpdateIntersectionParametersCompletedEventHandler UpdateIntersectionParametersCompleted;
        
        /// <remarks/>
        public event AddDetectorCompletedEventHandler AddDetectorCompleted;
        
        /// <remarks/>
        public event UpdateDetectorCompletedEventHandler UpdateDetectorCompleted;
        
        /// <remarks/>
        public event SaveDetectionUnitCompletedEventHandler SaveDetectionUnitCompleted;
        
        /// <remarks/>
        public event SaveAllDetectionUnitCompletedEventHandler SaveAllDetectionUnitCompleted;
        
        /// <remarks/>
        public event DeleteDetectionUnitCompletedEventHandler DeleteDetectionUnitCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitParameterValuesCompletedEventHandler GetDetectionUnitParameterValuesCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitParameterValuesByDeviceTypeCompletedEventHandler GetDetectionUnitParameterValuesByDeviceTypeCompleted;
        
        /// <remarks/>
        public event GetDetectionUnitParameterIdByKeyCompletedEventHandler GetDetectionUnitParameterIdByKeyCompleted;
        
        /// <remarks/>
        public event SaveDetectionUnitParameterValueCompletedEventHandler SaveDetectionUnitParameterValueCompleted;
        
        /// <remarks/>
        public event AddSignalGroupCompletedEventHandler AddSignalGroupCompleted;
        
        /// <remarks/>
        public event UpdateSignalGroupCompletedEventHandler UpdateSignalGroupCompleted;
        
        /// <remarks/>
        public event AddIntersectionUICompletedEventHandler AddIntersectionUICompleted;
        
        /// <remarks/>
        public event DeleteSignalGroupCompletedEventHandler DeleteSignalGroupCompleted;
        
        /// <remarks/>
        public event DeleteDetectorCompletedEventHandler DeleteDetectorCompleted;
        
        /// <remarks/>
        public event GetControllerProtocolTypeListCompletedEventHandler GetControllerProtocolTypeListCompleted;
        
        /// <remarks/>
        public event GetControllerProtocolTypeCompletedEventHandler GetControllerProtocolTypeCompleted;
        
        /// <remarks/>
        public event UpdateIntersectionUICompletedEventHandler UpdateIntersectionUICompleted;
        
        /// <remarks/>
        public event UpdateControllerCompletedEventHandler UpdateControllerCompleted;
        
        /// <remarks/>
        public event GetWorkOnSiteColorCompletedEventHandler GetWorkOnSiteColorCompleted;
        
        /// <remarks/>
        public event GetControllersExternalIdCompletedEventHandler GetControllersExternalIdCompleted;
        
        /// <remarks/>
        public event GetControllersUpdateExternalIdCompletedEventHandler GetControllersUpdateExternalIdCompleted;
        
        /// <remarks/>
        public event GetSignalGroupExternalIdCompletedEventHandler GetSignalGroupExternalIdCompleted;
        
        /// <remarks/>
        public event GetSignalGroupUpdateExternalIdCompletedEventHandler GetSignalGroupUpdateExternalIdCompleted;
        
        /// <remarks/>
        public event GetDetectorsExternalIdCompletedEventHandler GetDetectorsExternalIdCompleted;
        
        /// <remarks/>
        public event GetDetectorsUpdateExternalIdCompletedEventHandler GetDetectorsUpdateExternalIdCompleted;
        
        /// <remarks/>
        public event UpdateWorkOnSiteColorCompletedEventHandler UpdateWorkOnSiteColorCompleted;
        
        /// <remarks/>
        public event UpdateSystemParameterValueCompletedEventHandler UpdateSystemParameterValueCompleted;
        
        /// <remarks/>
        public event GetControllerAvailableAlarmsCompletedEventHandler GetControllerAvailableAlarmsCompleted;
        
        /// <remarks/>
        public event GetObjectAvailableAlarmsCompletedEventHandler GetObjectAvailableAlarmsCompleted;
        
        /// <remarks/>
        public event GetUserGroupsCompletedEventHandler GetUserGroupsCompleted;
        
        /// <remarks/>
        public event AddControllerParameterValueCompletedEventHandler AddControllerParameterValueCompleted;
        
        /// <remarks/>
        public event UpdateControllerParameterValueCompletedEventHandler UpdateControllerParameterValueCompleted;
        
        /// <remarks/>
        public event GetScatsConfigurationCompletedEventHandler GetScatsConfigurationCompleted;
        
        /// <remarks/>
        public event GetControllerParametersForPopupCompletedEventHandler GetControllerParametersForPopupCompleted;
        
        /// <remarks/>
        public event GetControllerExternalCodeCompletedEventHandler GetControllerExternalCodeCompleted;
        
        /// <remarks/>
        public event GetCameraSystemCompletedEventHandler GetCameraSystemCompleted;

        /// <remarks/>
        public event GetVideoWallConfigurationCompletedEventHandler GetVideoWallConfigurationCompleted;

        /// <remarks/>
        public event GetUIMenusCompletedEventHandler GetUIMenusCompleted;

        /// <remarks/>
        public event GetUIDashboardItemsCompletedEventHandler GetUIDashboardItemsCompleted;

        /// <remarks/>
        public event GetReportsCompletedEventHandler GetReportsCompleted;

        /// <remarks/>
        public event GetReportTypesCompletedEventHandler GetReportTypesCompleted;

        /// <remarks/>
        public event InsertReportConfigurationCompletedEventHandler InsertReportConfigurationCompleted;

        /// <remarks/>
        public event DeleteReportConfigurationCompletedEventHandler DeleteReportConfigurationCompleted;

        /// <remarks/>
        public event UpdateReportConfigurationCompletedEventHandler UpdateReportConfigurationCompleted;

        /// <remarks/>
        public event AddReportRequestCompletedEventHandler AddReportRequestCompleted;

        /// <remarks/>
        public event GetSensorsReportCompletedEventHandler GetSensorsReportCompleted;

        /// <remarks/>
        public event GetLocateNeighborsRadiusCompletedEventHandler GetLocateNeighborsRadiusCompleted;

        /// <remarks/>
        public event GetGenetecProtectionDurationCompletedEventHandler GetGenetecProtectionDurationCompleted;

        /// <remarks/>
        public event GetSystemOverviewAutoupdateResetCompletedEventHandler GetSystemOverviewAutoupdateResetCompleted;

        /// <remarks/>
        public event GetShowAccumulatedAlarmsCompletedEventHandler GetShowAccumulatedAlarmsCompleted;

        /// <remarks/>
        public event GetTasksCompletedEventHandler GetTasksCompleted;

        /// <remarks/>
        public event GetExtendedTasksCompletedEventHandler GetExtendedTasksCompleted;

        /// <remarks/>
        public event GetHotListsCompletedEventHandler GetHotListsCompleted;

        /// <remarks/>
        public event GetExtendedStatusColumnsCompletedEventHandler GetExtendedStatusColumnsCompleted;

        /// <remarks/>
        public event GetEventTypeListCompletedEventHandler GetEventTypeListCompleted;

        /// <remarks/>
        public event GetEventAreaIDCompletedEventHandler GetEventAreaIDCompleted;

        /// <remarks/>
        public event AddEventCompletedEventHandler AddEventCompleted;

        /// <remarks/>
        public event AddGartatroEventCompletedEventHandler AddGartatroEventCompleted;

        /// <remarks/>
        public event AddEventStatusCompletedEventHandler AddEventStatusCompleted;

        /// <remarks/>
        public event GetControllersListCompletedEventHandler GetControllersListCompleted;

        /// <remarks/>
        public event GetEventsFromCoordinateCompletedEventHandler GetEventsFromCoordinateCompleted;

        /// <remarks/>
        public event GetNotificationContactsCompletedEventHandler GetNotificationContactsCompleted;

        /// <remarks/>
        public event GetAreasCompletedEventHandler GetAreasCompleted;

        /// <remarks/>
        public event GetAreasFaultManagementCompletedEventHandler GetAreasFaultManagementCompleted;

        /// <remarks/>
        public event UpdateAreaCompletedEventHandler UpdateAreaCompleted;

        /// <remarks/>
        public event DeleteAreaCompletedEventHandler DeleteAreaCompleted;

        /// <remarks/>
        public event DeleteAreaGemotryCompletedEventHandler DeleteAreaGemotryCompleted;

        /// <remarks/>
        public event GetMaintenanceControllerAreasCompletedEventHandler GetMaintenanceControllerAreasCompleted;

        /// <remarks/>
        public event AddIntersectionToMaintenanceAreaCompletedEventHandler AddIntersectionToMaintenanceAreaCompleted;

        /// <remarks/>
        public event RemoveIntersectionFromMaintenanceAreaCompletedEventHandler RemoveIntersectionFromMaintenanceAreaCompleted;

        /// <remarks/>
        public event UpdateNotificationGroupCompletedEventHandler UpdateNotificationGroupCompleted;

        /// <remarks/>
        public event DeleteNotificationGroupCompletedEventHandler DeleteNotificationGroupCompleted;

        /// <remarks/>
        public event UpdateNotificationContactCompletedEventHandler UpdateNotificationContactCompleted;

        /// <remarks/>
        public event DeleteNotificationContactCompletedEventHandler DeleteNotificationContactCompleted;

        /// <remarks/>
        public event GetNotificationConfigurationCompletedEventHandler GetNotificationConfigurationCompleted;

        /// <remarks/>
        public event DeleteNotificationGroupForAreaCompletedEventHandler DeleteNotificationGroupForAreaCompleted;

        /// <remarks/>
        public event AddNotificationGroupForAreaCompletedEventHandler AddNotificationGroupForAreaCompleted;

        /// <remarks/>
        public event GetCommandGroupsCompletedEventHandler GetCommandGroupsCompleted;

        /// <remarks/>
        public event AddCommandGroupCompletedEventHandler AddCommandGroupCompleted;

        /// <remarks/>
        public event UpdateCommandGroupCompletedEventHandler UpdateCommandGroupCompleted;

        /// <remarks/>
        public event DeleteCommandGroupCompletedEventHandler DeleteCommandGroupCompleted;

        /// <remarks/>
        public event GetIntersectionListCompletedEventHandler GetIntersectionListCompleted;

        /// <remarks/>
        public event GetGroupsAndIntersectionsCompletedEventHandler GetGroupsAndIntersectionsCompleted;

        /// <remarks/>
        public event GetIntersectionsByCommandsGroupIdCompletedEventHandler GetIntersectionsByCommandsGroupIdCompleted;

        /// <remarks/>
        public event DeleteIntersectionsGroupsCompletedEventHandler DeleteIntersectionsGroupsCompleted;

        /// <remarks/>
        public event AddIntersectionsGroupsCompletedEventHandler AddIntersectionsGroupsCompleted;

        /// <remarks/>
        public event GetEventTableMaxRowsNumberCompletedEventHandler GetEventTableMaxRowsNumberCompleted;

        /// <remarks/>
        public event GetEventTableRefreshValueCompletedEventHandler GetEventTableRefreshValueCompleted;

        /// <remarks/>
        public event GetNoDataImageCompletedEventHandler GetNoDataImageCompleted;

        /// <remarks/>
        public event GetPriorityRefreshValueCompletedEventHandler GetPriorityRefreshValueCompleted;

        /// <remarks/>
        public event GetPriorityMessagesExpirePeriodCompletedEventHandler GetPriorityMessagesExpirePeriodCompleted;

        /// <remarks/>
        public event GetControllersForUserAndAreaCompletedEventHandler GetControllersForUserAndAreaCompleted;

        /// <remarks/>
        public event GetIntersectionsForUserAndAreaCompletedEventHandler GetIntersectionsForUserAndAreaCompleted;

        /// <remarks/>
        public event GetDevicesForUserAndAreaCompletedEventHandler GetDevicesForUserAndAreaCompleted;

        /// <remarks/>
        public event GetUsersForUserAndGroupCompletedEventHandler GetUsersForUserAndGroupCompleted;

        /// <remarks/>
        public event GetUserSkillsCompletedEventHandler GetUserSkillsCompleted;

        /// <remarks/>
        public event ChangeIntersectionAreaCompletedEventHandler ChangeIntersectionAreaCompleted;

        /// <remarks/>
        public event ChangeDeviceAreaCompletedEventHandler ChangeDeviceAreaCompleted;

        /// <remarks/>
        public event GetAreaByArcsCompletedEventHandler GetAreaByArcsCompleted;

        /// <remarks/>
        public event GetEventAreasByCoordinateCompletedEventHandler GetEventAreasByCoordinateCompleted;

        /// <remarks/>
        public event checkDeviceBelongToTreeOfAreasfloatCompletedEventHandler checkDeviceBelongToTreeOfAreasfloatCompleted;

        /// <remarks/>
        public event MoveDevicesToAssociatedAreaCompletedEventHandler MoveDevicesToAssociatedAreaCompleted;

        /// <remarks/>
        public event GetDeviceCoordinateCompletedEventHandler GetDeviceCoordinateCompleted;

        /// <remarks/>
        public event GetUserAreasCompletedEventHandler GetUserAreasCompleted;

        /// <remarks/>
        public event GetControllerAreasCompletedEventHandler GetControllerAreasCompleted;

        /// <remarks/>
        public event GetIntersectionAreaCompletedEventHandler GetIntersectionAreaCompleted;

        /// <remarks/>
        public event GetRoadsideUnitAreasCompletedEventHandler GetRoadsideUnitAreasCompleted;

        /// <remarks/>
        public event GetDetectorAreasCompletedEventHandler GetDetectorAreasCompleted;

        /// <remarks/>
        public event GetLampAreasCompletedEventHandler GetLampAreasCompleted;

        /// <remarks/>
        public event GetMastraReportsCompletedEventHandler GetMastraReportsCompleted;

        /// <remarks/>
        public event GetMastraSitesForReportCompletedEventHandler GetMastraSitesForReportCompleted;

        /// <remarks/>
        public event GetMastraChannelsForReportCompletedEventHandler GetMastraChannelsForReportCompleted;

        /// <remarks/>
        public event GetDetectorsForControllerCompletedEventHandler GetDetectorsForControllerCompleted;

        /// <remarks/>
        public event InsertMastraReportCompletedEventHandler InsertMastraReportCompleted;

        /// <remarks/>
        public event UpdateMastraConfigurationForReportCompletedEventHandler UpdateMastraConfigurationForReportCompleted;

        /// <remarks/>
        public event DeleteMastraReportCompletedEventHandler DeleteMastraReportCompleted;

        /// <remarks/>
        public event PLActivatePlansCompletedEventHandler PLActivatePlansCompleted;

        /// <remarks/>
        public event GetContactsListCompletedEventHandler GetContactsListCompleted;

        /// <remarks/>
        public event UpdateContactsListCompletedEventHandler UpdateContactsListCompleted;

        /// <remarks/>
        public event GetMapViewSettingForUserCompletedEventHandler GetMapViewSettingForUserCompleted;

        /// <remarks/>
        public event UpgradeSystemCoordinatesCompletedEventHandler UpgradeSystemCoordinatesCompleted;

        /// <remarks/>
        public event VideoSearchGetCameraGuiIdCompletedEventHandler VideoSearchGetCameraGuiIdCompleted;

        /// <remarks/>
        public event VideoSearchGetGetCameraGuiIdFromVbidUnitIdCompletedEventHandler VideoSearchGetGetCameraGuiIdFromVbidUnitIdCompleted;

        /// <remarks/>
        public event GetRTDReportsCompletedEventHandler GetRTDReportsCompleted;

        /// <remarks/>
        public event GetRTDSectionsForReportCompletedEventHandler GetRTDSectionsForReportCompleted;

        /// <remarks/>
        public event GetRTDMotsForReportCompletedEventHandler GetRTDMotsForReportCompleted;

        /// <remarks/>
        public event GetRTDMedsForReportCompletedEventHandler GetRTDMedsForReportCompleted;

        /// <remarks/>
        public event UpdateRTDConfigurationForReportCompletedEventHandler UpdateRTDConfigurationForReportCompleted;

        /// <remarks/>
        public event InsertRTDReportCompletedEventHandler InsertRTDReportCompleted;

        /// <remarks/>
        public event DeleteRTDReportCompletedEventHandler DeleteRTDReportCompleted;

        /// <remarks/>
        public event ReadNPRAFileCompletedEventHandler ReadNPRAFileCompleted;

        /// <remarks/>
        public event GetSectionsCompletedEventHandler GetSectionsCompleted;

        /// <remarks/>
        public event GetComputerAppMakerCompletedEventHandler GetComputerAppMakerCompleted;

        /// <remarks/>
        public event GetControllerDescriptionForUserAndAreaCompletedEventHandler GetControllerDescriptionForUserAndAreaCompleted;

        /// <remarks/>
        public event GetIntersectionForUserAndAreaCompletedEventHandler GetIntersectionForUserAndAreaCompleted;

        /// <remarks/>
        public event GetControllerTypeListCompletedEventHandler GetControllerTypeListCompleted;

        /// <remarks/>
        public event GetDevicesTypeListCompletedEventHandler GetDevicesTypeListCompleted;

        /// <remarks/>
        public event GetControllerTypeCompletedEventHandler GetControllerTypeCompleted;

        /// <remarks/>
        public event GetControllerCommunicationListCompletedEventHandler GetControllerCommunicationListCompleted;

        /// <remarks/>
        public event GetControllerCommunicationCompletedEventHandler GetControllerCommunicationCompleted;

        /// <remarks/>
        public event GetVideoStorageAvailableTimeRangeParametersCompletedEventHandler GetVideoStorageAvailableTimeRangeParametersCompleted;

        /// <remarks/>
        public event GetSystemParametersBySectionCompletedEventHandler GetSystemParametersBySectionCompleted;

        /// <remarks/>
        public event GetAllAssetMonitorConfigCompletedEventHandler GetAllAssetMonitorConfigCompleted;

        /// <remarks/>
        public event GetViewContentCompletedEventHandler GetViewContentCompleted;

        /// <remarks/>
        public event GetViewLayoutCompletedEventHandler GetViewLayoutCompleted;

        /// <remarks/>
        public event GetViewsCompletedEventHandler GetViewsCompleted;

        /// <remarks/>
        public event CreateViewCompletedEventHandler CreateViewCompleted;

        /// <remarks/>
        public event EditViewCompletedEventHandler EditViewCompleted;

        /// <remarks/>
        public event ActivateViewCompletedEventHandler ActivateViewCompleted;

        /// <remarks/>
        public event DeleteViewCompletedEventHandler DeleteViewCompleted;

        /// <remarks/>
        public event DeleteViewConfigurationsCompletedEventHandler DeleteViewConfigurationsCompleted;

        /// <remarks/>
        public event SaveViewConfigurationsCompletedEventHandler SaveViewConfigurationsCompleted;

        /// <remarks/>
        public event GetForceOfflineReasonListCompletedEventHandler GetForceOfflineReasonListCompleted;

        /// <remarks/>
        public event GetEscalationReasonListCompletedEventHandler GetEscalationReasonListCompleted;

        /// <remarks/>
        public event GetAssetMonitorConfigCompletedEventHandler GetAssetMonitorConfigCompleted;

        /// <remarks/>
        public event GetEventFlashingConfigurationCompletedEventHandler GetEventFlashingConfigurationCompleted;

        /// <remarks/>
        public event GetIfEncryptedGeometriesCompletedEventHandler GetIfEncryptedGeometriesCompleted;

        /// <remarks/>
        public event getGuidByDeviceTypeCompletedEventHandler getGuidByDeviceTypeCompleted;

        /// <remarks/>
        public event GetAvailablesEnviromentMeasuresCompletedEventHandler GetAvailablesEnviromentMeasuresCompleted;

        /// <remarks/>
        public event GetParametersPerCommandGroupCompletedEventHandler GetParametersPerCommandGroupCompleted;

        /// <remarks/>
        public event GetLinkedParametersCommandCompletedEventHandler GetLinkedParametersCommandCompleted;

        /// <remarks/>
        public event GetCommandNameAndFunctionCodeCompletedEventHandler GetCommandNameAndFunctionCodeCompleted;

        /// <remarks/>
        public event GetParameterTypeDescriptionCompletedEventHandler GetParameterTypeDescriptionCompleted;

        /// <remarks/>
        public event GetAllParameterTypeDescriptionsCompletedEventHandler GetAllParameterTypeDescriptionsCompleted;

        /// <remarks/>
        public event GetControllerBaseParameterPasswordsCompletedEventHandler GetControllerBaseParameterPasswordsCompleted;

        /// <remarks/>
        public event SetControllerBaseParameterPasswordsCompletedEventHandler SetControllerBaseParameterPasswordsCompleted;

        /// <remarks/>
        public event GetUCCommandGroupsCompletedEventHandler GetUCCommandGroupsCompleted;

        /// <remarks/>
        public event GetUCEmergencyRoutesListCompletedEventHandler GetUCEmergencyRoutesListCompleted;

        /// <remarks/>
        public event GetUCConfigCompletedEventHandler GetUCConfigCompleted;
    }
}

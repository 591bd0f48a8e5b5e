namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getDisplaysWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemovePerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback listUsersInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback findDisplayByComputerNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createLogoDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllNGPsOperationCompleted;
        
        private System.Threading.SendOrPostCallback findGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBorderDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispletsDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSystemVariableInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback bringDispletsToFrontOperationCompleted;
        
        private System.Threading.SendOrPostCallback bindOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPerspectiveWindowsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createDateTimeDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback setApplicationsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDecoratorsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendDispletToBackOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplayInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplayInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback bringWindowForwardOperationCompleted;
        
        private System.Threading.SendOrPostCallback findPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyDecoratorOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVideoSourcesDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback listofAssociatedSnapshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setScreenScrapeSourceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setTilersInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusBorderDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsTilingInPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDispletsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setBorderDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateTilerForPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeProVNCDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourceSignalDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourceTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStatusBorderDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getModulesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTilerInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback listSourceRoutingResolutionTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback listSourceRoutingConfigsOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createExternalWindowOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSystemPropertyInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWindowsInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback applyDecoratorToDispletOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourceDimensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRoleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback findTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSquidModeConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribePerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeWindowOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWindowsInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback createStatusImageDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsUserTilingInDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback bindAllSystemPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getActiveRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWindowInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setDispletInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setWindowInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsUserTilingInDisplay2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setDecoratorsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback createStatusImageDecoratorTemplate2OperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeTilerPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDisplayByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllMGSOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAudioDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWindowsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback importFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAudioDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback isRestoreFinishedOperationCompleted;
        
        private System.Threading.SendOrPostCallback setTilerInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSquidModeConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback findNGPOperationCompleted;
        
        private System.Threading.SendOrPostCallback createDisplayModuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback loadDefaultSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNGPInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPerspectiveWindowDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSystemVariablePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeProVNCDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback findMGSOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStaticTextDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUsersInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTilersInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback copyPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStatusLabelDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSidebarDefaultSettingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribePerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemovePerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfAssociatedSnapshotsWithTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfAssociatedPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDisplayInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfAssociatedDisplaysWithTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchSystemVariableByTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getApplicationWindowsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDispletOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribePerspectivePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNGPsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unbindAllSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLicenseInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback createDisplet2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setLicenseInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupToConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback setImageDecoratorsDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getScreenScrapeSourcesDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback removeApplicationsFromDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourceOffsetOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyboardShortcutsDefaultSettingsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback partialRestoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback listConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createScreenScrapeSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback sharePerspectiveOnDisplay2OperationCompleted;
        
        private System.Threading.SendOrPostCallback bindAllSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback copySourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourceNameDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTilersInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourceNameDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSystemPropertyPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSidebarDefaultSettingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createVideoSource2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setLogoDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDateTimeDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllSnapshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSystemVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback createObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback unshareApplicationFromDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplaysSnapshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback listSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDisplayPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSystemVariableByPropertyNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStatusImageDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplaysInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplayAllExternalWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendWindowToBackOperationCompleted;
        
        private System.Threading.SendOrPostCallback setLabelDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupOperationCompleted;
        
        private System.Threading.SendOrPostCallback setImageInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWebSourceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback listMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSnapshotsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfAssociatedPerspectivesWithTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispletInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllSquidModeConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createDispletOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDisplayPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScreenScrapeSourceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback setModulesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourceNameDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribePerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLogoDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback acquireLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setLabelDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendDispletBackwardOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDateTimeDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateDeviceURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAudioDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSquidModeConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setScreenScrapeSourcesDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback setMiscellaneousDefaultSettingsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createStatusLabelDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback listGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVideoAndAudioDefaultSettingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listSystemPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDecoratorOperationCompleted;
        
        private System.Threading.SendOrPostCallback bringDecoratorsToFrontOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateTilerForDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDisplaysInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback bringDispletForwardOperationCompleted;
        
        private System.Threading.SendOrPostCallback fetchTilingOperationCompleted;
        
        private System.Threading.SendOrPostCallback setActiveRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSidebarDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback setVideoSourceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClusterInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeWindowsFromDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback configureSessionTimoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSquidModeConfigurationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDisplayInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback setDisplayInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getSystemVariablesInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback removeGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback sharePerspectiveWithDefaultGeometryOperationCompleted;
        
        private System.Threading.SendOrPostCallback listTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback bringDispletToFrontOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback findConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback setApplicationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDefaultAreaInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWindowInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback additionalDispletsForTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback listVideoTemplateURLsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createApplicationWindow2OperationCompleted;
        
        private System.Threading.SendOrPostCallback createApplicationWindow3OperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback setUsersInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWebSourceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLoggedInUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback startSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPerspectiveInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setSystemVariablesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getModulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSnapshotInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWindowInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listSessionsByUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback createDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback listRolesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback createScreenScrapeSource2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setPerspectiveInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStaticTextDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback findDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplaysUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSnapshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendDecoratorsToBackOperationCompleted;
        
        private System.Threading.SendOrPostCallback loadSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback findDisplayByUniqueIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback startPublishingEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeWindowOperationCompleted;
        
        private System.Threading.SendOrPostCallback listDecoratorTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispletsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllSnapshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createPerspectiveWindow2OperationCompleted;
        
        private System.Threading.SendOrPostCallback removePerspectiveByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeMiscellaneousDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSystemEnvVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourceInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback sendDispletsToBackOperationCompleted;
        
        private System.Threading.SendOrPostCallback listKeyboardShortcutSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createApplicationWindowOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyReadOnlyPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMessageInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsUserTilingForPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPerspectiveInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplaysInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplaysInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsUserTilingForDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback listPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setImageDecoratorDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback listGroupsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScreenScrapeSourceDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSystemPropertyPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback getApplicationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDecoratorTemplatePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback isValidControlPanelPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDecoratorInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribePerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMiscellaneousDefaultSettingsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSystemPropertyBindingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSystemVariableInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendDecoratorBackwardOperationCompleted;
        
        private System.Threading.SendOrPostCallback additionalWindowsForTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback copySystemVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback findDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSystemPropertiesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSquidModeConfigurationsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getImageDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback isSystemVariableBindedOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDisplaysInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback isCMSServerReadyOperationCompleted;
        
        private System.Threading.SendOrPostCallback setRolesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDisplaysInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback removePerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback createRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourceNameDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsUserTilingInPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusImageDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback copySystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setTilerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStatusLabelDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGroupInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeTilerPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback findKeyboardShortcutSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback sharePerspectiveOnDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDefaultAreaInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSystemVariablesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setApplicationWindowsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback createPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback setImagesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getRolesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback createSystemVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeSystemPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeVideoAudioDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTilerInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfAssociatedVideoSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setLogoDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getApplicationWindowDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeKeyboardShortcutSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback releaseLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUsedNoOfLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback stopPublishingEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback identifyNGPsOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfAssociatedDisplaysWithSquidModeConfigsOperationCompleted;
        
        private System.Threading.SendOrPostCallback findRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeApplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback setConfigurationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusBorderDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStaticTextDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeConfigurationPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback createSystemPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDispletsInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateVideoTemplateURLsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusLabelDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback listGridsOperationCompleted;
        
        private System.Threading.SendOrPostCallback unbindAllSystemPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getExternalWindowDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusImageDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLabelDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllSystemPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getExternalWindowsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVideoSourceDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback createPerspective2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getSnapshotInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setRoleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback sharePerspectiveWithStretchOnDisplay2OperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSystemVariablePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSquidModeConfigurationsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeMessagePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateWindowsZOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback listUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback shareApplicationWithDefaultGeometryOperationCompleted;
        
        private System.Threading.SendOrPostCallback getImagesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLabelDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeVideoAudioDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback selectSystemVariableInStaticTextDecoratorOperationCompleted;
        
        private System.Threading.SendOrPostCallback openPerspectiveWithDefaultGeometryOperationCompleted;
        
        private System.Threading.SendOrPostCallback getImageDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourcesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendDecoratorToBackOperationCompleted;
        
        private System.Threading.SendOrPostCallback isSystemPropertyBindedOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAudioDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllSystemPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeMiscellaneousDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVersionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDateTimeDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback fetchTiling2OperationCompleted;
        
        private System.Threading.SendOrPostCallback createWebSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback getImageDecoratorsDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback findUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWindowInfo3FromDAOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPerspectivesInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback reloadLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback createKeyboardShortcutDefaultSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback startRestoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback unshareAllApplicationsFromDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback setDateTimeDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback copySourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveApplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteExternalWindowOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllDisplaysPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourcesInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback listDetailedPerspectiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback createSystemVariable2OperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeApplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeSourceRoutingConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplayTotalWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWebSourcesDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback createLogoDecoratorTemplate2OperationCompleted;
        
        private System.Threading.SendOrPostCallback removeMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPerspectivesInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setBorderDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPerspectivesDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllDisplaysApplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSourcePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback createPerspectiveWindowOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPerspectiveInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setProVNCDefaultSettingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setApplicationWindowDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createVideoSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback setGroupInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispletInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDecoratorTemplatePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getImageInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSystemVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDispletOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setScreenScrapeSourcesDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback searchNGPsOperationCompleted;
        
        private System.Threading.SendOrPostCallback endSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback listRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDecoratorOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStatusBorderDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback applySourceTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourcesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeSystemVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback getConfigurationsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourceRoutingConfigInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPerspectivesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setTilersInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback saveTilingAsGridOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSystemPropertyByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback openPerspectiveOnDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWindowsInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback getLogoDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWindowsInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback listLocalesSupportedByNGPOperationCompleted;
        
        private System.Threading.SendOrPostCallback unbindSystemPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSystemPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback bringDecoratorToFrontOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback bindSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback findSystemVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSystemPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllSquidModeConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDecoratorInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getApplicationsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribePerspectivePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback setConfigurationsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback createBorderDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback addSourceRoutingConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback setVideoSourcesDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSourceInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setSystemPropertyInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeUserPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGroupsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback exportFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback setExternalWindowDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSharedApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeSourceOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllSourceRoutingConfigsOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateVideoTemplateURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendWindowBackwardOperationCompleted;
        
        private System.Threading.SendOrPostCallback createStatusBorderDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSharedPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback listSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSourcePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback bindSystemPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSystemVariableInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback createDisplay2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setDispletInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getConfigurationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllDispletsOperationCompleted;
        
        private System.Threading.SendOrPostCallback listDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSystemVariableInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setScreenScrapeSourceDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getWindowInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getWindowInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback createWebSource2OperationCompleted;
        
        private System.Threading.SendOrPostCallback setImageDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback setVideoAndAudioDefaultSettingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback openPerspectiveOnDisplay2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStaticTextDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplayInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsUserTilingInPerspective2OperationCompleted;
        
        private System.Threading.SendOrPostCallback listDisplaysByUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback loginSystemUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSystemPropertiesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback createAudioDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback bringWindowToFrontOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback getModuleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsDispletTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWindowsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfSquidModeConfigsOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeMessagePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPerspectiveWindowsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback createApplicationOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveAsTilingInDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSourcesInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback createUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback setGroupsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback shareApplicationOnDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsharePerspectiveFromDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback getImageDecoratorDetail2OperationCompleted;
        
        private System.Threading.SendOrPostCallback cleanupConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMGSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDisplayWindowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setImageDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSidebarDefaultSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback partialImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllDisplaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback forceRemoveSystemVariableOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllSourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllTilersOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeTilerOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispletsInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback removeVideoTemplateURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSystemPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback shareApplicationOnDisplay2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getStatusLabelDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSnapshotsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback listAllDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback findBindingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProVNCDefaultSettingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchGridsOperationCompleted;
        
        private System.Threading.SendOrPostCallback markRestoreFinishedOperationCompleted;
        
        private System.Threading.SendOrPostCallback createStaticTextDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBorderDecoratorDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback listOfAssociatedVDSPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback unbindOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSystemOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMessagesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeAllConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback createDisplayModulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSquidModeConfigurationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPerspectiveWindowDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGeneratedPerspectiveNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback setStatusImageDecoratorsDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback unshareAllPerspectivesFromDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeSquidModeConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSystemVariablesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback setWebSourcesDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback unsubscribeConfigurationPoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback subscribeAllApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback restoreOperationCompleted;
        
        private System.Threading.SendOrPostCallback createSourceNameDecoratorTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchPerspectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKeyboardShortcutDefaultSettingsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback applyRoleToRecourcesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScreenScrapeSourcesDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback searchDecoratorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback bringDecoratorForwardOperationCompleted;
        
        private System.Threading.SendOrPostCallback setPerspectivesInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback addVideoTemplateURLOperationCompleted;
        
        private System.Threading.SendOrPostCallback copyTilersOperationCompleted;
    }
}

namespace WebServicesApp.PerspectiveMgtAPIImpl {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event sharePerspectiveOnDisplayCompletedEventHandler sharePerspectiveOnDisplayCompleted;
        
        /// <remarks/>
        public event getDefaultAreaInfoCompletedEventHandler getDefaultAreaInfoCompleted;
        
        /// <remarks/>
        public event subscribeSystemVariablesCompletedEventHandler subscribeSystemVariablesCompleted;
        
        /// <remarks/>
        public event setApplicationWindowsDetailCompletedEventHandler setApplicationWindowsDetailCompleted;
        
        /// <remarks/>
        public event createPerspectiveCompletedEventHandler createPerspectiveCompleted;
        
        /// <remarks/>
        public event setImagesInfoCompletedEventHandler setImagesInfoCompleted;
        
        /// <remarks/>
        public event getRolesInfoCompletedEventHandler getRolesInfoCompleted;
        
        /// <remarks/>
        public event createSystemVariableCompletedEventHandler createSystemVariableCompleted;
        
        /// <remarks/>
        public event removeSystemPropertyCompletedEventHandler removeSystemPropertyCompleted;
        
        /// <remarks/>
        public event subscribeVideoAudioDefaultSettingCompletedEventHandler subscribeVideoAudioDefaultSettingCompleted;
        
        /// <remarks/>
        public event getTilerInfoCompletedEventHandler getTilerInfoCompleted;
        
        /// <remarks/>
        public event listOfAssociatedVideoSourcesCompletedEventHandler listOfAssociatedVideoSourcesCompleted;
        
        /// <remarks/>
        public event setLogoDecoratorDetailCompletedEventHandler setLogoDecoratorDetailCompleted;
        
        /// <remarks/>
        public event subscribeConfigurationsCompletedEventHandler subscribeConfigurationsCompleted;
        
        /// <remarks/>
        public event getApplicationWindowDetailCompletedEventHandler getApplicationWindowDetailCompleted;
        
        /// <remarks/>
        public event removeKeyboardShortcutSettingsCompletedEventHandler removeKeyboardShortcutSettingsCompleted;
        
        /// <remarks/>
        public event releaseLicensesCompletedEventHandler releaseLicensesCompleted;
        
        /// <remarks/>
        public event getUsedNoOfLicensesCompletedEventHandler getUsedNoOfLicensesCompleted;
        
        /// <remarks/>
        public event stopPublishingEventCompletedEventHandler stopPublishingEventCompleted;
        
        /// <remarks/>
        public event identifyNGPsCompletedEventHandler identifyNGPsCompleted;
        
        /// <remarks/>
        public event listOfAssociatedDisplaysWithSquidModeConfigsCompletedEventHandler listOfAssociatedDisplaysWithSquidModeConfigsCompleted;
        
        /// <remarks/>
        public event findRoleCompletedEventHandler findRoleCompleted;
        
        /// <remarks/>
        public event unsubscribeApplicationCompletedEventHandler unsubscribeApplicationCompleted;
        
        /// <remarks/>
        public event subscribeAllSourcesCompletedEventHandler subscribeAllSourcesCompleted;
        
        /// <remarks/>
        public event setConfigurationInfoCompletedEventHandler setConfigurationInfoCompleted;
        
        /// <remarks/>
        public event getStatusBorderDecoratorDetailCompletedEventHandler getStatusBorderDecoratorDetailCompleted;
        
        /// <remarks/>
        public event setStaticTextDecoratorDetailCompletedEventHandler setStaticTextDecoratorDetailCompleted;
        
        /// <remarks/>
        public event subscribeConfigurationPoolCompletedEventHandler subscribeConfigurationPoolCompleted;
        
        /// <remarks/>
        public event createSystemPropertyCompletedEventHandler createSystemPropertyCompleted;
        
        /// <remarks/>
        public event setDispletsInfo2CompletedEventHandler setDispletsInfo2Completed;
        
        /// <remarks/>
        public event subscribeAllConfigurationsCompletedEventHandler subscribeAllConfigurationsCompleted;
        
        /// <remarks/>
        public event updateVideoTemplateURLsCompletedEventHandler updateVideoTemplateURLsCompleted;
        
        /// <remarks/>
        public event getStatusLabelDecoratorDetailCompletedEventHandler getStatusLabelDecoratorDetailCompleted;
        
        /// <remarks/>
        public event subscribeDecoratorsCompletedEventHandler subscribeDecoratorsCompleted;
        
        /// <remarks/>
        public event listGridsCompletedEventHandler listGridsCompleted;
        
        /// <remarks/>
        public event unbindAllSystemPropertiesCompletedEventHandler unbindAllSystemPropertiesCompleted;
        
        /// <remarks/>
        public event getExternalWindowDetailCompletedEventHandler getExternalWindowDetailCompleted;
        
        /// <remarks/>
        public event getStatusImageDecoratorsDetailCompletedEventHandler getStatusImageDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event removeDecoratorsCompletedEventHandler removeDecoratorsCompleted;
        
        /// <remarks/>
        public event subscribeConfigurationCompletedEventHandler subscribeConfigurationCompleted;
        
        /// <remarks/>
        public event getVersionCompletedEventHandler getVersionCompleted;
        
        /// <remarks/>
        public event getDecoratorsCompletedEventHandler getDecoratorsCompleted;
        
        /// <remarks/>
        public event removeRoleCompletedEventHandler removeRoleCompleted;
        
        /// <remarks/>
        public event getLabelDecoratorDetailCompletedEventHandler getLabelDecoratorDetailCompleted;
        
        /// <remarks/>
        public event unsubscribeAllSystemPropertiesCompletedEventHandler unsubscribeAllSystemPropertiesCompleted;
        
        /// <remarks/>
        public event getExternalWindowsDetailCompletedEventHandler getExternalWindowsDetailCompleted;
        
        /// <remarks/>
        public event getVideoSourceDetailCompletedEventHandler getVideoSourceDetailCompleted;
        
        /// <remarks/>
        public event createPerspective2CompletedEventHandler createPerspective2Completed;
        
        /// <remarks/>
        public event getSnapshotInfoCompletedEventHandler getSnapshotInfoCompleted;
        
        /// <remarks/>
        public event setRoleInfoCompletedEventHandler setRoleInfoCompleted;
        
        /// <remarks/>
        public event sharePerspectiveWithStretchOnDisplay2CompletedEventHandler sharePerspectiveWithStretchOnDisplay2Completed;
        
        /// <remarks/>
        public event unsubscribeSystemVariablePoolCompletedEventHandler unsubscribeSystemVariablePoolCompleted;
        
        /// <remarks/>
        public event setSquidModeConfigurationsInfoCompletedEventHandler setSquidModeConfigurationsInfoCompleted;
        
        /// <remarks/>
        public event unsubscribeMessagePoolCompletedEventHandler unsubscribeMessagePoolCompleted;
        
        /// <remarks/>
        public event updateWindowsZOrderCompletedEventHandler updateWindowsZOrderCompleted;
        
        /// <remarks/>
        public event listUsersCompletedEventHandler listUsersCompleted;
        
        /// <remarks/>
        public event shareApplicationWithDefaultGeometryCompletedEventHandler shareApplicationWithDefaultGeometryCompleted;
        
        /// <remarks/>
        public event getImagesInfoCompletedEventHandler getImagesInfoCompleted;
        
        /// <remarks/>
        public event getLabelDecoratorsDetailCompletedEventHandler getLabelDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event unsubscribeVideoAudioDefaultSettingCompletedEventHandler unsubscribeVideoAudioDefaultSettingCompleted;
        
        /// <remarks/>
        public event selectSystemVariableInStaticTextDecoratorCompletedEventHandler selectSystemVariableInStaticTextDecoratorCompleted;
        
        /// <remarks/>
        public event openPerspectiveWithDefaultGeometryCompletedEventHandler openPerspectiveWithDefaultGeometryCompleted;
        
        /// <remarks/>
        public event getImageDecoratorsDetailCompletedEventHandler getImageDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event getSourcesInfoCompletedEventHandler getSourcesInfoCompleted;
        
        /// <remarks/>
        public event sendDecoratorToBackCompletedEventHandler sendDecoratorToBackCompleted;
        
        /// <remarks/>
        public event isSystemPropertyBindedCompletedEventHandler isSystemPropertyBindedCompleted;
        
        /// <remarks/>
        public event listAllTilersCompletedEventHandler listAllTilersCompleted;
        
        /// <remarks/>
        public event forceRemoveSourceCompletedEventHandler forceRemoveSourceCompleted;
        
        /// <remarks/>
        public event getAudioDecoratorsDetailCompletedEventHandler getAudioDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event subscribeAllSystemPropertiesCompletedEventHandler subscribeAllSystemPropertiesCompleted;
        
        /// <remarks/>
        public event subscribeMiscellaneousDefaultSettingCompletedEventHandler subscribeMiscellaneousDefaultSettingCompleted;
        
        /// <remarks/>
        public event getVersionInfoCompletedEventHandler getVersionInfoCompleted;
        
        /// <remarks/>
        public event getDateTimeDecoratorsDetailCompletedEventHandler getDateTimeDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event fetchTiling2CompletedEventHandler fetchTiling2Completed;
        
        /// <remarks/>
        public event createWebSourceCompletedEventHandler createWebSourceCompleted;
        
        /// <remarks/>
        public event getImageDecoratorsDetail2CompletedEventHandler getImageDecoratorsDetail2Completed;
        
        /// <remarks/>
        public event subscribeAllDispletsCompletedEventHandler subscribeAllDispletsCompleted;
        
        /// <remarks/>
        public event findUserCompletedEventHandler findUserCompleted;
        
        /// <remarks/>
        public event setWindowInfo3FromDACompletedEventHandler setWindowInfo3FromDACompleted;
        
        /// <remarks/>
        public event getPerspectivesInfo2CompletedEventHandler getPerspectivesInfo2Completed;
        
        /// <remarks/>
        public event reloadLicenseCompletedEventHandler reloadLicenseCompleted;
        
        /// <remarks/>
        public event removeConfigurationCompletedEventHandler removeConfigurationCompleted;
        
        /// <remarks/>
        public event createKeyboardShortcutDefaultSettingsCompletedEventHandler createKeyboardShortcutDefaultSettingsCompleted;
        
        /// <remarks/>
        public event startRestoreCompletedEventHandler startRestoreCompleted;
        
        /// <remarks/>
        public event unshareAllApplicationsFromDisplayCompletedEventHandler unshareAllApplicationsFromDisplayCompleted;
        
        /// <remarks/>
        public event setDateTimeDecoratorDetailCompletedEventHandler setDateTimeDecoratorDetailCompleted;
        
        /// <remarks/>
        public event copySourceCompletedEventHandler copySourceCompleted;
        
        /// <remarks/>
        public event forceRemoveApplicationCompletedEventHandler forceRemoveApplicationCompleted;
        
        /// <remarks/>
        public event deleteExternalWindowCompletedEventHandler deleteExternalWindowCompleted;
        
        /// <remarks/>
        public event getAllDisplaysPerspectivesCompletedEventHandler getAllDisplaysPerspectivesCompleted;
        
        /// <remarks/>
        public event getSourcesInfo2CompletedEventHandler getSourcesInfo2Completed;
        
        /// <remarks/>
        public event listDetailedPerspectiveCompletedEventHandler listDetailedPerspectiveCompleted;
        
        /// <remarks/>
        public event createSystemVariable2CompletedEventHandler createSystemVariable2Completed;
        
        /// <remarks/>
        public event subscribeApplicationCompletedEventHandler subscribeApplicationCompleted;
        
        /// <remarks/>
        public event removeSourceRoutingConfigCompletedEventHandler removeSourceRoutingConfigCompleted;
        
        /// <remarks/>
        public event getDisplayTotalWindowsCompletedEventHandler getDisplayTotalWindowsCompleted;
        
        /// <remarks/>
        public event getWebSourcesDetailCompletedEventHandler getWebSourcesDetailCompleted;
        
        /// <remarks/>
        public event findSourceCompletedEventHandler findSourceCompleted;
        
        /// <remarks/>
        public event createLogoDecoratorTemplate2CompletedEventHandler createLogoDecoratorTemplate2Completed;
        
        /// <remarks/>
        public event removeMessageCompletedEventHandler removeMessageCompleted;
        
        /// <remarks/>
        public event setPerspectivesInfo2CompletedEventHandler setPerspectivesInfo2Completed;
        
        /// <remarks/>
        public event setBorderDecoratorsDetailCompletedEventHandler setBorderDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event getPerspectivesDispletsCompletedEventHandler getPerspectivesDispletsCompleted;
        
        /// <remarks/>
        public event getAllDisplaysApplicationCompletedEventHandler getAllDisplaysApplicationCompleted;
        
        /// <remarks/>
        public event unsubscribeSourcePoolCompletedEventHandler unsubscribeSourcePoolCompleted;
        
        /// <remarks/>
        public event searchRolesCompletedEventHandler searchRolesCompleted;
        
        /// <remarks/>
        public event createPerspectiveWindowCompletedEventHandler createPerspectiveWindowCompleted;
        
        /// <remarks/>
        public event setPerspectiveInfo2CompletedEventHandler setPerspectiveInfo2Completed;
        
        /// <remarks/>
        public event setProVNCDefaultSettingInfoCompletedEventHandler setProVNCDefaultSettingInfoCompleted;
        
        /// <remarks/>
        public event setApplicationWindowDetailCompletedEventHandler setApplicationWindowDetailCompleted;
        
        /// <remarks/>
        public event unsubscribeAllDecoratorsCompletedEventHandler unsubscribeAllDecoratorsCompleted;
        
        /// <remarks/>
        public event createVideoSourceCompletedEventHandler createVideoSourceCompleted;
        
        /// <remarks/>
        public event setGroupInfoCompletedEventHandler setGroupInfoCompleted;
        
        /// <remarks/>
        public event getDispletInfoCompletedEventHandler getDispletInfoCompleted;
        
        /// <remarks/>
        public event unsubscribeDecoratorTemplatePoolCompletedEventHandler unsubscribeDecoratorTemplatePoolCompleted;
        
        /// <remarks/>
        public event subscribeAllDecoratorsCompletedEventHandler subscribeAllDecoratorsCompleted;
        
        /// <remarks/>
        public event getImageInfoCompletedEventHandler getImageInfoCompleted;
        
        /// <remarks/>
        public event subscribeSystemVariableCompletedEventHandler subscribeSystemVariableCompleted;
        
        /// <remarks/>
        public event unsubscribeDispletCompletedEventHandler unsubscribeDispletCompleted;
        
        /// <remarks/>
        public event searchConfigurationsCompletedEventHandler searchConfigurationsCompleted;
        
        /// <remarks/>
        public event setScreenScrapeSourcesDetail2CompletedEventHandler setScreenScrapeSourcesDetail2Completed;
        
        /// <remarks/>
        public event searchNGPsCompletedEventHandler searchNGPsCompleted;
        
        /// <remarks/>
        public event endSessionCompletedEventHandler endSessionCompleted;
        
        /// <remarks/>
        public event unsubscribeWindowsCompletedEventHandler unsubscribeWindowsCompleted;
        
        /// <remarks/>
        public event listRolesCompletedEventHandler listRolesCompleted;
        
        /// <remarks/>
        public event subscribeDecoratorCompletedEventHandler subscribeDecoratorCompleted;
        
        /// <remarks/>
        public event setStatusBorderDecoratorDetailCompletedEventHandler setStatusBorderDecoratorDetailCompleted;
        
        /// <remarks/>
        public event applySourceTemplateCompletedEventHandler applySourceTemplateCompleted;
        
        /// <remarks/>
        public event setSourcesInfoCompletedEventHandler setSourcesInfoCompleted;
        
        /// <remarks/>
        public event removeSystemVariableCompletedEventHandler removeSystemVariableCompleted;
        
        /// <remarks/>
        public event getConfigurationsInfoCompletedEventHandler getConfigurationsInfoCompleted;
        
        /// <remarks/>
        public event subscribeAllPerspectivesCompletedEventHandler subscribeAllPerspectivesCompleted;
        
        /// <remarks/>
        public event getSourceRoutingConfigInfoCompletedEventHandler getSourceRoutingConfigInfoCompleted;
        
        /// <remarks/>
        public event getPerspectivesInfoCompletedEventHandler getPerspectivesInfoCompleted;
        
        /// <remarks/>
        public event setTilersInfo2CompletedEventHandler setTilersInfo2Completed;
        
        /// <remarks/>
        public event saveTilingAsGridCompletedEventHandler saveTilingAsGridCompleted;
        
        /// <remarks/>
        public event findSystemPropertyByNameCompletedEventHandler findSystemPropertyByNameCompleted;
        
        /// <remarks/>
        public event openPerspectiveOnDisplayCompletedEventHandler openPerspectiveOnDisplayCompleted;
        
        /// <remarks/>
        public event setWindowsInfo3CompletedEventHandler setWindowsInfo3Completed;
        
        /// <remarks/>
        public event getLogoDecoratorDetailCompletedEventHandler getLogoDecoratorDetailCompleted;
        
        /// <remarks/>
        public event setWindowsInfo2CompletedEventHandler setWindowsInfo2Completed;
        
        /// <remarks/>
        public event listLocalesSupportedByNGPCompletedEventHandler listLocalesSupportedByNGPCompleted;
        
        /// <remarks/>
        public event unbindSystemPropertyCompletedEventHandler unbindSystemPropertyCompleted;
        
        /// <remarks/>
        public event findSystemPropertyCompletedEventHandler findSystemPropertyCompleted;
        
        /// <remarks/>
        public event bringDecoratorToFrontCompletedEventHandler bringDecoratorToFrontCompleted;
        
        /// <remarks/>
        public event removeDispletsCompletedEventHandler removeDispletsCompleted;
        
        /// <remarks/>
        public event bindSessionCompletedEventHandler bindSessionCompleted;
        
        /// <remarks/>
        public event findSystemVariableCompletedEventHandler findSystemVariableCompleted;
        
        /// <remarks/>
        public event unsubscribeSystemPropertyCompletedEventHandler unsubscribeSystemPropertyCompleted;
        
        /// <remarks/>
        public event getDispletsCompletedEventHandler getDispletsCompleted;
        
        /// <remarks/>
        public event copyDecoratorsCompletedEventHandler copyDecoratorsCompleted;
        
        /// <remarks/>
        public event listAllWindowsCompletedEventHandler listAllWindowsCompleted;
        
        /// <remarks/>
        public event searchGroupsCompletedEventHandler searchGroupsCompleted;
        
        /// <remarks/>
        public event subscribeAllSquidModeConfigurationsCompletedEventHandler subscribeAllSquidModeConfigurationsCompleted;
        
        /// <remarks/>
        public event getDecoratorInfoCompletedEventHandler getDecoratorInfoCompleted;
        
        /// <remarks/>
        public event listWindowsCompletedEventHandler listWindowsCompleted;
        
        /// <remarks/>
        public event getApplicationsInfoCompletedEventHandler getApplicationsInfoCompleted;
        
        /// <remarks/>
        public event unsubscribePerspectivePoolCompletedEventHandler unsubscribePerspectivePoolCompleted;
        
        /// <remarks/>
        public event setConfigurationsInfoCompletedEventHandler setConfigurationsInfoCompleted;
        
        /// <remarks/>
        public event createBorderDecoratorTemplateCompletedEventHandler createBorderDecoratorTemplateCompleted;
        
        /// <remarks/>
        public event addSourceRoutingConfigCompletedEventHandler addSourceRoutingConfigCompleted;
        
        /// <remarks/>
        public event removeUserCompletedEventHandler removeUserCompleted;
        
        /// <remarks/>
        public event setVideoSourcesDetailCompletedEventHandler setVideoSourcesDetailCompleted;
        
        /// <remarks/>
        public event getSourceInfo2CompletedEventHandler getSourceInfo2Completed;
        
        /// <remarks/>
        public event setSystemPropertyInfoCompletedEventHandler setSystemPropertyInfoCompleted;
        
        /// <remarks/>
        public event unsubscribeAllCompletedEventHandler unsubscribeAllCompleted;
        
        /// <remarks/>
        public event changeUserPasswordCompletedEventHandler changeUserPasswordCompleted;
        
        /// <remarks/>
        public event getGroupsInfoCompletedEventHandler getGroupsInfoCompleted;
        
        /// <remarks/>
        public event exportFileCompletedEventHandler exportFileCompleted;
        
        /// <remarks/>
        public event setExternalWindowDetailCompletedEventHandler setExternalWindowDetailCompleted;
        
        /// <remarks/>
        public event getSharedApplicationsCompletedEventHandler getSharedApplicationsCompleted;
        
        /// <remarks/>
        public event unsubscribeSourceCompletedEventHandler unsubscribeSourceCompleted;
        
        /// <remarks/>
        public event listAllSourceRoutingConfigsCompletedEventHandler listAllSourceRoutingConfigsCompleted;
        
        /// <remarks/>
        public event updateVideoTemplateURLCompletedEventHandler updateVideoTemplateURLCompleted;
        
        /// <remarks/>
        public event sendWindowBackwardCompletedEventHandler sendWindowBackwardCompleted;
        
        /// <remarks/>
        public event createStatusBorderDecoratorTemplateCompletedEventHandler createStatusBorderDecoratorTemplateCompleted;
        
        /// <remarks/>
        public event getSharedPerspectivesCompletedEventHandler getSharedPerspectivesCompleted;
        
        /// <remarks/>
        public event listSourcesCompletedEventHandler listSourcesCompleted;
        
        /// <remarks/>
        public event subscribeSourcePoolCompletedEventHandler subscribeSourcePoolCompleted;
        
        /// <remarks/>
        public event subscribeTilersCompletedEventHandler subscribeTilersCompleted;
        
        /// <remarks/>
        public event bindSystemPropertyCompletedEventHandler bindSystemPropertyCompleted;
        
        /// <remarks/>
        public event getSystemVariableInfo2CompletedEventHandler getSystemVariableInfo2Completed;
        
        /// <remarks/>
        public event setUserInfoCompletedEventHandler setUserInfoCompleted;
        
        /// <remarks/>
        public event createDisplay2CompletedEventHandler createDisplay2Completed;
        
        /// <remarks/>
        public event setDispletInfoCompletedEventHandler setDispletInfoCompleted;
        
        /// <remarks/>
        public event getConfigurationInfoCompletedEventHandler getConfigurationInfoCompleted;
        
        /// <remarks/>
        public event listAllDispletsCompletedEventHandler listAllDispletsCompleted;
        
        /// <remarks/>
        public event listDisplaysCompletedEventHandler listDisplaysCompleted;
        
        /// <remarks/>
        public event setSystemVariableInfoCompletedEventHandler setSystemVariableInfoCompleted;
        
        /// <remarks/>
        public event setScreenScrapeSourceDetail2CompletedEventHandler setScreenScrapeSourceDetail2Completed;
        
        /// <remarks/>
        public event getWindowInfo2CompletedEventHandler getWindowInfo2Completed;
        
        /// <remarks/>
        public event getWindowInfo3CompletedEventHandler getWindowInfo3Completed;
        
        /// <remarks/>
        public event createWebSource2CompletedEventHandler createWebSource2Completed;
        
        /// <remarks/>
        public event setImageDecoratorDetailCompletedEventHandler setImageDecoratorDetailCompleted;
        
        /// <remarks/>
        public event saveSnapshotCompletedEventHandler saveSnapshotCompleted;
        
        /// <remarks/>
        public event setVideoAndAudioDefaultSettingInfoCompletedEventHandler setVideoAndAudioDefaultSettingInfoCompleted;
        
        /// <remarks/>
        public event setSourceInfoCompletedEventHandler setSourceInfoCompleted;
        
        /// <remarks/>
        public event forceRemoveRoleCompletedEventHandler forceRemoveRoleCompleted;
        
        /// <remarks/>
        public event openPerspectiveOnDisplay2CompletedEventHandler openPerspectiveOnDisplay2Completed;
        
        /// <remarks/>
        public event getApplicationsCompletedEventHandler getApplicationsCompleted;
        
        /// <remarks/>
        public event getStaticTextDecoratorsDetailCompletedEventHandler getStaticTextDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event listAllRolesCompletedEventHandler listAllRolesCompleted;
        
        /// <remarks/>
        public event getDisplayInfoCompletedEventHandler getDisplayInfoCompleted;
        
        /// <remarks/>
        public event saveAsUserTilingInPerspective2CompletedEventHandler saveAsUserTilingInPerspective2Completed;
        
        /// <remarks/>
        public event listDisplaysByUserNameCompletedEventHandler listDisplaysByUserNameCompleted;
        
        /// <remarks/>
        public event loginSystemUserCompletedEventHandler loginSystemUserCompleted;
        
        /// <remarks/>
        public event setSystemPropertiesInfoCompletedEventHandler setSystemPropertiesInfoCompleted;
        
        /// <remarks/>
        public event createAudioDecoratorTemplateCompletedEventHandler createAudioDecoratorTemplateCompleted;
        
        /// <remarks/>
        public event bringWindowToFrontCompletedEventHandler bringWindowToFrontCompleted;
        
        /// <remarks/>
        public event forceRemoveTilerCompletedEventHandler forceRemoveTilerCompleted;
        
        /// <remarks/>
        public event getModuleInfoCompletedEventHandler getModuleInfoCompleted;
        
        /// <remarks/>
        public event saveAsDispletTemplateCompletedEventHandler saveAsDispletTemplateCompleted;
        
        /// <remarks/>
        public event setWindowsInfoCompletedEventHandler setWindowsInfoCompleted;
        
        /// <remarks/>
        public event listOfSquidModeConfigsCompletedEventHandler listOfSquidModeConfigsCompleted;
        
        /// <remarks/>
        public event subscribeMessagePoolCompletedEventHandler subscribeMessagePoolCompleted;
        
        /// <remarks/>
        public event setPerspectiveWindowsDetailCompletedEventHandler setPerspectiveWindowsDetailCompleted;
        
        /// <remarks/>
        public event createApplicationCompletedEventHandler createApplicationCompleted;
        
        /// <remarks/>
        public event saveAsTilingInDisplayCompletedEventHandler saveAsTilingInDisplayCompleted;
        
        /// <remarks/>
        public event setSourcesInfo2CompletedEventHandler setSourcesInfo2Completed;
        
        /// <remarks/>
        public event createUserCompletedEventHandler createUserCompleted;
        
        /// <remarks/>
        public event unsubscribeDisplayCompletedEventHandler unsubscribeDisplayCompleted;
        
        /// <remarks/>
        public event setGroupsInfoCompletedEventHandler setGroupsInfoCompleted;
        
        /// <remarks/>
        public event subscribeDisplaysCompletedEventHandler subscribeDisplaysCompleted;
        
        /// <remarks/>
        public event shareApplicationOnDisplayCompletedEventHandler shareApplicationOnDisplayCompleted;
        
        /// <remarks/>
        public event getUserInfoCompletedEventHandler getUserInfoCompleted;
        
        /// <remarks/>
        public event unsharePerspectiveFromDisplayCompletedEventHandler unsharePerspectiveFromDisplayCompleted;
        
        /// <remarks/>
        public event getImageDecoratorDetail2CompletedEventHandler getImageDecoratorDetail2Completed;
        
        /// <remarks/>
        public event cleanupConfigurationCompletedEventHandler cleanupConfigurationCompleted;
        
        /// <remarks/>
        public event getMGSInfoCompletedEventHandler getMGSInfoCompleted;
        
        /// <remarks/>
        public event getDisplayWindowsCompletedEventHandler getDisplayWindowsCompleted;
        
        /// <remarks/>
        public event setImageDecoratorsDetailCompletedEventHandler setImageDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event subscribeSidebarDefaultSettingCompletedEventHandler subscribeSidebarDefaultSettingCompleted;
        
        /// <remarks/>
        public event partialImportCompletedEventHandler partialImportCompleted;
        
        /// <remarks/>
        public event unsubscribeAllDisplaysCompletedEventHandler unsubscribeAllDisplaysCompleted;
        
        /// <remarks/>
        public event forceRemoveSystemVariableCompletedEventHandler forceRemoveSystemVariableCompleted;
        
        /// <remarks/>
        public event unsubscribeAllSourcesCompletedEventHandler unsubscribeAllSourcesCompleted;
        
        /// <remarks/>
        public event unsubscribeAllTilersCompletedEventHandler unsubscribeAllTilersCompleted;
        
        /// <remarks/>
        public event unsubscribeTilerCompletedEventHandler unsubscribeTilerCompleted;
        
        /// <remarks/>
        public event getDispletsInfo2CompletedEventHandler getDispletsInfo2Completed;
        
        /// <remarks/>
        public event removeVideoTemplateURLCompletedEventHandler removeVideoTemplateURLCompleted;
        
        /// <remarks/>
        public event subscribeSystemPropertyCompletedEventHandler subscribeSystemPropertyCompleted;
        
        /// <remarks/>
        public event shareApplicationOnDisplay2CompletedEventHandler shareApplicationOnDisplay2Completed;
        
        /// <remarks/>
        public event getStatusLabelDecoratorsDetailCompletedEventHandler getStatusLabelDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event removeSnapshotCompletedEventHandler removeSnapshotCompleted;
        
        /// <remarks/>
        public event setSnapshotsInfoCompletedEventHandler setSnapshotsInfoCompleted;
        
        /// <remarks/>
        public event listAllGroupsCompletedEventHandler listAllGroupsCompleted;
        
        /// <remarks/>
        public event createGroupCompletedEventHandler createGroupCompleted;
        
        /// <remarks/>
        public event listAllDecoratorsCompletedEventHandler listAllDecoratorsCompleted;
        
        /// <remarks/>
        public event findBindingsCompletedEventHandler findBindingsCompleted;
        
        /// <remarks/>
        public event getProVNCDefaultSettingInfoCompletedEventHandler getProVNCDefaultSettingInfoCompleted;
        
        /// <remarks/>
        public event searchGridsCompletedEventHandler searchGridsCompleted;
        
        /// <remarks/>
        public event markRestoreFinishedCompletedEventHandler markRestoreFinishedCompleted;
        
        /// <remarks/>
        public event createStaticTextDecoratorTemplateCompletedEventHandler createStaticTextDecoratorTemplateCompleted;
        
        /// <remarks/>
        public event getBorderDecoratorDetailCompletedEventHandler getBorderDecoratorDetailCompleted;
        
        /// <remarks/>
        public event listOfAssociatedVDSPerspectivesCompletedEventHandler listOfAssociatedVDSPerspectivesCompleted;
        
        /// <remarks/>
        public event unbindCompletedEventHandler unbindCompleted;
        
        /// <remarks/>
        public event subscribeSystemCompletedEventHandler subscribeSystemCompleted;
        
        /// <remarks/>
        public event getMessagesInfoCompletedEventHandler getMessagesInfoCompleted;
        
        /// <remarks/>
        public event unsubscribeAllConfigurationsCompletedEventHandler unsubscribeAllConfigurationsCompleted;
        
        /// <remarks/>
        public event createDisplayModulesCompletedEventHandler createDisplayModulesCompleted;
        
        /// <remarks/>
        public event getSquidModeConfigurationInfoCompletedEventHandler getSquidModeConfigurationInfoCompleted;
        
        /// <remarks/>
        public event setPerspectiveWindowDetailCompletedEventHandler setPerspectiveWindowDetailCompleted;
        
        /// <remarks/>
        public event getGeneratedPerspectiveNameCompletedEventHandler getGeneratedPerspectiveNameCompleted;
        
        /// <remarks/>
        public event setStatusImageDecoratorsDetailCompletedEventHandler setStatusImageDecoratorsDetailCompleted;
        
        /// <remarks/>
        public event unshareAllPerspectivesFromDisplayCompletedEventHandler unshareAllPerspectivesFromDisplayCompleted;
        
        /// <remarks/>
        public event subscribeSquidModeConfigurationCompletedEventHandler subscribeSquidModeConfigurationCompleted;
        
        /// <remarks/>
        public event getSystemVariablesInfoCompletedEventHandler getSystemVariablesInfoCompleted;
        
        /// <remarks/>
        public event setWebSourcesDetailCompletedEventHandler setWebSourcesDetailCompleted;
        
        /// <remarks/>
        public event subscribeApplicationsCompletedEventHandler subscribeApplicationsCompleted;
        
        /// <remarks/>
        public event unsubscribeConfigurationPoolCompletedEventHandler unsubscribeConfigurationPoolCompleted;
        
        /// <remarks/>
        public event subscribeAllApplicationsCompletedEventHandler subscribeAllApplicationsCompleted;
        
        /// <remarks/>
        public event restoreCompletedEventHandler restoreCompleted;
        
        /// <remarks/>
        public event createSourceNameDecoratorTemplateCompletedEventHandler createSourceNameDecoratorTemplateCompleted;
        
        /// <remarks/>
        public event searchPerspectivesCompletedEventHandler searchPerspectivesCompleted;
        
        /// <remarks/>
        public event getKeyboardShortcutDefaultSettingsInfoCompletedEventHandler getKeyboardShortcutDefaultSettingsInfoCompleted;
        
        /// <remarks/>
        public event applyRoleToRecourcesCompletedEventHandler applyRoleToRecourcesCompleted;
        
        /// <remarks/>
        public event getScreenScrapeSourcesDetailCompletedEventHandler getScreenScrapeSourcesDetailCompleted;
        
        /// <remarks/>
        public event searchDecoratorsCompletedEventHandler searchDecoratorsCompleted;
        
        /// <remarks/>
        public event bringDecoratorForwardCompletedEventHandler bringDecoratorForwardCompleted;
        
        /// <remarks/>
        public event setPerspectivesInfoCompletedEventHandler setPerspectivesInfoCompleted;
        
        /// <remarks/>
        public event addVideoTemplateURLCompletedEventHandler addVideoTemplateURLCompleted;
        
        /// <remarks/>
        public event copyTilersCompletedEventHandler copyTilersCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("idList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, NestingLevel=1)]
        public objectId[][] getDisplaysWindows(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, bool arg2) {
            object[] results = this.Invoke("getDisplaysWindows", new object[] {
                        arg0,
                        arg1,
                        arg2});
            return ((objectId[][])(results[0]));
        }

        /// <remarks/>
        public void getDisplaysWindowsAsync(sessionId arg0, objectId[] arg1, bool arg2) {
            this.getDisplaysWindowsAsync(arg0, arg1, arg2, null);
        }

        /// <remarks/>
        public void getDisplaysWindowsAsync(sessionId arg0, objectId[] arg1, bool arg2, object userState) {
            if ((this.getDisplaysWindowsOperationCompleted == null)) {
                this.getDisplaysWindowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDisplaysWindowsOperationCompleted);
            }
            this.InvokeAsync("getDisplaysWindows", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.getDisplaysWindowsOperationCompleted, userState);
        }

        private void OngetDisplaysWindowsOperationCompleted(object arg) {
            if ((this.getDisplaysWindowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDisplaysWindowsCompleted(this, new getDisplaysWindowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<bool>[] forceRemovePerspectives(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
            object[] results = this.Invoke("forceRemovePerspectives", new object[] {
                        arg0,
                        arg1});
            return ((System.Nullable<bool>[])(results[0]));
        }

        /// <remarks/>
        public void forceRemovePerspectivesAsync(sessionId arg0, objectId[] arg1) {
            this.forceRemovePerspectivesAsync(arg0, arg1, null);
        }

        /// <remarks/>
        public void forceRemovePerspectivesAsync(sessionId arg0, objectId[] arg1, object userState) {
            if ((this.forceRemovePerspectivesOperationCompleted == null)) {
                this.forceRemovePerspectivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforceRemovePerspectivesOperationCompleted);
            }
            this.InvokeAsync("forceRemovePerspectives", new object[] {
                        arg0,
                        arg1}, this.forceRemovePerspectivesOperationCompleted, userState);
        }

        private void OnforceRemovePerspectivesOperationCompleted(object arg) {
            if ((this.forceRemovePerspectivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.forceRemovePerspectivesCompleted(this, new forceRemovePerspectivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public userInfo[] listUsersInfo(sessionId arg0) {
            object[] results = this.Invoke("listUsersInfo", new object[] {
                        arg0});
            return ((userInfo[])(results[0]));
        }

        /// <remarks/>
        public void listUsersInfoAsync(sessionId arg0) {
            this.listUsersInfoAsync(arg0, null);
        }

        /// <remarks/>
        public void listUsersInfoAsync(sessionId arg0, object userState) {
            if ((this.listUsersInfoOperationCompleted == null)) {
                this.listUsersInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistUsersInfoOperationCompleted);
            }
            this.InvokeAsync("listUsersInfo", new object[] {
                        arg0}, this.listUsersInfoOperationCompleted, userState);
        }
    }
}

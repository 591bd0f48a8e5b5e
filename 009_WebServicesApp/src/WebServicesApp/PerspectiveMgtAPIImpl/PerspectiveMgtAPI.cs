namespace WebServicesApp.PerspectiveMgtAPIImpl {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PerspectiveMgtAPISoapBinding", Namespace="http://openapi.cms.barco.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dimension2D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(point2D))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(rectangularShape))]
    public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public PerspectiveMgtAPI() {
            this.Url = global::WebServicesApp.Properties.Settings.Default.WebServicesApp_PerspectiveMgtAPIImpl_PerspectiveMgtAPI;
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

        /// <remarks/>
        public event getDisplaysWindowsCompletedEventHandler getDisplaysWindowsCompleted;

        /// <remarks/>
        public event forceRemovePerspectivesCompletedEventHandler forceRemovePerspectivesCompleted;

        /// <remarks/>
        public event listUsersInfoCompletedEventHandler listUsersInfoCompleted;

        /// <remarks/>
        public event unsubscribeSourcesCompletedEventHandler unsubscribeSourcesCompleted;

        /// <remarks/>
        public event findDisplayByComputerNameCompletedEventHandler findDisplayByComputerNameCompleted;

        /// <remarks/>
        public event subscribeAllWindowsCompletedEventHandler subscribeAllWindowsCompleted;

        /// <remarks/>
        public event createLogoDecoratorTemplateCompletedEventHandler createLogoDecoratorTemplateCompleted;

        /// <remarks/>
        public event listAllNGPsCompletedEventHandler listAllNGPsCompleted;

        /// <remarks/>
        public event findGroupCompletedEventHandler findGroupCompleted;

        /// <remarks/>
        public event getBorderDecoratorsDetailCompletedEventHandler getBorderDecoratorsDetailCompleted;

        /// <remarks/>
        public event getDispletsDecoratorsCompletedEventHandler getDispletsDecoratorsCompleted;

        /// <remarks/>
        public event setSystemVariableInfo2CompletedEventHandler setSystemVariableInfo2Completed;

        /// <remarks/>
        public event bringDispletsToFrontCompletedEventHandler bringDispletsToFrontCompleted;

        /// <remarks/>
        public event bindCompletedEventHandler bindCompleted;

        /// <remarks/>
        public event getPerspectiveWindowsDetailCompletedEventHandler getPerspectiveWindowsDetailCompleted;

        /// <remarks/>
        public event getEventsCompletedEventHandler getEventsCompleted;

        /// <remarks/>
        public event createDateTimeDecoratorTemplateCompletedEventHandler createDateTimeDecoratorTemplateCompleted;

        /// <remarks/>
        public event copyTilerCompletedEventHandler copyTilerCompleted;

        /// <remarks/>
        public event setApplicationsInfoCompletedEventHandler setApplicationsInfoCompleted;

        /// <remarks/>
        public event getDecoratorsInfoCompletedEventHandler getDecoratorsInfoCompleted;

        /// <remarks/>
        public event sendDispletToBackCompletedEventHandler sendDispletToBackCompleted;

        /// <remarks/>
        public event getDisplayInfo2CompletedEventHandler getDisplayInfo2Completed;

        /// <remarks/>
        public event getDisplayInfo3CompletedEventHandler getDisplayInfo3Completed;

        /// <remarks/>
        public event forceRemoveSourcesCompletedEventHandler forceRemoveSourcesCompleted;

        /// <remarks/>
        public event bringWindowForwardCompletedEventHandler bringWindowForwardCompleted;

        /// <remarks/>
        public event findPerspectiveCompletedEventHandler findPerspectiveCompleted;

        /// <remarks/>
        public event copyDecoratorCompletedEventHandler copyDecoratorCompleted;

        /// <remarks/>
        public event getVideoSourcesDetailCompletedEventHandler getVideoSourcesDetailCompleted;

        /// <remarks/>
        public event listofAssociatedSnapshotsCompletedEventHandler listofAssociatedSnapshotsCompleted;

        /// <remarks/>
        public event removeSourcesCompletedEventHandler removeSourcesCompleted;

        /// <remarks/>
        public event setScreenScrapeSourceDetailCompletedEventHandler setScreenScrapeSourceDetailCompleted;

        /// <remarks/>
        public event forceRemoveApplicationsCompletedEventHandler forceRemoveApplicationsCompleted;

        /// <remarks/>
        public event setTilersInfoCompletedEventHandler setTilersInfoCompleted;

        /// <remarks/>
        public event getStatusBorderDecoratorsDetailCompletedEventHandler getStatusBorderDecoratorsDetailCompleted;

        /// <remarks/>
        public event saveAsTilingInPerspectiveCompletedEventHandler saveAsTilingInPerspectiveCompleted;

        /// <remarks/>
        public event removeDecoratorTemplateCompletedEventHandler removeDecoratorTemplateCompleted;

        /// <remarks/>
        public event setDispletsInfoCompletedEventHandler setDispletsInfoCompleted;

        /// <remarks/>
        public event setBorderDecoratorDetailCompletedEventHandler setBorderDecoratorDetailCompleted;

        /// <remarks/>
        public event updateTilerForPerspectiveCompletedEventHandler updateTilerForPerspectiveCompleted;

        /// <remarks/>
        public event unsubscribeProVNCDefaultSettingCompletedEventHandler unsubscribeProVNCDefaultSettingCompleted;

        /// <remarks/>
        public event getSourceSignalDetailCompletedEventHandler getSourceSignalDetailCompleted;

        /// <remarks/>
        public event setSourceTemplateCompletedEventHandler setSourceTemplateCompleted;

        /// <remarks/>
        public event unsubscribeAllPerspectivesCompletedEventHandler unsubscribeAllPerspectivesCompleted;

        /// <remarks/>
        public event saveAsPerspectiveCompletedEventHandler saveAsPerspectiveCompleted;

        /// <remarks/>
        public event setStatusBorderDecoratorsDetailCompletedEventHandler setStatusBorderDecoratorsDetailCompleted;

        /// <remarks/>
        public event getModulesInfoCompletedEventHandler getModulesInfoCompleted;

        /// <remarks/>
        public event subscribeDisplayCompletedEventHandler subscribeDisplayCompleted;

        /// <remarks/>
        public event getTilerInfo2CompletedEventHandler getTilerInfo2Completed;

        /// <remarks/>
        public event listSourceRoutingResolutionTypeCompletedEventHandler listSourceRoutingResolutionTypeCompleted;

        /// <remarks/>
        public event listSourceRoutingConfigsCompletedEventHandler listSourceRoutingConfigsCompleted;

        /// <remarks/>
        public event searchDisplaysCompletedEventHandler searchDisplaysCompleted;

        /// <remarks/>
        public event unsubscribeAllApplicationsCompletedEventHandler unsubscribeAllApplicationsCompleted;

        /// <remarks/>
        public event createExternalWindowCompletedEventHandler createExternalWindowCompleted;

        /// <remarks/>
        public event getSystemPropertyInfoCompletedEventHandler getSystemPropertyInfoCompleted;

        /// <remarks/>
        public event getWindowsInfo3CompletedEventHandler getWindowsInfo3Completed;

        /// <remarks/>
        public event applyDecoratorToDispletCompletedEventHandler applyDecoratorToDispletCompleted;

        /// <remarks/>
        public event setSourceDimensionCompletedEventHandler setSourceDimensionCompleted;

        /// <remarks/>
        public event getRoleInfoCompletedEventHandler getRoleInfoCompleted;

        /// <remarks/>
        public event findTilerCompletedEventHandler findTilerCompleted;

        /// <remarks/>
        public event unsubscribeSquidModeConfigurationCompletedEventHandler unsubscribeSquidModeConfigurationCompleted;

        /// <remarks/>
        public event subscribePerspectiveCompletedEventHandler subscribePerspectiveCompleted;

        /// <remarks/>
        public event subscribeWindowCompletedEventHandler subscribeWindowCompleted;

        /// <remarks/>
        public event getWindowsInfo2CompletedEventHandler getWindowsInfo2Completed;

        /// <remarks/>
        public event createStatusImageDecoratorTemplateCompletedEventHandler createStatusImageDecoratorTemplateCompleted;

        /// <remarks/>
        public event saveAsUserTilingInDisplayCompletedEventHandler saveAsUserTilingInDisplayCompleted;

        /// <remarks/>
        public event bindAllSystemPropertiesCompletedEventHandler bindAllSystemPropertiesCompleted;

        /// <remarks/>
        public event getActiveRolesCompletedEventHandler getActiveRolesCompleted;

        /// <remarks/>
        public event unsubscribeDisplaysCompletedEventHandler unsubscribeDisplaysCompleted;

        /// <remarks/>
        public event setWindowInfo2CompletedEventHandler setWindowInfo2Completed;

        /// <remarks/>
        public event setDispletInfo2CompletedEventHandler setDispletInfo2Completed;

        /// <remarks/>
        public event setWindowInfo3CompletedEventHandler setWindowInfo3Completed;

        /// <remarks/>
        public event saveAsUserTilingInDisplay2CompletedEventHandler saveAsUserTilingInDisplay2Completed;

        /// <remarks/>
        public event setDecoratorsInfoCompletedEventHandler setDecoratorsInfoCompleted;

        /// <remarks/>
        public event createStatusImageDecoratorTemplate2CompletedEventHandler createStatusImageDecoratorTemplate2Completed;

        /// <remarks/>
        public event subscribeTilerPoolCompletedEventHandler subscribeTilerPoolCompleted;

        /// <remarks/>
        public event copyRoleCompletedEventHandler copyRoleCompleted;

        /// <remarks/>
        public event removeDisplayByNameCompletedEventHandler removeDisplayByNameCompleted;

        /// <remarks/>
        public event listAllMGSCompletedEventHandler listAllMGSCompleted;

        /// <remarks/>
        public event setAudioDecoratorDetailCompletedEventHandler setAudioDecoratorDetailCompleted;

        /// <remarks/>
        public event copyGroupCompletedEventHandler copyGroupCompleted;

        /// <remarks/>
        public event getWindowsInfoCompletedEventHandler getWindowsInfoCompleted;

        /// <remarks/>
        public event importFileCompletedEventHandler importFileCompleted;

        /// <remarks/>
        public event unsubscribeSystemVariablesCompletedEventHandler unsubscribeSystemVariablesCompleted;

        /// <remarks/>
        public event setAudioDecoratorsDetailCompletedEventHandler setAudioDecoratorsDetailCompleted;

        /// <remarks/>
        public event forceRemoveGroupsCompletedEventHandler forceRemoveGroupsCompleted;

        /// <remarks/>
        public event isRestoreFinishedCompletedEventHandler isRestoreFinishedCompleted;

        /// <remarks/>
        public event setTilerInfo2CompletedEventHandler setTilerInfo2Completed;

        /// <remarks/>
        public event unsubscribeSquidModeConfigurationsCompletedEventHandler unsubscribeSquidModeConfigurationsCompleted;

        /// <remarks/>
        public event findNGPCompletedEventHandler findNGPCompleted;

        /// <remarks/>
        public event createDisplayModuleCompletedEventHandler createDisplayModuleCompleted;

        /// <remarks/>
        public event subscribeAllCompletedEventHandler subscribeAllCompleted;

        /// <remarks/>
        public event loadDefaultSnapshotCompletedEventHandler loadDefaultSnapshotCompleted;

        /// <remarks/>
        public event getNGPInfoCompletedEventHandler getNGPInfoCompleted;

        /// <remarks/>
        public event removeTilerCompletedEventHandler removeTilerCompleted;

        /// <remarks/>
        public event getPerspectiveWindowDetailCompletedEventHandler getPerspectiveWindowDetailCompleted;

        /// <remarks/>
        public event subscribeSystemVariablePoolCompletedEventHandler subscribeSystemVariablePoolCompleted;

        /// <remarks/>
        public event subscribeProVNCDefaultSettingCompletedEventHandler subscribeProVNCDefaultSettingCompleted;

        /// <remarks/>
        public event findMGSCompletedEventHandler findMGSCompleted;

        /// <remarks/>
        public event getStaticTextDecoratorDetailCompletedEventHandler getStaticTextDecoratorDetailCompleted;

        /// <remarks/>
        public event subscribeTilerCompletedEventHandler subscribeTilerCompleted;

        /// <remarks/>
        public event forceRemoveUserCompletedEventHandler forceRemoveUserCompleted;

        /// <remarks/>
        public event getUsersInfoCompletedEventHandler getUsersInfoCompleted;

        /// <remarks/>
        public event getTilersInfo2CompletedEventHandler getTilersInfo2Completed;

        /// <remarks/>
        public event copyPerspectiveCompletedEventHandler copyPerspectiveCompleted;

        /// <remarks/>
        public event setStatusLabelDecoratorDetailCompletedEventHandler setStatusLabelDecoratorDetailCompleted;

        /// <remarks/>
        public event setSidebarDefaultSettingInfoCompletedEventHandler setSidebarDefaultSettingInfoCompleted;

        /// <remarks/>
        public event subscribePerspectivesCompletedEventHandler subscribePerspectivesCompleted;

        /// <remarks/>
        public event forceRemovePerspectiveCompletedEventHandler forceRemovePerspectiveCompleted;

        /// <remarks/>
        public event listAllUsersCompletedEventHandler listAllUsersCompleted;

        /// <remarks/>
        public event listOfAssociatedSnapshotsWithTilerCompletedEventHandler listOfAssociatedSnapshotsWithTilerCompleted;

        /// <remarks/>
        public event copyGroupsCompletedEventHandler copyGroupsCompleted;

        /// <remarks/>
        public event subscribeAllTilersCompletedEventHandler subscribeAllTilersCompleted;

        /// <remarks/>
        public event getSourceInfoCompletedEventHandler getSourceInfoCompleted;

        /// <remarks/>
        public event listOfAssociatedPerspectivesCompletedEventHandler listOfAssociatedPerspectivesCompleted;

        /// <remarks/>
        public event unsubscribeAllWindowsCompletedEventHandler unsubscribeAllWindowsCompleted;

        /// <remarks/>
        public event setDisplayInfoCompletedEventHandler setDisplayInfoCompleted;

        /// <remarks/>
        public event copyDisplaysCompletedEventHandler copyDisplaysCompleted;

        /// <remarks/>
        public event listOfAssociatedDisplaysWithTilerCompletedEventHandler listOfAssociatedDisplaysWithTilerCompleted;

        /// <remarks/>
        public event searchSystemVariableByTypeCompletedEventHandler searchSystemVariableByTypeCompleted;

        /// <remarks/>
        public event getApplicationWindowsDetailCompletedEventHandler getApplicationWindowsDetailCompleted;

        /// <remarks/>
        public event subscribeDispletCompletedEventHandler subscribeDispletCompleted;

        /// <remarks/>
        public event subscribePerspectivePoolCompletedEventHandler subscribePerspectivePoolCompleted;

        /// <remarks/>
        public event getNGPsInfoCompletedEventHandler getNGPsInfoCompleted;

        /// <remarks/>
        public event unbindAllSystemVariablesCompletedEventHandler unbindAllSystemVariablesCompleted;

        /// <remarks/>
        public event getLicenseInfoCompletedEventHandler getLicenseInfoCompleted;

        /// <remarks/>
        public event listAllPerspectivesCompletedEventHandler listAllPerspectivesCompleted;

        /// <remarks/>
        public event createDisplet2CompletedEventHandler createDisplet2Completed;

        /// <remarks/>
        public event setLicenseInfoCompletedEventHandler setLicenseInfoCompleted;

        /// <remarks/>
        public event backupToConfigCompletedEventHandler backupToConfigCompleted;

        /// <remarks/>
        public event setImageDecoratorsDetail2CompletedEventHandler setImageDecoratorsDetail2Completed;

        /// <remarks/>
        public event getScreenScrapeSourcesDetail2CompletedEventHandler getScreenScrapeSourcesDetail2Completed;

        /// <remarks/>
        public event removeApplicationsFromDisplayCompletedEventHandler removeApplicationsFromDisplayCompleted;

        /// <remarks/>
        public event setSourceOffsetCompletedEventHandler setSourceOffsetCompleted;

        /// <remarks/>
        public event getKeyboardShortcutsDefaultSettingsInfoCompletedEventHandler getKeyboardShortcutsDefaultSettingsInfoCompleted;

        /// <remarks/>
        public event partialRestoreCompletedEventHandler partialRestoreCompleted;

        /// <remarks/>
        public event listConfigurationsCompletedEventHandler listConfigurationsCompleted;

        /// <remarks/>
        public event createScreenScrapeSourceCompletedEventHandler createScreenScrapeSourceCompleted;

        /// <remarks/>
        public event sharePerspectiveOnDisplay2CompletedEventHandler sharePerspectiveOnDisplay2Completed;

        /// <remarks/>
        public event bindAllSystemVariablesCompletedEventHandler bindAllSystemVariablesCompleted;

        /// <remarks/>
        public event subscribeAllDisplaysCompletedEventHandler subscribeAllDisplaysCompleted;

        /// <remarks/>
        public event copySourcesCompletedEventHandler copySourcesCompleted;

        /// <remarks/>
        public event getSourceNameDecoratorDetailCompletedEventHandler getSourceNameDecoratorDetailCompleted;

        /// <remarks/>
        public event getTilersInfoCompletedEventHandler getTilersInfoCompleted;

        /// <remarks/>
        public event getSourceNameDecoratorsDetailCompletedEventHandler getSourceNameDecoratorsDetailCompleted;

        /// <remarks/>
        public event subscribeSystemPropertyPoolCompletedEventHandler subscribeSystemPropertyPoolCompleted;

        /// <remarks/>
        public event listAllSourcesCompletedEventHandler listAllSourcesCompleted;

        /// <remarks/>
        public event getSidebarDefaultSettingInfoCompletedEventHandler getSidebarDefaultSettingInfoCompleted;

        /// <remarks/>
        public event unsubscribeApplicationsCompletedEventHandler unsubscribeApplicationsCompleted;

        /// <remarks/>
        public event createVideoSource2CompletedEventHandler createVideoSource2Completed;

        /// <remarks/>
        public event setLogoDecoratorsDetailCompletedEventHandler setLogoDecoratorsDetailCompleted;

        /// <remarks/>
        public event getDateTimeDecoratorDetailCompletedEventHandler getDateTimeDecoratorDetailCompleted;

        /// <remarks/>
        public event subscribeAllSnapshotsCompletedEventHandler subscribeAllSnapshotsCompleted;

        /// <remarks/>
        public event unsubscribeSystemVariableCompletedEventHandler unsubscribeSystemVariableCompleted;

        /// <remarks/>
        public event createObjectCompletedEventHandler createObjectCompleted;

        /// <remarks/>
        public event unshareApplicationFromDisplayCompletedEventHandler unshareApplicationFromDisplayCompleted;

        /// <remarks/>
        public event getDisplaysSnapshotsCompletedEventHandler getDisplaysSnapshotsCompleted;

        /// <remarks/>
        public event listSystemVariablesCompletedEventHandler listSystemVariablesCompleted;

        /// <remarks/>
        public event subscribeDisplayPoolCompletedEventHandler subscribeDisplayPoolCompleted;

        /// <remarks/>
        public event findSystemVariableByPropertyNameCompletedEventHandler findSystemVariableByPropertyNameCompleted;

        /// <remarks/>
        public event setStatusImageDecoratorDetailCompletedEventHandler setStatusImageDecoratorDetailCompleted;

        /// <remarks/>
        public event subscribeSourcesCompletedEventHandler subscribeSourcesCompleted;

        /// <remarks/>
        public event getDisplaysInfoCompletedEventHandler getDisplaysInfoCompleted;

        /// <remarks/>
        public event getDisplayAllExternalWindowsCompletedEventHandler getDisplayAllExternalWindowsCompleted;

        /// <remarks/>
        public event sendWindowToBackCompletedEventHandler sendWindowToBackCompleted;

        /// <remarks/>
        public event setLabelDecoratorsDetailCompletedEventHandler setLabelDecoratorsDetailCompleted;

        /// <remarks/>
        public event backupCompletedEventHandler backupCompleted;

        /// <remarks/>
        public event setImageInfoCompletedEventHandler setImageInfoCompleted;

        /// <remarks/>
        public event getWebSourceDetailCompletedEventHandler getWebSourceDetailCompleted;

        /// <remarks/>
        public event listMessagesCompletedEventHandler listMessagesCompleted;

        /// <remarks/>
        public event searchSourcesCompletedEventHandler searchSourcesCompleted;

        /// <remarks/>
        public event unsubscribeDecoratorsCompletedEventHandler unsubscribeDecoratorsCompleted;

        /// <remarks/>
        public event getSnapshotsInfoCompletedEventHandler getSnapshotsInfoCompleted;

        /// <remarks/>
        public event copyDisplayCompletedEventHandler copyDisplayCompleted;

        /// <remarks/>
        public event listOfAssociatedPerspectivesWithTilerCompletedEventHandler listOfAssociatedPerspectivesWithTilerCompleted;

        /// <remarks/>
        public event getDispletInfo2CompletedEventHandler getDispletInfo2Completed;

        /// <remarks/>
        public event unsubscribeAllSquidModeConfigurationsCompletedEventHandler unsubscribeAllSquidModeConfigurationsCompleted;

        /// <remarks/>
        public event createDispletCompletedEventHandler createDispletCompleted;

        /// <remarks/>
        public event unsubscribeDisplayPoolCompletedEventHandler unsubscribeDisplayPoolCompleted;

        /// <remarks/>
        public event getScreenScrapeSourceDetailCompletedEventHandler getScreenScrapeSourceDetailCompleted;

        /// <remarks/>
        public event setModulesInfoCompletedEventHandler setModulesInfoCompleted;

        /// <remarks/>
        public event setSourceNameDecoratorDetailCompletedEventHandler setSourceNameDecoratorDetailCompleted;

        /// <remarks/>
        public event unsubscribePerspectiveCompletedEventHandler unsubscribePerspectiveCompleted;

        /// <remarks/>
        public event subscribeSourceCompletedEventHandler subscribeSourceCompleted;

        /// <remarks/>
        public event getLogoDecoratorsDetailCompletedEventHandler getLogoDecoratorsDetailCompleted;

        /// <remarks/>
        public event acquireLicensesCompletedEventHandler acquireLicensesCompleted;

        /// <remarks/>
        public event searchSystemVariablesCompletedEventHandler searchSystemVariablesCompleted;

        /// <remarks/>
        public event unsubscribeAllDispletsCompletedEventHandler unsubscribeAllDispletsCompleted;

        /// <remarks/>
        public event setLabelDecoratorDetailCompletedEventHandler setLabelDecoratorDetailCompleted;

        /// <remarks/>
        public event sendDispletBackwardCompletedEventHandler sendDispletBackwardCompleted;

        /// <remarks/>
        public event setDateTimeDecoratorsDetailCompletedEventHandler setDateTimeDecoratorsDetailCompleted;

        /// <remarks/>
        public event updateDeviceURLCompletedEventHandler updateDeviceURLCompleted;

        /// <remarks/>
        public event getAudioDecoratorDetailCompletedEventHandler getAudioDecoratorDetailCompleted;

        /// <remarks/>
        public event forceRemoveGroupCompletedEventHandler forceRemoveGroupCompleted;

        /// <remarks/>
        public event subscribeSquidModeConfigurationsCompletedEventHandler subscribeSquidModeConfigurationsCompleted;

        /// <remarks/>
        public event setScreenScrapeSourcesDetailCompletedEventHandler setScreenScrapeSourcesDetailCompleted;

        /// <remarks/>
        public event setMiscellaneousDefaultSettingsInfoCompletedEventHandler setMiscellaneousDefaultSettingsInfoCompleted;

        /// <remarks/>
        public event subscribeWindowsCompletedEventHandler subscribeWindowsCompleted;

        /// <remarks/>
        public event createStatusLabelDecoratorTemplateCompletedEventHandler createStatusLabelDecoratorTemplateCompleted;

        /// <remarks/>
        public event subscribeAllSystemVariablesCompletedEventHandler subscribeAllSystemVariablesCompleted;

        /// <remarks/>
        public event copyUserCompletedEventHandler copyUserCompleted;

        /// <remarks/>
        public event listGroupsCompletedEventHandler listGroupsCompleted;

        /// <remarks/>
        public event copyPerspectivesCompletedEventHandler copyPerspectivesCompleted;

        /// <remarks/>
        public event getVideoAndAudioDefaultSettingInfoCompletedEventHandler getVideoAndAudioDefaultSettingInfoCompleted;

        /// <remarks/>
        public event listSystemPropertiesCompletedEventHandler listSystemPropertiesCompleted;

        /// <remarks/>
        public event unsubscribeDecoratorCompletedEventHandler unsubscribeDecoratorCompleted;

        /// <remarks/>
        public event bringDecoratorsToFrontCompletedEventHandler bringDecoratorsToFrontCompleted;

        /// <remarks/>
        public event updateTilerForDisplayCompletedEventHandler updateTilerForDisplayCompleted;

        /// <remarks/>
        public event setDisplaysInfoCompletedEventHandler setDisplaysInfoCompleted;

        /// <remarks/>
        public event loginCompletedEventHandler loginCompleted;

        /// <remarks/>
        public event copyRolesCompletedEventHandler copyRolesCompleted;

        /// <remarks/>
        public event bringDispletForwardCompletedEventHandler bringDispletForwardCompleted;

        /// <remarks/>
        public event fetchTilingCompletedEventHandler fetchTilingCompleted;

        /// <remarks/>
        public event setActiveRolesCompletedEventHandler setActiveRolesCompleted;

        /// <remarks/>
        public event unsubscribeSidebarDefaultSettingCompletedEventHandler unsubscribeSidebarDefaultSettingCompleted;

        /// <remarks/>
        public event setVideoSourceDetailCompletedEventHandler setVideoSourceDetailCompleted;

        /// <remarks/>
        public event forceRemoveRolesCompletedEventHandler forceRemoveRolesCompleted;

        /// <remarks/>
        public event getClusterInfoCompletedEventHandler getClusterInfoCompleted;

        /// <remarks/>
        public event removeWindowsFromDisplayCompletedEventHandler removeWindowsFromDisplayCompleted;

        /// <remarks/>
        public event removeSourceCompletedEventHandler removeSourceCompleted;

        /// <remarks/>
        public event removeDisplaysCompletedEventHandler removeDisplaysCompleted;

        /// <remarks/>
        public event unsubscribeTilersCompletedEventHandler unsubscribeTilersCompleted;

        /// <remarks/>
        public event configureSessionTimoutCompletedEventHandler configureSessionTimoutCompleted;

        /// <remarks/>
        public event setSquidModeConfigurationInfoCompletedEventHandler setSquidModeConfigurationInfoCompleted;

        /// <remarks/>
        public event setDisplayInfo3CompletedEventHandler setDisplayInfo3Completed;

        /// <remarks/>
        public event setDisplayInfo2CompletedEventHandler setDisplayInfo2Completed;

        /// <remarks/>
        public event getSystemVariablesInfo2CompletedEventHandler getSystemVariablesInfo2Completed;

        /// <remarks/>
        public event removeGroupCompletedEventHandler removeGroupCompleted;

        /// <remarks/>
        public event sharePerspectiveWithDefaultGeometryCompletedEventHandler sharePerspectiveWithDefaultGeometryCompleted;

        /// <remarks/>
        public event listTilersCompletedEventHandler listTilersCompleted;

        /// <remarks/>
        public event searchTilersCompletedEventHandler searchTilersCompleted;

        /// <remarks/>
        public event bringDispletToFrontCompletedEventHandler bringDispletToFrontCompleted;

        /// <remarks/>
        public event removeDisplayCompletedEventHandler removeDisplayCompleted;

        /// <remarks/>
        public event saveAsDecoratorTemplateCompletedEventHandler saveAsDecoratorTemplateCompleted;

        /// <remarks/>
        public event findConfigurationCompletedEventHandler findConfigurationCompleted;

        /// <remarks/>
        public event forceRemoveTilersCompletedEventHandler forceRemoveTilersCompleted;

        /// <remarks/>
        public event setApplicationInfoCompletedEventHandler setApplicationInfoCompleted;

        /// <remarks/>
        public event setDefaultAreaInfoCompletedEventHandler setDefaultAreaInfoCompleted;

        /// <remarks/>
        public event getWindowInfoCompletedEventHandler getWindowInfoCompleted;

        /// <remarks/>
        public event additionalDispletsForTilerCompletedEventHandler additionalDispletsForTilerCompleted;

        /// <remarks/>
        public event listVideoTemplateURLsCompletedEventHandler listVideoTemplateURLsCompleted;

        /// <remarks/>
        public event createApplicationWindow2CompletedEventHandler createApplicationWindow2Completed;

        /// <remarks/>
        public event createApplicationWindow3CompletedEventHandler createApplicationWindow3Completed;

        /// <remarks/>
        public event listAllDisplaysCompletedEventHandler listAllDisplaysCompleted;

        /// <remarks/>
        public event setUsersInfoCompletedEventHandler setUsersInfoCompleted;

        /// <remarks/>
        public event unsubscribeSystemCompletedEventHandler unsubscribeSystemCompleted;

        /// <remarks/>
        public event setWebSourceDetailCompletedEventHandler setWebSourceDetailCompleted;

        /// <remarks/>
        public event getLoggedInUserCompletedEventHandler getLoggedInUserCompleted;

        /// <remarks/>
        public event startSessionCompletedEventHandler startSessionCompleted;

        /// <remarks/>
        public event getPerspectiveInfo2CompletedEventHandler getPerspectiveInfo2Completed;

        /// <remarks/>
        public event setSystemVariablesInfoCompletedEventHandler setSystemVariablesInfoCompleted;

        /// <remarks/>
        public event getModulesCompletedEventHandler getModulesCompleted;

        /// <remarks/>
        public event unsubscribeAllSystemVariablesCompletedEventHandler unsubscribeAllSystemVariablesCompleted;

        /// <remarks/>
        public event setSnapshotInfoCompletedEventHandler setSnapshotInfoCompleted;

        /// <remarks/>
        public event setWindowInfoCompletedEventHandler setWindowInfoCompleted;

        /// <remarks/>
        public event listSessionsByUserNameCompletedEventHandler listSessionsByUserNameCompleted;

        /// <remarks/>
        public event createDisplayCompletedEventHandler createDisplayCompleted;

        /// <remarks/>
        public event listRolesInfoCompletedEventHandler listRolesInfoCompleted;

        /// <remarks/>
        public event createScreenScrapeSource2CompletedEventHandler createScreenScrapeSource2Completed;

        /// <remarks/>
        public event setPerspectiveInfoCompletedEventHandler setPerspectiveInfoCompleted;

        /// <remarks/>
        public event setStaticTextDecoratorsDetailCompletedEventHandler setStaticTextDecoratorsDetailCompleted;

        /// <remarks/>
        public event listAllApplicationsCompletedEventHandler listAllApplicationsCompleted;

        /// <remarks/>
        public event findDisplayCompletedEventHandler findDisplayCompleted;

        /// <remarks/>
        public event getDisplaysUserNameCompletedEventHandler getDisplaysUserNameCompleted;

        /// <remarks/>
        public event getSnapshotsCompletedEventHandler getSnapshotsCompleted;

        /// <remarks/>
        public event sendDecoratorsToBackCompletedEventHandler sendDecoratorsToBackCompleted;

        /// <remarks/>
        public event loadSnapshotCompletedEventHandler loadSnapshotCompleted;

        /// <remarks/>
        public event forceRemoveSystemVariablesCompletedEventHandler forceRemoveSystemVariablesCompleted;

        /// <remarks/>
        public event findDisplayByUniqueIdCompletedEventHandler findDisplayByUniqueIdCompleted;

        /// <remarks/>
        public event unsubscribeConfigurationsCompletedEventHandler unsubscribeConfigurationsCompleted;

        /// <remarks/>
        public event createMessageCompletedEventHandler createMessageCompleted;

        /// <remarks/>
        public event startPublishingEventCompletedEventHandler startPublishingEventCompleted;

        /// <remarks/>
        public event unsubscribeWindowCompletedEventHandler unsubscribeWindowCompleted;

        /// <remarks/>
        public event listDecoratorTemplatesCompletedEventHandler listDecoratorTemplatesCompleted;

        /// <remarks/>
        public event getDispletsInfoCompletedEventHandler getDispletsInfoCompleted;

        /// <remarks/>
        public event unsubscribeAllSnapshotsCompletedEventHandler unsubscribeAllSnapshotsCompleted;

        /// <remarks/>
        public event createPerspectiveWindow2CompletedEventHandler createPerspectiveWindow2Completed;

        /// <remarks/>
        public event removePerspectiveByNameCompletedEventHandler removePerspectiveByNameCompleted;

        /// <remarks/>
        public event unsubscribeMiscellaneousDefaultSettingCompletedEventHandler unsubscribeMiscellaneousDefaultSettingCompleted;

        /// <remarks/>
        public event getSystemEnvVariableCompletedEventHandler getSystemEnvVariableCompleted;

        /// <remarks/>
        public event setSourceInfo2CompletedEventHandler setSourceInfo2Completed;

        /// <remarks/>
        public event sendDispletsToBackCompletedEventHandler sendDispletsToBackCompleted;

        /// <remarks/>
        public event listKeyboardShortcutSettingsCompletedEventHandler listKeyboardShortcutSettingsCompleted;

        /// <remarks/>
        public event createApplicationWindowCompletedEventHandler createApplicationWindowCompleted;

        /// <remarks/>
        public event copyReadOnlyPerspectiveCompletedEventHandler copyReadOnlyPerspectiveCompleted;

        /// <remarks/>
        public event getMessageInfoCompletedEventHandler getMessageInfoCompleted;

        /// <remarks/>
        public event saveAsUserTilingForPerspectiveCompletedEventHandler saveAsUserTilingForPerspectiveCompleted;

        /// <remarks/>
        public event getPerspectiveInfoCompletedEventHandler getPerspectiveInfoCompleted;

        /// <remarks/>
        public event getDisplaysInfo3CompletedEventHandler getDisplaysInfo3Completed;

        /// <remarks/>
        public event getDisplaysInfo2CompletedEventHandler getDisplaysInfo2Completed;

        /// <remarks/>
        public event saveAsUserTilingForDisplayCompletedEventHandler saveAsUserTilingForDisplayCompleted;

        /// <remarks/>
        public event forceRemoveUsersCompletedEventHandler forceRemoveUsersCompleted;

        /// <remarks/>
        public event listPerspectivesCompletedEventHandler listPerspectivesCompleted;

        /// <remarks/>
        public event setImageDecoratorDetail2CompletedEventHandler setImageDecoratorDetail2Completed;

        /// <remarks/>
        public event listGroupsInfoCompletedEventHandler listGroupsInfoCompleted;

        /// <remarks/>
        public event subscribeDispletsCompletedEventHandler subscribeDispletsCompleted;

        /// <remarks/>
        public event getScreenScrapeSourceDetail2CompletedEventHandler getScreenScrapeSourceDetail2Completed;

        /// <remarks/>
        public event unsubscribeSystemPropertyPoolCompletedEventHandler unsubscribeSystemPropertyPoolCompleted;

        /// <remarks/>
        public event getApplicationInfoCompletedEventHandler getApplicationInfoCompleted;

        /// <remarks/>
        public event subscribeDecoratorTemplatePoolCompletedEventHandler subscribeDecoratorTemplatePoolCompleted;

        /// <remarks/>
        public event isValidControlPanelPasswordCompletedEventHandler isValidControlPanelPasswordCompleted;

        /// <remarks/>
        public event setDecoratorInfoCompletedEventHandler setDecoratorInfoCompleted;

        /// <remarks/>
        public event unsubscribePerspectivesCompletedEventHandler unsubscribePerspectivesCompleted;

        /// <remarks/>
        public event getMiscellaneousDefaultSettingsInfoCompletedEventHandler getMiscellaneousDefaultSettingsInfoCompleted;

        /// <remarks/>
        public event findSystemPropertyBindingsCompletedEventHandler findSystemPropertyBindingsCompleted;

        /// <remarks/>
        public event getSystemVariableInfoCompletedEventHandler getSystemVariableInfoCompleted;

        /// <remarks/>
        public event sendDecoratorBackwardCompletedEventHandler sendDecoratorBackwardCompleted;

        /// <remarks/>
        public event additionalWindowsForTilerCompletedEventHandler additionalWindowsForTilerCompleted;

        /// <remarks/>
        public event unsubscribeDispletsCompletedEventHandler unsubscribeDispletsCompleted;

        /// <remarks/>
        public event copySystemVariableCompletedEventHandler copySystemVariableCompleted;

        /// <remarks/>
        public event findDecoratorTemplateCompletedEventHandler findDecoratorTemplateCompleted;

        /// <remarks/>
        public event getSystemPropertiesInfoCompletedEventHandler getSystemPropertiesInfoCompleted;

        /// <remarks/>
        public event getSquidModeConfigurationsInfoCompletedEventHandler getSquidModeConfigurationsInfoCompleted;

        /// <remarks/>
        public event getImageDecoratorDetailCompletedEventHandler getImageDecoratorDetailCompleted;

        /// <remarks/>
        public event isSystemVariableBindedCompletedEventHandler isSystemVariableBindedCompleted;

        /// <remarks/>
        public event setDisplaysInfo2CompletedEventHandler setDisplaysInfo2Completed;

        /// <remarks/>
        public event isCMSServerReadyCompletedEventHandler isCMSServerReadyCompleted;

        /// <remarks/>
        public event setRolesInfoCompletedEventHandler setRolesInfoCompleted;

        /// <remarks/>
        public event setDisplaysInfo3CompletedEventHandler setDisplaysInfo3Completed;

        /// <remarks/>
        public event removePerspectiveCompletedEventHandler removePerspectiveCompleted;

        /// <remarks/>
        public event createRoleCompletedEventHandler createRoleCompleted;

        /// <remarks/>
        public event setSourceNameDecoratorsDetailCompletedEventHandler setSourceNameDecoratorsDetailCompleted;

        /// <remarks/>
        public event searchUsersCompletedEventHandler searchUsersCompleted;

        /// <remarks/>
        public event saveAsUserTilingInPerspectiveCompletedEventHandler saveAsUserTilingInPerspectiveCompleted;

        /// <remarks/>
        public event getStatusImageDecoratorDetailCompletedEventHandler getStatusImageDecoratorDetailCompleted;

        /// <remarks/>
        public event copySystemVariablesCompletedEventHandler copySystemVariablesCompleted;

        /// <remarks/>
        public event setTilerInfoCompletedEventHandler setTilerInfoCompleted;

        /// <remarks/>
        public event setStatusLabelDecoratorsDetailCompletedEventHandler setStatusLabelDecoratorsDetailCompleted;

        /// <remarks/>
        public event unsubscribeConfigurationCompletedEventHandler unsubscribeConfigurationCompleted;

        /// <remarks/>
        public event getGroupInfoCompletedEventHandler getGroupInfoCompleted;

        /// <remarks/>
        public event unsubscribeTilerPoolCompletedEventHandler unsubscribeTilerPoolCompleted;

        /// <remarks/>
        public event findKeyboardShortcutSettingsCompletedEventHandler findKeyboardShortcutSettingsCompleted;
        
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

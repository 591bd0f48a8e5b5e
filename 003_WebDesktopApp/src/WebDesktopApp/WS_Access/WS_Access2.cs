namespace WebDesktopApp.WS_Access {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_Access2Soap", Namespace="http://omnia.elvovia.it/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public partial class WS_Access2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetGenetecEventListByCameraDiscanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraCoordinatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTagsListOperationCompleted;

        private System.Threading.SendOrPostCallback SaveSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertBookmarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBookmarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback BookmarkDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventBookmarksOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveWorkspaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkSpaceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewLayoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback BookmarkDatesTimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateObjectLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectLockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectLockFromAnotherUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLockTimeObjectLockedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObjectUnlockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserLockEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraBookmarkByBookmarkIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSnapshotOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraBookmarksOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCameraBookmarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookmarkTagsByCameraBookmarkIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraInfoByCameraIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSnapshotImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSnapshotIncidentReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSnapshotPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIncidentReportMapPropertyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIncidentReportMapUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNoDataImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCompatibilityWithOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTSDSettingsOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserFavoritesOperationCompleted;

        private System.Threading.SendOrPostCallback GetVmsDataOperationCompleted;

        private System.Threading.SendOrPostCallback LogUserActionOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserDashViewsOperationCompleted;

        private System.Threading.SendOrPostCallback SetUserViewContentSettingsOperationCompleted;

        private System.Threading.SendOrPostCallback AddUserViewContentOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserContentsByViewOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectTypeIdByObjDescrOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentAccessIdByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCurrentAccessByUserAndSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserFavoriteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveUserFavoriteOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsWorkstationEnabledForStandardAppsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserLoginInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SoftwareModulesStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnabledWebPagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertGSDViewConfiguration2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSGDViewSettings2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetApplicationsObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserList2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserList3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDomainFromNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserSkillsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserPreferencesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeUserGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURFunctionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURFunctionLevelsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateURFuctionLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURRoleRightsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetURRoleRightEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRoleOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateURFunctionLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteURFunctionLevelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURAreasVisibleForUserWalkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURGroupsVisibleForUserWalkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURVisibleAreaTypesForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowAvailableOwnerIdsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkflowInstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersWithRoleForAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllNetworkAreasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetURUserRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserRolesViewerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFreeUsersForAddToAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveURRoleFromAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddURRoleToAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserEnabledFunctionsOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserEnabledFunctionsVMSOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserNetworkAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServersListOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsConnectedOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupsWithRoleForAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFreeGroupsForAddToAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUGRoleToAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveUGRoleFromAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveSystemAlarmsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetActiveEventsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUsernameOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckIfUserIsStillActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserActivityDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserActivitiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserFunctionByCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserActionTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserActionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDescriptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnabledFunctionsByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOmniaGridDatasetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecCommandsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenetecSnapshotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthenticateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsWebpageVisibleOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterUserAccessOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogoutUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLogoutUserTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserOnBreakOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLastWebUserTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogUserStartBreakOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogUserEndBreakOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoleListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserViewsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveUserViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserMapViewSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserJunctionViewSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserMapViewSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserJunctionViewSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTSDConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTSDConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertTSDViewConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTSDConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSGDConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSGDViewSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertSGDConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertGSDViewConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGSDConfigurationOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WS_Access2() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Access_WS_Access2;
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
        
        public event GetGenetecEventListByCameraDiscanceCompletedEventHandler GetGenetecEventListByCameraDiscanceCompleted;

        public event GetCameraCoordinatesCompletedEventHandler GetCameraCoordinatesCompleted;
        
        public event GetTagsListCompletedEventHandler GetTagsListCompleted;

        public event SaveSnapshotCompletedEventHandler SaveSnapshotCompleted;
        
        public event InsertBookmarkCompletedEventHandler InsertBookmarkCompleted;
        
        public event UpdateBookmarkCompletedEventHandler UpdateBookmarkCompleted;
        
        public event BookmarkDataCompletedEventHandler BookmarkDataCompleted;
        
        public event GetEventBookmarksCompletedEventHandler GetEventBookmarksCompleted;
        
        public event SaveWorkspaceCompletedEventHandler SaveWorkspaceCompleted;
        
        public event GetWorkSpaceCompletedEventHandler GetWorkSpaceCompleted;
        
        public event GetViewLayoutCompletedEventHandler GetViewLayoutCompleted;
        
        public event BookmarkDatesTimesCompletedEventHandler BookmarkDatesTimesCompleted;
        
        public event CreateObjectLockCompletedEventHandler CreateObjectLockCompleted;
        
        public event GetObjectLockCompletedEventHandler GetObjectLockCompleted;
        
        public event GetObjectLockFromAnotherUserCompletedEventHandler GetObjectLockFromAnotherUserCompleted;
        
        public event UpdateLockTimeObjectLockedCompletedEventHandler UpdateLockTimeObjectLockedCompleted;
        
        public event ObjectUnlockCompletedEventHandler ObjectUnlockCompleted;
        
        public event GetUserLockEventCompletedEventHandler GetUserLockEventCompleted;
        
        public event GetCameraBookmarkByBookmarkIDCompletedEventHandler GetCameraBookmarkByBookmarkIDCompleted;
        
        public event getSnapshotCompletedEventHandler getSnapshotCompleted;
        
        public event GetCameraBookmarksCompletedEventHandler GetCameraBookmarksCompleted;
        
        public event DeleteCameraBookmarkCompletedEventHandler DeleteCameraBookmarkCompleted;
        
        public event GetBookmarkTagsByCameraBookmarkIDCompletedEventHandler GetBookmarkTagsByCameraBookmarkIDCompleted;
        
        public event GetCameraInfoByCameraIDCompletedEventHandler GetCameraInfoByCameraIDCompleted;

        public event UpdateSnapshotImageCompletedEventHandler UpdateSnapshotImageCompleted;
        
        public event GetSnapshotIncidentReportCompletedEventHandler GetSnapshotIncidentReportCompleted;
        
        public event GetSnapshotPropertyCompletedEventHandler GetSnapshotPropertyCompleted;
        
        public event GetIncidentReportMapPropertyCompletedEventHandler GetIncidentReportMapPropertyCompleted;
        
        public event GetIncidentReportMapUrlCompletedEventHandler GetIncidentReportMapUrlCompleted;
        
        public event GetNoDataImageCompletedEventHandler GetNoDataImageCompleted;
        
        public event CheckCompatibilityWithCompletedEventHandler CheckCompatibilityWithCompleted;
        
        public event GetVersionCompletedEventHandler GetVersionCompleted;
        
        public event GetTSDSettingsCompletedEventHandler GetTSDSettingsCompleted;
        
        public event GetUserFavoritesCompletedEventHandler GetUserFavoritesCompleted;
        
        public event GetVmsDataCompletedEventHandler GetVmsDataCompleted;

        public event LogUserActionCompletedEventHandler LogUserActionCompleted;

        public event GetUserDashViewsCompletedEventHandler GetUserDashViewsCompleted;

        public event SetUserViewContentSettingsCompletedEventHandler SetUserViewContentSettingsCompleted;

        public event AddUserViewContentCompletedEventHandler AddUserViewContentCompleted;

        public event GetUserContentsByViewCompletedEventHandler GetUserContentsByViewCompleted;

        public event GetObjectTypeIdByObjDescrCompletedEventHandler GetObjectTypeIdByObjDescrCompleted;
        
        public event GetCurrentAccessIdByUserCompletedEventHandler GetCurrentAccessIdByUserCompleted;
        
        public event CheckCurrentAccessByUserAndSessionCompletedEventHandler CheckCurrentAccessByUserAndSessionCompleted;
        
        public event InsertUserFavoriteCompletedEventHandler InsertUserFavoriteCompleted;
        
        public event RemoveUserFavoriteCompletedEventHandler RemoveUserFavoriteCompleted;
        
        public event IsWorkstationEnabledForStandardAppsCompletedEventHandler IsWorkstationEnabledForStandardAppsCompleted;
        
        public event GetUserLoginInfoCompletedEventHandler GetUserLoginInfoCompleted;
        
        public event SoftwareModulesStatusCompletedEventHandler SoftwareModulesStatusCompleted;
        
        public event EnabledWebPagesCompletedEventHandler EnabledWebPagesCompleted;
        
        public event InsertGSDViewConfiguration2CompletedEventHandler InsertGSDViewConfiguration2Completed;
        
        public event GetSGDViewSettings2CompletedEventHandler GetSGDViewSettings2Completed;
        
        public event GetApplicationsCompletedEventHandler GetApplicationsCompleted;
        
        public event GetApplicationsObjectsCompletedEventHandler GetApplicationsObjectsCompleted;
        
        public event GetUserList2CompletedEventHandler GetUserList2Completed;
        
        public event GetUserList3CompletedEventHandler GetUserList3Completed;
        
        public event GetDomainFromNameCompletedEventHandler GetDomainFromNameCompleted;
        
        public event AddUserSkillsCompletedEventHandler AddUserSkillsCompleted;
        
        public event UpdateUserCompletedEventHandler UpdateUserCompleted;
        
        public event UpdateUserPreferencesCompletedEventHandler UpdateUserPreferencesCompleted;
        
        public event ChangeUserGroupCompletedEventHandler ChangeUserGroupCompleted;
        
        public event GetURFunctionsCompletedEventHandler GetURFunctionsCompleted;
        
        public event GetURFunctionLevelsCompletedEventHandler GetURFunctionLevelsCompleted;
        
        public event UpdateURFuctionLevelCompletedEventHandler UpdateURFuctionLevelCompleted;
        
        public event GetURRolesCompletedEventHandler GetURRolesCompleted;
        
        public event GetURRoleRightsCompletedEventHandler GetURRoleRightsCompleted;
        
        public event SetURRoleRightEnabledCompletedEventHandler SetURRoleRightEnabledCompleted;
        
        public event UpdateRoleCompletedEventHandler UpdateRoleCompleted;
        
        public event DeleteRoleCompletedEventHandler DeleteRoleCompleted;
        
        public event UpdateURFunctionLevelCompletedEventHandler UpdateURFunctionLevelCompleted;
        
        public event DeleteURFunctionLevelCompletedEventHandler DeleteURFunctionLevelCompleted;
        
        public event GetURAreasVisibleForUserWalkCompletedEventHandler GetURAreasVisibleForUserWalkCompleted;
        
        public event GetURGroupsVisibleForUserWalkCompletedEventHandler GetURGroupsVisibleForUserWalkCompleted;
        
        public event GetURVisibleAreaTypesForUserCompletedEventHandler GetURVisibleAreaTypesForUserCompleted;
        
        public event GetWorkflowAvailableOwnerIdsCompletedEventHandler GetWorkflowAvailableOwnerIdsCompleted;
        
        public event GetWorkflowInstanceCompletedEventHandler GetWorkflowInstanceCompleted;
        
        public event GetUsersWithRoleForAreaCompletedEventHandler GetUsersWithRoleForAreaCompleted;
        
        public event GetAllNetworkAreasCompletedEventHandler GetAllNetworkAreasCompleted;
        
        public event GetURUserRolesCompletedEventHandler GetURUserRolesCompleted;
        
        public event GetUserRolesViewerCompletedEventHandler GetUserRolesViewerCompleted;
        
        public event GetFreeUsersForAddToAreaCompletedEventHandler GetFreeUsersForAddToAreaCompleted;
        
        public event RemoveURRoleFromAreaCompletedEventHandler RemoveURRoleFromAreaCompleted;
        
        public event AddURRoleToAreaCompletedEventHandler AddURRoleToAreaCompleted;
        
        public event GetUserEnabledFunctionsCompletedEventHandler GetUserEnabledFunctionsCompleted;
        public event GetUserEnabledFunctionsVMSCompletedEventHandler GetUserEnabledFunctionsVMSCompleted;
        
        public event GetUserNetworkAreaCompletedEventHandler GetUserNetworkAreaCompleted;
        
        public event GetServersListCompletedEventHandler GetServersListCompleted;
        
        public event UpdateServerCompletedEventHandler UpdateServerCompleted;
        
        public event DeleteServerCompletedEventHandler DeleteServerCompleted;
        
        public event IsConnectedCompletedEventHandler IsConnectedCompleted;
        
        public event UpdateGroupCompletedEventHandler UpdateGroupCompleted;
        
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted;
        
        public event GetGroupsWithRoleForAreaCompletedEventHandler GetGroupsWithRoleForAreaCompleted;
        
        public event GetFreeGroupsForAddToAreaCompletedEventHandler GetFreeGroupsForAddToAreaCompleted;
        
        public event AddUGRoleToAreaCompletedEventHandler AddUGRoleToAreaCompleted;
        
        public event RemoveUGRoleFromAreaCompletedEventHandler RemoveUGRoleFromAreaCompleted;
        
        public event GetActiveSystemAlarmsListCompletedEventHandler GetActiveSystemAlarmsListCompleted;
        
        public event GetActiveEventsListCompletedEventHandler GetActiveEventsListCompleted;
        
        public event CheckUsernameCompletedEventHandler CheckUsernameCompleted;
        
        public event CheckIfUserIsStillActiveCompletedEventHandler CheckIfUserIsStillActiveCompleted;
        
        public event GetUserActivityDetailsCompletedEventHandler GetUserActivityDetailsCompleted;
        
        public event GetUserActivitiesCompletedEventHandler GetUserActivitiesCompleted;
        
        public event GetUserFunctionByCodeCompletedEventHandler GetUserFunctionByCodeCompleted;
        
        public event GetUserActionTypesCompletedEventHandler GetUserActionTypesCompleted;
        
        public event GetUserActionsCompletedEventHandler GetUserActionsCompleted;
        
        public event GetUserDescriptionsCompletedEventHandler GetUserDescriptionsCompleted;
        
        public event GetEnabledFunctionsByUserCompletedEventHandler GetEnabledFunctionsByUserCompleted;
        
        public event GetOmniaGridDatasetCompletedEventHandler GetOmniaGridDatasetCompleted;
        
        public event GetGenetecCommandsCompletedEventHandler GetGenetecCommandsCompleted;
        
        public event GetGenetecSnapshotsCompletedEventHandler GetGenetecSnapshotsCompleted;
        
        public event ChangePasswordCompletedEventHandler ChangePasswordCompleted;
        
        public event AuthenticateUserCompletedEventHandler AuthenticateUserCompleted;
        
        public event GetUserDetailsCompletedEventHandler GetUserDetailsCompleted;
        
        public event DeleteUserCompletedEventHandler DeleteUserCompleted;
        
        public event IsWebpageVisibleCompletedEventHandler IsWebpageVisibleCompleted;
        
        public event RegisterUserAccessCompletedEventHandler RegisterUserAccessCompleted;
        
        public event LogoutUserCompletedEventHandler LogoutUserCompleted;
        
        public event UpdateLogoutUserTimeCompletedEventHandler UpdateLogoutUserTimeCompleted;
        
        public event CheckUserOnBreakCompletedEventHandler CheckUserOnBreakCompleted;
        
        public event UpdateLastWebUserTimeCompletedEventHandler UpdateLastWebUserTimeCompleted;
        
        public event LogUserStartBreakCompletedEventHandler LogUserStartBreakCompleted;
        
        public event LogUserEndBreakCompletedEventHandler LogUserEndBreakCompleted;
        
        public event GetUserListCompletedEventHandler GetUserListCompleted;
        
        public event GetRoleListCompletedEventHandler GetRoleListCompleted;
        
        public event GetUserViewsCompletedEventHandler GetUserViewsCompleted;
        
        public event SaveUserViewCompletedEventHandler SaveUserViewCompleted;
        
        public event DeleteUserViewCompletedEventHandler DeleteUserViewCompleted;
        
        public event GetUserMapViewSettingsCompletedEventHandler GetUserMapViewSettingsCompleted;
        
        public event GetUserJunctionViewSettingsCompletedEventHandler GetUserJunctionViewSettingsCompleted;
        
        public event SetUserMapViewSettingsCompletedEventHandler SetUserMapViewSettingsCompleted;
        
        public event SetUserJunctionViewSettingsCompletedEventHandler SetUserJunctionViewSettingsCompleted;
        
        public event GetTSDConfigurationsCompletedEventHandler GetTSDConfigurationsCompleted;
        
        public event InsertTSDConfigurationCompletedEventHandler InsertTSDConfigurationCompleted;
        
        public event InsertTSDViewConfigurationCompletedEventHandler InsertTSDViewConfigurationCompleted;
        
        public event DeleteTSDConfigurationCompletedEventHandler DeleteTSDConfigurationCompleted;
        
        public event GetSGDConfigurationsCompletedEventHandler GetSGDConfigurationsCompleted;
        
        public event GetSGDViewSettingsCompletedEventHandler GetSGDViewSettingsCompleted;
        
        public event InsertSGDConfigurationCompletedEventHandler InsertSGDConfigurationCompleted;
        
        public event InsertGSDViewConfigurationCompletedEventHandler InsertGSDViewConfigurationCompleted;
        
        public event DeleteGSDConfigurationCompletedEventHandler DeleteGSDConfigurationCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetGenetecEventListByCameraDiscance", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetGenetecEventListByCameraDiscance(int CameraId, System.DateTime DatePeriod, double CameraLatitude, double CameraLongitude, float Range) {
            object[] results = this.Invoke("GetGenetecEventListByCameraDiscance", new object[] {
                        CameraId,
                        DatePeriod,
                        CameraLatitude,
                        CameraLongitude,
                        Range});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetGenetecEventListByCameraDiscanceAsync(int CameraId, System.DateTime DatePeriod, double CameraLatitude, double CameraLongitude, float Range) {
            this.GetGenetecEventListByCameraDiscanceAsync(CameraId, DatePeriod, CameraLatitude, CameraLongitude, Range, null);
        }
        
        public void GetGenetecEventListByCameraDiscanceAsync(int CameraId, System.DateTime DatePeriod, double CameraLatitude, double CameraLongitude, float Range, object userState) {
            if ((this.GetGenetecEventListByCameraDiscanceOperationCompleted == null)) {
                this.GetGenetecEventListByCameraDiscanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGenetecEventListByCameraDiscanceOperationCompleted);
            }
            this.InvokeAsync("GetGenetecEventListByCameraDiscance", new object[] {
                        CameraId,
                        DatePeriod,
                        CameraLatitude,
                        CameraLongitude,
                        Range}, this.GetGenetecEventListByCameraDiscanceOperationCompleted, userState);
        }
        
        private void OnGetGenetecEventListByCameraDiscanceOperationCompleted(object arg) {
            if ((this.GetGenetecEventListByCameraDiscanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGenetecEventListByCameraDiscanceCompleted(this, new GetGenetecEventListByCameraDiscanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetCameraCoordinates", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCameraCoordinates(int CameraID) {
            object[] results = this.Invoke("GetCameraCoordinates", new object[] {
                        CameraID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCameraCoordinatesAsync(int CameraID) {
            this.GetCameraCoordinatesAsync(CameraID, null);
        }
        
        public void GetCameraCoordinatesAsync(int CameraID, object userState) {
            if ((this.GetCameraCoordinatesOperationCompleted == null)) {
                this.GetCameraCoordinatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCameraCoordinatesOperationCompleted);
            }
            this.InvokeAsync("GetCameraCoordinates", new object[] {
                        CameraID}, this.GetCameraCoordinatesOperationCompleted, userState);
        }
        
        private void OnGetCameraCoordinatesOperationCompleted(object arg) {
            if ((this.GetCameraCoordinatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCameraCoordinatesCompleted(this, new GetCameraCoordinatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/GetTagsList", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetTagsList() {
            object[] results = this.Invoke("GetTagsList", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }

        public void GetTagsListAsync() {
            this.GetTagsListAsync(null);
        }
        
        public void GetTagsListAsync(object userState) {
            if ((this.GetTagsListOperationCompleted == null)) {
                this.GetTagsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTagsListOperationCompleted);
            }
            this.InvokeAsync("GetTagsList", new object[0], this.GetTagsListOperationCompleted, userState);
        }
        
        private void OnGetTagsListOperationCompleted(object arg) {
            if ((this.GetTagsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTagsListCompleted(this, new GetTagsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

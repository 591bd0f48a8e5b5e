namespace WebDesktopApp.WS_Diagnostic {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4161.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WS_Diagnostic2Soap", Namespace="http://service.example/")]
    public partial class WS_Diagnostic2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetControllerStatusViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerActiveAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitStatusViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorStatusViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentActiveAlarmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentControllerStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentControllerStatusAdvancedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentRoadsideunitStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentRoadsideunitStatusAdvancedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentDetectorStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerSignalPresenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSynoptic24HoursOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetControllersStatusOverviewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceStatusParameterValuesByInstanceIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetObjectStatusOverviewOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetRoadsStatusOverviewOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetEmergencyRoutesStatusOverviewOperationCompleted;
        
        private System.Threading.SendOrPostCallback IV_GetDetectorStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback IV_GetLampStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetControllerActiveAlarmsByControllerIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetCameraActiveAlarmsByCameraIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetLprUnitActiveAlarmsByLprUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetVehicleActiveAlarmsByVehicleIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetDetectionUnitActiveAlarmsByDetectionUnitIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestsByGroupIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerRequestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerRequestEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerRequestStatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRequestVisibilityOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRequestVisibilityByGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetEngagedVehicleByAlarmInstanceIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetVmsActiveAlarmsByVmsIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetRsuStatusByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetVehicleEmergencyByVehicleIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetParkingHouseActiveAlarmsByParkingHouseIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback NGetParkingSignActiveAlarmsByParkingSignIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCameraDataByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastControllerStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerStatusView1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDetectorStatusView1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRoadsideUnitStatusView1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOtherDeviceStatusViewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerActiveAlarms1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectStatusListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentActiveAlarms1OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WS_Diagnostic2() {
            this.Url = global::WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_Diagnostic_WS_Diagnostic2;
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
                if ((((this.IsLocalFileSystemWebService(this.Url) == true) 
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
        
        public event GetControllerStatusViewCompletedEventHandler GetControllerStatusViewCompleted;
        
        public event GetControllerActiveAlarmsCompletedEventHandler GetControllerActiveAlarmsCompleted;
        
        public event GetRoadsideUnitStatusViewCompletedEventHandler GetRoadsideUnitStatusViewCompleted;
        
        public event GetDetectorStatusViewCompletedEventHandler GetDetectorStatusViewCompleted;
        
        public event GetCurrentActiveAlarmsCompletedEventHandler GetCurrentActiveAlarmsCompleted;
        
        public event GetCurrentControllerStatusCompletedEventHandler GetCurrentControllerStatusCompleted;
        
        public event GetCurrentControllerStatusAdvancedCompletedEventHandler GetCurrentControllerStatusAdvancedCompleted;
        
        public event GetCurrentRoadsideunitStatusCompletedEventHandler GetCurrentRoadsideunitStatusCompleted;
        
        public event GetCurrentRoadsideunitStatusAdvancedCompletedEventHandler GetCurrentRoadsideunitStatusAdvancedCompleted;
        
        public event GetCurrentDetectorStatusCompletedEventHandler GetCurrentDetectorStatusCompleted;
        
        public event GetControllerSignalPresenceCompletedEventHandler GetControllerSignalPresenceCompleted;
        
        public event GetSynoptic24HoursCompletedEventHandler GetSynoptic24HoursCompleted;
        
        public event NGetControllersStatusOverviewCompletedEventHandler NGetControllersStatusOverviewCompleted;
        
        public event GetDeviceStatusParameterValuesByInstanceIdCompletedEventHandler GetDeviceStatusParameterValuesByInstanceIdCompleted;
        
        public event NGetObjectStatusOverviewCompletedEventHandler NGetObjectStatusOverviewCompleted;
        
        public event NGetRoadsStatusOverviewCompletedEventHandler NGetRoadsStatusOverviewCompleted;
        
        public event NGetEmergencyRoutesStatusOverviewCompletedEventHandler NGetEmergencyRoutesStatusOverviewCompleted;
        
        public event IV_GetDetectorStatusCompletedEventHandler IV_GetDetectorStatusCompleted;
        
        public event IV_GetLampStatusCompletedEventHandler IV_GetLampStatusCompleted;
        
        public event NGetControllerActiveAlarmsByControllerIdCompletedEventHandler NGetControllerActiveAlarmsByControllerIdCompleted;
        
        public event NGetCameraActiveAlarmsByCameraIdCompletedEventHandler NGetCameraActiveAlarmsByCameraIdCompleted;
        
        public event NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdCompletedEventHandler NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdCompleted;
        
        public event NGetLprUnitActiveAlarmsByLprUnitIdCompletedEventHandler NGetLprUnitActiveAlarmsByLprUnitIdCompleted;
        
        public event NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdCompletedEventHandler NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdCompleted;
        
        public event NGetVehicleActiveAlarmsByVehicleIdCompletedEventHandler NGetVehicleActiveAlarmsByVehicleIdCompleted;
        
        public event NGetDetectionUnitActiveAlarmsByDetectionUnitIdCompletedEventHandler NGetDetectionUnitActiveAlarmsByDetectionUnitIdCompleted;
        
        public event GetRequestsByGroupIdCompletedEventHandler GetRequestsByGroupIdCompleted;
        
        public event GetControllerRequestsCompletedEventHandler GetControllerRequestsCompleted;
        
        public event GetControllerRequestEventsCompletedEventHandler GetControllerRequestEventsCompleted;
        
        public event GetControllerRequestStatesCompletedEventHandler GetControllerRequestStatesCompleted;
        
        public event SetRequestVisibilityCompletedEventHandler SetRequestVisibilityCompleted;
        
        public event SetRequestVisibilityByGroupCompletedEventHandler SetRequestVisibilityByGroupCompleted;
        
        public event NGetEngagedVehicleByAlarmInstanceIdCompletedEventHandler NGetEngagedVehicleByAlarmInstanceIdCompleted;
        
        public event NGetVmsActiveAlarmsByVmsIdCompletedEventHandler NGetVmsActiveAlarmsByVmsIdCompleted;
        
        public event NGetRsuStatusByIdCompletedEventHandler NGetRsuStatusByIdCompleted;
        
        public event NGetVehicleEmergencyByVehicleIdCompletedEventHandler NGetVehicleEmergencyByVehicleIdCompleted;
        
        public event NGetParkingHouseActiveAlarmsByParkingHouseIdCompletedEventHandler NGetParkingHouseActiveAlarmsByParkingHouseIdCompleted;
        
        public event NGetParkingSignActiveAlarmsByParkingSignIdCompletedEventHandler NGetParkingSignActiveAlarmsByParkingSignIdCompleted;
        
        public event GetCameraDataByIdCompletedEventHandler GetCameraDataByIdCompleted;
        
        public event GetLastControllerStatusCompletedEventHandler GetLastControllerStatusCompleted;
        
        public event GetControllerStatusView1CompletedEventHandler GetControllerStatusView1Completed;
        
        public event GetDetectorStatusView1CompletedEventHandler GetDetectorStatusView1Completed;
        
        public event GetRoadsideUnitStatusView1CompletedEventHandler GetRoadsideUnitStatusView1Completed;
        
        public event GetOtherDeviceStatusViewCompletedEventHandler GetOtherDeviceStatusViewCompleted;
        
        public event GetControllerActiveAlarms1CompletedEventHandler GetControllerActiveAlarms1Completed;
        
        public event GetObjectStatusListCompletedEventHandler GetObjectStatusListCompleted;
        
        public event GetCurrentActiveAlarms1CompletedEventHandler GetCurrentActiveAlarms1Completed;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerStatusView2", RequestElementName="GetControllerStatusView2", RequestNamespace="http://service.example/", ResponseElementName="GetControllerStatusView2Response", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetControllerStatusView2Result")]
        public WS_DiagnosticSet GetControllerStatusView(int ControllerID) {
            object[] results = this.Invoke("GetControllerStatusView", new object[] {
                        ControllerID});
            return ((WS_DiagnosticSet)(results[0]));
        }
        
        public void GetControllerStatusViewAsync(int ControllerID) {
            this.GetControllerStatusViewAsync(ControllerID, null);
        }
        
        public void GetControllerStatusViewAsync(int ControllerID, object userState) {
            if ((this.GetControllerStatusViewOperationCompleted == null)) {
                this.GetControllerStatusViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerStatusViewOperationCompleted);
            }
            this.InvokeAsync("GetControllerStatusView", new object[] {
                        ControllerID}, this.GetControllerStatusViewOperationCompleted, userState);
        }
        
        private void OnGetControllerStatusViewOperationCompleted(object arg) {
            if ((this.GetControllerStatusViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerStatusViewCompleted(this, new GetControllerStatusViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerActiveAlarms2", RequestElementName="GetControllerActiveAlarms2", RequestNamespace="http://service.example/", ResponseElementName="GetControllerActiveAlarms2Response", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetControllerActiveAlarms2Result")]
        public WS_DiagnosticSet GetControllerActiveAlarms(int ControllerID) {
            object[] results = this.Invoke("GetControllerActiveAlarms", new object[] {
                        ControllerID});
            return ((WS_DiagnosticSet)(results[0]));
        }
        
        public void GetControllerActiveAlarmsAsync(int ControllerID) {
            this.GetControllerActiveAlarmsAsync(ControllerID, null);
        }
        
        public void GetControllerActiveAlarmsAsync(int ControllerID, object userState) {
            if ((this.GetControllerActiveAlarmsOperationCompleted == null)) {
                this.GetControllerActiveAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerActiveAlarmsOperationCompleted);
            }
            this.InvokeAsync("GetControllerActiveAlarms", new object[] {
                        ControllerID}, this.GetControllerActiveAlarmsOperationCompleted, userState);
        }
        
        private void OnGetControllerActiveAlarmsOperationCompleted(object arg) {
            if ((this.GetControllerActiveAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerActiveAlarmsCompleted(this, new GetControllerActiveAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetRoadsideUnitStatusView2", RequestElementName="GetRoadsideUnitStatusView2", RequestNamespace="http://service.example/", ResponseElementName="GetRoadsideUnitStatusView2Response", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRoadsideUnitStatusView2Result")]
        public WS_DiagnosticSet GetRoadsideUnitStatusView(int RoadsideUnitID) {
            object[] results = this.Invoke("GetRoadsideUnitStatusView", new object[] {
                        RoadsideUnitID});
            return ((WS_DiagnosticSet)(results[0]));
        }
        
        public void GetRoadsideUnitStatusViewAsync(int RoadsideUnitID) {
            this.GetRoadsideUnitStatusViewAsync(RoadsideUnitID, null);
        }
        
        public void GetRoadsideUnitStatusViewAsync(int RoadsideUnitID, object userState) {
            if ((this.GetRoadsideUnitStatusViewOperationCompleted == null)) {
                this.GetRoadsideUnitStatusViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoadsideUnitStatusViewOperationCompleted);
            }
            this.InvokeAsync("GetRoadsideUnitStatusView", new object[] {
                        RoadsideUnitID}, this.GetRoadsideUnitStatusViewOperationCompleted, userState);
        }
        
        private void OnGetRoadsideUnitStatusViewOperationCompleted(object arg) {
            if ((this.GetRoadsideUnitStatusViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRoadsideUnitStatusViewCompleted(this, new GetRoadsideUnitStatusViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetDetectorStatusView2", RequestElementName="GetDetectorStatusView2", RequestNamespace="http://service.example/", ResponseElementName="GetDetectorStatusView2Response", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDetectorStatusView2Result")]
        public WS_DiagnosticSet GetDetectorStatusView(int DetectorID) {
            object[] results = this.Invoke("GetDetectorStatusView", new object[] {
                        DetectorID});
            return ((WS_DiagnosticSet)(results[0]));
        }
        
        public void GetDetectorStatusViewAsync(int DetectorID) {
            this.GetDetectorStatusViewAsync(DetectorID, null);
        }
        
        public void GetDetectorStatusViewAsync(int DetectorID, object userState) {
            if ((this.GetDetectorStatusViewOperationCompleted == null)) {
                this.GetDetectorStatusViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorStatusViewOperationCompleted);
            }
            this.InvokeAsync("GetDetectorStatusView", new object[] {
                        DetectorID}, this.GetDetectorStatusViewOperationCompleted, userState);
        }
        
        private void OnGetDetectorStatusViewOperationCompleted(object arg) {
            if ((this.GetDetectorStatusViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorStatusViewCompleted(this, new GetDetectorStatusViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCurrentActiveAlarms2", RequestElementName="GetCurrentActiveAlarms2", RequestNamespace="http://service.example/", ResponseElementName="GetCurrentActiveAlarms2Response", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCurrentActiveAlarms2Result")]
        public WS_DiagnosticSet GetCurrentActiveAlarms(int userId) {
            object[] results = this.Invoke("GetCurrentActiveAlarms", new object[] {
                        userId});
            return ((WS_DiagnosticSet)(results[0]));
        }
        
        public void GetCurrentActiveAlarmsAsync(int userId) {
            this.GetCurrentActiveAlarmsAsync(userId, null);
        }
        
        public void GetCurrentActiveAlarmsAsync(int userId, object userState) {
            if ((this.GetCurrentActiveAlarmsOperationCompleted == null)) {
                this.GetCurrentActiveAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentActiveAlarmsOperationCompleted);
            }
            this.InvokeAsync("GetCurrentActiveAlarms", new object[] {
                        userId}, this.GetCurrentActiveAlarmsOperationCompleted, userState);
        }
        
        private void OnGetCurrentActiveAlarmsOperationCompleted(object arg) {
            if ((this.GetCurrentActiveAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentActiveAlarmsCompleted(this, new GetCurrentActiveAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCurrentControllerStatus", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCurrentControllerStatus(int ControllerID, out int statusID, out int opModeID, out int planID) {
            object[] results = this.Invoke("GetCurrentControllerStatus", new object[] {
                        ControllerID});
            statusID = ((int)(results[1]));
            opModeID = ((int)(results[2]));
            planID = ((int)(results[3]));
            return ((bool)(results[0]));
        }
        
        public void GetCurrentControllerStatusAsync(int ControllerID) {
            this.GetCurrentControllerStatusAsync(ControllerID, null);
        }
        
        public void GetCurrentControllerStatusAsync(int ControllerID, object userState) {
            if ((this.GetCurrentControllerStatusOperationCompleted == null)) {
                this.GetCurrentControllerStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentControllerStatusOperationCompleted);
            }
            this.InvokeAsync("GetCurrentControllerStatus", new object[] {
                        ControllerID}, this.GetCurrentControllerStatusOperationCompleted, userState);
        }
        
        private void OnGetCurrentControllerStatusOperationCompleted(object arg) {
            if ((this.GetCurrentControllerStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentControllerStatusCompleted(this, new GetCurrentControllerStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCurrentControllerStatusAdvanced", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCurrentControllerStatusAdvanced(int ControllerID, out int statusID, out string statusDescription, out int opModeID, out string opModeDescription, out int customModeID, out string customModeDescription, out int planID, out string planName) {
            object[] results = this.Invoke("GetCurrentControllerStatusAdvanced", new object[] {
                        ControllerID});
            statusID = ((int)(results[1]));
            statusDescription = ((string)(results[2]));
            opModeID = ((int)(results[3]));
            opModeDescription = ((string)(results[4]));
            customModeID = ((int)(results[5]));
            customModeDescription = ((string)(results[6]));
            planID = ((int)(results[7]));
            planName = ((string)(results[8]));
            return ((bool)(results[0]));
        }
        
        public void GetCurrentControllerStatusAdvancedAsync(int ControllerID) {
            this.GetCurrentControllerStatusAdvancedAsync(ControllerID, null);
        }
        
        public void GetCurrentControllerStatusAdvancedAsync(int ControllerID, object userState) {
            if ((this.GetCurrentControllerStatusAdvancedOperationCompleted == null)) {
                this.GetCurrentControllerStatusAdvancedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentControllerStatusAdvancedOperationCompleted);
            }
            this.InvokeAsync("GetCurrentControllerStatusAdvanced", new object[] {
                        ControllerID}, this.GetCurrentControllerStatusAdvancedOperationCompleted, userState);
        }
        
        private void OnGetCurrentControllerStatusAdvancedOperationCompleted(object arg) {
            if ((this.GetCurrentControllerStatusAdvancedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentControllerStatusAdvancedCompleted(this, new GetCurrentControllerStatusAdvancedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCurrentRoadsideunitStatus", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCurrentRoadsideunitStatus(int rsuID, out int statusID, out int restartID, out System.DateTime restartTime, out int planID) {
            object[] results = this.Invoke("GetCurrentRoadsideunitStatus", new object[] {
                        rsuID});
            statusID = ((int)(results[1]));
            restartID = ((int)(results[2]));
            restartTime = ((System.DateTime)(results[3]));
            planID = ((int)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void GetCurrentRoadsideunitStatusAsync(int rsuID) {
            this.GetCurrentRoadsideunitStatusAsync(rsuID, null);
        }
        
        public void GetCurrentRoadsideunitStatusAsync(int rsuID, object userState) {
            if ((this.GetCurrentRoadsideunitStatusOperationCompleted == null)) {
                this.GetCurrentRoadsideunitStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentRoadsideunitStatusOperationCompleted);
            }
            this.InvokeAsync("GetCurrentRoadsideunitStatus", new object[] {
                        rsuID}, this.GetCurrentRoadsideunitStatusOperationCompleted, userState);
        }
        
        private void OnGetCurrentRoadsideunitStatusOperationCompleted(object arg) {
            if ((this.GetCurrentRoadsideunitStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentRoadsideunitStatusCompleted(this, new GetCurrentRoadsideunitStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCurrentRoadsideunitStatusAdvanced", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCurrentRoadsideunitStatusAdvanced(int rsuID, out int statusID, out int restartID, out System.DateTime restartTime, out int planID, out string planName) {
            object[] results = this.Invoke("GetCurrentRoadsideunitStatusAdvanced", new object[] {
                        rsuID});
            statusID = ((int)(results[1]));
            restartID = ((int)(results[2]));
            restartTime = ((System.DateTime)(results[3]));
            planID = ((int)(results[4]));
            planName = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        public void GetCurrentRoadsideunitStatusAdvancedAsync(int rsuID) {
            this.GetCurrentRoadsideunitStatusAdvancedAsync(rsuID, null);
        }
        
        public void GetCurrentRoadsideunitStatusAdvancedAsync(int rsuID, object userState) {
            if ((this.GetCurrentRoadsideunitStatusAdvancedOperationCompleted == null)) {
                this.GetCurrentRoadsideunitStatusAdvancedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentRoadsideunitStatusAdvancedOperationCompleted);
            }
            this.InvokeAsync("GetCurrentRoadsideunitStatusAdvanced", new object[] {
                        rsuID}, this.GetCurrentRoadsideunitStatusAdvancedOperationCompleted, userState);
        }
        
        private void OnGetCurrentRoadsideunitStatusAdvancedOperationCompleted(object arg) {
            if ((this.GetCurrentRoadsideunitStatusAdvancedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentRoadsideunitStatusAdvancedCompleted(this, new GetCurrentRoadsideunitStatusAdvancedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCurrentDetectorStatus", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCurrentDetectorStatus(int detectorID, out int statusID) {
            object[] results = this.Invoke("GetCurrentDetectorStatus", new object[] {
                        detectorID});
            statusID = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void GetCurrentDetectorStatusAsync(int detectorID) {
            this.GetCurrentDetectorStatusAsync(detectorID, null);
        }
        
        public void GetCurrentDetectorStatusAsync(int detectorID, object userState) {
            if ((this.GetCurrentDetectorStatusOperationCompleted == null)) {
                this.GetCurrentDetectorStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentDetectorStatusOperationCompleted);
            }
            this.InvokeAsync("GetCurrentDetectorStatus", new object[] {
                        detectorID}, this.GetCurrentDetectorStatusOperationCompleted, userState);
        }
        
        private void OnGetCurrentDetectorStatusOperationCompleted(object arg) {
            if ((this.GetCurrentDetectorStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentDetectorStatusCompleted(this, new GetCurrentDetectorStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerSignalPresence", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerSignalPresence(int controllerID, System.DateTime from, System.DateTime to, int granularity) {
            object[] results = this.Invoke("GetControllerSignalPresence", new object[] {
                        controllerID,
                        from,
                        to,
                        granularity});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetControllerSignalPresenceAsync(int controllerID, System.DateTime from, System.DateTime to, int granularity) {
            this.GetControllerSignalPresenceAsync(controllerID, from, to, granularity, null);
        }
        
        public void GetControllerSignalPresenceAsync(int controllerID, System.DateTime from, System.DateTime to, int granularity, object userState) {
            if ((this.GetControllerSignalPresenceOperationCompleted == null)) {
                this.GetControllerSignalPresenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerSignalPresenceOperationCompleted);
            }
            this.InvokeAsync("GetControllerSignalPresence", new object[] {
                        controllerID,
                        from,
                        to,
                        granularity}, this.GetControllerSignalPresenceOperationCompleted, userState);
        }
        
        private void OnGetControllerSignalPresenceOperationCompleted(object arg) {
            if ((this.GetControllerSignalPresenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerSignalPresenceCompleted(this, new GetControllerSignalPresenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetSynoptic24Hours", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Synoptic24HoursDto GetSynoptic24Hours(string filter, string sortField) {
            object[] results = this.Invoke("GetSynoptic24Hours", new object[] {
                        filter,
                        sortField});
            return ((Synoptic24HoursDto)(results[0]));
        }
        
        public void GetSynoptic24HoursAsync(string filter, string sortField) {
            this.GetSynoptic24HoursAsync(filter, sortField, null);
        }
        
        public void GetSynoptic24HoursAsync(string filter, string sortField, object userState) {
            if ((this.GetSynoptic24HoursOperationCompleted == null)) {
                this.GetSynoptic24HoursOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSynoptic24HoursOperationCompleted);
            }
            this.InvokeAsync("GetSynoptic24Hours", new object[] {
                        filter,
                        sortField}, this.GetSynoptic24HoursOperationCompleted, userState);
        }
        
        private void OnGetSynoptic24HoursOperationCompleted(object arg) {
            if ((this.GetSynoptic24HoursCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSynoptic24HoursCompleted(this, new GetSynoptic24HoursCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetControllersStatusOverview", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetControllersStatusOverview(int controllerId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetControllersStatusOverview", new object[] {
                        controllerId,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetControllersStatusOverviewAsync(int controllerId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetControllersStatusOverviewAsync(controllerId, dFrom, dTo, null);
        }
        
        public void NGetControllersStatusOverviewAsync(int controllerId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetControllersStatusOverviewOperationCompleted == null)) {
                this.NGetControllersStatusOverviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetControllersStatusOverviewOperationCompleted);
            }
            this.InvokeAsync("NGetControllersStatusOverview", new object[] {
                        controllerId,
                        dFrom,
                        dTo}, this.NGetControllersStatusOverviewOperationCompleted, userState);
        }
        
        private void OnNGetControllersStatusOverviewOperationCompleted(object arg) {
            if ((this.NGetControllersStatusOverviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetControllersStatusOverviewCompleted(this, new NGetControllersStatusOverviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetDeviceStatusParameterValuesByInstanceId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeviceStatusParameterValuesByInstanceId(string deviceType, int instanceId) {
            object[] results = this.Invoke("GetDeviceStatusParameterValuesByInstanceId", new object[] {
                        deviceType,
                        instanceId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetDeviceStatusParameterValuesByInstanceIdAsync(string deviceType, int instanceId) {
            this.GetDeviceStatusParameterValuesByInstanceIdAsync(deviceType, instanceId, null);
        }
        
        public void GetDeviceStatusParameterValuesByInstanceIdAsync(string deviceType, int instanceId, object userState) {
            if ((this.GetDeviceStatusParameterValuesByInstanceIdOperationCompleted == null)) {
                this.GetDeviceStatusParameterValuesByInstanceIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceStatusParameterValuesByInstanceIdOperationCompleted);
            }
            this.InvokeAsync("GetDeviceStatusParameterValuesByInstanceId", new object[] {
                        deviceType,
                        instanceId}, this.GetDeviceStatusParameterValuesByInstanceIdOperationCompleted, userState);
        }
        
        private void OnGetDeviceStatusParameterValuesByInstanceIdOperationCompleted(object arg) {
            if ((this.GetDeviceStatusParameterValuesByInstanceIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeviceStatusParameterValuesByInstanceIdCompleted(this, new GetDeviceStatusParameterValuesByInstanceIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetObjectStatusOverview", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetObjectStatusOverview(int objId, string obj) {
            object[] results = this.Invoke("NGetObjectStatusOverview", new object[] {
                        objId,
                        obj});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetObjectStatusOverviewAsync(int objId, string obj) {
            this.NGetObjectStatusOverviewAsync(objId, obj, null);
        }
        
        public void NGetObjectStatusOverviewAsync(int objId, string obj, object userState) {
            if ((this.NGetObjectStatusOverviewOperationCompleted == null)) {
                this.NGetObjectStatusOverviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetObjectStatusOverviewOperationCompleted);
            }
            this.InvokeAsync("NGetObjectStatusOverview", new object[] {
                        objId,
                        obj}, this.NGetObjectStatusOverviewOperationCompleted, userState);
        }
        
        private void OnNGetObjectStatusOverviewOperationCompleted(object arg) {
            if ((this.NGetObjectStatusOverviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetObjectStatusOverviewCompleted(this, new NGetObjectStatusOverviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetRoadsStatusOverview", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetRoadsStatusOverview() {
            object[] results = this.Invoke("NGetRoadsStatusOverview", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetRoadsStatusOverviewAsync() {
            this.NGetRoadsStatusOverviewAsync(null);
        }
        
        public void NGetRoadsStatusOverviewAsync(object userState) {
            if ((this.NGetRoadsStatusOverviewOperationCompleted == null)) {
                this.NGetRoadsStatusOverviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetRoadsStatusOverviewOperationCompleted);
            }
            this.InvokeAsync("NGetRoadsStatusOverview", new object[0], this.NGetRoadsStatusOverviewOperationCompleted, userState);
        }
        
        private void OnNGetRoadsStatusOverviewOperationCompleted(object arg) {
            if ((this.NGetRoadsStatusOverviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetRoadsStatusOverviewCompleted(this, new NGetRoadsStatusOverviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetEmergencyRoutesStatusOverview", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetEmergencyRoutesStatusOverview(int userId, int controllerId, bool onlyActive, bool headingNotNULL) {
            object[] results = this.Invoke("NGetEmergencyRoutesStatusOverview", new object[] {
                        userId,
                        controllerId,
                        onlyActive,
                        headingNotNULL});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetEmergencyRoutesStatusOverviewAsync(int userId, int controllerId, bool onlyActive, bool headingNotNULL) {
            this.NGetEmergencyRoutesStatusOverviewAsync(userId, controllerId, onlyActive, headingNotNULL, null);
        }
        
        public void NGetEmergencyRoutesStatusOverviewAsync(int userId, int controllerId, bool onlyActive, bool headingNotNULL, object userState) {
            if ((this.NGetEmergencyRoutesStatusOverviewOperationCompleted == null)) {
                this.NGetEmergencyRoutesStatusOverviewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetEmergencyRoutesStatusOverviewOperationCompleted);
            }
            this.InvokeAsync("NGetEmergencyRoutesStatusOverview", new object[] {
                        userId,
                        controllerId,
                        onlyActive,
                        headingNotNULL}, this.NGetEmergencyRoutesStatusOverviewOperationCompleted, userState);
        }
        
        private void OnNGetEmergencyRoutesStatusOverviewOperationCompleted(object arg) {
            if ((this.NGetEmergencyRoutesStatusOverviewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetEmergencyRoutesStatusOverviewCompleted(this, new NGetEmergencyRoutesStatusOverviewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/IV_GetDetectorStatus", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable IV_GetDetectorStatus(string detectorId) {
            object[] results = this.Invoke("IV_GetDetectorStatus", new object[] {
                        detectorId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void IV_GetDetectorStatusAsync(string detectorId) {
            this.IV_GetDetectorStatusAsync(detectorId, null);
        }
        
        public void IV_GetDetectorStatusAsync(string detectorId, object userState) {
            if ((this.IV_GetDetectorStatusOperationCompleted == null)) {
                this.IV_GetDetectorStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIV_GetDetectorStatusOperationCompleted);
            }
            this.InvokeAsync("IV_GetDetectorStatus", new object[] {
                        detectorId}, this.IV_GetDetectorStatusOperationCompleted, userState);
        }
        
        private void OnIV_GetDetectorStatusOperationCompleted(object arg) {
            if ((this.IV_GetDetectorStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IV_GetDetectorStatusCompleted(this, new IV_GetDetectorStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/IV_GetLampStatus", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable IV_GetLampStatus(string lampId) {
            object[] results = this.Invoke("IV_GetLampStatus", new object[] {
                        lampId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void IV_GetLampStatusAsync(string lampId) {
            this.IV_GetLampStatusAsync(lampId, null);
        }
        
        public void IV_GetLampStatusAsync(string lampId, object userState) {
            if ((this.IV_GetLampStatusOperationCompleted == null)) {
                this.IV_GetLampStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIV_GetLampStatusOperationCompleted);
            }
            this.InvokeAsync("IV_GetLampStatus", new object[] {
                        lampId}, this.IV_GetLampStatusOperationCompleted, userState);
        }
        
        private void OnIV_GetLampStatusOperationCompleted(object arg) {
            if ((this.IV_GetLampStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IV_GetLampStatusCompleted(this, new IV_GetLampStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetControllerActiveAlarmsByControllerId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetControllerActiveAlarmsByControllerId(int controllerid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetControllerActiveAlarmsByControllerId", new object[] {
                        controllerid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetControllerActiveAlarmsByControllerIdAsync(int controllerid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetControllerActiveAlarmsByControllerIdAsync(controllerid, dFrom, dTo, null);
        }
        
        public void NGetControllerActiveAlarmsByControllerIdAsync(int controllerid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetControllerActiveAlarmsByControllerIdOperationCompleted == null)) {
                this.NGetControllerActiveAlarmsByControllerIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetControllerActiveAlarmsByControllerIdOperationCompleted);
            }
            this.InvokeAsync("NGetControllerActiveAlarmsByControllerId", new object[] {
                        controllerid,
                        dFrom,
                        dTo}, this.NGetControllerActiveAlarmsByControllerIdOperationCompleted, userState);
        }
        
        private void OnNGetControllerActiveAlarmsByControllerIdOperationCompleted(object arg) {
            if ((this.NGetControllerActiveAlarmsByControllerIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetControllerActiveAlarmsByControllerIdCompleted(this, new NGetControllerActiveAlarmsByControllerIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetCameraActiveAlarmsByCameraId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetCameraActiveAlarmsByCameraId(int cameraid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetCameraActiveAlarmsByCameraId", new object[] {
                        cameraid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetCameraActiveAlarmsByCameraIdAsync(int cameraid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetCameraActiveAlarmsByCameraIdAsync(cameraid, dFrom, dTo, null);
        }
        
        public void NGetCameraActiveAlarmsByCameraIdAsync(int cameraid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetCameraActiveAlarmsByCameraIdOperationCompleted == null)) {
                this.NGetCameraActiveAlarmsByCameraIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetCameraActiveAlarmsByCameraIdOperationCompleted);
            }
            this.InvokeAsync("NGetCameraActiveAlarmsByCameraId", new object[] {
                        cameraid,
                        dFrom,
                        dTo}, this.NGetCameraActiveAlarmsByCameraIdOperationCompleted, userState);
        }
        
        private void OnNGetCameraActiveAlarmsByCameraIdOperationCompleted(object arg) {
            if ((this.NGetCameraActiveAlarmsByCameraIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetCameraActiveAlarmsByCameraIdCompleted(this, new NGetCameraActiveAlarmsByCameraIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetRoadsideUnitActiveAlarmsByRoadsideUnitId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetRoadsideUnitActiveAlarmsByRoadsideUnitId(int roadsideunitid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetRoadsideUnitActiveAlarmsByRoadsideUnitId", new object[] {
                        roadsideunitid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdAsync(int roadsideunitid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdAsync(roadsideunitid, dFrom, dTo, null);
        }
        
        public void NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdAsync(int roadsideunitid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdOperationCompleted == null)) {
                this.NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetRoadsideUnitActiveAlarmsByRoadsideUnitIdOperationCompleted);
            }
            this.InvokeAsync("NGetRoadsideUnitActiveAlarmsByRoadsideUnitId", new object[] {
                        roadsideunitid,
                        dFrom,
                        dTo}, this.NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdOperationCompleted, userState);
        }
        
        private void OnNGetRoadsideUnitActiveAlarmsByRoadsideUnitIdOperationCompleted(object arg) {
            if ((this.NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdCompleted(this, new NGetRoadsideUnitActiveAlarmsByRoadsideUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetLprUnitActiveAlarmsByLprUnitId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetLprUnitActiveAlarmsByLprUnitId(int lprunitid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetLprUnitActiveAlarmsByLprUnitId", new object[] {
                        lprunitid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetLprUnitActiveAlarmsByLprUnitIdAsync(int lprunitid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetLprUnitActiveAlarmsByLprUnitIdAsync(lprunitid, dFrom, dTo, null);
        }
        
        public void NGetLprUnitActiveAlarmsByLprUnitIdAsync(int lprunitid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetLprUnitActiveAlarmsByLprUnitIdOperationCompleted == null)) {
                this.NGetLprUnitActiveAlarmsByLprUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetLprUnitActiveAlarmsByLprUnitIdOperationCompleted);
            }
            this.InvokeAsync("NGetLprUnitActiveAlarmsByLprUnitId", new object[] {
                        lprunitid,
                        dFrom,
                        dTo}, this.NGetLprUnitActiveAlarmsByLprUnitIdOperationCompleted, userState);
        }
        
        private void OnNGetLprUnitActiveAlarmsByLprUnitIdOperationCompleted(object arg) {
            if ((this.NGetLprUnitActiveAlarmsByLprUnitIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetLprUnitActiveAlarmsByLprUnitIdCompleted(this, new NGetLprUnitActiveAlarmsByLprUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorId(int environmentsensorid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorId", new object[] {
                        environmentsensorid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdAsync(int environmentsensorid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdAsync(environmentsensorid, dFrom, dTo, null);
        }
        
        public void NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdAsync(int environmentsensorid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdOperationCompleted == null)) {
                this.NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdOperationCompleted);
            }
            this.InvokeAsync("NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorId", new object[] {
                        environmentsensorid,
                        dFrom,
                        dTo}, this.NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdOperationCompleted, userState);
        }
        
        private void OnNGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdOperationCompleted(object arg) {
            if ((this.NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdCompleted(this, new NGetEnvironmentSensorActiveAlarmsByEnvironmentSensorIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetVehicleActiveAlarmsByVehicleId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetVehicleActiveAlarmsByVehicleId(int vehicleid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetVehicleActiveAlarmsByVehicleId", new object[] {
                        vehicleid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetVehicleActiveAlarmsByVehicleIdAsync(int vehicleid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetVehicleActiveAlarmsByVehicleIdAsync(vehicleid, dFrom, dTo, null);
        }
        
        public void NGetVehicleActiveAlarmsByVehicleIdAsync(int vehicleid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetVehicleActiveAlarmsByVehicleIdOperationCompleted == null)) {
                this.NGetVehicleActiveAlarmsByVehicleIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetVehicleActiveAlarmsByVehicleIdOperationCompleted);
            }
            this.InvokeAsync("NGetVehicleActiveAlarmsByVehicleId", new object[] {
                        vehicleid,
                        dFrom,
                        dTo}, this.NGetVehicleActiveAlarmsByVehicleIdOperationCompleted, userState);
        }
        
        private void OnNGetVehicleActiveAlarmsByVehicleIdOperationCompleted(object arg) {
            if ((this.NGetVehicleActiveAlarmsByVehicleIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetVehicleActiveAlarmsByVehicleIdCompleted(this, new NGetVehicleActiveAlarmsByVehicleIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetDetectionUnitActiveAlarmsByDetectionUnitId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetDetectionUnitActiveAlarmsByDetectionUnitId(int detectionunitid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetDetectionUnitActiveAlarmsByDetectionUnitId", new object[] {
                        detectionunitid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetDetectionUnitActiveAlarmsByDetectionUnitIdAsync(int detectionunitid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetDetectionUnitActiveAlarmsByDetectionUnitIdAsync(detectionunitid, dFrom, dTo, null);
        }
        
        public void NGetDetectionUnitActiveAlarmsByDetectionUnitIdAsync(int detectionunitid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetDetectionUnitActiveAlarmsByDetectionUnitIdOperationCompleted == null)) {
                this.NGetDetectionUnitActiveAlarmsByDetectionUnitIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetDetectionUnitActiveAlarmsByDetectionUnitIdOperationCompleted);
            }
            this.InvokeAsync("NGetDetectionUnitActiveAlarmsByDetectionUnitId", new object[] {
                        detectionunitid,
                        dFrom,
                        dTo}, this.NGetDetectionUnitActiveAlarmsByDetectionUnitIdOperationCompleted, userState);
        }
        
        private void OnNGetDetectionUnitActiveAlarmsByDetectionUnitIdOperationCompleted(object arg) {
            if ((this.NGetDetectionUnitActiveAlarmsByDetectionUnitIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetDetectionUnitActiveAlarmsByDetectionUnitIdCompleted(this, new NGetDetectionUnitActiveAlarmsByDetectionUnitIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetRequestsByGroupId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRequestsByGroupId(string groupId) {
            object[] results = this.Invoke("GetRequestsByGroupId", new object[] {
                        groupId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetRequestsByGroupIdAsync(string groupId) {
            this.GetRequestsByGroupIdAsync(groupId, null);
        }
        
        public void GetRequestsByGroupIdAsync(string groupId, object userState) {
            if ((this.GetRequestsByGroupIdOperationCompleted == null)) {
                this.GetRequestsByGroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestsByGroupIdOperationCompleted);
            }
            this.InvokeAsync("GetRequestsByGroupId", new object[] {
                        groupId}, this.GetRequestsByGroupIdOperationCompleted, userState);
        }
        
        private void OnGetRequestsByGroupIdOperationCompleted(object arg) {
            if ((this.GetRequestsByGroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestsByGroupIdCompleted(this, new GetRequestsByGroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerRequests", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerRequests() {
            object[] results = this.Invoke("GetControllerRequests", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetControllerRequestsAsync() {
            this.GetControllerRequestsAsync(null);
        }
        
        public void GetControllerRequestsAsync(object userState) {
            if ((this.GetControllerRequestsOperationCompleted == null)) {
                this.GetControllerRequestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerRequestsOperationCompleted);
            }
            this.InvokeAsync("GetControllerRequests", new object[0], this.GetControllerRequestsOperationCompleted, userState);
        }
        
        private void OnGetControllerRequestsOperationCompleted(object arg) {
            if ((this.GetControllerRequestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerRequestsCompleted(this, new GetControllerRequestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerRequestEvents", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerRequestEvents(int requestId) {
            object[] results = this.Invoke("GetControllerRequestEvents", new object[] {
                        requestId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetControllerRequestEventsAsync(int requestId) {
            this.GetControllerRequestEventsAsync(requestId, null);
        }
        
        public void GetControllerRequestEventsAsync(int requestId, object userState) {
            if ((this.GetControllerRequestEventsOperationCompleted == null)) {
                this.GetControllerRequestEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerRequestEventsOperationCompleted);
            }
            this.InvokeAsync("GetControllerRequestEvents", new object[] {
                        requestId}, this.GetControllerRequestEventsOperationCompleted, userState);
        }
        
        private void OnGetControllerRequestEventsOperationCompleted(object arg) {
            if ((this.GetControllerRequestEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerRequestEventsCompleted(this, new GetControllerRequestEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerRequestStates", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetControllerRequestStates(int requestId) {
            object[] results = this.Invoke("GetControllerRequestStates", new object[] {
                        requestId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetControllerRequestStatesAsync(int requestId) {
            this.GetControllerRequestStatesAsync(requestId, null);
        }
        
        public void GetControllerRequestStatesAsync(int requestId, object userState) {
            if ((this.GetControllerRequestStatesOperationCompleted == null)) {
                this.GetControllerRequestStatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerRequestStatesOperationCompleted);
            }
            this.InvokeAsync("GetControllerRequestStates", new object[] {
                        requestId}, this.GetControllerRequestStatesOperationCompleted, userState);
        }
        
        private void OnGetControllerRequestStatesOperationCompleted(object arg) {
            if ((this.GetControllerRequestStatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerRequestStatesCompleted(this, new GetControllerRequestStatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/SetRequestVisibility", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetRequestVisibility(int RequestId) {
            object[] results = this.Invoke("SetRequestVisibility", new object[] {
                        RequestId});
            return ((bool)(results[0]));
        }
        
        public void SetRequestVisibilityAsync(int RequestId) {
            this.SetRequestVisibilityAsync(RequestId, null);
        }
        
        public void SetRequestVisibilityAsync(int RequestId, object userState) {
            if ((this.SetRequestVisibilityOperationCompleted == null)) {
                this.SetRequestVisibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRequestVisibilityOperationCompleted);
            }
            this.InvokeAsync("SetRequestVisibility", new object[] {
                        RequestId}, this.SetRequestVisibilityOperationCompleted, userState);
        }
        
        private void OnSetRequestVisibilityOperationCompleted(object arg) {
            if ((this.SetRequestVisibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetRequestVisibilityCompleted(this, new SetRequestVisibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/SetRequestVisibilityByGroup", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetRequestVisibilityByGroup(int GroupId) {
            object[] results = this.Invoke("SetRequestVisibilityByGroup", new object[] {
                        GroupId});
            return ((bool)(results[0]));
        }
        
        public void SetRequestVisibilityByGroupAsync(int GroupId) {
            this.SetRequestVisibilityByGroupAsync(GroupId, null);
        }
        
        public void SetRequestVisibilityByGroupAsync(int GroupId, object userState) {
            if ((this.SetRequestVisibilityByGroupOperationCompleted == null)) {
                this.SetRequestVisibilityByGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetRequestVisibilityByGroupOperationCompleted);
            }
            this.InvokeAsync("SetRequestVisibilityByGroup", new object[] {
                        GroupId}, this.SetRequestVisibilityByGroupOperationCompleted, userState);
        }
        
        private void OnSetRequestVisibilityByGroupOperationCompleted(object arg) {
            if ((this.SetRequestVisibilityByGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetRequestVisibilityByGroupCompleted(this, new SetRequestVisibilityByGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetEngagedVehicleByAlarmInstanceId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetEngagedVehicleByAlarmInstanceId(int alarmInstanceId) {
            object[] results = this.Invoke("NGetEngagedVehicleByAlarmInstanceId", new object[] {
                        alarmInstanceId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetEngagedVehicleByAlarmInstanceIdAsync(int alarmInstanceId) {
            this.NGetEngagedVehicleByAlarmInstanceIdAsync(alarmInstanceId, null);
        }
        
        public void NGetEngagedVehicleByAlarmInstanceIdAsync(int alarmInstanceId, object userState) {
            if ((this.NGetEngagedVehicleByAlarmInstanceIdOperationCompleted == null)) {
                this.NGetEngagedVehicleByAlarmInstanceIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetEngagedVehicleByAlarmInstanceIdOperationCompleted);
            }
            this.InvokeAsync("NGetEngagedVehicleByAlarmInstanceId", new object[] {
                        alarmInstanceId}, this.NGetEngagedVehicleByAlarmInstanceIdOperationCompleted, userState);
        }
        
        private void OnNGetEngagedVehicleByAlarmInstanceIdOperationCompleted(object arg) {
            if ((this.NGetEngagedVehicleByAlarmInstanceIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetEngagedVehicleByAlarmInstanceIdCompleted(this, new NGetEngagedVehicleByAlarmInstanceIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetVmsActiveAlarmsByVmsId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetVmsActiveAlarmsByVmsId(int vmsid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetVmsActiveAlarmsByVmsId", new object[] {
                        vmsid,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetVmsActiveAlarmsByVmsIdAsync(int vmsid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetVmsActiveAlarmsByVmsIdAsync(vmsid, dFrom, dTo, null);
        }
        
        public void NGetVmsActiveAlarmsByVmsIdAsync(int vmsid, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetVmsActiveAlarmsByVmsIdOperationCompleted == null)) {
                this.NGetVmsActiveAlarmsByVmsIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetVmsActiveAlarmsByVmsIdOperationCompleted);
            }
            this.InvokeAsync("NGetVmsActiveAlarmsByVmsId", new object[] {
                        vmsid,
                        dFrom,
                        dTo}, this.NGetVmsActiveAlarmsByVmsIdOperationCompleted, userState);
        }
        
        private void OnNGetVmsActiveAlarmsByVmsIdOperationCompleted(object arg) {
            if ((this.NGetVmsActiveAlarmsByVmsIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetVmsActiveAlarmsByVmsIdCompleted(this, new NGetVmsActiveAlarmsByVmsIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetRsuStatusById", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetRsuStatusById(int rsuid) {
            object[] results = this.Invoke("NGetRsuStatusById", new object[] {
                        rsuid});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetRsuStatusByIdAsync(int rsuid) {
            this.NGetRsuStatusByIdAsync(rsuid, null);
        }
        
        public void NGetRsuStatusByIdAsync(int rsuid, object userState) {
            if ((this.NGetRsuStatusByIdOperationCompleted == null)) {
                this.NGetRsuStatusByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetRsuStatusByIdOperationCompleted);
            }
            this.InvokeAsync("NGetRsuStatusById", new object[] {
                        rsuid}, this.NGetRsuStatusByIdOperationCompleted, userState);
        }
        
        private void OnNGetRsuStatusByIdOperationCompleted(object arg) {
            if ((this.NGetRsuStatusByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetRsuStatusByIdCompleted(this, new NGetRsuStatusByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetVehicleEmergencyByVehicleId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetVehicleEmergencyByVehicleId(int vehicleid, int userid) {
            object[] results = this.Invoke("NGetVehicleEmergencyByVehicleId", new object[] {
                        vehicleid,
                        userid});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetVehicleEmergencyByVehicleIdAsync(int vehicleid, int userid) {
            this.NGetVehicleEmergencyByVehicleIdAsync(vehicleid, userid, null);
        }
        
        public void NGetVehicleEmergencyByVehicleIdAsync(int vehicleid, int userid, object userState) {
            if ((this.NGetVehicleEmergencyByVehicleIdOperationCompleted == null)) {
                this.NGetVehicleEmergencyByVehicleIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetVehicleEmergencyByVehicleIdOperationCompleted);
            }
            this.InvokeAsync("NGetVehicleEmergencyByVehicleId", new object[] {
                        vehicleid,
                        userid}, this.NGetVehicleEmergencyByVehicleIdOperationCompleted, userState);
        }
        
        private void OnNGetVehicleEmergencyByVehicleIdOperationCompleted(object arg) {
            if ((this.NGetVehicleEmergencyByVehicleIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetVehicleEmergencyByVehicleIdCompleted(this, new NGetVehicleEmergencyByVehicleIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetParkingHouseActiveAlarmsByParkingHouseId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetParkingHouseActiveAlarmsByParkingHouseId(int parkingHouseId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetParkingHouseActiveAlarmsByParkingHouseId", new object[] {
                        parkingHouseId,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetParkingHouseActiveAlarmsByParkingHouseIdAsync(int parkingHouseId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetParkingHouseActiveAlarmsByParkingHouseIdAsync(parkingHouseId, dFrom, dTo, null);
        }
        
        public void NGetParkingHouseActiveAlarmsByParkingHouseIdAsync(int parkingHouseId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetParkingHouseActiveAlarmsByParkingHouseIdOperationCompleted == null)) {
                this.NGetParkingHouseActiveAlarmsByParkingHouseIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetParkingHouseActiveAlarmsByParkingHouseIdOperationCompleted);
            }
            this.InvokeAsync("NGetParkingHouseActiveAlarmsByParkingHouseId", new object[] {
                        parkingHouseId,
                        dFrom,
                        dTo}, this.NGetParkingHouseActiveAlarmsByParkingHouseIdOperationCompleted, userState);
        }
        
        private void OnNGetParkingHouseActiveAlarmsByParkingHouseIdOperationCompleted(object arg) {
            if ((this.NGetParkingHouseActiveAlarmsByParkingHouseIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetParkingHouseActiveAlarmsByParkingHouseIdCompleted(this, new NGetParkingHouseActiveAlarmsByParkingHouseIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/NGetParkingSignActiveAlarmsByParkingSignId", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable NGetParkingSignActiveAlarmsByParkingSignId(int parkingSignId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dFrom, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dTo) {
            object[] results = this.Invoke("NGetParkingSignActiveAlarmsByParkingSignId", new object[] {
                        parkingSignId,
                        dFrom,
                        dTo});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void NGetParkingSignActiveAlarmsByParkingSignIdAsync(int parkingSignId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo) {
            this.NGetParkingSignActiveAlarmsByParkingSignIdAsync(parkingSignId, dFrom, dTo, null);
        }
        
        public void NGetParkingSignActiveAlarmsByParkingSignIdAsync(int parkingSignId, System.Nullable<System.DateTime> dFrom, System.Nullable<System.DateTime> dTo, object userState) {
            if ((this.NGetParkingSignActiveAlarmsByParkingSignIdOperationCompleted == null)) {
                this.NGetParkingSignActiveAlarmsByParkingSignIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNGetParkingSignActiveAlarmsByParkingSignIdOperationCompleted);
            }
            this.InvokeAsync("NGetParkingSignActiveAlarmsByParkingSignId", new object[] {
                        parkingSignId,
                        dFrom,
                        dTo}, this.NGetParkingSignActiveAlarmsByParkingSignIdOperationCompleted, userState);
        }
        
        private void OnNGetParkingSignActiveAlarmsByParkingSignIdOperationCompleted(object arg) {
            if ((this.NGetParkingSignActiveAlarmsByParkingSignIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NGetParkingSignActiveAlarmsByParkingSignIdCompleted(this, new NGetParkingSignActiveAlarmsByParkingSignIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCameraDataById", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCameraDataById(int cameraId) {
            object[] results = this.Invoke("GetCameraDataById", new object[] {
                        cameraId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCameraDataByIdAsync(int cameraId) {
            this.GetCameraDataByIdAsync(cameraId, null);
        }
        
        public void GetCameraDataByIdAsync(int cameraId, object userState) {
            if ((this.GetCameraDataByIdOperationCompleted == null)) {
                this.GetCameraDataByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCameraDataByIdOperationCompleted);
            }
            this.InvokeAsync("GetCameraDataById", new object[] {
                        cameraId}, this.GetCameraDataByIdOperationCompleted, userState);
        }
        
        private void OnGetCameraDataByIdOperationCompleted(object arg) {
            if ((this.GetCameraDataByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCameraDataByIdCompleted(this, new GetCameraDataByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetLastControllerStatus", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetLastControllerStatus(int controllerID) {
            object[] results = this.Invoke("GetLastControllerStatus", new object[] {
                        controllerID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetLastControllerStatusAsync(int controllerID) {
            this.GetLastControllerStatusAsync(controllerID, null);
        }
        
        public void GetLastControllerStatusAsync(int controllerID, object userState) {
            if ((this.GetLastControllerStatusOperationCompleted == null)) {
                this.GetLastControllerStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastControllerStatusOperationCompleted);
            }
            this.InvokeAsync("GetLastControllerStatus", new object[] {
                        controllerID}, this.GetLastControllerStatusOperationCompleted, userState);
        }
        
        private void OnGetLastControllerStatusOperationCompleted(object arg) {
            if ((this.GetLastControllerStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastControllerStatusCompleted(this, new GetLastControllerStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetControllerStatusView1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerStatusView", RequestElementName="GetControllerStatusView", RequestNamespace="http://service.example/", ResponseElementName="GetControllerStatusViewResponse", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetControllerStatusViewResult")]
        public OMNIA_workDataSet GetControllerStatusView(int ControllerID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetControllerStatusView1", new object[] {
                        ControllerID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        public void GetControllerStatusView1Async(int ControllerID, string strDataSetTableName) {
            this.GetControllerStatusView1Async(ControllerID, strDataSetTableName, null);
        }
        
        public void GetControllerStatusView1Async(int ControllerID, string strDataSetTableName, object userState) {
            if ((this.GetControllerStatusView1OperationCompleted == null)) {
                this.GetControllerStatusView1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerStatusView1OperationCompleted);
            }
            this.InvokeAsync("GetControllerStatusView1", new object[] {
                        ControllerID,
                        strDataSetTableName}, this.GetControllerStatusView1OperationCompleted, userState);
        }
        
        private void OnGetControllerStatusView1OperationCompleted(object arg) {
            if ((this.GetControllerStatusView1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerStatusView1Completed(this, new GetControllerStatusView1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetDetectorStatusView1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetDetectorStatusView", RequestElementName="GetDetectorStatusView", RequestNamespace="http://service.example/", ResponseElementName="GetDetectorStatusViewResponse", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetDetectorStatusViewResult")]
        public OMNIA_workDataSet GetDetectorStatusView(int DetectorID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetDetectorStatusView1", new object[] {
                        DetectorID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        public void GetDetectorStatusView1Async(int DetectorID, string strDataSetTableName) {
            this.GetDetectorStatusView1Async(DetectorID, strDataSetTableName, null);
        }
        
        public void GetDetectorStatusView1Async(int DetectorID, string strDataSetTableName, object userState) {
            if ((this.GetDetectorStatusView1OperationCompleted == null)) {
                this.GetDetectorStatusView1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDetectorStatusView1OperationCompleted);
            }
            this.InvokeAsync("GetDetectorStatusView1", new object[] {
                        DetectorID,
                        strDataSetTableName}, this.GetDetectorStatusView1OperationCompleted, userState);
        }
        
        private void OnGetDetectorStatusView1OperationCompleted(object arg) {
            if ((this.GetDetectorStatusView1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDetectorStatusView1Completed(this, new GetDetectorStatusView1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetRoadsideUnitStatusView1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetRoadsideUnitStatusView", RequestElementName="GetRoadsideUnitStatusView", RequestNamespace="http://service.example/", ResponseElementName="GetRoadsideUnitStatusViewResponse", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetRoadsideUnitStatusViewResult")]
        public OMNIA_workDataSet GetRoadsideUnitStatusView(int RoadsideUnitID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetRoadsideUnitStatusView1", new object[] {
                        RoadsideUnitID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        public void GetRoadsideUnitStatusView1Async(int RoadsideUnitID, string strDataSetTableName) {
            this.GetRoadsideUnitStatusView1Async(RoadsideUnitID, strDataSetTableName, null);
        }
        
        public void GetRoadsideUnitStatusView1Async(int RoadsideUnitID, string strDataSetTableName, object userState) {
            if ((this.GetRoadsideUnitStatusView1OperationCompleted == null)) {
                this.GetRoadsideUnitStatusView1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRoadsideUnitStatusView1OperationCompleted);
            }
            this.InvokeAsync("GetRoadsideUnitStatusView1", new object[] {
                        RoadsideUnitID,
                        strDataSetTableName}, this.GetRoadsideUnitStatusView1OperationCompleted, userState);
        }
        
        private void OnGetRoadsideUnitStatusView1OperationCompleted(object arg) {
            if ((this.GetRoadsideUnitStatusView1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRoadsideUnitStatusView1Completed(this, new GetRoadsideUnitStatusView1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetOtherDeviceStatusView", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetOtherDeviceStatusView(int OtherDeviceID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetOtherDeviceStatusView", new object[] {
                        OtherDeviceID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        public void GetOtherDeviceStatusViewAsync(int OtherDeviceID, string strDataSetTableName) {
            this.GetOtherDeviceStatusViewAsync(OtherDeviceID, strDataSetTableName, null);
        }
        
        public void GetOtherDeviceStatusViewAsync(int OtherDeviceID, string strDataSetTableName, object userState) {
            if ((this.GetOtherDeviceStatusViewOperationCompleted == null)) {
                this.GetOtherDeviceStatusViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOtherDeviceStatusViewOperationCompleted);
            }
            this.InvokeAsync("GetOtherDeviceStatusView", new object[] {
                        OtherDeviceID,
                        strDataSetTableName}, this.GetOtherDeviceStatusViewOperationCompleted, userState);
        }
        
        private void OnGetOtherDeviceStatusViewOperationCompleted(object arg) {
            if ((this.GetOtherDeviceStatusViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOtherDeviceStatusViewCompleted(this, new GetOtherDeviceStatusViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetControllerActiveAlarms1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetControllerActiveAlarms", RequestElementName="GetControllerActiveAlarms", RequestNamespace="http://service.example/", ResponseElementName="GetControllerActiveAlarmsResponse", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetControllerActiveAlarmsResult")]
        public OMNIA_workDataSet GetControllerActiveAlarms(int ControllerID, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetControllerActiveAlarms1", new object[] {
                        ControllerID,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        public void GetControllerActiveAlarms1Async(int ControllerID, string strDataSetTableName) {
            this.GetControllerActiveAlarms1Async(ControllerID, strDataSetTableName, null);
        }
        
        public void GetControllerActiveAlarms1Async(int ControllerID, string strDataSetTableName, object userState) {
            if ((this.GetControllerActiveAlarms1OperationCompleted == null)) {
                this.GetControllerActiveAlarms1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControllerActiveAlarms1OperationCompleted);
            }
            this.InvokeAsync("GetControllerActiveAlarms1", new object[] {
                        ControllerID,
                        strDataSetTableName}, this.GetControllerActiveAlarms1OperationCompleted, userState);
        }
        
        private void OnGetControllerActiveAlarms1OperationCompleted(object arg) {
            if ((this.GetControllerActiveAlarms1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControllerActiveAlarms1Completed(this, new GetControllerActiveAlarms1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetObjectStatusList", RequestNamespace="http://service.example/", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OMNIA_workDataSet GetObjectStatusList(string strObjectType, ref string strDataSetTableName) {
            object[] results = this.Invoke("GetObjectStatusList", new object[] {
                        strObjectType,
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        public void GetObjectStatusListAsync(string strObjectType, string strDataSetTableName) {
            this.GetObjectStatusListAsync(strObjectType, strDataSetTableName, null);
        }
        
        public void GetObjectStatusListAsync(string strObjectType, string strDataSetTableName, object userState) {
            if ((this.GetObjectStatusListOperationCompleted == null)) {
                this.GetObjectStatusListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectStatusListOperationCompleted);
            }
            this.InvokeAsync("GetObjectStatusList", new object[] {
                        strObjectType,
                        strDataSetTableName}, this.GetObjectStatusListOperationCompleted, userState);
        }
        
        private void OnGetObjectStatusListOperationCompleted(object arg) {
            if ((this.GetObjectStatusListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectStatusListCompleted(this, new GetObjectStatusListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GetCurrentActiveAlarms1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://service.example/GetCurrentActiveAlarms", RequestElementName="GetCurrentActiveAlarms", RequestNamespace="http://service.example/", ResponseElementName="GetCurrentActiveAlarmsResponse", ResponseNamespace="http://service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetCurrentActiveAlarmsResult")]
        public OMNIA_workDataSet GetCurrentActiveAlarms(ref string strDataSetTableName) {
            object[] results = this.Invoke("GetCurrentActiveAlarms1", new object[] {
                        strDataSetTableName});
            strDataSetTableName = ((string)(results[1]));
            return ((OMNIA_workDataSet)(results[0]));
        }
        
        public void GetCurrentActiveAlarms1Async(string strDataSetTableName) {
            this.GetCurrentActiveAlarms1Async(strDataSetTableName, null);
        }
        
        public void GetCurrentActiveAlarms1Async(string strDataSetTableName, object userState) {
            if ((this.GetCurrentActiveAlarms1OperationCompleted == null)) {
                this.GetCurrentActiveAlarms1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentActiveAlarms1OperationCompleted);
            }
            this.InvokeAsync("GetCurrentActiveAlarms1", new object[] {
                        strDataSetTableName}, this.GetCurrentActiveAlarms1OperationCompleted, userState);
        }
        
        private void OnGetCurrentActiveAlarms1OperationCompleted(object arg) {
            if ((this.GetCurrentActiveAlarms1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentActiveAlarms1Completed(this, new GetCurrentActiveAlarms1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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

namespace WebDesktopApp.WS_Status {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class WS_Status2 : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/IV_GetControllerStatus", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable IV_GetControllerStatus(string sIntersectionId) {
            object[] results = this.Invoke("IV_GetControllerStatus", new object[] {
                        sIntersectionId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void IV_GetControllerStatusAsync(string sIntersectionId) {
            this.IV_GetControllerStatusAsync(sIntersectionId, null);
        }
        
        /// <remarks/>
        public void IV_GetControllerStatusAsync(string sIntersectionId, object userState) {
            if ((this.IV_GetControllerStatusOperationCompleted == null)) {
                this.IV_GetControllerStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIV_GetControllerStatusOperationCompleted);
            }
            this.InvokeAsync("IV_GetControllerStatus", new object[] {
                        sIntersectionId}, this.IV_GetControllerStatusOperationCompleted, userState);
        }
        
        private void OnIV_GetControllerStatusOperationCompleted(object arg) {
            if ((this.IV_GetControllerStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IV_GetControllerStatusCompleted(this, new IV_GetControllerStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/IV_GetRoadsideUnitStatus", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable IV_GetRoadsideUnitStatus(string sIntersectionId) {
            object[] results = this.Invoke("IV_GetRoadsideUnitStatus", new object[] {
                        sIntersectionId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void IV_GetRoadsideUnitStatusAsync(string sIntersectionId) {
            this.IV_GetRoadsideUnitStatusAsync(sIntersectionId, null);
        }
        
        /// <remarks/>
        public void IV_GetRoadsideUnitStatusAsync(string sIntersectionId, object userState) {
            if ((this.IV_GetRoadsideUnitStatusOperationCompleted == null)) {
                this.IV_GetRoadsideUnitStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIV_GetRoadsideUnitStatusOperationCompleted);
            }
            this.InvokeAsync("IV_GetRoadsideUnitStatus", new object[] {
                        sIntersectionId}, this.IV_GetRoadsideUnitStatusOperationCompleted, userState);
        }
        
        private void OnIV_GetRoadsideUnitStatusOperationCompleted(object arg) {
            if ((this.IV_GetRoadsideUnitStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IV_GetRoadsideUnitStatusCompleted(this, new IV_GetRoadsideUnitStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/IV_GetDetectorStatus", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable IV_GetDetectorStatus(string sIntersectionId) {
            object[] results = this.Invoke("IV_GetDetectorStatus", new object[] {
                        sIntersectionId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void IV_GetDetectorStatusAsync(string sIntersectionId) {
            this.IV_GetDetectorStatusAsync(sIntersectionId, null);
        }
        
        /// <remarks/>
        public void IV_GetDetectorStatusAsync(string sIntersectionId, object userState) {
            if ((this.IV_GetDetectorStatusOperationCompleted == null)) {
                this.IV_GetDetectorStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIV_GetDetectorStatusOperationCompleted);
            }
            this.InvokeAsync("IV_GetDetectorStatus", new object[] {
                        sIntersectionId}, this.IV_GetDetectorStatusOperationCompleted, userState);
        }
        
        private void OnIV_GetDetectorStatusOperationCompleted(object arg) {
            if ((this.IV_GetDetectorStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IV_GetDetectorStatusCompleted(this, new IV_GetDetectorStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOCloseAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SOCloseAlarm(int AlarmId, string Object, int userID, string note) {
            object[] results = this.Invoke("SOCloseAlarm", new object[] {
                        AlarmId,
                        Object,
                        userID,
                        note});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SOCloseAlarmAsync(int AlarmId, string Object, int userID, string note) {
            this.SOCloseAlarmAsync(AlarmId, Object, userID, note, null);
        }
        
        /// <remarks/>
        public void SOCloseAlarmAsync(int AlarmId, string Object, int userID, string note, object userState) {
            if ((this.SOCloseAlarmOperationCompleted == null)) {
                this.SOCloseAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOCloseAlarmOperationCompleted);
            }
            this.InvokeAsync("SOCloseAlarm", new object[] {
                        AlarmId,
                        Object,
                        userID,
                        note}, this.SOCloseAlarmOperationCompleted, userState);
        }
        
        private void OnSOCloseAlarmOperationCompleted(object arg) {
            if ((this.SOCloseAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOCloseAlarmCompleted(this, new SOCloseAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/SOCloseObjectAlarm", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SOCloseObjectAlarm(int AlarmId, string objectName) {
            object[] results = this.Invoke("SOCloseObjectAlarm", new object[] {
                        AlarmId,
                        objectName});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SOCloseObjectAlarmAsync(int AlarmId, string objectName) {
            this.SOCloseObjectAlarmAsync(AlarmId, objectName, null);
        }
        
        /// <remarks/>
        public void SOCloseObjectAlarmAsync(int AlarmId, string objectName, object userState) {
            if ((this.SOCloseObjectAlarmOperationCompleted == null)) {
                this.SOCloseObjectAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSOCloseObjectAlarmOperationCompleted);
            }
            this.InvokeAsync("SOCloseObjectAlarm", new object[] {
                        AlarmId,
                        objectName}, this.SOCloseObjectAlarmOperationCompleted, userState);
        }
        
        private void OnSOCloseObjectAlarmOperationCompleted(object arg) {
            if ((this.SOCloseObjectAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SOCloseObjectAlarmCompleted(this, new SOCloseObjectAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CurrentControllerStatusFiltered", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Response[] CurrentControllerStatusFiltered(int[] vControllerId) {
            object[] results = this.Invoke("CurrentControllerStatusFiltered", new object[] {
                        vControllerId});
            return ((WS_Response[])(results[0]));
        }
        
        /// <remarks/>
        public void CurrentControllerStatusFilteredAsync(int[] vControllerId) {
            this.CurrentControllerStatusFilteredAsync(vControllerId, null);
        }
        
        /// <remarks/>
        public void CurrentControllerStatusFilteredAsync(int[] vControllerId, object userState) {
            if ((this.CurrentControllerStatusFilteredOperationCompleted == null)) {
                this.CurrentControllerStatusFilteredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCurrentControllerStatusFilteredOperationCompleted);
            }
            this.InvokeAsync("CurrentControllerStatusFiltered", new object[] {
                        vControllerId}, this.CurrentControllerStatusFilteredOperationCompleted, userState);
        }
        
        private void OnCurrentControllerStatusFilteredOperationCompleted(object arg) {
            if ((this.CurrentControllerStatusFilteredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CurrentControllerStatusFilteredCompleted(this, new CurrentControllerStatusFilteredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CurrentRoadsideUnitStatusFiltered", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Response[] CurrentRoadsideUnitStatusFiltered(int[] vRoadsideUnitId) {
            object[] results = this.Invoke("CurrentRoadsideUnitStatusFiltered", new object[] {
                        vRoadsideUnitId});
            return ((WS_Response[])(results[0]));
        }
        
        /// <remarks/>
        public void CurrentRoadsideUnitStatusFilteredAsync(int[] vRoadsideUnitId) {
            this.CurrentRoadsideUnitStatusFilteredAsync(vRoadsideUnitId, null);
        }
        
        /// <remarks/>
        public void CurrentRoadsideUnitStatusFilteredAsync(int[] vRoadsideUnitId, object userState) {
            if ((this.CurrentRoadsideUnitStatusFilteredOperationCompleted == null)) {
                this.CurrentRoadsideUnitStatusFilteredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCurrentRoadsideUnitStatusFilteredOperationCompleted);
            }
            this.InvokeAsync("CurrentRoadsideUnitStatusFiltered", new object[] {
                        vRoadsideUnitId}, this.CurrentRoadsideUnitStatusFilteredOperationCompleted, userState);
        }
        
        private void OnCurrentRoadsideUnitStatusFilteredOperationCompleted(object arg) {
            if ((this.CurrentRoadsideUnitStatusFilteredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CurrentRoadsideUnitStatusFilteredCompleted(this, new CurrentRoadsideUnitStatusFilteredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/CurrentLoopStatusFiltered", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WS_Response[] CurrentLoopStatusFiltered(int[] vLoopId) {
            object[] results = this.Invoke("CurrentLoopStatusFiltered", new object[] {
                        vLoopId});
            return ((WS_Response[])(results[0]));
        }
        
        /// <remarks/>
        public void CurrentLoopStatusFilteredAsync(int[] vLoopId) {
            this.CurrentLoopStatusFilteredAsync(vLoopId, null);
        }
        
        /// <remarks/>
        public void CurrentLoopStatusFilteredAsync(int[] vLoopId, object userState) {
            if ((this.CurrentLoopStatusFilteredOperationCompleted == null)) {
                this.CurrentLoopStatusFilteredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCurrentLoopStatusFilteredOperationCompleted);
            }
            this.InvokeAsync("CurrentLoopStatusFiltered", new object[] {
                        vLoopId}, this.CurrentLoopStatusFilteredOperationCompleted, userState);
        }
        
        private void OnCurrentLoopStatusFilteredOperationCompleted(object arg) {
            if ((this.CurrentLoopStatusFilteredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CurrentLoopStatusFilteredCompleted(this, new CurrentLoopStatusFilteredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertControllerPlanRequest", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertControllerPlanRequest(int UserId, int ControllerId, int PlanId, int nMinutes, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            object[] results = this.Invoke("InsertControllerPlanRequest", new object[] {
                        UserId,
                        ControllerId,
                        PlanId,
                        nMinutes,
                        strCmdNote,
                        bScheduled,
                        dtExecution});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertControllerPlanRequestAsync(int UserId, int ControllerId, int PlanId, int nMinutes, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            this.InsertControllerPlanRequestAsync(UserId, ControllerId, PlanId, nMinutes, strCmdNote, bScheduled, dtExecution, null);
        }
        
        /// <remarks/>
        public void InsertControllerPlanRequestAsync(int UserId, int ControllerId, int PlanId, int nMinutes, string strCmdNote, bool bScheduled, System.DateTime dtExecution, object userState) {
            if ((this.InsertControllerPlanRequestOperationCompleted == null)) {
                this.InsertControllerPlanRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertControllerPlanRequestOperationCompleted);
            }
            this.InvokeAsync("InsertControllerPlanRequest", new object[] {
                        UserId,
                        ControllerId,
                        PlanId,
                        nMinutes,
                        strCmdNote,
                        bScheduled,
                        dtExecution}, this.InsertControllerPlanRequestOperationCompleted, userState);
        }
        
        private void OnInsertControllerPlanRequestOperationCompleted(object arg) {
            if ((this.InsertControllerPlanRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertControllerPlanRequestCompleted(this, new InsertControllerPlanRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertTlcStatusCommand", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertTlcStatusCommand(int UserId, int ControllerId, int StatusCommand, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            object[] results = this.Invoke("InsertTlcStatusCommand", new object[] {
                        UserId,
                        ControllerId,
                        StatusCommand,
                        strCmdNote,
                        bScheduled,
                        dtExecution});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertTlcStatusCommandAsync(int UserId, int ControllerId, int StatusCommand, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            this.InsertTlcStatusCommandAsync(UserId, ControllerId, StatusCommand, strCmdNote, bScheduled, dtExecution, null);
        }
        
        /// <remarks/>
        public void InsertTlcStatusCommandAsync(int UserId, int ControllerId, int StatusCommand, string strCmdNote, bool bScheduled, System.DateTime dtExecution, object userState) {
            if ((this.InsertTlcStatusCommandOperationCompleted == null)) {
                this.InsertTlcStatusCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertTlcStatusCommandOperationCompleted);
            }
            this.InvokeAsync("InsertTlcStatusCommand", new object[] {
                        UserId,
                        ControllerId,
                        StatusCommand,
                        strCmdNote,
                        bScheduled,
                        dtExecution}, this.InsertTlcStatusCommandOperationCompleted, userState);
        }
        
        private void OnInsertTlcStatusCommandOperationCompleted(object arg) {
            if ((this.InsertTlcStatusCommandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertTlcStatusCommandCompleted(this, new InsertTlcStatusCommandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertRoadsideUnitPlanRequest", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertRoadsideUnitPlanRequest(int UserId, int RoadsideUnitId, int PlanId, int nMinutes, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            object[] results = this.Invoke("InsertRoadsideUnitPlanRequest", new object[] {
                        UserId,
                        RoadsideUnitId,
                        PlanId,
                        nMinutes,
                        strCmdNote,
                        bScheduled,
                        dtExecution});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertRoadsideUnitPlanRequestAsync(int UserId, int RoadsideUnitId, int PlanId, int nMinutes, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            this.InsertRoadsideUnitPlanRequestAsync(UserId, RoadsideUnitId, PlanId, nMinutes, strCmdNote, bScheduled, dtExecution, null);
        }
        
        /// <remarks/>
        public void InsertRoadsideUnitPlanRequestAsync(int UserId, int RoadsideUnitId, int PlanId, int nMinutes, string strCmdNote, bool bScheduled, System.DateTime dtExecution, object userState) {
            if ((this.InsertRoadsideUnitPlanRequestOperationCompleted == null)) {
                this.InsertRoadsideUnitPlanRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertRoadsideUnitPlanRequestOperationCompleted);
            }
            this.InvokeAsync("InsertRoadsideUnitPlanRequest", new object[] {
                        UserId,
                        RoadsideUnitId,
                        PlanId,
                        nMinutes,
                        strCmdNote,
                        bScheduled,
                        dtExecution}, this.InsertRoadsideUnitPlanRequestOperationCompleted, userState);
        }
        
        private void OnInsertRoadsideUnitPlanRequestOperationCompleted(object arg) {
            if ((this.InsertRoadsideUnitPlanRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertRoadsideUnitPlanRequestCompleted(this, new InsertRoadsideUnitPlanRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertSpecialRequest", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertSpecialRequest(int UserId, int DeviceId, string DeviceType, string CommandType, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            object[] results = this.Invoke("InsertSpecialRequest", new object[] {
                        UserId,
                        DeviceId,
                        DeviceType,
                        CommandType,
                        strCmdNote,
                        bScheduled,
                        dtExecution});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertSpecialRequestAsync(int UserId, int DeviceId, string DeviceType, string CommandType, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            this.InsertSpecialRequestAsync(UserId, DeviceId, DeviceType, CommandType, strCmdNote, bScheduled, dtExecution, null);
        }
        
        /// <remarks/>
        public void InsertSpecialRequestAsync(int UserId, int DeviceId, string DeviceType, string CommandType, string strCmdNote, bool bScheduled, System.DateTime dtExecution, object userState) {
            if ((this.InsertSpecialRequestOperationCompleted == null)) {
                this.InsertSpecialRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertSpecialRequestOperationCompleted);
            }
            this.InvokeAsync("InsertSpecialRequest", new object[] {
                        UserId,
                        DeviceId,
                        DeviceType,
                        CommandType,
                        strCmdNote,
                        bScheduled,
                        dtExecution}, this.InsertSpecialRequestOperationCompleted, userState);
        }
        
        private void OnInsertSpecialRequestOperationCompleted(object arg) {
            if ((this.InsertSpecialRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertSpecialRequestCompleted(this, new InsertSpecialRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://omnia.elvovia.it/InsertEndStatusRequest", RequestNamespace="http://omnia.elvovia.it/", ResponseNamespace="http://omnia.elvovia.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertEndStatusRequest(int UserId, int ControllerId, int StatusCommand, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            object[] results = this.Invoke("InsertEndStatusRequest", new object[] {
                        UserId,
                        ControllerId,
                        StatusCommand,
                        strCmdNote,
                        bScheduled,
                        dtExecution});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertEndStatusRequestAsync(int UserId, int ControllerId, int StatusCommand, string strCmdNote, bool bScheduled, System.DateTime dtExecution) {
            this.InsertEndStatusRequestAsync(UserId, ControllerId, StatusCommand, strCmdNote, bScheduled, dtExecution, null);
        }
        
        /// <remarks/>
        public void InsertEndStatusRequestAsync(int UserId, int ControllerId, int StatusCommand, string strCmdNote, bool bScheduled, System.DateTime dtExecution, object userState) {
            if ((this.InsertEndStatusRequestOperationCompleted == null)) {
                this.InsertEndStatusRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertEndStatusRequestOperationCompleted);
            }
            this.InvokeAsync("InsertEndStatusRequest", new object[] {
                        UserId,
                        ControllerId,
                        StatusCommand,
                        strCmdNote,
                        bScheduled,
                        dtExecution}, this.InsertEndStatusRequestOperationCompleted, userState);
        }
        
        private void OnInsertEndStatusRequestOperationCompleted(object arg) {
            if ((this.InsertEndStatusRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertEndStatusRequestCompleted(this, new InsertEndStatusRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControllerStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControllerAlarms))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DetectorStatus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControllerPlanRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoadsideUnitPlanRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SpecialRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ControllerStatusRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoadsideUnitStatus))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class ObjectEvent {
        
        private System.DateTime _dtEventTimeField;
        
        private string _strEventDescriptionField;
        
        private int _iElementIDField;
        
        private string _strElementDescriptionField;
        
        private string _strExternalCodeField;


        /// <remarks/>
        public System.DateTime _dtEventTime {
            get {
                return this._dtEventTimeField;
            }
            set {
                this._dtEventTimeField = value;
            }
        }
        
        /// <remarks/>
        public string _strEventDescription {
            get {
                return this._strEventDescriptionField;
            }
            set {
                this._strEventDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public int _iElementID {
            get {
                return this._iElementIDField;
            }
            set {
                this._iElementIDField = value;
            }
        }
        
        /// <remarks/>
        public string _strElementDescription {
            get {
                return this._strElementDescriptionField;
            }
            set {
                this._strElementDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string _strExternalCode {
            get {
                return this._strExternalCodeField;
            }
            set {
                this._strExternalCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class WS_Response {
        
        private int _iObjectIdField;
        
        private int _iStatusField;
        
        private int _iAdditionalStatusField;

        /// <remarks/>
        public int _iObjectId {
            get {
                return this._iObjectIdField;
            }
            set {
                this._iObjectIdField = value;
            }
        }
        
        /// <remarks/>
        public int _iStatus {
            get {
                return this._iStatusField;
            }
            set {
                this._iStatusField = value;
            }
        }
        
        /// <remarks/>
        public int _iAdditionalStatus {
            get {
                return this._iAdditionalStatusField;
            }
            set {
                this._iAdditionalStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://omnia.elvovia.it/")]
    public partial class ControllerStatus : ObjectEvent {
        
        private int _iStatusIDField;
        
        private int _iOpModeIDField;
        
        private string _strOpModeDescriptionField;
        
        private int _iPlanIDField;
        
        private int _iStatusSourceIDField;
        
        private string _iStatusSourceDescriptionField;

        /// <remarks/>
        public int _iStatusID {
            get {
                return this._iStatusIDField;
            }
            set {
                this._iStatusIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iOpModeID {
            get {
                return this._iOpModeIDField;
            }
            set {
                this._iOpModeIDField = value;
            }
        }
        
        /// <remarks/>
        public string _strOpModeDescription {
            get {
                return this._strOpModeDescriptionField;
            }
            set {
                this._strOpModeDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public int _iPlanID {
            get {
                return this._iPlanIDField;
            }
            set {
                this._iPlanIDField = value;
            }
        }
        
        /// <remarks/>
        public int _iStatusSourceID {
            get {
                return this._iStatusSourceIDField;
            }
            set {
                this._iStatusSourceIDField = value;
            }
        }
        
        /// <remarks/>
        public string _iStatusSourceDescription {
            get {
                return this._iStatusSourceDescriptionField;
            }
            set {
                this._iStatusSourceDescriptionField = value;
            }
        }
    }
}
